// AplicandoDescontos: tells the operator that promotions were found for the sale; closes by
// itself after a moment or on any key, and the PDV then applies them.
using System;
using System.Windows.Forms;

namespace Principal.Aplic_Busca
{
    public partial class AplicandoDescontos : Form
    {
        public AplicandoDescontos()
        {
            InitializeComponent();
        }

        private void AplicandoDescontos_Shown(object sender, EventArgs e)
        {
            timerFechar.Start();
        }

        private void timerFechar_Tick(object sender, EventArgs e)
        {
            timerFechar.Stop();
            this.Close();
        }

        private void AplicandoDescontos_KeyDown(object sender, KeyEventArgs e)
        {
            this.Close();
        }
    }
}
