/*
 * Runs the program's NFC-e issuing end to end against a throwaway BancoTeste database. Each test
 * configures the company and two taxed products through PrepararEmpresa, then creates a sale
 * either on the PDV form or through the Vendas service. It then issues the note and checks what
 * lands in NotaFiscalC, VendaC.StatusSAT, the stored XML and the DANFE PDF. Forms are reached by
 * reflection through Campo and Chamar, and every window runs inside Dialogos.Executar, whose
 * callback answers the login and CPF prompts. Setup has an order: the certificate and Empresa
 * settings come before any issue call, while the rules test skips them and expects no NotaFiscalC
 * row at all.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using ACBrLib.BAL;
using ACBrLib.PosPrinter;
using Principal.Aplicacoes;
using Principal.Classes;
using Xunit;

namespace Principal.Tests
{
    /// <summary>
    /// The NFC-e (model 65) jobs: issued by the PDV after a sale is committed (J059/J088) and, in
    /// the sales search, sent when pending and reprinted (J072), against the Unimake stand-in; the
    /// program's connectivity check reaches the tax portal through the web services stand-in (tests/run).
    /// </summary>
    public class NFCeTests
    {
        /// <summary>
        /// Covers public and non-public instance members, so private form fields and event handlers
        /// can be reached by their names.
        /// </summary>
        private const BindingFlags Todos = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// Namespace of the NFe XML elements. Every Descendants or Element lookup on the stored
        /// XMLNFE must prefix the name with it, or it matches nothing.
        /// </summary>
        private static readonly XNamespace ns = "http://www.portalfiscal.inf.br/nfe";
        /// <summary>
        /// Typed into CPFClientePDV's txbCPF when the PDV asks. The first test expects its digits
        /// alone, 52998224725, in the note's dest/CPF.
        /// </summary>
        private const string Cpf = "529.982.247-25";

        // ---------- preparo ----------

        private static object Ler(string sql, params object[] valores) => Apoio.Consultar(sql, valores);

        private static T Campo<T>(object o, string nome) => Apoio.Campo<T>(o, nome);

        private static object Chamar(object o, string metodo, params object[] args) => Apoio.Chamar(o, metodo, args);

        /// <summary>
        /// Reuses the certificate import of FiscalTests, so NFC-e signing here works from the same
        /// certificate setup.
        /// </summary>
        private static void ImportarCertificado(BancoTeste banco) => FiscalTests.ImportarCertificado(banco);

        private static void Parametro(string nome, string valor)
        {
            // Goes through the program's dynamic-parameter lookup with the wanted value first. The
            // UPDATE then forces Valor to that value, so a row that already held something else is
            // overwritten too.
            new BuscaParametroDinamico().buscaParametroDinamico(nome, parametros.CodEmpresa, "PDV", nome, valor);
            Ler("UPDATE ParametroDinamico SET Valor = @p1 WHERE Parametro = @p0", nome, valor);
        }

        /// <summary>The company set to issue NFC-e (CSC and token, DANFE printed at once) with the
        /// ACBr printing of the centraliser; products taxed for SP (CSOSN 102, CFOP 5102).</summary>
        private static void PrepararEmpresa(BancoTeste banco)
        {
            ImportarCertificado(banco);
            // Every insert below refers to company 1 through CodEmp = 1, and this sets that
            // company's IE, the NFC-e flag, a CSC with token id 1 and ImpressaoNFCE 'I'.
            Ler("UPDATE Empresa SET IE = '110042490114', EmiteNFCE = 'S', CSCNFCE = @p0, IDTokenNFCE = 1, ImpressaoNFCE = 'I' WHERE Codigo = 1", "CSC-DE-TESTE-0001");
            Parametro("UTILIZA_IMPRESSAO_CENTRALIZADOR", "S");
            Ler("INSERT INTO CFOP (CFOP, Descricao) VALUES ('5102', 'VENDA')");
            Ler("INSERT INTO NCM (NCM, Descricao, AliqNacIBPTax, AliqEstIBPTax, AliqImpIBPTax) VALUES ('10063021', 'ARROZ', 4.2, 18, 0)");
            // Apoio.Inserir returns the new key. That key links the TributacaoD rule and both
            // products to this one tax group.
            int tributacao = Apoio.Inserir("INSERT INTO TributacaoC (Descricao) VALUES ('SIMPLES')");
            // A single rule for SP, contributor type 1 and invoice type 1: CFOP 5102 and CSOSN
            // 102, with ICMS, ICMS-ST, IPI and reduction all zero.
            Ler("INSERT INTO TributacaoD (CodTributacaoC, CodEmp, UF, CodTipoContribuinte, CodTipoNotaFiscal, CFOP, CSOSN, ICMS, ICMSST, IPI, CSTIPI, RedICMS) VALUES (@p0, 1, 'SP', 1, 1, '5102', '102', 0, 0, 0, '99', 0)", tributacao);
            // Insertion order sets the product codes. In a fresh database rice gets 1 and beans
            // get 2, which the first test types and later finds as cProd.
            Produto("ARROZ 5KG", 25.90m, "7891000100103", tributacao);
            Produto("FEIJAO 1KG", 8.50m, "7891000055120", tributacao);
        }

        private static void Produto(string descricao, decimal preco, string ean, int tributacao)
        {
            // NCM 10063021 must match the NCM row inserted in PrepararEmpresa. The CST PIS/COFINS
            // is '49' and the barcode goes into the product row as well as into the EAN table.
            int codigo = Apoio.Inserir("INSERT INTO Produto (Descricao, Unidade, Ativo, ProdutoBal, CodigoBalanca, TipoBalanca, CodVasilhame, NCM, CodTributacao, CSTPISCOFINS, EAN) VALUES (@p0, 'UN', 'S', 'N', 0, 'P', 0, '10063021', @p1, '49', @p2)",
                descricao, tributacao, ean);
            // The cash and term prices are both preco, and the cost is half of it; for example,
            // 25.90 gives a cost of 12.95.
            Ler("INSERT INTO ProdutoPreco (CodEmp, CodProduto, PrecoVenda, PrecoVendaPrazo, PrecoCusto, PrecoPromocao, DiferencaGelado) VALUES (1, @p0, @p1, @p1, @p2, 0, 0)", codigo, preco, preco / 2);
            Ler("INSERT INTO ProdutoEstoque (CodEmp, CodProduto, EstoqueAtual) VALUES (1, @p0, 100)", codigo);
            // The EAN row lets the PDV find the product by its barcode as well as by its code.
            Ler("INSERT INTO EAN (CodProduto, EAN) VALUES (@p0, @p1)", codigo, ean);
        }

        /// <summary>What the PDV's commit leaves for a cash sale (gravaVendaPagamentosSeguro: VendaC
        /// totals and status, VendaD shares, the ContaReceber and CaixaD of the payment).</summary>
        private static void Commit(int venda, decimal total)
        {
            // Sets customer 0 'CONSUMIDOR' and a cash payment. Total and subtotal both equal
            // total, with no discount, surcharge or change, and Status becomes 'F'. For the two
            // products the total is 34.40.
            Ler("UPDATE VendaC SET CodCliente = 0, NomeCliente = 'CONSUMIDOR', FormaPagamento = 'DIN', TotalVenda = @p1, SubTotal = @p1, Desconto = 0, Acrescimo = 0, Troco = 0, Status = 'F' WHERE Codigo = @p0", venda, total);
            Ler("UPDATE VendaD SET DescontoTotal = 0, AcrescimoTotal = 0 WHERE CodigoVendaC = @p0", venda);
            // One receivable for the whole amount, already paid on the same day with TipoPagamento
            // 'DIN'. It is tied back to the sale through CodVendaC.
            Ler("INSERT INTO ContaReceber (CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, Observacao, DataPagamento, ValorPago, TipoPagamento, CodEmp, CodVendaC, Troco) " +
                "VALUES (1, 'VENDA', getdate(), getdate(), 0, 'CONSUMIDOR', @p1, 1, 1, 'VENDA PDV', getdate(), @p1, 'DIN', 1, @p0, 0)", venda, total);
            // The cash entry goes to the newest CaixaC through the MAX(Codigo) subquery. In these
            // tests that is the cash VendaNoPDV just opened.
            Ler("INSERT INTO CaixaD (CodCaixaC, Tipo, DIN, Terminal, CodVenda, CodCli, NomeCli, DataHora) VALUES ((SELECT MAX(Codigo) FROM CaixaC), 'VENDA', @p1, '1', @p0, 0, 'CONSUMIDOR', getdate())", venda, total);
        }

        // ---------- PDV ----------

        private static bool Preenche(Form f, string botao, params string[] campos)
        {
            // Names are read in pairs of field name then text. With an odd count, the last name
            // has no text and the i + 1 bound skips it.
            for (int i = 0; i + 1 < campos.Length; i += 2)
                Campo<Control>(f, campos[i]).Text = campos[i + 1];
            // The click is posted with BeginInvoke, so it runs after the current Dialogos callback
            // returns and the windows it opens get answered in turn. The handler receives a null
            // sender and empty args.
            f.BeginInvoke(new Action(() => Chamar(f, botao, null, EventArgs.Empty)));
            return true;
        }

        private static bool Responde(Form f)
        {
            // Every login prompt is answered with ADMIN and password 123.
            if (f is UsuarioSenha) return Preenche(f, "btnConfirmar_Click", "txbUsuario", "ADMIN", "txbSenha", "123");
            // The CPF prompt gets the fixed Cpf. Any other window returns false, so it is left
            // unanswered.
            if (f is CPFClientePDV) return Preenche(f, "btnConfirmar_Click", "txbCPF", Cpf);
            return false;
        }

        /// <summary>The cash opened and the PDV opened as frmPrincipal's abrepdv does, two products registered.</summary>
        private static PDV VendaNoPDV(BancoTeste banco, out int venda)
        {
            // Terminal 1 is appended to the test folder's Parametros.ini before any form is built,
            // so the cash and the sale belong to terminal 1.
            File.AppendAllText(Path.Combine(banco.Caminho, "Parametros.ini"), "[CAIXA]\r\nTerminal=1\r\n");
            // The same printer object is handed to both AberturaCaixa and PDV.
            var impressora = new ACBrPosPrinter("", "");
            var abertura = new AberturaCaixa(parametros.CodEmpresa, impressora, true);
            // The cash-opening form is shown modally. The callback answers logins and CPF first,
            // then fills the opening amount 100,00 and clicks Abrir.
            Dialogos.Executar(() => abertura.ShowDialog(), f => Responde(f) || (f is AberturaCaixa && Preenche(f, "btnAbrir_Click", "txbValorAbertura", "100,00")));
            // abriucaixa, set by the opening form, goes to the PDV as its first argument. The
            // scale object is built with empty arguments like the printer.
            var pdv = new PDV(abertura.abriucaixa, impressora, new ACBrBAL("", ""), false);
            Dialogos.Executar(() => { pdv.Show(); Application.DoEvents(); }, Responde);
            // If showing the form left the terminal box empty, PDV_Shown is called by hand. This
            // way the Shown handling still runs before any item is typed.
            if (Campo<Control>(pdv, "txbTerminal").Text == "")
                Chamar(pdv, "PDV_Shown", pdv, EventArgs.Empty);
            var produto = Campo<TextBox>(pdv, "txbProduto");
            // The first entry is the rice barcode and the second is the bean product code. Each
            // Enter goes through the key handler inside Executar, so a login or CPF prompt raised
            // by an item is answered.
            foreach (string codigo in new[] { "7891000100103", "2" })
            {
                produto.Text = codigo;
                Dialogos.Executar(() => Chamar(pdv, "txbProduto_KeyDown", produto, new KeyEventArgs(Keys.Enter)), Responde);
            }
            // The sale code appears in txbVenda once the first item creates the sale. If the box
            // is still empty, int.Parse throws and the test stops here.
            venda = int.Parse(Campo<Control>(pdv, "txbVenda").Text);
            return pdv;
        }

        [Fact]
        public void PDV_EmiteNFCeDaVendaDepoisDoCommitEImprimeODanfe()
        {
            using (var banco = new BancoTeste())
            {
                PrepararEmpresa(banco);
                // Makes NFC-e obligatory for PDV sales. The label check on the open PDV depends on
                // this parameter.
                Parametro("VENDA_NFCE_OBRIGATORIO", "S");
                using (var pdv = VendaNoPDV(banco, out int venda))
                {
                    // lblSAT on the PDV names the fiscal document it will issue, and it must read
                    // NFCE here.
                    Assert.Equal("NFCE", Campo<Label>(pdv, "lblSAT").Text);
                    // The test writes the commit's rows itself instead of paying on screen. The
                    // amount is 25.90 + 8.50 = 34.40.
                    Commit(venda, 34.40m);
                    // ExecutarPosCommitImpressaoFiscal is invoked directly, so the form's private
                    // codigovenda is set to this sale first through reflection.
                    pdv.GetType().GetField("codigovenda", Todos).SetValue(pdv, venda);
                    // The returned Dialogos keeps the text of every window shown while issuing.
                    // Those texts become the failure message of the checks below.
                    var dialogos = Dialogos.Executar(() => Chamar(pdv, "ExecutarPosCommitImpressaoFiscal", false, "0,00"), Responde);

                    string mensagens = string.Join("\n", dialogos.Textos);
                    // Assert.True with a message is used so that a wrong status prints everything
                    // the program showed during issuing.
                    Assert.True("ENVIADA" == Convert.ToString(Ler("SELECT Status FROM NotaFiscalC WHERE CodVendaC = @p0 AND ModeloNota = 'NFCE'", venda)), mensagens);
                    Assert.Equal("ENVIADA", Ler("SELECT StatusSAT FROM VendaC WHERE Codigo = @p0", venda));
                    string chave = Convert.ToString(Ler("SELECT Chave FROM NotaFiscalC WHERE CodVendaC = @p0", venda));
                    string protocolo = Convert.ToString(Ler("SELECT Protocolo FROM NotaFiscalC WHERE CodVendaC = @p0", venda));
                    // cUF 35, year-month, the company's CNPJ, model 65, series 001, number 1, then tpEmis, cNF and digit
                    Assert.Matches("^35[0-9]{4}11222333000181650010{8}1[0-9]{10}$", chave);
                    XElement xml = XElement.Parse(Convert.ToString(Ler("SELECT XMLNFE FROM NotaFiscalC WHERE CodVendaC = @p0", venda)));
                    // The stored XML carries the authorisation protocol too, so its single nProt
                    // must equal NotaFiscalC.Protocolo.
                    Assert.Equal(protocolo, xml.Descendants(ns + "nProt").Single().Value);
                    Assert.Equal("52998224725", xml.Descendants(ns + "dest").Single().Element(ns + "CPF").Value);
                    var itens = xml.Descendants(ns + "det").Select(d => d.Element(ns + "prod")).ToList();
                    // cProd carries the product codes 1 and 2 in typing order. vProd and vNF are
                    // parsed with the invariant culture because the XML writes a dot, as in 25.90.
                    Assert.Equal(new[] { "1", "2" }, itens.Select(p => p.Element(ns + "cProd").Value));
                    Assert.Equal(new[] { 25.90m, 8.50m }, itens.Select(p => decimal.Parse(p.Element(ns + "vProd").Value, CultureInfo.InvariantCulture)));
                    Assert.Equal(34.40m, decimal.Parse(xml.Descendants(ns + "vNF").Single().Value, CultureInfo.InvariantCulture));
                    // The complementary information must mention the sale code, as "Venda: "
                    // followed by the number.
                    Assert.Contains("Venda: " + venda, xml.Descendants(ns + "infCpl").Single().Value);
                    // The DANFE is looked up by the access key plus "-nfe.pdf". A null result
                    // fails with the collected messages, and the PDF text must include the
                    // protocol.
                    string danfe = Apoio.ArquivoGerado(chave + "-nfe.pdf");
                    Assert.True(danfe != null, mensagens);
                    Assert.Contains(protocolo, Apoio.TextoPdf(danfe));
                }
            }
        }

        // ---------- busca de vendas ----------

        /// <summary>A cash sale of one item written by the program's sale service (Classes.Vendas).</summary>
        private static string Venda()
        {
            var vendas = new Principal.Classes.Vendas();
            // Uses comma-decimal strings: a 25,90 header with status F, one item of quantity 1,000
            // at 25,90 with cost 12,95, and a single 25,90 cash payment. The returned string is
            // the new sale code.
            string venda = vendas.insereVendaC("0", "CONSUMIDOR", "DIN", "25,90", "25,90", "0", "1", "ADMIN", "", "0", "N", "F", "1", "0", "0");
            vendas.insereVendaD(venda, "1", "ARROZ 5KG", "1,000", "25,90", "UN", "1", "1", "25,90", "12,95", "0", "0", "7891000100103");
            vendas.insereVendaPagamento(venda, "DIN", DateTime.Now, DateTime.Now, "25,90", 1, "ADMIN", 0, "CONSUMIDOR", "");
            return venda;
        }

        [Fact]
        public void BuscaVendas_EnviaANFCePendenteEReimprimeODanfe()
        {
            using (var banco = new BancoTeste())
            {
                PrepararEmpresa(banco);
                string venda = Venda();
                // As the PDV leaves it with its contingency box checked (signed and stored, not sent), then
                // put back to PENDENTE as the hourly resend does with a note the authority did not take
                // (MarcarNFCEComoPendente).
                string retorno = null;
                // retorno is assigned inside the lambda, so it is declared beforehand and read
                // only after Executar returns.
                Dialogos.Executar(() => new DocumentosEletronicos().emitirNFCE(1, venda, "ADMIN", "", false, true, out retorno));
                Assert.Equal("OK", retorno);
                // Both the note and the sale go back to PENDENTE, which is what the search screen
                // counts when it opens.
                Ler("UPDATE NotaFiscalC SET Status = 'PENDENTE' WHERE CodVendaC = @p0 AND ModeloNota = 'NFCE'", venda);
                Ler("UPDATE VendaC SET StatusSAT = 'PENDENTE' WHERE Codigo = @p0", venda);
                Assert.Equal("PENDENTE", Ler("SELECT StatusSAT FROM VendaC WHERE Codigo = @p0", venda));

                // As frmPrincipal's "Busca Vendas" item opens it; the pending notice is shown on opening.
                var tela = new BuscaVendas("vendas", parametros.CodEmpresa, parametros.empresa, parametros.usuario, false, null);
                // The form is shown modeless and pumped once, so aviso collects what was shown
                // during opening. The try/finally closes the form even when a check fails.
                var aviso = Dialogos.Executar(() => { tela.Show(); Application.DoEvents(); });
                try
                {
                    Assert.True(aviso.Contem("1 NFC-e pendente"), string.Join("\n", aviso.Textos));
                    // Buscar fills the grid, and the click on cell (0, 0) selects the only sale,
                    // which the menu items then act on.
                    Dialogos.Executar(() => Campo<Button>(tela, "btnBuscar").PerformClick());
                    Chamar(tela, "dgvVendas_CellClick", tela, new DataGridViewCellEventArgs(0, 0));
                    var envio = Dialogos.Executar(() => Campo<ToolStripMenuItem>(tela, "enviarNFCeToolStripMenuItem").PerformClick());

                    string mensagens = string.Join("\n", envio.Textos);
                    Assert.True("ENVIADA" == Convert.ToString(Ler("SELECT Status FROM NotaFiscalC WHERE CodVendaC = @p0", venda)), mensagens);
                    Assert.Equal("ENVIADA", Ler("SELECT StatusSAT FROM VendaC WHERE Codigo = @p0", venda));
                    string chave = Convert.ToString(Ler("SELECT Chave FROM NotaFiscalC WHERE CodVendaC = @p0", venda));
                    string protocolo = Convert.ToString(Ler("SELECT Protocolo FROM NotaFiscalC WHERE CodVendaC = @p0", venda));
                    Assert.Equal(protocolo, XElement.Parse(Convert.ToString(Ler("SELECT XMLNFE FROM NotaFiscalC WHERE CodVendaC = @p0", venda))).Descendants(ns + "nProt").Single().Value);
                    string danfe = Apoio.ArquivoGerado(chave + "-nfe.pdf");
                    Assert.True(danfe != null, mensagens);
                    // The PDF is deleted so that its presence after the reprint proves the reprint
                    // wrote it again.
                    File.Delete(danfe);

                    // The row is selected again before the reprint item is clicked.
                    Chamar(tela, "dgvVendas_CellClick", tela, new DataGridViewCellEventArgs(0, 0));
                    var reimpressao = Dialogos.Executar(() => Campo<ToolStripMenuItem>(tela, "reimprimirNFCeToolStripMenuItem").PerformClick());
                    Assert.True(File.Exists(danfe), string.Join("\n", reimpressao.Textos));
                    Assert.Contains(protocolo, Apoio.TextoPdf(danfe));
                }
                finally { tela.Close(); }
            }
        }

        [Fact]
        public void NFCeEmContingenciaEnviadaPelaTarefaHorariaQuandoAAutoridadeResponde()
        {
            using (var banco = new BancoTeste())
            {
                PrepararEmpresa(banco);
                string venda = Venda();
                // issued offline (the PDV's contingency box): signed and stored, not sent
                string retorno = null;
                Dialogos.Executar(() => new DocumentosEletronicos().emitirNFCE(1, venda, "ADMIN", "", false, true, out retorno));
                Assert.Equal("OK", retorno);
                // A note stored but not sent has an empty Protocolo, not NULL.
                Assert.Equal("", Ler("SELECT Protocolo FROM NotaFiscalC WHERE CodVendaC = @p0", venda));

                // the body of frmPrincipal's hourly task
                var envio = Dialogos.Executar(() => new DocumentosEletronicos().enviaNFCEContingencia(parametros.CodEmpresa, out retorno));
                // When the result is not OK, retorno carries the reason, and it is printed
                // together with the dialog texts.
                Assert.True(retorno == "OK", retorno + "\n" + string.Join("\n", envio.Textos));
                Assert.Equal("ENVIADA", Ler("SELECT Status FROM NotaFiscalC WHERE CodVendaC = @p0", venda));
                Assert.Equal("ENVIADA", Ler("SELECT StatusSAT FROM VendaC WHERE Codigo = @p0", venda));
                string protocolo = Convert.ToString(Ler("SELECT Protocolo FROM NotaFiscalC WHERE CodVendaC = @p0", venda));
                Assert.Equal(protocolo, XElement.Parse(Convert.ToString(Ler("SELECT XMLNFE FROM NotaFiscalC WHERE CodVendaC = @p0", venda))).Descendants(ns + "nProt").Single().Value);
            }
        }

        [Fact]
        public void NFCeLevaACidadeDaEmpresaComoMunicipioDoEmitente()
        {
            using (var banco = new BancoTeste())
            {
                PrepararEmpresa(banco);
                string venda = Venda();
                string retorno = null;
                // Unlike the contingency tests, this call passes false as the last argument.
                Dialogos.Executar(() => new DocumentosEletronicos().emitirNFCE(1, venda, "ADMIN", "", false, false, out retorno));
                Assert.Equal("OK", retorno);
                XElement xml = XElement.Parse(Convert.ToString(Ler("SELECT XMLNFE FROM NotaFiscalC WHERE CodVendaC = @p0", venda)));
                // The emitter's xMun must be the company's city, SAO PAULO, inside the single
                // enderEmit element.
                Assert.Equal("SAO PAULO", xml.Descendants(ns + "enderEmit").Single().Element(ns + "xMun").Value);
            }
        }

        // ---------- regras ----------

        [Fact]
        public void EmissaoRecusadaSemItensJaEnviadaOuNoNivel1SemGastarNumero()
        {
            // No PrepararEmpresa here. Each refusal below has to happen before anything is
            // written, and none of them may create a NotaFiscalC row.
            using (new BancoTeste())
            {
                var vendas = new Principal.Classes.Vendas();
                // A header with no VendaD rows, so the first refusal is for missing items.
                string semItens = vendas.insereVendaC("0", "CONSUMIDOR", "DIN", "10,00", "10,00", "0", "1", "ADMIN", "", "0", "N", "F", "1", "0", "0");
                string enviada = Venda();
                // Marked as already issued as an NFC-e, so the second refusal is for a note
                // already sent.
                Ler("UPDATE VendaC SET StatusSAT = 'ENVIADA', TipoFiscal = 'NFCE' WHERE Codigo = @p0", enviada);
                // Runs one emission and returns only its retorno text, so each refusal is checked
                // by its message.
                Func<string, string> emitir = venda =>
                {
                    string retorno = null;
                    Dialogos.Executar(() => new DocumentosEletronicos().emitirNFCE(1, venda, "ADMIN", "", false, false, out retorno));
                    return retorno;
                };

                Assert.Equal("Produtos não encontrados para esta venda!", emitir(semItens));
                Assert.Equal("Venda já enviada (validada) em SAT ou NFCe", emitir(enviada));
                // the first calls made the level parameter (3, no limit); level 1 issues nothing
                Ler("UPDATE ParametroDinamico SET Valor = '1' WHERE Parametro = 'NIVEL_UTILIZACAO_SISTEMA'");
                // StatusSAT is cleared so the already-sent check no longer refuses, leaving the
                // level check as the one that does.
                Ler("UPDATE VendaC SET StatusSAT = NULL WHERE Codigo = @p0", enviada);
                Assert.Equal("NOTA FISCAL NÃO PERMITIDA PARA O NÍVEL 1", emitir(enviada));

                // None of the three calls wrote a note. ProximoNFCE is still 1, so the refusals
                // did not use up a number.
                Assert.Equal(0, Convert.ToInt32(Ler("SELECT COUNT(*) FROM NotaFiscalC")));
                Assert.Equal("1", Convert.ToString(Ler("SELECT ProximoNFCE FROM Empresa WHERE Codigo = 1")));
            }
        }
    }
}
