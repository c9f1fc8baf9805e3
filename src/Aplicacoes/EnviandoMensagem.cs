// Escrito a partir dos chamadores (envio de e-mail da NF-e e do XML ao contador).
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    /// <summary>Janela de espera (sem bloquear) enquanto um envio acontece; o texto diz o que está sendo enviado.</summary>
    public partial class EnviandoMensagem : Form
    {
        public EnviandoMensagem(string tipo)
        {
            InitializeComponent();
            lblMensagem.Text = "Enviando " + tipo + ", aguarde...";
        }
    }
}
