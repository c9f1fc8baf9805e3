// Written from its caller (Aplicacoes/CriarBoletos.cs, envio pelo WhatsApp): the "please wait"
// window shown while a long call runs, missing from the first commit.
using System;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    /// <summary>
    /// Janela "Aguarde, carregando..." sem borda, aberta com Show() antes de um trabalho demorado
    /// feito na mesma thread e fechada pelo chamador com Close().
    /// </summary>
    public partial class AguardeCarregando : Form
    {
        public AguardeCarregando()
        {
            InitializeComponent();
        }

        private void AguardeCarregando_VisibleChanged(object sender, EventArgs e)
        {
            // O chamador segue trabalhando na mesma thread logo após Show(), sem devolver o
            // controle ao laço de mensagens: a janela é pintada aqui, ou ficaria em branco.
            if (Visible) Refresh();
        }
    }
}
