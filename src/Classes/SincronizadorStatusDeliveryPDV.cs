using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Principal.Classes
{
    /// <summary>
    /// Envia a nova situação de um pedido do delivery para a API de acompanhamento (POST em JSON
    /// no endereço do parâmetro URL_API_STATUS_DELIVERY, com o token de TOKEN_API_STATUS_DELIVERY
    /// quando houver). Devolve "" quando a API aceitou, senão a mensagem do problema.
    /// </summary>
    public class SincronizadorStatusDeliveryPDV
    {
        BuscaParametroDinamico parametrodinamico = new BuscaParametroDinamico();

        public async Task<string> AtualizarStatusAsync(AtualizacaoStatusDeliveryApiRequest request)
        {
            string url = parametrodinamico.buscaParametroDinamico("URL_API_STATUS_DELIVERY", parametros.CodEmpresa, "DELIVERY",
                "ENDEREÇO DA API QUE RECEBE A SITUAÇÃO DOS PEDIDOS DO DELIVERY ALTERADOS NO PDV. VAZIO = NÃO ENVIA", "").Trim();
            if (url == "")
                return "Endereço da API do delivery não configurado (parâmetro URL_API_STATUS_DELIVERY).";

            string token = parametrodinamico.buscaParametroDinamico("TOKEN_API_STATUS_DELIVERY", parametros.CodEmpresa, "DELIVERY",
                "TOKEN DE ACESSO DA API DE SITUAÇÃO DOS PEDIDOS DO DELIVERY", "").Trim();

            using (HttpClient cliente = new HttpClient { Timeout = TimeSpan.FromSeconds(30) })
            {
                if (token != "")
                    cliente.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token);

                string json = JsonConvert.SerializeObject(request);
                HttpResponseMessage resposta = await cliente.PostAsync(url, new StringContent(json, Encoding.UTF8, "application/json")).ConfigureAwait(false);
                if (resposta.IsSuccessStatusCode)
                    return "";

                string corpo = await resposta.Content.ReadAsStringAsync().ConfigureAwait(false);
                return "A API do delivery respondeu " + (int)resposta.StatusCode + ": " + corpo;
            }
        }
    }
}
