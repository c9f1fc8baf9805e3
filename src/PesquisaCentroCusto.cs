// Written from its callers (Cartao.cs, Aplicacoes/ContaPagarEntradaMercadoria.cs, Aplicacoes/ContaPagarImportacaoArquivo.cs): the cost-centre picker, missing from the first commit.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Lista os centros de custo (tabela CentroCusto) cuja descrição contém o texto de
    /// parametros.pesquisa. A escolha volta em parametros.codigo e parametros.pesquisa (descrição);
    /// fechar sem escolher não mexe em parametros.codigo, que os chamadores zeram antes de abrir.
    /// </summary>
    public partial class PesquisaCentroCusto : Form
    {
        public PesquisaCentroCusto()
        {
            InitializeComponent();
            // With this off, binding the DataTable in busca adds no columns of its own, so the
            // grid shows only the columns set up in InitializeComponent.
            dgvCentroCusto.AutoGenerateColumns = false;
        }

        private void PesquisaCentroCusto_Load(object sender, EventArgs e)
        {
            // A null search text becomes "", which busca turns into the pattern "%%", so every
            // cost centre is listed on first open.
            txbPesquisa.Text = parametros.pesquisa ?? "";
            busca();
            // Starting in the grid when there are results lets a single Enter pick the first row;
            // with none, the user stays in the search box to retype.
            if (dgvCentroCusto.Rows.Count > 0)
                ActiveControl = dgvCentroCusto;
            else
                ActiveControl = txbPesquisa;
        }

        private void PesquisaCentroCusto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void txbPesquisa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // SuppressKeyPress keeps the Enter from reaching the text box as a keystroke after
                // the search has run.
                e.SuppressKeyPress = true;
                busca();
                if (dgvCentroCusto.Rows.Count > 0) dgvCentroCusto.Focus();
            }
            else if (e.KeyCode == Keys.Down && dgvCentroCusto.Rows.Count > 0)
            {
                e.Handled = true;
                dgvCentroCusto.Focus();
            }
        }

        private void dgvCentroCusto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Sem isso a grade desce uma linha antes de ler CurrentRow.
                e.Handled = true;
                seleciona();
            }
        }

        private void dgvCentroCusto_DoubleClick(object sender, EventArgs e)
        {
            seleciona();
        }

        private void busca()
        {
            string sql = "SELECT Codigo, Descricao FROM CentroCusto WHERE Descricao LIKE @Pesquisa ORDER BY Descricao";

            // Each search opens its own connection, and the finally block closes it even when the
            // query or Fill throws.
            Conexao conn = new Conexao();
            try
            {
                SqlCommand comando = new SqlCommand(sql, conn.conectar());
                // The text is trimmed and wrapped in wildcards, so " adm " becomes "%adm%" and
                // matches any description containing "adm"; passing it as a parameter keeps it out
                // of the SQL text.
                comando.Parameters.AddWithValue("@Pesquisa", "%" + txbPesquisa.Text.Trim() + "%");
                DataTable tabela = new DataTable();
                SqlDataAdapter adapter = new SqlDataAdapter(comando);
                adapter.Fill(tabela);
                dgvCentroCusto.DataSource = tabela;
                toolStripStatusLabel3.Text = tabela.Rows.Count + " centro(s) de custo";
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
            // An empty grid has no current row; returning here leaves parametros untouched and the
            // form open.
            if (dgvCentroCusto.CurrentRow == null) return;
            DataRowView linha = dgvCentroCusto.CurrentRow.DataBoundItem as DataRowView;
            if (linha == null) return;

            parametros.codigo = Convert.ToInt32(linha["Codigo"]);
            parametros.pesquisa = linha["Descricao"].ToString();

            // Setting OK lets a ShowDialog caller tell a real choice from Escape, which closes
            // with Cancel.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
