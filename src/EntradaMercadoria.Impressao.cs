/*
 * Code behind the goods-entry form. It parses numbers in the Brazilian format and rounds them to
 * two places, pushes a new cost onto component and breakdown products, and posts stock rows for a
 * breakdown. It also writes one payable per payment form, loads a saved entry into the product
 * grid, prints that grid to a landscape A4 PDF, and switches the form between editable and
 * read-only. The database helpers take the caller's connection and transaction and tag the session
 * with ContextoEntrada before their cost updates. BuscaEntrada fills dgvProduto in a fixed column
 * order, and imprimirEntrada reads those columns back by index, so the two must change together.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Principal.Classes;

namespace Principal
{
    public partial class EntradaMercadoria : Form
    {
        /// <summary>
        /// Returns 0 for null, DBNull, empty or whitespace-only input. Boxed numeric types are
        /// converted directly. Anything else is turned into text and parsed with pt-BR rules, which
        /// allow '.' as the thousands separator and ',' as the decimal separator, so "1.234,56"
        /// gives 1234.56. Bad text throws FormatException, and a value beyond decimal's range
        /// throws OverflowException.
        /// </summary>
        private decimal NumeroEntrada(object valor)
        {
            if (valor == null || valor == DBNull.Value || string.IsNullOrWhiteSpace(Convert.ToString(valor)))
                return 0;

            // Only these seven types skip text parsing. Other numeric types, such as uint, still
            // go through the pt-BR string path below.
            if (valor is decimal || valor is double || valor is float || valor is int || valor is long || valor is short || valor is byte)
                return Convert.ToDecimal(valor, CultureInfo.InvariantCulture);

            return decimal.Parse(Convert.ToString(valor), NumberStyles.Number, CultureInfo.GetCultureInfo("pt-BR"));
        }

        /// <summary>
        /// Same conversion as the single-argument overload, but a format or overflow failure is
        /// rethrown as a FormatException that names the field and shows the offending value. The
        /// original exception is kept as the inner exception.
        /// </summary>
        private decimal NumeroEntrada(object valor, string campo, bool vazioComoZero = false)
        {
            try
            {
                return NumeroEntrada(valor);
            }
            catch (Exception erro) when (erro is FormatException || erro is OverflowException)
            {
                // The value is wrapped in brackets so that leading or trailing spaces show up in
                // the message.
                string recebido = valor == null ? "<null>" : (valor == DBNull.Value ? "<DBNull>" : (string.IsNullOrWhiteSpace(Convert.ToString(valor)) ? "<vazio>" : "[" + Convert.ToString(valor) + "]"));
                throw new FormatException("Valor numérico inválido no campo " + campo + ". Valor recebido: " + recebido + ". Esperado: número no formato brasileiro, por exemplo 1.234,56.", erro);
            }
        }

        /// <summary>
        /// Rounds to two decimals by formatting with "N2" in pt-BR and parsing the text back. For
        /// example, 1234.5678 formats as "1.234,57" and parses to 1234.57. The thousands separator
        /// that "N2" inserts is accepted by the parse because NumberStyles.Number allows it.
        /// </summary>
        private decimal DuasCasasEntrada(decimal valor)
        {
            return decimal.Parse(valor.ToString("N2", CultureInfo.GetCultureInfo("pt-BR")), NumberStyles.Number, CultureInfo.GetCultureInfo("pt-BR"));
        }

        /// <summary>
        /// Stores "user|origin" in the session's CONTEXT_INFO, so later statements on the same
        /// connection can read it through CONTEXT_INFO(). The text goes through a VarChar(128)
        /// parameter and is converted to varbinary(128), which matches the 128-byte limit of
        /// CONTEXT_INFO.
        /// </summary>
        private void ContextoEntrada(SqlConnection cn, SqlTransaction transacao, string origem)
        {
            using (SqlCommand ctx = ComandoEntrada(cn, transacao, @"
declare @bin varbinary(128);
set @bin = convert(varbinary(128), @contexto);
set CONTEXT_INFO @bin;"))
            {
                // The origin tells callers apart. For example, "<user>|COMPONENTES" is written
                // before component cost updates and "<user>|DESMEMBRAMENTO" before breakdown cost
                // updates.
                ctx.Parameters.Add("@contexto", SqlDbType.VarChar, 128).Value = parametros.usuario + "|" + origem;
                ctx.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Reads the ProdutoComponentes rows whose CodProdutoBase equals the given code. For each
        /// row it writes custoAtual × Quantidade, rounded to two places, as PrecoCusto in
        /// ProdutoPreco for the current company. For example, custoAtual 10.00 and Quantidade 2.5
        /// give 25.00. The row's CodProdutoBase is used as the target, and it is the same code that
        /// was passed in.
        /// </summary>
        private void AtualizaComponentesEntrada(SqlConnection cn, SqlTransaction transacao, string codigoProdutoBase, decimal custoAtual)
        {
            DataTable dtC = ConsultaEntrada(cn, transacao, "select CodProdutoBase, Quantidade from ProdutoComponentes where CodProdutoBase = @Base",
                "@Base", codigoProdutoBase);
            foreach (DataRow componente in dtC.Rows)
            {
                decimal custoFinal = DuasCasasEntrada(custoAtual * NumeroEntrada(componente["Quantidade"]));
                // CONTEXT_INFO is set again before every update, so each statement carries the
                // COMPONENTES origin.
                ContextoEntrada(cn, transacao, "COMPONENTES");
                ExecutaEntrada(cn, transacao, "update ProdutoPreco set PrecoCusto = @Custo where CodProduto = @Produto and CodEmp = @Empresa",
                    "@Custo", custoFinal, "@Produto", componente["CodProdutoBase"], "@Empresa", parametros.CodEmpresa);
            }
        }

        /// <summary>
        /// Returns the code of the active (Inativo = 'N') breakdown header for the product, or the
        /// string "0" when there is none. If several rows match, ExecuteScalar returns the first
        /// row's code.
        /// </summary>
        private string CodigoDesmembramentoEntrada(SqlConnection cn, SqlTransaction transacao, string produto)
        {
            using (SqlCommand cmd = ComandoEntrada(cn, transacao, "select Codigo from DesmembramentoC where CodProduto = @Produto and Inativo = 'N'",
                "@Produto", produto))
            {
                object valor = cmd.ExecuteScalar();
                return valor == null || valor == DBNull.Value ? "0" : valor.ToString();
            }
        }

        /// <summary>
        /// Two modes over the breakdown's item lines. With atualizarCusto set, valorEntrada is a
        /// cost and each item's cost is valorEntrada × PercentualCusto / 100: 100.00 at 35% gives
        /// 35.00. Otherwise valorEntrada is a quantity, and each item gets an 'E' stock row of
        /// valorEntrada × PercentualEstoque / 100 rounded to two places: 50 at 12.5% gives 6.25.
        /// The stock rows are tagged with the form's codigoentrada.
        /// </summary>
        private void AtualizaDesmembramentoEntrada(SqlConnection cn, SqlTransaction transacao, string codigoDesmembramentoC, decimal valorEntrada, bool atualizarCusto)
        {
            DataTable dt = ConsultaEntrada(cn, transacao, @"
select CodProduto, PercentualEstoque, PercentualDesossa, PercentualCusto, PercentualPerdas
from DesmembramentoD where CodDesmembramentoC = @Codigo",
                "@Codigo", codigoDesmembramentoC);
            foreach (DataRow item in dt.Rows)
            {
                // Percentages go through NumeroEntrada, so a NULL column reads as 0.
                decimal percEstoque = NumeroEntrada(item["PercentualEstoque"]);
                decimal percDesossa = NumeroEntrada(item["PercentualDesossa"]);
                decimal percCusto = NumeroEntrada(item["PercentualCusto"]);
                decimal percPerdas = NumeroEntrada(item["PercentualPerdas"]);

                if (atualizarCusto)
                {
                    decimal custoItem = valorEntrada * percCusto / 100;
                    // The test uses the unrounded cost and rounding happens only when writing. A
                    // result such as 0.004 passes the test but is stored as 0.00, and a zero or
                    // negative cost leaves the item's price untouched.
                    if (custoItem > 0)
                    {
                        ContextoEntrada(cn, transacao, "DESMEMBRAMENTO");
                        ExecutaEntrada(cn, transacao, "update ProdutoPreco set PrecoCusto = @Custo where CodProduto = @Produto and CodEmp = @Empresa",
                            "@Custo", DuasCasasEntrada(custoItem), "@Produto", item["CodProduto"], "@Empresa", parametros.CodEmpresa);
                    }
                }
                else
                {
                    decimal qtdItem = DuasCasasEntrada(valorEntrada * percEstoque / 100);
                    // Data and DataHora both come from the server clock via getdate(), Venda is
                    // written as an empty string, and the observation records which breakdown
                    // header produced the row.
                    ExecutaEntrada(cn, transacao, @"
insert into Estoque
(CodProduto, TipoMovimento, Quantidade, Entrada, Venda, CodEmp, Data, Observacao, DataHora, Usuario)
values (@Produto, 'E', @Quantidade, @Entrada, '', @Empresa, getdate(), @Observacao, getdate(), @Usuario)",
                        "@Produto", item["CodProduto"], "@Quantidade", qtdItem, "@Entrada", codigoentrada, "@Empresa", parametros.CodEmpresa,
                        "@Observacao", "ENTRADA DESMEMBRAMENTO: " + codigoDesmembramentoC, "@Usuario", parametros.usuario);
                }
            }
        }

        /// <summary>
        /// Inserts one ContaPagar row for each entry in formasPagamento, returning at once when the
        /// list is empty. No transaction is passed, so rows already written stay in place if a
        /// later iteration throws. compensacoes is read by the same index as formasPagamento, but
        /// only for payment forms that have a bank account code.
        /// </summary>
        private void GravaFinanceiroEntradaSeparado(DateTime dataEntrada, List<string> compensacoes)
        {
            if (formasPagamento.Count == 0) return;
            try
            {
                for (int i = 0; i < formasPagamento.Count; i++)
                {
                    // A connection is requested from AbreConexaoEntrada on each iteration.
                    SqlConnection connFinanceiro = AbreConexaoEntrada();
                    decimal valor = NumeroEntrada(formasPagamento[i].valorparcela);
                    // The due date, and the payment date below, are parsed with DateTime.Parse
                    // under the current culture, and the time part is dropped.
                    DateTime vencimento = DateTime.Parse(formasPagamento[i].datavencimento).Date;
                    object pagamento = DBNull.Value;
                    object valorPago = DBNull.Value;
                    // A payment form with a payment date is recorded as fully paid, with ValorPago
                    // equal to the installment value. Without a date, both columns stay NULL.
                    if (!string.IsNullOrEmpty(formasPagamento[i].dataPagamento))
                    {
                        pagamento = DateTime.Parse(formasPagamento[i].dataPagamento).Date;
                        valorPago = valor;
                    }

                    int codigo;
                    using (SqlCommand cmd = ComandoEntrada(connFinanceiro, null, @"
insert into ContaPagar
(DataMovimento, DataVencimento, CodFornecedor, NomeFornecedor, Valor, Parcela,
 TotalParcela, Observacao, CodEmp, CodigoEntradaC, CodPlanoContas, CodCentroCusto,
 Documento, DataPagamento, ValorPago, Cheque)
values
(@Movimento, @Vencimento, @Fornecedor, @Nome, @Valor, @Parcela, @TotalParcela,
 @Observacao, @Empresa, @Entrada, @Plano, @Centro, @Documento, @Pagamento, @Pago, @Cheque);
select cast(SCOPE_IDENTITY() as int);",
                        "@Movimento", dataEntrada, "@Vencimento", vencimento, "@Fornecedor", txbCodFornecedor.Text,
                        "@Nome", txbFornecedor.Text, "@Valor", valor, "@Parcela", formasPagamento[i].parcela,
                        "@TotalParcela", formasPagamento[i].totalparcela, "@Observacao", formasPagamento[i].observacao,
                        "@Empresa", parametros.CodEmpresa, "@Entrada", codigoentrada, "@Plano", formasPagamento[i].planofocntas,
                        "@Centro", formasPagamento[i].centrocusto, "@Documento", formasPagamento[i].documento,
                        "@Cheque", formasPagamento[i].cheque))
                    {
                        // These two parameters are added here with explicit SqlDbTypes because
                        // their value may be DBNull, which carries no type of its own.
                        cmd.Parameters.Add("@Pagamento", SqlDbType.DateTime).Value = pagamento;
                        SqlParameter pParam = cmd.Parameters.Add("@Pago", SqlDbType.Decimal);
                        pParam.Value = valorPago;
                        // The batch ends with SELECT SCOPE_IDENTITY(), so the scalar result is the
                        // identity created by this insert. That number is then used to link the
                        // bank account and the bank movement.
                        object retorno = cmd.ExecuteScalar();
                        if (retorno == null || retorno == DBNull.Value)
                            throw new InvalidOperationException("Não foi possível obter o código da conta a pagar.");
                        codigo = Convert.ToInt32(retorno);
                    }

                    if (!string.IsNullOrEmpty(formasPagamento[i].codConta))
                    {
                        // Payment forms with a bank account also need dataPagamento filled in,
                        // because the payment date is parsed below without a check, and an empty
                        // string makes DateTime.Parse throw.
                        string nomeConta = campo.buscaCampoTabela("Descricao", "ContaBancaria", formasPagamento[i].codConta);
                        connFinanceiro = AbreConexaoEntrada();
                        ExecutaEntrada(connFinanceiro, null, "update ContaPagar set CodConta = @Conta, NomeConta = @Nome where Codigo = @Codigo",
                            "@Conta", formasPagamento[i].codConta, "@Nome", nomeConta, "@Codigo", codigo);

                        // Both dates are passed to MovimentacaoBancaria as yyyyMMdd text. The
                        // payment date fills two of the arguments, and the amount is sent with
                        // InvariantCulture so that '.' is the decimal separator.
                        string movimento = dataEntrada.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                        string pagamentoMes = DateTime.Parse(formasPagamento[i].dataPagamento).ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                        MovimentacaoBancaria mv = new MovimentacaoBancaria();
                        mv.insereMovimentacaoBancaria(formasPagamento[i].codConta, txbFornecedor.Text, codigo.ToString(), "2", "D",
                            movimento, pagamentoMes, compensacoes[i], "N", pagamentoMes, valor.ToString(CultureInfo.InvariantCulture),
                            txbCodFornecedor.Text, formasPagamento[i].planofocntas, "S", "", "", "", "");
                    }
                }
            }
            finally
            {
                // The form's shared conn is disconnected whether the loop finishes or throws.
                conn.desconectar();
            }
        }

        /// <summary>
        /// Writes C:\ObvaNo\EntradaMercadoria.pdf, replacing any earlier file, and opens it. The
        /// PDF has a header block and a ten-column table built from every dgvProduto row, followed
        /// by a bold totals row. Any exception, including a failed cell parse, is caught and
        /// reported with the same message about the PDF being open.
        /// </summary>
        private void imprimirEntrada()
        {
            if (dgvProduto.Rows.Count <= 0)
            {
                MessageBox.Show("Sem dados para impressão!");
                return;
            }
            try
            {
                // When the entry date is blank, txbDataAtual is shown instead. Likewise, an empty
                // txbCodigoEntrada falls back to txbCodigo.
                string text = txbDataEntrada.Text;
                if (text == "")
                {
                    text = txbDataAtual.Text;
                }

                string text2 = txbCodigoEntrada.Text;
                if (text2 == "")
                {
                    text2 = txbCodigo.Text;
                }

                int num = 1;
                int num2 = 1;
                // Rows past 49 each add pages at 29 rows per page, rounded up. For example, 80
                // rows give 1 + ceil(31 / 29) = 3. num is the value handed to EventosDePagina.
                if (num2 > 49)
                {
                    num += (int)Math.Ceiling((float)(num2 - 49) / 29f);
                }

                // Each of the four margins is 8 × 2.8571427 ≈ 22.86 points, on an A4 page rotated
                // to landscape.
                float num3 = 2.8571427f;
                Document document = new Document(PageSize.A4.Rotate(), 8f * num3, 8f * num3, 8f * num3, 8f * num3);
                string filename = "EntradaMercadoria.pdf";
                // FileMode.Create overwrites the file. It fails if another program holds the PDF
                // open, which sends control to the catch below.
                FileStream os = new FileStream("C:\\ObvaNo\\" + filename, FileMode.Create);
                PdfWriter writer = PdfWriter.GetInstance(document, os);
                writer.PageEvent = new EventosDePagina(num);
                document.Open();
                // In iTextSharp, a style of 0 is normal weight and an Alignment of 0 is left.
                Font font = new Font(fonteBase, 17f, 0, BaseColor.Black);
                Paragraph paragraph = new Paragraph("Entrada de Mercadoria", font);
                paragraph.Alignment = 0;
                paragraph.SpacingAfter = 1f;
                document.Add(paragraph);
                Font font2 = new Font(fonteBase, 9f, 0, BaseColor.Black);
                Paragraph paragraph2 = new Paragraph("Empresa: " + parametros.empresa + "\nCódigo Entrada: " + text2 + "                          Número Nota: " + txbNumeroNota.Text + "                                        Data Entrada: " + text + "\nFornecedor: " + txbCodFornecedor.Text + "-" + txbFornecedor.Text, font2);
                paragraph2.Alignment = 0;
                paragraph2.SpacingAfter = 4f;
                document.Add(paragraph2);
                PdfPTable pdfPTable = new PdfPTable(1);
                pdfPTable = new PdfPTable(10);
                // Relative widths that add up to 12.6. The description column gets 3 / 12.6, about
                // 24% of the table width.
                float[] widths = new float[10] { 0.6f, 3f, 1f, 1f, 1f, 1f, 1f, 1f, 1.5f, 1.5f };
                pdfPTable.SetWidths(widths);
                pdfPTable.DefaultCell.BorderWidth = 0f;
                pdfPTable.WidthPercentage = 100f;
                // An alignment of 1 centres the text and 0 aligns it left. The header uses the
                // same alignment per column as insereLinhaResumido, so headers line up with their
                // data.
                CriarCelulaTexto(pdfPTable, "CodProduto", 1, isNegrito: true, isItalico: false, 8, 15);
                CriarCelulaTexto(pdfPTable, "Produto", 0, isNegrito: true, isItalico: false, 8, 15);
                CriarCelulaTexto(pdfPTable, "Quantidade", 0, isNegrito: true, isItalico: false, 8, 15);
                CriarCelulaTexto(pdfPTable, "Custo Unitário", 1, isNegrito: true, isItalico: false, 8, 15);
                CriarCelulaTexto(pdfPTable, "Custo Total", 1, isNegrito: true, isItalico: false, 8, 15);
                CriarCelulaTexto(pdfPTable, "Preço Venda UN", 1, isNegrito: true, isItalico: false, 8, 15);
                CriarCelulaTexto(pdfPTable, "Margem", 1, isNegrito: true, isItalico: false, 8, 15);
                CriarCelulaTexto(pdfPTable, "Estoque Ant.", 1, isNegrito: true, isItalico: false, 8, 15);
                CriarCelulaTexto(pdfPTable, "Estoque Depois.", 1, isNegrito: true, isItalico: false, 8, 15);
                CriarCelulaTexto(pdfPTable, "Custo UN Anterior", 1, isNegrito: true, isItalico: false, 8, 15);
                // Running totals for the footer row: num4 sums the unit cost, num5 the total cost,
                // num6 the quantity and num7 the sale price.
                decimal num4 = default(decimal);
                decimal num5 = default(decimal);
                decimal num6 = default(decimal);
                decimal num7 = default(decimal);
                for (int i = 0; i < dgvProduto.Rows.Count; i++)
                {
                    // The indexes follow the column order that BuscaEntrada adds: 4 unit cost, 5
                    // quantity, 6 total cost, 8 new sale price, 9 margin, 10 stock after, 26
                    // previous unit cost and 27 previous stock. decimal.Parse uses the current
                    // culture, matching the "N2" and "N3" text stored in the grid. An empty or
                    // null cell throws and ends the whole print.
                    decimal num8 = decimal.Parse(dgvProduto.Rows[i].Cells[4].Value.ToString());
                    decimal num9 = decimal.Parse(dgvProduto.Rows[i].Cells[6].Value.ToString());
                    decimal num10 = decimal.Parse(dgvProduto.Rows[i].Cells[5].Value.ToString());
                    decimal num11 = decimal.Parse(dgvProduto.Rows[i].Cells[8].Value.ToString());
                    decimal num12 = decimal.Parse(dgvProduto.Rows[i].Cells[9].Value.ToString());
                    decimal num13 = decimal.Parse(dgvProduto.Rows[i].Cells[27].Value.ToString());
                    decimal num14 = decimal.Parse(dgvProduto.Rows[i].Cells[10].Value.ToString());
                    decimal num15 = decimal.Parse(dgvProduto.Rows[i].Cells[26].Value.ToString());
                    num4 += num8;
                    num5 += num9;
                    num6 += num10;
                    num7 += num11;
                    // The previous stock (cell 27) goes under "Estoque Ant." and the updated stock
                    // (cell 10) under "Estoque Depois." Quantities and stock use three decimals,
                    // money uses two.
                    insereLinhaResumido(pdfPTable, dgvProduto.Rows[i].Cells[1].Value.ToString(), dgvProduto.Rows[i].Cells[2].Value.ToString(), num10.ToString("N3"), num8.ToString("N2"), num9.ToString("N2"), num11.ToString("N2"), num12.ToString("N2"), negrito: false, num13.ToString("N3"), num14.ToString("N3"), num15.ToString("N2"));
                }

                conn.desconectar();
                // The totals row is bold and fills only the quantity, unit cost, total cost and
                // sale price columns.
                insereLinhaResumido(pdfPTable, "", "", num6.ToString("N3"), num4.ToString("N2"), num5.ToString("N2"), num7.ToString("N2"), "", negrito: true, "", "", "");
                document.Add(pdfPTable);
                document.Close();
                os.Close();
                // FileName is the PDF itself, so it opens only when shell execution is in effect
                // (the .NET Framework default) and a program is associated with .pdf.
                if (File.Exists("C:\\ObvaNo\\" + filename))
                {
                    ProcessStartInfo startInfo = new ProcessStartInfo
                    {
                        Arguments = "/c start C:\\ObvaNo\\" + filename,
                        FileName = "C:\\ObvaNo\\" + filename,
                        CreateNoWindow = true
                    };
                    Process.Start(startInfo);
                }
            }
            catch
            {
                MessageBox.Show("Verifique se o PDF já está aberto, se estiver, feche e gere novamente!");
            }
        }

        /// <summary>
        /// Adds one table row as ten cells, in the same order and alignment as the header in
        /// imprimirEntrada. negrito lets the totals row share this code.
        /// </summary>
        private void insereLinhaResumido(PdfPTable tabela, string codigoProduto, string descricao, string quantidade, string custoUnitario, string custoTotal, string precoVenda, string margem, bool negrito, string estoqueAnterior, string estoqueApos, string custoAnterior)
        {
            CriarCelulaTexto(tabela, codigoProduto, 1, negrito, isItalico: false, 8, 15);
            CriarCelulaTexto(tabela, descricao, 0, negrito, isItalico: false, 8, 15);
            CriarCelulaTexto(tabela, quantidade, 0, negrito, isItalico: false, 8, 15);
            CriarCelulaTexto(tabela, custoUnitario, 1, negrito, isItalico: false, 8, 15);
            CriarCelulaTexto(tabela, custoTotal, 1, negrito, isItalico: false, 8, 15);
            CriarCelulaTexto(tabela, precoVenda, 1, negrito, isItalico: false, 8, 15);
            CriarCelulaTexto(tabela, margem, 1, negrito, isItalico: false, 8, 15);
            CriarCelulaTexto(tabela, estoqueAnterior, 1, negrito, isItalico: false, 8, 15);
            CriarCelulaTexto(tabela, estoqueApos, 1, negrito, isItalico: false, 8, 15);
            CriarCelulaTexto(tabela, custoAnterior, 1, negrito, isItalico: false, 8, 15);
        }

        /// <summary>
        /// Adds one cell with no borders except a 1-point bottom rule, at a fixed 15-point height
        /// and vertically centred (alignment 5). Style bits follow iTextSharp: 1 is bold, 2 is
        /// italic, 3 is both.
        /// </summary>
        private static void CriarCelulaTexto(PdfPTable tabela, string texto, int alinhamentoHorz = 0, bool isNegrito = false, bool isItalico = false, int tamanhoFonte = 8, int alturaCelula = 15)
        {
            int num = 0;
            if ((isNegrito ? true : false) && (isItalico ? true : false))
            {
                num = 3;
            }
            else if (isNegrito)
            {
                num = 1;
            }
            else if (isItalico)
            {
                num = 2;
            }

            Font font = new Font(fonteBase, tamanhoFonte, num, BaseColor.Black);
            BaseColor baseColor = BaseColor.White;
            // Rows.Count counts only completed rows, so shading alternates by row. Header cells go
            // in at count 0 and stay white, the first data row's cells go in at count 1 and turn
            // light grey, and so on.
            if (tabela.Rows.Count % 2 == 1)
            {
                baseColor = new BaseColor(242, 242, 242);
            }

            PdfPCell pdfPCell = new PdfPCell(new Phrase(texto, font));
            pdfPCell.HorizontalAlignment = alinhamentoHorz;
            pdfPCell.VerticalAlignment = 5;
            pdfPCell.Border = 0;
            pdfPCell.BorderWidthBottom = 1f;
            pdfPCell.FixedHeight = alturaCelula;
            pdfPCell.PaddingBottom = 5f;
            pdfPCell.BackgroundColor = baseColor;
            tabela.AddCell(pdfPCell);
        }

        /// <summary>
        /// Loads the entry whose code is in txbCodigo. The EntradaC header goes into the form's
        /// fields, and every EntradaD line goes into dgvProduto, while qtdentrada accumulates the
        /// quantities. The form is then locked read-only and the totals are recomputed. A blank
        /// code only disconnects.
        /// </summary>
        private void BuscaEntrada()
        {
            try
            {
                if (txbCodigo.Text == "")
                {
                    conn.desconectar();
                    return;
                }

                conn.desconectar();
                try
                {
                    qtdentrada = 0m;
                    dgvProduto.Rows.Clear();
                    // SQL style 103 renders dates as dd/mm/yyyy. Style 14 is cut to 8 characters
                    // to keep hh:mi:ss. Freight, taxes, other expenses and series default to 0
                    // through isnull.
                    string commandText = "select Codigo, CodFornecedor, NomeFornecedor, convert(varchar, DataEntrada, 103) as DataEntrada, TotalEntrada, CONVERT(VARCHAR(10), DataHora, 103) + ' '  + convert(VARCHAR(8), DataHora, 14) as DataHora, Usuario, NumeroNota, ChaveXML, ProdutoConsumo, isnull(Frete,0) Frete, isnull(ICMSST,0) ICMSST, isnull(OutrasDespesas,0) OutrasDespesas, isnull(IPI,0) IPI, isnull(Serie, 0) Serie from EntradaC WHERE codigo = @Codigo";
                    SqlCommand selectCommand = new SqlCommand(commandText, conn.conectar());
                    selectCommand.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
                    conn.conectar();
                    using (IDataReader dataReader = selectCommand.ExecuteReader())
                    {
                        // The result of Read is not checked. When no row matches, the first column
                        // access throws, and the catch below handles that as "record not found".
                        dataReader.Read();
                        decimal num = decimal.Parse(dataReader["TotalEntrada"].ToString());
                        txbCodigo.Text = dataReader["Codigo"].ToString();
                        txbCodFornecedor.Text = dataReader[1].ToString();
                        txbFornecedor.Text = dataReader[2].ToString();
                        txbValorTotalVenda.Text = num.ToString("N2");
                        txbDataEntrada.Text = dataReader["DataEntrada"].ToString();
                        toolUsuariodata.Text = dataReader["Usuario"].ToString() + " " + dataReader["DataHora"].ToString();
                        txbNumeroNota.Text = dataReader["NumeroNota"].ToString();
                        txbChaveXML.Text = dataReader["ChaveXML"].ToString();
                        if (dataReader["ProdutoConsumo"].ToString() == "S")
                            lblProdutoConsumo.Visible = true;
                        else
                            lblProdutoConsumo.Visible = false;

                        decimal num2 = decimal.Parse(dataReader["Frete"].ToString());
                        decimal num3 = decimal.Parse(dataReader["ICMSST"].ToString());
                        decimal num4 = decimal.Parse(dataReader["OutrasDespesas"].ToString());
                        decimal num5 = decimal.Parse(dataReader["IPI"].ToString());
                        txbFrete.Text = num2.ToString("N2");
                        txbSubstituicao.Text = num3.ToString("N2");
                        txbOutrasDespesas.Text = num4.ToString("N2");
                        txbIPI.Text = num5.ToString("N2");
                        txbSerie.Text = dataReader["Serie"].ToString();
                    }

                    // The code box stays disabled while a saved entry is shown. limpatela enables
                    // it again.
                    txbCodigo.Enabled = false;
                }
                catch (Exception)
                {
                    // Any failure while loading the header, not only a missing row, clears the
                    // form and shows "not found".
                    dgvProduto.Rows.Clear();
                    txbCodFornecedor.Text = "";
                    txbNomeProduto.Text = "";
                    txbCodigoEntrada.Text = "";
                    txbCodProduto.Text = "";
                    txbNomeProduto.Text = "";
                    txbQuantidade.Text = "";
                    txbPrecoCusto.Text = "";
                    txbPrecoVenda.Text = "";
                    lblQntEntrada.Text = "0";
                    lblQuantidade.Text = "0";
                    txbValorTotalVenda.Text = "0,00";
                    txbCodigo.Focus();
                    txbFornecedor.Text = "";
                    txbNumeroNota.Text = "";
                    txbChaveXML.Text = "";
                    MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txbCodigo.Focus();
                    return;
                }

                // isnull turns missing numbers into 0 so that the decimal.Parse calls below do not
                // fail on NULL.
                string commandText2 = "SELECT Iten, CodProduto, NomeProduto, Unidade, isnull(PrecoCusto,0) as PrecoCusto, isnull(Quantidade,0) as Quantidade, isnull(CustoTotal,0) as CustoTotal, isnull(NovoCusto,0) as NovoCusto, isnull(NovaVenda,0) as NovaVenda, isnull(NovaMargem,0) as NovaMargem, CFOP, CST, isnull(BaseICMS,0) BaseICMS, isnull(ValorICMS,0) ValorICMS, isnull(BaseIPI, 0) BaseIPI, isnull(ValorIPI,0) ValorIPI, isnull(CustoUnitarioAnterior, 0) CustoUnitarioAnterior, isnull(EstoqueAnterior, 0) EstoqueAnterior, isnull(EstoqueAtualizado,0) EstoqueAtualizado, isnull(DescontoTotal,0) DescontoTotal, isnull(Lote,'') Lote, isnull(DataValidade,'') DataValidade, isnull(ValorICMSST,0) ValorICMSST, isnull(ValorFCP,0) ValorFCP, isnull(CustoUnitarioNota,0) CustoUnitarioNota, isnull(CodPreEntradaMercadoria,0) CodPreEntradaMercadoria  FROM EntradaD WHERE CodigoEntradaC  = @Codigo";
                SqlCommand selectCommand2 = new SqlCommand(commandText2, conn.conectar());
                selectCommand2.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
                conn.conectar();
                int num6 = 1;
                SqlDataReader sqlDataReader = selectCommand2.ExecuteReader();
                while (sqlDataReader.Read())
                {
                    decimal quantidade = decimal.Parse(sqlDataReader["Quantidade"].ToString());
                    decimal custoTotal = decimal.Parse(sqlDataReader["CustoTotal"].ToString());
                    decimal precoCusto = decimal.Parse(sqlDataReader["PrecoCusto"].ToString());
                    decimal novoCusto = decimal.Parse(sqlDataReader["NovoCusto"].ToString());
                    decimal novaVenda = decimal.Parse(sqlDataReader["NovaVenda"].ToString());
                    decimal novaMargem = decimal.Parse(sqlDataReader["NovaMargem"].ToString());
                    decimal custoUnitarioAnterior = decimal.Parse(sqlDataReader["CustoUnitarioAnterior"].ToString());
                    decimal estoqueAnterior = decimal.Parse(sqlDataReader["EstoqueAnterior"].ToString());
                    string quantidadeTexto = quantidade.ToString("N3");
                    decimal baseIcms = decimal.Parse(sqlDataReader["BaseICMS"].ToString());
                    decimal valorIcms = decimal.Parse(sqlDataReader["ValorICMS"].ToString());
                    decimal baseIpi = decimal.Parse(sqlDataReader["BaseIPI"].ToString());
                    decimal valorIpi = decimal.Parse(sqlDataReader["ValorIPI"].ToString());
                    decimal estoqueAtualizado = decimal.Parse(sqlDataReader["EstoqueAtualizado"].ToString());
                    decimal descontoTotal = decimal.Parse(sqlDataReader["DescontoTotal"].ToString());
                    decimal valorIcmsSt = decimal.Parse(sqlDataReader["ValorICMSST"].ToString());
                    decimal valorFcp = decimal.Parse(sqlDataReader["ValorFCP"].ToString());
                    decimal custoUnitarioNota = decimal.Parse(sqlDataReader["CustoUnitarioNota"].ToString());

                    // This column order is the contract that imprimirEntrada indexes into.
                    // Positions 12 and 15 are filled with empty strings.
                    dgvProduto.Rows.Add(Convert.ToInt32(sqlDataReader["Iten"]), Convert.ToInt32(sqlDataReader["CodProduto"]), sqlDataReader["NomeProduto"].ToString(), sqlDataReader["Unidade"].ToString(), precoCusto.ToString("N2"), quantidadeTexto, custoTotal.ToString("N2"), novoCusto.ToString("N2"), novaVenda.ToString("N2"), novaMargem.ToString("N2"), estoqueAtualizado.ToString("N3"), descontoTotal.ToString("N2"), "", sqlDataReader["Lote"].ToString(), sqlDataReader["DataValidade"].ToString(), "", baseIpi.ToString("N2"), valorIpi.ToString("N2"), baseIcms.ToString("N2"), valorIcms.ToString("N2"), sqlDataReader["CFOP"].ToString(), sqlDataReader["CST"].ToString(), valorIcmsSt.ToString("N2"), valorFcp.ToString("N2"), custoUnitarioNota.ToString("N2"), sqlDataReader["CodPreEntradaMercadoria"].ToString(), custoUnitarioAnterior.ToString("N2"), estoqueAnterior.ToString("N3"));
                    dgvProduto.ClearSelection();
                    qtdentrada += quantidade;
                    num6++;
                }
                conn.desconectar();
                // Locks editing so that a loaded entry cannot be saved again, then recomputes the
                // on-screen totals.
                bloqueacampos();
                atualizaTotais();
                conn.desconectar();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Leaving the code box triggers the load. An empty box only disconnects.
        /// </summary>
        private void txbCodigo_Leave(object sender, EventArgs e)
        {
            BuscaEntrada();
        }

        private void txbCodFornecedor_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Resets the form for a new entry. The item counter returns to 1, the freight, tax, IPI,
        /// expense and discount boxes get the pt-BR text "0,00", produtoconsumo becomes "N", and
        /// the entry date is set to today in the current culture's short date format.
        /// </summary>
        private void limpatela()
        {
            iten = 1;
            txbCodigo.Enabled = true;
            Text = "Entrada de Mercadoria";
            txbSerie.Text = "";
            txbFrete.Text = "0,00";
            txbSubstituicao.Text = "0,00";
            txbIPI.Text = "0,00";
            txbOutrasDespesas.Text = "0,00";
            txbDesconto.Text = "0,00";
            produtoconsumo = "N";
            txbCodigo.Text = "";
            txbPrecoCustoTotal.Text = "";
            txbChaveXML.Enabled = true;
            lblProdutoConsumo.Visible = false;
            txbBuscaProduto.Text = "";
            txbChaveXML.Text = "";
            dgvProduto.Rows.Clear();
            txbCodFornecedor.Text = "";
            txbNomeProduto.Text = "";
            txbCodigoEntrada.Text = "";
            txbCodProduto.Text = "";
            txbNomeProduto.Text = "";
            txbQuantidade.Text = "";
            txbPrecoCusto.Text = "";
            txbPrecoVenda.Text = "";
            lblQntEntrada.Text = "0";
            lblQuantidade.Text = "0";
            txbValorTotalVenda.Text = "0,00";
            txbCodigo.Focus();
            txbFornecedor.Text = "";
            txbNovoPrecoCusto.Text = "";
            txbPrecoVendaVista.Text = "";
            txbMargem.Text = "";
            txbDataEntrada.Text = DateTime.Now.ToShortDateString();
            toolUsuariodata.Text = "";
            txbNumeroNota.Text = "";
            txbNCM.Text = "";
            txbDescricaoNCM.Text = "";
            txbCodTributacao.Text = "";
            txbNomeTributacao.Text = "";
        }

        /// <summary>
        /// Puts the form in read-only mode for a loaded entry: product and fee inputs, the insert
        /// button and the save menu are disabled.
        /// </summary>
        private void bloqueacampos()
        {
            txbBuscaProduto.Enabled = false;
            txbFrete.Enabled = false;
            txbSubstituicao.Enabled = false;
            txbIPI.Enabled = false;
            txbOutrasDespesas.Enabled = false;
            txbNumeroNota.Enabled = false;
            txbChaveXML.Enabled = false;
            txbFornecedor.Enabled = false;
            txbNomeProduto.Enabled = false;
            txbQuantidade.Enabled = false;
            txbCodigo.Focus();
            btnInserir.Enabled = false;
            txbQuantidade.Enabled = false;
            txbPrecoCusto.Enabled = false;
            txbPrecoVendaVista.Enabled = false;
            salvarToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Reopens the fields and the save menu for editing, and also clears the code box.
        /// </summary>
        private void liberacampos()
        {
            txbNumeroNota.Enabled = true;
            txbChaveXML.Enabled = true;
            txbFrete.Enabled = true;
            txbSubstituicao.Enabled = true;
            txbIPI.Enabled = true;
            txbOutrasDespesas.Enabled = true;
            txbCodigo.Enabled = true;
            txbFornecedor.Enabled = true;
            txbBuscaProduto.Enabled = true;
            txbQuantidade.Enabled = true;
            txbCodigo.Focus();
            btnInserir.Enabled = true;
            txbQuantidade.Enabled = true;
            txbPrecoCusto.Enabled = true;
            txbPrecoVendaVista.Enabled = true;
            salvarToolStripMenuItem.Enabled = true;
            txbCodigo.Text = "";
        }

        /// <summary>
        /// parametros.codigo is reset to 0 first, so that a value of 0 after the dialog means
        /// nothing was picked. Focusing txbCodigo does not load the entry itself. The load happens
        /// when focus later leaves the box, through txbCodigo_Leave.
        /// </summary>
        private void clienteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            parametros.codigo = 0;
            BuscaEntrada buscaEntrada = new BuscaEntrada();
            buscaEntrada.ShowDialog();
            if (parametros.codigo != 0)
            {
                txbCodigo.Text = parametros.codigo.ToString();
                txbCodigo.Focus();
            }
        }

        /// <summary>
        /// Deletion needs a Yes answer and then credentials typed into the UsuarioSenha dialog,
        /// which are read back from parametros. Both credential fields are cleared beforehand, so
        /// values left over from an earlier prompt cannot be reused.
        /// </summary>
        private void excluirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Deseja Excluir a Entrada de Mercadoria?", "Entrada de Mercadoria", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString().ToUpper() == "YES")
            {
                parametros.permissaousuario = "";
                parametros.permissaosenha = "";
                new UsuarioSenha("Excluir Entrada de Mercadoria").ShowDialog();
                string usuario = parametros.permissaousuario;
                string senha = parametros.permissaosenha;
                // The check proceeds when either the user or the password is non-empty.
                // permissaoUsuario returning "N" blocks the deletion, and any other result runs
                // excluirentrada.
                if (usuario != "" || senha != "")
                {
                    buscaPermissaoUsuario permissao = new buscaPermissaoUsuario();
                    string permissaoEntrada = permissao.permissaoUsuario("PermiteCancelarEntradaMercadoria", "PERMISSAO", "CANCELA_ENTRADA_MERCADORIA", usuario, senha, "ESTOQUE", "PERMITE CANCELAR ENTRADA DE MERCADORIA");
                    if (permissaoEntrada == "N")
                    {
                        MessageBox.Show("Usuário não encontrado ou sem permissão!", "Usuário", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                        excluirentrada();
                }
            }
        }
    }
}
