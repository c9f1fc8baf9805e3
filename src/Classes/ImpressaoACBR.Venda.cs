// ImpressaoACBR.Venda: the receipts the PDV, the sales search and the receivables call and the other
// pieces lack: the sale receipt, its cancellation, the customer statement, the invoice of open
// titles, the product slips, and the items of a return. Same layout tags, ini keys and shared
// lists as the impressao* methods of the other pieces.
using ACBrLib.PosPrinter;
using Principal.Aplicacoes;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Principal.Classes
{
    public partial class ImpressaoACBR
    {
        /// <summary>
        /// Imprime o cupom (não fiscal) da venda. Com pdf ou whats gera o PDF A4 da venda em vez
        /// do papel. Com reimpressao o cabeçalho diz REIMPRESSÃO. Devolve "OK" ou a mensagem do
        /// erro.
        /// </summary>
        public string impressaoACBR(string codigoVenda, ACBrPosPrinter posPrinter, bool whats, bool pdf, bool reimpressao)
        {
            // Every failure inside this block returns the exception's message in place of "OK"
            // instead of propagating to the caller. That includes a LINHASFINALIMPRESSAO value
            // that is not a number, a sale field that does not parse, and any database error.
            try
            {
                // The PDF branch returns before the lists are cleared and before the ini is read,
                // so the paper layout below is never built for WhatsApp or PDF output.
                if (whats || pdf)
                {
                    GerarPDFImpressaoVenda(codigoVenda);
                    return "OK";
                }

                // listaPagamento and listaProdutos are class-level lists shared with the other
                // impressao methods. Clearing them first keeps lines from an earlier receipt out
                // of this one.
                listaPagamento.Clear();
                listaProdutos.Clear();
                // When LINHASFINALIMPRESSAO is blank, quantidadeLinhasFinalImpressao keeps the
                // value it already had from an earlier call. A value that is not a number makes
                // int.Parse throw.
                if (iniCentralizador.IniReadValue("PDV", "LINHASFINALIMPRESSAO") != "")
                    quantidadeLinhasFinalImpressao = int.Parse(iniCentralizador.IniReadValue("PDV", "LINHASFINALIMPRESSAO"));
                // CORTA_PAPEL and VISUALIZA are compared with "S" later, so any other value means
                // no cut and no preview.
                cortaPapelImpressora = iniCentralizador.IniReadValue("PDV", "CORTA_PAPEL");
                string visualiza = iniCentralizador.IniReadValue("PDV", "VISUALIZA");

                // The two product and payment loads happen before the VendaC query below because
                // that query reuses conn.
                buscaProdutos(codigoVenda);
                buscaPagamentoVenda(codigoVenda);
                // The company header is read here, while the connection is still free, before the
                // sale header is opened on conn.
                EmpresaImpressao empresa = buscaEmpresaImpressao();

                string dataHora = "", usuario = "", terminal = "", codigoCliente = "", nomeCliente = "", vendedor = "", observacao = "";
                float subTotal = 0, desconto = 0, acrescimo = 0, totalVenda = 0, troco = 0;

                // Every query in this file follows the same pattern: desconectar, then conectar
                // for the command, then desconectar again after reading.
                conn.desconectar();
                // CONVERT style 103 gives dd/mm/yyyy and style 14 gives hh:mi:ss:mmm, cut to 8
                // characters. A sale at 14:05:09 therefore prints as "25/03/2024 14:05:09". The
                // isnull calls turn null amounts into 0 so the float.Parse calls below always
                // receive a number.
                string query = "select CONVERT(VARCHAR(10), DataHora, 103) + ' ' + convert(VARCHAR(8), DataHora, 14) as DataHora, Usuario, Terminal, CodCliente, NomeCliente, NomeVendedor, Observacao, " +
                               "isnull(SubTotal,0) SubTotal, isnull(Desconto,0) Desconto, isnull(Acrescimo,0) Acrescimo, isnull(TotalVenda,0) TotalVenda, isnull(Troco,0) Troco from VendaC where Codigo = @codigo";
                SqlCommand comando = new SqlCommand(query, conn.conectar());
                comando.Parameters.AddWithValue("@codigo", codigoVenda ?? "");
                SqlDataReader dr = comando.ExecuteReader();
                // When no row matches, the method returns a readable message rather than printing
                // an empty receipt. It closes the connection first because the reader is still
                // open.
                if (!dr.HasRows)
                {
                    conn.desconectar();
                    return "Venda " + codigoVenda + " não encontrada!";
                }
                // If more than one row came back, the fields would hold the values of the last row
                // read.
                while (dr.Read())
                {
                    dataHora = dr["DataHora"].ToString();
                    usuario = dr["Usuario"].ToString();
                    terminal = dr["Terminal"].ToString();
                    codigoCliente = dr["CodCliente"].ToString();
                    nomeCliente = dr["NomeCliente"].ToString();
                    vendedor = dr["NomeVendedor"].ToString();
                    observacao = dr["Observacao"].ToString();
                    subTotal = float.Parse(dr["SubTotal"].ToString());
                    desconto = float.Parse(dr["Desconto"].ToString());
                    acrescimo = float.Parse(dr["Acrescimo"].ToString());
                    totalVenda = float.Parse(dr["TotalVenda"].ToString());
                    troco = float.Parse(dr["Troco"].ToString());
                }
                conn.desconectar();

                // pagamentoImpressao is a shared field. It is reset to "N" and raised to "CRD" in
                // the payment loop, so after this call it reflects only this sale.
                pagamentoImpressao = "N";
                // The text carries ACBr PosPrinter layout tags, which imprimeTexto passes to
                // posPrinter.Imprimir: double and single rules, centring, and bold and normal
                // font.
                string str = "</linha_dupla>\n";
                str += "</c><n> " + empresa.Fantasia + "</N>\n";
                str += "</c> CNPJ: " + empresa.Cnpj + "  Fone: " + empresa.Telefone + "\n";
                str += "</linha_dupla>\n";
                str += " </c><n> " + (reimpressao ? "REIMPRESSÃO - " : "") + "CUPOM NÃO FISCAL</N>\n";
                str += "</linha_dupla>\n";
                str += "</c><n> Venda: " + codigoVenda + "   PDV: " + terminal + "</N>\n";
                str += "</c><n> Data Hora: " + dataHora + "</N>\n";
                str += "</c><n> Operador: " + usuario + "</N>\n";
                // The salesperson line appears only when the sale has a NomeVendedor.
                if (vendedor != "")
                    str += "</c><n> Vendedor: " + vendedor + "</N>\n";
                str += "</c><n> Cliente: " + codigoCliente + " - " + nomeCliente + "</N>\n";
                str += "</linha_simples>\n";
                str += "</c><n> Descrição   Quant     VLUnit     VLTotal</N>\n";
                str += "</linha_simples>\n";
                // Each item takes two lines: code and name first, then quantity, unit price and
                // total. These are already-formatted strings from listaProdutos.
                for (int i = 0; i < listaProdutos.Count; i++)
                {
                    str += "</fn> " + listaProdutos[i].codigoProduto + "-" + listaProdutos[i].nomeProduto + "\n";
                    str += "</fn>           " + listaProdutos[i].quantidade;
                    str += "</fn>      R$ " + listaProdutos[i].precoUnitario;
                    str += "</fn>     R$ " + listaProdutos[i].precoTotal + "\n";
                    // The item discount is text, so both "0,00" and "0.00" count as no discount,
                    // covering either decimal separator.
                    if (listaProdutos[i].desconto != "0,00" && listaProdutos[i].desconto != "0.00")
                        str += "</fn>           Desconto: R$ " + listaProdutos[i].desconto + "\n";
                }
                str += "</linha_simples>\n";
                // N2 gives two decimals with group separators in the current culture. For example,
                // 1234.5 prints as 1.234,50 under pt-BR.
                str += "</c><n> SubTotal:   R$ " + subTotal.ToString("N2") + "</N>\n";
                if (desconto > 0)
                    str += "</c><n> Desconto:   R$ " + desconto.ToString("N2") + "</N>\n";
                // Discount and surcharge lines appear only when their value is above zero. A sale
                // with neither goes straight from SubTotal to Total.
                if (acrescimo > 0)
                    str += "</c><n> Acréscimo:  R$ " + acrescimo.ToString("N2") + "</N>\n";
                str += "</c><n> Total:      R$ " + totalVenda.ToString("N2") + "</N>\n";
                str += "</linha_simples>\n";
                str += "<n> Vencimento     Valor     Troco     Pgto</N>\n";
                str += "</linha_simples>\n";
                // crediario becomes true when any payment line is CRD. A sale paid partly in cash
                // and partly on credit still gets the signature block.
                bool crediario = false;
                for (int i = 0; i < listaPagamento.Count; i++)
                {
                    str += "</fn> " + listaPagamento[i].dataVencimento;
                    str += "</fn>    " + listaPagamento[i].valorPago;
                    str += "</fn>      " + listaPagamento[i].troco;
                    str += "</fn>      " + listaPagamento[i].tipoPagamento + "\n";
                    if (listaPagamento[i].tipoPagamento == "CRD")
                    {
                        crediario = true;
                        pagamentoImpressao = "CRD";
                    }
                }
                str += "</linha_simples>\n";
                if (troco > 0)
                    str += "</c><n> Troco: R$ " + troco.ToString("N2") + "</N>\n";
                if (observacao != "")
                    str += "</c> Obs: " + observacao + "\n";

                // As in the exchange receipt, a credit sale carries the signature block.
                if (crediario)
                {
                    string cpfCliente = "";
                    conn.desconectar();
                    // The CPF is looked up only for credit sales, by the customer code read from
                    // VendaC.
                    SqlCommand comandoCliente = new SqlCommand("select cpf from Cliente where Codigo = @codigo", conn.conectar());
                    comandoCliente.Parameters.AddWithValue("@codigo", codigoCliente);
                    object cpf = comandoCliente.ExecuteScalar();
                    conn.desconectar();
                    // ExecuteScalar gives null when no Cliente row matches, and the CPF line is
                    // then printed blank.
                    if (cpf != null)
                        cpfCliente = cpf.ToString();
                    str += "\n</c><n> Assinatura:_______________________________\n";
                    str += "</c><n> " + codigoCliente + " - " + nomeCliente + "\n";
                    str += "</c><n> CPF/CNPJ: " + cpfCliente + "\n";
                }
                str += "</c> Obrigado pela preferência!\n";

                // The loop runs from 0 to quantidadeLinhasFinalImpressao inclusive. A setting of 3
                // therefore adds four line breaks before the cut.
                for (int i = 0; i <= quantidadeLinhasFinalImpressao; i++)
                {
                    str += "\n";
                }

                // imprimeTexto may show a preview and skip printing, yet this method still returns
                // "OK" in that case.
                imprimeTexto(str, visualiza, posPrinter);
                return "OK";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Comprovante do cancelamento da venda, lido de VendaC/VendaD: o chamador imprime antes de
        /// copiar a venda para VendaCancelamentoC/D e de excluí-la. Erros não são mostrados.
        /// </summary>
        public void impressaoCancelamentoVendaACBR(string codigoVenda, ACBrPosPrinter posPrinter)
        {
            // Any exception is swallowed, so a failed print leaves the caller free to go on with
            // copying and deleting the sale.
            try
            {
                if (iniCentralizador.IniReadValue("PDV", "LINHASFINALIMPRESSAO") != "")
                    quantidadeLinhasFinalImpressao = int.Parse(iniCentralizador.IniReadValue("PDV", "LINHASFINALIMPRESSAO"));
                cortaPapelImpressora = iniCentralizador.IniReadValue("PDV", "CORTA_PAPEL");

                // The user printed is the one logged in now (parametros.usuario), not the sale's
                // operator, because this receipt records who cancelled.
                string usuarioCancelamento = parametros.usuario, cliente = "", terminal = "";
                float totalVenda = 0;
                conn.desconectar();
                SqlCommand comando = new SqlCommand("select NomeCliente, Terminal, isnull(TotalVenda,0) TotalVenda from VendaC where Codigo = @codigo", conn.conectar());
                comando.Parameters.AddWithValue("@codigo", codigoVenda ?? "");
                SqlDataReader dr = comando.ExecuteReader();
                // When the sale is not found, the receipt still prints, with a blank customer and
                // terminal and a total of 0,00.
                while (dr.Read())
                {
                    cliente = dr["NomeCliente"].ToString();
                    terminal = dr["Terminal"].ToString();
                    totalVenda = float.Parse(dr["TotalVenda"].ToString());
                }
                conn.desconectar();

                string str = "</linha_dupla>\n";
                str += " </c><n> CANCELAMENTO DE VENDA</N>\n";
                str += "</linha_dupla>\n";
                str += "</c><n> " + parametros.empresa + "</N>\n";
                str += "</c><n> Venda: " + codigoVenda + "   PDV: " + terminal + "</N>\n";
                // The cancellation time is the moment of printing, not a time read from the
                // database.
                str += "</c><n> Cancelada em: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "</N>\n";
                str += "</c><n> Usuário: " + usuarioCancelamento + "</N>\n";
                str += "</c><n> Cliente: " + cliente + "</N>\n";
                str += "</linha_simples>\n";
                str += "</c><n> Descrição   Quant     VLUnit     VLTotal</N>\n";
                str += "</linha_simples>\n";

                conn.desconectar();
                // This method reads the items straight from VendaD in Iten order rather than
                // through listaProdutos, so the shared list is left untouched.
                SqlCommand comandoItens = new SqlCommand("select CodProduto, NomeProduto, isnull(Quantidade,0) Quantidade, isnull(PrecoVenda,0) PrecoVenda, isnull(PrecoTotal,0) PrecoTotal from VendaD where CodigoVendaC = @codigo order by Iten", conn.conectar());
                comandoItens.Parameters.AddWithValue("@codigo", codigoVenda ?? "");
                SqlDataReader dr2 = comandoItens.ExecuteReader();
                while (dr2.Read())
                {
                    str += "</fn> " + dr2["CodProduto"].ToString() + "-" + dr2["NomeProduto"].ToString() + "\n";
                    // Quantities use N3 and prices use N2. A quantity of 1.5 prints as 1,500 under
                    // pt-BR.
                    str += "</fn>           " + float.Parse(dr2["Quantidade"].ToString()).ToString("N3");
                    str += "</fn>      R$ " + float.Parse(dr2["PrecoVenda"].ToString()).ToString("N2");
                    str += "</fn>     R$ " + float.Parse(dr2["PrecoTotal"].ToString()).ToString("N2") + "\n";
                }
                conn.desconectar();

                str += "</linha_simples>\n";
                str += "</c><n> Total Cancelado: R$ " + totalVenda.ToString("N2") + "</N>\n\n";
                str += "</c><n> Ass:_______________________________\n\n";
                for (int i = 0; i <= quantidadeLinhasFinalImpressao; i++)
                {
                    str += "\n";
                }

                // This receipt goes straight to the printer without the VISUALIZA preview, and the
                // cut tag follows only when CORTA_PAPEL is "S".
                posPrinter.Imprimir(str, false, true, true);
                if (cortaPapelImpressora == "S")
                    posPrinter.ImprimirLinha("</corte_total>");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Extrato do cliente da venda: os títulos de crediário em aberto (sem DataPagamento) e o
        /// total devido. Erros não são mostrados.
        /// </summary>
        public void impressaoExtratoClienteACBR(string codigoVenda, ACBrPosPrinter posPrinter)
        {
            // Errors are swallowed here too; a failure simply prints nothing.
            try
            {
                if (iniCentralizador.IniReadValue("PDV", "LINHASFINALIMPRESSAO") != "")
                    quantidadeLinhasFinalImpressao = int.Parse(iniCentralizador.IniReadValue("PDV", "LINHASFINALIMPRESSAO"));
                cortaPapelImpressora = iniCentralizador.IniReadValue("PDV", "CORTA_PAPEL");

                string codigoCliente = "", nomeCliente = "";
                conn.desconectar();
                SqlCommand comando = new SqlCommand("select CodCliente, NomeCliente from VendaC where Codigo = @codigo", conn.conectar());
                comando.Parameters.AddWithValue("@codigo", codigoVenda ?? "");
                SqlDataReader dr = comando.ExecuteReader();
                while (dr.Read())
                {
                    codigoCliente = dr["CodCliente"].ToString();
                    nomeCliente = dr["NomeCliente"].ToString();
                }
                conn.desconectar();
                // A sale that is not found, or that has no customer, prints no statement at all.
                if (codigoCliente == "")
                    return;

                string str = "</linha_dupla>\n";
                str += " </c><n> EXTRATO DO CLIENTE</N>\n";
                str += "</linha_dupla>\n";
                str += "</c><n> " + parametros.empresa + "</N>\n";
                str += "</c><n> Cliente: " + codigoCliente + " - " + nomeCliente + "</N>\n";
                str += "</c><n> Data: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "</N>\n";
                str += "</linha_simples>\n";
                str += "<n> Titulo  Venda   Vencimento      Valor</N>\n";
                str += "</linha_simples>\n";

                float total = 0;
                conn.desconectar();
                // Only CRD titles of the current company (parametros.CodEmpresa) with no
                // DataPagamento are listed, ordered by due date. The style-103 conversion makes
                // the due date a dd/mm/yyyy string.
                SqlCommand comandoTitulos = new SqlCommand("select Codigo, CodVendaC, convert(varchar, DataVencimento, 103) as DataVencimento, isnull(Valor,0) Valor from ContaReceber " +
                    "where CodCliente = @cliente and CodEmp = @empresa and TipoPagamento = 'CRD' and DataPagamento is null order by DataVencimento", conn.conectar());
                comandoTitulos.Parameters.AddWithValue("@cliente", codigoCliente);
                comandoTitulos.Parameters.AddWithValue("@empresa", parametros.CodEmpresa);
                SqlDataReader dr2 = comandoTitulos.ExecuteReader();
                while (dr2.Read())
                {
                    // Each title's full Valor is printed and added to the running total.
                    float valor = float.Parse(dr2["Valor"].ToString());
                    total += valor;
                    str += "</fn> " + dr2["Codigo"].ToString();
                    str += "</fn>    " + dr2["CodVendaC"].ToString();
                    str += "</fn>    " + dr2["DataVencimento"].ToString();
                    str += "</fn>    " + valor.ToString("N2") + "\n";
                }
                conn.desconectar();

                str += "</linha_simples>\n";
                // A customer with no open titles still gets the header and a total of 0,00.
                str += "</c><n> Total em Aberto: R$ " + total.ToString("N2") + "</N>\n";
                for (int i = 0; i <= quantidadeLinhasFinalImpressao; i++)
                {
                    str += "\n";
                }

                posPrinter.Imprimir(str, false, true, true);
                if (cortaPapelImpressora == "S")
                    posPrinter.ImprimirLinha("</corte_total>");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fatura dos títulos escolhidos na baixa do receber, com os produtos das vendas quando
        /// incluirProdutos. Com pdf ou whats nada vai ao papel. Devolve "OK" ou o erro.
        /// </summary>
        public string impressaoFaturaACBR(string terminal, string usuario, string cliente, List<TituloFatura> titulos, ACBrPosPrinter posPrinter, bool whats, bool pdf, bool incluirProdutos)
        {
            // As in the sale receipt, any exception comes back as its message.
            try
            {
                if (iniCentralizador.IniReadValue("PDV", "LINHASFINALIMPRESSAO") != "")
                    quantidadeLinhasFinalImpressao = int.Parse(iniCentralizador.IniReadValue("PDV", "LINHASFINALIMPRESSAO"));
                cortaPapelImpressora = iniCentralizador.IniReadValue("PDV", "CORTA_PAPEL");
                string visualiza = iniCentralizador.IniReadValue("PDV", "VISUALIZA");

                string str = "</linha_dupla>\n";
                str += " </c><n> FATURA</N>\n";
                str += "</linha_dupla>\n";
                str += "</c><n> " + parametros.empresa + "</N>\n";
                str += "</c><n> PDV: " + terminal + "</N>\n";
                str += "</c><n> Usuário: " + usuario + "</N>\n";
                str += "</c><n> Cliente: " + cliente + "</N>\n";
                str += "</c><n> Data: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "</N>\n";
                str += "</linha_simples>\n";
                str += "<n> Titulo  Movimento  Vencimento  Valor  A Pagar</N>\n";
                str += "</linha_simples>\n";

                // The total is a decimal summed from the ValorPagar text of each title, not read
                // from the database.
                decimal total = 0;
                foreach (TituloFatura titulo in titulos)
                {
                    decimal valorPagar;
                    // When ValorPagar does not parse in the current culture, it adds nothing to
                    // the total yet still appears as text on its line.
                    if (decimal.TryParse(titulo.ValorPagar, out valorPagar))
                        total += valorPagar;
                    str += "</fn> " + titulo.codigoTitulo + "  " + titulo.DataMovimento + "  " + titulo.DataVencimento + "  " + titulo.ValorOriginal + "  " + titulo.ValorPagar + "\n";

                    // With incluirProdutos, one VendaD query runs per title, joining ContaReceber
                    // to find the items of the sale behind that title.
                    if (incluirProdutos)
                    {
                        conn.desconectar();
                        // A title with no linked sale returns no rows and gets no product lines.
                        SqlCommand comando = new SqlCommand("select d.CodProduto, d.NomeProduto, isnull(d.Quantidade,0) Quantidade, isnull(d.PrecoTotal,0) PrecoTotal from VendaD d inner join ContaReceber r on r.CodVendaC = d.CodigoVendaC where r.Codigo = @titulo", conn.conectar());
                        comando.Parameters.AddWithValue("@titulo", titulo.codigoTitulo ?? "");
                        SqlDataReader dr = comando.ExecuteReader();
                        while (dr.Read())
                        {
                            str += "</fn>    " + dr["CodProduto"].ToString() + "-" + dr["NomeProduto"].ToString() + "\n";
                            str += "</fn>           " + float.Parse(dr["Quantidade"].ToString()).ToString("N3") + "   R$ " + float.Parse(dr["PrecoTotal"].ToString()).ToString("N2") + "\n";
                        }
                        conn.desconectar();
                    }
                }
                str += "</linha_simples>\n";
                str += "</c><n> Total a Pagar: R$ " + total.ToString("N2") + "</N>\n\n";
                str += "</c><n> Ass:_______________________________\n\n";
                for (int i = 0; i <= quantidadeLinhasFinalImpressao; i++)
                {
                    str += "\n";
                }

                // With whats or pdf, the text is built and then discarded, and "OK" is returned.
                if (whats || pdf)
                    return "OK";
                imprimeTexto(str, visualiza, posPrinter);
                return "OK";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Uma ficha por unidade vendida de cada produto da venda (quantidades fracionadas dão uma
        /// ficha). Devolve "OK" ou o erro.
        /// </summary>
        public string impressaoFichaACBR(string codigoVenda, ACBrPosPrinter posPrinter)
        {
            try
            {
                // LINHASFINALIMPRESSAO is not read here; each slip ends with its own double rule
                // and a blank line.
                cortaPapelImpressora = iniCentralizador.IniReadValue("PDV", "CORTA_PAPEL");
                // All rows are read into memory first, so the connection is closed before printing
                // starts.
                List<produtoFicha> fichas = new List<produtoFicha>();
                conn.desconectar();
                SqlCommand comando = new SqlCommand("select NomeProduto, isnull(PrecoVenda,0) PrecoVenda, isnull(Quantidade,0) Quantidade from VendaD where CodigoVendaC = @codigo order by Iten", conn.conectar());
                comando.Parameters.AddWithValue("@codigo", codigoVenda ?? "");
                SqlDataReader dr = comando.ExecuteReader();
                while (dr.Read())
                {
                    fichas.Add(new produtoFicha
                    {
                        NomeProduto = dr["NomeProduto"].ToString(),
                        PrecoVenda = Convert.ToDecimal(dr["PrecoVenda"]),
                        Quantidade = Convert.ToDecimal(dr["Quantidade"])
                    });
                }
                conn.desconectar();

                foreach (produtoFicha ficha in fichas)
                {
                    // A whole quantity gives that many slips, so 3 gives three. A fractional
                    // quantity such as 2.5 gives one. A quantity of 0 equals its floor and so
                    // gives none.
                    int quantidadeFichas = ficha.Quantidade == Math.Floor(ficha.Quantidade) ? (int)ficha.Quantidade : 1;
                    for (int i = 0; i < quantidadeFichas; i++)
                    {
                        string str = "</linha_dupla>\n";
                        str += "</c><n> " + parametros.empresa + "</N>\n";
                        str += "</c> Venda: " + codigoVenda + "  " + DateTime.Now.ToString("dd/MM/yyyy HH:mm") + "\n";
                        str += "</linha_simples>\n";
                        str += "</ce><e><n>" + ficha.NomeProduto + "</n></e>\n";
                        str += "</ce> R$ " + ficha.PrecoVenda.ToString("N2") + "\n";
                        str += "</linha_dupla>\n\n";
                        // Each slip is printed, and cut when CORTA_PAPEL is "S", separately from
                        // the others.
                        posPrinter.Imprimir(str, false, true, true);
                        if (cortaPapelImpressora == "S")
                            posPrinter.ImprimirLinha("</corte_total>");
                    }
                }
                return "OK";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Appends the items of a return (DevolucaoD) to listaProdutos without clearing it.
        /// </summary>
        private void buscaProdutosDevolucao(string codigoDevolucao)
        {
            conn.desconectar();
            // Unlike the sale queries, this one has no ORDER BY, so items come in whatever order
            // the database returns them.
            string query = "select CodProduto, NomeProduto, isnull(Quantidade,0) Quantidade, isnull(PrecoVenda,0) PrecoVenda, isnull(PrecoTotal,0) PrecoTotal from DevolucaoD where CodDevolucaoC = @codigo";
            SqlCommand comando = new SqlCommand(query, conn.conectar());
            comando.Parameters.AddWithValue("@codigo", codigoDevolucao ?? "");
            SqlDataReader dr = comando.ExecuteReader();
            while (dr.Read())
            {
                produtosVenda produto = new produtosVenda();
                // Quantity is formatted with N2 here, so 1.5 becomes 1,50 under pt-BR, while the
                // cancellation receipt uses N3.
                produto.quantidade = float.Parse(dr["Quantidade"].ToString()).ToString("N2");
                produto.precoUnitario = float.Parse(dr["PrecoVenda"].ToString()).ToString("N2");
                produto.precoTotal = float.Parse(dr["PrecoTotal"].ToString()).ToString("N2");
                produto.nomeProduto = dr["NomeProduto"].ToString();
                produto.codigoProduto = dr["CodProduto"].ToString();
                // listaProdutos is only appended to; a caller that needs a clean list must clear
                // it first.
                listaProdutos.Add(produto);
            }
            conn.desconectar();
        }

        EmpresaImpressao buscaEmpresaImpressao()
        {
            // These defaults stand when no Empresa row matches: the name from parametros.empresa,
            // with a blank CNPJ and phone.
            EmpresaImpressao empresa = new EmpresaImpressao { Fantasia = parametros.empresa, Cnpj = "", Telefone = "" };
            conn.desconectar();
            SqlCommand comando = new SqlCommand("select Fantasia, Telefone, CNPJ from Empresa where Codigo = @Codigo", conn.conectar());
            comando.Parameters.AddWithValue("@Codigo", parametros.CodEmpresa);
            SqlDataReader dr = comando.ExecuteReader();
            // A matching row replaces all three defaults, including with blank values stored in
            // the table.
            while (dr.Read())
            {
                empresa.Fantasia = dr["Fantasia"].ToString();
                empresa.Cnpj = dr["CNPJ"].ToString();
                empresa.Telefone = dr["Telefone"].ToString();
            }
            conn.desconectar();
            return empresa;
        }

        void imprimeTexto(string str, string visualiza, ACBrPosPrinter posPrinter)
        {
            // With VISUALIZA set to "S", the text is shown in a modal preview first.
            if (visualiza == "S")
            {
                VisualizarImpressao visualizarImpressao = new VisualizarImpressao(str);
                visualizarImpressao.ShowDialog();
                // If the preview closes without imprimir being set, nothing is printed and no cut
                // is sent.
                if (!visualizarImpressao.imprimir)
                    return;
            }
            posPrinter.Imprimir(str, false, true, true);
            // The cut is a separate line holding the corte_total tag, sent only when CORTA_PAPEL
            // is "S".
            if (cortaPapelImpressora == "S")
                posPrinter.ImprimirLinha("</corte_total>");
        }
    }
}
