// Escrito a partir do chamador (CadTributacaoServico): a pesquisa de empresas.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal.Aplic_Busca
{
    /// <summary>
    /// Lista as empresas ativas pela razão social, fantasia ou CNPJ. A escolha volta em
    /// parametros.codigo e parametros.pesquisa (razão social).
    /// </summary>
    public partial class PesquisaEmpresa : Form
    {
        /// <summary>
        /// buscar opens this connection, and its finally block closes it on both success and
        /// failure.
        /// </summary>
        Conexao conn = new Conexao();

        public PesquisaEmpresa()
        {
            InitializeComponent();
            // Only the four designer columns are shown, bound through DataPropertyName, so the
            // query must keep the names Codigo, Razao, Fantasia and Cnpj.
            dgvEmpresa.AutoGenerateColumns = false;
        }

        private void PesquisaEmpresa_Load(object sender, EventArgs e)
        {
            // The caller can pre-fill the search through parametros.pesquisa. A null value starts
            // an empty search, which lists every active company.
            txbPesquisa.Text = parametros.pesquisa ?? "";
            buscar();
            // Focus goes to the grid when something was found, otherwise back to the text box so
            // the user can retype.
            ActiveControl = dgvEmpresa.Rows.Count > 0 ? (Control)dgvEmpresa : txbPesquisa;
        }

        private void PesquisaEmpresa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void txbPesquisa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                buscar();
                if (dgvEmpresa.Rows.Count > 0) dgvEmpresa.Focus();
            }
            else if (e.KeyCode == Keys.Down && dgvEmpresa.Rows.Count > 0)
            {
                // Marks Down as handled so the text box does not also act on it while focus moves
                // to the grid.
                e.Handled = true;
                dgvEmpresa.Focus();
            }
        }

        private void dgvEmpresa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                selecionar();
            }
        }

        private void dgvEmpresa_DoubleClick(object sender, EventArgs e)
        {
            selecionar();
        }

        private void buscar()
        {
            try
            {
                // A null Inativo counts as active. The same pattern is tried on the corporate
                // name, the trade name and the CNPJ, each as a substring because the pattern is
                // "%" + text + "%".
                SqlCommand comando = new SqlCommand("SELECT Codigo, Razao, Fantasia, Cnpj FROM Empresa WHERE isnull(Inativo,'N') = 'N' AND (Razao LIKE @Pesquisa OR Fantasia LIKE @Pesquisa OR Cnpj LIKE @Pesquisa) ORDER BY Razao", conn.conectar());
                comando.Parameters.AddWithValue("@Pesquisa", "%" + txbPesquisa.Text.Trim() + "%");
                DataTable tabela = new DataTable();
                new SqlDataAdapter(comando).Fill(tabela);
                dgvEmpresa.DataSource = tabela;
                lblTotal.Text = tabela.Rows.Count + " registro(s)";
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

        private void selecionar()
        {
            if (dgvEmpresa.CurrentRow == null) return;
            // The grid is bound to a DataTable, so bound rows come back as DataRowView. Anything
            // else returns without a choice.
            DataRowView linha = dgvEmpresa.CurrentRow.DataBoundItem as DataRowView;
            if (linha == null) return;
            parametros.codigo = Convert.ToInt32(linha["Codigo"]);
            parametros.pesquisa = Convert.ToString(linha["Razao"]);
            // Setting OK lets a ShowDialog caller tell a choice apart from Escape. Escape calls
            // Close without setting OK, and parametros keeps the caller's values.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
