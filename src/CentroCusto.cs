// Written from its callers (frmPrincipal.Telas.cs, Cartao.cs, Aplicacoes/ContaPagarEntradaMercadoria.cs): the cost-centre register, missing from the first commit.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Cadastro de centros de custo (tabela CentroCusto: Codigo gerado pelo banco, Descricao).
    /// Código em branco grava um registro novo; um registro carregado (duplo clique na lista)
    /// fica com o código travado e gravar o altera.
    /// </summary>
    public partial class CentroCusto : Form
    {
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();

        public CentroCusto()
        {
            InitializeComponent();
            dgvLista.AutoGenerateColumns = false;
        }

        private void CentroCusto_Load(object sender, EventArgs e)
        {
            comando.Connection = conn.conectar();
            conn.desconectar();
            buscaLista("");
            limpaTela();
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
            if (verifica.buscaRegistro("Descricao", "CentroCusto", txbDescricao.Text.Trim(), txbCodigo.Enabled ? "" : txbCodigo.Text.Trim()))
            {
                MessageBox.Show("Cadastro já existe, verifique!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                conn.desconectar();
                conn.conectar();
                if (txbCodigo.Text == "")
                {
                    comando.CommandText = "INSERT INTO CentroCusto (Descricao) VALUES (@Descricao); SELECT CAST(SCOPE_IDENTITY() AS int)";
                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@Descricao", txbDescricao.Text.Trim());
                    txbCodigo.Text = Convert.ToString(comando.ExecuteScalar());
                }
                else
                {
                    comando.CommandText = "UPDATE CentroCusto SET Descricao = @Descricao WHERE Codigo = @Codigo";
                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@Descricao", txbDescricao.Text.Trim());
                    comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
                    comando.ExecuteNonQuery();
                }
                conn.desconectar();

                MessageBox.Show("Registro gravado com sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                buscaLista("");
                limpaTela();
            }
            catch (SqlException ex)
            {
                MessageBox.Show("Falha ao gravar. Erro: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
        }

        private void excluirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Enabled || txbCodigo.Text == "")
            {
                MessageBox.Show("Carregue um registro para excluir!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show("Deseja excluir o registro " + txbCodigo.Text + "?", "Excluir", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            try
            {
                conn.desconectar();
                conn.conectar();
                // Um registro em uso por contas a pagar não é excluído, para não deixar códigos órfãos.
                comando.CommandText = "SELECT COUNT(*) FROM ContaPagar WHERE CodCentroCusto = @Codigo";
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
                if (Convert.ToInt32(comando.ExecuteScalar()) > 0)
                {
                    MessageBox.Show("Centro de custo em uso em contas a pagar, não pode ser excluído!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                comando.CommandText = "DELETE FROM CentroCusto WHERE Codigo = @Codigo";
                comando.ExecuteNonQuery();
                conn.desconectar();

                buscaLista("");
                limpaTela();
            }
            catch (SqlException ex)
            {
                MessageBox.Show("Falha ao excluir. Erro: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
        }

        private void clienteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            buscaLista(txbDescricao.Text.Trim());
            dgvLista.Focus();
        }

        private void toolLimpar_Click(object sender, EventArgs e)
        {
            limpaTela();
        }

        private void sairToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void dgvLista_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            carrega(dgvLista.Rows[e.RowIndex].Cells["Cod"].Value.ToString(), true);
        }

        private void txbCodigo_KeyDown(object sender, KeyEventArgs e)
        {
            // Esc com a tela limpa fecha; com um registro carregado, limpa.
            if (e.KeyCode == Keys.Escape)
            {
                if (txbCodigo.Text == "" && txbDescricao.Text == "")
                    Close();
                else
                    limpaTela();
            }
        }

        private void CentroCusto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && !(ActiveControl is DataGridView))
            {
                SendKeys.Send((e.Shift ? "+" : "") + "{TAB}");
            }
        }

        private void CentroCusto_KeyPress(object sender, KeyPressEventArgs e)
        {
            //impede o som do enter
            if (e.KeyChar == (char)13)
                e.Handled = true;
        }

        /// <summary>Lista os registros cuja descrição contém o texto (vazio lista todos).</summary>
        private void buscaLista(string texto)
        {
            try
            {
                conn.desconectar();
                SqlCommand lista = new SqlCommand("SELECT Codigo, Descricao FROM CentroCusto WHERE Descricao LIKE @Pesquisa ORDER BY Codigo", conn.conectar());
                lista.Parameters.AddWithValue("@Pesquisa", "%" + texto + "%");
                DataTable tabela = new DataTable();
                new SqlDataAdapter(lista).Fill(tabela);
                dgvLista.DataSource = tabela;
                toolUsuariodata.Text = tabela.Rows.Count + " registro(s)";
            }
            catch (SqlException ex)
            {
                MessageBox.Show("Falha ao efetuar a conexão. Erro: " + ex.Message);
            }
            finally
            {
                conn.desconectar();
            }
        }

        /// <summary>Carrega o registro; avisa quando não existe só se avisar for true.</summary>
        private void carrega(string codigo, bool avisar)
        {
            try
            {
                conn.desconectar();
                SqlCommand busca = new SqlCommand("SELECT Codigo, Descricao FROM CentroCusto WHERE Codigo = @Codigo", conn.conectar());
                busca.Parameters.AddWithValue("@Codigo", codigo);
                using (SqlDataReader dr = busca.ExecuteReader())
                {
                    if (!dr.Read())
                    {
                        if (avisar)
                            MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    txbCodigo.Text = dr["Codigo"].ToString();
                    txbDescricao.Text = dr["Descricao"].ToString();
                }
                // O código fica fixo até limpar a tela, então gravar altera este mesmo registro.
                txbCodigo.Enabled = false;
                txbDescricao.Focus();
            }
            finally
            {
                conn.desconectar();
            }
        }

        private void limpaTela()
        {
            txbCodigo.Text = "";
            txbDescricao.Text = "";
            txbCodigo.Enabled = false;
            if (txbCodigo.Enabled)
                txbCodigo.Focus();
            else
                txbDescricao.Focus();
        }
    }
}
