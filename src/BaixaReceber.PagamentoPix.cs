/*
 * Settles the checked receivable titles of the customer in the grid with a PIX payment, starting
 * from a menu click on the BaixaReceber form. The handler checks the grid, opens the payment
 * dialog that fills the baixa object, and for enabled terminals and PIX codes runs a TEF sale. It
 * then walks the checked rows, drawing down the paid amount title by title: a title is either
 * fully settled with its share of discount or surcharge, or partly settled with its remainder
 * split into a new open title. Finally it writes an already-paid PIX title, an optional bank
 * movement, a cashier history row and a BaixaReceber header, then prints and resets the screen.
 * The steps share the form's conn, comando, codigoselecionado and CodigoCaixa fields, and each
 * later insert uses codes produced by the earlier ones.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.Linq;
using System.ComponentModel.Design;
using Principal.Classes;
using Principal.Aplicacoes;
using MetroFramework.Forms;
using System.Net.Mail;
using System.Drawing.Printing;
using System.Net.NetworkInformation;
using Microsoft.SqlServer.Server;
using System.Data.SqlTypes;

namespace Principal
{
    public partial class BaixaReceber : Form
    {
        /// <summary>
        /// Returns before any write in five cases: a paid or all filter, no selected value, a
        /// credit title, a zero paid value, or a refused TEF sale with no manual fallback. After
        /// the first write the remaining statements run in sequence to the end.
        /// </summary>
        private void pIXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With radioPagos or radioTodos checked the handler stops before reading the grid, so
            // settlement only runs under the remaining filter.
            if(radioPagos.Checked == true || radioTodos.Checked == true)
            {
                MessageBox.Show("Verifique se os títulos estão baixados!");
                return;
            }

            // valorselecionado is the form's running selection total; zero or less means there is
            // nothing for the dialog to charge.
            if (valorselecionado <= 0)
            {
                MessageBox.Show("Selecione um título para efetuar a baixa!");
                return;
            }

            // One checked row with a negative value in column 6 blocks the whole batch, since the
            // message allows credit titles only to be offset. TryParse skips empty or non-numeric
            // cells instead of throwing.
            Boolean vrtitulocrd = false;
            foreach (DataGridViewRow linha in dgvCliente.Rows)
            {                
                bool isChecked = Convert.ToBoolean(linha.Cells[0].Value);

                if (isChecked)
                {
                    if (decimal.TryParse(linha.Cells[6].Value?.ToString(), out decimal valorTexto))
                    {
                        if (valorTexto < 0)
                        {
                            vrtitulocrd = true;
                            break;
                        }
                    }
                }
            }

            if (vrtitulocrd == true)
            {
                MessageBox.Show("Não é possível baixar título de crédito, somente abater.");
                return;
            }

            // The modal dialog gets the company, the selected value with and without interest, the
            // fixed method "PIX", the customer code, the interest and the terminal. It fills baixa
            // with the totals, paid value, discount, surcharge, change, PIX client code and credit
            // date used below.
            Principal.Aplicacoes.FormaPagamentoBaixaReceber formaPagamentoBaixaReceber = new Aplicacoes.FormaPagamentoBaixaReceber(codigoempresa, valorselecionado, valorselecionadocomjuros, "PIX", txbCodCliente.Text, valorjuros, txbTerminal.Text);

            formaPagamentoBaixaReceber.ShowDialog();

            //Retorna valores da classe baixaReceber
            baixa = formaPagamentoBaixaReceber.baixa;

            

            // Everything that follows depends on a positive TotalBaixaDIN; zero or less ends the
            // handler without writing anything.
            if (baixa.TotalBaixaDIN > 0)
            {
                //Pega a conta caixa e o nome do cliente da modalidade (PIX, BOLETO)
                int codconta = 0;
                string nomeconta = "";

                conn.desconectar();

                // CodConta later feeds the bank movement, and Nome becomes the customer name of
                // the PIX title. With several rows the last one read wins; with none, codconta
                // stays 0 and nomeconta stays empty.
                string buscacontacaixapix = "select CodConta, Nome from Cliente where Codigo = @CodPix";
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(buscacontacaixapix, conn.conectar());
                cmd.Parameters.AddWithValue("@CodPix", ValorSql(baixa.CodPix));
                conn.conectar();
                System.Data.SqlClient.SqlDataReader dados2;
                dados2 = cmd.ExecuteReader();
                if (dados2.HasRows)
                {
                    while (dados2.Read())
                    {
                        codconta = int.Parse(dados2["CodConta"].ToString());
                        nomeconta = dados2["Nome"].ToString();
                    }
                }
                conn.desconectar();

                //Datas para insert/update
                string DataHojeString = txbDataAtual.Text;
                // Dates are rewritten as yyyy-MM-dd so they can be concatenated into SQL text.
                // DateTime.Parse uses the current culture, so the text box and DataCreditoPIX must
                // follow its format. DataVencimento, the PIX credit date, becomes both due date
                // and payment date of the PIX title.
                DataHojeString = DateTime.Parse(txbDataAtual.Text).ToString("yyyy-MM-dd");
                string DataVencimento = DateTime.Parse(baixa.DataCreditoPIX).ToString("yyyy-MM-dd");

                //Strings com os valores
                string val = baixa.TotalBaixaDIN.ToString("N2");
                // Turns a culture-formatted amount into an SQL decimal literal, assuming dots
                // group thousands and a comma marks decimals. 1234.5 formats as "1.234,50";
                // dropping dots gives "1234,50", and swapping the comma gives "1234.50". The same
                // two Replace calls recur for every amount below.
                val = val.Replace(".", "");
                val = val.Replace(',', '.');
                valorliquido = baixa.ValorLiquido;

                //Variaveis para atualizar o titulo
                float valorbaixa = baixa.ValorPagoDIN;
                // valorbaixa keeps the paid value for the final amount choice, while
                // valorselencionado is a balance that the row loop reduces title by title.
                float valorselencionado = baixa.ValorPagoDIN;

                //Define a quantidade de registros no Progresbar
                progressBar1.Minimum = 0;
                // linhaprocess starts at 0 and is assigned before it is incremented, so the bar
                // covers 0 to Rows.Count - 1, one step per grid row, selected or not.
                progressBar1.Maximum = dgvCliente.Rows.Count - 1;

                //Obtem dados para rateamento)
                float rateamentovalororiginal = baixa.ValorOriginal;
                float rateamentodesconto = baixa.Desconto;
                float acrescimoexiste = baixa.Acrescimo;              

                if (valorbaixa <= 0)
                {
                    MessageBox.Show("Valor pago não pode ser zero!!!");
                    return;
                }

                // The TEF fields stay empty unless a TEF sale succeeds. Empty values are stored in
                // the PIX title, and an empty customer receipt skips receipt printing.
                string codigovendaTEF = "";
                string comprovantecliente = "";
                string comprovantelojista = "";
                string NSUHOST = "";
                string NSUSiTEF = "";
                string Bandeira = "";

                //Se definido o numero da empresa para transação TEF, executa
                if (pdEmpresaTEF != "")
                {
                    //Verifica se o terminal pode usar, checando lista de terminais autorizados
                    bool terminalPodeUsar = pdTerminaisUtilizaTEF.Split(',').Select(t => t.Trim()).Contains(txbTerminal.Text);

                    // The terminal list is split on commas and trimmed, so "01, 02" matches
                    // terminal "02". Matching is exact and case sensitive. A second comma list
                    // must also contain baixa.CodPix before geraTEF is called.
                    if (terminalPodeUsar == true)
                    {
                        //Verifica se o codigo do cliente que fez o PIX esta habilitado para o fluxo TEF
                        bool codigoClienteTEF = pdCodigoPIXTEF.Split(',').Select(t => t.Trim()).Contains(baixa.CodPix);

                        if (codigoClienteTEF == true)
                        {
                            //Pega o codigo da venda TEF dos títulos selecionados e define como parametro para o SiTEF
                            foreach (DataGridViewRow linha in dgvCliente.Rows)
                            {
                                bool isChecked = Convert.ToBoolean(linha.Cells[0].Value);

                                if (isChecked == true)
                                {
                                    // Keeps the sale code of the last checked row whose column 3
                                    // is not "0"; a "0" row leaves the earlier value. For checked
                                    // rows "15", "0", "22" the code sent is "22". A null cell also
                                    // falls to default and sets the code to null.
                                    switch (linha.Cells[3]?.Value?.ToString())
                                    {
                                        case "0":
                                            Console.WriteLine("Opção 1 selecionada");
                                            break;
                                        default:
                                            codigovendaTEF = linha.Cells[3]?.Value?.ToString();
                                            break;
                                    }
                                }
                            }

                            Principal.Classes.TEF TEF = new Principal.Classes.TEF();
                            // The paid value passes through N2 and back through double.Parse in
                            // the same culture, which rounds it to two decimals. The literals
                            // "122" and 1 are passed to geraTEF unchanged.
                            Boolean retorno = TEF.geraTEF(pdEmpresaTEF, pdNumeroTermilanTEF, pdIPTEF, "122", codigovendaTEF, double.Parse(baixa.ValorPagoDIN.ToString("N2")), "PIX", nomeconta, 1);

                            // A refused transaction ends the handler only when TEF.manual is
                            // false. With manual true, the settlement continues without NSU, brand
                            // or receipts.
                            if (retorno == false)
                            {
                                if (TEF.manual == false) return;
                            }
                            else
                            {
                                comprovantecliente = TEF.comprovanteCliente;
                                comprovantelojista = TEF.comprovanteEstabelecimento;
                                NSUHOST = TEF.nsuHost;
                                NSUSiTEF = TEF.nsuTEF;
                                Bandeira = TEF.bandeira;
                            }
                        }
                    }
                }



                int linhaprocess = 0;
                int quantidadetitulos = 0;

                // Walks every grid row in display order. The loop also ends early after a partial
                // settlement.
                foreach (DataGridViewRow row in dgvCliente.Rows)
                {
                    //Adiciona no progres bar a quantidade de registros processados
                    progressBar1.Value = linhaprocess;

                    DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)row.Cells[0];
                    // The check is toggled before it is read. A checked row becomes false and is
                    // processed; an unchecked or null row becomes true and is skipped. After the
                    // loop, processed rows are unchecked and the others are checked.
                    chk.Value = !(chk.Value != null && (bool)chk.Value);
                    object CellValue = chk.Value;
                    if (CellValue is bool && !((bool)CellValue))
                    {
                        // Counts each selected row reached, including ones the balance test passes
                        // over; the count goes to the printout.
                        quantidadetitulos = quantidadetitulos + 1;

                        //Obtem dados do contas a receber que vai ser pago (pega codigo e datas de movimento)
                        int codigo = int.Parse(dgvCliente.Rows[chk.RowIndex].Cells[2].Value.ToString());
                        // Column 2 holds the ContaReceber code, 4 the movement date, 5 the due
                        // date and 6 the title value. These parses throw if a selected row has an
                        // empty cell.
                        string novovalor = dgvCliente.Rows[chk.RowIndex].Cells[6].Value.ToString();
                        novovalor = novovalor.Replace(".", "");
                        novovalor = novovalor.Replace(',', '.');
                        string novoVencimento = dgvCliente.Rows[chk.RowIndex].Cells[5].Value.ToString();
                        novoVencimento = DateTime.Parse(dgvCliente.Rows[chk.RowIndex].Cells[5].Value.ToString()).ToString("yyyy-MM-dd"); ;
                   
                        //Verifica se o valor esta zerado
                        if (valorselencionado > 0 || (baixa.Desconto > 0 && double.Parse(dgvCliente.Rows[chk.RowIndex].Cells[6].Value.ToString()) <= Math.Round(valorselencionado + double.Parse(baixa.Desconto.ToString("N2")), 2)))
                        {

                            // A row gets here while balance remains, or, when there is a discount,
                            // when its value fits within balance plus discount. With balance 0,
                            // discount 5 and a title of 5, 5 <= 0 + 5 passes. Each code is
                            // appended with a trailing comma, e.g. "12,15,".
                            codigoselecionado = codigoselecionado + dgvCliente.Rows[chk.RowIndex].Cells[2].Value.ToString() + ",";

                            //Verifica valor pago 
                            double valorcalculo = Math.Round(valorselencionado + double.Parse(baixa.Desconto.ToString("N2")), 2);
                            // For a total of 150, a balance of 30, no discount and a title of 100,
                            // 100 <= 150 and 100 > 30 both hold. That title is paid with 30, and a
                            // new title of 70 is created.
                            double vlrOriginalParcela = double.Parse(dgvCliente.Rows[chk.RowIndex].Cells[6].Value.ToString());

                            //Se o valor da parcela for menor ou igual ao total da baixa e maior que o valor pago somado ao desconto, faz baixa parcial
                            if (float.Parse(dgvCliente.Rows[chk.RowIndex].Cells[6].Value.ToString()) <= baixa.TotalBaixaDIN && vlrOriginalParcela > valorcalculo)
                            {
                                //Pega valores para atualizar contas a receber 
                                int codigoreceber = int.Parse(dgvCliente.Rows[chk.RowIndex].Cells[2].Value.ToString());
                                string datamovimento = dgvCliente.Rows[chk.RowIndex].Cells[4].Value.ToString();
                                datamovimento = DateTime.Parse(dgvCliente.Rows[chk.RowIndex].Cells[4].Value.ToString()).ToString("yyyy-MM-dd"); ;
                                string datavencimento = dgvCliente.Rows[chk.RowIndex].Cells[5].Value.ToString();
                                datavencimento = DateTime.Parse(dgvCliente.Rows[chk.RowIndex].Cells[5].Value.ToString()).ToString("yyyy-MM-dd"); ;
                                // The paid part uses the float's default text, not N2, so 30.5
                                // becomes "30,5" and then "30.5" under a comma culture. It
                                // replaces both Valor and ValorPago of the current title.
                                string valorbaixado = valorselencionado.ToString();
                                valorbaixado = valorbaixado.Replace(".", "");
                                valorbaixado = valorbaixado.Replace(',', '.');


                                //Verifica valor pago 
                                float calc1 = float.Parse(dgvCliente.Rows[chk.RowIndex].Cells[6].Value.ToString()) - valorselencionado - baixa.Desconto;
                                // The remainder is title value minus balance minus discount: 100 -
                                // 30 - 0 = 70. calc2 becomes the new title's Valor.
                                string calc2 = calc1.ToString();
                                calc2 = calc2.Replace(".", "");
                                calc2 = calc2.Replace(',', '.');
                                float calc3 = float.Parse(calc2);

                                //Atualiza contas a receber atual
                                conn.conectar();
                                comando.Parameters.Clear();
                                // The title keeps its code, but its Valor shrinks to the paid
                                // part, and DataVencimentoAnterior records its original due date.
                                comando.CommandText = "update ContaReceber set Valor = '" + valorbaixado + "', DataPagamento = '" + DataHojeString + "', ValorPago = '" + valorbaixado + "', TipoPagamento = 'CRD', DataVencimentoAnterior = '" + novoVencimento + "', DataHoraUltimaGravacao = getdate(), UsuarioUltimaGravacao = @Usuario where codigo =   " + codigo + "";
                                comando.Parameters.AddWithValue("@Usuario", ValorSql(parametros.usuario));
                                comando.ExecuteNonQuery();
                                conn.desconectar();

                                //Cria contas a receber do restante que vai ser jogado no Rotativo (baixa parcial)
                                conn.conectar();
                                comando.Parameters.Clear();
                                // Reads the account type and type name of the title being split so
                                // that the remainder is filed under the same type.
                                comando.CommandText = "select CodTipoConta, NomeTipoConta from ContaReceber where Codigo = '" + codigoreceber.ToString() + "'";
                                System.Data.SqlClient.SqlDataReader dados1;
                                dados1 = comando.ExecuteReader();
                                dados1.Read();
                                int codigotipo = int.Parse(dados1["CodTipoConta"].ToString());
                                string nometipoconta = dados1["NomeTipoConta"].ToString();
                                conn.desconectar();


                                conn.desconectar();
                                /*Cria novos contas a receber com valor restante*/
                                conn.conectar();
                                comando.Parameters.Clear();
                                // The remainder inherits dates, customer, parcel numbers and sale
                                // code from the split title, and its Observacao names the original
                                // code. DataPagamento is left out, so the remainder stays open.
                                comando.CommandText = "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, Observacao, TipoPagamento, CodEmp, DataHoraUltimaGravacao, UsuarioUltimaGravacao, CodVendaC) VALUES ('" + codigotipo.ToString() + "', @NomeTipoConta,'" + datamovimento + "', '" + datavencimento + "', @CodCliente, @NomeCliente, '" + calc2 + "', @Parcela, @TotalParcela"
                                    + ", 'RESTANTE DO TÍTULO " + codigoreceber.ToString() + "','CRD' , '" + codigoempresa.ToString() + "', getdate(), @Usuario, @CodVendaC)";
                                comando.Parameters.AddWithValue("@NomeTipoConta", nometipoconta.ToString());
                                comando.Parameters.AddWithValue("@CodCliente", txbCodCliente.Text);
                                comando.Parameters.AddWithValue("@NomeCliente", txbNomeCliente.Text);
                                comando.Parameters.AddWithValue("@Parcela", dgvCliente.Rows[chk.RowIndex].Cells[8].Value.ToString());
                                comando.Parameters.AddWithValue("@TotalParcela", dgvCliente.Rows[chk.RowIndex].Cells[9].Value.ToString());
                                comando.Parameters.AddWithValue("@Usuario", ValorSql(parametros.usuario));
                                comando.Parameters.AddWithValue("@CodVendaC", dgvCliente.Rows[chk.RowIndex].Cells[3].Value.ToString());

                                comando.ExecuteNonQuery();
                                conn.desconectar();

                                // Only one title can be split per settlement. Rows after it are
                                // neither updated nor counted.
                                break;
                            }


                            //subtrair o valor atual e enviar o restante para baixa
                            valorselencionado = (float)Math.Round(valorselencionado - float.Parse(dgvCliente.Rows[chk.RowIndex].Cells[6].Value.ToString()), 2);

                            //Obtem novo valor da baixa rateado
                            string NovoValor = "";
                            // At this point the balance has already dropped by the full title
                            // value; a balance of 100 and a title of 60 leave 40 for the next row.
                            // The balance can go negative when a discount covered the gap.
                            // Discount takes precedence, and surcharge is spread only when there
                            // is no discount.
                            if (baixa.Desconto > 0)
                            {
                                // The share is title value times total discount over the original
                                // total. For a title of 100, an original of 200 and a discount of
                                // 20, the share is 10 and ValorPago is "90.00".
                                float ValorPorcentagem = (float.Parse(dgvCliente.Rows[chk.RowIndex].Cells[6].Value.ToString()) * rateamentodesconto) / rateamentovalororiginal;
                                NovoValor = (float.Parse(dgvCliente.Rows[chk.RowIndex].Cells[6].Value.ToString()) - ValorPorcentagem).ToString("N2");
                                NovoValor = NovoValor.Replace(".", "");
                                NovoValor = NovoValor.Replace(',', '.');
                            }
                            else if (baixa.Acrescimo > 0)
                            {
                                // For a title of 100, an original of 200 and a surcharge of 10,
                                // the share is 5 and ValorPago is "105.00".
                                float ValorPorcentagem = (float.Parse(dgvCliente.Rows[chk.RowIndex].Cells[6].Value.ToString()) * acrescimoexiste) / rateamentovalororiginal;
                                NovoValor = (float.Parse(dgvCliente.Rows[chk.RowIndex].Cells[6].Value.ToString()) + ValorPorcentagem).ToString("N2");
                                NovoValor = NovoValor.Replace(".", "");
                                NovoValor = NovoValor.Replace(',', '.');
                            }
                            else
                            {
                                // The grid text is used as it stands, so it must already be in
                                // comma-decimal form for the Replace calls to produce a valid
                                // literal.
                                NovoValor = dgvCliente.Rows[chk.RowIndex].Cells[6].Value.ToString();
                                NovoValor = NovoValor.Replace(".", "");
                                NovoValor = NovoValor.Replace(',', '.');
                            }



                            //Atualiza contas a receber atual
                            conn.desconectar();
                            conn.conectar();
                            comando.Parameters.Clear();
                            // Marks the title paid today with the prorated value. Its Valor is
                            // left unchanged.
                            comando.CommandText = "update ContaReceber set DataPagamento = '" + DataHojeString + "', ValorPago = '" + NovoValor + "', TipoPagamento = 'CRD', DataHoraUltimaGravacao = getdate(), UsuarioUltimaGravacao = @Usuario, DataVencimentoAnterior = '" + novoVencimento + "' where codigo =   " + codigo + "";
                            comando.Parameters.AddWithValue("@Usuario", ValorSql(parametros.usuario));
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                            
                        }

                    }
                    linhaprocess++;
                }


                //Se habilitado acrescimo e o valor de troco for maior que zero
                if (pdPermiteBaixaParcialAcrescimo == "S")
                {
                    // An extra open VENDA title is created only if the parameter is "S", the
                    // dialog reported change with TrocoRestante "Restante", and a surcharge
                    // exists.
                    if (baixa.Troco > 0)
                    {
                        if (baixa.TrocoRestante == "Restante")
                        {
                            if (baixa.Acrescimo > 0)
                            {
                                //Verifica qual valor é maior, o troco ou acrescimo 
                                float valortrococalculo = baixa.Troco;
                                float maiorvalor = baixa.Acrescimo;
                                // These branches leave the lesser of Troco and Acrescimo in
                                // maiorvalor: change 5 and surcharge 3 give 3, and change 2 and
                                // surcharge 3 give 2.
                                if (valortrococalculo > maiorvalor)
                                {
                                    maiorvalor = baixa.Acrescimo;
                                }
                                else
                                {
                                    maiorvalor = baixa.Troco;
                                }

                                //Converte para Decimal
                                string valor = maiorvalor.ToString("N2");
                                valor = valor.Replace(".", "");
                                valor = valor.Replace(',', '.');


                                //Pega data atual
                                string datamovimento = DateTime.Parse(DateTime.Now.ToString()).ToString("yyyy-MM-dd");
                                // Both dates come from the machine clock rather than txbDataAtual.
                                string datavencimento = DateTime.Parse(DateTime.Now.ToString()).ToString("yyyy-MM-dd");

                                conn.desconectar();
                                conn.conectar();
                                comando.Parameters.Clear();
                                comando.CommandText = "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, Observacao, TipoPagamento, CodEmp, DataHoraUltimaGravacao, UsuarioUltimaGravacao) VALUES (1,'VENDA','" + datamovimento + "', '" + datavencimento + "', @CodCliente, @NomeCliente, '" + valor + "', '1', '1', 'VALOR REFERÊNTE A BAIXA COM ACRÉSCIMO','CRD' , '" + codigoempresa.ToString() + "', getdate(), @Usuario)";
                                comando.Parameters.AddWithValue("@CodCliente", txbCodCliente.Text);
                                comando.Parameters.AddWithValue("@NomeCliente", txbNomeCliente.Text);
                                comando.Parameters.AddWithValue("@Usuario", ValorSql(parametros.usuario));
                                comando.ExecuteNonQuery();
                                conn.desconectar();
                            }
                        }
                    }
                }



                // Drops the trailing comma, so "12,15," becomes "12,15".
                codigoselecionado = codigoselecionado.Remove(codigoselecionado.Length - 1);


                //Obtem codigo principal do caixa
                conn.desconectar();
                // Finds the cashier with Status 'A' for this terminal and company. With several
                // rows the last one read wins; with none, CodigoCaixa keeps the value the field
                // already had.
                string codcaixac1 = "SELECT Codigo from CaixaC where Terminal = @Terminal and Status = 'A' and CodEmp = '" + codigoempresa.ToString() + "'";
                System.Data.SqlClient.SqlCommand cmd1 = new System.Data.SqlClient.SqlCommand(codcaixac1, conn.conectar());
                cmd1.Parameters.AddWithValue("@Terminal", txbTerminal.Text);
                conn.conectar();
                System.Data.SqlClient.SqlDataReader dados;
                dados = cmd1.ExecuteReader();
                if (dados.HasRows)
                {
                    while (dados.Read())
                    {
                        CodigoCaixa = Convert.ToString(dados["Codigo"]);
                    }
                }
                conn.desconectar();

                // Records the lesser of paid value and total. Paid 80 against a total of 100
                // stores "80"; paid 120 against 100 keeps "100.00", so change is not part of the
                // PIX amount.
                if (valorbaixa <= baixa.TotalBaixaDIN)
                {
                    string valortroco = valorbaixa.ToString();
                    valortroco = valortroco.Replace(".", "");
                    valortroco = valortroco.Replace(',', '.');
                    val = valortroco;
                }
                else
                {
                    val = val;
                }

                // Total surcharge and total discount go into the settlement header, using default
                // float text with the same separator swap.
                string acrescimo = acrescimoexiste.ToString();
                acrescimo = acrescimo.Replace(".", "");
                acrescimo = acrescimo.Replace(',', '.');

                string desconto = rateamentodesconto.ToString();
                desconto = desconto.Replace(".", "");
                desconto = desconto.Replace(',', '.');

                /*Cria título no contas a receber de baixa*/
                conn.desconectar();
                conn.conectar();
                comando.Parameters.Clear();
                // The PIX title is created already paid, under the modality's client code and name
                // rather than the customer's. The credit date is both its due date and its payment
                // date. CodEmp comes from parametros.CodEmpresa, not codigoempresa. SCOPE_IDENTITY
                // returns the new code, which links the bank movement and the header.
                comando.CommandText = "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, Observacao, TipoPagamento, CodEmp, CodVendaC, DataHoraUltimaGravacao, UsuarioUltimaGravacao, DataPagamento, ValorPago, NSUHost, NSUPos, Bandeira) VALUES ('1','VENDA', getdate(), '" + DataVencimento + "', @CodPix, @NomeConta, '" + val + "', '1', '1', 'BAIXA RECEBER COM PIX', 'PIX', '" + parametros.CodEmpresa.ToString() + "', '" + codigovenda.ToString() + "', getdate(), @Usuario, '" + DataVencimento + "', '" + val + "', @NSUHost, @NSUPos, @Bandeira); SELECT CAST(SCOPE_IDENTITY() AS int)";
                comando.Parameters.AddWithValue("@CodPix", ValorSql(baixa.CodPix));
                comando.Parameters.AddWithValue("@NomeConta", nomeconta);
                comando.Parameters.AddWithValue("@Usuario", ValorSql(parametros.usuario));
                comando.Parameters.AddWithValue("@NSUHost", ValorSql(NSUHOST));
                comando.Parameters.AddWithValue("@NSUPos", ValorSql(NSUSiTEF));
                comando.Parameters.AddWithValue("@Bandeira", ValorSql(Bandeira));
                int codigotitulocrdpix = Convert.ToInt32(comando.ExecuteScalar());
                conn.desconectar();


                // Optional bank credit for the PIX amount in the modality's account, described
                // with the new title code. The returned code is not used afterwards.
                if(inserepixmovimentacaobancaria == "S")
                {
                    MovimentacaoBancaria mov = new MovimentacaoBancaria();
                    int codigomov = mov.insereMovimentacaoBancaria(codconta.ToString(), nomeconta + " RECEBER: " + codigotitulocrdpix.ToString(), "-1", "1", "C", DataHojeString, DataVencimento, "S", "N", DataVencimento, val, "", "", "S", "", "1", codigotitulocrdpix.ToString(), "");
                }
                


                //Insere no historico do caixa
                conn.desconectar();
                conn.conectar();
                comando.Parameters.Clear();
                // Cashier history row for this terminal's cashier. It holds the PIX amount and, in
                // CodReceber, the comma list of settled title codes.
                comando.CommandText = "INSERT INTO CAIXAD(CodCaixaC, Tipo, PIX, Terminal, CodCli, NomeCli, CodReceber, DataHora, Historico) VALUES (@CodCaixaC, 'RECEBIMENTO','" + val + "', @Terminal, @CodPix, @NomeConta,  @CodReceber, getdate(), @Historico)";
                comando.Parameters.AddWithValue("@CodCaixaC", ValorSql(CodigoCaixa));
                comando.Parameters.AddWithValue("@Terminal", txbTerminal.Text);
                comando.Parameters.AddWithValue("@CodPix", ValorSql(baixa.CodPix));
                comando.Parameters.AddWithValue("@NomeConta", nomeconta);
                comando.Parameters.AddWithValue("@CodReceber", codigoselecionado);
                comando.Parameters.AddWithValue("@Historico", "RECEB. " + txbCodCliente.Text + "-" + txbNomeCliente.Text);
                comando.ExecuteNonQuery();
                conn.desconectar();

                /*Insere dados em baixa receber*/
                conn.desconectar();
                conn.conectar();
                comando.Parameters.Clear();
                // The header ties together cashier, amount, surcharge, discount, settled title
                // list, generated PIX title and TEF sale code, with Estornado set to 'N'. Its
                // identity goes to codigobaixareceber for the printout.
                comando.CommandText = "insert into BaixaReceber(DataHoraBaixa, CodCaixaC, ValorBaixa, FormaPagamento, Acrescimo, Desconto, CodCliente, NomeCliente, Estornado, Titulos, UsuarioBaixa, CodEmp, DataBaixa, TituloPIXGerado, CodigoVendaTEF) values (getdate(), @CodCaixaC, '" + val + "', 'PIX', '" + acrescimo + "', '" + desconto + "', @CodCliente, @NomeCliente, 'N', @Titulos, @UsuarioBaixa, '" + codigoempresa.ToString() + "', getdate(), '" + codigotitulocrdpix.ToString() + "', @CodigoVendaTEF); SELECT CAST(SCOPE_IDENTITY() AS int)";
                comando.Parameters.AddWithValue("@CodCaixaC", ValorSql(CodigoCaixa));
                comando.Parameters.AddWithValue("@CodCliente", txbCodCliente.Text);
                comando.Parameters.AddWithValue("@NomeCliente", txbNomeCliente.Text);
                comando.Parameters.AddWithValue("@Titulos", codigoselecionado);
                comando.Parameters.AddWithValue("@UsuarioBaixa", ValorSql(baixa.usuarioBaixa));
                comando.Parameters.AddWithValue("@CodigoVendaTEF", ValorSql(codigovendaTEF));
                codigobaixareceber = Convert.ToInt32(comando.ExecuteScalar());
                conn.desconectar();

                //verifica tipo forma de pagamento no PDV
                parametros.formapagamentopdv2 = "PIX";


                // Receipts exist only after a successful TEF call. Customer and merchant copies
                // both print on posPrinter.
                if ((comprovantecliente != null) && (comprovantecliente != ""))
                {
                    Principal.Classes.ImpressaoACBR imp = new Classes.ImpressaoACBR();
                    imp.impressaoTEF(comprovantecliente, posPrinter);
                    imp.impressaoTEF(comprovantelojista, posPrinter);
                }


                //Imprime o documento de baixa
                impressaobaixa(quantidadetitulos, codigobaixareceber);


                //Atualiza consulta na baixa receber
                buscaReceber();


                //Limpa o grid quando marcado
                if (chkTitulo.Checked == true)
                {
                    // Clearing happens only when chkTitulo is checked, and atualizaTotais then
                    // recomputes totals for the empty grid.
                    dgvCliente.Rows.Clear();
                    atualizaTotais();
                }

                //Limpa valores
                valortotalvenda = 0;

                //Limpa as telas
                limpatela();

                //Exibe mensagem ao finalizar
                mensagemfinal();

                // The drawer opens only when both utilizagaveta and gavetaPIX are "S", after all
                // records have been written.
                if(utilizagaveta == "S" && gavetaPIX == "S") acbr.abrirGavetaPDV(posPrinter);
            }
        }

        /// <summary>
        /// Returns an empty string in place of null, so AddWithValue always receives a value,
        /// because ADO.NET treats a null parameter value as not supplied. Non-null values pass
        /// through unchanged, so those columns get an empty string rather than NULL.
        /// </summary>
        private static object ValorSql(object valor)
        {
            return valor ?? "";
        }
    }
}
