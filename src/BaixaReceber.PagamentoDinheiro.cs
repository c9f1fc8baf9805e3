/*
 * Settles the client's ticked receivable titles with a cash payment. The handler checks the filter
 * and selection, refuses credit titles, reads the amounts from a payment dialog, then walks the
 * grid spending the paid cash title by title. A title the cash covers is marked paid. A title
 * larger than the cash and discount left is cut down to the cash left, and a new title is inserted
 * for the rest, which stops the walk. The settlement is then recorded against a bank account or in
 * the open cash register, a receipt is printed and the screen is reset. The SQL written here goes
 * through the shared conn and comando fields, with parameters cleared before each statement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using Principal.Classes;
using System.Xml.Serialization;
using ACBrLib.PosPrinter;
using ACBrLib.Core.PosPrinter;
using ACBrLib.Core.MDFe;

namespace Principal
{
    public partial class BaixaReceber : Form
    {
        /// <summary>
        /// Cash settlement of the selected titles. The grid columns it reads are 0 for the tick
        /// box, 2 for the title code, 3 for the sale code, 4 for the movement date, 5 for the due
        /// date, 6 for the value, and 8 and 9 for the parcel number and the parcel count.
        /// </summary>
        private void dinheiroToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Settling is allowed only while the grid shows open titles. The paid and all filters
            // would list titles that were already settled.
            if (radioPagos.Checked || radioTodos.Checked)
            {
                MessageBox.Show("Verifique se os títulos estão baixados!");
            }
            else if (valorselecionado <= 0)
            {
                // valorselecionado is the total of the ticked titles, kept elsewhere in the form.
                // Zero or less means nothing usable is selected.
                MessageBox.Show("Selecione um título para efetuar a baixa!");
            }
            else
            {
                bool contemTituloCredito = false;

                // A ticked row whose value in column 6 parses to a negative number is a credit
                // title. One such row blocks the whole settlement, because credits may only be
                // deducted, not settled.
                foreach (DataGridViewRow row3 in dgvCliente.Rows)
                {
                    // An empty tick cell converts to false, so unticked rows are skipped here.
                    bool isChecked = Convert.ToBoolean(row3.Cells[0].Value);

                    if (isChecked)
                    {
                        // Verifica se o valor da célula é menor que zero (número negativo)
                        if (decimal.TryParse(row3.Cells[6].Value?.ToString(), out decimal valorCelula))
                        {
                            if (valorCelula < 0)
                            {
                                contemTituloCredito = true;
                                break;
                            }
                        }
                    }
                }

                if (contemTituloCredito)
                {
                    MessageBox.Show("Não é possível baixar título de crédito, somente abater.");
                    return;
                }

                // The payment dialog receives the selected total, the total with interest and the
                // interest itself under the "DIN" form. It returns its result in its baixa field:
                // amount paid, discount, surcharge, change, optional bank account and the rest.
                Aplicacoes.FormaPagamentoBaixaReceber formapg = new Aplicacoes.FormaPagamentoBaixaReceber(codigoempresa, valorselecionado, valorselecionadocomjuros, "DIN", txbCodCliente.Text, valorjuros, txbTerminal.Text);
                formapg.ShowDialog();

                // From here on, baixa holds every figure the settlement uses. If the dialog leaves
                // ValorPagoDIN at zero or below, the handler ends without changing anything.
                baixa = formapg.baixa;


                if (baixa.ValorPagoDIN > 0)
                {
                    try
                    {
                        // An empty CodConta means the money goes into the cash register rather
                        // than a bank account, so a register must be open first.
                        if (baixa.CodConta == "")
                        {
                            if (!verificarcaixaaberto())
                            {
                                MessageBox.Show("Caixa fechado, abra o caixa para continuar!");
                                return;
                            }
                        }

                        if (baixa.ValorPagoDIN == 0)
                        {
                            MessageBox.Show("Não pode baixar valor zerado!");
                            return;
                        }

                        // baixanobanco is set to "S" only by the bank path further down. Later,
                        // its empty value sends the handler into the cash register inserts.
                        baixanobanco = "";

                        // The settlement date typed on the form is turned into yyyy-MM-dd so SQL
                        // Server reads it the same way whatever the machine's culture is.
                        String dataBaixa = txbDataAtual.Text;
                        DateTime date1 = DateTime.Parse(txbDataAtual.Text);
                        dataBaixa = date1.ToString("yyyy-MM-dd");

                        // The "N2" text is rewritten for SQL. Under a culture that groups with
                        // dots and uses a comma for decimals, 1.234,56 becomes 1234.56. This
                        // string is the settlement value unless the check after the loop replaces
                        // it.
                        String totalcvendadin2 = baixa.TotalBaixaDIN.ToString("N2");                       
                        totalcvendadin2 = totalcvendadin2.Replace(".", "");
                        totalcvendadin2 = totalcvendadin2.Replace(',', '.');
                        valorliquido = baixa.ValorLiquido;

                        // TotalDin2 keeps the amount paid, unchanged. trocoDin2 starts equal to it
                        // and drops as each title is paid, so it always holds the cash not yet
                        // allocated.
                        float TotalDin2 = baixa.ValorPagoDIN;

                        float trocoDin2 = baixa.ValorPagoDIN;
                        if (TotalDin2 <= 0)
                        {
                            MessageBox.Show("Valor pago não pode ser zero!!!");
                            return;
                        }
                        progressBar1.Minimum = 0;
                        // cont2 runs from 0 to the row count minus one, so this maximum matches
                        // the last value written to the bar.
                        progressBar1.Maximum = dgvCliente.Rows.Count - 1;

                        float valorDocumento = baixa.ValorOriginal;
                        float desconto = baixa.Desconto;
                        float acrescimo = baixa.Acrescimo;
                        // The bank movement is marked as not yet cleared with today's settlement
                        // date, unless the bank branch below changes both.
                        String CompensarBanco = "N";
                        String Datacompensar = dataBaixa;

                        if (baixa.CodConta != "")
                        {
                            // The user is asked, only when a bank account was picked, whether the
                            // deposit is already cleared. Answering "S" also supplies the clearing
                            // date used for the movement.
                            Aplicacoes.MensagemCompensarBanco mensagemcompensar = new Aplicacoes.MensagemCompensarBanco(true);
                            mensagemcompensar.ShowDialog();
                            if (mensagemcompensar.opcao == "S")
                            {
                                CompensarBanco = "S";
                                date1 = DateTime.Parse(mensagemcompensar.dataCompensacao);
                                Datacompensar = date1.ToString("yyyy-MM-dd");
                            }
                            else
                            {
                                CompensarBanco = "N";
                            }
                        }



                        //efetua todos os updates
                        int cont2 = 0;
                        // selecionados counts every ticked row reached by the loop, including one
                        // the allocation test then skips. That count is passed to the receipt.
                        int selecionados = 0;
                        // The rows are walked in grid order, so earlier titles get the cash first.
                        // Only the last title reached can end up partly paid.
                        foreach (DataGridViewRow row in dgvCliente.Rows)
                        {
                            progressBar1.Value = cont2;
                            DataGridViewCheckBoxCell cb = (DataGridViewCheckBoxCell)row.Cells[0];
                            // The tick box is flipped before it is tested. A row that was ticked
                            // becomes false and is the one processed below. An unticked or empty
                            // row becomes true and is passed over.
                            cb.Value = !(cb.Value != null && (bool)cb.Value);
                            object ch = cb.Value;
                            if (ch is bool && (bool)ch == false)
                            {
                                selecionados++;
                                // codreceber is the title's primary key. It is concatenated into
                                // the update statements below.
                                int codreceber = int.Parse(dgvCliente.Rows[cb.RowIndex].Cells[2].Value.ToString());
                                String valor = dgvCliente.Rows[cb.RowIndex].Cells[6].Value.ToString();
                                valor = valor.Replace(".", "");
                                valor = valor.Replace(',', '.');
                                
                                // The title's current due date is kept as DataVencimentoAnterior
                                // in both updates.
                                String vencimentofamaopg = dgvCliente.Rows[cb.RowIndex].Cells[5].Value.ToString();
                                date1 = DateTime.Parse(dgvCliente.Rows[cb.RowIndex].Cells[5].Value.ToString());
                                vencimentofamaopg = date1.ToString("yyyy-MM-dd");

                                // A title is taken while unallocated cash remains. Once it has
                                // gone to zero or below, it is taken only if the discount still
                                // covers it.
                                if (trocoDin2 > 0 || (baixa.Desconto > 0 && trocoDin2 + baixa.Desconto >= float.Parse(dgvCliente.Rows[cb.RowIndex].Cells[6].Value.ToString())))
                                {
                                    //guarda codigo par baixar depois
                                    codigoselecionado = codigoselecionado + dgvCliente.Rows[cb.RowIndex].Cells[2].Value.ToString() + ",";

                                    // trocodin is the cash left plus the discount, to cents. For
                                    // example, 30 of cash left and a discount of 5 give 35, which
                                    // a title is compared against to decide whether it can be paid
                                    // in full.
                                    double trocodin = Math.Round((trocoDin2 + double.Parse(baixa.Desconto.ToString("N2"))), 2);
                                    double valordupli = double.Parse(dgvCliente.Rows[cb.RowIndex].Cells[6].Value.ToString());


                                    //se o valor da baixa for maior que o valor da duplicata mas tmb for menor que na prog(valordupli>trocoDin) do que o valor da duplicata
                                    if (float.Parse(dgvCliente.Rows[cb.RowIndex].Cells[6].Value.ToString()) <= baixa.TotalBaixaDIN)
                                    {
                                        // The title is worth more than the cash and discount left,
                                        // so it cannot be closed. It is reduced to the cash left,
                                        // and the balance becomes a new open title.
                                        if (valordupli > trocodin)
                                        {
                                            int codigRrec = int.Parse(dgvCliente.Rows[cb.RowIndex].Cells[2].Value.ToString());
                                            String DataMov = dgvCliente.Rows[cb.RowIndex].Cells[4].Value.ToString();
                                            date1 = DateTime.Parse(dgvCliente.Rows[cb.RowIndex].Cells[4].Value.ToString());
                                            DataMov = date1.ToString("yyyy-MM-dd");

                                            String DataVenc = dgvCliente.Rows[cb.RowIndex].Cells[5].Value.ToString();
                                            date1 = DateTime.Parse(dgvCliente.Rows[cb.RowIndex].Cells[5].Value.ToString());
                                            DataVenc = date1.ToString("yyyy-MM-dd");
                                            // The cash left is written with the current culture's
                                            // default format rather than "N2", then gets the same
                                            // dot and comma rewrite as the other values.
                                            String valorPago = trocoDin2.ToString();
                                            valorPago = valorPago.Replace(".", "");
                                            valorPago = valorPago.Replace(',', '.');
                                            // This is the balance for the new title, less the
                                            // discount. For example, a title of 100 with 30 of cash
                                            // left and no discount gives a new title of 70.
                                            float valorrestante = float.Parse(dgvCliente.Rows[cb.RowIndex].Cells[6].Value.ToString()) - trocoDin2 - baixa.Desconto;
                                            String vr = valorrestante.ToString();
                                            vr = vr.Replace(".", "");
                                            vr = vr.Replace(',', '.');
                                            float valorRestanteConvertido = float.Parse(vr);

                                            // The connection is closed and reopened before each
                                            // statement. The shared comando is reused, so
                                            // Parameters.Clear must come before each new set of
                                            // parameters.
                                            conn.desconectar();
                                            conn.conectar();

                                            // The title's value and its paid amount are both set
                                            // to the cash left, so the original row now reads as
                                            // fully paid for that smaller amount. Its code was
                                            // already added to codigoselecionado.
                                            comando.CommandText = "update ContaReceber set Valor = @ValorPago, DataPagamento = @DataPagamento, ValorPago = @ValorPago, TipoPagamento = 'CRD', DataVencimentoAnterior = @DataVencimentoAnterior, DataHoraUltimaGravacao = getdate(), UsuarioUltimaGravacao = @Usuario where codigo =   " + codreceber.ToString();
                                            comando.Parameters.Clear();
                                            comando.Parameters.AddWithValue("@ValorPago", valorPago);
                                            comando.Parameters.AddWithValue("@DataPagamento", dataBaixa);
                                            comando.Parameters.AddWithValue("@DataVencimentoAnterior", vencimentofamaopg);
                                            comando.Parameters.AddWithValue("@Usuario", parametros.usuario);
                                            comando.ExecuteNonQuery();
                                            conn.desconectar();
                                            //busca dados do titulo pra inserir

                                            conn.conectar();

                                            // The account type code and name of the original title
                                            // are read back so the remainder title can be filed
                                            // under the same account. This assumes the row exists,
                                            // since the first Read result is used directly.
                                            comando.CommandText = "select CodTipoConta, NomeTipoConta from ContaReceber where Codigo = '" + codigRrec.ToString() + "'";
                                            comando.Parameters.Clear();
                                            SqlDataReader dr = comando.ExecuteReader();
                                            dr.Read();
                                            int codigoconta = int.Parse(dr["CodTipoConta"].ToString());
                                            String nomeconta = dr["NomeTipoConta"].ToString();

                                            conn.desconectar();
                                            conn.conectar();

                                            // The remainder title copies the original's movement
                                            // date, due date, parcel fields and sale code. Its
                                            // value is the computed balance, and its note points
                                            // back to the original title's code.
                                            comando.CommandText = "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, Observacao, TipoPagamento, CodEmp, DataHoraUltimaGravacao, UsuarioUltimaGravacao, CodVendaC) VALUES (@CodTipoConta, @NomeTipoConta, @DataMovimento, @DataVencimento, @CodCliente, @NomeCliente, @Valor, @Parcela, @TotalParcela, @Observacao, 'CRD', @CodEmp, getdate(), @Usuario, @CodVendaC)";
                                            comando.Parameters.Clear();
                                            comando.Parameters.AddWithValue("@CodTipoConta", codigoconta.ToString());
                                            comando.Parameters.AddWithValue("@NomeTipoConta", nomeconta);
                                            comando.Parameters.AddWithValue("@DataMovimento", DataMov);
                                            comando.Parameters.AddWithValue("@DataVencimento", DataVenc);
                                            comando.Parameters.AddWithValue("@CodCliente", txbCodCliente.Text);
                                            comando.Parameters.AddWithValue("@NomeCliente", txbNomeCliente.Text);
                                            comando.Parameters.AddWithValue("@Valor", vr);
                                            comando.Parameters.AddWithValue("@Parcela", dgvCliente.Rows[cb.RowIndex].Cells[8].Value.ToString());
                                            comando.Parameters.AddWithValue("@TotalParcela", dgvCliente.Rows[cb.RowIndex].Cells[9].Value.ToString());
                                            comando.Parameters.AddWithValue("@Observacao", "RESTANTE DO TÍTULO " + codigRrec.ToString());
                                            comando.Parameters.AddWithValue("@CodEmp", codigoempresa.ToString());
                                            comando.Parameters.AddWithValue("@Usuario", parametros.usuario);
                                            comando.Parameters.AddWithValue("@CodVendaC", dgvCliente.Rows[cb.RowIndex].Cells[3].Value.ToString());
                                            comando.ExecuteNonQuery();

                                            conn.desconectar();
                                            // The loop ends here. Rows after the split title are
                                            // not visited, cont2 stops, and the full payment
                                            // update below is not run for this title.
                                            break;
                                        }
                                    }
                                    
                                   // The full face value of the title is taken from the cash still
                                   // unallocated, rounded to cents. The next row compares against
                                   // what is left.
                                   trocoDin2 = (float)Math.Round(trocoDin2 - float.Parse(dgvCliente.Rows[cb.RowIndex].Cells[6].Value.ToString()), 2);
                                    
                                    // Calcular a proporção do desconto para o valor atual
                                    String valordupoldDesconto = "";

                                    // The paid amount stored for a fully settled title is its face
                                    // value moved by its share of the discount or surcharge. For
                                    // example, a title of 50 in a document of 200 with a discount
                                    // of 20 gets 50 × 20 / 200 = 5 off, and ValorPago becomes 45.
                                    if (baixa.Desconto > 0)
                                    {
                                        float valorDescontoProporcional = float.Parse(dgvCliente.Rows[cb.RowIndex].Cells[6].Value.ToString()) * desconto / valorDocumento;

                                        // Aplicar o desconto proporcional ao valor atual
                                        valordupoldDesconto = (float.Parse(dgvCliente.Rows[cb.RowIndex].Cells[6].Value.ToString()) - valorDescontoProporcional).ToString("N2");
                                        valordupoldDesconto = valordupoldDesconto.Replace(".", "");
                                        valordupoldDesconto = valordupoldDesconto.Replace(',', '.');
                                    }
                                    else if(baixa.Acrescimo > 0)
                                    {
                                        // Calcular a proporção da acrescimo para o valor atual
                                        float valorDescontoProporcional = float.Parse(dgvCliente.Rows[cb.RowIndex].Cells[6].Value.ToString()) * acrescimo / valorDocumento;

                                        // Aplicar o acréscimo proporcional ao valor atual
                                        valordupoldDesconto = (float.Parse(dgvCliente.Rows[cb.RowIndex].Cells[6].Value.ToString()) + valorDescontoProporcional).ToString("N2");
                                        valordupoldDesconto = valordupoldDesconto.Replace(".", "");
                                        valordupoldDesconto = valordupoldDesconto.Replace(',', '.');
                                    }
                                    else
                                    {
                                        // With no discount or surcharge, the face value from the
                                        // grid is stored as the paid amount after the same
                                        // separator rewrite.
                                        valordupoldDesconto = dgvCliente.Rows[cb.RowIndex].Cells[6].Value.ToString();
                                        valordupoldDesconto = valordupoldDesconto.Replace(".", "");
                                        valordupoldDesconto = valordupoldDesconto.Replace(',', '.');
                                    }

                                    conn.conectar();

                                    // Unlike the split branch, this update keeps the title's Valor
                                    // and fills in only the payment fields.
                                    comando.CommandText = "update ContaReceber set DataPagamento = @DataPagamento, ValorPago = @ValorPago, TipoPagamento = 'CRD', DataHoraUltimaGravacao = getdate(), UsuarioUltimaGravacao = @Usuario, DataVencimentoAnterior = @DataVencimentoAnterior where codigo =   " + codreceber.ToString();
                                    comando.Parameters.Clear();
                                    comando.Parameters.AddWithValue("@DataPagamento", dataBaixa);
                                    comando.Parameters.AddWithValue("@ValorPago", valordupoldDesconto);
                                    comando.Parameters.AddWithValue("@Usuario", parametros.usuario);
                                    comando.Parameters.AddWithValue("@DataVencimentoAnterior", vencimentofamaopg);
                                    comando.ExecuteNonQuery();


                                    conn.desconectar();
                                }
                            }
                            // cont2 advances for every row, ticked or not, so the progress bar
                            // follows the position in the grid.
                            cont2++;
                        }

                        #region inserir troco

                        // A new receivable for the surcharge is created only when the form setting
                        // pdPermiteBaixaParcialAcrescimo is "S", the dialog reports change, the
                        // user asked for it to be kept as a balance ("Restante"), and there was a
                        // surcharge.
                        if (pdPermiteBaixaParcialAcrescimo == "S")
                        {
                            if (baixa.Troco > 0)
                            {
                                if (baixa.TrocoRestante == "Restante")
                                {
                                    if (baixa.Acrescimo > 0)
                                    {
                                        float sacrecimo = baixa.Troco;
                                        float svtotal = baixa.Acrescimo;


                                        // The new title's value is the smaller of the change and
                                        // the surcharge. Change of 15 with a surcharge of 10 gives
                                        // 10. Change of 8 with a surcharge of 10 gives 8.
                                        if (sacrecimo > svtotal) svtotal = baixa.Acrescimo;
                                        else svtotal = baixa.Troco;

                                        String valoracrescimo = svtotal.ToString("N2");
                                        valoracrescimo = valoracrescimo.Replace(".", "");
                                        valoracrescimo = valoracrescimo.Replace(',', '.');

                                        // Both the movement date and the due date of the surcharge
                                        // title are today's date in yyyy-MM-dd form.
                                        date1 = DateTime.Now;
                                        date1 = DateTime.Parse(date1.ToString());
                                        String cod = date1.ToString("yyyy-MM-dd");
                                        date1 = DateTime.Now;
                                        date1 = DateTime.Parse(date1.ToString());
                                        String col = date1.ToString("yyyy-MM-dd");

                                        conn.desconectar();
                                        conn.conectar();

                                        // The surcharge title uses fixed values: account 1
                                        // 'VENDA', parcel 1 of 1 and type 'CRD'. It has no sale
                                        // code, because it comes from the settlement and not from
                                        // a sale.
                                        comando.CommandText = "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, Observacao, TipoPagamento, CodEmp, DataHoraUltimaGravacao, UsuarioUltimaGravacao) VALUES (1,'VENDA', @DataMovimento, @DataVencimento, @CodCliente, @NomeCliente, @Valor, '1', '1', 'VALOR REFERÊNTE A BAIXA COM ACRÉSCIMO','CRD' , @CodEmp, getdate(), @Usuario)";
                                        comando.Parameters.Clear();
                                        comando.Parameters.AddWithValue("@DataMovimento", cod);
                                        comando.Parameters.AddWithValue("@DataVencimento", col);
                                        comando.Parameters.AddWithValue("@CodCliente", txbCodCliente.Text);
                                        comando.Parameters.AddWithValue("@NomeCliente", txbNomeCliente.Text);
                                        comando.Parameters.AddWithValue("@Valor", valoracrescimo);
                                        comando.Parameters.AddWithValue("@CodEmp", codigoempresa.ToString());
                                        comando.Parameters.AddWithValue("@Usuario", parametros.usuario);
                                        comando.ExecuteNonQuery();

                                        conn.desconectar();
                                    }
                                }
                            }
                        }

                        #endregion

                        // The recorded settlement value is the amount actually paid when that is
                        // no more than the total due. For example, 80 paid on a total of 100
                        // records 80, while 120 paid records the 100 total and the rest counts as
                        // change.
                        if (TotalDin2 <= baixa.TotalBaixaDIN)
                        {
                            // TotalDin2 is formatted with the default float format, not "N2",
                            // before the separator rewrite.
                            String troco3 = TotalDin2.ToString();
                            troco3 = troco3.Replace(".", "");
                            troco3 = troco3.Replace(',', '.');
                            totalcvendadin2 = troco3;
                        }

                        else
                        {
                            totalcvendadin2 = totalcvendadin2;
                        }


                        //rotinas apos o final do foreach
                        codigoselecionado = codigoselecionado.Remove(codigoselecionado.Length - 1);
                        // The bank path runs only when the dialog chose an account. The movement
                        // is a credit ("C") for the settlement value, carrying the clearing choice
                        // and the comma-separated list of settled title codes.
                        if (baixa.CodConta != "")
                        {
                            if (baixa.CodConta != "")
                            {
                                try
                                {
                                    // The flag is set before the bank insert is tried. The cash
                                    // register inserts below are therefore skipped even if the
                                    // bank insert throws.
                                    baixanobanco = "S";
                                    MovimentacaoBancaria mbbx = new MovimentacaoBancaria();

                                    int codigoMov = mbbx.insereMovimentacaoBancaria(baixa.CodConta.ToString(), txbNomeCliente.Text, "-1", "1", "C", dataBaixa, Datacompensar, CompensarBanco, "N", Datacompensar, totalcvendadin2, "", "", "S", "", "1", codigoselecionado, "");
                                    		    
                                    // After the movement is inserted, the form looks up the
                                    // movement and register codes it needs for the rows that
                                    // follow.
                                    BuscaCodigoMovimentacaoBancaria();

                                    buscaCodigoCaixa();
                                    conn.desconectar();
                                    conn.conectar();
                                    // The settled codes are joined into the IN list of this
                                    // statement. Each title in the settlement, including a split
                                    // one, is tagged with the bank account.
                                    comando.CommandText = "update ContaReceber set CodConta = @CodConta where Codigo in (" + codigoselecionado + ")";
                                    comando.Parameters.Clear();
                                    comando.Parameters.AddWithValue("@CodConta", baixa.CodConta);
                                    comando.ExecuteNonQuery();
                                    conn.desconectar();
                                }
                                catch (Exception es)
                                {
                                    MessageBox.Show(es.Message, "Não inseriu no banco");
                                }
                            }
                        }

                        // The surcharge and discount are written for SQL with the same dot and
                        // comma rewrite as the other amounts.
                        String numerobaixa3 = acrescimo.ToString();
                        numerobaixa3 = numerobaixa3.Replace(".", "");
                        numerobaixa3 = numerobaixa3.Replace(',', '.');

                        String numerobaixa4 = desconto.ToString();
                        numerobaixa4 = numerobaixa4.Replace(".", "");
                        numerobaixa4 = numerobaixa4.Replace(',', '.');

                        if (baixa.CodConta != "")
                        {
                            conn.desconectar();
                            conn.conectar();
                            // The settlement header for a bank payment stores the account code as
                            // well. SCOPE_IDENTITY returns the new row's identity so the receipt
                            // can be printed for this settlement.
                            comando.CommandText = "insert into BaixaReceber(DataHoraBaixa, CodCaixaC, ValorBaixa, FormaPagamento, Acrescimo, Desconto, CodCliente, NomeCliente, Estornado, Titulos, UsuarioBaixa, CodEmp, CodContaBancaria, DataBaixa) values (getdate(), @CodCaixaC, @ValorBaixa, 'DIN', @Acrescimo, @Desconto, @CodCliente, @NomeCliente, 'N', @Titulos, @UsuarioBaixa, @CodEmp, @CodContaBancaria, getdate()); SELECT CAST(SCOPE_IDENTITY() AS int)";
                            comando.Parameters.Clear();
                            // CodigoCaixa is sent as a database NULL when the form has no register
                            // code.
                            comando.Parameters.AddWithValue("@CodCaixaC", (object)CodigoCaixa ?? DBNull.Value);
                            comando.Parameters.AddWithValue("@ValorBaixa", totalcvendadin2);
                            comando.Parameters.AddWithValue("@Acrescimo", numerobaixa3);
                            comando.Parameters.AddWithValue("@Desconto", numerobaixa4);
                            comando.Parameters.AddWithValue("@CodCliente", txbCodCliente.Text);
                            comando.Parameters.AddWithValue("@NomeCliente", txbNomeCliente.Text);
                            comando.Parameters.AddWithValue("@Titulos", codigoselecionado);
                            comando.Parameters.AddWithValue("@UsuarioBaixa", (object)baixa.usuarioBaixa ?? DBNull.Value);
                            comando.Parameters.AddWithValue("@CodEmp", codigoempresa.ToString());
                            comando.Parameters.AddWithValue("@CodContaBancaria", baixa.CodConta);
                            codigobaixareceber = Convert.ToInt32(comando.ExecuteScalar());

                            conn.desconectar();

                        }

                        // The cash path runs only when no bank account was used. It adds a
                        // RECEBIMENTO line with the cash amount to the register, then the
                        // settlement header without a bank account.
                        if (baixanobanco == "")
                        {
                            buscaCodigoCaixa();
                            try
                            {
                                conn.desconectar();
                                conn.conectar();
                                // The register line keeps the terminal and the list of settled
                                // title codes. Its history text is "RECEB." followed by the
                                // client's code and name.
                                comando.CommandText = "INSERT INTO CAIXAD(CodCaixaC, Tipo, DIN, Terminal, CodCli, NomeCli, CodReceber, DataHora, Historico) VALUES (@CodCaixaC, 'RECEBIMENTO', @DIN, @Terminal, @CodCli, @NomeCli, @CodReceber, getdate(), @Historico)";
                                comando.Parameters.Clear();
                                comando.Parameters.AddWithValue("@CodCaixaC", (object)CodigoCaixa ?? DBNull.Value);
                                comando.Parameters.AddWithValue("@DIN", totalcvendadin2);
                                comando.Parameters.AddWithValue("@Terminal", txbTerminal.Text);
                                comando.Parameters.AddWithValue("@CodCli", txbCodCliente.Text);
                                comando.Parameters.AddWithValue("@NomeCli", txbNomeCliente.Text);
                                comando.Parameters.AddWithValue("@CodReceber", codigoselecionado);
                                comando.Parameters.AddWithValue("@Historico", "RECEB. " + txbCodCliente.Text + "-" + txbNomeCliente.Text);
                                comando.ExecuteNonQuery();

                                conn.desconectar();
                                conn.conectar();

                                comando.CommandText = "insert into BaixaReceber(DataHoraBaixa, CodCaixaC, ValorBaixa, FormaPagamento, Acrescimo, Desconto, CodCliente, NomeCliente, Estornado, Titulos, UsuarioBaixa, CodEmp, DataBaixa) values (getdate(), @CodCaixaC, @ValorBaixa, 'DIN', @Acrescimo, @Desconto, @CodCliente, @NomeCliente, 'N', @Titulos, @UsuarioBaixa, @CodEmp, getdate()); SELECT CAST(SCOPE_IDENTITY() AS int)";
                                comando.Parameters.Clear();
                                comando.Parameters.AddWithValue("@CodCaixaC", (object)CodigoCaixa ?? DBNull.Value);
                                comando.Parameters.AddWithValue("@ValorBaixa", totalcvendadin2);
                                comando.Parameters.AddWithValue("@Acrescimo", numerobaixa3);
                                comando.Parameters.AddWithValue("@Desconto", numerobaixa4);
                                comando.Parameters.AddWithValue("@CodCliente", txbCodCliente.Text);
                                comando.Parameters.AddWithValue("@NomeCliente", txbNomeCliente.Text);
                                comando.Parameters.AddWithValue("@Titulos", codigoselecionado);
                                comando.Parameters.AddWithValue("@UsuarioBaixa", (object)baixa.usuarioBaixa ?? DBNull.Value);
                                comando.Parameters.AddWithValue("@CodEmp", codigoempresa.ToString());
                                codigobaixareceber = Convert.ToInt32(comando.ExecuteScalar());

                                conn.desconectar();
                            }
                            catch (Exception p)
                            {
                                // If either cash insert fails, only a message is shown. The titles
                                // were already updated in the loop, and the handler still goes on
                                // to print and reset.
                                MessageBox.Show("Não inseriu no caixa! " + p.Message);
                            }

                        }

                        comando.Parameters.Clear();

                        // The settlement code was returned by the insert so the receipt can print
                        // the new settlement.

                        parametros.formapagamentopdv2 = "DIN";
                        // The receipt gets the number of ticked rows and the new settlement's
                        // identity, which keeps its value from an earlier settlement if neither
                        // insert set it here.
                        impressaobaixa(selecionados, codigobaixareceber);
                        // The grid is reloaded from the database so settled titles drop out of the
                        // open list.
                        buscaReceber();

                        // When chkTitulo is ticked, the grid is emptied and the totals are
                        // recomputed from the empty grid.
                        if (chkTitulo.Checked) { dgvCliente.Rows.Clear(); atualizaTotais(); }

                        valortotalvenda = 0;

                        
                        limpatela();
                        mensagemfinal();

                        // The cash drawer opens only when drawer use and opening for cash are both
                        // set to "S".
                        if(utilizagaveta == "S" && gavetaDIN == "S") acbr.abrirGavetaPDV(posPrinter);
                    }
                    catch (Exception es)
                    {
                        // An error anywhere in the settlement is shown as a message. Statements
                        // that ran before the error are not undone here.
                        MessageBox.Show(es.Message);
                    }

                }
            }
        }
    }
}
