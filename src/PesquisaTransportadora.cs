// Escrito a partir do chamador (EmissaoNFE, aba de transporte): a pesquisa de transportadoras.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Lista as transportadoras (tabela Transportadora) pelo nome ou documento. A escolha volta em
    /// parametros.codigo e parametros.pesquisa (nome).
    /// </summary>
    public partial class PesquisaTransportadora : Form
    {
        /// <summary>
        /// Picks a carrier. On load, the text the caller left in parametros.pesquisa seeds the
        /// filter and buscar fills the grid. Enter in the box runs the query again, Down moves into
        /// a non-empty grid, and Enter or a double-click there passes the current row to
        /// selecionar, which writes parametros.codigo and parametros.pesquisa and closes with OK.
        /// Escape reaches the form first because KeyPreview is on, and it closes without writing
        /// either value. The single conn field is opened by each query and closed in that query's
        /// finally block.
        /// </summary>
        Conexao conn = new Conexao();

        public PesquisaTransportadora()
        {
            InitializeComponent();
            dgvTransportadora.AutoGenerateColumns = false;
        }

        private void PesquisaTransportadora_Load(object sender, EventArgs e)
        {
            txbPesquisa.Text = parametros.pesquisa ?? "";
            buscar();
            // Focus starts in the grid only when the prefilled text matched rows; otherwise the
            // box keeps focus for retyping.
            ActiveControl = dgvTransportadora.Rows.Count > 0 ? (Control)dgvTransportadora : txbPesquisa;
        }

        private void PesquisaTransportadora_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void txbPesquisa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Suppressing the key press stops the Enter from also reaching the TextBox once
                // the query has run.
                e.SuppressKeyPress = true;
                buscar();
                if (dgvTransportadora.Rows.Count > 0) dgvTransportadora.Focus();
            }
            else if (e.KeyCode == Keys.Down && dgvTransportadora.Rows.Count > 0)
            {
                e.Handled = true;
                dgvTransportadora.Focus();
            }
        }

        private void dgvTransportadora_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Handled stops the grid from moving to the next row before selecionar reads
                // CurrentRow.
                e.Handled = true;
                selecionar();
            }
        }

        private void dgvTransportadora_DoubleClick(object sender, EventArgs e)
        {
            selecionar();
        }

        private void buscar()
        {
            try
            {
                SqlCommand comando = new SqlCommand("SELECT Codigo, Nome, Cpf, Cidade, UF FROM Transportadora WHERE Nome LIKE @Pesquisa OR Cpf LIKE @Pesquisa ORDER BY Nome", conn.conectar());
                // The same "%text%" pattern is tested against both Nome and Cpf, so typing "123"
                // lists carriers whose name or document contains 123, ordered by name; an empty
                // box lists them all.
                comando.Parameters.AddWithValue("@Pesquisa", "%" + txbPesquisa.Text.Trim() + "%");
                DataTable tabela = new DataTable();
                new SqlDataAdapter(comando).Fill(tabela);
                dgvTransportadora.DataSource = tabela;
                lblTotal.Text = tabela.Rows.Count + " registro(s)";
            }
            catch (Exception ex)
            {
                // On failure the message is shown and the grid keeps its previous rows, since
                // DataSource is assigned only after Fill succeeds.
                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
        }

        private void selecionar()
        {
            if (dgvTransportadora.CurrentRow == null) return;
            DataRowView linha = dgvTransportadora.CurrentRow.DataBoundItem as DataRowView;
            if (linha == null) return;
            parametros.codigo = Convert.ToInt32(linha["Codigo"]);
            // The name, not the document, replaces the caller's search text alongside the int
            // code.
            parametros.pesquisa = Convert.ToString(linha["Nome"]);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
