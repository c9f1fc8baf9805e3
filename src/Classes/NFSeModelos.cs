/*
 * Holds a service invoice document and its line items as XmlSerializer-compatible data, with
 * totals computed on read rather than stored. Item totals roll up into the services total, then
 * the taxable base, the withheld tax and the net estimate, each built from the previous one.
 * Properties marked XmlIgnore stay out of serialized XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Principal.Classes
{
    public class NFSeItem
    {
        public int CodServico { get; set; }
        public string Descricao { get; set; }
        public decimal Quantidade { get; set; }
        public decimal ValorUnitario { get; set; }
        public string CodigoNacional { get; set; }
        public string NBS { get; set; }
        public int CodTributacao { get; set; }
        public int TribISSQN { get; set; }
        public int Retencao { get; set; }
        public decimal? AliquotaISS { get; set; }

        /// <summary>
        /// Rounds to two decimals, halves away from zero: 3 × 0.335 = 1.005 becomes 1.01.
        /// </summary>
        [XmlIgnore]
        public decimal Total => Math.Round(Quantidade * ValorUnitario, 2, MidpointRounding.AwayFromZero);
    }

    public class NFSeDocumento
    {
        /// <summary>
        /// Starts with non-null people, an empty item list (so totals read 0) and PENDENTE status.
        /// </summary>
        public NFSeDocumento()
        {
            Prestador = new NFSePessoa();
            Tomador = new NFSePessoa();
            Itens = new List<NFSeItem>();
            Status = "PENDENTE";
            // Emissao is kept as text with its UTC offset, while Competencia keeps only the date
            // part.
            Emissao = NFSeUtil.AgoraBrasil().ToString("yyyy-MM-ddTHH:mm:sszzz");
            Competencia = NFSeUtil.AgoraBrasil().Date;
        }

        public int Codigo { get; set; }
        public int CodEmp { get; set; }
        public int Ambiente { get; set; }
        public int Serie { get; set; }
        public int NumeroDPS { get; set; }
        public string IdDPS { get; set; }
        public string Chave { get; set; }
        public string NumeroNFSe { get; set; }
        public string Status { get; set; }
        public string Emissao { get; set; }
        public DateTime Competencia { get; set; }
        public NFSePessoa Prestador { get; set; }
        public NFSePessoa Tomador { get; set; }
        public string MunicipioPrestacao { get; set; }
        public string Discriminacao { get; set; }
        public string Observacao { get; set; }
        public string OrdemServico { get; set; }
        public string Placa { get; set; }
        public string Quilometragem { get; set; }
        public decimal DescontoIncondicionado { get; set; }
        public decimal? PercentualTributosSN { get; set; }
        public List<NFSeItem> Itens { get; set; }

        [XmlIgnore]
        public byte[] Versao { get; set; }
        [XmlIgnore]
        public string XmlDPS { get; set; }
        [XmlIgnore]
        public string XmlNFSe { get; set; }
        [XmlIgnore]
        public string Retorno { get; set; }
        [XmlIgnore]
        public string XmlCancelamento { get; set; }
        /// <summary>
        /// Sums each item's already-rounded Total, so rounding happens per line, not on the sum.
        /// </summary>
        [XmlIgnore]
        public decimal TotalServicos => Itens.Sum(i => i.Total);
        /// <summary>
        /// Example: items totalling 100.00 with a 10.00 discount give 90.00.
        /// </summary>
        [XmlIgnore]
        public decimal BaseISS => TotalServicos - DescontoIncondicionado;
        /// <summary>
        /// Uses only the first item's Retencao and AliquotaISS. It yields 0 for an empty list, a
        /// code other than 2 or a null rate. Example: base 90.00 at rate 5 gives 4.50.
        /// </summary>
        [XmlIgnore]
        public decimal ISSRetido
        {
            get
            {
                var item = Itens.FirstOrDefault();
                return item != null && item.Retencao == 2 && item.AliquotaISS.HasValue
                    ? Math.Round(BaseISS * item.AliquotaISS.Value / 100, 2, MidpointRounding.AwayFromZero)
                    : 0;
            }
        }
        /// <summary>
        /// Example: 90.00 − 4.50 = 85.50.
        /// </summary>
        [XmlIgnore]
        public decimal LiquidoEstimado => BaseISS - ISSRetido;
    }
}
