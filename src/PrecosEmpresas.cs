// The program's form Principal.PrecosEmpresas: shows the cost and sale prices
// of one product (parametros.codigo) in every company and saves the ones edited in the grid to
// ProdutoPreco; the markup column follows the typed prices.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Principal
{
    public partial class PrecosEmpresas : Form
    {
        /// <summary>
        /// Shared by the load and the save; each calls desconectar before conectar and again in its
        /// finally block.
        /// </summary>
        Conexao conn = new Conexao();

        /// <summary>
        /// Copied from parametros.codigo once, in the constructor, so the form keeps working on
        /// that product even if parametros.codigo changes while it is open.
        /// </summary>
        private readonly int codigoProduto;

        public PrecosEmpresas()
        {
            InitializeComponent();
            codigoProduto = parametros.codigo;
        }

        private void PrecosEmpresas_Load(object sender, EventArgs e)
        {
            Classes.BuscaCampoTabela campo = new Classes.BuscaCampoTabela();
            lblProduto.Text = codigoProduto + " - " + campo.buscaCampoTabela("Descricao", "Produto", codigoProduto.ToString());
            // Only the three price columns stay editable; code, company name and markup are
            // display only, which also means CellEndEdit fires only for price cells.
            foreach (DataGridViewColumn coluna in dgvPrecos.Columns)
                coluna.ReadOnly = coluna.Name == "CodEmp" || coluna.Name == "Empresa" || coluna.Name == "Margem";
            dgvPrecos.Rows.Clear();
            try
            {
                conn.desconectar();
                // The query lists only companies that already have a ProdutoPreco row for this
                // product. The left join keeps a row whose company is missing, with an empty name,
                // and isnull turns null prices into 0 so Convert.ToDecimal does not fail.
                SqlCommand cmd = new SqlCommand("select pre.CodEmp, emp.Fantasia, isnull(pre.PrecoCusto, 0) PrecoCusto, isnull(pre.PrecoVenda, 0) PrecoVenda, " +
                    "isnull(pre.PrecoVendaPrazo, 0) PrecoVendaPrazo from ProdutoPreco pre left join Empresa emp on emp.Codigo = pre.CodEmp " +
                    "where pre.CodProduto = @codProduto order by pre.CodEmp", conn.conectar());
                cmd.Parameters.AddWithValue("@codProduto", codigoProduto);
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // Prices are written as N2 text in the current culture, the same culture
                        // valor parses them back with; the markup cell starts empty and
                        // calculaMargem fills it.
                        int linha = dgvPrecos.Rows.Add(dr["CodEmp"].ToString(), dr["Fantasia"].ToString(), Convert.ToDecimal(dr["PrecoCusto"]).ToString("N2"),
                            Convert.ToDecimal(dr["PrecoVenda"]).ToString("N2"), Convert.ToDecimal(dr["PrecoVendaPrazo"]).ToString("N2"), "");
                        calculaMargem(linha);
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
            // Runs after the try block, so after an error it counts whatever rows were added
            // before the failure.
            lblQuantidade.Text = dgvPrecos.RowCount.ToString() + " empresa(s)";
        }

        private static decimal valor(object celula)
        {
            decimal numero;
            // Empty, null or non-numeric text gives 0. Under a comma-decimal culture, "1.234,50"
            // parses to 1234.50 because NumberStyles.Number accepts thousands separators.
            return decimal.TryParse(Convert.ToString(celula), NumberStyles.Number, CultureInfo.CurrentCulture, out numero) ? numero : 0;
        }

        /// <summary>Markup sobre o custo: (venda - custo) / custo × 100; sem custo, 100,00.</summary>
        private void calculaMargem(int linha)
        {
            decimal custo = valor(dgvPrecos.Rows[linha].Cells["PrecoCusto"].Value);
            decimal venda = valor(dgvPrecos.Rows[linha].Cells["PrecoVenda"].Value);
            // Uses only the cash price, never the instalment price. For example, custo 10,00 and
            // venda 15,00 give (15 - 10) / 10 × 100 = 50,00. A zero cost gives the fixed text
            // "100,00" whatever the culture.
            dgvPrecos.Rows[linha].Cells["Margem"].Value = custo == 0 ? "100,00" : ((venda - custo) / custo * 100).ToString("N2");
        }

        private void dgvPrecos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index means a header cell, which has no row to update.
            if (e.RowIndex < 0)
                return;
            DataGridViewCell celula = dgvPrecos.Rows[e.RowIndex].Cells[e.ColumnIndex];
            // A negative number is shown as a warning and stored as 0,00. Text that cannot be
            // parsed also becomes 0,00, because valor returns 0 for it. Either way the cell ends
            // as N2 text before the markup is recalculated.
            decimal numero = valor(celula.Value);
            if (numero < 0)
            {
                MessageBox.Show("Valor não pode ser negativo");
                numero = 0;
            }
            celula.Value = numero.ToString("N2");
            calculaMargem(e.RowIndex);
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            try
            {
                conn.desconectar();
                // The CONTEXT_INFO command and the updates below run on this one connection
                // object, because CONTEXT_INFO belongs to the session that set it.
                SqlConnection conexao = conn.conectar();
                // Identifica a tela para quem lê CONTEXT_INFO durante o UPDATE (log de preços).
                using (SqlCommand ctx = new SqlCommand("DECLARE @bin VARBINARY(128); SET @bin = CONVERT(VARBINARY(128), @contexto); SET CONTEXT_INFO @bin;", conexao))
                {
                    ctx.Parameters.Add("@contexto", SqlDbType.VarChar, 128).Value = parametros.usuario + "|PRECOS_EMPRESAS";
                    ctx.ExecuteNonQuery();
                }
                // Every row is written, edited or not. The updates run one at a time with no
                // transaction around them, so an exception stops at that row and the rows before
                // it stay written.
                foreach (DataGridViewRow linha in dgvPrecos.Rows)
                {
                    SqlCommand cmd = new SqlCommand("update ProdutoPreco set PrecoCusto = @PrecoCusto, PrecoVenda = @PrecoVenda, PrecoVendaPrazo = @PrecoVendaPrazo " +
                        "where CodProduto = @CodProduto and CodEmp = @CodEmp", conexao);
                    cmd.Parameters.AddWithValue("@PrecoCusto", valor(linha.Cells["PrecoCusto"].Value));
                    cmd.Parameters.AddWithValue("@PrecoVenda", valor(linha.Cells["PrecoVenda"].Value));
                    cmd.Parameters.AddWithValue("@PrecoVendaPrazo", valor(linha.Cells["PrecoVendaPrazo"].Value));
                    cmd.Parameters.AddWithValue("@CodProduto", codigoProduto);
                    cmd.Parameters.AddWithValue("@CodEmp", Convert.ToString(linha.Cells["CodEmp"].Value));
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception erro)
            {
                MessageBox.Show("Não atualizou preço! " + erro.Message);
                // Skips the success message and Close, so the form stays open with the user's
                // edits; the finally block still disconnects.
                return;
            }
            finally
            {
                conn.desconectar();
            }
            MessageBox.Show("Preços gravados com sucesso!", "Preços", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            Close();
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void PrecosEmpresas_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Escape reaches this handler even while a grid cell
            // or button has focus.
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
