// ProdutoGelado: asks whether the product is sold cold; the answer goes to
// parametros.produtogelado, which picks the cold price.
using System;
using System.Windows.Forms;

namespace Principal
{
    public partial class ProdutoGelado : Form
    {
        public ProdutoGelado()
        {
            InitializeComponent();
            // Resetting the flag here means that closing the form without either button counts as
            // not cold, and an answer from an earlier showing of the form doesn't carry over.
            parametros.produtogelado = false;
        }

        private void btnSim_Click(object sender, EventArgs e)
        {
            parametros.produtogelado = true;
            this.Close();
        }

        private void btnNao_Click(object sender, EventArgs e)
        {
            parametros.produtogelado = false;
            this.Close();
        }

        private void ProdutoGelado_KeyDown(object sender, KeyEventArgs e)
        {
            // S or F1 answers yes and N or Escape answers no, through the same handlers as the
            // buttons; any other key is ignored and the form stays open.
            if (e.KeyCode == Keys.S || e.KeyCode == Keys.F1)
                btnSim_Click(sender, e);
            else if (e.KeyCode == Keys.N || e.KeyCode == Keys.Escape)
                btnNao_Click(sender, e);
        }
    }
}
