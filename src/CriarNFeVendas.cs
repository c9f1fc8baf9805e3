/*
 * Turns finished sales that have no invoice yet into one pending NF-e. buscaVendas fills the grid
 * with sales in a date range that have no valid note, optionally for one client. The user ticks
 * rows, and atualizaTotal keeps a running count and total of the ticked rows. btnCriarNFe_Click
 * checks that all ticked sales share one fully registered client and loads the items with their
 * tax rule. In one transaction it takes the next note number, writes the header and items, and
 * links the sales to the note. It then logs the creation, refreshes the grid and opens the
 * emission screen for that number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Cria a NF-e de vendas já feitas: lista as vendas do período ainda sem nota, e as escolhidas
    /// (de um mesmo cliente) viram uma NF-e pendente em NotaFiscalC/NotaFiscalD, com o próximo
    /// número da empresa, os dados do cliente e a tributação de cada produto (TributacaoD da UF e do
    /// tipo de contribuinte do cliente). As vendas ficam ligadas à nota e a tela de emissão de NF-e
    /// abre a nota para conferir e enviar.
    /// </summary>
    public partial class CriarNFeVendas : Form
    {
        /// <summary>
        /// Database helper that hands out the SqlConnection used by the search and by the note
        /// creation.
        /// </summary>
        private Conexao conn = new Conexao();

        /// <summary>
        /// Shared command object; btnCriarNFe_Click reuses it for every statement inside its
        /// transaction, clearing and refilling its parameters before each one.
        /// </summary>
        private SqlCommand comando = new SqlCommand();

        /// <summary>
        /// Culture used both to parse the typed dates and to format and re-parse money in the grid.
        /// Amounts therefore round-trip as text such as "1.234,56".
        /// </summary>
        private CultureInfo ptBR = new CultureInfo("pt-BR");

        public CriarNFeVendas()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gives the shared command a connection object, which btnCriarNFe_Click replaces before
        /// use. Defaults the range to the last 30 days including today: on 31/03 that is 01/03 to
        /// 31/03.
        /// </summary>
        private void CriarNFeVendas_Load(object sender, EventArgs e)
        {
            comando.Connection = conn.conectar();
            conn.desconectar();
            dateInicio.Text = DateTime.Today.AddDays(-30).ToString("dd/MM/yyyy");
            dateFim.Text = DateTime.Today.ToString("dd/MM/yyyy");
            dgvVendas.Rows.Clear();
        }

        /// <summary>
        /// Esc closes the form. Enter acts like Tab, and Shift+Enter moves backwards, except in the
        /// grid, where Enter keeps its normal behaviour.
        /// </summary>
        private void CriarNFeVendas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();

            if (e.KeyCode == Keys.Return && !dgvVendas.Focused)
            {
                // Suppressing the key press keeps the Enter from also reaching the control that
                // had focus.
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Resolves the typed name to a client when the field loses focus. The code is cleared
        /// first, so a blank or unmatched name leaves no client filter for the next search.
        /// </summary>
        private void txbNomeCliente_Leave(object sender, EventArgs e)
        {
            txbCodCliente.Text = "";
            if (txbNomeCliente.Text.Trim() == "")
                return;

            // A null row means no client matched the text; otherwise the row supplies the
            // canonical code and name.
            DataRow cliente = SelecaoRegistro.Cliente(this, txbNomeCliente.Text);
            if (cliente == null)
            {
                txbNomeCliente.Text = "";
                MessageBox.Show("Cliente não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            txbCodCliente.Text = cliente["Codigo"].ToString();
            txbNomeCliente.Text = cliente["Nome"].ToString();
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            buscaVendas(true);
        }

        /// <summary>
        /// Reloads the grid. avisaVazio decides whether an empty result shows a message, so the
        /// refresh after creating a note can stay silent.
        /// </summary>
        void buscaVendas(bool avisaVazio)
        {
            // Dates are read in pt-BR form (dd/MM/yyyy); if either fails to parse, nothing is
            // searched and the grid keeps its rows.
            if (!DateTime.TryParse(dateInicio.Text, ptBR, DateTimeStyles.None, out DateTime dataInicial) ||
                !DateTime.TryParse(dateFim.Text, ptBR, DateTimeStyles.None, out DateTime dataFinal))
            {
                MessageBox.Show("Data inválida!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // A start date later than the end date is rejected before the grid is cleared.
            if (DateTime.Compare(dataInicial, dataFinal) > 0)
            {
                MessageBox.Show("Data1 maior que a data2!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            dgvVendas.Rows.Clear();

            // Fora as vendas que já têm nota válida (NF-e, NFC-e ou SAT).
            string sql = "SELECT v.Codigo, v.DataMovimento, v.CodCliente, v.NomeCliente, v.FormaPagamento, ISNULL(v.Desconto, 0) Desconto, ISNULL(v.TotalVenda, 0) TotalVenda " +
                "FROM VendaC v WHERE v.Status <> 'A' AND v.CodEmp = @CodEmp AND v.DataMovimento >= @DataInicial AND v.DataMovimento < @DataFinalMaisUm " +
                "AND ISNULL(v.CodNotaFiscalC, 0) = 0 AND NOT EXISTS (SELECT 1 FROM NotaFiscalC n WHERE n.CodVendaC = v.Codigo AND n.CodEmp = v.CodEmp " +
                "AND ISNULL(n.Status, '') NOT IN ('CANCELADA', 'INUTILIZADA'))";
            // The client filter is added only when a code was resolved by txbNomeCliente_Leave.
            // The matching parameter is added under the same condition.
            if (txbCodCliente.Text != "")
                sql += " AND v.CodCliente = @CodCliente";
            // Sorting by client name groups each client's sales together, which helps the user
            // tick rows that all share one client.
            sql += " ORDER BY v.NomeCliente, v.Codigo";

            try
            {
                conn.desconectar();
                using (SqlCommand cmd = new SqlCommand(sql, conn.conectar()))
                {
                    cmd.Parameters.Add("@CodEmp", SqlDbType.Int).Value = parametros.CodEmpresa;
                    cmd.Parameters.Add("@DataInicial", SqlDbType.Date).Value = dataInicial.Date;
                    // The end bound is exclusive and one day later, so every sale on the last day
                    // counts whatever its time. An end of 31/01 becomes < 01/02.
                    cmd.Parameters.Add("@DataFinalMaisUm", SqlDbType.Date).Value = dataFinal.Date.AddDays(1);
                    if (txbCodCliente.Text != "")
                        cmd.Parameters.Add("@CodCliente", SqlDbType.Int).Value = Convert.ToInt32(txbCodCliente.Text);

                    using (SqlDataReader rd = cmd.ExecuteReader())
                    {
                        while (rd.Read())
                        {
                            // Column order is checkbox (unticked), sale code, date, client code,
                            // client name, payment, discount, total. Money is stored as pt-BR text
                            // that atualizaTotal parses back.
                            dgvVendas.Rows.Add(false, rd["Codigo"].ToString(),
                                rd["DataMovimento"] == DBNull.Value ? "" : Convert.ToDateTime(rd["DataMovimento"]).ToString("dd/MM/yyyy"),
                                rd["CodCliente"].ToString(), rd["NomeCliente"].ToString().Trim(), rd["FormaPagamento"].ToString(),
                                Convert.ToDecimal(rd["Desconto"]).ToString("N2", ptBR), Convert.ToDecimal(rd["TotalVenda"]).ToString("N2", ptBR));
                        }
                    }
                }

                dgvVendas.ClearSelection();
                // Recomputes the footer so a new search never shows counts from the previous rows.
                atualizaTotal();

                if (dgvVendas.Rows.Count == 0 && avisaVazio)
                    MessageBox.Show("Nenhuma venda sem nota foi encontrada!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception erro)
            {
                MessageBox.Show("Erro ao buscar as vendas: " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
        }

        /// <summary>
        /// Ticking a checkbox does not commit its value before this event. CommitEdit pushes it
        /// into the cell so atualizaTotal sees the new state at once.
        /// </summary>
        private void dgvVendas_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && dgvVendas.Columns[e.ColumnIndex].Name == "colSelecionar")
            {
                dgvVendas.CommitEdit(DataGridViewDataErrorContexts.Commit);
                atualizaTotal();
            }
        }

        /// <summary>
        /// Returns the ticked rows in grid order; a cell whose value was never set (null) counts as
        /// unticked.
        /// </summary>
        List<DataGridViewRow> selecionadas()
        {
            List<DataGridViewRow> linhas = new List<DataGridViewRow>();
            foreach (DataGridViewRow linha in dgvVendas.Rows)
            {
                object valor = linha.Cells["colSelecionar"].Value;
                if (valor != null && Convert.ToBoolean(valor))
                    linhas.Add(linha);
            }
            return linhas;
        }

        /// <summary>
        /// Sums the displayed totals of the ticked rows. Two ticked sales of "100,00" and
        /// "1.250,50" give "Total: R$ 1.350,50" next to the grid row count.
        /// </summary>
        void atualizaTotal()
        {
            decimal total = 0;
            List<DataGridViewRow> linhas = selecionadas();
            foreach (DataGridViewRow linha in linhas)
                total += decimal.Parse(Convert.ToString(linha.Cells["colTotal"].Value), NumberStyles.Number, ptBR);
            lblTotal.Text = "Vendas: " + dgvVendas.Rows.Count + "   Selecionadas: " + linhas.Count + "   Total: R$ " + total.ToString("N2", ptBR);
        }

        /// <summary>
        /// Validates the selection, the client and the items before anything is written; every
        /// failed check shows a message and returns without touching the database.
        /// </summary>
        private void btnCriarNFe_Click(object sender, EventArgs e)
        {
            // Commits a checkbox still in edit mode so the last click is included in selecionadas.
            dgvVendas.EndEdit();
            List<DataGridViewRow> linhas = selecionadas();

            if (linhas.Count == 0)
            {
                MessageBox.Show("Marque as vendas da nota!", "NF-e", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Uma NF-e tem um só destinatário.
            string codigoCliente = Convert.ToString(linhas[0].Cells["colCodCliente"].Value);
            foreach (DataGridViewRow linha in linhas)
            {
                if (Convert.ToString(linha.Cells["colCodCliente"].Value) != codigoCliente)
                {
                    MessageBox.Show("As vendas escolhidas devem ser do mesmo cliente!", "NF-e", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            // An empty or zero client code marks a sale with no registered client, which cannot be
            // a note recipient.
            if (codigoCliente == "" || codigoCliente == "0")
            {
                MessageBox.Show("Venda sem cliente cadastrado não pode gerar NF-e!", "NF-e", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            DataTable clientes = SelecaoRegistro.Consultar("SELECT c.Nome, c.Cpf, c.RG, c.ContribuinteICMS, c.Endereco, c.NumeroEndereco, c.Bairro, c.NomeCidade, c.UF, c.CEP, c.Email, " +
                "ISNULL(ci.IBGE, '') IBGE, ISNULL(c.FisicaJuridica, 'F') FisicaJuridica, c.CodTipoContribuinte, c.NomeTipoContribuinte FROM Cliente c " +
                "LEFT JOIN Cidade ci ON ci.Codigo = c.CodCidade WHERE c.Codigo = @Codigo", "@Codigo", codigoCliente);
            if (clientes.Rows.Count == 0)
            {
                MessageBox.Show("Cliente não encontrado!", "NF-e", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            DataRow cliente = clientes.Rows[0];
            // CPF/CNPJ, UF and contribuinte type are required. UF and contribuinte type also key
            // the TributacaoD join below, so without them no item could match a tax rule.
            if (cliente["Cpf"].ToString().Trim() == "" || cliente["UF"].ToString().Trim() == "" || cliente["CodTipoContribuinte"] == DBNull.Value)
            {
                MessageBox.Show("Complete o cadastro do cliente (CPF/CNPJ, cidade/UF e tipo de contribuinte) antes de criar a NF-e!", "NF-e", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            DataTable empresas = SelecaoRegistro.Consultar("SELECT ISNULL(SerieNFe, 1) SerieNFe, Estado FROM Empresa WHERE Codigo = @Codigo", "@Codigo", parametros.CodEmpresa);
            // If the company row is missing, the UF stays empty, which makes the operation count
            // as internal later, and the series falls back to 1.
            string ufEmpresa = empresas.Rows.Count > 0 ? empresas.Rows[0]["Estado"].ToString() : "";
            int serie = empresas.Rows.Count > 0 ? Convert.ToInt32(empresas.Rows[0]["SerieNFe"]) : 1;

            DataTable tipos = SelecaoRegistro.Consultar("SELECT Descricao FROM TipoNotaFiscal WHERE Codigo = 1");
            // The description of note type 1 is copied into the header, with "VENDA" used when
            // that type is not registered.
            string nomeTipoNota = tipos.Rows.Count > 0 ? tipos.Rows[0]["Descricao"].ToString() : "VENDA";

            // Itens das vendas com a regra de tributação do produto para a UF e o tipo de
            // contribuinte do cliente, em nota de venda (tipo 1).
            List<object> parametrosItens = new List<object> { "@CodEmp", parametros.CodEmpresa, "@UF", cliente["UF"].ToString(), "@CodTipoContribuinte", cliente["CodTipoContribuinte"] };
            // Builds one parameter per sale (@v0, @v1, ...) for the IN list. parametrosItens holds
            // name and value pairs in sequence after the three fixed ones.
            List<string> nomes = new List<string>();
            List<string> vendas = new List<string>();
            for (int i = 0; i < linhas.Count; i++)
            {
                nomes.Add("@v" + i);
                vendas.Add(Convert.ToString(linhas[i].Cells["colVenda"].Value));
                parametrosItens.Add("@v" + i);
                parametrosItens.Add(vendas[i]);
            }

            // LEFT JOIN keeps items whose product has no rule for this UF, contribuinte type and
            // company; those rows come back with a null CFOP and are caught below. Items come
            // ordered by sale, then by item.
            DataTable itens = SelecaoRegistro.Consultar("SELECT d.CodProduto, d.NomeProduto, ISNULL(d.Unidade, p.Unidade) Unidade, ISNULL(d.Quantidade, 0) Quantidade, " +
                "ISNULL(d.PrecoVenda, 0) PrecoVenda, ISNULL(d.PrecoTotal, 0) PrecoTotal, ISNULL(d.DescontoTotal, 0) DescontoTotal, d.CodigoVendaC, p.NCM, p.CEST, p.CSTPISCOFINS, p.EAN, " +
                "b.CFOP, b.CSOSN, ISNULL(b.ICMS, 0) ICMS, ISNULL(b.RedICMS, 0) RedICMS, ISNULL(b.ICMSST, 0) ICMSST, ISNULL(b.RedICMSST, 0) RedICMSST, ISNULL(b.IVA, 0) IVA, " +
                "ISNULL(b.IPI, 0) IPI, b.CSTIPI, cf.Descricao DescricaoCFOP, ISNULL((SELECT MAX(n.AliqEstIBPTax) FROM NCM n WHERE n.NCM = p.NCM), 0) AliqEstIBPTax, " +
                "ISNULL((SELECT MAX(n.AliqNacIBPTax) FROM NCM n WHERE n.NCM = p.NCM), 0) AliqNacIBPTax FROM VendaD d INNER JOIN Produto p ON p.Codigo = d.CodProduto " +
                "LEFT JOIN TributacaoD b ON b.CodTributacaoC = p.CodTributacao AND b.CodEmp = @CodEmp AND b.UF = @UF AND b.CodTipoNotaFiscal = 1 AND b.CodTipoContribuinte = @CodTipoContribuinte " +
                "LEFT JOIN CFOP cf ON cf.CFOP = b.CFOP WHERE d.CodigoVendaC IN (" + string.Join(", ", nomes) + ") ORDER BY d.CodigoVendaC, d.Iten", parametrosItens.ToArray());

            if (itens.Rows.Count == 0)
            {
                MessageBox.Show("As vendas escolhidas não têm itens!", "NF-e", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string semRegra = "";
            foreach (DataRow item in itens.Rows)
            {
                // An item counts as having no rule when its CFOP is null or empty; the list of
                // those products feeds the question below.
                if (item["CFOP"] == DBNull.Value || item["CFOP"].ToString() == "")
                    semRegra += "\n" + item["CodProduto"] + " - " + item["NomeProduto"];
            }
            // The default button is No, so pressing Enter on the warning cancels. Only an explicit
            // Yes creates a note with incomplete taxation.
            if (semRegra != "" && MessageBox.Show("Produtos sem tributação para a UF " + cliente["UF"] + " e o tipo de contribuinte do cliente:" + semRegra +
                "\n\nCriar a nota assim mesmo e completar na emissão?", "NF-e", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;

            // Note totals come from the items, not from the sales' own totals. Items worth 500,00
            // with 20,00 of discount give TotalProdutos 500,00 and TotalNota 480,00.
            decimal totalProdutos = 0;
            decimal desconto = 0;
            decimal baseICMSNota = 0;
            decimal valorICMSNota = 0;
            foreach (DataRow item in itens.Rows)
            {
                totalProdutos += Convert.ToDecimal(item["PrecoTotal"]);
                desconto += Convert.ToDecimal(item["DescontoTotal"]);
            }

            int numero;
            // Stays null until BeginTransaction succeeds, so the catch only rolls back a
            // transaction that was actually begun and not yet committed.
            SqlTransaction transacao = null;
            try
            {
                conn.desconectar();
                SqlConnection conexao = conn.conectar();
                transacao = conexao.BeginTransaction();
                comando.Connection = conexao;
                // The command must be enlisted in the open transaction; ADO.NET refuses to run a
                // command on a connection with a pending transaction otherwise.
                comando.Transaction = transacao;

                // Próximo número: o maior entre Empresa.ProximaNFE e a última NF-e mais um.
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
                // Picks the larger of the company counter and the last NF-e plus one. ProximaNFE
                // 120 with max 118 gives 120; ProximaNFE 100 with max 118 gives 119. A null
                // counter counts as 1 and no notes as 0.
                comando.CommandText = "SELECT CASE WHEN ISNULL(e.ProximaNFE, 1) > ISNULL(n.Maximo, 0) THEN ISNULL(e.ProximaNFE, 1) ELSE ISNULL(n.Maximo, 0) + 1 END " +
                    "FROM Empresa e CROSS JOIN (SELECT MAX(NumeroNota) Maximo FROM NotaFiscalC WHERE CodEmp = @CodEmp AND ModeloNota = 'NFE') n WHERE e.Codigo = @CodEmp";
                numero = Convert.ToInt32(comando.ExecuteScalar());

                // Parameters are not cleared here, so the @CodEmp added for the select is reused
                // by the UPDATE. The counter becomes one past the number just taken.
                comando.Parameters.AddWithValue("@Proxima", numero + 1);
                comando.CommandText = "UPDATE Empresa SET ProximaNFE = @Proxima WHERE Codigo = @CodEmp";
                comando.ExecuteNonQuery();

                // Same UF as the company, or an unknown company UF, gives destination 1
                // (internal); any other UF gives 2 (interstate).
                bool interna = ufEmpresa == "" || ufEmpresa == cliente["UF"].ToString();

                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@NumeroNota", numero);
                comando.Parameters.AddWithValue("@Serie", serie);
                comando.Parameters.AddWithValue("@CodCliente", codigoCliente);
                comando.Parameters.AddWithValue("@NomeCliente", cliente["Nome"].ToString());
                comando.Parameters.AddWithValue("@CPF", cliente["Cpf"].ToString());
                comando.Parameters.AddWithValue("@RG", cliente["RG"].ToString());
                comando.Parameters.AddWithValue("@ContribuinteICMS", cliente["ContribuinteICMS"].ToString());
                comando.Parameters.AddWithValue("@TotalProdutos", totalProdutos);
                comando.Parameters.AddWithValue("@Desconto", desconto);
                comando.Parameters.AddWithValue("@TotalNota", totalProdutos - desconto);
                comando.Parameters.AddWithValue("@DadosAdicionais", "REFERENTE À(S) VENDA(S): " + string.Join(", ", vendas));
                comando.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
                comando.Parameters.AddWithValue("@Usuario", parametros.usuario ?? "");
                comando.Parameters.AddWithValue("@NomeTipoNotaFiscal", nomeTipoNota);
                comando.Parameters.AddWithValue("@CodDestinoOperacao", interna ? 1 : 2);
                comando.Parameters.AddWithValue("@NomeDestinoOperacao", interna ? "1 - Operação Interna" : "2 - Operação Interestadual");
                comando.Parameters.AddWithValue("@Endereco", cliente["Endereco"].ToString());
                comando.Parameters.AddWithValue("@Cidade", cliente["NomeCidade"].ToString());
                comando.Parameters.AddWithValue("@Bairro", cliente["Bairro"].ToString());
                comando.Parameters.AddWithValue("@Estado", cliente["UF"].ToString());
                comando.Parameters.AddWithValue("@CodTipoContribuinte", cliente["CodTipoContribuinte"]);
                comando.Parameters.AddWithValue("@NomeTipoContribuinte", cliente["NomeTipoContribuinte"].ToString());
                comando.Parameters.AddWithValue("@NumeroEndereco", cliente["NumeroEndereco"].ToString());
                comando.Parameters.AddWithValue("@CEP", cliente["CEP"].ToString());
                comando.Parameters.AddWithValue("@Email", cliente["Email"].ToString());
                comando.Parameters.AddWithValue("@IBGE", cliente["IBGE"].ToString());
                comando.Parameters.AddWithValue("@FisicaJuridica", cliente["FisicaJuridica"].ToString());
                // The header keeps only the first sale code; every linked sale is listed in
                // DadosAdicionais instead.
                comando.Parameters.AddWithValue("@CodVendaC", vendas[0]);
                // Inserts the header as a PENDENTE NFE with zero ICMS, ST, IPI, freight and other
                // charges. SCOPE_IDENTITY returns the new Codigo that the items and the sales
                // reference.
                comando.CommandText = "INSERT INTO NotaFiscalC(NumeroNota, Serie, ModeloNota, Status, CodCliente, NomeCliente, CPF, RG, ContribuinteICMS, Finalidade, TotalProdutos, Desconto, TotalNota, " +
                    "BaseICMS, ValorICMS, BaseICMSST, ValorICMSST, ValorIPI, TotalIPIDevolvido, OutrasDespesas, ValorFrete, DadosAdicionais, CodEmp, DataHora, Usuario, CodTipoNotaFiscal, NomeTipoNotaFiscal, " +
                    "CodDestinoOperacao, NomeDestinoOperacao, NaturezaOperacao, Endereco, Cidade, Bairro, Estado, CodTipoContribuinte, NomeTipoContribuinte, NumeroEndereco, CEP, Email, IBGE, " +
                    "FisicaJuridica, DataHoraEmissao, DataHoraSaida, DataEmissao, ClienteFornecedor, EntradaSaida, CodVendaC) VALUES (@NumeroNota, @Serie, 'NFE', 'PENDENTE', @CodCliente, " +
                    "@NomeCliente, @CPF, @RG, @ContribuinteICMS, 'NORMAL', @TotalProdutos, @Desconto, @TotalNota, 0, 0, 0, 0, 0, 0, 0, 0, @DadosAdicionais, @CodEmp, getdate(), @Usuario, 1, " +
                    "@NomeTipoNotaFiscal, @CodDestinoOperacao, @NomeDestinoOperacao, 'VENDA', @Endereco, @Cidade, @Bairro, @Estado, @CodTipoContribuinte, @NomeTipoContribuinte, " +
                    "@NumeroEndereco, @CEP, @Email, @IBGE, @FisicaJuridica, getdate(), getdate(), getdate(), 'C', 'S', @CodVendaC); SELECT CAST(SCOPE_IDENTITY() AS int);";
                // The note number is already taken at this point, so a later failure rolls back
                // both the header and the counter update together.
                int codigoNota = Convert.ToInt32(comando.ExecuteScalar());

                foreach (DataRow item in itens.Rows)
                {
                    decimal precoTotal = Convert.ToDecimal(item["PrecoTotal"]);
                    decimal aliquotaICMS = Convert.ToDecimal(item["ICMS"]);
                    // The base is the item total reduced by RedICMS, only when there is an ICMS
                    // rate. For 200,00 with 10% reduction the base is 180,00, and at 18% the ICMS
                    // is 32,40. A zero rate gives base 0 and value 0.
                    decimal baseICMS = aliquotaICMS > 0 ? Math.Round(precoTotal * (1 - Convert.ToDecimal(item["RedICMS"]) / 100), 2) : 0;
                    decimal valorICMS = Math.Round(baseICMS * aliquotaICMS / 100, 2);
                    // Item amounts are rounded before being summed, so the header totals equal the
                    // sum of the item rows exactly.
                    baseICMSNota += baseICMS;
                    valorICMSNota += valorICMS;

                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@CodNotaFiscalC", codigoNota);
                    comando.Parameters.AddWithValue("@NumeroNota", numero);
                    comando.Parameters.AddWithValue("@CodProduto", item["CodProduto"]);
                    comando.Parameters.AddWithValue("@NomeProduto", item["NomeProduto"].ToString());
                    comando.Parameters.AddWithValue("@Quantidade", Convert.ToDecimal(item["Quantidade"]));
                    comando.Parameters.AddWithValue("@PrecoUnitario", Convert.ToDecimal(item["PrecoVenda"]));
                    comando.Parameters.AddWithValue("@PrecoTotal", precoTotal);
                    comando.Parameters.AddWithValue("@CSOSN", item["CSOSN"].ToString());
                    comando.Parameters.AddWithValue("@ICMS", aliquotaICMS);
                    comando.Parameters.AddWithValue("@ICMSST", Convert.ToDecimal(item["ICMSST"]));
                    comando.Parameters.AddWithValue("@CSTPisCofins", item["CSTPISCOFINS"].ToString());
                    comando.Parameters.AddWithValue("@IPI", Convert.ToDecimal(item["IPI"]));
                    comando.Parameters.AddWithValue("@NCM", item["NCM"].ToString());
                    comando.Parameters.AddWithValue("@CFOP", item["CFOP"].ToString());
                    comando.Parameters.AddWithValue("@DescricaoCFOP", item["DescricaoCFOP"].ToString());
                    comando.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
                    comando.Parameters.AddWithValue("@Unidade", item["Unidade"].ToString());
                    comando.Parameters.AddWithValue("@RedICMS", Convert.ToDecimal(item["RedICMS"]));
                    comando.Parameters.AddWithValue("@RedICMSST", Convert.ToDecimal(item["RedICMSST"]));
                    comando.Parameters.AddWithValue("@IVA", Convert.ToDecimal(item["IVA"]));
                    comando.Parameters.AddWithValue("@CSTIPI", item["CSTIPI"].ToString());
                    comando.Parameters.AddWithValue("@BaseICMS", baseICMS);
                    comando.Parameters.AddWithValue("@ValorICMS", valorICMS);
                    comando.Parameters.AddWithValue("@CEST", item["CEST"].ToString());
                    comando.Parameters.AddWithValue("@EAN", item["EAN"].ToString());
                    comando.Parameters.AddWithValue("@CodVendaC", item["CodigoVendaC"]);
                    // Tributos aproximados (IBPT) do item, como a emissão de NF-e os calcula.
                    comando.Parameters.AddWithValue("@ImpEstUn", Convert.ToDecimal(item["AliqEstIBPTax"]) * precoTotal / 100);
                    // These values are not rounded. An estimated rate of 18,5 on 200,00 gives
                    // 37,00, and a national rate of 13,45 gives 26,90.
                    comando.Parameters.AddWithValue("@ImpNaciUN", Convert.ToDecimal(item["AliqNacIBPTax"]) * precoTotal / 100);
                    // ST values and returned IPI go in as zero; the rate fields from the rule are
                    // stored so the emission screen can complete the tax data.
                    comando.CommandText = "INSERT INTO NotaFiscalD(CodNotaFiscalC, NumeroNota, CodProduto, NomeProduto, Quantidade, PrecoUnitario, PrecoTotal, CSOSN, ICMS, ICMSST, CSTPisCofins, " +
                        "IPI, NCM, CFOP, DescricaoCFOP, CodEmp, Unidade, RedICMS, RedICMSST, IVA, CSTIPI, BaseICMS, ValorICMS, BaseICMSST, ValorICMSST, CEST, EAN, CodVendaC, ImpEstUn, ImpNaciUN, PercIPIDevolvido, ValorIPIDevolvido) " +
                        "VALUES (@CodNotaFiscalC, @NumeroNota, @CodProduto, @NomeProduto, @Quantidade, @PrecoUnitario, @PrecoTotal, @CSOSN, @ICMS, @ICMSST, @CSTPisCofins, " +
                        "@IPI, @NCM, @CFOP, @DescricaoCFOP, @CodEmp, @Unidade, @RedICMS, @RedICMSST, @IVA, @CSTIPI, @BaseICMS, @ValorICMS, 0, 0, @CEST, @EAN, @CodVendaC, @ImpEstUn, @ImpNaciUN, 0, 0)";
                    comando.ExecuteNonQuery();
                }

                // Header ICMS totals can only be written once every item has been processed, which
                // is why the header was inserted with zeros.
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@BaseICMS", baseICMSNota);
                comando.Parameters.AddWithValue("@ValorICMS", valorICMSNota);
                comando.Parameters.AddWithValue("@Codigo", codigoNota);
                comando.CommandText = "UPDATE NotaFiscalC SET BaseICMS = @BaseICMS, ValorICMS = @ValorICMS WHERE Codigo = @Codigo";
                comando.ExecuteNonQuery();

                // Setting CodNotaFiscalC on each sale is what keeps it out of later searches,
                // since buscaVendas requires that column to be null or 0.
                foreach (string venda in vendas)
                {
                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@CodNotaFiscalC", codigoNota);
                    comando.Parameters.AddWithValue("@Codigo", venda);
                    comando.CommandText = "UPDATE VendaC SET CodNotaFiscalC = @CodNotaFiscalC WHERE Codigo = @Codigo";
                    comando.ExecuteNonQuery();
                }

                // The number, header, items and sale links become visible together; any exception
                // before this line undoes all of them.
                transacao.Commit();
                transacao = null;
            }
            catch (Exception erro)
            {
                if (transacao != null)
                    transacao.Rollback();
                MessageBox.Show("Erro ao criar a NF-e: " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Detaches the finished transaction from the shared command so a later use does
                // not carry it, on both the success and the failure paths.
                comando.Transaction = null;
                conn.desconectar();
            }

            // Logged after the commit, outside the transaction, so it only runs for a note that
            // was actually saved.
            Variaveis.InsereLog log = new Variaveis.InsereLog();
            log.insereLog(cliente["Nome"].ToString(), "NOTAFISCALC", "INSERT", "NF-E " + numero + " CRIADA DAS VENDAS " + string.Join(", ", vendas));

            // The silent refresh drops the sales just linked from the grid and resets the footer.
            buscaVendas(false);

            MessageBox.Show("NF-e " + numero + " criada como pendente. Confira e envie na emissão de NF-e.", "NF-e", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // A conferência, a assinatura e o envio ficam com a tela de emissão de NF-e, que se fecha
            // no Load (com o seu aviso) quando a empresa não emite NF-e.
            EmissaoNFE emissao = new EmissaoNFE(numero.ToString());
            // When the emission form closes itself during Load, Show raises
            // ObjectDisposedException. It is swallowed, and the note simply stays pending for
            // later emission.
            try
            {
                emissao.Show();
            }
            catch (ObjectDisposedException)
            {
            }
        }
    }
}
