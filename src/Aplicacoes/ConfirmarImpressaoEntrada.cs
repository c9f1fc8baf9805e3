// The program's form Principal.Aplicacoes.ConfirmarImpressaoEntrada: asks,
// after a goods entry is saved, whether to print it; Sim closes with OK and Confirmado true.
using System;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    public partial class ConfirmarImpressaoEntrada : Form
    {
        /// <summary>Verdadeiro quando o usuário pediu a impressão.</summary>
        public bool Confirmado { get; private set; }

        public ConfirmarImpressaoEntrada()
        {
            InitializeComponent();
        }

        private void ConfirmarImpressaoEntrada_Load(object sender, EventArgs e)
        {
            btnSim.Focus();
        }

        private void btnSim_Click(object sender, EventArgs e)
        {
            Confirmado = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnNao_Click(object sender, EventArgs e)
        {
            Confirmado = false;
            DialogResult = DialogResult.No;
            Close();
        }

        private void ConfirmarImpressaoEntrada_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                btnNao_Click(sender, e);
        }
    }
}
