namespace Principal.Etiquetas
{
    partial class PESO_FANTASIA_VALIDADE
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PESO_FANTASIA_VALIDADE
            // 
            this.Name = "PESO_FANTASIA_VALIDADE";
            this.Text = "Etiquetas Peso / Fantasia / Validade";
            this.ResumeLayout(false);
        }
    }
}
