// Escrito a partir do chamador (EmissaoNFE, tipo de nota): a pesquisa de tipos de nota fiscal.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Lista os tipos de nota fiscal (tabela TipoNotaFiscal) pela descrição. A escolha volta em
    /// parametros.codigo e parametros.pesquisa (descrição).
    /// </summary>
    public partial class PesquisaTipoNotaFiscal : Form
    {
        /// <summary>
        /// Picks a fiscal-note type. On load, the text the caller left in parametros.pesquisa seeds
        /// the filter and buscar fills the grid. Enter in the box runs the query again, and Enter
        /// or a double-click in the grid passes the current row to selecionar, which writes
        /// parametros.codigo and parametros.pesquisa and closes with OK. Escape reaches the form
        /// first because KeyPreview is on, and it closes without writing either value. The single
        /// conn field is opened by each query and closed in that query's finally block.
        /// </summary>
        Conexao conn = new Conexao();

        public PesquisaTipoNotaFiscal()
        {
            InitializeComponent();
            dgvTipoNotaFiscal.AutoGenerateColumns = false;
        }

        private void PesquisaTipoNotaFiscal_Load(object sender, EventArgs e)
        {
            txbPesquisa.Text = parametros.pesquisa ?? "";
            buscar();
            // Focus starts in the grid when the prefilled text already matched rows, so Enter
            // picks at once; with no rows the cursor stays in the box for retyping.
            ActiveControl = dgvTipoNotaFiscal.Rows.Count > 0 ? (Control)dgvTipoNotaFiscal : txbPesquisa;
        }

        private void PesquisaTipoNotaFiscal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void txbPesquisa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Suppressing the key press stops the Enter from also reaching the TextBox after
                // the query has run.
                e.SuppressKeyPress = true;
                buscar();
                if (dgvTipoNotaFiscal.Rows.Count > 0) dgvTipoNotaFiscal.Focus();
            }
            else if (e.KeyCode == Keys.Down && dgvTipoNotaFiscal.Rows.Count > 0)
            {
                e.Handled = true;
                dgvTipoNotaFiscal.Focus();
            }
        }

        private void dgvTipoNotaFiscal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Marking the key handled stops the grid from moving the current row down before
                // selecionar reads it.
                e.Handled = true;
                selecionar();
            }
        }

        private void dgvTipoNotaFiscal_DoubleClick(object sender, EventArgs e)
        {
            selecionar();
        }

        private void buscar()
        {
            try
            {
                SqlCommand comando = new SqlCommand("SELECT Codigo, Descricao, SaidaEntrada, PrecoConsiderar FROM TipoNotaFiscal WHERE Descricao LIKE @Pesquisa ORDER BY Descricao", conn.conectar());
                // The trimmed text is wrapped in wildcards, so " saida " becomes "%saida%" and
                // matches any description containing it; an empty box gives "%%" and lists every
                // type.
                comando.Parameters.AddWithValue("@Pesquisa", "%" + txbPesquisa.Text.Trim() + "%");
                DataTable tabela = new DataTable();
                new SqlDataAdapter(comando).Fill(tabela);
                dgvTipoNotaFiscal.DataSource = tabela;
                lblTotal.Text = tabela.Rows.Count + " registro(s)";
            }
            catch (Exception ex)
            {
                // A failed query shows its message and leaves the grid with the rows it already
                // had, because DataSource is set only on success.
                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
        }

        private void selecionar()
        {
            if (dgvTipoNotaFiscal.CurrentRow == null) return;
            DataRowView linha = dgvTipoNotaFiscal.CurrentRow.DataBoundItem as DataRowView;
            if (linha == null) return;
            // The code goes back as an int, and the description replaces the search text the
            // caller passed in.
            parametros.codigo = Convert.ToInt32(linha["Codigo"]);
            parametros.pesquisa = Convert.ToString(linha["Descricao"]);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
