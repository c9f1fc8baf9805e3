// Escrito a partir do chamador (EmissaoNFE, buscar nota): a lista de NF-e.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Lista as NF-e da empresa (número, data, destinatário, total, status), filtradas pelo
    /// destinatário ou número. O número escolhido volta em parametros.codigo.
    /// </summary>
    public partial class ListarNotasFiscais : Form
    {
        Conexao conn = new Conexao();
        /// <summary>
        /// Read once when the form is created; every search filters on this value, so a later
        /// change of parametros.CodEmpresa does not affect a list that is already open.
        /// </summary>
        int codigoEmpresa = parametros.CodEmpresa;

        public ListarNotasFiscais()
        {
            InitializeComponent();
            // With automatic columns off, binding the DataTable fills only the designer columns,
            // matched by their DataPropertyName.
            dgvNotas.AutoGenerateColumns = false;
        }

        private void ListarNotasFiscais_Load(object sender, EventArgs e)
        {
            txbPesquisa.Text = "";
            buscar();
            // Focus goes to the grid when the search found notes, and otherwise to the search box.
            ActiveControl = dgvNotas.Rows.Count > 0 ? (Control)dgvNotas : txbPesquisa;
        }

        private void ListarNotasFiscais_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void txbPesquisa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Suppressing the key press keeps the Enter from also reaching the text box after
                // the search runs.
                e.SuppressKeyPress = true;
                buscar();
                if (dgvNotas.Rows.Count > 0) dgvNotas.Focus();
            }
            else if (e.KeyCode == Keys.Down && dgvNotas.Rows.Count > 0)
            {
                e.Handled = true;
                dgvNotas.Focus();
            }
        }

        private void dgvNotas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                selecionar();
            }
        }

        private void dgvNotas_DoubleClick(object sender, EventArgs e)
        {
            selecionar();
        }

        private void buscar()
        {
            try
            {
                // Returns at most the 500 highest note numbers of the company's NFE model,
                // matching the text anywhere in the recipient name or the number. An empty search
                // gives the pattern %% and lists the latest notes, and "12" matches note 3120 as
                // well as any name containing 12.
                SqlCommand comando = new SqlCommand("SELECT TOP 500 NumeroNota, DataHora, NomeCliente, TotalNota, Status FROM NotaFiscalC WHERE CodEmp = @CodEmp AND ModeloNota = 'NFE' AND (NomeCliente LIKE @Pesquisa OR CONVERT(varchar(20), NumeroNota) LIKE @Pesquisa) ORDER BY NumeroNota DESC", conn.conectar());
                comando.Parameters.AddWithValue("@CodEmp", codigoEmpresa);
                comando.Parameters.AddWithValue("@Pesquisa", "%" + txbPesquisa.Text.Trim() + "%");
                DataTable tabela = new DataTable();
                new SqlDataAdapter(comando).Fill(tabela);
                dgvNotas.DataSource = tabela;
                lblTotal.Text = tabela.Rows.Count + " registro(s)";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on success and on error, after the message box when the query failed.
                conn.desconectar();
            }
        }

        private void selecionar()
        {
            if (dgvNotas.CurrentRow == null) return;
            DataRowView linha = dgvNotas.CurrentRow.DataBoundItem as DataRowView;
            if (linha == null) return;
            // The chosen number goes back through the static parametros.codigo. DialogResult.OK
            // tells a ShowDialog caller that a note was chosen, rather than the form being closed
            // with Esc.
            parametros.codigo = Convert.ToInt32(linha["NumeroNota"]);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
