// Escrito a partir do chamador (EmissaoNFE.BuscarCFOP): a pesquisa de CFOP.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Lista os CFOP (tabela CFOP) cujo código ou descrição contém o texto digitado. O CFOP
    /// escolhido volta em parametros.codigo e a descrição em parametros.pesquisa.
    /// </summary>
    public partial class BuscaCFOP : Form
    {
        /// <summary>
        /// One connection helper serves every search; buscar opens it per query and always releases
        /// it in finally.
        /// </summary>
        Conexao conn = new Conexao();

        public BuscaCFOP()
        {
            InitializeComponent();
            // Columns come from the designer and bind by DataPropertyName; with auto generation
            // the grid would add its own extra CFOP and Descricao columns.
            dgvCFOP.AutoGenerateColumns = false;
        }

        private void BuscaCFOP_Load(object sender, EventArgs e)
        {
            // The caller's parametros.pesquisa pre-fills the filter for the first search; null
            // becomes empty, which matches every row.
            txbPesquisa.Text = parametros.pesquisa ?? "";
            buscar();
            // With results, focus goes to the grid so Enter selects at once; with none, back to
            // the text box to retype.
            ActiveControl = dgvCFOP.Rows.Count > 0 ? (Control)dgvCFOP : txbPesquisa;
        }

        private void BuscaCFOP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void txbPesquisa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Marks the Enter as consumed so the text box does not process it further.
                e.SuppressKeyPress = true;
                buscar();
                if (dgvCFOP.Rows.Count > 0) dgvCFOP.Focus();
            }
            else if (e.KeyCode == Keys.Down && dgvCFOP.Rows.Count > 0)
            {
                e.Handled = true;
                dgvCFOP.Focus();
            }
        }

        private void dgvCFOP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                selecionar();
            }
        }

        private void dgvCFOP_DoubleClick(object sender, EventArgs e)
        {
            selecionar();
        }

        private void buscar()
        {
            try
            {
                SqlCommand comando = new SqlCommand("SELECT CFOP, Descricao FROM CFOP WHERE CFOP LIKE @Pesquisa OR Descricao LIKE @Pesquisa ORDER BY CFOP", conn.conectar());
                // The trimmed text is wrapped in % to match anywhere in the code or the
                // description, e.g. "102" finds 5102 and 6102; empty text becomes "%%" and lists
                // everything.
                comando.Parameters.AddWithValue("@Pesquisa", "%" + txbPesquisa.Text.Trim() + "%");
                DataTable tabela = new DataTable();
                new SqlDataAdapter(comando).Fill(tabela);
                dgvCFOP.DataSource = tabela;
                lblTotal.Text = tabela.Rows.Count + " registro(s)";
            }
            catch (Exception ex)
            {
                // On failure the grid and the count keep whatever the previous search left.
                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
        }

        private void selecionar()
        {
            if (dgvCFOP.CurrentRow == null) return;
            DataRowView linha = dgvCFOP.CurrentRow.DataBoundItem as DataRowView;
            if (linha == null) return;
            int cfop;
            // A CFOP that does not parse as a number leaves cfop at 0, and 0 is what the caller
            // receives.
            int.TryParse(Convert.ToString(linha["CFOP"]), out cfop);
            parametros.codigo = cfop;
            parametros.pesquisa = Convert.ToString(linha["Descricao"]);
            // OK lets the caller tell a real choice from Esc, which closes without setting
            // DialogResult.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
