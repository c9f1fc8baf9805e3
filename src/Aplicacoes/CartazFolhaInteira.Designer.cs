namespace Principal.Aplicacoes
{
    partial class CartazFolhaInteira
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CartazFolhaInteira
            // 
            this.Name = "CartazFolhaInteira";
            this.Text = "Cartaz de Oferta - Folha Inteira";
            this.ResumeLayout(false);
        }
    }
}
