// Written from its caller (BaixaReceber.PagamentoCartao.cs, recibo da baixa no PDV): the "print the receipt?"
// prompt, missing from the first commit.
using System;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    /// <summary>
    /// Pergunta se o comprovante deve ser impresso. imprimiu fica true só com Sim (botão, S ou
    /// Enter); Não, N, Esc ou fechar deixam false.
    /// </summary>
    public partial class Imprimir : Form
    {
        public bool imprimiu = false;

        public Imprimir()
        {
            InitializeComponent();
        }

        private void Imprimir_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.S)
                responde(true);
            else if (e.KeyCode == Keys.N)
                responde(false);
        }

        private void btnSim_Click(object sender, EventArgs e)
        {
            responde(true);
        }

        private void btnNao_Click(object sender, EventArgs e)
        {
            responde(false);
        }

        private void responde(bool imprimir)
        {
            imprimiu = imprimir;
            DialogResult = imprimir ? DialogResult.Yes : DialogResult.No;
            Close();
        }
    }
}
