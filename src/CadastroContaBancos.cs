using Principal.Classes;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Cadastro das contas bancárias (tabela ContaBancaria): descrição, agência e conta (lidas pelos
    /// boletos), e a conta inativa sai das listas de escolha. Os saldos mostrados vêm da
    /// movimentação bancária pela classe MovimentacaoBancaria.
    /// </summary>
    public partial class CadastroContaBancos : Form
    {
        Conexao conn = new Conexao();

        System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand();

        public CadastroContaBancos()
        {
            InitializeComponent();
        }

        private void CadastroContaBancos_Load(object sender, EventArgs e)
        {
            comando.Connection = conn.conectar();
            conn.desconectar();
            limpatela();
        }

        private void salvarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbDescricao.Text.Trim() == "")
            {
                MessageBox.Show("Descrição Não Pode Ficar em Branco!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbDescricao.Focus();
                return;
            }

            VericaRegistro verifica = new VericaRegistro();

            if (verifica.buscaRegistro("Descricao", "ContaBancaria", txbDescricao.Text.Trim(), txbCodigo.Text))
            {
                MessageBox.Show("Cadastro já existe, verifique!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                conn.desconectar();
                conn.conectar();
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@Descricao", txbDescricao.Text.Trim());
                comando.Parameters.AddWithValue("@Agencia", txbAgencia.Text.Trim());
                comando.Parameters.AddWithValue("@DigitoAgencia", txbDigitoAgencia.Text.Trim());
                comando.Parameters.AddWithValue("@Conta", txbConta.Text.Trim());
                comando.Parameters.AddWithValue("@Inativo", chkInativo.Checked ? "S" : "N");

                if (txbCodigo.Text == "")
                {
                    comando.CommandText = "INSERT INTO ContaBancaria(Descricao, Agencia, DigitoAgencia, Conta, Inativo, SaldoConciliado, SaldoNaoConciliado, SaldoCompensar) " +
                        "VALUES (@Descricao, @Agencia, @DigitoAgencia, @Conta, @Inativo, 0, 0, 0)";
                    comando.ExecuteNonQuery();
                    MessageBox.Show("Cadastro Realizado com Sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
                    comando.CommandText = "UPDATE ContaBancaria SET Descricao = @Descricao, Agencia = @Agencia, DigitoAgencia = @DigitoAgencia, Conta = @Conta, Inativo = @Inativo " +
                        "WHERE Codigo = @Codigo";
                    comando.ExecuteNonQuery();

                    // O PIX e os cartões guardam o nome da conta; a alteração acompanha.
                    comando.CommandText = "UPDATE Cliente SET NomeConta = @Descricao WHERE CodConta = @Codigo";
                    comando.ExecuteNonQuery();
                    MessageBox.Show("Alteração Realizada com Sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                limpatela();
            }
            catch (Exception erro)
            {
                MessageBox.Show("Erro ao gravar a conta: " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
        }

        private void buscarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow linha = SelecaoRegistro.Selecionar(this, "Selecionar conta bancária",
                SelecaoRegistro.Consultar("SELECT Codigo, Descricao, Agencia, Conta, ISNULL(Inativo, 'N') Inativo FROM ContaBancaria ORDER BY Descricao"));

            if (linha != null)
                buscaConta(Convert.ToInt32(linha["Codigo"]));
        }

        private void excluirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text == "")
            {
                MessageBox.Show("Escolha uma conta para excluir!", "Excluir", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (MessageBox.Show("Deseja realmente excluir?", "Excluir", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
            {
                MessageBox.Show("Cuidado, você pode perder informações", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Conta com movimentação, ou ligada a cartão, PIX ou boleto, só pode ser inativada.
            VericaRegistro verifica = new VericaRegistro();

            if (verifica.buscaRegistro("CodConta", "MovimentacaoBancaria", txbCodigo.Text, "") ||
                verifica.buscaRegistro("CodConta", "Cliente", txbCodigo.Text, "") ||
                verifica.buscaRegistro("CodConta", "BoletoBancario", txbCodigo.Text, ""))
            {
                MessageBox.Show("Conta não pode ser excluida, pois já existe registro! Marque como inativa.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            conn.desconectar();
            conn.conectar();
            comando.Parameters.Clear();
            comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
            comando.CommandText = "DELETE FROM ContaBancaria WHERE Codigo = @Codigo";
            comando.ExecuteNonQuery();
            conn.desconectar();

            Variaveis.InsereLog log = new Variaveis.InsereLog();
            log.insereLog(txbDescricao.Text, "CONTABANCARIA", "DELETE", txbDescricao.Text);

            limpatela();

            MessageBox.Show("Cadastro Excluido com Sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void toolLimpar_Click(object sender, EventArgs e)
        {
            limpatela();
        }

        private void txbCodigo_Leave(object sender, EventArgs e)
        {
            if (txbCodigo.Text != "" && int.TryParse(txbCodigo.Text, out int codigo))
                buscaConta(codigo);
        }

        private void CadastroContaBancos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (txbCodigo.Text == "")
                    Close();
                else
                    limpatela();
            }

            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        void buscaConta(int codigo)
        {
            try
            {
                conn.desconectar();
                SqlCommand cmd = new SqlCommand("SELECT Codigo, Descricao, Agencia, DigitoAgencia, Conta, ISNULL(Inativo, 'N') Inativo " +
                    "FROM ContaBancaria WHERE Codigo = @Codigo", conn.conectar());
                cmd.Parameters.AddWithValue("@Codigo", codigo);
                SqlDataReader rdr = cmd.ExecuteReader();

                if (!rdr.Read())
                {
                    rdr.Close();
                    limpatela();
                    MessageBox.Show("Nenhum dado foi encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                txbCodigo.Text = rdr["Codigo"].ToString();
                txbDescricao.Text = rdr["Descricao"].ToString();
                txbAgencia.Text = rdr["Agencia"].ToString();
                txbDigitoAgencia.Text = rdr["DigitoAgencia"].ToString();
                txbConta.Text = rdr["Conta"].ToString();
                chkInativo.Checked = rdr["Inativo"].ToString() == "S";
                rdr.Close();
                conn.desconectar();

                MovimentacaoBancaria mov = new MovimentacaoBancaria();
                txbSaldoConciliado.Text = mov.SaldoConciliado(codigo, "").ToString("N2");
                txbSaldoNaoConciliado.Text = mov.SaldoNaoConciliado(codigo).ToString("N2");
                txbSaldoCompensar.Text = mov.saldoCompensar(codigo).ToString("N2");

                txbCodigo.Enabled = false;
            }
            catch (Exception ex)
            {
                limpatela();
                MessageBox.Show(ex.Message + " Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                conn.desconectar();
            }
        }

        void limpatela()
        {
            txbCodigo.Enabled = true;
            txbCodigo.Text = "";
            txbDescricao.Text = "";
            txbAgencia.Text = "";
            txbDigitoAgencia.Text = "";
            txbConta.Text = "";
            chkInativo.Checked = false;
            txbSaldoConciliado.Text = "";
            txbSaldoNaoConciliado.Text = "";
            txbSaldoCompensar.Text = "";
            toolUsuariodata.Text = "";
            txbCodigo.Focus();
        }
    }
}
