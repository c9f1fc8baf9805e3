/*
 * Settles the ticked receivable installments on the client's screen against the client's open
 * ticket balance, driven by the ticket menu item. After guard checks, a modal payment dialog fills
 * the shared `baixa` object, and the open ticket is read from TicketC. The handler then walks the
 * grid. It fully settles each ticked row while the paid amount lasts, or partly settles one row
 * and opens a remainder title. It finishes by writing a cash-drawer entry, a settlement record and
 * a ticket debit. Form fields such as `codigoselecionado`, `CodigoCaixa` and `codigobaixareceber`
 * carry state between these steps and into printing.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Principal.Aplicacoes;

namespace Principal {
    public partial class BaixaReceber : Form {

        /// <summary>
        /// Runs only while the grid shows open titles and at least one is selected. Any ticked row
        /// with a negative value aborts the whole operation before the dialog opens.
        /// </summary>
        private void ticketToolStripMenuItem_Click(object sender, EventArgs e) {
            // Paid or all-titles views are rejected, so only the open-titles view reaches the
            // settlement logic.
            if (radioPagos.Checked == true || radioTodos.Checked == true) {
                MessageBox.Show("Verifique se os títulos estão baixados!");
            } else {
                string caracteres, caracteres2, caracteres3;
                string datastring = null;

                // `valorselecionado` is the selected total kept by the form; zero or less means
                // nothing is ticked.
                if (valorselecionado <= 0) {
                    MessageBox.Show("Selecione um título para efetuar a baixa!");
                    return;
                }

                //verificar se é crédito
                bool RecebCredito = false;
                // Column 0 is the tick box and column 6 the installment value; a negative value
                // marks a credit title, which can only be offset, not settled.
                foreach (DataGridViewRow row in dgvCliente.Rows) {
                    bool isChecked = Convert.ToBoolean(row.Cells[0].Value);

                    if (isChecked) {
                        if (decimal.TryParse(row.Cells[6].Value?.ToString(), out decimal valor)) {
                            if (valor < 0) {
                                RecebCredito = true;
                                break;
                            }
                        }
                    }
                }
                if (RecebCredito) {
                    MessageBox.Show("Não é possível baixar título de crédito, somente abater.");
                    return;
                }

                // fim da verificação se é crédito

                FormaPagamentoBaixaReceber formapagamento = new FormaPagamentoBaixaReceber(codigoempresa, valorselecionado, valorselecionadocomjuros, "TKT", txbCodCliente.Text, valorjuros, txbTerminal.Text);
                // The dialog is modal, so `baixa` is read only after the user closes it; its
                // totals drive every later step.
                formapagamento.ShowDialog();
                baixa = formapagamento.baixa;

                // When the dialog reports no ticket amount, the handler ends without touching the
                // database.
                if (baixa.TotalBaixaDIN > 0) {
                    //recebendo crédito de ticket
                    float credito = 0;
                    bool boolean = false;
                    var codigoticket = "";

                    // The reader keeps the values of the last row returned, so with several open
                    // tickets for the client the last one read supplies the code and the balance.
                    conn.desconectar();
                    string sql = "select Codigo, isnull(Saldo,0) Saldo from TicketC where Status = 'A' and CodCliente = @codCliente";
                    SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                    cmd.Parameters.AddWithValue("@codCliente", this.txbCodCliente.Text);
                    conn.conectar();
                    SqlDataReader eachRowInDb = cmd.ExecuteReader();
                    if (eachRowInDb.HasRows) {
                        while (eachRowInDb.Read()) {
                            credito = Single.Parse(eachRowInDb["Saldo"].ToString());
                            codigoticket = eachRowInDb["Codigo"].ToString();
                            boolean = true;
                        }
                    }
                    conn.desconectar();

                    // A client with no open ticket also has `credito` at 0, so the no-balance
                    // message is the one shown in that case.
                    if (credito <= 0) {
                        MessageBox.Show("Cliente sem saldo em ticket para baixar!");
                        return;
                    } else if (boolean == false) {
                        MessageBox.Show("Cliente sem ticket em aberto para baixar!");
                        return;
                    }

                    // Converts the screen date to yyyy-MM-dd for the SQL literals. The amount is
                    // then reformatted: for example, N2 text "1.234,50" loses its dots and swaps
                    // the comma, giving "1234.50".
                    datastring = txbDataAtual.Text;
                    DateTime data = DateTime.Parse(txbDataAtual.Text);
                    datastring = data.ToString("yyyy-MM-dd");
                    caracteres = baixa.TotalBaixaDIN.ToString("N2");
                    caracteres = caracteres.Replace(".", "");
                    caracteres = caracteres.Replace(',', '.');
                    
                    // Copies the dialog's net value into the form field for later use.
                    valorliquido = baixa.ValorLiquido;
                    //baixa
                    float valorpago = baixa.ValorPagoDIN;
                    float valorpagoenviado = baixa.ValorPagoDIN;
                    // `valorpago` is consumed row by row below, while `valorpagoenviado` keeps the
                    // original amount for the final records.
                    if (valorpago <= 0) {
                        MessageBox.Show("Valor pago não pode ser zero!!!");
                        return;
                    }
                    // The bar's maximum is the last row index, and `contadorfalse` is set before
                    // it is incremented, so the bar runs from 0 to Count-1.
                    this.progressBar1.Minimum = 0;
                    this.progressBar1.Maximum = this.dgvCliente.Rows.Count - 1;
                    float valororiginal = baixa.ValorOriginal;
                    float desconto = baixa.Desconto;
                    float acrescimo = baixa.Acrescimo;
                    // This limit comes from the dialog's ticket balance, not from the `credito`
                    // value read above.
                    float saldoatualticket = baixa.SaldoAtualTicket;

                    // Paying more than the ticket holds aborts before any row is written.
                    if (valorpago > saldoatualticket) {
                        MessageBox.Show("Valor pago maior que o saldo disponível!");
                        return;
                    }
                    // `ctdornaoselecionado` counts the rows actually processed and is passed to
                    // the receipt printer at the end.
                    int contadorfalse = 0;
                    int ctdornaoselecionado = 0;
                    foreach (DataGridViewRow Linha in dgvCliente.Rows) {
                        progressBar1.Value = contadorfalse;

                        DataGridViewCheckBoxCell cb = (DataGridViewCheckBoxCell)Linha.Cells[0];
                        // Flips every row's tick box. Rows that were ticked become false, and only
                        // those enter the branch below, so after the loop the visited rows show
                        // the opposite state.
                        cb.Value = !(cb.Value != null && (Boolean)cb.Value);
                        object valor = cb.Value;
                        if (valor is bool && !(bool)valor) // if "Selecionar" checkbox is false
                        {
                            ctdornaoselecionado++;
                            // Column 2 holds the installment's code, which is used in every WHERE
                            // clause for this row.
                            int codigo3 = Int32.Parse(dgvCliente.Rows[cb.RowIndex].Cells[2].Value.ToString());
                            string valorpago3 = dgvCliente.Rows[cb.RowIndex].Cells[6].Value.ToString();
                            valorpago3 = valorpago3.Replace(".", "");
                            valorpago3 = valorpago3.Replace(',', '.');

                            // Column 5 is reformatted to yyyy-MM-dd and stored as the previous due
                            // date when the row is settled.
                            string datapagamento = dgvCliente.Rows[cb.RowIndex].Cells[5].Value.ToString();
                            data = DateTime.Parse(dgvCliente.Rows[cb.RowIndex].Cells[5].Value.ToString());
                            datapagamento = data.ToString("yyyy-MM-dd");

                            String valortabela = "";
                            // Once the running amount reaches zero, later ticked rows are flipped
                            // but not written or listed.
                            if (valorpago > 0) {


                                // Codes accumulate with a trailing comma, for example "12,15,",
                                // and the comma is trimmed after the loop.
                                codigoselecionado = codigoselecionado + dgvCliente.Rows[cb.RowIndex].Cells[2].Value.ToString() + ",";
                                // This installment's share of the discount, as recorded below.
                                float descontoparcela = float.Parse(dgvCliente.Rows[cb.RowIndex].Cells[6].Value.ToString()) * desconto / valororiginal;
                                //criar laço para ver se o campo valorpago for maior que valorpago + desconto, ai atualiza com o desconto senão diminui e baixa o restante
                                double valortabela3 = Math.Round(valorpago + descontoparcela, 2);
                                // Example: installment 100, discount 10 on an original total of
                                // 200. The share is 5, so with 60 left to pay `valortabela3` is
                                // 65.
                                double valorparcelaembaixa = double.Parse(dgvCliente.Rows[cb.RowIndex].Cells[6].Value.ToString());
                                //Aqui vamos verificar se é o último elemento e se a condição para que o valor é igual ao recebido no cliente
                                if (float.Parse(dgvCliente.Rows[cb.RowIndex].Cells[6].Value.ToString()) <= baixa.TotalBaixaDIN && valorparcelaembaixa > valortabela3) {
                                    //Aqui como no ultimo elemento não foi possível baixar todo o valor, todo o restante que o juros aplicou, concatena sendo o juros, o desconto e o crédito em ticket já aplicado, que será baixado
                                    int codigo3tit = Int32.Parse(dgvCliente.Rows[cb.RowIndex].Cells[2].Value.ToString());
                                    // Column 4 becomes the remainder title's movement date and
                                    // column 5 its due date.
                                    string datavenctit = dgvCliente.Rows[cb.RowIndex].Cells[4].Value.ToString();
                                    data = DateTime.Parse(dgvCliente.Rows[cb.RowIndex].Cells[4].Value.ToString());
                                    datavenctit = data.ToString("yyyy-MM-dd");
                                    string datavencantriger = dgvCliente.Rows[cb.RowIndex].Cells[5].Value.ToString();
                                    data = DateTime.Parse(dgvCliente.Rows[cb.RowIndex].Cells[5].Value.ToString());
                                    datavencantriger = data.ToString("yyyy-MM-dd");
                                    // Uses plain `ToString()` rather than N2, so the text is not
                                    // rounded to two decimals before the separators are rewritten.
                                    valortabela = valorpago.ToString();
                                    valortabela = valortabela.Replace(".", "");
                                    valortabela = valortabela.Replace(',', '.');
                                    // Example: 100 - 60 - 5 leaves a remainder title of 35.
                                    float restante = float.Parse(dgvCliente.Rows[cb.RowIndex].Cells[6].Value.ToString()) - valorpago - descontoparcela;
                                    String restante2 = restante.ToString();
                                    restante2 = restante2.Replace(".", "");
                                    restante2 = restante2.Replace(',', '.');
                                    float valortabela2 = float.Parse(restante2);
                                    conn.conectar();
                                    // The original title is rewritten so that its value equals
                                    // what was paid, which closes it for the amount received.
                                    comando.CommandText = "update ContaReceber set Valor = '" + valortabela + "', DataPagamento = '" + datastring + "', ValorPago = '" + valortabela + "', TipoPagamento = 'CRD', DataVencimentoAnterior = '" + datavencantriger + "', DataHoraUltimaGravacao = getdate(), UsuarioUltimaGravacao = @usuario where codigo =   " + codigo3 + "";
                                    comando.Parameters.Clear();
                                    comando.Parameters.AddWithValue("@usuario", parametros.usuario);
                                    comando.ExecuteNonQuery();
                                    comando.Parameters.Clear();
                                    conn.desconectar();

                                    //criando titulo do saldo
                                    conn.conectar();
                                    // The remainder title inherits the account type of the title
                                    // it splits from.
                                    comando.CommandText = "select CodTipoConta, NomeTipoConta from ContaReceber where Codigo = '" + codigo3tit + "'";
                                    SqlDataReader eachRowInDbCaixa2 = comando.ExecuteReader();
                                    eachRowInDbCaixa2.Read();
                                    int codTipoConta = int.Parse(eachRowInDbCaixa2["CodTipoConta"].ToString());
                                    string nomeTipoConta = eachRowInDbCaixa2["NomeTipoConta"].ToString();
                                    conn.desconectar();
                                    conn.desconectar();
                                    conn.conectar();
                                    // The new title copies the parcel number, the parcel count and
                                    // the sale code from grid columns 8, 9 and 3. Its note
                                    // references the original code.
                                    comando.CommandText = "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, Observacao, TipoPagamento, CodEmp, DataHoraUltimaGravacao, UsuarioUltimaGravacao, CodVendaC) VALUES ('" +codTipoConta+"', @nomeTipoConta,'" + datavenctit + "', '" + datavencantriger + "', @codCliente, @nomeCliente, '" + restante2 + "', @parcela, @totalParcela, 'RESTANTE DO TÍTULO " + codigo3tit + "','CRD' , '" + this.codigoempresa + "', getdate(), @usuario, @codVendaC)";
                                    comando.Parameters.Clear();
                                    comando.Parameters.AddWithValue("@parcela", dgvCliente.Rows[cb.RowIndex].Cells[8].Value.ToString());
                                    comando.Parameters.AddWithValue("@totalParcela", dgvCliente.Rows[cb.RowIndex].Cells[9].Value.ToString());
                                    comando.Parameters.AddWithValue("@usuario", parametros.usuario);
                                    comando.Parameters.AddWithValue("@codVendaC", dgvCliente.Rows[cb.RowIndex].Cells[3].Value.ToString());
                                    comando.Parameters.AddWithValue("@nomeTipoConta", nomeTipoConta);
                                    comando.Parameters.AddWithValue("@codCliente", this.txbCodCliente.Text);
                                    comando.Parameters.AddWithValue("@nomeCliente", this.txbNomeCliente.Text);
                                    comando.ExecuteNonQuery();
                                    comando.Parameters.Clear();
                                    conn.desconectar();
                                    // Leaves the loop after the split. Later rows are not visited,
                                    // so their tick boxes are not flipped and the progress counter
                                    // stops here.
                                    break;
                                }
                                // Carries the rest of the payment to the next ticked row by
                                // subtracting this installment's value less its discount share. Once it
                                // reaches zero or below, the check above skips the remaining rows,
                                // and they are also left out of codigoselecionado.
                                valorpago = (float)Math.Round(valorpago - (float.Parse(dgvCliente.Rows[cb.RowIndex].Cells[6].Value.ToString()) - descontoparcela), 2);
                                string caracteres4tabela = "";

                                // The amount recorded as paid is the installment minus its
                                // discount share or plus its proportional surcharge. The discount
                                // case wins if both are set, and with neither the raw cell text is
                                // used.
                                if (baixa.Desconto > 0) {
                                    float valorpordesconto = float.Parse(dgvCliente.Rows[cb.RowIndex].Cells[6].Value.ToString()) * desconto / valororiginal;
                                    //aqui ele realiza a baixa do valor total que foi lançado, incluindo um desconto qualquer, então pegamos o valor original, multiplicamos pelo desconto e dividimos pelo valor total
                                    caracteres4tabela = (float.Parse(dgvCliente.Rows[cb.RowIndex].Cells[6].Value.ToString()) - valorpordesconto).ToString("N2");
                                    caracteres4tabela = caracteres4tabela.Replace(".", "");
                                    caracteres4tabela = caracteres4tabela.Replace(',', '.');

                                } else if (baixa.Acrescimo > 0) {
                                    // Example: installment 100, surcharge 4 on an original total
                                    // of 200, so 2 is added and "102.00" is recorded.
                                    float valorporacrescimo = float.Parse(dgvCliente.Rows[cb.RowIndex].Cells[6].Value.ToString()) * acrescimo / valororiginal;
                                    //aqui ele realiza a baixa do valor total que foi lançado, incluindo um Acrescimo qualquer, então pegamos o valor original, multiplicamos pelo acrescimo e dividimos pelo valor total
                                    caracteres4tabela = (float.Parse(dgvCliente.Rows[cb.RowIndex].Cells[6].Value.ToString()) + valorporacrescimo).ToString("N2");
                                    caracteres4tabela = caracteres4tabela.Replace(".", "");
                                    caracteres4tabela = caracteres4tabela.Replace(',', '.');

                                } else {
                                    // Here the cell text is only re-punctuated, not rounded
                                    // through N2.
                                    caracteres4tabela = dgvCliente.Rows[cb.RowIndex].Cells[6].Value.ToString();
                                    caracteres4tabela = caracteres4tabela.Replace(".", "");
                                    caracteres4tabela = caracteres4tabela.Replace(',', '.');
                                }

                                conn.desconectar();
                                conn.conectar();
                                // This marks the full settlement. The row keeps its value, and the
                                // payment type is set to 'CRD' just as in the partial case.
                                comando.CommandText = "update ContaReceber set DataPagamento = '" + datastring + "', ValorPago = @valorPago, TipoPagamento = 'CRD', DataHoraUltimaGravacao = getdate(), UsuarioUltimaGravacao = @usuario, DataVencimentoAnterior = '" + datapagamento + "' where codigo =   " + codigo3 + "";
                                comando.Parameters.Clear();
                                comando.Parameters.AddWithValue("@valorPago", caracteres4tabela);
                                comando.Parameters.AddWithValue("@usuario", parametros.usuario);
                                comando.ExecuteNonQuery();
                                comando.Parameters.Clear();
                                conn.desconectar();
                            }
                        }
                        // The counter advances for every visited row, processed or not, because it
                        // only feeds the progress bar.
                        contadorfalse++;
                    }


                    //se assim estiver habilitado as configurações de permitir acréscimo e restante reste depois do pagt é gerado um novo título com esse valor resste
                    if (pdPermiteBaixaParcialAcrescimo == "S") {
                        
                        // A new title is raised only when the setting allows it, the dialog
                        // reports change, the user chose to keep the change as a remainder, and
                        // there is a surcharge.
                        if (baixa.Troco > 0) {
                            if (baixa.TrocoRestante == "Restante") {
                                if (baixa.Acrescimo > 0) {
                                    float teste = baixa.Troco;
                                    float testedois = baixa.Acrescimo;
                                    // The title amount is the smaller of change and surcharge:
                                    // change 8 with surcharge 5 gives 5, and change 3 with
                                    // surcharge 5 gives 3.
                                    if (teste > testedois)
                                    {
                                        testedois = baixa.Acrescimo;
                                    } else
                                    {
                                        testedois = baixa.Troco;
                                    }
                                    string caracteres5 = testedois.ToString("N2");
                                    caracteres5 = caracteres5.Replace(".", "");
                                    caracteres5 = caracteres5.Replace(',', '.');
                                    // Both the movement and the due date are today's date in
                                    // yyyy-MM-dd.
                                    data = DateTime.Now;
                                    data = DateTime.Parse(data.ToString());
                                    string datamovi = data.ToString("yyyy-MM-dd");
                                    data = DateTime.Now;
                                    data = DateTime.Parse(data.ToString());
                                    string datamovi4 = data.ToString("yyyy-MM-dd");
                                    conn.desconectar();
                                    conn.conectar();
                                    // The surcharge title is fixed as type 1 'VENDA', as parcel 1
                                    // of 1.
                                    comando.CommandText = "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, Observacao, TipoPagamento, CodEmp, DataHoraUltimaGravacao, UsuarioUltimaGravacao) VALUES (1,'VENDA','" + datamovi + "', '" + datamovi4 + "', @codCliente, @nomeCliente, '" + caracteres5 + "', '1', '1', 'VALOR REFERÊNTE A BAIXA COM ACRÉSCIMO','CRD' , '" + this.codigoempresa + "', getdate(), @usuario)";
                                    comando.Parameters.Clear();
                                    comando.Parameters.AddWithValue("@usuario", parametros.usuario);
                                    comando.Parameters.AddWithValue("@codCliente", this.txbCodCliente.Text);
                                    comando.Parameters.AddWithValue("@nomeCliente", this.txbNomeCliente.Text);
                                    comando.ExecuteNonQuery();
                                    comando.Parameters.Clear();
                                    conn.desconectar();
                                }
                            }                            
                        }
                    }
                                  //aqui recupero o codigo do caixac em aberto para gerar dados no caixad
                    conn.desconectar();
                    // Finds the open cash session for this terminal and company; if several match,
                    // the last code read is kept.
                    string sql3 = "SELECT Codigo from CaixaC where Terminal = @terminal and Status = 'A' and CodEmp = '"+codigoempresa.ToString() + "'";
                    SqlCommand cmd4 = new SqlCommand(sql3, conn.conectar());
                    cmd4.Parameters.AddWithValue("@terminal", txbTerminal.Text);
                    conn.conectar();
                    SqlDataReader eachRowInDb4 = cmd4.ExecuteReader();
                    // When no session is found, `CodigoCaixa` keeps whatever value it held before,
                    // and the inserts below send an empty string if it is null.
                    if (eachRowInDb4.HasRows) {
                        while (eachRowInDb4.Read()) {
                            CodigoCaixa = Convert.ToString(eachRowInDb4["Codigo"]);
                        }
                        conn.desconectar();
                    }

                    // The recorded amount is the original paid value when it does not exceed the
                    // dialog total, otherwise the total's N2 text.
                    if (valorpagoenviado <= baixa.TotalBaixaDIN) {
                        string caracteres44 =valorpagoenviado.ToString();
                        caracteres44 = caracteres44.Replace(".", "");
                        caracteres44 = caracteres44.Replace(',', '.');
                        caracteres = caracteres44;
                    } else {
                        caracteres = caracteres;
                    }
                    // Surcharge and discount use plain `ToString()` before the separators are
                    // rewritten, unlike the N2 amounts.
                    caracteres2 = acrescimo.ToString();
                    caracteres2 = caracteres2.Replace(".", "");
                    caracteres2 = caracteres2.Replace(',', '.');
                    caracteres3 = desconto.ToString();
                    caracteres3 = caracteres3.Replace(".", "");
                    caracteres3 = caracteres3.Replace(',', '.');
                    // Drops the trailing comma, turning "12,15," into "12,15"; this relies on at
                    // least one code having been appended.
                    codigoselecionado = codigoselecionado.Remove(codigoselecionado.Length - 1);
                    conn.desconectar();
                    conn.conectar();
                    // Records the receipt in the cash drawer under the ticket column, linked to
                    // the settled codes.
                    comando.CommandText = "INSERT INTO CAIXAD(CodCaixaC, Tipo, TKT, Terminal, CodCli, NomeCli, CodReceber, DataHora, Historico) VALUES (@codCaixaC, 'RECEBIMENTO','" + caracteres + "', @terminal, @codCliente, @nomeCliente,  @codReceber, getdate(), @historico)";
                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@codCaixaC", CodigoCaixa ?? "");
                    comando.Parameters.AddWithValue("@codReceber", codigoselecionado);
                    comando.Parameters.AddWithValue("@terminal", this.txbTerminal.Text);
                    comando.Parameters.AddWithValue("@codCliente", this.txbCodCliente.Text);
                    comando.Parameters.AddWithValue("@nomeCliente", this.txbNomeCliente.Text);
                    comando.Parameters.AddWithValue("@historico", "RECEB. " + this.txbCodCliente.Text + "-" + this.txbNomeCliente.Text);
                    comando.ExecuteNonQuery();
                    comando.Parameters.Clear();
                    conn.desconectar();

                    //criando a BAIXA

                    conn.conectar();
                    // The appended SELECT returns the new settlement's identity, which is kept in
                    // `codigobaixareceber` for the receipt.
                    comando.CommandText = "insert into BaixaReceber(DataHoraBaixa, CodCaixaC, ValorBaixa, FormaPagamento, Acrescimo, Desconto, CodCliente, NomeCliente, Estornado, Titulos, UsuarioBaixa, CodEmp, DataBaixa) values (getdate(), @codCaixaC, '" + caracteres + "', 'TKT', '" + caracteres2 + "', '" + caracteres3 + "', @codCliente, @nomeCliente, 'N', @titulos, @usuarioBaixa, '" + this.codigoempresa + "', getdate()); SELECT CAST(SCOPE_IDENTITY() AS int)";
                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@codCaixaC", CodigoCaixa ?? "");
                    comando.Parameters.AddWithValue("@titulos", codigoselecionado);
                    comando.Parameters.AddWithValue("@usuarioBaixa", baixa.usuarioBaixa);
                    comando.Parameters.AddWithValue("@codCliente", this.txbCodCliente.Text);
                    comando.Parameters.AddWithValue("@nomeCliente", this.txbNomeCliente.Text);
                    //destinar codigo de baixareceber
                    codigobaixareceber = Convert.ToInt32(comando.ExecuteScalar());
                    comando.Parameters.Clear();
                    conn.desconectar();


                    // A missing ticket code only triggers a warning. The ticket debit below is
                    // still attempted with an empty code.
                    if (codigoticket == "") {
                        MessageBox.Show("Não foi encontrado o ticket para lançamento, verifique com o suporte!");
                    }

                    //atualizando ticket
                    conn.desconectar();
                    conn.conectar();
                    // Type 'S' is written to the ticket ledger with the same amount text as the
                    // cash and settlement records.
                    comando.CommandText = "INSERT INTO TicketD(CodTicketC, Tipo, Valor, DataHora, Usuario, CodEmp, CodVendaC, Data, Observacao) VALUES (@codTicketC, 'S', '" + caracteres + "', getdate(), @usuarioBaixa, '" + this.codigoempresa + "',  0, getDate(), @observacao)";
                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@codTicketC", codigoticket);
                    comando.Parameters.AddWithValue("@usuarioBaixa", baixa.usuarioBaixa);
                    comando.Parameters.AddWithValue("@observacao", "BAIXA RECEBER CLIENTE: " + this.txbCodCliente.Text);
                    comando.ExecuteNonQuery();
                    comando.Parameters.Clear();
                    conn.desconectar();

                    // Marks the shared parameters with the ticket payment method after all writes
                    // are done.
                    parametros.formapagamentopdv2 = "TKT";

                    // The receipt relies on codigobaixareceber, which the settlement insert
                    // returned. It runs before buscaReceber reloads the grid
                    // and limpatela clears the screen.
                    impressaobaixa(ctdornaoselecionado, codigobaixareceber);

                    // Reloads the grid from the database so the settled titles reflect their new
                    // state.
                    buscaReceber();

                    // When the title option is checked, the grid is emptied and the totals
                    // recalculated instead of showing the reload.
                    if (chkTitulo.Checked) {
                        this.dgvCliente.Rows.Clear();
                        this.atualizaTotais();
                    }

                    // Resets the sale total before the screen is cleared and the closing message
                    // is shown.
                    valortotalvenda = 0;
                    limpatela();
                    mensagemfinal();
                }
            }
        }

        /// <summary>
        /// Designer disposal: the component container is released only on explicit disposal, then
        /// the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
