// Written from its callers (Aplicacoes/ChatIAVendas.cs, Produto.Classificacao.cs, Produto.Vinculos.cs): the sales
// assistant that asks an AI service (an OpenAI-style HTTP API: chat/completions and
// images/generations) for sales suggestions, answers, tax data of a product and promo images.
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Principal.Classes
{
    /// <summary>
    /// O endereço, a chave e os modelos do serviço de IA vêm de ParametroDinamico (grupo IA). Sem
    /// endereço, ou com o serviço fora do ar, os métodos de texto lançam a exceção com a mensagem do
    /// erro (ChatIAVendas mostra e não conta a interação), GerarSugestaoProduto devolve null e
    /// GerarImagemPromocional devolve o texto "Erro: ...". O limite diário de perguntas fica em
    /// ChatIAVendas.
    /// </summary>
    public class IAssistenteDeVendas
    {
        BuscaParametroDinamico pd = new BuscaParametroDinamico();

        private static readonly HttpClient cliente = new HttpClient { Timeout = TimeSpan.FromSeconds(120) };

        private const string instrucoes = "Você é Eli, uma assistente de IA especializada em varejo brasileiro. Responda em português, de forma objetiva e prática.";

        public Task<string> GerarSugestaoAsync(string resumoVendas)
        {
            return PerguntarAsync("Estes são os produtos mais vendidos no mês:\n" + resumoVendas +
                "\nSugira ações práticas para aumentar as vendas da loja neste mês.");
        }

        public Task<string> GerarSugestaoParaVenderMaisHoje(string empresa, string vendasDiaSemana)
        {
            return PerguntarAsync("Loja: " + empresa + ". Hoje é " + DateTime.Now.ToString("dddd, dd/MM/yyyy") +
                ". Vendas por dia da semana (dia: quantidade : total):\n" + vendasDiaSemana +
                "\nSugira o que fazer hoje para vender mais.");
        }

        public Task<string> GerarSugestaoCombo(string segmento)
        {
            return PerguntarAsync("A loja é do segmento " + segmento + ". Sugira combos de produtos para vender juntos, com o motivo de cada um.");
        }

        public Task<string> GerarSugestaoProdutosNaoGiram(string produtosSemGiro)
        {
            return PerguntarAsync("Estes produtos estão parados no estoque:\n" + produtosSemGiro +
                "\nSugira como vendê-los (promoções, combos, exposição).");
        }

        public Task<string> GerarBuscaIA(string pergunta)
        {
            return PerguntarAsync(pergunta);
        }

        /// <summary>
        /// Pede a tributação do produto em linhas "CHAVE: valor" (NCM, DESCRIÇÃO NCM, CEST, CFOP), que
        /// o cadastro de produto lê. Qualquer erro devolve null, e o cadastro segue sem sugestão.
        /// </summary>
        public string GerarSugestaoProduto(string estado, string descricao, string ean)
        {
            string pergunta = "Produto: " + descricao + (string.IsNullOrWhiteSpace(ean) ? "" : " (EAN " + ean + ")") +
                ". Empresa no estado " + estado + ". Informe a tributação do produto respondendo somente com estas linhas:\n" +
                "NCM: <8 dígitos>\nDESCRIÇÃO NCM: <descrição>\nCEST: <7 dígitos ou 0>\nCFOP: <CFOP de venda dentro do estado>";
            try
            {
                return Task.Run(() => PerguntarAsync(pergunta)).GetAwaiter().GetResult();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>Gera a imagem e grava em ImagensIA na pasta do programa; devolve o caminho ou "Erro: ...".</summary>
        public async Task<string> GerarImagemPromocional(string descricaoImagem)
        {
            try
            {
                JObject corpo = new JObject { ["prompt"] = descricaoImagem, ["n"] = 1, ["size"] = "1024x1024", ["response_format"] = "b64_json" };
                string modelo = pd.buscaParametroDinamico("MODELO_IMAGEM_IA", 0, "IA", "MODELO DE GERAÇÃO DE IMAGEM DO SERVIÇO DE IA. VAZIO = PADRÃO DO SERVIÇO", "");
                if (modelo != "") corpo["model"] = modelo;

                JObject resposta = await EnviarAsync("images/generations", corpo).ConfigureAwait(false);
                string base64 = (string)resposta.SelectToken("data[0].b64_json");
                if (string.IsNullOrEmpty(base64))
                    return "Erro: o serviço de IA não devolveu a imagem.";

                string pasta = Path.Combine(Environment.CurrentDirectory, "ImagensIA");
                Directory.CreateDirectory(pasta);
                string arquivo = Path.Combine(pasta, "promocional_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".png");
                File.WriteAllBytes(arquivo, Convert.FromBase64String(base64));
                return arquivo;
            }
            catch (Exception ex)
            {
                return "Erro: " + ex.Message;
            }
        }

        private async Task<string> PerguntarAsync(string pergunta)
        {
            JObject corpo = new JObject
            {
                ["messages"] = new JArray
                {
                    new JObject { ["role"] = "system", ["content"] = instrucoes },
                    new JObject { ["role"] = "user", ["content"] = pergunta }
                }
            };
            string modelo = pd.buscaParametroDinamico("MODELO_IA", 0, "IA", "MODELO DE TEXTO DO SERVIÇO DE IA. VAZIO = PADRÃO DO SERVIÇO", "");
            if (modelo != "") corpo["model"] = modelo;

            JObject resposta = await EnviarAsync("chat/completions", corpo).ConfigureAwait(false);
            string texto = (string)resposta.SelectToken("choices[0].message.content");
            if (string.IsNullOrWhiteSpace(texto))
                throw new InvalidOperationException("O serviço de IA não devolveu resposta.");
            return texto.Trim();
        }

        private async Task<JObject> EnviarAsync(string recurso, JObject corpo)
        {
            string url = pd.buscaParametroDinamico("URL_API_IA", 0, "IA", "ENDEREÇO DA API DO SERVIÇO DE INTELIGÊNCIA ARTIFICIAL (PADRÃO CHAT/COMPLETIONS), EX: https://servidor/v1/. VAZIO = IA NÃO CONFIGURADA", "");
            string chave = pd.buscaParametroDinamico("CHAVE_API_IA", 0, "IA", "CHAVE DE ACESSO DA API DO SERVIÇO DE INTELIGÊNCIA ARTIFICIAL", "");
            if (string.IsNullOrWhiteSpace(url))
                throw new InvalidOperationException("Serviço de IA não configurado (parâmetro URL_API_IA do grupo IA).");

            using (HttpRequestMessage requisicao = new HttpRequestMessage(HttpMethod.Post, url.TrimEnd('/') + "/" + recurso))
            {
                if (chave != "")
                    requisicao.Headers.TryAddWithoutValidation("Authorization", "Bearer " + chave);
                requisicao.Content = new StringContent(corpo.ToString(Formatting.None), Encoding.UTF8, "application/json");

                using (HttpResponseMessage resposta = await cliente.SendAsync(requisicao).ConfigureAwait(false))
                {
                    string conteudo = await resposta.Content.ReadAsStringAsync().ConfigureAwait(false);
                    if (!resposta.IsSuccessStatusCode)
                        throw new InvalidOperationException("Serviço de IA respondeu " + (int)resposta.StatusCode + ": " + conteudo);
                    return JObject.Parse(conteudo);
                }
            }
        }
    }
}
