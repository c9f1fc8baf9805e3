// PesquisaComandaPendente: lists the open comandas/tables (ComandaC Situacao 'O') of the company with their total;
// the choice goes to parametros.codigocomandaformatado as the PDV reads it ("$" + number).
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal.Aplic_Busca
{
    public partial class PesquisaComandaPendente : Form
    {
        /// <summary>
        /// One connection serves every search. pesquisa closes it before and after each query.
        /// </summary>
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();

        public PesquisaComandaPendente()
        {
            InitializeComponent();
            // Clears the shared result when the form is built, so a caller reading it after Escape
            // gets "" rather than an earlier choice.
            parametros.codigocomandaformatado = "";
        }

        private void PesquisaComandaPendente_Load(object sender, EventArgs e)
        {

            pesquisa();
            txbPesquisa.Focus();
            // Places the caret after any existing text, so typing appends to the filter.
            txbPesquisa.SelectionStart = txbPesquisa.Text.Length;
        }

        void pesquisa()
        {
            try
            {
                conn.desconectar();
                // The left join and isnull keep comandas that have no items, showing 0 items and a
                // total of 0. The trailing "%" makes this a prefix match, so "12" finds 12, 120
                // and 125. count(d.Iten) counts only non-null item values.
                comando = new SqlCommand(@"select c.NumeroComanda as Comanda, count(d.Iten) as Itens, isnull(sum(d.PrecoTotal),0) as Total from ComandaC c left join ComandaD d on d.CodComandaC = c.Codigo where c.Situacao = 'O' and c.CodEmp = @CodEmp and c.NumeroComanda like @Pesquisa group by c.NumeroComanda order by c.NumeroComanda", conn.conectar());
                comando.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
                comando.Parameters.AddWithValue("@Pesquisa", txbPesquisa.Text.Trim() + "%");
                DataTable tabela = new DataTable();
                new SqlDataAdapter(comando).Fill(tabela);
                conn.desconectar();
                // The grid columns come from the query aliases, so the "Total" and "Comanda"
                // lookups below depend on those alias names.
                dgvLista.DataSource = tabela;
                dgvLista.Columns["Total"].DefaultCellStyle.Format = "N2";
                dgvLista.Columns["Comanda"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            catch (Exception ex)
            {
                conn.desconectar();
                // On failure the connection is closed and the grid keeps its previous rows.
                MessageBox.Show("Não foi possível pesquisar: " + ex.Message);
            }
        }

        void seleciona()
        {
            if (dgvLista.CurrentRow == null)
                return;
            // Comanda 15 becomes "$15", which is the form the caller reads from
            // codigocomandaformatado.
            parametros.codigocomandaformatado = "$" + dgvLista.CurrentRow.Cells["Comanda"].Value.ToString();
            this.Close();
        }

        private void txbPesquisa_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke runs a new database query.
            pesquisa();
        }

        private void txbPesquisa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                // One row is chosen at once and several rows move focus to the grid. With no rows
                // nothing happens. Adding rows is disabled, so Rows.Count counts only query rows.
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
            // A RowIndex of -1 means the header was double-clicked, which is ignored.
            if (e.RowIndex >= 0)
                seleciona();
        }

        private void PesquisaComandaPendente_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape reaches this handler from the text box or the grid. The
            // result stays "".
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
    }
}
