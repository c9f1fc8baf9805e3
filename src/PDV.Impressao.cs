/*
 * Draws a non-fiscal sale receipt and handles the sale-editing actions of the PDV form. The
 * PrintPage handler builds the receipt from several sources: header fields that Initialize loads,
 * the product grid, the total and surcharge/discount text boxes, and the payment list. It also
 * queries the database for a ticket's remaining balance and for the crediário customer. A static
 * helper wraps a long note into fixed-width lines for that handler. The discount and surcharge
 * routines change the sale total and refuse to combine with each other, cancelaVenda removes a
 * sale after a permission check, and Initialize runs once the form is shown and ends by clearing
 * the screen.
 */
using CriptografiaValdir;
using MetroFramework;
using Newtonsoft.Json;
using Principal;
using Principal.Aplicacoes;
using Principal.Classes;
using RestSharp;
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using static System.Net.Mime.MediaTypeNames;

namespace Principal
{
    public partial class PDV : Form
    {
        /// <summary>
        /// PrintPage handler that draws the whole receipt on one page, because it never sets
        /// HasMorePages. posicao is a single rectangle that is moved down, usually 15 px per
        /// printed line, with X choosing the column. So the order of the DrawString calls below is
        /// the order of the lines on paper.
        /// </summary>
        private void impressaoVendaPagamentos(object sender, PrintPageEventArgs ev)
        {
            float[] dashValues = { 2, 2 };
            System.Drawing.Pen blackPen = new System.Drawing.Pen(Color.Black, 1);
            blackPen.DashPattern = dashValues;

            // Sizes are in pixels, not points, so they don't depend on the printer's resolution.
            // The number in each variable name is not its size: fonteArial10Bold is 14 px bold
            // Arial, and fonteArial6Regu is 10 px bold Lucida Sans Unicode.
            System.Drawing.Font fonteArial10Bold = new System.Drawing.Font("Arial", 14, System.Drawing.FontStyle.Bold, GraphicsUnit.Pixel);
            System.Drawing.Font fonteArial10Negr = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold, GraphicsUnit.Pixel);
            System.Drawing.Font fonteArial18Bold = new System.Drawing.Font("Arial", 18, System.Drawing.FontStyle.Bold, GraphicsUnit.Pixel);

            System.Drawing.Font fonteArial8Regu = new System.Drawing.Font("Lucida Sans Unicode", 10, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel);
            System.Drawing.Font fonteArial7Regu = new System.Drawing.Font("Lucida Sans Unicode", 8, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel);

            System.Drawing.Font fonteArial12Bold = new System.Drawing.Font("Lucida Sans Unicode", 14, System.Drawing.FontStyle.Bold, GraphicsUnit.Pixel);

            System.Drawing.Font fonteArial10Regu = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel);

            System.Drawing.Font fonteArial6Regu = new System.Drawing.Font("Lucida Sans Unicode", 10, System.Drawing.FontStyle.Bold, GraphicsUnit.Pixel);

            SolidBrush corpreta = new SolidBrush(System.Drawing.Color.Black);
            SolidBrush corUm = new SolidBrush(System.Drawing.Color.Red);
            System.Drawing.Rectangle posicao = new System.Drawing.Rectangle(0, 10, largura, 30);

            string espaco = " . ";
            System.Drawing.SizeF stringsize = ev.Graphics.MeasureString(espaco, fonteArial8Regu);
            // The width set from largura above is replaced here, so every line is laid out in a
            // 527 px wide, 30 px tall box starting at the current Y.
            posicao.Width = 527;

            // Far/Far aligns text to the bottom-right of the rectangle and Center/Center to its
            // middle. Near/Near, top-left, is the format every DrawString in this method passes.
            System.Drawing.StringFormat alinhamentodireita = new System.Drawing.StringFormat();
            alinhamentodireita.Alignment = StringAlignment.Far;
            alinhamentodireita.LineAlignment = StringAlignment.Far;

            System.Drawing.StringFormat alinhamentocentro = new System.Drawing.StringFormat();
            alinhamentocentro.Alignment = StringAlignment.Center;
            alinhamentocentro.LineAlignment = StringAlignment.Center;

            System.Drawing.StringFormat alinhamentoesquerda = new System.Drawing.StringFormat();
            alinhamentoesquerda.Alignment = StringAlignment.Near;
            alinhamentoesquerda.LineAlignment = StringAlignment.Near;


            // tp stays empty unless the sale has exactly one payment, so a split payment prints
            // "Pagamento: " with nothing after it.
            string tp = "";

            if (listaPagamento.Count == 1)
            {
                tp = listaPagamento[0].tipoPagamento;
                // Sets the form-level customer name only in the single-payment case; with several
                // payments the field keeps whatever it held before.
                clienteImpressao = listaPagamento[0].nomeCliente;

            }


            // Turns the stored payment code into the label shown on the "Pagamento:" line. A code
            // not listed here, such as TKT, is printed as the raw code.
            if (tp == "DIN")
            {
                tp = "Dinheiro";
            }
            else if (tp == "CHV")
            {
                tp = "Cheque a Vista";
            }
            else if (tp == "CHP")
            {
                tp = "Cheque a Prazo";
            }
            else if (tp == "CRC")
            {
                tp = "Cartão";
            }
            else if (tp == "CRD")
            {
                tp = "Crediário";
            }
            else if (tp == "PIX")
            {
                tp = "PIX";
            }

            // Indexing [0] requires at least one payment; an empty list throws
            // ArgumentOutOfRangeException here, before anything is drawn. The customer defaults to
            // the first payment's customer.
            string codcli = listaPagamento[0].codCliente;
            string nomecli = listaPagamento[0].nomeCliente;
            // When several crediário (CRD) payments exist, the last one's customer wins. That
            // customer is printed on the header and is the one looked up for the signature block
            // further down.
            for (int p = 0; p < listaPagamento.Count; p++)
            {
                if (listaPagamento[p].tipoPagamento == "CRD")
                {

                    codcli = listaPagamento[p].codCliente;
                    nomecli = listaPagamento[p].nomeCliente;
                }
            }





            //PRINTANDO CABEÇALHO

            posicao.Y += 15;
            // Each header line advances 15 px and restarts at the left margin, X = 5.
            posicao.X = 5;
            ev.Graphics.DrawString("-------------------CUPOM NÃO FISCAL--------------------", fonteArial10Bold, corpreta, posicao,
           alinhamentoesquerda);


            posicao.Y += 15;
            posicao.X = 5;
            ev.Graphics.DrawString(fantasiaemitente, fonteArial10Bold, corpreta, posicao,
           alinhamentoesquerda);

            posicao.Y += 15;
            posicao.X = 5;
            ev.Graphics.DrawString("CNPJ: " + cnpjEmpresa, fonteArial10Bold, corpreta, posicao,
           alinhamentoesquerda);

            posicao.Y += 15;
            posicao.X = 5;
            ev.Graphics.DrawString("PDV : " + txbTerminal.Text, fonteArial10Bold, corpreta, posicao,
           alinhamentoesquerda);


            posicao.Y += 15;
            posicao.X = 5;
            ev.Graphics.DrawString("Usuário: " + parametros.usuario, fonteArial10Bold, corpreta, posicao,
           alinhamentoesquerda);


            posicao.Y += 15;
            posicao.X = 5;
            ev.Graphics.DrawString("Venda: " + codigovenda.ToString(), fonteArial10Bold, corpreta, posicao,
           alinhamentoesquerda);


            posicao.Y += 15;
            posicao.X = 5;
            // Prints the time of printing, not a time stored with the sale, so a reprint shows a
            // later time.
            ev.Graphics.DrawString("Data Hora: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"), fonteArial10Bold, corpreta, posicao,


            alinhamentoesquerda);


            posicao.Y += 15;
            posicao.X = 5;
            ev.Graphics.DrawString("Cliente: " + nomecli, fonteArial10Bold, corpreta, posicao,
           alinhamentoesquerda);

            posicao.Y += 15;
            posicao.X = 5;
            ev.Graphics.DrawString("Pagamento: " + tp, fonteArial10Bold, corpreta, posicao,
           alinhamentoesquerda);



            posicao.Y += 15;
            posicao.X = 5;
            ev.Graphics.DrawString("----------------------PRODUTOS------------------------", fonteArial10Bold, corpreta, posicao,
           alinhamentoesquerda);



            posicao.Y += 15;
            posicao.X = 5;
            ev.Graphics.DrawString("Nome   -   Quant   -   VrUnit   -   VrTotal", fonteArial10Bold, corpreta, posicao,
           alinhamentoesquerda);


            posicao.Y += 15;
            posicao.X = 5;
            string l = "----------------------------------------------------------------------";
            ev.Graphics.DrawString(l, fonteArial10Bold, corpreta, posicao,
           alinhamentoesquerda);

            //CONTEUDO
            for (int i = 0; i < dgvProdutoaa.RowCount; i++)
            {
                // Each grid row takes two printed lines. The first line joins cells 1 and 2 with
                // "-". The second line shows the quantity (cell 5) at X = 30, cell 4 with "R$ " at
                // X = 90 and cell 6 with "R$ " at X = 180. Cells 4 and 6 use ?. and print just "R$
                // " when empty, while a null in cells 1, 2 or 5 throws.
                posicao.Y += 15;
                posicao.X = 5;
                ev.Graphics.DrawString(dgvProdutoaa.Rows[i].Cells[1].Value.ToString() + "-" + dgvProdutoaa.Rows[i].Cells[2].Value.ToString(), fonteArial10Regu, corpreta, posicao,
               alinhamentoesquerda);


                // The quantity cell text is parsed with the current culture and reprinted with two
                // decimals, so 1,5000 prints as 1,50.
                decimal qtd = decimal.Parse(dgvProdutoaa.Rows[i].Cells[5].Value.ToString());
                posicao.Y += 15;
                posicao.X = 30;
                ev.Graphics.DrawString(qtd.ToString("N2"), fonteArial10Negr, corpreta, posicao,
               alinhamentoesquerda);

                posicao.X = 90;
                ev.Graphics.DrawString("R$ " + dgvProdutoaa.Rows[i].Cells[4].Value?.ToString(), fonteArial10Negr, corpreta, posicao,
               alinhamentoesquerda);
                posicao.X = 180;

                ev.Graphics.DrawString("R$ " + dgvProdutoaa.Rows[i].Cells[6].Value?.ToString(), fonteArial10Negr, corpreta, posicao,
               alinhamentoesquerda);



            }

            //PAGAMENTO
            decimal subtotal = decimal.Parse(lblSubTotal.Text);
            // Both totals are parsed from the screen text with the current culture. The default
            // number style accepts thousands separators, so formatted values such as 1.234,56
            // parse in a culture that uses comma decimals.
            decimal total = decimal.Parse(txbValorTotalVenda.Text);
            decimal somaPagamentos = 0;

            if (listaPagamento.Count > 0)
            {


                for (int i = 0; i < listaPagamento.Count; i++)
                {
                    // valorPago is stored as text and parsed per payment; a value that is not a
                    // number throws FormatException and stops the print.
                    somaPagamentos += decimal.Parse(listaPagamento[i].valorPago);

                }

                // When the amounts handed over exceed the total, the receipt shows that amount as
                // subtotal and total. Example: the total is 42,30 and the customer pays 50,00 in
                // cash, so 50,00 > 42,30 and both lines print 50,00. The change still appears in
                // the payment rows.
                if(somaPagamentos > total)
                {
                    subtotal = somaPagamentos;
                    total = somaPagamentos;
                }

            }



            posicao.Y += 15;
            posicao.X = 5;
            ev.Graphics.DrawString("------------------------PAGAMENTO-------------------------", fonteArial10Bold, corpreta, posicao,
           alinhamentoesquerda);



            posicao.Y += 15;
            posicao.X = 5;
            ev.Graphics.DrawString("SubTotal: R$ " + subtotal.ToString("N2"), fonteArial6Regu, corpreta, posicao,
           alinhamentoesquerda);


            // Only one adjustment line is printed: Acréscimo when the surcharge text box is above
            // zero, otherwise Desconto. The discount line therefore appears even when the discount
            // is 0,00. Both values are printed as the text already formatted in those controls.
            if (decimal.Parse(txbAcrescimo.Text) > 0)
            {
                posicao.Y += 15;
                posicao.X = 5;
                ev.Graphics.DrawString("Acréscimo: R$ " + txbAcrescimo.Text, fonteArial6Regu, corpreta, posicao,
               alinhamentoesquerda);
            }
            else
            {
                posicao.Y += 15;
                posicao.X = 5;
                ev.Graphics.DrawString("Desconto: R$ " + lblDesconto.Text, fonteArial6Regu, corpreta, posicao,
              alinhamentoesquerda);
            }






            posicao.Y += 15;
            posicao.X = 5;
            ev.Graphics.DrawString("Total:  R$ " + total.ToString("N2"), fonteArial10Bold, corpreta, posicao,
           alinhamentoesquerda);



            posicao.Y += 15;
            posicao.X = 5;
            ev.Graphics.DrawString("---------------------------------------------------------------", fonteArial10Bold, corpreta, posicao,
           alinhamentoesquerda);



            posicao.Y += 15;
            posicao.X = 5;
            // Column headers line up with the X positions used for every payment row: 5, 90, 160
            // and 220.
            ev.Graphics.DrawString("Vencimento   -  VL Pago  -  Troco   -   Pgto", fonteArial10Negr, corpreta, posicao,
           alinhamentoesquerda);



            //CONTEUDO PAGAMENTO
            if (listaPagamento.Count > 0)
            {

                // Each payment gets one row with due date, amount paid, change and code. Only DIN
                // prints its stored change; the other types print a fixed 0,00. A payment whose
                // code matches none of the seven branches prints nothing.
                for (int p = 0; p < listaPagamento.Count; p++)
                {
                    if (listaPagamento[p].tipoPagamento == "DIN")
                    {
                        posicao.Y += 15;
                        posicao.X = 5;
                        ev.Graphics.DrawString(listaPagamento[p].dataVencimento, fonteArial10Bold, corpreta, posicao,
                       alinhamentoesquerda);


                        posicao.X = 90;
                        ev.Graphics.DrawString(listaPagamento[p].valorPago, fonteArial10Bold, corpreta, posicao,
                       alinhamentoesquerda);

                        posicao.X = 160;
                        ev.Graphics.DrawString(listaPagamento[p].troco, fonteArial10Bold, corpreta, posicao,
                       alinhamentoesquerda);


                        posicao.X = 220;
                        ev.Graphics.DrawString("DIN", fonteArial10Bold, corpreta, posicao,
                       alinhamentoesquerda);
                    }

                    if (listaPagamento[p].tipoPagamento == "CHV")
                    {
                        posicao.Y += 15;
                        posicao.X = 5;
                        ev.Graphics.DrawString(listaPagamento[p].dataVencimento, fonteArial10Bold, corpreta, posicao,
                       alinhamentoesquerda);


                        posicao.X = 90;
                        ev.Graphics.DrawString(listaPagamento[p].valorPago, fonteArial10Bold, corpreta, posicao,
                       alinhamentoesquerda);

                        posicao.X = 160;
                        ev.Graphics.DrawString("0,00", fonteArial10Bold, corpreta, posicao,
                       alinhamentoesquerda);


                        posicao.X = 220;
                        ev.Graphics.DrawString("CHV", fonteArial10Bold, corpreta, posicao,
                       alinhamentoesquerda);
                    }


                    if (listaPagamento[p].tipoPagamento == "CHP")
                    {
                        posicao.Y += 15;
                        posicao.X = 5;
                        ev.Graphics.DrawString(listaPagamento[p].dataVencimento, fonteArial10Bold, corpreta, posicao,
                       alinhamentoesquerda);


                        posicao.X = 90;
                        ev.Graphics.DrawString(listaPagamento[p].valorPago, fonteArial10Bold, corpreta, posicao,
                       alinhamentoesquerda);

                        posicao.X = 160;
                        ev.Graphics.DrawString("0,00", fonteArial10Bold, corpreta, posicao,
                       alinhamentoesquerda);


                        posicao.X = 220;
                        ev.Graphics.DrawString("CHP", fonteArial10Bold, corpreta, posicao,
                       alinhamentoesquerda);
                    }

                    if (listaPagamento[p].tipoPagamento == "CRC")
                    {
                        posicao.Y += 15;
                        posicao.X = 5;
                        ev.Graphics.DrawString(listaPagamento[p].dataVencimento, fonteArial10Bold, corpreta, posicao,
                       alinhamentoesquerda);


                        posicao.X = 90;
                        ev.Graphics.DrawString(listaPagamento[p].valorPago, fonteArial10Bold, corpreta, posicao,
                       alinhamentoesquerda);

                        posicao.X = 160;
                        ev.Graphics.DrawString("0,00", fonteArial10Bold, corpreta, posicao,
                       alinhamentoesquerda);


                        posicao.X = 220;
                        ev.Graphics.DrawString("CRC", fonteArial10Bold, corpreta, posicao,
                       alinhamentoesquerda);
                    }

                    if (listaPagamento[p].tipoPagamento == "CRD")
                    {
                        posicao.Y += 15;
                        posicao.X = 5;
                        ev.Graphics.DrawString(listaPagamento[p].dataVencimento, fonteArial10Bold, corpreta, posicao,
                       alinhamentoesquerda);


                        posicao.X = 90;
                        ev.Graphics.DrawString(listaPagamento[p].valorPago, fonteArial10Bold, corpreta, posicao,
                       alinhamentoesquerda);

                        posicao.X = 160;
                        ev.Graphics.DrawString("0,00", fonteArial10Bold, corpreta, posicao,
                       alinhamentoesquerda);


                        posicao.X = 220;
                        ev.Graphics.DrawString("CRD", fonteArial10Bold, corpreta, posicao,
                       alinhamentoesquerda);



                        // Sets the form-level flag that the signature block below tests. This
                        // method only ever sets it to "CRD", so the block runs whenever the flag
                        // holds that value.
                        pagamentoImpressao = "CRD";


                    }


                    if (listaPagamento[p].tipoPagamento == "PIX")
                    {
                        posicao.Y += 15;
                        posicao.X = 5;
                        ev.Graphics.DrawString(listaPagamento[p].dataVencimento, fonteArial10Bold, corpreta, posicao,
                       alinhamentoesquerda);


                        posicao.X = 90;
                        ev.Graphics.DrawString(listaPagamento[p].valorPago, fonteArial10Bold, corpreta, posicao,
                       alinhamentoesquerda);

                        posicao.X = 160;
                        ev.Graphics.DrawString("0,00", fonteArial10Bold, corpreta, posicao,
                       alinhamentoesquerda);


                        posicao.X = 220;
                        ev.Graphics.DrawString("PIX", fonteArial10Bold, corpreta, posicao,
                       alinhamentoesquerda);
                    }


                    if (listaPagamento[p].tipoPagamento == "TKT")
                    {
                        posicao.Y += 15;
                        posicao.X = 5;
                        ev.Graphics.DrawString(listaPagamento[p].dataVencimento, fonteArial10Bold, corpreta, posicao,
                       alinhamentoesquerda);


                        posicao.X = 90;
                        ev.Graphics.DrawString(listaPagamento[p].valorPago, fonteArial10Bold, corpreta, posicao,
                       alinhamentoesquerda);

                        posicao.X = 160;
                        ev.Graphics.DrawString("0,00", fonteArial10Bold, corpreta, posicao,
                       alinhamentoesquerda);


                        posicao.X = 220;
                        ev.Graphics.DrawString("TKT", fonteArial10Bold, corpreta, posicao,
                       alinhamentoesquerda);

                        // A ticket payment also prints the ticket's remaining balance. It is
                        // looked up by ticket number, company and Status = 'A'. If no row matches
                        // the balance prints 0,00, and if several match the last row read is used.
                        decimal saldoticketrestante = 0;

                        conn.desconectar();
                        string select_Ticket = "select Codigo, Saldo from TicketC where NumeroTicket = @numeroTicket and CodEmp = @codEmp and Status = 'A'";
                        SqlCommand cmdtk = new SqlCommand(select_Ticket, conn.conectar());
                        cmdtk.Parameters.AddWithValue("@numeroTicket", listaPagamento[p].numeroTicket ?? "");
                        cmdtk.Parameters.AddWithValue("@codEmp", parametros.CodEmpresa.ToString());
                        conn.conectar();

                        SqlDataReader dr_tick = cmdtk.ExecuteReader();

                        if (dr_tick.HasRows)
                        {
                            while (dr_tick.Read())
                            {
                                saldoticketrestante = decimal.Parse(dr_tick["Saldo"].ToString());

                            }
                        }
                        // The balance line gets a 20 px gap instead of the usual 15 px, setting it
                        // apart from the payment row above it.
                        posicao.Y += 20;
                        posicao.X = 5;
                        ev.Graphics.DrawString("Saldo Restante: R$ " + saldoticketrestante.ToString("N2"), fonteArial10Bold, corpreta, posicao,
                        alinhamentoesquerda);
                    }
                }
            }

            posicao.Y += 15;
            posicao.X = 5;
            ev.Graphics.DrawString("---------------------------------------------------------------------", fonteArial10Bold, corpreta, posicao,
            alinhamentoesquerda);

            if (pagamentoImpressao == "CRD")
            {
                posicao.Y += 25;
                posicao.X = 5;
                // A crediário sale gets a signature line, then the customer's code, name and CPF
                // from the Cliente table. The customer is codcli, the last CRD payment's customer
                // chosen near the top of this method.
                ev.Graphics.DrawString("Assinatura:____________________________________________________", fonteArial10Bold, corpreta, posicao,
                alinhamentoesquerda);






                // Closes any connection left open by the ticket lookups before this query opens
                // its own.
                conn.desconectar();

                string nomecliente = "";
                string cpf = "";
                string rua = "";
                string bairro = "";
                string cidade = "";

                // When no customer row matches, nomecliente and cpf stay empty, and the receipt
                // prints an empty line followed by "CPF: ".
                string select_Cep = "select Codigo, Nome, Cpf, Endereco, NumeroEndereco, Bairro, Cidade from Cliente where Codigo = @codigo";
                SqlCommand cmdcli = new SqlCommand(select_Cep, conn.conectar());
                cmdcli.Parameters.AddWithValue("@codigo", codcli ?? "");
                conn.conectar();

                SqlDataReader drpesquisaCliente = cmdcli.ExecuteReader();

                if (drpesquisaCliente.HasRows)
                {
                    while (drpesquisaCliente.Read())
                    {
                        // Builds the name line as "code - name", for example customer 15 named
                        // Maria prints as "15 - Maria".
                        nomecliente = drpesquisaCliente["Codigo"].ToString() + " - " + drpesquisaCliente["Nome"].ToString();
                        cpf = drpesquisaCliente["Cpf"].ToString();
                        rua = drpesquisaCliente["Endereco"].ToString() + "N. " + drpesquisaCliente["NumeroEndereco"].ToString();
                        bairro = drpesquisaCliente["Bairro"].ToString();
                        cidade = drpesquisaCliente["Cidade"].ToString();


                    };
                }



                conn.desconectar();

                posicao.Y += 20;
                posicao.X = 5;
                ev.Graphics.DrawString(nomecliente, fonteArial10Bold, corpreta, posicao,
                alinhamentoesquerda);

                posicao.Y += 15;
                posicao.X = 5;
                ev.Graphics.DrawString("CPF: " + cpf, fonteArial10Bold, corpreta, posicao,
                alinhamentoesquerda);
            }



            // Footer depends on utilizaobservacao. With "N" only the thank-you line prints. With
            // "S" the sale note prints first, wrapped, when it is not empty. Any other value ends
            // the receipt at the separator or the customer block.
            if (utilizaobservacao == "N")
            {
                posicao.Y += 20;
                posicao.X = 5;
                ev.Graphics.DrawString("*****OBRIGADO PELA PREFERÊNCIA*****", fonteArial10Bold, corpreta, posicao,
                alinhamentoesquerda);
            }
            else if (utilizaobservacao == "S")

            {


                if (!string.IsNullOrEmpty(parametros.observacaovenda))
                {

                    posicao.Y += 20;
                    posicao.X = 5;

                    // The helper returns the rectangle already moved below the last wrapped line,
                    // so the thank-you line that follows starts under the note instead of over it.
                    posicao = AjustartextoImpresso(ev, fonteArial12Bold, corpreta, posicao, alinhamentoesquerda,
                    parametros.observacaovenda);

                }

                posicao.Y += 20;
                posicao.X = 5;
                ev.Graphics.DrawString("*****OBRIGADO PELA PREFERÊNCIA*****", fonteArial10Bold, corpreta, posicao,
                            alinhamentoesquerda);



            }



        }



        /// <summary>
        /// Draws Texto in upper case as consecutive lines starting at posicao, advancing Y 5 px
        /// first and then 15 px per line. It returns the moved rectangle so the caller can keep
        /// drawing below. An empty text draws nothing and only moves Y by 5.
        /// </summary>
        private static System.Drawing.Rectangle AjustartextoImpresso(PrintPageEventArgs e, System.Drawing.Font fonteArial12Regu, SolidBrush corpreta, System.Drawing.Rectangle posicao, System.Drawing.StringFormat alinhamentoesquerda, string Texto)
        {
            //numero de caracteres por linha

            string ObservacaoProdutoTemp = Texto;

            posicao.Y += 5;
            decimal coluna = Convert.ToDecimal(ObservacaoProdutoTemp.Length);

            // The line count is the length divided by 35, plus one when there is a remainder, and
            // the loop runs over its whole part. For example, 40 characters give 1.14 + 1, which
            // truncates to 2 lines, and 35 characters give exactly 1 line.
            decimal linhas = coluna / (decimal)35.00;

            if (coluna % (decimal)35.00 > 0)
                linhas++;

            decimal caracterinicio;
            caracterinicio = 0;

            int ultima = 33;


            for (int i = 1; i <= Math.Truncate(linhas); i++)
            {
                // On the last line the length becomes the number of characters left after the
                // start, so Substring always ends exactly at the text's end.
                if (i == Math.Truncate(linhas))
                    ultima = Convert.ToInt32(coluna - caracterinicio);

                e.Graphics.DrawString(ObservacaoProdutoTemp.ToUpper().Substring(Convert.ToInt32(caracterinicio), ultima), fonteArial12Regu, corpreta, posicao,
alinhamentoesquerda);
                posicao.Y += 15;
                caracterinicio += (decimal)33;

            }

            return posicao;
        }

        private void previaImpressao_KeyDown(object sender, KeyEventArgs e)
        {
            // Key value 27 is Escape, which closes the form.
            if (e.KeyValue.Equals(27))
            {
               
                this.Close();
            }
        }

        /// <summary>
        /// Clicks only act when obrigatorio_sat is "N"; otherwise the SAT state cannot be changed
        /// here. Each click flips sat between 0 and 1, and the label reads "SAT" exactly when sat
        /// ends at 0. Going from 0 to 1 clears the label, and going from 1 to 0 shows it.
        /// </summary>
        private void sATToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (obrigatorio_sat == "N")
            {
                if (sat == 0)
                {
                    lblSAT.Text = "";
                    sat = 1;
                }
                else
                {
                    lblSAT.Text = "SAT";
                    sat = 0;
                }


            }

        }

        /// <summary>
        /// Opens the discount dialog, which hands its value back through the shared
        /// parametros.descontopdv rather than a return value. It then subtracts the discount from
        /// the current total. Example: a total of 100,00 with a discount of 15 shows Desconto 15,00
        /// and total 85,00. A discount of 100 or more is refused with a message and leaves the
        /// total unchanged.
        /// </summary>
        private void DescontoPDV()
        {
            decimal valortotalvenda = decimal.Parse(txbValorTotalVenda.Text);

            DescontoPDV descontopdv = new DescontoPDV(lblSubTotal.Text);

            descontopdv.ShowDialog();
            // Read after the dialog closes and stored in the form field even when one of the
            // checks below then refuses it.
            desconto = decimal.Parse(parametros.descontopdv.ToString());

            // The surcharge check comes after the dialog, so the operator can type a discount
            // before learning that a sale with a surcharge won't take it.
            if (decimal.Parse(txbAcrescimo.Text) > 0)
            {
                MessageBox.Show("Não é possível aplicar desconto em uma venda que tem acréscimo!");

            }
            else if (desconto < valortotalvenda)
            {

                lblDesconto.Text = desconto.ToString("N2");

                // Subtracted from the total as it currently stands, not from the subtotal label,
                // so the label always shows the amount just entered.
                decimal descontofinal = valortotalvenda - desconto;

                txbValorTotalVenda.Text = descontofinal.ToString("N2");

                atualizaTotais();

                txbProduto.Focus();

            }
            else
            {

                MessageBox.Show("Desconto não pode ser maior ou igual ao valor da venda", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }






        }

        //acrescimo pdv
        private void acrescimoPDV()
        {
            // The surcharge mirrors the discount. The dialog returns its value in valorAcrescimo,
            // and the value is refused when a discount is already above zero. Example: a total of
            // 80,00 with a surcharge of 5 becomes 85,00. A value of zero or below does nothing,
            // with no message.
            decimal valortotalvenda = decimal.Parse(txbValorTotalVenda.Text);

            AcrescimoPDV acrescimopdv = new AcrescimoPDV(lblSubTotal.Text);

            acrescimopdv.ShowDialog();
            decimal acrescimopegodafunc = acrescimopdv.valorAcrescimo;

            if (decimal.Parse(lblDesconto.Text) > 0)
            {
                MessageBox.Show("Não é possível aplicar acréscimo em uma venda que tem desconto!");

            }
            else if (acrescimopegodafunc > 0)
            {

                txbAcrescimo.Text = acrescimopegodafunc.ToString("N2");

                decimal acrescimofinal = valortotalvenda + acrescimopegodafunc;

                // The surcharge box is revealed only once a surcharge is applied; the receipt
                // reads this box to choose between the Acréscimo and Desconto lines.
                txbAcrescimo.Visible = true;
                txbValorTotalVenda.Text = acrescimofinal.ToString("N2");

                atualizaTotais();

                txbProduto.Focus();

            }
        }

        private void descontoNaVendaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DescontoPDV();
        }

      
      
        /// <summary>
        /// Settings load on Shown rather than in the constructor, so the form is already on screen
        /// while the parameter queries run.
        /// </summary>
        private void PDV_Shown(object sender, EventArgs e)
        {
            Initialize();
        }
       

        #region metodos PDV

        /// <summary>
        /// Loads the PDV settings with the same keys, groups, descriptions and defaults as the
        /// other screens that read them. Settings no other screen loads keep their declared values.
        /// </summary>
        private void Initialize()
        {
            // The terminal number comes from the local ini file. It is printed on the receipt,
            // converted to the eight-digit TEF number at the end, and converted to an integer by
            // cancelaVenda.
            txbTerminal.Text = ini.IniReadValue("CAIXA", "Terminal");
            txbOperador.Text = parametros.usuario;
            txbDataAtual.Text = DateTime.Now.ToString("dd/MM/yyyy");
            // The screen's shared command (price table, discounts, integration status) runs on its one connection.
            comando.Connection = conn.conectar();

            impressaocentralizador = parametrodinamico.buscaParametroDinamico("UTILIZA_IMPRESSAO_CENTRALIZADOR", parametros.CodEmpresa, "PDV", "UTILIZA IMPRESSÃO E ABERTURA DE GAVETA PELO ARQUIVO CENTRALIZADOR. S = SIM, N = NÃO. PADRÃO = N", "N");
            // Trimmed and upper-cased so a stored value like " t" still compares equal to "T".
            tipomensagemgelado = parametrodinamico.buscaParametroDinamico("TIPO_MENSAGEM_PRODUTO_GELADO", parametros.CodEmpresa, "PDV", "TIPO DE MENSAGEM APRESENTADA NO PDV QUANDO PRODUTO E GELADO. T=TELA, S=SIM OU NAO, F1=TECLA F1. PADRAO: T", "T").Trim().ToUpperInvariant();
            pedirsenhaabrirgaveta = parametrodinamico.buscaParametroDinamico("PEDIR_SENHA_ABRIR_GAVETA", parametros.CodEmpresa, "PDV", "SOLITAR USUÁRIO E SENHA PARA ABERTURA DE GAVETA (ATRAVÉSE DO COMANDO) NO PDV. S=SIM N=NÃO PADRÃO=N", "N");
            emiteNFCEPIX = parametrodinamico.buscaParametroDinamico("EMITIR_NFCE_VENDA_PIX", parametros.CodEmpresa, "VENDA", "IMPRIMIR NFCE SEMPRE QUE O FECHAMENTO DA VENDA FOR PIX. VERIFICAR PD EMITIR_SAT_VENDA_PIX (NÃO PODE ESTAR MARCOS OS DOIS) S = SIM, N = NÃO. PADRÃO = N", "N");
            emiteNFCECartao = parametrodinamico.buscaParametroDinamico("EMITIR_NFCE_VENDA_CARTAO", parametros.CodEmpresa, "VENDA", "IMPRIMIR NFCE SEMPRE QUE O FECHAMENTO DA VENDA FOR CARTÃO. VERIFICAR PD EMITIR_SAT_VENDA_CARTAO (NÃO PODE ESTAR MARCOS OS DOIS) S = SIM, N = NÃO. PADRÃO = N", "N");
            obrigatorioNFCE = parametrodinamico.buscaParametroDinamico("VENDA_NFCE_OBRIGATORIO", parametros.CodEmpresa, "PDV", "EMITIR NFCE OBRIGATÓRIAMENTE EM TODAS AS VENDAS EMITIDAS NO PDV (OPÇÃO NFCE FICA MARCADA SEMPRE) S=SIM, N=NÃO, PADRÃO=N", "N");
            pdSolicitaCPFNFCE = parametrodinamico.buscaParametroDinamico("SOLICITA_CPF_CLIENTE_NFCE", parametros.CodEmpresa, "PDV", "SOLICITA O CPF DO CLIENTE PARA INCLUIR NA NOTA FISCAL DO CONSUMIDOR NFCE. S=SIM N=NÃO, PADRÃO:S", "S");
            pdPerguntaImpressaoPDV = parametrodinamico.buscaParametroDinamico("PERGUNTA_IMPRESSAO_PDV", parametros.CodEmpresa, "PDV", "APARECE A APLICAÇÃO PERGUNTANDO SE DESEJA IMPRIMIR O CUPOM NO FINAL DA VENDA DO PDV. S = SIM, N = NÃO APARECER MAIS IMPRIMIR, NU - NUNCA IMPRIMIR. PADRÃO = S", "S");
            pdImprimeDuasViasCrediario = parametrodinamico.buscaParametroDinamico("IMPRIME_DUAS_VIAS_VENDA_CREDIARIO", parametros.CodEmpresa, "PDV", "IMPRIME DUAS VIAS QUANDO A VENDA FOR REALIZADA EM CREDIÁRIO. S = SIM, N = NÃO. PADRÃO = N", "N");
            pdImprimeViaEstabelecimentoTEF = parametrodinamico.buscaParametroDinamico("IMPRIME_VIA_ESTABELECIMENTO_TEF", parametros.CodEmpresa, "PDV", "IMPRIME A VIA DO ESTABELECIMENTO DO COMPROVANTE TEF NO PDV. S = SIM, N = NÃO. PADRÃO = N", "N");
            pdImprimeExtratoClienteVendaCrediario = parametrodinamico.buscaParametroDinamico("IMPRIME_EXTRATO_CLIENTE_VENDA_CREDIARIO", parametros.CodEmpresa, "PDV", "IMPRIME O EXTRATO DO CLIENTE COM VALORES EM ABERTO NO FINAL DA VENDA CREDIÁRIO. S=SIM N=NÃO, PADRÃO:N", "N");
            pdUtilizaBalancaPDV = parametrodinamico.buscaParametroDinamico("UTILIZA_BALANCA_PDV", parametros.CodEmpresa, "PDV", "UTILIZA BALANÇA LIGADA DIRETAMENTE NO PDV (BALANÇA DE CHECKOUT). S = SIM, N = NÃO. PADRÃO = N", "N");
            // A stored value that is not an integer falls back to 4 digits instead of throwing.
            pdQuantidadeDigitoCodigoProdutoBalanca = int.TryParse(parametrodinamico.buscaParametroDinamico("QUANTIDADE_DIGITOS_CODIGO_PRODUTO_BALANCA", parametros.CodEmpresa, "PDV", "QUANTIDADE DE DIGITOS PARA BUSCAR O CODIGO DO PRODUTO NA LEITURA DA ETIQUETA DA BALANCA, EX: 4 OU 5 PADRAO: 4", "4"), out int digitosBalanca) ? digitosBalanca : 4;
            pdTipoLeituraEtiquetaBalanca = parametrodinamico.buscaParametroDinamico("TIPO_LEITURA_ETIQUETA_BALANCA", parametros.CodEmpresa, "PDV", "P=PRECO TOTAL, Q=QUANTIDADE. PADRAO: P", "P").Trim().ToUpperInvariant();
            pdModoEtiquetaBalanca = parametrodinamico.buscaParametroDinamico("MODO_PRECO_ETIQUETA_BALANCA", parametros.CodEmpresa, "PDV", "E=ETIQUETA, C=CADASTRO. PADRAO: E", "E").Trim().ToUpperInvariant();
            pdUtilizaCaixaCego = parametrodinamico.buscaParametroDinamico("UTILIZA_CAIXA_CEGO", parametros.CodEmpresa, "CAIXA", "UTILIZA MODALIDADE DE CAIXA CEGO, O CAIXA QUE NÃO APARECEM OS VALORES PARA O USUÁRIO QUE ESTÁ FECHANDO. S=SIM, N=NÃO, PADRÃO:N", "N");
            pdControleTicket = parametrodinamico.buscaParametroDinamico("TIPO_CONTROLE_TICKET", parametros.CodEmpresa, "PDV", "COMO O TICKET É IDENTIFICADO NA VENDA. T=NÚMERO DO TICKET, C=CÓDIGO DO CLIENTE, PADRÃO:T", "T");
            pdVendaEspera = parametrodinamico.buscaParametroDinamico("UTILIZA_VENDA_ESPERA", parametros.CodEmpresa, "PDV", "ESC COM VENDA EM ANDAMENTO DEIXA A VENDA EM ESPERA. S=SIM, N=NÃO, PADRÃO:N", "N");
            pdBaixaChequeVistaAutomatico = parametrodinamico.buscaParametroDinamico("BAIXA_CHEQUE_VISTA_AUTOMATICO", parametros.CodEmpresa, "FINANCEIRO", "BAIXA CHEQUE A VISTA AUTOMATICAMENTE APÓS A VENDA, SE SIM O CHEQUE NÃO IRÁ APARECER PARA DEPÓSITO. S=SIM N=NÃO PADRÃO=S", "S");
            inserepixmovimentacaobancaria = parametrodinamico.buscaParametroDinamico("INSERE_MOVIMENTACAO_BANCARIA_PIX", parametros.CodEmpresa, "FINANEIRO", "INSERE MOVIMENTAÇÃO AUTOMÁTICA NAS MOVIMENTAÇÕES BANCÁRIAS QUANDO VENDA EM PIX: S=SIM, N=NÃO, PADRÃO N", "N");
            estoquenegativo = parametrodinamico.buscaParametroDinamico("VENDA_ESTOQUE_NEGATIVO", parametros.CodEmpresa, "ESTOQUE", "VENDA DE PRODUTO SEM ESTOQUE SUFICIENTE. S=PERMITE, N=NÃO PERMITE, A=PERMITE COM AVISO. PADRÃO=S", "S");
            // When the stored conversion factor is not a decimal, TryParse leaves zero in the
            // field, so it is reset to 1 explicitly.
            if (!decimal.TryParse(parametrodinamico.buscaParametroDinamico("CONVERSOR_CASHBACK", parametros.CodEmpresa, "CASHBACK", "VALOR EM REAIS DE DESCONTO PARA CADA 1,00 DE CASHBACK. PADRÃO: 1", "1"), out pdConversorCashBack))
                pdConversorCashBack = 1;
            pdIPTEF = parametrodinamico.buscaParametroDinamico("IP_TEF", parametros.CodEmpresa, "TEF", "NÚMERO DO IP DO TEF FORNECIDO PELA SITEF", "");
            pdEmpresaTEF = parametrodinamico.buscaParametroDinamico("NUMERO_EMPRESA_TEF", parametros.CodEmpresa, "TEF", "NÚMERO DA EMPRESA FORNECIDO PELA SITEF", "");

            // As in the other screens, the drawer flags are read only with centralised printing.
            if (impressaocentralizador == "S")
            {
                ACBrNFe = new ACBrLib.NFe.ACBrNFe("", "");
                utilizagaveta = iniCentralizador.IniReadValue("PDV", "UTILIZAGAVETA");
                gavetaDIN = iniCentralizador.IniReadValue("PDV", "GAVETADIN");
                gavetaCHV = iniCentralizador.IniReadValue("PDV", "GAVETACHV");
                gavetaCHP = iniCentralizador.IniReadValue("PDV", "GAVETACHP");
                gavetaCRC = iniCentralizador.IniReadValue("PDV", "GAVETACRC");
                gavetaCRD = iniCentralizador.IniReadValue("PDV", "GAVETACRD");
                gavetaPIX = iniCentralizador.IniReadValue("PDV", "GAVETAPIX");
            }

            Principal.Classes.BuscaParametrosEmpresa parametroempresa = new Principal.Classes.BuscaParametrosEmpresa();
            fantasiaemitente = parametroempresa.buscaParamentrosEmpresaString("Fantasia", parametros.CodEmpresa);
            cnpjEmpresa = parametroempresa.buscaParamentrosEmpresaString("Cnpj", parametros.CodEmpresa);
            // The column argument is an SQL expression, so a null flag in the company row reads as
            // 0.
            emitesat = parametroempresa.buscaParamentrosEmpresa("isnull(EmiteSAT,0)", parametros.CodEmpresa);
            emitenfce = parametroempresa.buscaParamentrosEmpresa("isnull(EmiteNFCE,0)", parametros.CodEmpresa);
            impressaonfce = parametroempresa.buscaParamentrosEmpresaString("ImpressaoNFCE", parametros.CodEmpresa);
            utilizaprecovistaprazo = parametro.buscaParamentros("PrecoPrazoVendas");
            // Only ever set to "S" here; when the parameter is false, the field keeps the value it
            // already had.
            if (parametro.buscaParamentros("BaixaCartaoAutomatico"))
                baixacartaoautomatico = "S";

            // Pedidos do app: com a API do balcão configurada (parametros.EndpointBalcao), os pendentes
            // são consultados ao abrir o PDV e a cada 15 segundos e aparecem no botão PEDIDOS NO APP;
            // sem ela, com AVISO_PEDIDOS_INTEGRACAO_PDV = S, os pendentes de VendaIntegracaoC são
            // contados no banco (busca_integracao) e aparecem no mesmo botão como Delivery (n).
            if (parametros.EndpointBalcao != "")
            {
                // The timer belongs to components, so it is disposed together with the form. The
                // direct call after Start fills the button at once instead of waiting the first 15
                // seconds.
                EstilizarBotaoIntegracao();
                timerIntegracao = new System.Windows.Forms.Timer(components) { Interval = 15000 };
                timerIntegracao.Tick += (s, e) => buscaIntegracoes();
                timerIntegracao.Start();
                buscaIntegracoes();
            }
            else if (parametrodinamico.buscaParametroDinamico("AVISO_PEDIDOS_INTEGRACAO_PDV", parametros.CodEmpresa, "PDV", "MOSTRA NO PDV OS PEDIDOS DE INTEGRAÇÃO (DELIVERY, APP) PENDENTES, CONTADOS NO BANCO A CADA 15 SEGUNDOS, QUANDO NÃO HÁ API DO BALCÃO. S = SIM, N = NÃO. PADRÃO = N", "N") == "S")
                busca_integracao();

            // Eight digits, as in BaixaReceber: terminal 3 becomes "00000003". A terminal that is
            // empty or not a number throws here, after every other setting.
            pdNumeroTermilanTEF = int.Parse(txbTerminal.Text).ToString("D8");
            // Clears the screen last, after every setting it may depend on has been loaded.
            LimpaTela();
        }

        private void  insereQuantidade()
        {
            // Whatever was typed in the product box is taken as the quantity. Zero or negative
            // becomes 1, and the value is shown with four decimals, for example 2,5 becomes
            // 2,5000. Text that is not a number throws FormatException.
            decimal txbprod = decimal.Parse(txbProduto.Text);
            if(txbprod <= 0)
            {
                txbprod = 1;
            }
            txbQuantidade.Text = txbprod.ToString("N4");
            
            txbProduto.Focus();

        }


        #endregion

        /// <summary>
        /// Cancels the current sale. It needs at least one grid row and a user with the
        /// CANCELAR_VENDA permission. It writes a cancellation log, then cancels the sale, then
        /// sets any linked integration record back to pending. It ends by clearing the screen only
        /// when the cancel succeeds.
        /// </summary>
        private void cancelaVenda()
        {
            if (dgvProdutoaa.RowCount < 1)
            {
                MessageBox.Show("Não há itens para serem cancelados!");
                txbProduto.Focus();
                return;
            }


            buscaPermissaoUsuario buscaPermCancelarVenda = new buscaPermissaoUsuario();
            // The credential fields are shared, so they are cleared before the dialog. Otherwise
            // values from an earlier permission prompt would be checked again.
            parametros.permissaousuario = "";
            parametros.permissaosenha = "";
            UsuarioSenha usuariosenha = new UsuarioSenha("Cancelar Venda");
            usuariosenha.ShowDialog();

            string usuario = parametros.permissaousuario;
            string senha = parametros.permissaosenha;

            // Both fields empty means the dialog was closed without entering anything, so the
            // method returns without a message.
            if (usuario == "" && senha == "")
                return;

            if ( buscaPermCancelarVenda.permissaoUsuario("PermCancelarVenda", "PERMISSAO", "CANCELAR_VENDA", usuario, senha,	                                                         
                                                        "VENDAS", "PERMITE CANCELAR (EXCLUIR) DEFINITIVAMENTE UMA VENDA") == "N")
            {
                MessageBox.Show("Usuário não encontrado ou sem permissão para cancelar venda!",
                    "Usuário",MessageBoxButtons.OK,MessageBoxIcon.Information);
                return;
            }



            //gravando log de cancelamento de venda 

            vendas.gravaLogCancelamentoVenda(txbVenda.Text, parametros.usuario, parametros.CodEmpresa,
                        Convert.ToInt32(txbTerminal.Text));

            // The log is written before this call, so a cancellation that fails still leaves a log
            // entry. When it fails the screen is kept as it is.
            bool cancelada = vendas.cancelaVenda(txbVenda.Text);

            if (!cancelada)
            {
                MessageBox.Show("Não é possível cancelar a venda, verifique com o suporte!");
                return;
            }
            //caso o processo de cancelamento tenha sido efetuado com sucesso e utilize integracao
            if (codigoVendasIntegracaoC != "")
            {
                //atualizando o status da venda para pendente para ser cancelado na integracao caso essa integração esteja ativa
                conn.desconectar();
                // Runs on the screen's shared command; clearing its parameters first means only
                // this update's @codigo is sent, not values left from other queries.
                conn.conectar();
                comando.CommandText = "update VendaIntegracaoC set Situacao = 'P' where Plataforma = 'AFV' and Codigo = @codigo";
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@codigo", codigoVendasIntegracaoC ?? "");
                comando.ExecuteNonQuery();
                conn.desconectar();
            }

            // Reached only after a successful cancellation, with or without the integration
            // update.
            LimpaTela();
        }
    }
}
