// AcrescimoCaixa: cash added to the open till of this terminal; writes a CaixaD row of Tipo
// 'ACRESCIMO' (DIN, reason in NomeCli as the slip and the closing read it) and prints the slip.
using ACBrLib.PosPrinter;
using Principal.Classes;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal
{
    public partial class AcrescimoCaixa : Form
    {
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();
        IniFile ini = new IniFile(Environment.CurrentDirectory.ToString() + @"\Parametros.ini");
        BuscaParametroDinamico pd = new BuscaParametroDinamico();
        ACBrPosPrinter posPrinter;
        string usuarioAutorizacao = "";
        int codigoEmpresa = 0;
        string terminal = "";
        public bool acrescentouCaixa = false;

        public AcrescimoCaixa(string usuarioAutorizacao, int codigoEmpresa, ACBrPosPrinter posPrinter)
        {
            InitializeComponent();
            this.usuarioAutorizacao = usuarioAutorizacao;
            this.codigoEmpresa = codigoEmpresa;
            this.posPrinter = posPrinter;
        }

        private void AcrescimoCaixa_Load(object sender, EventArgs e)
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
                MessageBox.Show("Informe o valor do acréscimo!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbValor.Focus();
                return;
            }
            if (txbMotivo.Text.Trim() == "")
            {
                MessageBox.Show("Informe o motivo do acréscimo!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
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

                comando = new SqlCommand("INSERT INTO CaixaD (CodCaixaC, Tipo, DIN, Terminal, NomeCli, Historico, DataHora, Usuario, UsuarioAutorizacao) OUTPUT INSERTED.Codigo " +
                    "VALUES (@CodCaixaC, 'ACRESCIMO', @DIN, @Terminal, @Motivo, @Motivo, getdate(), @Usuario, @UsuarioAutorizacao)", conn.conectar());
                comando.Parameters.AddWithValue("@CodCaixaC", codigoCaixa);
                comando.Parameters.AddWithValue("@DIN", valor);
                comando.Parameters.AddWithValue("@Terminal", terminal);
                comando.Parameters.AddWithValue("@Motivo", txbMotivo.Text.Trim());
                comando.Parameters.AddWithValue("@Usuario", parametros.usuario);
                comando.Parameters.AddWithValue("@UsuarioAutorizacao", usuarioAutorizacao ?? "");
                string codigoCaixaD = comando.ExecuteScalar().ToString();
                conn.desconectar();
                acrescentouCaixa = true;

                if (pd.buscaParametroDinamico("UTILIZA_IMPRESSAO_CENTRALIZADOR", codigoEmpresa, "PDV", "UTILIZA IMPRESSÃO E ABERTURA DE GAVETA PELO ARQUIVO CENTRALIZADOR. S = SIM, N = NÃO. PADRÃO = N", "N") == "S" && posPrinter != null)
                {
                    ImpressaoACBR impressao = new ImpressaoACBR();
                    impressao.impressaoAcrescimo(codigoCaixaD, posPrinter);
                }
                MessageBox.Show("Acréscimo realizado com sucesso!", "Caixa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            catch (Exception ex)
            {
                conn.desconectar();
                MessageBox.Show("Não foi possível gravar o acréscimo: " + ex.Message);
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

        private void AcrescimoCaixa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
    }
}
