namespace Principal.Relatorios
{
    partial class frmComprovanteBaixa
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmComprovanteBaixa
            // 
            this.Name = "frmComprovanteBaixa";
            this.Text = "Comprovante de Baixa";
            this.ResumeLayout(false);
        }
    }
}
