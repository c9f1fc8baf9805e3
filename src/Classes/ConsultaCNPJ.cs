/*
 * Looks up a company by CNPJ on the receitaws.com.br REST service and wraps the outcome in a
 * GenericResult<EmpresaCnpj>. consultaCNPJEmpresa issues one blocking GET, deserialises a 200
 * response into EmpresaCnpj and its nested classes, and returns the raw body in every case. The
 * remaining classes mirror the JSON returned by that service, with property names matching its
 * keys.
 */
using RestSharp;
using System.Collections.Generic;
using System;

namespace Principal.Classes
{
    public class ConsultaCNPJ
    {

        /// <summary>
        /// cnpjEmpresa is appended to the base URL as the resource path, exactly as given. Only
        /// status 200 counts as success. Any other status, including other 2xx codes, gives Success
        /// false, logs the body to the console and fills StatusCode. StatusCode is not set on
        /// success.
        /// </summary>
        public GenericResult<EmpresaCnpj> consultaCNPJEmpresa(string cnpjEmpresa)
        {
            GenericResult<EmpresaCnpj> genericResult = new GenericResult<EmpresaCnpj>();
            var client = new RestClient("https://receitaws.com.br/v1/cnpj/");
            var request = new RestRequest(cnpjEmpresa);
            request.AddHeader("Accept", "application/json");
            var response = client.Execute(request);
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                // Deserialisation errors on a malformed 200 body propagate out of the method.
                genericResult.Result = Newtonsoft.Json.JsonConvert.DeserializeObject<EmpresaCnpj>(response.Content);
                genericResult.Success = true;
                genericResult.Json = response.Content;
            }
            else
            {
                Console.WriteLine("Erro: " + response.Content);
                genericResult.Success = false;
                genericResult.Json = response.Content;
                genericResult.StatusCode = response.StatusCode;
            }

            return genericResult;
        }
    }

    public class EmpresaCnpj
    {
        public string abertura { get; set; }
        public string situacao { get; set; }
        public string tipo { get; set; }
        public string nome { get; set; }
        public string fantasia { get; set; }
        public string porte { get; set; }
        public string natureza_juridica { get; set; }
        public List<Atividade> atividade_principal { get; set; }
        public List<Atividade> atividades_secundarias { get; set; }
        public string logradouro { get; set; }
        public string numero { get; set; }
        public string municipio { get; set; }
        public string bairro { get; set; }
        public string uf { get; set; }
        public string cep { get; set; }
        public string email { get; set; }
        public string telefone { get; set; }
        public string data_situacao { get; set; }
        public string cnpj { get; set; }
        /// <summary>
        /// Being nullable lets Newtonsoft.Json leave the value null when the key is missing or
        /// null.
        /// </summary>
        public DateTime? ultima_atualizacao { get; set; }
        public string status { get; set; }
        public string complemento { get; set; }
        public string efr { get; set; }
        public string motivo_situacao { get; set; }
        public string situacao_especial { get; set; }
        public string data_situacao_especial { get; set; }
        public string capital_social { get; set; }
        /// <summary>
        /// Declared as List&lt;object&gt;, so Newtonsoft.Json keeps each entry as a JSON token
        /// rather than a typed object.
        /// </summary>
        public List<object> qsa { get; set; }
        public Simples simples { get; set; }
        public Simei simei { get; set; }
        public Extra extra { get; set; }
        public Billing billing { get; set; }
    }

    public class Atividade
    {
        public string code { get; set; }
        public string text { get; set; }
    }

    public class Simples
    {
        public string optante { get; set; }
        public string data_opcao { get; set; }
        public string data_exclusao { get; set; }
        public DateTime? ultima_atualizacao { get; set; }
    }

    public class Simei
    {
        public string optante { get; set; }
        public string data_opcao { get; set; }
        public string data_exclusao { get; set; }
        public DateTime? ultima_atualizacao { get; set; }
    }

    /// <summary>
    /// Has no properties, so any fields under extra are dropped during deserialisation.
    /// </summary>
    public class Extra
    {
    }

    public class Billing
    {
        public bool free { get; set; }
        public bool database { get; set; }
    }
}
