using Principal.Classes;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using ZXing;
using ZXing.QrCode;

namespace Principal
{
    public partial class BaixaReceber : Form
    {
        /// <summary>
        /// Converts any value to its string form with Convert.ToString, so every parameter built
        /// through it is added to the command as a string.
        /// </summary>
        private static string valorParametro(object valor)
        {
            return Convert.ToString(valor);
        }

        /// <summary>
        /// Settles the checked titles with a cash check ("CHV"). Nothing is written unless the grid
        /// filter is on open titles, valorselecionado is above zero, no checked title is a credit,
        /// and the dialog returns a TotalBaixaDIN above zero.
        /// </summary>
        private void chequeAVistaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With either radioPagos or radioTodos on, the handler shows a message and returns
            // before opening the dialog or touching the database.
            if (radioPagos.Checked == true || radioTodos.Checked == true)
            {
                MessageBox.Show("Verifique se os títulos estão baixados!");
                return;
            }

            // valorselecionado at zero or below ends the click here, so the dialog never opens
            // with nothing selected.
            if (valorselecionado <= 0)
            {
                MessageBox.Show("Selecione um título para efetuar a baixa!");
                return;
            }

            // Scans only checked rows. A value below zero in column 6 marks a credit title, and
            // one is enough to stop the whole settlement, since the message allows such titles
            // only to be deducted.
            bool bloqueiaTitulosCredito = false;

            foreach (DataGridViewRow row in dgvCliente.Rows)
            {
                bool isChecked = Convert.ToBoolean(row.Cells[0].Value);

                if (isChecked)
                {
                    // A null cell gives a null string, and TryParse then returns false, so rows
                    // with empty or unreadable values are passed over by this check rather than
                    // blocking it.
                    if (decimal.TryParse(row.Cells[6].Value?.ToString(), out decimal valor))
                    {
                        if (valor < 0)
                        {
                            bloqueiaTitulosCredito = true;
                            break;
                        }
                    }
                }
            }

            if (bloqueiaTitulosCredito)
            {
                MessageBox.Show("Não é possível baixar título de crédito, somente abater.");
                return;
            }

            // The dialog gets the company, the selected totals with and without interest, the mode
            // "CHV", the customer, the interest and the terminal; ShowDialog blocks, so baixa is
            // only read after the user closes it.
            Aplicacoes.FormaPagamentoBaixaReceber frmBaixa =
                new Aplicacoes.FormaPagamentoBaixaReceber(codigoempresa, valorselecionado, valorselecionadocomjuros, "CHV", txbCodCliente.Text, valorjuros, txbTerminal.Text);

            frmBaixa.ShowDialog();

            baixa = frmBaixa.baixa;

            // Everything that follows runs only when the dialog reported a settlement total above
            // zero; otherwise the click ends with no database change.
            if (baixa.TotalBaixaDIN > 0)
            {
                string dataHora = txbDataAtual.Text;

                // The date typed on screen is parsed in the current culture and reformatted to
                // yyyy-MM-dd; it becomes the DataPagamento of every title settled in this click.
                DateTime data = DateTime.Parse(txbDataAtual.Text);
                dataHora = data.ToString("yyyy-MM-dd");

                // N2 gives two decimals with the current culture's separators; dropping '.' and
                // turning ',' into '.' yields a plain decimal string, so in a culture that groups
                // with '.' and uses ',' for decimals, 1.234,50 becomes 1234.50. The same
                // conversion is applied to every amount sent to SQL below.
                string baixaDin = baixa.TotalBaixaDIN.ToString("N2");

                baixaDin = baixaDin.Replace(".", "");
                baixaDin = baixaDin.Replace(',', '.');

                valorliquido = baixa.ValorLiquido;

                // baixaDinheiro keeps the paid amount for the final records, while restante starts
                // equal to it and is consumed title by title in the loop.
                float baixaDinheiro = baixa.ValorPagoDIN;
                float restante = baixa.ValorPagoDIN;

                // A paid amount of zero or less is rejected here, before any row is read or
                // changed.
                if (baixaDinheiro <= 0)
                {
                    MessageBox.Show("Valor pago não pode ser zero!!!");
                    return;
                }

                progressBar1.Minimum = 0;
                // Maximum is the last row index because l starts at zero and is assigned to Value
                // before being incremented, so the bar ends full on the last row.
                progressBar1.Maximum = dgvCliente.Rows.Count - 1;

                float valororiginal = baixa.ValorOriginal;
                float desconto = baixa.Desconto;
                float acrescimo = baixa.Acrescimo;

                // l advances on every row for the progress bar; v counts the rows that were
                // checked when the loop reached them and is handed to the receipt printing at the
                // end.
                int l = 0;
                int v = 0;

                foreach (DataGridViewRow row in dgvCliente.Rows)
                {
                    progressBar1.Value = l;

                    // The checkbox is inverted in place: a checked row becomes false and is
                    // processed below, while an unchecked or empty row becomes true and is
                    // skipped. The cast requires column 0 to hold a DataGridViewCheckBoxCell.
                    DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)row.Cells[0];
                    chk.Value = !(chk.Value != null && (bool)chk.Value);

                    object checkboxValue = chk.Value;

                    if (checkboxValue is bool && (bool)checkboxValue == false)
                    {
                        v++;

                        // Column 2 holds the title code that keys every update below, column 6 its
                        // value and column 5 its due date.
                        int codigoconta = int.Parse(dgvCliente.Rows[chk.RowIndex].Cells[2].Value.ToString());
                        string valor = dgvCliente.Rows[chk.RowIndex].Cells[6].Value.ToString();

                        valor = valor.Replace(".", "");
                        valor = valor.Replace(',', '.');

                        string data1 = dgvCliente.Rows[chk.RowIndex].Cells[5].Value.ToString();
                        // data1 is the due date reformatted to yyyy-MM-dd and is stored as
                        // DataVencimentoAnterior on the settled title.
                        data = DateTime.Parse(dgvCliente.Rows[chk.RowIndex].Cells[5].Value.ToString());

                        data1 = data.ToString("yyyy-MM-dd");

                        // A title is taken while paid money remains. Once restante has gone to
                        // zero or below, it is taken only if the discount still covers it.
                        if (restante > 0 || (baixa.Desconto > 0 && restante + baixa.Desconto >= float.Parse(dgvCliente.Rows[chk.RowIndex].Cells[6].Value.ToString())))
                        {
                            // The code is appended with a trailing comma; the resulting list
                            // becomes the CodReceber of the cash movement and the Titulos of the
                            // settlement row, and the last comma is cut after the loop. A title
                            // that gets split below is in the list too, since it is appended
                            // before the split test.
                            codigoselecionado = codigoselecionado + dgvCliente.Rows[chk.RowIndex].Cells[2].Value.ToString() + ",";

                            // calculo is what can still be applied to this title: the remaining
                            // money plus the whole discount, rounded to cents. The discount is
                            // first passed through N2 and parsed back in the current culture, so
                            // only its two-decimal value counts.
                            double calculo = Math.Round(restante + double.Parse(baixa.Desconto.ToString("N2")), 2);
                            double verifica = double.Parse(dgvCliente.Rows[chk.RowIndex].Cells[6].Value.ToString());

                            // The split path needs the title to fit within the settlement total
                            // and to exceed calculo. Example with restante 50, discount 0, total
                            // 200 and a title of 80: 80 <= 200 and 80 > 50, so the title is closed
                            // at 50 and a new open title of 30 is created.
                            if (float.Parse(dgvCliente.Rows[chk.RowIndex].Cells[6].Value.ToString()) <= baixa.TotalBaixaDIN)
                            {
                                if (verifica > calculo)
                                {
                                    // codTipoConta is read from column 2, the same title code as
                                    // codigoconta, so the select further down reads the type of
                                    // the very title being split. dtmovimento and dtvencto come
                                    // from columns 4 and 5 and are copied onto the new remaining
                                    // title.
                                    int codTipoConta = int.Parse(dgvCliente.Rows[chk.RowIndex].Cells[2].Value.ToString());
                                    string dtmovimento = dgvCliente.Rows[chk.RowIndex].Cells[4].Value.ToString();
                                    data = DateTime.Parse(dgvCliente.Rows[chk.RowIndex].Cells[4].Value.ToString());

                                    dtmovimento = data.ToString("yyyy-MM-dd");

                                    string dtvencto = dgvCliente.Rows[chk.RowIndex].Cells[5].Value.ToString();

                                    data = DateTime.Parse(dgvCliente.Rows[chk.RowIndex].Cells[5].Value.ToString());
                                    dtvencto = data.ToString("yyyy-MM-dd");

                                    // pagar is the remaining money as text, built from
                                    // float.ToString in the current culture with '.' removed and
                                    // ',' turned into '.', so 50,5 becomes 50.5.
                                    string pagar = restante.ToString();

                                    pagar = pagar.Replace(".", "");
                                    pagar = pagar.Replace(',', '.');

                                    // The open part is the title value less the money left and
                                    // less the whole discount; for the example above, 80 - 50 - 0
                                    // = 30. The text form dif is what the new title stores.
                                    float difDinheiro = float.Parse(dgvCliente.Rows[chk.RowIndex].Cells[6].Value.ToString()) - restante - baixa.Desconto;

                                    string dif = difDinheiro.ToString();

                                    dif = dif.Replace(".", "");
                                    dif = dif.Replace(',', '.');

                                    float diferenca = float.Parse(dif);

                                    conn.conectar();
                                    // The split title is rewritten to the paid part: Valor and
                                    // ValorPago both become pagar, so the original title is closed
                                    // for exactly what was paid.
                                    comando.CommandText =
                                        "update ContaReceber set Valor = @pagar, DataPagamento = @datapagamento, ValorPago = @pagar, TipoPagamento = 'CRD', " +
                                        "DataVencimentoAnterior = @vencimentoanterior, DataHoraUltimaGravacao = getdate(), UsuarioUltimaGravacao = @usuario " +
                                        "where codigo = @codigo";
                                    comando.Parameters.Clear();
                                    comando.Parameters.AddWithValue("@pagar", pagar);
                                    comando.Parameters.AddWithValue("@datapagamento", dataHora);
                                    comando.Parameters.AddWithValue("@vencimentoanterior", data1);
                                    comando.Parameters.AddWithValue("@usuario", valorParametro(parametros.usuario));
                                    comando.Parameters.AddWithValue("@codigo", codigoconta);
                                    comando.ExecuteNonQuery();
                                    conn.desconectar();

                                    conn.conectar();
                                    // Run after the update with the same code, so the remaining
                                    // title keeps the type code and type name of the original.
                                    comando.CommandText = "select CodTipoConta, NomeTipoConta from ContaReceber where Codigo = @codigo";
                                    comando.Parameters.Clear();
                                    comando.Parameters.AddWithValue("@codigo", valorParametro(codTipoConta));
                                    SqlDataReader sql1 = comando.ExecuteReader();
                                    sql1.Read();

                                    int tipocodconta = int.Parse(sql1["CodTipoConta"].ToString());
                                    string tiponometabela = sql1["NomeTipoConta"].ToString();

                                    conn.desconectar();
                                    conn.desconectar();

                                    conn.conectar();
                                    // The new open title carries the split part, the parcel
                                    // numbers from columns 8 and 9 and the sale code from column
                                    // 3; the original code is written into Observacao as text
                                    // after "RESTANTE DO TÍTULO".
                                    comando.CommandText =
                                        "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, Observacao, TipoPagamento, CodEmp, DataHoraUltimaGravacao, UsuarioUltimaGravacao, CodVendaC) VALUES (@codtipoconta, @nometipoconta, @datamovimento" +
                                        ", @datavencimento, @codcliente, @nomecliente, @valor" +
                                        ", @parcela, @totalparcela, 'RESTANTE DO TÍTULO " + codTipoConta +

                                        "','CRD' , @codemp, getdate(), @usuario, @codvenda)";
                                    comando.Parameters.Clear();
                                    comando.Parameters.AddWithValue("@codtipoconta", valorParametro(tipocodconta));
                                    comando.Parameters.AddWithValue("@datamovimento", dtmovimento);
                                    comando.Parameters.AddWithValue("@datavencimento", dtvencto);
                                    comando.Parameters.AddWithValue("@valor", dif);
                                    comando.Parameters.AddWithValue("@codemp", valorParametro(codigoempresa));
                                    comando.Parameters.AddWithValue("@nometipoconta", tiponometabela);
                                    comando.Parameters.AddWithValue("@codcliente", txbCodCliente.Text);
                                    comando.Parameters.AddWithValue("@nomecliente", txbNomeCliente.Text);
                                    comando.Parameters.AddWithValue("@parcela", dgvCliente.Rows[chk.RowIndex].Cells[8].Value.ToString());
                                    comando.Parameters.AddWithValue("@totalparcela", dgvCliente.Rows[chk.RowIndex].Cells[9].Value.ToString());
                                    comando.Parameters.AddWithValue("@usuario", valorParametro(parametros.usuario));
                                    comando.Parameters.AddWithValue("@codvenda", dgvCliente.Rows[chk.RowIndex].Cells[3].Value.ToString());
                                    comando.ExecuteNonQuery();
                                    conn.desconectar();

                                    // Leaving the loop here means no later row is examined, the
                                    // split title skips the ValorPago update below, and restante
                                    // is not reduced again.
                                    break;
                                }
                            }

                            // The full title value is subtracted, rounded to cents so paying the
                            // exact sum leaves zero. restante can go negative, and that stops later
                            // titles unless the discount covers them.
                            restante = (float)Math.Round(restante - float.Parse(dgvCliente.Rows[chk.RowIndex].Cells[6].Value.ToString()), 2);

                            // ValorPago of a fully covered title takes its share of the discount
                            // or surcharge in proportion to its value against ValorOriginal.
                            // Example: a title of 100 in an original 400 with a discount of 20
                            // gets 100 * 20 / 400 = 5 off and is stored as 95.00; a surcharge of
                            // 20 instead would store 105.00. Discount is tested first, so a
                            // surcharge is ignored whenever a discount exists.
                            string valorfinalduplicata = "";

                            if (baixa.Desconto > 0)
                            {
                                float calculodesconto = (float.Parse(dgvCliente.Rows[chk.RowIndex].Cells[6].Value.ToString()) * desconto) / valororiginal;
                                valorfinalduplicata = (float.Parse(dgvCliente.Rows[chk.RowIndex].Cells[6].Value.ToString()) - calculodesconto).ToString("N2");

                                valorfinalduplicata = valorfinalduplicata.Replace(".", "");
                                valorfinalduplicata = valorfinalduplicata.Replace(',', '.');
                            }
                            else if (baixa.Acrescimo > 0)
                            {
                                float calculoacrescimo = (float.Parse(dgvCliente.Rows[chk.RowIndex].Cells[6].Value.ToString()) * acrescimo) / valororiginal;
                                valorfinalduplicata = (float.Parse(dgvCliente.Rows[chk.RowIndex].Cells[6].Value.ToString()) + calculoacrescimo).ToString("N2");

                                valorfinalduplicata = valorfinalduplicata.Replace(".", "");
                                valorfinalduplicata = valorfinalduplicata.Replace(',', '.');
                            }
                            else
                            {
                                // With neither adjustment the cell text is stored as shown, only
                                // converted to the '.' decimal form.
                                valorfinalduplicata = dgvCliente.Rows[chk.RowIndex].Cells[6].Value.ToString();
                                valorfinalduplicata = valorfinalduplicata.Replace(".", "");
                                valorfinalduplicata = valorfinalduplicata.Replace(',', '.');
                            }

                            conn.desconectar();

                            // A fully covered title keeps its Valor; only the payment date,
                            // ValorPago, the payment type and the previous due date are written.
                            conn.conectar();
                            comando.CommandText =
                                "update ContaReceber set DataPagamento = @datapagamento, ValorPago = @valorpago, TipoPagamento = 'CRD', DataHoraUltimaGravacao = getdate(), UsuarioUltimaGravacao = @usuario, DataVencimentoAnterior = @vencimentoanterior where codigo = @codigo";
                            comando.Parameters.Clear();
                            comando.Parameters.AddWithValue("@datapagamento", dataHora);
                            comando.Parameters.AddWithValue("@valorpago", valorfinalduplicata);
                            comando.Parameters.AddWithValue("@usuario", valorParametro(parametros.usuario));
                            comando.Parameters.AddWithValue("@vencimentoanterior", data1);
                            comando.Parameters.AddWithValue("@codigo", codigoconta);
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        }
                    }

                    l++;
                }
                // When this flag is "S" and the dialog reports change kept as "Restante" together
                // with a surcharge, a new open title is created for the smaller of change and
                // surcharge. Example: change 12 and surcharge 5 give a title of 5.00; change 3 and
                // surcharge 5 give 3.00.
                if (pdPermiteBaixaParcialAcrescimo == "S")
                {
                    if (baixa.Troco > 0f)
                    {
                        if (baixa.TrocoRestante == "Restante")
                        {
                            if (baixa.Acrescimo > 0f)
                            {

                                float compara1 = baixa.Troco;
                                float compara2 = baixa.Acrescimo;
                                float resultado;

                                if (compara1 > compara2)
                                    resultado = baixa.Acrescimo;
                                else
                                    resultado = baixa.Troco;



                                string gera = resultado.ToString("N2");

                                gera = gera.Replace(".", "");
                                gera = gera.Replace(',', '.');

                                // Movement and due date of that title are both today in
                                // yyyy-MM-dd; the trip through ToString and Parse leaves the date
                                // part unchanged.
                                data = DateTime.Now;
                                data = DateTime.Parse(data.ToString());
                                string dtmovimento = data.ToString("yyyy-MM-dd");

                                data = DateTime.Now;
                                data = DateTime.Parse(data.ToString());
                                string dtvencto = data.ToString("yyyy-MM-dd");

                                conn.desconectar();
                                conn.conectar();
                                // The surcharge title is always type 1 'VENDA', parcel 1 of 1,
                                // with no sale code.
                                comando.CommandText =
                                    "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, Observacao, TipoPagamento, CodEmp, DataHoraUltimaGravacao, UsuarioUltimaGravacao) VALUES (1,'VENDA', @datamovimento" +
                                    ", @datavencimento, @codcliente, @nomecliente, @valor, '1', '1', 'VALOR REFERÊNTE A BAIXA COM ACRÉSCIMO','CRD' , @codemp, getdate(), @usuario)";
                                comando.Parameters.Clear();
                                comando.Parameters.AddWithValue("@datamovimento", dtmovimento);
                                comando.Parameters.AddWithValue("@datavencimento", dtvencto);
                                comando.Parameters.AddWithValue("@valor", gera);
                                comando.Parameters.AddWithValue("@codemp", valorParametro(codigoempresa));
                                comando.Parameters.AddWithValue("@codcliente", txbCodCliente.Text);
                                comando.Parameters.AddWithValue("@nomecliente", txbNomeCliente.Text);
                                comando.Parameters.AddWithValue("@usuario", valorParametro(parametros.usuario));
                                comando.ExecuteNonQuery();
                                conn.desconectar();
                            }
                        }
                    }
                }
                conn.desconectar();

                // Looks up the open cash register (Status 'A') of this terminal and company. If
                // several match, the last one read wins; if none match, CodigoCaixa keeps whatever
                // it held before this click.
                string query1 = "SELECT Codigo from CaixaC where Terminal = @terminal and Status = 'A' and CodEmp = @codemp";
                SqlCommand cmd1 = new SqlCommand(query1, conn.conectar());
                cmd1.Parameters.AddWithValue("@terminal", txbTerminal.Text);
                cmd1.Parameters.AddWithValue("@codemp", valorParametro(codigoempresa));
                conn.conectar();

                SqlDataReader reader = cmd1.ExecuteReader();

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        CodigoCaixa = Convert.ToString(reader["Codigo"]);
                    }

                    conn.desconectar();
                }

                string chv01;
                // The amount recorded for the check, the cash movement and the settlement is the
                // smaller of paid and total: paid 150 against a total of 120 records 120.00 from
                // baixaDin, while paid 100 against the same total records 100.
                if (baixaDinheiro <= baixa.TotalBaixaDIN)
                {
                    string valorPago01 = baixaDinheiro.ToString();
                    valorPago01 = valorPago01.Replace(".", "");
                    valorPago01 = valorPago01.Replace(',', '.');
                    chv01 = valorPago01;
                }
                else
                {
                    chv01 = baixaDin;
                }

                // Surcharge and discount are stored on the settlement row in the same '.' decimal
                // form.
                string acrescimo1 = acrescimo.ToString();
                acrescimo1 = acrescimo1.Replace(".", "");
                acrescimo1 = acrescimo1.Replace(',', '.');

                string desconto1 = desconto.ToString();
                desconto1 = desconto1.Replace(".", "");
                desconto1 = desconto1.Replace(',', '.');

                // With pdBaixaChequeVistaAutomatico at "S" the check title is inserted already
                // paid, with DataPagamento and ValorPago set at insert time; otherwise it is
                // inserted open. Both forms carry the check's CPF/CNPJ, agency, account, number
                // and holder name from the dialog, with Troco 0.
                if (pdBaixaChequeVistaAutomatico == "S")
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText =
                       "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, Observacao, DataPagamento, ValorPago, TipoPagamento, CPFCNPJ, Agencia, Conta, NumeroCheque, NomeCheque, CodEmp, CodVendaC, DataHoraUltimaGravacao, UsuarioUltimaGravacao, Troco) VALUES ('1','VENDA', getdate(), getdate(), @codcliente, @nomecliente" +
                       ", @valor, '1', '1', 'BAIXA RECEBER', getdate(), @valor, 'CHV', @cpf, @agencia, @conta, @numerocheque, @nomecheque , @codemp , @codvenda" +
                       ", getdate(), @usuario, 0); SELECT CAST(SCOPE_IDENTITY() AS int)";
                }
                else
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText =
                       "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, Observacao, TipoPagamento, CPFCNPJ, Agencia, Conta, NumeroCheque, NomeCheque, CodEmp, CodVendaC, DataHoraUltimaGravacao, UsuarioUltimaGravacao, Troco) VALUES ('1','VENDA', getdate(), getdate(), @codcliente, @nomecliente" +
                       ", @valor, '1', '1', 'BAIXA RECEBER','CHV', @cpf, @agencia, @conta, @numerocheque, @nomecheque , @codemp , @codvenda" +
                       ", getdate(), @usuario, 0); SELECT CAST(SCOPE_IDENTITY() AS int)";
                }
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@codcliente", txbCodCliente.Text);
                comando.Parameters.AddWithValue("@nomecliente", txbNomeCliente.Text);
                comando.Parameters.AddWithValue("@cpf", valorParametro(baixa.CPFCHV));
                comando.Parameters.AddWithValue("@agencia", valorParametro(baixa.AgenciaCHV));
                comando.Parameters.AddWithValue("@conta", valorParametro(baixa.ContaCHV));
                comando.Parameters.AddWithValue("@numerocheque", valorParametro(baixa.NumeroChequeCHV));
                comando.Parameters.AddWithValue("@nomecheque", valorParametro(baixa.NomeCHV));
                comando.Parameters.AddWithValue("@valor", chv01);
                comando.Parameters.AddWithValue("@codemp", valorParametro(codigoempresa));
                comando.Parameters.AddWithValue("@codvenda", valorParametro(codigovenda));
                // The user recorded here is the one returned by the payment dialog, while the
                // title updates in the loop used parametros.usuario.
                comando.Parameters.AddWithValue("@usuario", valorParametro(baixa.usuarioBaixa));
                // The insert returns the title just created, so that the settlement row can point to it.
                int tituloCHVGerado = Convert.ToInt32(comando.ExecuteScalar());
                conn.desconectar();

                // Drops the trailing comma, so "12,15," becomes "12,15". At least one code must
                // have been appended by the loop; with an empty string, Length - 1 is -1 and
                // Remove throws.
                codigoselecionado = codigoselecionado.Remove(codigoselecionado.Length - 1);

                conn.desconectar();

                conn.conectar();
                // The cash movement puts the amount in the CHV column, points to the open register
                // found above and links the comma-separated list of settled codes.
                comando.CommandText = "INSERT INTO CAIXAD(CodCaixaC, Tipo, CHV, Terminal, CodCli, NomeCli, CodReceber, DataHora, Historico) VALUES (@codcaixa, 'RECEBIMENTO', @valor" +
                    ", @terminal, @codcliente, @nomecliente, @codreceber" +
                    ", getdate(), @historico)";
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@codcaixa", valorParametro(CodigoCaixa));
                comando.Parameters.AddWithValue("@valor", chv01);
                comando.Parameters.AddWithValue("@codreceber", valorParametro(codigoselecionado));
                comando.Parameters.AddWithValue("@terminal", txbTerminal.Text);
                comando.Parameters.AddWithValue("@codcliente", txbCodCliente.Text);
                comando.Parameters.AddWithValue("@nomecliente", txbNomeCliente.Text);
                comando.Parameters.AddWithValue("@historico", "RECEB. " + txbCodCliente.Text + "-" + txbNomeCliente.Text);
                comando.ExecuteNonQuery();
                conn.desconectar();

                conn.conectar();
                // The settlement row stores that list, the check title just created and Estornado
                // 'N'; its new identity becomes codigobaixareceber, which the receipt printing
                // receives together with v.
                comando.CommandText =
                    "insert into BaixaReceber(DataHoraBaixa, CodCaixaC, ValorBaixa, FormaPagamento, Acrescimo, Desconto, CodCliente, NomeCliente, " +
                    "Estornado, Titulos, UsuarioBaixa, CodEmp, DataBaixa, TituloCHVGerado) values (getdate(), @codcaixa, @valor" +
                    ", 'CHV', @acrescimo, @desconto" +

                    ", @codcliente, @nomecliente, 'N', @titulos, @usuario, @codemp, getdate(), @titulogerado); SELECT CAST(SCOPE_IDENTITY() AS int)";
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@codcaixa", valorParametro(CodigoCaixa));
                comando.Parameters.AddWithValue("@valor", chv01);
                comando.Parameters.AddWithValue("@acrescimo", acrescimo1);
                comando.Parameters.AddWithValue("@desconto", desconto1);
                comando.Parameters.AddWithValue("@titulos", valorParametro(codigoselecionado));
                comando.Parameters.AddWithValue("@codemp", valorParametro(codigoempresa));
                comando.Parameters.AddWithValue("@titulogerado", valorParametro(tituloCHVGerado));
                comando.Parameters.AddWithValue("@codcliente", txbCodCliente.Text);
                comando.Parameters.AddWithValue("@nomecliente", txbNomeCliente.Text);
                comando.Parameters.AddWithValue("@usuario", valorParametro(baixa.usuarioBaixa));
                codigobaixareceber = Convert.ToInt32(comando.ExecuteScalar());
                comando.Parameters.Clear();
                conn.desconectar();

                // The shared parametros object is given the payment form "CHV" before
                // impressaobaixa runs.
                parametros.formapagamentopdv2 = "CHV";

                impressaobaixa(v, codigobaixareceber);

                // The grid is reloaded after all writes; with chkTitulo on, it is then emptied and
                // the totals recalculated.
                buscaReceber();

                if (chkTitulo.Checked == true)
                {
                    dgvCliente.Rows.Clear();
                    atualizaTotais();
                }

                // The running sale total is zeroed and the screen reset before the closing
                // message.
                valortotalvenda = 0;

                limpatela();
                mensagemfinal();

                // The cash drawer opens only when both the drawer setting and the cash check
                // drawer setting are "S".
                if (utilizagaveta == "S" && gavetaCHV == "S")
                    acbr.abrirGavetaPDV(posPrinter);

            }
        }

        /// <summary>
        /// Settles the checked titles with a post-dated check ("CHP") along the same guards, title
        /// walk and records as the cash check handler. It differs in the check's due date taken
        /// from BomParaCHP, in always inserting the check title open, in the unrounded discount
        /// inside calculo and in the CHP columns used for the amount and the generated title.
        /// </summary>
        private void chequeAPrazoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same guard as the cash check: with the paid or all filter on, nothing is settled.
            if (radioPagos.Checked == true || radioTodos.Checked == true)
            {
                MessageBox.Show("Verifique se os títulos estão baixados!");
                return;
            }

            // No dialog is opened while valorselecionado is zero or below.
            if (valorselecionado <= 0)
            {
                MessageBox.Show("Selecione um título para efetuar a baixa!");
                return;
            }

            // A negative value in column 6 of any checked row blocks the post-dated check as well.
            bool bloqueiaTitulosCredito = false;

            foreach (DataGridViewRow row in dgvCliente.Rows)
            {
                bool isChecked = Convert.ToBoolean(row.Cells[0].Value);

                if (isChecked)
                {
                    // Null or unparsable values are passed over here, as in the cash check scan.
                    if (decimal.TryParse(row.Cells[6].Value?.ToString(), out decimal valor))
                    {
                        if (valor < 0)
                        {
                            bloqueiaTitulosCredito = true;
                            break;
                        }
                    }
                }
            }

            if (bloqueiaTitulosCredito)
            {
                MessageBox.Show("Não é possível baixar título de crédito, somente abater.");
                return;
            }

            // Opened in "CHP" mode; later steps read the CHP fields of baixa, such as CPFCHP,
            // AgenciaCHP and BomParaCHP.
            Aplicacoes.FormaPagamentoBaixaReceber frmBaixa =
                new Aplicacoes.FormaPagamentoBaixaReceber(codigoempresa, valorselecionado, valorselecionadocomjuros, "CHP", txbCodCliente.Text, valorjuros, txbTerminal.Text);

            frmBaixa.ShowDialog();

            baixa = frmBaixa.baixa;

            // As with the cash check, nothing below runs unless the dialog reports a total above
            // zero.
            if (baixa.TotalBaixaDIN > 0)
            {
                string dataHora = txbDataAtual.Text;

                DateTime data = DateTime.Parse(txbDataAtual.Text);
                dataHora = data.ToString("yyyy-MM-dd");

                // BomParaCHP is parsed as a date and reformatted to yyyy-MM-dd, becoming the
                // DataVencimento of the check title; a value that does not parse throws here
                // before any write.
                string aVista = baixa.BomParaCHP;
                data = DateTime.Parse(baixa.BomParaCHP);
                aVista = data.ToString("yyyy-MM-dd");

                // Same conversion to the '.' decimal form as in the cash check.
                string baixaDin = baixa.TotalBaixaDIN.ToString("N2");

                baixaDin = baixaDin.Replace(".", "");
                baixaDin = baixaDin.Replace(',', '.');

                valorliquido = baixa.ValorLiquido;

                // baixaDinheiro is kept for the final records and restante is consumed by the
                // loop.
                float baixaDinheiro = baixa.ValorPagoDIN;
                float restante = baixa.ValorPagoDIN;

                // Here the progress bar range is set before the zero check, so a rejected payment
                // changes only the bar.
                progressBar1.Minimum = 0;
                progressBar1.Maximum = dgvCliente.Rows.Count - 1;

                float valororiginal = baixa.ValorOriginal;
                float desconto = baixa.Desconto;
                float acrescimo = baixa.Acrescimo;

                // A paid amount of zero or less ends the click before any row is read.
                if (baixaDinheiro <= 0)
                {
                    MessageBox.Show("Valor pago não pode ser zero!!!");
                    return;
                }

                // l drives the progress bar over every row; v counts the rows that were checked
                // and goes to the receipt.
                int l = 0;
                int v = 0;

                foreach (DataGridViewRow row in dgvCliente.Rows)
                {
                    progressBar1.Value = l;

                    // Same inversion as in the cash check: checked rows turn false and are
                    // processed, others turn true and are skipped.
                    DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)row.Cells[0];
                    chk.Value = !(chk.Value != null && (bool)chk.Value);

                    object checkboxValue = chk.Value;

                    if (checkboxValue is bool && (bool)checkboxValue == false)
                    {
                        v++;

                        // Column 2 is the key for the updates, column 6 the value, column 5 the
                        // due date.
                        int codigoconta = int.Parse(dgvCliente.Rows[chk.RowIndex].Cells[2].Value.ToString());
                        string valor = dgvCliente.Rows[chk.RowIndex].Cells[6].Value.ToString();
                        valor = valor.Replace(".", "");
                        valor = valor.Replace(',', '.');
                        string data1 = dgvCliente.Rows[chk.RowIndex].Cells[5].Value.ToString();
                        data = DateTime.Parse(dgvCliente.Rows[chk.RowIndex].Cells[5].Value.ToString());
                        // The due date in yyyy-MM-dd is kept as DataVencimentoAnterior.
                        data1 = data.ToString("yyyy-MM-dd");

                        // A title is taken while money remains, or when the discount still covers it.
                        if (restante > 0 || (baixa.Desconto > 0 && restante + baixa.Desconto >= float.Parse(dgvCliente.Rows[chk.RowIndex].Cells[6].Value.ToString())))
                        {
                            // Appended before the split test, so a split title is listed in the
                            // settlement as well.
                            codigoselecionado = codigoselecionado + dgvCliente.Rows[chk.RowIndex].Cells[2].Value.ToString() + ",";

                            // Unlike the cash check, the discount is added as a float without
                            // first cutting it to cents; only the sum is rounded to two places.
                            double calculo = Math.Round(restante + baixa.Desconto, 2);
                            double verifica = double.Parse(dgvCliente.Rows[chk.RowIndex].Cells[6].Value.ToString());

                            // Example: restante 30, discount 10, total 150 and a title of 70 give
                            // calculo 40; 70 <= 150 and 70 > 40, so the title is closed at 30 and
                            // a new open title of 70 - 30 - 10 = 30 is created.
                            if (float.Parse(dgvCliente.Rows[chk.RowIndex].Cells[6].Value.ToString()) <= baixa.TotalBaixaDIN)
                            {
                                if (verifica > calculo)
                                {
                                    // codTipoConta is the same title code as codigoconta; movement
                                    // and due dates come from columns 4 and 5 for the new title.
                                    int codTipoConta = int.Parse(dgvCliente.Rows[chk.RowIndex].Cells[2].Value.ToString());
                                    string dtmovimento = dgvCliente.Rows[chk.RowIndex].Cells[4].Value.ToString();
                                    data = DateTime.Parse(dgvCliente.Rows[chk.RowIndex].Cells[4].Value.ToString());

                                    dtmovimento = data.ToString("yyyy-MM-dd");

                                    string dtvencto = dgvCliente.Rows[chk.RowIndex].Cells[5].Value.ToString();
                                    data = DateTime.Parse(dgvCliente.Rows[chk.RowIndex].Cells[5].Value.ToString());
                                    dtvencto = data.ToString("yyyy-MM-dd");

                                    // The remaining money as text, in the '.' decimal form.
                                    string pagar = restante.ToString();
                                    pagar = pagar.Replace(".", "");
                                    pagar = pagar.Replace(',', '.');
                                    // Open part: title value minus money left minus the whole
                                    // discount.
                                    float difDinheiro = float.Parse(dgvCliente.Rows[chk.RowIndex].Cells[6].Value.ToString()) - restante - baixa.Desconto;

                                    string dif = difDinheiro.ToString();
                                    dif = dif.Replace(".", "");
                                    dif = dif.Replace(',', '.');

                                    float diferenca = float.Parse(dif);

                                    conn.conectar();
                                    // The split title is closed with Valor and ValorPago equal to
                                    // the part paid.
                                    comando.CommandText =
                                        "update ContaReceber set Valor = @pagar, DataPagamento = @datapagamento, ValorPago = @pagar, TipoPagamento = 'CRD', " +
                                        "DataVencimentoAnterior = @vencimentoanterior, DataHoraUltimaGravacao = getdate(), UsuarioUltimaGravacao = @usuario " +
                                        "where codigo = @codigo";
                                    comando.Parameters.Clear();
                                    comando.Parameters.AddWithValue("@pagar", pagar);
                                    comando.Parameters.AddWithValue("@datapagamento", dataHora);
                                    comando.Parameters.AddWithValue("@vencimentoanterior", data1);
                                    comando.Parameters.AddWithValue("@usuario", valorParametro(parametros.usuario));
                                    comando.Parameters.AddWithValue("@codigo", codigoconta);
                                    comando.ExecuteNonQuery();
                                    conn.desconectar();

                                    conn.conectar();
                                    // Reads the type code and name of the split title so the
                                    // remaining title inherits them.
                                    comando.CommandText = "select CodTipoConta, NomeTipoConta from ContaReceber where Codigo = @codigo";
                                    comando.Parameters.Clear();
                                    comando.Parameters.AddWithValue("@codigo", valorParametro(codTipoConta));
                                    SqlDataReader sql1 = comando.ExecuteReader();
                                    sql1.Read();

                                    int tipocodconta = int.Parse(sql1["CodTipoConta"].ToString());
                                    string tiponometabela = sql1["NomeTipoConta"].ToString();

                                    conn.desconectar();
                                    conn.desconectar();

                                    conn.conectar();
                                    // The new open title keeps parcel numbers and sale code of the
                                    // split one and names it in Observacao.
                                    comando.CommandText =
                                        "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, Observacao, TipoPagamento, CodEmp, DataHoraUltimaGravacao, UsuarioUltimaGravacao, CodVendaC) VALUES (@codtipoconta, @nometipoconta, @datamovimento" +
                                        ", @datavencimento, @codcliente, @nomecliente, @valor" +
                                        ", @parcela, @totalparcela, 'RESTANTE DO TÍTULO " + codTipoConta +
                                        "','CRD' , @codemp, getdate(), @usuario, @codvenda)";
                                    comando.Parameters.Clear();
                                    comando.Parameters.AddWithValue("@codtipoconta", valorParametro(tipocodconta));
                                    comando.Parameters.AddWithValue("@datamovimento", dtmovimento);
                                    comando.Parameters.AddWithValue("@datavencimento", dtvencto);
                                    comando.Parameters.AddWithValue("@valor", dif);
                                    comando.Parameters.AddWithValue("@codemp", valorParametro(codigoempresa));
                                    comando.Parameters.AddWithValue("@nometipoconta", tiponometabela);
                                    comando.Parameters.AddWithValue("@codcliente", txbCodCliente.Text);
                                    comando.Parameters.AddWithValue("@nomecliente", txbNomeCliente.Text);
                                    comando.Parameters.AddWithValue("@parcela", dgvCliente.Rows[chk.RowIndex].Cells[8].Value.ToString());
                                    comando.Parameters.AddWithValue("@totalparcela", dgvCliente.Rows[chk.RowIndex].Cells[9].Value.ToString());
                                    comando.Parameters.AddWithValue("@usuario", valorParametro(parametros.usuario));
                                    comando.Parameters.AddWithValue("@codvenda", dgvCliente.Rows[chk.RowIndex].Cells[3].Value.ToString());
                                    comando.ExecuteNonQuery();
                                    conn.desconectar();

                                    // The walk ends at the split, so the split title gets no
                                    // ValorPago update below and no later row is processed.
                                    break;
                                }
                            }

                            // restante may go negative after a title larger than what is left. It
                            // is rounded to cents so paying the exact sum leaves zero.
                            restante = (float)Math.Round(restante - float.Parse(dgvCliente.Rows[chk.RowIndex].Cells[6].Value.ToString()), 2);

                            // Proportional share again. Example: a title of 60 in an original 240
                            // with a surcharge of 12 gets 60 * 12 / 240 = 3 added and is stored as
                            // 63.00; with a discount instead, the discount branch wins.
                            string valorfinalduplicata = "";

                            if (baixa.Desconto > 0)
                            {
                                float calculodesconto = (float.Parse(dgvCliente.Rows[chk.RowIndex].Cells[6].Value.ToString()) * desconto) / valororiginal;
                                valorfinalduplicata = (float.Parse(dgvCliente.Rows[chk.RowIndex].Cells[6].Value.ToString()) - calculodesconto).ToString("N2");

                                valorfinalduplicata = valorfinalduplicata.Replace(".", "");
                                valorfinalduplicata = valorfinalduplicata.Replace(',', '.');
                            }
                            else if (baixa.Acrescimo > 0)
                            {
                                float calculoacrescimo = (float.Parse(dgvCliente.Rows[chk.RowIndex].Cells[6].Value.ToString()) * acrescimo) / valororiginal;
                                valorfinalduplicata = (float.Parse(dgvCliente.Rows[chk.RowIndex].Cells[6].Value.ToString()) + calculoacrescimo).ToString("N2");

                                valorfinalduplicata = valorfinalduplicata.Replace(".", "");
                                valorfinalduplicata = valorfinalduplicata.Replace(',', '.');
                            }
                            else
                            {
                                // Without discount or surcharge the displayed value is stored,
                                // converted to the '.' decimal form.
                                valorfinalduplicata = dgvCliente.Rows[chk.RowIndex].Cells[6].Value.ToString();
                                valorfinalduplicata = valorfinalduplicata.Replace(".", "");
                                valorfinalduplicata = valorfinalduplicata.Replace(',', '.');
                            }

                            conn.desconectar();

                            // Only payment fields are written; Valor of the covered title stays as
                            // it was.
                            conn.conectar();
                            comando.CommandText =
                                "update ContaReceber set DataPagamento = @datapagamento, ValorPago = @valorpago, TipoPagamento = 'CRD', DataHoraUltimaGravacao = getdate(), UsuarioUltimaGravacao = @usuario, DataVencimentoAnterior = @vencimentoanterior where codigo = @codigo";
                            comando.Parameters.Clear();
                            comando.Parameters.AddWithValue("@datapagamento", dataHora);
                            comando.Parameters.AddWithValue("@valorpago", valorfinalduplicata);
                            comando.Parameters.AddWithValue("@usuario", valorParametro(parametros.usuario));
                            comando.Parameters.AddWithValue("@vencimentoanterior", data1);
                            comando.Parameters.AddWithValue("@codigo", codigoconta);
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        }
                    }
                    l++;
                }
                // Same surcharge-as-change title as in the cash check: the smaller of change and
                // surcharge, created open and dated today.
                if (pdPermiteBaixaParcialAcrescimo == "S")
                {
                    if (baixa.Troco > 0f)
                    {
                        if (baixa.TrocoRestante == "Restante")
                        {
                            if (baixa.Acrescimo > 0f)
                            {

                                float compara1 = baixa.Troco;
                                float compara2 = baixa.Acrescimo;
                                float resultado;

                                if (compara1 > compara2)
                                    resultado = baixa.Acrescimo;
                                else
                                    resultado = baixa.Troco;

                                string gera = resultado.ToString("N2");

                                gera = gera.Replace(".", "");
                                gera = gera.Replace(',', '.');

                                // Both dates are today in yyyy-MM-dd.
                                data = DateTime.Now;
                                data = DateTime.Parse(data.ToString());
                                string dtmovimento = data.ToString("yyyy-MM-dd");

                                data = DateTime.Now;
                                data = DateTime.Parse(data.ToString());
                                string dtvencto = data.ToString("yyyy-MM-dd");

                                conn.desconectar();
                                conn.conectar();
                                // Type 1 'VENDA', parcel 1 of 1, no sale code.
                                comando.CommandText =
                                    "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, Observacao, TipoPagamento, CodEmp, DataHoraUltimaGravacao, UsuarioUltimaGravacao) VALUES (1,'VENDA', @datamovimento" +
                                    ", @datavencimento, @codcliente, @nomecliente, @valor, '1', '1', 'VALOR REFERÊNTE A BAIXA COM ACRÉSCIMO','CRD' , @codemp, getdate(), @usuario)";
                                comando.Parameters.Clear();
                                comando.Parameters.AddWithValue("@datamovimento", dtmovimento);
                                comando.Parameters.AddWithValue("@datavencimento", dtvencto);
                                comando.Parameters.AddWithValue("@valor", gera);
                                comando.Parameters.AddWithValue("@codemp", valorParametro(codigoempresa));
                                comando.Parameters.AddWithValue("@codcliente", txbCodCliente.Text);
                                comando.Parameters.AddWithValue("@nomecliente", txbNomeCliente.Text);
                                comando.Parameters.AddWithValue("@usuario", valorParametro(parametros.usuario));
                                comando.ExecuteNonQuery();
                                conn.desconectar();
                            }
                        }
                    }
                }

                // Here the trailing comma is cut before the cash register lookup; the same rule
                // holds that the loop must have appended at least one code.
                codigoselecionado = codigoselecionado.Remove(codigoselecionado.Length - 1);

                conn.desconectar();

                // Open register of this terminal and company; the last match wins, and with none
                // CodigoCaixa keeps its earlier value.
                string query1 = "SELECT Codigo from CaixaC where Terminal = @terminal and Status = 'A' and CodEmp = @codemp";
                SqlCommand cmd1 = new SqlCommand(query1, conn.conectar());
                cmd1.Parameters.AddWithValue("@terminal", txbTerminal.Text);
                cmd1.Parameters.AddWithValue("@codemp", valorParametro(codigoempresa));
                conn.conectar();

                SqlDataReader reader = cmd1.ExecuteReader();

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        CodigoCaixa = Convert.ToString(reader["Codigo"]);
                    }

                    conn.desconectar();
                }

                string chv01;
                // Records the smaller of paid and total, as in the cash check.
                if (baixaDinheiro <= baixa.TotalBaixaDIN)
                {
                    string valorPago01 = baixaDinheiro.ToString();
                    valorPago01 = valorPago01.Replace(".", "");
                    valorPago01 = valorPago01.Replace(',', '.');
                    chv01 = valorPago01;
                }
                else
                {
                    chv01 = baixaDin;
                }

                conn.desconectar();
                conn.conectar();
                // The post-dated check title is always inserted open: movement date now, due date
                // from BomParaCHP, no DataPagamento or ValorPago, Observacao 'BAIXA RECEBIMENTO'
                // and the check data from the CHP fields of the dialog.
                comando.CommandText =
                    "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, Observacao, TipoPagamento, CPFCNPJ, Agencia, Conta, NumeroCheque, NomeCheque, CodEmp, CodVendaC, DataHoraUltimaGravacao, UsuarioUltimaGravacao, Troco)" +
                    " VALUES ('1','VENDA', getdate(), @datavencimento, @codcliente, @nomecliente, @valor, '1', '1', 'BAIXA RECEBIMENTO', 'CHP', @cpf" +
                    ", @agencia, @conta, @numerocheque, @nomecheque" +
                    ", @codemp, @codvenda, getdate(), @usuario, 0); SELECT CAST(SCOPE_IDENTITY() AS int)";
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@codcliente", txbCodCliente.Text);
                comando.Parameters.AddWithValue("@nomecliente", txbNomeCliente.Text);
                comando.Parameters.AddWithValue("@cpf", valorParametro(baixa.CPFCHP));
                comando.Parameters.AddWithValue("@agencia", valorParametro(baixa.AgenciaCHP));
                comando.Parameters.AddWithValue("@conta", valorParametro(baixa.ContaCHP));
                comando.Parameters.AddWithValue("@numerocheque", valorParametro(baixa.NumeroChequeCHP));
                comando.Parameters.AddWithValue("@nomecheque", valorParametro(baixa.NomeCHP));
                comando.Parameters.AddWithValue("@datavencimento", aVista);
                comando.Parameters.AddWithValue("@valor", chv01);
                comando.Parameters.AddWithValue("@codemp", valorParametro(codigoempresa));
                comando.Parameters.AddWithValue("@codvenda", valorParametro(codigovenda));
                // The user recorded comes from the payment dialog, as in the cash check.
                comando.Parameters.AddWithValue("@usuario", valorParametro(baixa.usuarioBaixa));
                // The insert returns the new title, so that the settlement row can point to it.
                int tituloCHVGerado = Convert.ToInt32(comando.ExecuteScalar());
                conn.desconectar();

                // Surcharge and discount in '.' decimal form for the settlement row.
                string acrescimo1 = acrescimo.ToString();
                acrescimo1 = acrescimo1.Replace(".", "");
                acrescimo1 = acrescimo1.Replace(',', '.');

                string desconto1 = desconto.ToString();
                desconto1 = desconto1.Replace(".", "");
                desconto1 = desconto1.Replace(',', '.');

                conn.desconectar();

                conn.conectar();
                // The cash movement puts the amount in the CHP column and links the settled codes.
                comando.CommandText = "INSERT INTO CAIXAD(CodCaixaC, Tipo, CHP, Terminal, CodCli, NomeCli, CodReceber, DataHora, Historico) VALUES (@codcaixa, 'RECEBIMENTO', @valor" +
                    ", @terminal, @codcliente, @nomecliente, @codreceber" +
                    ", getdate(), @historico)";
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@codcaixa", valorParametro(CodigoCaixa));
                comando.Parameters.AddWithValue("@valor", chv01);
                comando.Parameters.AddWithValue("@codreceber", valorParametro(codigoselecionado));
                comando.Parameters.AddWithValue("@terminal", txbTerminal.Text);
                comando.Parameters.AddWithValue("@codcliente", txbCodCliente.Text);
                comando.Parameters.AddWithValue("@nomecliente", txbNomeCliente.Text);
                comando.Parameters.AddWithValue("@historico", "RECEB. " + txbCodCliente.Text + "-" + txbNomeCliente.Text);
                comando.ExecuteNonQuery();
                conn.desconectar();

                conn.conectar();
                // The settlement row stores the id held in tituloCHVGerado in its TituloCHPGerado
                // column; its own identity becomes codigobaixareceber for the receipt.
                comando.CommandText =
                    "insert into BaixaReceber(DataHoraBaixa, CodCaixaC, ValorBaixa, FormaPagamento, Acrescimo, Desconto, CodCliente, NomeCliente, " +
                    "Estornado, Titulos, UsuarioBaixa, CodEmp, DataBaixa, TituloCHPGerado) values (getdate(), @codcaixa, @valor" +
                    ", 'CHP', @acrescimo, @desconto" +
                    ", @codcliente, @nomecliente, 'N', @titulos, @usuario, @codemp, getdate(), @titulogerado); SELECT CAST(SCOPE_IDENTITY() AS int)";
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@codcaixa", valorParametro(CodigoCaixa));
                comando.Parameters.AddWithValue("@valor", chv01);
                comando.Parameters.AddWithValue("@acrescimo", acrescimo1);
                comando.Parameters.AddWithValue("@desconto", desconto1);
                comando.Parameters.AddWithValue("@titulos", valorParametro(codigoselecionado));
                comando.Parameters.AddWithValue("@codemp", valorParametro(codigoempresa));
                comando.Parameters.AddWithValue("@titulogerado", valorParametro(tituloCHVGerado));
                comando.Parameters.AddWithValue("@codcliente", txbCodCliente.Text);
                comando.Parameters.AddWithValue("@nomecliente", txbNomeCliente.Text);
                comando.Parameters.AddWithValue("@usuario", valorParametro(baixa.usuarioBaixa));
                codigobaixareceber = Convert.ToInt32(comando.ExecuteScalar());
                comando.Parameters.Clear();
                conn.desconectar();

                // The payment form "CHP" is set on parametros before the receipt is printed with v
                // and the settlement id.
                parametros.formapagamentopdv2 = "CHP";

                impressaobaixa(v, codigobaixareceber);

                // Reload after the writes; with chkTitulo on, the grid is emptied and totals
                // recalculated.
                buscaReceber();

                if (chkTitulo.Checked == true)
                {
                    dgvCliente.Rows.Clear();
                    atualizaTotais();
                }

                // The sale total is zeroed and the screen reset.
                valortotalvenda = 0;

                limpatela();
                mensagemfinal();

                // The drawer opens only when the drawer setting and the post-dated check drawer
                // setting are both "S".
                if (utilizagaveta == "S" && gavetaCHP == "S")
                    acbr.abrirGavetaPDV(posPrinter);

            }
        }
    }
}
