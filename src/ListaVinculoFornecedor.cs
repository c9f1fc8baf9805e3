// The program's form Principal.ListaVinculoFornecedor: before an XML goods
// entry creates its items, lists the supplier's item links (ProdutoFornecedor: the supplier's item
// code, our product and the package size) so wrong links can be fixed: the package size can be
// edited and saved, and a link deleted (the item is then asked for again).
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Principal
{
    public partial class ListaVinculoFornecedor : Form
    {
        Conexao conn = new Conexao();

        private readonly string codigoFornecedor;

        public ListaVinculoFornecedor(string codigoFornecedor, string nomeFornecedor)
        {
            InitializeComponent();
            // A null supplier code becomes an empty string, so the header label and the
            // @codFornecedor parameter always receive a string.
            this.codigoFornecedor = codigoFornecedor ?? "";
            lblFornecedor.Text = "Fornecedor: " + this.codigoFornecedor + " - " + nomeFornecedor;
        }

        private void ListaVinculoFornecedor_Load(object sender, EventArgs e)
        {
            // Every grid column except QuantidadeEmbalagem is locked, so the package size is the
            // only value the user can edit.
            foreach (DataGridViewColumn coluna in dgvVinculos.Columns)
                coluna.ReadOnly = coluna.Name != "QuantidadeEmbalagem";
            listaVinculos();
        }

        private void listaVinculos()
        {
            // Cleared first so that a reload, such as the one after a deletion, replaces the rows
            // instead of appending to them.
            dgvVinculos.Rows.Clear();
            try
            {
                conn.desconectar();
                // The left join keeps links whose product no longer exists, with an empty
                // description, and isnull turns a missing package size into 0 so Convert.ToDecimal
                // below never meets DBNull.
                SqlCommand cmd = new SqlCommand("select pf.Codigo, pf.CodProdutoFornecedor, pf.CodProduto, prd.Descricao, isnull(pf.QuantidadeEmbalagem, 0) QuantidadeEmbalagem " +
                    "from ProdutoFornecedor pf left join Produto prd on prd.Codigo = pf.CodProduto where pf.CodFornecedor = @codFornecedor order by prd.Descricao", conn.conectar());
                cmd.Parameters.AddWithValue("@codFornecedor", codigoFornecedor);
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    // Values are added by position, so the grid's columns must follow the order
                    // Codigo, CodProdutoFornecedor, CodProduto, Descricao, QuantidadeEmbalagem;
                    // the size is shown with three decimals, so 12 becomes 12,000 in a
                    // comma-decimal culture.
                    while (dr.Read())
                        dgvVinculos.Rows.Add(dr["Codigo"].ToString(), dr["CodProdutoFornecedor"].ToString(), dr["CodProduto"].ToString(),
                            dr["Descricao"].ToString(), Convert.ToDecimal(dr["QuantidadeEmbalagem"]).ToString("N3"));
                }
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
            // This runs after the finally block, so on a query error the label counts whatever
            // rows were read before the failure.
            lblQuantidade.Text = dgvVinculos.RowCount.ToString() + " vínculo(s)";
        }

        /// <summary>
        /// Parses a cell as a decimal in the current culture, with group separators allowed; null,
        /// empty or unparseable text gives 0. In a comma-decimal culture, "1.234,5" gives 1234.5
        /// and "abc" gives 0.
        /// </summary>
        private static decimal valor(object celula)
        {
            decimal numero;
            return decimal.TryParse(Convert.ToString(celula), NumberStyles.Number, CultureInfo.CurrentCulture, out numero) ? numero : 0;
        }

        private void dgvVinculos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header. The edited cell is rewritten through valor, so typing
            // "abc" leaves a three-decimal zero in the cell, which btnGravar then refuses.
            if (e.RowIndex >= 0)
                dgvVinculos.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = valor(dgvVinculos.Rows[e.RowIndex].Cells[e.ColumnIndex].Value).ToString("N3");
        }

        /// <summary>Grava a embalagem de cada vínculo; embalagem zero é recusada.</summary>
        private void btnGravar_Click(object sender, EventArgs e)
        {
            // Every row is checked before any update is sent, so a single zero or negative size
            // stops the whole save and no row is written.
            foreach (DataGridViewRow linha in dgvVinculos.Rows)
            {
                if (valor(linha.Cells["QuantidadeEmbalagem"].Value) <= 0)
                {
                    MessageBox.Show("A embalagem do produto " + linha.Cells["CodProduto"].Value + " deve ser maior que zero!", "Vínculos", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            try
            {
                conn.desconectar();
                SqlConnection conexao = conn.conectar();
                // Each row is updated by its link code, changed or not, over the one connection
                // opened above; an empty grid sends nothing but still shows the success message.
                foreach (DataGridViewRow linha in dgvVinculos.Rows)
                {
                    SqlCommand cmd = new SqlCommand("update ProdutoFornecedor set QuantidadeEmbalagem = @QuantidadeEmbalagem where Codigo = @Codigo", conexao);
                    cmd.Parameters.AddWithValue("@QuantidadeEmbalagem", valor(linha.Cells["QuantidadeEmbalagem"].Value));
                    cmd.Parameters.AddWithValue("@Codigo", Convert.ToString(linha.Cells["CodigoVinculo"].Value));
                    cmd.ExecuteNonQuery();
                }
            }
            finally
            {
                conn.desconectar();
            }
            MessageBox.Show("Vínculos gravados com sucesso!", "Vínculos", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void btnExcluir_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid has no rows.
            if (dgvVinculos.CurrentRow == null)
                return;
            if (MessageBox.Show("Deseja excluir o vínculo do produto " + dgvVinculos.CurrentRow.Cells["Descricao"].Value + "?", "Excluir", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                conn.desconectar();
                SqlCommand cmd = new SqlCommand("delete from ProdutoFornecedor where Codigo = @Codigo", conn.conectar());
                cmd.Parameters.AddWithValue("@Codigo", Convert.ToString(dgvVinculos.CurrentRow.Cells["CodigoVinculo"].Value));
                cmd.ExecuteNonQuery();
            }
            finally
            {
                conn.desconectar();
            }
            // Reloads from the database so the deleted link disappears and the count label is
            // refreshed; this is reached only when the delete did not throw.
            listaVinculos();
        }

        private void btnContinuar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ListaVinculoFornecedor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
