// Escrito a partir do chamador (EmissaoNFE, envio da NF-e).
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    /// <summary>Janela de espera mostrada (sem bloquear) enquanto a NF-e é validada e enviada.</summary>
    public partial class ValidandoNotaFiscal : Form
    {
        public ValidandoNotaFiscal()
        {
            InitializeComponent();
        }
    }
}
