/*
 * Runs the receivables-settlement screen: grid totals and select-all, the filters that reset the
 * grid, client lookup, small database reads, and offsetting a client's open credit titles against
 * open debit titles. Handlers pass values to dialogs such as InfoTitulo, HistoricoBaixaReceber and
 * PesquisaCliente through the shared parametros object, and read their results back from it.
 * Database work goes through the shared conn and comando objects, which connect and disconnect
 * around each step. The credit offset checks the filter, client and user permission, loads open
 * credits and debits, then writes all updates and one BaixaReceber record in a single transaction
 * before reloading the grid.
 */
using ACBrLib.PosPrinter;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Principal.Classes;
using Principal.Aplicacoes;

namespace Principal
{
    public partial class BaixaReceber : Form
    {
        /// <summary>
        /// Sums grid column 6 into lblTotal and column 7 into lblTotalJuros, counting a null cell
        /// as zero and formatting with N2 in the current culture; for example, values 10.5 and 4.25
        /// in column 6 show as 14.75, and an empty grid shows zero.
        /// </summary>
        private void atualizaTotais()
        {
            lblTotal.Text = dgvCliente.Rows.Cast<DataGridViewRow>().Sum(i => Convert.ToDecimal(i.Cells[6].Value ?? 0)).ToString("N2");
            lblTotalJuros.Text = dgvCliente.Rows.Cast<DataGridViewRow>().Sum(i => Convert.ToDecimal(i.Cells[7].Value ?? 0)).ToString("N2");
        }
        private void txbNomeCartao_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void txbNomeConta_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Ticks or unticks the checkbox in column 0 of every row and sets the selected amounts to
        /// match; the checked branch copies the grid totals, so it depends on atualizaTotais having
        /// run for the rows now shown.
        /// </summary>
        private void chkSelecionarTodos_Click(object sender, EventArgs e)
        {
            if (chkSelecionarTodos.Checked)
            {
                foreach (DataGridViewRow row in dgvCliente.Rows)
                {
                    ((DataGridViewCheckBoxCell)row.Cells[0]).Value = true;
                }
                // The label text was written with N2 in the current culture, so float.Parse reads
                // it back with the same separators.
                valorselecionado = float.Parse(lblTotal.Text);
                valorselecionadocomjuros = float.Parse(lblTotalJuros.Text);
                // valorjuros is column 12 summed, formatted to two decimals and parsed back, which
                // rounds it to cents before it is stored as a float.
                valorjuros = float.Parse(dgvCliente.Rows.Cast<DataGridViewRow>().Sum(i => Convert.ToDecimal(i.Cells[12].Value ?? 0)).ToString("N2"));
                lblValorSelecinado.Text = valorselecionado.ToString("N2");
                lblValorSelecionadoJuros.Text = valorselecionadocomjuros.ToString("N2");
            }
            else
            {
                foreach (DataGridViewRow row in dgvCliente.Rows)
                {
                    ((DataGridViewCheckBoxCell)row.Cells[0]).Value = false;
                }
                // Clearing the selection sets all three selected amounts back to zero.
                valorselecionado = float.Parse("0,00");
                valorselecionadocomjuros = float.Parse("0,00");
                valorjuros = float.Parse("0,00");
                lblValorSelecinado.Text = valorselecionado.ToString("N2");
                lblValorSelecionadoJuros.Text = valorselecionadocomjuros.ToString("N2");
            }
        }

        /// <summary>
        /// Opens InfoTitulo only after a title has been picked (selecionou set to 1), passing the
        /// title and sale codes through parametros; selecionou is reset first, so the next opening
        /// needs a new pick.
        /// </summary>
        private void btnInfoTitulos_Click(object sender, EventArgs e)
        {
            if (selecionou == 1)
            {
                parametros.codigo = codigoreceber;
                if (codigovenda == 0)
                    parametros.codigovenda = 0;
                else
                    parametros.codigovenda = codigovenda;
                selecionou = 0;
                InfoTitulo lancartitulos = new InfoTitulo();
                lancartitulos.ShowDialog();
            }
            else
            {
                MessageBox.Show("Selecione um título!");
            }
        }

        private void baixarToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Paid titles are filtered by payment date, so the date group is relabelled; the grid,
        /// screen fields and totals are then cleared so no rows from the old filter remain.
        /// </summary>
        private void radioPagos_Click(object sender, EventArgs e)
        {
            groupDataVencimentoPagamento.Text = "Período de Pagamento";
            dgvCliente.Rows.Clear();
            limpatela();
            atualizaTotais();
        }

        /// <summary>
        /// Open titles are filtered by due date; the grid and totals are reset like the other
        /// filter buttons.
        /// </summary>
        private void radioAbertos_Click(object sender, EventArgs e)
        {
            groupDataVencimentoPagamento.Text = "Período de Vencimento";
            dgvCliente.Rows.Clear();
            limpatela();
            atualizaTotais();
        }

        /// <summary>
        /// Same reset as the open filter, keeping the due-date caption.
        /// </summary>
        private void radioTodos_Click(object sender, EventArgs e)
        {
            groupDataVencimentoPagamento.Text = "Período de Vencimento";
            dgvCliente.Rows.Clear();
            limpatela();
            atualizaTotais();
        }

        /// <summary>
        /// Stores the highest code in movimentacaobancaria in codigomovimentacaobancaria; isnull
        /// makes the result 0 when the table is empty, so one row is always returned.
        /// </summary>
        private void BuscaCodigoMovimentacaoBancaria()
        {
            String consulta = "select isnull(max(codigo),0) as Codigo from movimentacaobancaria";
            SqlCommand Comando = new SqlCommand(consulta, conn.conectar());
            conn.conectar();
            SqlDataReader reader;
            reader = Comando.ExecuteReader();
            if (reader.HasRows)
            {
                while (reader.Read())
                {
                    codigomovimentacaobancaria = Convert.ToInt32(reader["Codigo"]);
                }
            }
            conn.desconectar();
        }

        /// <summary>
        /// Finds the open cash register (Status 'A') for this terminal and company and stores its
        /// code in CodigoCaixa; if several rows match, the last one read wins, and if none match,
        /// CodigoCaixa keeps its earlier value.
        /// </summary>
        private void buscaCodigoCaixa()
        {
            String consulta = "SELECT Codigo from CaixaC where Terminal = @Terminal and Status = 'A' and CodEmp = @CodEmp";
            SqlCommand Comando = new SqlCommand(consulta, conn.conectar());
            Comando.Parameters.AddWithValue("@Terminal", txbTerminal.Text);
            Comando.Parameters.AddWithValue("@CodEmp", codigoempresa.ToString());
            conn.conectar();
            SqlDataReader reader;
            reader = Comando.ExecuteReader();
            if (reader.HasRows)
            {
                while (reader.Read())
                {
                    CodigoCaixa = Convert.ToString(reader["Codigo"]);
                }
                conn.desconectar();
            }
        }

        /// <summary>
        /// Opens the settlement history for the chosen client, passing code and name through
        /// parametros and sharing the form's posPrinter with the dialog.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            if (txbCodCliente.Text == "" && txbNomeCliente.Text == "")
            {
                MessageBox.Show("Deve ser informado o cliente antes de pesquisar as baixas!");
                txbCodCliente.Focus();
            }
            else
            {
                parametros.codigo = int.Parse(txbCodCliente.Text);
                parametros.nome = txbNomeCliente.Text;
                HistoricoBaixaReceber histobaixrec = new HistoricoBaixaReceber(posPrinter);
                histobaixrec.ShowDialog();
            }
        }

        private void btnPIX_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns an account's balance as the sum of non-reversed credits ('C') minus non-reversed
        /// debits ('D'), each query yielding 0 when nothing matches, and runs the two sums on
        /// separate connections through the shared comando.
        /// </summary>
        private string buscaSaldoAnterior(int codigoconta)
        {
            conn.desconectar();
            conn.conectar();
            comando.CommandText = "select isnull(SUM(ValorMovimento),0) Valor from movimentacaobancaria where estornado = 'N' and tipocreditodebito = 'C' and CodConta = '" + codigoconta + "'";
            SqlDataReader reader = comando.ExecuteReader();
            reader.Read();
            decimal credito = decimal.Parse(reader["Valor"].ToString());
            conn.desconectar();
            conn.conectar();
            comando.CommandText = "select isnull(SUM(ValorMovimento),0) Valor from movimentacaobancaria where estornado = 'N' and tipocreditodebito = 'D' and CodConta = '" + codigoconta + "'";
            SqlDataReader reader2 = comando.ExecuteReader();
            reader2.Read();
            decimal debito = decimal.Parse(reader2["Valor"].ToString());
            conn.desconectar();
            decimal saldo = credito - debito;
            string valores = saldo.ToString();
            // Drops dots, then turns the decimal comma into a dot, so under a comma-decimal
            // culture a balance of 1234,50 is returned as "1234.50".
            valores = valores.Replace(".", "");
            valores = valores.Replace(',', '.');
            return valores;
        }

        /// <summary>
        /// Resets the screen: clears the fields, client code and name and grid, and puts focus back
        /// on the name box for a new search.
        /// </summary>
        private void toolLimpar_Click(object sender, EventArgs e)
        {
            limpatela();
            txbCodCliente.Text = "";
            txbNomeCliente.Text = "";
            txbNomeCliente.Focus();
            dgvCliente.Rows.Clear();
        }

        /// <summary>
        /// Resolves the typed text to a single client when the name box loses focus, filling both
        /// the code and name boxes or clearing them.
        /// </summary>
        private void txbNomeCliente_Leave(object sender, EventArgs e)
        {
            try
            {
                // An empty name means no client, so the code, screen, grid and totals are all
                // cleared.
                if (txbNomeCliente.Text == "")
                {
                    txbCodCliente.Text = "";
                    limpatela();
                    dgvCliente.Rows.Clear();
                    atualizaTotais();
                    return;
                }
                parametros.inativo = "S";
                // A leading digit makes the text be treated as a client code; any other first
                // character starts a name or nickname search.
                char v = txbNomeCliente.Text[0];
                if (char.IsDigit(v))
                {
                    try
                    {
                        conn.desconectar();
                        string pesquisaCliente = "SELECT Codigo, Nome FROM Cliente WHERE codigo = @codigo and TipoCliente = 'NORMAL'";
                        SqlCommand cmd = new SqlCommand(pesquisaCliente, conn.conectar());
                        cmd.Parameters.AddWithValue("@codigo", txbNomeCliente.Text);
                        conn.conectar();
                        // When no row matches, Read returns false and reader[0] throws; the catch
                        // below turns that into the not-found message and clears both boxes.
                        using (IDataReader reader = cmd.ExecuteReader())
                        {
                            reader.Read();
                            txbCodCliente.Text = reader[0].ToString();
                            txbNomeCliente.Text = reader[1].ToString();
                        }

                    }
                    catch (Exception ex)
                    {
                        txbNomeCliente.Focus();
                        txbCodCliente.Text = "";
                        txbNomeCliente.Text = "";
                        MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbNomeCliente.Focus();
                    }


                }
                else
                {
                    conn.desconectar();
                    string pesquisaCliente = "SELECT Codigo, Nome FROM Cliente WHERE nome like  '%' + @nome + '%' or Apelido like  '%' + @nome + '%' and TipoCliente = 'NORMAL'";
                    SqlCommand cmd = new SqlCommand(pesquisaCliente, conn.conectar());
                    cmd.Parameters.AddWithValue("@nome", txbNomeCliente.Text);
                    conn.conectar();
                    SqlDataReader reader = cmd.ExecuteReader();
                    if (!reader.HasRows)
                    {
                        MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbNomeCliente.Text = "";
                        txbCodCliente.Text = "";
                        conn.desconectar();
                        txbNomeCliente.Focus();
                        return;
                    }
                    else
                    {
                        // Counts matching rows and keeps the last code and name read, so the
                        // fields can be filled directly when exactly one client matches.
                        int aux = 0;
                        int aux2 = 0;
                        string aux3 = "";
                        while (reader.Read())
                        {
                            aux2 = Convert.ToInt32(reader[0].ToString());
                            aux3 = reader[1].ToString();
                            aux++;
                        }

                        if (aux == 1)
                        {
                            txbNomeCliente.Text = aux3;
                            txbCodCliente.Text = aux2.ToString();
                        }
                        else
                        {
                            // With several matches the choice goes to PesquisaCliente;
                            // parametros.codigo is zeroed first, so a nonzero value afterwards
                            // means a client was picked there.
                            conn.desconectar();
                            parametros.codigo = 0;
                            parametros.pesquisa = txbNomeCliente.Text;
                            parametros.inativo = "S";
                            PesquisaCliente pesquiscliente = new PesquisaCliente(false, true);
                            pesquiscliente.ShowDialog();
                            if (parametros.codigo != 0)
                            {
                                txbNomeCliente.Text = parametros.pesquisa;
                                txbCodCliente.Text = parametros.codigo.ToString();
                            }
                            else
                                txbNomeCliente.Focus();
                        }

                    }
                }

                conn.desconectar();

            }
            catch (Exception ex)
            {
                // Any other failure during the lookup is shown as an error message, and the boxes
                // keep their current text.
                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void label23_Click(object sender, EventArgs e)
        {

        }

        private void panelPagamento_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Checking disables the client and date filters and clears the client; both branches set
        /// the same wide fixed date range and empty the grid, totals and screen fields.
        /// </summary>
        private void chkTitulo_Click(object sender, EventArgs e)
        {
            if (chkTitulo.Checked == true)
            {
                txbNomeCliente.Text = "";
                txbNomeCliente.Enabled = false;
                dateInicio.Enabled = false;
                dateFim.Enabled = false;
                dateInicio.Text = "01/01/1900";
                dateFim.Text = "01/01/2030";
                txbCodCliente.Text = "";
                atualizaTotais();
                dgvCliente.Rows.Clear();
                limpatela();
            }
            else
            {
                txbNomeCliente.Text = "";
                txbNomeCliente.Enabled = true;
                dateInicio.Enabled = true;
                dateFim.Enabled = true;
                txbCodCliente.Text = "";
                dateInicio.Text = "01/01/1900";
                dateFim.Text = "01/01/2030";
                atualizaTotais();
                limpatela();
                dgvCliente.Rows.Clear();
                txbNomeCliente.Focus();
            }
        }

        private void panel9_Paint(object sender, PaintEventArgs e)
        {

        }

        private void dateInicio_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void dateFim_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Settles a client's open credit titles against their open debit titles, with no money
        /// changing hands; the grid is reloaded only if the whole offset commits.
        /// </summary>
        private void btnAbaterCredito_Click(object sender, EventArgs e)
        {
            // The offset works only on open titles, so the paid and all filters are refused.
            if (radioPagos.Checked)
            {
                MessageBox.Show("Só pode abater títulos em abertos");
                return;
            }
            if (radioTodos.Checked)
            {
                MessageBox.Show("Só pode abater títulos em abertos");
                return;
            }
            if (txbCodCliente.Text == "")
            {
                MessageBox.Show("Deve ser escolhido um cliente para abater o crédito");
                txbNomeCliente.Focus();
                return;
            }

            // Clears the shared credentials before the dialog, so if both are still blank
            // afterwards the user cancelled and the offset stops.
            parametros.permissaousuario = "";
            parametros.permissaosenha = "";
            UsuarioSenha usersenha = new UsuarioSenha("BAIXAR RECEBER");
            usersenha.ShowDialog();

            string usuario122 = parametros.permissaousuario;
            string senha = parametros.permissaosenha;

            if (usuario122 == "" && senha == "")
                return;

            buscaPermissaoUsuario permissao = new buscaPermissaoUsuario();
            // permissaoUsuario returns "N" when the user is not found or lacks the named
            // permission.
            string permite = permissao.permissaoUsuario("PermBaixarReceber", "PERMISSAO", "BAIXAR_RECEBER", usuario122, senha, "FINANCEIRO", "PERMITE BAIXAR CONTAS A RECEBER NA TELA DE BAIXA");
            if (permite == "N")
            {
                MessageBox.Show("Usuário não encontrado ou sem permissão para baixar!", "Usuário", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            List<titulosCredito> titulos = new List<titulosCredito>();

            conn.desconectar();
            // Open credits are titles with DebitoCredito 'C' and no payment date or paid value; a
            // null Valor counts as 0.
            string pesquisarunico = "select Codigo, isnull(Valor,0) Valor from ContaReceber where DataPagamento is null and ValorPago is null and DebitoCredito = 'C' and CodCliente = @CodCliente";
            SqlCommand cmdpesquisaunico = new SqlCommand(pesquisarunico, conn.conectar());
            cmdpesquisaunico.Parameters.AddWithValue("@CodCliente", txbCodCliente.Text);
            conn.conectar();
            SqlDataReader dr1 = cmdpesquisaunico.ExecuteReader();
            if (dr1.HasRows)
            {
                while (dr1.Read())
                {
                    titulosCredito dc = new titulosCredito();
                    dc.codigoReceber = dr1["Codigo"].ToString();
                    dc.valor = float.Parse(dr1["Valor"].ToString());
                    titulos.Add(dc);
                }
            }

            if (titulos.Count <= 0)
            {
                MessageBox.Show("Não foi encontrado crédito para abater!");
                return;
            }

            List<titulosDebito> titulosdebito = new List<titulosDebito>();

            conn.desconectar();
            // Open debits include rows whose DebitoCredito is null, and are ordered by due date so
            // the oldest are settled first.
            string pesquisarunico2 = "select Codigo, isnull(Valor,0) Valor from ContaReceber where isnull(DebitoCredito, 'D') = 'D' and DataPagamento is null and ValorPago is null and CodCliente = @CodCliente order by ContaReceber.DataVencimento";
            SqlCommand cmdpesquisaunico2 = new SqlCommand(pesquisarunico2, conn.conectar());
            cmdpesquisaunico2.Parameters.AddWithValue("@CodCliente", txbCodCliente.Text);
            conn.conectar();
            SqlDataReader dr2 = cmdpesquisaunico2.ExecuteReader();
            if (dr2.HasRows)
            {
                while (dr2.Read())
                {
                    titulosDebito dt = new titulosDebito();
                    dt.codigoReceber = dr2["Codigo"].ToString();
                    dt.valor = float.Parse(dr2["Valor"].ToString());
                    titulosdebito.Add(dt);
                }
            }
            if (titulosdebito.Count <= 0)
            {
                MessageBox.Show("Não foi encontrado débitos para abater!");
                return;
            }

            // Both totals are rounded to cents after each addition, to limit float drift before
            // they are compared.
            float total = 0;
            for (int i = 0; i < titulos.Count; i++)
            {
                total = (float)Math.Round(total + titulos[i].valor, 2);
            }

            float totalDebitos = 0;
            for (int i = 0; i < titulosdebito.Count; i++)
            {
                totalDebitos = (float)Math.Round(totalDebitos + titulosdebito[i].valor, 2);
            }

            // The credit total is compared by size, so credits totalling 150 or -150 both need at
            // least 150 in open debits.
            if (Math.Abs(total) > totalDebitos)
            {
                MessageBox.Show("Não existem títulos de débito suficientes para abater o crédito!");
                return;
            }

            // The offset is written in one transaction on the shared connection, so a failure
            // midway leaves every title as it was.
            SqlTransaction transacao = null;
            try
            {
                // Reopens the shared connection and binds comando to the new transaction, so every
                // update and insert below commits or rolls back together.
                conn.desconectar();
                SqlConnection conexao = conn.conectar();
                transacao = conexao.BeginTransaction();
                comando.Connection = conexao;
                comando.Transaction = transacao;

                string codigosReceber = "";
                //ATUALIZA OS TITULOS CREDITO
                for (int i = 0; i < titulos.Count; i++)
                {
                    // Formats to two decimals in the current culture, then removes dots and turns
                    // the comma into a dot, so 1.234,56 becomes the SQL literal 1234.56.
                    string val = titulos[i].valor.ToString("N2");
                    val = val.Replace(".", "");
                    val = val.Replace(',', '.');

                    conn.conectar();
                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@Usuario", parametros.usuario ?? "");
                    // Each credit is closed at its own value with TipoPagamento 'CRE'.
                    comando.CommandText = "update ContaReceber set DataPagamento = getdate(), ValorPago = '" + val + "', TipoPagamento = 'CRE', DataHoraUltimaGravacao = getdate(), UsuarioUltimaGravacao = @Usuario where codigo =   " + titulos[i].codigoReceber;
                    comando.ExecuteNonQuery();
                    // codigosReceber collects every title code touched, comma-separated, for the
                    // settlement record written at the end.
                    codigosReceber += titulos[i].codigoReceber + ",";
                }

                //ABATE O VALOR DOS DEBITOS
                total = Math.Abs(total);
                // v is the debit amount applied so far, resto is what remains of the credit for
                // the debit that crosses it, and virt is the part of that debit left unpaid.
                float soma = 0;
                float v = 0;
                float resto = 0;
                float virt = 0;
                // Debits arrive oldest due date first, so they are settled in that order. soma is the
                // running total of debit values, rounded to cents like the totals above, and once it
                // passes the credit total it only grows, so no later debit is ever paid in full.
                for (int i = 0; i < titulosdebito.Count; i++)
                {
                    soma = (float)Math.Round(soma + titulosdebito[i].valor, 2);
                    // Example with a credit of 100 and debits of 30, 50 and 40: soma reaches 30,
                    // then 80, so both are paid in full and v is 80; at 120 the else branch pays
                    // 20 of the third debit and opens a new title for the other 20.
                    if (soma <= total)
                    {
                        string val = titulosdebito[i].valor.ToString("N2");
                        val = val.Replace(".", "");
                        val = val.Replace(',', '.');
                    
                        v += titulosdebito[i].valor;

                        conn.conectar();
                        comando.Parameters.Clear();
                        comando.Parameters.AddWithValue("@Usuario", parametros.usuario ?? "");
                        comando.CommandText = "update ContaReceber set DataPagamento = getdate(), ValorPago = '" + val + "', TipoPagamento = 'CRD', DataHoraUltimaGravacao = getdate(), UsuarioUltimaGravacao = @Usuario where codigo =   " + titulosdebito[i].codigoReceber;
                        comando.ExecuteNonQuery();
                        codigosReceber += titulosdebito[i].codigoReceber + ",";
                    }
                    else
                    {
                        // The crossing debit is paid with what is left of the credit, and its
                        // unpaid part moves to a new title.
                        if (v >= 0)
                        {
                            // resto is 0 once the credit is used up, so every later debit fails
                            // the check below and stays open and unchanged.
                            resto = (float)Math.Round(total - v, 2);
                            string val2 = resto.ToString("N2");
                            val2 = val2.Replace(".", "");
                            val2 = val2.Replace(',', '.');
                            virt = titulosdebito[i].valor - resto;
                            if (resto > 0)
                            {
                                conn.conectar();
                                comando.Parameters.Clear();
                                comando.Parameters.AddWithValue("@Usuario", parametros.usuario ?? "");
                                // Reduces the debit's Valor to the amount paid, so the title
                                // closes as fully paid at resto.
                                comando.CommandText = "update ContaReceber set DataPagamento = getdate(), Valor = '" + val2 + "', ValorPago = '" + val2 + "', TipoPagamento = 'CRD', DataHoraUltimaGravacao = getdate(), UsuarioUltimaGravacao = @Usuario where codigo =   " + titulosdebito[i].codigoReceber;
                                comando.ExecuteNonQuery();
                                codigosReceber += titulosdebito[i].codigoReceber + ",";

                                // A positive leftover becomes a new open title that copies the
                                // type, dates, installment data and sale of the original.
                                if (virt > 0)
                                {
                                    string virt1 = virt.ToString("N2");
                                    virt1 = virt1.Replace(".", "");
                                    virt1 = virt1.Replace(',', '.');
                                    conn.conectar();
                                    comando.Parameters.Clear();
                                    comando.CommandText = "select CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodVendaC , Parcela, TotalParcela from ContaReceber where Codigo = '" + titulosdebito[i].codigoReceber + "'";
                                
                                    // This read runs on the same connection and transaction, and
                                    // the reader is closed before the next command because comando
                                    // is reused.
                                    SqlDataReader r1 = comando.ExecuteReader();
                                    r1.Read();

                                    int codtipoconta = int.Parse(r1["CodTipoConta"].ToString());
                                    string nometipoconta = r1["NomeTipoConta"].ToString();
                                    string dtMovimento = r1["DataMovimento"].ToString();
                                    string dtVencimento = r1["DataVencimento"].ToString();
                                    string CodVendaC = r1["CodVendaC"].ToString();
                                    string parcela = r1["Parcela"].ToString();
                                    string totalParcela = r1["TotalParcela"].ToString();
                                    r1.Close();

                                    conn.conectar();
                                    comando.Parameters.Clear();
                                    comando.Parameters.AddWithValue("@NomeTipoConta", nometipoconta);
                                    comando.Parameters.AddWithValue("@CodCliente", txbCodCliente.Text);
                                    comando.Parameters.AddWithValue("@NomeCliente", txbNomeCliente.Text);
                                    comando.Parameters.AddWithValue("@Usuario", parametros.usuario ?? "");
                                    // The new row has no payment date or paid value, so it counts
                                    // as open, and its Observacao names the code of the title it
                                    // was split from.
                                    comando.CommandText = "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, Observacao, TipoPagamento, CodEmp, DataHoraUltimaGravacao, UsuarioUltimaGravacao, CodVendaC) VALUES ('" + codtipoconta + "', @NomeTipoConta, '" + dtMovimento + "', '" + dtVencimento + "', @CodCliente, @NomeCliente, '" + virt1 + "', '" + parcela + "', '" + totalParcela + "', 'RESTANTE DO TÍTULO " + titulosdebito[i].codigoReceber + "','CRD' , '" + codigoempresa.ToString() + "', getdate(), @Usuario, '" + CodVendaC + "')";
                                    comando.ExecuteNonQuery();
                                    // Adding resto brings v up to the full credit total, so any
                                    // later debit gets a remainder of 0.
                                    v += resto;
                                }
                            }
                        }
                    
                    }
                }

                // Removes the trailing comma; the list is never empty here because at least one
                // credit was updated.
                codigosReceber = codigosReceber.Remove(codigosReceber.Length - 1);

                string abateu = total.ToString("N2");
                abateu = abateu.Replace(".", "");
                abateu = abateu.Replace(',', '.');

                conn.conectar();
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@CodCliente", txbCodCliente.Text);
                comando.Parameters.AddWithValue("@NomeCliente", txbNomeCliente.Text);
                comando.Parameters.AddWithValue("@Usuario", parametros.usuario ?? "");
                // One BaixaReceber row records the whole offset with the credit total, caixa code
                // 0, form 'DIN', no increase or discount, and the list of titles touched.
                comando.CommandText = "insert into BaixaReceber(DataHoraBaixa, CodCaixaC, ValorBaixa, FormaPagamento, Acrescimo, Desconto, CodCliente, NomeCliente, Estornado, Titulos, UsuarioBaixa, CodEmp, DataBaixa) values (getdate(), 0, '" + abateu + "', 'DIN', 0, 0, @CodCliente, @NomeCliente, 'N', '" + codigosReceber + "', @Usuario, '" + codigoempresa.ToString() + "', getdate())";
                comando.ExecuteNonQuery();

                // Setting transacao to null after the commit keeps the catch block from rolling
                // back a transaction that has already committed.
                transacao.Commit();
                transacao = null;
            }
            catch
            {
                // Rolls back every update and insert, then rethrows, so the grid is not reloaded
                // after a failure.
                if (transacao != null)
                    transacao.Rollback();
                throw;
            }
            finally
            {
                // Detaches the finished transaction from the shared comando so later commands do
                // not run under it.
                comando.Transaction = null;
                conn.desconectar();
            }

            buscaReceber();
            limpatela();
        }

        private void BaixaReceber_FormClosing(object sender, FormClosingEventArgs e)
        {
            
        }
    }
}
