// Written from its callers (Cartao.cs): the card-operator picker, missing from the first commit.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Lista as operadoras de cartão (linhas de Cliente com TipoCliente 'CARTAO', ativas e
    /// inativas, como o cadastro as mostra) cujo nome contém o texto de parametros.pesquisa. A
    /// escolha volta em parametros.codigo e parametros.pesquisa (nome); fechar sem escolher não mexe
    /// em parametros.codigo, que o cadastro zera antes de abrir.
    /// </summary>
    public partial class BuscaCartao : Form
    {
        public BuscaCartao()
        {
            InitializeComponent();
            dgvCartao.AutoGenerateColumns = false;
        }

        private void BuscaCartao_Load(object sender, EventArgs e)
        {
            txbPesquisa.Text = parametros.pesquisa ?? "";
            busca();
            if (dgvCartao.Rows.Count > 0)
                ActiveControl = dgvCartao;
            else
                ActiveControl = txbPesquisa;
        }

        private void BuscaCartao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void txbPesquisa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                busca();
                if (dgvCartao.Rows.Count > 0) dgvCartao.Focus();
            }
            else if (e.KeyCode == Keys.Down && dgvCartao.Rows.Count > 0)
            {
                e.Handled = true;
                dgvCartao.Focus();
            }
        }

        private void dgvCartao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Sem isso a grade desce uma linha antes de ler CurrentRow.
                e.Handled = true;
                seleciona();
            }
        }

        private void dgvCartao_DoubleClick(object sender, EventArgs e)
        {
            seleciona();
        }

        private void busca()
        {
            string sql = "SELECT Codigo, Nome, CASE TipoCartao WHEN 'C' THEN 'Crédito' WHEN 'D' THEN 'Débito' WHEN 'A' THEN 'Alimentação' WHEN 'R' THEN 'Refeição' ELSE TipoCartao END AS Tipo, Dias, ISNULL(TaxaCartao, 0) AS TaxaCartao, ISNULL(Inativo, 'N') AS Inativo " +
                "FROM Cliente WHERE TipoCliente = 'CARTAO' AND Nome LIKE @Pesquisa ORDER BY Nome";

            Conexao conn = new Conexao();
            try
            {
                SqlCommand comando = new SqlCommand(sql, conn.conectar());
                comando.Parameters.AddWithValue("@Pesquisa", "%" + txbPesquisa.Text.Trim() + "%");
                DataTable tabela = new DataTable();
                SqlDataAdapter adapter = new SqlDataAdapter(comando);
                adapter.Fill(tabela);
                dgvCartao.DataSource = tabela;
                toolStripStatusLabel3.Text = tabela.Rows.Count + " cartão(ões)";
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
            if (dgvCartao.CurrentRow == null) return;
            DataRowView linha = dgvCartao.CurrentRow.DataBoundItem as DataRowView;
            if (linha == null) return;

            parametros.codigo = Convert.ToInt32(linha["Codigo"]);
            parametros.pesquisa = linha["Nome"].ToString();

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
