/*
 * Looks up fiscal data for a barcode. It first checks the cloud reference table and then queries
 * SEFAZ through the Unimake GTIN service with the company's certificate, all under one time limit.
 * BuscarProdutoFiscalAsync drives the flow: it validates the EAN and reads ProdutoFiscalRetorno
 * data from ProdutoFiscalReferencia. On a miss, it runs the blocking SEFAZ query on a pool thread
 * raced against the token, upserts the result into the table and reads it back. One
 * CancellationTokenSource covers every step. Cancellation becomes a TempoEsgotado result and other
 * exceptions become a message, so failures reach the caller as an unfound result rather than as a
 * thrown exception.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Unimake.Business.DFe.Servicos;
using Unimake.Business.DFe.Servicos.CCG;
using Unimake.Business.DFe.Xml.CCG;
using Unimake.Exceptions;

namespace Principal.Classes
{
    public class InteligenciaTributaria
    {
        /// <summary>
        /// Used only to build CertificadoEmpresa when loading the company certificate; the table
        /// queries here open their own connections through ConexaoNuvemNova.
        /// </summary>
        private readonly Conexao conn = new Conexao();
        /// <summary>
        /// Result carrier for every step. Encontrou false with Mensagem describes a failure,
        /// TempoEsgotado is set only on cancellation, and Origem is "OBVANO", "RECEITA/SEFAZ" or ""
        /// for an invalid EAN.
        /// </summary>
        public class ProdutoFiscalRetorno
        {
            public bool Encontrou { get; set; }
            public bool TempoEsgotado { get; set; }
            public string Origem { get; set; }
            public string Mensagem { get; set; }

            public string CodBarras { get; set; }
            public string Descricao { get; set; }
            public string NCM { get; set; }
            public string CEST { get; set; }
            public string Secao { get; set; }

            public string CFOP { get; set; }
            public string CFOPSFE { get; set; }
            public string CSTSaida { get; set; }
            public decimal AliqICMS { get; set; }
            public decimal RedICMS { get; set; }

            public string CSTPIS { get; set; }
            public decimal AliqPIS { get; set; }
            public string CSTCOFINS { get; set; }
            public decimal AliqCOFINS { get; set; }

            public decimal IVA_ST { get; set; }

            public string Monofasico { get; set; }
        }

        /// <summary>
        /// tempoLimiteSegundos is one budget for the whole chain, not a limit per step. For
        /// example, with the default 5 s, if the table lookup takes 3 s, the SEFAZ query and the
        /// write share the remaining 2 s.
        /// </summary>
        public async Task<ProdutoFiscalRetorno> BuscarProdutoFiscalAsync(
            string ean,
            int codigoEmpresa,
            string regimeEmpresa,
            int tempoLimiteSegundos = 5)
        {
            ProdutoFiscalRetorno retorno = NovoRetorno();

            // An invalid EAN returns before any connection is opened, with an empty Origem.
            if (!EANValido(ean))
            {
                retorno.Mensagem = "EAN invalido.";
                return retorno;
            }

            // Zero or negative values fall back to 5 so CancelAfter always gets a positive delay.
            if (tempoLimiteSegundos <= 0)
                tempoLimiteSegundos = 5;

            using (CancellationTokenSource timeout = new CancellationTokenSource())
            {
                timeout.CancelAfter(TimeSpan.FromSeconds(tempoLimiteSegundos));

                try
                {
                    // EANValido trims only its own copy, so " 7891234567890 " passes validation
                    // and must be trimmed here before it is used as a query parameter.
                    ean = ean.Trim();

                    ProdutoFiscalRetorno produtoNuvem = await BuscarProdutoNaBaseObvaNoAsync(
                        ean,
                        regimeEmpresa,
                        timeout.Token
                    ).ConfigureAwait(false);

                    // A table hit returns at once, and SEFAZ is never contacted.
                    if (produtoNuvem.Encontrou)
                        return produtoNuvem;

                    ProdutoFiscalRetorno produtoReceita = await ConsultarGTINReceitaAsync(
                        ean,
                        codigoEmpresa,
                        regimeEmpresa,
                        timeout.Token
                    ).ConfigureAwait(false);

                    // A SEFAZ miss (certificate error, unexpected status or caught exception) is
                    // returned as is, carrying its message.
                    if (!produtoReceita.Encontrou)
                        return produtoReceita;

                    // Stops before the write starts if the budget ran out just as the SEFAZ answer
                    // arrived.
                    timeout.Token.ThrowIfCancellationRequested();

                    await GravarProdutoNaBaseObvaNoAsync(
                        produtoReceita,
                        timeout.Token
                    ).ConfigureAwait(false);

                    // Reading back makes the returned data come from the table with the same
                    // trimming and regime rules as a normal hit, so Origem becomes "OBVANO".
                    ProdutoFiscalRetorno produtoFinal = await BuscarProdutoNaBaseObvaNoAsync(
                        ean,
                        regimeEmpresa,
                        timeout.Token
                    ).ConfigureAwait(false);

                    // If the read-back finds nothing, the caller still gets the data built from
                    // the SEFAZ answer.
                    return produtoFinal.Encontrou ? produtoFinal : produtoReceita;
                }
                catch (OperationCanceledException)
                {
                    // Cancellation can surface from any awaited call, including OpenAsync, the
                    // reader or the SEFAZ race. Each of these ends here as a timeout result.
                    retorno.TempoEsgotado = true;
                    retorno.Mensagem = "A consulta demorou mais de " + tempoLimiteSegundos + " segundos. Cadastre o produto manualmente.";
                    return retorno;
                }
                catch (Exception ex)
                {
                    // SQL or other failures leave Encontrou false and pass only the exception text
                    // to the caller.
                    retorno.Mensagem = "Erro na inteligencia tributaria: " + ex.Message;
                    return retorno;
                }
            }
        }

        /// <summary>
        /// Reads the first row matching the barcode. Text columns are trimmed, and numeric columns
        /// go through ConverterDecimal, so NULL or unparsable values become 0.
        /// </summary>
        private async Task<ProdutoFiscalRetorno> BuscarProdutoNaBaseObvaNoAsync(
            string ean,
            string regimeEmpresa,
            CancellationToken cancellationToken)
        {
            ProdutoFiscalRetorno produto = NovoRetorno("OBVANO");

            using (SqlConnection cn = ConexaoNuvemNova.CriarConexao())
            {
                await cn.OpenAsync(cancellationToken).ConfigureAwait(false);

                string sql = @"
                SELECT TOP 1
                    COD_BARRAS,
                    DESCRICAO,
                    NCM,
                    CEST,
                    SECAO,
                    CFOP,
                    cfopsfe,
                    ALIQ_ICMS_SAIDA,
                    ALIQ_RED_ICMS_SAIDA,
                    CST_PIS,
                    ALIQ_PIS,
                    CST_COFINS,
                    ALI_COFINS,
                    ISNULL(MONOFASICO, 'N') AS MONOFASICO,
                    CST_SAIDA,
                    IVA_ST
                FROM ProdutoFiscalReferencia
                WHERE COD_BARRAS = @EAN";

                using (SqlCommand cmd = new SqlCommand(sql, cn))
                {
                    // This server-side limit applies on its own, separate from the caller's token.
                    cmd.CommandTimeout = 5;
                    cmd.Parameters.Add("@EAN", SqlDbType.VarChar, 30).Value = ean;

                    using (SqlDataReader leitor = await cmd.ExecuteReaderAsync(cancellationToken).ConfigureAwait(false))
                    {
                        // No row means a not-found result; the caller then moves on to SEFAZ.
                        if (!await leitor.ReadAsync(cancellationToken).ConfigureAwait(false))
                        {
                            produto.Mensagem = "Produto nao encontrado na base ObvaNo.";
                            return produto;
                        }

                        produto.Encontrou = true;
                        produto.Mensagem = "Produto encontrado na base ObvaNo.";

                        produto.CodBarras = leitor["COD_BARRAS"].ToString();
                        produto.Descricao = leitor["DESCRICAO"].ToString().Trim();
                        produto.NCM = leitor["NCM"].ToString().Trim();
                        // Pads to seven digits, for example "123456" becomes "0123456".
                        produto.CEST = NormalizarCEST(leitor["CEST"].ToString());
                        produto.Secao = leitor["SECAO"].ToString().Trim();
                        produto.CFOP = leitor["CFOP"].ToString().Trim();
                        produto.CFOPSFE = leitor["cfopsfe"].ToString().Trim();
                        produto.CSTSaida = leitor["CST_SAIDA"].ToString().Trim();

                        produto.AliqICMS = ConverterDecimal(leitor["ALIQ_ICMS_SAIDA"]);
                        produto.RedICMS = ConverterDecimal(leitor["ALIQ_RED_ICMS_SAIDA"]);

                        // The query already maps NULL to 'N'. Uppercasing makes a stored "s" count
                        // as monofásico.
                        produto.Monofasico = leitor["MONOFASICO"].ToString().Trim().ToUpper();

                        // For "SN" or "ME", the stored PIS/COFINS columns are ignored: CST is "04"
                        // when monofásico, otherwise "99", and both rates are 0. Any other regime,
                        // including null, uses the stored columns.
                        if (regimeEmpresa == "SN" || regimeEmpresa == "ME")
                        {
                            produto.CSTPIS = produto.Monofasico == "S" ? "04" : "99";
                            produto.CSTCOFINS = produto.Monofasico == "S" ? "04" : "99";
                            produto.AliqPIS = 0m;
                            produto.AliqCOFINS = 0m;
                        }
                        else
                        {
                            produto.CSTPIS = leitor["CST_PIS"].ToString().Trim();
                            produto.CSTCOFINS = leitor["CST_COFINS"].ToString().Trim();
                            produto.AliqPIS = ConverterDecimal(leitor["ALIQ_PIS"]);
                            produto.AliqCOFINS = ConverterDecimal(leitor["ALI_COFINS"]);
                        }

                        produto.IVA_ST = ConverterDecimal(leitor["IVA_ST"]);
                    }
                }
            }

            return produto;
        }

        /// <summary>
        /// Races the blocking SEFAZ query, run on a pool thread, against Task.Delay(Infinite,
        /// token), which completes only when the token is cancelled. If cancellation wins, the
        /// query keeps running in the background and its result is discarded.
        /// </summary>
        private async Task<ProdutoFiscalRetorno> ConsultarGTINReceitaAsync(
            string ean,
            int codigoEmpresa,
            string regimeEmpresa,
            CancellationToken cancellationToken)
        {
            // Throws before any pool thread is started when the budget is already spent.
            cancellationToken.ThrowIfCancellationRequested();

            Task<ProdutoFiscalRetorno> tarefaConsulta = Task.Run(() =>
                ConsultarGTINReceita(ean, codigoEmpresa, regimeEmpresa)
            );

            Task tarefaCancelamento = Task.Delay(Timeout.Infinite, cancellationToken);

            Task tarefaConcluida = await Task.WhenAny(
                tarefaConsulta,
                tarefaCancelamento
            ).ConfigureAwait(false);

            // Reference comparison tells which task finished. A completed delay task can only mean
            // cancellation.
            if (!ReferenceEquals(tarefaConcluida, tarefaConsulta))
            {
                // Attaches a fault handler so a later failure of the abandoned query is still
                // observed.
                ObservarPossivelErro(tarefaConsulta);
                throw new OperationCanceledException(cancellationToken);
            }

            // The task has already finished here, so awaiting only unwraps its result.
            return await tarefaConsulta.ConfigureAwait(false);
        }

        /// <summary>
        /// Synchronous and blocking. Certificate, status and exception failures come back as a
        /// not-found result with a message instead of being thrown.
        /// </summary>
        private ProdutoFiscalRetorno ConsultarGTINReceita(
            string ean,
            int codigoEmpresa,
            string regimeEmpresa)
        {
            ProdutoFiscalRetorno produto = NovoRetorno("RECEITA/SEFAZ");

            try
            {
                CertificadoEmpresa certificadoHelper = new CertificadoEmpresa(conn);
                System.Security.Cryptography.X509Certificates.X509Certificate2 certificado;
                string erroCert;

                // If the certificate cannot be loaded, the helper's error text becomes the message
                // and no request is sent.
                if (!certificadoHelper.Carregar(codigoEmpresa, out certificado, out erroCert))
                {
                    produto.Mensagem = erroCert;
                    return produto;
                }

                Configuracao configuracao = new Configuracao
                {
                    TipoDFe = Unimake.Business.DFe.Servicos.TipoDFe.CCG,
                    CertificadoDigital = certificado
                };

                ConsGTIN xml = new ConsGTIN
                {
                    Versao = "1.00",
                    GTIN = ean
                };

                CcgConsGTIN servico = new CcgConsGTIN(xml, configuracao);
                // Executar blocks until the service answers; this is why the caller runs this
                // method through Task.Run.
                servico.Executar();

                // Any CStat other than 9490 is treated as not found. The message is built as "code
                // - reason" from the response.
                if (servico.Result.CStat != 9490)
                {
                    produto.Mensagem = servico.Result.CStat + " - " + servico.Result.XMotivo;
                    return produto;
                }

                string ncm = servico.Result.NCM == null ? "" : servico.Result.NCM.Trim();

                // A seven-digit NCM gets a leading zero, for example "1234567" becomes "01234567";
                // other lengths are kept unchanged.
                if (ncm.Length == 7)
                    ncm = "0" + ncm;

                string cest = "";

                // Only the first CEST in the list is used.
                if (servico.Result.CEST != null && servico.Result.CEST.Count > 0)
                {
                    cest = NormalizarCEST(servico.Result.CEST[0]);
                }

                // The presence of a CEST selects the substitution set: CFOP 5405/6405 with CST 060
                // instead of 5102/6102 with CST 000.
                bool st = !string.IsNullOrWhiteSpace(cest);

                // Opens another synchronous connection that is not tied to the cancellation token.
                string mono = VerificarProdutoMonofasico(ncm);

                produto.Encontrou = true;
                produto.Mensagem = "Produto encontrado na Receita/SEFAZ.";
                produto.CodBarras = ean;
                produto.Descricao = servico.Result.XProd == null ? "" : servico.Result.XProd.Trim();
                produto.NCM = ncm;
                produto.CEST = cest;
                produto.Secao = "";

                produto.CFOP = st ? "5405" : "5102";
                produto.CFOPSFE = st ? "6405" : "6102";
                produto.CSTSaida = st ? "060" : "000";

                // SEFAZ provides no ICMS data, so the rate, reduction and IVA_ST start at 0.
                produto.AliqICMS = 0m;
                produto.RedICMS = 0m;
                produto.IVA_ST = 0m;
                produto.Monofasico = mono;

                if (regimeEmpresa == "SN" || regimeEmpresa == "ME")
                {
                    produto.CSTPIS = mono == "S" ? "04" : "99";
                    produto.CSTCOFINS = mono == "S" ? "04" : "99";
                    produto.AliqPIS = 0m;
                    produto.AliqCOFINS = 0m;
                }
                else
                {
                    // Outside "SN"/"ME", a monofásico product gets CST "04" with zero rates. Any
                    // other product gets CST "01" with fixed rates of 1.65 and 7.60.
                    produto.CSTPIS = mono == "S" ? "04" : "01";
                    produto.CSTCOFINS = mono == "S" ? "04" : "01";
                    produto.AliqPIS = mono == "S" ? 0m : 1.65m;
                    produto.AliqCOFINS = mono == "S" ? 0m : 7.60m;
                }

                return produto;
            }
            catch (ValidarXMLException xml)
            {
                // The "Erro XML" prefix separates schema validation failures from other errors.
                produto.Mensagem = "Erro XML: " + xml.Message;
                return produto;
            }
            catch (Exception ex)
            {
                produto.Mensagem = "Erro ao consultar GTIN: " + ex.Message;
                return produto;
            }
        }

        /// <summary>
        /// Upserts by barcode: an existing row is updated, otherwise a new one is inserted.
        /// DataUltimaAtualizacao is set by the server with GETDATE in both branches.
        /// </summary>
        private async Task GravarProdutoNaBaseObvaNoAsync(
            ProdutoFiscalRetorno produto,
            CancellationToken cancellationToken)
        {
            using (SqlConnection cn = ConexaoNuvemNova.CriarConexao())
            {
                await cn.OpenAsync(cancellationToken).ConfigureAwait(false);

                string sql = @"
                IF EXISTS (
                    SELECT 1
                    FROM ProdutoFiscalReferencia
                    WHERE COD_BARRAS = @COD_BARRAS
                )
                BEGIN
                    UPDATE ProdutoFiscalReferencia
                    SET
                        DESCRICAO = @DESCRICAO,
                        NCM = @NCM,
                        CEST = @CEST,
                        SECAO = @SECAO,
                        CFOP = @CFOP,
                        cfopsfe = @CFOPSFE,
                        CST_SAIDA = @CST_SAIDA,
                        ALIQ_ICMS_SAIDA = @ALIQ_ICMS_SAIDA,
                        ALIQ_RED_ICMS_SAIDA = @ALIQ_RED_ICMS_SAIDA,
                        CST_PIS = @CST_PIS,
                        ALIQ_PIS = @ALIQ_PIS,
                        CST_COFINS = @CST_COFINS,
                        ALI_COFINS = @ALI_COFINS,
                        IVA_ST = @IVA_ST,
                        MONOFASICO = @MONOFASICO,
                        DataUltimaAtualizacao = GETDATE()
                    WHERE COD_BARRAS = @COD_BARRAS
                END
                ELSE
                BEGIN
                    INSERT INTO ProdutoFiscalReferencia
                    (
                        COD_BARRAS,
                        DESCRICAO,
                        NCM,
                        CEST,
                        SECAO,
                        CFOP,
                        cfopsfe,
                        CST_SAIDA,
                        ALIQ_ICMS_SAIDA,
                        ALIQ_RED_ICMS_SAIDA,
                        CST_PIS,
                        ALIQ_PIS,
                        CST_COFINS,
                        ALI_COFINS,
                        IVA_ST,
                        MONOFASICO,
                        DataUltimaAtualizacao
                    )
                    VALUES
                    (
                        @COD_BARRAS,
                        @DESCRICAO,
                        @NCM,
                        @CEST,
                        @SECAO,
                        @CFOP,
                        @CFOPSFE,
                        @CST_SAIDA,
                        @ALIQ_ICMS_SAIDA,
                        @ALIQ_RED_ICMS_SAIDA,
                        @CST_PIS,
                        @ALIQ_PIS,
                        @CST_COFINS,
                        @ALI_COFINS,
                        @IVA_ST,
                        @MONOFASICO,
                        GETDATE()
                    )
                END";

                using (SqlCommand cmd = new SqlCommand(sql, cn))
                {
                    cmd.CommandTimeout = 5;

                    // Null strings are sent as "", and a null Monofasico is sent as "N".
                    cmd.Parameters.AddWithValue("@COD_BARRAS", produto.CodBarras ?? "");
                    // The description is stored trimmed and uppercased, so the read-back returns
                    // it in that form.
                    cmd.Parameters.AddWithValue("@DESCRICAO", (produto.Descricao ?? "").Trim().ToUpper());
                    cmd.Parameters.AddWithValue("@NCM", produto.NCM ?? "");
                    // Normalized again so a null CEST is stored as "" and a short one is padded to
                    // seven digits.
                    cmd.Parameters.AddWithValue("@CEST", NormalizarCEST(produto.CEST));
                    cmd.Parameters.AddWithValue("@SECAO", produto.Secao ?? "");
                    cmd.Parameters.AddWithValue("@CFOP", produto.CFOP ?? "");
                    cmd.Parameters.AddWithValue("@CFOPSFE", produto.CFOPSFE ?? "");
                    cmd.Parameters.AddWithValue("@CST_SAIDA", produto.CSTSaida ?? "");
                    cmd.Parameters.AddWithValue("@ALIQ_ICMS_SAIDA", produto.AliqICMS);
                    cmd.Parameters.AddWithValue("@ALIQ_RED_ICMS_SAIDA", produto.RedICMS);
                    cmd.Parameters.AddWithValue("@CST_PIS", produto.CSTPIS ?? "");
                    cmd.Parameters.AddWithValue("@ALIQ_PIS", produto.AliqPIS);
                    cmd.Parameters.AddWithValue("@CST_COFINS", produto.CSTCOFINS ?? "");
                    cmd.Parameters.AddWithValue("@ALI_COFINS", produto.AliqCOFINS);
                    cmd.Parameters.AddWithValue("@IVA_ST", produto.IVA_ST);
                    cmd.Parameters.AddWithValue("@MONOFASICO", produto.Monofasico ?? "N");

                    await cmd.ExecuteNonQueryAsync(cancellationToken).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Returns "S" only when an active NCMMonofasico row for the NCM has a value of "S" after
        /// trimming and uppercasing. An empty NCM, no row or a NULL value all give "N".
        /// </summary>
        private string VerificarProdutoMonofasico(string ncm)
        {
            if (string.IsNullOrWhiteSpace(ncm))
                return "N";

            using (SqlConnection c = ConexaoNuvemNova.CriarConexao())
            {
                c.Open();

                string sql = @"
                    SELECT TOP 1 Monofasico
                    FROM NCMMonofasico
                    WHERE NCM = @NCM
                      AND Ativo = 'S'";

                using (SqlCommand cmd = new SqlCommand(sql, c))
                {
                    cmd.CommandTimeout = 5;
                    cmd.Parameters.Add("@NCM", SqlDbType.VarChar, 20).Value = ncm;

                    object valor = cmd.ExecuteScalar();

                    if (valor == null || valor == DBNull.Value)
                        return "N";

                    return valor.ToString().Trim().ToUpper() == "S" ? "S" : "N";
                }
            }
        }

        /// <summary>
        /// The continuation runs only when the task faults. Reading t.Exception marks the exception
        /// as observed, and the error is written to debug output.
        /// </summary>
        private static void ObservarPossivelErro(Task tarefa)
        {
            tarefa.ContinueWith(t =>
            {
                Exception ex = t.Exception;
                if (ex != null)
                {
                    System.Diagnostics.Debug.WriteLine(ex);
                }
            }, TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// Each step starts from this not-found state and fills in fields only on success.
        /// </summary>
        private static ProdutoFiscalRetorno NovoRetorno(string origem = "")
        {
            return new ProdutoFiscalRetorno
            {
                Encontrou = false,
                TempoEsgotado = false,
                Origem = origem,
                Mensagem = ""
            };
        }

        /// <summary>
        /// After trimming, accepts only 8, 12, 13 or 14 digits. For example, "12345678" passes,
        /// while "123" and "12345A78" fail.
        /// </summary>
        private bool EANValido(string ean)
        {
            if (string.IsNullOrWhiteSpace(ean))
                return false;

            ean = ean.Trim();

            if (ean.Length != 8 &&
                ean.Length != 12 &&
                ean.Length != 13 &&
                ean.Length != 14)
            {
                return false;
            }

            return ean.All(char.IsDigit);
        }

        /// <summary>
        /// Parses through ToString and TryParse, so null, DBNull and unparsable values all become
        /// 0m instead of throwing.
        /// </summary>
        private decimal ConverterDecimal(object valor)
        {
            if (valor == null || valor == System.DBNull.Value)
                return 0m;

            decimal retorno;

            if (decimal.TryParse(valor.ToString(), out retorno))
                return retorno;

            return 0m;
        }

        private string NormalizarCEST(string cest)
        {
            if (string.IsNullOrWhiteSpace(cest))
                return "";

            // Whitespace becomes "". PadLeft leaves strings of seven or more characters unchanged.
            return cest.Trim().PadLeft(7, '0');
        }
    }
}
