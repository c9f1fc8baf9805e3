using System;

namespace Principal.Classes
{
    /// <summary>
    /// Corpo enviado à API do delivery quando o PDV muda a situação de um pedido (aprovado,
    /// separação, finalizado, reprovado, cancelado).
    /// </summary>
    public class AtualizacaoStatusDeliveryApiRequest
    {
        public string CNPJ { get; set; }
        public string Plataforma { get; set; }
        public string ID { get; set; }
        public int CodVendaC { get; set; }
        public string Situacao { get; set; }
        public string Status { get; set; }
        public string Terminal { get; set; }
        public string Usuario { get; set; }
        public string FormaPagamento { get; set; }
        public DateTime DataHora { get; set; }
    }
}
