// Written from its caller (EmissaoEtiqueta.ImpressaoModelos.cs, model "GONDOLA-9X3_GRAMAS"): asks, for each
// product, the portion in grams that its label prices.
using System;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    /// <summary>
    /// Pede a quantidade em gramas da porção e devolve em gramas a fração do quilo (250 g = 0,25),
    /// que a etiqueta multiplica pelo preço do quilo. Fechar sem confirmar deixa gramas = 0.
    /// </summary>
    public partial class EtiquetaQuantidadeGramas : Form
    {
        public decimal gramas = 0;

        public EtiquetaQuantidadeGramas(string produto)
        {
            InitializeComponent();
            lblProduto.Text = produto ?? "";
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            int quantidade;
            if (!int.TryParse(txbGramas.Text, out quantidade) || quantidade <= 0)
            {
                MessageBox.Show("Informe a quantidade em gramas!", "Etiqueta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txbGramas.Focus();
                return;
            }

            gramas = quantidade / 1000m;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void EtiquetaQuantidadeGramas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                btnConfirmar_Click(sender, e);
            }
        }
    }
}
