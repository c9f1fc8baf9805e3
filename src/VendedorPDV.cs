// VendedorPDV: picks the seller of the sale (table Vendedor) by code or name; the PDV reads codigoVendedor
// (0 when none, and then the payment does not go on).
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal
{
    public partial class VendedorPDV : Form
    {
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();
        /// <summary>
        /// Set only in `seleciona`; closing with Esc or with no current row keeps 0.
        /// </summary>
        public int codigoVendedor = 0;

        public VendedorPDV()
        {
            InitializeComponent();

        }

        private void VendedorPDV_Load(object sender, EventArgs e)
        {

            pesquisa();
            txbPesquisa.Focus();
            txbPesquisa.SelectionStart = txbPesquisa.Text.Length;
        }

        void pesquisa()
        {
            try
            {
                conn.desconectar();
                // A fresh command is built on every search. It matches names containing the text
                // or a code equal to it, so typing "12" lists names containing "12" plus seller
                // 12, and empty text gives "%%", which lists every non-null name.
                comando = new SqlCommand(@"select Codigo, Nome from Vendedor where Nome like @Pesquisa or cast(Codigo as varchar(20)) = @Texto order by Nome", conn.conectar());
                comando.Parameters.AddWithValue("@Pesquisa", "%" + txbPesquisa.Text.Trim() + "%");
                comando.Parameters.AddWithValue("@Texto", txbPesquisa.Text.Trim());
                DataTable tabela = new DataTable();
                new SqlDataAdapter(comando).Fill(tabela);
                conn.desconectar();
                dgvLista.DataSource = tabela;
                // Lets the name column take the grid width left over by the code column.
                dgvLista.Columns["Nome"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            catch (Exception ex)
            {
                conn.desconectar();
                // After an error the grid keeps the rows from the previous search.
                MessageBox.Show("Não foi possível pesquisar: " + ex.Message);
            }
        }

        void seleciona()
        {
            if (dgvLista.CurrentRow == null)
                return;
            codigoVendedor = Convert.ToInt32(dgvLista.CurrentRow.Cells["Codigo"].Value);
            this.Close();
        }

        private void txbPesquisa_TextChanged(object sender, EventArgs e)
        {
            // Runs a query on every character typed or deleted.
            pesquisa();
        }

        private void txbPesquisa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                // A single match is chosen directly with Enter; with more matches Enter moves
                // focus to the grid to pick one.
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
            // Row index -1 is the header row, so double-clicking a header selects nothing.
            if (e.RowIndex >= 0)
                seleciona();
        }

        private void VendedorPDV_KeyDown(object sender, KeyEventArgs e)
        {
            // Reaches the form because the designer sets KeyPreview, so Esc closes from the search
            // box or the grid.
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
    }
}
