using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Cadastro dos tipos de contribuinte (tabela TipoContribuinte). O cliente guarda o tipo em
    /// CodTipoContribuinte/NomeTipoContribuinte e as regras de tributação (TributacaoD) escolhem
    /// CFOP e alíquotas por ele.
    /// </summary>
    public partial class CadTipoContribuinte : Form
    {
        Conexao conn = new Conexao();

        System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand();

        public CadTipoContribuinte()
        {
            InitializeComponent();
        }

        private void CadTipoContribuinte_Load(object sender, EventArgs e)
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

            if (verifica.buscaRegistro("Descricao", "TipoContribuinte", txbDescricao.Text.Trim(), txbCodigo.Text))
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

                if (txbCodigo.Text == "")
                {
                    comando.CommandText = "INSERT INTO TipoContribuinte(Descricao) VALUES (@Descricao)";
                    comando.ExecuteNonQuery();
                    MessageBox.Show("Cadastro Realizado com Sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
                    comando.CommandText = "UPDATE TipoContribuinte SET Descricao = @Descricao WHERE Codigo = @Codigo";
                    comando.ExecuteNonQuery();

                    // O nome do tipo fica copiado no cliente; a alteração acompanha.
                    comando.CommandText = "UPDATE Cliente SET NomeTipoContribuinte = @Descricao WHERE CodTipoContribuinte = @Codigo";
                    comando.ExecuteNonQuery();
                    MessageBox.Show("Alteração Realizada com Sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                limpatela();
            }
            catch (Exception erro)
            {
                MessageBox.Show("Erro ao gravar o tipo de contribuinte: " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
        }

        private void buscarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow linha = SelecaoRegistro.Selecionar(this, "Selecionar tipo de contribuinte",
                SelecaoRegistro.Consultar("SELECT Codigo, Descricao FROM TipoContribuinte ORDER BY Descricao"));

            if (linha != null)
                buscaTipo(Convert.ToInt32(linha["Codigo"]));
        }

        private void excluirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text == "")
            {
                MessageBox.Show("Escolha um tipo de contribuinte para excluir!", "Excluir", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (MessageBox.Show("Deseja realmente excluir?", "Excluir", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
            {
                MessageBox.Show("Cuidado, você pode perder informações", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            VericaRegistro verifica = new VericaRegistro();

            if (verifica.buscaRegistro("CodTipoContribuinte", "Cliente", txbCodigo.Text, "") || verifica.buscaRegistro("CodTipoContribuinte", "TributacaoD", txbCodigo.Text, ""))
            {
                MessageBox.Show("Tipo de contribuinte não pode ser excluido, pois já existe registro!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            conn.desconectar();
            conn.conectar();
            comando.Parameters.Clear();
            comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
            comando.CommandText = "DELETE FROM TipoContribuinte WHERE Codigo = @Codigo";
            comando.ExecuteNonQuery();
            conn.desconectar();

            Variaveis.InsereLog log = new Variaveis.InsereLog();
            log.insereLog(txbDescricao.Text, "TIPOCONTRIBUINTE", "DELETE", txbDescricao.Text);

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
                buscaTipo(codigo);
        }

        private void CadTipoContribuinte_KeyDown(object sender, KeyEventArgs e)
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

        void buscaTipo(int codigo)
        {
            try
            {
                conn.desconectar();
                SqlCommand cmd = new SqlCommand("SELECT Codigo, Descricao FROM TipoContribuinte WHERE Codigo = @Codigo", conn.conectar());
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
            txbDescricao.Text = "";
            toolUsuariodata.Text = "";
            txbCodigo.Focus();
        }
    }
}
