/*
 * Issues, prints and checks bank-slip charges for sales (VendaC) and service orders
 * (OrdemServicoC) through the Banco Inter, C6 Bank, Mercado Pago and Sicredi HTTP APIs. Setup,
 * customer and receivable data come from SQL Server, and each returned identifier is written back
 * into ContaReceber. Emission methods first run the Busca* loaders, which fill shared instance
 * fields. They then build one request per CRD title from those fields, call the API with blocking
 * HttpClient calls, save the result and open the PDF or print URL. Inter and C6 calls present a
 * client certificate that GarantirPFX builds with OpenSSL from configured CRT and KEY files, while
 * Mercado Pago and Sicredi use bearer tokens only. Transient failures are retried by matching
 * words in exception messages, and public methods report failure as a returned text or a
 * RetornoPagamentoInter instead of throwing.
 */
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;

namespace Principal.Classes
{
    public class BoletoAPI
    {
        /// <summary>
        /// Both Inter templates with a {0} slot take the charge's codigoSolicitacao through
        /// string.Format, the same value that AtualizarTituloInter stores in
        /// ContaReceber.NossoNumero.
        /// </summary>
        private const string UrlTokenInter = "https://cdpj.partners.bancointer.com.br/oauth/v2/token";
        private const string UrlEmitirInter = "https://cdpj.partners.bancointer.com.br/cobranca/v3/cobrancas";
        private const string UrlPdfInter = "https://cdpj.partners.bancointer.com.br/cobranca/v3/cobrancas/{0}/pdf";
        private const string UrlConsultarCobrancaInter = "https://cdpj.partners.bancointer.com.br/cobranca/v3/cobrancas/{0}";

        /// <summary>
        /// ObterTokenC6 trims this value before posting and repeats it in its error text, so the
        /// address shown on failure is exactly the one used.
        /// </summary>
        private const string UrlTokenC6 = "https://baas-api.c6bank.info/v1/auth";
        private const string UrlEmitirC6 = "https://baas-api.c6bank.info/v1/bank_slips";
        private const string UrlConsultarC6 = "https://baas-api.c6bank.info/v1/bank_slips/{0}";
        private const string UrlPdfC6 = "https://baas-api.c6bank.info/v1/bank_slips/{0}/pdf";

        /// <summary>
        /// UrlEmitirMercadoPago is used with an explicit HttpRequestMessage so that per-request
        /// headers (Authorization, X-Idempotency-Key) can be attached; the query template takes the
        /// numeric payment id.
        /// </summary>
        private const string UrlEmitirMercadoPago = "https://api.mercadopago.com/v1/payments";
        private const string UrlConsultarMercadoPago = "https://api.mercadopago.com/v1/payments/{0}";
        /// <summary>
        /// Sent as payment_method_id in every Mercado Pago emission request built by
        /// EmitirBoletoMercadoPagoVenda.
        /// </summary>
        private const string MercadoPagoPaymentMethodBoleto = "bolbradesco";

        private const string UrlTokenSicredi = "https://api-parceiro.sicredi.com.br/auth/openapi/token";
        private const string UrlEmitirSicredi = "https://api-parceiro.sicredi.com.br/cobranca/boleto/v1/boletos";
        /// <summary>
        /// The {0} slot receives the linha digitável after Uri.EscapeDataString in
        /// BaixarPdfBoletoSicredi.
        /// </summary>
        private const string UrlPdfSicredi = "https://api-parceiro.sicredi.com.br/cobranca/boleto/v1/boletos/pdf?linhaDigitavel={0}";
        /// <summary>
        /// ConsultarBoletoSicredi appends codigoBeneficiario and nossoNumero to this base as a
        /// query string rather than using a {0} slot.
        /// </summary>
        private const string UrlConsultarSicredi = "https://api-parceiro.sicredi.com.br/cobranca/boleto/v1/boletos";

        /// <summary>
        /// Shared connection helper: every query in the class calls desconectar, then builds its
        /// command on the connection conectar returns, and calls desconectar again afterwards.
        /// </summary>
        private Conexao conn = new Conexao();
        private SqlCommand comando = new SqlCommand();

        // Configurações vindas do cadastro de boleto/conta bancária
        private string clienteID = "";
        /// <summary>
        /// Depending on which loader ran, holds the Inter/C6 client secret, the Mercado Pago access
        /// token (clienteID is the fallback) or the Sicredi access code sent as the password grant.
        /// </summary>
        private string clienteSecret = "";
        /// <summary>
        /// Inter falls back to its default read/write scopes when this is blank, C6 sends it only
        /// when filled, and Sicredi ignores it in favour of a fixed value.
        /// </summary>
        private string scope = "";
        /// <summary>
        /// Only BuscaDadosBoleto fills arquivoCRT and arquivoKEY; GarantirPFX requires both files
        /// to exist whenever it has to build a new PFX.
        /// </summary>
        private string arquivoCRT = "";
        private string arquivoKEY = "";
        private string pathLog = "";
        /// <summary>
        /// Compared against cobBancoInter, cobBancoSafra (the value this class routes to Mercado
        /// Pago) and cobSicred to reject a configuration meant for another bank before anything is
        /// sent.
        /// </summary>
        private string bancoEmitente = "";
        private string instrucao = "";
        /// <summary>
        /// multa and mora stay as database text and are turned into decimals with ConverterDecimal
        /// only when a request is built.
        /// </summary>
        private string multa = "";
        private string mora = "";

        // Configurações vindas do título/cliente/empresa
        private string nomeCliente = "";
        private string emailCliente = "";
        /// <summary>
        /// Holds digits only, because BuscaDadosCliente stores the CPF column through
        /// SomenteNumeros; the person-type helpers treat exactly 14 digits as a company document.
        /// </summary>
        private string cpfClienteFormatado = "";
        private string bairroCliente = "";
        private string cidadeCliente = "";
        private string UFCliente = "";
        private string CEPCliente = "";
        private string numeroEnderecoCliente = "";
        private string enderecoCliente = "";
        private string complementoEnderecoCliente = "";
        /// <summary>
        /// Filled by BuscaDadosEmpresa from the Empresa row; SMTPDanfe, portaEmail, SSLEmail,
        /// usuarioEmail, senhaEmail and nomeEmail feed EnviarEmailBoleto.
        /// </summary>
        private string emailDANFE = "";
        private string SMTPDanfe = "";
        private string portaEmail = "";
        private string SSLEmail = "";
        private string TSLEmail = "";
        private string usuarioEmail = "";
        private string senhaEmail = "";
        private string assuntoEmail = "";
        private string mensagemEmail = "";
        private string nomeEmail = "";
        /// <summary>
        /// The company phone reduced to digits by BuscaDadosEmpresa; Inter emission passes it
        /// through LimparTelefoneInter as the payer telephone.
        /// </summary>
        private string telefoneemitente = "";
        /// <summary>
        /// Used in the e-mail subject and sign-off, and as the sender display name when nomeEmail
        /// is blank.
        /// </summary>
        private string fantasiaemitente = "";

        /// <summary>
        /// BuscaPagamento clears and refills this list on every call, one entry per CRD title in
        /// query order; emission loops walk it and only then stamp the sale or order.
        /// </summary>
        private List<PagamentoBoletoAPI> listaPagamento = new List<PagamentoBoletoAPI>();

        /// <summary>
        /// GarantirPFX throws when this executable is missing and a new PFX has to be built; an
        /// existing valid PFX never needs it.
        /// </summary>
        private readonly string caminhoOpenSSL = @"C:\ObvaNo\OpenSSL\openssl.exe";
        /// <summary>
        /// ObterCaminhoPFX places one PFX per client id here, and GarantirPFX creates the folder on
        /// demand.
        /// </summary>
        private readonly string pastaPFX = @"C:\ObvaNo\Certificados";
        /// <summary>
        /// The same value is given to OpenSSL as -passout when the PFX is written and to
        /// X509Certificate2 when it is loaded, so both uses change together or loading fails.
        /// </summary>
        private readonly string senhaPFX = "123456";

        /// <summary>
        /// Força o .NET Framework a aceitar TLS 1.2.
        ///
        /// .NET Framework 4.x nem sempre negocia TLS 1.2 automaticamente.
        /// Sem isso, a API do Banco Inter pode fechar a conexão HTTPS com erro SSL/TLS.
        /// </summary>
        private void ForcarTls12()
        {
            // ServicePointManager is process-wide, so this replaces the protocol choice for every
            // later HttpClient/WebRequest connection in the application, not only for this class.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
        }

        /// <summary>
        /// Central helper for all parameterised commands in the class; every parameter is added
        /// through AddWithValue, so its SQL type is inferred from the .NET value.
        /// </summary>
        private static void AdicionarParametro(SqlCommand cmd, string nome, object valor)
        {
            // A null is replaced by an empty string because a parameter whose value is null is not
            // sent at execution; a null codigo therefore matches rows whose column equals the
            // empty string.
            cmd.Parameters.AddWithValue(nome, valor ?? "");
        }

        /// <summary>
        /// Emite boleto Inter da venda usando os títulos CRD da venda.
        /// </summary>
        public string EmitirBoletoVendaInter(string codigoVendaC, string codigoBoleto, int codigoEmpresa, string codigoOrdemC)
        {
            // Any exception from lookups, HTTP calls or database writes lands in the catch at the
            // end and comes back as its message, so callers can only tell success by the exact
            // text "OK".
            try
            {
                // Garante TLS 1.2 antes de qualquer chamada HTTPS para a API do Banco Inter.
                // Isso é importante porque a maquina pode tentar negociar TLS antigo e o Inter fecha com SSL/TLS error.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                // BuscaDadosBoleto must run before any Inter call because ObterToken, GarantirPFX
                // and CriarHttpClient read clienteID, clienteSecret, scope and the CRT/KEY paths
                // it fills.
                if (!BuscaDadosEmpresa(codigoEmpresa))
                    return "Empresa não encontrada.";

                if (!BuscaDadosBoleto(codigoBoleto))
                    return "Configuração de boleto não encontrada.";

                // Filters by the service-order code when one is given, otherwise by the sale code;
                // returns false when no CRD title exists, so nothing is sent.
                if (!BuscaPagamento(codigoVendaC, codigoOrdemC))
                    return "Nenhum título CRD encontrado para emissão.";

                // Throws when the sale/order has no client or the client name is blank; the outer
                // catch turns that into the returned message.
                BuscaDadosCliente(codigoVendaC, codigoOrdemC);

                // Only a configuration whose Banco column reads cobBancoInter continues; any other
                // gets a message back after the lookups and before any HTTP call.
                if (bancoEmitente != "cobBancoInter")
                    return "Esta classe está preparada para emissão via API do Banco Inter.";

                // Titles are emitted one after another; if one fails, titles already processed
                // stay updated in ContaReceber, but AtualizarVendaOuOrdem at the end is never
                // reached.
                for (int i = 0; i < listaPagamento.Count; i++)
                {
                    PagamentoBoletoAPI pagamento = listaPagamento[i];

                    // valorNominal parses the N2 text BuscaPagamento produced, dataVencimento is
                    // read with the current culture and sent as yyyy-MM-dd, and blank optional
                    // payer fields become null through NuloSeVazio so the serializer leaves them
                    // out.
                    EmitirCobrancaInterRequest request = new EmitirCobrancaInterRequest
                    {
                        seuNumero = pagamento.codigoTitulo,
                        valorNominal = ConverterDecimal(pagamento.valorPagamento),
                        dataVencimento = Convert.ToDateTime(pagamento.dataVencimento).ToString("yyyy-MM-dd"),
                        numDiasAgenda = 30,

                        pagador = new PagadorInter
                        {
                            cpfCnpj = SomenteNumeros(cpfClienteFormatado),
                            tipoPessoa = TipoPessoaInter(cpfClienteFormatado),
                            nome = NuloSeVazio(nomeCliente),
                            email = NuloSeVazio(emailCliente),
                            telefone = NuloSeVazio(LimparTelefoneInter(telefoneemitente)),
                            endereco = NuloSeVazio(enderecoCliente),
                            numero = string.IsNullOrWhiteSpace(numeroEnderecoCliente) ? "S/N" : numeroEnderecoCliente,
                            complemento = NuloSeVazio(complementoEnderecoCliente),
                            bairro = NuloSeVazio(bairroCliente),
                            cidade = NuloSeVazio(cidadeCliente),
                            uf = NuloSeVazio(UFCliente),
                            cep = SomenteNumeros(CEPCliente)
                        },

                        mensagem = new MensagemInter
                        {
                            linha1 = "Referente ao título " + pagamento.codigoTitulo,
                            linha2 = NuloSeVazio(instrucao)
                        },

                        multa = new MultaInter
                        {
                            codigo = "PERCENTUAL",
                            taxa = ConverterDecimal(multa)
                        },

                        mora = new MoraInter
                        {
                            codigo = "TAXAMENSAL",
                            taxa = ConverterDecimal(mora)
                        }
                    };

                    // Retries up to five times when the error text looks transient; any other
                    // error leaves at once and ends the whole run in the outer catch.
                    EmitirCobrancaInterResponse retorno = EmitirBoletoInterComTentativas(request);
                    // codigoSolicitacao is the Inter key later used to query the charge and
                    // download its PDF.
                    string codigoSolicitacao = retorno.codigoSolicitacao;

                    // A response without codigoSolicitacao stops the run here, before this title
                    // or any later one is saved.
                    if (string.IsNullOrWhiteSpace(codigoSolicitacao))
                        return "Banco Inter não retornou o código da solicitação.";

                    // First write links the title to the charge with an empty Pix field, so the
                    // slip code and codigoSolicitacao are stored even if every following step
                    // fails.
                    AtualizarTituloInter(
                        pagamento.codigoTitulo,
                        codigoBoleto,
                        codigoSolicitacao,
                        retorno.JsonRetornoOriginal,
                        ""
                    );

                    // Após gerar o boleto, consulta a cobrança até obter o Pix Copia e Cola.
                    // A API do Inter pode demorar alguns segundos para exibir pix.pixCopiaECola.
                    System.Threading.Thread.Sleep(10000);

                    string pixCopiaECola = "";

                    try
                    {
                        // Up to eight attempts with pauses of 5 to 40 seconds (180 seconds of
                        // sleep at most) come on top of the fixed 10-second wait above.
                        pixCopiaECola = ConsultarPixCopiaEColaInterComTentativas(codigoSolicitacao);

                        // Second write repeats the same key values and adds the Pix text; it runs
                        // whenever the query returned without throwing, even if that text is
                        // empty.
                        AtualizarTituloInter(
                            pagamento.codigoTitulo,
                            codigoBoleto,
                            codigoSolicitacao,
                            retorno.JsonRetornoOriginal,
                            pixCopiaECola
                        );
                    }
                    catch
                    {
                        // Mantém o boleto emitido no sistema mesmo que o Pix ainda não esteja liberado.
                        pixCopiaECola = "";
                    }

                    // O PDF do Inter pode demorar mais para ser gerado.
                    System.Threading.Thread.Sleep(10000);

                    try
                    {
                        // Up to 15 attempts 5 seconds apart; the PDF is named after the client,
                        // written into the Boletos folder and opened by the shell's default PDF
                        // handler.
                        string caminhoPdf = BaixarPdfBoletoInterComTentativas(codigoSolicitacao, @"C:\ObvaNo\Boletos", nomeCliente);
                        System.Diagnostics.Process.Start(caminhoPdf);
                    }
                    catch
                    {
                        // Se o PDF ainda não estiver pronto, não bloqueia a emissão.
                        // O usuário pode clicar no botão "Imprimir Boleto" em alguns segundos.
                    }
                }

                // Reached only when every title succeeded; stamps codigoBoleto on the sale and/or
                // order so the print methods can find it later.
                if (listaPagamento.Count > 0)
                    AtualizarVendaOuOrdem(codigoVendaC, codigoOrdemC, codigoBoleto);

                return "OK";
            }
            catch (Exception erro)
            {
                return erro.Message;
            }
        }

        /// <summary>
        /// Tenta emitir o boleto no Banco Inter algumas vezes.
        ///
        /// A API pode devolver erro temporário 500 ao criar a cobrança,
        /// principalmente em desenvolvimento/sandbox. Esse erro geralmente acontece
        /// antes de gerar o código do boleto. Se criar duas cobranças ao mesmo tempo,
        /// pode entrar boleto duplicado no Inter.
        /// </summary>
        private EmitirCobrancaInterResponse EmitirBoletoInterComTentativas(EmitirCobrancaInterRequest request)
        {
            // Pauses grow by 5 seconds per failure: 5, 10, 15, 20 and 25 seconds, so five failures
            // cost 75 seconds of sleep, the last one taken even though no attempt follows.
            int tentativas = 5;
            int pausaMs = 5000;
            // Keeps the latest message so the final exception reports what the fifth attempt saw.
            string ultimoErro = "";

            for (int tentativa = 1; tentativa <= tentativas; tentativa++)
            {
                try
                {
                    return EmitirBoletoInter(request);
                }
                catch (Exception erro)
                {
                    ultimoErro = erro.Message;
                    // Matching is on lowercased text: EmitirBoletoInter writes "Status HTTP:
                    // <code>" into its message, so a 503 answer becomes "status http: 503" here
                    // and counts as transient.
                    string erroMinusculo = erro.Message.ToLower();

                    bool ehErroTemporario =
                        erroMinusculo.Contains("status http: 500") ||
                        erroMinusculo.Contains("status http: 502") ||
                        erroMinusculo.Contains("status http: 503") ||
                        erroMinusculo.Contains("status http: 504") ||
                        erroMinusculo.Contains("status http: 429") ||
                        erroMinusculo.Contains("panicked") ||
                        erroMinusculo.Contains("nil pointer") ||
                        erroMinusculo.Contains("internal server error");

                    // throw; rethrows the same exception with its stack, so a 400 validation error
                    // reaches the caller after a single attempt.
                    if (!ehErroTemporario)
                        throw;

                    System.Threading.Thread.Sleep(pausaMs);
                    pausaMs += 5000;
                }
            }

            throw new Exception(
                "Não foi possível emitir o boleto Inter após várias tentativas.\n\n" +
                "Último erro:\n" + ultimoErro
            );
        }


        /// <summary>
        /// Tenta consultar o Pix Copia e Cola da cobrança no Inter.
        ///
        /// A API do Inter pode retornar erro 500 por alguns segundos logo após
        /// criar a cobrança, mesmo quando ela já foi emitida. Por isso, aqui a
        /// consulta é repetida algumas vezes antes de desistir.
        /// </summary>
        private string ConsultarPixCopiaEColaInterComTentativas(string codigoSolicitacao)
        {
            // Eight attempts with pauses of 5, 10, 15 … 40 seconds.
            int tentativas = 8;
            int pausaMs = 5000;
            string ultimoErro = "";

            for (int tentativa = 1; tentativa <= tentativas; tentativa++)
            {
                try
                {
                    // ConsultarPixCopiaEColaInter returns an empty string, not an exception, when
                    // no Pix field is present, and that empty value ends this loop as a success.
                    return ConsultarPixCopiaEColaInter(codigoSolicitacao);
                }
                catch (Exception erro)
                {
                    ultimoErro = erro.Message;
                    string erroMinusculo = erro.Message.ToLower();

                    // ConsultarPixCopiaEColaInter puts only the response body into its message, so
                    // matches here come from words in that body, such as the Portuguese
                    // "processing" or "not found" texts, or from transport exception messages.
                    bool ehErroTemporario =
                        erroMinusculo.Contains("status http: 500") ||
                        erroMinusculo.Contains("status http: 502") ||
                        erroMinusculo.Contains("status http: 503") ||
                        erroMinusculo.Contains("status http: 504") ||
                        erroMinusculo.Contains("status http: 429") ||
                        erroMinusculo.Contains("panicked") ||
                        erroMinusculo.Contains("nil pointer") ||
                        erroMinusculo.Contains("processamento") ||
                        erroMinusculo.Contains("não encontrada") ||
                        erroMinusculo.Contains("nao encontrada") ||
                        erroMinusculo.Contains("não localizado") ||
                        erroMinusculo.Contains("nao localizado");

                    // A message matching none of the markers leaves at once; the emission caller
                    // catches it and keeps the slip without Pix.
                    if (!ehErroTemporario)
                        throw;

                    System.Threading.Thread.Sleep(pausaMs);
                    pausaMs += 5000;
                }
            }

            throw new Exception(
                "A cobrança foi emitida, mas o Pix ainda não ficou disponível.\n\n" +
                "Último erro:\n" + ultimoErro
            );
        }

        /// <summary>
        /// Emite boleto C6 da venda usando os títulos CRD da venda/ordem.
        /// </summary>
        public string EmitirBoletoC6Venda(string codigoVendaC, string codigoBoleto, int codigoEmpresa, string codigoOrdemC)
        {
            // This path does not compare bancoEmitente: whatever configuration codigoBoleto names
            // is sent to C6; TLS 1.2 is set later by CriarHttpClient.
            try
            {
                if (!BuscaDadosEmpresa(codigoEmpresa))
                    return "Empresa não encontrada.";

                if (!BuscaDadosBoleto(codigoBoleto))
                    return "Configuração de boleto não encontrada.";

                if (!BuscaPagamento(codigoVendaC, codigoOrdemC))
                    return "Nenhum título CRD encontrado para emissão.";

                BuscaDadosCliente(codigoVendaC, codigoOrdemC);

                // As with Inter, a failing title ends the run with titles already processed saved
                // and the sale/order left unstamped.
                for (int i = 0; i < listaPagamento.Count; i++)
                {
                    PagamentoBoletoAPI pagamento = listaPagamento[i];

                    // Payer text is trimmed and cut with Cortar to fixed sizes (name 50, street
                    // 33, number 10, complement, district and city 30, description 120), while
                    // email and state go uncut; a 40-character street is sent as its first 33
                    // characters.
                    EmitirBoletoC6Request request = new EmitirBoletoC6Request
                    {
                        external_reference = pagamento.codigoTitulo,
                        amount = ConverterDecimal(pagamento.valorPagamento),
                        due_date = Convert.ToDateTime(pagamento.dataVencimento).ToString("yyyy-MM-dd"),

                        payer = new PagadorC6
                        {
                            name = Cortar(nomeCliente, 50),
                            tax_id = SomenteNumeros(cpfClienteFormatado),
                            email = emailCliente,
                            street = Cortar(enderecoCliente, 33),
                            number = string.IsNullOrWhiteSpace(numeroEnderecoCliente) ? "S/N" : Cortar(numeroEnderecoCliente, 10),
                            complement = Cortar(complementoEnderecoCliente, 30),
                            district = Cortar(bairroCliente, 30),
                            city = Cortar(cidadeCliente, 30),
                            state = UFCliente,
                            zip_code = SomenteNumeros(CEPCliente)
                        },

                        instructions = new InstrucoesC6
                        {
                            description = Cortar(instrucao, 120),
                            fine_percentage = ConverterDecimal(multa),
                            interest_percentage = ConverterDecimal(mora)
                        }
                    };

                    // Fetches a fresh C6 token and posts the JSON; a non-success status throws
                    // with the raw body, which the outer catch returns.
                    EmitirBoletoC6Response retorno = EmitirBoletoC6(request);

                    if (string.IsNullOrWhiteSpace(retorno.id))
                        return "C6 Bank não retornou o ID do boleto.";

                    // The C6 id goes into NossoNumero, alongside the barcode and typeable line
                    // that this bank returns directly at emission.
                    AtualizarTituloC6(
                        pagamento.codigoTitulo,
                        codigoBoleto,
                        retorno.id,
                        retorno.barcode,
                        retorno.digitable_line,
                        retorno.JsonRetornoOriginal
                    );

                    // Baixa e abre imediatamente o PDF em base64 retornado pela API.
                    // Mantemos somente um salvamento/abertura imediata, sem timer, sem status e sem reenvio automático.
                    if (!string.IsNullOrWhiteSpace(retorno.pdf_base64))
                    {
                        // Convert.FromBase64String throws on malformed data; that reaches the
                        // outer catch after the title above was already updated.
                        string caminhoPdf = SalvarPdfBase64C6(retorno.pdf_base64, @"C:\ObvaNo\Boletos", nomeCliente);
                        // Sem leitor de PDF associado, não bloqueia a emissão já registrada no banco.
                        try { System.Diagnostics.Process.Start(caminhoPdf); } catch { }
                    }
                }

                if (listaPagamento.Count > 0)
                    AtualizarVendaOuOrdem(codigoVendaC, codigoOrdemC, codigoBoleto);

                return "OK";
            }
            catch (Exception erro)
            {
                return erro.Message;
            }
        }

        /// <summary>
        /// Exchanges clienteID/clienteSecret for a C6 bearer token over the same client-certificate
        /// connection Inter uses.
        /// </summary>
        private string ObterTokenC6()
        {
            // C6 goes through the same certificate routine as Inter, so its PFX also gets the
            // inter_ file-name prefix from ObterCaminhoPFX.
            GarantirPFX();

            using (HttpClient client = CriarHttpClient())
            {
                Dictionary<string, string> parametros = new Dictionary<string, string>
        {
            { "client_id", clienteID },
            { "client_secret", clienteSecret },
            { "grant_type", "client_credentials" }
        };

                // Unlike the Inter token call, no default scope is supplied: the parameter is
                // omitted when blank.
                if (!string.IsNullOrWhiteSpace(scope))
                    parametros.Add("scope", scope);

                FormUrlEncodedContent content = new FormUrlEncodedContent(parametros);

                var response = client.PostAsync(UrlTokenC6.Trim(), content).GetAwaiter().GetResult();
                string json = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();

                if (!response.IsSuccessStatusCode)
                {
                    throw new Exception(
                        "Erro ao obter token C6:\n" +
                        "URL usada: " + UrlTokenC6.Trim() + "\n\n" +
                        json
                    );
                }

                // Reads access_token dynamically; a body without that member yields null rather
                // than an exception.
                dynamic obj = JsonConvert.DeserializeObject(json);
                return obj.access_token;
            }
        }

        /// <summary>
        /// Serializes the request, posts it with the bearer token and returns the parsed response
        /// with the raw body attached.
        /// </summary>
        private EmitirBoletoC6Response EmitirBoletoC6(EmitirBoletoC6Request request)
        {
            string token = ObterTokenC6();

            using (HttpClient client = CriarHttpClient())
            {
                client.DefaultRequestHeaders.Authorization =
                    new AuthenticationHeaderValue("Bearer", token);

                // NullValueHandling.Ignore leaves null request members out of the JSON instead of
                // sending them as null.
                string json = JsonConvert.SerializeObject(
                    request,
                    Formatting.None,
                    new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore
                    }
                );

                StringContent content = new StringContent(json, Encoding.UTF8, "application/json");

                var response = client.PostAsync(UrlEmitirC6, content).GetAwaiter().GetResult();
                string retorno = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();

                if (!response.IsSuccessStatusCode)
                    throw new Exception("Erro ao emitir boleto C6:\n" + retorno);

                var resultado = JsonConvert.DeserializeObject<EmitirBoletoC6Response>(retorno);

                // A body that deserializes to null (for example an empty one) is replaced by an
                // empty response, so callers read empty fields and then reject the missing id.
                if (resultado == null)
                    resultado = new EmitirBoletoC6Response();

                // JsonRetornoOriginal carries the raw body for callers to store or inspect;
                // JsonIgnore on the response classes keeps it out of deserialization.
                resultado.JsonRetornoOriginal = retorno;

                return resultado;
            }
        }

        /// <summary>
        /// Writes the C6 result into the title row: slip code, C6 id as NossoNumero, barcode and
        /// typeable line, with blanks stored as empty strings.
        /// </summary>
        private void AtualizarTituloC6(string codigoTitulo, string codigoBoleto, string idBoletoC6, string codigoBarras, string linhaDigitavel, string jsonRetorno)
        {
            string txtJson = string.IsNullOrWhiteSpace(jsonRetorno) ? "" : jsonRetorno.Replace("'", "''");
            string txtCodigoBarras = string.IsNullOrWhiteSpace(codigoBarras) ? "" : codigoBarras;
            string txtLinhaDigitavel = string.IsNullOrWhiteSpace(linhaDigitavel) ? "" : linhaDigitavel;

            // The same desconectar/conectar/desconectar bracket used by every command in the
            // class.
            conn.desconectar();

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = conn.conectar();
            cmd.CommandText =
                "UPDATE ContaReceber SET " +
                "CodBoletoBancario = @CodBoletoBancario, " +
                "NossoNumero = @NossoNumero, " +
                "CodigoBarras = @CodigoBarras, " +
                "LinhaDigitavel = @LinhaDigitavel " +
                "WHERE Codigo = @Codigo";
            AdicionarParametro(cmd, "@CodBoletoBancario", codigoBoleto);
            AdicionarParametro(cmd, "@NossoNumero", idBoletoC6);
            AdicionarParametro(cmd, "@CodigoBarras", txtCodigoBarras);
            AdicionarParametro(cmd, "@LinhaDigitavel", txtLinhaDigitavel);
            AdicionarParametro(cmd, "@Codigo", codigoTitulo);

            cmd.ExecuteNonQuery();
            conn.desconectar();
        }

        /// <summary>
        /// Writes the base64 PDF returned by C6 to a file named after the client and returns its
        /// full path.
        /// </summary>
        private string SalvarPdfBase64C6(string pdfBase64, string pastaDestino, string nomeCliente)
        {
            if (!Directory.Exists(pastaDestino))
                Directory.CreateDirectory(pastaDestino);

            byte[] bytesPdf = Convert.FromBase64String(pdfBase64);

            // The path depends only on the client name, so titles of the same client share one
            // file and each write replaces the previous one.
            string nomeArquivo = LimparNomeArquivo(nomeCliente);
            if (string.IsNullOrWhiteSpace(nomeArquivo))
                nomeArquivo = "boleto_c6";

            string caminhoPdf = Path.Combine(pastaDestino, nomeArquivo + ".pdf");

            File.WriteAllBytes(caminhoPdf, bytesPdf);

            return caminhoPdf;
        }

        /// <summary>
        /// Baixa e abre o link de impressão do boleto do Mercado Pago usando a venda.
        /// </summary>
        public string ImprimirBoletoMercadoPagoVenda(string codigoVendaC, int codigoEmpresa)
        {
            try
            {
                string codigoBoleto = "";
                string codigoTitulo = "";
                string idPagamento = "";
                string url = "";

                if (!BuscaDadosEmpresa(codigoEmpresa))
                    return "Empresa não encontrada.";

                conn.desconectar();

                // Reads the slip configuration the sale was stamped with by AtualizarVendaOuOrdem;
                // an empty value means emission never completed for this sale.
                string sqlBoleto =
                    "SELECT ISNULL(CodBoletoBancario, '') AS CodBoletoBancario " +
                    "FROM VendaC WHERE Codigo = @CodVendaC";

                SqlCommand cmdBoleto = new SqlCommand(sqlBoleto, conn.conectar());
                AdicionarParametro(cmdBoleto, "@CodVendaC", codigoVendaC);
                SqlDataReader drBoleto = cmdBoleto.ExecuteReader();

                if (drBoleto.Read())
                    codigoBoleto = drBoleto["CodBoletoBancario"].ToString();

                conn.desconectar();

                if (string.IsNullOrWhiteSpace(codigoBoleto))
                    return "Venda não possui boleto vinculado.";

                if (!BuscaDadosBoleto(codigoBoleto))
                    return "Configuração de boleto não encontrada.";

                // cobBancoSafra is the Banco value this class treats as Mercado Pago, in every
                // Mercado Pago path.
                if (bancoEmitente != "cobBancoSafra")
                    return "Este método imprime somente boletos emitidos pela API do Mercado Pago.";

                // Loads the client only so the not-found checks run; the URL found below does not
                // depend on it.
                BuscaDadosCliente(codigoVendaC, "");

                conn.desconectar();

                // Mercado Pago titles keep the payment id in NossoNumero and the print URL in
                // PixCopiaECola (see AtualizarTituloMercadoPago); only the lowest-coded CRD title
                // carrying this slip code is read.
                string sql =
                    "SELECT TOP 1 Codigo, ISNULL(NossoNumero, '') AS NossoNumero, ISNULL(PixCopiaECola, '') AS UrlBoletoMercadoPago " +
                    "FROM ContaReceber " +
                    "WHERE CodVendaC = @CodVendaC " +
                    "AND TipoPagamento = 'CRD' " +
                    "AND CodBoletoBancario = @CodBoletoBancario " +
                    "ORDER BY Codigo";

                SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                AdicionarParametro(cmd, "@CodVendaC", codigoVendaC);
                AdicionarParametro(cmd, "@CodBoletoBancario", codigoBoleto);
                SqlDataReader dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    codigoTitulo = dr["Codigo"].ToString();
                    idPagamento = dr["NossoNumero"].ToString();
                    url = dr["UrlBoletoMercadoPago"].ToString();
                }

                conn.desconectar();

                if (string.IsNullOrWhiteSpace(idPagamento))
                    return "Não foi encontrado o ID do pagamento Mercado Pago no título.";

                // Caso a venda tenha sido emitida antes da atualização para salvar ticket_url,
                // tenta recuperar a URL no pagamento novamente.
                if (string.IsNullOrWhiteSpace(url))
                {
                    // Queries the payment by id; a non-success answer throws into the outer catch.
                    EmitirBoletoMercadoPagoResponse pagamentoMP = ConsultarPagamentoMercadoPago(idPagamento);

                    if (pagamentoMP != null &&
                        pagamentoMP.point_of_interaction != null &&
                        pagamentoMP.point_of_interaction.transaction_data != null)
                    {
                        // ticket_url under point_of_interaction.transaction_data is the recovered
                        // print link.
                        url = pagamentoMP.point_of_interaction.transaction_data.ticket_url;
                    }

                    if (!string.IsNullOrWhiteSpace(url))
                    {
                        // Stores the recovered URL so the next print reads it from the database
                        // without calling the API.
                        AtualizarTituloMercadoPago(
                            codigoTitulo,
                            codigoBoleto,
                            idPagamento,
                            pagamentoMP.barcode != null ? pagamentoMP.barcode.content : "",
                            pagamentoMP.transaction_details != null ? pagamentoMP.transaction_details.external_resource_url : url,
                            url,
                            pagamentoMP.JsonRetornoOriginal
                        );
                    }
                }

                if (string.IsNullOrWhiteSpace(url))
                    return "Não foi encontrada a URL de impressão do boleto Mercado Pago.";

                // Opens with the shell's default handler, not the kiosk-printing browser route
                // used right after emission.
                System.Diagnostics.Process.Start(url);

                return "OK";
            }
            catch (Exception erro)
            {
                return erro.Message;
            }
        }

        /// <summary>
        /// Baixa e abre o PDF do boleto Inter vinculado à venda.
        /// </summary>
        public string ImprimirBoletoVenda(string codigoVendaC, int codigoEmpresa)
        {
            try
            {
                string codigoBoleto = "";
                string codigoSolicitacao = "";
                string codigoTitulo = "";

                if (!BuscaDadosEmpresa(codigoEmpresa))
                    return "Empresa não encontrada.";

                conn.desconectar();

                // The slip code stamped on VendaC decides which configuration, and so which
                // certificate and credentials, the download uses.
                string sqlBoleto =
                    "SELECT ISNULL(CodBoletoBancario, '') AS CodBoletoBancario " +
                    "FROM VendaC WHERE Codigo = @CodVendaC";

                SqlCommand cmdBoleto = new SqlCommand(sqlBoleto, conn.conectar());
                AdicionarParametro(cmdBoleto, "@CodVendaC", codigoVendaC);
                SqlDataReader drBoleto = cmdBoleto.ExecuteReader();

                if (drBoleto.Read())
                    codigoBoleto = drBoleto["CodBoletoBancario"].ToString();

                conn.desconectar();

                if (string.IsNullOrWhiteSpace(codigoBoleto))
                    return "Venda não possui boleto vinculado.";

                if (!BuscaDadosBoleto(codigoBoleto))
                    return "Configuração de boleto não encontrada.";

                if (bancoEmitente != "cobBancoInter")
                    return "Este método imprime somente boletos emitidos pela API do Banco Inter.";

                // Loads the client here so the downloaded PDF is named after them.
                BuscaDadosCliente(codigoVendaC, "");

                conn.desconectar();

                // For Inter titles NossoNumero holds codigoSolicitacao; only the lowest-coded CRD
                // title of the sale with this slip code is used.
                string sql =
                    "SELECT TOP 1 Codigo, ISNULL(NossoNumero, '') AS NossoNumero " +
                    "FROM ContaReceber " +
                    "WHERE CodVendaC = @CodVendaC " +
                    "AND TipoPagamento = 'CRD' " +
                    "AND CodBoletoBancario = @CodBoletoBancario " +
                    "ORDER BY Codigo";

                SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                AdicionarParametro(cmd, "@CodVendaC", codigoVendaC);
                AdicionarParametro(cmd, "@CodBoletoBancario", codigoBoleto);
                SqlDataReader dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    codigoTitulo = dr["Codigo"].ToString();
                    codigoSolicitacao = dr["NossoNumero"].ToString();
                }

                conn.desconectar();

                if (string.IsNullOrWhiteSpace(codigoSolicitacao))
                    return "Não foi encontrado o código de solicitação do boleto no título.";

                // Downloads afresh on every print, so the file name is reused and the previous
                // copy replaced.
                string caminhoPdf = BaixarPdfBoletoInterComTentativas(codigoSolicitacao, @"C:\ObvaNo\Boletos", nomeCliente);
                System.Diagnostics.Process.Start(caminhoPdf);

                return "OK";
            }
            catch (Exception erro)
            {
                return erro.Message;
            }
        }

        /// <summary>
        /// Consulta a cobrança no Inter e devolve o Pix Copia e Cola, se já estiver disponível.
        /// </summary>
        private string ConsultarPixCopiaEColaInter(string codigoSolicitacao)
        {
            GarantirPFX();

            // ObterToken calls GarantirPFX again itself, so the certificate check runs twice per
            // query.
            string token = ObterToken();

            using (HttpClient client = CriarHttpClient())
            {
                client.DefaultRequestHeaders.Authorization =
                    new AuthenticationHeaderValue("Bearer", token);

                string url = string.Format(UrlConsultarCobrancaInter, codigoSolicitacao);

                var response = client.GetAsync(url).GetAwaiter().GetResult();
                string retorno = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();

                if (!response.IsSuccessStatusCode)
                    throw new Exception("Erro ao consultar cobrança Inter:\n" + retorno);

                // Parsed as a dynamic JToken: reading a missing member gives null, while reading
                // through a null pix throws a RuntimeBinderException, which the empty catch blocks
                // below swallow.
                dynamic obj = JsonConvert.DeserializeObject(retorno);

                string pixCopiaECola = "";

                try
                {
                    // Tried in order: top-level pixCopiaECola, then pix.pixCopiaECola, then
                    // pix.emv; the first non-blank value wins.
                    pixCopiaECola = obj.pixCopiaECola;
                }
                catch { }

                if (string.IsNullOrWhiteSpace(pixCopiaECola))
                {
                    try
                    {
                        pixCopiaECola = obj.pix.pixCopiaECola;
                    }
                    catch { }
                }

                if (string.IsNullOrWhiteSpace(pixCopiaECola))
                {
                    try
                    {
                        pixCopiaECola = obj.pix.emv;
                    }
                    catch { }
                }

                // Empty when none of the three places held a value, which the caller stores as an
                // empty Pix field.
                return pixCopiaECola;
            }
        }

        /// <summary>
        /// Baixa o PDF do boleto Inter da venda e devolve o caminho do arquivo.
        /// </summary>
        public string GerarPdfBoletoVenda(string codigoVendaC, int codigoEmpresa)
        {
            try
            {
                string codigoBoleto = "";
                string codigoSolicitacao = "";

                if (!BuscaDadosEmpresa(codigoEmpresa))
                    return "Empresa não encontrada.";

                conn.desconectar();

                string sqlBoleto =
                    "SELECT ISNULL(CodBoletoBancario, '') AS CodBoletoBancario " +
                    "FROM VendaC WHERE Codigo = @CodVendaC";

                SqlCommand cmdBoleto = new SqlCommand(sqlBoleto, conn.conectar());
                AdicionarParametro(cmdBoleto, "@CodVendaC", codigoVendaC);
                SqlDataReader drBoleto = cmdBoleto.ExecuteReader();

                if (drBoleto.Read())
                {
                    codigoBoleto = drBoleto["CodBoletoBancario"].ToString();
                }

                conn.desconectar();

                if (string.IsNullOrWhiteSpace(codigoBoleto))
                {
                    return "Venda não possui boleto vinculado.";
                }

                if (!BuscaDadosBoleto(codigoBoleto))
                {
                    return "Configuração do boleto não encontrada.";
                }

                if (bancoEmitente != "cobBancoInter")
                {
                    return "Método disponível somente para Banco Inter.";
                }

                BuscaDadosCliente(codigoVendaC, "");

                conn.desconectar();

                // Unlike the print query, this one does not filter by CodBoletoBancario: the
                // lowest-coded CRD title of the sale supplies codigoSolicitacao.
                string sql =
                    "SELECT TOP 1 ISNULL(NossoNumero, '') AS NossoNumero " +
                    "FROM ContaReceber " +
                    "WHERE CodVendaC = @CodVendaC " +
                    "AND TipoPagamento = 'CRD' " +
                    "ORDER BY Codigo";

                SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                AdicionarParametro(cmd, "@CodVendaC", codigoVendaC);
                SqlDataReader dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    codigoSolicitacao = dr["NossoNumero"].ToString();
                }

                conn.desconectar();

                if (string.IsNullOrWhiteSpace(codigoSolicitacao))
                {
                    return "Código da solicitação do boleto não encontrado.";
                }

                // Saves to C:\ObvaNo, not the Boletos subfolder used by the print path.
                string caminhoPdf = BaixarPdfBoletoInterComTentativas(codigoSolicitacao, @"C:\ObvaNo", nomeCliente);
                // GerarPdfEEnviarEmailBoletoVenda tells a path from an error message with
                // File.Exists.
                return caminhoPdf;
            }
            catch (Exception erro)
            {
                return erro.Message;
            }
        }

        /// <summary>
        /// Tenta baixar o PDF do boleto algumas vezes.
        ///
        /// Mesmo sem anti-timeout, pode vir logo após emitir o boleto. Se der timeout
        /// antes do Inter gerar o PDF, a mensagem do 524 aparece para o usuário.
        /// Aqui fazemos algumas tentativas rápidas para evitar timeout e cobrir demora de geração.
        /// </summary>
        private string BaixarPdfBoletoInterComTentativas(string codigoSolicitacao, string pastaDestino, string nomeCliente)
        {
            // Fixed 5-second pause, unlike the growing pauses of the emission and Pix wrappers.
            int tentativas = 15;
            int pausaMs = 5000;
            string ultimoErro = "";

            for (int tentativa = 1; tentativa <= tentativas; tentativa++)
            {
                try
                {
                    return BaixarPdfBoletoInter(codigoSolicitacao, pastaDestino, nomeCliente);
                }
                catch (Exception erro)
                {
                    ultimoErro = erro.Message;
                    string erroMinusculo = erro.Message.ToLower();

                    // "pdf não encontrado" matches the message BaixarPdfBoletoInter throws when
                    // the body has no pdf/arquivo field, so a still-empty answer is retried too;
                    // 429 is not in this list and leaves at once.
                    bool ehErroTemporario =
                        erroMinusculo.Contains("conclus") ||
                        erroMinusculo.Contains("processamento") ||
                        erroMinusculo.Contains("panicked") ||
                        erroMinusculo.Contains("nil pointer") ||
                        erroMinusculo.Contains("status http: 500") ||
                        erroMinusculo.Contains("status http: 502") ||
                        erroMinusculo.Contains("status http: 503") ||
                        erroMinusculo.Contains("status http: 504") ||
                        erroMinusculo.Contains("pdf não encontrado") ||
                        erroMinusculo.Contains("pdf nao encontrado");

                    // A non-matching error, such as a 401 or 404, is rethrown on the first
                    // attempt.
                    if (!ehErroTemporario)
                        throw;

                    System.Threading.Thread.Sleep(pausaMs);
                    // pausa constante de 5 segundos.
                    // O total maximo e 15 tentativas x 5s = 75s.
                }
            }

            throw new Exception(
                "O boleto foi registrado no Banco Inter, porem o PDF ainda nao ficou disponivel.\n\n" +
                "Tente imprimir novamente em alguns instantes.\n\n" +
                "Ultimo retorno:\n" + ultimoErro
            );
        }

        /// <summary>
        /// Fetches the charge PDF as JSON, decodes the base64 payload and writes it to pastaDestino
        /// under the client's name.
        /// </summary>
        private string BaixarPdfBoletoInter(string codigoSolicitacao, string pastaDestino, string nomeCliente)
        {
            GarantirPFX();

            string token = ObterToken();

            using (HttpClient client = CriarHttpClient())
            {
                client.DefaultRequestHeaders.Authorization =
                    new AuthenticationHeaderValue("Bearer", token);

                string urlPdf = string.Format(UrlPdfInter, codigoSolicitacao);

                var response = client.GetAsync(urlPdf).GetAwaiter().GetResult();
                // Read as text because the API wraps the PDF in JSON as base64 rather than
                // returning PDF bytes.
                string retorno = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();

                if (!response.IsSuccessStatusCode)
                {
                    // The "Status HTTP:" line is what lets the retry wrapper recognize 5xx codes.
                    throw new Exception(
                        "Erro ao baixar PDF:\n" +
                        "Status HTTP: " + ((int)response.StatusCode) + "\n" +
                        retorno
                    );
                }

                dynamic obj = JsonConvert.DeserializeObject(retorno);

                if (obj == null)
                {
                    // A null parse (for example an empty body) gets its own message, which is not
                    // among the retry markers, so it is not retried.
                    throw new Exception("Retorno inválido do Banco Inter.");
                }

                string pdfBase64 = "";

                try
                {
                    // Field pdf is tried first, then arquivo; each read is guarded because a
                    // dynamic access may throw.
                    pdfBase64 = obj.pdf;
                }
                catch { }

                if (string.IsNullOrWhiteSpace(pdfBase64))
                {
                    try
                    {
                        pdfBase64 = obj.arquivo;
                    }
                    catch { }
                }

                if (string.IsNullOrWhiteSpace(pdfBase64))
                {
                    throw new Exception("PDF não encontrado no retorno:\n" + retorno);
                }

                // Decoding throws FormatException on malformed content; that happens before the
                // folder is created or any file is written.
                byte[] bytesPdf = Convert.FromBase64String(pdfBase64);

                if (!Directory.Exists(pastaDestino))
                    Directory.CreateDirectory(pastaDestino);

                // The file name comes from the client name, so repeated downloads for one client
                // overwrite the same file.
                string nomeBase = LimparNomeArquivo(nomeCliente);
                if (string.IsNullOrWhiteSpace(nomeBase))
                    nomeBase = "boleto_inter";

                string caminhoPdf = Path.Combine(pastaDestino, nomeBase + ".pdf");

                File.WriteAllBytes(caminhoPdf, bytesPdf);

                return caminhoPdf;
            }
        }

        /// <summary>
        /// Sends the sale's Inter PDF by e-mail to the client; the file is deleted after sending by
        /// EnviarEmailBoleto.
        /// </summary>
        public string GerarPdfEEnviarEmailBoletoVenda(string codigoVendaC, int codigoEmpresa)
        {
            try
            {
                if (!BuscaDadosEmpresa(codigoEmpresa))
                    return "Empresa não encontrada.";

                // Loaded first so the e-mail check runs before any download; GerarPdfBoletoVenda
                // loads company and client again itself.
                BuscaDadosCliente(codigoVendaC, "");

                if (string.IsNullOrWhiteSpace(emailCliente))
                    return "Cliente não possui e-mail cadastrado.";

                string caminhoPdf = GerarPdfBoletoVenda(codigoVendaC, codigoEmpresa);

                // When the returned text is not an existing file it is GerarPdfBoletoVenda's error
                // message and is passed back unchanged.
                if (!File.Exists(caminhoPdf))
                    return caminhoPdf;

                // Subject and body are built here from the company trade name and client name.
                EnviarEmailBoleto(
                    emailCliente,
                    "Boleto Bancário - " + fantasiaemitente,
                    "Olá " + nomeCliente + ",\n\nSegue em anexo o boleto para pagamento.\n\nAtenciosamente,\n" + fantasiaemitente,
                    caminhoPdf
                );

                return "OK";
            }
            catch (Exception erro)
            {
                return erro.Message;
            }
        }

        /// <summary>
        /// Sends one plain-text message through the company's SMTP settings and always tries to
        /// delete the attachment afterwards, whether the send worked or not.
        /// </summary>
        private void EnviarEmailBoleto(string destinatario, string assunto, string mensagem, string caminhoAnexo)
        {
            // Host, user and password are required; a missing one throws before any file is
            // touched.
            if (string.IsNullOrWhiteSpace(SMTPDanfe))
                throw new Exception("SMTP não configurado no cadastro da empresa.");

            if (string.IsNullOrWhiteSpace(usuarioEmail))
                throw new Exception("Usuário de e-mail não configurado no cadastro da empresa.");

            if (string.IsNullOrWhiteSpace(senhaEmail))
                throw new Exception("Senha de e-mail não configurada no cadastro da empresa.");

            int porta = 587;
            int.TryParse(portaEmail, out porta);

            // SSL is on when SSLEmail is "S", "1" or "true" in any case; any other value,
            // including a lowercase "s", sends without SSL.
            bool ssl = SSLEmail == "S" || SSLEmail.ToUpper() == "TRUE" || SSLEmail == "1";

            try
            {
                using (System.Net.Mail.MailMessage email = new System.Net.Mail.MailMessage())
                {
                    // The sender address is the SMTP user; the display name is nomeEmail or, when
                    // blank, the company trade name.
                    email.From = new System.Net.Mail.MailAddress(
                        usuarioEmail,
                        string.IsNullOrWhiteSpace(nomeEmail) ? fantasiaemitente : nomeEmail
                    );

                    email.To.Add(destinatario);
                    email.Subject = assunto;
                    email.Body = mensagem;
                    email.IsBodyHtml = false;

                    // A missing file is not an error here: the message is sent without attachment.
                    if (File.Exists(caminhoAnexo))
                    {
                        email.Attachments.Add(new System.Net.Mail.Attachment(caminhoAnexo));
                    }

                    using (System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient(SMTPDanfe, porta))
                    {
                        smtp.Credentials = new NetworkCredential(usuarioEmail, senhaEmail);
                        smtp.EnableSsl = ssl;
                        smtp.Send(email);
                    }
                }
            }
            finally
            {
                // The using block that disposes the message, and with it the attachment's file
                // handle, ends before this runs, so the file is no longer held by the mail code.
                try
                {
                    if (File.Exists(caminhoAnexo))
                    {
                        System.Threading.Thread.Sleep(1000);
                        File.Delete(caminhoAnexo);
                    }
                }
                catch
                {
                    // não interrompe o fluxo caso o PDF esteja em uso pelo leitor padrão
                }
            }
        }


        /// <summary>
        /// Posts one Inter charge and returns the parsed answer with the raw body; it throws on any
        /// non-success status for the retry wrapper to classify.
        /// </summary>
        private EmitirCobrancaInterResponse EmitirBoletoInter(EmitirCobrancaInterRequest request)
        {
            GarantirPFX();

            // A new token per call, so every retry attempt also re-authenticates.
            string token = ObterToken();

            using (HttpClient client = CriarHttpClient())
            {
                client.DefaultRequestHeaders.Authorization =
                    new AuthenticationHeaderValue("Bearer", token);

                string json = JsonConvert.SerializeObject(
                    request,
                    Formatting.None,
                    new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore
                    }
                );

                StringContent content = new StringContent(json, Encoding.UTF8, "application/json");

                var response = client.PostAsync(UrlEmitirInter, content).GetAwaiter().GetResult();
                string retorno = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();

                if (!response.IsSuccessStatusCode)
                {
                    // Status, reason, body and the sent JSON all go into the message; the "Status
                    // HTTP:" line is what EmitirBoletoInterComTentativas matches.
                    throw new Exception(
                        "Erro ao emitir boleto Inter:\n" +
                        "Status HTTP: " + ((int)response.StatusCode) + "\n" +
                        "Reason: " + response.ReasonPhrase + "\n\n" +
                        "Retorno:\n" + retorno + "\n\n" +
                        "JSON enviado:\n" + json
                    );
                }

                var resultado = JsonConvert.DeserializeObject<EmitirCobrancaInterResponse>(retorno);

                // An empty body deserializes to null; the empty response that replaces it makes
                // the caller report a missing codigoSolicitacao.
                if (resultado == null)
                {
                    resultado = new EmitirCobrancaInterResponse();
                }

                resultado.JsonRetornoOriginal = retorno;

                return resultado;
            }
        }

        /// <summary>
        /// Returns null for null or blank text so that, with NullValueHandling.Ignore, the field is
        /// omitted from the Inter JSON; otherwise trims, e.g. "  Centro " becomes "Centro".
        /// </summary>
        private static string NuloSeVazio(string texto)
        {
            if (string.IsNullOrWhiteSpace(texto))
                return null;

            return texto.Trim();
        }

        /// <summary>
        /// Client-credentials token for Inter, requested over the mutual-TLS client built from the
        /// PFX.
        /// </summary>
        private string ObterToken()
        {
            ForcarTls12();
            GarantirPFX();

            using (HttpClient client = CriarHttpClient())
            {
                // A blank scope falls back to the Inter slip read and write scopes.
                Dictionary<string, string> parametros = new Dictionary<string, string>
                {
                    { "client_id", clienteID },
                    { "client_secret", clienteSecret },
                    { "scope", string.IsNullOrWhiteSpace(scope) ? "boleto-cobranca.write boleto-cobranca.read" : scope },
                    { "grant_type", "client_credentials" }
                };

                FormUrlEncodedContent content = new FormUrlEncodedContent(parametros);

                // Any failure in this block, including the non-success throw just below, is
                // rewrapped under the SSL/TLS heading with the original kept as InnerException, so
                // the heading appears for every token failure.
                try
                {
                    var response = client.PostAsync(UrlTokenInter, content).GetAwaiter().GetResult();
                    string json = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();

                    if (!response.IsSuccessStatusCode)
                        throw new Exception("Erro ao obter token:\n" + json);

                    dynamic obj = JsonConvert.DeserializeObject(json);
                    // The dynamic access_token is converted to string on return; a body without it
                    // gives null.
                    return obj.access_token;
                }
                catch (Exception erro)
                {
                    throw new Exception(
                        "Erro SSL/TLS ao obter token Inter.\n\n" +
                        "Mensagem: " + erro.Message + "\n\n" +
                        "Inner: " + (erro.InnerException?.Message),
                        erro
                    );
                }
            }
        }

        /// <summary>
        /// Builds a HttpClient that presents the PFX as client certificate; the file must already
        /// exist, which GarantirPFX ensures.
        /// </summary>
        private HttpClient CriarHttpClient()
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            string caminhoPFX = ObterCaminhoPFX();

            // MachineKeySet keeps the private key in the machine key store instead of the user
            // profile; loading throws when the file is missing or its password differs from
            // senhaPFX.
            X509Certificate2 certificado = new X509Certificate2(
                caminhoPFX,
                senhaPFX,
                X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable
            );

            // A certificate without a private key cannot complete mutual TLS, so it is rejected
            // here with a clear message.
            if (!certificado.HasPrivateKey)
                throw new Exception("O certificado PFX não possui chave privada.");

            // Validity is checked against local time, the same way GarantirPFX does, so the two
            // never disagree about an existing file.
            if (DateTime.Now < certificado.NotBefore || DateTime.Now > certificado.NotAfter)
            {
                throw new Exception(
                    "Certificado vencido ou ainda não válido.\n" +
                    "Válido de: " + certificado.NotBefore.ToString("dd/MM/yyyy HH:mm:ss") + "\n" +
                    "Válido até: " + certificado.NotAfter.ToString("dd/MM/yyyy HH:mm:ss")
                );
            }

            HttpClientHandler handler = new HttpClientHandler();
            // Manual tells the handler to send exactly the certificates in ClientCertificates.
            handler.ClientCertificateOptions = ClientCertificateOption.Manual;
            handler.ClientCertificates.Add(certificado);

            // A new handler and client per call; every caller wraps it in using, which disposes
            // both.
            return new HttpClient(handler);
        }

        /// <summary>
        /// Makes sure a usable PFX exists for the current clienteID, converting the configured CRT
        /// and KEY files with OpenSSL when needed.
        /// </summary>
        private void GarantirPFX()
        {
            string caminhoPFX = ObterCaminhoPFX();

            // A still-valid file is reused as is, even if arquivoCRT now points to a different
            // certificate; only a missing, unreadable, keyless or out-of-validity file is rebuilt.
            if (File.Exists(caminhoPFX))
            {
                try
                {
                    X509Certificate2 certificadoTeste = new X509Certificate2(
                        caminhoPFX,
                        senhaPFX,
                        X509KeyStorageFlags.MachineKeySet |
                        X509KeyStorageFlags.Exportable
                    );

                    bool certificadoValido =
                        certificadoTeste.HasPrivateKey &&
                        DateTime.Now >= certificadoTeste.NotBefore &&
                        DateTime.Now <= certificadoTeste.NotAfter;

                    if (certificadoValido)
                    {
                        return;
                    }

                    File.Delete(caminhoPFX);
                }
                catch
                {
                    // An unreadable file, for example one written with another password, is
                    // deleted and rebuilt as well.
                    File.Delete(caminhoPFX);
                }
            }

            if (!Directory.Exists(pastaPFX))
                Directory.CreateDirectory(pastaPFX);

            // The source files are checked only on this rebuild path, after any invalid PFX was
            // already deleted.
            if (!File.Exists(arquivoCRT))
                throw new Exception("Arquivo CRT não encontrado:\n" + arquivoCRT);

            if (!File.Exists(arquivoKEY))
                throw new Exception("Arquivo KEY não encontrado:\n" + arquivoKEY);

            if (!File.Exists(caminhoOpenSSL))
                throw new Exception("OpenSSL não encontrado:\n" + caminhoOpenSSL);

            // pkcs12 -export -out "destino.pfx" -inkey "pasta.key" -in "pasta.crt"

            string argumentos =
                "pkcs12 -export " +
                "-out \"" + caminhoPFX + "\" " +
                "-inkey \"" + arquivoKEY + "\" " +
                "-in \"" + arquivoCRT + "\" " +
                "-passout pass:" + senhaPFX;

            // The export joins KEY and CRT into a PKCS#12 file protected by senhaPFX; all paths
            // are quoted so spaces in folder names survive.
            System.Diagnostics.Process processo = new System.Diagnostics.Process();
            processo.StartInfo.FileName = caminhoOpenSSL;
            processo.StartInfo.Arguments = argumentos;
            processo.StartInfo.UseShellExecute = false;
            processo.StartInfo.RedirectStandardError = true;
            processo.StartInfo.RedirectStandardOutput = true;
            processo.StartInfo.CreateNoWindow = true;
            processo.Start();

            // Reads standard error to the end before WaitForExit so a full error pipe cannot keep
            // the child process from finishing.
            string erroOpenSSL = processo.StandardError.ReadToEnd();
            processo.WaitForExit();

            // A nonzero exit carries OpenSSL's own error text up to the user.
            if (processo.ExitCode != 0)
                throw new Exception("Erro ao gerar PFX:\n" + erroOpenSSL);

            // A zero exit without the output file is still treated as failure.
            if (!File.Exists(caminhoPFX))
                throw new Exception("PFX não foi gerado.");
        }

        /// <summary>
        /// Derives the PFX path from the digits of clienteID, e.g. clienteID "ab-12-34" gives
        /// inter_1234.pfx in pastaPFX.
        /// </summary>
        private string ObterCaminhoPFX()
        {
            string clienteIdLimpo = SomenteNumeros(clienteID);

            // With no digits at all the name becomes inter_api.pfx, so every such configuration
            // shares that one file.
            if (string.IsNullOrWhiteSpace(clienteIdLimpo))
                clienteIdLimpo = "api";

            return Path.Combine(pastaPFX, "inter_" + clienteIdLimpo + ".pfx");
        }

        /// <summary>
        /// Loads the company's trade name, phone and e-mail settings into shared fields; returns
        /// false when no Empresa row matches.
        /// </summary>
        private bool BuscaDadosEmpresa(int codigoempresa)
        {
            conn.desconectar();

            // Built by concatenation, but the value is an int, so the literal holds only digits
            // and an optional sign.
            string Consulta =
                "SELECT " +
                "Fantasia, Telefone, EmailDANFE, SMTPEmail, PortaEmail, SSLEmail, TSLEmail, UsuarioEmail, SenhaEmail, AssuntoEmail, MensagemEmail, NomeEmail " +
                "FROM Empresa WHERE Codigo = '" + codigoempresa.ToString() + "'";

            SqlCommand comando = new SqlCommand(Consulta, conn.conectar());
            SqlDataReader leitor = comando.ExecuteReader();

            // When no row matches, the fields keep whatever an earlier call left.
            if (leitor.Read())
            {
                fantasiaemitente = leitor["Fantasia"].ToString();
                telefoneemitente = SomenteNumeros(leitor["Telefone"].ToString());

                emailDANFE = leitor["EmailDANFE"].ToString();
                SMTPDanfe = leitor["SMTPEmail"].ToString();
                portaEmail = leitor["PortaEmail"].ToString();
                SSLEmail = leitor["SSLEmail"].ToString();
                TSLEmail = leitor["TSLEmail"].ToString();
                usuarioEmail = leitor["UsuarioEmail"].ToString();
                senhaEmail = leitor["SenhaEmail"].ToString();
                assuntoEmail = leitor["AssuntoEmail"].ToString();
                mensagemEmail = leitor["MensagemEmail"].ToString();
                nomeEmail = leitor["NomeEmail"].ToString();

                conn.desconectar();
                return true;
            }
            else
            {
                conn.desconectar();
                return false;
            }
        }

        /// <summary>
        /// Loads one BoletoBancario configuration into the shared fields used by the Inter, C6 and
        /// Mercado Pago paths; returns false when none matches.
        /// </summary>
        private bool BuscaDadosBoleto(string codigoBoleto)
        {
            conn.desconectar();

            // The inner join requires the configuration to point at an existing ContaBancaria row;
            // without one it is reported as not found.
            string Consulta =
                "SELECT BB.ClienteID, BB.ClienteSecret, BB.Scope, BB.ArquivoCRT, BB.ArquivoKEY, BB.PathLog, BB.Banco, BB.Instrucao, BB.Mora, BB.Multa " +
                "FROM BoletoBancario AS BB " +
                "INNER JOIN ContaBancaria AS CB ON BB.CodConta = CB.Codigo " +
                "WHERE BB.Codigo = @Codigo";

            SqlCommand comando = new SqlCommand(Consulta, conn.conectar());
            AdicionarParametro(comando, "@Codigo", codigoBoleto);
            SqlDataReader leitor = comando.ExecuteReader();

            if (leitor.Read())
            {
                clienteID = leitor["ClienteID"].ToString();
                clienteSecret = leitor["ClienteSecret"].ToString();
                scope = leitor["Scope"].ToString();
                arquivoCRT = leitor["ArquivoCRT"].ToString();
                arquivoKEY = leitor["ArquivoKEY"].ToString();
                pathLog = leitor["PathLog"].ToString();
                bancoEmitente = leitor["Banco"].ToString();
                instrucao = leitor["Instrucao"].ToString();
                mora = leitor["Mora"].ToString();
                multa = leitor["Multa"].ToString();

                conn.desconectar();
                return true;
            }
            else
            {
                conn.desconectar();
                return false;
            }
        }

        /// <summary>
        /// Rebuilds listaPagamento with the CRD receivables of an order or sale and reports whether
        /// any exist.
        /// </summary>
        private bool BuscaPagamento(string codigoVendaC, string codigoOrdemC)
        {
            listaPagamento.Clear();

            string filtro = "";
            string codigoFiltro = "";

            // The order code wins when both codes are given.
            if (!string.IsNullOrWhiteSpace(codigoOrdemC))
            {
                filtro = " CodOrdemServicoC = @CodigoFiltro ";
                codigoFiltro = codigoOrdemC;
            }
            else
            {
                filtro = " CodVendaC = @CodigoFiltro ";
                codigoFiltro = codigoVendaC;
            }

            conn.desconectar();

            // The WHERE fragment is one of two fixed strings; only the code itself travels as a
            // parameter.
            string Consulta =
                "SELECT Codigo, TipoPagamento, Valor, DataMovimento, DataVencimento, NossoNumero " +
                "FROM ContaReceber WHERE " + filtro + " AND TipoPagamento = 'CRD'";

            SqlCommand comando = new SqlCommand(Consulta, conn.conectar());
            AdicionarParametro(comando, "@CodigoFiltro", codigoFiltro);
            SqlDataReader leitor = comando.ExecuteReader();

            while (leitor.Read())
            {
                PagamentoBoletoAPI c = new PagamentoBoletoAPI();

                // Value is parsed and reformatted as N2 in the current culture, e.g. 1234.5
                // becomes "1.234,50" under pt-BR; request builders read it back with
                // ConverterDecimal.
                decimal valor = ConverterDecimal(leitor["Valor"].ToString());

                c.codigoTitulo = leitor["Codigo"].ToString();
                c.formaPagamento = leitor["TipoPagamento"].ToString();
                c.valorPagamento = valor.ToString("N2");
                c.dataMovimento = leitor["DataMovimento"].ToString();
                // The due date stays as DataVencimento.ToString() and is parsed again with
                // Convert.ToDateTime in the same culture when a request is built.
                c.dataVencimento = leitor["DataVencimento"].ToString();
                // NossoNumero already on the title is kept for Sicredi, which resends it only when
                // it has exactly nine digits.
                c.nossoNumero = leitor["NossoNumero"].ToString();

                listaPagamento.Add(c);
            }

            conn.desconectar();

            return listaPagamento.Count > 0;
        }

        /// <summary>
        /// Loads the client of the order or sale into the shared customer fields; throws when
        /// either the link or the name is missing.
        /// </summary>
        private void BuscaDadosCliente(string codigoVendaC, string codigoOrdemC)
        {
            string tabela = "";
            string codigo = "";

            // As in BuscaPagamento, an order code takes precedence over the sale code.
            if (!string.IsNullOrWhiteSpace(codigoOrdemC))
            {
                tabela = "OrdemServicoC";
                codigo = codigoOrdemC;
            }
            else
            {
                tabela = "VendaC";
                codigo = codigoVendaC;
            }

            string codigoCliente = "";

            conn.desconectar();

            // The table name comes from the two fixed choices above; only the code is a parameter.
            string ConsultaVenda =
                "SELECT CodCliente FROM " + tabela + " WHERE Codigo = @Codigo";

            SqlCommand comandoVenda = new SqlCommand(ConsultaVenda, conn.conectar());
            AdicionarParametro(comandoVenda, "@Codigo", codigo);
            SqlDataReader leitorVenda = comandoVenda.ExecuteReader();

            if (leitorVenda.Read())
                codigoCliente = leitorVenda["CodCliente"].ToString();

            conn.desconectar();

            if (string.IsNullOrWhiteSpace(codigoCliente))
                throw new Exception("Cliente não encontrado na venda/ordem.");

            conn.desconectar();

            string ConsultaCliente =
                "SELECT Cidade, Bairro, Nome, Email, Endereco, ComplementoEndereco, FisicaJuridica, NumeroEndereco, UF, CEP, Codigo, CPF, RG, NomeCidade " +
                "FROM Cliente WHERE Codigo = @Codigo";

            SqlCommand comandoCliente = new SqlCommand(ConsultaCliente, conn.conectar());
            AdicionarParametro(comandoCliente, "@Codigo", codigoCliente);
            SqlDataReader leitorCliente = comandoCliente.ExecuteReader();

            // When no client row is found the fields keep earlier values, and the check below
            // fails only if nomeCliente is still blank.
            if (leitorCliente.Read())
            {
                bairroCliente = leitorCliente["Bairro"].ToString();
                nomeCliente = leitorCliente["Nome"].ToString();
                emailCliente = leitorCliente["Email"].ToString();
                // City comes from the NomeCidade column, not from Cidade.
                cidadeCliente = leitorCliente["NomeCidade"].ToString();
                UFCliente = leitorCliente["UF"].ToString();
                CEPCliente = leitorCliente["CEP"].ToString();
                numeroEnderecoCliente = leitorCliente["NumeroEndereco"].ToString();
                enderecoCliente = leitorCliente["Endereco"].ToString();
                complementoEnderecoCliente = leitorCliente["ComplementoEndereco"].ToString();
                cpfClienteFormatado = SomenteNumeros(leitorCliente["CPF"].ToString());
            }

            conn.desconectar();

            if (string.IsNullOrWhiteSpace(nomeCliente))
                throw new Exception("Dados do cliente não encontrados.");
        }

        /// <summary>
        /// Writes the Inter result into the title row; called twice during emission, first with an
        /// empty Pix and then with the Pix text once known.
        /// </summary>
        private void AtualizarTituloInter(string codigoTitulo, string codigoBoleto, string codigoSolicitacao, string jsonRetorno, string pixCopiaECola)
        {
            string txtJson = string.IsNullOrWhiteSpace(jsonRetorno) ? "" : jsonRetorno.Replace("'", "''");
            string txtPix = string.IsNullOrWhiteSpace(pixCopiaECola) ? "" : pixCopiaECola;

            conn.desconectar();

            // O Inter não retorna o mesmo campo nossoNumero usado pelo C6.
            // Por isso a chave principal do boleto Inter é o codigoSolicitacao,
            // que depois é usado para consultar e baixar o PDF.
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = conn.conectar();
            cmd.CommandText =
                "UPDATE ContaReceber SET " +
                "CodBoletoBancario = @CodBoletoBancario, " +
                "NossoNumero = @NossoNumero, " +
                "PixCopiaECola = @PixCopiaECola " +
                "WHERE Codigo = @Codigo";
            AdicionarParametro(cmd, "@CodBoletoBancario", codigoBoleto);
            AdicionarParametro(cmd, "@NossoNumero", codigoSolicitacao);
            AdicionarParametro(cmd, "@PixCopiaECola", txtPix);
            AdicionarParametro(cmd, "@Codigo", codigoTitulo);

            cmd.ExecuteNonQuery();
            conn.desconectar();
        }

        /// <summary>
        /// Stamps the slip configuration on the sale and/or the order; both are updated when both
        /// codes are given.
        /// </summary>
        private void AtualizarVendaOuOrdem(string codigoVendaC, string codigoOrdemC, string codigoBoleto)
        {
            if (!string.IsNullOrWhiteSpace(codigoVendaC))
            {
                conn.desconectar();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn.conectar();
                cmd.CommandText = "UPDATE VendaC SET CodBoletoBancario = @CodBoletoBancario WHERE Codigo = @Codigo";
                AdicionarParametro(cmd, "@CodBoletoBancario", codigoBoleto);
                AdicionarParametro(cmd, "@Codigo", codigoVendaC);
                cmd.ExecuteNonQuery();

                conn.desconectar();
            }

            if (!string.IsNullOrWhiteSpace(codigoOrdemC))
            {
                conn.desconectar();

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn.conectar();
                cmd.CommandText = "UPDATE OrdemServicoC SET CodBoletoBancario = @CodBoletoBancario WHERE Codigo = @Codigo";
                AdicionarParametro(cmd, "@CodBoletoBancario", codigoBoleto);
                AdicionarParametro(cmd, "@Codigo", codigoOrdemC);
                cmd.ExecuteNonQuery();

                conn.desconectar();
            }
        }

        /// <summary>
        /// Keeps only characters for which char.IsDigit is true, e.g. "123.456.789-09" gives
        /// "12345678909"; null or blank gives "".
        /// </summary>
        private static string SomenteNumeros(string texto)
        {
            if (string.IsNullOrWhiteSpace(texto))
                return "";

            string retorno = "";

            foreach (char c in texto)
            {
                if (char.IsDigit(c))
                    retorno += c;
            }

            return retorno;
        }

        /// <summary>
        /// Exactly 14 digits means JURIDICA; anything else, an 11-digit CPF or even an empty
        /// document, is sent as FISICA.
        /// </summary>
        private static string TipoPessoaInter(string cpfCnpj)
        {
            string documento = SomenteNumeros(cpfCnpj);

            if (documento.Length == 14)
                return "JURIDICA";

            return "FISICA";
        }

        /// <summary>
        /// Reduces a phone to at most 9 digits by dropping a leading country code and then an area
        /// code.
        /// </summary>
        private static string LimparTelefoneInter(string telefone)
        {
            string numero = SomenteNumeros(telefone);

            // Remove DDI 55 se vier com 12 ou 13 dígitos
            if (numero.StartsWith("55") && numero.Length > 11)
                numero = numero.Substring(2);

            // Remove DDD do Brasil.
            // Exemplo:
            // São Paulo: 11999999999 -> 999999999
            // Cidades com DDD 2 dígitos: 47999999999 -> 999999999
            if (numero.Length == 10 || numero.Length == 11)
                numero = numero.Substring(2);

            // Banco Inter geralmente aceita telefone comercial com até 9 dígitos.
            // Para celular com 11 dígitos, envia os 9 dígitos finais do celular.
            if (numero.Length > 9)
                numero = numero.Substring(numero.Length - 9);

            // Trace: "5547999999999" has 13 digits starting with 55, becomes "47999999999", then
            // loses its area code to "999999999"; a 10-digit landline "4733334444" becomes
            // "33334444".
            return numero;
        }

        /// <summary>
        /// Parses money and rate text in the current culture first, then retries in a normalised
        /// invariant form; blank or unparseable text gives 0.
        /// </summary>
        private static decimal ConverterDecimal(string valor)
        {
            if (string.IsNullOrWhiteSpace(valor))
                return 0;

            decimal retorno;

            if (decimal.TryParse(valor, out retorno))
                return retorno;

            // Fallback when the current-culture parse fails: "1.234,50" becomes "1234.50" and
            // parses as 1234.50 invariant; if that fails too, TryParse leaves 0.
            valor = valor.Replace(".", "").Replace(",", ".");
            decimal.TryParse(valor, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out retorno);

            return retorno;
        }

        /// <summary>
        /// Trims and truncates to tamanho characters, e.g. Cortar("  Rua Longa  ", 3) gives "Rua";
        /// null or blank gives "".
        /// </summary>
        private static string Cortar(string texto, int tamanho)
        {
            if (string.IsNullOrWhiteSpace(texto))
                return "";

            texto = texto.Trim();

            if (texto.Length > tamanho)
                return texto.Substring(0, tamanho);

            return texto;
        }


        /// <summary>
        /// Emite boleto Mercado Pago da venda usando os títulos CRD da venda/ordem.
        ///
        /// Diferenças da API anterior:
        /// - Não usa certificado PFX/cert/key.
        /// - Autenticação usa Bearer Token.
        /// - Endpoint de emissão: /v1/payments.
        /// - Consulta: GET /v1/payments/{id}.
        /// - Link de impressão/visualização: transaction_details.external_resource_url.
        /// </summary>
        public string EmitirBoletoMercadoPagoVenda(string codigoVendaC, string codigoBoleto, int codigoEmpresa, string codigoOrdemC)
        {
            try
            {
                // Set here as well as in CriarHttpClientMercadoPago, which sets it again before
                // every call.
                ForcarTls12();

                if (!BuscaDadosEmpresa(codigoEmpresa))
                    return "Empresa nao encontrada.";

                if (!BuscaDadosBoleto(codigoBoleto))
                    return "Configuracao de boleto nao encontrada.";

                if (!BuscaPagamento(codigoVendaC, codigoOrdemC))
                    return "Nenhum titulo CRD encontrado para emissao.";

                BuscaDadosCliente(codigoVendaC, codigoOrdemC);

                // The bank check follows the lookups; any configuration other than cobBancoSafra
                // is rejected before any request is sent.
                if (bancoEmitente != "cobBancoSafra")
                    return "Esta rotina esta preparada para emissao via API do Mercado Pago.";

                for (int i = 0; i < listaPagamento.Count; i++)
                {
                    PagamentoBoletoAPI pagamento = listaPagamento[i];

                    // Amount and the single item's unit price both come from the title value;
                    // payer name is split into first and last, a missing email is replaced by a
                    // fixed placeholder, and street_number is an integer, 0 when no digits exist.
                    EmitirBoletoMercadoPagoRequest request = new EmitirBoletoMercadoPagoRequest
                    {
                        transaction_amount = ConverterDecimal(pagamento.valorPagamento),
                        description = Cortar("Referente ao titulo " + pagamento.codigoTitulo, 255),
                        payment_method_id = MercadoPagoPaymentMethodBoleto,
                        // date_of_expiration fica nulo.
                        // Se fosse enviada uma data passada, a API retorna invalid_expiration_date.
                        date_of_expiration = null,
                        external_reference = pagamento.codigoTitulo,
                        notification_url = null,
                        payer = new PagadorMercadoPago
                        {
                            email = EmailMercadoPago(emailCliente),
                            first_name = PrimeiroNomeMercadoPago(nomeCliente),
                            last_name = SobrenomeMercadoPago(nomeCliente),
                            identification = new IdentificacaoMercadoPago
                            {
                                type = TipoDocumentoMercadoPago(cpfClienteFormatado),
                                number = SomenteNumeros(cpfClienteFormatado)
                            },
                            address = new EnderecoMercadoPago
                            {
                                zip_code = SomenteNumeros(CEPCliente),
                                street_name = Cortar(enderecoCliente, 255),
                                street_number = NumeroEnderecoMercadoPago(numeroEnderecoCliente),
                                neighborhood = Cortar(bairroCliente, 255),
                                city = Cortar(cidadeCliente, 255),
                                federal_unit = Cortar(UFCliente, 2)
                            }
                        },
                        additional_info = new InformacoesAdicionaisMercadoPago
                        {
                            items = new List<ItemMercadoPago>
                            {
                                new ItemMercadoPago
                                {
                                    // The item id and the external_reference are both the title
                                    // code, which ties the payment back to ContaReceber.
                                    id = pagamento.codigoTitulo,
                                    title = Cortar("Titulo " + pagamento.codigoTitulo, 255),
                                    description = Cortar(instrucao, 255),
                                    quantity = 1,
                                    unit_price = ConverterDecimal(pagamento.valorPagamento)
                                }
                            }
                        }
                    };

                    // The same idempotency key is used for every retry of this title within this
                    // call.
                    EmitirBoletoMercadoPagoResponse retorno = EmitirBoletoMercadoPagoComTentativas(request, pagamento.codigoTitulo);

                    // id is a long, so a response without an id deserializes to 0 and is rejected
                    // here.
                    if (retorno == null || retorno.id <= 0)
                        return "Mercado Pago nao retornou o ID do pagamento.";

                    string urlImpressao = "";

                    if (retorno.point_of_interaction != null && retorno.point_of_interaction.transaction_data != null)
                    {
                        // The print link is transaction_details.external_resource_url, read only
                        // when point_of_interaction.transaction_data is present.
                        urlImpressao = retorno.transaction_details.external_resource_url;
                    }

                    // Stores the payment id as NossoNumero and the print link in PixCopiaECola,
                    // which ImprimirBoletoMercadoPagoVenda and ObterLinkBoletoMercadoPagoVenda
                    // read back.
                    AtualizarTituloMercadoPago(
                        pagamento.codigoTitulo,
                        codigoBoleto,
                        retorno.id.ToString(),
                        retorno.barcode != null ? retorno.barcode.content : "",
                        retorno.transaction_details != null ? retorno.transaction_details.external_resource_url : urlImpressao,
                        urlImpressao,
                        retorno.JsonRetornoOriginal
                    );

                    // Ao emitir, o comportamento continua parecido com o Inter/C6:
                    // abre a URL de impressão para o usuário.
                    if (!string.IsNullOrWhiteSpace(urlImpressao))
                        ImprimirBoletoMercadoPago(urlImpressao);
                }

                if (listaPagamento.Count > 0)
                    AtualizarVendaOuOrdem(codigoVendaC, codigoOrdemC, codigoBoleto);

                return "OK";
            }
            catch (Exception erro)
            {
                return erro.Message;
            }
        }

        /// <summary>
        /// Abre o boleto do Mercado Pago usando um navegador limpo, evitando janelas antigas
        /// que podem ficar em cache e acabar imprimindo a primeira venda aberta.
        /// </summary>
        private void ImprimirBoletoMercadoPago(string ticketUrl)
        {
            // Throws when there is no URL to open, unlike the silent skip in the emission loop.
            if (string.IsNullOrWhiteSpace(ticketUrl))
                throw new Exception("URL do boleto Mercado Pago nao encontrada para impressao.");

            // An empty result means no known browser executable was found.
            string navegador = ObterNavegadorParaImpressao();

            if (string.IsNullOrWhiteSpace(navegador))
            {
                // Fallback: abre no navegador padrao do Windows.
                System.Diagnostics.Process.Start(ticketUrl);
                return;
            }

            // A specific executable is run with its own arguments, so UseShellExecute is false
            // here, unlike the fallback above.
            System.Diagnostics.Process processo = new System.Diagnostics.Process();
            processo.StartInfo.FileName = navegador;

            // kiosk-printing ajuda o Edge/Chrome a abrir o PDF para impressão direta.
            processo.StartInfo.Arguments = "--new-window --kiosk-printing \"" + ticketUrl + "\"";
            processo.StartInfo.UseShellExecute = false;
            processo.StartInfo.CreateNoWindow = true;
            processo.Start();

            // Dá tempo de o PDF carregar e abrir o diálogo de impressão.
            // Sem isso, um clique rápido em imprimir pode pegar a página ainda em branco
            // e acabar reutilizando uma janela antiga que já estava aberta.
            System.Threading.Thread.Sleep(8000);
        }

        /// <summary>
        /// Looks for Edge in the x86 folder, then Edge, then Chrome, then Chrome in the x86 folder;
        /// returns "" when none is installed at those paths.
        /// </summary>
        private string ObterNavegadorParaImpressao()
        {
            string edge = @"C:\Program Files (x86)\Microsoft\Edge\Application\msedge.exe";

            if (File.Exists(edge))
                return edge;

            edge = @"C:\Program Files\Microsoft\Edge\Application\msedge.exe";

            if (File.Exists(edge))
                return edge;

            string chrome = @"C:\Program Files\Google\Chrome\Application\chrome.exe";

            if (File.Exists(chrome))
                return chrome;

            chrome = @"C:\Program Files (x86)\Google\Chrome\Application\chrome.exe";

            if (File.Exists(chrome))
                return chrome;

            return "";
        }

        /// <summary>
        /// Retries one Mercado Pago emission on rate-limit, server and timeout-like errors.
        /// </summary>
        private EmitirBoletoMercadoPagoResponse EmitirBoletoMercadoPagoComTentativas(EmitirBoletoMercadoPagoRequest request, string codigoTitulo)
        {
            // The Guid makes the key new on each call of this method, so only retries within one
            // call share it; emitting the same title again later produces a separate payment
            // request.
            string chaveIdempotencia = "boleto-" + codigoTitulo + "-" + Guid.NewGuid().ToString("N");
            int tentativas = 5;
            // Pauses grow by 3 seconds: 3, 6, 9, 12 and 15 seconds, 45 seconds of sleep at most.
            int pausaMs = 3000;
            string ultimoErro = "";

            for (int tentativa = 1; tentativa <= tentativas; tentativa++)
            {
                try
                {
                    return EmitirBoletoMercadoPago(request, chaveIdempotencia);
                }
                catch (Exception erro)
                {
                    ultimoErro = erro.Message;
                    string erroMinusculo = erro.Message.ToLower();

                    // EmitirBoletoMercadoPago writes "Status HTTP: <code>" into its message, so
                    // its 429 and 5xx answers match here; the remaining markers catch timeout or
                    // temporary-error wording.
                    bool ehErroTemporario =
                        erroMinusculo.Contains("status http: 429") ||
                        erroMinusculo.Contains("status http: 500") ||
                        erroMinusculo.Contains("status http: 502") ||
                        erroMinusculo.Contains("status http: 503") ||
                        erroMinusculo.Contains("status http: 504") ||
                        erroMinusculo.Contains("timeout") ||
                        erroMinusculo.Contains("temporar");

                    if (!ehErroTemporario)
                        throw;

                    System.Threading.Thread.Sleep(pausaMs);
                    pausaMs += 3000;
                }
            }

            throw new Exception(
                "Nao foi possivel emitir o boleto Mercado Pago apos varias tentativas.\n\n" +
                "Ultimo erro:\n" + ultimoErro
            );
        }

        /// <summary>
        /// Posts one payment with raw Authorization and idempotency headers and returns the parsed
        /// answer with the raw body.
        /// </summary>
        private EmitirBoletoMercadoPagoResponse EmitirBoletoMercadoPago(EmitirBoletoMercadoPagoRequest request, string chaveIdempotencia)
        {
            // Read from the configuration, not requested from an endpoint; a blank value throws
            // before anything is sent.
            string accessToken = ObterAccessTokenMercadoPago();

            if (string.IsNullOrWhiteSpace(accessToken))
                throw new Exception("Token Mercado Pago vazio.");

            accessToken = accessToken.Trim();

            // Para evitar erro "Bearer Bearer ...", se o usuário colar com Bearer por engano, remove o prefixo aqui.
            if (accessToken.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
                accessToken = accessToken.Substring("Bearer ".Length).Trim();

            string json = JsonConvert.SerializeObject(
                request,
                Formatting.None,
                new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore
                }
            );

            using (HttpClient client = CriarHttpClientMercadoPago())
            using (HttpRequestMessage httpRequest = new HttpRequestMessage(HttpMethod.Post, UrlEmitirMercadoPago))
            {
                // TryAddWithoutValidation sends the header text exactly as built.
                httpRequest.Headers.TryAddWithoutValidation("Authorization", "Bearer " + accessToken);
                // The key is built once per emission by EmitirBoletoMercadoPagoComTentativas, so
                // every attempt for the same title goes out with the same idempotency key.
                httpRequest.Headers.TryAddWithoutValidation("X-Idempotency-Key", chaveIdempotencia);
                // Accept is reset so only application/json is advertised.
                httpRequest.Headers.Accept.Clear();
                httpRequest.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                httpRequest.Content = new StringContent(json, Encoding.UTF8, "application/json");

                // Proteção extra: não deixa passar sem Authorization.
                if (!httpRequest.Headers.Contains("Authorization"))
                    throw new Exception("Header Authorization nao foi adicionado na requisicao.");

                var response = client.SendAsync(httpRequest).GetAwaiter().GetResult();
                string retorno = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();

                if (!response.IsSuccessStatusCode)
                {
                    // The message carries the status line for the retry wrapper and only the first
                    // characters of the token, via MascararInicioTokenMercadoPago.
                    throw new Exception(
                        "Erro ao emitir boleto Mercado Pago. " +
                        "Status HTTP: " + ((int)response.StatusCode) + "\n\n" +
                        "Token usado inicia com: " + MascararInicioTokenMercadoPago(accessToken) + "\n\n" +
                        retorno
                    );
                }

                var resultado = JsonConvert.DeserializeObject<EmitirBoletoMercadoPagoResponse>(retorno);

                if (resultado == null)
                    resultado = new EmitirBoletoMercadoPagoResponse();

                resultado.JsonRetornoOriginal = retorno;
                return resultado;
            }
        }

        /// <summary>
        /// Returns "VAZIO" for blank, the whole token when it has 12 characters or fewer, else its
        /// first 12 characters plus "...", e.g. a 40-character token shows 12 characters and the
        /// dots.
        /// </summary>
        private static string MascararInicioTokenMercadoPago(string token)
        {
            if (string.IsNullOrWhiteSpace(token))
                return "VAZIO";

            token = token.Trim();

            if (token.Length <= 12)
                return token;

            return token.Substring(0, 12) + "...";
        }

        /// <summary>
        /// Fetches one payment by id with the configured token; the answer uses the same response
        /// class as emission.
        /// </summary>
        private EmitirBoletoMercadoPagoResponse ConsultarPagamentoMercadoPago(string idPagamento)
        {
            string accessToken = ObterAccessTokenMercadoPago();

            using (HttpClient client = CriarHttpClientMercadoPago())
            {
                client.DefaultRequestHeaders.Authorization =
                    new AuthenticationHeaderValue("Bearer", accessToken);

                string url = string.Format(UrlConsultarMercadoPago, idPagamento);

                var response = client.GetAsync(url).GetAwaiter().GetResult();
                string retorno = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();

                if (!response.IsSuccessStatusCode)
                {
                    throw new Exception(
                        "Erro ao consultar pagamento Mercado Pago. " +
                        "Status HTTP: " + ((int)response.StatusCode) + "\n\n" +
                        retorno
                    );
                }

                var resultado = JsonConvert.DeserializeObject<EmitirBoletoMercadoPagoResponse>(retorno);

                if (resultado == null)
                    resultado = new EmitirBoletoMercadoPagoResponse();

                resultado.JsonRetornoOriginal = retorno;
                return resultado;
            }
        }

        /// <summary>
        /// Returns the configured Mercado Pago token, falling back to clienteID when clienteSecret
        /// is blank; throws when both are blank.
        /// </summary>
        private string ObterAccessTokenMercadoPago()
        {
            // No cadastro atual:
            // ClienteSecret = Access Token Mercado Pago
            // ClienteID     = Public Key Mercado Pago
            string token = clienteSecret;

            if (string.IsNullOrWhiteSpace(token))
                token = clienteID;

            if (string.IsNullOrWhiteSpace(token))
                throw new Exception("Access Token do Mercado Pago nao informado na configuracao do boleto.");

            return token.Trim();
        }

        /// <summary>
        /// No client certificate here: Mercado Pago is authenticated only by the bearer token.
        /// </summary>
        private HttpClient CriarHttpClientMercadoPago()
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            return new HttpClient();
        }

        /// <summary>
        /// Writes the Mercado Pago result into the title row: slip code, payment id as NossoNumero
        /// and the print URL in PixCopiaECola.
        /// </summary>
        private void AtualizarTituloMercadoPago(
            string codigoTitulo,
            string codigoBoleto,
            string idPagamento,
            string codigoBarras,
            string linhaDigitavelOuUrl,
            string ticketUrl,
            string jsonRetorno)
        {
            string txtIdPagamento = string.IsNullOrWhiteSpace(idPagamento) ? "" : idPagamento;
            string txtTicketUrl = string.IsNullOrWhiteSpace(ticketUrl) ? "" : ticketUrl;

            conn.desconectar();

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = conn.conectar();
            cmd.CommandText =
                "UPDATE ContaReceber SET " +
                "CodBoletoBancario = @CodBoletoBancario, " +
                "NossoNumero = @NossoNumero, " +
                "PixCopiaECola = @PixCopiaECola " +
                "WHERE Codigo = @Codigo";
            AdicionarParametro(cmd, "@CodBoletoBancario", codigoBoleto);
            AdicionarParametro(cmd, "@NossoNumero", txtIdPagamento);
            AdicionarParametro(cmd, "@PixCopiaECola", txtTicketUrl);
            AdicionarParametro(cmd, "@Codigo", codigoTitulo);
            cmd.ExecuteNonQuery();
            conn.desconectar();
        }

        /// <summary>
        /// Builds an expiration timestamp at 23:59:59 local time with the local offset, e.g. a due
        /// date of today or earlier becomes tomorrow at 23:59:59 and is written as
        /// yyyy-MM-ddT23:59:59-03:00 where the offset is -03:00.
        /// </summary>
        private static string DataExpiracaoMercadoPago(string dataVencimento)
        {
            DateTime vencimento = Convert.ToDateTime(dataVencimento).Date;

            // O Mercado Pago não aceita data de expiração no passado.
            // Caso o lote/venda seja processado depois do vencimento,
            // usa o dia seguinte a hoje como fallback.
            if (vencimento <= DateTime.Now.Date)
                vencimento = DateTime.Now.Date.AddDays(1);

            DateTime expiracao = new DateTime(
                vencimento.Year,
                vencimento.Month,
                vencimento.Day,
                23,
                59,
                59,
                DateTimeKind.Local
            );

            DateTimeOffset expiracaoComOffset = new DateTimeOffset(expiracao);
            return expiracaoComOffset.ToString("yyyy-MM-dd'T'HH:mm:sszzz", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Formats an offset as a sign plus hh:mm; Duration makes the parts positive, so -3h30
        /// becomes "-03:30" and zero becomes "+00:00".
        /// </summary>
        private static string FormatarOffsetMercadoPago(TimeSpan offset)
        {
            string sinal = offset < TimeSpan.Zero ? "-" : "+";
            offset = offset.Duration();
            return sinal + offset.Hours.ToString("00") + ":" + offset.Minutes.ToString("00");
        }

        /// <summary>
        /// Exactly 14 digits gives CNPJ, anything else CPF.
        /// </summary>
        private static string TipoDocumentoMercadoPago(string cpfCnpj)
        {
            string documento = SomenteNumeros(cpfCnpj);
            return documento.Length == 14 ? "CNPJ" : "CPF";
        }

        /// <summary>
        /// Text containing "@" is trimmed and kept; anything else is replaced by a fixed
        /// placeholder address, so the payer always has an email value.
        /// </summary>
        private static string EmailMercadoPago(string email)
        {
            if (!string.IsNullOrWhiteSpace(email) && email.Contains("@"))
                return email.Trim();

            return "cliente-sem-email@obvano.com.br";
        }

        /// <summary>
        /// First space-separated word, cut to 100 characters, or "Cliente" when the name is blank;
        /// e.g. "A B C" gives "A".
        /// </summary>
        private static string PrimeiroNomeMercadoPago(string nome)
        {
            if (string.IsNullOrWhiteSpace(nome))
                return "Cliente";

            string[] partes = nome.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            return partes.Length > 0 ? Cortar(partes[0], 100) : "Cliente";
        }

        /// <summary>
        /// All words after the first, joined by single spaces, e.g. "A  B C" gives "B C"; a
        /// one-word or blank name gives "Nao informado".
        /// </summary>
        private static string SobrenomeMercadoPago(string nome)
        {
            if (string.IsNullOrWhiteSpace(nome))
                return "Nao informado";

            string[] partes = nome.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            if (partes.Length <= 1)
                return "Nao informado";

            string sobrenome = "";

            for (int i = 1; i < partes.Length; i++)
            {
                if (sobrenome.Length > 0)
                    sobrenome += " ";

                sobrenome += partes[i];
            }

            return Cortar(sobrenome, 100);
        }

        /// <summary>
        /// Digits of the address number as a positive integer, e.g. "123A" gives 123; "S/N" or
        /// blank gives 0.
        /// </summary>
        private static int NumeroEnderecoMercadoPago(string numero)
        {
            string numeroLimpo = SomenteNumeros(numero);
            int retorno;

            if (int.TryParse(numeroLimpo, out retorno) && retorno > 0)
                return retorno;

            return 0;
        }

        /// <summary>
        /// Returns the sale's Mercado Pago print URL, from the database when stored or from the API
        /// otherwise; errors come back as text in the same string.
        /// </summary>
        public string ObterLinkBoletoMercadoPagoVenda(string codigoVendaC, int codigoEmpresa)
        {
            try
            {
                if (!BuscaDadosEmpresa(codigoEmpresa))
                    return "Empresa nao encontrada.";

                string codigoTitulo = "";
                string codigoBoleto = "";
                string idPagamento = "";
                string codigoBarras = "";

                conn.desconectar();

                // Picks the lowest-coded title of the sale that has any slip code, without
                // filtering by TipoPagamento.
                string sql =
                    "SELECT TOP 1 Codigo, ISNULL(CodBoletoBancario, '') AS CodBoletoBancario, ISNULL(NossoNumero, '') AS IdPagamento, ISNULL(PixCopiaECola, '') AS UrlBoleto " +
                    "FROM ContaReceber WHERE CodVendaC = @CodVendaC AND ISNULL(CodBoletoBancario, '') <> '' ORDER BY Codigo";

                SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                AdicionarParametro(cmd, "@CodVendaC", codigoVendaC);
                SqlDataReader dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    codigoTitulo = dr["Codigo"].ToString();
                    codigoBoleto = dr["CodBoletoBancario"].ToString();
                    idPagamento = dr["IdPagamento"].ToString();
                    codigoBarras = dr["UrlBoleto"].ToString();
                }

                conn.desconectar();

                if (string.IsNullOrWhiteSpace(codigoBoleto))
                    return "Venda nao possui boleto vinculado.";

                if (!BuscaDadosBoleto(codigoBoleto))
                    return "Configuracao do boleto nao encontrada.";

                if (bancoEmitente != "cobBancoSafra")
                    return "Este metodo e somente para boleto Mercado Pago/Safra.";

                // Se já salvou a URL no título, retorna direto.
                if (!string.IsNullOrWhiteSpace(codigoBarras))
                    return codigoBarras;

                if (string.IsNullOrWhiteSpace(idPagamento))
                    return "Titulo nao possui ID do pagamento Mercado Pago.";

                // Caso o boleto tenha sido emitido antes de salvar ticket_url, tenta consultar novamente.
                EmitirBoletoMercadoPagoResponse retorno = ConsultarPagamentoMercadoPago(idPagamento);

                string url = "";

                // ticket_url is preferred; external_resource_url is the fallback.
                if (retorno != null && retorno.point_of_interaction != null && retorno.point_of_interaction.transaction_data != null)
                {
                    url = retorno.point_of_interaction.transaction_data.ticket_url;
                }

                if (string.IsNullOrWhiteSpace(url) && retorno != null && retorno.transaction_details != null)
                {
                    url = retorno.transaction_details.external_resource_url;
                }

                if (string.IsNullOrWhiteSpace(url))
                    return "Nao foi encontrada a URL do boleto Mercado Pago.";

                // Saves the found URL so the next call returns it from the database.
                AtualizarTituloMercadoPago(codigoTitulo, codigoBoleto, idPagamento, "", url, url, retorno.JsonRetornoOriginal);

                return url;
            }
            catch (Exception erro)
            {
                return erro.Message;
            }
        }


        /// <summary>
        /// Shared result of the Inter, Sicredi and Mercado Pago payment checks; ValorPago and
        /// DataPagamento are set only when Pago is true, and Situacao holds the bank status or
        /// "ERRO: " plus a message.
        /// </summary>
        public class RetornoPagamentoInter
        {
            public bool Pago { get; set; }
            public string Situacao { get; set; }
            public DateTime DataPagamento { get; set; }
            public decimal ValorPago { get; set; }
        }

        /// <summary>
        /// Inter charge query answer, split into cobranca, boleto and pix parts; the payment check
        /// reads situacao, valorTotalRecebido, valorNominal and dataSituacao.
        /// </summary>
        public class ConsultaCobrancaInterResponse
        {
            public ConsultaCobrancaInterCobranca cobranca { get; set; }
            public ConsultaCobrancaInterBoleto boleto { get; set; }
            public ConsultaCobrancaInterPix pix { get; set; }

            /// <summary>
            /// JsonIgnore keeps this out of deserialization; ConsultarCobrancaInter sets it with
            /// the raw body afterwards.
            /// </summary>
            [JsonIgnore]
            public string JsonRetornoOriginal { get; set; }
        }

        public class ConsultaCobrancaInterCobranca
        {
            /// <summary>
            /// Property names follow the JSON keys of the Inter answer, which Json.NET matches by
            /// name.
            /// </summary>
            public string codigoSolicitacao { get; set; }
            public string seuNumero { get; set; }
            public string dataEmissao { get; set; }
            public string dataVencimento { get; set; }
            public decimal valorNominal { get; set; }
            public string tipoCobranca { get; set; }
            public string situacao { get; set; }
            public string dataSituacao { get; set; }
            public decimal valorTotalRecebido { get; set; }
            public string origemRecebimento { get; set; }
            public bool arquivada { get; set; }
            public ConsultaCobrancaInterMulta multa { get; set; }
            public ConsultaCobrancaInterMora mora { get; set; }
        }

        public class ConsultaCobrancaInterBoleto
        {
            public string nossoNumero { get; set; }
            public string codigoBarras { get; set; }
            public string linhaDigitavel { get; set; }
        }

        public class ConsultaCobrancaInterPix
        {
            public string txid { get; set; }
            public string pixCopiaECola { get; set; }
        }

        public class ConsultaCobrancaInterMulta
        {
            public string codigo { get; set; }
            public decimal taxa { get; set; }
        }

        public class ConsultaCobrancaInterMora
        {
            public string codigo { get; set; }
            public decimal taxa { get; set; }
        }

        // =========================
        // CLASSES MERCADO PAGO / SAFRA BOLETO
        // =========================
        public class EmitirBoletoMercadoPagoRequest
        {
            /// <summary>
            /// Property names are the JSON keys sent to Mercado Pago; null strings are dropped by
            /// the serializer settings in EmitirBoletoMercadoPago, while value types such as
            /// transaction_amount are always sent.
            /// </summary>
            public decimal transaction_amount { get; set; }
            public string description { get; set; }
            public string payment_method_id { get; set; }
            /// <summary>
            /// Kept as text so an offset-qualified timestamp can be sent; the emission method sets
            /// it to null, which leaves it out of the JSON.
            /// </summary>
            public string date_of_expiration { get; set; }
            public string external_reference { get; set; }
            public string notification_url { get; set; }
            public PagadorMercadoPago payer { get; set; }
            public InformacoesAdicionaisMercadoPago additional_info { get; set; }
        }

        public class PagadorMercadoPago
        {
            public string email { get; set; }
            public string first_name { get; set; }
            public string last_name { get; set; }
            public IdentificacaoMercadoPago identification { get; set; }
            public EnderecoMercadoPago address { get; set; }
        }

        public class IdentificacaoMercadoPago
        {
            public string type { get; set; }
            public string number { get; set; }
        }

        public class EnderecoMercadoPago
        {
            public string zip_code { get; set; }
            public string street_name { get; set; }
            /// <summary>
            /// An int, so 0 is sent when the address has no number digits.
            /// </summary>
            public int street_number { get; set; }
            public string neighborhood { get; set; }
            public string city { get; set; }
            public string federal_unit { get; set; }
        }

        public class InformacoesAdicionaisMercadoPago
        {
            public List<ItemMercadoPago> items { get; set; }
        }

        public class ItemMercadoPago
        {
            public string id { get; set; }
            public string title { get; set; }
            public string description { get; set; }
            /// <summary>
            /// Always 1 in emission, with unit_price equal to the whole title value.
            /// </summary>
            public int quantity { get; set; }
            public decimal unit_price { get; set; }
        }

        public class EmitirBoletoMercadoPagoResponse
        {
            /// <summary>
            /// A long: a missing id reads as 0, which emission treats as failure.
            /// </summary>
            public long id { get; set; }
            public string status { get; set; }
            public string status_detail { get; set; }
            public string date_created { get; set; }
            public string date_approved { get; set; }
            public string date_of_expiration { get; set; }
            public string external_reference { get; set; }
            public decimal transaction_amount { get; set; }
            public PagadorRetornoMercadoPago payer { get; set; }
            /// <summary>
            /// external_resource_url serves as print link and total_paid_amount as paid value when
            /// above zero.
            /// </summary>
            public DetalhesTransacaoMercadoPago transaction_details { get; set; }
            public CodigoBarrasMercadoPago barcode { get; set; }
            /// <summary>
            /// transaction_data.ticket_url is the print link preferred by the recovery paths.
            /// </summary>
            public PontoInteracaoMercadoPago point_of_interaction { get; set; }
            [JsonIgnore]
            public string JsonRetornoOriginal { get; set; }
        }

        public class PagadorRetornoMercadoPago
        {
            public string id { get; set; }
            public string email { get; set; }
            public IdentificacaoMercadoPago identification { get; set; }
            public string type { get; set; }
        }

        public class DetalhesTransacaoMercadoPago
        {
            public decimal net_received_amount { get; set; }
            public decimal total_paid_amount { get; set; }
            public decimal overpaid_amount { get; set; }
            public decimal installment_amount { get; set; }
            public string external_resource_url { get; set; }
            public string payment_method_reference_id { get; set; }
            public string verification_code { get; set; }
        }

        public class CodigoBarrasMercadoPago
        {
            public string content { get; set; }
        }

        public class PontoInteracaoMercadoPago
        {
            public string type { get; set; }
            public DadosTransacaoPontoInteracaoMercadoPago transaction_data { get; set; }
        }

        public class DadosTransacaoPontoInteracaoMercadoPago
        {
            public string ticket_url { get; set; }
            public string qr_code { get; set; }
            public string qr_code_base64 { get; set; }
        }

        // =========================
        // CLASSES SICREDI BOLETO
        // =========================
        public class TokenSicrediResponse
        {
            /// <summary>
            /// Only access_token is read by ObterTokenSicredi; the other members simply receive the
            /// rest of the token answer.
            /// </summary>
            public string access_token { get; set; }
            public string token_type { get; set; }
            public string refresh_token { get; set; }
            public int expires_in { get; set; }
            public int refresh_expires_in { get; set; }
            public string scope { get; set; }
        }

        public class EmitirBoletoSicrediRequest
        {
            /// <summary>
            /// Null nossoNumero and mensagens are omitted from the JSON by
            /// NullValueHandling.Ignore.
            /// </summary>
            public string tipoCobranca { get; set; }
            public string codigoBeneficiario { get; set; }
            public PagadorSicredi pagador { get; set; }
            public string especieDocumento { get; set; }
            public string nossoNumero { get; set; }
            public string seuNumero { get; set; }
            public string dataVencimento { get; set; }
            public decimal valor { get; set; }
            public List<string> informativos { get; set; }
            public List<string> mensagens { get; set; }
        }

        public class PagadorSicredi
        {
            public string tipoPessoa { get; set; }
            public string documento { get; set; }
            public string nome { get; set; }
            public string endereco { get; set; }
            public string cidade { get; set; }
            public string uf { get; set; }
            public string cep { get; set; }
            public string email { get; set; }
        }

        public class EmitirBoletoSicrediResponse
        {
            /// <summary>
            /// nossoNumero is required after emission; qrCode is stored in PixCopiaECola and
            /// linhaDigitavel drives the PDF download.
            /// </summary>
            public string txid { get; set; }
            public string qrCode { get; set; }
            public string linhaDigitavel { get; set; }
            public string codigoBarras { get; set; }
            public string cooperativa { get; set; }
            public string posto { get; set; }
            public string nossoNumero { get; set; }
        }

        public class ConsultaBoletoSicrediResponse
        {
            public string linhaDigitavel { get; set; }
            public string codigoBarras { get; set; }
            public string carteira { get; set; }
            public string seuNumero { get; set; }
            public string nossoNumero { get; set; }
            public string dataEmissao { get; set; }
            public string dataVencimento { get; set; }
            public decimal valorNominal { get; set; }
            /// <summary>
            /// situacao is compared by SituacaoLiquidadaSicredi after upper-casing and trimming.
            /// </summary>
            public string situacao { get; set; }
            public string txId { get; set; }
            public string codigoQrCode { get; set; }
            /// <summary>
            /// Its valor is preferred over valorNominal when above zero, and its data is tried
            /// first for the payment date.
            /// </summary>
            public DadosLiquidacaoSicredi dadosLiquidacao { get; set; }
            public string dataMovimento { get; set; }
            public string dataPrevisaoPagamento { get; set; }
        }

        public class DadosLiquidacaoSicredi
        {
            public string data { get; set; }
            public decimal valor { get; set; }
            public decimal multa { get; set; }
            public decimal abatimento { get; set; }
            public decimal juros { get; set; }
            public decimal desconto { get; set; }
        }

        // =========================
        // EMISSÃO SICREDI
        // =========================
        public string EmitirBoletoSicrediVenda(string codigoVendaC, string codigoBoleto, int codigoEmpresa, string codigoOrdemC)
        {
            // Same loop pattern as the other emitters: a failing title ends the run, earlier
            // titles stay saved and the sale/order is not stamped.
            try
            {
                ForcarTls12();

                if (!BuscaDadosEmpresa(codigoEmpresa))
                    return "Empresa nao encontrada.";

                // The Sicredi loader also reads cooperative, branch and beneficiary code from
                // ContaBancaria, and does not fill the certificate paths.
                if (!BuscaDadosBoletoSicredi(codigoBoleto))
                    return "Configuracao de boleto Sicredi nao encontrada.";

                if (!BuscaPagamento(codigoVendaC, codigoOrdemC))
                    return "Nenhum titulo CRD encontrado para emissao.";

                BuscaDadosCliente(codigoVendaC, codigoOrdemC);

                if (bancoEmitente != "cobSicred")
                    return "Esta rotina esta preparada para emissao via API do Sicredi.";

                // Throws into the outer catch when the key, access code or account fields are
                // missing.
                ValidarConfiguracaoSicredi();

                for (int i = 0; i < listaPagamento.Count; i++)
                {
                    PagamentoBoletoAPI pagamento = listaPagamento[i];

                    // Title code is cut to 10 characters as seuNumero, payer text is cut to the
                    // sizes shown, and nossoNumero is resent only when the stored value has
                    // exactly nine digits.
                    EmitirBoletoSicrediRequest request = new EmitirBoletoSicrediRequest
                    {
                        tipoCobranca = "NORMAL",
                        codigoBeneficiario = CodigoBeneficiarioSicredi(),
                        especieDocumento = "DUPLICATA_MERCANTIL_INDICACAO",
                        nossoNumero = NossoNumeroSicrediOuNulo(pagamento.nossoNumero),
                        seuNumero = Cortar(pagamento.codigoTitulo, 10),
                        dataVencimento = Convert.ToDateTime(pagamento.dataVencimento).ToString("yyyy-MM-dd"),
                        valor = ConverterDecimal(pagamento.valorPagamento),
                        pagador = new PagadorSicredi
                        {
                            tipoPessoa = TipoPessoaSicredi(cpfClienteFormatado),
                            documento = SomenteNumeros(cpfClienteFormatado),
                            nome = Cortar(nomeCliente, 200),
                            endereco = Cortar(enderecoCliente, 40),
                            cidade = Cortar(cidadeCliente, 40),
                            uf = Cortar(UFCliente, 2),
                            cep = SomenteNumeros(CEPCliente),
                            email = Cortar(emailCliente, 40)
                        },
                        informativos = new List<string> { Cortar("Referente ao titulo " + pagamento.codigoTitulo, 80) },
                        mensagens = MensagensSicredi()
                    };

                    // Each emission requests its own Sicredi token before posting.
                    EmitirBoletoSicrediResponse retorno = EmitirBoletoSicredi(request);

                    if (string.IsNullOrWhiteSpace(retorno.nossoNumero))
                        return "Sicredi nao retornou o Nosso Numero.";

                    // The Nosso Número returned by Sicredi replaces any value stored before, and
                    // qrCode is kept in the Pix field.
                    AtualizarTituloSicredi(
                        pagamento.codigoTitulo,
                        codigoBoleto,
                        retorno.nossoNumero,
                        retorno.codigoBarras,
                        retorno.linhaDigitavel,
                        retorno.qrCode
                    );

                    // O manual Sicredi informa que parte dos clientes recebe a linha digitável em seguida,
                    // mas em alguns casos é necessário consultar alguns segundos depois. Como a venda em lote precisa abrir os PDFs em sequência, mantemos a abertura imediata do PDF ao emitir.
                    if (!string.IsNullOrWhiteSpace(retorno.linhaDigitavel))
                    {
                        // Saved in the base folder rather than the Boletos subfolder used by the
                        // Inter and C6 paths, and opened with the shell's default handler.
                        string caminhoPdf = BaixarPdfBoletoSicredi(retorno.linhaDigitavel, @"C:\ObvaNo\", nomeCliente);
                        System.Diagnostics.Process.Start(caminhoPdf);
                    }
                }

                if (listaPagamento.Count > 0)
                    AtualizarVendaOuOrdem(codigoVendaC, codigoOrdemC, codigoBoleto);

                return "OK";
            }
            catch (Exception erro)
            {
                return erro.Message;
            }
        }

        /// <summary>
        /// Prints one title by its code, using the typeable line stored in ContaReceber instead of
        /// querying the bank.
        /// </summary>
        public string ImprimirBoletoSicredi(string codigoTitulo)
        {
            try
            {
                ForcarTls12();

                conn.desconectar();

                // Reads the slip code and the LinhaDigitavel column of that title in one query.
                string consulta = "SELECT ISNULL(CodBoletoBancario, '') AS CodBoletoBancario, ISNULL(LinhaDigitavel, '') AS LinhaDigitavel FROM ContaReceber WHERE Codigo = @Codigo";
                SqlCommand comando = new SqlCommand(consulta, conn.conectar());
                AdicionarParametro(comando, "@Codigo", codigoTitulo);
                SqlDataReader leitor = comando.ExecuteReader();

                string codigoBoletoBanco = "";
                string linhaDigitavel = "";

                if (leitor.Read())
                {
                    codigoBoletoBanco = leitor["CodBoletoBancario"].ToString();
                    linhaDigitavel = leitor["LinhaDigitavel"].ToString();
                }

                conn.desconectar();

                if (string.IsNullOrWhiteSpace(codigoBoletoBanco))
                    return "Titulo sem configuracao de boleto.";

                if (!BuscaDadosBoletoSicredi(codigoBoletoBanco))
                    return "Configuracao de boleto Sicredi nao encontrada.";

                if (string.IsNullOrWhiteSpace(linhaDigitavel))
                    return "Linha digitavel nao encontrada para impressao.";

                // The file name comes from nomeCliente, which this method does not load; it holds
                // whatever an earlier call on the instance left, and a blank name gives
                // boleto_sicredi.
                string caminhoPdf = BaixarPdfBoletoSicredi(linhaDigitavel, @"C:\ObvaNo\", nomeCliente);
                System.Diagnostics.Process.Start(caminhoPdf);

                return "OK";
            }
            catch (Exception erro)
            {
                return erro.Message;
            }
        }

        /// <summary>
        /// Password-grant token for Sicredi: username is beneficiary code plus cooperative,
        /// password is the access code, and the API key travels as a header.
        /// </summary>
        private string ObterTokenSicredi()
        {
            using (HttpClient client = new HttpClient())
            {
                // The context header limits the token request to COBRANCA.
                client.DefaultRequestHeaders.TryAddWithoutValidation("x-api-key", ApiKeySicredi());
                client.DefaultRequestHeaders.TryAddWithoutValidation("context", "COBRANCA");

                Dictionary<string, string> parametros = new Dictionary<string, string>
        {
            { "grant_type", "password" },
            { "username", UsernameSicredi() },
            { "password", clienteSecret.Trim() },
            { "scope", "cobranca" }
        };

                FormUrlEncodedContent content = new FormUrlEncodedContent(parametros);

                var response = client.PostAsync(UrlTokenSicredi, content).GetAwaiter().GetResult();
                string retorno = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();

                if (!response.IsSuccessStatusCode)
                    throw new Exception("Erro ao obter token Sicredi:\n" + retorno);

                // A missing body or access_token becomes an explicit error instead of an empty
                // bearer value.
                TokenSicrediResponse token = JsonConvert.DeserializeObject<TokenSicrediResponse>(retorno);

                if (token == null || string.IsNullOrWhiteSpace(token.access_token))
                    throw new Exception("Sicredi nao retornou access_token.");

                return token.access_token;
            }
        }

        /// <summary>
        /// Posts one slip with bearer token, API key and cooperative/branch headers; returns the
        /// parsed answer or an empty one for a null parse.
        /// </summary>
        private EmitirBoletoSicrediResponse EmitirBoletoSicredi(EmitirBoletoSicrediRequest request)
        {
            string token = ObterTokenSicredi();

            string json = JsonConvert.SerializeObject(
                request,
                Formatting.None,
                new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore
                }
            );

            using (HttpClient client = new HttpClient())
            {
                client.DefaultRequestHeaders.TryAddWithoutValidation("x-api-key", ApiKeySicredi());
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);

                // O manual exige cooperativa/posto também na emissão.
                client.DefaultRequestHeaders.TryAddWithoutValidation("cooperativa", CooperativaSicredi());
                client.DefaultRequestHeaders.TryAddWithoutValidation("posto", PostoSicredi());

                StringContent content = new StringContent(json, Encoding.UTF8, "application/json");

                var response = client.PostAsync(UrlEmitirSicredi, content).GetAwaiter().GetResult();
                string retorno = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();

                if (!response.IsSuccessStatusCode)
                    throw new Exception("Erro ao emitir boleto Sicredi:\n" + retorno);

                EmitirBoletoSicrediResponse resultado = JsonConvert.DeserializeObject<EmitirBoletoSicrediResponse>(retorno);

                if (resultado == null)
                    resultado = new EmitirBoletoSicrediResponse();

                return resultado;
            }
        }

        /// <summary>
        /// Downloads a Sicredi PDF by typeable line and writes it under the client's name in
        /// pastaDestino.
        /// </summary>
        private string BaixarPdfBoletoSicredi(string linhaDigitavel, string pastaDestino, string nomeCliente)
        {
            if (!Directory.Exists(pastaDestino))
                Directory.CreateDirectory(pastaDestino);

            string nomeBase = LimparNomeArquivo(nomeCliente);
            if (string.IsNullOrWhiteSpace(nomeBase))
                nomeBase = "boleto_sicredi";

            // The path is fixed before the request, so a failed download leaves any earlier file
            // with this name untouched.
            string caminhoPdf = Path.Combine(pastaDestino, nomeBase + ".pdf");

            string token = ObterTokenSicredi();
            string url = string.Format(UrlPdfSicredi, Uri.EscapeDataString(linhaDigitavel));

            using (HttpClient client = new HttpClient())
            {
                client.DefaultRequestHeaders.TryAddWithoutValidation("x-api-key", ApiKeySicredi());
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);

                HttpResponseMessage response = client.GetAsync(url).GetAwaiter().GetResult();
                // Read as bytes because this endpoint returns the PDF itself, not base64 JSON.
                byte[] bytes = response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();

                // On failure the bytes are decoded as UTF-8 text to show the error body.
                if (!response.IsSuccessStatusCode)
                    throw new Exception("Erro ao baixar PDF Sicredi:\n" + Encoding.UTF8.GetString(bytes));

                File.WriteAllBytes(caminhoPdf, bytes);
            }

            return caminhoPdf;
        }

        /// <summary>
        /// Removes characters Windows forbids in file names, trims and cuts to 80, e.g. "Loja A/B:
        /// Centro" gives "Loja AB Centro"; blank gives "".
        /// </summary>
        private static string LimparNomeArquivo(string nome)
        {
            if (string.IsNullOrWhiteSpace(nome))
                return "";

            foreach (char c in Path.GetInvalidFileNameChars())
                nome = nome.Replace(c.ToString(), "");

            nome = nome.Trim();

            if (nome.Length > 80)
                nome = nome.Substring(0, 80);

            return nome;
        }

        /// <summary>
        /// Writes the Sicredi result into the title row: slip code, Nosso Número and QR code in the
        /// Pix column, with nulls stored as empty strings.
        /// </summary>
        private void AtualizarTituloSicredi(string codigoTitulo, string codigoBoleto, string nossoNumero, string codigoBarras, string linhaDigitavel, string pixCopiaECola)
        {
            conn.desconectar();

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = conn.conectar();
            cmd.CommandText =
                "UPDATE ContaReceber SET CodBoletoBancario = @CodBoletoBancario, " +
                "NossoNumero = @NossoNumero, " +
                "PixCopiaECola = @PixCopiaECola " +
                "WHERE Codigo = @Codigo";
            AdicionarParametro(cmd, "@CodBoletoBancario", codigoBoleto);
            AdicionarParametro(cmd, "@NossoNumero", nossoNumero ?? "");
            AdicionarParametro(cmd, "@PixCopiaECola", pixCopiaECola ?? "");
            AdicionarParametro(cmd, "@Codigo", codigoTitulo);

            cmd.ExecuteNonQuery();
            conn.desconectar();
        }

        private void ValidarConfiguracaoSicredi()
        {
            // The API key is clienteID and the access code clienteSecret, as mapped in
            // BuscaDadosBoletoSicredi.
            if (string.IsNullOrWhiteSpace(ApiKeySicredi()))
                throw new Exception("x-api-key Sicredi nao informado. Configure em ClienteID.");

            if (string.IsNullOrWhiteSpace(clienteSecret))
                throw new Exception("Codigo de acesso Sicredi nao informado. Configure em ClienteSecret.");

            if (string.IsNullOrWhiteSpace(CooperativaSicredi()))
                throw new Exception("Cooperativa Sicredi nao informada na Agencia da ContaBancaria.");

            if (string.IsNullOrWhiteSpace(PostoSicredi()))
                throw new Exception("Posto Sicredi nao informado no digito da Agencia da ContaBancaria.");

            if (string.IsNullOrWhiteSpace(CodigoBeneficiarioSicredi()))
                throw new Exception("CodigoBeneficiario Sicredi nao informado na Conta da ContaBancaria.");
        }

        private string ApiKeySicredi()
        {
            return clienteID.Trim();
        }

        /// <summary>
        /// Digits left-padded to four, e.g. "12" gives "0012"; PadLeft never shortens, so longer
        /// values stay as they are.
        /// </summary>
        private string CooperativaSicredi()
        {
            return SomenteNumeros(sicrediCooperativa).PadLeft(4, '0');
        }

        /// <summary>
        /// Digits left-padded to two, e.g. "3" gives "03".
        /// </summary>
        private string PostoSicredi()
        {
            return SomenteNumeros(sicrediPosto).PadLeft(2, '0');
        }

        /// <summary>
        /// Digits left-padded to five, e.g. "1234" gives "01234".
        /// </summary>
        private string CodigoBeneficiarioSicredi()
        {
            return SomenteNumeros(sicrediCodigoBeneficiario).PadLeft(5, '0');
        }

        /// <summary>
        /// Beneficiary followed by cooperative, e.g. "12345" and "0101" give "123450101".
        /// </summary>
        private string UsernameSicredi()
        {
            return CodigoBeneficiarioSicredi() + CooperativaSicredi();
        }

        /// <summary>
        /// 14 digits gives PESSOA_JURIDICA, anything else PESSOA_FISICA.
        /// </summary>
        private static string TipoPessoaSicredi(string cpfCnpj)
        {
            return SomenteNumeros(cpfCnpj).Length == 14 ? "PESSOA_JURIDICA" : "PESSOA_FISICA";
        }

        /// <summary>
        /// Keeps the stored number only when it has exactly nine digits, e.g. "12345678" gives null
        /// and is left out of the request.
        /// </summary>
        private static string NossoNumeroSicrediOuNulo(string nossoNumero)
        {
            string n = SomenteNumeros(nossoNumero);
            return n.Length == 9 ? n : null;
        }

        /// <summary>
        /// One message with the instruction cut to 80 characters, or null when there is no
        /// instruction, so the field is omitted.
        /// </summary>
        private List<string> MensagensSicredi()
        {
            List<string> mensagens = new List<string>();
            if (!string.IsNullOrWhiteSpace(instrucao))
                mensagens.Add(Cortar(instrucao, 80));

            return mensagens.Count > 0 ? mensagens : null;
        }

        /// <summary>
        /// Filled only by BuscaDadosBoletoSicredi and read through the padding helpers above.
        /// </summary>
        private string sicrediCooperativa = "";
        private string sicrediPosto = "";
        private string sicrediCodigoBeneficiario = "";

        private bool BuscaDadosBoletoSicredi(string codigoBoleto)
        {
            conn.desconectar();

            // Reaproveitando campos existentes no cadastro:
            // ClienteID      = x-api-key
            // ClienteSecret  = Codigo de Acesso
            // Agencia        = Cooperativa / Agencia Cedente
            // DigitoAgencia  = Posto ate 2 digitos
            // Conta          = CodigoBeneficiario
            string Consulta =
                "SELECT BB.ClienteID, BB.ClienteSecret, BB.Scope, BB.Banco, BB.Instrucao, BB.Mora, BB.Multa, " +
                "CB.Agencia AS SicrediCooperativa, CB.DigitoAgencia AS SicrediPosto, CB.Conta AS SicrediCodigoBeneficiario " +
                "FROM BoletoBancario AS BB " +
                "INNER JOIN ContaBancaria AS CB ON BB.CodConta = CB.Codigo " +
                "WHERE BB.Codigo = @Codigo";

            // Unlike BuscaDadosBoleto, this query does not read ArquivoCRT, ArquivoKEY or PathLog,
            // so those fields keep their earlier values.
            SqlCommand comando = new SqlCommand(Consulta, conn.conectar());
            AdicionarParametro(comando, "@Codigo", codigoBoleto);
            SqlDataReader leitor = comando.ExecuteReader();

            if (leitor.Read())
            {
                clienteID = leitor["ClienteID"].ToString();
                clienteSecret = leitor["ClienteSecret"].ToString();
                scope = leitor["Scope"].ToString();
                bancoEmitente = leitor["Banco"].ToString();
                instrucao = leitor["Instrucao"].ToString();
                mora = leitor["Mora"].ToString();
                multa = leitor["Multa"].ToString();

                sicrediCooperativa = leitor["SicrediCooperativa"].ToString();
                sicrediPosto = leitor["SicrediPosto"].ToString();
                sicrediCodigoBeneficiario = leitor["SicrediCodigoBeneficiario"].ToString();

                conn.desconectar();
                return true;
            }
            else
            {
                conn.desconectar();
                return false;
            }
        }

        /// <summary>
        /// Checks one title's Sicredi slip and reports settlement; errors come back in Situacao as
        /// "ERRO: " plus the message with Pago false.
        /// </summary>
        public RetornoPagamentoInter VerificarPagamentoBoletoSicrediTitulo(string codigoTitulo, int codigoEmpresa)
        {
            RetornoPagamentoInter retorno = new RetornoPagamentoInter();

            try
            {
                if (!BuscaDadosEmpresa(codigoEmpresa))
                    throw new Exception("Empresa nao encontrada.");

                string codigoBoleto = "";
                string nossoNumero = "";

                conn.desconectar();
                string sql = "SELECT ISNULL(CodBoletoBancario, '') AS CodBoletoBancario, ISNULL(NossoNumero, '') AS NossoNumero FROM ContaReceber WHERE Codigo = @Codigo";
                SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                AdicionarParametro(cmd, "@Codigo", codigoTitulo);
                SqlDataReader dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    codigoBoleto = dr["CodBoletoBancario"].ToString();
                    nossoNumero = dr["NossoNumero"].ToString();
                }

                conn.desconectar();

                if (string.IsNullOrWhiteSpace(codigoBoleto))
                    throw new Exception("Titulo nao possui boleto vinculado.");

                if (string.IsNullOrWhiteSpace(nossoNumero))
                    throw new Exception("Titulo nao possui Nosso Numero Sicredi.");

                // The title's own slip code selects which Sicredi credentials and cooperative are
                // used for the query.
                if (!BuscaDadosBoletoSicredi(codigoBoleto))
                    throw new Exception("Configuracao do boleto Sicredi nao encontrada.");

                ConsultaBoletoSicrediResponse consulta = ConsultarBoletoSicredi(nossoNumero);

                string situacao = "";
                if (consulta != null && !string.IsNullOrWhiteSpace(consulta.situacao))
                    situacao = consulta.situacao.ToUpper().Trim();

                retorno.Situacao = situacao;

                // Only the exact settled states listed in SituacaoLiquidadaSicredi count as paid;
                // everything else leaves Pago false and the value and date unset.
                if (SituacaoLiquidadaSicredi(situacao))
                {
                    retorno.Pago = true;

                    if (consulta.dadosLiquidacao != null && consulta.dadosLiquidacao.valor > 0)
                        retorno.ValorPago = consulta.dadosLiquidacao.valor;
                    else
                        retorno.ValorPago = consulta.valorNominal;

                    // Starts as today and is replaced by the parse of the settlement date or, when
                    // that is absent, of dataMovimento; today is kept only when neither field is
                    // present.
                    DateTime dataPagto = DateTime.Today;

                    if (consulta.dadosLiquidacao != null && !string.IsNullOrWhiteSpace(consulta.dadosLiquidacao.data))
                    {
                        DateTime.TryParse(consulta.dadosLiquidacao.data, out dataPagto);
                    }
                    else if (!string.IsNullOrWhiteSpace(consulta.dataMovimento))
                    {
                        DateTime.TryParse(consulta.dataMovimento, out dataPagto);
                    }

                    retorno.DataPagamento = dataPagto;
                }

                return retorno;
            }
            catch (Exception erro)
            {
                retorno.Pago = false;
                retorno.Situacao = "ERRO: " + erro.Message;
                return retorno;
            }
        }

        /// <summary>
        /// Prints the sale's first Sicredi title by asking the bank for its typeable line, instead
        /// of reading it from ContaReceber.
        /// </summary>
        public string ImprimirBoletoSicrediVenda(string codigoVendaC, int codigoEmpresa)
        {
            try
            {
                ForcarTls12();

                if (!BuscaDadosEmpresa(codigoEmpresa))
                    return "Empresa nao encontrada.";

                string codigoBoleto = "";
                string nossoNumero = "";

                conn.desconectar();

                // Usa o título CRD da venda para descobrir o boleto/Nosso Número Sicredi.
                string consulta =
                    "SELECT TOP 1 ISNULL(CodBoletoBancario, '') AS CodBoletoBancario, ISNULL(NossoNumero, '') AS NossoNumero " +
                    "FROM ContaReceber WHERE CodVendaC = @CodVendaC " +
                    "AND ISNULL(CodBoletoBancario, '') <> '' AND ISNULL(NossoNumero, '') <> '' ORDER BY Codigo";

                SqlCommand comando = new SqlCommand(consulta, conn.conectar());
                AdicionarParametro(comando, "@CodVendaC", codigoVendaC);
                SqlDataReader leitor = comando.ExecuteReader();

                if (leitor.Read())
                {
                    codigoBoleto = leitor["CodBoletoBancario"].ToString();
                    nossoNumero = leitor["NossoNumero"].ToString();
                }

                conn.desconectar();

                if (string.IsNullOrWhiteSpace(codigoBoleto))
                    return "Venda nao possui boleto vinculado.";

                if (string.IsNullOrWhiteSpace(nossoNumero))
                    return "Venda nao possui Nosso Numero do boleto Sicredi.";

                if (!BuscaDadosBoletoSicredi(codigoBoleto))
                    return "Configuracao de boleto Sicredi nao encontrada.";

                if (bancoEmitente != "cobSicred")
                    return "Este metodo imprime somente boletos Sicredi.";

                // Consulta o boleto pelo nosso número para obter a linha digitável.
                ConsultaBoletoSicrediResponse retorno = ConsultarBoletoSicredi(nossoNumero);

                if (retorno == null || string.IsNullOrWhiteSpace(retorno.linhaDigitavel))
                    return "Sicredi nao retornou a linha digitavel para gerar o PDF.";

                string caminhoPdf = BaixarPdfBoletoSicredi(retorno.linhaDigitavel, @"C:\ObvaNo\", nomeCliente);
                System.Diagnostics.Process.Start(caminhoPdf);

                return "OK";
            }
            catch (Exception erro)
            {
                return erro.Message;
            }
        }

        /// <summary>
        /// Same lookup as ImprimirBoletoSicrediVenda, but loads the client first so the file is
        /// named after them, and returns the path instead of opening it.
        /// </summary>
        public string GerarPdfBoletoSicrediVenda(string codigoVendaC, int codigoEmpresa)
        {
            try
            {
                ForcarTls12();

                if (!BuscaDadosEmpresa(codigoEmpresa))
                    return "Empresa nao encontrada.";

                BuscaDadosCliente(codigoVendaC, "");

                string codigoBoleto = "";
                string nossoNumero = "";

                conn.desconectar();

                string consulta =
                    "SELECT TOP 1 ISNULL(CodBoletoBancario, '') AS CodBoletoBancario, ISNULL(NossoNumero, '') AS NossoNumero " +
                    "FROM ContaReceber WHERE CodVendaC = @CodVendaC " +
                    "AND ISNULL(CodBoletoBancario, '') <> '' AND ISNULL(NossoNumero, '') <> '' ORDER BY Codigo";

                SqlCommand comando = new SqlCommand(consulta, conn.conectar());
                AdicionarParametro(comando, "@CodVendaC", codigoVendaC);
                SqlDataReader leitor = comando.ExecuteReader();

                if (leitor.Read())
                {
                    codigoBoleto = leitor["CodBoletoBancario"].ToString();
                    nossoNumero = leitor["NossoNumero"].ToString();
                }

                conn.desconectar();

                if (string.IsNullOrWhiteSpace(codigoBoleto))
                    return "Venda nao possui boleto vinculado.";

                if (string.IsNullOrWhiteSpace(nossoNumero))
                    return "Venda nao possui Nosso Numero do boleto Sicredi.";

                if (!BuscaDadosBoletoSicredi(codigoBoleto))
                    return "Configuracao de boleto Sicredi nao encontrada.";

                if (bancoEmitente != "cobSicred")
                    return "Este metodo gera PDF somente de boleto Sicredi.";

                ConsultaBoletoSicrediResponse retorno = ConsultarBoletoSicredi(nossoNumero);

                if (retorno == null || string.IsNullOrWhiteSpace(retorno.linhaDigitavel))
                    return "Sicredi nao retornou a linha digitavel para gerar o PDF.";

                string caminhoPdf = BaixarPdfBoletoSicredi(retorno.linhaDigitavel, @"C:\ObvaNo\", nomeCliente);
                return caminhoPdf;
            }
            catch (Exception erro)
            {
                return erro.Message;
            }
        }

        /// <summary>
        /// Queries one Sicredi slip by beneficiary code and Nosso Número digits, with the same
        /// header set as emission.
        /// </summary>
        private ConsultaBoletoSicrediResponse ConsultarBoletoSicredi(string nossoNumero)
        {
            string token = ObterTokenSicredi();

            // Both query values are escaped; the Nosso Número is reduced to digits first.
            string url =
                UrlConsultarSicredi +
                "?codigoBeneficiario=" + Uri.EscapeDataString(CodigoBeneficiarioSicredi()) +
                "&nossoNumero=" + Uri.EscapeDataString(SomenteNumeros(nossoNumero));

            using (HttpClient client = new HttpClient())
            {
                client.DefaultRequestHeaders.TryAddWithoutValidation("x-api-key", ApiKeySicredi());
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
                client.DefaultRequestHeaders.TryAddWithoutValidation("cooperativa", CooperativaSicredi());
                client.DefaultRequestHeaders.TryAddWithoutValidation("posto", PostoSicredi());
                client.DefaultRequestHeaders.TryAddWithoutValidation("Content-Type", "application/json");

                var response = client.GetAsync(url).GetAwaiter().GetResult();
                string retorno = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();

                if (!response.IsSuccessStatusCode)
                    throw new Exception("Erro ao consultar boleto Sicredi:\n" + retorno);

                ConsultaBoletoSicrediResponse resultado = JsonConvert.DeserializeObject<ConsultaBoletoSicrediResponse>(retorno);

                if (resultado == null)
                    resultado = new ConsultaBoletoSicrediResponse();

                return resultado;
            }
        }

        /// <summary>
        /// Exact match after upper-casing and trimming, e.g. " liquidado pix " counts as paid while
        /// "LIQUIDADO PARCIAL" does not.
        /// </summary>
        private static bool SituacaoLiquidadaSicredi(string situacao)
        {
            if (string.IsNullOrWhiteSpace(situacao))
                return false;

            situacao = situacao.ToUpper().Trim();

            return situacao == "LIQUIDADO" ||
                   situacao == "LIQUIDADO CARTORIO" ||
                   situacao == "LIQUIDADO REDE" ||
                   situacao == "LIQUIDADO COMPE" ||
                   situacao == "LIQUIDADO PIX" ||
                   situacao == "LIQUIDADO CHEQUE";
        }

        /// <summary>
        /// Checks one title's Inter charge; RECEBIDO, PAGO and LIQUIDADO count as paid, and errors
        /// come back in Situacao with Pago false.
        /// </summary>
        public RetornoPagamentoInter VerificarPagamentoBoletoTitulo(string codigoTitulo, int codigoEmpresa)
        {
            RetornoPagamentoInter retorno = new RetornoPagamentoInter();

            try
            {
                if (!BuscaDadosEmpresa(codigoEmpresa))
                    throw new Exception("Empresa não encontrada.");

                string codigoBoleto = "";
                string codigoSolicitacao = "";

                conn.desconectar();

                string sql = "SELECT ISNULL(CodBoletoBancario, '') AS CodBoletoBancario, ISNULL(NossoNumero, '') AS NossoNumero " +
                             "FROM ContaReceber WHERE Codigo = @Codigo";

                SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                AdicionarParametro(cmd, "@Codigo", codigoTitulo);
                SqlDataReader dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    codigoBoleto = dr["CodBoletoBancario"].ToString();
                    codigoSolicitacao = dr["NossoNumero"].ToString();
                }

                conn.desconectar();

                if (string.IsNullOrWhiteSpace(codigoBoleto))
                    throw new Exception("Título não possui boleto vinculado.");

                if (string.IsNullOrWhiteSpace(codigoSolicitacao))
                    throw new Exception("Título não possui código de solicitação do Inter.");

                // There is no bancoEmitente check here, so whatever configuration the title
                // carries is used for an Inter query.
                if (!BuscaDadosBoleto(codigoBoleto))
                    throw new Exception("Configuração do boleto não encontrada.");

                ConsultaCobrancaInterResponse cobranca = ConsultarCobrancaInter(codigoSolicitacao);

                string situacao = "";

                if (cobranca != null && cobranca.cobranca != null && !string.IsNullOrWhiteSpace(cobranca.cobranca.situacao))
                {
                    situacao = cobranca.cobranca.situacao.ToUpper();
                }

                retorno.Situacao = situacao;

                // Situação PAGO significa que aquele boleto já foi liquidado/recebido.
                // RECEBIDO pode aparecer em outros cenários, então aceito os dois.
                if (situacao == "RECEBIDO" || situacao == "PAGO" || situacao == "LIQUIDADO")
                {
                    retorno.Pago = true;

                    // valorTotalRecebido is preferred when above zero, otherwise the nominal
                    // value.
                    retorno.ValorPago = cobranca.cobranca.valorTotalRecebido > 0
                        ? cobranca.cobranca.valorTotalRecebido
                        : cobranca.cobranca.valorNominal;

                    // Today is kept only when dataSituacao is blank; otherwise the TryParse result
                    // replaces it.
                    DateTime dataPagto = DateTime.Today;

                    if (!string.IsNullOrWhiteSpace(cobranca.cobranca.dataSituacao))
                    {
                        DateTime.TryParse(cobranca.cobranca.dataSituacao, out dataPagto);
                    }

                    retorno.DataPagamento = dataPagto;
                }

                return retorno;
            }
            catch (Exception erro)
            {
                retorno.Pago = false;
                retorno.Situacao = "ERRO: " + erro.Message;
                return retorno;
            }
        }

        /// <summary>
        /// Queries an Inter charge by codigoSolicitacao; a non-success answer throws with the raw
        /// body only.
        /// </summary>
        private ConsultaCobrancaInterResponse ConsultarCobrancaInter(string codigoSolicitacao)
        {
            GarantirPFX();

            string token = ObterToken();

            using (HttpClient client = CriarHttpClient())
            {
                client.DefaultRequestHeaders.Authorization =
                    new AuthenticationHeaderValue("Bearer", token);

                string url = string.Format(UrlConsultarCobrancaInter, codigoSolicitacao);

                var response = client.GetAsync(url).GetAwaiter().GetResult();
                string retorno = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();

                if (!response.IsSuccessStatusCode)
                    throw new Exception(retorno);

                ConsultaCobrancaInterResponse resultado =
                    JsonConvert.DeserializeObject<ConsultaCobrancaInterResponse>(retorno);

                if (resultado == null)
                    resultado = new ConsultaCobrancaInterResponse();

                resultado.JsonRetornoOriginal = retorno;

                return resultado;
            }
        }

        /// <summary>
        /// Checks one title's Mercado Pago payment; only status approved counts as paid, and errors
        /// come back in Situacao with Pago false.
        /// </summary>
        public RetornoPagamentoInter VerificarPagamentoBoletoMercadoPagoTitulo(string codigoTitulo, int codigoEmpresa)
        {
            RetornoPagamentoInter retorno = new RetornoPagamentoInter();

            try
            {
                if (!BuscaDadosEmpresa(codigoEmpresa))
                    throw new Exception("Empresa não encontrada.");

                string codigoBoleto = "";
                string idPagamento = "";

                conn.desconectar();

                string sql = "SELECT ISNULL(CodBoletoBancario, '') AS CodBoletoBancario, ISNULL(NossoNumero, '') AS NossoNumero " +
                             "FROM ContaReceber WHERE Codigo = @Codigo";

                SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                AdicionarParametro(cmd, "@Codigo", codigoTitulo);
                SqlDataReader dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    codigoBoleto = dr["CodBoletoBancario"].ToString();
                    idPagamento = dr["NossoNumero"].ToString();
                }

                conn.desconectar();

                if (string.IsNullOrWhiteSpace(codigoBoleto))
                    throw new Exception("Título não possui boleto vinculado.");

                if (string.IsNullOrWhiteSpace(idPagamento))
                    throw new Exception("Título não possui ID do pagamento Mercado Pago.");

                if (!BuscaDadosBoleto(codigoBoleto))
                    throw new Exception("Configuração do boleto não encontrada.");

                // Rejects titles whose configuration is not the Mercado Pago one before calling
                // the API.
                if (bancoEmitente != "cobBancoSafra")
                    throw new Exception("Título não pertence a boleto Mercado Pago.");

                EmitirBoletoMercadoPagoResponse pagamento = ConsultarPagamentoMercadoPago(idPagamento);

                string status = "";

                if (pagamento != null && !string.IsNullOrWhiteSpace(pagamento.status))
                    status = pagamento.status.ToLower();

                retorno.Situacao = status;

                // Status que indicam pagamento confirmado no Mercado Pago.
                if (status == "approved")
                {
                    retorno.Pago = true;

                    // total_paid_amount is preferred when above zero, otherwise
                    // transaction_amount.
                    if (pagamento.transaction_details != null && pagamento.transaction_details.total_paid_amount > 0)
                    {
                        retorno.ValorPago = pagamento.transaction_details.total_paid_amount;
                    }
                    else
                    {
                        retorno.ValorPago = pagamento.transaction_amount;
                    }

                    // Approval date first, then creation date; today stays only when both are
                    // blank.
                    DateTime dataPagto = DateTime.Today;

                    if (!string.IsNullOrWhiteSpace(pagamento.date_approved))
                        DateTime.TryParse(pagamento.date_approved, out dataPagto);
                    else if (!string.IsNullOrWhiteSpace(pagamento.date_created))
                        DateTime.TryParse(pagamento.date_created, out dataPagto);

                    retorno.DataPagamento = dataPagto;
                }

                return retorno;
            }
            catch (Exception erro)
            {
                retorno.Pago = false;
                retorno.Situacao = "ERRO: " + erro.Message;
                return retorno;
            }
        }



    }
}
