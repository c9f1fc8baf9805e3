// RetiradaCaixa: cash withdrawal (sangria) from the open till of this terminal; refuses more than
// the cash the till holds (opening + sales + receipts + additions - withdrawals, DIN), writes a
// CaixaD row of Tipo 'RETIRADA' (reason in NomeCli, as the slip reads it) and prints the slip.
using ACBrLib.PosPrinter;
using Principal.Classes;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal
{
    public partial class RetiradaCaixa : Form
    {
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();
        IniFile ini = new IniFile(Environment.CurrentDirectory.ToString() + @"\Parametros.ini");
        BuscaParametroDinamico pd = new BuscaParametroDinamico();
        ACBrPosPrinter posPrinter;
        string usuarioAutorizacao = "";
        int codigoEmpresa = 0;
        string terminal = "";
        public bool retirou = false;

        public RetiradaCaixa(string usuarioAutorizacao, int codigoEmpresa, ACBrPosPrinter posPrinter)
        {
            InitializeComponent();
            this.usuarioAutorizacao = usuarioAutorizacao;
            this.codigoEmpresa = codigoEmpresa;
            this.posPrinter = posPrinter;
        }

        private void RetiradaCaixa_Load(object sender, EventArgs e)
        {
            terminal = ini.IniReadValue("CAIXA", "Terminal");
            txbValor.Text = "0,00";
            txbValor.Focus();
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            decimal valor;
            if (!decimal.TryParse(txbValor.Text, out valor) || valor <= 0)
            {
                MessageBox.Show("Informe o valor da retirada!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbValor.Focus();
                return;
            }
            if (txbMotivo.Text.Trim() == "")
            {
                MessageBox.Show("Informe o motivo da retirada!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbMotivo.Focus();
                return;
            }

            try
            {
                conn.desconectar();
                comando = new SqlCommand("SELECT Codigo from CaixaC where Terminal = @Terminal and Status = 'A' and CodEmp = @CodEmp", conn.conectar());
                comando.Parameters.AddWithValue("@Terminal", terminal);
                comando.Parameters.AddWithValue("@CodEmp", codigoEmpresa);
                object codigoCaixa = comando.ExecuteScalar();
                if (codigoCaixa == null)
                {
                    conn.desconectar();
                    MessageBox.Show("Não existe caixa aberto para o terminal " + terminal + "!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                comando = new SqlCommand("SELECT isnull(sum(case when Tipo = 'RETIRADA' then -DIN else DIN end), 0) from CaixaD where CodCaixaC = @CodCaixaC and Tipo in ('ABERTURA', 'VENDA', 'RECEBIMENTO', 'ACRESCIMO', 'RETIRADA')", conn.conectar());
                comando.Parameters.AddWithValue("@CodCaixaC", codigoCaixa);
                decimal saldoDinheiro = Convert.ToDecimal(comando.ExecuteScalar());
                if (valor > saldoDinheiro)
                {
                    conn.desconectar();
                    MessageBox.Show("Saldo em dinheiro do caixa insuficiente! Saldo: " + saldoDinheiro.ToString("N2"), "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                comando = new SqlCommand("INSERT INTO CaixaD (CodCaixaC, Tipo, DIN, Terminal, NomeCli, Historico, DataHora, Usuario, UsuarioAutorizacao) OUTPUT INSERTED.Codigo " +
                    "VALUES (@CodCaixaC, 'RETIRADA', @DIN, @Terminal, @Motivo, @Motivo, getdate(), @Usuario, @UsuarioAutorizacao)", conn.conectar());
                comando.Parameters.AddWithValue("@CodCaixaC", codigoCaixa);
                comando.Parameters.AddWithValue("@DIN", valor);
                comando.Parameters.AddWithValue("@Terminal", terminal);
                comando.Parameters.AddWithValue("@Motivo", txbMotivo.Text.Trim());
                comando.Parameters.AddWithValue("@Usuario", parametros.usuario);
                comando.Parameters.AddWithValue("@UsuarioAutorizacao", usuarioAutorizacao ?? "");
                string codigoCaixaD = comando.ExecuteScalar().ToString();
                conn.desconectar();
                retirou = true;

                if (pd.buscaParametroDinamico("UTILIZA_IMPRESSAO_CENTRALIZADOR", codigoEmpresa, "PDV", "UTILIZA IMPRESSÃO E ABERTURA DE GAVETA PELO ARQUIVO CENTRALIZADOR. S = SIM, N = NÃO. PADRÃO = N", "N") == "S" && posPrinter != null)
                {
                    ImpressaoACBR impressao = new ImpressaoACBR();
                    impressao.impressaoRetirada(codigoCaixaD, posPrinter);
                }
                MessageBox.Show("Retirada realizada com sucesso!", "Caixa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            catch (Exception ex)
            {
                conn.desconectar();
                MessageBox.Show("Não foi possível gravar a retirada: " + ex.Message);
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txbMotivo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                btnConfirmar_Click(sender, e);
        }

        private void RetiradaCaixa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
    }
}
