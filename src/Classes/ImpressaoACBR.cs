/*
 * Builds and outputs two sales documents from database records. impressaoDevolucaoACBR assembles a
 * product-return receipt as one string of formatting tags for an ACBrPosPrinter, optionally
 * previewing it first. GerarPDFImpressaoVenda lays out an A4 sale document with iTextSharp, writes
 * it to disk and opens it. Both methods first clear and refill the shared product list (and
 * payment list, for sales) through the busca* helpers, then read header data with parameterised
 * queries on the shared conn. Each query opens the connection, reads every row into locals and
 * disconnects before the next one. Lookups that find no row leave their locals as empty strings or
 * zero.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Threading;
using ACBrLib.PosPrinter;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;

namespace Principal.Classes
{
    public partial class ImpressaoACBR
    {
        /// <summary>
        /// Prints the receipt for one product return and reports the outcome as a string: the
        /// literal "OK" after the text has been sent or the preview was closed, otherwise the
        /// message of whatever exception was raised. Nothing is thrown to the caller.
        /// </summary>
        public string impressaoDevolucaoACBR(string codigoDevolucao, ACBrPosPrinter posPrinter, string terminal)
        {
            // Every step below, including printer calls, runs inside this try, so a parse error, a
            // database failure or a printer error ends the method with ex.Message instead of "OK".
            try
            {
                // listaProdutos is a field shared with the other printing methods, so it is
                // emptied before buscaProdutosDevolucao refills it; the item loop further down
                // prints whatever the list holds at that point.
                listaProdutos.Clear();
                //Definir a quantidade de linhas em branco no final da impressão
                if (iniCentralizador.IniReadValue("PDV", "LINHASFINALIMPRESSAO") != "")
                    quantidadeLinhasFinalImpressao = int.Parse(iniCentralizador.IniReadValue("PDV", "LINHASFINALIMPRESSAO"));
                // Compared later with exactly "S", so any other value, including lowercase "s" or
                // an empty entry, means the paper is not cut.
                cortaPapelImpressora = iniCentralizador.IniReadValue("PDV", "CORTA_PAPEL");
                // Read now, tested only at the end: "S" shows a preview dialog before printing,
                // anything else prints directly.
                string visualiza = iniCentralizador.IniReadValue("PDV", "VISUALIZA");
                buscaProdutosDevolucao(codigoDevolucao);

                string nomeEmpresa = "";
                string cnpj = "";
                string fones = "";
                // Each query in this method follows the same order: disconnect, build the command
                // on conn.conectar(), read every row into locals, disconnect again, so no reader
                // is left open before the next query starts.
                conn.desconectar();
                string sql = "select Fantasia, Telefone, CNPJ from Empresa where Codigo = @Codigo";
                SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                // The company comes from the current parametros, not from the return record, so
                // the header shows the company configured on this terminal.
                cmd.Parameters.AddWithValue("@Codigo", parametros.CodEmpresa.ToString());
                conn.conectar();
                SqlDataReader dr = cmd.ExecuteReader();
                // If the company code matches several rows, the last one read wins; with no row,
                // name, CNPJ and phone stay empty and their header lines print with blank values.
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        nomeEmpresa = dr["Fantasia"].ToString();
                        cnpj = dr["CNPJ"].ToString();
                        fones = dr["Telefone"].ToString();
                    }
                }
                conn.desconectar();

                string dataHora = "";
                float valorDevolucao = 0;
                string usuario = "";
                string codigoCliente = "";
                string nomeCliente = "";
                conn.desconectar();
                // Style 103 yields dd/mm/yyyy and style 14 yields hh:mi:ss:mmm, which VARCHAR(8)
                // cuts to hh:mi:ss, giving one "dd/mm/yyyy hh:mi:ss" text. isnull turns a missing
                // total into 0 so the float.Parse below never receives an empty string.
                string sql2 = "select Usuario, CONVERT(VARCHAR(10), DataHora, 103) + ' ' + convert(VARCHAR(8), DataHora, 14) as DataHora, isnull(TotalDevolucao,0) TotalDevolucao, CodCliente, NomeCliente from DevolucaoC where Codigo = @Codigo";
                SqlCommand cmd2 = new SqlCommand(sql2, conn.conectar());
                // A null code is replaced by an empty string because AddWithValue with null leaves
                // the parameter without a value and the query would fail; an empty code simply
                // matches no return.
                cmd2.Parameters.AddWithValue("@Codigo", codigoDevolucao ?? "");
                conn.conectar();
                SqlDataReader dr2 = cmd2.ExecuteReader();
                if (dr2.HasRows)
                {
                    while (dr2.Read())
                    {
                        usuario = dr2["Usuario"].ToString();
                        dataHora = dr2["DataHora"].ToString();
                        // The decimal is formatted and parsed back under the same current culture,
                        // so the round trip works for both comma and dot decimal separators. The
                        // result is a float, which holds about seven significant digits.
                        valorDevolucao = float.Parse(dr2["TotalDevolucao"].ToString());
                        codigoCliente = dr2["CodCliente"].ToString();
                        nomeCliente = dr2["NomeCliente"].ToString();
                    }
                }
                conn.desconectar();

                conn.desconectar();
                string cpf = "";
                string endereco = "";
                string bairro = "";
                string sql3 = "select Cpf, Endereco, NumeroEndereco, Bairro from Cliente where Codigo = @Codigo";
                SqlCommand cmd3 = new SqlCommand(sql3, conn.conectar());
                // codigoCliente is empty when the return was not found; the query then returns no
                // rows and every client field below stays empty.
                cmd3.Parameters.AddWithValue("@Codigo", codigoCliente);
                conn.conectar();
                SqlDataReader dr3 = cmd3.ExecuteReader();
                if (dr3.HasRows)
                {
                    while (dr3.Read())
                    {
                        cpf = dr3["Cpf"].ToString();
                        // When a client row exists this string is never empty, because " N. " is
                        // always inserted between street and number, even if both columns are
                        // blank.
                        endereco = dr3["Endereco"].ToString() + " N. " + dr3["NumeroEndereco"].ToString();
                        bairro = dr3["Bairro"].ToString();
                    }
                }
                conn.desconectar();
                // The receipt is one string with embedded tags that ACBrPosPrinter interprets for
                // double lines, single lines and text styling; each "\n" ends a printed line.
                string imprimir = "</linha_dupla>\n";
                imprimir = imprimir + "</c><n> DEVOLUÇÃO DE PRODUTOS</N>\n";
                imprimir = imprimir + "</linha_dupla>\n";

                imprimir = imprimir + "</c><n> " + nomeEmpresa + "</N>\n";
                imprimir = imprimir + "</c><n> CNPJ: " + cnpj + "</N>\n";
                imprimir = imprimir + "</c><n> Tel: " + fones + "</N>\n";
                imprimir = imprimir + "</c><n> Terminal/PDV: " + terminal + "</N>\n";
                imprimir = imprimir + "</c><n> Usuário: " + usuario + "</N>\n";
                imprimir = imprimir + "</c><n> Devolução: " + codigoDevolucao + "</N>\n";
                imprimir = imprimir + "</c><n> Data Hora: " + dataHora + "</N>\n";
                imprimir = imprimir + "</c><n> Cliente: " + codigoCliente + " - " + nomeCliente + "</N>\n";
                // Given how endereco is built, the address and neighbourhood lines are skipped
                // only when no client row was found; a client with a blank address still gets an
                // "Endereço:  N. " line.
                if (!string.IsNullOrEmpty(endereco))
                {
                    imprimir = imprimir + "</c><n> Endereço: " + endereco + "</N>\n";
                    imprimir = imprimir + "</c><n> Bairro: " + bairro + "</N>\n";
                }
                imprimir = imprimir + "</linha_dupla>\n";
                imprimir = imprimir + "</c><n> PRODUTOS DEVOLVIDOS</N>\n";
                imprimir = imprimir + "</linha_dupla>\n";
                imprimir = imprimir + "</c><n> Descrição         Quant     VLUnit     VLTotal</N>\n";
                imprimir = imprimir + "</linha_simples>\n";
                // Each returned item takes two printed lines: code and name first, then quantity,
                // unit price and total spaced out under the column header above. Values are
                // appended exactly as stored in listaProdutos, without number formatting.
                for (int i = 0; i < listaProdutos.Count; i++)
                {
                    imprimir = imprimir + "</fn> " + listaProdutos[i].codigoProduto + "-" + listaProdutos[i].nomeProduto + "\n";
                    imprimir = imprimir + "</fn>           " + listaProdutos[i].quantidade;
                    imprimir = imprimir + "</fn>     R$ " + listaProdutos[i].precoUnitario;
                    imprimir = imprimir + "</fn>     R$ " + listaProdutos[i].precoTotal + "\n";
                }
                imprimir = imprimir + "</linha_simples>\n";
                // The total comes from the DevolucaoC header, not from summing the items. N2 uses
                // the current culture, so 1234.5 prints as "1.234,50" under a Portuguese culture
                // or "1,234.50" under an English one.
                imprimir = imprimir + "</c><n> TOTAL DEVOLUÇÃO: R$ " + valorDevolucao.ToString("N2") + "</N>\n";
                imprimir = imprimir + "</linha_simples>\n";
                imprimir = imprimir + "\n</c><n> Assinatura:_______________________________\n";
                imprimir = imprimir + "</c><n> " + codigoCliente + " - " + nomeCliente + "\n";
                // The signature block always repeats code and name; the CPF/CNPJ line is added
                // only when the client row has a non-empty Cpf.
                if (!string.IsNullOrEmpty(cpf))
                {
                    imprimir = imprimir + "</c><n> CPF/CNPJ: " + cpf + "\n";
                }
                imprimir = imprimir + "\n</c><n> **Este não é documento fiscal**\n";
                imprimir = imprimir + "</c><n> **OBRIGADO PELA PREFERÊNCIA***\n";

                // Appends quantidadeLinhasFinalImpressao blank lines so the last text clears the
                // cutter; a value of zero or below adds none. When the ini entry is empty, the
                // field keeps whatever value it already had.
                for (int i = 0; i < quantidadeLinhasFinalImpressao; i++)
                {
                    imprimir = imprimir + "\n";
                }

                // With preview on, the dialog is modal and nothing is printed unless its imprimir
                // flag is true after it closes. Cancelling still makes the method return "OK".
                if (visualiza == "S")
                {
                    Aplicacoes.VisualizarImpressao vi = new Aplicacoes.VisualizarImpressao(imprimir);
                    vi.ShowDialog();
                    if(vi.imprimir)
                    {
                        // The whole receipt goes to the printer in one Imprimir call; the cut is
                        // sent afterwards as a separate line so it follows the trailing blank
                        // lines.
                        posPrinter.Imprimir(imprimir, false, true, true, 1);
                        if (cortaPapelImpressora == "S")
                            posPrinter.ImprimirLinha("</corte_total>");
                    }
                }
                else
                {
                    // Same print-then-cut sequence as the preview branch, without asking the user.
                    posPrinter.Imprimir(imprimir, false, true, true, 1);
                    if (cortaPapelImpressora == "S")
                        posPrinter.ImprimirLinha("</corte_total>");
                }

                // Reaching this point means every query and printer call completed without
                // throwing, whether or not anything was actually printed.
                return "OK";
            }
            catch (Exception ex)
            {
                // Only the message text reaches the caller; the exception type and stack trace are
                // dropped.
                return ex.Message;
            }
        }





        /// <summary>
        /// Builds the A4 sales PDF for codigoVenda at a fixed path and opens it in the default
        /// viewer. A failure to open the viewer is ignored; any other failure is thrown to the
        /// caller.
        /// </summary>
        public void GerarPDFImpressaoVenda(string codigoVenda)
        {
            // The outer try only rethrows, so every failure below except the viewer launch reaches
            // the caller unchanged.
            try
            {
                // Both shared lists are cleared so that entries from a previous sale or return do
                // not carry over before buscaPagamentoVenda and buscaProdutos refill them for
                // codigoVenda.
                listaPagamento.Clear();
                listaProdutos.Clear();
                //Buscar dados dos pagamentos e produtos
                buscaPagamentoVenda(codigoVenda);
                // Items must be loaded before the product table is built, and payments before the
                // crediário check, which scans listaPagamento.
                buscaProdutos(codigoVenda);
                // Configurar arquivo de saída
                string caminhoPDF = @"C:\ObvaNo\VendaA4.pdf";

                // Criar documento A4
                iTextSharp.text.Document doc = new iTextSharp.text.Document(PageSize.A4, 25, 25, 20, 20);

                // FileMode.Create overwrites the previous PDF. If a viewer still has the file
                // locked, the constructor throws and the outer catch passes it to the caller.
                using (FileStream fs = new FileStream(caminhoPDF, FileMode.Create))
                {
                    // The writer ties the document to the file stream and must be created before
                    // doc.Open; every later doc.Add is written through it into the file.
                    PdfWriter writer = PdfWriter.GetInstance(doc, fs);
                    // Content can only be added between Open and the doc.Close at the end of the
                    // using block, which finishes the PDF before the stream is disposed.
                    doc.Open();

                    // Fontes
                    iTextSharp.text.Font fonteNormal = FontFactory.GetFont("Helvetica", 8);
                    iTextSharp.text.Font fonteNegrito = FontFactory.GetFont("Helvetica-Bold", 9);
                    iTextSharp.text.Font fonteMenor = FontFactory.GetFont("Helvetica", 7);

                    // Variáveis
                    string terminal = "";
                    string horario = "";
                    float subTotal = 0;
                    float valorTotal = 0;
                    float valorAcrescimo = 0;
                    float valorDesconto = 0;
                    string observacao = "";
                    string usuario = "";
                    float troco = 0;
                    string codigoEmpresa = "";
                    string codigoVendedor = "";
                    string codigoCliente = "";
                    string nomeCliente = "";

                    conn.desconectar();
                    // isnull gives every numeric column a value, so the float.Parse calls below
                    // cannot receive an empty string. CodVendedor defaults to 0, which is the
                    // value later treated as "no seller". DataHora uses the same dd/mm/yyyy
                    // hh:mi:ss text as the return receipt.
                    string sql = "select Codigo, Terminal, Usuario, isnull(Troco,0) Troco, CONVERT(VARCHAR(10), DataHora, 103) + ' '  + convert(VARCHAR(8), DataHora, 14) as DataHora, isnull(SubTotal,0) SubTotal, isnull(Desconto,0) Desconto, isnull(TotalVenda,0) TotalVenda, isnull(Acrescimo,0) Acrescimo, Observacao, CodEmp, isnull(CodVendedor,0) CodVendedor, CodCliente, NomeCliente from VendaC where Codigo = @Codigo";
                    SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                    cmd.Parameters.AddWithValue("@Codigo", codigoVenda ?? "");
                    conn.conectar();
                    SqlDataReader dr = cmd.ExecuteReader();
                    if (dr.HasRows)
                    {
                        while (dr.Read())
                        {
                            // If several rows match, the last one read wins; if none match, all
                            // totals stay 0 and all strings stay empty.
                            subTotal = float.Parse(dr["SubTotal"].ToString());
                            valorTotal = float.Parse(dr["TotalVenda"].ToString());
                            valorAcrescimo = float.Parse(dr["Acrescimo"].ToString());
                            valorDesconto = float.Parse(dr["Desconto"].ToString());
                            troco = float.Parse(dr["Troco"].ToString());
                            horario = dr["DataHora"].ToString();
                            terminal = dr["Terminal"].ToString();
                            observacao = dr["Observacao"].ToString();
                            usuario = dr["Usuario"].ToString();
                            codigoEmpresa = dr["CodEmp"].ToString();
                            codigoVendedor = dr["CodVendedor"].ToString();
                            codigoCliente = dr["CodCliente"].ToString();
                            nomeCliente = dr["NomeCliente"].ToString();
                        }
                    }
                    conn.desconectar();

                    string nomeEmpresa = "";
                    string cnpj = "";
                    string telefone = "";
                    string endereco = "";
                    string bairro = "";
                    string cidade = "";
                    conn.desconectar();
                    string sql2 = "select Fantasia, Telefone, CNPJ, Endereco, Bairro, Cidade from Empresa where Codigo = @Codigo";
                    SqlCommand cmd2 = new SqlCommand(sql2, conn.conectar());
                    // The company is taken from the sale's own CodEmp, so the PDF shows the
                    // company that made the sale, not the one configured on this terminal.
                    cmd2.Parameters.AddWithValue("@Codigo", codigoEmpresa);
                    conn.conectar();
                    SqlDataReader dr2 = cmd2.ExecuteReader();
                    if (dr2.HasRows)
                    {
                        while (dr2.Read())
                        {
                            nomeEmpresa = dr2["Fantasia"].ToString();
                            cnpj = dr2["CNPJ"].ToString();
                            telefone = dr2["Telefone"].ToString();
                            endereco = dr2["Endereco"].ToString();
                            bairro = dr2["Bairro"].ToString();
                            cidade = dr2["Cidade"].ToString();
                        }
                    }
                    conn.desconectar();


                    // The client shown defaults to the one recorded on the sale header; the
                    // payment scan below may replace it.
                    string codCliente = codigoCliente;
                    string nomeClienteF = nomeCliente;

                    // Any payment of type CRD switches the client to the one recorded on that
                    // payment and turns on the signature block at the end. With several CRD
                    // payments, the last one in the list wins.
                    bool crediario = false;
                    if(listaPagamento.Count > 0)
                    {
                        for (int i = 0; i < listaPagamento.Count; i++)
                        {
                            if(listaPagamento[i].tipoPagamento == "CRD")
                            {
                                codCliente = listaPagamento[i].codCliente;
                                nomeClienteF = listaPagamento[i].nomeCliente;
                                crediario = true;
                            }
                        }
                    }
                    // A repeat of the disconnect before the next query.
                    conn.desconectar();

                    string clienteNome = "";
                    string apelido = "";
                    string clienteCpf = "";
                    string clienteEndereco = "";
                    string clienteBairro = "";
                    string clienteCidade = "";
                    string clienteTelefone = "";
                    string clienteCep = "";
                    
                    string sql3 = "select cli.Codigo, cli.Apelido, cli.Nome, Cpf, Endereco, cli.CEP, NumeroEndereco, Bairro, Celular, cid.Nome Cidade from Cliente cli left join Cidade cid on cid.Codigo = cli.CodCidade where cli.Codigo = @Codigo";
                    SqlCommand cmd3 = new SqlCommand(sql3, conn.conectar());
                    // codCliente may come from a payment entry rather than the sale, so null is
                    // replaced by an empty string to keep the parameter supplied.
                    cmd3.Parameters.AddWithValue("@Codigo", codCliente ?? "");
                    conn.conectar();
                    SqlDataReader dr3 = cmd3.ExecuteReader();
                    if (dr3.HasRows)
                    {
                        while (dr3.Read())
                        {
                            // clienteNome comes from the Cliente table for codCliente; the
                            // header's NomeCliente is not used in the layout below, so a sale
                            // without a matching client row shows an empty name.
                            clienteNome = dr3["Nome"].ToString();
                            clienteCpf = dr3["Cpf"].ToString();
                            // As in the return receipt, this text is never empty when a row is
                            // found, because " N° " is always inserted.
                            clienteEndereco = dr3["Endereco"].ToString() + " N° " + dr3["NumeroEndereco"].ToString();
                            clienteBairro = dr3["Bairro"].ToString();
                            clienteCidade = dr3["Cidade"].ToString();
                            clienteTelefone = dr3["Celular"].ToString();
                            clienteCep = dr3["CEP"].ToString();
                            apelido = dr3["Apelido"].ToString();
                        }
                    }
                    conn.desconectar();

                    string nomeVendedor = "";
                    // "0" is the isnull default from the sale query, so sales without a seller
                    // skip the lookup and the Vendedor line is omitted later.
                    if (codigoVendedor != "0")
                    {
                        nomeVendedor = campo.buscaCampoTabela("Nome", "Vendedor", codigoVendedor);
                    }

                    // Cabeçalho
                    PdfPTable tableRecibo = new PdfPTable(1);
                    tableRecibo.WidthPercentage = 100;
                    // Receipt stub at the top of the page. Substring(0, 10) keeps only the
                    // dd/mm/yyyy part of horario; if the sale was not found horario is empty,
                    // Substring throws, and the exception leaves through the outer rethrow.
                    PdfPCell celulaRecibo = new PdfPCell(new Phrase("RECEBEMOS DE " + nomeEmpresa.ToUpper() + 
                        " OS PRODUTOS CONSTANTES DA NOTA INDICADA ABAIXO\nCLIENTE: " + clienteNome.ToUpper() + 
                        " - " + clienteCpf + "\nEMISSÃO: " + horario.Substring(0, 10) + " - VALOR TOTAL: R$ " + valorTotal.ToString("N2") + 
                        " - PEDIDO Nº: " + codigoVenda + "\nDATA DE RECEBIMENTO: ____/____/____  ASSINATURA: _________________________________", fonteMenor));
                    celulaRecibo.FixedHeight = 45f;
                    celulaRecibo.HorizontalAlignment = Element.ALIGN_LEFT;
                    celulaRecibo.Padding = 5f;
                    tableRecibo.AddCell(celulaRecibo);

                    doc.Add(tableRecibo);

                    doc.Add(new Paragraph(" "));
                    // Adiciona uma linha horizontal
                    LineSeparator linha = new LineSeparator(1f, 100f, BaseColor.Black, Element.ALIGN_CENTER, -5);
                    linha.LineWidth = 0.5f;
                    doc.Add(new Chunk(linha));
                    doc.Add(new Paragraph(" "));

                    // Cabeçalho da empresa
                    PdfPTable tableEmpresa = new PdfPTable(2);
                    tableEmpresa.WidthPercentage = 100;
                    // Relative widths: the logo column gets one fifth of the page width and the
                    // company text the rest.
                    tableEmpresa.SetWidths(new float[] { 20f, 80f });

                    // Espaço para logo
                    PdfPCell cellLogo = new PdfPCell();
                    cellLogo.Border = 0;
                    cellLogo.HorizontalAlignment = Element.ALIGN_CENTER;
                    cellLogo.VerticalAlignment = Element.ALIGN_MIDDLE;

                    // Tentar obter o logo da empresa se existir
                    try
                    {
                        // Buscar logo da empresa no banco de dados
                        conn.desconectar();
                        string sqlLogo = "select Logo from Empresa where Codigo = @Codigo";
                        SqlCommand cmdLogo = new SqlCommand(sqlLogo, conn.conectar());
                        cmdLogo.Parameters.AddWithValue("@Codigo", codigoEmpresa);
                        conn.conectar();
                        SqlDataReader drLogo = cmdLogo.ExecuteReader();

                        // Only the first row is read. A missing or empty logo leaves cellLogo
                        // empty, and it is still added so the two-column row stays complete.
                        if (drLogo.HasRows && drLogo.Read())
                        {
                            if (drLogo["Logo"] != DBNull.Value && drLogo["Logo"].ToString() != "")
                            {
                                // The cast requires the column to hold binary data; any cast or
                                // image-decoding error falls into the catch below and the page is
                                // built without a logo.
                                byte[] imageData = (byte[])drLogo["Logo"];
                                iTextSharp.text.Image logo = iTextSharp.text.Image.GetInstance(imageData);

                                // Ajustar tamanho do logo
                                float maxWidth = 80;
                                float maxHeight = 60;
                                // Only oversized logos are scaled, and one common factor keeps the
                                // aspect ratio. A 160×60 image gives 80/160 = 0.5 and 60/60 = 1,
                                // so the factor is 0.5 and the logo becomes 80×30; images already
                                // within 80×60 are not enlarged.
                                if (logo.Width > maxWidth || logo.Height > maxHeight)
                                {
                                    float scaleWidth = maxWidth / logo.Width;
                                    float scaleHeight = maxHeight / logo.Height;
                                    float scaleFactor = Math.Min(scaleWidth, scaleHeight);
                                    logo.ScaleAbsolute(logo.Width * scaleFactor, logo.Height * scaleFactor);
                                }

                                cellLogo.AddElement(logo);
                            }
                        }
                        conn.desconectar();
                    }
                    catch (Exception)
                    {
                        // Silenciar erro caso não consiga carregar o logo
                        conn.desconectar();
                    }

                    // A PdfPTable row is filled cell by cell, so the logo cell and the company
                    // cell together make the single row of this two-column table.
                    tableEmpresa.AddCell(cellLogo);

                    // Informações da empresa
                    PdfPCell cellEmpresa = new PdfPCell();
                    cellEmpresa.Border = 0;
                    cellEmpresa.HorizontalAlignment = Element.ALIGN_CENTER;
                    cellEmpresa.VerticalAlignment = Element.ALIGN_MIDDLE;

                    Paragraph paraNomeEmpresa = new Paragraph(nomeEmpresa, FontFactory.GetFont("Helvetica-Bold", 14));
                    paraNomeEmpresa.Alignment = Element.ALIGN_LEFT;
                    cellEmpresa.AddElement(paraNomeEmpresa);

                    if (!string.IsNullOrEmpty(cnpj))
                    {
                        Paragraph paraCnpj = new Paragraph("CNPJ: " + cnpj, fonteNormal);
                        paraCnpj.Alignment = Element.ALIGN_LEFT;
                        cellEmpresa.AddElement(paraCnpj);
                    }

                    // Added unconditionally, so a company with no address or city still gets a
                    // line reading " - ".
                    Paragraph paraEndereco = new Paragraph(endereco + " - " + cidade, fonteNormal);
                    paraEndereco.Alignment = Element.ALIGN_LEFT;
                    cellEmpresa.AddElement(paraEndereco);

                    if (!string.IsNullOrEmpty(telefone))
                    {
                        Paragraph paraTelefone = new Paragraph("Tel: " + telefone, fonteNormal);
                        paraTelefone.Alignment = Element.ALIGN_LEFT;
                        cellEmpresa.AddElement(paraTelefone);
                    }


                    tableEmpresa.AddCell(cellEmpresa);
                    doc.Add(tableEmpresa);

                    doc.Add(new Paragraph(" "));

                    // Dados do cliente e venda
                    PdfPTable tableInfo = new PdfPTable(2);
                    tableInfo.WidthPercentage = 100;
                    tableInfo.SetWidths(new float[] { 60f, 40f });

                    // Dados do cliente
                    PdfPCell cellCliente = new PdfPCell();
                    cellCliente.Padding = 5;
                    cellCliente.AddElement(new Paragraph("DADOS DO CLIENTE", fonteNegrito));
                    cellCliente.AddElement(new Paragraph("Nome: " + clienteNome, fonteNormal));

                    // Unlike the fields below, the Fantasia line is always added, even when the
                    // client has no apelido.
                    cellCliente.AddElement(new Paragraph("Fantasia: " + apelido, fonteNormal));
                    // Each remaining client line is added only when its value is non-empty.
                    if (!string.IsNullOrEmpty(clienteEndereco))
                        cellCliente.AddElement(new Paragraph("Endereço: " + clienteEndereco, fonteNormal));
                    if (!string.IsNullOrEmpty(clienteBairro))
                        cellCliente.AddElement(new Paragraph("Bairro: " + clienteBairro, fonteNormal));
                    if (!string.IsNullOrEmpty(clienteCidade))
                        cellCliente.AddElement(new Paragraph("Cidade: " + clienteCidade, fonteNormal));
                    if (!string.IsNullOrEmpty(clienteCep))
                        cellCliente.AddElement(new Paragraph("CEP: " + clienteCep, fonteNormal));
                    if (!string.IsNullOrEmpty(clienteTelefone))
                        cellCliente.AddElement(new Paragraph("Celular: " + clienteTelefone, fonteNormal));

                    // Dados da venda
                    PdfPCell cellVenda = new PdfPCell();
                    cellVenda.Padding = 5;
                    cellVenda.AddElement(new Paragraph("DADOS DA VENDA", fonteNegrito));
                    cellVenda.AddElement(new Paragraph("Terminal: " + terminal, fonteNormal));
                    cellVenda.AddElement(new Paragraph("Data: " + horario, fonteNormal));
                    cellVenda.AddElement(new Paragraph("Pedido: " + codigoVenda, fonteNormal));
                    cellVenda.AddElement(new Paragraph("Usuário: " + usuario, fonteNormal));
                    if (!string.IsNullOrEmpty(nomeVendedor))
                        cellVenda.AddElement(new Paragraph("Vendedor: " + nomeVendedor, fonteNormal));

                    tableInfo.AddCell(cellCliente);
                    tableInfo.AddCell(cellVenda);

                    doc.Add(tableInfo);
                    doc.Add(new Paragraph(" "));

                    // Tabela de produtos
                    PdfPTable tableProdutos = new PdfPTable(6);
                    tableProdutos.WidthPercentage = 100;
                    // Relative widths summing to 90, so the product name column takes 40/90 of the
                    // table; the order must match the six headers and the six cells added per
                    // item.
                    tableProdutos.SetWidths(new float[] { 8f, 40f, 8f, 12f, 10f, 12f });

                    // Cabeçalho
                    string[] headers = { "Cód", "Produto", "Un", "Vl. Unit", "Qtd", "Total" };
                    // The six header cells fill the first row exactly, so each product then starts
                    // on a new row.
                    foreach (string header in headers)
                    {
                        PdfPCell cell = new PdfPCell(new iTextSharp.text.Phrase(header, fonteNegrito));
                        cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        cell.BackgroundColor = new BaseColor(240, 240, 240);
                        cell.Padding = 5;
                        tableProdutos.AddCell(cell);
                    }

                    // Produtos
                    for (int i = 0; i < listaProdutos.Count; i++)
                    {
                        // The unit is looked up once per item, so a sale with n items runs n extra
                        // lookups while the table is built.
                        string unidade = campo.buscaCampoTabela("Unidade", "Produto", listaProdutos[i].codigoProduto);

                        tableProdutos.AddCell(new PdfPCell(new iTextSharp.text.Phrase(listaProdutos[i].codigoProduto, fonteNormal))
                        { HorizontalAlignment = Element.ALIGN_CENTER, Padding = 5 });

                        tableProdutos.AddCell(new PdfPCell(new iTextSharp.text.Phrase(listaProdutos[i].nomeProduto, fonteNormal))
                        { Padding = 5 });

                        tableProdutos.AddCell(new PdfPCell(new iTextSharp.text.Phrase(unidade, fonteNormal))
                        { HorizontalAlignment = Element.ALIGN_CENTER, Padding = 5 });

                        // Unit price comes before quantity here to match the header order "Vl.
                        // Unit", "Qtd"; prices are shown as stored in listaProdutos, without
                        // formatting.
                        tableProdutos.AddCell(new PdfPCell(new iTextSharp.text.Phrase("R$ " + listaProdutos[i].precoUnitario, fonteNormal))
                        { HorizontalAlignment = Element.ALIGN_RIGHT, Padding = 5 });

                        tableProdutos.AddCell(new PdfPCell(new iTextSharp.text.Phrase(listaProdutos[i].quantidade, fonteNormal))
                        { HorizontalAlignment = Element.ALIGN_CENTER, Padding = 5 });

                        tableProdutos.AddCell(new PdfPCell(new iTextSharp.text.Phrase("R$ " + listaProdutos[i].precoTotal, fonteNormal))
                        { HorizontalAlignment = Element.ALIGN_RIGHT, Padding = 5 });
                    }

                    doc.Add(tableProdutos);
                    doc.Add(new Paragraph(" "));

                    // Totais e Observações
                    PdfPTable tableTotais = new PdfPTable(2);
                    tableTotais.WidthPercentage = 100;
                    tableTotais.SetWidths(new float[] { 60f, 40f });

                    // Observação
                    PdfPCell cellObs = new PdfPCell();
                    cellObs.Padding = 5;
                    cellObs.AddElement(new Paragraph("Observações:", fonteNegrito));
                    if (!string.IsNullOrEmpty(observacao))
                    {
                        cellObs.AddElement(new Paragraph(observacao, fonteNormal));
                    }
                    // The observation box keeps a fixed 60pt height whether or not there is an
                    // observation.
                    cellObs.FixedHeight = 60;

                    // Tabela de totais
                    PdfPCell cellTotais = new PdfPCell();
                    cellTotais.Padding = 5;
                    cellTotais.AddElement(new Paragraph("Subtotal: R$ " + subTotal.ToString("N2"), fonteNormal));
                    // Only one adjustment line is shown: surcharge when it is above zero,
                    // otherwise discount. With surcharge 0 and discount 5 the line reads
                    // "Desconto: R$ 5,00" (Portuguese culture); with both zero it still shows
                    // "Desconto: R$ 0,00"; if both are positive, the discount is not shown.
                    if (valorAcrescimo > 0)
                    {
                        cellTotais.AddElement(new Paragraph("Acréscimo: R$ " + valorAcrescimo.ToString("N2"), fonteNormal));
                    }
                    else
                    {
                        cellTotais.AddElement(new Paragraph("Desconto: R$ " + valorDesconto.ToString("N2"), fonteNormal));
                    }
                    cellTotais.AddElement(new Paragraph(" ", fonteNormal));
                    // The printed total is TotalVenda from the sale header, not a sum of the item
                    // rows.
                    cellTotais.AddElement(new Paragraph("TOTAL: R$ " + valorTotal.ToString("N2"),
                        FontFactory.GetFont("Helvetica-Bold", 12)));

                    tableTotais.AddCell(cellObs);
                    tableTotais.AddCell(cellTotais);

                    doc.Add(tableTotais);
                    doc.Add(new Paragraph(" "));


                    // Pagamentos (se houver)
                    if (listaPagamento != null && listaPagamento.Count > 0)
                    {
                        doc.Add(new Paragraph("FORMA DE PAGAMENTO", fonteNegrito));
                        doc.Add(new Paragraph(" "));

                        PdfPTable tablePagamento = new PdfPTable(3);
                        tablePagamento.WidthPercentage = 100;
                        tablePagamento.SetWidths(new float[] { 33f, 33f, 34f });

                        // Cabeçalho
                        string[] headersPag = { "Parcela", "Vencimento", "Valor" };
                        foreach (string header in headersPag)
                        {
                            PdfPCell cell = new PdfPCell(new iTextSharp.text.Phrase(header, fonteNegrito));
                            cell.HorizontalAlignment = Element.ALIGN_CENTER;
                            cell.BackgroundColor = new BaseColor(240, 240, 240);
                            cell.Padding = 5;
                            tablePagamento.AddCell(cell);
                        }

                        // Pagamentos
                        for (int i = 0; i < listaPagamento.Count; i++)
                        {
                            string tipo = "";
                            // Maps payment codes to readable labels; any code outside this list
                            // keeps its raw text.
                            switch (listaPagamento[i].tipoPagamento)
                            {
                                case "DIN":
                                    tipo = "Dinheiro";
                                    break;
                                case "CRD":
                                    tipo = "Crediário";
                                    break;
                                case "CRC":
                                    tipo = "Cartão";
                                    break;
                                case "PIX":
                                    tipo = "PIX";
                                    break;
                                case "CHV":
                                    tipo = "Cheque à Vista";
                                    break;
                                case "CHP":
                                    tipo = "Cheque à Prazo";
                                    break;
                                default:
                                    tipo = listaPagamento[i].tipoPagamento;
                                    break;
                            }

                            // Numbers the entries across the whole payment list, so the third of
                            // four payments shows "3/4", whatever their types.
                            tablePagamento.AddCell(new PdfPCell(new iTextSharp.text.Phrase((i + 1).ToString() + "/" + listaPagamento.Count.ToString(), fonteNormal))
                            { HorizontalAlignment = Element.ALIGN_CENTER, Padding = 5 });


                            // The due date and amount are written as stored in the payment
                            // entries, without formatting.
                            tablePagamento.AddCell(new PdfPCell(new iTextSharp.text.Phrase(listaPagamento[i].dataVencimento, fonteNormal))
                            { HorizontalAlignment = Element.ALIGN_CENTER, Padding = 5 });

                            tablePagamento.AddCell(new PdfPCell(new iTextSharp.text.Phrase("R$ " + listaPagamento[i].valorPago, fonteNormal))
                            { HorizontalAlignment = Element.ALIGN_RIGHT, Padding = 5 });
                        }

                        doc.Add(tablePagamento);
                        doc.Add(new Paragraph("\n"));
                    }


                    // Crediário
                    if (crediario)
                    {
                        // Observação de assinatura do cliente
                        PdfPTable tableCrediario = new PdfPTable(1);
                        tableCrediario.WidthPercentage = 100;

                        PdfPCell cellCrediario = new PdfPCell();
                        cellCrediario.Border = 0;
                        cellCrediario.AddElement(new Paragraph("Declaro que recebi as mercadorias/serviços descritos neste documento.", fonteMenor));
                        cellCrediario.AddElement(new Paragraph("\n"));
                        cellCrediario.AddElement(new Paragraph("_________________________________________________", fonteNormal));
                        cellCrediario.AddElement(new Paragraph("Assinatura do Cliente", fonteMenor));
                        // Uses codCliente, which after a CRD payment is the client of that
                        // payment, together with the name read from Cliente for that code.
                        cellCrediario.AddElement(new Paragraph(codCliente + " - " + clienteNome, fonteMenor));
                        if (!string.IsNullOrEmpty(clienteCpf))
                        {
                            cellCrediario.AddElement(new Paragraph("CPF/CNPJ: " + clienteCpf, fonteMenor));
                        }
                        cellCrediario.HorizontalAlignment = Element.ALIGN_CENTER;
                        tableCrediario.AddCell(cellCrediario);

                        doc.Add(tableCrediario);
                    }
                    


                    // Fechar o documento
                    doc.Close();
                }

                // Runs after the using block has closed the document and disposed the file stream,
                // so the file is complete on disk before it is opened.
                Thread.Sleep(100);

                try
                {
                    // Starting a file path asks the shell to open it with the program associated
                    // with .pdf. Any failure here is swallowed, so the method still completes
                    // normally once the file has been written.
                    System.Diagnostics.Process.Start(caminhoPDF);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception)
            {
                // Rethrowing with a bare throw keeps the original exception type and stack trace
                // for the caller.
                throw;
            }
        }
    }
}
