/*
 * Lists past sales in a grid, shows the selected sale's products, payments and observation, and
 * reprints a receipt in one of three modes. chamaBuscaVenda chooses between a filtered search
 * (buscaVenda) and a list of pending NFCE sales (listaNFCEPendente). Both fill dgvVendas through
 * insereGrid, whose argument order fixes the column indexes that the other methods read.
 * dgvVendas_KeyUp copies the current row into form fields such as codigovenda, nomecliente,
 * subtotal, desconto and troco, and the printing methods read those fields. The searches fill the
 * detail grids for the first row without setting those fields. Printing starts in the
 * impressaoVenda overload that takes strings and ends in a report form, a PDF, an ImpressaoACBR
 * call or the PrintPage drawing routine.
 */
using ACBrLib.PosPrinter;
using Principal.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text.Json;
using System.Windows.Forms;
using Unimake.Business.DFe.Servicos;
using Unimake.Unidanfe;

namespace Principal
{
    public partial class BuscaVendas : Form
    {
        /// <summary>
        /// Acts only on the "vendas" screen and only when UTILIZA_CODIGO_TELA_VENDAS resolves to
        /// "S", with "S" passed as the last argument. It hands the sale code from column 0 of the
        /// selected row back through parametros.codigo and closes the form, so the caller reads the
        /// choice from there after the form returns.
        /// </summary>
        private void dgvVendas_DoubleClick(object sender, EventArgs e)
        {
            if (vendaspdv == "vendas")
            {
                if (pd.buscaParametroDinamico("UTILIZA_CODIGO_TELA_VENDAS", parametros.CodEmpresa, "VENDA", "UTILIZA O CAMPO CÓDIGO NA TELA INCIAL DO VENDAS (O CAMPO CÓDIGO É UTILIZA PARA BUSCAR UMA VENDA JÁ REALIZADA). S = SIM, N = NÃO. PADRÃO = S", "S") == "S")
                {
                    if (dgvVendas.Rows.Count > 0)
                    {
                        // SelectedRows[0] needs at least one selected row; the row count check
                        // above only guarantees that the grid is not empty.
                        parametros.codigo = Convert.ToInt32(dgvVendas.SelectedRows[0].Cells[0].Value.ToString());
                        Close();
                    }
                }
            }
        }

        /// <summary>
        /// Loads the company name, CNPJ and IE for codigoempresa into the razao, cnpj and ie
        /// fields, using only the first row the reader returns.
        /// </summary>
        public void buscadadosempresa()
        {
            String consulta = "SELECT RAZAO, CNPJ, IE FROM Empresa WHERE codigo = '" + codigoempresa + "'";
            SqlCommand comando = new SqlCommand(consulta, conn.conectar());
            conn.conectar();
            using (SqlDataReader dr = comando.ExecuteReader())
            {
                // If no company row matches, Read returns false and the column reads below throw
                // an exception.
                dr.Read();
                razao = dr[0].ToString();
                cnpj = dr[1].ToString();
                ie = dr[2].ToString();
            }
        }

        
        /// <summary>
        /// Colors only column 5, which holds the StatusSAT text placed by insereGrid. NÃO GERADO is
        /// produced by the query when StatusSAT is null. Any value other than the four listed keeps
        /// the grid's default style.
        /// </summary>
        private void dgvVendas_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value != null)
            {
                if (e.ColumnIndex == 5)
                {
                    if (e.Value.Equals("PENDENTE"))
                    {
                        e.CellStyle.BackColor = Color.Red;
                        e.CellStyle.ForeColor = Color.White;
                    }
                    else if (e.Value.Equals("ENVIADA"))
                    {
                        e.CellStyle.BackColor = Color.Blue;
                        e.CellStyle.ForeColor = Color.White;
                    }
                    else if (e.Value.Equals("NÃO GERADO"))
                    {
                        e.CellStyle.BackColor = Color.Yellow;
                        e.CellStyle.ForeColor = Color.Red;
                    }
                    else if (e.Value.Equals("INUTILIZADA"))
                    {
                        e.CellStyle.BackColor = Color.Black;
                        e.CellStyle.ForeColor = Color.White;
                    }
                }                
            }
        }

        private void btnEnviarSAT_Click(object sender, EventArgs e)
        {
        }

        private void BuscaVendas_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// PrintPage handler that draws the non-fiscal receipt on one page, using a single
        /// Rectangle as a cursor: each line sets X and moves Y down, mostly by 15. It reads the
        /// form fields filled by dgvVendas_KeyUp and the current rows of dgvProdutos and
        /// dgvPagamentos, and queries VendaC twice, for the date and time and for the observation.
        /// HasMorePages is never set, so everything must fit on the paper size the caller chose.
        /// </summary>
        private void impressaoVenda(object sender, PrintPageEventArgs ev)
        {
            float[] dashValues = { 2, 2 };
            Pen blackPen = new Pen(Color.Black, 1);
            blackPen.DashPattern = dashValues;
            Font drawFont = new Font("Arial", 14, FontStyle.Bold, GraphicsUnit.Pixel);
            Font fonte = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel);
            Font drawFontEmitente = new Font("Arial", 18, FontStyle.Bold, GraphicsUnit.Pixel);
            Font fontearial = new Font("Lucida Sans Unicode", 10, FontStyle.Regular, GraphicsUnit.Pixel);
            Font fontedescricao = new Font("Lucida Sans Unicode", 8, FontStyle.Regular, GraphicsUnit.Pixel);
            Font fonteArial14Negr = new Font("Lucida Sans Unicode", 14, FontStyle.Bold, GraphicsUnit.Pixel);
            Font fonteArial12Regu = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel);
            Font fonteArial10Regu = new Font("Lucida Sans Unicode", 10, FontStyle.Bold, GraphicsUnit.Pixel);


            SolidBrush corpreta = new SolidBrush(Color.Black);
            SolidBrush corred = new SolidBrush(Color.Red);
            // The cursor starts at Y 10 with height 30. Its width is then fixed at 527, replacing
            // largura, and the first header line lands at Y 25.
            Rectangle posicao = new Rectangle(0, 10, largura, 30);

            string TextoExemplo = " . ";
            SizeF tamanho = ev.Graphics.MeasureString(TextoExemplo, fontearial);

            posicao.Width = 527;

            StringFormat alinhamentodireita = new StringFormat() { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Far };
            StringFormat alinhamentocentro = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            StringFormat alinhamentoesquerda = new StringFormat() { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Near };
            string datavenda = "";
            conn.desconectar();
            // SQL Server styles 103 and 14 give day/month/year, then hh:mi:ss:mmm, which the
            // VARCHAR(8) cut keeps only as hours, minutes and seconds.
            String sql7 = "select CONVERT(VARCHAR(10), DataHora, 103) + ' '  + convert(VARCHAR(8), DataHora, 14) as DataHora from VendaC where Codigo = '" + codigovenda + "'";
            SqlCommand comando7 = new SqlCommand(sql7, conn.conectar());
            conn.conectar();
            using (SqlDataReader dr7 = comando7.ExecuteReader())
            {
                dr7.Read();
                datavenda = (dr7["DataHora"].ToString());
            }

            posicao.Y = posicao.Y + 15;
            posicao.X = 5;
            ev.Graphics.DrawString("-------------------CUPOM NÃO FISCAL--------------------", drawFont, corpreta, posicao, alinhamentoesquerda);
            posicao.Y = posicao.Y + 15;
            posicao.X = 5;
            ev.Graphics.DrawString(fantasiaemitente, drawFont, corpreta, posicao, alinhamentoesquerda);
            posicao.Y = posicao.Y + 15;
            posicao.X = 5;
            ev.Graphics.DrawString("CNPJ: " + cnpjEmpresa, drawFont, corpreta, posicao, alinhamentoesquerda);
            posicao.Y = posicao.Y + 15;
            posicao.X = 5;
            ev.Graphics.DrawString("PDV : " + txbTerminal.Text, drawFont, corpreta, posicao, alinhamentoesquerda);
            posicao.Y = posicao.Y + 15;
            posicao.X = 5;
            ev.Graphics.DrawString("Usuário: " + parametros.usuario, drawFont, corpreta, posicao, alinhamentoesquerda);
            posicao.Y = posicao.Y + 15;
            posicao.X = 5;
            ev.Graphics.DrawString("Venda: " + codigovenda, drawFont, corpreta, posicao, alinhamentoesquerda);
            posicao.Y = posicao.Y + 15;
            posicao.X = 5;
            ev.Graphics.DrawString("Data Hora: " + datavenda, drawFont, corpreta, posicao, alinhamentoesquerda);
            posicao.Y = posicao.Y + 15;
            posicao.X = 5;
            ev.Graphics.DrawString("Cliente: " + nomecliente, drawFont, corpreta, posicao, alinhamentoesquerda);
            posicao.Y = posicao.Y + 15;
            posicao.X = 5;
            ev.Graphics.DrawString("----------------------PRODUTOS------------------------", drawFont, corpreta, posicao, alinhamentoesquerda);
            posicao.Y = posicao.Y + 15;
            posicao.X = 5;
            ev.Graphics.DrawString("Nome   -   Quant   -   VrUnit   -   VrTotal", drawFont, corpreta, posicao, alinhamentoesquerda);
            posicao.Y = posicao.Y + 15;
            posicao.X = 5;
            ev.Graphics.DrawString("----------------------------------------------------------------------", drawFont, corpreta, posicao, alinhamentoesquerda);
            // Each product takes two lines, 30 units in all. The name from column 1 is at X 5.
            // Quantity (column 2), unit price (column 3) and total (column 4) follow side by side
            // at X 30, 90 and 180.
            for (int j = 0; j < dgvProdutos.RowCount; j++)
            {
                posicao.Y = posicao.Y + 15;
                posicao.X = 5;
                ev.Graphics.DrawString(dgvProdutos.Rows[j].Cells[1].Value.ToString(), fonteArial12Regu, corpreta, posicao, alinhamentoesquerda);
                posicao.Y = posicao.Y + 15;
                posicao.X = 30;
                ev.Graphics.DrawString(dgvProdutos.Rows[j].Cells[2].Value.ToString(), fonte, corpreta, posicao, alinhamentoesquerda);//quantidade
                posicao.X = 90;
                ev.Graphics.DrawString("R$ " + (dgvProdutos.Rows[j].Cells[3].Value), fonte, corpreta, posicao, alinhamentoesquerda);//valorunitario
                posicao.X = 180;
                ev.Graphics.DrawString("R$ " + (dgvProdutos.Rows[j].Cells[4].Value), fonte, corpreta, posicao, alinhamentoesquerda);//valortotal
            }
            posicao.Y = posicao.Y + 15;
            posicao.X = 5;
            ev.Graphics.DrawString("------------------------PAGAMENTO-------------------------", drawFont, corpreta, posicao, alinhamentoesquerda);
            posicao.Y = posicao.Y + 15;
            posicao.X = 5;
            // subtotal, desconto and valortotalvenda are the formatted strings copied from the
            // sales grid, so they print exactly as the grid shows them.
            ev.Graphics.DrawString("SubTotal: R$ " + subtotal, fonteArial10Regu, corpreta, posicao, alinhamentoesquerda);
            posicao.Y = posicao.Y + 15;
            posicao.X = 5;
            ev.Graphics.DrawString("Desconto: R$ " + desconto, fonteArial10Regu, corpreta, posicao, alinhamentoesquerda);
            posicao.Y = posicao.Y + 15;
            posicao.X = 5;
            ev.Graphics.DrawString("Total:  R$ " + valortotalvenda, drawFont, corpreta, posicao, alinhamentoesquerda);
            posicao.Y = posicao.Y + 15;
            posicao.X = 5;
            ev.Graphics.DrawString("---------------------------------------------------------------", drawFont, corpreta, posicao, alinhamentoesquerda);
            posicao.Y = posicao.Y + 15;
            posicao.X = 5;
            ev.Graphics.DrawString("Vencimento   -  VL Pago  -  Troco   -   Pgto", fonte, corpreta, posicao, alinhamentoesquerda);
            // One line per payment: due date (column 4), amount paid (column 2), troco and payment
            // type (column 1). troco is the same on every line because it is a sale-level field,
            // not a payment column.
            for (int j = 0; j < dgvPagamentos.RowCount; j++)
            {
                posicao.Y = posicao.Y + 15;
                posicao.X = 5;
                ev.Graphics.DrawString(dgvPagamentos.Rows[j].Cells[4].Value.ToString(), drawFont, corpreta, posicao, alinhamentoesquerda);//vencimento
                posicao.X = 90;
                ev.Graphics.DrawString(dgvPagamentos.Rows[j].Cells[2].Value.ToString(), drawFont, corpreta, posicao, alinhamentoesquerda);//valorpago
                posicao.X = 160;
                ev.Graphics.DrawString(troco, drawFont, corpreta, posicao, alinhamentoesquerda);//troco               
                posicao.X = 220;
                ev.Graphics.DrawString(dgvPagamentos.Rows[j].Cells[1].Value.ToString(), drawFont, corpreta, posicao, alinhamentoesquerda);//pagamento
            }
            posicao.Y = posicao.Y + 15;
            posicao.X = 5;
            ev.Graphics.DrawString("---------------------------------------------------------------------", drawFont, corpreta, posicao, alinhamentoesquerda);
            posicao.Y = posicao.Y + 25;
            posicao.X = 5;
            ev.Graphics.DrawString("Assinatura:____________________________________________________", drawFont, corpreta, posicao, alinhamentoesquerda);
            posicao.Y = posicao.Y + 20;
            posicao.X = 5;
            ev.Graphics.DrawString(nomecliente, drawFont, corpreta, posicao, alinhamentoesquerda);

            //Observação
            string observacao = "";
            // The observation is read again from VendaC for codigovenda, not taken from
            // txbObservacao, so the stored text is what prints.
            conn.desconectar();

            String sql = "select Observacao from vendac where codigo = '" + codigovenda + "'";

            SqlCommand comando = new SqlCommand(sql, conn.conectar());
            conn.conectar();
            using (SqlDataReader dr = comando.ExecuteReader())
            {
                dr.Read();
                observacao = dr["Observacao"].ToString();
            }
            conn.desconectar();
            // A null or empty observation skips this block and its extra 20-unit gap.
            if (string.IsNullOrEmpty(observacao) != true)
            {
                posicao.Y = posicao.Y + 20;
                posicao.X = 5;
                // The helper returns the cursor moved below the wrapped text. The value must be
                // assigned back because Rectangle is a value type and the helper only changes its
                // own copy.
                posicao = AjustartextoImpresso(ev, fonteArial14Negr, corpreta, posicao, alinhamentoesquerda, observacao);
            }

            posicao.Y = posicao.Y + 20;
            posicao.X = 5;
            ev.Graphics.DrawString("*****OBRIGADO PELA PREFERÊNCIA*****", drawFont, corpreta, posicao, alinhamentoesquerda);
        }
        
        private static Rectangle AjustartextoImpresso(PrintPageEventArgs e, Font fonteArial12Regu, SolidBrush corpreta, Rectangle posicao, StringFormat alinhamentoesquerda, string Texto)
        {
            string str = Texto;

            posicao.Y = posicao.Y + 5;

            decimal textLength = Convert.ToDecimal(str.Length);
            decimal quantLinhas = textLength / (decimal)(35);

            // Adding 1 to a fractional quotient and then truncating in the loop works as a
            // ceiling. Exact multiples of 35 are not increased.
            if (textLength % 35 > 0) quantLinhas++;

            decimal i = 0;
            int length = 33;

            for (int index = 1; index <= Math.Truncate(quantLinhas); index++)
            {

                // On the last pass the length is recomputed from the characters left after i, so
                // Substring stops exactly at the end of the string.
                if (index == Math.Truncate(quantLinhas)) length = Convert.ToInt32(textLength - i);

                e.Graphics.DrawString(str.ToUpper().Substring(Convert.ToInt32(i), length), fonteArial12Regu, corpreta, posicao, alinhamentoesquerda);
                posicao.Y = posicao.Y + 15;

                i = i + 33;
            }
            return posicao;
        }


        private void btnReimprimir_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reprint entry point. It shows the ImpressaoVendas dialog modally and then branches on
        /// parametros.impressaovenda, which is read only after the dialog closes. "GRÁFICA" opens
        /// the report form and "GRÁFICA_PDF" builds a PDF through ImpressaoACBR. "CUPOM" prints
        /// through ImpressaoACBR or through the impressaoVenda PrintPage handler. Any other value
        /// prints nothing. The copy count and the whats and pdf flags are read from the dialog
        /// instance.
        /// </summary>
        private void impressaoVenda(string desconto, string pedido, string datapedido)
        {
            ImpressaoVendas VENDA = new ImpressaoVendas();
            VENDA.ShowDialog();

            impressao = parametros.impressaovenda.ToString();
            if (impressao == "GRÁFICA")
            {
                string vendedor = "";
                conn.desconectar();

                // The seller name stays empty when the sale has no matching Vendedor row, because
                // the inner join then returns nothing.
                String sql6 = "select Nome from vendac c inner join Vendedor ven on ven.Codigo = c.CodVendedor where c.codigo = '" + codigovenda + "'";

                SqlCommand comando6 = new SqlCommand(sql6, conn.conectar());
                conn.conectar();
                SqlDataReader dr6 = comando6.ExecuteReader();
                if (dr6.HasRows)
                {
                    dr6.Read();
                    vendedor = dr6["Nome"].ToString();
                }
                conn.desconectar();
                // The report's product table is built from dgvProdutos, so that grid must already
                // hold this sale's products.
                DataTable dt = GerarDadosRelatorio();
                using (Principal.Relatorios.frmComprovanteVenda frmVendas = new Relatorios.frmComprovanteVenda(Convert.ToString(pedido),
                nomecliente, "DINHEIRO", vendedor, txbTerminal.Text, txbDataAtual.Text,
                dt, valortotalvenda, parametros.empresa, "0", enderecoemitente, cidadeemitente, bairroemitente, UFEmpresa, telefoneemitente, datapedido
                , endereco_cliente, bairro_cliente, cidade_cliente, celular_cliente, datamovimentovenda, txbDataAtual.Text.ToString(), codigoempresa.ToString(), txbObservacao.Text, cnpjEmpresa, fantasiaCliente, false))
                {
                    frmVendas.ShowDialog();
                }
            }
            if (impressao == "GRÁFICA_PDF")
            {
                Classes.ImpressaoACBR imprimirvendaA4 = new Classes.ImpressaoACBR();
                // A failure while generating the PDF is shown in a message box and does not stop
                // the method.
                try
                {
                    imprimirvendaA4.GerarPDFImpressaoVenda(pedido);
                }
                catch (Exception erro)
                {
                    MessageBox.Show("Não foi possível imprimir a venda: " + erro.Message);
                }

            }
            if (impressao == "CUPOM")
            {
                // This local pd is a PrintDocument; within this block it hides the pd field used
                // in dgvVendas_DoubleClick.
                PrintDocument pd = new PrintDocument();

                // The printer name and the preview switch come from the IMPRESSORA section of the
                // ini settings; only the exact value "Sim" shows a preview.
                string impressora = ini.IniReadValue("IMPRESSORA", "IMPRESSORA");
                string visualizar = ini.IniReadValue("IMPRESSORA", "VISUALIZA");

                pd.PrinterSettings.PrinterName = impressora;
                pd.DocumentName = "Cupom";
                // Paper height grows with the rows: 380 plus 30 per product and payment row, at
                // width 285. With 4 products and 2 payments it is 380 + 6 * 30 = 560. With 0 rows
                // or more than 1000, the printer's default paper size is kept.
                int totalRegistros = dgvProdutos.Rows.Count + dgvPagamentos.Rows.Count;
                if (totalRegistros > 0 && totalRegistros <= 1000)
                {
                    pd.DefaultPageSettings.PaperSize = new PaperSize("Cupom", 285, 380 + (totalRegistros * 30));
                }
                // With impressaocentralizador set to "S", the PrintDocument is not used; each copy
                // goes through a new ImpressaoACBR instance with posPrinter.
                if (impressaocentralizador == "S")
                {
                    string impressoravenda2 = ini.IniReadValue("IMPRESSORAVENDAS", "CAMINHO");
                    if (impressoravenda2 == null || impressoravenda2 == "")
                    {
                        impressoravenda2 = ini.IniReadValue("IMPRESSORA", "IMPRESSORA");
                    }

                    int copias = VENDA.copias;
                    for (var i = 0; i < copias; i++)
                    {
                        Classes.ImpressaoACBR acbr = new ImpressaoACBR();
                        acbr.impressaoACBR(pedido, posPrinter, VENDA.whats, VENDA.pdf, false);
                    }

                }
                else
                {
                    // Each copy subscribes impressaoVenda to PrintPage before printing or
                    // previewing. The drawing therefore reads the form fields and grids as they
                    // are at that moment.
                    int copias = VENDA.copias;
                    for (var i = 0; i < copias; i++)
                    {
                        pd.PrintPage += new PrintPageEventHandler(impressaoVenda);
                        if (visualizar == "Sim")
                        {
                            // The preview dialog renders the document itself, so pd.Print is not
                            // called when previewing.
                            previaImpressao.Document = pd;
                            previaImpressao.WindowState = FormWindowState.Maximized;
                            previaImpressao.ShowDialog();
                        }
                        else
                        {
                            pd.Print();
                        }
                    }
                }
                

            }
        }
        /// <summary>
        /// Copies dgvProdutos into a table of string columns for the report, numbering items from
        /// 1. The grid columns map as 0 code, 1 product, 5 unit, 3 unit price, 2 quantity and 4
        /// total. A cell whose Value is null makes ToString throw.
        /// </summary>
        private DataTable GerarDadosRelatorio()
        {
            DataTable dtrelatorio = new DataTable();
            dtrelatorio.Columns.Add("item");
            dtrelatorio.Columns.Add("codigo");
            dtrelatorio.Columns.Add("produto");
            dtrelatorio.Columns.Add("unidade");
            dtrelatorio.Columns.Add("precounitario");
            dtrelatorio.Columns.Add("quantidade");
            dtrelatorio.Columns.Add("valortotal");
            int j = 1;
            foreach (DataGridViewRow produto in dgvProdutos.Rows)
            {
                dtrelatorio.Rows.Add(new object[] {j, produto.Cells[0].Value.ToString(),
                    produto.Cells[1].Value.ToString(), produto.Cells[5].Value.ToString(), produto.Cells[3].Value.ToString(),
                    produto.Cells[2].Value.ToString(), produto.Cells[4].Value.ToString()});
                j++;
            }
            return dtrelatorio;
        }

        private void btnReimprimirSAT_Click(object sender, EventArgs e)
        {
            
        }

        private void txbFornecedor_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        /// <summary>
        /// Runs on every key release in the sales grid, for the row that has focus. It reloads that
        /// sale's products, payments and observation, maps the payment code and copies the row into
        /// the form fields the print routines read.
        /// </summary>
        private void dgvVendas_KeyUp(object sender, KeyEventArgs e)
        {
            if (dgvVendas.Rows.Count > 0)
            {
                // CurrentRow is used, not SelectedRows, so the focused row decides which sale is
                // loaded.
                int i = dgvVendas.CurrentRow.Index;
                codigovenda = int.Parse(dgvVendas.Rows[i].Cells[0].Value.ToString());
                codigoos = dgvVendas.Rows[i].Cells[10].Value.ToString();
                dgvVendas.EndEdit();

                buscaProdutos(codigovenda);
                buscaReceber(codigovenda, codigoos);
                buscaObservacao(codigovenda);
                dgvProdutos.ClearSelection();

                string codigocli = "";
                // Maps the payment abbreviation to a two-digit code. DIN gives 01, CHV and CHP
                // both give 02, and CRC gives 03. Any other value, including empty, falls to 05
                // with CRD.
                if(dgvVendas.Rows[i].Cells[2].Value.ToString() == "DIN")
                {
                    parametros.formapagamentopdv = "01";
                    parametros.formapagamentopdv2 = "DIN";
                }
                else if(dgvVendas.Rows[i].Cells[2].Value.ToString() == "CHV")
                {
                    parametros.formapagamentopdv = "02";
                    parametros.formapagamentopdv2 = "CHV";
                }
                else if (dgvVendas.Rows[i].Cells[2].Value.ToString() == "CHP")
                {
                    parametros.formapagamentopdv = "02";
                    parametros.formapagamentopdv2 = "CHP";
                }
                else if (dgvVendas.Rows[i].Cells[2].Value.ToString() == "CRC")
                {
                    parametros.formapagamentopdv = "03";
                    parametros.formapagamentopdv2 = "CRC";
                }
                else
                {
                    parametros.formapagamentopdv = "05";
                    parametros.formapagamentopdv2 = "CRD";
                }
                
                // Indexes follow insereGrid's argument order: 3 total, 9 client code, 6 discount,
                // 1 client, 5 status, 8 subtotal, 7 fiscal type, 11 change. The values stay as
                // formatted strings.
                valortotalvenda = dgvVendas.Rows[i].Cells[3].Value.ToString();
                codigocli = dgvVendas.Rows[i].Cells[9].Value.ToString();
                desconto = dgvVendas.Rows[i].Cells[6].Value.ToString();
                nomecliente = dgvVendas.Rows[i].Cells[1].Value.ToString();
                statusvenda = dgvVendas.Rows[i].Cells[5].Value.ToString();
                subtotal = dgvVendas.Rows[i].Cells[8].Value.ToString();
                tipofiscal = dgvVendas.Rows[i].Cells[7].Value.ToString();

                troco = dgvVendas.Rows[i].Cells[11].Value.ToString();

                // The client code column must parse as an int; an empty or non-numeric value
                // throws here.
                buscaDadosCliente(int.Parse(codigocli));
            }
        }

        /// <summary>
        /// Rebuilds dgvVendas from VendaC using the screen filters. Optional filters are appended
        /// as " and ..." fragments, with their SqlParameters collected in filtros. The date range
        /// and company code are written straight into the SQL text. Rows with Status 'A' are always
        /// excluded.
        /// </summary>
        private void buscaVenda()
        {
            dgvVendas.DataSource = null;
            dgvVendas.Rows.Clear();
            dgvVendas.Refresh();
            dgvProdutos.Rows.Clear();
            dgvPagamentos.Rows.Clear();
            List<SqlParameter> filtros = new List<SqlParameter>();
            string dataini = dateInicio.Text;
            // The "yyy" specifier writes at least three year digits, so a four-digit year prints
            // in full and the BETWEEN below gets yyyy-MM-dd text. Both date boxes must parse, or
            // DateTime.Parse throws.
            dataini = DateTime.Parse(dateInicio.Text).ToString("yyy-MM-dd");
            string datafin = dateFim.Text;
            datafin = DateTime.Parse(dateFim.Text).ToString("yyy-MM-dd");
            string sql = "";
            
                if (txbCodCliente.Text != "")
                {
                    sql = " and CodCliente = @CodCliente ";
                    filtros.Add(new SqlParameter("@CodCliente", txbCodCliente.Text));
                }
            string sql1 = "";

            // "NÃO GERADO" matches rows with no StatusSAT, and the "CONTIGÊNCIA" choice is matched
            // against the stored value 'CONTINGENCIA'. Any other choice adds no status condition.
            if (cmbStatusSAT.Text == "NÃO GERADO")
                sql1 = " and StatusSAT is null ";
            else if (cmbStatusSAT.Text == "PENDENTE")
                sql1 = " and StatusSAT = 'PENDENTE' ";
            else if (cmbStatusSAT.Text == "ENVIADA")
                sql1 = " and StatusSAT = 'ENVIADA' ";
            else if (cmbStatusSAT.Text == "CONTIGÊNCIA")
                sql1 = " and StatusSAT = 'CONTINGENCIA' ";
            else
                sql1 = "";

            string sql5 = "";
            // When pdBuscaVendaTerminal is "S", the search is locked to this screen's terminal and
            // txbTerminalBusca is ignored.
            if (pdBuscaVendaTerminal == "S")
            {
                sql5 = " and Terminal = @Terminal";
                filtros.Add(new SqlParameter("@Terminal", txbTerminal.Text));
            }
            else
            {
                if (txbTerminalBusca.Text != "")
                {
                    sql5 = " and Terminal = @Terminal";
                    filtros.Add(new SqlParameter("@Terminal", txbTerminalBusca.Text));
                }
            }

            
            string sql6 = "";
            // The amount range applies only when the "from" field parses to a value above zero.
            // Text that is not a number throws in decimal.Parse.
            if (txbValorPesquisa.Text != "")
                if (decimal.Parse(txbValorPesquisa.Text) > 0)
                {
                    // An empty "up to" amount leaves the search without an upper bound.
                    string sqlAte = " and TotalVenda <= @ValorAte ";
                    if (txbValorPesquisaAte.Text == "")
                        sqlAte = " ";
                    string valor1 = txbValorPesquisa.Text;
                    // Comma-decimal input is converted before binding: "1.234,50" loses the
                    // thousands dot and its comma becomes a point, giving "1234.50".
                    valor1 = valor1.Replace(".", "");
                    valor1 = valor1.Replace(',', '.');

                    string valor2 = txbValorPesquisaAte.Text;
                    valor2 = valor2.Replace(".", "");
                    valor2 = valor2.Replace(',', '.');

                    sql6 = " and TotalVenda >= @ValorDe" + sqlAte;
                    filtros.Add(new SqlParameter("@ValorDe", valor1));
                    // @ValorAte is added even when sqlAte is blank; the query then does not
                    // reference it.
                    filtros.Add(new SqlParameter("@ValorAte", valor2));
                }

            string sql7 = "";
            // Searching by sale code widens the date range to the fixed bounds below, so the dates
            // on screen cannot hide the sale.
            if (txbCodigoVenda.Text != "")
            {
                sql7 = " and Codigo = @CodigoVenda";
                filtros.Add(new SqlParameter("@CodigoVenda", txbCodigoVenda.Text));
                dataini = "2000-01-01";
                datafin = "2050-01-01";
            }

            // Filtro por produto
            string sqlProduto = "";
            if (txbCodProduto.Text != "")
            {
                // Keeps sales with at least one VendaD line for the product. EXISTS does not
                // repeat a sale that has several such lines.
                sqlProduto = " AND EXISTS (SELECT 1 FROM VendaD d WHERE d.CodigoVendaC = c.Codigo AND d.CodProduto = @CodProduto) ";
                filtros.Add(new SqlParameter("@CodProduto", txbCodProduto.Text));
            }

            conn.desconectar();
            
            // TotalVenda and SubTotal come back with '.' replaced by ','. A null StatusSAT becomes
            // 'NÃO GERADO', which dgvVendas_CellFormatting colors. Results are ordered by
            // DataHora, oldest first.
            string sql2 = "SELECT Codigo, NomeCliente,  FormaPagamento, CONVERT(VARCHAR(10), DataHora, 103) + ' '  + convert(VARCHAR(8), DataHora, 14) as DataMovimento, REPLACE(TotalVenda, '.', ',') as TotalVenda, case when StatusSAT is null then 'NÃO GERADO' when StatusSAT <> '' then StatusSAT end as StatusSAT, isnull(Desconto,0) Desconto, isnull(TipoFiscal,0) as TipoFiscal, isnull(REPLACE(SubTotal, '.', ','),0) as SubTotal, CodCliente, CodOrdemServicoC, isnull(Troco, 0) as Troco,"+
                            "isnull(Terminal,1) Terminal, isnull(Acrescimo,0) Acrescimo, isnull(Delivery,'N') Delivery, Usuario FROM VendaC c where Status <> 'A' "+ sqlProduto +" and DataMovimento Between '" + 
                            dataini + "' and '" + datafin + "' and CodEmp = '" + codigoempresa + "' " + sql + " " + sql1 + " " + sql5 + " " + sql6 + " " + sql7 + " order by c.DataHora";
            
            SqlCommand comando2 = new SqlCommand(sql2, conn.conectar());
            comando2.Parameters.AddRange(filtros.ToArray());
            conn.conectar();
            SqlDataReader dr2 = comando2.ExecuteReader();
            if (dr2.HasRows)
            {
                while (dr2.Read())
                {
                    // decimal.Parse uses the current culture, so the comma-converted totals parse
                    // correctly only where ',' is the decimal separator.
                    decimal TotalVenda = decimal.Parse(dr2["TotalVenda"].ToString());
                    decimal desconto = decimal.Parse(dr2["Desconto"].ToString());
                    decimal subtotal = decimal.Parse(dr2["SubTotal"].ToString());
                    decimal troco = decimal.Parse(dr2["Troco"].ToString());
                    decimal acrescimo = decimal.Parse(dr2["Acrescimo"].ToString());
                    // A total above the subtotal replaces the stored Acrescimo with the
                    // difference: total 110,00 and subtotal 100,00 give 10,00. Otherwise the
                    // stored value is kept.
                    if (TotalVenda > subtotal)
                        acrescimo = TotalVenda - subtotal;
                    string delivery = "NÃO";
                    if (dr2["Delivery"].ToString() == "S")
                        delivery = "SIM";
                    insereGrid(dr2["Codigo"].ToString(), dr2["NomeCliente"].ToString(), dr2["FormaPagamento"].ToString(), TotalVenda.ToString("N2"),
                        dr2["DataMovimento"].ToString(), dr2["StatusSAT"].ToString(), desconto.ToString("N2"), dr2["TipoFiscal"].ToString(), subtotal.ToString("N2"),
                    dr2["CodCliente"].ToString(), dr2["CodOrdemServicoC"].ToString(), troco.ToString("N2"), acrescimo.ToString("N2"), dr2["Terminal"].ToString(), dr2["Usuario"].ToString());
                }

                // Runs only when rows came back. The detail grids then show the earliest sale, but
                // codigovenda and the other print fields are not set here.
                buscaProdutos(int.Parse(dgvVendas.Rows[0].Cells[0].Value.ToString()));
                buscaReceber(int.Parse(dgvVendas.Rows[0].Cells[0].Value.ToString()), dgvVendas.Rows[0].Cells[10].Value.ToString());
                buscaObservacao(int.Parse(dgvVendas.Rows[0].Cells[0].Value.ToString()));
            }
            conn.desconectar();
        }

        /// <summary>
        /// Adds one row to dgvVendas. The argument position is the column index the other methods
        /// read: 0 code, 1 client, 2 payment, 3 total, 4 date, 5 status, 6 discount, 7 fiscal type,
        /// 8 subtotal, 9 client code, 10 service order, 11 change, 12 surcharge, 13 terminal, 14
        /// user.
        /// </summary>
        void insereGrid(string codigovenda, string nomecliente, string formapagamento, string valorvenda, string datamovimento, string statussat, string valordesconto,
            string tipofiscal, string subtotal, string codcliente, string codordemservico, string troco, string acrescimo, string terminal, string usuario)
        {
            dgvVendas.Rows.Add(codigovenda, nomecliente, formapagamento, valorvenda, datamovimento, statussat, valordesconto, tipofiscal, subtotal, codcliente, 
                codordemservico, troco, acrescimo, terminal, usuario);
        }

        

        /// <summary>
        /// Starts a new search. It clears codigovenda, calls buscaNFCEPendentes before any check,
        /// and then requires that the start date is not after the end date. A valid range runs
        /// listaNFCEPendente when btnNFCEPendente is red and buscaVenda otherwise. The button color
        /// is read after buscaNFCEPendentes has run.
        /// </summary>
        void chamaBuscaVenda()
        {
            codigovenda = 0;

            // Convert.ToDateTime throws on text that is not a date, before any message is shown.
            DateTime data1 = Convert.ToDateTime(dateInicio.Text);
            DateTime data2 = Convert.ToDateTime(dateFim.Text);
            buscaNFCEPendentes();

            if (DateTime.Compare(Convert.ToDateTime(data1), data2) > 0)
            {
                MessageBox.Show("Data1 maior que a data2!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            else
            {
                if (txbCodCliente.Text == "")
                {
                     // An empty client code also clears the displayed name, so the name box does
                     // not show a client the search does not filter by.
                     txbNomeCliente.Text = "";
                }
                if (btnNFCEPendente.BackColor == System.Drawing.Color.Red)
                {
                    listaNFCEPendente();
                }
                else
                    buscaVenda();
                
            }
        }

        /// <summary>
        /// Lists every NFCE sale of this company whose StatusSAT is 'PENDENTE'. It ignores the
        /// dates, terminal, amount, code and product filters, though Status 'A' rows are still
        /// excluded. Unlike buscaVenda there is no ORDER BY, and the surcharge comes only from
        /// total minus subtotal, because Acrescimo is not selected.
        /// </summary>
        void listaNFCEPendente()
        {
            dgvVendas.DataSource = null;
            dgvVendas.Rows.Clear();
            dgvVendas.Refresh();
            dgvProdutos.Rows.Clear();
            dgvPagamentos.Rows.Clear();

            conn.desconectar();

            string sql = "SELECT Codigo, NomeCliente,  FormaPagamento, CONVERT(VARCHAR(10), DataHora, 103) + ' '  + convert(VARCHAR(8), DataHora, 14) as DataMovimento, REPLACE(TotalVenda, '.', ',') as TotalVenda, case when StatusSAT is null then 'NÃO GERADO' when StatusSAT <> '' then StatusSAT end as StatusSAT, isnull(REPLACE(Desconto, '.', ','),0) as Desconto, isnull(TipoFiscal,0) as TipoFiscal, isnull(REPLACE(SubTotal, '.', ','),0) as SubTotal, CodCliente, CodOrdemServicoC, isnull(Troco, 0) as Troco,"+
                         "isnull(Terminal,1) Terminal, isnull(Delivery,'N') Delivery, Usuario FROM VendaC where Status <> 'A' and  CodEmp = '" + codigoempresa + "' and StatusSAT = 'PENDENTE' and TipoFiscal = 'NFCE' ";

            SqlCommand comando = new SqlCommand(sql, conn.conectar());
            conn.conectar();
            SqlDataReader dr = comando.ExecuteReader();
            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    decimal TotalVenda = decimal.Parse(dr["TotalVenda"].ToString());
                    // Desconto is returned here with ',' as its separator too, so it parses under
                    // the same culture rule as the totals.
                    decimal desconto = decimal.Parse(dr["Desconto"].ToString());
                    decimal subtotal = decimal.Parse(dr["SubTotal"].ToString());
                    decimal troco = decimal.Parse(dr["Troco"].ToString());
                    decimal acrescimo = 0;
                    if (TotalVenda > subtotal)
                        acrescimo = TotalVenda - subtotal;
                    string delivery = "NÃO";
                    if (dr["Delivery"].ToString() == "S")
                        delivery = "SIM";
                    insereGrid(dr["Codigo"].ToString(), dr["NomeCliente"].ToString(), dr["FormaPagamento"].ToString(), TotalVenda.ToString("N2"),
                        dr["DataMovimento"].ToString(), dr["StatusSAT"].ToString(), desconto.ToString("N2"), dr["TipoFiscal"].ToString(), subtotal.ToString("N2"),
                        dr["CodCliente"].ToString(), dr["CodOrdemServicoC"].ToString(), troco.ToString("N2"), acrescimo.ToString("N2"), dr["Terminal"].ToString(), dr["Usuario"].ToString());
                }

                // With results, the detail grids show the first row returned; with none, a message
                // is shown and the grids stay empty.
                buscaProdutos(int.Parse(dgvVendas.Rows[0].Cells[0].Value.ToString()));
                buscaReceber(int.Parse(dgvVendas.Rows[0].Cells[0].Value.ToString()), dgvVendas.Rows[0].Cells[10].Value.ToString());
                buscaObservacao(int.Parse(dgvVendas.Rows[0].Cells[0].Value.ToString()));
            }
            else
            {
                MessageBox.Show("Nenhuma informação foi encontrada!");
            }
            conn.desconectar();
        }
    }
}
