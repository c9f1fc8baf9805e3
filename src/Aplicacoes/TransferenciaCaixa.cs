// TransferenciaCaixa: moves cash from the open till of this terminal to the open till of another
// terminal of the company: a CaixaD 'RETIRADA' here and a CaixaD 'ACRESCIMO' there, both in DIN
// and in one transaction.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    public partial class TransferenciaCaixa : Form
    {
        /// <summary>
        /// Shared connection helper; Load and Confirm each call desconectar after their work,
        /// including on error.
        /// </summary>
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();
        /// <summary>
        /// Parametros.ini is read from the current working directory, so the terminal number
        /// depends on where the program is started from.
        /// </summary>
        IniFile ini = new IniFile(Environment.CurrentDirectory.ToString() + @"\Parametros.ini");
        string usuarioAutorizacao = "";
        int codigoEmpresa = 0;
        string terminal = "";
        /// <summary>
        /// Code of this terminal's open till; it stays empty when no open till matches, and
        /// btnConfirmar_Click then refuses to transfer.
        /// </summary>
        string codigoCaixa = "";
        /// <summary>
        /// Key is the till Codigo and Value its Terminal, stored in the same order as
        /// cmbCaixaDestino items, so a combo index picks the matching pair.
        /// </summary>
        List<KeyValuePair<string, string>> caixasDestino = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// Becomes true only after the transaction commits, so a caller can tell whether money
        /// actually moved.
        /// </summary>
        public bool retirou = false;

        /// <summary>
        /// The authorising user is written into both CaixaD rows, and the company code limits which
        /// open tills are listed.
        /// </summary>
        public TransferenciaCaixa(string usuarioAutorizacao, int codigoEmpresa)
        {
            InitializeComponent();
            this.usuarioAutorizacao = usuarioAutorizacao;
            this.codigoEmpresa = codigoEmpresa;
        }

        private void TransferenciaCaixa_Load(object sender, EventArgs e)
        {
            // The terminal must be known before the query so that each row can be sorted into this
            // till or a destination.
            terminal = ini.IniReadValue("CAIXA", "Terminal");
            txbValor.Text = "0,00";
            try
            {
                conn.desconectar();
                comando = new SqlCommand("SELECT Codigo, Terminal from CaixaC where Status = 'A' and CodEmp = @CodEmp order by Terminal", conn.conectar());
                comando.Parameters.AddWithValue("@CodEmp", codigoEmpresa);
                SqlDataReader dr = comando.ExecuteReader();
                while (dr.Read())
                {
                    // If more than one open till has this terminal, the last row read wins.
                    if (dr["Terminal"].ToString() == terminal)
                        codigoCaixa = dr["Codigo"].ToString();
                    else
                    {
                        caixasDestino.Add(new KeyValuePair<string, string>(dr["Codigo"].ToString(), dr["Terminal"].ToString()));
                        // Example: open tills on terminals 01 (this one), 02 and 03 give two combo
                        // items; item 0 is terminal 02 and maps to caixasDestino[0].
                        cmbCaixaDestino.Items.Add("PDV " + dr["Terminal"].ToString() + " (Caixa " + dr["Codigo"].ToString() + ")");
                    }
                }
                conn.desconectar();
            }
            catch (Exception ex)
            {
                conn.desconectar();
                MessageBox.Show("Não foi possível buscar os caixas abertos: " + ex.Message);
            }
            // With no other open till, SelectedIndex stays -1 and btnConfirmar_Click stops.
            if (cmbCaixaDestino.Items.Count > 0)
                cmbCaixaDestino.SelectedIndex = 0;
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            decimal valor;
            if (codigoCaixa == "")
            {
                MessageBox.Show("Não existe caixa aberto para o terminal " + terminal + "!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (cmbCaixaDestino.SelectedIndex < 0)
            {
                MessageBox.Show("Não existe outro caixa aberto para receber a transferência!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // TryParse uses the current culture; the initial "0,00" parses to zero under a
            // comma-decimal culture and is rejected by the check for values of zero or less.
            if (!decimal.TryParse(txbValor.Text, out valor) || valor <= 0)
            {
                MessageBox.Show("Informe o valor da transferência!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbValor.Focus();
                return;
            }

            KeyValuePair<string, string> destino = caixasDestino[cmbCaixaDestino.SelectedIndex];
            string motivo = txbMotivo.Text.Trim();
            SqlConnection cn = conn.conectar();
            // The balance check and both inserts share one transaction, so neither till is changed
            // unless both rows are written.
            SqlTransaction trans = cn.BeginTransaction();
            try
            {
                // Cash balance: RETIRADA subtracts and the other listed types add, while other
                // types are ignored. Example: ABERTURA 100, VENDA 50 and RETIRADA 30 give 120, so
                // a 150 transfer is refused. isnull turns a till with no rows into 0.
                comando = new SqlCommand("SELECT isnull(sum(case when Tipo = 'RETIRADA' then -DIN else DIN end), 0) from CaixaD where CodCaixaC = @CodCaixaC and Tipo in ('ABERTURA', 'VENDA', 'RECEBIMENTO', 'ACRESCIMO', 'RETIRADA')", cn, trans);
                comando.Parameters.AddWithValue("@CodCaixaC", codigoCaixa);
                decimal saldoDinheiro = Convert.ToDecimal(comando.ExecuteScalar());
                // A value equal to the balance is accepted and leaves the till at zero.
                if (valor > saldoDinheiro)
                {
                    trans.Rollback();
                    conn.desconectar();
                    MessageBox.Show("Saldo em dinheiro do caixa insuficiente! Saldo: " + saldoDinheiro.ToString("N2"), "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // One statement serves both rows, and getdate() stamps each row with the database
                // server's clock.
                string insere = "INSERT INTO CaixaD (CodCaixaC, Tipo, DIN, Terminal, NomeCli, Historico, DataHora, Usuario, UsuarioAutorizacao) " +
                                "VALUES (@CodCaixaC, @Tipo, @DIN, @Terminal, @NomeCli, @Historico, getdate(), @Usuario, @UsuarioAutorizacao)";
                comando = new SqlCommand(insere, cn, trans);
                comando.Parameters.AddWithValue("@CodCaixaC", codigoCaixa);
                comando.Parameters.AddWithValue("@Tipo", "RETIRADA");
                comando.Parameters.AddWithValue("@DIN", valor);
                comando.Parameters.AddWithValue("@Terminal", terminal);
                // A typed reason replaces the default NomeCli, while Historico always keeps the
                // generated text naming the other terminal.
                comando.Parameters.AddWithValue("@NomeCli", motivo != "" ? motivo : "TRANSFERENCIA PARA O PDV " + destino.Value);
                comando.Parameters.AddWithValue("@Historico", "TRANSFERENCIA PARA O PDV " + destino.Value);
                comando.Parameters.AddWithValue("@Usuario", parametros.usuario);
                comando.Parameters.AddWithValue("@UsuarioAutorizacao", usuarioAutorizacao ?? "");
                comando.ExecuteNonQuery();

                // The receiving row is booked on the destination till and terminal, with the same
                // amount.
                comando = new SqlCommand(insere, cn, trans);
                comando.Parameters.AddWithValue("@CodCaixaC", destino.Key);
                comando.Parameters.AddWithValue("@Tipo", "ACRESCIMO");
                comando.Parameters.AddWithValue("@DIN", valor);
                comando.Parameters.AddWithValue("@Terminal", destino.Value);
                comando.Parameters.AddWithValue("@NomeCli", motivo != "" ? motivo : "TRANSFERENCIA DO PDV " + terminal);
                comando.Parameters.AddWithValue("@Historico", "TRANSFERENCIA DO PDV " + terminal);
                comando.Parameters.AddWithValue("@Usuario", parametros.usuario);
                comando.Parameters.AddWithValue("@UsuarioAutorizacao", usuarioAutorizacao ?? "");
                comando.ExecuteNonQuery();

                trans.Commit();
                conn.desconectar();
                retirou = true;
                MessageBox.Show("Transferência realizada com sucesso!", "Caixa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            catch (Exception ex)
            {
                // Rollback throws if the transaction was already committed or the connection is
                // broken, so the exception is swallowed to let the error message still show.
                try { trans.Rollback(); } catch (Exception) { }
                conn.desconectar();
                MessageBox.Show("Não foi possível gravar a transferência: " + ex.Message);
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txbMotivo_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the reason box runs the same checks as clicking Confirm.
            if (e.KeyCode == Keys.Enter)
                btnConfirmar_Click(sender, e);
        }

        private void TransferenciaCaixa_KeyDown(object sender, KeyEventArgs e)
        {
            // Closing with Escape leaves retirou false.
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
    }
}
