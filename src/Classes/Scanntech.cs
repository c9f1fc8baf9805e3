/*
 * Builds sale, cancellation and daily-closing payloads from local SQL Server tables and exchanges
 * them with a remote retail API over HTTP with basic authentication. The criar* builders read one
 * header row, then call criaDescricao, an item reader and a payment reader; each helper runs its
 * own query on the shared conn field, bracketed by desconectar calls. The resulting VendaJson
 * objects are the list type that enviaLoteVendasScanntech serializes. enviaFechamento totals a
 * terminal's sent sales and cancellations for a day and posts them, or marks the local closing row
 * as sent when there are none. Every HTTP call goes through ExecutarRequisicao and
 * InterpretarResposta, which report failures through LogIntegracao.
 */
using RestSharp;
using System;
using System.Data.SqlClient;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;
namespace Principal.Classes
{
    public class Scanntech
    {
        /// <summary>
        /// Holds the anonymous closing body last built by enviaFechamento; it is overwritten on
        /// each call that finds sent sales.
        /// </summary>
        private object body;

        /// <summary>
        /// Single sink for every error message this class produces. All raises use ?.Invoke, so
        /// with no subscriber the errors are dropped silently.
        /// </summary>
        public event Action<string> LogIntegracao;

        /// <summary>
        /// Shared by every query method. Each helper calls desconectar before building its command,
        /// so calls on one instance must not overlap.
        /// </summary>
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();
        /// <summary>
        /// Adds the Accept header and runs the request synchronously, then delegates the whole
        /// judgement of the response to InterpretarResposta. Only exceptions thrown by this setup
        /// or by Execute itself reach the catch. url + request.Resource is used solely to label the
        /// log line.
        /// </summary>
        private GenericResult<T> ExecutarRequisicao<T>(
      RestClient client,
      RestRequest request,
      string url,
      bool permiteVazio = false)
        {
            try
            {
                request.AddHeader("Accept", "application/json");

                var resposta = client.Execute(request);

                return InterpretarResposta<T>(
                    resposta,
                    url + request.Resource,
                    permiteVazio);
            }
            catch (Exception ex)
            {
                LogIntegracao?.Invoke(
                    $"ERRO SCANNTECH | Recurso: {url + request.Resource} | " +
                    $"Falha ao executar requisicao: {ex.Message}");

                // A StatusCode of 0 marks a failure with no HTTP exchange, the same value
                // InterpretarResposta uses for a null response.
                return new GenericResult<T>
                {
                    Success = false,
                    StatusCode = 0
                };
            }
        }
        /// <summary>
        /// Checks run in a fixed order, and the first failing check decides the logged reason.
        /// Transport error or any status other than 200 comes first, so a 201 or 204 also fails.
        /// Then an empty body is checked, then a body not starting with { or [, then
        /// deserialization. Only a successful parse or an allowed empty body returns Success true.
        /// Every other path falls through to the single log line at the end.
        /// </summary>
        private GenericResult<T> InterpretarResposta<T>(
      RestResponse resposta,
      string recurso,
      bool permiteVazio = false)
        {
            var retorno = new GenericResult<T>();

            if (resposta == null)
            {
                retorno.Success = false;
                retorno.StatusCode = 0;

                LogIntegracao?.Invoke(
                    $"ERRO SCANNTECH | Recurso: {recurso} | Nenhuma resposta recebida.");

                return retorno;
            }

            // StatusCode and the raw, untrimmed Content are stored before any check, so callers
            // can inspect them even when Success ends false.
            retorno.StatusCode = resposta.StatusCode;
            retorno.Json = resposta.Content;
            retorno.Success = false;

            string conteudo = (resposta.Content ?? string.Empty)
                .Trim()
                .TrimStart('\uFEFF')
                .Trim();

            string motivoFalha = null;

            if (resposta.StatusCode != HttpStatusCode.OK ||
                resposta.ErrorException != null)
            {
                motivoFalha =
                    $"Falha HTTP ou de comunicacao: {resposta.ErrorMessage}";
            }
            else if (conteudo.Length == 0)
            {
                // With permiteVazio, an empty 200 body is a success whose Result stays at its
                // default; enviaFechamento relies on this.
                if (permiteVazio)
                {
                    retorno.Success = true;
                    return retorno;
                }

                motivoFalha = "Resposta vazia; era esperado JSON.";
            }
            else if (!conteudo.StartsWith("{") &&
                     !conteudo.StartsWith("["))
            {
                motivoFalha =
                    "Resposta nao e um objeto/array JSON " +
                    "(possivel HTML do servidor ou proxy).";
            }
            else
            {
                try
                {
                    // Newtonsoft exceptions are caught below as JsonException. Any other exception
                    // type would propagate to ExecutarRequisicao's catch.
                    retorno.Result = JsonConvert.DeserializeObject<T>(conteudo);

                    // A null Result is not treated as success, even though the body parsed.
                    if (retorno.Result != null)
                    {
                        retorno.Success = true;
                        return retorno;
                    }

                    motivoFalha = "JSON sem resultado valido.";
                }
                catch (JsonException ex)
                {
                    motivoFalha = "JSON invalido ou incompativel: " + ex.Message;
                }
            }

            // Bodies longer than 1000 characters are cut to their first 1000 plus "...". Line
            // breaks are replaced with spaces so each failure stays on one log line.
            string conteudoLog = conteudo.Length > 1000
                ? conteudo.Substring(0, 1000) + "..."
                : conteudo;

            LogIntegracao?.Invoke(
                $"ERRO SCANNTECH | Recurso: {recurso} | " +
                $"HTTP: {(int)resposta.StatusCode} {resposta.StatusCode} | " +
                $"Content-Type: {resposta.ContentType} | " +
                $"{motivoFalha} | Resposta: " +
                conteudoLog.Replace("\r", " ").Replace("\n", " "));

            return retorno;
        }
        /// <summary>
        /// Produces the HTTP Basic header value from "user:password" encoded as UTF-8 and then
        /// Base64. For user "a" and password "b", "a:b" becomes "YTpi" and the result is "Basic
        /// YTpi". On any exception it returns the literal "Erro", which Requisita checks as a
        /// sentinel.
        /// </summary>
        public string Converte_Base_64(string Usuario, string Senha)
        {
            try
            {
                string usuario_Senha = Usuario + ":" + Senha;
                byte[] bt = Encoding.UTF8.GetBytes(usuario_Senha);
                String credenciais = Convert.ToBase64String(bt);

                return "Basic " + credenciais;
            }
            catch (Exception Erro)
            {
                return "Erro";
            }
        }

        /// <summary>
        /// Builds a raw HttpWebRequest with JSON content and accept types, the given HTTP method
        /// and a Basic Authorization header. No body is written here. The method returns null when
        /// the credential step yields the "Erro" sentinel or when creating the request throws, for
        /// example on a malformed Caminho.
        /// </summary>
        public HttpWebRequest Requisita(string Usuario,
                                        string Senha,
                                        string Caminho,
                                        string Operacao)
        {
            HttpWebRequest Requisicao = null;

            try
            {
                string Credenciais = Converte_Base_64(Usuario, Senha);

                if (Credenciais != "Erro")
                {
                    Requisicao = (HttpWebRequest)WebRequest.Create(Caminho);

                    Requisicao.ContentType = "application/json";
                    Requisicao.Accept = "application/json";
                    Requisicao.Method = Operacao;

                    Requisicao.Headers.Add("Authorization", Credenciais);

                    return Requisicao;
                }

                return null;
            }
            catch (Exception Erro_Conver)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the UTF-8 bytes of J. A null J makes GetBytes throw, which the catch turns into
        /// a null return.
        /// </summary>
        public byte[] Encoda(string J)
        {
            try
            {
                UTF8Encoding Ecoda_UTF = new UTF8Encoding();
                byte[] utf = Ecoda_UTF.GetBytes(J);
                return utf;
            }
            catch (Exception Erro)
            {
                return null;
            }
        }

        /// <summary>
        /// Maps one VendaC row to a sale movement. If several rows match, the loop keeps the last
        /// one. If none match, the totals stay 0 and the time is the current moment, yet the object
        /// is still built.
        /// </summary>
        public VendaJson criarVendas(string codigoVendaC)
        {
            conn.desconectar();

            double valorVenda = 0;
            double valorDesconto = 0;
            double TotalVenda = 0;
            DateTime horaVenda = DateTime.Now;

            string SQl = "select Codigo, DataHora, SubTotal, isnull(Desconto,0) Desconto, TotalVenda from VendaC where Codigo = @Codigo";
            SqlCommand Cmd = new SqlCommand(SQl, conn.conectar());
            Cmd.Parameters.AddWithValue("@Codigo", codigoVendaC ?? string.Empty);
            conn.conectar();
            // The reader is not closed explicitly; the next step is the desconectar call on the
            // shared connection.
            SqlDataReader Dt = Cmd.ExecuteReader();

            if (Dt.HasRows)
            {
                while (Dt.Read())
                {
                    // Values go through ToString and then Parse under the current culture. The
                    // round trip is consistent only while both steps use the same culture.
                    valorVenda = double.Parse(Dt["SubTotal"].ToString());
                    valorDesconto = double.Parse(Dt["Desconto"].ToString());
                    TotalVenda = double.Parse(Dt["TotalVenda"].ToString());
                    horaVenda = DateTime.Parse(Dt["DataHora"].ToString());
                }
            }


            conn.desconectar();

            // The time is reparsed as a DateTimeOffset, which carries the local zone offset. "zzz"
            // gives a value such as "-03:00", and removing the colon gives "-0300", so fecha reads
            // like "yyyy-MM-ddTHH:mm:ss.fff-0300".
            string dataFormatada = DateTimeOffset.Parse(horaVenda.ToString()).ToString("yyyy-MM-ddTHH:mm:ss.fff");
            string HoraZone = DateTimeOffset.Parse(horaVenda.ToString()).ToString("zzz").Replace(":", "");


            // The three helper calls below run in order after the header connection is released.
            // Each helper opens its own query, and pagamentos receives TotalVenda so its
            // installments can be reconciled to it.
            VendaJson venda = new VendaJson
            {
                fecha = dataFormatada + HoraZone,
                numero = codigoVendaC,
                descuentoTotal = valorDesconto,
                recargoTotal = 0.00,
                codigoMoneda = "986",
                cotizacion = 1.0,
                total = TotalVenda,
                cancelacion = false,
                codigoCanalVenta = 1,
                descripcionCanalVenta = criaDescricao(codigoVendaC),
                detalles = itens(codigoVendaC),
                pagos = pagamentos(codigoVendaC, TotalVenda)
            };

            return venda;
        }
        /// <summary>
        /// Builds a cancellation movement. Only cancellations flagged as previously sent and dated
        /// within three months of the SQL Server clock qualify. The number is the sale code
        /// prefixed with "-", and cancelacion is true.
        /// </summary>
        public VendaJson criarCancelamentoVendas(string codigoVendaC)
        {
            conn.desconectar();

            double valorVenda = 0;
            double valorDesconto = 0;
            double TotalVenda = 0;
            DateTime horaVenda = DateTime.Now;

            // The three-month window is evaluated by GETDATE() on the database server, not by this
            // machine's clock.
            string SQl = "select Codigo, DataHora, SubTotal, isnull(Desconto,0) Desconto, TotalVenda from VendaCancelamentoC where  VendaEnviadaScanntechAnteriormente = 'S' and CodVendaC = @CodVendaC and DataHora >= DATEADD(MONTH, -3, GETDATE())";
            SqlCommand Cmd = new SqlCommand(SQl, conn.conectar());
            Cmd.Parameters.AddWithValue("@CodVendaC", codigoVendaC ?? string.Empty);
            conn.conectar();
            SqlDataReader Dt = Cmd.ExecuteReader();

            if (Dt.HasRows)
            {
                while (Dt.Read())
                {
                    valorVenda = double.Parse(Dt["SubTotal"].ToString());
                    valorDesconto = double.Parse(Dt["Desconto"].ToString());
                    TotalVenda = double.Parse(Dt["TotalVenda"].ToString());
                    horaVenda = DateTime.Parse(Dt["DataHora"].ToString());
                }
            }


            conn.desconectar();

            string dataFormatada = DateTimeOffset.Parse(horaVenda.ToString()).ToString("yyyy-MM-ddTHH:mm:ss.fff");
            string HoraZone = DateTimeOffset.Parse(horaVenda.ToString()).ToString("zzz").Replace(":", "");


            VendaJson venda = new VendaJson
            {
                fecha = dataFormatada + HoraZone,
                numero = "-" + codigoVendaC,
                descuentoTotal = valorDesconto,
                recargoTotal = 0.00,
                codigoMoneda = "986",
                cotizacion = 1.0,
                total = TotalVenda,
                cancelacion = true,
                codigoCanalVenta = 1,
                descripcionCanalVenta = criaDescricao(codigoVendaC),
                detalles = itensCancelamento(codigoVendaC),
                pagos = pagamentosCancelamentos(codigoVendaC, TotalVenda)
            };

            return venda;
        }
        /// <summary>
        /// Uses the same cancellation tables as criarCancelamentoVendas, but without the sent flag
        /// or age filter. numero is the plain sale code and cancelacion is false.
        /// </summary>
        public VendaJson criarReenvioCancelamentoVendas(string codigoVendaC)
        {
            conn.desconectar();

            double valorVenda = 0;
            double valorDesconto = 0;
            double TotalVenda = 0;
            DateTime horaVenda = DateTime.Now;

            string SQl = "select Codigo, DataHora, SubTotal, isnull(Desconto,0) Desconto, TotalVenda from VendaCancelamentoC where CodVendaC = @CodVendaC";
            SqlCommand Cmd = new SqlCommand(SQl, conn.conectar());
            Cmd.Parameters.AddWithValue("@CodVendaC", codigoVendaC ?? string.Empty);
            conn.conectar();
            SqlDataReader Dt = Cmd.ExecuteReader();

            if (Dt.HasRows)
            {
                while (Dt.Read())
                {
                    valorVenda = double.Parse(Dt["SubTotal"].ToString());
                    valorDesconto = double.Parse(Dt["Desconto"].ToString());
                    TotalVenda = double.Parse(Dt["TotalVenda"].ToString());
                    horaVenda = DateTime.Parse(Dt["DataHora"].ToString());
                }
            }


            conn.desconectar();

            string dataFormatada = DateTimeOffset.Parse(horaVenda.ToString()).ToString("yyyy-MM-ddTHH:mm:ss.fff");
            string HoraZone = DateTimeOffset.Parse(horaVenda.ToString()).ToString("zzz").Replace(":", "");


            VendaJson venda = new VendaJson
            {
                fecha = dataFormatada + HoraZone,
                numero = codigoVendaC,
                descuentoTotal = valorDesconto,
                recargoTotal = 0.00,
                codigoMoneda = "986",
                cotizacion = 1.0,
                total = TotalVenda,
                cancelacion = false,
                codigoCanalVenta = 1,
                descripcionCanalVenta = criaDescricao(codigoVendaC),
                detalles = itensCancelamento(codigoVendaC),
                pagos = pagamentosCancelamentos(codigoVendaC, TotalVenda)
            };

            return venda;
        }

        /// <summary>
        /// Returns one Pago per ContaReceber row of the sale. The type code comes from a fixed
        /// mapping, and unknown types become 0. Each amount is Valor minus Troco, rounded to two
        /// places. Afterwards, any gap between the rounded sale total and the sum goes to the last
        /// installment. An empty result set returns an empty list without adjustment.
        /// </summary>
        private List<Pago> pagamentos(string codigoVendaC, double totalVenda)
        {
            var listaPagamentos = new List<Pago>();

            conn.desconectar();

            string sql = @"
        select 
            TipoPagamento, 
            Valor, 
            DebitoCredito, 
            isnull(Troco, 0) as Troco 
        from ContaReceber 
        where CodVendaC = @CodVendaC";

            SqlCommand cmd = new SqlCommand(sql, conn.conectar());
            cmd.Parameters.AddWithValue("@CodVendaC", codigoVendaC);

            SqlDataReader dr = cmd.ExecuteReader();


            // decimal.Round defaults to banker's rounding, so a value such as 2.345 becomes 2.34
            // and 2.355 becomes 2.36.
            decimal totalVendaDecimal = Math.Round(Convert.ToDecimal(totalVenda), 2);
            decimal somaParcelas = 0;

            while (dr.Read())
            {
                string tipoPagamento = dr["TipoPagamento"].ToString();
                string debitoCredito = dr["DebitoCredito"].ToString();

                int codigoTipoPagoScanntech = 0;

                if (tipoPagamento == "DIN") codigoTipoPagoScanntech = 9;
                else if (tipoPagamento == "CHV" || tipoPagamento == "CHP") codigoTipoPagoScanntech = 11;
                else if (tipoPagamento == "CRC") codigoTipoPagoScanntech = (debitoCredito == "D") ? 13 : 10;
                else if (tipoPagamento == "CRD") codigoTipoPagoScanntech = 12;
                else if (tipoPagamento == "PIX") codigoTipoPagoScanntech = 9;
                else if (tipoPagamento == "TKT") codigoTipoPagoScanntech = 12;

                decimal valorBruto = Convert.ToDecimal(dr["Valor"]);
                decimal troco = Convert.ToDecimal(dr["Troco"]);


                // Change given back is subtracted so the amount reflects what stayed in the till.
                // For example, Valor 60.00 with Troco 10.00 gives 50.00.
                decimal valorNoCaixa = Math.Round(valorBruto - troco, 2);
                somaParcelas += valorNoCaixa;

                listaPagamentos.Add(new Pago
                {
                    codigoTipoPago = codigoTipoPagoScanntech,
                    codigoMoneda = "986",
                    importe = Convert.ToDouble(valorNoCaixa),
                    cotizacion = 1
                });
            }

            dr.Close();
            conn.desconectar();


            if (listaPagamentos.Count > 0)
            {
                // Worked case: total 100.00, installments 50.00 and 49.99, sum 99.99, diferenca
                // 0.01, so the last installment becomes 50.00. A negative difference lowers the
                // last installment in the same way.
                decimal diferenca = totalVendaDecimal - Math.Round(somaParcelas, 2);

                if (diferenca != 0)
                {


                    int ultimaPosicao = listaPagamentos.Count - 1;
                    decimal valorUltimaParcela = Convert.ToDecimal(listaPagamentos[ultimaPosicao].importe);
                    decimal novoValorAjustado = Math.Round(valorUltimaParcela + diferenca, 2);

                    listaPagamentos[ultimaPosicao].importe = Convert.ToDouble(novoValorAjustado);
                }
            }

            return listaPagamentos;
        }

        /// <summary>
        /// Starts from "VENDA NA LOJA" and appends one " - NAME " segment per ContaReceber row, so
        /// split payments stack. For example, cash plus a credit card gives "VENDA NA LOJA -
        /// DINHEIRO  - CARTÃO DE CRÉDITO ", with a double space between segments. Unknown types add
        /// nothing. All three builders use this method, so cancellations also read the original
        /// ContaReceber rows.
        /// </summary>
        private string criaDescricao(string codigoVendaC)
        {
            string descricao = "VENDA NA LOJA";

            List<Pago> listaPagamentos = new List<Pago>();

            conn.desconectar();

            string tipoPagamento = "";
            string debitoCredito = "";

            string SQl = "select TipoPagamento, Valor, DebitoCredito from ContaReceber where CodVendaC = @CodVendaC";
            SqlCommand Cmd = new SqlCommand(SQl, conn.conectar());
            Cmd.Parameters.AddWithValue("@CodVendaC", codigoVendaC ?? string.Empty);
            conn.conectar();
            SqlDataReader Dt = Cmd.ExecuteReader();

            if (Dt.HasRows)
            {
                while (Dt.Read())
                {

                    debitoCredito = Dt["DebitoCredito"].ToString();
                    tipoPagamento = Dt["TipoPagamento"].ToString();

                    if (tipoPagamento == "DIN")
                        descricao = descricao + " - DINHEIRO ";
                    else if (tipoPagamento == "CHV")
                    {
                        descricao = descricao + " - CHEQUE A VISTA ";
                    }
                    else if (tipoPagamento == "CHP")
                    {
                        descricao = descricao + " - CHEQUE A PRAZO ";
                    }
                    else if (tipoPagamento == "CRC")
                    {
                        // As in pagamentos, only "D" selects debit; every other value, including
                        // null read as "", is described as credit.
                        if (debitoCredito == "D")
                            descricao = descricao + " - CARTÃO DE DÉBITO ";
                        else
                            descricao = descricao + " - CARTÃO DE CRÉDITO "; ;
                    }
                    else if (tipoPagamento == "CRD")
                    {
                        descricao = descricao + " - CREDIÁRIO ";
                    }
                    else if (tipoPagamento == "PIX")
                    {
                        descricao = descricao + " - PIX ";
                    }
                    else if (tipoPagamento == "TKT")
                    {
                        descricao = descricao + " - TICKET ";
                    }

                }
            }

            conn.desconectar();

            return descricao;

        }

        /// <summary>
        /// Mirrors pagamentos on ContaReceberCancelamento. There is no change column here, so each
        /// amount is Valor rounded to two places, and the same last-installment reconciliation
        /// against valorVenda is applied.
        /// </summary>
        private List<Pago> pagamentosCancelamentos(string codigoVendaC, double valorVenda)
        {
            var listaPagamentos = new List<Pago>();
            conn.desconectar();

            string sql = @"
        select 
            TipoPagamento,
            Valor,
            isnull(DebitoCredito, 'C') DebitoCredito
        from ContaReceberCancelamento
        where CodVendaC = @CodVendaC";

            SqlCommand cmd = new SqlCommand(sql, conn.conectar());
            cmd.Parameters.AddWithValue("@CodVendaC", codigoVendaC);
            SqlDataReader dr = cmd.ExecuteReader();

            decimal valorVendaDecimal = Math.Round(Convert.ToDecimal(valorVenda), 2);
            decimal somaParcelas = 0;

            while (dr.Read())
            {
                string tipoPagamento = dr["TipoPagamento"].ToString();
                string debitoCredito = dr["DebitoCredito"].ToString();

                int codigoTipoPagoScanntech = 0;

                if (tipoPagamento == "DIN") codigoTipoPagoScanntech = 9;
                else if (tipoPagamento == "CHV" || tipoPagamento == "CHP") codigoTipoPagoScanntech = 11;
                else if (tipoPagamento == "CRC") codigoTipoPagoScanntech = (debitoCredito == "D") ? 13 : 10;
                else if (tipoPagamento == "CRD") codigoTipoPagoScanntech = 12;
                else if (tipoPagamento == "PIX") codigoTipoPagoScanntech = 9;
                else if (tipoPagamento == "TKT") codigoTipoPagoScanntech = 12;

                decimal valorNumerico = Convert.ToDecimal(dr["Valor"]);


                decimal valorArredondado = Math.Round(valorNumerico, 2);
                somaParcelas += valorArredondado;

                listaPagamentos.Add(new Pago
                {
                    codigoTipoPago = codigoTipoPagoScanntech,
                    codigoMoneda = "986",
                    importe = Convert.ToDouble(valorArredondado),
                    cotizacion = 1
                });
            }

            dr.Close();
            conn.desconectar();


            if (listaPagamentos.Count > 0)
            {
                decimal diferenca = valorVendaDecimal - Math.Round(somaParcelas, 2);
                if (diferenca != 0)
                {
                    int ultimaPosicao = listaPagamentos.Count - 1;
                    decimal valorUltimaParcela = Convert.ToDecimal(listaPagamentos[ultimaPosicao].importe);
                    decimal novoValorAjustado = Math.Round(valorUltimaParcela + diferenca, 2);
                    listaPagamentos[ultimaPosicao].importe = Convert.ToDouble(novoValorAjustado);
                }
            }
            return listaPagamentos;
        }

        /// <summary>
        /// Returns one Detalle per VendaD line of the sale, in the order returned by the query. An
        /// empty result set yields an empty list.
        /// </summary>
        private List<Detalle> itens(string codigoVendaC)
        {
            List<Detalle> detalhesLis = new List<Detalle>();

            conn.desconectar();

            string codigoProduto = "";
            string codigoBarras = "";
            string nomeProduto = "";
            double quantidade = 0;
            double preacoVenda = 0;
            double totalVenda = 0;
            double descontoTotal = 0;

            string SQl = "select d.CodProduto, isnull(d.CodigoBarras, '') CodigoBarras, NomeProduto, Quantidade, PrecoVenda, PrecoTotal, isnull(DescontoTotal,0) DescontoTotal from VendaD d where CodigoVendaC =  @CodigoVendaC";
            SqlCommand Cmd = new SqlCommand(SQl, conn.conectar());
            Cmd.Parameters.AddWithValue("@CodigoVendaC", codigoVendaC ?? string.Empty);
            conn.conectar();
            SqlDataReader Dt = Cmd.ExecuteReader();
            if (Dt.HasRows)
            {
                while (Dt.Read())
                {
                    codigoProduto = Dt["CodProduto"].ToString();
                    codigoBarras = Dt["CodigoBarras"].ToString();
                    // A missing barcode falls back to the product code so codigoBarras is never
                    // empty for sales. itensCancelamento has no such fallback.
                    if (codigoBarras == "")
                        codigoBarras = codigoProduto;
                    nomeProduto = Dt["NomeProduto"].ToString();
                    quantidade = double.Parse(Dt["Quantidade"].ToString());
                    preacoVenda = double.Parse(Dt["PrecoVenda"].ToString());
                    descontoTotal = double.Parse(Dt["DescontoTotal"].ToString());
                    totalVenda = double.Parse(Dt["PrecoTotal"].ToString());

                    // importe is the line total net of its discount. For example, PrecoTotal 30.00
                    // with DescontoTotal 2.50 gives 27.50, while descuento carries the full 2.50
                    // and importeUnitario the undiscounted unit price.
                    double ValorItem = Math.Round(totalVenda - descontoTotal, 2);
                    double ValorDesconto = descontoTotal / quantidade;

                    detalhesLis.Add(new Detalle
                    {
                        codigoArticulo = codigoProduto,
                        codigoBarras = codigoBarras,
                        descripcionArticulo = nomeProduto,
                        cantidad = quantidade,
                        importeUnitario = preacoVenda,
                        importe = ValorItem,
                        descuento = descontoTotal,
                        recargo = 0.00
                    });



                }
            }

            conn.desconectar();

            return detalhesLis;


        }

        /// <summary>
        /// Same mapping as itens, over VendaCancelamentoD filtered by CodVendaC. Here an empty
        /// barcode is sent as "".
        /// </summary>
        private List<Detalle> itensCancelamento(string codigoVendaC)
        {
            List<Detalle> detalhesLis = new List<Detalle>();

            conn.desconectar();

            string codigoProduto = "";
            string codigoBarras = "";
            string nomeProduto = "";
            double quantidade = 0;
            double preacoVenda = 0;
            double totalVenda = 0;
            double descontoTotal = 0;

            string SQl = "select d.CodProduto, isnull(d.CodigoBarras, '') CodigoBarras, NomeProduto, Quantidade, PrecoVenda, PrecoTotal, isnull(DescontoTotal,0) DescontoTotal from VendaCancelamentoD d where CodVendaC = @CodVendaC";
            SqlCommand Cmd = new SqlCommand(SQl, conn.conectar());
            Cmd.Parameters.AddWithValue("@CodVendaC", codigoVendaC ?? string.Empty);
            conn.conectar();
            SqlDataReader Dt = Cmd.ExecuteReader();
            if (Dt.HasRows)
            {
                while (Dt.Read())
                {
                    codigoProduto = Dt["CodProduto"].ToString();
                    codigoBarras = Dt["CodigoBarras"].ToString();
                    nomeProduto = Dt["NomeProduto"].ToString();
                    quantidade = double.Parse(Dt["Quantidade"].ToString());
                    preacoVenda = double.Parse(Dt["PrecoVenda"].ToString());
                    descontoTotal = double.Parse(Dt["DescontoTotal"].ToString());
                    totalVenda = double.Parse(Dt["PrecoTotal"].ToString());

                    double ValorItem = Math.Round(totalVenda - descontoTotal, 2);
                    double ValorDesconto = descontoTotal / quantidade;

                    detalhesLis.Add(new Detalle
                    {
                        codigoArticulo = codigoProduto,
                        codigoBarras = codigoBarras,
                        descripcionArticulo = nomeProduto,
                        cantidad = quantidade,
                        importeUnitario = preacoVenda,
                        importe = ValorItem,
                        descuento = descontoTotal,
                        recargo = 0.00
                    });



                }
            }

            conn.desconectar();

            return detalhesLis;


        }
        /// <summary>
        /// Holds only a sale code, collected by enviaFechamento before totalling.
        /// </summary>
        class VendaC
        {
            public string codigoVendaC { get; set; }
        }
        /// <summary>
        /// Shape of each entry in the solicitudes responses read by both solicitacaoReenvio
        /// methods. A null CodigoCaja means the field was absent or null in the JSON.
        /// </summary>
        public class retornoReenvio
        {
            public int? CodigoCaja { get; set; }
            public DateTime Fecha { get; set; }
            public string Tipo { get; set; }
        }

        /// <summary>
        /// Same fields as retornoReenvio, but Fecha is kept as text here.
        /// </summary>
        public class Movimento
        {
            public string Fecha { get; set; }
            public int? CodigoCaja { get; set; }
            public string Tipo { get; set; }
        }
        /// <summary>
        /// Posts a batch of movements for one company, store and till as a JSON array. permiteVazio
        /// is false, so an empty 200 body counts as a failure. ExecutarRequisicao only catches
        /// execution errors; an exception in serialization or in the version formatting below
        /// propagates to the caller.
        /// </summary>
        public GenericResult<RetornoLote> enviaLoteVendasScanntech(string url,
                                               string IDEmpresa,
                                               int loja,
                                               string usuario,
                                               string senha,
                                               List<VendaJson> listaLoteVendas,
                                               int terminal)
        {
            var retornoLote = new GenericResult<RetornoLote>();

            var cliente = new RestClient(url);

            var request = new RestRequest(
                "/api-minoristas/api/v2/minoristas/" +
                IDEmpresa +
                "/locales/" + loja +
                "/cajas/" + terminal +
                "/movimientos/lotes",
                Method.Post);

            request.Authenticator =
                new RestSharp.Authenticators.HttpBasicAuthenticator(
                    usuario,
                    senha);

            request.AddHeader("Content-Type", "application/json");

            string JsonString = JsonConvert.SerializeObject(listaLoteVendas);

            // Turns the numeric version into dotted text by inserting at positions 2 and 5. For
            // example, "1234567" becomes "12.34567" and then "12.34.567". The number needs at
            // least four characters, or the second Insert throws.
            string versaoSistema = Variaveis.Versao.versao.ToString();
            versaoSistema = versaoSistema.Insert(2, ".");
            versaoSistema = versaoSistema.Insert(5, ".");

            request.AddParameter(
                "application/json",
                JsonString,
                ParameterType.RequestBody);

            request.AddHeader("pdv-version", versaoSistema);
            request.AddHeader("backEnd-version", versaoSistema);



            retornoLote = ExecutarRequisicao<RetornoLote>(
                cliente,
                request,
                url,
                false);

            return retornoLote;
        }

        /// <summary>
        /// Sends the daily closing for one terminal, date and company. It counts and sums the sales
        /// flagged as sent, adds the count and sum of finished cancellations flagged as previously
        /// sent, and posts them. When no sent sales exist, it only flags the local
        /// FechamentoScanntech row as sent and returns without an HTTP call. Any exception is
        /// logged and marked as failure.
        /// </summary>
        public GenericResult<Root> enviaFechamento(string url,
                                               string IDEmpresa,
                                               int loja,
                                               string usuario,
                                               string senha,
                                               int numeroTerminal,
                                               string dataVenda,
                                               int codigoEmpresa, string codigoFechamento)
        {
            var retornoLote = new GenericResult<Root>();

            try
            {
                List<VendaC> listaVendaC = new List<VendaC>();
                conn.desconectar();

                double totalVendasBrutoDecimal = 0;
                int cantidadMovimentosDecimal = 0;
                // All three filter values are bound as strings, and dataVenda is passed through
                // unchanged, so its format must match what DataMovimento compares against.
                string SQl = "select Codigo from VendaC where Terminal = @Terminal and DataMovimento = @DataMovimento and CodEmp = @CodEmp and EnviadoScanntech = 'S'";
                SqlCommand Cmd = new SqlCommand(SQl, conn.conectar());
                Cmd.Parameters.AddWithValue("@Terminal", numeroTerminal.ToString());
                Cmd.Parameters.AddWithValue("@DataMovimento", dataVenda ?? string.Empty);
                Cmd.Parameters.AddWithValue("@CodEmp", codigoEmpresa.ToString());
                conn.conectar();
                SqlDataReader Dt = Cmd.ExecuteReader();
                if (Dt.HasRows)
                {
                    while (Dt.Read())
                    {
                        VendaC vendaC = new VendaC();
                        vendaC.codigoVendaC = Dt["Codigo"].ToString();
                        listaVendaC.Add(vendaC);
                    }
                }

                conn.desconectar();
                if (listaVendaC.Count > 0)
                {
                    // Sales totals are added up as decimal, so large daily totals keep their cents
                    // before the Math.Round below.
                    decimal auxTotalVenda = 0;

                    // Each total is fetched with its own query, one per sale code, each bracketed
                    // by desconectar calls.
                    for (int i = 0; i < listaVendaC.Count; i++)
                    {
                        conn.desconectar();

                        string SQl1 = "Select isnull(TotalVenda,0) TotalVenda from VendaC where Codigo = @Codigo";
                        SqlCommand Cmd1 = new SqlCommand(SQl1, conn.conectar());
                        Cmd1.Parameters.AddWithValue("@Codigo", listaVendaC[i].codigoVendaC ?? string.Empty);
                        conn.conectar();
                        SqlDataReader Dt1 = Cmd1.ExecuteReader();
                        if (Dt1.HasRows)
                        {
                            while (Dt1.Read())
                            {
                                auxTotalVenda = auxTotalVenda + decimal.Parse(Dt1["TotalVenda"].ToString());

                            }
                        }

                        conn.desconectar();

                    }

                    totalVendasBrutoDecimal = Convert.ToDouble(auxTotalVenda);
                    // cantidadMovimientos starts as the number of sent sales, and the cancellation
                    // count is added further down. Example: 3 sales plus 1 cancellation gives 4.
                    cantidadMovimentosDecimal = listaVendaC.Count;

                    conn.desconectar();

                    int cantidadCancelamentos = 0;
                    double totalVendasCancelamentos = 0;
                    // count and isnull(sum) always return exactly one row, so zero cancellations
                    // read as 0 and 0.
                    string SQl2 = "select count(Codigo) Codigo, isnull(sum(TotalVenda),0) TotalVenda from VendaCancelamentoC where Terminal = @Terminal and DataMovimento = @DataMovimento and CodEmp = @CodEmp and Status = 'F' and isnull(VendaEnviadaScanntechAnteriormente, 'N') = 'S'";
                    SqlCommand Cmd2 = new SqlCommand(SQl2, conn.conectar());
                    Cmd2.Parameters.AddWithValue("@Terminal", numeroTerminal.ToString());
                    Cmd2.Parameters.AddWithValue("@DataMovimento", dataVenda ?? string.Empty);
                    Cmd2.Parameters.AddWithValue("@CodEmp", codigoEmpresa.ToString());
                    conn.conectar();
                    SqlDataReader Dt2 = Cmd2.ExecuteReader();
                    if (Dt2.HasRows)
                    {
                        while (Dt2.Read())
                        {
                            cantidadCancelamentos = int.Parse(Dt2["Codigo"].ToString());
                            totalVendasCancelamentos = double.Parse(Dt2["TotalVenda"].ToString());


                        }
                    }
                    conn.desconectar();
                    cantidadMovimentosDecimal = cantidadMovimentosDecimal + cantidadCancelamentos;

                    var cliente = new RestClient(url);

                    var request = new RestRequest(
                        "/api-minoristas/api/v2/minoristas/" + IDEmpresa + "/locales/" + loja + "/cajas/" + numeroTerminal + "/cierresDiarios",
                        Method.Post);

                    request.Authenticator = new RestSharp.Authenticators.HttpBasicAuthenticator(usuario, senha);

                    var totalVendaBruto = Math.Round(totalVendasBrutoDecimal, 2);

                    // Anonymous members become the JSON property names. Example: sales 10.10,
                    // 20.20 and 30.30 with one 5.00 cancellation give montoVentaLiquida 60.6,
                    // montoCancelaciones 5, cantidadMovimientos 4 and cantidadCancelationes 1,
                    // with fechaVentas as the raw dataVenda text.
                    body = new
                    {
                        montoVentaLiquida = totalVendaBruto,
                        montoCancelaciones = totalVendasCancelamentos,

                        cantidadMovimientos = cantidadMovimentosDecimal,
                        fechaVentas = dataVenda,
                        cantidadCancelationes = cantidadCancelamentos
                    };

                    string JsonString = JsonConvert.SerializeObject(body);

                    string versaoSistema = Variaveis.Versao.versao.ToString();
                    versaoSistema = versaoSistema.Insert(2, ".");
                    versaoSistema = versaoSistema.Insert(5, ".");

                    request.AddParameter(
                        "application/json",
                        JsonString,
                        ParameterType.RequestBody);

                    request.AddHeader("pdv-version", versaoSistema);
                    request.AddHeader("backEnd-version", versaoSistema);


                    // permiteVazio is true, so a 200 with an empty body counts as success with a
                    // null Result.
                    retornoLote = ExecutarRequisicao<Root>(
                        cliente,
                        request,
                        url,
                        true);
                }
                else
                {
                    conn.desconectar();
                    comando.Connection = conn.conectar();

                    // In this branch the closing is recorded locally as sent without contacting
                    // the API. retornoLote stays as freshly constructed.
                    comando.CommandText = "update FechamentoScanntech set EnviadoScanntech = 'S' where Codigo = @Codigo";
                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@Codigo", codigoFechamento ?? string.Empty);
                    comando.ExecuteNonQuery();

                    conn.desconectar();
                }
            }


            catch (Exception ex)
            {
                // Covers database errors, version formatting and anything else thrown before or
                // around the HTTP call. StatusCode keeps whatever value it had.
                retornoLote.Success = false;
                LogIntegracao?.Invoke($"ERRO SCANNTECH | Fechamento | {ex.Message}");
            }

            return retornoLote;
        }
        /// <summary>
        /// One error entry as returned inside a batch response; url and message are left untyped as
        /// object.
        /// </summary>
        public class Error
        {
            public string appErrorCode { get; set; }
            public object url { get; set; }
            public object message { get; set; }
        }

        /// <summary>
        /// Identifies which movement of a batch failed, by fecha and numero, together with its
        /// error.
        /// </summary>
        public class Errore
        {
            public object fecha { get; set; }
            public object numero { get; set; }
            public Error error { get; set; }
        }

        /// <summary>
        /// Deserialized batch response from enviaLoteVendasScanntech: the batch id, a flag and the
        /// per-movement errors.
        /// </summary>
        public class RetornoLote
        {
            public string idLote { get; set; }
            public bool Sucess { get; set; }
            public List<Errore> errores { get; set; }
        }


        /// <summary>
        /// Fetches the list of resend requests for movements of a store. The resource is built with
        /// string.Format, so IDEmpresa is inserted verbatim into the path. There is no local
        /// try/catch, so an exception from the version formatting reaches the caller.
        /// </summary>
        public GenericResult<List<retornoReenvio>> solicitacaoReenvioVendas(string url,
                                               string IDEmpresa,
                                               int loja,
                                               string usuario,
                                               string senha)
        {
            var retornoLote = new GenericResult<List<retornoReenvio>>();

            var cliente = new RestClient(url);

            var request = new RestRequest(
     string.Format("/api-minoristas/" +
     "api/v2/minoristas/{0}/locales/{1}/solicitudes/movimientos",
     IDEmpresa, loja),
     Method.Get);

            request.Authenticator =
                new RestSharp.Authenticators.HttpBasicAuthenticator(
                    usuario,
                    senha);



            string versaoSistema = Variaveis.Versao.versao.ToString();
            versaoSistema = versaoSistema.Insert(2, ".");
            versaoSistema = versaoSistema.Insert(5, ".");

            request.AddHeader("pdv-version", versaoSistema);
            request.AddHeader("backEnd-version", versaoSistema);

            retornoLote = ExecutarRequisicao<List<retornoReenvio>>(
                cliente,
                request,
                url,
                false);

            return retornoLote;
        }

        /// <summary>
        /// Same request shape as solicitacaoReenvioVendas, against the cierresDiarios requests
        /// resource.
        /// </summary>
        public GenericResult<List<retornoReenvio>> solicitacaoReenvioMovimentos(
    string url,
    string IDEmpresa,
    int loja,
    string usuario,
    string senha)
        {
            var retornoLote = new GenericResult<List<retornoReenvio>>();

            try
            {
                var cliente = new RestClient(url);

                var request = new RestRequest(
                    $"/api-minoristas/api/v2/minoristas/{IDEmpresa}/locales/{loja}/solicitudes/cierresDiarios",
                    Method.Get);

                request.Authenticator =
                    new RestSharp.Authenticators.HttpBasicAuthenticator(
                        usuario,
                        senha);

                string versaoSistema = Variaveis.Versao.versao.ToString();
                versaoSistema = versaoSistema.Insert(2, ".");
                versaoSistema = versaoSistema.Insert(5, ".");

                request.AddHeader("pdv-version", versaoSistema);
                request.AddHeader("backEnd-version", versaoSistema);

                retornoLote = ExecutarRequisicao<List<retornoReenvio>>(
                    cliente,
                    request,
                    url,
                    false);
            }
            catch (Exception ex)
            {
                // Exceptions caught here happen outside ExecutarRequisicao's own catch. They are
                // reported as 500, which distinguishes them from the 0 that marks a failed
                // execution.
                retornoLote.Success = false;
                retornoLote.StatusCode = System.Net.HttpStatusCode.InternalServerError;

                LogIntegracao?.Invoke(
                    $"ERRO SCANNTECH | Solicitar reenvio de movimentos | {ex.Message}");
            }

            return retornoLote;
        }

        /// <summary>
        /// Lists promotions in state ACEPTADA for a store; the query string is part of the resource
        /// text. loja is a string here, unlike the int used by the movement methods.
        /// </summary>
        public GenericResult<Root> ConsultaPromocao(string url,
                                               string IDEmpresa,
                                               string loja,
                                               string usuario,
                                               string senha)
        {
            var retornoLote = new GenericResult<Root>();

            var cliente = new RestClient(url);

            var request = new RestRequest(
                "/pmkt-rest-api" +
                "/minoristas/" +
                IDEmpresa +
                "/locales/" + loja + "/promocionesConLimitePorTicket?estado=ACEPTADA",
                Method.Get);

            request.Authenticator =
                new RestSharp.Authenticators.HttpBasicAuthenticator(
                    usuario,
                    senha);

            string versaoSistema = Variaveis.Versao.versao.ToString();
            versaoSistema = versaoSistema.Insert(2, ".");
            versaoSistema = versaoSistema.Insert(5, ".");



            request.AddHeader("pdv-version", versaoSistema);
            request.AddHeader("backEnd-version", versaoSistema);

            retornoLote = ExecutarRequisicao<Root>(
                cliente,
                request,
                url,
                false);

            return retornoLote;
        }

        /// <summary>
        /// Same as ConsultaPromocao with estado=RECHAZADA. This request adds no version headers,
        /// only the authenticator and the Accept header from ExecutarRequisicao.
        /// </summary>
        public GenericResult<Root> ConsultaPromocaoRejeitadas(string url,
                                              string IDEmpresa,
                                              string loja,
                                              string usuario,
                                              string senha)
        {
            var retornoLote = new GenericResult<Root>();

            var cliente = new RestClient(url);

            var request = new RestRequest(
                "/pmkt-rest-api" +
                "/minoristas/" +
                IDEmpresa +
                "/locales/" + loja + "/promocionesConLimitePorTicket?estado=RECHAZADA",
                Method.Get);

            request.Authenticator =
                new RestSharp.Authenticators.HttpBasicAuthenticator(
                    usuario,
                    senha);

            retornoLote = ExecutarRequisicao<Root>(
                cliente,
                request,
                url,
                false);

            return retornoLote;
        }

        /// <summary>
        /// An article referenced by a promotion, identified by name and barcode.
        /// </summary>
        public class Articulo
        {
            public string nombre { get; set; }

            public string codigoBarras { get; set; }
        }

        public class Autor
        {
            public string descripcion { get; set; }
        }

        public class Beneficios
        {
            public List<Item> items { get; set; }
        }

        public class Condiciones
        {
            public List<Item> items { get; set; }
        }

        /// <summary>
        /// Promotion rules: the items required (condiciones) and the items granted (beneficios).
        /// The nullable numbers become null when the JSON omits them.
        /// </summary>
        public class Detalles
        {
            public Condiciones condiciones { get; set; }

            public Beneficios beneficios { get; set; }

            public double? precio { get; set; }
            public double? descuento { get; set; }

            public int? paga { get; set; }
        }

        /// <summary>
        /// A quantity paired with the articles it applies to, used in both conditions and benefits.
        /// </summary>
        public class Item
        {
            public int cantidad { get; set; }

            public List<Articulo> articulos { get; set; }
        }

        /// <summary>
        /// One promotion entry with its validity window and its per-ticket limit.
        /// </summary>
        public class Result
        {
            public int id { get; set; }

            public string titulo { get; set; }

            public string descripcion { get; set; }

            public string tipo { get; set; }

            public Autor autor { get; set; }

            public Detalles detalles { get; set; }

            public DateTime vigenciaDesde { get; set; }

            public DateTime vigenciaHasta { get; set; }

            public int limitePromocionesPorTicket { get; set; }
        }

        /// <summary>
        /// Deserialization target of both promotion queries: a count and the list of promotions.
        /// enviaFechamento also uses it as its result type.
        /// </summary>
        public class Root
        {
            public int total { get; set; }

            public List<Result> results { get; set; }
        }

        /// <summary>
        /// Error shape with message typed as string; nested as private, so it is only reachable
        /// inside this class.
        /// </summary>
        private class erro
        {
            public string appErrorCode { get; set; }
            public object url { get; set; }
            public string message { get; set; }
        }

        /// <summary>
        /// Typed form of the closing fields. enviaFechamento builds its body from an anonymous
        /// object with these names, and sends fechaVentas as text rather than DateTime.
        /// </summary>
        public class fechamentoDiario
        {
            public double montoVentaLiquida { get; set; }
            public double montoCancelaciones { get; set; }
            public int cantidadMovimientos { get; set; }
            public DateTime fechaVentas { get; set; }
            public int cantidadCancelationes { get; set; }
        }


        /// <summary>
        /// One item line of a movement. Under default Newtonsoft settings, the property names are
        /// the JSON names.
        /// </summary>
        public class Detalle
        {
            public double importe { get; set; }
            public double recargo { get; set; }
            public double cantidad { get; set; }
            public double descuento { get; set; }
            public string codigoBarras { get; set; }
            public string codigoArticulo { get; set; }
            public double importeUnitario { get; set; }
            public string descripcionArticulo { get; set; }
        }

        /// <summary>
        /// One payment of a movement. cotizacion is an int here, while VendaJson declares it as
        /// double.
        /// </summary>
        public class Pago
        {
            public double importe { get; set; }
            public int cotizacion { get; set; }
            public string codigoMoneda { get; set; }
            public int codigoTipoPago { get; set; }
        }

        /// <summary>
        /// One sale or cancellation movement as serialized into the batch. fecha is preformatted
        /// text, and the totals are doubles filled by the criar* builders.
        /// </summary>
        public class VendaJson
        {
            public string fecha { get; set; }
            public List<Pago> pagos { get; set; }
            public double total { get; set; }
            public string numero { get; set; }
            public List<Detalle> detalles { get; set; }
            public double cotizacion { get; set; }
            public bool cancelacion { get; set; }
            public string codigoMoneda { get; set; }
            public double recargoTotal { get; set; }
            public double descuentoTotal { get; set; }
            public int codigoCanalVenta { get; set; }
            public string descripcionCanalVenta { get; set; }
        }
    }
}
