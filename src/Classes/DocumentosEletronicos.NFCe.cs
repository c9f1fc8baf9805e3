/*
 * Issues an NFC-e for one sale of one company and reports the outcome through retorno, "OK" on
 * success and a message otherwise. The busca* loaders of this partial class fill shared fields
 * (sale values, listaProdutos, listaPagamento, emitter data), and the Criar* builders turn them
 * into the Unimake EnviNFe object. Control runs through usage-level and product checks, number
 * reservation and header/item inserts, then signing and schema validation, and ends in recovery of
 * an earlier key, contingency storage, saving the XML or synchronous transmission. The shared conn
 * wrapper and comando are closed, reopened and cleared around nearly every query.
 */
using Microsoft.Toolkit.Uwp.Notifications;
using Principal.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Unimake.Business.DFe;
using Unimake.Business.DFe.Security;
using Unimake.Business.DFe.Servicos;
using Unimake.Business.DFe.Servicos.NFCe;
using Unimake.Business.DFe.Servicos.NFe;
using Unimake.Business.DFe.Utility;
using Unimake.Business.DFe.Xml.NFe;
using Unimake.Exceptions;
using Unimake.Unidanfe;
using Unimake.Unidanfe.Enums;
using Unimake.Unidanfe.Configurations;
using System.Windows;


namespace Principal.Classes
{
    public partial class DocumentosEletronicos
    {
        /// <summary>
        /// gerarXML true saves the signed XML through a dialog instead of sending it, and also
        /// disables the recovery shortcut further down. emitirContingencia forces offline
        /// contingency even when the connection check passes. cpfCliente is stripped of punctuation
        /// and handed to CriarDestinatarioNFCE, so a null value ends in the inner generic catch.
        /// atualizarProgresso receives a message and a percentage and may be null, which is why
        /// every call uses ?.Invoke.
        /// </summary>
        public void emitirNFCE(int codigoempresa, string codigovenda, string usuario, string cpfCliente, bool gerarXML, bool emitirContingencia, out string retorno, Action<string, int> atualizarProgresso = null)
        {

            // Outer guard for everything that runs before the inner try further down: validation
            // queries, inserts, number reservation. Anything thrown there lands in the last catch,
            // which shows a WPF message box and copies the exception message into retorno.
            try
            {
                // The out parameter must be definitely assigned on every path.
                // CarregarComDadosNFCE overwrites it with its own message, so later paths that set
                // nothing return whatever that call left in retorno.
                retorno = "Falha não identificada";

                // ====== INÍCIO EMISSÃO ======
                atualizarProgresso?.Invoke("Iniciando emissão da NFCe...", 5);

                // Sets TLS 1.2 on the process-wide ServicePointManager before any SEFAZ or
                // connectivity call. It therefore also applies to every other HTTP call the
                // application makes afterwards.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                //INICIO - VERIFICAÇÃO DE NÍVEL DE UTILIZAÇÃO DO SISTEMA
                atualizarProgresso?.Invoke("Verificando nível de utilização...", 10);
                // Reads the usage-level parameter as a string. Only "1", "2" and "3" are tested
                // below. Any other value matches no branch and, like "3", imposes no limit.
                string nivelutilizacao = pd.buscaParametroDinamico("NIVEL_UTILIZACAO_SISTEMA", 0, "GERAL", "NIVEL DE UTILIZACAO DO SISTEMA (AQUI SERÁ LIMITADO ALGUMAS USABILIDADES) 1=NÍVEL 1, 2=NÍVEL 2, 3=NÍVEL 3", "3");
                // Level 1 stops before anything is written, so no number is reserved and no row is
                // inserted.
                if (nivelutilizacao == "1")
                {
                    retorno = "NOTA FISCAL NÃO PERMITIDA PARA O NÍVEL 1";
                    return;
                }
                else if (nivelutilizacao == "2")
                {
                    // Level 2 counts NFCe headers with Status ENVIADA whose DataEmissao falls in
                    // the current month and year of the database server's clock. It does not
                    // filter by company, so all companies in the database share the count.
                    conn.desconectar();
                    Int32 totalNotasNFCe = 0;
                    string buscarNotasNFCe = "select Count(Codigo) Codigo from NotaFiscalC where Month(DataEmissao) = month(getdate()) and Year(DataEmissao) = Year(getdate()) and ModeloNota = 'NFCE' and Status = 'ENVIADA'";
                    SqlCommand vBuscarNotasNFCe = new SqlCommand(buscarNotasNFCe, conn.conectar());
                    conn.conectar();
                    SqlDataReader drBuscarNotasNFCe = vBuscarNotasNFCe.ExecuteReader();
                    // COUNT always yields exactly one row, so the loop runs once. totalNotasNFCe
                    // ends as the count, or 0 if no row came back.
                    if (drBuscarNotasNFCe.HasRows)
                    {
                        while (drBuscarNotasNFCe.Read())
                        {
                            totalNotasNFCe = Int32.Parse(drBuscarNotasNFCe["Codigo"].ToString());
                        }
                    }
                    // Uses a strict comparison: with 30 sent notes emission continues, and with 31
                    // or more it stops and returns the message.
                    if (totalNotasNFCe > 30)
                    {
                        retorno = "No nível 2 só é permitido emitir 30 NFCes!";
                        return;
                    }
                }
                else if (nivelutilizacao == "3")
                {
                    //SEM RESTRIÇÕES
                }
                //FIM - VERIFICAÇÃO DE NÍVEL DE UTILIZAÇÃO DO SISTEMA

                comando.Connection = conn.conectar();

                string impressaonfce = parametroempresa.buscaParamentrosEmpresaString("ImpressaoNFCE", codigoempresa);

                // These accumulators are fields of the class, not locals. Zeroing them here keeps
                // totals from a previous sale processed by the same instance out of this note's
                // PIS, COFINS and IBS/CBS totals.
                totalPIS = 0.0M;
                totalCOFINS = 0.0M;
                vIbsUfTotal = 0;
                vIbsMunTotal = 0;
                vCbsTotal = 0;
                valorBaseCalculoIBSCBSTotal = 0;
                // Loads the sale. Its values (valorvenda, subtotal, desconto, acrescimo,
                // trocoVenda, dataHoraVenda) are parsed later with the current culture, and
                // statusfiscal is tested right after this call.
                if (!buscaVendaC(codigovenda))
                {
                    retorno = "Venda não encontrada para emissão da NFCE!";
                    return;
                }
                // A sale already marked ENVIADA is never emitted twice through this method. The
                // check runs before the recovery lookup and before any insert.
                if (statusfiscal == "ENVIADA")
                {
                    retorno = "Venda já enviada (validada) em SAT ou NFCe";
                    return;
                }

                // Looks for an NFCe header that already exists for this sale and company. XMLNFE
                // and ChaveRecuperacaoNfce become null when the column is DBNull, because of the
                // "as string" cast. A stored key later sends the call down the recovery path
                // instead of a new emission.
                string xmlJaGerado = null;
                string chaveJaGerada = null;
                conn.desconectar();
                using (var cmd = new SqlCommand(@"SELECT XMLNFE, ChaveRecuperacaoNfce FROM NotaFiscalC
           WHERE CodVendaC = @Venda AND CodEmp = @Empresa
             AND ModeloNota = 'NFCE'", conn.conectar()))
                {
                    cmd.Parameters.AddWithValue("@Venda", codigovenda);
                    cmd.Parameters.AddWithValue("@Empresa", codigoempresa);

                    using (var dr = cmd.ExecuteReader())
                    {
                        if (dr.Read())
                        {
                            xmlJaGerado = dr["XMLNFE"] as string;
                            chaveJaGerada = dr["ChaveRecuperacaoNfce"] as string;
                            // More than one matching header is treated as an inconsistent state.
                            // The exception escapes to the outer catch, which shows it and returns
                            // its message.
                            if (dr.Read())
                                throw new InvalidOperationException("Mais de uma NFCe para esta venda/empresa.");
                        }
                    }
                }
                conn.desconectar();

                // Records the attempt with whatever XML was found, possibly null, before any
                // further change. The finally closes the connection even if GuardarTentativa
                // throws, and such an exception still propagates to the outer catch.
                try
                {
                    RecuperacaoNfceUnimake.GuardarTentativa(conn.conectar(), codigoempresa,
                        codigovenda, xmlJaGerado);
                }
                finally
                {
                    conn.desconectar();
                }

                // buscaProduto fills listaProdutos. The validation loop and CriarDetNFCE both rely
                // on that list.
                if (!buscaProduto(codigovenda))
                {
                    retorno = "Produtos não encontrados para esta venda!";
                    return;
                }

                atualizarProgresso?.Invoke("Carregando dados de pagamentos...", 30);
                // buscaPagamento fills listaPagamento. The change calculation and CriarPagNFCE
                // read that list.
                if (!buscaPagamento(codigovenda))
                {
                    retorno = "Pagamentos não encontrados para esta venda!";
                    return;
                }

                atualizarProgresso?.Invoke("Carregando dados da empresa...", 30);
                // Loads the emitter fields used in Emit and Ide (ufemitente, ibgeemitente,
                // cnpjemitentenfce and the rest). ufemitente is also the state that filters the
                // product tax rows below.
                if (!buscaDadosEmpresa(codigoempresa))
                {
                    retorno = "Não foi possível encontrar os dados da empresa";
                    return;
                }

                // Configura o certificado digital
                CertificadoEmpresa certificadoEmpresaEscolhida = new CertificadoEmpresa(conn);

                // Returns success plus the certificate, the CSC and its id through out parameters,
                // and puts its own message into retorno. All three are reused for the Configuracao
                // and for every recovery call.
                var certificadoDigital = certificadoEmpresaEscolhida.CarregarComDadosNFCE(
                    codigoempresa, out var certificado, out var csc, out var cscid, out retorno);

                // On failure the operator sees the loader's message in a WinForms warning box.
                // retorno keeps that same message.
                if (!certificadoDigital)
                {
                    System.Windows.Forms.MessageBox.Show(retorno, "Certificado digital", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // CNPJ of the card operator for TEF payments, empty when not configured. It is
                // only passed on to CriarPagNFCE.
                string cnpjOpCartaoNfce = pd.buscaParametroDinamico("CNPJ_OPERADORA_CARTAO", codigoempresa, "TEF", "CNPJ DA OPERADORA DO CARTÃO TEF PARA EMISSÃO DE NOTA NFCE", "");

                // Validates every product before a number is reserved or any header is inserted,
                // so a bad registration stops emission without consuming a number. The first
                // failing product ends the call, and its code and description appear in retorno.
                for (int i = 0; i < listaProdutos.Count; i++)
                {
                    string ncmProduto = "", cfopProduto = "", cesProduto = "", csosn = "", csttpiscofins = "";
                    decimal aliqimpNac = 0, aliqimpEst = 0;
                    conn.desconectar();
                    // Inner joins require the product to have a tax row for the emitter's state
                    // with contributor type 1 and note type 1, plus matching CFOP and NCM rows. If
                    // any link is missing, no row comes back and the NCM check below fails first.
                    string buscncm = "select a.NCM, b.CFOP, isnull(n.AliqNacIBPTax,0) AliqNacIBPTax, isnull(n.AliqEstIBPTax,0) AliqEstIBPTax, n.CEST, a.EAN, b.CSOSN, a.CSTPisCofins from Produto a inner join TributacaoD b on a.CodTributacao = b.CodTributacaoC inner join CFOP c on b.CFOP = c.CFOP inner join NCM n on a.NCM = n.NCM where b.UF = @UF and b.CodTipoContribuinte = 1  and b.CodTipoNotaFiscal = 1  and a.Codigo = @Produto";
                    SqlCommand vbuscncm = new SqlCommand(buscncm, conn.conectar());
                    // The ?? fallbacks keep a non-null value bound to each parameter. With a null
                    // value, AddWithValue would leave the parameter unsupplied and the query would
                    // fail.
                    vbuscncm.Parameters.AddWithValue("@UF", ufemitente ?? "");
                    vbuscncm.Parameters.AddWithValue("@Produto", (object)listaProdutos[i].codigoProduto ?? "");
                    conn.conectar();
                    SqlDataReader drbuscncm = vbuscncm.ExecuteReader();
                    string cstProduto = "";
                    // Only the first row is read. If several tax rows match, the extra ones are
                    // ignored.
                    if (drbuscncm.Read())
                    {
                        ncmProduto = drbuscncm["NCM"].ToString();
                        cfopProduto = drbuscncm["CFOP"].ToString();
                        cesProduto = drbuscncm["CEST"].ToString();
                        aliqimpNac = decimal.Parse(drbuscncm["AliqNacIBPTAx"].ToString());
                        aliqimpEst = decimal.Parse(drbuscncm["AliqEstIBPTAx"].ToString());
                        csosn = drbuscncm["CSOSN"].ToString();
                        csttpiscofins = drbuscncm["CSTPisCofins"].ToString();
                    }
                    conn.desconectar();
                    // CEST is optional. When present it must have at least 7 characters, so
                    // "12345" is rejected while an empty value passes.
                    if (cesProduto != "")
                    {
                        if (cesProduto.Length < 7)
                        {
                            retorno = "CEST " + cesProduto + " inválido para o produto: " + listaProdutos[i].codigoProduto + "-" + listaProdutos[i].descricaoProduto;
                            return;
                        }
                    }
                    // Order of checks: NCM, then CFOP or CSOSN, then CST for PIS/COFINS. A product
                    // missing several of these reports only the first.
                    if (ncmProduto == "")
                    {
                        retorno = "NFCE não enviado, produto " + listaProdutos[i].codigoProduto + "-" + listaProdutos[i].descricaoProduto + " está faltando NCM no cadastro de produto!";
                        return;
                    }
                    if (cfopProduto == "" || csosn == "")
                    {
                        retorno = "NFCE não enviado, produto " + listaProdutos[i].codigoProduto + "-" + listaProdutos[i].descricaoProduto + " está faltando tributação no cadastro de produto!";
                        return;
                    }
                    if (csttpiscofins == "")
                    {
                        retorno = "NFCE não enviado, produto " + listaProdutos[i].codigoProduto + "-" + listaProdutos[i].descricaoProduto + " está faltando CST do Pis e Cofins no cadastro!";
                        return;
                    }
                }

                atualizarProgresso?.Invoke("Buscando número da última nota fiscal emitida...", 20);
                // buscaNumeroNotaNFCE supplies the number the note will carry in Ide.NNF. Zero is
                // its not-found signal and stops emission before any insert.
                var numeroNota = buscaNumeroNotaNFCE(codigoempresa, codigovenda);
                if (numeroNota == 0)
                {
                    retorno = "Próxima número da nfce não encontrado";
                    return;
                }

                conn.desconectar();
                int numerodanota = 0;
                // Reads the company's ProximoNFCE counter. isnull turns a missing value into 0,
                // and the loop keeps the last row read.
                String buscanota = "SELECT isnull(ProximoNFCE,0) ProximoNFCE from Empresa where Codigo = '" + codigoempresa + "'";
                SqlCommand vbuscanota = new SqlCommand(buscanota, conn.conectar());
                conn.conectar();
                SqlDataReader drbuscanota = vbuscanota.ExecuteReader();
                while (drbuscanota.Read())
                {
                    numerodanota = Int32.Parse(drbuscanota["ProximoNFCE"].ToString());
                }
                conn.desconectar();
                // Moves the counter past the number just taken. With numeroNota 120 and
                // ProximoNFCE 118, the counter becomes 121. With ProximoNFCE 125 it stays 125, and
                // the update below writes the same value back.
                if (numeroNota >= numerodanota)
                {
                    numerodanota = numeroNota + 1;
                }
                conn.desconectar();
                conn.conectar();
                // The update always runs, whether or not the counter changed.
                comando.CommandText = "update Empresa set ProximoNFCE = '" + numerodanota + "' where  Codigo = '" + codigoempresa + "'";
                comando.ExecuteNonQuery();
                conn.desconectar();

                int codigonota = 0;
                // When japossuinota is set, no header or items are inserted and codigonota stays
                // 0. That 0 is what CriarDetNFCE then receives.
                if (!japossuinota)
                {
                    atualizarProgresso?.Invoke("Inserindo nota fiscal...", 30);
                    // Inserts the header with the reserved number, sale values, customer CPF and
                    // series. codigonota comes back through the out parameter and links the item
                    // rows.
                    if (!insereNotaFiscalC(numeroNota, "NFCE", codigocliente, nomecliente, valorvenda, subtotal, desconto, codigovenda, codigoempresa, usuario, cpfCliente, "S", serieNFCe, out codigonota))
                    {
                        retorno = "Não inseriou nota fiscal cabeçalho";
                        return;
                    }


                    // The new header's code is returned by its insert. The
                    // item rows must be linked to that code.
                    if (codigonota == 0)
                    {
                        retorno = "Codigo da nota não encontrado";
                        return;
                    }

                    // Item rows are inserted from the same listaProdutos that was validated above,
                    // linked to codigonota.
                    if (!InsereNotaFiscalD(listaProdutos, codigonota, codigoempresa, codigovenda))
                    {
                        retorno = "Não inseriu a tabela de itens da nota fiscal!";
                        return;
                    }
                }



                // Marks the sale PENDENTE as an NFCE before anything is signed or sent. An
                // interruption from here on leaves the sale flagged, not unmarked.
                // houveContingencia starts false and is raised by the connectivity check or by
                // emitirContingencia.
                bool houveContingencia = false;
                conn.desconectar();
                conn.conectar();
                comando.CommandText = "update VendaC set StatusSAT = 'PENDENTE', TipoFiscal = 'NFCE' where Codigo =  @Venda";
                // comando is shared across the whole method, so its parameters are cleared before
                // binding and again afterwards. Leftover parameters would break the next command
                // text that uses different names.
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@Venda", codigovenda);
                comando.ExecuteNonQuery();
                comando.Parameters.Clear();
                conn.desconectar();

                // The connectivity result decides contingency. When it fails, the operator is told
                // and the note is built with offline contingency emission; the progress message is
                // sent after the check.
                bool temInternet = VerificarConexaoRobusta(2000);
                atualizarProgresso?.Invoke("Verificando conexão com a internet...", 20);
                if (!temInternet)
                {
                    houveContingencia = true;
                    System.Windows.Forms.MessageBox.Show("Sem conexão com a internet ou SEFAZ inacessível.\nEmitindo em contingência.");
                }

                // Inner guard for building, signing and sending. Each catch maps a certificate,
                // crypto, XML-validation or general failure to its own retorno text and returns
                // without touching the status rows.
                try
                {
                    // This configuration always declares Normal emission. In the contingency
                    // branch the note's own Ide.TpEmis carries the contingency type.
                    var configuracao = new Configuracao
                    {
                        TipoDFe = TipoDFe.NFCe,
                        TipoEmissao = TipoEmissao.Normal,
                        CertificadoDigital = certificado,
                        CSC = csc,
                        CSCIDToken = cscid,
                    };

                    // Recovery shortcut: when not only generating XML and a recovery key was
                    // stored earlier, no new note is built. TentarRecuperar works from that key
                    // and the reserved number, and the method returns with "OK" or a PENDENTE
                    // message either way.
                    if (!gerarXML && !string.IsNullOrWhiteSpace(chaveJaGerada))
                    {
                        atualizarProgresso?.Invoke("Tentando recuperar notafiscal...", 20);
                        bool recuperado;
                        string mensagem;
                        try
                        {
                            // The connection opened for the call is closed in the finally, whether
                            // TentarRecuperar returns or throws. A throw reaches the inner
                            // catches.
                            recuperado = RecuperacaoNfceUnimake.TentarRecuperar(
                                conn.conectar(), codigoempresa, codigovenda, numeroNota,
                                chaveJaGerada, buscaAmbiente(),
                                certificado, csc, cscid, out mensagem);
                        }
                        finally
                        {
                            conn.desconectar();
                        }

                        // On failure, the helper's message is appended to the fixed prefix so the
                        // operator sees why the note is still pending.
                        retorno = recuperado ? "OK" : "NFCe continua PENDENTE. " + mensagem;
                        return;
                    }

                    if (!houveContingencia)
                    {
                        var consStatServ = new ConsStatServ
                        {
                            Versao = "4.00",
                            CUF = UF(ufemitente),
                            TpAmb = buscaAmbiente()
                        };
                        var configuracaoApenas = new Configuracao
                        {
                            TipoDFe = TipoDFe.NFCe,
                            TipoEmissao = TipoEmissao.Normal,
                            CertificadoDigital = certificado
                        };
                    }

                    // Warns when the certificate expires within 30 days of now. With NotAfter 10
                    // days ahead, Now + 30 days is past NotAfter, so the toast is shown and
                    // progress pauses. With NotAfter 45 days ahead, nothing happens.
                    var expiracao = certificado.NotAfter;
                    if ((DateTime.Now.AddDays(30) >= DateTime.Parse(expiracao.ToString())))
                    {
                        // Shows a Windows toast through the Community Toolkit builder. The two
                        // arguments are delivered to the application's toast activation handler
                        // when the toast is clicked.
                        new ToastContentBuilder()
                           .AddArgument("action", "viewConversation")
                           .AddArgument("conversationId", 9813)

                           .AddText("ATENÇÃO!!! Seu certificado digital está prestes a vencer")
                           .AddText("Entre em contato com a sua contabilidade!!!")
                           .AddText("Validade: " + expiracao)

                           .Show();
                        // The progress text repeats the expiry date in day/month/year form, and
                        // the 4-second sleep blocks the calling thread so the message stays
                        // visible.
                        atualizarProgresso?.Invoke("⚠️ ATENÇÃO: Certificado vence em " + expiracao.ToString("dd/MM/yyyy"), 65);
                        Thread.Sleep(4000); // Pausa para que o usuário consiga ler
                    }

                    //EM CONTIGENCIA RISCO DE BLOQUEIO DA SEFAZ PARA TENTATIVA DE EMISSÃO E REJEIÇÃO, BLOQUEANDO O ENVIO DE NOTA PRINCIPALEMNTE
                    if (emitirContingencia)
                        houveContingencia = true;

                    // Strips punctuation from the customer document, so "123.456.789-09" becomes
                    // "12345678909". A CNPJ such as "12.345.678/0001-95" becomes 14 digits.
                    string cpfcnpj = cpfCliente;
                    cpfcnpj = cpfcnpj.Replace(".", "");
                    cpfcnpj = cpfcnpj.Replace("-", "");
                    cpfcnpj = cpfcnpj.Replace("/", "");
                    cpfcnpj = cpfcnpj.Replace(",", "");

                    //ZERANDO VARIAVEIS PARA NÃO ACABAR SOMANDO DUAS VEZES PARA AS NOTAS NFCE
                    totalBaseICMSNFCE = 0;
                    // Both ICMS totals are zeroed right before CriarDetNFCE runs inside the
                    // initializer. Whatever that call adds to them is what ICMSTot then reports.
                    totalValorICMSNFCE = 0;

                    // If the sale is more than 3 minutes old, DhEmi and DhSaiEnt use the current
                    // time: a 10:00 sale emitted at 10:05 gets 10:05. The value is written as
                    // dd/MM/yyyy and read back with DateTime.Parse, so the current culture must
                    // read day before month.
                    if (DateTime.Parse(dataHoraVenda) < DateTime.Now.AddMinutes(-3))
                    {
                        dataHoraVenda = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
                    }

                    // Contingency branch: the note is built, signed, validated and stored with
                    // status CONTINGENCIA. Nothing is sent to SEFAZ here, yet retorno ends as
                    // "OK".
                    if (houveContingencia)
                    {
                        atualizarProgresso?.Invoke("Emitindo em contigência...", 20);
                        var enviNFe = new EnviNFe();
                        bool pularPorVendaNFCE = false;
                        // Change for the note: trocoVenda is used when it is not zero. Otherwise
                        // the non-blank troco values of the payments are summed with the current
                        // culture, so payments with troco 2,50 and 1,50 give 4,00. A zero sum
                        // keeps VTroco at 0.
                        double valorCalcDev = double.Parse(trocoVenda);
                        double trocoEnviNFCE = double.Parse(trocoVenda);
                        if (valorCalcDev == 0)
                        {
                            //CÁLCULO PARA DEVOLUÇÃO DE TROCO COM E SEM DINHEIRO NA VENDA NFCE
                            double trocoCorrigido = listaPagamento
                                                    .Where(p => !string.IsNullOrWhiteSpace(p.troco))
                                                    .Sum(p => Convert.ToDouble(p.troco));
                            if (trocoCorrigido > 0) { trocoEnviNFCE = trocoCorrigido; }
                        }
                        if (!pularPorVendaNFCE)
                        {
                            // One batch holding one NFe with one InfNFe, sent as synchronous. The
                            // initializer evaluates members in order, so Det (CriarDetNFCE) runs
                            // before Total reads totalBaseICMSNFCE and the other accumulated
                            // fields. Moving Total above Det would report the zeroed values.
                            enviNFe = new EnviNFe
                            {
                                Versao = "4.00",
                                IdLote = "000000000000001",
                                IndSinc = SimNao.Sim,
                                NFe = new List<NFe>
                               {
                                   new NFe
                                   {
                                       // Ide uses TpEmis ContingenciaOffLine with DhCont set to
                                       // now and a justification, which offline contingency
                                       // requires. CMunFG and EnderEmit.CMun come from the same
                                       // parsed IBGE code.
                                       InfNFe = new List<InfNFe>
                                       {
                                           new InfNFe
                                           {
                                               // PIS, COFINS and the single-phase quantity are
                                               // rounded through "N2" text and parsed back in the
                                               // same culture, so 12.3456 becomes 12.35. VIBS is
                                               // the sum of the municipal and state IBS totals.
                                               // InfCpl carries the sale code so the printed note
                                               // can be traced back to the sale.
                                               Versao = "4.00",
                                               Ide = new Ide
                                               {
                                                   CUF = UFEmitente(ufemitente),
                                                   NatOp = "VENDA DE PRODUTO",
                                                   Mod = ModeloDFe.NFCe,
                                                   Serie = int.Parse(serieNFCe),
                                                   NNF = numeroNota,
                                                   DhEmi = System.DateTime.Parse(dataHoraVenda),
                                                   DhSaiEnt = System.DateTime.Parse(dataHoraVenda),
                                                   TpNF = TipoOperacao.Saida,
                                                   IdDest = DestinoOperacao.OperacaoInterna,
                                                   CMunFG = int.Parse(ibgeemitente),
                                                   TpImp = FormatoImpressaoDANFE.NFCe,
                                                   TpEmis = TipoEmissao.ContingenciaOffLine,
                                                   TpAmb = buscaAmbiente(),
                                                   FinNFe = FinalidadeNFe.Normal,
                                                   IndFinal = SimNao.Sim,
                                                   IndPres = IndicadorPresenca.OperacaoPresencial,
                                                   ProcEmi = ProcessoEmissao.AplicativoContribuinte,
                                                   VerProc = "TESTE 1.00",
                                                   DhCont = System.DateTime.Now,
                                                   XJust = "Emitido em contingência devido a problemas técnicos."
                                               },
                                               Emit = new Emit
                                               {
                                                   CNPJ = cnpjemitentenfce,
                                                   XNome = razaoemitente,
                                                   XFant = fantasiaemitente,
                                                   EnderEmit = new EnderEmit
                                                   {
                                                       XLgr = enderecoemitente,
                                                       Nro = numeroenderecoemitente,
                                                       XBairro = bairroemitente,
                                                       CMun = int.Parse(ibgeemitente),
                                                       XMun = CidadeEmitente(codigoempresa),
                                                       UF = UFEmitente(ufemitente),
                                                       CEP = cepemitente,
                                                       Fone = telefoneemitente
                                                   },
                                                   IE = ieemitentenfce,
                                                   IM = "1234",
                                                   CNAE = cnaemitente,
                                                   CRT = buscaRegimeTributario()
                                               },
                                               Dest = CriarDestinatarioNFCE(cpfcnpj), // Pode ser nulo para NFC-e
                                               AutXML = buscaXmlAutorizacao(codigoempresa),
                                               Det = CriarDetNFCE(listaProdutos, subtotal, desconto, acrescimo, codigoempresa, codigonota),
                                               Total = new Total
                                               {
                                                   ICMSTot = new ICMSTot
                                                   {
                                                       VBC = totalBaseICMSNFCE,
                                                       VICMS = totalValorICMSNFCE,
                                                       VICMSDeson = 0,
                                                       VFCP = 0,
                                                       VBCST = 0,
                                                       VST = 0,
                                                       VFCPST = 0,
                                                       VFCPSTRet = 0,
                                                       VProd = double.Parse(subtotal),
                                                       VFrete = 0,
                                                       VSeg = 0,
                                                       VDesc = double.Parse(desconto),
                                                       VII = 0,
                                                       VIPI = 0,
                                                       VIPIDevol = 0,
                                                       VPIS = double.Parse(totalPIS.ToString("N2")),
                                                       VCOFINS = double.Parse(totalCOFINS.ToString("N2")),
                                                       QBCMono = double.Parse(totalQuatidadeProdutoNotaMono.ToString("N2")),
                                                       VICMSMono = 0,
                                                       VOutro = double.Parse(acrescimo),
                                                       VNF = double.Parse(valorvenda),
                                                       VTotTrib = double.Parse(tributacaototalnota.ToString())
                                                   },
                                                   IBSCBSTot = new IBSCBSTot
                                                   {
                                                       VBCIBSCBS = valorBaseCalculoIBSCBSTotal,
                                                       GIBS = new GIBSTot
                                                       {
                                                           GIBSUF = new GIBSUFTot
                                                           {
                                                               VDevTrib = 0,
                                                               VDif = 0,
                                                               VIBSUF = vIbsUfTotal
                                                           },
                                                           GIBSMun = new GIBSMunTot
                                                           {
                                                               VDevTrib = 0,
                                                               VDif = 0,
                                                               VIBSMun = vIbsMunTotal
                                                           },
                                                           VIBS = vIbsMunTotal + vIbsUfTotal
                                                       },
                                                       GCBS = new GCBSTot
                                                       {
                                                           VCBS = vCbsTotal,
                                                           VCredPres = 0,
                                                           VCredPresCondSus = 0,
                                                           VDevTrib = 0,
                                                           VDif = 0
                                                       },
                                                       GMono = new GMono
                                                       {
                                                           VCBSMono = 0,
                                                           VCBSMonoRet = 0,
                                                           VCBSMonoReten = 0,
                                                           VIBSMono = 0,
                                                           VIBSMonoRet = 0,
                                                           VIBSMonoReten = 0
                                                       }
                                                   }
                                               },
                                               Transp = new Unimake.Business.DFe.Xml.NFe.Transp
                                               {
                                                   ModFrete = ModalidadeFrete.SemOcorrenciaTransporte /*9=Sem ocorrencia de transporte*/
                                               },
                                               Pag = new Pag
                                               {
                                                   DetPag = CriarPagNFCE(listaPagamento, cnpjOpCartaoNfce),
                                                   VTroco = trocoEnviNFCE
                                               },
                                               InfAdic = new InfAdic
                                               {
                                                   InfCpl = "Venda: " + codigovenda,
                                               },
                                               InfRespTec = new InfRespTec
                                               {
                                                   CNPJ = "00000000000000",
                                                   XContato = "Responsavel Tecnico",
                                                   Email = "contato@responsaveltecnico.example",
                                                   Fone = "11900000000"
                                               }
                                           }
                                       }
                                   }
                               }
                            };

                        }
                        else
                        {
                            XmlDocument vstatus = new XmlDocument();
                            conn.desconectar();
                            string buscastatusnota = "select isnull(XMLNFE,0) as XMLNFE from NotaFiscalC where CodVendaC = @Venda and CodEmp = @Empresa and ModeloNota = 'NFCE'";
                            SqlCommand vbuscastatusnota = new SqlCommand(buscastatusnota, conn.conectar());
                            vbuscastatusnota.Parameters.AddWithValue("@Venda", codigovenda);
                            vbuscastatusnota.Parameters.AddWithValue("@Empresa", codigoempresa);
                            conn.conectar();
                            SqlDataReader drbuscastatusnota = vbuscastatusnota.ExecuteReader();
                            if (drbuscastatusnota.Read())
                            {
                                vstatus.LoadXml(drbuscastatusnota["XMLNFE"].ToString());
                            }
                            conn.desconectar();
                            enviNFe = new EnviNFe
                            {
                                Versao = "4.00",
                                IdLote = "000000000000001",
                                IndSinc = SimNao.Nao,
                                NFe = new List<NFe>
                               {
                                   XMLUtility.Deserializar<NFe>(vstatus)
                               }
                            };
                        }

                        // xmlAssinado stays empty and autorizacao null until the constructor below
                        // succeeds. Any failure before that ends in the catch.
                        string xmlAssinado = "";
                        Unimake.Business.DFe.Servicos.NFCe.Autorizacao autorizacao = null;
                        try
                        {
                            // Building the Autorizacao with the configuration signs the batch with
                            // the certificate. ConteudoXMLAssinado is the signed batch document.
                            autorizacao = new Unimake.Business.DFe.Servicos.NFCe.Autorizacao(enviNFe, configuracao);

                            // Keeps only the first NFe element of the signed batch. That signed
                            // note is what gets stored and, in the normal branch, sent.
                            xmlAssinado = autorizacao.ConteudoXMLAssinado.GetElementsByTagName("NFe")[0].OuterXml;

                            var validarSchema = new ValidarSchema();

                            // Validates the signed batch against the NFe schema named by the
                            // configuration. The schema key is "NFe." plus SchemaArquivo, even
                            // though the document type is NFCe.
                            validarSchema.Validar(autorizacao.ConteudoXMLAssinado, TipoDFe.NFe.ToString() + "." + configuracao.SchemaArquivo, configuracao.TargetNS);
                        }
                        catch (Exception ex)
                        {
                            // A signing or schema failure sets both the header and the sale back
                            // to PENDENTE and returns a fixed message. The header update only
                            // touches an existing NFCE row for this sale and company.
                            retorno = "Erro de validação!";
                            conn.desconectar();
                            conn.conectar();
                            comando.CommandText = "update NotaFiscalC set Status = 'PENDENTE' where CodVendaC = @Venda and CodEmp = @Empresa and ModeloNota = 'NFCE'";
                            comando.Parameters.Clear();
                            comando.Parameters.AddWithValue("@Venda", codigovenda);
                            comando.Parameters.AddWithValue("@Empresa", codigoempresa);
                            comando.ExecuteNonQuery();
                            comando.Parameters.Clear();
                            conn.desconectar();
                            conn.desconectar();
                            conn.conectar();
                            comando.CommandText = "update VendaC set StatusSAT = 'PENDENTE', TipoFiscal = 'NFCE' where Codigo =  @Venda";
                            comando.Parameters.Clear();
                            comando.Parameters.AddWithValue("@Venda", codigovenda);
                            comando.ExecuteNonQuery();
                            comando.Parameters.Clear();
                            conn.desconectar();
                            return;
                        }

                        // The access key is computed by the library on the InfNFe while signing.
                        // It is read only after the constructor succeeded.
                        string chavenota = enviNFe.NFe[0].InfNFe[0].Chave;

                        try
                        {
                            // Records the attempt again, this time with the signed XML, before the
                            // key and XML are written to NotaFiscalC.
                            RecuperacaoNfceUnimake.GuardarTentativa(conn.conectar(), codigoempresa,
                                codigovenda, xmlAssinado);
                        }
                        finally
                        {
                            conn.desconectar();
                        }

                        conn.desconectar();
                        conn.conectar();
                        // Stores the key on the header, then stores the signed XML with
                        // NomeArquivoXML set to that same key.
                        comando.CommandText = "update NotaFiscalC set Chave = @Chave where CodVendaC = @Venda and CodEmp = @Empresa and ModeloNota = 'NFCE'";
                        comando.Parameters.Clear();
                        comando.Parameters.AddWithValue("@Chave", chavenota);
                        comando.Parameters.AddWithValue("@Venda", codigovenda);
                        comando.Parameters.AddWithValue("@Empresa", codigoempresa);
                        comando.ExecuteNonQuery();
                        comando.Parameters.Clear();
                        conn.desconectar();
                        string servidoratual = ini.IniReadValue("CONEXAO", "Servidor");
                        conn.desconectar();
                        conn.conectar();
                        comando.CommandText = "update NotaFiscalC set XMLNFE = @Xml, NomeArquivoXML = @Chave where CodVendaC  = @Venda and CodEmp = @Empresa and ModeloNota = 'NFCE'";
                        comando.Parameters.Clear();
                        comando.Parameters.AddWithValue("@Xml", xmlAssinado);
                        comando.Parameters.AddWithValue("@Chave", chavenota);
                        comando.Parameters.AddWithValue("@Venda", codigovenda);
                        comando.Parameters.AddWithValue("@Empresa", codigoempresa);
                        comando.ExecuteNonQuery();
                        comando.Parameters.Clear();
                        conn.desconectar();

                        conn.desconectar();
                        conn.conectar();
                        // In contingency the note is stored signed but not transmitted. The status
                        // is CONTINGENCIA, which the hourly resend (enviaNFCEContingencia) looks
                        // for, with an empty protocol and the issue date set to now.
                        comando.CommandText = "update NotaFiscalC set Status = 'CONTINGENCIA', Protocolo = '', XMLNFE = @Xml, DataEmissao = getdate(), DataHoraEmissao = getdate() where CodVendaC = @Venda and CodEmp = @Empresa and ModeloNota = 'NFCE'";
                        comando.Parameters.Clear();
                        comando.Parameters.AddWithValue("@Xml", xmlAssinado);
                        comando.Parameters.AddWithValue("@Venda", codigovenda);
                        comando.Parameters.AddWithValue("@Empresa", codigoempresa);
                        comando.ExecuteNonQuery();
                        comando.Parameters.Clear();
                        conn.desconectar();

                        conn.desconectar();
                        conn.conectar();
                        // The sale mirrors the header status CONTINGENCIA, so both tables agree
                        // for the later resend.
                        comando.CommandText = "update VendaC set StatusSAT = 'CONTINGENCIA', TipoFiscal = 'NFCE' where Codigo =  @Venda";
                        comando.Parameters.Clear();
                        comando.Parameters.AddWithValue("@Venda", codigovenda);
                        comando.ExecuteNonQuery();
                        comando.Parameters.Clear();
                        conn.desconectar();
                        string nomearquivo = "";
                        string xmlNFe = "";
                        conn.desconectar();
                        string buscanotadanota = "select isnull(NomeArquivoXML,0) as NomeArquivoXML, XMLNFE from NotaFiscalC where NumeroNota = '" + numeroNota + "' and CodVendaC = @Venda and CodEmp = @Empresa and ModeloNota = 'NFCE'";
                        SqlCommand vbuscanotadanota = new SqlCommand(buscanotadanota, conn.conectar());
                        vbuscanotadanota.Parameters.AddWithValue("@Venda", codigovenda);
                        vbuscanotadanota.Parameters.AddWithValue("@Empresa", codigoempresa);
                        conn.conectar();
                        SqlDataReader drbuscanotadanota = vbuscanotadanota.ExecuteReader();
                        if (drbuscanotadanota.Read())
                        {
                            nomearquivo = drbuscanotadanota["NomeArquivoXML"].ToString();
                            xmlNFe = drbuscanotadanota["XMLNFE"].ToString();
                        }
                        conn.desconectar();
                        // Success is reported although nothing was transmitted; the stored
                        // CONTINGENCIA status is what marks the note as still owed to SEFAZ.
                        retorno = "OK";
                    }
                    else
                    {
                        // Normal branch: same build, sign and validate steps as contingency, then
                        // either the XML is saved through a dialog or the batch is sent
                        // synchronously and the protocol is recorded.
                        atualizarProgresso?.Invoke("Criando NFCe...", 20);
                        var enviNFe = new EnviNFe();
                        bool pularPorVendaNFCE = false;
                        double valorCalcDev = double.Parse(trocoVenda);
                        double trocoEnviNFCE = double.Parse(trocoVenda);
                        if (valorCalcDev == 0)
                        {
                            //CÁLCULO PARA DEVOLUÇÃO DE TROCO COM E SEM DINHEIRO NA VENDA NFCE
                            double trocoCorrigido = listaPagamento
                                                    .Where(p => !string.IsNullOrWhiteSpace(p.troco))
                                                    .Sum(p => Convert.ToDouble(p.troco));
                            if (trocoCorrigido > 0) { trocoEnviNFCE = trocoCorrigido; }
                        }
                        if (!pularPorVendaNFCE)
                        {
                            // Same structure as the contingency batch, with Ide.TpEmis Normal and
                            // no DhCont or justification. Det again precedes Total, so the ICMS,
                            // PIS, COFINS and IBS/CBS totals are read after CriarDetNFCE has run.
                            // The ICMS totals pass through ToString and double.Parse in the
                            // current culture.
                            enviNFe = new EnviNFe
                            {
                                Versao = "4.00",
                                IdLote = "000000000000001",
                                IndSinc = SimNao.Sim,
                                NFe = new List<NFe>
                               {
                                   new NFe
                                   {
                                       InfNFe = new List<InfNFe>
                                       {
                                           new InfNFe
                                           {
                                               // Serie and the municipality codes are parsed with
                                               // int.Parse, so a non-numeric series or IBGE code
                                               // throws and is caught by the inner generic catch.
                                               Versao = "4.00",
                                               Ide = new Ide
                                               {
                                                   CUF = UFEmitente(ufemitente),
                                                   NatOp = "VENDA DE PRODUTO",
                                                   Mod = ModeloDFe.NFCe,
                                                   Serie = int.Parse(serieNFCe),
                                                   NNF = numeroNota,
                                                   DhEmi = System.DateTime.Parse(dataHoraVenda),
                                                   DhSaiEnt = System.DateTime.Parse(dataHoraVenda),
                                                   TpNF = TipoOperacao.Saida,
                                                   IdDest = DestinoOperacao.OperacaoInterna,
                                                   CMunFG = int.Parse(ibgeemitente),
                                                   TpImp = FormatoImpressaoDANFE.NFCe,
                                                   TpEmis = TipoEmissao.Normal,
                                                   TpAmb = buscaAmbiente(),
                                                   FinNFe = FinalidadeNFe.Normal,
                                                   IndFinal = SimNao.Sim,
                                                   IndPres = IndicadorPresenca.OperacaoPresencial,
                                                   ProcEmi = ProcessoEmissao.AplicativoContribuinte,
                                                   VerProc = "TESTE 1.00"
                                               },
                                               Emit = new Emit
                                               {
                                                   CNPJ = cnpjemitentenfce,
                                                   XNome = razaoemitente,
                                                   XFant = fantasiaemitente,
                                                   EnderEmit = new EnderEmit
                                                   {
                                                       XLgr = enderecoemitente,
                                                       Nro = numeroenderecoemitente,
                                                       XBairro = bairroemitente,
                                                       CMun = int.Parse(ibgeemitente),
                                                       XMun = CidadeEmitente(codigoempresa),
                                                       UF = UFEmitente(ufemitente),
                                                       CEP = cepemitente,
                                                       Fone = telefoneemitente
                                                   },
                                                   IE = ieemitentenfce,
                                                   IM = "1234",
                                                   CNAE = cnaemitente,
                                                   CRT = buscaRegimeTributario()
                                               },
                                               Dest = CriarDestinatarioNFCE(cpfcnpj), // Pode ser nulo para NFC-e
                                               AutXML = buscaXmlAutorizacao(codigoempresa),
                                               Det = CriarDetNFCE(listaProdutos, subtotal, desconto, acrescimo, codigoempresa, codigonota),
                                               Total = new Total
                                               {
                                                   ICMSTot = new ICMSTot
                                                   {
                                                       VBC = double.Parse(totalBaseICMSNFCE.ToString()),
                                                       VICMS = double.Parse(totalValorICMSNFCE.ToString()),
                                                       VICMSDeson = 0,
                                                       VFCP = 0,
                                                       VBCST = 0,
                                                       VST = 0,
                                                       VFCPST = 0,
                                                       VFCPSTRet = 0,
                                                       VProd = double.Parse(subtotal),
                                                       VFrete = 0,
                                                       VSeg = 0,
                                                       VDesc = double.Parse(desconto),
                                                       VII = 0,
                                                       VIPI = 0,
                                                       VIPIDevol = 0,
                                                       VPIS = double.Parse(totalPIS.ToString("N2")),
                                                       VCOFINS = double.Parse(totalCOFINS.ToString("N2")),
                                                       QBCMono = double.Parse(totalQuatidadeProdutoNotaMono.ToString("N2")),
                                                       VICMSMono = 0,
                                                       VOutro = double.Parse(acrescimo),
                                                       VNF = double.Parse(valorvenda),
                                                       VTotTrib = double.Parse(tributacaototalnota.ToString())
                                                   },
                                                   IBSCBSTot = new IBSCBSTot
                                                   {
                                                       VBCIBSCBS = valorBaseCalculoIBSCBSTotal,
                                                       GIBS = new GIBSTot
                                                       {
                                                           GIBSUF = new GIBSUFTot
                                                           {
                                                               VDevTrib = 0,
                                                               VDif = 0,
                                                               VIBSUF = vIbsUfTotal
                                                           },
                                                           GIBSMun = new GIBSMunTot
                                                           {
                                                               VDevTrib = 0,
                                                               VDif = 0,
                                                               VIBSMun = vIbsMunTotal
                                                           },
                                                           VIBS = vIbsMunTotal + vIbsUfTotal
                                                       },
                                                       GCBS = new GCBSTot
                                                       {
                                                           VCBS = vCbsTotal,
                                                           VCredPres = 0,
                                                           VCredPresCondSus = 0,
                                                           VDevTrib = 0,
                                                           VDif = 0
                                                       },
                                                       GMono = new GMono
                                                       {
                                                           VCBSMono = 0,
                                                           VCBSMonoRet = 0,
                                                           VCBSMonoReten = 0,
                                                           VIBSMono = 0,
                                                           VIBSMonoRet = 0,
                                                           VIBSMonoReten = 0
                                                       }
                                                   }
                                               },
                                               Transp = new Unimake.Business.DFe.Xml.NFe.Transp
                                               {
                                                   ModFrete = ModalidadeFrete.SemOcorrenciaTransporte /*9=Sem ocorrencia de transporte*/
                                               },
                                               Pag = new Pag
                                               {
                                                   DetPag = CriarPagNFCE(listaPagamento, cnpjOpCartaoNfce),
                                                   VTroco = trocoEnviNFCE
                                               },
                                               InfAdic = new InfAdic
                                               {
                                                   InfCpl = "Venda: " + codigovenda,
                                               },
                                               InfRespTec = new InfRespTec
                                               {
                                                   CNPJ = "00000000000000",
                                                   XContato = "Responsavel Tecnico",
                                                   Email = "contato@responsaveltecnico.example",
                                                   Fone = "11900000000"
                                               }
                                           }
                                       }
                                   }
                               }
                            };
                        }
                        else
                        {
                            atualizarProgresso?.Invoke("Enviando para o SEFAZ...", 50);
                            XmlDocument vstatus = new XmlDocument();
                            conn.desconectar();
                            string buscastatusnota = "select isnull(XMLNFE,0) as XMLNFE from NotaFiscalC where CodVendaC = @Venda and CodEmp = @Empresa and ModeloNota = 'NFCE'";
                            SqlCommand vbuscastatusnota = new SqlCommand(buscastatusnota, conn.conectar());
                            vbuscastatusnota.Parameters.AddWithValue("@Venda", codigovenda);
                            vbuscastatusnota.Parameters.AddWithValue("@Empresa", codigoempresa);
                            conn.conectar();
                            SqlDataReader drbuscastatusnota = vbuscastatusnota.ExecuteReader();
                            if (drbuscastatusnota.Read())
                            {
                                vstatus.LoadXml(drbuscastatusnota["XMLNFE"].ToString());
                            }
                            conn.desconectar();
                            enviNFe = new EnviNFe
                            {
                                Versao = "4.00",
                                IdLote = "000000000000001",
                                IndSinc = SimNao.Nao,
                                NFe = new List<NFe>
                               {
                                   XMLUtility.Deserializar<NFe>(vstatus)
                               }
                            };
                        }

                        // Same pattern as contingency: the constructor signs, and only the first
                        // NFe element of the signed batch is kept in xmlAssinado.
                        string xmlAssinado = "";
                        Unimake.Business.DFe.Servicos.NFCe.Autorizacao autorizacao = null;
                        try
                        {
                            // Signs with the certificate, CSC and CSC id held by configuracao.
                            // Signing problems raise the crypto or certificate exceptions handled
                            // by the inner catches.
                            autorizacao = new Unimake.Business.DFe.Servicos.NFCe.Autorizacao(enviNFe, configuracao);

                            xmlAssinado = autorizacao.ConteudoXMLAssinado.GetElementsByTagName("NFe")[0].OuterXml;

                            var validarSchema = new ValidarSchema();

                            validarSchema.Validar(autorizacao.ConteudoXMLAssinado, TipoDFe.NFe.ToString() + "." + configuracao.SchemaArquivo, configuracao.TargetNS);
                        }
                        catch (Exception ex)
                        {
                            // Validation failure is reported through progress and retorno. Both
                            // rows go back to PENDENTE before returning, and no number or key is
                            // stored.
                            atualizarProgresso?.Invoke("Mensagem: Erro na validação da NFCe", 20);
                            retorno = "Erro na validação da NFCe";
                            conn.desconectar();
                            conn.conectar();
                            comando.CommandText = "update NotaFiscalC set Status = 'PENDENTE' where CodVendaC = @Venda and CodEmp = @Empresa and ModeloNota = 'NFCE'";
                            comando.Parameters.Clear();
                            comando.Parameters.AddWithValue("@Venda", codigovenda);
                            comando.Parameters.AddWithValue("@Empresa", codigoempresa);
                            comando.ExecuteNonQuery();
                            comando.Parameters.Clear();
                            conn.desconectar();
                            conn.desconectar();
                            conn.conectar();
                            comando.CommandText = "update VendaC set StatusSAT = 'PENDENTE', TipoFiscal = 'NFCE' where Codigo =  @Venda";
                            comando.Parameters.Clear();
                            comando.Parameters.AddWithValue("@Venda", codigovenda);
                            comando.ExecuteNonQuery();
                            comando.Parameters.Clear();
                            conn.desconectar();


                            return;
                        }


                        // Key generated during signing. It is stored on the header and used to
                        // find the processed result after sending.
                        string chavenota = enviNFe.NFe[0].InfNFe[0].Chave;

                        try
                        {
                            // Records the signed attempt before transmission. If sending later
                            // fails or the process stops, the signed note has already been handed
                            // to the recovery helper.
                            RecuperacaoNfceUnimake.GuardarTentativa(conn.conectar(), codigoempresa,
                                codigovenda, xmlAssinado);
                        }
                        finally
                        {
                            conn.desconectar();
                        }


                        conn.desconectar();
                        conn.conectar();
                        // Key and signed XML are written before Executar. After a successful send,
                        // XMLNFE is replaced by the authorized XML.
                        comando.CommandText = "update NotaFiscalC set Chave = @Chave where CodVendaC = @Venda and CodEmp = @Empresa and ModeloNota = 'NFCE'";
                        comando.Parameters.Clear();
                        comando.Parameters.AddWithValue("@Chave", chavenota);
                        comando.Parameters.AddWithValue("@Venda", codigovenda);
                        comando.Parameters.AddWithValue("@Empresa", codigoempresa);
                        comando.ExecuteNonQuery();
                        comando.Parameters.Clear();
                        conn.desconectar();
                        string servidoratual = ini.IniReadValue("CONEXAO", "Servidor");
                        conn.desconectar();
                        conn.conectar();
                        comando.CommandText = "update NotaFiscalC set XMLNFE = @Xml, NomeArquivoXML = @Chave where CodVendaC  = @Venda and CodEmp = @Empresa and ModeloNota = 'NFCE'";
                        comando.Parameters.Clear();
                        comando.Parameters.AddWithValue("@Xml", xmlAssinado);
                        comando.Parameters.AddWithValue("@Chave", chavenota);
                        comando.Parameters.AddWithValue("@Venda", codigovenda);
                        comando.Parameters.AddWithValue("@Empresa", codigoempresa);
                        comando.ExecuteNonQuery();
                        comando.Parameters.Clear();
                        conn.desconectar();


                        string caminhoarquivonota = "C:\\\\ObvaNo\\\\" + chavenota + "-nfce.xml";
                        // With gerarXML, nothing is sent and the header stays PENDENTE. retorno is
                        // not set in this branch, so it keeps the certificate loader's message.
                        if (gerarXML)
                        {
                            // The dialog proposes "<key>.xml". Cancelling writes no file and the
                            // method still finishes normally.
                            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                            {
                                saveFileDialog.Filter = "Arquivo XML (*.xml)|*.xml";
                                saveFileDialog.Title = "Salvar XML da NF-e";
                                saveFileDialog.FileName = chavenota + ".xml";

                                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                                {
                                    File.WriteAllText(saveFileDialog.FileName, xmlAssinado);
                                }
                            }
                        }
                        else
                        {
                            if (!pularPorVendaNFCE)
                            {
                                // Sends the signed batch to SEFAZ. Because IndSinc is Sim, the
                                // answer, protocol included, comes back in autorizacao.Result.
                                autorizacao.Executar();

                                // A null Result, or batch status 104 without ProtNFe, leaves
                                // retorno unchanged from its earlier value.
                                if (autorizacao.Result != null)
                                {
                                    // 104 means the batch was processed. Any other batch status is
                                    // returned as "code motive" in the else below, without status
                                    // updates.
                                    if (autorizacao.Result.CStat == 104)
                                    {
                                        if (autorizacao.Result.ProtNFe != null)
                                        {
                                            // 100 (authorized) and 150 (authorized late) are both
                                            // treated as success. Every other note status is a
                                            // rejection handled in the else.
                                            if (autorizacao.Result.ProtNFe.InfProt.CStat == 100 || autorizacao.Result.ProtNFe.InfProt.CStat == 150)
                                            {
                                                // The protocol number is stored on the header. The
                                                // line after it takes the nfeProc XML (note plus
                                                // protocol) found under the note's key in
                                                // NfeProcResults; that XML replaces the signed-only
                                                // XML in XMLNFE.
                                                string protocolo = autorizacao.Result.ProtNFe.InfProt.NProt;

                                                //gerando XML da autorização
                                                string xmlAutorizacaoNota = autorizacao.NfeProcResults[autorizacao.EnviNFe.NFe[0].InfNFe[0].Chave].GerarXML().OuterXml;
                                                conn.desconectar();
                                                conn.conectar();
                                                // Marks the header ENVIADA with protocol and
                                                // authorized XML, and resets DataEmissao and
                                                // DataHoraEmissao to the database server's current
                                                // time.
                                                comando.CommandText = "update NotaFiscalC set Status = 'ENVIADA', Protocolo = @Protocolo, XMLNFE = @Xml, DataEmissao = getdate(), DataHoraEmissao = getdate() where CodVendaC = @Venda and CodEmp = @Empresa and ModeloNota = 'NFCE'";
                                                comando.Parameters.Clear();
                                                comando.Parameters.AddWithValue("@Protocolo", protocolo ?? "");
                                                comando.Parameters.AddWithValue("@Xml", xmlAutorizacaoNota);
                                                comando.Parameters.AddWithValue("@Venda", codigovenda);
                                                comando.Parameters.AddWithValue("@Empresa", codigoempresa);
                                                comando.ExecuteNonQuery();
                                                comando.Parameters.Clear();
                                                conn.desconectar();

                                                conn.desconectar();
                                                conn.conectar();
                                                // The sale is marked ENVIADA too, which is what the
                                                // statusfiscal check at the start refuses to emit
                                                // again.
                                                comando.CommandText = "update VendaC set StatusSAT = 'ENVIADA', TipoFiscal = 'NFCE' where Codigo =  @Venda";
                                                comando.Parameters.Clear();
                                                comando.Parameters.AddWithValue("@Venda", codigovenda);
                                                comando.ExecuteNonQuery();
                                                comando.Parameters.Clear();
                                                conn.desconectar();
                                                string nomearquivo = "";
                                                string xmlNFe = "";
                                                conn.desconectar();
                                                string buscanotadanota = "select isnull(NomeArquivoXML,0) as NomeArquivoXML, XMLNFE from NotaFiscalC where NumeroNota = '" + numeroNota + "' and CodVendaC = @Venda and CodEmp = @Empresa and ModeloNota = 'NFCE'";
                                                SqlCommand vbuscanotadanota = new SqlCommand(buscanotadanota, conn.conectar());
                                                vbuscanotadanota.Parameters.AddWithValue("@Venda", codigovenda);
                                                vbuscanotadanota.Parameters.AddWithValue("@Empresa", codigoempresa);
                                                conn.conectar();
                                                SqlDataReader drbuscanotadanota = vbuscanotadanota.ExecuteReader();
                                                if (drbuscanotadanota.Read())
                                                {
                                                    nomearquivo = drbuscanotadanota["NomeArquivoXML"].ToString();
                                                    xmlNFe = drbuscanotadanota["XMLNFE"].ToString();
                                                }
                                                conn.desconectar();

                                                retorno = "OK";
                                            }
                                            else
                                            {
                                                // Rejection path: status code and motive come from
                                                // the note's protocol, not the batch result.
                                                int int_cStat = autorizacao.Result.ProtNFe.InfProt.CStat;
                                                string str_xMotivo = autorizacao.Result.ProtNFe.InfProt.XMotivo;
                                                string mensagemRecuperacao = null;

                                                // 204 and 539 are the duplicate-note rejections. In
                                                // both, the sale may already have an authorized
                                                // note, so recovery is tried before marking anything
                                                // pending.
                                                if (int_cStat == 204 || int_cStat == 539)
                                                {
                                                    string chaveRecuperada = chavenota;
                                                    if (int_cStat == 539)
                                                    {
                                                        // For 539, the existing key must appear in xMotivo
                                                        // as a run of exactly 44 digits. The lookarounds
                                                        // keep the pattern from matching inside a longer
                                                        // digit run, so a 45-digit number yields no match.
                                                        var chaves = System.Text.RegularExpressions.Regex.Matches(
                                                            str_xMotivo ?? string.Empty, @"(?<!\d)\d{44}(?!\d)");
                                                        // Only a single match is trusted. Zero or several
                                                        // 44-digit runs set a message and skip recovery,
                                                        // leaving chaveRecuperada null.
                                                        if (chaves.Count == 1)
                                                        {
                                                            chaveRecuperada = chaves[0].Value;
                                                        }
                                                        else
                                                        {
                                                            mensagemRecuperacao = "SEFAZ nao informou uma unica chave existente.";
                                                            chaveRecuperada = null;
                                                        }
                                                    }

                                                    string msgRec = null;
                                                    bool recuperado = false;
                                                    // For 204 the note's own key is used; for 539 it is
                                                    // the key taken from the motive. Recovery gets the
                                                    // same number, environment and credentials as the
                                                    // original attempt.
                                                    if (chaveRecuperada != null)
                                                    {
                                                        try
                                                        {
                                                            recuperado = RecuperacaoNfceUnimake.TentarRecuperar(
                                                                conn.conectar(), codigoempresa,
                                                                codigovenda, numeroNota, chaveRecuperada,
                                                                buscaAmbiente(),
                                                                certificado, csc, cscid, out msgRec);
                                                        }
                                                        finally
                                                        {
                                                            conn.desconectar();
                                                        }
                                                    }

                                                    // A successful recovery returns "OK" right away and
                                                    // skips the PENDENTE updates below, so whatever
                                                    // TentarRecuperar recorded stays in place.
                                                    if (recuperado)
                                                    {
                                                        retorno = "OK";
                                                        return;
                                                    }
                                                    // When recovery was attempted, its own message
                                                    // replaces the one set for the 539 key extraction.
                                                    if (chaveRecuperada != null)
                                                        mensagemRecuperacao = msgRec;
                                                }

                                                // Every rejection that is not recovered marks the
                                                // header PENDENTE. These updates use their own
                                                // SqlCommand objects instead of the shared comando,
                                                // so no parameter clearing is needed.
                                                conn.desconectar();
                                                using (var cmd = new SqlCommand(@"UPDATE NotaFiscalC
  SET Status = 'PENDENTE'
WHERE CodVendaC = @Venda
  AND CodEmp = @Empresa
  AND ModeloNota = 'NFCE'", conn.conectar()))
                                                {
                                                    cmd.Parameters.AddWithValue("@Venda", codigovenda);
                                                    cmd.Parameters.AddWithValue("@Empresa", codigoempresa);
                                                    cmd.ExecuteNonQuery();
                                                }
                                                conn.desconectar();

                                                // The sale is set back to PENDENTE as an NFCE,
                                                // matching the header.
                                                using (var cmd = new SqlCommand(@"UPDATE VendaC
  SET StatusSAT = 'PENDENTE',
      TipoFiscal = 'NFCE'
WHERE Codigo = @Venda", conn.conectar()))
                                                {
                                                    cmd.Parameters.AddWithValue("@Venda", codigovenda);
                                                    cmd.ExecuteNonQuery();
                                                }
                                                conn.desconectar();

                                                // For unrecovered duplicates, the message tells the
                                                // operator that the query cannot rebuild the items
                                                // and that the original XML of the sale is needed.
                                                if (int_cStat == 204 || int_cStat == 539)
                                                {
                                                    retorno = "NFCe duplicada (" + int_cStat.ToString() +
                                                              "). Recuperacao nao concluida: " + mensagemRecuperacao +
                                                              " Localize o XML original desta venda; a consulta nao baixa os itens.";
                                                    return;
                                                }

                                                // Any other rejection is reported as status code
                                                // plus SEFAZ motive, with both rows already
                                                // PENDENTE.
                                                retorno = string.Format("NFCe rejeitada - Motivo: {0} {1}", int_cStat, str_xMotivo);
                                            }
                                        }
                                    }
                                    else
                                        retorno = autorizacao.Result.CStat.ToString() + " " + autorizacao.Result.XMotivo;
                                }
                            }
                        }
                    }
                }
                catch (ValidarXMLException exception)
                {
                    // Schema or XML failures raised as ValidarXMLException outside the local
                    // validation catch are returned with the library's message.
                    retorno = exception.Message;
                    return;
                }
                catch (System.Security.Cryptography.CryptographicException exception)
                {
                    // Crypto failures while signing are reported as a missing certificate, with
                    // the exception text appended after a blank line.
                    retorno = $"Ocorreu uma falha ao tentar utilizar o certificado digital para assinatura. Certificado digital não foi localizado." +
                                              $"\r\n\r\n" +
                                              $"Erro: " + exception.Message;
                    return;
                }
                catch (CertificadoDigitalException exception)
                {
                    // Certificate exceptions from the Unimake library get the same wording and
                    // layout as the crypto case.
                    retorno = $"Ocorreu uma falha ao tentar utilizar o certificado digital. Certificado digital não foi localizado." +
                                              $"\r\n\r\n" +
                                              $"Erro: " + exception.Message;
                    return;
                }
                catch (Exception exception)
                {
                    // Any other failure inside the emission block, including parse errors on sale
                    // values, is returned with its message. No status row is changed here, so the
                    // sale stays as last written, normally PENDENTE.
                    retorno = $"Ocorreu uma falha na tentativa de envio da NFCe.\r\n\r\n" +
                                              $"Erro: " + exception.Message;
                    return;
                }
            }
            catch (Exception erro)
            {
                // Uses the WPF MessageBox (System.Windows) where earlier messages use WinForms.
                // Because both namespaces are imported, every MessageBox call is fully qualified.
                System.Windows.MessageBox.Show(erro.Message);
                retorno = erro.Message;
                return;
            }
        }

    }
}
