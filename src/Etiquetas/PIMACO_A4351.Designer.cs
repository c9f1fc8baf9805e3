namespace Principal.Etiquetas
{
    partial class PIMACO_A4351
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PIMACO_A4351
            // 
            this.Name = "PIMACO_A4351";
            this.Text = "Etiquetas Pimaco A4351";
            this.ResumeLayout(false);
        }
    }
}
