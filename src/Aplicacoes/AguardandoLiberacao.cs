using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    /// <summary>
    /// Espera a resposta de um pedido de liberação automática (tabela LiberacaoAutomatica, gravada
    /// por LiberacaoAutomatica.insereLiberacaoAutomatica com Status 'P' e respondida na tela
    /// Liberacao), consultando o Status a cada dois segundos. 'L': liberouAutomaticamente = true.
    /// 'N': motivo = "Negado". O operador pode desistir de esperar ("Liberar no caixa"): o pedido
    /// pendente passa a 'C' (cancelado), motivo = "Cancelado", e o chamador abre a liberação local.
    /// </summary>
    public partial class AguardandoLiberacao : Form
    {
        Conexao conn = new Conexao();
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
                string situacao = buscaStatus();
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

        /// <summary>
        /// Status atual do pedido ("" quando não existe).
        /// </summary>
        private string buscaStatus()
        {
            conn.desconectar();
            try
            {
                SqlCommand cmd = new SqlCommand("select Status from LiberacaoAutomatica where Codigo = @Codigo", conn.conectar());
                cmd.Parameters.AddWithValue("@Codigo", codigoLiberacao);
                object status = cmd.ExecuteScalar();
                return status == null || status == DBNull.Value ? "" : status.ToString();
            }
            finally
            {
                conn.desconectar();
            }
        }

        /// <summary>
        /// Cancela o pedido se ainda estiver pendente; devolve false quando já foi respondido.
        /// </summary>
        private bool cancelaPedido()
        {
            conn.desconectar();
            try
            {
                SqlCommand cmd = new SqlCommand("update LiberacaoAutomatica set Status = 'C', UsuarioLiberacao = @Usuario, DataHoraLiberacao = getdate() " +
                    "where Codigo = @Codigo and Status = 'P'", conn.conectar());
                cmd.Parameters.AddWithValue("@Usuario", parametros.usuario ?? "");
                cmd.Parameters.AddWithValue("@Codigo", codigoLiberacao);
                return cmd.ExecuteNonQuery() > 0;
            }
            finally
            {
                conn.desconectar();
            }
        }

        private void btnLiberarCaixa_Click(object sender, EventArgs e)
        {
            timerConsulta.Stop();
            // Só cancela se ainda aguardava; se já foi respondido, a resposta vale.
            if (!cancelaPedido())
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
                try { cancelaPedido(); } catch { }
                motivo = "Cancelado";
            }
        }
    }
}
