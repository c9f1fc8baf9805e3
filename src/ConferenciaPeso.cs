// ConferenciaPeso: checks the weight of a weighed item on the PDV scale against the quantity
// rung up; validado is true when the difference is within the allowed percentage
// (DIVERGENCIA_PERMITIDA_CONFERENCIA_PESO_PDV as the PDV passes it; empty means exact).
using ACBrLib.BAL;
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Principal
{
    public partial class ConferenciaPeso : Form
    {
        ACBrBAL bal;
        decimal divergenciaPermitida = 0;
        decimal pesoEsperado = 0;
        public bool validado = false;

        public ConferenciaPeso(ACBrBAL bal, string divergenciaPermitida, decimal pesoEsperado, string descricaoProduto)
        {
            InitializeComponent();
            this.bal = bal;
            if (!decimal.TryParse((divergenciaPermitida ?? "").Replace('.', ','), NumberStyles.Number, new CultureInfo("pt-BR"), out this.divergenciaPermitida))
                this.divergenciaPermitida = 0;
            this.pesoEsperado = pesoEsperado;
            lblProduto.Text = descricaoProduto;
            txbPesoEsperado.Text = pesoEsperado.ToString("N3");
        }

        private void ConferenciaPeso_Shown(object sender, EventArgs e)
        {
            lePeso();
        }

        void lePeso()
        {
            if (bal == null)
            {
                lblResultado.Text = "Balança não iniciada no PDV!";
                return;
            }
            decimal peso;
            try
            {
                lock (EstadoBalancaPDV.Sincronizacao)
                {
                    peso = bal.LePeso(1000);
                }
            }
            catch (Exception ex)
            {
                lblResultado.Text = "Erro ao ler a balança: " + ex.Message;
                return;
            }
            txbPesoBalanca.Text = peso.ToString("N3");
            decimal diferenca = Math.Abs(peso - pesoEsperado);
            decimal limite = Math.Round(pesoEsperado * divergenciaPermitida / 100, 3);
            if (peso > 0 && diferenca <= limite)
            {
                validado = true;
                this.Close();
            }
            else
            {
                lblResultado.ForeColor = System.Drawing.Color.Red;
                lblResultado.Text = "Peso divergente! Diferença: " + diferenca.ToString("N3") + " kg";
            }
        }

        private void btnLerPeso_Click(object sender, EventArgs e)
        {
            lePeso();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            validado = false;
            this.Close();
        }

        private void ConferenciaPeso_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                btnCancelar_Click(sender, e);
            else if (e.KeyCode == Keys.Enter)
                lePeso();
        }
    }
}
