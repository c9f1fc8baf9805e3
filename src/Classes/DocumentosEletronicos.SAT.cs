/*
 * Issues the SAT fiscal coupon (CF-e) for a saved sale. emitirSAT loads the sale, its items,
 * payments and company into shared fields of the class. It then reuses or creates the SAT note,
 * builds the sale XML with CriarXmlVendaSAT and calls the native EnviarDadosVenda. If the device
 * accepts the sale, it writes the key, XML and number back to the note. The sale's StatusSAT goes
 * PENDENTE before the call and ENVIADA only after success, so any failure in between leaves the
 * sale PENDENTE.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;

namespace Principal.Classes
{
    public partial class DocumentosEletronicos
    {
        /// <summary>
        /// Função EnviarDadosVenda da biblioteca do equipamento SAT (especificação do SAT-CF-e):
        /// recebe a sessão, o código de ativação e o XML de venda e devolve a resposta separada
        /// por "|". Sem o equipamento instalado a chamada falha e a venda fica pendente.
        /// </summary>
        [DllImport("SAT.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern IntPtr EnviarDadosVenda(int numeroSessao, string codigoDeAtivacao, string dadosVenda);

        /// <summary>
        /// Emite o cupom fiscal eletrônico (CF-e SAT) da venda: monta o XML de venda a partir da
        /// venda, itens e pagamentos gravados, grava a nota (modelo SAT) como PENDENTE e envia ao
        /// equipamento. retorno é "OK" quando o SAT emitiu o cupom, senão a mensagem.
        /// </summary>
        public void emitirSAT(int codigoempresa, string codigovenda, string usuario, out string retorno)
        {
            retorno = "Falha não identificada";
            try
            {
                // Each lookup returns early with its own message; statusfiscal is read only after
                // buscaVendaC succeeds.
                if (!buscaVendaC(codigovenda)) { retorno = "Venda não encontrada para emissão do SAT!"; return; }
                if (statusfiscal == "ENVIADA") { retorno = "Venda já enviada (validada) em SAT ou NFCe"; return; }
                if (!buscaProduto(codigovenda)) { retorno = "Produtos não encontrados para esta venda!"; return; }
                if (!buscaPagamento(codigovenda)) { retorno = "Pagamentos não encontrados para esta venda!"; return; }
                if (!buscaDadosEmpresa(codigoempresa)) { retorno = "Não foi possível encontrar os dados da empresa"; return; }

                string cpf = Digitos(parametros.cpfnanota);
                // A sale that already has a SAT note for this company reuses it, so a retry after
                // a failed send does not insert a second header and item set.
                int codigonota = CodigoNotaSAT(codigoempresa, codigovenda);
                if (codigonota == 0)
                {
                    if (!insereNotaFiscalC(0, "SAT", codigocliente, nomecliente, valorvenda, subtotal, desconto, codigovenda, codigoempresa, usuario, cpf, "S", "1", out codigonota))
                    { retorno = "Não inseriou nota fiscal cabeçalho"; return; }
                    if (!InsereNotaFiscalD(listaProdutos, codigonota, codigoempresa, codigovenda))
                    { retorno = "Não inseriu a tabela de itens da nota fiscal!"; return; }
                }

                string dadosVenda = CriarXmlVendaSAT(codigonota, cpf);
                string codigoAtivacao = pd.buscaParametroDinamico("CODIGO_ATIVACAO_SAT", codigoempresa, "SAT", "CODIGO DE ATIVACAO DO EQUIPAMENTO SAT", "");
                // The upper bound of Random.Next is exclusive, so the session number is one of
                // 100000 to 999998.
                int sessao = new Random().Next(100000, 999999);

                // Marked PENDENTE before calling the device; if the call throws or the process
                // stops, the sale keeps this status.
                AtualizarVendaSAT(codigovenda, "PENDENTE");
                string resposta;
                try
                {
                    // A null pointer from the library gives a null string, which becomes "" and
                    // then falls into the not-validated branch.
                    resposta = Marshal.PtrToStringAnsi(EnviarDadosVenda(sessao, codigoAtivacao, dadosVenda)) ?? "";
                }
                catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException || ex is BadImageFormatException)
                {
                    retorno = "Equipamento SAT não encontrado: " + ex.Message;
                    return;
                }

                // sessão|EEEEE|CCCC|mensagem|cod|mensagemSEFAZ|arquivoCFeBase64|timeStamp|chaveConsulta|...
                string[] partes = resposta.Split('|');
                // Only a response with at least nine fields and "06000" in the second field counts
                // as emitted; anything else, including a shorter reply carrying 06000, goes to the
                // else branch.
                if (partes.Length > 8 && partes[1] == "06000")
                {
                    // The seventh field is the emitted CF-e in Base64; an invalid value throws and
                    // is reported by the outer catch.
                    string xmlCFe = Encoding.UTF8.GetString(Convert.FromBase64String(partes[6]));
                    // A key such as "CFe" followed by its digits is stored without the
                    // three-letter prefix.
                    string chave = partes[8].StartsWith("CFe") ? partes[8].Substring(3) : partes[8];
                    int numeroCFe = 0;
                    XElement nCFe = XElement.Parse(xmlCFe).Descendants("nCFe").FirstOrDefault();
                    // When nCFe is missing or not numeric, the note number stays 0.
                    if (nCFe != null) int.TryParse(nCFe.Value, out numeroCFe);

                    conn.desconectar();
                    // The key is stored both as Chave and as NomeArquivoXML.
                    SqlCommand cmd = new SqlCommand("update NotaFiscalC set Status = 'ENVIADA', Chave = @Chave, NomeArquivoXML = @Chave, XMLNFE = @Xml, NumeroNota = @Numero, DataEmissao = getdate(), DataHoraEmissao = getdate() where Codigo = @Codigo", conn.conectar());
                    cmd.Parameters.AddWithValue("@Chave", chave);
                    cmd.Parameters.AddWithValue("@Xml", xmlCFe);
                    cmd.Parameters.AddWithValue("@Numero", numeroCFe);
                    cmd.Parameters.AddWithValue("@Codigo", codigonota);
                    cmd.ExecuteNonQuery();
                    conn.desconectar();
                    AtualizarVendaSAT(codigovenda, "ENVIADA");
                    retorno = "OK";
                }
                else
                {
                    // The fourth field carries the device message; with fewer than four fields the
                    // whole raw response is shown.
                    retorno = "SAT não validado - " + (partes.Length > 3 ? partes[3] : resposta);
                }
            }
            catch (Exception ex)
            {
                // Any other failure, including database errors, is returned as its message, and
                // the sale stays PENDENTE if it had reached that point.
                retorno = ex.Message;
            }
            finally
            {
                // Runs on every path, including the early returns inside the try.
                conn.desconectar();
            }
        }

        /// <summary>
        /// Returns the highest SAT note code for the sale and company, or 0 when there is none;
        /// emitirSAT uses 0 to decide that a new note must be inserted.
        /// </summary>
        private int CodigoNotaSAT(int codigoempresa, string codigovenda)
        {
            conn.desconectar();
            SqlCommand cmd = new SqlCommand("select isnull(max(Codigo),0) from NotaFiscalC where CodVendaC = @Venda and CodEmp = @CodEmp and ModeloNota = 'SAT'", conn.conectar());
            cmd.Parameters.AddWithValue("@Venda", codigovenda ?? "");
            cmd.Parameters.AddWithValue("@CodEmp", codigoempresa);
            int codigo = Convert.ToInt32(cmd.ExecuteScalar());
            conn.desconectar();
            return codigo;
        }

        /// <summary>
        /// Besides the status, this also sets TipoFiscal to SAT on every call.
        /// </summary>
        private void AtualizarVendaSAT(string codigovenda, string status)
        {
            conn.desconectar();
            SqlCommand cmd = new SqlCommand("update VendaC set StatusSAT = @Status, TipoFiscal = 'SAT' where Codigo = @Venda", conn.conectar());
            cmd.Parameters.AddWithValue("@Status", status);
            cmd.Parameters.AddWithValue("@Venda", codigovenda ?? "");
            cmd.ExecuteNonQuery();
            conn.desconectar();
        }

        /// <summary>
        /// XML de dados da venda (CFe, versaoDadosEnt do cadastro da empresa ou 0.08): ide com a
        /// software house e o caixa, emitente, destinatário (CPF/CNPJ quando informado), itens com
        /// o CSOSN/CST gravado na nota, desconto/acréscimo sobre o subtotal e os meios de pagamento.
        /// </summary>
        private string CriarXmlVendaSAT(int codigonota, string cpfcnpj)
        {
            CultureInfo inv = CultureInfo.InvariantCulture;
            // Parses the discount, surcharge, payment and change text with the current culture,
            // unlike the invariant output format; empty or non-numeric text throws here and ends
            // the emission through emitirSAT's catch.
            Func<string, decimal> valor = texto => decimal.Parse(texto);
            // A non-numeric terminal leaves caixa at 0, giving "000"; terminal "7" gives "007".
            int.TryParse(terminal, out int caixa);

            // Emitter CNPJ and IE fall back to the NFC-e values when the SAT ones are blank.
            XElement infCFe = new XElement("infCFe", new XAttribute("versaoDadosEnt", string.IsNullOrWhiteSpace(versaoxmlsat) ? "0.08" : versaoxmlsat),
                new XElement("ide",
                    new XElement("CNPJ", cnpjsoftwarehouse),
                    new XElement("signAC", assinaturasoftwarehouse),
                    new XElement("numeroCaixa", caixa.ToString("000"))),
                new XElement("emit",
                    new XElement("CNPJ", string.IsNullOrWhiteSpace(cnpjemitentesat) ? cnpjemitentenfce : cnpjemitentesat),
                    new XElement("IE", string.IsNullOrWhiteSpace(ieemitentesat) ? ieemitentenfce : ieemitentesat),
                    new XElement("indRatISSQN", "N")));

            XElement dest = new XElement("dest");
            // Only 11 digits (CPF) or 14 digits (CNPJ) fill the recipient; any other length leaves
            // dest empty.
            if (cpfcnpj.Length == 11) dest.Add(new XElement("CPF", cpfcnpj));
            else if (cpfcnpj.Length == 14) dest.Add(new XElement("CNPJ", cpfcnpj));
            infCFe.Add(dest);

            // Simples regimes (SN or ME) use group ICMSSN102 with CSOSN 102 by default; other
            // regimes use ICMS40 with CST 60 by default.
            bool simples = regimeemitente == "SN" || regimeemitente == "ME";
            conn.desconectar();
            SqlCommand cmd = new SqlCommand("select CodProduto, NomeProduto, isnull(NCM,'') NCM, isnull(CFOP,'') CFOP, isnull(CSOSN,'') CSOSN, isnull(CSTPisCofins,'') CSTPisCofins, Unidade, isnull(Quantidade,0) Quantidade, isnull(PrecoUnitario,0) PrecoUnitario from NotaFiscalD where CodNotaFiscalC = @Codigo order by Codigo", conn.conectar());
            cmd.Parameters.AddWithValue("@Codigo", codigonota);
            SqlDataReader dr = cmd.ExecuteReader();
            int item = 0;
            while (dr.Read())
            {
                item++;
                // A four-character value carries the origin in front: "1102" gives Orig 1 and code
                // 102; any other length keeps the whole value with origin 0.
                string situacao = dr["CSOSN"].ToString().Trim();
                string origem = situacao.Length == 4 ? situacao.Substring(0, 1) : "0";
                if (situacao.Length == 4) situacao = situacao.Substring(1);
                XElement icms = simples
                    ? new XElement("ICMSSN102", new XElement("Orig", origem), new XElement("CSOSN", situacao == "" ? "102" : situacao))
                    : new XElement("ICMS40", new XElement("Orig", origem), new XElement("CST", situacao == "" ? "60" : situacao));
                // PIS and COFINS share the note line's CSTPisCofins, which defaults to 49 when
                // blank.
                string cstPisCofins = dr["CSTPisCofins"].ToString().Trim();
                // nItem counts from 1 in the order of the line code; blank CFOP becomes 5102 and
                // blank unit becomes UN. Quantities use four decimals and prices two, with a dot,
                // so 1.5 becomes "1.5000".
                infCFe.Add(new XElement("det", new XAttribute("nItem", item),
                    new XElement("prod",
                        new XElement("cProd", dr["CodProduto"].ToString()),
                        new XElement("xProd", LimparTextoXml(dr["NomeProduto"].ToString())),
                        new XElement("NCM", dr["NCM"].ToString()),
                        new XElement("CFOP", dr["CFOP"].ToString() == "" ? "5102" : dr["CFOP"].ToString()),
                        new XElement("uCom", string.IsNullOrWhiteSpace(dr["Unidade"].ToString()) ? "UN" : dr["Unidade"].ToString()),
                        new XElement("qCom", Convert.ToDecimal(dr["Quantidade"]).ToString("0.0000", inv)),
                        new XElement("vUnCom", Convert.ToDecimal(dr["PrecoUnitario"]).ToString("0.00", inv)),
                        new XElement("indRegra", "A")),
                    new XElement("imposto",
                        new XElement("ICMS", icms),
                        new XElement("PIS", new XElement("PISSN", new XElement("CST", cstPisCofins == "" ? "49" : cstPisCofins))),
                        new XElement("COFINS", new XElement("COFINSSN", new XElement("CST", cstPisCofins == "" ? "49" : cstPisCofins))))));
            }
            // The reader is closed before the shared connection is released.
            dr.Close();
            conn.desconectar();

            XElement total = new XElement("total");
            decimal descontoVenda = valor(desconto), acrescimoVenda = valor(acrescimo);
            // Only one adjustment is written: when both are positive, discount 2.50 and surcharge
            // 1 produce only vDescSubtot 2.50.
            if (descontoVenda > 0 || acrescimoVenda > 0)
                total.Add(new XElement("DescAcrEntr", descontoVenda > 0 ? new XElement("vDescSubtot", descontoVenda.ToString("0.00", inv)) : new XElement("vAcresSubtot", acrescimoVenda.ToString("0.00", inv))));
            infCFe.Add(total);

            XElement pgto = new XElement("pgto");
            foreach (Pagamento pagamento in listaPagamento)
            {
                // O troco é do SAT: o valor do meio é o recebido (pago mais troco).
                decimal recebido = valor(pagamento.valorPagamento) + valor(string.IsNullOrWhiteSpace(pagamento.troco) ? "0" : pagamento.troco);
                // A payment of 50 with change 10 is sent as vMP 60.00; a blank troco counts as 0,
                // but a blank valorPagamento throws.
                pgto.Add(new XElement("MP", new XElement("cMP", pagamento.codigoPagamentoSAT), new XElement("vMP", recebido.ToString("0.00", inv))));
            }
            infCFe.Add(pgto);

            // DisableFormatting keeps the XML free of indentation and line breaks before it is
            // passed to the device.
            return new XElement("CFe", infCFe).ToString(SaveOptions.DisableFormatting);
        }
    }
}
