// Written from its caller (frmPrincipal.Inicio.cs, application permission "ALERTA VENCIMENTO"): the
// start-up alert of the customer order closings (FechamentoPedidoC) that are due today or overdue
// and not paid. With none, it closes by itself.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    public partial class AlertaVencimentoFechamentoPedidoCliente : Form
    {
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();

        public AlertaVencimentoFechamentoPedidoCliente()
        {
            InitializeComponent();
        }

        private void AlertaVencimentoFechamentoPedidoCliente_Shown(object sender, EventArgs e)
        {
            try
            {
                conn.desconectar();
                comando.Connection = conn.conectar();
                comando.Parameters.Clear();
                // Lists this company's unpaid closings whose status is not 'EXCLUINDO' or
                // 'EXCLUIDO' (a null status counts as '') and whose due day is today or earlier;
                // the CASTs to DATE drop the time, so a closing due yesterday at 23:59 is listed
                // and one due tomorrow is not. Style 103 gives the date as dd/mm/yyyy.
                comando.CommandText = "SELECT Codigo, NomeCliente AS Cliente, convert(varchar, DataVencimento, 103) AS Vencimento, ValorTotal AS Valor " +
                    "FROM FechamentoPedidoC WHERE CodEmp = @codemp AND DataPagamento IS NULL AND isnull(status, '') NOT IN ('EXCLUINDO', 'EXCLUIDO') " +
                    "AND CAST(DataVencimento AS DATE) <= CAST(getdate() AS DATE) ORDER BY DataVencimento";
                comando.Parameters.AddWithValue("@codemp", parametros.CodEmpresa);
                DataTable tabela = new DataTable();
                using (SqlDataReader dr = comando.ExecuteReader())
                {
                    // DataTable.Load reads every row here, so the reader and connection can close
                    // before the grid is bound.
                    tabela.Load(dr);
                }
                comando.Parameters.Clear();
                conn.desconectar();

                // With no rows the form closes by itself; the return keeps the grid from being
                // bound.
                if (tabela.Rows.Count == 0)
                {
                    Close();
                    return;
                }

                dgvFechamentos.DataSource = tabela;
                // "Valor" is the alias given in the query, so renaming that alias breaks this
                // line.
                dgvFechamentos.Columns["Valor"].DefaultCellStyle.Format = "N2";
                lblMensagem.Text = tabela.Rows.Count + " fechamento(s) de pedido vencendo ou vencido(s)!";
            }
            catch (Exception ex)
            {
                // Reached when the success path's disconnect was skipped, so the connection is
                // closed here too.
                conn.desconectar();
                MessageBox.Show("Erro ao buscar os fechamentos vencidos: " + ex.Message, "Fechamento de Pedido", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
