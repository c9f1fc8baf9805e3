// ImprimirNFCE: asks whether to print the NFC-e just issued and how many copies; the caller reads
// imprimir and copias.
using System;
using System.Windows.Forms;

namespace Principal
{
    public partial class ImprimirNFCE : Form
    {
        /// <summary>
        /// Read by the caller after the dialog closes. It stays false, with copias at 0, when the
        /// form is closed any other way, such as the window's close box.
        /// </summary>
        public bool imprimir = false;
        public int copias = 0;

        public ImprimirNFCE()
        {
            InitializeComponent();
        }

        private void btnSim_Click(object sender, EventArgs e)
        {
            imprimir = true;
            // The copy count comes straight from the spinner, so the spinner's limits bound the
            // value.
            copias = (int)numCopias.Value;
            this.Close();
        }

        private void btnNao_Click(object sender, EventArgs e)
        {
            imprimir = false;
            copias = 0;
            this.Close();
        }

        private void ImprimirNFCE_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape answers No and Enter answers Yes.
            if (e.KeyCode == Keys.Escape)
                btnNao_Click(sender, e);
            else if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key press stops Enter from also reaching the focused control.
                e.SuppressKeyPress = true;
                btnSim_Click(sender, e);
            }
        }
    }
}
