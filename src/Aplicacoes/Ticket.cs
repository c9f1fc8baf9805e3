// Ticket: recharge of a prepaid ticket (voucher): finds it in TicketC by number (or opens a new
// one for a customer), adds the value to its Saldo and records the entry in TicketD (Tipo 'E');
// the sales take from it with TicketD rows of Tipo 'S'.
using ACBrLib.PosPrinter;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    public partial class Ticket : Form
    {
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();
        int codigoEmpresa = 0;
        string usuario = "";
        ACBrPosPrinter posPrinter;
        int codigoTicket = 0;

        public Ticket(int codigoEmpresa, string usuario, ACBrPosPrinter posPrinter)
        {
            InitializeComponent();
            this.codigoEmpresa = codigoEmpresa;
            this.usuario = usuario;
            this.posPrinter = posPrinter;
            txbValor.Text = "0,00";
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            codigoTicket = 0;
            txbSaldo.Text = "";
            if (txbTicket.Text.Trim() == "")
            {
                MessageBox.Show("Informe o número do ticket!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbTicket.Focus();
                return;
            }
            try
            {
                conn.desconectar();
                comando = new SqlCommand("select Codigo, CodCliente, NomeCliente, isnull(Saldo,0) Saldo from TicketC where NumeroTicket = @NumeroTicket and CodEmp = @CodEmp and Status = 'A'", conn.conectar());
                comando.Parameters.AddWithValue("@NumeroTicket", txbTicket.Text.Trim());
                comando.Parameters.AddWithValue("@CodEmp", codigoEmpresa);
                SqlDataReader dr = comando.ExecuteReader();
                if (dr.Read())
                {
                    codigoTicket = Convert.ToInt32(dr["Codigo"]);
                    txbCodCliente.Text = dr["CodCliente"].ToString();
                    txbNomeCliente.Text = dr["NomeCliente"].ToString();
                    txbSaldo.Text = Convert.ToDecimal(dr["Saldo"]).ToString("N2");
                }
                conn.desconectar();
            }
            catch (Exception ex)
            {
                conn.desconectar();
                MessageBox.Show("Não foi possível buscar o ticket: " + ex.Message);
                return;
            }
            if (codigoTicket == 0)
            {
                MessageBox.Show("Ticket novo: informe o cliente para ativá-lo na recarga.", "Ticket", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbSaldo.Text = "0,00";
                txbCodCliente.Focus();
            }
            else
                txbValor.Focus();
        }

        private void txbTicket_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                btnBuscar_Click(sender, e);
            }
        }

        private void btnRecarregar_Click(object sender, EventArgs e)
        {
            decimal valor;
            if (txbTicket.Text.Trim() == "" || txbSaldo.Text == "")
            {
                MessageBox.Show("Busque o ticket primeiro!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbTicket.Focus();
                return;
            }
            if (!decimal.TryParse(txbValor.Text, out valor) || valor <= 0)
            {
                MessageBox.Show("Informe o valor da recarga!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbValor.Focus();
                return;
            }
            int codigoCliente;
            int.TryParse(txbCodCliente.Text, out codigoCliente);
            if (codigoTicket == 0 && txbNomeCliente.Text.Trim() == "")
            {
                MessageBox.Show("Informe o cliente do ticket!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbNomeCliente.Focus();
                return;
            }

            SqlConnection cn = conn.conectar();
            SqlTransaction trans = cn.BeginTransaction();
            try
            {
                if (codigoTicket == 0)
                {
                    comando = new SqlCommand("INSERT INTO TicketC (NumeroTicket, CodCliente, NomeCliente, CodEmp, Saldo, Status, DataHoraUltimaGravacao, UsuarioUltimaGravacao) OUTPUT INSERTED.Codigo " +
                        "VALUES (@NumeroTicket, @CodCliente, @NomeCliente, @CodEmp, 0, 'A', getdate(), @Usuario)", cn, trans);
                    comando.Parameters.AddWithValue("@NumeroTicket", txbTicket.Text.Trim());
                    comando.Parameters.AddWithValue("@CodCliente", codigoCliente);
                    comando.Parameters.AddWithValue("@NomeCliente", txbNomeCliente.Text.Trim());
                    comando.Parameters.AddWithValue("@CodEmp", codigoEmpresa);
                    comando.Parameters.AddWithValue("@Usuario", usuario);
                    codigoTicket = Convert.ToInt32(comando.ExecuteScalar());
                }
                comando = new SqlCommand("UPDATE TicketC set Saldo = isnull(Saldo,0) + @Valor, DataHoraUltimaGravacao = getdate(), UsuarioUltimaGravacao = @Usuario where Codigo = @Codigo", cn, trans);
                comando.Parameters.AddWithValue("@Valor", valor);
                comando.Parameters.AddWithValue("@Usuario", usuario);
                comando.Parameters.AddWithValue("@Codigo", codigoTicket);
                comando.ExecuteNonQuery();

                comando = new SqlCommand("INSERT INTO TicketD (CodTicketC, Tipo, Valor, DataHora, Usuario, CodEmp, CodVendaC, Data, Observacao) VALUES (@CodTicketC, 'E', @Valor, getdate(), @Usuario, @CodEmp, 0, getdate(), 'RECARGA')", cn, trans);
                comando.Parameters.AddWithValue("@CodTicketC", codigoTicket);
                comando.Parameters.AddWithValue("@Valor", valor);
                comando.Parameters.AddWithValue("@Usuario", usuario);
                comando.Parameters.AddWithValue("@CodEmp", codigoEmpresa);
                comando.ExecuteNonQuery();
                trans.Commit();
                conn.desconectar();
            }
            catch (Exception ex)
            {
                try { trans.Rollback(); } catch (Exception) { }
                conn.desconectar();
                MessageBox.Show("Não foi possível gravar a recarga: " + ex.Message);
                return;
            }

            decimal saldo;
            decimal.TryParse(txbSaldo.Text, out saldo);
            txbSaldo.Text = (saldo + valor).ToString("N2");
            txbValor.Text = "0,00";
            MessageBox.Show("Recarga realizada com sucesso! Saldo: " + txbSaldo.Text, "Ticket", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Ticket_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
            else if (e.KeyCode == Keys.F2)
                btnRecarregar_Click(sender, e);
        }
    }
}
