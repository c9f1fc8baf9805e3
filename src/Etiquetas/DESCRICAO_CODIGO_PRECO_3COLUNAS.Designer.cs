namespace Principal.Etiquetas
{
    partial class DESCRICAO_CODIGO_PRECO_3COLUNAS
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DESCRICAO_CODIGO_PRECO_3COLUNAS
            // 
            this.Name = "DESCRICAO_CODIGO_PRECO_3COLUNAS";
            this.Text = "Etiquetas Descrição / Código / Preço - 3 Colunas";
            this.ResumeLayout(false);
        }
    }
}
