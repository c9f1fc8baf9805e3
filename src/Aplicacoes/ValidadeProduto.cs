// The program's form Principal.Aplicacoes.ValidadeProduto: lists the lots and
// expiry dates of a product in the current company (ValidadeProduto, as the goods entry writes
// them), nearest expiry first with the days left; a lot can be added or removed by hand.
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    public partial class ValidadeProduto : Form
    {
        /// <summary>
        /// Shared by the list, insert and delete handlers, which each call desconectar before
        /// conectar and again in finally.
        /// </summary>
        Conexao conn = new Conexao();

        private readonly string codigoProduto;

        public ValidadeProduto(string codigoProduto, string descricaoProduto)
        {
            InitializeComponent();
            // A null code becomes an empty string, so the label text and every query parameter use
            // the same non-null value.
            this.codigoProduto = codigoProduto ?? "";
            lblProduto.Text = this.codigoProduto + " - " + descricaoProduto;
        }

        private void ValidadeProduto_Load(object sender, EventArgs e)
        {
            // The picker starts at today, so a lot inserted without touching it gets today's date.
            dtpValidade.Value = DateTime.Today;
            listaValidades();
        }

        private void listaValidades()
        {
            // Rows are cleared first so each refresh replaces the grid instead of appending to it.
            dgvDados.Rows.Clear();
            try
            {
                conn.desconectar();
                SqlCommand cmd = new SqlCommand("select Lote, DataValidade, DataHoraLancamento from ValidadeProduto where CodProduto = @codProduto and CodEmp = @codEmp order by DataValidade", conn.conectar());
                cmd.Parameters.AddWithValue("@codProduto", codigoProduto);
                cmd.Parameters.AddWithValue("@codEmp", parametros.CodEmpresa);
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        DateTime validade = Convert.ToDateTime(dr["DataValidade"]);
                        // Days left is the expiry date minus today in whole days: a lot expiring
                        // on the 10th and read on the 5th shows 5, and an expired lot shows a
                        // negative number. A null launch time shows as an empty cell.
                        int linha = dgvDados.Rows.Add(dr["Lote"].ToString(), validade.ToShortDateString(), (validade.Date - DateTime.Today).Days.ToString(),
                            dr["DataHoraLancamento"] == DBNull.Value ? "" : Convert.ToDateTime(dr["DataHoraLancamento"]).ToString("dd/MM/yyyy HH:mm"));
                        // The full DateTime read from the table is kept on the row, so deleting
                        // compares against the stored value rather than the short date text in the
                        // cell.
                        dgvDados.Rows[linha].Tag = validade;
                        // Only dates before today turn red; a lot expiring today shows 0 in the
                        // normal color.
                        if (validade.Date < DateTime.Today)
                            dgvDados.Rows[linha].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                    }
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
            // Runs after the finally, so the count also appears when the query failed, counting
            // whatever rows were added before the error.
            lblQuantidade.Text = dgvDados.RowCount.ToString() + " lote(s)";
        }

        private void btnInserir_Click(object sender, EventArgs e)
        {
            if (txbLote.Text.Trim() == "")
            {
                MessageBox.Show("Lote não pode ficar em branco!", "Validade", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbLote.Focus();
                return;
            }
            try
            {
                conn.desconectar();
                SqlCommand cmd = new SqlCommand("insert into ValidadeProduto (CodProduto, Lote, DataValidade, CodEmp, DataHoraLancamento) values (@codProduto, @lote, @dataValidade, @codEmp, getdate())", conn.conectar());
                cmd.Parameters.AddWithValue("@codProduto", codigoProduto);
                cmd.Parameters.AddWithValue("@lote", txbLote.Text.Trim());
                // Date drops any time part the picker holds, so the stored expiry is midnight of
                // the chosen day.
                cmd.Parameters.AddWithValue("@dataValidade", dtpValidade.Value.Date);
                cmd.Parameters.AddWithValue("@codEmp", parametros.CodEmpresa);
                cmd.ExecuteNonQuery();
            }
            finally
            {
                conn.desconectar();
            }
            // Reached only when the insert did not throw; the box is emptied for the next lot and
            // the list reloads to show the new row in expiry order.
            txbLote.Text = "";
            listaValidades();
        }

        private void btnExcluir_Click(object sender, EventArgs e)
        {
            if (dgvDados.CurrentRow == null)
                return;
            if (MessageBox.Show("Deseja realmente excluir o lote?", "Excluir", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                conn.desconectar();
                // Every row matching product, company, lot and expiry is removed, so duplicate
                // entries of the same lot and date go together.
                SqlCommand cmd = new SqlCommand("delete from ValidadeProduto where CodProduto = @codProduto and CodEmp = @codEmp and Lote = @lote and DataValidade = @dataValidade", conn.conectar());
                cmd.Parameters.AddWithValue("@codProduto", codigoProduto);
                cmd.Parameters.AddWithValue("@codEmp", parametros.CodEmpresa);
                // Convert.ToString turns a null cell into an empty string.
                cmd.Parameters.AddWithValue("@lote", Convert.ToString(dgvDados.CurrentRow.Cells["Lote"].Value));
                cmd.Parameters.AddWithValue("@dataValidade", (DateTime)dgvDados.CurrentRow.Tag);
                cmd.ExecuteNonQuery();
            }
            finally
            {
                conn.desconectar();
            }
            listaValidades();
        }

        private void ValidadeProduto_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Escape closes it even while a child control has
            // focus.
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
