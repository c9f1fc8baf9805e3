namespace Principal.Aplicacoes
{
    partial class CartazMeiaFolha
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CartazMeiaFolha
            // 
            this.Name = "CartazMeiaFolha";
            this.Text = "Cartaz de Oferta - Meia Folha";
            this.ResumeLayout(false);
        }
    }
}
