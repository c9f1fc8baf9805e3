// AplicandoDesconto: the "applying discounts" notice the PDV shows (not modal) while it works out
// the progressive discounts of the sale.
using System.Windows.Forms;

namespace Principal.Aplic_Busca
{
    public partial class AplicandoDesconto : Form
    {
        public AplicandoDesconto()
        {
            InitializeComponent();
        }
    }
}
