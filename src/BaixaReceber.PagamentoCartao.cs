/*
 * Settles the receivable titles checked in the grid with a card payment and records the result in
 * the database. The card menu handler checks the selection and opens the payment dialog. It can
 * authorize the amount through TEF, then walks the checked rows, spending the paid amount on each
 * title in turn. It then writes the card title, the cash-drawer movement and the settlement
 * record, and finally prints and resets the screen. Running totals are shared with the grid click
 * handlers, and the comma-separated list of title codes is shared with the reset helper. limpatela
 * and mensagemfinal must run after each settlement so the next one starts from zero.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Printing;
using Principal.Aplicacoes;
using System.Linq;
using Principal.Classes;
using ACBrLib.PosPrinter;

namespace Principal
{
    public partial class BaixaReceber : Form
    {
        /// <summary>
        /// Runs the whole card settlement in a fixed order: validation, payment dialog, operator
        /// lookup, optional TEF authorization, the per-title loop, an optional surcharge title,
        /// then the card title, cash movement and settlement record, and finally printing and
        /// reset. Any early return before the loop leaves the database untouched.
        /// </summary>
        private void cartãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // When the list is filtered to paid titles or to all titles, the settlement is refused
            // before anything else is checked.
            if(radioPagos.Checked || radioTodos.Checked)
            {
                MessageBox.Show("Verifique se os títulos estão baixados!");
            }
            else if(valorselecionado <= 0)
            {
                // valorselecionado is the running sum kept by dgvCliente_CellContentClick, so zero
                // or less means nothing is checked or the checked values cancel out.
                MessageBox.Show("Selecione um título para efetuar a baixa!");
            }
            else
            {
                //verificar se há créditos vencidos e bloquear a baixa por cartão se houver
                bool possuiCreditoVencido = false;
                // Scans the checked rows before the payment dialog opens. The first checked row
                // with a negative value in column 6 shows the message and ends the scan, and the
                // handler then returns.
                foreach (DataGridViewRow row in dgvCliente.Rows)
                {
                    bool isChecked = Convert.ToBoolean(row.Cells[0].Value); // Coluna da checkbox
                    if (isChecked)
                    {
                        // A column 6 value that is empty or not numeric fails TryParse and does
                        // not block the settlement.
                        if (decimal.TryParse(row.Cells[6].Value?.ToString(), out decimal valorCredito))
                        {
                            if (valorCredito < 0)
                            {
                                possuiCreditoVencido = true;
                                MessageBox.Show("Não é possível baixar título de crédito, somente abater.");
                                break;
                            }
                        }
                    }
                }

                if (possuiCreditoVencido)
                {
                    return;
                }
                else {
                    // The dialog gets the selected sums, the interest and the terminal, and
                    // returns its choices in fR.baixa. Every amount, the operator code and the due
                    // date used below come from that object.
                    FormaPagamentoBaixaReceber fR = new FormaPagamentoBaixaReceber(codigoempresa, valorselecionado, valorselecionadocomjuros, "CRC", txbCodCliente.Text, valorjuros, txbTerminal.Text);
                    fR.ShowDialog();
                    baixa = fR.baixa;
                    // When the dialog leaves TotalBaixaDIN at zero or below, the handler writes
                    // nothing.
                    if (baixa.TotalBaixaDIN > 0)
                    {
                        String nomeOperadora = "";
                        conn.desconectar();
                        // Looks up the card operator by baixa.CodOperadoCRC in the Cliente table.
                        // nomeOperadora keeps the Nome of the last row read, or stays empty when
                        // no row matches, and is stored with the card title and the cash movement.
                        String maximo = "SELECT Nome, TipoCartao from Cliente where Codigo = @codigo";
                        SqlCommand max = new SqlCommand(maximo, conn.conectar());
                        adicionaParametro(max, "@codigo", baixa.CodOperadoCRC);
                        conn.conectar();
                        SqlDataReader dtmax = max.ExecuteReader();
                        if (dtmax.HasRows)
                        {
                            while (dtmax.Read())
                            {
                                nomeOperadora = dtmax["Nome"].ToString();
                            }
                        }
                        conn.desconectar();

                        String dataMovimento = txbDataAtual.Text;
                        // Both dates are parsed with the current culture and rewritten as
                        // yyyy-MM-dd so they can be placed inside the SQL text.
                        dataMovimento = DateTime.Parse(txbDataAtual.Text).ToString("yyyy-MM-dd");
                        String datavencimentocrc = baixa.VencimentoCRC;
                        datavencimentocrc = DateTime.Parse(baixa.VencimentoCRC).ToString("yyyy-MM-dd");
                        // Formats with grouping and swaps the separators for SQL. For example,
                        // 1.234,50 loses its dot and then its comma becomes a dot, giving 1234.50.
                        String valor = baixa.TotalBaixaDIN.ToString("N2");
                        valor = valor.Replace(".", "");
                        valor = valor.Replace(',', '.');
                        valorliquido = baixa.ValorLiquido;

                        // troco starts as the amount paid and shrinks as each title is settled, so
                        // it is the amount still left to spend. valorpago keeps the original
                        // amount for the final total.
                        float valorpago = baixa.ValorPagoDIN, troco = baixa.ValorPagoDIN;
                        if (valorpago <= 0) { MessageBox.Show("Valor pago não pode ser zero!!!"); return; }
                        progressBar1.Minimum = 0;
                        // The bar runs from 0 to one less than the row count because it is set to
                        // gridLinha before gridLinha is incremented.
                        progressBar1.Maximum = dgvCliente.Rows.Count - 1;

                        //pdv
                        float pdValorOriginal = baixa.ValorOriginal, pdDesconto = baixa.Desconto, pdAcrescimo = baixa.Acrescimo;
                        // These values stay empty unless TEF authorizes the payment. They are
                        // later stored on the card title and on the settlement record.
                        String pdOperadoraX = "", pdComprovanteS = "", pdComprovanteEstabelencimentoS = "", pdNSU = "", pdNSUSiTEF = "", pdBandeiraSiTef = ""; // https://sitef.com.br/Files/P/SITEF_INTEGRACAO_SOFTWARE_TEF.pdf

                        //TEF -- apenas os terminais configurados utilizam o TEF:
                        if (pdEmpresaTEF != "")
                        {
                            // The configured terminal list is split on commas and trimmed. For
                            // example, "1, 3" contains terminal "3", so TEF is used there.
                            bool pdTEFOk = pdTerminaisUtilizaTEF.Split(',').Select(t => t.Trim()).Contains(txbTerminal.Text);
                            if (pdTEFOk)
                            {
                                // Column 3 of the last checked row whose value is not "0" becomes
                                // pdOperadoraX. This value is sent to TEF and later stored as
                                // CodigoVendaTEF.
                                foreach (DataGridViewRow row in dgvCliente.Rows)
                                {
                                    if (Convert.ToBoolean(row.Cells[0].Value)) // Verifica se a checkbox está marcada
                                    {
                                        switch (row.Cells[3].Value?.ToString())
                                        {
                                            case "0":
                                                Console.WriteLine("Opção 1 selecionada");
                                                // This continue belongs to the foreach, so a row
                                                // whose column 3 is "0" is skipped without touching
                                                // pdOperadoraX.
                                                continue; //caso a venda seja outros mercados, nao passa pelo tef essa parcela
                                            default:
                                                pdOperadoraX = row.Cells[3].Value?.ToString();
                                                break;
                                        }
                                        
                                    }
                                }
                                TEF tef = new TEF();
                                // Operation type "1" is a sale. The paid amount is rounded to
                                // cents by formatting it with N2 and parsing it back in the same
                                // culture.
                                Boolean baixouTEF = tef.geraTEF(pdEmpresaTEF, pdNumeroTermilanTEF, pdIPTEF, "1", pdOperadoraX, double.Parse(baixa.ValorPagoDIN.ToString("N2")), baixa.TipoCartao, nomeOperadora, 1); //tipo de operacao 1 = venda

                                // A refused authorization ends the handler unless tef.manual is
                                // set. In that case the settlement continues with empty receipt
                                // and NSU fields.
                                if (!baixouTEF)
                                {
                                    if (!tef.manual)
                                    {
                                        return;
                                    }
                                }
                                else
                                { // pagamento Autorizado pela operadora
                                    // The authorized transaction's receipts, NSUs and card brand
                                    // are kept for printing and for the database rows below.
                                    pdComprovanteS = tef.comprovanteCliente;
                                    pdComprovanteEstabelencimentoS = tef.comprovanteEstabelecimento;
                                    pdNSU = tef.nsuHost;
                                    pdNSUSiTEF = tef.nsuTEF;
                                    pdBandeiraSiTef = tef.bandeira;
                                }
                            }
                        }                        


                        //Inicio da Baixa
                        int gridLinha = 0, gridLinhasNaoSelecionadas = 0;

                        // Walks every row but acts only on rows that were checked. It stops early
                        // after a partial settlement.
                        foreach (DataGridViewRow row in dgvCliente.Rows)
                        {

                            progressBar1.Value = gridLinha;

                            DataGridViewCheckBoxCell current = (DataGridViewCheckBoxCell)row.Cells[0];
                            // Inverts each checkbox. A checked row becomes false and an unchecked
                            // or empty one becomes true, so the test below picks the originally
                            // checked rows. The inverted values are what impressaobaixa counts
                            // later.
                            current.Value = !(current.Value != null && (bool)current.Value);

                            Object valorCell = current.Value;
                            // gridLinhasNaoSelecionadas ends as the number of originally checked
                            // rows reached by the loop, and it sizes the printed receipt.
                            if (valorCell is bool && !((bool)valorCell))
                            {

                                gridLinhasNaoSelecionadas++;
                                //Baixa tudo

                                int codchr = int.Parse(dgvCliente.Rows[current.RowIndex].Cells[2].Value.ToString());
                                String valorchr = dgvCliente.Rows[current.RowIndex].Cells[6].Value.ToString();
                                valorchr = valorchr.Replace(".", "");
                                valorchr = valorchr.Replace(',', '.');
                                String datachr = dgvCliente.Rows[current.RowIndex].Cells[5].Value.ToString();
                                // The title's current due date (column 5) is stored as
                                // DataVencimentoAnterior when the title is paid in full.
                                datachr = DateTime.Parse(dgvCliente.Rows[current.RowIndex].Cells[5].Value.ToString()).ToString("yyyy-MM-dd");


                                // Titles are only written while something is left to pay or the
                                // discount still covers them. Each written title code is appended
                                // with a trailing comma, and that last comma is removed after the
                                // loop. The removal needs at least one code to have been appended.
                                if (troco > 0 || (baixa.Desconto > 0 && troco + baixa.Desconto >= float.Parse(dgvCliente.Rows[current.RowIndex].Cells[6].Value.ToString())))
                                {
                                    // Adds the title code to the comma-separated list that is
                                    // written to the cash movement and the settlement record.
                                    codigoselecionado = codigoselecionado + dgvCliente.Rows[current.RowIndex].Cells[2].Value.ToString() + ",";
                                    // desconto is the remaining amount plus the dialog's discount,
                                    // rounded to cents. A title worth more than this cannot be
                                    // fully covered.
                                    double desconto = Math.Round(troco + double.Parse(baixa.Desconto.ToString("N2")), 2);
                                    double montarotulo = double.Parse(dgvCliente.Rows[current.RowIndex].Cells[6].Value.ToString());

                                    // Partial settlement happens when the title fits within
                                    // TotalBaixaDIN but exceeds remaining plus discount. For
                                    // example, with troco 20, no discount and a title of 50, the
                                    // title is split.
                                    if (float.Parse(dgvCliente.Rows[current.RowIndex].Cells[6].Value.ToString()) <= baixa.TotalBaixaDIN && montarotulo > desconto)
                                    {
                                        #region Baixa Parcial
                                        //1 - Atualiza o título selecionado com o valor pago.
                                        int cod = int.Parse(dgvCliente.Rows[current.RowIndex].Cells[2].Value.ToString());
                                        String dtmcr = dgvCliente.Rows[current.RowIndex].Cells[4].Value.ToString();
                                        dtmcr = DateTime.Parse(dgvCliente.Rows[current.RowIndex].Cells[4].Value.ToString()).ToString("yyyy-MM-dd");
                                        String dvcr = dgvCliente.Rows[current.RowIndex].Cells[5].Value.ToString();
                                        dvcr = DateTime.Parse(dgvCliente.Rows[current.RowIndex].Cells[5].Value.ToString()).ToString("yyyy-MM-dd");
                                        // The partial title is rewritten so that both its Valor
                                        // and its ValorPago equal the amount still left to spend.
                                        String valpago = troco.ToString();
                                        valpago = valpago.Replace(".", "");
                                        valpago = valpago.Replace(',', '.');
                                        // The remainder is the title value minus the amount left
                                        // and minus the discount. For example, 50 − 20 − 0 gives
                                        // 30 for the new title.
                                        float total = float.Parse(dgvCliente.Rows[current.RowIndex].Cells[6].Value.ToString()) - troco - baixa.Desconto;
                                        String valortotal = total.ToString();
                                        valortotal = valortotal.Replace(".", "");
                                        valortotal = valortotal.Replace(',', '.');
                                        float fvalortotal = float.Parse(valortotal);

                                        conn.conectar();
                                        // Marks the original title as paid with the leftover
                                        // amount and today's movement date, keeping its due date
                                        // in DataVencimentoAnterior.
                                        comando.CommandText = "update ContaReceber set Valor = " + "'" + valpago + "'" + ", DataPagamento = " + "'" + dataMovimento + "'" + ", ValorPago = " + "'" + valpago + "'" + ", TipoPagamento = 'CRD', DataHoraUltimaGravacao = getdate(), DataVencimentoAnterior = " + "'" + dvcr + "'" + ", UsuarioUltimaGravacao = @usuario where codigo =   " + codchr;
                                        comando.Parameters.Clear();
                                        adicionaParametro(comando, "@usuario", parametros.usuario);
                                        comando.ExecuteNonQuery();
                                        conn.desconectar();



                                        //2 - Inserir o registro na ContaReceber com o restante do título.
                                        conn.conectar();
                                        // Reads the account type of the original title so the
                                        // remainder title gets the same type.
                                        comando.CommandText = "select CodTipoConta, NomeTipoConta from ContaReceber where Codigo = '" + cod + "'";
                                        SqlDataReader dtrcr = comando.ExecuteReader();
                                        dtrcr.Read();
                                        int codTipoConta = int.Parse(dtrcr["CodTipoConta"].ToString());
                                        String nomeTipoConta = dtrcr["NomeTipoConta"].ToString();
                                        conn.desconectar();

                                        conn.desconectar();
                                        conn.conectar();
                                        // Creates the remainder title with the original movement
                                        // and due dates, installment data from columns 8 and 9,
                                        // the sale code from column 3, and an observation naming
                                        // the original title code.
                                        comando.CommandText = "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, Observacao, TipoPagamento, CodEmp, DataHoraUltimaGravacao, UsuarioUltimaGravacao, CodVendaC) VALUES (" + "'" + codTipoConta.ToString() + "'" + ", @nomeTipoConta, " + "'" + dtmcr + "'" + ", " + "'" + dvcr + "'" + ", @codCliente, @nomeCliente, " + "'" + valortotal + "'" + ", @parcela, @totalParcela, " + "'RESTANTE DO TÍTULO " + cod.ToString() + "'" + "," + "'CRD'" + " ," + " '" + codigoempresa.ToString() + "'" + ", getdate(), @usuario, @codVenda)";
                                        comando.Parameters.Clear();
                                        adicionaParametro(comando, "@nomeTipoConta", nomeTipoConta);
                                        adicionaParametro(comando, "@codCliente", txbCodCliente.Text);
                                        adicionaParametro(comando, "@nomeCliente", txbNomeCliente.Text);
                                        adicionaParametro(comando, "@parcela", dgvCliente.Rows[current.RowIndex].Cells[8].Value.ToString());
                                        adicionaParametro(comando, "@totalParcela", dgvCliente.Rows[current.RowIndex].Cells[9].Value.ToString());
                                        adicionaParametro(comando, "@usuario", parametros.usuario);
                                        adicionaParametro(comando, "@codVenda", dgvCliente.Rows[current.RowIndex].Cells[3].Value.ToString());
                                        comando.ExecuteNonQuery();
                                        conn.desconectar();

                                        // After a partial settlement the money is used up, so the
                                        // loop ends and no later checked row is processed.
                                        break;

                                        #endregion

                                    }
                                    else
                                    {

                                        // The full title value leaves the remaining amount, even
                                        // when the recorded ValorPago below is reduced or
                                        // increased. It is rounded to cents so paying the exact sum
                                        // leaves zero.
                                        troco = (float)Math.Round(troco - float.Parse(dgvCliente.Rows[current.RowIndex].Cells[6].Value.ToString()), 2);

                                        String valor2 = "";

                                        if (baixa.Desconto > 0)
                                        {
                                            // The discount is spread in proportion to each title's
                                            // share of the original total. For example, a title of
                                            // 100 with a discount of 10 on 200 gets 5 off, and
                                            // ValorPago becomes 95.
                                            float valorComDesconto = float.Parse(dgvCliente.Rows[current.RowIndex].Cells[6].Value.ToString()) * pdDesconto / pdValorOriginal;
                                            valor2 = (float.Parse(dgvCliente.Rows[current.RowIndex].Cells[6].Value.ToString()) - valorComDesconto).ToString("N2");
                                            valor2 = valor2.Replace(".", "");
                                            valor2 = valor2.Replace(',', '.');
                                        }
                                        else if (baixa.Acrescimo > 0)
                                        {
                                            // The surcharge is spread the same way. For example, a
                                            // title of 100 with a surcharge of 10 on 200 gets
                                            // ValorPago 105.
                                            float valorComAcrescimo = float.Parse(dgvCliente.Rows[current.RowIndex].Cells[6].Value.ToString()) * pdAcrescimo / pdValorOriginal;
                                            valor2 = (float.Parse(dgvCliente.Rows[current.RowIndex].Cells[6].Value.ToString()) + valorComAcrescimo).ToString("N2");
                                            valor2 = valor2.Replace(".", "");
                                            valor2 = valor2.Replace(',', '.');
                                        }
                                        else
                                        {
                                            // With neither discount nor surcharge, ValorPago is
                                            // the title value as shown in the grid.
                                            valor2 = dgvCliente.Rows[current.RowIndex].Cells[6].Value.ToString();
                                            valor2 = valor2.Replace(".", "");
                                            valor2 = valor2.Replace(',', '.');
                                        }
                                        conn.desconectar();
                                        conn.conectar();
                                        // Settles the title in full with the computed ValorPago
                                        // and today's movement date.
                                        comando.CommandText = "update ContaReceber set DataPagamento = " + "'" + dataMovimento + "'" + ", ValorPago = " + "'" + valor2 + "'" + ", TipoPagamento = 'CRD', DataHoraUltimaGravacao = getdate(), UsuarioUltimaGravacao = @usuario, DataVencimentoAnterior = " + "'" + datachr + "'" + " where codigo =   " + codchr;
                                        comando.Parameters.Clear();
                                        adicionaParametro(comando, "@usuario", parametros.usuario);
                                        comando.ExecuteNonQuery();
                                        conn.desconectar();
                                    }
                                    //Fim da Baixa

                                }


                            }
                            // gridLinha counts every row visited, checked or not, and drives the
                            // progress bar.
                            gridLinha++;


                        }

                        //Grava o Troco
                        if (pdPermiteBaixaParcialAcrescimo == "S")
                        {
                            // Only when the setting allows it, the dialog reports change marked
                            // "Restante" and there is a surcharge, a new open title is created for
                            // the surcharge part.
                            if (baixa.Troco > 0)
                            {
                                if (baixa.TrocoRestante == "Restante")
                                {
                                    if (baixa.Acrescimo > 0)
                                    {
                                        float valorAcrescimo, TrocoAcrescimo, valorTotalParaGravarC;
                                        TrocoAcrescimo = baixa.Troco;
                                        valorAcrescimo = baixa.Acrescimo;
                                        // The new title takes the smaller of change and surcharge.
                                        // For example, change 15 and surcharge 10 give a title of
                                        // 10.
                                        if (TrocoAcrescimo > valorAcrescimo) valorTotalParaGravarC = baixa.Acrescimo; else valorTotalParaGravarC = baixa.Troco;
                                        String valorParcial = valorTotalParaGravarC.ToString("N2");
                                        valorParcial = valorParcial.Replace(".", "");
                                        valorParcial = valorParcial.Replace(',', '.');
                                        // Both the movement date and the due date of this title
                                        // are today.
                                        String ven = DateTime.Parse(DateTime.Now.ToString()).ToString("yyyy-MM-dd");
                                        String mov = DateTime.Parse(DateTime.Now.ToString()).ToString("yyyy-MM-dd");

                                        conn.desconectar();
                                        conn.conectar();
                                        comando.CommandText = "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, Observacao, TipoPagamento, CodEmp, DataHoraUltimaGravacao, UsuarioUltimaGravacao) VALUES (1,'VENDA'" + "," + "'" + ven + "'" + "," + "'" + mov + "'" + ", @codCliente, @nomeCliente, " + "'" + valorParcial + "'" + ", " + "'1'" + ", " + "'1'" + ", " + "'VALOR REFERÊNTE A BAIXA COM ACRÉSCIMO'" + "," + "'CRD'" + " ," + " '" + codigoempresa.ToString() + "'" + ", getdate(), @usuario)";
                                        comando.Parameters.Clear();
                                        adicionaParametro(comando, "@codCliente", txbCodCliente.Text);
                                        adicionaParametro(comando, "@nomeCliente", txbNomeCliente.Text);
                                        adicionaParametro(comando, "@usuario", parametros.usuario);
                                        comando.ExecuteNonQuery();
                                        conn.desconectar();

                                    }
                                }
                            }
                        }


                        //	Gera string para restringir FROM ContaReceber where In () na consulta
                        codigoselecionado = codigoselecionado.Remove(codigoselecionado.Length - 1); //remove o ultimo caracter da string (ultima virgula)

                        conn.desconectar();
                        // Finds the open cash register (status A) of this terminal and company.
                        // CodigoCaixa takes the last code read and keeps its earlier value when no
                        // register is open.
                        String maxx = "SELECT Codigo from CaixaC where Terminal = @terminal and Status = 'A' and CodEmp = '" + codigoempresa.ToString() + "'";
                        SqlCommand mx = new SqlCommand(maxx, conn.conectar());
                        adicionaParametro(mx, "@terminal", txbTerminal.Text);
                        conn.conectar();
                        SqlDataReader dtx = mx.ExecuteReader();
                        if (dtx.HasRows)
                        {
                            while (dtx.Read())
                            {
                                CodigoCaixa = System.Convert.ToString(dtx["Codigo"]);
                            }
                            conn.desconectar();
                        }

                        // valor becomes the smaller of the amount paid and TotalBaixaDIN, in SQL
                        // decimal form. It is the value written to the card title, the cash
                        // movement and the settlement record.
                        if (valorpago <= baixa.TotalBaixaDIN)
                        {
                            String valorTroco = valorpago.ToString();
                            valorTroco = valorTroco.Replace(".", "");
                            valorTroco = valorTroco.Replace(',', '.');
                            valor = valorTroco;
                        }
                        else
                        {
                            valor = valor;
                        }

                        // The surcharge and discount are written into the settlement record in the
                        // same SQL decimal form.
                        String pdAcres = pdAcrescimo.ToString();
                        pdAcres = pdAcres.Replace(".", "");
                        pdAcres = pdAcres.Replace(',', '.');

                        String pdDesc = pdDesconto.ToString();
                        pdDesc = pdDesc.Replace(".", "");
                        pdDesc = pdDesc.Replace(',', '.');


                        int codigoTituloCartaoGerado;
                        // With automatic card settlement on, the card title is created already
                        // paid on its card due date and then passed to
                        // Financeiro.baixaCartaoAutomatico. Without it, the title is created open.
                        // Both paths capture the new title code through SCOPE_IDENTITY.
                        if (baixacartaoautomatico == "S")
                        {
                            conn.desconectar();
                            conn.conectar();
                            //PDV -- Insert na ContaReceber com retorno TEF
                            comando.CommandText = "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, Observacao, DataPagamento, ValorPago, TipoPagamento, CodEmp, CodVendaC, DataHoraUltimaGravacao, UsuarioUltimaGravacao, AutorizacaoCartao, NSUHost, NSUPos, Bandeira) VALUES ('1','VENDA', getdate(), '" + datavencimentocrc + "', @codOperadora, @nomeOperadora, '" + valor + "', '1', '1', 'BAIXA RECEBER COM CARTÃO',  '" + datavencimentocrc + "', '" + valor + "' ,'CRC','" + parametros.CodEmpresa.ToString() + "', '" + codigovenda.ToString() + "', getdate(), @usuario, @autorizacao, @nsuHost, @nsuPos, @bandeira); SELECT CAST(SCOPE_IDENTITY() AS int)";
                            comando.Parameters.Clear();
                            adicionaParametro(comando, "@codOperadora", baixa.CodOperadoCRC);
                            adicionaParametro(comando, "@nomeOperadora", nomeOperadora);
                            adicionaParametro(comando, "@usuario", parametros.usuario);
                            adicionaParametro(comando, "@autorizacao", baixa.AutorizacaoCRC);
                            adicionaParametro(comando, "@nsuHost", pdNSU);
                            adicionaParametro(comando, "@nsuPos", pdNSUSiTEF);
                            adicionaParametro(comando, "@bandeira", pdBandeiraSiTef);
                            codigoTituloCartaoGerado = Convert.ToInt32(comando.ExecuteScalar());
                            conn.desconectar();

                            Financeiro fin = new Financeiro();
                            // Receives the operator, sale code, total in N2 form, company, user
                            // and the new card title code.
                            fin.baixaCartaoAutomatico(baixa.CodOperadoCRC, codigovenda.ToString(), baixa.TotalBaixaDIN.ToString("N2"), parametros.CodEmpresa, parametros.usuario, codigoTituloCartaoGerado.ToString());
                        }
                        else
                        {
                            conn.desconectar();
                            conn.conectar();
                            //PDV -- Insert na ContaReceber com retorno TEF, sem baixa automática
                            comando.CommandText = "INSERT INTO ContaReceber(CodTipoConta, NomeTipoConta, DataMovimento, DataVencimento, CodCliente, NomeCliente, Valor, Parcela, TotalParcela, Observacao, TipoPagamento, CodEmp, CodVendaC, DataHoraUltimaGravacao, UsuarioUltimaGravacao, AutorizacaoCartao, NSUHost, NSUPos, Bandeira) VALUES ('1','VENDA', getdate(), '" + datavencimentocrc + "', @codOperadora, @nomeOperadora, '" + valor + "', '1', '1', 'BAIXA RECEBER COM CARTÃO', 'CRC', '" + parametros.CodEmpresa.ToString() + "', '" + codigovenda.ToString() + "', getdate(), @usuario, @autorizacao, @nsuHost, @nsuPos, @bandeira); SELECT CAST(SCOPE_IDENTITY() AS int)";
                            comando.Parameters.Clear();
                            adicionaParametro(comando, "@codOperadora", baixa.CodOperadoCRC);
                            adicionaParametro(comando, "@nomeOperadora", nomeOperadora);
                            adicionaParametro(comando, "@usuario", parametros.usuario);
                            adicionaParametro(comando, "@autorizacao", baixa.AutorizacaoCRC);
                            adicionaParametro(comando, "@nsuHost", pdNSU);
                            adicionaParametro(comando, "@nsuPos", pdNSUSiTEF);
                            adicionaParametro(comando, "@bandeira", pdBandeiraSiTef);
                            codigoTituloCartaoGerado = Convert.ToInt32(comando.ExecuteScalar());
                            conn.desconectar();
                        }

                        conn.desconectar();
                        conn.conectar();
                        // Records the receipt in the cash drawer detail under the open register.
                        // The card amount goes in the CRC column and the list of settled title
                        // codes goes in CodReceber.
                        comando.CommandText = "INSERT INTO CAIXAD(CodCaixaC, Tipo, CRC, Terminal, CodCli, NomeCli, CodReceber, DataHora, Historico) VALUES (@codCaixa, 'RECEBIMENTO'," + "'" + valor + "'" + ", @terminal, @codOperadora, @nomeOperadora, @titulos, getdate(), @historico)";
                        comando.Parameters.Clear();
                        adicionaParametro(comando, "@codCaixa", CodigoCaixa);
                        adicionaParametro(comando, "@terminal", txbTerminal.Text);
                        adicionaParametro(comando, "@codOperadora", baixa.CodOperadoCRC);
                        adicionaParametro(comando, "@nomeOperadora", nomeOperadora);
                        adicionaParametro(comando, "@titulos", codigoselecionado);
                        adicionaParametro(comando, "@historico", "RECEB. " + txbCodCliente.Text + "-" + txbNomeCliente.Text);
                        comando.ExecuteNonQuery();
                        conn.desconectar();

                        conn.desconectar();
                        conn.conectar();
                        // Writes the settlement header that links the settled titles, the card
                        // title and the TEF sale code. Its new code is kept in codigobaixareceber
                        // for receipt printing.
                        comando.CommandText = "insert into BaixaReceber(DataHoraBaixa, CodCaixaC, ValorBaixa, FormaPagamento, Acrescimo, Desconto, CodCliente, NomeCliente, Estornado, Titulos, UsuarioBaixa, CodEmp, DataBaixa, TituloCartaoGerado, CodigoVendaTEF) values (getdate(), @codCaixa, '" + valor + "', 'CRC', '" + pdAcres + "', '" + pdDesc + "', @codCliente, @nomeCliente, 'N', @titulos, @usuarioBaixa, '" + codigoempresa.ToString() + "', getdate(), '" + codigoTituloCartaoGerado.ToString() + "', @codigoVendaTEF); SELECT CAST(SCOPE_IDENTITY() AS int)";
                        comando.Parameters.Clear();
                        adicionaParametro(comando, "@codCaixa", CodigoCaixa);
                        adicionaParametro(comando, "@codCliente", txbCodCliente.Text);
                        adicionaParametro(comando, "@nomeCliente", txbNomeCliente.Text);
                        adicionaParametro(comando, "@titulos", codigoselecionado);
                        adicionaParametro(comando, "@usuarioBaixa", baixa.usuarioBaixa);
                        adicionaParametro(comando, "@codigoVendaTEF", pdOperadoraX);
                        //codigobaixareceber
                        codigobaixareceber = Convert.ToInt32(comando.ExecuteScalar());
                        conn.desconectar();
                        // Leaves "CRC" as the last payment form in the shared parameters.
                        parametros.formapagamentopdv2 = "CRC";

                        // TEF receipts are printed only when a customer receipt came back, first
                        // the customer copy and then the establishment copy.
                        if (pdComprovanteS != null)
                        {
                            if (pdComprovanteS != "")
                            {
                                //realiza impressão dos comprovantes
                                ImpressaoACBR a = new ImpressaoACBR();
                                a.impressaoTEF(pdComprovanteS, posPrinter);
                                a.impressaoTEF(pdComprovanteEstabelencimentoS, posPrinter);

                            }
                        }


                        // Passes the number of settled titles so the printed receipt height grows
                        // with them.
                        impressaobaixa(gridLinhasNaoSelecionadas, codigobaixareceber);

                        // Reloads the titles. With chkTitulo checked the grid is emptied instead
                        // and the totals are recomputed.
                        buscaReceber();
                        if (chkTitulo.Checked == true)
                        {
                            dgvCliente.Rows.Clear();
                            atualizaTotais();
                        }

                        valortotalvenda = 0;

                        // Resets the dialog result, the code list, the labels and the running
                        // totals so the next settlement starts from zero.
                        limpatela();
                        mensagemfinal();
                        // The cash drawer opens only when both the drawer setting and the
                        // card-drawer setting are "S".
                        if (utilizagaveta == "S" && gavetaCRC == "S") { 
                            acbr.abrirGavetaPDV(posPrinter);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Every parameter value is converted to a string before it is added, so a null becomes an
        /// empty string and numbers are sent as text.
        /// </summary>
        private static void adicionaParametro(SqlCommand cmd, String nome, object valor)
        {
            cmd.Parameters.AddWithValue(nome, Convert.ToString(valor));
        }

        /// <summary>
        /// Clicks on the checkbox column "x" are handled by dgvCliente_CellContentClick. Clicks on
        /// any other cell of a data row (not the header, index −1) record that row's title and sale
        /// codes.
        /// </summary>
        private void dgvCliente_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == dgvCliente.Columns["x"].Index)
            {
            }
            else
            {
                if (dgvCliente.Rows.Count > 0 && e.RowIndex >= 0)
                {
                    codigoreceber = int.Parse(dgvCliente.Rows[e.RowIndex].Cells[2].Value.ToString());
                    codigovenda = int.Parse(dgvCliente.Rows[e.RowIndex].Cells[3].Value.ToString());
                    // Commits any pending cell edit and sets selecionou to mark that a row was
                    // picked.
                    dgvCliente.EndEdit();
                    selecionou = 1;
                }
            }

        }

        /// <summary>
        /// Keeps the running selected totals in step with the checkboxes. They are used by the card
        /// handler's guard and shown in the labels.
        /// </summary>
        public void dgvCliente_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == dgvCliente.Columns["x"].Index)
            {
                // Committing the edit first makes Cells[0] hold the value after the click, so a
                // newly checked box reads "True".
                dgvCliente.EndEdit();

                if ((dgvCliente.Rows[e.RowIndex].Cells[0].Value.ToString()) == "True")
                {
                    // Checking a row adds its columns 6, 7 and 12 to the totals, and unchecking
                    // subtracts the same cells. For example, checking a row of 100, 105 and 5
                    // raises the three totals by those amounts.
                    valorselecionado = valorselecionado + float.Parse(dgvCliente.Rows[e.RowIndex].Cells[6].Value.ToString());
                    valorselecionadocomjuros = valorselecionadocomjuros + float.Parse(dgvCliente.Rows[e.RowIndex].Cells[7].Value.ToString());
                    valorjuros = valorjuros + float.Parse(dgvCliente.Rows[e.RowIndex].Cells[12].Value.ToString());
                    lblValorSelecinado.Text = valorselecionado.ToString("N2");
                    lblValorSelecionadoJuros.Text = valorselecionadocomjuros.ToString("N2");
                }
                else
                {
                    valorselecionado = valorselecionado - float.Parse(dgvCliente.Rows[e.RowIndex].Cells[6].Value.ToString());
                    valorselecionadocomjuros = valorselecionadocomjuros - float.Parse(dgvCliente.Rows[e.RowIndex].Cells[7].Value.ToString());
                    valorjuros = valorjuros - float.Parse(dgvCliente.Rows[e.RowIndex].Cells[12].Value.ToString());
                    lblValorSelecinado.Text = valorselecionado.ToString("N2");
                    lblValorSelecionadoJuros.Text = valorselecionadocomjuros.ToString("N2");
                }
            }
        }

        //Verificar o caixa aberto
        private bool verificarcaixaaberto()
        {

            // The terminal number is read from Parametros.ini in the current directory, not from
            // the screen.
            IniFile ini;
            ini = new IniFile(Environment.CurrentDirectory.ToString() + @"\Parametros.ini");
            string terminal = ini.IniReadValue("CAIXA", "Terminal");

            conn.desconectar();
            conn.conectar();
            comando.CommandText = "SELECT count(Terminal) as codigo FROM CaixaC WHERE Terminal = @terminal and Status = 'A' and CodEmp = '" + codigoempresa.ToString() + "'";
            comando.Parameters.Clear();
            adicionaParametro(comando, "@terminal", terminal);
            SqlDataReader dt = comando.ExecuteReader();
            dt.Read();
            // When the count is zero, the method returns false without checking any date.
            int codigo = int.Parse(dt["codigo"].ToString());
            conn.desconectar();

            if (codigo >= 1)
            {

                conn.conectar();
                // Style 103 returns the open register's date as dd/mm/yyyy.
                comando.CommandText = "SELECT convert(varchar, data, 103) as data FROM CaixaC WHERE Terminal = @terminal and Status = 'A' and CodEmp = '" + codigoempresa.ToString() + "'";
                comando.Parameters.Clear();
                adicionaParametro(comando, "@terminal", terminal);
                SqlDataReader dts = comando.ExecuteReader();
                dts.Read();
                string data = dts["data"].ToString();
                conn.desconectar();

                bool result = true;

                DateTime date1 = System.DateTime.Now;
                int abc = Convert.ToInt32(date1.ToString("ddMMyyyy"));

                // Removing the slashes leaves ddMMyyyy, which is compared as an integer with
                // today's date in the same form. The method returns true only when they match,
                // meaning the open register is dated today.
                int dataatual = Convert.ToInt32((data.Replace("/", "")).ToString());

                result = dataatual == abc ? false : true;

                if (result)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        // Pinta as celulas para identificar valores da baixa
        private void dgvCliente_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Columns 6 and 7 get fixed colors whenever they hold a value. Column 3 is colored
            // only when it reads "PAGO".
            if (e.Value != null && e.ColumnIndex == 6)
            {
                e.CellStyle.BackColor = Color.LightCyan;
                e.CellStyle.ForeColor = System.Drawing.Color.Black;
            }
            else if (e.Value != null && e.ColumnIndex == 7)
            {
                e.CellStyle.BackColor = Color.DarkCyan;
                e.CellStyle.ForeColor = System.Drawing.Color.White;
            }
            else if (e.Value != null && e.ColumnIndex == 3 && e.Value.Equals("PAGO"))
            {
                e.CellStyle.BackColor = Color.Blue;
                e.CellStyle.ForeColor = Color.White;
            }
            if (e.Value != null && e.ColumnIndex == 1 && e.Value.Equals("ATZ"))
            {
                e.CellStyle.BackColor = Color.DarkCyan;
                e.CellStyle.ForeColor = Color.White;
            }
            else if (e.Value != null && e.ColumnIndex == 1 && e.Value.Equals("DIA"))
            {
                e.CellStyle.BackColor = Color.LightCyan;
                e.CellStyle.ForeColor = Color.Black;
            }
            // A value "C" in column 13 recolors the whole row through its default style, not just
            // this cell.
            if (e.Value != null && e.ColumnIndex == 13 && e.Value.Equals("C"))
            {
                DataGridViewRow row2 = dgvCliente.Rows[e.RowIndex];
                row2.DefaultCellStyle.BackColor = Color.Red;
                row2.DefaultCellStyle.ForeColor = Color.White;
            }
        }



        private void BuscaCliente()
        {
            // With an empty code, the search dialog is opened. parametros.codigo is zeroed first,
            // so closing the dialog without choosing leaves the code box untouched.
            if (txbCodCliente.Text == "")
            {
                txbNomeCliente.Text = "";
                parametros.codigo = 0;
                buscaCliente bc = new buscaCliente();
                bc.ShowDialog();
                if (parametros.codigo != 0) txbCodCliente.Text = parametros.codigo.ToString();
            }
            else
            {
                try
                {
                    conn.desconectar();
                    String con = "SELECT * FROM Cliente WHERE codigo = @codigo";
                    SqlCommand sel = new SqlCommand(con, conn.conectar());
                    adicionaParametro(sel, "@codigo", txbCodCliente.Text);
                    conn.conectar();
                    // The name is read from the sixth column of the row. When no client matches,
                    // reading after a failed Read throws, and the catch shows the not-found
                    // message.
                    using (IDataReader dr = sel.ExecuteReader())
                    {
                        dr.Read();
                        txbNomeCliente.Text = dr[5].ToString();
                    }
                }
                catch (Exception)
                {

                    // Any failure in the lookup returns focus to the code box and clears the name.
                    txbCodCliente.Focus();
                    txbNomeCliente.Text = "";
                    MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }
            }
        }

        /// <summary>
        /// Leaving the code box triggers the client lookup, or the search dialog when the box is
        /// empty.
        /// </summary>
        private void txbCodCliente_Leave(object sender, EventArgs e)
        {
            BuscaCliente();
        }

        private void dgvCliente_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {

        }

        private void limpatela()
        {
            // Replaces the dialog result object so no amounts carry over into the next settlement.
            baixa = new baixaReceber();
            txbCodCliente.Focus();
            chkSelecionarTodos.Checked = false;
            lblValorSelecinado.Text = "0,00";
            lblValorSelecionadoJuros.Text = "0,00";
            // The title code list is appended to on every settlement, so it must be emptied here
            // or codes would pile up across settlements.
            codigoselecionado = "";
        }

        private void mensagemfinal()
        {
            // The running totals are zeroed to match the cleared selection. If they were left
            // unchanged, later checkbox clicks would add to stale sums.
            valorselecionado = 0;
            valorselecionadocomjuros = 0;
            valorjuros = 0;
            progressBar1.Value = 0;
        }

        private void impressaobaixa(int tamanhoparaimpressao, int codigoBaixa)
        {
            // When pdvAbriu is set, the output is chosen by the centralizer setting alone.
            // Otherwise the user picks the format in ImpressaoVendas.
            if (pdvAbriu)
            {
                if (impressaocentralizador == "S")
                {
                    Aplicacoes.Imprimir print = new Aplicacoes.Imprimir();
                    print.ShowDialog();
                    if (print.imprimiu)
                    {
                        String imp = ini.IniReadValue("IMPRESSORAVENDAS", "CAMINHO");
                        if (imp == null || imp == "")
                        {
                            imp = ini.IniReadValue("IMPRESSORA", "IMPRESSORA");
                        }
                        ImpressaoACBR acbr = new ImpressaoACBR();
                        // Prints the receipt for the settlement stored in the field
                        // codigobaixareceber, not the codigoBaixa argument.
                        acbr.impressaoRecibo(codigobaixareceber.ToString(), posPrinter, false, false);
                    }
                }
                else
                {
                    //Impressão antiga para a gaveta na impressora fiscal
                    PrintDocument doc = new PrintDocument();
                    string impressora = ini.IniReadValue("IMPRESSORA", "IMPRESSORA");

                    String visu = ini.IniReadValue("IMPRESSORA", "VISUALIZA");
                    doc.PrinterSettings.PrinterName = impressora;
                    doc.DocumentName = "Cupom";
                    int i = 0;
                    foreach (DataGridViewRow row in dgvCliente.Rows)
                    {
                        DataGridViewCheckBoxCell current = (DataGridViewCheckBoxCell)row.Cells[0];
                        // After the card handler's inversion, unchecked rows are the ones that
                        // were settled, so i counts them.
                        if (!Convert.ToBoolean(current.Value))
                        {
                            i++;
                        }
                    }

                    if (i > 0 && i <= 1000)
                    {
                        // The page height grows by 20 for each settled title. For example, 3
                        // titles give 390 + 60 = 450. With no unchecked rows, or more than 1000,
                        // the default paper size is kept.
                        doc.DefaultPageSettings.PaperSize = new PaperSize("Cupom", 285, 390 + (tamanhoparaimpressao * 20)); //para centralizador não precisa desse detalhe
                    }

                    doc.PrintPage += ImpressaoCrediario_PrintPage;
                    // A VISUALIZA value of "Sim" shows a maximized preview. Any other value prints
                    // straight to the configured printer.
                    if (visu == "Sim")
                    {
                        previaImpressao.Document = doc;
                        previaImpressao.WindowState = FormWindowState.Maximized;
                        previaImpressao.ShowDialog();
                    }
                    else
                    {
                        doc.Print();
                    }
                }
            }
            else
            {
                #region Nova modificação com opção de impressão cupom ou grafico

                // The dialog stores the chosen format in parametros.impressaovenda and returns the
                // number of copies and the WhatsApp and PDF flags.
                ImpressaoVendas pig = new ImpressaoVendas();
                pig.ShowDialog();
                impressao = parametros.impressaovenda.ToString();
                int copias = 1;
                copias = pig.copias;

                // "GRÁFICA" prints the graphic layout for the settlement code passed in. Any value
                // other than it and "CUPOM" prints nothing.
                if (impressao == "GRÁFICA")
                {
                    ImpressaoACBR acbr = new ImpressaoACBR();
                    acbr.impressaoBaixaGrafico(codigoBaixa.ToString());
                }

                if (impressao == "CUPOM")
                {
                    //Impressão antiga para a gaveta na impressora fiscal
                    PrintDocument doc = new PrintDocument();
                    string impressora = ini.IniReadValue("IMPRESSORA", "IMPRESSORA");

                    String visu = ini.IniReadValue("IMPRESSORA", "VISUALIZA");
                    doc.PrinterSettings.PrinterName = impressora;
                    doc.DocumentName = "Cupom";
                    int i = 0;
                    foreach (DataGridViewRow row in dgvCliente.Rows)
                    {
                        DataGridViewCheckBoxCell current = (DataGridViewCheckBoxCell)row.Cells[0];
                        if (!Convert.ToBoolean(current.Value))
                        {
                            i++;
                        }
                    }

                    // The paper size is computed here even when the centralizer path below ignores
                    // the document.
                    if (i > 0 && i <= 1000)
                    {
                        doc.DefaultPageSettings.PaperSize = new PaperSize("Cupom", 285, 390 + (tamanhoparaimpressao * 20)); //para centralizador não precisa desse detalhe
                    }


                    if (impressaocentralizador == "S")
                    {
                        String imp = ini.IniReadValue("IMPRESSORAVENDAS", "CAMINHO");
                        if (imp == null || imp == "")
                        {
                            imp = ini.IniReadValue("IMPRESSORA", "IMPRESSORA");
                        }
                        ImpressaoACBR acbr = new ImpressaoACBR();

                        // The centralizer receipt is sent once per requested copy, each time with
                        // the dialog's WhatsApp and PDF flags.
                        for (int l = 0; l < copias; l++)
                        {
                            acbr.impressaoRecibo(codigobaixareceber.ToString(), posPrinter, pig.whats, pig.pdf);
                        }
                    }
                    else
                    {
                        doc.PrintPage += ImpressaoCrediario_PrintPage;
                        if (visu == "Sim")
                        {
                            previaImpressao.Document = doc;
                            previaImpressao.WindowState = FormWindowState.Maximized;
                            previaImpressao.ShowDialog();
                        }
                        else
                        {
                            doc.Print();
                        }
                    }
                }
                #endregion
            }

        }
    }
}
