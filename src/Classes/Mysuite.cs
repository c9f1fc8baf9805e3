/*
 * Sends a GET to a fixed endpoint and returns the raw response body on 200 OK, otherwise the
 * string "0". The typed GenericResult and RestObject values are filled but never returned, so
 * callers see only a string.
 */
using System;
using RestSharp;

namespace Principal.Classes
{
    public class Mysuite
    {
        public string consultaAtendente()
        {
            var result = new GenericResult<temAtendente>();
            var Baseurl = String.Format("https://atendimento.example/empresas/loja/verificanum.php");
            var options = new RestClientOptions(Baseurl) { MaxTimeout = -1 };
            var client = new RestClient(options);
            var request = new RestRequest("", Method.Get);
            RestResponse<RestObject> response = client.Execute<RestObject>(request);


            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {

                // The body is returned as raw text, whatever its format.
                return response.Content;

            }
            else
            {
                // NotFound and NoContent both fall through to "0" without recording a status
                // description.
                if (response.StatusCode != System.Net.HttpStatusCode.NotFound && response.StatusCode != System.Net.HttpStatusCode.NoContent)
                {

                    result.Message = response.StatusDescription;

                }
                result.StatusCode = response.StatusCode;
                return "0";
            }
        }

        /// <summary>
        /// Holds a numeric Id. Here it appears only as the type argument of GenericResult.
        /// </summary>
        public class temAtendente
        {
            public long Id { get; set; }

            public temAtendente()
            {

            }

            public temAtendente(long id)
            {
                this.Id = id;

            }
        }

    }
}
