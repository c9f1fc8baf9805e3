/*
 * Requests an access token from a remote authentication service and returns the outcome in a
 * GenericResult. The request is a POST with a Basic Authorization header, built by encoding a
 * client-id:secret text as ASCII bytes and then Base64. On HTTP 200 the JSON body becomes a
 * RetornoTokem, its token is kept in the private field and the raw JSON is stored as well. Any
 * other status sets Success to false, with the body and status description as Message.
 */
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using static System.Net.Mime.MediaTypeNames;
using System.Numerics;

namespace Principal.Classes
{
    public class PIX
    {
        /// <summary>
        /// Holds the token from the last gerarTokenAsync call that returned 200; it stays empty
        /// until then.
        /// </summary>
        private string token = "";

        public async Task<GenericResult<RetornoTokem>> gerarTokenAsync()
        {
            var result = new GenericResult<RetornoTokem>();

            try
            {

                var options = new RestClientOptions("https://api.apisimples.com.br")
                {
                    MaxTimeout = -1,
                };
                var client = new RestClient(options);
                var request = new RestRequest("/v1/auth/generateToken", Method.Post);

                string ToBase64String = "<CLIENT_ID>:<CLIENT_SECRET>";

                byte[] textoAsBytes = Encoding.ASCII.GetBytes(ToBase64String);

                // Basic authentication carries the Base64 form of the "id:secret" text.
                var _authorization = Convert.ToBase64String(textoAsBytes);

                request.AddHeader("Authorization", "Basic " + _authorization);

                var response = await client.ExecuteAsync(request);

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    result.Result = JsonConvert.DeserializeObject<RetornoTokem>(response.Content);
                    result.Success = true;
                    result.Json = response.Content;
                    token = result.Result.token;
                }
                else
                {
                    result.Success = false;
                    result.Message = response.Content + " - " + response.StatusDescription;
                }

                

            }
            catch (Exception ex)
            {
                // The exception message is only kept in a local. The caller gets a result whose
                // Message is not set and whose Success keeps the value it had when the exception
                // was thrown.
                string erro = ex.Message;
            }

            return result;
        }
    }

    public class RetornoTokem
    {
        public int code { get; set; }
        public string title { get; set; }
        public string footer { get; set; }
        public string type { get; set; }
        public string message { get; set; }
        public string token { get; set; }
        public int valid { get; set; }
    }
    public class GenericSimpleResult
    {
        public string Message { get; set; }

        public bool Success { get; set; }

        public string Json { get; set; }

        public string Request { get; set; }

        public string Response { get; set; }

        public HttpStatusCode StatusCode { get; set; }
    }

    /// <summary>
    /// Adds the typed payload to the shared status fields. gerarTokenAsync fills Result only on
    /// HTTP 200.
    /// </summary>
    public class GenericResult<TResult> : GenericSimpleResult
    {
        public TResult Result { get; set; }
    }
}
