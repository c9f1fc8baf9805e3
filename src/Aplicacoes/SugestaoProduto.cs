// The program's form Principal.Aplicacoes.SugestaoProduto: shows the
// assistant's tax suggestion for a product being registered (NCM, CEST, CFOP lines) so the user
// can apply it to the form (aplicou true) or discard it.
using System;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    public partial class SugestaoProduto : Form
    {
        /// <summary>Verdadeiro quando o usuário escolheu aplicar a sugestão.</summary>
        public bool aplicou = false;

        public SugestaoProduto(string resposta, string estadoEmpresa)
        {
            InitializeComponent();
            lblTitulo.Text = "Sugestão fiscal para a UF " + estadoEmpresa + " (confira antes de aplicar)";
            rtbSugestao.Text = resposta ?? "";
        }

        private void SugestaoProduto_Load(object sender, EventArgs e)
        {
            btnAplicar.Focus();
        }

        private void btnAplicar_Click(object sender, EventArgs e)
        {
            aplicou = true;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            aplicou = false;
            Close();
        }

        private void SugestaoProduto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                btnCancelar_Click(sender, e);
        }
    }
}
