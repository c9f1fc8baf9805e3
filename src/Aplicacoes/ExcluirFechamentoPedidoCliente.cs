// Written from its caller (frmPrincipal.Inicio.cs, application permission "EXCLUIR"): the second
// approval of a customer order closing's deletion. A closing that one user marked for deletion
// (FechamentoPedidoC.status 'EXCLUINDO', UsuarioExclusao1) is deleted ('EXCLUIDO') only when
// another user confirms it here; refusing returns it to 'ABERTO'.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    public partial class ExcluirFechamentoPedidoCliente : Form
    {
        /// <summary>
        /// Lists the current company's order closings in status 'EXCLUINDO' whose requester is not
        /// the logged-in user, and lets that user confirm or refuse the deletion of the selected
        /// row. Load and every answer run buscaPendentes, which rebuilds the grid from a fresh
        /// query. The confirm and refuse buttons pass their own UPDATE text and log note to
        /// respondeExclusao. Both methods share the conn and comando fields: each disconnects,
        /// reconnects and clears the parameters before use, and disconnects again when done or on
        /// error.
        /// </summary>
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();

        public ExcluirFechamentoPedidoCliente()
        {
            InitializeComponent();
        }

        private void ExcluirFechamentoPedidoCliente_Load(object sender, EventArgs e)
        {
            buscaPendentes();
        }

        private void buscaPendentes()
        {
            try
            {
                conn.desconectar();
                comando.Connection = conn.conectar();
                comando.Parameters.Clear();
                // The UsuarioExclusao1 != @usuario filter hides a user's own requests, so the
                // second approval must come from another user. Under SQL Server's default null
                // comparison, rows with a NULL UsuarioExclusao1 are left out as well.
                comando.CommandText = "SELECT Codigo, NomeCliente AS Cliente, ValorTotal AS Valor, UsuarioExclusao1 AS Solicitante FROM FechamentoPedidoC " +
                    "WHERE status = 'EXCLUINDO' AND UsuarioExclusao1 != @usuario AND CodEmp = @codemp ORDER BY Codigo";
                comando.Parameters.AddWithValue("@usuario", parametros.usuario ?? "");
                comando.Parameters.AddWithValue("@codemp", parametros.CodEmpresa);
                DataTable tabela = new DataTable();
                using (SqlDataReader dr = comando.ExecuteReader())
                {
                    tabela.Load(dr);
                }
                comando.Parameters.Clear();
                conn.desconectar();
                dgvFechamentos.DataSource = tabela;
                // The "Valor" column exists only because the query aliases ValorTotal AS Valor and
                // the grid builds its columns from the DataTable, so renaming that alias breaks
                // this lookup.
                dgvFechamentos.Columns["Valor"].DefaultCellStyle.Format = "N2";
            }
            catch (Exception ex)
            {
                conn.desconectar();
                MessageBox.Show("Erro ao buscar as exclusões pendentes: " + ex.Message, "Fechamento de Pedido", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            // Both UPDATEs also require status = 'EXCLUINDO'. If the closing was already answered
            // elsewhere, the statement changes no row and raises no error.
            respondeExclusao("UPDATE FechamentoPedidoC SET status = 'EXCLUIDO', UsuarioExclusao2 = @usuario WHERE Codigo = @codigo AND status = 'EXCLUINDO'", "EXCLUSÃO CONFIRMADA");
        }

        private void btnRecusar_Click(object sender, EventArgs e)
        {
            // Clearing UsuarioExclusao1 means a later deletion request starts over with a new
            // first user. The @usuario parameter that respondeExclusao adds is unused by this
            // statement.
            respondeExclusao("UPDATE FechamentoPedidoC SET status = 'ABERTO', UsuarioExclusao1 = NULL WHERE Codigo = @codigo AND status = 'EXCLUINDO'", "EXCLUSÃO RECUSADA");
        }

        private void respondeExclusao(string sql, string observacao)
        {
            if (dgvFechamentos.CurrentRow == null)
            {
                MessageBox.Show("Selecione um fechamento!", "Fechamento de Pedido", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The selected row's Codigo is bound as a string parameter for the UPDATE and used as
            // the record key in the log.
            string codigo = dgvFechamentos.CurrentRow.Cells["Codigo"].Value.ToString();
            try
            {
                conn.desconectar();
                comando.Connection = conn.conectar();
                comando.Parameters.Clear();
                comando.CommandText = sql;
                comando.Parameters.AddWithValue("@usuario", parametros.usuario ?? "");
                comando.Parameters.AddWithValue("@codigo", codigo);
                comando.ExecuteNonQuery();
                comando.Parameters.Clear();
                conn.desconectar();

                // The log is written only after ExecuteNonQuery returns; an exception skips
                // straight to the catch, so nothing is logged.
                Variaveis.InsereLog log = new Variaveis.InsereLog();
                log.insereLog(codigo, "FechamentoPedidoC", "UPDATE", observacao);
            }
            catch (Exception ex)
            {
                conn.desconectar();
                MessageBox.Show("Erro ao gravar: " + ex.Message, "Fechamento de Pedido", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The grid is reloaded after both success and failure, so an answered closing drops
            // out of the list.
            buscaPendentes();
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
