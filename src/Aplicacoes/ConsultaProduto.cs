// The program's form Principal.Aplicacoes.ConsultaProduto: shows a product's
// data in one screen: description, section, NCM, prices and stock in the company, the price and
// stock in every company and its last goods entries. Another product can be looked up by code, EAN
// or description.
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    public partial class ConsultaProduto : Form
    {
        Conexao conn = new Conexao();

        private readonly int codigoEmpresa;
        private readonly string codigoInicial;

        public ConsultaProduto(string codigoEmpresa, string nomeEmpresa, string codigoProduto, string descricaoProduto)
        {
            InitializeComponent();
            // If codigoEmpresa is not a number, TryParse leaves the field at 0, so every query
            // filters on company 0 and the price and stock joins find nothing; the isnull calls in
            // the SQL then show zeros.
            int.TryParse(codigoEmpresa, out this.codigoEmpresa);
            lblEmpresa.Text = "Empresa: " + codigoEmpresa + " - " + nomeEmpresa;
            // A null code becomes "", which makes Load skip the first lookup.
            codigoInicial = codigoProduto ?? "";
            // The description goes into the search box, so pressing Enter right away searches that
            // text again.
            txbPesquisa.Text = descricaoProduto ?? "";
        }

        private void ConsultaProduto_Load(object sender, EventArgs e)
        {
            // The first lookup runs in Load rather than in the constructor, and focus moves to the
            // search box only after it finishes.
            if (codigoInicial != "")
                carregaProduto(codigoInicial);
            txbPesquisa.Focus();
        }

        /// <summary>
        /// Digits are a product code or an EAN; other text searches the description, and more than
        /// one match opens the product search.
        /// </summary>
        private void txbPesquisa_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter with non-blank text does anything; other keys are left to the text box.
            if (e.KeyCode != Keys.Return || txbPesquisa.Text.Trim() == "")
                return;
            // Keeps the Enter key from being processed any further by the text box.
            e.SuppressKeyPress = true;
            string texto = txbPesquisa.Text.Trim();
            if (texto.All(char.IsDigit))
            {
                Classes.BuscaProdutoCadastro busca = new Classes.BuscaProdutoCadastro();
                // A nonzero result is taken as the product code; otherwise the digits themselves
                // are used as a code. For example, if "789" returns 0, carregaProduto gets the
                // code "789".
                int codigoEan = busca.buscaProdutoEAN(texto);
                carregaProduto(codigoEan != 0 ? codigoEan.ToString() : texto);
                return;
            }
            // The shared parametros.codigo is reset before the dialog opens, so a value left by an
            // earlier search is not mistaken for this one's choice. A nonzero value after the
            // dialog closes is read as the chosen code.
            parametros.codigo = 0;
            BuscaProduto buscaProduto = new BuscaProduto(codigoEmpresa);
            buscaProduto.ShowDialog();
            if (parametros.codigo != 0)
                carregaProduto(parametros.codigo.ToString());
        }

        /// <summary>
        /// Clears the screen, then runs three queries in order: the product with this company's
        /// prices and stock, its price and stock in each company, and its last entries here.
        /// </summary>
        private void carregaProduto(string codigo)
        {
            limpa();
            try
            {
                conn.desconectar();
                SqlCommand cmd = new SqlCommand("select prd.Codigo, prd.Descricao, prd.Unidade, prd.NomeSecao, prd.NCM, prd.Ativo, isnull(pre.PrecoCusto, 0) PrecoCusto, " +
                    "isnull(pre.PrecoVenda, 0) PrecoVenda, isnull(pre.PrecoVendaPrazo, 0) PrecoVendaPrazo, isnull(pre.PrecoPromocao, 0) PrecoPromocao, " +
                    "isnull(est.EstoqueAtual, 0) EstoqueAtual from Produto prd left join ProdutoPreco pre on pre.CodProduto = prd.Codigo and pre.CodEmp = @codEmp " +
                    "left join ProdutoEstoque est on est.CodProduto = prd.Codigo and est.CodEmp = @codEmp where prd.Codigo = @codigo", conn.conectar());
                cmd.Parameters.AddWithValue("@codEmp", codigoEmpresa);
                cmd.Parameters.AddWithValue("@codigo", codigo);
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    // With no row, the fields stay empty after limpa and the message names the
                    // code. The return skips the other two queries, but the finally block still
                    // runs.
                    if (!dr.Read())
                    {
                        lblQuantidade.Text = "Produto não encontrado: " + codigo;
                        return;
                    }
                    txbCodigo.Text = dr["Codigo"].ToString();
                    txbDescricao.Text = dr["Descricao"].ToString();
                    txbUnidade.Text = dr["Unidade"].ToString();
                    txbSecao.Text = dr["NomeSecao"].ToString();
                    txbNCM.Text = dr["NCM"].ToString();
                    // The isnull calls in the SQL keep DBNull away from Convert. N2 follows the
                    // current culture: 1234.5 shows as "1.234,50" under pt-BR.
                    txbCusto.Text = Convert.ToDecimal(dr["PrecoCusto"]).ToString("N2");
                    txbPrecoVenda.Text = Convert.ToDecimal(dr["PrecoVenda"]).ToString("N2");
                    txbPrecoPrazo.Text = Convert.ToDecimal(dr["PrecoVendaPrazo"]).ToString("N2");
                    txbPromocao.Text = Convert.ToDecimal(dr["PrecoPromocao"]).ToString("N2");
                    txbEstoque.Text = Convert.ToDecimal(dr["EstoqueAtual"]).ToString("N3");
                    // Only "N" marks a product inactive; any other value, null included, shows
                    // ATIVO.
                    txbSituacao.Text = dr["Ativo"].ToString() == "N" ? "INATIVO" : "ATIVO";
                }

                // Lists only companies that have a ProdutoPreco row for the product, ordered by
                // company code. A missing Empresa row gives an empty name.
                SqlCommand cmdEmpresas = new SqlCommand("select pre.CodEmp, emp.Fantasia, isnull(pre.PrecoVenda, 0) PrecoVenda, isnull(est.EstoqueAtual, 0) EstoqueAtual " +
                    "from ProdutoPreco pre left join Empresa emp on emp.Codigo = pre.CodEmp " +
                    "left join ProdutoEstoque est on est.CodProduto = pre.CodProduto and est.CodEmp = pre.CodEmp where pre.CodProduto = @codigo order by pre.CodEmp", conn.conectar());
                cmdEmpresas.Parameters.AddWithValue("@codigo", codigo);
                using (SqlDataReader dr = cmdEmpresas.ExecuteReader())
                {
                    while (dr.Read())
                        dgvEmpresas.Rows.Add(dr["CodEmp"].ToString(), dr["Fantasia"].ToString(),
                            Convert.ToDecimal(dr["PrecoVenda"]).ToString("N2"), Convert.ToDecimal(dr["EstoqueAtual"]).ToString("N3"));
                }

                // At most 10 entries for this company, newest date first; on the same date, the
                // higher entry code comes first.
                SqlCommand cmdEntradas = new SqlCommand("select top 10 c.DataEntrada, c.NomeFornecedor, c.NumeroNota, isnull(d.Quantidade, 0) Quantidade, isnull(d.NovoCusto, 0) NovoCusto " +
                    "from EntradaC c inner join EntradaD d on d.CodigoEntradaC = c.Codigo where d.CodProduto = @codigo and c.CodEmp = @codEmp " +
                    "order by c.DataEntrada desc, c.Codigo desc", conn.conectar());
                cmdEntradas.Parameters.AddWithValue("@codigo", codigo);
                cmdEntradas.Parameters.AddWithValue("@codEmp", codigoEmpresa);
                using (SqlDataReader dr = cmdEntradas.ExecuteReader())
                {
                    while (dr.Read())
                        dgvEntradas.Rows.Add(Convert.ToDateTime(dr["DataEntrada"]).ToShortDateString(), dr["NomeFornecedor"].ToString(), dr["NumeroNota"].ToString(),
                            Convert.ToDecimal(dr["Quantidade"]).ToString("N3"), Convert.ToDecimal(dr["NovoCusto"]).ToString("N2"));
                }
                // Clears an earlier "not found" message, but only after all three queries succeed.
                lblQuantidade.Text = "";
            }
            catch (Exception erro)
            {
                // Any error goes to a message box, and the grids keep whatever rows were added
                // before it.
                MessageBox.Show(erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
        }

        private void limpa()
        {
            // Only the TextBox controls directly inside grpProduto are cleared; their labels keep
            // their text.
            foreach (Control campo in grpProduto.Controls)
                if (campo is TextBox)
                    campo.Text = "";
            dgvEmpresas.Rows.Clear();
            dgvEntradas.Rows.Clear();
        }

        private void ConsultaProduto_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so the form sees Escape even while a child control has focus.
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
