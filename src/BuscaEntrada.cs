// Escrito a partir dos chamadores (entrada de mercadoria, etiquetas e a devolução por XML).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Lista as entradas de mercadoria da empresa (nota, fornecedor, data, total, chave) pelo
    /// fornecedor, número ou chave. Normalmente devolve a entrada escolhida em parametros.codigo.
    /// No modo de devolução por XML lista só as entradas com chave do fornecedor filtrado, aceita
    /// várias linhas e devolve os códigos em CodigosEntradasDevolucaoXml com DialogResult OK.
    /// </summary>
    public partial class BuscaEntrada : Form
    {
        /// <summary>
        /// The connection helper is reused by every search; buscar opens it and its finally block
        /// always disconnects.
        /// </summary>
        Conexao conn = new Conexao();

        /// <summary>
        /// The caller sets this before showing the form. It is read on load, on every search and on
        /// every selection.
        /// </summary>
        public bool ModoDevolucaoXml { get; set; }
        /// <summary>
        /// A value of zero or less means no supplier filter, even in XML return mode.
        /// </summary>
        public int CodigoFornecedorFiltroDevolucaoXml { get; set; }
        public string NomeFornecedorFiltroDevolucaoXml { get; set; }
        /// <summary>
        /// Starts empty and is replaced only by a selection in XML return mode, so closing with
        /// Escape leaves it empty.
        /// </summary>
        public List<int> CodigosEntradasDevolucaoXml { get; private set; } = new List<int>();

        public BuscaEntrada()
        {
            InitializeComponent();
            dgvEntrada.AutoGenerateColumns = false;
        }

        private void BuscaEntrada_Load(object sender, EventArgs e)
        {
            // Multiple selection and the Selecionar button are turned on only in XML return mode.
            // Ordinary use picks one row with Enter or a double-click.
            dgvEntrada.MultiSelect = ModoDevolucaoXml;
            btnSelecionar.Visible = ModoDevolucaoXml;
            if (ModoDevolucaoXml && !string.IsNullOrWhiteSpace(NomeFornecedorFiltroDevolucaoXml))
                Text = "Entradas de " + NomeFornecedorFiltroDevolucaoXml;
            buscar();
            // Focus goes to the grid when rows were found; otherwise it goes to the search box so
            // the user can retype.
            ActiveControl = dgvEntrada.Rows.Count > 0 ? (Control)dgvEntrada : txbPesquisa;
        }

        private void BuscaEntrada_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void txbPesquisa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Suppressing the key press keeps Enter from reaching the text box after the
                // search runs.
                e.SuppressKeyPress = true;
                buscar();
                if (dgvEntrada.Rows.Count > 0) dgvEntrada.Focus();
            }
        }

        private void dgvEntrada_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Marking Enter as handled keeps the grid from moving to the next row before
                // selecionar reads the selection.
                e.Handled = true;
                selecionar();
            }
        }

        private void dgvEntrada_DoubleClick(object sender, EventArgs e)
        {
            selecionar();
        }

        private void btnSelecionar_Click(object sender, EventArgs e)
        {
            selecionar();
        }

        private void buscar()
        {
            try
            {
                // The text matches anywhere in the supplier name, the note number converted to
                // text or the key, so "123" finds note 41234. At most 500 rows are returned,
                // newest entry date first.
                string sql = "select top 500 Codigo, NumeroNota, NomeFornecedor, DataEntrada, TotalEntrada, ChaveXML from EntradaC where CodEmp = @CodEmp and (NomeFornecedor like @Pesquisa or convert(varchar(20), NumeroNota) like @Pesquisa or ChaveXML like @Pesquisa)";
                if (ModoDevolucaoXml)
                {
                    // XML return mode drops entries whose key is null or empty. With a positive
                    // supplier code it also limits rows to that supplier, and the matching
                    // parameter is added under the same condition below.
                    sql += " and isnull(ChaveXML,'') <> ''";
                    if (CodigoFornecedorFiltroDevolucaoXml > 0) sql += " and CodFornecedor = @CodFornecedor";
                }
                sql += " order by DataEntrada desc, Codigo desc";
                SqlCommand comando = new SqlCommand(sql, conn.conectar());
                comando.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
                comando.Parameters.AddWithValue("@Pesquisa", "%" + txbPesquisa.Text.Trim() + "%");
                if (ModoDevolucaoXml && CodigoFornecedorFiltroDevolucaoXml > 0)
                    comando.Parameters.AddWithValue("@CodFornecedor", CodigoFornecedorFiltroDevolucaoXml);
                DataTable tabela = new DataTable();
                new SqlDataAdapter(comando).Fill(tabela);
                dgvEntrada.DataSource = tabela;
                lblTotal.Text = tabela.Rows.Count + " entrada(s)";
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
            // Gathers every selected row that is bound to data. When nothing is selected it falls
            // back to the current row, so Enter on a focused row still picks it.
            List<DataRowView> linhas = dgvEntrada.SelectedRows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem as DataRowView).Where(r => r != null).ToList();
            if (linhas.Count == 0 && dgvEntrada.CurrentRow != null && dgvEntrada.CurrentRow.DataBoundItem is DataRowView atual)
                linhas.Add(atual);
            if (linhas.Count == 0) return;

            if (ModoDevolucaoXml)
                CodigosEntradasDevolucaoXml = linhas.Select(l => Convert.ToInt32(l["Codigo"])).ToList();
            else
                parametros.codigo = Convert.ToInt32(linhas[0]["Codigo"]);
            // The OK result tells the caller a choice was made; closing with Escape leaves the
            // form's default result.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
