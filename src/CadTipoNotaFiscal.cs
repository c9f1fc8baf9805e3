using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Cadastro dos tipos de nota fiscal (tabela TipoNotaFiscal), lidos pela emissão de NF-e:
    /// SaidaEntrada ('S' ou 'E') dá o sentido da nota, MovimentaEstoque ('S'/'N') se a nota mexe no
    /// estoque e PrecoConsiderar ('V' venda ou 'C' custo) o preço sugerido nos itens.
    /// </summary>
    public partial class CadTipoNotaFiscal : Form
    {
        Conexao conn = new Conexao();

        System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand();

        public CadTipoNotaFiscal()
        {
            InitializeComponent();
        }

        private void CadTipoNotaFiscal_Load(object sender, EventArgs e)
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

            if (verifica.buscaRegistro("Descricao", "TipoNotaFiscal", txbDescricao.Text.Trim(), txbCodigo.Text))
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
                comando.Parameters.AddWithValue("@SaidaEntrada", radioEntrada.Checked ? "E" : "S");
                comando.Parameters.AddWithValue("@MovimentaEstoque", chkMovimentaEstoque.Checked ? "S" : "N");
                comando.Parameters.AddWithValue("@PrecoConsiderar", radioPrecoCusto.Checked ? "C" : "V");

                if (txbCodigo.Text == "")
                {
                    comando.CommandText = "INSERT INTO TipoNotaFiscal(Descricao, SaidaEntrada, MovimentaEstoque, PrecoConsiderar) VALUES (@Descricao, @SaidaEntrada, @MovimentaEstoque, @PrecoConsiderar)";
                    comando.ExecuteNonQuery();
                    MessageBox.Show("Cadastro Realizado com Sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
                    comando.CommandText = "UPDATE TipoNotaFiscal SET Descricao = @Descricao, SaidaEntrada = @SaidaEntrada, MovimentaEstoque = @MovimentaEstoque, PrecoConsiderar = @PrecoConsiderar WHERE Codigo = @Codigo";
                    comando.ExecuteNonQuery();
                    MessageBox.Show("Alteração Realizada com Sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                limpatela();
            }
            catch (Exception erro)
            {
                MessageBox.Show("Erro ao gravar o tipo de nota fiscal: " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
        }

        private void buscarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow linha = SelecaoRegistro.Selecionar(this, "Selecionar tipo de nota fiscal",
                SelecaoRegistro.Consultar("SELECT Codigo, Descricao, SaidaEntrada FROM TipoNotaFiscal ORDER BY Descricao"));

            if (linha != null)
                buscaTipo(Convert.ToInt32(linha["Codigo"]));
        }

        private void excluirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text == "")
            {
                MessageBox.Show("Escolha um tipo de nota fiscal para excluir!", "Excluir", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (MessageBox.Show("Deseja realmente excluir?", "Excluir", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
            {
                MessageBox.Show("Cuidado, você pode perder informações", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Tipos já usados em notas, vendas ou regras de tributação ficam.
            VericaRegistro verifica = new VericaRegistro();

            if (verifica.buscaRegistro("CodTipoNotaFiscal", "NotaFiscalC", txbCodigo.Text, "") ||
                verifica.buscaRegistro("CodTipoNotaFiscal", "VendaC", txbCodigo.Text, "") ||
                verifica.buscaRegistro("CodTipoNotaFiscal", "TributacaoD", txbCodigo.Text, ""))
            {
                MessageBox.Show("Tipo de nota fiscal não pode ser excluido, pois já existe registro!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            conn.desconectar();
            conn.conectar();
            comando.Parameters.Clear();
            comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
            comando.CommandText = "DELETE FROM TipoNotaFiscal WHERE Codigo = @Codigo";
            comando.ExecuteNonQuery();
            conn.desconectar();

            Variaveis.InsereLog log = new Variaveis.InsereLog();
            log.insereLog(txbDescricao.Text, "TIPONOTAFISCAL", "DELETE", txbDescricao.Text);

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

        private void CadTipoNotaFiscal_KeyDown(object sender, KeyEventArgs e)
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
                SqlCommand cmd = new SqlCommand("SELECT Codigo, Descricao, ISNULL(SaidaEntrada, 'S') SaidaEntrada, ISNULL(MovimentaEstoque, 'N') MovimentaEstoque, " +
                    "ISNULL(PrecoConsiderar, 'V') PrecoConsiderar FROM TipoNotaFiscal WHERE Codigo = @Codigo", conn.conectar());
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
                radioEntrada.Checked = rdr["SaidaEntrada"].ToString() == "E";
                radioSaida.Checked = !radioEntrada.Checked;
                chkMovimentaEstoque.Checked = rdr["MovimentaEstoque"].ToString() == "S";
                radioPrecoCusto.Checked = rdr["PrecoConsiderar"].ToString() == "C";
                radioPrecoVenda.Checked = !radioPrecoCusto.Checked;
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
            radioSaida.Checked = true;
            radioPrecoVenda.Checked = true;
            chkMovimentaEstoque.Checked = false;
            toolUsuariodata.Text = "";
            txbCodigo.Focus();
        }
    }
}
