// Written from its callers (frmPrincipal.Inicio.cs, LIBERACAO_AUTOMATICA_POR_USUARIO): the screen that
// stays open for the logged user and lists the release requests the PDVs raise
// (LiberacaoAutomatica, Status 'P'); a user who holds the permission for the request's kind
// releases ('L') or denies ('N') it.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Principal.Classes;

namespace Principal
{
    public partial class Liberacao : Form
    {
        /// <summary>
        /// The timer refresh and the answer buttons share one connection wrapper and one command. A
        /// Windows Forms timer ticks on the UI thread, so these uses never overlap. Each use clears
        /// the parameters and disconnects before and after.
        /// </summary>
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();

        public Liberacao()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The grid is filled at once, and then the timer repeats the query every 5000 ms set in
        /// the designer.
        /// </summary>
        private void Liberacao_Load(object sender, EventArgs e)
        {
            buscaPendentes();
            timerAtualiza.Start();
        }

        private void timerAtualiza_Tick(object sender, EventArgs e)
        {
            buscaPendentes();
        }

        /// <summary>
        /// Lists pending requests of the current company by Codigo. Style 108 turns DataHora into
        /// hh:mi:ss text for the Hora column. Each run binds a new DataTable to the grid.
        /// </summary>
        private void buscaPendentes()
        {
            try
            {
                // Disconnecting first closes any connection an earlier call left open.
                conn.desconectar();
                comando.Connection = conn.conectar();
                comando.Parameters.Clear();
                comando.CommandText = "SELECT Codigo, Tipo, Descricao, Terminal, Usuario, convert(varchar, DataHora, 108) AS Hora FROM LiberacaoAutomatica " +
                    "WHERE Status = 'P' AND CodEmp = @codemp ORDER BY Codigo";
                comando.Parameters.AddWithValue("@codemp", parametros.CodEmpresa);
                DataTable tabela = new DataTable();
                using (SqlDataReader dr = comando.ExecuteReader())
                {
                    tabela.Load(dr);
                }
                comando.Parameters.Clear();
                conn.desconectar();

                dgvLiberacoes.DataSource = tabela;
                lblQuantidade.Text = tabela.Rows.Count + " pedido(s) aguardando liberação";
                // A minimized window is restored when something is pending so the user notices it.
                // It is not activated or brought to the front.
                if (tabela.Rows.Count > 0 && WindowState == FormWindowState.Minimized)
                    WindowState = FormWindowState.Normal;
            }
            catch (Exception ex)
            {
                // The error goes to the label rather than a dialog, so a database that keeps
                // failing does not open a message box on every tick.
                conn.desconectar();
                lblQuantidade.Text = "Erro ao buscar as liberações: " + ex.Message;
            }
        }

        private void btnLiberar_Click(object sender, EventArgs e)
        {
            respondePedido("L");
        }

        private void btnNegar_Click(object sender, EventArgs e)
        {
            respondePedido("N");
        }

        private void respondePedido(string status)
        {
            // CurrentRow is null when the grid has no rows.
            if (dgvLiberacoes.CurrentRow == null)
            {
                MessageBox.Show("Selecione um pedido de liberação!", "Liberação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The cells are read by the column names the SELECT produces.
            string codigo = dgvLiberacoes.CurrentRow.Cells["Codigo"].Value.ToString();
            string tipo = dgvLiberacoes.CurrentRow.Cells["Tipo"].Value.ToString();

            // Inadimplência pede LIBERA_INADIPLENCIA; limite de crédito e críticas, LIBERA_CRITICA.
            buscaPermissaoUsuario pu = new buscaPermissaoUsuario();
            // Only the exact text "INADIMPLÊNCIA" asks for the overdue permission. Every other
            // Tipo asks for the critique permission, and only "S" allows the answer.
            string permitido = tipo == "INADIMPLÊNCIA"
                ? pu.permissaoUsuario("LiberaInadiplencia", "PERMISSAO", "LIBERA_INADIPLENCIA", parametros.usuario, parametros.senhausuario, "VENDAS", "PERMITE LIBERAR INADIPLÊNCIA QUANDO O CLIENTE ESTÁ DEVENDO")
                : pu.permissaoUsuario("LiberaCriticaVenda", "PERMISSAO", "LIBERA_CRITICA", parametros.usuario, parametros.senhausuario, "VENDAS", "PERMITE LIBERAR CRÍTICA DE VENDAS");
            if (permitido != "S")
            {
                MessageBox.Show("Usuário sem permissão para essa liberação!", "Liberação", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            try
            {
                conn.desconectar();
                comando.Connection = conn.conectar();
                comando.Parameters.Clear();
                // Status = 'P' in the WHERE means a request another user already answered is left
                // unchanged. The refresh below then drops it from the list.
                comando.CommandText = "UPDATE LiberacaoAutomatica SET Status = @status, UsuarioLiberacao = @usuario, DataHoraLiberacao = getdate() WHERE Codigo = @codigo AND Status = 'P'";
                comando.Parameters.AddWithValue("@status", status);
                comando.Parameters.AddWithValue("@usuario", parametros.usuario ?? "");
                comando.Parameters.AddWithValue("@codigo", codigo);
                comando.ExecuteNonQuery();
                comando.Parameters.Clear();
                conn.desconectar();
            }
            catch (Exception ex)
            {
                conn.desconectar();
                MessageBox.Show("Erro ao gravar a liberação: " + ex.Message, "Liberação", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The list is refreshed whether the update succeeded or failed.
            buscaPendentes();
        }

        private void Liberacao_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping the timer keeps it from ticking into a closing form.
            timerAtualiza.Stop();
        }
    }
}
