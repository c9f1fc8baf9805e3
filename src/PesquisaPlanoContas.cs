// Written from its callers (Cartao.cs, Aplicacoes/ContaPagarEntradaMercadoria.cs, Aplicacoes/ContaPagarImportacaoArquivo.cs): the chart-of-accounts picker, missing from the first commit.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Lista as contas analíticas do plano de contas (tabela PlanoContas; as posições 9 a 11 do
    /// código diferentes de zero, o mesmo filtro das buscas dos chamadores) cuja descrição contém o
    /// texto de parametros.pesquisa. A escolha volta em parametros.codigoplanocontas (o código, como
    /// texto) e parametros.pesquisa (descrição); fechar sem escolher deixa codigoplanocontas vazio,
    /// como os chamadores o deixam antes de abrir.
    /// </summary>
    public partial class PesquisaPlanoContas : Form
    {
        public PesquisaPlanoContas()
        {
            InitializeComponent();
            dgvPlanoContas.AutoGenerateColumns = false;
        }

        private void PesquisaPlanoContas_Load(object sender, EventArgs e)
        {
            txbPesquisa.Text = parametros.pesquisa ?? "";
            busca();
            if (dgvPlanoContas.Rows.Count > 0)
                ActiveControl = dgvPlanoContas;
            else
                ActiveControl = txbPesquisa;
        }

        private void PesquisaPlanoContas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void txbPesquisa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                busca();
                if (dgvPlanoContas.Rows.Count > 0) dgvPlanoContas.Focus();
            }
            else if (e.KeyCode == Keys.Down && dgvPlanoContas.Rows.Count > 0)
            {
                e.Handled = true;
                dgvPlanoContas.Focus();
            }
        }

        private void dgvPlanoContas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Sem isso a grade desce uma linha antes de ler CurrentRow.
                e.Handled = true;
                seleciona();
            }
        }

        private void dgvPlanoContas_DoubleClick(object sender, EventArgs e)
        {
            seleciona();
        }

        private void busca()
        {
            string sql = "SELECT Codigo, Descricao FROM PlanoContas WHERE SUBSTRING(Codigo, 9, 3) <> 0 AND Descricao LIKE @Pesquisa ORDER BY Codigo";

            Conexao conn = new Conexao();
            try
            {
                SqlCommand comando = new SqlCommand(sql, conn.conectar());
                comando.Parameters.AddWithValue("@Pesquisa", "%" + txbPesquisa.Text.Trim() + "%");
                DataTable tabela = new DataTable();
                SqlDataAdapter adapter = new SqlDataAdapter(comando);
                adapter.Fill(tabela);
                dgvPlanoContas.DataSource = tabela;
                toolStripStatusLabel3.Text = tabela.Rows.Count + " conta(s)";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
        }

        private void seleciona()
        {
            if (dgvPlanoContas.CurrentRow == null) return;
            DataRowView linha = dgvPlanoContas.CurrentRow.DataBoundItem as DataRowView;
            if (linha == null) return;

            parametros.codigoplanocontas = linha["Codigo"].ToString();
            parametros.pesquisa = linha["Descricao"].ToString();

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
