// The program's form Principal.ChaveNFEEntradaMercadoria: asks how the
// supplier invoice of an XML goods entry is found: by its 44-digit access key
// (parametros.chavenfeentradamercadoria gets the key) or from a file the user picks (it gets
// "XML"); cancelling leaves it empty.
using System;
using System.Linq;
using System.Windows.Forms;

namespace Principal
{
    public partial class ChaveNFEEntradaMercadoria : Form
    {
        public ChaveNFEEntradaMercadoria()
        {
            InitializeComponent();
        }

        private void ChaveNFEEntradaMercadoria_Load(object sender, EventArgs e)
        {
            parametros.chavenfeentradamercadoria = "";
            txbChave.Focus();
        }

        /// <summary>Aceita a chave com ou sem espaços e pontos; precisa ter 44 dígitos.</summary>
        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            string chave = new string(txbChave.Text.Where(char.IsDigit).ToArray());
            if (chave.Length != 44)
            {
                MessageBox.Show("A chave de acesso deve ter 44 dígitos!", "Entrada por XML", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbChave.Focus();
                return;
            }
            parametros.chavenfeentradamercadoria = chave;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnArquivoXML_Click(object sender, EventArgs e)
        {
            parametros.chavenfeentradamercadoria = "XML";
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            parametros.chavenfeentradamercadoria = "";
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void ChaveNFEEntradaMercadoria_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                btnCancelar_Click(sender, e);
        }
    }
}
