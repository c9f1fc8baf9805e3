using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Principal.Classes
{
    /// <summary>
    /// Reads bank statement files in both the SGML and the XML form into transactions or a summary.
    /// Both paths clean the text, cut the header and convert to XML in the same order.
    /// </summary>
    public class ImportacaoOFX
    {
        /// <summary>
        /// Evento para notificar progresso da importação
        /// </summary>
        public event EventHandler<string> ProgressoLeitura;

        public class TransacaoOFX
        {
            public DateTime Data { get; set; }
            public decimal Valor { get; set; }
            public string Descricao { get; set; }
            public string TipoTransacao { get; set; }
            public string Documento { get; set; }
            public string Historico { get; set; }
        }

        /// <summary>
        /// Returns every STMTTRN block found anywhere in the document. A transaction that throws is
        /// left out and the rest are kept. A file-level failure is rethrown with only the original
        /// message.
        /// </summary>
        public List<TransacaoOFX> LerArquivoOFX(string caminhoArquivo)
        {
            List<TransacaoOFX> transacoes = new List<TransacaoOFX>();

            try
            {
                NotificarProgresso("Lendo arquivo OFX...");

                // Lê o arquivo
                string conteudo = File.ReadAllText(caminhoArquivo, System.Text.Encoding.UTF8);
                
                // Remove caracteres especiais problemáticos
                NotificarProgresso("Removendo caracteres especiais...");
                // This must run before parsing. A stray '&' or a control character would make
                // XDocument.Parse reject the whole file.
                conteudo = RemoverCaracteresEspeciaisCompleto(conteudo);
                
                // Descarta o cabeçalho anterior à tag <OFX>
                int indexOFX = conteudo.IndexOf("<OFX>");
                // An index of 0 already starts at the tag. -1 means the tag is absent, and the
                // full text is kept and passed on.
                if (indexOFX > 0)
                {
                    conteudo = conteudo.Substring(indexOFX);
                }
                
                NotificarProgresso("Convertendo formato SGML para XML...");
                
                // Verifica se é OFX 1.0.2 (SGML) ou 2.0 (XML)
                bool isSGML = VerificaSeEhSGML(conteudo);
                
                string xmlConteudo;
                
                if (isSGML)
                {
                    // Converte SGML para XML válido
                    xmlConteudo = ConverterOFXParaXML(conteudo);
                }
                else
                {
                    xmlConteudo = conteudo;
                }
                
                NotificarProgresso("Processando transações...");
                
                // Processa o XML
                XDocument doc = XDocument.Parse(xmlConteudo);
                
                // Busca todas as transações
                var transaccoes = doc.Descendants("STMTTRN");
                
                foreach (var trn in transaccoes)
                {
                    try
                    {
                        // Obtém os valores
                        string tipoTransacao = ObterValorElemento(trn, "TRNTYPE");
                        
                        // Normaliza o tipo de transação para o que o sistema espera
                        string tipoNormalizado = NormalizarTipoTransacao(tipoTransacao);
                        
                        // A missing element yields an empty string. An empty date becomes
                        // DateTime.MinValue, and an empty or unparseable amount becomes 0.
                        TransacaoOFX transacao = new TransacaoOFX
                        {
                            TipoTransacao = tipoNormalizado,
                            Data = ConverterDataOFX(ObterValorElemento(trn, "DTPOSTED")),
                            Valor = ConverterValorOFX(ObterValorElemento(trn, "TRNAMT")),
                            Documento = ObterValorElemento(trn, "CHECKNUM"),
                            Descricao = ObterValorElemento(trn, "MEMO"),
                            Historico = ObterValorElemento(trn, "FITID")
                        };
                        
                        transacoes.Add(transacao);
                    }
                    catch (Exception ex)
                    {
                        // Log do erro mas continua processando
                        System.Diagnostics.Debug.WriteLine($"Erro ao processar transação: {ex.Message}");
                    }
                }
                
                NotificarProgresso($"Concluído! {transacoes.Count} transações carregadas.");
                
                return transacoes;
            }
            catch (Exception ex)
            {
                throw new Exception("Erro ao importar arquivo OFX: " + ex.Message);
            }
        }

        /// <summary>
        /// Notifica o progresso da importação
        /// </summary>
        private void NotificarProgresso(string mensagem)
        {
            ProgressoLeitura?.Invoke(this, mensagem);
        }

        /// <summary>
        /// Remove completamente todos os caracteres especiais problemáticos de OFX/XML
        /// </summary>
        private string RemoverCaracteresEspeciaisCompleto(string conteudo)
        {
            // Primeiro substitui '&' soltos por espaço
            conteudo = Regex.Replace(conteudo, @"&(?!(amp|lt|gt|quot|apos);)", " ");
            
            // Remove caracteres de controle (exceto \n, \r, \t)
            System.Text.StringBuilder sb = new System.Text.StringBuilder(conteudo.Length);
            // Characters between '<' and the next '>' are copied unchanged, control characters
            // included. Only text outside tags is filtered.
            bool dentroTag = false;
            
            for (int i = 0; i < conteudo.Length; i++)
            {
                char c = conteudo[i];
                
                if (c == '<')
                {
                    dentroTag = true;
                    sb.Append(c);
                }
                else if (c == '>' && dentroTag)
                {
                    dentroTag = false;
                    sb.Append(c);
                }
                else if (!dentroTag)
                {
                    // Fora de tags, remove caracteres de controle perigosos
                    // Permite apenas \n, \r, \t e caracteres imprimíveis
                    if (c >= 32 || c == '\n' || c == '\r' || c == '\t')
                    {
                        sb.Append(c);
                    }
                }
                else
                {
                    // Dentro de tag, mantém tudo
                    sb.Append(c);
                }
            }
            
            return sb.ToString();
        }

        /// <summary>
        /// Only the first 500 characters are examined. A file whose first &lt;/CODE&gt; appears
        /// later is treated as SGML and converted.
        /// </summary>
        private bool VerificaSeEhSGML(string conteudo)
        {
            // OFX 1.0.2 (SGML/XML híbrido) não tem tags de fechamento explícitas
            // OFX 2.0 é XML puro com tags fechadas
            
            // Pega os primeiros 500 caracteres para análise
            string amostra = conteudo.Length > 500 ? conteudo.Substring(0, 500) : conteudo;
            
            // No SGML 1.0.2 os agregados (</STATUS>) também fecham; só um elemento fechado (</CODE>) indica XML 2.0
            bool temTagFechamento = amostra.Contains("</CODE>");
            
            return !temTagFechamento; // Retorna true se for SGML (sem tags de fechamento)
        }

        /// <summary>
        /// The input is never null here, because ObterValorElemento returns "" for a missing
        /// element. Unrecognised types come back upper-cased and trimmed, so "xfer " becomes
        /// "XFER".
        /// </summary>
        private string NormalizarTipoTransacao(string tipoOriginal)
        {
            // Normaliza o tipo de transação para o formato que o sistema espera (DEBIT/CREDIT)
            
            tipoOriginal = tipoOriginal.ToUpper().Trim();
            
            // Tipos de débito (saída)
            if (tipoOriginal == "OUT" || tipoOriginal == "DEBIT" || tipoOriginal == "PAYMENT" || 
                tipoOriginal.StartsWith("DEBIT"))
            {
                return "DEBIT";
            }
            
            // Tipos de crédito (entrada)
            if (tipoOriginal == "IN" || tipoOriginal == "CREDIT" || 
                tipoOriginal.StartsWith("CREDIT"))
            {
                return "CREDIT";
            }
            
            // Se não identificar, retorna o original
            return tipoOriginal;
        }

        /// <summary>
        /// Works one line at a time. Each known leaf tag is expected on its own line, and several
        /// tags on one line are not split.
        /// </summary>
        private string ConverterOFXParaXML(string conteudo)
        {
            // Processa linha por linha para evitar problemas com tags na mesma linha
            string[] linhas = conteudo.Replace("\r\n", "\n").Replace("\r", "\n").Split('\n');
            
            System.Text.StringBuilder resultado = new System.Text.StringBuilder();
            
            // Lista de tags conhecidas do OFX
            string[] tagsConhecidas = { 
                "CODE", "SEVERITY", "DTSERVER", "LANGUAGE", "DTPROFUP", "DTACCTUP",
                "ORG", "FID", "TRNUID", "CURDEF", "BANKID", "BRANCHID", "ACCTID", "ACCTTYPE",
                "DTSTART", "DTEND", "TRNTYPE", "DTPOSTED", "DTUSER", "TRNAMT",
                "FITID", "CHECKNUM", "REFNUM", "MEMO", "BALAMT", "DTASOF", "NAME", "PAYEEID"
            };
            
            foreach (string linha in linhas)
            {
                string linhaLimpa = linha.Trim();
                if (string.IsNullOrWhiteSpace(linhaLimpa))
                {
                    continue;
                }
                
                // Se a linha é uma tag de abertura (começa com < mas NÃO começa com </)
                if (linhaLimpa.StartsWith("<") && !linhaLimpa.StartsWith("</"))
                {
                    // Procura por padrões específicos de tags únicas
                    bool encontrouTag = false;
                    foreach (string tag in tagsConhecidas)
                    {
                        // The closing tag is optional, so "<TRNAMT>-10.50" becomes
                        // "<TRNAMT>-10.50</TRNAMT>". With IgnoreCase a lower-case tag is rewritten
                        // in the upper-case form from the list.
                        string padrao = @"^<" + tag + @">(.*?)(</" + tag + @">)?$";
                        Match match = Regex.Match(linhaLimpa, padrao, RegexOptions.IgnoreCase);
                        
                        if (match.Success)
                        {
                            string valor = match.Groups[1].Value.Trim();
                            // Reconstrói a tag de forma limpa
                            linhaLimpa = $"<{tag}>{valor}</{tag}>";
                            encontrouTag = true;
                            break;
                        }
                    }
                    
                    // Se não encontrou uma tag válida, pode ser tag de agrupamento
                    if (!encontrouTag)
                    {
                        // Adiciona como está (tags de agrupamento como <OFX>, <BANKMSGSRSV1>, etc)
                        resultado.AppendLine(linhaLimpa);
                        continue;
                    }
                }
                
                // Adiciona a linha processada
                resultado.AppendLine(linhaLimpa);
            }
            
            return resultado.ToString();
        }

        /// <summary>
        /// Searches only direct children. An exact-name match wins over a case-insensitive one. The
        /// result is never null.
        /// </summary>
        private string ObterValorElemento(XElement elemento, string nomeTag)
        {
            // Tenta encontrar o elemento
            XElement tag = elemento.Element(nomeTag);
            
            // Se não encontrar, tenta case-insensitive
            if (tag == null)
            {
                tag = elemento.Elements()
                    .FirstOrDefault(e => e.Name.LocalName.Equals(nomeTag, StringComparison.OrdinalIgnoreCase));
            }
            
            // Retorna o valor ou vazio
            return tag?.Value?.Trim() ?? "";
        }

        /// <summary>
        /// An empty or unparseable amount returns 0, which cannot be told apart from a real zero.
        /// "-10.50" parses as -10.50 regardless of the machine's culture.
        /// </summary>
        private decimal ConverterValorOFX(string valorOFX)
        {
            if (string.IsNullOrEmpty(valorOFX))
                return 0;
            
            try
            {
                // OFX usa ponto como separador decimal
                valorOFX = valorOFX.Trim();
                return decimal.Parse(valorOFX, CultureInfo.InvariantCulture);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Uses only the first eight digits as year, month and day. Time and zone are discarded, so
        /// every result has a midnight time. Input shorter than eight characters or an invalid date
        /// returns DateTime.MinValue.
        /// </summary>
        private DateTime ConverterDataOFX(string dataOFX)
        {
            if (string.IsNullOrEmpty(dataOFX))
                return DateTime.MinValue;
            
            try
            {
                dataOFX = dataOFX.Trim();
                
                // Remove qualquer informação a partir de '[' (timezone)
                if (dataOFX.Contains("["))
                {
                    dataOFX = dataOFX.Substring(0, dataOFX.IndexOf("["));
                }
                
                // Formato: YYYYMMDDHHMMSS ou YYYYMMDD
                if (dataOFX.Length >= 8)
                {
                    string ano = dataOFX.Substring(0, 4);
                    string mes = dataOFX.Substring(4, 2);
                    string dia = dataOFX.Substring(6, 2);
                    
                    return new DateTime(int.Parse(ano), int.Parse(mes), int.Parse(dia));
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine($"Erro ao converter data: {dataOFX} - {ex.Message}");
            }
            
            return DateTime.MinValue;
        }

        /// <summary>
        /// Obtém informações básicas do arquivo OFX sem processar todas as transações
        /// </summary>
        public Dictionary<string, object> ObterResumoOFX(string caminhoArquivo)
        {
            Dictionary<string, object> resumo = new Dictionary<string, object>();
            
            try
            {
                NotificarProgresso("Lendo arquivo OFX...");
                
                string conteudo = File.ReadAllText(caminhoArquivo, System.Text.Encoding.UTF8);
                
                // Remove caracteres especiais primeiro
                NotificarProgresso("Removendo caracteres especiais...");
                conteudo = RemoverCaracteresEspeciaisCompleto(conteudo);
                
                // Extrai o XML
                int indexOFX = conteudo.IndexOf("<OFX>");
                if (indexOFX > 0)
                {
                    conteudo = conteudo.Substring(indexOFX);
                }
                
                NotificarProgresso("Convertendo formato...");
                
                bool isSGML = VerificaSeEhSGML(conteudo);
                string xmlConteudo;
                
                if (isSGML)
                {
                    xmlConteudo = ConverterOFXParaXML(conteudo);
                }
                else
                {
                    xmlConteudo = conteudo;
                }
                
                NotificarProgresso("Extraindo informações...");
                XDocument doc = XDocument.Parse(xmlConteudo);
                
                // Extrai saldo
                var balAmt = doc.Descendants("BALAMT").FirstOrDefault()?.Value;
                if (!string.IsNullOrEmpty(balAmt))
                {
                    resumo["SaldoInicial"] = ConverterValorOFX(balAmt);
                }
                else
                {
                    resumo["SaldoInicial"] = 0m;
                }
                
                // Extrai data do saldo
                var dtAsOf = doc.Descendants("DTASOF").FirstOrDefault()?.Value;
                if (!string.IsNullOrEmpty(dtAsOf))
                {
                    resumo["DataSaldo"] = ConverterDataOFX(dtAsOf);
                }
                
                // Extrai informações de conta
                var acctId = doc.Descendants("ACCTID").FirstOrDefault()?.Value;
                if (!string.IsNullOrEmpty(acctId))
                {
                    resumo["NumeroConta"] = acctId.Trim();
                }
                
                var bankId = doc.Descendants("BANKID").FirstOrDefault()?.Value;
                if (!string.IsNullOrEmpty(bankId))
                {
                    resumo["CodigoBanco"] = bankId.Trim();
                }
                
                var branchId = doc.Descendants("BRANCHID").FirstOrDefault()?.Value;
                if (!string.IsNullOrEmpty(branchId))
                {
                    resumo["Agencia"] = branchId.Trim();
                }
                
                NotificarProgresso("Concluído!");
                
                return resumo;
            }
            catch (Exception ex)
            {
                throw new Exception("Erro ao obter resumo OFX: " + ex.Message);
            }
        }
    }
}
