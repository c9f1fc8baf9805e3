namespace Principal.Etiquetas
{
    partial class GONDOLA_A4
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GONDOLA_A4
            // 
            this.Name = "GONDOLA_A4";
            this.Text = "Etiquetas de Gôndola A4";
            this.ResumeLayout(false);
        }
    }
}
