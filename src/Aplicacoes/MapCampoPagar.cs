using System.Text.Json;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    /// <summary>
    /// One field of a payables import: its value comes from a mapping-file column or a fixed value.
    /// </summary>
    public class MapCampoPagar
    {
        public string CampoDestino { get; set; }
        public OrigemCampo Origem { get; set; }
        public string NomeColuna { get; set; }      // se Origem == Coluna (nome da coluna NO ARQUIVO DE DEPARA)
        public string ValorFixo { get; set; }      // se Origem == Fixo
        /// <summary>
        /// Marks whether the target field must end up with a value.
        /// </summary>
        public bool Obrigatorio { get; set; }
    }
}
