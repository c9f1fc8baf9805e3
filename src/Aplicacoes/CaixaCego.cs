// CaixaCego: blind closing of the open till of this terminal: the operator types what was
// counted for each payment type without seeing the system's totals; the values go to CaixaC
// (Digitado*) as in Caixa, and the closing report prints system and counted values side by side.
using ACBrLib.PosPrinter;
using Principal.Classes;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    public partial class CaixaCego : Form
    {
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();
        /// <summary>
        /// Parametros.ini is looked up in the process's current directory. Its CAIXA/Terminal
        /// value, read on load, picks which terminal's open till is closed.
        /// </summary>
        IniFile ini = new IniFile(Environment.CurrentDirectory.ToString() + @"\Parametros.ini");
        BuscaParametroDinamico pd = new BuscaParametroDinamico();
        ACBrPosPrinter posPrinter;
        int codigoEmpresa = 0;
        string empresa = "";
        string usuario = "";
        string terminal = "";
        /// <summary>
        /// Stays empty until the load query finds an open till. While it is empty, closing is
        /// blocked both in the load path and in btnFecharCaixa_Click.
        /// </summary>
        string codigoCaixa = "";
        /// <summary>
        /// Load adds one grid row per name in this order, and the counted values reach
        /// Caixa.fechaCaixa as an array in the same positions. Reordering or inserting a name
        /// therefore shifts which amount goes in which position.
        /// </summary>
        static readonly string[] nomesFormas = { "Dinheiro", "Cheque à Vista", "Cheque a Prazo", "Cartão", "Crediário", "PIX", "Ticket" };

        public CaixaCego(int codigoEmpresa, string empresa, string usuario, ACBrPosPrinter posPrinter)
        {
            InitializeComponent();
            this.codigoEmpresa = codigoEmpresa;
            this.empresa = empresa;
            this.usuario = usuario;
            this.posPrinter = posPrinter;
        }

        private void CaixaCego_Load(object sender, EventArgs e)
        {
            terminal = ini.IniReadValue("CAIXA", "Terminal");
            dgvTotais.Columns.Add("Forma", "Forma");
            dgvTotais.Columns.Add("Informado", "Valor Contado");
            dgvTotais.Columns[0].ReadOnly = true;
            dgvTotais.Columns[0].Width = 250;
            dgvTotais.Columns[1].Width = 220;
            try
            {
                conn.desconectar();
                // ExecuteScalar yields the first column of the first row, or null when no till
                // with Status 'A' matches this terminal and company. If several tills are open, it
                // takes whichever row comes first.
                comando = new SqlCommand("SELECT Codigo from CaixaC where Terminal = @Terminal and Status = 'A' and CodEmp = @CodEmp", conn.conectar());
                comando.Parameters.AddWithValue("@Terminal", terminal);
                comando.Parameters.AddWithValue("@CodEmp", codigoEmpresa);
                object codigo = comando.ExecuteScalar();
                conn.desconectar();
                if (codigo != null)
                    codigoCaixa = codigo.ToString();
            }
            catch (Exception ex)
            {
                // A failed query also leaves codigoCaixa empty, so after the message the form
                // falls into the no-till branch below, with no grid rows.
                conn.desconectar();
                MessageBox.Show("Não foi possível buscar o caixa: " + ex.Message);
            }
            if (codigoCaixa == "")
            {
                lblCaixa.Text = "Nenhum caixa aberto no terminal " + terminal;
                btnFecharCaixa.Enabled = false;
                return;
            }
            lblCaixa.Text = "Caixa " + codigoCaixa + " - PDV " + terminal + " - Operador: " + usuario;
            foreach (string forma in nomesFormas)
                dgvTotais.Rows.Add(forma, "0,00");
        }

        private void btnFecharCaixa_Click(object sender, EventArgs e)
        {
            // F2 calls this handler directly even while the button is disabled, so this check
            // keeps the loop below from indexing grid rows that were never added.
            if (codigoCaixa == "")
                return;
            // Commits a cell still in edit mode, so the value just typed is in Value before it is
            // read.
            dgvTotais.EndEdit();
            decimal[] informados = new decimal[nomesFormas.Length];
            for (int i = 0; i < nomesFormas.Length; i++)
            {
                object celula = dgvTotais.Rows[i].Cells[1].Value;
                // TryParse uses the current culture, and an empty cell counts as 0. Text such as
                // "abc" or a negative such as -5 stops the whole closing, and the message names
                // that row's payment type, e.g. row 1 is Cheque à Vista.
                if (!decimal.TryParse(celula == null ? "0" : celula.ToString(), out informados[i]) || informados[i] < 0)
                {
                    MessageBox.Show("Valor informado inválido em " + nomesFormas[i] + "!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            if (MessageBox.Show("Confirma o fechamento do caixa " + codigoCaixa + "?", "Fechamento de Caixa", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // When fechaCaixa returns false, nothing else happens here: the form stays open and
            // this code shows no message.
            if (Caixa.fechaCaixa(conn, codigoCaixa, informados))
            {
                // The report is printed only when the parameter reads "S" and a printer was passed
                // in. Otherwise the closing still succeeds, just without printing.
                if (pd.buscaParametroDinamico("UTILIZA_IMPRESSAO_CENTRALIZADOR", codigoEmpresa, "PDV", "UTILIZA IMPRESSÃO E ABERTURA DE GAVETA PELO ARQUIVO CENTRALIZADOR. S = SIM, N = NÃO. PADRÃO = N", "N") == "S" && posPrinter != null)
                {
                    ImpressaoACBR impressao = new ImpressaoACBR();
                    impressao.impressaoCaixaCego(codigoCaixa, posPrinter, terminal, codigoEmpresa);
                }
                MessageBox.Show("Caixa fechado com sucesso!", "Fechamento de Caixa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void CaixaCego_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes without saving. F2 runs the same path as the close button, including
            // validation and confirmation.
            if (e.KeyCode == Keys.Escape)
                this.Close();
            else if (e.KeyCode == Keys.F2)
                btnFecharCaixa_Click(sender, e);
        }
    }
}
