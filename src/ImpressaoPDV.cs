// ImpressaoPDV: at the end of a sale shows the change and asks how the receipt goes out (copies,
// PDF, WhatsApp); sets parametros.imprimepdv ("S" print, "N" not) and the caller prints that many
// copies through ImpressaoACBR.impressaoACBR.
using System;
using System.Windows.Forms;

namespace Principal
{
    public partial class ImpressaoPDV : Form
    {
        string troco = "";
        public int copias = 0;
        public bool pdf = false;
        public bool whats = false;

        public ImpressaoPDV(string troco)
        {
            InitializeComponent();
            this.troco = troco;
        }

        private void ImpressaoPDV_Load(object sender, EventArgs e)
        {
            decimal valorTroco;
            txbTroco.Text = decimal.TryParse(troco, out valorTroco) ? valorTroco.ToString("N2") : troco;
            numCopias.Value = 1;
            btnImprimir.Focus();
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            copias = (int)numCopias.Value;
            pdf = chkPDF.Checked;
            whats = chkWhats.Checked;
            if ((pdf || whats) && copias == 0)
                copias = 1;
            parametros.imprimepdv = copias > 0 ? "S" : "N";
            this.Close();
        }

        private void btnNaoImprimir_Click(object sender, EventArgs e)
        {
            copias = 0;
            pdf = false;
            whats = false;
            parametros.imprimepdv = "N";
            this.Close();
        }

        private void ImpressaoPDV_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                btnNaoImprimir_Click(sender, e);
            else if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                btnImprimir_Click(sender, e);
            }
        }
    }
}
