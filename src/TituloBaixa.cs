// Written from its caller (BaixaReceber.cs, busca por título): the title-number prompt of the
// receivables screen, missing from the first commit.
using System;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Pede o número (ContaReceber.Codigo) do título a baixar e o devolve em
    /// parametros.tituloparabaixar. Cancelar deixa o valor como o chamador o deixou (zero), o que a
    /// tela de baixa trata como desistência; quem confere se o título existe e está aberto é ela.
    /// </summary>
    public partial class TituloBaixa : Form
    {
        public TituloBaixa()
        {
            InitializeComponent();
        }

        private void TituloBaixa_Load(object sender, EventArgs e)
        {
            ActiveControl = txbTitulo;
        }

        private void txbTitulo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                confirmar();
            }
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            confirmar();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void confirmar()
        {
            int titulo;
            if (!int.TryParse(txbTitulo.Text.Trim(), out titulo) || titulo <= 0)
            {
                MessageBox.Show("Informe o número do título!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbTitulo.Focus();
                return;
            }

            parametros.tituloparabaixar = titulo;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
