// ObservacaoVenda: the sale's note; editable it is written to parametros.observacaovenda (which
// the sale records in VendaC.Observacao), read-only it shows the note of an imported order.
using System;
using System.Windows.Forms;

namespace Principal
{
    public partial class ObservacaoVenda : Form
    {
        bool editavel = true;

        public ObservacaoVenda(string observacao, bool editavel)
        {
            InitializeComponent();
            this.editavel = editavel;
            txbObservacao.Text = observacao ?? "";
        }

        private void ObservacaoVenda_Load(object sender, EventArgs e)
        {
            txbObservacao.ReadOnly = !editavel;
            btnConfirmar.Visible = editavel;
            if (editavel && txbObservacao.Text == "")
                txbObservacao.Text = parametros.observacaovenda ?? "";
            txbObservacao.Focus();
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            if (editavel)
                parametros.observacaovenda = txbObservacao.Text.Trim();
            this.Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ObservacaoVenda_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
            else if (e.KeyCode == Keys.F2)
                btnConfirmar_Click(sender, e);
        }
    }
}
