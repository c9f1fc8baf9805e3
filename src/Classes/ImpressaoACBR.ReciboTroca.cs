/*
 * Builds text receipts for a quote (orçamento), a receivables settlement (baixa) and a product
 * exchange (troca), marked up with tags that the ACBr PosPrinter interprets. The receipts go to a
 * printer, a preview window, a WhatsApp link or a PDF file. Each public method reads the PDV
 * settings from the centralizer INI and loads its header data with parameterized SQL queries. The
 * private busca helpers append rows to the shared listaProdutos and listaPagamento fields, so
 * callers clear those lists before filling them. The finished string is sent with Imprimir,
 * followed by a full-cut tag when CORTA_PAPEL is "S".
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Principal.Aplicacoes;
using OfficeOpenXml;
using static Principal.Classes.ImpressaoACBR;
using iTextSharp.text.pdf;
using iTextSharp.text;
using ACBrLib.PosPrinter;

namespace Principal.Classes
{
    public partial class ImpressaoACBR
    {
        /// <summary>
        /// Prints a quote: it loads the items into listaProdutos, reads the header from OrcamentoC
        /// and the customer from Cliente, then sends one tagged string to the printer. Any
        /// exception, whether from the database, parsing or the printer, is caught and shown in a
        /// message box. The method then returns normally, so callers get no failure signal.
        /// </summary>
        public void impressaoOrcamento(string codigoOrcamento, ACBrPosPrinter posPrinter, string cnpjEmpresa)
        {
            try
            {
                // Carrega a lista de produtos
                listaProdutos.Clear();

                // The trailing-line count is overwritten only when the INI value is non-empty;
                // otherwise the field keeps its previous value. A non-numeric value makes
                // int.Parse throw, which ends in the catch below.
                if (iniCentralizador.IniReadValue("PDV", "LINHASFINALIMPRESSAO") != "") quantidadeLinhasFinalImpressao = int.Parse(iniCentralizador.IniReadValue("PDV", "LINHASFINALIMPRESSAO"));
                // Only the exact text "S" turns on the paper cut after printing. Any other value,
                // including an empty one, leaves the paper uncut.
                cortaPapelImpressora = iniCentralizador.IniReadValue("PDV", "CORTA_PAPEL");

                
                // Fills listaProdutos from OrcamentoD; the item loop further down prints whatever
                // this leaves in the list.
                buscaProdutosOrcamento(codigoOrcamento);

                string codigo = "";
                float totalVenda = 0;
                string data = "";
                string usuario = "";
                string status = "";
                string observacao = "";

                conn.desconectar();

                // Busca os dados do orçamento
                string query = "select Codigo, DescricaoCliente, Status, Usuario, CONVERT(VARCHAR(10), DataMovimento, 103) DataMovimento, " +
                               "isnull(TotalOrcamento,0) TotalOrcamento, CodCliente from OrcamentoC where Codigo = @codigo";

                // The quote code is bound as a parameter instead of being concatenated into the
                // SQL text.
                SqlCommand reader10 = new SqlCommand(query, conn.conectar());
                reader10.Parameters.AddWithValue("@codigo", codigoOrcamento);
                conn.conectar();
                SqlDataReader dr10 = reader10.ExecuteReader();
                // If several rows matched, the loop would keep the values of the last one. If none
                // match, every field stays at its empty or zero default and the receipt is still
                // printed.
                if (dr10.HasRows)
                {
                    while (dr10.Read())
                    {
                        // isnull in the query turns a missing TotalOrcamento into 0, so
                        // float.Parse always receives a number, read as text under the current
                        // culture.
                        totalVenda = float.Parse(dr10["TotalOrcamento"].ToString());
                        data = dr10["DataMovimento"].ToString();
                        // The customer code from the quote is kept in codigo and drives the
                        // Cliente lookup below.
                        codigo = dr10["CodCliente"].ToString();
                        observacao = dr10["DescricaoCliente"].ToString();
                        usuario = dr10["Usuario"].ToString();
                        status = dr10["status"].ToString();
                    }
                }
                conn.desconectar();
                conn.desconectar();

                // Busca os dados do Cliente
                string codigoCliente = "";
                string cpfCliente = "";
                string endereco = "";
                string bairro = "";
                string cidade = "";


                // If no Cliente row matches, codigoCliente stays empty, and both the Cliente line
                // and the name under the signature print blank.
                string query4 = "select Codigo, Nome, Cpf, Endereco, NumeroEndereco, Bairro, Cidade from Cliente where Codigo = @codigo";

                SqlCommand reader11 = new SqlCommand(query4, conn.conectar());
                reader11.Parameters.AddWithValue("@codigo", codigo);
                conn.conectar();
                SqlDataReader dr11 = reader11.ExecuteReader();
                if (dr11.HasRows)
                {
                    while (dr11.Read())
                    {
                        // Joins code and name with " - ", so code 15 with name Nome gives "15 -
                        // Nome". This text is reused under the signature line.
                        codigoCliente = dr11["Codigo"].ToString() + " - " + dr11["Nome"].ToString();
                        cpfCliente = dr11["Cpf"].ToString();
                        endereco = dr11["Endereco"].ToString() + "N. " + dr11["NumeroEndereco"].ToString();
                        bairro = dr11["Bairro"].ToString();
                        cidade = dr11["Cidade"].ToString();
                    }
                }
                conn.desconectar();

                // Only impressaoTrocaACBR sets the shared pagamentoImpressao field, and only to
                // "CRD"; this receipt just clears it.
                pagamentoImpressao = "";

                // The receipt body starts here. The same tag names are stripped again in
                // impressaoRecibo when the text goes to WhatsApp or PDF, so tags added in any
                // receipt must also be added to those Replace chains.
                string str = "</linha_dupla>\n";
                str += "</c><n>               ORÇAMENTO</N>\n";
                str += "</c><n> Código: " + codigoOrcamento + "</N>\n";
                str += "</c><n> Status: " + status + "</N>\n";
                str += "</linha_dupla>\n";
                str += "</c><n> " + parametros.empresa + "</N>\n";
                str += "</c><n> CNPJ: " + cnpjEmpresa + "</N>\n";
                str += "</c><n> Usuário: " + usuario + "</N>\n";
                str += "</c><n> Data Hora: " + data + "</N>\n";
                str += "</c><n> Cliente: " + codigoCliente + "</N>\n";
                str += "</ae></linha_simples>\n";
                str += "</c><n> Descrição     Quant     VLUnit     VLTotal</N>\n";
                str += "</linha_simples>\n";


                // Each item takes two printed lines: code and name first, then quantity, unit
                // price and total on one line. The columns are separated only by fixed runs of
                // spaces, with the values preformatted as text by buscaProdutosOrcamento.
                for (int i = 0; i < listaProdutos.Count; i++)
                {
                    str += "</fn> " + listaProdutos[i].codigoProduto + "-" + listaProdutos[i].nomeProduto + "\n";
                    str += "</fn> " + listaProdutos[i].quantidade;
                    str += "</fn>      R$ " + listaProdutos[i].precoUnitario;
                    str += "</fn>     R$ " + listaProdutos[i].precoTotal + "\n";
                }

                str += "</linha_simples>\n";
                // The total is the stored TotalOrcamento from the header, formatted with two
                // decimals; it is not the sum of the item lines printed above.
                str += "</c><n> Total Orçamento: R$ " + totalVenda.ToString("N2") + "\n";
                str += "</linha_simples>\n";
                str += "\n</c><n> Assinatura:_______________________________\n";
                str += "</c><n> " + codigoCliente + "\n\n";

                // The description line is added only when DescricaoCliente is non-empty.
                if (observacao != "")
                {
                    str += "</c><n> Descrição: " + observacao + "\n";
                }
                str += "\n </c><n> **OBRIGADO PELA PREFERÊNCIA***\n";
                // The loop runs from 0 through the configured count inclusive, so it adds one more
                // blank line than configured. A setting of 3 feeds 4 lines before the cut.
                for (int i = 0; i <= quantidadeLinhasFinalImpressao; i++)
                {
                    str += "\n";
                }
                // The whole tagged text goes out in one Imprimir call. The cut is sent afterwards
                // as its own line, so it comes after the trailing blank lines.
                posPrinter.Imprimir(str, false, true, true);
                if (cortaPapelImpressora == "S") posPrinter.ImprimirLinha("</corte_total>");


            }
            catch (Exception ex)
            {
                // Only the message is shown; the method returns normally and callers cannot tell
                // that printing failed.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Handles the receipt for one BaixaReceber record: it loads the settlement, the customer's
        /// open crediário balance and the settled titles, then picks one output. VISUALIZA "S"
        /// takes priority over both flags, whats takes priority over pdf, and with all three off
        /// the receipt is printed directly.
        /// </summary>
        public void impressaoRecibo(string codigoBaixaReceber, ACBrPosPrinter posPrinter, bool whats, bool pdf)
        {
            // This assignment runs before the try block, so an exception raised here is not
            // handled by the message box below.
            comando.Connection = conn.conectar();

            try
            {
                if (iniCentralizador.IniReadValue("PDV", "LINHASFINALIMPRESSAO") != "") quantidadeLinhasFinalImpressao = int.Parse(iniCentralizador.IniReadValue("PDV", "LINHASFINALIMPRESSAO"));
                cortaPapelImpressora = iniCentralizador.IniReadValue("PDV", "CORTA_PAPEL");

                // VISUALIZA equal to "S" sends the receipt to the preview dialog and overrides the
                // whats and pdf arguments.
                string visualiza = iniCentralizador.IniReadValue("PDV", "VISUALIZA");

                float totalBaixa = 0;
                float acrescimoBaixa = 0;
                float descontoBaixa = 0;
                float valorBaixa = 0;
                string codCliente = "";

                conn.desconectar();

                // Busca os dados da baixa

                conn.conectar();

                // Date and time are built as dd/mm/yyyy hh:mi:ss by joining SQL Server styles 103
                // and 14; VARCHAR(8) cuts style 14 before the milliseconds. isnull gives the three
                // amounts a value of 0 so the parses below receive numbers.
                comando.CommandText = "select Titulos, isnull(ValorBaixa,0) ValorBaixa, isnull(Acrescimo,0) Acrescimo, isnull(Desconto,0) Desconto, " +
                                     "CONVERT(VARCHAR(10), DataHoraBaixa, 103) + ' '  + convert(VARCHAR(8), DataHoraBaixa, 14) as DataHoraBaixa, UsuarioBaixa, " +
                                      "CodCliente, NomeCliente, FormaPagamento " +
                                     "from BaixaReceber where Codigo = @codigo";
                // The shared comando object may still hold parameters from an earlier use, so they
                // are removed before @codigo is added.
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@codigo", codigoBaixaReceber);

                SqlDataReader dr10 = comando.ExecuteReader();
                // Read is called once and its result is not checked. When no BaixaReceber row has
                // this code, the first column access throws and the catch shows the message.
                dr10.Read();

                // Titulos holds the ContaReceber codes covered by this settlement as a single
                // comma-separated string, which is split further down.
                string titulos = dr10["Titulos"].ToString();
                string data = dr10["DataHoraBaixa"].ToString();
                string usuario = dr10["UsuarioBaixa"].ToString();
                string cliente = dr10["CodCliente"].ToString() + "-" + dr10["NomeCliente"].ToString();
                codCliente = dr10["CodCliente"].ToString();
                string formaPagamento = dr10["FormaPagamento"].ToString();
                acrescimoBaixa = float.Parse(dr10["Acrescimo"].ToString());
                descontoBaixa = float.Parse(dr10["Desconto"].ToString());
                valorBaixa = float.Parse(dr10["ValorBaixa"].ToString());

                conn.desconectar();
                conn.desconectar();

                // Busca o valor restante do cliente

                float valorRestante = 0;
                // Sums the customer's open crediário entries, meaning rows of type CRD with no
                // ValorPago and no DataPagamento. An aggregate without GROUP BY always returns one
                // row, and isnull makes it 0 when nothing is open, so the single Read below finds
                // a value.
                string query3 = "select isnull(sum(Valor),0) Valor from ContaReceber where codCliente = @codCliente and valorPago is null and DataPagamento is null and TipoPagamento = 'CRD'";
                SqlCommand reader10 = new SqlCommand(query3, conn.conectar());
                reader10.Parameters.AddWithValue("@codCliente", codCliente);
                conn.conectar();
                using (SqlDataReader dr11 = reader10.ExecuteReader())
                {
                    dr11.Read();
                    valorRestante = float.Parse(dr11["Valor"].ToString());
                }
                conn.desconectar();

               
                

                // Calcula o valor total dos titulos
                totalBaixa = valorBaixa - acrescimoBaixa + descontoBaixa;
                
                // totalBaixa, computed just above as ValorBaixa minus Acrescimo plus Desconto,
                // gives the titles' value before adjustments. A payment of 105 with a surcharge of
                // 10 and a discount of 5 gives 100.
                string str = "</linha_dupla>\n";
                str += "</c><n>              RECIBO DE BAIXA</N>\n";
                str += "</c><n> " + parametros.empresa + "</N>\n";
                str += "</c><n> Usuário: " + usuario + "</N>\n";
                str += "</c><n> Data Baixa: " + data + "</N>\n";
                str += "</c><n> Cliente: " + codCliente + "-" + cliente + "</N>\n";
                str += "</c><n> Forma Pagamento: " + formaPagamento + "</N>\n";
                str += "</ae></linha_simples>\n";
                str += "</c><n> Título    Movimento  Vencimento  Valor</N>\n";
                str += "</linha_simples>\n";

                int guardaIten = 0;

                conn.desconectar();
                // Busca os dados dos titulos
                string[] codigosTitulos = titulos.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                                                 .Select(t => t.Trim().Trim('\'').Trim())
                                                 .Where(t => t != "")
                                                 .ToArray();
                // The split above drops empty pieces and strips spaces and single quotes, so
                // "'12', '15'" yields 12 and 15. Each code then gets its own placeholder, @titulo0
                // and @titulo1, and only the placeholders are joined into the IN clause.
                string[] parametrosTitulos = codigosTitulos.Select((t, i) => "@titulo" + i).ToArray();

                // Style 103 returns both dates as dd/mm/yyyy text.
                string query = "SELECT Codigo, Valor, ValorPago, convert(varchar, DataMovimento, 103) as DataMovimento, " +
                               "convert(varchar, DataVencimento, 103) as DataVencimento " +
                               "from ContaReceber where Codigo in (" + string.Join(", ", parametrosTitulos) + ")";

                SqlCommand reader11 = new SqlCommand(query, conn.conectar());
                // Binds code i to @titulo{i}; both arrays come from codigosTitulos, so their
                // lengths always match.
                for (int i = 0; i < codigosTitulos.Length; i++)
                {
                    reader11.Parameters.AddWithValue(parametrosTitulos[i], codigosTitulos[i]);
                }
                conn.conectar();
                SqlDataReader dr12 = reader11.ExecuteReader();
                // The query has no ORDER BY, so rows print in whatever order SQL Server returns
                // them.
                if (dr12.HasRows)
                {
                    while (dr12.Read())
                    {
                        float valorTitulo = float.Parse(dr12["Valor"].ToString());
                        float valorPago = float.Parse(dr12["ValorPago"].ToString());

                        // Each title prints on one line with its code, movement date, due date and
                        // the amount paid on it. The amount is taken from ValorPago, not Valor.
                        str += "</fn> " + dr12["Codigo"].ToString();
                        str += "</fn>    " + dr12["DataMovimento"].ToString();
                        str += "</fn>  " + dr12["DataVencimento"].ToString();
                        str += "</fn>   R$ " + valorPago.ToString("N2") + "\n";                        
                    }
                }

                str += "</linha_simples>\n";
                str += "</c><n>Pagamentos\n";
                str += "</linha_simples>\n";


                // Total Geral is the derived totalBaixa and Total Pago is the stored ValorBaixa.
                // Restante is the customer's whole open crediário balance, not limited to the
                // titles in this settlement.
                str += "</c><n>Total Geral: R$ " + totalBaixa.ToString("N2") + "\n";
                str += "</c><n>Acréscimo: R$ " + acrescimoBaixa.ToString("N2") + "\n";
                str += "</c><n>Desconto: R$ " + descontoBaixa.ToString("N2") + "\n";
                str += "</c><n>Total Pago: R$ " + valorBaixa.ToString("N2") + "\n\n";
                str += "</c><n>Restante: R$ " + valorRestante.ToString("N2") + "\n";


              
                
                str += "\n</c><n> **OBRIGADO PELA PREFERÊNCIA***\n";

                // Same inclusive loop as in the quote: the configured count plus one blank lines.
                for (int i = 0; i <= quantidadeLinhasFinalImpressao; i++)
                {
                    str += "\n";
                }
                if (visualiza == "S")
                {
                    // The preview dialog receives the tagged text, and printing happens only if
                    // its imprimir flag is true after it closes. Closing the preview any other way
                    // prints nothing.
                    VisualizarImpressao visualizarImpressao = new VisualizarImpressao(str);
                    visualizarImpressao.ShowDialog();
                    if (visualizarImpressao.imprimir)
                    {
                        posPrinter.Imprimir(str, false, true, true);
                        if (cortaPapelImpressora == "S") posPrinter.ImprimirLinha("</corte_total>");
                    }
                }
                else if (whats == true)
                {
                    // If the phone dialog leaves the number empty, nothing is sent and the method
                    // simply ends.
                    TelefoneWhats telefoneWhats = new TelefoneWhats();
                    telefoneWhats.ShowDialog();

                    // Verifica se o telefone não está vazio
                    if (telefoneWhats.numeroTelefone != "")
                    {

                        // Remove os caracteres especiais e mantém apenas os números
                        string telefone = telefoneWhats.numeroTelefone;
                        // Keeps only the digits and adds the country code 55 when it is missing.
                        // For example, "(11) 98765-4321" becomes "11987654321" and then
                        // "5511987654321"; a number that already starts with 55 is left as it is.
                        string telefoneNumeros = new string(telefone.Where(char.IsDigit).ToArray());

                        if (!telefoneNumeros.StartsWith("55"))
                        {
                            telefoneNumeros = "55" + telefoneNumeros;
                        }


                        string numeroTelefone = $"{telefoneNumeros}";
                        string conteudoMensagem = $"{str}";
                        // Removes the printer tags so the message reads as plain text; a tag not
                        // in this chain would stay in the message.
                        conteudoMensagem = conteudoMensagem.Replace("</ae>", "").Replace("<c>", "").Replace("<n>", "").Replace("<fn>", "").Replace("</c>", "").Replace("</n>", "").Replace("</fn>", "").Replace("</N>", "").Replace("</linha_simples>", "").Replace("</linha_dupla>", "").Replace("<linha_simples>", "").Replace("<linha_dupla>", "");

                        // EscapeDataString percent-encodes line breaks, spaces and accented
                        // letters so the whole receipt fits as the text value of the wa.me link.
                        string conteudoMensagemEncoded = Uri.EscapeDataString(conteudoMensagem); // Codifica os caracteres especiais na mensagem
                        string enderecoApi = $"https://wa.me/{numeroTelefone}?text={conteudoMensagemEncoded}";

                        // With UseShellExecute the link is handed to the operating system, which
                        // opens it in the default handler for https addresses.
                        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                        {
                            FileName = enderecoApi,
                            UseShellExecute = true
                        });
                    }
                }
                else if (pdf == true)
                {
                    using (var saveFileDialog = new SaveFileDialog())
                    {
                        saveFileDialog.Filter = "Arquivos PDF|*.pdf";
                        saveFileDialog.Title = "Salvar PDF";
                        // The suggested file name includes the customer code and name, for example
                        // "Baixa_15-Nome.pdf".
                        saveFileDialog.FileName = $"Baixa_{cliente}.pdf";
                        string conteudoPdf = $"{str}";
                        // Same tag stripping as in the WhatsApp branch, producing plain text for
                        // the PDF.
                        conteudoPdf = conteudoPdf.Replace("</ae>", "").Replace("<c>", "").Replace("<n>", "").Replace("<fn>", "").Replace("</c>", "").Replace("</n>", "").Replace("</fn>", "").Replace("</N>", "").Replace("</linha_simples>", "").Replace("</linha_dupla>", "").Replace("<linha_simples>", "").Replace("<linha_dupla>", "");
                        if (saveFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            // The document is created only after the user confirms the save
                            // dialog; cancelling writes nothing.
                            Document document = new Document(PageSize.A4);
                            try
                            {
                                // FileMode.Create replaces an existing file with the same name.
                                iTextSharp.text.pdf.PdfWriter.GetInstance(document, new FileStream(saveFileDialog.FileName, FileMode.Create));
                                document.Open();

                                // Escreve o conteúdo no PDF
                                iTextSharp.text.Font fonte = FontFactory.GetFont("Helvetica", 12, BaseColor.Black);
                                // The whole receipt becomes one paragraph in 12-point Helvetica.
                                // Its line breaks are kept, but the space-based column alignment
                                // is shown in a proportional font.
                                document.Add(new Paragraph(conteudoPdf, fonte));
                            }
                            finally
                            {
                                // Close sits in finally, so the document is finished whether or
                                // not adding the content throws; any exception still reaches the
                                // outer catch.
                                document.Close();
                            }
                        }

                    }
                }
                else
                {
                    // Without preview, WhatsApp or PDF, the receipt goes straight to the printer,
                    // followed by the optional cut.
                    posPrinter.Imprimir(str, false, true, true);
                    if (cortaPapelImpressora == "S") posPrinter.ImprimirLinha("</corte_total>");
                }
                    

            }
            catch (Exception ex)
            {
                // Errors are only shown, never returned or rethrown.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Prints an exchange receipt with the returned products, the products of the new sale, the
        /// totals and the payments. Unlike the other two methods, it reports the outcome through
        /// its return value: "OK" after the print path, or the exception message, with no message
        /// box.
        /// </summary>
        public string impressaoTrocaACBR(string codigoTroca, ACBrPosPrinter posPrinter)
        {
            try
            {
                // Both lists are cleared because the busca helpers that fill them only append.
                listaPagamento.Clear();
                listaProdutos.Clear();

                if (iniCentralizador.IniReadValue("PDV", "LINHASFINALIMPRESSAO") != "") quantidadeLinhasFinalImpressao = int.Parse(iniCentralizador.IniReadValue("PDV", "LINHASFINALIMPRESSAO"));
                cortaPapelImpressora = iniCentralizador.IniReadValue("PDV", "CORTA_PAPEL");

                string visualiza = iniCentralizador.IniReadValue("PDV", "VISUALIZA");
                string codigoVenda = "";

                string query5 = "select CodVendaC from TrocaC where Codigo = @codigo and CodVendaC is not null";

                SqlCommand reader12 = new SqlCommand(query5, conn.conectar());
                reader12.Parameters.AddWithValue("@codigo", codigoTroca);
                conn.conectar();
                SqlDataReader dr12 = reader12.ExecuteReader();
                if (dr12.HasRows)
                {
                    while (dr12.Read())
                    {
                        codigoVenda = dr12["CodVendaC"].ToString();
                    }
                }
                conn.desconectar();

                // buscaProdutosTrocaDevolvidos fills listaProdutos for the PRODUTOS DEVOLVIDOS
                // section. The PRODUTOS NOVA VENDA section reads listaProdutosTrocaVenda, after
                // buscaProdutosTrocaVenda is called.
                buscaProdutosTrocaDevolvidos(codigoTroca);
                buscaProdutosTrocaVenda(codigoTroca);

                // Loads every ContaReceber row tied to this exchange into listaPagamento. The
                // customer choice and the payment lines below depend on it.
                buscaPagamentoTroca(codigoTroca);

                string data = "";
                float totalTroca = 0;
                float totalDevolucao = 0;
                float totalVenda = 0;
                string usuario = "";
                float quantidadeTotal = 0;

                conn.desconectar();

                // Busca os dados da Troca
                string query = "select CONVERT(VARCHAR(10), DataHoraUltimaGravacao, 103) + ' '  + convert(VARCHAR(8), DataHoraUltimaGravacao, 14) as DataHoraUltimaGravacao, " +
                                   "isnull(TotalDevolucao,0) TotalDevolucao, isnull(TotalVenda,0) TotalVenda, isnull(TotalTroca,0) TotalTroca, UsuarioUltimaGravacao " +
                                   "from TrocaC where Codigo = @codigo";

                // DataHoraUltimaGravacao uses the same dd/mm/yyyy hh:mi:ss formatting as the
                // settlement date.
                SqlCommand reader10 = new SqlCommand(query, conn.conectar());
                reader10.Parameters.AddWithValue("@codigo", codigoTroca);
                conn.conectar();
                SqlDataReader dr10 = reader10.ExecuteReader();
                if (dr10.HasRows)
                {
                    while (dr10.Read())
                    {
                        totalTroca = float.Parse(dr10["TotalTroca"].ToString());
                        totalVenda = float.Parse(dr10["TotalVenda"].ToString());
                        totalDevolucao = float.Parse(dr10["TotalDevolucao"].ToString());
                        data = dr10["DataHoraUltimaGravacao"].ToString();
                        usuario = dr10["UsuarioUltimaGravacao"].ToString();
                    }
                }
                conn.desconectar();

                string tipoPagamento = "";


                // The payment type and clienteImpressao are set only when exactly one payment
                // exists; with several payments, tipoPagamento stays empty.
                if (listaPagamento.Count == 1)
                {
                    tipoPagamento = listaPagamento[0].tipoPagamento;
                    clienteImpressao = listaPagamento[0].nomeCliente;
                }

                // Maps stored payment codes to readable names; any other code, such as TKT, keeps
                // its raw value.
                if (tipoPagamento == "DIN") tipoPagamento = "Dinheiro";
                else if (tipoPagamento == "CHV") tipoPagamento = "Cheque a Vista";
                else if (tipoPagamento == "CHP") tipoPagamento = "Cheque a Prazo";
                else if (tipoPagamento == "CRC") tipoPagamento = "Cartão";
                else if (tipoPagamento == "CRD") tipoPagamento = "Crediário";
                else if (tipoPagamento == "PIX") tipoPagamento = "PIX";

                // Monta a string de impressão
                string codigoCliente = "";
                string cliente = "";

                // The first payment's customer is the default for the lookup and for the Cliente
                // line.
                if (listaPagamento.Count > 0)
                {
                    codigoCliente = listaPagamento[0].codCliente;
                    cliente = listaPagamento[0].nomeCliente;
                }

                bool creditoTroca = false;


                // A CRD payment replaces that default and marks the exchange as on credit; if
                // there are several, the last CRD row wins. creditoTroca later adds the address
                // lines and the signature block with CPF.
                for (int i = 0; i < listaPagamento.Count; i++)
                {
                    if (listaPagamento[i].tipoPagamento == "CRD")
                    {
                        codigoCliente = listaPagamento[i].codCliente;
                        cliente = listaPagamento[i].nomeCliente;
                        creditoTroca = true;
                    }
                }
            

                conn.desconectar();

                string cpfCliente = "";
                string endereco = "";
                string bairro = "";
                string cidade = "";

                string query4 = "select Codigo, Nome, Cpf, Endereco, NumeroEndereco, Bairro, Cidade from Cliente where Codigo = @codigo";

                SqlCommand reader11 = new SqlCommand(query4, conn.conectar());
                // With no payments, codigoCliente is empty, the lookup finds no row, and address
                // and CPF stay blank.
                reader11.Parameters.AddWithValue("@codigo", codigoCliente);
                conn.conectar();
                SqlDataReader dr11 = reader11.ExecuteReader();
                if (dr11.HasRows)
                {
                    while (dr11.Read())
                    {
                        // From here on, codigoCliente holds "code - name" for the signature block
                        // instead of the bare code.
                        codigoCliente = dr11["Codigo"].ToString() + " - " + dr11["Nome"].ToString();
                        cpfCliente = dr11["Cpf"].ToString();
                        endereco = dr11["Endereco"].ToString() + "N. " + dr11["NumeroEndereco"].ToString();
                        bairro = dr11["Bairro"].ToString();
                        cidade = dr11["Cidade"].ToString();
                    }
                }
                conn.desconectar();

                // Cleared before the payment loop, which sets it to "CRD" whenever a crediário
                // payment is listed, so after this method it reflects only this receipt.
                pagamentoImpressao = "";

                string str = "</linha_dupla>\n";
                str += " </c><n> TROCA</N>\n";
                str += "</linha_dupla>\n";
                str += "</c><n> " + parametros.empresa + "</N>\n";
                str += "</c><n> Usuário: " + usuario + "</N>\n";
                str += "</c><n> Troca: " + codigoTroca + "</N>\n";
                str += "</c><n> Data Hora: " + data + "</N>\n";
                // cliente is the NomeCliente stored on ContaReceber, not the name read from the
                // Cliente table.
                str += "</c><n> Cliente: " + cliente + "</N>\n";

                if (creditoTroca)
                {
                    str += "</c><n> Endereço: " + endereco + "</N>\n";
                    str += "</c><n> Bairro: " + bairro + "</N>\n";
                }

                str += "</linha_dupla>\n";
                str += " </c><n> PRODUTOS DEVOLVIDOS</N>\n";
                str += "</linha_dupla>\n";
                str += "</c><n> Descrição   Quant     VLUnit     VLTotal</N>\n";
                str += "</linha_simples>\n";


                // Each product takes two lines, as in the quote. Quantity and prices are the text
                // values already formatted by the helpers.
                for (int i = 0; i < listaProdutos.Count; i++)
                {
                    str += "</fn> " + listaProdutos[i].codigoProduto + "-" + listaProdutos[i].nomeProduto + "\n";
                    str += "</fn>           " + listaProdutos[i].quantidade;
                    str += "</fn>      R$ " + listaProdutos[i].precoUnitario;
                    str += "</fn>     R$ " + listaProdutos[i].precoTotal + "\n";
                }

                str += "</linha_dupla>\n";
                str += " </c><n> PRODUTOS NOVA VENDA</N>\n";
                str += "</linha_dupla>\n";
                str += "</c><n> Descrição   Quant     VLUnit     VLTotal</N>\n";
                str += "</linha_simples>\n";


                for (int i = 0; i < listaProdutosTrocaVenda.Count; i++)
                {
                    str += "</fn> " + listaProdutosTrocaVenda[i].codigoProduto + "-" + listaProdutosTrocaVenda[i].nomeProduto + "\n";
                    str += "</fn>           " + listaProdutosTrocaVenda[i].quantidade;
                    str += "</fn>      R$ " + listaProdutosTrocaVenda[i].precoUnitario;
                    str += "</fn>     R$ " + listaProdutosTrocaVenda[i].precoTotal + "\n";
                }

                str += "</linha_simples>\n";
                str += "</c><n> Pagamentos\n";
                str += "</linha_simples>\n";

                // All three totals come directly from TrocaC; they are not recalculated from the
                // item lists.
                str += "</c><n> Total Devolucao: R$ " + totalDevolucao.ToString("N2") + "\n";
                str += "</c><n> Total Venda:     R$ " + totalVenda.ToString("N2") + "\n";
                str += "</c><n> Total Troca:     R$ " + totalTroca.ToString("N2") + "\n";
                str += "</linha_simples>\n";
                str += "<n> Vencimento     Valor     Troco     Pgto</N>\n";
                str += "</linha_simples>\n";

                // Prints one line per payment: due date, amount, change and type code. Only DIN
                // shows the stored change, the other matched types print a fixed "0,00", and a
                // type not matched below is left off the receipt.
                if (listaPagamento.Count > 0)
                {
                    for (int i = 0; i < listaPagamento.Count; i++)
                    {
                        if (listaPagamento[i].tipoPagamento == "DIN")
                        {
                            str += "</fn> " + listaPagamento[i].dataVencimento;
                            str += "</fn>    " + listaPagamento[i].valorPago;
                            str += "</fn>      " + listaPagamento[i].troco;
                            str += "</fn>      DIN\n";
                        }
                        if (listaPagamento[i].tipoPagamento == "CHV")
                        {
                            str += "</fn> " + listaPagamento[i].dataVencimento;
                            str += "</fn>    " + listaPagamento[i].valorPago;
                            str += "</fn>      0,00";
                            str += "</fn>      CHV\n";
                        }
                        if (listaPagamento[i].tipoPagamento == "CHP")
                        {
                            str += "</fn> " + listaPagamento[i].dataVencimento;
                            str += "</fn>       " + listaPagamento[i].valorPago;
                            str += "</fn>      0,00";
                            str += "</fn>      CHP\n";
                        }
                        if (listaPagamento[i].tipoPagamento == "CRC")
                        {
                            str += "</fn> " + listaPagamento[i].dataVencimento;
                            str += "</fn>    " + listaPagamento[i].valorPago;
                            str += "</fn>      0,00";
                            str += "</fn>      CRC\n";
                        }
                        if (listaPagamento[i].tipoPagamento == "CRD")
                        {
                            str += "</fn> " + listaPagamento[i].dataVencimento;
                            str += "</fn>       " + listaPagamento[i].valorPago;
                            str += "</fn>      0,00";
                            str += "</fn>      CRD\n";
                            // Records on the shared field that this receipt included a crediário
                            // payment.
                            pagamentoImpressao = "CRD";
                        }
                        if (listaPagamento[i].tipoPagamento == "PIX")
                        {
                            str += "</fn> " + listaPagamento[i].dataVencimento;
                            str += "</fn>    " + listaPagamento[i].valorPago;
                            str += "</fn>      0,00";
                            str += "</fn>      PIX\n";
                        }
                        if (listaPagamento[i].tipoPagamento == "TKT")
                        {
                            str += "</fn> " + listaPagamento[i].dataVencimento;
                            str += "</fn>    " + listaPagamento[i].valorPago;
                            str += "</fn>      0,00";
                            str += "</fn>      TKT\n";
                        }


                    }
                }
                str += "</linha_simples>\n";

                // The signature block appears only for credit exchanges. codigoCliente reads "code
                // - name" when the Cliente row was found, and stays the bare code otherwise.
                if (creditoTroca)
                {
                    str += "\n</c><n> Assinatura:_______________________________\n";
                    str += "</c><n> " + codigoCliente + "\n";
                    str += "</c><n> CPF/CNPJ: " + cpfCliente + "\n";
                }
                // Same inclusive loop as in the other receipts: the configured count plus one
                // blank lines.
                for (int i = 0; i <= quantidadeLinhasFinalImpressao; i++)
                {
                    str += "\n";
                }

                // The preview works as in impressaoRecibo; this method has no WhatsApp or PDF
                // path.
                if (visualiza == "S")
                {
                    VisualizarImpressao visualizarImpressao = new VisualizarImpressao(str);
                    visualizarImpressao.ShowDialog();
                    if (visualizarImpressao.imprimir)
                    {
                        posPrinter.Imprimir(str, false, true, true);
                        if (cortaPapelImpressora == "S") posPrinter.ImprimirLinha("</corte_total>");
                    }
                }
                else
                {
                    posPrinter.Imprimir(str, false, true, true);
                    if (cortaPapelImpressora == "S") posPrinter.ImprimirLinha("</corte_total>");
                }

                // "OK" is also returned when the preview was closed without printing.
                return "OK";
            }
            catch (Exception ex)
            {
                // Callers must compare the result with "OK"; any other value is the exception's
                // message.
                return ex.Message;
            }
        }

        /// <summary>
        /// Appends one PagamentoPDV for each ContaReceber row of a sale, selected by CodVendaC,
        /// including the card receipt texts. It never clears listaPagamento, so the caller must
        /// clear it first.
        /// </summary>
        private void buscaPagamentoVenda(string codigoVenda)
        {
            conn.desconectar();

            //Busca os dados do Pagamento
            string query3 = "select TipoPagamento, isnull(Troco,0) Troco, convert(varchar, DataVencimento, 103) as DataVencimento, Valor, CodCliente, NomeCliente, isnull(Troco,0) TrocoPagamentoMaior, ComprovanteCartaoCliente, ComprovanteCartaoEstabelecimento from ContaReceber where CodVendaC = @codigo";

            SqlCommand reader5 = new SqlCommand(query3, conn.conectar());
            reader5.Parameters.AddWithValue("@codigo", codigoVenda);
            conn.conectar();
            SqlDataReader dr5 = reader5.ExecuteReader();
            if (dr5.HasRows)
            {
                while (dr5.Read())
                {
                    PagamentoPDV pagamento = new PagamentoPDV();
                    // Valor has no isnull in the query, so a null value reaches float.Parse as an
                    // empty string and throws. Troco is covered by isnull.
                    float valorPago = float.Parse(dr5["Valor"].ToString());
                    float troco = float.Parse(dr5["Troco"].ToString());
                    // Amounts are stored as text with two decimals and group separators, and the
                    // receipt lines print them unchanged.
                    pagamento.valorPago = valorPago.ToString("N2");
                    pagamento.dataVencimento = dr5["DataVencimento"].ToString();
                    pagamento.tipoPagamento = dr5["TipoPagamento"].ToString();
                    pagamento.codCliente = dr5["CodCliente"].ToString();
                    pagamento.nomeCliente = dr5["NomeCliente"].ToString();
                    pagamento.troco = troco.ToString("N2");
                    pagamento.comprovanteCartaoCliente = dr5["ComprovanteCartaoCliente"].ToString();
                    pagamento.comprovanteCartaoEstabelecimento = dr5["ComprovanteCartaoEstabelecimento"].ToString();
                    listaPagamento.Add(pagamento);
                }
            }
            conn.desconectar();
        }

        /// <summary>
        /// Works like buscaPagamentoVenda, but selects rows by CodTrocaC and leaves the card
        /// receipt fields unset.
        /// </summary>
        private void buscaPagamentoTroca(string codigoTrocaC)
        {
            conn.desconectar();

            //Busca os dados do Pagamento
            string query3 = "select TipoPagamento, isnull(Troco,0) Troco, convert(varchar, DataVencimento, 103) as DataVencimento, Valor, CodCliente, NomeCliente, isnull(Troco,0) TrocoPagamentoMaior from ContaReceber where CodTrocaC = @codigo";

            SqlCommand reader5 = new SqlCommand(query3, conn.conectar());
            reader5.Parameters.AddWithValue("@codigo", codigoTrocaC);
            conn.conectar();
            SqlDataReader dr5 = reader5.ExecuteReader();
            if (dr5.HasRows)
            {
                while (dr5.Read())
                {
                    PagamentoPDV pagamento = new PagamentoPDV();
                    float valorPago = float.Parse(dr5["Valor"].ToString());
                    float troco = float.Parse(dr5["Troco"].ToString());
                    pagamento.valorPago = valorPago.ToString("N2");
                    pagamento.dataVencimento = dr5["DataVencimento"].ToString();
                    pagamento.tipoPagamento = dr5["TipoPagamento"].ToString();
                    pagamento.codCliente = dr5["CodCliente"].ToString();
                    pagamento.nomeCliente = dr5["NomeCliente"].ToString();
                    pagamento.troco = troco.ToString("N2");
                    listaPagamento.Add(pagamento);
                }
            }
            conn.desconectar();
        }

        /// <summary>
        /// Appends sale items from VendaD in the order of the iten column. Quantity uses three
        /// decimals (N3) while the other product helpers use two, and only this helper fills
        /// desconto.
        /// </summary>
        private void buscaProdutos(string codigoVenda)
        {
            conn.desconectar();

            string query4 = "select CodProduto, NomeProduto, isnull(Quantidade,0) Quantidade, isnull(PrecoVenda,0) PrecoVenda, isnull(PrecoTotal,0) PrecoTotal, isnull(DescontoTotal,0) DescontoTotal from VendaD where CodigoVendaC = @codigo order by iten";

            SqlCommand reader1 = new SqlCommand(query4, conn.conectar());
            reader1.Parameters.AddWithValue("@codigo", codigoVenda);
            conn.conectar();
            SqlDataReader dr1 = reader1.ExecuteReader();
            if (dr1.HasRows)
            {
                while (dr1.Read())
                {
                    produtosVenda produtosTempo = new produtosVenda();
                    // isnull in the query means these parses get 0 instead of a null for missing
                    // numeric columns.
                    float quantidade = float.Parse(dr1["Quantidade"].ToString());
                    float precoVenda = float.Parse(dr1["PrecoVenda"].ToString());
                    float precoTotal = float.Parse(dr1["PrecoTotal"].ToString());
                    float descontoTotal = float.Parse(dr1["DescontoTotal"].ToString());
                    produtosTempo.quantidade = quantidade.ToString("N3");
                    produtosTempo.precoUnitario = precoVenda.ToString("N2");
                    produtosTempo.precoTotal = precoTotal.ToString("N2");
                    produtosTempo.nomeProduto = dr1["NomeProduto"].ToString();
                    produtosTempo.codigoProduto = dr1["CodProduto"].ToString();
                    produtosTempo.desconto = descontoTotal.ToString("N2");
                    listaProdutos.Add(produtosTempo);
                }
            }
            conn.desconectar();
        }

        /// <summary>
        /// Appends the CondicionalD rows for the given code into listaProdutos, in database order
        /// since the query has no ORDER BY. Quantity and prices use two decimals, and desconto is
        /// left unset.
        /// </summary>
        private void buscaProdutosCondicional(string codigoCondicional)
        {
            conn.desconectar();

            string query4 = "select CodProduto, NomeProduto, isnull(Quantidade,0) Quantidade, isnull(PrecoVenda,0) PrecoVenda, isnull(PrecoTotal,0) PrecoTotal from CondicionalD where CodCondicionalC = @codigo";

            SqlCommand reader1 = new SqlCommand(query4, conn.conectar());
            reader1.Parameters.AddWithValue("@codigo", codigoCondicional);
            conn.conectar();
            SqlDataReader dr1 = reader1.ExecuteReader();
            if (dr1.HasRows)
            {
                while (dr1.Read())
                {
                    produtosVenda produtosTempo = new produtosVenda();
                    float quantidade = float.Parse(dr1["Quantidade"].ToString());
                    float precoVenda = float.Parse(dr1["PrecoVenda"].ToString());
                    float precoTotal = float.Parse(dr1["PrecoTotal"].ToString());
                    produtosTempo.quantidade = quantidade.ToString("N2");
                    produtosTempo.precoUnitario = precoVenda.ToString("N2");
                    produtosTempo.precoTotal = precoTotal.ToString("N2");
                    produtosTempo.nomeProduto = dr1["NomeProduto"].ToString();
                    produtosTempo.codigoProduto = dr1["CodProduto"].ToString();
                    listaProdutos.Add(produtosTempo);
                }
            }
            conn.desconectar();
        }

        /// <summary>
        /// Appends the OrcamentoD items used by impressaoOrcamento, with the same formatting as the
        /// CondicionalD helper and no ORDER BY.
        /// </summary>
        private void buscaProdutosOrcamento(string codigoOrcamento)
        {
            conn.desconectar();

            string query4 = "select CodProduto, NomeProduto, isnull(Quantidade,0) Quantidade, isnull(PrecoVenda,0) PrecoVenda, isnull(PrecoTotal,0) PrecoTotal from OrcamentoD where CodOrcamentoC = @codigo";

            SqlCommand reader1 = new SqlCommand(query4, conn.conectar());
            reader1.Parameters.AddWithValue("@codigo", codigoOrcamento);
            conn.conectar();
            SqlDataReader dr1 = reader1.ExecuteReader();
            if (dr1.HasRows)
            {
                while (dr1.Read())
                {
                    produtosVenda produtosTempo = new produtosVenda();
                    float quantidade = float.Parse(dr1["Quantidade"].ToString());
                    float precoVenda = float.Parse(dr1["PrecoVenda"].ToString());
                    float precoTotal = float.Parse(dr1["PrecoTotal"].ToString());
                    produtosTempo.quantidade = quantidade.ToString("N2");
                    produtosTempo.precoUnitario = precoVenda.ToString("N2");
                    produtosTempo.precoTotal = precoTotal.ToString("N2");
                    produtosTempo.nomeProduto = dr1["NomeProduto"].ToString();
                    produtosTempo.codigoProduto = dr1["CodProduto"].ToString();
                    listaProdutos.Add(produtosTempo);
                }
            }
            conn.desconectar();
        }

        /// <summary>
        /// Appends the returned items of an exchange from TrocaD into listaProdutos. This is the
        /// same list the quote and sale helpers fill, which is why impressaoTrocaACBR clears it
        /// first.
        /// </summary>
        private void buscaProdutosTrocaDevolvidos(string codigoTroca)
        {
            conn.desconectar();

            string query4 = "select CodProduto, NomeProduto, isnull(Quantidade,0) Quantidade, isnull(PrecoVenda,0) PrecoVenda, isnull(PrecoTotal,0) PrecoTotal from TrocaD where CodTrocaC = @codigo";

            SqlCommand reader1 = new SqlCommand(query4, conn.conectar());
            reader1.Parameters.AddWithValue("@codigo", codigoTroca);
            conn.conectar();
            SqlDataReader dr1 = reader1.ExecuteReader();
            if (dr1.HasRows)
            {
                while (dr1.Read())
                {
                    produtosVenda produtosTempo = new produtosVenda();
                    float quantidade = float.Parse(dr1["Quantidade"].ToString());
                    float precoVenda = float.Parse(dr1["PrecoVenda"].ToString());
                    float precoTotal = float.Parse(dr1["PrecoTotal"].ToString());
                    produtosTempo.quantidade = quantidade.ToString("N2");
                    produtosTempo.precoUnitario = precoVenda.ToString("N2");
                    produtosTempo.precoTotal = precoTotal.ToString("N2");
                    produtosTempo.nomeProduto = dr1["NomeProduto"].ToString();
                    produtosTempo.codigoProduto = dr1["CodProduto"].ToString();
                    listaProdutos.Add(produtosTempo);
                }
            }
            conn.desconectar();
        }
    }
}
