// Caixa: closing of the open till of this terminal. Shows what the till holds for each payment
// type (from CaixaD, as the closing report adds it up), takes the counted values, writes them to
// CaixaC (Digitado*, Status 'F', DataHoraFechamento) and prints the closing report.
using ACBrLib.PosPrinter;
using Principal.Classes;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal
{
    public partial class Caixa : Form
    {
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();
        IniFile ini = new IniFile(Environment.CurrentDirectory.ToString() + @"\Parametros.ini");
        BuscaParametroDinamico pd = new BuscaParametroDinamico();
        ACBrPosPrinter posPrinter;
        int codigoEmpresa = 0;
        string empresa = "";
        string usuario = "";
        string terminal = "";
        string codigoCaixa = "";
        // Payment types in the order of the CaixaC Digitado* columns.
        static readonly string[] formas = { "DIN", "CHV", "CHP", "CRC", "CRD", "PIX", "TKT" };
        static readonly string[] nomesFormas = { "Dinheiro", "Cheque à Vista", "Cheque a Prazo", "Cartão", "Crediário", "PIX", "Ticket" };

        public Caixa(int codigoEmpresa, string empresa, string usuario, ACBrPosPrinter posPrinter)
        {
            InitializeComponent();
            this.codigoEmpresa = codigoEmpresa;
            this.empresa = empresa;
            this.usuario = usuario;
            this.posPrinter = posPrinter;
        }

        private void Caixa_Load(object sender, EventArgs e)
        {
            terminal = ini.IniReadValue("CAIXA", "Terminal");
            dgvTotais.Columns.Add("Forma", "Forma");
            dgvTotais.Columns.Add("Sistema", "Sistema");
            dgvTotais.Columns.Add("Informado", "Informado");
            dgvTotais.Columns[0].ReadOnly = true;
            dgvTotais.Columns[1].ReadOnly = true;
            dgvTotais.Columns[0].Width = 170;
            dgvTotais.Columns[1].Width = 150;
            dgvTotais.Columns[2].Width = 150;

            decimal[] totais = new decimal[formas.Length];
            string abertura = "";
            try
            {
                conn.desconectar();
                comando = new SqlCommand("SELECT Codigo, convert(varchar, DataHoraAbertura, 103) as Abertura from CaixaC where Terminal = @Terminal and Status = 'A' and CodEmp = @CodEmp", conn.conectar());
                comando.Parameters.AddWithValue("@Terminal", terminal);
                comando.Parameters.AddWithValue("@CodEmp", codigoEmpresa);
                SqlDataReader dr = comando.ExecuteReader();
                if (dr.Read())
                {
                    codigoCaixa = dr["Codigo"].ToString();
                    abertura = dr["Abertura"].ToString();
                }
                dr.Close();

                if (codigoCaixa != "")
                {
                    // Opening and additions count only in cash; withdrawals take out of each type.
                    comando = new SqlCommand("SELECT Tipo, isnull(sum(DIN),0) DIN, isnull(sum(CHV),0) CHV, isnull(sum(CHP),0) CHP, isnull(sum(CRC),0) CRC, isnull(sum(CRD),0) CRD, " +
                        "isnull(sum(PIX),0) PIX, isnull(sum(TKT),0) TKT from CaixaD where CodCaixaC = @CodCaixaC group by Tipo", conn.conectar());
                    comando.Parameters.AddWithValue("@CodCaixaC", codigoCaixa);
                    dr = comando.ExecuteReader();
                    while (dr.Read())
                    {
                        string tipo = dr["Tipo"].ToString();
                        for (int i = 0; i < formas.Length; i++)
                        {
                            decimal valor = Convert.ToDecimal(dr[formas[i]]);
                            if (tipo == "RETIRADA")
                                totais[i] -= valor;
                            else if (tipo == "VENDA" || tipo == "RECEBIMENTO" || ((tipo == "ABERTURA" || tipo == "ACRESCIMO") && i == 0))
                                totais[i] += valor;
                        }
                    }
                    dr.Close();
                }
                conn.desconectar();
            }
            catch (Exception ex)
            {
                conn.desconectar();
                MessageBox.Show("Não foi possível buscar os valores do caixa: " + ex.Message);
            }

            if (codigoCaixa == "")
            {
                lblCaixa.Text = "Nenhum caixa aberto no terminal " + terminal;
                btnFecharCaixa.Enabled = false;
                return;
            }
            lblCaixa.Text = "Caixa " + codigoCaixa + " - PDV " + terminal + " - Aberto em " + abertura;
            for (int i = 0; i < formas.Length; i++)
                dgvTotais.Rows.Add(nomesFormas[i], totais[i].ToString("N2"), totais[i].ToString("N2"));
        }

        private void btnFecharCaixa_Click(object sender, EventArgs e)
        {
            if (codigoCaixa == "")
                return;
            dgvTotais.EndEdit();
            decimal[] informados = new decimal[formas.Length];
            for (int i = 0; i < formas.Length; i++)
            {
                object celula = dgvTotais.Rows[i].Cells[2].Value;
                if (!decimal.TryParse(celula == null ? "0" : celula.ToString(), out informados[i]))
                {
                    MessageBox.Show("Valor informado inválido em " + nomesFormas[i] + "!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            if (MessageBox.Show("Confirma o fechamento do caixa " + codigoCaixa + "?", "Fechamento de Caixa", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            if (fechaCaixa(conn, codigoCaixa, informados))
            {
                if (pd.buscaParametroDinamico("UTILIZA_IMPRESSAO_CENTRALIZADOR", codigoEmpresa, "PDV", "UTILIZA IMPRESSÃO E ABERTURA DE GAVETA PELO ARQUIVO CENTRALIZADOR. S = SIM, N = NÃO. PADRÃO = N", "N") == "S" && posPrinter != null)
                {
                    ImpressaoACBR impressao = new ImpressaoACBR();
                    impressao.impressaoCaixaCego(codigoCaixa, posPrinter, terminal, codigoEmpresa);
                }
                MessageBox.Show("Caixa fechado com sucesso!", "Fechamento de Caixa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
        }

        /// <summary>
        /// Grava os valores informados (na ordem DIN, CHV, CHP, CRC, CRD, PIX, TKT) e fecha o
        /// caixa. Também usado pelo fechamento cego.
        /// </summary>
        internal static bool fechaCaixa(Conexao conn, string codigoCaixa, decimal[] informados)
        {
            try
            {
                conn.desconectar();
                SqlCommand comando = new SqlCommand("UPDATE CaixaC set Status = 'F', DataHoraFechamento = getdate(), DigitadoDIN = @DIN, DigitadoCHV = @CHV, DigitadoCHP = @CHP, " +
                    "DigitadoCRC = @CRC, DigitadoCRD = @CRD, DigitadoPIX = @PIX, DigitadoTicket = @TKT where Codigo = @Codigo and Status = 'A'", conn.conectar());
                for (int i = 0; i < formas.Length; i++)
                    comando.Parameters.AddWithValue("@" + formas[i], informados[i]);
                comando.Parameters.AddWithValue("@Codigo", codigoCaixa);
                int linhas = comando.ExecuteNonQuery();
                conn.desconectar();
                if (linhas == 0)
                {
                    MessageBox.Show("O caixa " + codigoCaixa + " já está fechado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                conn.desconectar();
                MessageBox.Show("Não foi possível fechar o caixa: " + ex.Message);
                return false;
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Caixa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
            else if (e.KeyCode == Keys.F2)
                btnFecharCaixa_Click(sender, e);
        }
    }
}
