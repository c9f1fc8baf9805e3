// BuscaProdutoPDV: product search of the PDV: lists the active products of the company (description, code or
// barcode) with their price; the caller reads the chosen code in parametros.codigo (0 when none).
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal
{
    public partial class BuscaProdutoPDV : Form
    {
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();
        int codigoEmpresa = 0;

        public BuscaProdutoPDV(int codigoEmpresa)
        {
            InitializeComponent();
            this.codigoEmpresa = codigoEmpresa;
            parametros.codigo = 0;
        }

        private void BuscaProdutoPDV_Load(object sender, EventArgs e)
        {
            txbPesquisa.Text = parametros.produtopdv ?? "";
            pesquisa();
            txbPesquisa.Focus();
            txbPesquisa.SelectionStart = txbPesquisa.Text.Length;
        }

        void pesquisa()
        {
            try
            {
                conn.desconectar();
                comando = new SqlCommand(@"select top 200 prd.Codigo, prd.Descricao, prd.Unidade, pre.PrecoVenda as Preco, prd.EAN from Produto prd inner join ProdutoPreco pre on pre.CodProduto = prd.Codigo and pre.CodEmp = @CodEmp where prd.Ativo = 'S' and (prd.Descricao like @Pesquisa or prd.EAN = @Texto or cast(prd.Codigo as varchar(20)) = @Texto) order by prd.Descricao", conn.conectar());
                comando.Parameters.AddWithValue("@CodEmp", codigoEmpresa);
                comando.Parameters.AddWithValue("@Pesquisa", "%" + txbPesquisa.Text.Trim() + "%");
                comando.Parameters.AddWithValue("@Texto", txbPesquisa.Text.Trim());
                DataTable tabela = new DataTable();
                new SqlDataAdapter(comando).Fill(tabela);
                conn.desconectar();
                dgvLista.DataSource = tabela;
                dgvLista.Columns["Descricao"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgvLista.Columns["Preco"].DefaultCellStyle.Format = "N2";
            }
            catch (Exception ex)
            {
                conn.desconectar();
                MessageBox.Show("Não foi possível pesquisar: " + ex.Message);
            }
        }

        void seleciona()
        {
            if (dgvLista.CurrentRow == null)
                return;
            parametros.codigo = Convert.ToInt32(dgvLista.CurrentRow.Cells["Codigo"].Value);
            this.Close();
        }

        private void txbPesquisa_TextChanged(object sender, EventArgs e)
        {
            pesquisa();
        }

        private void txbPesquisa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                if (dgvLista.Rows.Count == 1)
                    seleciona();
                else if (dgvLista.Rows.Count > 0)
                    dgvLista.Focus();
            }
            else if (e.KeyCode == Keys.Down && dgvLista.Rows.Count > 0)
                dgvLista.Focus();
        }

        private void dgvLista_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                seleciona();
            }
        }

        private void dgvLista_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                seleciona();
        }

        private void BuscaProdutoPDV_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
    }
}
