using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Cadastro de cidades (tabela Cidade: Nome, UF e o código IBGE que a NF-e, a NFS-e e o SPED
    /// leem pela CodCidade do cliente ou do fornecedor). Código em branco grava uma cidade nova;
    /// preenchido, altera a existente.
    /// </summary>
    public partial class CadCidade : Form
    {
        Conexao conn = new Conexao();

        System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand();

        public CadCidade()
        {
            InitializeComponent();
        }

        private void CadCidade_Load(object sender, EventArgs e)
        {
            comando.Connection = conn.conectar();

            try
            {
                conn.conectar();
            }
            catch (SqlException erro)
            {
                MessageBox.Show("Falha ao efetuar a conexão. Erro: " + erro);
            }

            conn.desconectar();

            limpatela();
        }

        private void salvarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbNome.Text.Trim() == "" || cmbUF.Text == "")
            {
                MessageBox.Show("Nome e UF Não Podem Ficar em Branco!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbNome.Focus();
                return;
            }

            // O IBGE tem 7 dígitos (2 da UF + 5 do município); vazio é aceito para cidades do
            // exterior, mas não pode se repetir entre cidades.
            string ibge = txbIBGE.Text.Trim();
            if (ibge != "" && (ibge.Length != 7 || !long.TryParse(ibge, out long _)))
            {
                MessageBox.Show("Código IBGE deve ter 7 dígitos!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbIBGE.Focus();
                return;
            }

            VericaRegistro verifica = new VericaRegistro();

            if (ibge != "" && verifica.buscaRegistro("IBGE", "Cidade", ibge, txbCodigo.Text))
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
                comando.Parameters.AddWithValue("@UF", cmbUF.Text);
                comando.Parameters.AddWithValue("@IBGE", ibge);

                if (txbCodigo.Text == "")
                {
                    comando.CommandText = "INSERT INTO Cidade(Nome, UF, IBGE) VALUES (@Nome, @UF, @IBGE)";
                    comando.ExecuteNonQuery();
                    conn.desconectar();

                    MessageBox.Show("Cadastro Realizado com Sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
                    comando.CommandText = "UPDATE Cidade SET Nome = @Nome, UF = @UF, IBGE = @IBGE WHERE Codigo = @Codigo";
                    comando.ExecuteNonQuery();
                    conn.desconectar();

                    MessageBox.Show("Alteração Realizada com Sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                limpatela();
            }
            catch (Exception erro)
            {
                MessageBox.Show("Erro ao gravar a cidade: " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
        }

        private void buscarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataTable tabela = SelecaoRegistro.Consultar("SELECT Codigo, Nome, UF, IBGE FROM Cidade ORDER BY Nome");

            DataRow linha = SelecaoRegistro.Selecionar(this, "Selecionar cidade", tabela);

            if (linha != null)
                buscaCidade(Convert.ToInt32(linha["Codigo"]));
        }

        private void excluirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text == "")
            {
                MessageBox.Show("Escolha uma cidade para excluir!", "Excluir", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            DialogResult dialog = MessageBox.Show("Deseja realmente excluir?", "Excluir", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

            if (dialog != DialogResult.Yes)
            {
                MessageBox.Show("Cuidado, você pode perder informações", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Uma cidade usada por cliente ou fornecedor não pode ser excluída.
            VericaRegistro verifica = new VericaRegistro();

            if (verifica.buscaRegistro("CodCidade", "Cliente", txbCodigo.Text, "") || verifica.buscaRegistro("CodCidade", "Fornecedor", txbCodigo.Text, ""))
            {
                MessageBox.Show("Cidade não pode ser excluida, pois já existe registro!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            conn.desconectar();
            conn.conectar();
            comando.Parameters.Clear();
            comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
            comando.CommandText = "DELETE FROM Cidade WHERE Codigo = @Codigo";
            comando.ExecuteNonQuery();
            conn.desconectar();

            Variaveis.InsereLog log = new Variaveis.InsereLog();
            log.insereLog(txbNome.Text, "CIDADE", "DELETE", txbNome.Text);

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
                buscaCidade(codigo);
        }

        private void CadCidade_KeyDown(object sender, KeyEventArgs e)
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

        void buscaCidade(int codigo)
        {
            try
            {
                conn.desconectar();
                SqlCommand cmd = new SqlCommand("SELECT Codigo, Nome, UF, IBGE FROM Cidade WHERE Codigo = @Codigo", conn.conectar());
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
                cmbUF.Text = rdr["UF"].ToString();
                txbIBGE.Text = rdr["IBGE"].ToString();
                rdr.Close();

                // Com o código travado, o próximo Gravar altera esta cidade.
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
            cmbUF.SelectedIndex = -1;
            txbIBGE.Text = "";
            toolUsuariodata.Text = "";
            txbCodigo.Focus();
        }
    }
}
