namespace Principal.Relatorios
{
    partial class frmImpressaoOS
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmImpressaoOS
            // 
            this.Name = "frmImpressaoOS";
            this.Text = "Ordem de Serviço";
            this.ResumeLayout(false);
        }
    }
}
