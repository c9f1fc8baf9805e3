// VendaEspera: lists the sales left waiting (VendaC Status 'A') on this terminal; the PDV reads the chosen
// sale in codigoVendaC ("" when none) and resumes it.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    public partial class VendaEspera : Form
    {
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();
        string terminal = "";
        int codigoEmpresa = 0;
        /// <summary>
        /// Stays empty unless a row is chosen, so a caller reading it after Escape gets "";
        /// otherwise it holds the Venda column value as text.
        /// </summary>
        public string codigoVendaC = "";

        public VendaEspera(string terminal, int codigoEmpresa)
        {
            InitializeComponent();
            this.terminal = terminal;
            this.codigoEmpresa = codigoEmpresa;
        }

        private void VendaEspera_Load(object sender, EventArgs e)
        {

            pesquisa();
            txbPesquisa.Focus();
            // Puts the caret after any existing text so typing appends to it.
            txbPesquisa.SelectionStart = txbPesquisa.Text.Length;
        }

        void pesquisa()
        {
            try
            {
                conn.desconectar();
                // Lists waiting sales (Status 'A') of this terminal and company whose client name
                // contains the typed text; isnull lets an empty search also match sales with no
                // name, and the Total subquery gives 0 for a sale with no items. Styles 103 and 14
                // cut to 8 characters give dd/mm/yyyy hh:mi:ss.
                comando = new SqlCommand(@"select c.Codigo as Venda, convert(varchar, c.DataHora, 103) + ' ' + convert(varchar(8), c.DataHora, 14) as DataHora, c.NomeCliente as Cliente, isnull((select sum(d.PrecoTotal) from VendaD d where d.CodigoVendaC = c.Codigo),0) as Total from VendaC c where c.Status = 'A' and c.Terminal = @Terminal and c.CodEmp = @CodEmp and isnull(c.NomeCliente,'') like @Pesquisa order by c.Codigo", conn.conectar());
                comando.Parameters.AddWithValue("@Terminal", terminal);
                comando.Parameters.AddWithValue("@CodEmp", codigoEmpresa);
                // The text is wrapped in %, so a % or _ typed by the user also acts as a LIKE
                // wildcard.
                comando.Parameters.AddWithValue("@Pesquisa", "%" + txbPesquisa.Text.Trim() + "%");
                DataTable tabela = new DataTable();
                new SqlDataAdapter(comando).Fill(tabela);
                conn.desconectar();
                dgvLista.DataSource = tabela;
                // Set after DataSource because the grid's columns are generated from the table's
                // column names when it is bound.
                dgvLista.Columns["Total"].DefaultCellStyle.Format = "N2";
                dgvLista.Columns["Cliente"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            catch (Exception ex)
            {
                conn.desconectar();
                MessageBox.Show("Não foi possível pesquisar: " + ex.Message);
            }
        }

        void seleciona()
        {
            // Null when the list is empty.
            if (dgvLista.CurrentRow == null)
                return;
            codigoVendaC = dgvLista.CurrentRow.Cells["Venda"].Value.ToString();
            this.Close();
        }

        private void txbPesquisa_TextChanged(object sender, EventArgs e)
        {
            // The query reruns on every change of the search text.
            pesquisa();
        }

        private void txbPesquisa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // SuppressKeyPress keeps the Enter from reaching the text box as a key press.
                e.SuppressKeyPress = true;
                // Enter with a single match selects it at once; with several it moves focus to the
                // grid to choose; with none it does nothing.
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
            // RowIndex is -1 for a double-click on the column header, which must not select
            // anything.
            if (e.RowIndex >= 0)
                seleciona();
        }

        private void VendaEspera_KeyDown(object sender, KeyEventArgs e)
        {
            // Closing this way leaves codigoVendaC empty.
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
    }
}
