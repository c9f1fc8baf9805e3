/*
 * Prints till slips and delivery orders on a POS printer through ACBrPosPrinter, and writes
 * printer and DANFE settings into the ACBr libraries, taking options from the PDV section of
 * Centralizador.ini. The withdrawal and addition slips each read one CaixaD row through conn and
 * print it as ACBr tag markup. For delivery printing, impressaoDelivery calls buscaEmpresa,
 * buscaPedido and buscaProdutos, each on a fresh ConexaoNova connection. It then builds the slip
 * with montaImpressao and its wrapping, truncation, alignment and label helpers, offers an
 * optional preview, and prints through imprime. quantidadeLinhasFinalImpressao and
 * cortaPapelImpressora are shared state that each print entry point reloads from the INI before
 * the layout and cut steps read them.
 */
using ACBrLib.Core;
using ACBrLib.Core.PosPrinter;
using ACBrLib.PosPrinter;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Principal.Classes
{
    public partial class ImpressaoACBR
    {
        /// <summary>
        /// Serves the exchange-item and cash-slip queries: each of those methods calls desconectar,
        /// passes conectar's connection to its command, and calls desconectar again after reading.
        /// </summary>
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();
        /// <summary>
        /// The INI path is built from the process's current working directory, so the file is
        /// looked up relative to where the application was started rather than where the executable
        /// lives.
        /// </summary>
        IniFile iniCentralizador = new IniFile(Environment.CurrentDirectory.ToString() + "\\Centralizador.ini");
        List<PagamentoPDV> listaPagamento = new List<PagamentoPDV>();
        List<produtosVenda> listaProdutos = new List<produtosVenda>();
        /// <summary>
        /// Filled by buscaProdutosTrocaVenda, which appends rows without clearing the list first,
        /// so repeated calls accumulate items from every exchange loaded.
        /// </summary>
        List<produtosTrocaVenda> listaProdutosTrocaVenda = new List<produtosTrocaVenda>();
        BuscaCampoTabela campo = new BuscaCampoTabela();
        BuscaParametroDinamico pd = new BuscaParametroDinamico();

        public class TituloFatura
        {
            public string codigoTitulo { get; set; }
            public string ValorOriginal { get; set; }
            public string DataMovimento { get; set; }
            public string DataVencimento { get; set; }
            public string ValorPagar { get; set; }
        }

        public class produtoFicha
        {
            public string NomeProduto { get; set; }
            public decimal PrecoVenda { get; set; }
            public decimal Quantidade { get; set; }
        }

        /// <summary>
        /// Sale item whose quantity, prices and discount are held as display strings rather than
        /// numbers.
        /// </summary>
        public class produtosVenda
        {
            public string nomeProduto { get; set; }
            public string quantidade { get; set; }
            public string precoUnitario { get; set; }
            public string precoTotal { get; set; }
            public string codigoProduto { get; set; }
            public string desconto { get; set; }
        }

        /// <summary>
        /// Exchange item row; buscaProdutosTrocaVenda stores each numeric field as an N2 string,
        /// e.g. a quantity of 2 becomes "2.00" or "2,00" depending on the current culture.
        /// </summary>
        public class produtosTrocaVenda
        {
            public string nomeProduto { get; set; }
            public string quantidade { get; set; }
            public string precoUnitario { get; set; }
            public string precoTotal { get; set; }
            public string codigoProduto { get; set; }
        }

        /// <summary>
        /// Company header for the delivery slip; when no company row matches, buscaEmpresa leaves
        /// all three properties null, and null concatenates as empty text in montaImpressao.
        /// </summary>
        private class EmpresaImpressao
        {
            public string Fantasia { get; set; }
            public string Telefone { get; set; }
            public string Cnpj { get; set; }
        }

        /// <summary>
        /// Delivery order header filled by buscaPedido; most text columns are defaulted to empty in
        /// the query, and Situacao defaults to "P".
        /// </summary>
        private class PedidoDelivery
        {
            public string Plataforma { get; set; }
            public string ID { get; set; }
            public string NumeroVenda { get; set; }
            public string Data { get; set; }
            public string Cliente { get; set; }
            public string DocumentoCliente { get; set; }
            public string TelefoneCliente { get; set; }
            public decimal SubTotal { get; set; }
            public decimal Entrega { get; set; }
            public decimal Total { get; set; }
            public string Situacao { get; set; }
            public string Tipo { get; set; }
            public string EnderecoEntrega { get; set; }
            public string ComplementoEntrega { get; set; }
            public string BairroEntrega { get; set; }
            public string CidadeEntrega { get; set; }
            public string CEPEntrega { get; set; }
            public string EstadoEntrega { get; set; }
            public string ReferenciaEntrega { get; set; }
            public string Observacao { get; set; }
        }

        /// <summary>
        /// One line item of a delivery order; amounts are decimals so alinhaProduto can format them
        /// with a fixed number of decimal places.
        /// </summary>
        private class ItemDelivery
        {
            public string CodProduto { get; set; }
            public string NomeProduto { get; set; }
            public decimal PrecoUnitario { get; set; }
            public decimal Quantidade { get; set; }
            public decimal PrecoTotal { get; set; }
        }

        /// <summary>
        /// Extra line feeds at the end of each slip; starts at 1 and is replaced whenever
        /// LINHASFINALIMPRESSAO is non-empty. The slip loops run from 0 through this value
        /// inclusive, so 1 yields two blank lines and 3 yields four.
        /// </summary>
        int quantidadeLinhasFinalImpressao = 1;

        string impressora = "";
        string porta = "";
        string utilizagaveta = "";
        string gavetaDIN = "";
        string gavetaCHV = "";
        string gavetaCHP = "";
        string gavetaCRC = "";
        string gavetaCRD = "";
        string gavetaPIX = "";
        /// <summary>
        /// Only "S" makes the print paths send a full-cut tag after the text; any other value,
        /// including the default "N" or an empty INI key, skips the cut. Print methods overwrite it
        /// from CORTA_PAPEL before printing.
        /// </summary>
        string cortaPapelImpressora = "N";
        string clienteImpressao = "";
        string pagamentoImpressao = "N";
        ConexaoNova ConexaoNova = new ConexaoNova();

        /// <summary>
        /// Loads the items of one exchange (TrocaV rows for CodTrocaC) into
        /// listaProdutosTrocaVenda. A null code is sent as an empty string rather than a null
        /// parameter.
        /// </summary>
        void buscaProdutosTrocaVenda(string codigoTroca)
        {
            conn.desconectar();
            string query = "select CodProduto, NomeProduto, isnull(Quantidade,0) Quantidade, isnull(PrecoVenda,0) PrecoVenda, isnull(PrecoTotal,0) PrecoTotal from TrocaV where CodTrocaC = @CodTrocaC";
            SqlCommand comando = new SqlCommand(query, conn.conectar());
            comando.Parameters.AddWithValue("@CodTrocaC", codigoTroca ?? "");
            conn.conectar();
            SqlDataReader dr_reg = comando.ExecuteReader();
            if (dr_reg.HasRows)
            {
                while (dr_reg.Read())
                {
                    produtosTrocaVenda p = new produtosTrocaVenda();
                    // The query turns nulls into 0, so each column's text parses as a number;
                    // values pass through float before N2 formatting, which rounds them to two
                    // places for display.
                    float dQuantidade = float.Parse(dr_reg["Quantidade"].ToString());
                    float dPrecoVenda = float.Parse(dr_reg["PrecoVenda"].ToString());
                    float dPrecoTotal = float.Parse(dr_reg["PrecoTotal"].ToString());
                    p.quantidade = dQuantidade.ToString("N2");
                    p.precoUnitario = dPrecoVenda.ToString("N2");
                    p.precoTotal = dPrecoTotal.ToString("N2");
                    p.nomeProduto = dr_reg["NomeProduto"].ToString();
                    p.codigoProduto = dr_reg["CodProduto"].ToString();
                    listaProdutosTrocaVenda.Add(p);
                }
            }
            conn.desconectar();
        }

        /// <summary>
        /// Copies PDV settings from the INI into fields and into the ACBrPosPrinter configuration,
        /// then persists them with ConfigGravar. A non-numeric LINHASFINALIMPRESSAO makes int.Parse
        /// throw, and nothing here catches it.
        /// </summary>
        public void salvarConfiguracaoImpressora(ACBrPosPrinter posPrinter)
        {
            impressora = iniCentralizador.IniReadValue("PDV", "IMPRESSORA");
            string modeloImpressora = iniCentralizador.IniReadValue("PDV", "MODELOIMPRESSORA");
            porta = iniCentralizador.IniReadValue("PDV", "PORTA");
            utilizagaveta = iniCentralizador.IniReadValue("PDV", "UTILIZAGAVETA");
            gavetaDIN = iniCentralizador.IniReadValue("PDV", "GAVETADIN");
            gavetaCHV = iniCentralizador.IniReadValue("PDV", "GAVETACHV");
            gavetaCHP = iniCentralizador.IniReadValue("PDV", "GAVETACHP");
            gavetaCRC = iniCentralizador.IniReadValue("PDV", "GAVETACRC");
            gavetaCRD = iniCentralizador.IniReadValue("PDV", "GAVETACRD");
            gavetaPIX = iniCentralizador.IniReadValue("PDV", "GAVETAPIX");
            if (iniCentralizador.IniReadValue("PDV", "LINHASFINALIMPRESSAO") != "")
                quantidadeLinhasFinalImpressao = int.Parse(iniCentralizador.IniReadValue("PDV", "LINHASFINALIMPRESSAO"));

            // An unknown or empty MODELOIMPRESSORA falls back to ppTexto inside modeloImpressora.
            posPrinter.Config.Modelo = this.modeloImpressora(modeloImpressora);
            posPrinter.Config.Porta = porta;
            posPrinter.Config.ControlePorta = true;
            posPrinter.Config.CortaPapel = true;
            posPrinter.Config.PaginaDeCodigo = PosPaginaCodigo.pc850;
            posPrinter.Config.EspacoEntreLinhas = 0;
            // The library's own gap between receipts gets the same INI value that the slip methods
            // also add as explicit line feeds.
            posPrinter.Config.LinhasEntreCupons = quantidadeLinhasFinalImpressao;
            posPrinter.Config.LinhasBuffer = 0;
            posPrinter.ConfigGravar();
        }

        /// <summary>
        /// Sets the DANFE to portrait, the NFCe roll report engine to Fortes and the NFCe right
        /// margin to 8, then writes the configuration; nothing is read from the INI here.
        /// </summary>
        public void salvarConfiguracaoImpressoraNFE(ACBrLib.NFe.ACBrNFe ACBrNFe)
        {
            ACBrNFe.Config.DANFe.TipoDANFE = ACBrLib.Core.NFe.TipoDANFE.tiRetrato;
            ACBrNFe.Config.DANFe.NFCe.TipoRelatorioBobina = ACBrLib.Core.NFe.TipoRelatorioBobina.tpFortes;
            ACBrNFe.Config.DANFe.NFCe.MargemDireita = 8;
            ACBrNFe.ConfigGravar();
        }

        /// <summary>
        /// Maps the INI model name to the enum by exact, case-sensitive comparison: "ppEscBematech"
        /// gives ppEscBematech, while "ppescbematech" or an empty string keeps the ppTexto default.
        /// Each check is independent, but the names are distinct, so at most one matches.
        /// </summary>
        ACBrPosPrinterModelo modeloImpressora(string modeloImpressora)
        {
            ACBrPosPrinterModelo mImpressora = ACBrPosPrinterModelo.ppTexto;
            if (modeloImpressora == "ppTexto")
                mImpressora = ACBrPosPrinterModelo.ppTexto;
            if (modeloImpressora == "ppEscPosEpson")
                mImpressora = ACBrPosPrinterModelo.ppEscPosEpson;
            if (modeloImpressora == "ppEscBematech")
                mImpressora = ACBrPosPrinterModelo.ppEscBematech;
            if (modeloImpressora == "ppEscDaruma")
                mImpressora = ACBrPosPrinterModelo.ppEscDaruma;
            if (modeloImpressora == "ppEscVox")
                mImpressora = ACBrPosPrinterModelo.ppEscVox;
            if (modeloImpressora == "ppEscDiebold")
                mImpressora = ACBrPosPrinterModelo.ppEscDiebold;
            if (modeloImpressora == "ppEscEpsonP2")
                mImpressora = ACBrPosPrinterModelo.ppEscEpsonP2;
            if (modeloImpressora == "ppCustomPos")
                mImpressora = ACBrPosPrinterModelo.ppCustomPos;
            if (modeloImpressora == "ppEscPosStar")
                mImpressora = ACBrPosPrinterModelo.ppEscPosStar;
            if (modeloImpressora == "ppEscZJiang")
                mImpressora = ACBrPosPrinterModelo.ppEscZJiang;
            if (modeloImpressora == "ppEscGPrinter")
                mImpressora = ACBrPosPrinterModelo.ppEscGPrinter;
            if (modeloImpressora == "ppEscDatecs")
                mImpressora = ACBrPosPrinterModelo.ppEscDatecs; 
            return mImpressora;
        }

        /// <summary>
        /// Activates the printer port, opens the cash drawer and deactivates again. Any exception
        /// is discarded, so the caller gets no signal when the drawer does not open.
        /// </summary>
        public void abrirGavetaPDV(ACBrPosPrinter posPrinter)
        {
            try
            {
                posPrinter.Ativar();
                posPrinter.AbrirGaveta();
                posPrinter.Desativar();
            }
            catch (Exception)
            {                
            }
        }
        
        /// <summary>
        /// Prints a withdrawal slip for one CaixaD record. Any exception from the INI parse, the
        /// query or the printer ends the method silently with nothing reported to the caller.
        /// </summary>
        public void impressaoRetirada(string codigoCaixa, ACBrPosPrinter posPrinter)
        {
            try
            {
                if (iniCentralizador.IniReadValue("PDV", "LINHASFINALIMPRESSAO") != "")
                    quantidadeLinhasFinalImpressao = int.Parse(iniCentralizador.IniReadValue("PDV", "LINHASFINALIMPRESSAO"));
                cortaPapelImpressora = iniCentralizador.IniReadValue("PDV", "CORTA_PAPEL");
                float valor = 0;
                string caixa = "", usuario = "", motivo = "";
                conn.desconectar();
                string query = "select DIN, Terminal, Usuario, NomeCli from CaixaD where Codigo = @Codigo";
                SqlCommand comando = new SqlCommand(query, conn.conectar());
                comando.Parameters.AddWithValue("@Codigo", codigoCaixa ?? "");
                conn.conectar();
                SqlDataReader dr_reg = comando.ExecuteReader();
                // If several rows share the code, the last one read wins; with none, the slip
                // prints a total of 0.00 and a blank PDV, user and reason.
                if (dr_reg.HasRows)
                {
                    while (dr_reg.Read())
                    {
                        // DIN holds the amount; float.Parse reads its text form using the current
                        // culture's decimal separator.
                        valor = float.Parse(dr_reg["DIN"].ToString());
                        caixa = dr_reg["Terminal"].ToString();
                        motivo = dr_reg["NomeCli"].ToString();
                        usuario = dr_reg["Usuario"].ToString();
                    }
                }
                conn.desconectar();

                // The slip is built as ACBrPosPrinter tag markup with explicit \n separators; the
                // date printed is the current time, not a time stored with the record.
                string texto = "</linha_dupla>\n";
                texto += " </c><n> RETIRADA (SANGRIA)</N>\n";
                texto += "</linha_dupla>\n";
                texto += "</c><n> " + Principal.parametros.empresa + "</N>\n";
                texto += "</c><n> PDV: " + caixa + "</N>\n";
                texto += "</c><n> Usuário: " + usuario + "</N>\n";
                texto += "</c><n> Data Retirada: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "</N>\n";
                texto += "</c><n> Total: " + valor.ToString("N2") + "</N>\n\n";
                texto += "</c><n> Motivo: " + motivo + "</N>\n\n";
                texto += "</c><n> Ass:_______________________________\n\n";
                texto += "</ae></linha_simples>\n";


                // Appends quantidadeLinhasFinalImpressao + 1 line feeds (2 with the default of 1)
                // before the text is sent.
                for (int i = 0; i <= quantidadeLinhasFinalImpressao; i++)
                {
                    texto += "\n";
                }

                posPrinter.Imprimir(texto, false, true, true);
                // The cut goes as a separate ImprimirLinha call after the slip, only when
                // CORTA_PAPEL is "S".
                if (cortaPapelImpressora == "S")
                    posPrinter.ImprimirLinha("</corte_total>");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Uses the same CaixaD query, layout, trailing feeds, cut and silent error handling as
        /// impressaoRetirada for an addition to the till; only the title and date label differ.
        /// </summary>
        public void impressaoAcrescimo(string codigoCaixa, ACBrPosPrinter posPrinter)
        {
            try
            {
                if (iniCentralizador.IniReadValue("PDV", "LINHASFINALIMPRESSAO") != "")
                    quantidadeLinhasFinalImpressao = int.Parse(iniCentralizador.IniReadValue("PDV", "LINHASFINALIMPRESSAO"));
                cortaPapelImpressora = iniCentralizador.IniReadValue("PDV", "CORTA_PAPEL");
                float valor = 0;
                string caixa = "", usuario = "", motivo = "";
                conn.desconectar();
                string query = "select DIN, Terminal, Usuario, NomeCli from CaixaD where Codigo = @Codigo";
                SqlCommand comando = new SqlCommand(query, conn.conectar());
                comando.Parameters.AddWithValue("@Codigo", codigoCaixa ?? "");
                conn.conectar();
                SqlDataReader dr_reg = comando.ExecuteReader();
                if (dr_reg.HasRows)
                {
                    while (dr_reg.Read())
                    {
                        valor = float.Parse(dr_reg["DIN"].ToString());
                        caixa = dr_reg["Terminal"].ToString();
                        motivo = dr_reg["NomeCli"].ToString();
                        usuario = dr_reg["Usuario"].ToString();
                    }
                }
                conn.desconectar();

                string texto = "</linha_dupla>\n";
                texto += " </c><n> ACRÉSCIMO (ENTRADA)</N>\n";
                texto += "</linha_dupla>\n";
                texto += "</c><n> " + Principal.parametros.empresa + "</N>\n";
                texto += "</c><n> PDV: " + caixa + "</N>\n";
                texto += "</c><n> Usuário: " + usuario + "</N>\n";
                texto += "</c><n> Data Acréscimo: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "</N>\n";
                texto += "</c><n> Total: " + valor.ToString("N2") + "</N>\n\n";
                texto += "</c><n> Motivo: " + motivo + "</N>\n\n";
                texto += "</c><n> Ass:_______________________________\n\n";
                texto += "</ae></linha_simples>\n";


                for (int i = 0; i <= quantidadeLinhasFinalImpressao; i++)
                {
                    texto += "\n";
                }

                posPrinter.Imprimir(texto, false, true, true);
                if (cortaPapelImpressora == "S")
                    posPrinter.ImprimirLinha("</corte_total>");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Prints one delivery order and returns the outcome as text: empty on success, otherwise a
        /// short message or the exception's message. Settings are reloaded from the INI before
        /// montaImpressao reads quantidadeLinhasFinalImpressao and imprime reads
        /// cortaPapelImpressora.
        /// </summary>
        public string impressaoDelivery(string plataforma, string codigoPedido, string terminal, ACBrPosPrinter posPrinter)
        {
            try
            {
                // Checked before any INI or database work, so a missing printer returns at once.
                if (posPrinter == null)
                {
                    return "Impressora nao informada.";
                }

                if (iniCentralizador.IniReadValue("PDV", "LINHASFINALIMPRESSAO") != "")
                {
                    quantidadeLinhasFinalImpressao = int.Parse(iniCentralizador.IniReadValue("PDV", "LINHASFINALIMPRESSAO"));
                }

                cortaPapelImpressora = iniCentralizador.IniReadValue("PDV", "CORTA_PAPEL");
                string visualiza = iniCentralizador.IniReadValue("PDV", "VISUALIZA");

                // All three lookups run before the order is checked, so a missing order still
                // triggers the company and item queries; buscaProdutos then returns an empty list.
                EmpresaImpressao empresa = buscaEmpresa();
                PedidoDelivery pedido = buscaPedido(plataforma, codigoPedido);
                List<ItemDelivery> produtos = buscaProdutos(plataforma, codigoPedido);

                // Only a missing header aborts; an order with no items still prints, with an empty
                // product section.
                if (pedido == null)
                {
                    return "Pedido nao encontrado.";
                }

                string impressao = montaImpressao(empresa, pedido, produtos, terminal);

                // With VISUALIZA set to "S", the slip is shown in a modal preview and printed only
                // if the dialog's imprimir flag is true afterwards; otherwise nothing is printed
                // and the method still returns an empty string.
                if (visualiza == "S")
                {
                    Principal.Aplicacoes.VisualizarImpressao visualizar = new Principal.Aplicacoes.VisualizarImpressao(impressao);
                    visualizar.ShowDialog();

                    if (visualizar.imprimir)
                    {
                        imprime(posPrinter, impressao);
                    }
                }
                else
                {
                    imprime(posPrinter, impressao);
                }

                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Sends prepared markup and, when cortaPapelImpressora is "S", a separate full-cut line;
        /// it uses the field's current value, so callers load CORTA_PAPEL first.
        /// </summary>
        void imprime(ACBrPosPrinter posPrinter, string imp)
        {
            posPrinter.Imprimir(imp, false, true, true);
            if (cortaPapelImpressora == "S")
            {
                posPrinter.ImprimirLinha("</corte_total>");
            }
        }

        /// <summary>
        /// Lays out the delivery slip so that free-text lines, with their one-space or label
        /// prefix, stay within 47 characters by capping or wrapping at 46. The delivery and
        /// observation sections appear only when those fields hold non-blank text.
        /// </summary>
        string montaImpressao(EmpresaImpressao empresa, PedidoDelivery pedido, List<ItemDelivery> produtos, string terminal)
        {
            StringBuilder texto = new StringBuilder();
            texto.AppendLine("</ae></linha_dupla>");
            texto.AppendLine("</c><n> PEDIDO DELIVERY</N>");
            texto.AppendLine("</linha_dupla>");
            texto.AppendLine("</c><n> " + empresa.Fantasia + "</N>");
            texto.AppendLine("</c> CNPJ: " + empresa.Cnpj + "</N>");
            texto.AppendLine("</c> Tel: " + empresa.Telefone + "</N>");
            texto.AppendLine("</linha_simples>");
            texto.AppendLine("</c><n> Pedido: " + pedido.NumeroVenda + "</N>");
            texto.AppendLine("</c><n> Plataforma: " + pedido.Plataforma + "</N>");
            texto.AppendLine("</c><n> Data: " + pedido.Data + "</N>");
            texto.AppendLine("</c><n> Terminal: " + terminal + "</N>");
            texto.AppendLine("</c><n> Status: " + descricaoSituacao(pedido.Situacao) + "</N>");
            texto.AppendLine("</c><n> Tipo: " + descricaoTipoEntrega(pedido.Tipo) + "</N>");
            texto.AppendLine("</linha_simples>");
            texto.AppendLine("</c><n> CLIENTE</N>");
            // The customer name is cut, not wrapped, at 46 characters; a null or empty name prints
            // as a line holding only the leading space.
            texto.AppendLine(" " + limitaTexto(pedido.Cliente, 46));
            // These compare with "" rather than testing for blanks, so a whitespace-only document
            // or phone still prints its label.
            if (pedido.DocumentoCliente != "")
            {
                texto.AppendLine(" Doc: " + pedido.DocumentoCliente);
            }
            if (pedido.TelefoneCliente != "")
            {
                texto.AppendLine(" Tel: " + pedido.TelefoneCliente);
            }

            if (!string.IsNullOrWhiteSpace(pedido.EnderecoEntrega))
            {
                texto.AppendLine("</linha_simples>");
                texto.AppendLine("</c><n> ENTREGA</N>");
                foreach (string linhaEndereco in quebraTexto(montaEndereco(pedido), 46))
                {
                    texto.AppendLine(" " + linhaEndereco);
                }
                if (!string.IsNullOrWhiteSpace(pedido.ReferenciaEntrega))
                {
                    // 41 leaves room for the six-character " Ref: " prefix, keeping this line at
                    // 47 characters like the others.
                    texto.AppendLine(" Ref: " + limitaTexto(pedido.ReferenciaEntrega, 41));
                }
            }

            texto.AppendLine("</linha_simples>");
            texto.AppendLine("</c><n> PRODUTOS</N>");
            texto.AppendLine("</linha_simples>");
            texto.AppendLine("<n>Descricao              Qtd     Unit      Total</N>");
            // Each item takes two lines: the code and name cut at 38 characters, then the
            // right-aligned quantity, unit price and total from alinhaProduto.
            foreach (ItemDelivery item in produtos)
            {
                texto.AppendLine(" " + item.CodProduto + " - " + limitaTexto(item.NomeProduto, 38));
                texto.AppendLine(alinhaProduto(item.Quantidade, item.PrecoUnitario, item.PrecoTotal));
            }

            texto.AppendLine("</linha_simples>");
            // These totals come from the order header as stored; they are not recomputed from the
            // items.
            texto.AppendLine("</c><n> SubTotal: R$ " + pedido.SubTotal.ToString("N2") + "</N>");
            texto.AppendLine("</c><n> Entrega:  R$ " + pedido.Entrega.ToString("N2") + "</N>");
            texto.AppendLine("</c><n> Total:    R$ " + pedido.Total.ToString("N2") + "</N>");

            if (!string.IsNullOrWhiteSpace(pedido.Observacao))
            {
                texto.AppendLine("</linha_simples>");
                texto.AppendLine("</c><n> OBSERVACAO</N>");
                foreach (string linhaObservacao in quebraTexto(pedido.Observacao, 46))
                {
                    texto.AppendLine(" " + linhaObservacao);
                }
            }

            texto.AppendLine("</linha_simples>");
            texto.AppendLine("</c><n> Ass:_______________________________</N>");

            // Same inclusive loop as the cash slips: quantidadeLinhasFinalImpressao + 1 empty
            // lines, each ending with the environment newline from AppendLine.
            for (int i = 0; i <= quantidadeLinhasFinalImpressao; i++)
            {
                texto.AppendLine();
            }

            return texto.ToString();
        }

        /// <summary>
        /// Reads the company for Principal.parametros.CodEmpresa through a ConexaoNova connection
        /// that the using block disposes. Only the first matching row is used; without one, the
        /// properties stay null.
        /// </summary>
        EmpresaImpressao buscaEmpresa()
        {
            EmpresaImpressao empresa = new EmpresaImpressao();
            string query = "select Fantasia, Telefone, CNPJ from Empresa where Codigo = @Codigo";
            using (SqlConnection cn = ConexaoNova.Abrir())
            using (SqlCommand command = new SqlCommand(query, cn))
            {
                command.Parameters.AddWithValue("@Codigo", Principal.parametros.CodEmpresa);
                using (SqlDataReader dr = command.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        empresa.Fantasia = dr["Fantasia"].ToString();
                        empresa.Telefone = dr["Telefone"].ToString();
                        empresa.Cnpj = dr["CNPJ"].ToString();
                    }
                }
            }
            return empresa;
        }

        /// <summary>
        /// Fetches one order header by platform and ID. The date is formatted in SQL: style 103
        /// gives dd/mm/yyyy and style 14 cut to eight characters gives hh:mi:ss, so Data holds text
        /// in dd/mm/yyyy hh:mi:ss form. Returns null when no row matches, which impressaoDelivery
        /// reports as "Pedido nao encontrado."
        /// </summary>
        PedidoDelivery buscaPedido(string plataforma, string codigoPedido)
        {
            string query = @"select Plataforma, ID, NumeroVenda,
                                    convert(varchar(10), Data, 103) + ' ' + convert(varchar(8), Data, 14) as DataPedido,
                                    Cliente, DocumentoCliente, TelefoneCliente,
                                    isnull(SubTotal, 0) as SubTotal,
                                    isnull(Entrega, 0) as Entrega,
                                    isnull(Total, 0) as Total,
                                    isnull(Situacao, 'P') as Situacao,
                                    isnull(Tipo, '') as Tipo,
                                    isnull(EnderecoEntrega, '') as EnderecoEntrega,
                                    isnull(ComplementoEntrega, '') as ComplementoEntrega,
                                    isnull(BairroEntrega, '') as BairroEntrega,
                                    isnull(CidadeEntrega, '') as CidadeEntrega,
                                    isnull(CEPEntrega, '') as CEPEntrega,
                                    isnull(EstadoEntrega, '') as EstadoEntrega,
                                    isnull(ReferenciaEntrega, '') as ReferenciaEntrega,
                                    isnull(Observacao, '') as Observacao
                             from VendaIntegracaoC
                             where Plataforma = @Plataforma
                               and ID = @ID";
            using (SqlConnection cn = ConexaoNova.Abrir())
            using (SqlCommand command = new SqlCommand(query, cn))
            {
                command.Parameters.AddWithValue("@Plataforma", plataforma);
                command.Parameters.AddWithValue("@ID", codigoPedido);
                using (SqlDataReader dr = command.ExecuteReader())
                {
                    // Only the first row is used if more than one order shares the platform and
                    // ID.
                    if (dr.Read())
                    {
                        return new PedidoDelivery
                        {
                            Plataforma = dr["Plataforma"].ToString(),
                            ID = dr["ID"].ToString(),
                            NumeroVenda = dr["NumeroVenda"].ToString(),
                            Data = dr["DataPedido"].ToString(),
                            Cliente = dr["Cliente"].ToString(),
                            DocumentoCliente = dr["DocumentoCliente"].ToString(),
                            TelefoneCliente = dr["TelefoneCliente"].ToString(),
                            SubTotal = valorDecimal(dr["SubTotal"]),
                            Entrega = valorDecimal(dr["Entrega"]),
                            Total = valorDecimal(dr["Total"]),
                            Situacao = dr["Situacao"].ToString(),
                            Tipo = dr["Tipo"].ToString(),
                            EnderecoEntrega = dr["EnderecoEntrega"].ToString(),
                            ComplementoEntrega = dr["ComplementoEntrega"].ToString(),
                            BairroEntrega = dr["BairroEntrega"].ToString(),
                            CidadeEntrega = dr["CidadeEntrega"].ToString(),
                            CEPEntrega = dr["CEPEntrega"].ToString(),
                            EstadoEntrega = dr["EstadoEntrega"].ToString(),
                            ReferenciaEntrega = dr["ReferenciaEntrega"].ToString(),
                            Observacao = dr["Observacao"].ToString()
                        };
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Loads the items whose IDVendaIntegracaoC equals the order ID given to buscaPedido,
        /// filtered by the same platform, and returns an empty list when none match. The query
        /// turns null amounts into 0, and valorDecimal also turns unparsable text into 0.
        /// </summary>
        List<ItemDelivery> buscaProdutos(string plataforma, string codigoPedido)
        {
            List<ItemDelivery> produtos = new List<ItemDelivery>();
            string query = @"select CodProduto, NomeProduto,
                                    isnull(PrecoUnitario, 0) as PrecoUnitario,
                                    isnull(Quantidade, 0) as Quantidade,
                                    isnull(PrecoTotal, 0) as PrecoTotal
                             from VendaIntegracaoD
                             where Plataforma = @Plataforma
                               and IDVendaIntegracaoC = @IDVendaIntegracaoC";
            using (SqlConnection cn = ConexaoNova.Abrir())
            using (SqlCommand command = new SqlCommand(query, cn))
            {
                command.Parameters.AddWithValue("@Plataforma", plataforma);
                command.Parameters.AddWithValue("@IDVendaIntegracaoC", codigoPedido);
                using (SqlDataReader dr = command.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        produtos.Add(new ItemDelivery
                        {
                            CodProduto = dr["CodProduto"].ToString(),
                            NomeProduto = dr["NomeProduto"].ToString(),
                            PrecoUnitario = valorDecimal(dr["PrecoUnitario"]),
                            Quantidade = valorDecimal(dr["Quantidade"]),
                            PrecoTotal = valorDecimal(dr["PrecoTotal"])
                        });
                    }
                }
            }
            return produtos;
        }

        /// <summary>
        /// Builds an item's numeric line: the quantity with three decimals and the prices with two,
        /// each right-aligned in a 10-character field after a space. With quantity 1.5, unit 10 and
        /// total 15 under an en-US culture, it gives " " + "     1.500" + " " + "     10.00" + " "
        /// + "     15.00"; separators follow the current culture, and longer values widen the line
        /// rather than being cut.
        /// </summary>
        string alinhaProduto(decimal quantidade, decimal precoUnitario, decimal precoTotal)
        {
            string quantidadeTexto = quantidade.ToString("N3");
            string unitarioTexto = precoUnitario.ToString("N2");
            string totalTexto = precoTotal.ToString("N2");
            return " " + quantidadeTexto.PadLeft(10) + " " + unitarioTexto.PadLeft(10) + " " + totalTexto.PadLeft(10);
        }

        /// <summary>
        /// Word-wraps text into lines of at most largura characters, breaking at the last space at
        /// or before index largura and cutting mid-word when there is none; blank or null input
        /// gives an empty list. With largura 10 and "abc defghij klm", the space at index 3 gives
        /// "abc", then the space at index 7 of "defghij klm" gives "defghij", leaving "klm".
        /// </summary>
        List<string> quebraTexto(string texto, int largura)
        {
            List<string> linhas = new List<string>();
            if (string.IsNullOrWhiteSpace(texto))
            {
                return linhas;
            }

            string restante = texto.Trim();
            while (restante.Length > largura)
            {
                int corte = restante.LastIndexOf(' ', largura);
                // -1 means no space in the first largura + 1 characters; 0 cannot come from a
                // trimmed string. In both cases the cut falls at largura, so each pass shortens
                // restante by at least one character and the loop ends.
                if (corte <= 0)
                {
                    corte = largura;
                }
                linhas.Add(restante.Substring(0, corte).Trim());
                restante = restante.Substring(corte).Trim();
            }
            if (restante.Length > 0)
            {
                linhas.Add(restante);
            }
            return linhas;
        }

        /// <summary>
        /// Truncates to tamanho characters without adding any marker; null or empty input yields
        /// "".
        /// </summary>
        string limitaTexto(string texto, int tamanho)
        {
            if (string.IsNullOrEmpty(texto))
            {
                return "";
            }
            return texto.Length > tamanho ? texto.Substring(0, tamanho) : texto;
        }

        /// <summary>
        /// Turns the stored status code into a label; codes outside this list, including lowercase
        /// variants, are printed unchanged. A null status in the database reaches here as "P"
        /// because of the query's default.
        /// </summary>
        string descricaoSituacao(string situacao)
        {
            switch (situacao)
            {
                case "P": return "Pendente";
                case "A": return "Aprovado";
                case "S": return "Separacao";
                case "F": return "Pendente Finalizacao";
                case "I": return "Finalizado no PDV";
                case "REP": return "Reprovado";
                default: return situacao;
            }
        }

        /// <summary>
        /// Accepts either the one-letter code or the full uppercase word; anything else, including
        /// an empty Tipo, is printed as stored.
        /// </summary>
        string descricaoTipoEntrega(string tipo)
        {
            if (tipo == "E" || tipo == "ENTREGA") return "Entrega";
            if (tipo == "R" || tipo == "RETIRADA") return "Retirada no local";
            return tipo;
        }

        /// <summary>
        /// Joins the address parts with " - " and labels, skipping blank ones; montaImpressao then
        /// wraps the result with quebraTexto. With address "Rua A, 10", no complement, bairro
        /// "Centro", no city and state "SP", the result is "Rua A, 10 - Bairro: Centro - Cidade:
        /// /SP".
        /// </summary>
        string montaEndereco(PedidoDelivery pedido)
        {
            string endereco = pedido.EnderecoEntrega ?? "";
            if (!string.IsNullOrWhiteSpace(pedido.ComplementoEntrega))
            {
                endereco += " - " + pedido.ComplementoEntrega;
            }
            if (!string.IsNullOrWhiteSpace(pedido.BairroEntrega))
            {
                endereco += " - Bairro: " + pedido.BairroEntrega;
            }
            if (!string.IsNullOrWhiteSpace(pedido.CidadeEntrega) || !string.IsNullOrWhiteSpace(pedido.EstadoEntrega))
            {
                // The city block is added when either the city or the state is present; the "/"
                // appears only when EstadoEntrega is not exactly empty.
                endereco += " - Cidade: " + pedido.CidadeEntrega + (pedido.EstadoEntrega == "" ? "" : "/" + pedido.EstadoEntrega);
            }
            if (!string.IsNullOrWhiteSpace(pedido.CEPEntrega))
            {
                endereco += " - CEP: " + pedido.CEPEntrega;
            }
            return endereco;
        }

        /// <summary>
        /// Converts a database value through its string form and decimal.TryParse with the current
        /// culture; DBNull, null or unparsable text yields 0 because TryParse sets the out value to
        /// 0 on failure.
        /// </summary>
        decimal valorDecimal(object valor)
        {
            decimal retorno;
            decimal.TryParse(Convert.ToString(valor), out retorno);
            return retorno;
        }
    }
}
