// Escrito a partir do chamador (EmissaoNFE, envio da NF-e).
using System;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    /// <summary>Aviso de NF-e autorizada, mostrado depois do envio.</summary>
    public partial class MensagemNotaEmitida : Form
    {
        public MensagemNotaEmitida()
        {
            InitializeComponent();
        }

        private void MensagemNotaEmitida_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
