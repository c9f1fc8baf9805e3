/*
 * Implements part of the point-of-sale form: it styles two buttons, polls an HTTP endpoint for
 * pending app orders, and counts and reloads held sales from VendaC/VendaD. It also resolves
 * weighing-scale barcodes, imports open tab (comanda) items, and handles the payment and
 * cash-drawer menus. Several pieces of form state are shared across these methods: txbVenda holds
 * the current sale header code, dgvProdutoaa mirrors the VendaD rows, and iten and itenrodape
 * count items. The shared conn is disconnected and reconnected around each query. Every payment
 * handler runs the same sequence: discounts, totals, the vasilhame check, an optional seller
 * prompt, then the payment dialog, and it records payments only if that dialog reports completion.
 */
using MetroFramework.Controls;
using Newtonsoft.Json.Linq;
using Principal.Aplicacoes;
using Principal.Classes;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Timers;
using System.Windows.Forms;

namespace Principal
{
    public partial class PDV : Form
    {
        #region Funções Manipulação Botões

        /// <summary>
        /// Makes the held-sales button flat with no text, so that BtnVendaEspera_Paint draws the
        /// label and counter itself. Each call adds one more Paint subscription.
        /// </summary>
        private void EstilizarBotaoVendaEspera()
        {
            // Remove o estilo padrão do botão
            btnVendaEspera.FlatStyle = FlatStyle.Flat;
            btnVendaEspera.FlatAppearance.BorderSize = 0;

            // Cores modernas
            btnVendaEspera.BackColor = Color.FromArgb(0, 120, 180);
            btnVendaEspera.ForeColor = Color.White;
            btnVendaEspera.Font = new Font("Segoe UI", 11, FontStyle.Bold);
            btnVendaEspera.Cursor = Cursors.Hand;
            btnVendaEspera.Height = 40;
            btnVendaEspera.Width = 152;

            // Texto principal
            btnVendaEspera.Text = ""; // Remove o texto padrão

            // Evento para desenhar texto + círculo
            btnVendaEspera.Paint += BtnVendaEspera_Paint;
        }

        /// <summary>
        /// Draws the label left-aligned and a red badge at the right holding qtdVendasEspera. With
        /// the 152x40 size set above, the text area is (5,0,122,40) and the circle is
        /// (127,10,20,20). The badge therefore shows whatever count buscaVendaEspera last stored,
        /// each time the button repaints.
        /// </summary>
        private void BtnVendaEspera_Paint(object sender, PaintEventArgs e)
        {
            Button btn = sender as Button;
            Graphics g = e.Graphics;

            g.SmoothingMode = SmoothingMode.AntiAlias;

            // Desenhar o texto centralizado
            string texto = "Vendas em espera";
            using (Font fonte = new Font("Segoe UI", 10, FontStyle.Bold))
            using (Brush brushTexto = new SolidBrush(Color.White))
            {
                // The width is reduced by 30 so the text stops before the 20px circle and its 5px
                // right margin; for a width of 152 this gives 122.
                Rectangle areaTexto = new Rectangle(5, 0, btn.Width - 30, btn.Height);
                StringFormat formato = new StringFormat
                {
                    Alignment = StringAlignment.Near,
                    LineAlignment = StringAlignment.Center
                };

                g.DrawString(texto, fonte, brushTexto, areaTexto, formato);
            }

            // Desenhar o circulo no canto direito
            int diametro = 20;
            // The circle sits 5px from the right edge and is centred vertically: x = 152 - 20 - 5
            // = 127, and y = (40 - 20) / 2 = 10.
            int x = btn.Width - diametro - 5;
            int y = (btn.Height - diametro) / 2;

            Rectangle circuloRect = new Rectangle(x, y, diametro, diametro);

            using (Brush corCirculo = new SolidBrush(Color.FromArgb(220, 53, 69))) // Vermelho moderno
            {
                g.FillEllipse(corCirculo, circuloRect);
            }

            // Texto contador no circulo
            using (Font fonteContador = new Font("Segoe UI", 9, FontStyle.Bold))
            using (Brush brushNumero = new SolidBrush(Color.White))
            {
                StringFormat formatoContador = new StringFormat
                {
                    Alignment = StringAlignment.Center,
                    LineAlignment = StringAlignment.Center
                };

                // The count is centred inside the circle's rectangle. It is the value last stored
                // in qtdVendasEspera, not a fresh query.
                g.DrawString(qtdVendasEspera.ToString(), fonteContador, brushNumero, circuloRect, formatoContador);
            }
        }
        /// <summary>
        /// Sets the base look of the app-orders button. The blue BackColor is replaced by the blink
        /// timer once pending orders appear.
        /// </summary>
        private void EstilizarBotaoIntegracao()
        {
            btnIntegracao.FlatStyle = FlatStyle.Flat;
            btnIntegracao.FlatAppearance.BorderSize = 0;
            btnIntegracao.Font = new Font("Segoe UI", 9, FontStyle.Bold);
            btnIntegracao.ForeColor = Color.White;
            btnIntegracao.BackColor = Color.FromArgb(52, 152, 219); // Azul moderno
            btnIntegracao.TextAlign = ContentAlignment.MiddleCenter;
            btnIntegracao.Cursor = Cursors.Hand;
        }

        #endregion

        #region Funções Auxiliares
        /// <summary>
        /// Polls the counter API for pending app orders. The button and its blinking timer are
        /// shown only when the response succeeds and data holds at least one entry. Any other
        /// result hides them and stops the timer. A network or parse exception is caught and
        /// handled the same way.
        /// </summary>
        private async void buscaIntegracoes()
        {
            // The company code and user are sent as the JSON body {codEmp, codUsuario}, so pending
            // orders are filtered per company and user.
            string codEmp = parametros.CodEmpresa.ToString();
            string codUsuario = parametros.usuario;

            var body = new { codEmp = codEmp, codUsuario = codUsuario };

            try
            {
            using (HttpClient client = new HttpClient())
            {
                // The relative path posted below resolves against this base address. A malformed
                // EndpointBalcao throws inside the try block, so the catch hides the button.
                client.BaseAddress = new Uri(parametros.EndpointBalcao);

                StringContent content = new StringContent(
                    Newtonsoft.Json.JsonConvert.SerializeObject(body),
                    Encoding.UTF8,
                    "application/json"
                );

                // When started from the UI thread, the code after each await resumes on that
                // thread, which is why the controls below can be touched directly.
                var response = await client.PostAsync("api/integracoes/buscar-pendentes", content);

                if (!response.IsSuccessStatusCode)
                {
                    btnIntegracao.Visible = false;
                    timerPiscaIntegracao?.Stop();
                    return;
                }

                string resultado = await response.Content.ReadAsStringAsync();
                // The response is read as a dynamic Json.NET object. The pending count is the
                // number of entries in its data member.
                var result = Newtonsoft.Json.JsonConvert.DeserializeObject<dynamic>(resultado);

                int qtdPedidos = 0;

                // A response with success absent or false, or with data missing, leaves qtdPedidos
                // at 0, which takes the hide branch below.
                if (result?.success == true && result?.data != null)
                {
                    qtdPedidos = result.data.Count;
                }

                if (qtdPedidos > 0)
                {
                    // For example, 3 pending orders give the text "(3) PEDIDOS NO APP".
                    btnIntegracao.Text = $"({qtdPedidos}) PEDIDOS NO APP";
                    btnIntegracao.Visible = true;

                    // The blink timer is created lazily on the first poll that finds orders; later
                    // polls only restart it after an earlier stop.
                    if (timerPiscaIntegracao == null)
                    {
                        ConfigurarPiscaIntegracao();
                    }
                    else
                    {
                        timerPiscaIntegracao.Start();
                    }

                    // The alert sound plays on every poll that finds orders, not only when the
                    // count changes.
                    reproduzirsom();
                }
                else
                {
                    btnIntegracao.Visible = false;
                    timerPiscaIntegracao?.Stop();
                }
            }
            }
            catch (Exception)
            {
                btnIntegracao.Visible = false;
                timerPiscaIntegracao?.Stop();
            }
        }

        /// <summary>
        /// Creates and starts a 600 ms Windows Forms timer whose ticks alternate the button between
        /// red and amber, giving a full blink cycle of 1200 ms. Ticks do nothing while the button
        /// is hidden, and stopping the timer leaves whichever color was last set.
        /// </summary>
        private void ConfigurarPiscaIntegracao()
        {
            timerPiscaIntegracao = new System.Windows.Forms.Timer();
            timerPiscaIntegracao.Interval = 600;
            timerPiscaIntegracao.Tick += (s, e) =>
            {
                if (!btnIntegracao.Visible) return;

                // estadoPisca is a form field, so the blink phase carries over between timer
                // restarts. True selects red and false selects amber.
                estadoPisca = !estadoPisca;
                btnIntegracao.BackColor = estadoPisca
                    ? Color.FromArgb(220, 53, 69)
                    : Color.FromArgb(255, 193, 7);
            };
            timerPiscaIntegracao.Start();
        }

        /// <summary>
        /// Plays a WAV from a fixed local path only if the file exists, so a missing file is
        /// skipped silently. SoundPlayer.Play plays asynchronously, so the UI is not held up while
        /// the sound plays.
        /// </summary>
        private void reproduzirsom()
        {
            string caminhoSom = @"C:\ObvaNo\novopedido.wav";

            if (File.Exists(caminhoSom))
            {
                System.Media.SoundPlayer player = new System.Media.SoundPlayer(caminhoSom);
                player.Play();
            }
        }
        /// <summary>
        /// Counts the open (Status 'A') sales for this terminal and company, stores the count in
        /// qtdVendasEspera for the badge, and shows the button only when the count is above zero.
        /// </summary>
        private void buscaVendaEspera()
        {
            conn.desconectar();
            // COUNT returns exactly one row, so the read loop below runs once.
            string consultasql = "select isnull(count(Codigo),0) Codigo  fRom VendaC where Status = 'A' and Terminal = @Terminal and CodEmp = @CodEmp";
            conn.desconectar();
            SqlCommand cmd = new SqlCommand(consultasql, conn.conectar());
            cmd.Parameters.AddWithValue("@Terminal", txbTerminal.Text);
            cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
            conn.conectar();
            SqlDataReader dtr = cmd.ExecuteReader();
            if (dtr.HasRows)
            {
                while (dtr.Read())
                {
                    // The count is read as a decimal and then converted to int through its string
                    // form; for example, 3 becomes "3" and then 3.
                    decimal codigo = decimal.Parse(dtr["Codigo"].ToString());

                    if (codigo > 0)
                    {
                        qtdVendasEspera = int.Parse(codigo.ToString());
                        btnVendaEspera.Visible = true;
                    }
                    else
                    {
                        btnVendaEspera.Visible = false;
                    }
                }
            }
            conn.desconectar();
        }
        /// <summary>
        /// Resize also fires for normal and minimized states; only a maximize moves focus back to
        /// the product entry.
        /// </summary>
        private void Form_Resize(object sender, EventArgs e)
        {
            // Verifica se a janela foi maximizada
            if (this.WindowState == FormWindowState.Maximized)
            {
                OnFormRestored();
            }
        }

        private void OnFormRestored()
        {
            txbProduto.Focus();
        }

        /// <summary>
        /// Reloads a sale into the screen: the header fills the customer, AFV and sale-number
        /// fields, then every VendaD row is appended to the grid with the totals refreshed. Finally
        /// this.iten is set so the next item added continues the numbering.
        /// </summary>
        private void verificaVendaPendente(string codigoVendaC)
        {
            // An empty code loads the terminal's open sale (Status 'A'); any other value loads
            // that exact header by Codigo. @CodigoVendaC is added in both cases, and SqlCommand
            // accepts a parameter the text does not reference.
            string statusEdicao = " and Status = 'A' ";

            if (codigoVendaC != "")
                statusEdicao = " and Codigo = @CodigoVendaC ";

            string codigovenda = "";

            conn.desconectar();
            string consultasql = "select Codigo, CodCliente, NomeCliente, CodVendaIntegracaoC from VendaC where Terminal = @Terminal " + statusEdicao +
                                 " and CodEmp = @CodEmp";
            SqlCommand cmd = new SqlCommand(consultasql, conn.conectar());
            cmd.Parameters.AddWithValue("@Terminal", txbTerminal.Text);
            cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa.ToString());
            cmd.Parameters.AddWithValue("@CodigoVendaC", codigoVendaC ?? "");
            conn.conectar();
            SqlDataReader dtr = cmd.ExecuteReader();
            if (dtr.HasRows)
            {
                // Only the first returned row is used; the query has no ORDER BY.
                dtr.Read();

                // Customer "1" is the default customer (geraprodutoscomanda uses "1" when no
                // customer is typed), so its name is not copied into the fields.
                if (dtr["CodCliente"].ToString() != "1")
                {
                    txbCodClienteInicioVendas.Text = dtr["CodCliente"].ToString();
                    txbNomeClienteInivioVendas.Text = dtr["NomeCliente"].ToString();

                    string codigoAFV = dtr["CodVendaIntegracaoC"].ToString();

                    // The AFV fields appear only when CodVendaIntegracaoC is non-empty and parses
                    // to a non-zero int; a non-numeric value makes int.Parse throw.
                    if (codigoAFV != "")
                        if (int.Parse(codigoAFV) != 0)
                        {
                            codigoVendasIntegracaoC = codigoAFV;
                            txbNumeroAFV.Text = codigoAFV;
                            txbNumeroAFV.Visible = true;
                            lblAFV.Visible = true;
                        }
                }

                // The sale number is taken even for the default customer, so the item loading
                // below also runs for that case.
                codigovenda = dtr["Codigo"].ToString();
                txbVenda.Text = codigovenda;
            }

            if (codigovenda != "")
            {
                int iten = 0;

                conn.desconectar();
                string consultasql1 = "select CodProduto, NomeProduto, Quantidade, PrecoVenda, Unidade, Iten, PrecoTotal, PrecoCusto, isnull(DescontoTotal,0) DescontoTotal, CodComanda, CodBonificacaoC, CodigoBarras from VendaD where CodigoVendaC = @CodigoVendaC";
                SqlCommand cmd1 = new SqlCommand(consultasql1, conn.conectar());
                cmd1.Parameters.AddWithValue("@CodigoVendaC", codigovenda);
                conn.conectar();
                SqlDataReader dtr1 = cmd1.ExecuteReader();
                while (dtr1.Read())
                {
                    decimal PrecoVenda = decimal.Parse(dtr1["PrecoVenda"].ToString());
                    decimal Quantidade = decimal.Parse(dtr1["Quantidade"].ToString());
                    decimal PrecoTotal = decimal.Parse(dtr1["PrecoTotal"].ToString());
                    decimal PrecoCusto = decimal.Parse(dtr1["PrecoCusto"].ToString());
                    decimal DescontoTotal = decimal.Parse(dtr1["DescontoTotal"].ToString());
                    iten = int.Parse(dtr1["Iten"].ToString());

                    // Column order: item, product, name, unit, price (N2), quantity (N3), total
                    // (N2), cost (N2), promotion flag "N", comanda, barcode, blank, bonificação,
                    // discount (N2). The formatting uses the current culture.
                    dgvProdutoaa.Rows.Add(iten.ToString(), dtr1["CodProduto"].ToString(), dtr1["NomeProduto"].ToString(),
                                        dtr1["Unidade"].ToString(), PrecoVenda.ToString("N2"), Quantidade.ToString("N3"), PrecoTotal.ToString("N2"),
                    PrecoCusto.ToString("N2"), "N", dtr1["CodComanda"].ToString(), dtr1["CodigoBarras"].ToString(), "", dtr1["CodBonificacaoC"].ToString(), DescontoTotal.ToString("N2"));
                    dgvProdutoaa.ClearSelection();
                    // Totals are recalculated after every row, and itenrodape is incremented once
                    // per row to drive the item-count label.
                    atualizaTotais();
                    itenrodape++;
                    lblQuantidade.Text = Convert.ToString(itenrodape);
                    this.dgvProdutoaa.FirstDisplayedScrollingRowIndex = this.dgvProdutoaa.RowCount - 1;
                }

                insereDescricaoDesconto();
                // The next item number is the last Iten read plus one. For rows 1, 2, 3 in that
                // order it is 4; a header with no items leaves the local iten at 0, giving 1.
                this.iten = (iten + 1);
            }
        }
        #endregion

        #region Finalizar Venda
        /// <summary>
        /// Finishes the sale with payment code "DIN". Discount rules run first so the total handed
        /// to FormaPagamentoPDV already includes them.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (dgvProdutoaa.RowCount >= 1)
            {
                verificaDescontoAcrescimoProduto("DIN", txbVenda.Text);

                verificaDescontoScanntech(txbVenda.Text);

                verificaDescontoProgressivo(txbVenda.Text);

                atualizaTotais();

                // A failed vasilhame check stops here, after the discounts have been applied but
                // before any seller or payment dialog.
                if (verificaVasilhame() == false) return;

                if (pdUtilizaVendedorPDV == "S")
                {
                    VendedorPDV telaVendedor = new VendedorPDV();
                    telaVendedor.ShowDialog();
                    // A seller code of 0 means no seller was chosen, and the sale is not finished.
                    if (telaVendedor.codigoVendedor != 0) this.codigoVendedor = telaVendedor.codigoVendedor; else return;
                }

                FormaPagamentoPDV pagar = new FormaPagamentoPDV("DIN", txbValorTotalVenda.Text, txbTerminal.Text, parametros.CodEmpresa, parametros.usuario, txbVenda.Text);
                pagar.ShowDialog();

                // The list is cleared before checking the result, so a cancelled payment dialog
                // leaves listaPagamento empty, and gravaVendaPagamentosSeguro runs only on
                // completion.
                listaPagamento.Clear();
                if (pagar.finalizouPagamento == true)
                {
                    listaPagamento = pagar.listaPagamento;
                    gravaVendaPagamentosSeguro();
                }
            }
            else
            {
                MessageBox.Show("Insira um produto para finalizar a venda!");
            }
        }

        /// <summary>
        /// Same finishing sequence as the "DIN" handler, passing payment code "CHV" to the discount
        /// check and the payment dialog.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            if (dgvProdutoaa.RowCount >= 1)
            {
                verificaDescontoAcrescimoProduto("CHV", txbVenda.Text);
                verificaDescontoScanntech(txbVenda.Text);

                verificaDescontoProgressivo(txbVenda.Text);

                atualizaTotais();

                if (verificaVasilhame() == false) return;

                if (pdUtilizaVendedorPDV == "S")
                {
                    VendedorPDV telaVendedor = new VendedorPDV();
                    telaVendedor.ShowDialog();
                    if (telaVendedor.codigoVendedor != 0) this.codigoVendedor = telaVendedor.codigoVendedor; else return;
                }

                FormaPagamentoPDV telaChequeVista;
                telaChequeVista = new FormaPagamentoPDV("CHV", txbValorTotalVenda.Text, txbTerminal.Text, parametros.CodEmpresa,parametros.usuario,txbVenda.Text);
                telaChequeVista.ShowDialog();
                listaPagamento.Clear();
                if(telaChequeVista.finalizouPagamento == true)
                {
                    listaPagamento = telaChequeVista.listaPagamento;
                    gravaVendaPagamentosSeguro();
                }

            }
            else
            {
                MessageBox.Show("Insira um produto para finalizar a venda!");
            }
        }

        /// <summary>
        /// Same finishing sequence as the "DIN" handler, with payment code "CHP".
        /// </summary>
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            if (dgvProdutoaa.RowCount >= 1)
            {
                verificaDescontoAcrescimoProduto("CHP", txbVenda.Text);
                verificaDescontoScanntech(txbVenda.Text);

                verificaDescontoProgressivo(txbVenda.Text);

                atualizaTotais();

                if (verificaVasilhame() == false) return;

                if (pdUtilizaVendedorPDV == "S")
                {
                    VendedorPDV telaVendedor = new VendedorPDV();
                    telaVendedor.ShowDialog();
                    if (telaVendedor.codigoVendedor != 0) this.codigoVendedor = telaVendedor.codigoVendedor; else return;
                }

                FormaPagamentoPDV telaChequePrazo;
                telaChequePrazo = new FormaPagamentoPDV("CHP", txbValorTotalVenda.Text, txbTerminal.Text, parametros.CodEmpresa, parametros.usuario, txbVenda.Text);
                telaChequePrazo.ShowDialog();

                listaPagamento.Clear();
                if (telaChequePrazo.finalizouPagamento == true)
                {
                    listaPagamento = telaChequePrazo.listaPagamento;
                    gravaVendaPagamentosSeguro();
                }
            }
            else
            {
                MessageBox.Show("Insira um produto para finalizar a venda!");
            }
        }

        /// <summary>
        /// Same finishing sequence as the "DIN" handler, with payment code "CRC".
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            if (dgvProdutoaa.RowCount >= 1)
            {
                verificaDescontoAcrescimoProduto("CRC", txbVenda.Text);
                verificaDescontoScanntech(txbVenda.Text);

                verificaDescontoProgressivo(txbVenda.Text);

                atualizaTotais();

                if (verificaVasilhame() == false) return;

                if (pdUtilizaVendedorPDV == "S")
                {
                    VendedorPDV telaVendedor = new VendedorPDV();
                    telaVendedor.ShowDialog();
                    if (telaVendedor.codigoVendedor != 0) this.codigoVendedor = telaVendedor.codigoVendedor; else return;
                }

                FormaPagamentoPDV formaPagamentoPDV = new FormaPagamentoPDV("CRC",
                                       txbValorTotalVenda.Text, txbTerminal.Text, parametros.CodEmpresa, parametros.usuario, txbVenda.Text);
                formaPagamentoPDV.ShowDialog();

                listaPagamento.Clear();
                if (formaPagamentoPDV.finalizouPagamento == true)
                {
                    listaPagamento = formaPagamentoPDV.listaPagamento;
                    gravaVendaPagamentosSeguro();
                }
            }
            else
            {
                MessageBox.Show("Insira um produto para finalizar a venda!");
            }
        }

        /// <summary>
        /// Same finishing sequence as the "DIN" handler, with payment code "CRD".
        /// </summary>
        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            if (dgvProdutoaa.RowCount >= 1)
            {
                verificaDescontoAcrescimoProduto("CRD", txbVenda.Text);
                verificaDescontoScanntech(txbVenda.Text);

                verificaDescontoProgressivo(txbVenda.Text);

                atualizaTotais();

                if (verificaVasilhame() == false) return;

                if (pdUtilizaVendedorPDV == "S")
                {
                    VendedorPDV telaVendedor = new VendedorPDV();
                    telaVendedor.ShowDialog();
                    if (telaVendedor.codigoVendedor != 0) this.codigoVendedor = telaVendedor.codigoVendedor; else return;
                }

                FormaPagamentoPDV telaCredito;
                telaCredito = new FormaPagamentoPDV("CRD", txbValorTotalVenda.Text, txbTerminal.Text, parametros.CodEmpresa, parametros.usuario, txbVenda.Text);
                telaCredito.ShowDialog();

                listaPagamento.Clear();
                if (telaCredito.finalizouPagamento == true)
                {
                    listaPagamento = telaCredito.listaPagamento;
                    gravaVendaPagamentosSeguro();
                }
            }
            else
            {
                MessageBox.Show("Insira um produto para finalizar a venda!");
            }
        }
        #endregion

        #region Integração
        /// <summary>
        /// Splits a scale barcode into three parts: the first character is skipped, the next
        /// pdQuantidadeDigitoCodigoProdutoBalanca digits are the scale code, and the rest minus the
        /// last character is the value. For example, "2123400012506" with 4 code digits gives the
        /// code "1234" and the value "0001250". It returns the product Codigo, or 0 if not found,
        /// and reports price, quantity, description, unit and cost through the out parameters.
        /// </summary>
        private int buscaprodutobalanca(string codigoprodutodigitado, out decimal precoencontrado, out decimal precoprodutobalanca, out decimal quantidade, out string descricaoproduto, out string unidade, out decimal custo)
        {
            string strCodigoPreco = codigoprodutodigitado.ToString();

            // Índice inicial da parte que tem o código balança
            int indiceNoArrayStr = 1;
            // Pega a quantidade de dígitos do código balança (quantos números o cliente sabe)
            string CodigoBalanca = strCodigoPreco.Substring(indiceNoArrayStr, pdQuantidadeDigitoCodigoProdutoBalanca);

            // Atualiza o índice para onde começa o peso
            indiceNoArrayStr = indiceNoArrayStr + pdQuantidadeDigitoCodigoProdutoBalanca;

            // Calculando a quantidade de dígitos do peso (quantos números o cliente não sabe)
            int QuantidadeDeDigitoPeso = strCodigoPreco.Length - indiceNoArrayStr - 1;

            // Aqui guarda apenas os números do peso
            string QuantidadedeDeDigitoCodigoPreco = strCodigoPreco.Substring(indiceNoArrayStr, QuantidadeDeDigitoPeso);
            quantidade = 0;
            precoprodutobalanca = 0;
            custo = 0;
            descricaoproduto = "";
            unidade = "";


            // int.Parse drops leading zeros: "0001250" becomes 1250.
            int teste = int.Parse(QuantidadedeDeDigitoCodigoPreco);

            // Inserts a comma before the last two digits, so 1250 becomes "12,50". A value with
            // fewer than two digits, such as 5, gives a negative index and Insert throws.
            var preco3 = teste.ToString().Insert(teste.ToString().Length - 2, ",");

            string strTipoBalanca = "";

            conn.desconectar();
            // Uses the promotional price when today falls within the promotion dates, neither date
            // is the 1900-01-01 placeholder, and the promotional price is above 0; otherwise it
            // uses the normal price. TipoBalanca defaults to 'P' when null.
            string query = @"
    SELECT 
        prd.Codigo,
        prd.Descricao,
        prd.Unidade,
        CASE 
            WHEN pre.DataInicioPromocao <= @DataAtual
             AND pre.DataFimPromocao >= @DataAtual
             AND pre.DataInicioPromocao <> '1900-01-01'
             AND pre.DataFimPromocao <> '1900-01-01'
             AND ISNULL(pre.PrecoPromocao, 0) > 0
            THEN pre.PrecoPromocao
            ELSE pre.PrecoVenda
        END AS PrecoVenda,
        pre.PrecoVenda AS PrecoVendaOriginal,
        pre.PrecoCusto,
        ISNULL(prd.TipoBalanca, 'P') TipoBalanca
    FROM Produto AS prd
    INNER JOIN ProdutoPreco AS pre ON pre.CodProduto = prd.Codigo
    WHERE prd.CodigoBalanca = @CodigoBalanca
      AND prd.Ativo = 'S'
      AND prd.ProdutoBal = 'S'
      AND pre.CodEmp = @CodEmp";

            using (SqlCommand cmd = new SqlCommand(query, conn.conectar()))
            {
                // The scale code is passed as an int, so "0123" matches CodigoBalanca 123.
                cmd.Parameters.AddWithValue("@CodigoBalanca", int.Parse(CodigoBalanca));
                cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
                // The date is typed as Date, so the promotion window is compared by day only.
                cmd.Parameters.Add("@DataAtual", SqlDbType.Date).Value = DateTime.Today;

                conn.conectar();

                using (SqlDataReader dtr = cmd.ExecuteReader())
                {
                    if (dtr.Read())
                    {
                        descricaoproduto = dtr["Descricao"].ToString();
                        unidade = dtr["Unidade"].ToString();

                        decimal precovenda = decimal.Parse(dtr["PrecoVenda"].ToString());
                        decimal precovenda2 = decimal.Parse(dtr["PrecoVenda"].ToString());
                        precoprodutobalanca = decimal.Parse(dtr["PrecoVenda"].ToString());
                        strTipoBalanca = dtr["TipoBalanca"].ToString();
                        custo = decimal.Parse(dtr["PrecoCusto"].ToString());

                        if (precovenda != precovenda2)
                            promocao = "S";
                        // In mode "Q" the value is a weight in grams: 1250 gives 1.25, and at a
                        // price of 10.00 precoencontrado is 12.50. In mode "E" the value is a
                        // price: "12,50", parsed under a comma-decimal culture, becomes
                        // precoencontrado, and quantity = 12.50 / 10.00 = 1.25. Otherwise the same
                        // quantity is derived and precoencontrado is the unit price.
                        if (pdTipoLeituraEtiquetaBalanca == "Q")
                        {
                            quantidade = System.Convert.ToDecimal(teste.ToString()) / 1000;
                            precoencontrado = precovenda * quantidade;
                        }
                        else
                        {

                            if (pdModoEtiquetaBalanca == "E")
                            {
                                quantidade = decimal.Parse(preco3) / precovenda;
                                precoencontrado = decimal.Parse(preco3);
                            }
                            else
                            {
                                quantidade = decimal.Parse(preco3) / precovenda2;
                                precoencontrado = precovenda;
                            }
                        }

                        // The weight check applies only when both weight-check flags are "S" and
                        // the product's scale type is "P". validouPeso takes the dialog's result,
                        // and without the scale flag only a warning is shown.
                        if (pdUtilizaConferenciaPesoPDV == "S")
                        {
                            if (pdUtilizaBalancaPDV == "S")
                            {
                                if (strTipoBalanca == "P")
                                {
                                    validouPeso = false;
                                    ConferenciaPeso cp = new ConferenciaPeso(bal, pdDivergenciaPermitidaConferenciaPesoPDV, decimal.Parse(quantidade.ToString()), descricaoproduto);
                                    cp.ShowDialog();
                                    validouPeso = cp.validado;
                                }
                            }
                            else
                            {
                                MessageBox.Show("Verifique o PD: UTILIZA_BALANCA_PDV, ele deve estar como S para conferir o peso");
                            }
                        }

                        // The product is found: its Codigo is returned and the out values set
                        // above go to the caller.
                        return int.Parse(dtr["Codigo"].ToString());
                    }
                }
            }

            // Not-found path: every out value is zeroed except precoencontrado, which keeps the
            // value parsed from the barcode. The return value 0 signals that no product was found.
            conn.desconectar();
            quantidade = 0;
            precoprodutobalanca = 0;
            custo = 0;
            descricaoproduto = "";
            unidade = "";
            precoencontrado = decimal.Parse(preco3);

            return 0;
        }
        /// <summary>
        /// Imports every item of an open tab into the current sale. The first character of
        /// txbProduto is dropped and the rest parsed as the tab number, so "x15" becomes 15 and
        /// non-numeric text throws. Each item is written to VendaD before it is added to the grid.
        /// </summary>
        private void geraprodutoscomanda()
        {
            string codigoPesquisa = txbProduto.Text;
            novocodigocomanda = Convert.ToInt32(codigoPesquisa.Remove(0, 1));

            conn.desconectar();
            // Only tabs with Situacao 'O' for this company are read.
            string sql500 = "SELECT Iten, CodProduto, NomeProduto, Unidade, PrecoVenda, Quantidade, Taxa, PrecoTotal, CONVERT(VARCHAR(10), DataHoraUltimaGravacao, 103) + ' '  + convert(VARCHAR(8), DataHoraUltimaGravacao, 14) as DataHoraUltimaGravacao, UsuarioUltimaGravacao, Promocao, PrecoCusto  FROM ComandaD as D inner join ComandaC as C on d.CodComandaC = c.codigo WHERE c.numerocomanda = @NumeroComanda and c.Situacao = 'O' and c.CodEmp = @CodEmp";

            using (SqlCommand cmd500 = new SqlCommand(sql500, conn.conectar()))
            {
                cmd500.Parameters.AddWithValue("@NumeroComanda", novocodigocomanda);
                cmd500.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);

                conn.conectar();
                using (SqlDataReader dtr = cmd500.ExecuteReader())
                {
                    // An unknown or closed tab clears the entry and returns without creating a
                    // sale header.
                    if (!dtr.HasRows)
                    {
                        conn.desconectar();
                        MessageBox.Show("Comanda/Mesa não encontrada");
                        txbProduto.Text = "";
                        txbProduto.Focus();
                        return;
                    }
                    // A header is created only when the grid is empty and no sale number exists;
                    // otherwise the items are appended to the sale already on screen.
                    if (dgvProdutoaa.RowCount == 0 && txbVenda.Text == "")
                    {
                        string codCliente = "1";
                        if (txbCodClienteInicioVendas.Text != "")
                            codCliente = txbCodClienteInicioVendas.Text;

                        string retorno = vendas.insereVendaC(codCliente, txbNomeClienteInivioVendas.Text, "DIN", "0", "0",
                                                            "0", parametros.CodEmpresa.ToString(), parametros.usuario, "", "0", "", "A", txbTerminal.Text, "", "");

                        // A return value of "0" means the header was not created. txbVenda stays
                        // empty, so the next attempt creates the header again.
                        if (retorno == "0")
                        {
                            MessageBox.Show("Não foi possível inserir o pedido, verifique com o suporte!");
                            return;
                        }
                        txbVenda.Text = retorno;
                    }
                    while (dtr.Read())
                    {
                        quantidade = decimal.Parse(dtr["Quantidade"].ToString());
                        valorvenda = decimal.Parse(dtr["PrecoTotal"].ToString());
                        decimal precocusto = decimal.Parse(dtr["PrecoCusto"].ToString());
                        decimal precovenda = decimal.Parse(dtr["PrecoVenda"].ToString());

                        // The item number is the form's iten counter, which is incremented after
                        // each inserted row so the numbering continues from verificaVendaPendente.
                        bool ok = vendas.insereVendaD(txbVenda.Text, dtr["CodProduto"].ToString(), dtr["NomeProduto"].ToString(), quantidade.ToString("N3"),
                                                    precovenda.ToString("N2"), dtr["Unidade"].ToString(), iten.ToString(),
                                                    parametros.CodEmpresa.ToString(), valorvenda.ToString("N2"), precocusto.ToString("N2"),
                                                    "0", novocodigocomanda.ToString(), "");

                        // A failed insert stops the loop; any items inserted before it stay in
                        // VendaD and in the grid.
                        if (ok == false)
                        {
                            MessageBox.Show("Não foi possível inserir o item, verifique com o suporte!");
                            return;
                        }

                        // The comanda column carries the tab number and the promotion column
                        // carries the tab's Promocao value; the discount starts at "0".
                        dgvProdutoaa.Rows.Add(iten, Convert.ToInt32(dtr["CodProduto"]), dtr["NomeProduto"].ToString(),
                                            dtr["Unidade"].ToString(), precovenda.ToString("N2"), quantidade.ToString("N3"), valorvenda.ToString("N2"),
                                            precocusto.ToString("N2"), dtr["Promocao"].ToString(), novocodigocomanda, "", "", "", "0");
                        dgvProdutoaa.ClearSelection();
                        atualizaTotais();
                        itenrodape++;
                        lblQuantidade.Text = Convert.ToString(itenrodape);
                        iten++;
                        parametros.precovenda = 0;
                        this.dgvProdutoaa.FirstDisplayedScrollingRowIndex = this.dgvProdutoaa.RowCount - 1;
                        
                    }
                }
            }
            conn.desconectar();
            txbProduto.Text = "";
            txbProduto.Focus();
            // The quantity entry goes back to its default of one unit for the next scan.
            txbQuantidade.Text = "1,000";
        }
        #endregion

        #region Events
        /// <summary>
        /// Escape with an open sale and pdVendaEspera "S" calls LimpaTela instead of asking to
        /// exit; otherwise the user is asked to confirm closing. Enter is turned into Tab
        /// (Shift+Enter into Shift+Tab) to move focus between fields.
        /// </summary>
        private void PDV_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue.Equals(27))
            { //Escape
                if (txbVenda.Text != "")
                {
                    if (pdVendaEspera == "S")
                    {
                        LimpaTela();
                        e.Handled = true;
                        return;
                    }
                }
                // DialogResult.Yes converts to "Yes", which uppercases to "YES".
                if (MessageBox.Show("Deseja realmente sair do PDV?", "PDV", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString().ToUpper() == "YES")
                {
                    this.Close();
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send((e.Shift ? "+" : "") + "{TAB}");
            }
        }

        /// <summary>
        /// Marks Enter as handled in the grid's KeyPress.
        /// </summary>
        private void dgvProduto_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
            }
        }

        private void menuStrip2_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Opens the sales search in "pdv" mode with the company, user, SAT and printer settings of
        /// this form.
        /// </summary>
        private void consultarVendasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BuscaVendas telaBusca = new BuscaVendas("pdv", parametros.CodEmpresa, parametros.empresa, parametros.usuario, emitesat, posPrinter);
            telaBusca.ShowDialog();
        }

        private void cancelaVendaToolStripMenuItem_Click(object sender, EventArgs e)
        {

            cancelaVenda();
        }

        /// <summary>
        /// The permission fields are cleared first, so an empty user and password after the login
        /// dialog means it was cancelled rather than reusing old values. insereCampoTabela must
        /// succeed for the "permFecharCaixa" column before the check, and a permission result of
        /// "N" stops. The setting pdUtilizaCaixaCego then chooses the CaixaCego or the Caixa
        /// screen.
        /// </summary>
        private void fecharCaixaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            parametros.permissaousuario = "";
            parametros.permissaosenha = "";

            UsuarioSenha login = new UsuarioSenha("Fechar Caixa");
            login.ShowDialog();
            string usuario = parametros.permissaousuario;
            string senhaUsuario = parametros.permissaosenha;

            if (usuario == "" && senhaUsuario == "") return;

            if (campo.insereCampoTabela("permFecharCaixa", "Usuario", "varchar(1)", "N") == false)
            {
                MessageBox.Show("Campo permFecharCaixa não encontrado, verifique com o suporte");
                return;
            }

            buscaPermissaoUsuario buscaPermissaoUsuario = new buscaPermissaoUsuario();
            string retornoPermissao = buscaPermissaoUsuario.permissaoUsuario("permFecharCaixa", "PERMISSAO", "FECHAR_CAIXA", usuario, senhaUsuario, "VENDAS", "PERMITE FECHAR O CAIXA");
            if (retornoPermissao == "N")
            {
                MessageBox.Show("Usuário não encontrado ou sem permissão para acessar o caixa!", "Usuário", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (pdUtilizaCaixaCego == "S")
            {
                CaixaCego telaCaixa = new CaixaCego(parametros.CodEmpresa, parametros.empresa, parametros.usuario, posPrinter);
                telaCaixa.ShowDialog();
            }
            else
            {
                Caixa telaCaixa = new Caixa(parametros.CodEmpresa, parametros.empresa, parametros.usuario, posPrinter);
                telaCaixa.ShowDialog();
            }
        }

        /// <summary>
        /// Same login and permission flow, using the ABRIR_CAIXA permission. The cash drawer opens
        /// only when the dialog reports that the addition was made and impressaocentralizador is
        /// "S".
        /// </summary>
        private void acréscimoNoCaixaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            parametros.permissaousuario = "";
            parametros.permissaosenha = "";

            UsuarioSenha login = new UsuarioSenha("Acréscimo no Caixa");
            login.ShowDialog();
            string usuario = parametros.permissaousuario;
            string senhaUsuario = parametros.permissaosenha;

            if (usuario == "" && senhaUsuario == "") return;

            buscaPermissaoUsuario buscaPermissaoUsuario = new buscaPermissaoUsuario();
            string retornoPermissao = buscaPermissaoUsuario.permissaoUsuario("PermAbrirFecharCaixa", "PERMISSAO", "ABRIR_CAIXA", usuario, senhaUsuario, "VENDAS", "PERMITE ABRIR O CAIXA");
            if (retornoPermissao == "N")
            {
                MessageBox.Show("Usuário não encontrado ou sem permissão para acessar o caixa!", "Usuário", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            AcrescimoCaixa telaAcrescimoCaixa = new AcrescimoCaixa(usuario, parametros.CodEmpresa, posPrinter);
            telaAcrescimoCaixa.ShowDialog();

            if (telaAcrescimoCaixa.acrescentouCaixa == true)
            {
                if (impressaocentralizador == "S")
                {
                    acbr.abrirGavetaPDV(posPrinter);
                }
            }
        }

        /// <summary>
        /// Same login and permission flow, using the RETIRADA_CAIXA permission. The drawer opens
        /// only after a confirmed withdrawal when impressaocentralizador is "S".
        /// </summary>
        private void retiradaDoCaixaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            parametros.permissaousuario = "";
            parametros.permissaosenha = "";

            UsuarioSenha login = new UsuarioSenha("Retirada do Caixa");
            login.ShowDialog();
            string usuario = parametros.permissaousuario;
            string senhaUsuario = parametros.permissaosenha;

            if (usuario == "" && senhaUsuario == "") return;

            buscaPermissaoUsuario buscaPermissaoUsuario = new buscaPermissaoUsuario();
            string retornoPermissao = buscaPermissaoUsuario.permissaoUsuario("PermRetiradaCaixa", "PERMISSAO", "RETIRADA_CAIXA", usuario, senhaUsuario, "VENDAS", "PERMITE REALIZAR RETIRADA (SANGRIA) DO CAIXA");
            if (retornoPermissao == "N")
            {
                MessageBox.Show("Usuário não encontrado ou sem permissão para acessar o caixa!", "Usuário", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            RetiradaCaixa telaRetiradaCaixa = new RetiradaCaixa(usuario, parametros.CodEmpresa, posPrinter);
            telaRetiradaCaixa.ShowDialog();

            if (telaRetiradaCaixa.retirou == true)
            {
                if (impressaocentralizador == "S")
                {
                    acbr.abrirGavetaPDV(posPrinter);
                }
            }
        }
        #endregion
    }
}
