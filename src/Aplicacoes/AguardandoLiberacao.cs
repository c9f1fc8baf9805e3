using System;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    /// <summary>
    /// Espera a resposta de um pedido de liberação automática (LiberacaoAutomatica), consultando a
    /// sua situação a cada dois segundos. Liberado: liberouAutomaticamente = true. Negado: motivo =
    /// "Negado". O operador pode desistir de esperar ("Liberar no caixa"): o pedido fica cancelado e
    /// motivo = "Cancelado", e o chamador abre a liberação local.
    /// </summary>
    public partial class AguardandoLiberacao : Form
    {
        LiberacaoAutomatica lib = new LiberacaoAutomatica();
        string codigoLiberacao = "";
        bool consultando = false;

        public bool liberouAutomaticamente = false;
        public string motivo = "";

        public AguardandoLiberacao(string codigoLiberacao, string tipoLiberacao)
        {
            InitializeComponent();
            this.codigoLiberacao = codigoLiberacao;
            lblTipo.Text = tipoLiberacao;
        }

        private void AguardandoLiberacao_Load(object sender, EventArgs e)
        {
            timerConsulta.Start();
        }

        private void timerConsulta_Tick(object sender, EventArgs e)
        {
            if (consultando) return;
            consultando = true;
            try
            {
                string usuarioLiberacao, motivoResposta;
                string situacao = lib.buscaSituacaoLiberacao(codigoLiberacao, out usuarioLiberacao, out motivoResposta);
                if (situacao == "L")
                {
                    liberouAutomaticamente = true;
                    motivo = "Liberado";
                    timerConsulta.Stop();
                    Close();
                }
                else if (situacao == "N")
                {
                    motivo = "Negado";
                    timerConsulta.Stop();
                    Close();
                }
                else if (situacao == "C" || situacao == "")
                {
                    motivo = "Cancelado";
                    timerConsulta.Stop();
                    Close();
                }
            }
            catch (Exception erro)
            {
                lblSituacao.Text = "Falha ao consultar a liberação: " + erro.Message;
            }
            finally
            {
                consultando = false;
            }
        }

        private void btnLiberarCaixa_Click(object sender, EventArgs e)
        {
            timerConsulta.Stop();
            // Só cancela se ainda aguardava; se já foi respondido, a resposta vale.
            if (!lib.respondeLiberacao(codigoLiberacao, "C", parametros.usuario, "Cancelado"))
            {
                timerConsulta_Tick(sender, e);
                if (IsDisposed || !Visible) return;
            }
            motivo = "Cancelado";
            Close();
        }

        private void AguardandoLiberacao_FormClosing(object sender, FormClosingEventArgs e)
        {
            timerConsulta.Stop();
            // Fechar pelo "X" enquanto aguarda também cancela o pedido.
            if (!liberouAutomaticamente && motivo == "")
            {
                try { lib.respondeLiberacao(codigoLiberacao, "C", parametros.usuario, "Cancelado"); } catch { }
                motivo = "Cancelado";
            }
        }
    }
}
