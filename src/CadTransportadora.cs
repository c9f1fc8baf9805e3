using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Cadastro de transportadoras (tabela Transportadora), escolhidas na emissão de NF-e, que lê
    /// Nome, Cpf (CPF/CNPJ), Rg (RG/IE), Endereco, Cidade e UF.
    /// </summary>
    public partial class CadTransportadora : Form
    {
        Conexao conn = new Conexao();

        System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand();

        public CadTransportadora()
        {
            InitializeComponent();
        }

        private void CadTransportadora_Load(object sender, EventArgs e)
        {
            comando.Connection = conn.conectar();
            conn.desconectar();
            limpatela();
        }

        private void salvarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbNome.Text.Trim() == "" || txbCpf.Text.Trim() == "")
            {
                MessageBox.Show("Nome e CPF/CNPJ Não Podem Ficar em Branco!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbNome.Focus();
                return;
            }

            string documento = txbCpf.Text.Replace(".", "").Replace("-", "").Replace("/", "").Trim();
            if (!long.TryParse(documento, out long _) || (documento.Length != 11 && documento.Length != 14))
            {
                MessageBox.Show("CPF/CNPJ inválido, informe 11 ou 14 dígitos!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbCpf.Focus();
                return;
            }

            VericaRegistro verifica = new VericaRegistro();

            if (verifica.buscaRegistro("Cpf", "Transportadora", txbCpf.Text.Trim(), txbCodigo.Text))
            {
                MessageBox.Show("Cadastro já existe, verifique!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                conn.desconectar();
                conn.conectar();
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@Nome", txbNome.Text.Trim());
                comando.Parameters.AddWithValue("@Cpf", txbCpf.Text.Trim());
                comando.Parameters.AddWithValue("@Rg", txbRg.Text.Trim());
                comando.Parameters.AddWithValue("@Endereco", txbEndereco.Text.Trim());
                comando.Parameters.AddWithValue("@Cidade", txbCidade.Text.Trim());
                comando.Parameters.AddWithValue("@UF", cmbUF.Text);

                if (txbCodigo.Text == "")
                {
                    comando.CommandText = "INSERT INTO Transportadora(Nome, Cpf, Rg, Endereco, Cidade, UF) VALUES (@Nome, @Cpf, @Rg, @Endereco, @Cidade, @UF)";
                    comando.ExecuteNonQuery();
                    MessageBox.Show("Cadastro Realizado com Sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
                    comando.CommandText = "UPDATE Transportadora SET Nome = @Nome, Cpf = @Cpf, Rg = @Rg, Endereco = @Endereco, Cidade = @Cidade, UF = @UF WHERE Codigo = @Codigo";
                    comando.ExecuteNonQuery();
                    MessageBox.Show("Alteração Realizada com Sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                limpatela();
            }
            catch (Exception erro)
            {
                MessageBox.Show("Erro ao gravar a transportadora: " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
        }

        private void buscarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow linha = SelecaoRegistro.Selecionar(this, "Selecionar transportadora",
                SelecaoRegistro.Consultar("SELECT Codigo, Nome, Cpf, Cidade, UF FROM Transportadora ORDER BY Nome"));

            if (linha != null)
                buscaTransportadora(Convert.ToInt32(linha["Codigo"]));
        }

        private void excluirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text == "")
            {
                MessageBox.Show("Escolha uma transportadora para excluir!", "Excluir", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (MessageBox.Show("Deseja realmente excluir?", "Excluir", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
            {
                MessageBox.Show("Cuidado, você pode perder informações", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            VericaRegistro verifica = new VericaRegistro();

            if (verifica.buscaRegistro("CodTransportadora", "NotaFiscalC", txbCodigo.Text, ""))
            {
                MessageBox.Show("Transportadora não pode ser excluida, pois já existe registro!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            conn.desconectar();
            conn.conectar();
            comando.Parameters.Clear();
            comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
            comando.CommandText = "DELETE FROM Transportadora WHERE Codigo = @Codigo";
            comando.ExecuteNonQuery();
            conn.desconectar();

            Variaveis.InsereLog log = new Variaveis.InsereLog();
            log.insereLog(txbNome.Text, "TRANSPORTADORA", "DELETE", txbNome.Text);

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
                buscaTransportadora(codigo);
        }

        private void CadTransportadora_KeyDown(object sender, KeyEventArgs e)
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

        void buscaTransportadora(int codigo)
        {
            try
            {
                conn.desconectar();
                SqlCommand cmd = new SqlCommand("SELECT Codigo, Nome, Cpf, Rg, Endereco, Cidade, UF FROM Transportadora WHERE Codigo = @Codigo", conn.conectar());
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
                txbNome.Text = rdr["Nome"].ToString();
                txbCpf.Text = rdr["Cpf"].ToString();
                txbRg.Text = rdr["Rg"].ToString();
                txbEndereco.Text = rdr["Endereco"].ToString();
                txbCidade.Text = rdr["Cidade"].ToString();
                cmbUF.Text = rdr["UF"].ToString();
                rdr.Close();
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
            txbNome.Text = "";
            txbCpf.Text = "";
            txbRg.Text = "";
            txbEndereco.Text = "";
            txbCidade.Text = "";
            cmbUF.SelectedIndex = -1;
            toolUsuariodata.Text = "";
            txbCodigo.Focus();
        }
    }
}
