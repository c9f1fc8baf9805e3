/*
 * Print-options dialog for a budget (orçamento). On load it lists the installed printers, fills
 * the print type, printer path and copy count from the ini file, and reads a dynamic parameter
 * that decides whether the PDF and WhatsApp buttons and the printer path field are offered. The
 * dialog never prints: each exit route sets the public fields and `parametros.impressaovenda`,
 * then closes. Escape and Sair clear `impressaovenda`; the print route also saves the choices back
 * to the ini file.
 */
using Principal.Classes;
using System;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    public partial class ImpressaoOrcamento : Form
    {
        /// <summary>
        /// Ini file in the working directory; section IMPRESSORAORCAMENTO with keys IMPRESSORA,
        /// CAMINHO and COPIAS, read in Load and written only by imprimir.
        /// </summary>
        IniFile ini = new IniFile(Environment.CurrentDirectory.ToString() + @"\Parametros.ini");
        BuscaParametroDinamico pd = new BuscaParametroDinamico();
        /// <summary>
        /// The four public fields below hold the dialog's results, set just before Close.
        /// </summary>
        public bool whats = false;
        public bool pdf = false;
        public bool omitirValores = false;
        /// <summary>
        /// Stays empty until Load fills it; only "S" enables the PDF/WhatsApp buttons and the CUPOM
        /// printer path.
        /// </summary>
        string impressaocentralizador = "";
        public int copias = 1;
        public ImpressaoOrcamento()
        {
            InitializeComponent();
        }

        private void ImpressaoOrcamento_Load(object sender, EventArgs e)
        {
            chkOmitirValores.Visible = true;
            txbCopias.Text = "1";

            foreach (object item in PrinterSettings.InstalledPrinters)
            {
                txbImpressora.Items.Add(item);
            }

            string impressora = ini.IniReadValue("IMPRESSORAORCAMENTO", "IMPRESSORA");
            string caminho = ini.IniReadValue("IMPRESSORAORCAMENTO", "CAMINHO");
            string copias = ini.IniReadValue("IMPRESSORAORCAMENTO", "COPIAS");

            cbTipodeImpressao.Text = impressora;
            txbImpressora.Text = caminho;
            // A missing or empty COPIAS entry falls back to one copy.
            if (copias == "") copias = "1";
            txbCopias.Text = copias;

            // Hidden by default; ativaCaminho shows the path again only when the parameter is "S"
            // and the type is CUPOM.
            txbImpressora.Visible = false;
            lblImpressora.Visible = false;

            impressaocentralizador = pd.buscaParametroDinamico("UTILIZA_IMPRESSAO_CENTRALIZADOR", parametros.CodEmpresa, "PDV",
                                                               "UTILIZA IMPRESSÃO E ABERTURA DE GAVETA PELO ARQUIVO CENTRALIZADOR. S = SIM, N = NÃO. PADRÃO = N","N");

            if (impressaocentralizador == "S")
            {
                btnPDF.Visible = true;
                btnWhatsAPP.Visible = true;
            }

            ativaCaminho(impressaocentralizador);
            btnImprimir.Focus();
        }

        private void ImpressaoOrcamento_KeyDown(object sender, KeyEventArgs e)
        {
            // Key code 27 is Escape; clearing impressaovenda after closing leaves no print type
            // selected.
            if (e.KeyValue.Equals(27))
            {
                this.Close();
                parametros.impressaovenda = "";
            }
            // With KeyPreview on, Enter moves focus to the next control like Tab.
            if ((e.KeyCode == Keys.Return))
            {
                this.ProcessTabKey(true);                
            }
        }

        private void ImpressaoOrcamento_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows the Enter character so the focused control does not also receive it.
            if (e.KeyChar == (Char)Keys.Enter)
            {
                e.Handled = true;
            }
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            imprimir();
        }

        private void imprimir()
        {
           
            if (txbCopias.Text == "")
            {
                MessageBox.Show("Digite a quantidade de cópias!");
                txbCopias.Focus();
                return;
            }
            int qtdCopias;
            // TryParse rejects text that is not a number, and the second test rejects zero and
            // negatives, e.g. "0" or "abc" reach the else branch.
            if (int.TryParse(txbCopias.Text, out qtdCopias) && qtdCopias > 0)
            {
                ini.IniWriteValue("IMPRESSORAORCAMENTO", "IMPRESSORA", cbTipodeImpressao.Text);
                ini.IniWriteValue("IMPRESSORAORCAMENTO", "COPIAS", txbCopias.Text);
                ini.IniWriteValue("IMPRESSORAORCAMENTO", "CAMINHO", txbImpressora.Text);
                parametros.impressaovenda = cbTipodeImpressao.Text;
                if (chkOmitirValores.Checked)
                    omitirValores = true;
                else
                    omitirValores = false;
                // Re-parses the text already validated above.
                copias = int.Parse(txbCopias.Text);
                Close();
            }
            else
            {
                MessageBox.Show("Digite a quantidade de cópias!");
                txbCopias.Focus();
                return;
            }

        }

        private void ImpressaoOrcamento_FormClosed(object sender, FormClosedEventArgs e)
        {
            Close();
        }

        private void cbTipodeImpressao_SelectedIndexChanged(object sender, EventArgs e)
        {
            ativaCaminho(impressaocentralizador);
        }

        private void ativaCaminho(string impressaoCentralizador)
        {
            // For any value other than "S" the visibility is left untouched, so the path stays
            // hidden as set in Load.
            if (impressaoCentralizador == "S")
            {
                if (cbTipodeImpressao.Text == "CUPOM")
                {
                    lblImpressora.Visible = true;
                    txbImpressora.Visible = true;
                }
                else
                {
                    lblImpressora.Visible = false;
                    txbImpressora.Visible = false;
                }
            }
        }

        private void gravarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            imprimir();
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
            parametros.impressaovenda = "";
        }

        private void btnWhatsAPP_Click(object sender, EventArgs e)
        {
            // PDF and WhatsApp both report CUPOM and differ only by their flag; neither saves to
            // the ini file nor updates copias or omitirValores.
            parametros.impressaovenda = "CUPOM";
            whats = true;
            Close();
        }

        private void btnPDF_Click(object sender, EventArgs e)
        {
            parametros.impressaovenda = "CUPOM";
            pdf = true;
            Close();
        }
    }
}
