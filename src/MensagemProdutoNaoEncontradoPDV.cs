// MensagemProdutoNaoEncontradoPDV: the large "product not found" notice of the PDV; Enter or Esc
// closes it.
using System;
using System.Windows.Forms;

namespace Principal
{
    public partial class MensagemProdutoNaoEncontradoPDV : Form
    {
        public MensagemProdutoNaoEncontradoPDV()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void MensagemProdutoNaoEncontradoPDV_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                this.Close();
            }
        }
    }
}
