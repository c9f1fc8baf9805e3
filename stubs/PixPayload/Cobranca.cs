// Stand-in for the pix_payload_generator.net library (namespace
// pix_payload_generator.net.Models.CobrancaModels): the charge that Aplicacoes/FormaPagamentoPDV.cs
// (CreateStaticPayload) fills with key, description and amount and turns into a payload.
using pix_payload_generator.net.Models.PayloadModels;

namespace pix_payload_generator.net.Models.CobrancaModels
{
    /// <summary>Cobrança PIX estática para uma chave.</summary>
    public class Cobranca
    {
        public Cobranca(string chave)
        {
            Chave = chave;
        }

        public string Chave { get; }

        /// <summary>Texto mostrado ao pagador (campo 26, subcampo 02).</summary>
        public string SolicitacaoPagador { get; set; }

        public Valor Valor { get; set; }

        /// <summary>Monta o payload com o identificador da transação e o recebedor.</summary>
        public Payload ToPayload(string txid, Merchant merchant)
        {
            return new Payload(Chave, SolicitacaoPagador, Valor?.Original, txid, merchant);
        }
    }

    public class Valor
    {
        /// <summary>Valor com ponto decimal, por exemplo "1234.56".</summary>
        public string Original { get; set; }
    }
}
