/*
 * Supports the PDV payment form's ticket, cheque, card and PIX steps: it looks up a ticket
 * customer's balance by customer code or ticket number, resolves typed customer text for tickets,
 * fills a cheque due date, and lets the user choose a card or PIX account in an overlay panel. The
 * card overlay is built once, then shown by disabling every other top-level control and saving
 * each one's Enabled state in controlesAntesSeletor, a dictionary the PIX overlay also uses.
 * Because of that, only one overlay may be open at a time. Card queries run on a pool thread, and
 * the CancellationTokenSource in consultaSeletorCartoes marks the one live query, so stale results
 * are dropped. The alterandoSeletor flags keep Leave and key handlers quiet while an overlay opens
 * or closes, and the key overrides send arrows, Enter, Esc and Tab to whichever overlay is open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Windows.Forms;
using Unimake.Business.DFe.Servicos;
using Unimake.Business.DFe.Servicos.NFeConsulta;
using Unimake.Business.DFe.Security;
using Unimake.Business.DFe.Servicos.NFCe;

using System.Data.SqlClient;
using iTextSharp.text.pdf;

using System.Threading.Tasks;
using System.Linq;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using RestSharp;
using Unimake.Business.DFe.Utility;
using Unimake.Business.DFe.Servicos;
using Unimake.Business.DFe.Xml.NFe;
using Newtonsoft.Json;

namespace Principal.Aplicacoes
{
    public partial class FormaPagamentoPDV : Form
    {


        /// <summary>
        /// Fills the ticket customer name, CPF and balance from TicketC for the current company,
        /// matching only rows with status 'A'. It enables btnTKT only when a row is found. Any
        /// exception resets the same fields and shows the same not-found message as an empty
        /// result.
        /// </summary>
        private void buscaTicket()
        {
            conn.desconectar();
            try
            {
                var filtroTicket = "";
                var valorFiltroTicket = "";
                // Only the column name changes between the two modes, code when pdControleTicket
                // is "C" and ticket number otherwise; both bind their value to @Filtro.
                if (pdControleTicket == "C") { filtroTicket = " CodCliente = @Filtro"; valorFiltroTicket = txbCodClienteTicket.Text; }
                else { filtroTicket = " NumeroTicket = @Filtro"; valorFiltroTicket = txbTicket.Text; }
                // A null Saldo comes back as 0, so the float.Parse below always gets a number; the
                // last-save date is formatted as dd/mm/yyyy plus hh:mi:ss.
                var buscaCliente = "select NomeCliente, CPF, isnull(Saldo,0) as Saldo, CONVERT(VARCHAR(10), DataHoraUltimaGravacao, 103) + ' '  + convert(VARCHAR(8), DataHoraUltimaGravacao, 14) as DataHoraUltimaGravacao, UsuarioUltimaGravacao FROM TicketC WHERE " + filtroTicket + " and CodEmp = @CodEmp and Status = 'A'";
                SqlCommand cmdCliente = new SqlCommand(buscaCliente, conn.conectar());
                conn.conectar();
                SqlCommand cmdCliente2 = new SqlCommand(buscaCliente, conn.conectar());
                cmdCliente2.Parameters.AddWithValue("@Filtro", valorFiltroTicket);
                cmdCliente2.Parameters.AddWithValue("@CodEmp", codigoEmpresa.ToString());
                conn.conectar();
                SqlDataReader rsCliente = cmdCliente2.ExecuteReader();
                // An empty result clears the fields, disables btnTKT and puts focus back on the
                // ticket number box.
                if (rsCliente.HasRows == false)
                {
                    conn.desconectar();
                    MessageBox.Show("Ticket não encontrado!");
                    txbClienteTKT.Text = "";
                    txbCPFClienteTKT.Text = "";
                    txbSaldoAtual.Text = "0,00";
                    btnTKT.Enabled = false;
                    txbTicket.Focus();
                    return;
                }
                else
                {
                    if (rsCliente.HasRows)
                    {
                        // If several active rows match, each one overwrites the fields, so the
                        // last row read is what stays on screen.
                        while (rsCliente.Read())
                        {
                            // Parsing and "N2" formatting use the current culture; under a
                            // comma-decimal culture a stored 12.5 shows as "12,50", the same shape
                            // as the "0,00" reset text.
                            var valor = float.Parse(rsCliente["Saldo"].ToString());
                            txbSaldoAtual.Text = valor.ToString("N2");
                            txbClienteTKT.Text = rsCliente["NomeCliente"].ToString();
                            txbCPFClienteTKT.Text = rsCliente["CPF"].ToString();
                            btnTKT.Enabled = true;
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                txbClienteTKT.Text = "";
                txbCPFClienteTKT.Text = "";
                txbSaldoAtual.Text = "0,00";
                btnTKT.Enabled = false;
                txbTicket.Focus();
                MessageBox.Show("Ticket não encontrado!");
            }

        }

        /// <summary>
        /// Recomputes the ticket payment values each time focus leaves the paid-amount box.
        /// </summary>
        private void txbValorPagoTKT_Leave(object sender, EventArgs e)
        {
            calculaValorTKT();
        }

        /// <summary>
        /// Switches to the ticket tab only while the payment grid is visible and the company's
        /// UTILIZA_CONTROLE_VENDA_TICKET parameter reads "S"; "N" is passed as the last argument.
        /// </summary>
        private void ticketToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvPagamento.Visible == true)
            {
                var controlaVendaTicket = parametrodinamico.buscaParametroDinamico("UTILIZA_CONTROLE_VENDA_TICKET", codigoEmpresa, "PDV", "UTILIZA CONTROLE DE VENDA POR TICKET. S=SIM N=NÃO, PADRÃO:N", "N");
                if (controlaVendaTicket == "S")
                {
                    formaPagamento.SelectedTab = formaTicket;
                    lblFormaPagamento.Text = "TKT";
                }
            }
        }

        /// <summary>
        /// Turns the typed text into one customer and fills the code and name boxes. Only active
        /// customers with TipoCliente 'NORMAL' and BloqueiaVendaCrediario 'N' can match. It may
        /// then run buscaTicket.
        /// </summary>
        private void txbNomeClienteTicket_Leave(object sender, EventArgs e)
        {
            conn.desconectar();

            try
            {
                // Empty text clears the code, which also stops the ticket lookup at the end.
                if (txbNomeClienteTicket.Text == "")
                {
                    txbCodClienteTicket.Text = "";
                }
                else
                {
                    // Only the first character decides the kind of search: "12" looks up code 12,
                    // while "A12" searches names and nicknames containing "A12".
                    if (char.IsDigit(txbNomeClienteTicket.Text[0]))
                    {
                        try
                        {
                            conn.desconectar();
                            String clienteBusca = "SELECT Codigo, Nome FROM Cliente WHERE Inativo = 'N' and codigo = @Codigo and TipoCliente = 'NORMAL' and BloqueiaVendaCrediario = 'N'";
                            SqlCommand cmdCliente = new SqlCommand(clienteBusca, conn.conectar());
                            cmdCliente.Parameters.AddWithValue("@Codigo", txbNomeClienteTicket.Text);
                            conn.conectar();
                            using (IDataReader rsCliente = cmdCliente.ExecuteReader())
                            {
                                // When no row matches, reading column 0 throws, and the catch
                                // below reports "not found" and clears both boxes.
                                rsCliente.Read();
                                txbCodClienteTicket.Text = rsCliente[0].ToString();
                                txbNomeClienteTicket.Text = rsCliente[1].ToString();
                            }
                        }
                        catch (Exception erro)
                        {
                            txbNomeClienteTicket.Focus();
                            txbCodClienteTicket.Text = "";
                            txbNomeClienteTicket.Text = "";
                            MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txbNomeClienteTicket.Focus();
                        }
                    }
                    else
                    {
                        String clienteBusca = "SELECT Codigo, Nome FROM Cliente WHERE Inativo = 'N' and (nome like  @Nome or Apelido like  @Nome) and TipoCliente = 'NORMAL' and BloqueiaVendaCrediario = 'N'";
                        SqlCommand cmdCliente = new SqlCommand(clienteBusca, conn.conectar());
                        // The surrounding % signs make this a contains search on both Nome and
                        // Apelido.
                        cmdCliente.Parameters.AddWithValue("@Nome", "%" + txbNomeClienteTicket.Text + "%");
                        conn.conectar();
                        SqlDataReader rsCliente = cmdCliente.ExecuteReader();
                        if (rsCliente.HasRows == false)
                        {
                            MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txbCodClienteTicket.Text = "";
                            txbNomeClienteTicket.Text = "";
                            conn.desconectar();
                            txbNomeClienteTicket.Focus();
                        }
                        else
                        {
                            var item = 0;
                            int codigoBusca = 0;
                            var nomeBusca = "";
                            // Counts the matches and keeps only the last code and name seen.
                            while (rsCliente.Read())
                            {
                                codigoBusca = Convert.ToInt32(rsCliente[0].ToString());
                                nomeBusca = rsCliente[1].ToString();
                                item++;
                            }
                            // HasRows was true, so item is at least 1 and this branch means more
                            // than one match. The PesquisaCliente dialog takes the typed text
                            // through the shared parametros and returns the chosen customer there.
                            // codigo is reset to 0 first so that a nonzero value afterwards means
                            // a pick from this dialog.
                            if (item != 1)
                            {
                                conn.desconectar();
                                parametros.codigo = 0;
                                parametros.pesquisa = txbNomeClienteTicket.Text;
                                PesquisaCliente pc = new PesquisaCliente(true, false);
                                pc.ShowDialog();
                                if (parametros.codigo != 0)
                                {
                                    txbNomeClienteTicket.Text = parametros.pesquisa;
                                    txbCodClienteTicket.Text = parametros.codigo.ToString();
                                }
                                else
                                    txbNomeClienteTicket.Focus();
                            }
                            else
                            {
                                // With exactly one match, the boxes are filled directly with no
                                // dialog.
                                txbNomeClienteTicket.Text = nomeBusca;
                                txbCodClienteTicket.Text = codigoBusca.ToString();

                            }

                        }
                    }


                }
            }
            catch (Exception erro)
            {
                // Unexpected errors show the exception message and leave the boxes as they were.
                MessageBox.Show(erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The ticket lookup runs when a customer code is present (also one an earlier search left
            // after a failed name search) and, when tickets go by number, once that number is typed.
            if (txbCodClienteTicket.Text != "" && (pdControleTicket == "C" || txbTicket.Text != ""))
                buscaTicket();
        }

        private void FormaPagamentoPDV_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Empty text becomes 30 days. A positive number of days sets txbBomPara to today plus that
        /// many days. Zero or less leaves txbBomPara unchanged, and text that is not a whole number
        /// makes int.Parse throw.
        /// </summary>
        private void txbDiasChequePrazo_Leave(object sender, EventArgs e)
        {
            if (txbDiasChequePrazo.Text == "")
                txbDiasChequePrazo.Text = "30";
            int prazo = int.Parse(txbDiasChequePrazo.Text);
            if (prazo >= 1)
            {
                DateTime dataProg = DateTime.Now.AddDays(prazo);
                txbBomPara.Text = dataProg.ToString("dd/MM/yyyy");
            }
        }

        // Seletor visual de cartões com busca assíncrona.
        private bool SeletorCartoesAberto
        {
            // Before CriarSeletorCartoes first runs the panel is null, so the selector counts as
            // open only once it exists and is visible.
            get { return painelSeletorCartoes != null && painelSeletorCartoes.Visible; }
        }

        /// <summary>
        /// Searches card accounts with the text in txbNomeCartao. One match is applied at once and
        /// focus moves to the amount box, several matches open the overlay with the same filter,
        /// and zero matches change nothing. Being async void, it catches and shows its own errors.
        /// </summary>
        private async void buscaCartoesDisponiveis()
        {
            string filtro = txbNomeCartao.Text.Trim();
            try
            {
                List<CartaoDoPainel> cartoes = await ConsultarCartoesDoPainelAsync(filtro, CancellationToken.None);
                if (cartoes.Count == 1)
                {
                    AplicarCartao(cartoes[0]);
                    txbValorPagoCRC.Focus();
                }
                else if (cartoes.Count > 1)
                    AbrirSeletorCartoes(filtro);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao buscar cartões: " + ex.Message);
            }
        }

        /// <summary>
        /// The due date is today plus the card's Dias, so Dias 30 shows today + 30 days as
        /// dd/MM/yyyy. nomeCartaoSelecionado keeps the chosen name so txbNomeCartao_Leave can tell
        /// unchanged text from a new search. A Dias value past the calendar range makes AddDays
        /// throw into the caller's catch.
        /// </summary>
        private void AplicarCartao(CartaoDoPainel cartao)
        {
            DateTime vencimento = DateTime.Today.AddDays(cartao.Dias);
            txbNomeCartao.Text = cartao.Nome;
            nomeCartaoSelecionado = cartao.Nome;
            txbCodCartao.Text = cartao.Codigo;
            txbVencCartaoPadrao.Text = cartao.Dias.ToString();
            txbVencimentoCartao.Text = vencimento.ToString("dd/MM/yyyy");
            lblTipo.Text = cartao.Tipo;
            btnCRC.Enabled = true;
        }

        /// <summary>
        /// Returns without doing anything if the form is closing, if either overlay is open, or if
        /// either one is partway through opening or closing. Only one overlay can share
        /// controlesAntesSeletor at a time.
        /// </summary>
        private void AbrirSeletorCartoes(string filtro)
        {
            if (IsDisposed || Disposing || SeletorCartoesAberto ||
                alterandoSeletorCartoes || SeletorPixAberto || alterandoSeletorPix)
                return;

            CriarSeletorCartoes();
            // The flag stays set while controls are disabled and focus moves, so Leave and key
            // handlers fired by those changes return early.
            alterandoSeletorCartoes = true;
            try
            {
                filtroSeletorCartoes.Text = filtro;
                // Each top-level control except the panel is disabled, and its earlier Enabled
                // value is saved so FecharSeletorCartoes can restore it exactly.
                controlesAntesSeletor.Clear();
                foreach (Control controle in Controls)
                {
                    if (ReferenceEquals(controle, painelSeletorCartoes)) continue;
                    controlesAntesSeletor.Add(controle, controle.Enabled);
                    controle.Enabled = false;
                }
                painelSeletorCartoes.Visible = true;
                painelSeletorCartoes.BringToFront();
                filtroSeletorCartoes.Focus();
                filtroSeletorCartoes.SelectAll();
            }
            finally
            {
                alterandoSeletorCartoes = false;
            }

            // Loading starts only after the panel is visible, because CarregarSeletorCartoesAsync
            // returns unless the selector is open. The task is not awaited, and its errors are
            // handled inside it.
            CarregarSeletorCartoesAsync();
        }

        /// <summary>
        /// Builds the overlay only once; later calls return at once and the same panel is reused.
        /// The layout has four rows: title, search field with button, results grid, and a footer
        /// with status text and buttons. The panel fills the form and its content box is centered.
        /// </summary>
        private void CriarSeletorCartoes()
        {
            if (painelSeletorCartoes != null) return;

            painelSeletorCartoes = new Panel
            {
                Dock = DockStyle.Fill,
                BackColor = Color.FromArgb(240, 248, 247),
                Visible = false,
                TabStop = false
            };

            conteudoSeletorCartoes = new TableLayoutPanel
            {
                BackColor = Color.White,
                Padding = new Padding(12),
                BorderStyle = BorderStyle.FixedSingle,
                ColumnCount = 1,
                RowCount = 4
            };
            conteudoSeletorCartoes.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            conteudoSeletorCartoes.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            conteudoSeletorCartoes.RowStyles.Add(new RowStyle(SizeType.Absolute, 42f));
            conteudoSeletorCartoes.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            conteudoSeletorCartoes.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));

            // Título no topo do seletor.
            conteudoSeletorCartoes.Controls.Add(
                new Label { Text = "Selecionar cartao", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft }, 0, 0);

            // Busca: campo + botão.
            var buscaCartoes = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 1 };
            buscaCartoes.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            buscaCartoes.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
            filtroSeletorCartoes = new TextBox { Dock = DockStyle.Fill };
            // With CausesValidation false, clicking these buttons does not raise validation on the
            // control that loses focus.
            pesquisarSeletorCartoes = new Button { Text = "Pesquisar", Dock = DockStyle.Fill, CausesValidation = false };
            // Runs the query again with the current filter text; the click is ignored while a
            // query is still running.
            pesquisarSeletorCartoes.Click += async (s, e) => await CarregarSeletorCartoesAsync();
            buscaCartoes.Controls.Add(filtroSeletorCartoes, 0, 0);
            buscaCartoes.Controls.Add(pesquisarSeletorCartoes, 1, 0);
            conteudoSeletorCartoes.Controls.Add(buscaCartoes, 0, 1);

            // Grade com os cartões encontrados.
            gradeSeletorCartoes = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                MultiSelect = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                RowHeadersVisible = false,
                AutoGenerateColumns = false,
                BackgroundColor = Color.White,
                BorderStyle = BorderStyle.None,
                EnableHeadersVisualStyles = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            gradeSeletorCartoes.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(21, 100, 148);
            gradeSeletorCartoes.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            gradeSeletorCartoes.ColumnHeadersDefaultCellStyle.SelectionBackColor = Color.FromArgb(21, 100, 148);
            gradeSeletorCartoes.DefaultCellStyle.BackColor = Color.White;
            gradeSeletorCartoes.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(245, 250, 249);
            gradeSeletorCartoes.DefaultCellStyle.SelectionBackColor = Color.FromArgb(1, 150, 170);
            gradeSeletorCartoes.DefaultCellStyle.SelectionForeColor = Color.White;
            // Column names match CartaoDoPainel property names for binding. The weights 18, 45, 25
            // and 12 add to 100 and split the Fill width in that proportion.
            AdicionarColunaCartao("Codigo", "Codigo", 18f);
            AdicionarColunaCartao("Nome", "Cartao", 45f);
            AdicionarColunaCartao("Tipo", "Tipo", 25f);
            AdicionarColunaCartao("Dias", "Dias", 12f);
            // Header double-clicks have RowIndex -1 and are ignored.
            gradeSeletorCartoes.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) SelecionarCartaoDoPainel(); };
            conteudoSeletorCartoes.Controls.Add(gradeSeletorCartoes, 0, 2);

            // Ações do painel: cancelar e selecionar.
            var rodapeCartoes = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 1 };
            rodapeCartoes.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            rodapeCartoes.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
            rodapeCartoes.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
            statusSeletorCartoes = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
            var cancelarSeletor = new Button { Text = "Cancelar", Dock = DockStyle.Fill, CausesValidation = false };
            selecionarSeletorCartoes = new Button { Text = "Selecionar", Dock = DockStyle.Fill, CausesValidation = false };
            cancelarSeletor.Click += (s, e) => FecharSeletorCartoes();
            selecionarSeletorCartoes.Click += (s, e) => SelecionarCartaoDoPainel();
            rodapeCartoes.Controls.Add(statusSeletorCartoes, 0, 0);
            rodapeCartoes.Controls.Add(cancelarSeletor, 1, 0);
            rodapeCartoes.Controls.Add(selecionarSeletorCartoes, 2, 0);
            conteudoSeletorCartoes.Controls.Add(rodapeCartoes, 0, 3);

            painelSeletorCartoes.Controls.Add(conteudoSeletorCartoes);
            // The panel becomes one of the form's Controls, which is why the open methods skip it
            // by reference when they disable the rest.
            Controls.Add(painelSeletorCartoes);
            // Centraliza o conteúdo a cada redimensionamento do painel.
            painelSeletorCartoes.Resize += (s, e) => PosicionarSeletorCartoes();
            // Closing the form cancels a running query so its continuation drops the result; this
            // handler is attached once because the builder runs once.
            FormClosed += (s, e) => { if (consultaSeletorCartoes != null) consultaSeletorCartoes.Cancel(); };
            PosicionarSeletorCartoes();
        }

        private void AdicionarColunaCartao(string propriedade, string titulo, float peso)
        {
            gradeSeletorCartoes.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = propriedade,
                DataPropertyName = propriedade,
                HeaderText = titulo,
                FillWeight = peso,
                MinimumWidth = 35
            });
        }

        /// <summary>
        /// Centers a content box of at most 800×500 that keeps 8 px of margin on each side and is
        /// never smaller than 1×1. A 1000×600 panel gives 800×500 at (100, 50), and a 600×400 panel
        /// gives 584×384 at (8, 8).
        /// </summary>
        private void PosicionarSeletorCartoes()
        {
            int larguraPainel = Math.Max(1, Math.Min(800, painelSeletorCartoes.ClientSize.Width - 16));
            int alturaPainel = Math.Max(1, Math.Min(500, painelSeletorCartoes.ClientSize.Height - 16));
            conteudoSeletorCartoes.SetBounds(
                (painelSeletorCartoes.ClientSize.Width - larguraPainel) / 2,
                (painelSeletorCartoes.ClientSize.Height - alturaPainel) / 2,
                larguraPainel,
                alturaPainel);
        }

        /// <summary>
        /// Only one query runs at a time: a non-null consultaSeletorCartoes means one is in flight,
        /// so a second call returns. The grid is cleared and both buttons are disabled, then the
        /// query runs on the thread pool with its own token.
        /// </summary>
        private async Task CarregarSeletorCartoesAsync()
        {
            if (!SeletorCartoesAberto || consultaSeletorCartoes != null) return;

            CancellationTokenSource consulta = new CancellationTokenSource();
            consultaSeletorCartoes = consulta;
            string filtro = filtroSeletorCartoes.Text.Trim();
            pesquisarSeletorCartoes.Enabled = false;
            selecionarSeletorCartoes.Enabled = false;
            gradeSeletorCartoes.DataSource = null;
            statusSeletorCartoes.Text = "Carregando cartoes...";

            try
            {
                List<CartaoDoPainel> cartoes = await Task.Run(
                    () => ConsultarCartoesDoPainelAsync(filtro, consulta.Token), consulta.Token);
                // After the await the result is dropped if the form is gone, if the token was
                // cancelled, if a newer query replaced this one, or if the overlay was closed.
                // FecharSeletorCartoes nulls the field, so the reference check also catches a
                // close followed by a reopen.
                if (IsDisposed || Disposing || consulta.IsCancellationRequested ||
                    !ReferenceEquals(consultaSeletorCartoes, consulta) || !SeletorCartoesAberto)
                    return;

                gradeSeletorCartoes.DataSource = cartoes;
                selecionarSeletorCartoes.Enabled = cartoes.Count > 0;
                statusSeletorCartoes.Text = cartoes.Count == 0 ? "Nenhum cartao encontrado." : "";
                if (cartoes.Count > 0)
                {
                    // The first row is made current and the grid gets focus, so Enter picks it at
                    // once and the arrow keys move from it.
                    gradeSeletorCartoes.CurrentCell = gradeSeletorCartoes.Rows[0].Cells[0];
                    gradeSeletorCartoes.Rows[0].Selected = true;
                    gradeSeletorCartoes.Focus();
                }
            }
            catch (OperationCanceledException)
            {
                // consulta cancelada: nada a fazer
            }
            catch (Exception ex)
            {
                Trace.TraceError("Consulta de cartoes: {0}", ex);
                if (!IsDisposed && !Disposing && !consulta.IsCancellationRequested &&
                    ReferenceEquals(consultaSeletorCartoes, consulta) && SeletorCartoesAberto)
                    statusSeletorCartoes.Text = "Falha ao consultar. Tente novamente.";
            }
            finally
            {
                // Only the query still registered clears the field and re-enables Pesquisar. A
                // replaced query leaves the newer one's state alone, but every query disposes its
                // own token source.
                if (ReferenceEquals(consultaSeletorCartoes, consulta))
                {
                    consultaSeletorCartoes = null;
                    if (!IsDisposed && !Disposing)
                        pesquisarSeletorCartoes.Enabled = true;
                }
                consulta.Dispose();
            }
        }

        /// <summary>
        /// Static and using its own Conexao rather than the form's conn, so it can run on a pool
        /// thread. Card accounts are active Cliente rows with TipoCliente 'CARTAO'. An empty filter
        /// returns all of them. Otherwise it matches names containing the filter or a code equal to
        /// it, so "12" finds code 12 and any name containing "12", but not code 120.
        /// </summary>
        private static async Task<List<CartaoDoPainel>> ConsultarCartoesDoPainelAsync(
            string filtro, CancellationToken token)
        {
            Conexao conexaoCartoes = new Conexao();
            try
            {
                token.ThrowIfCancellationRequested();
                SqlConnection conexao = conexaoCartoes.conectar();
                token.ThrowIfCancellationRequested();
                using (SqlCommand cmd = new SqlCommand(@"SELECT Codigo, Nome, TipoCartao, Dias
                    FROM Cliente
                    WHERE TipoCliente = 'CARTAO' AND Inativo = 'N'
                    AND (@Filtro = '' OR Nome LIKE @Nome OR CONVERT(varchar(30), Codigo) = @Filtro)
                    ORDER BY Nome, Codigo", conexao))
                {
                    // The query is given up after 15 seconds.
                    cmd.CommandTimeout = 15;
                    cmd.Parameters.Add("@Filtro", SqlDbType.NVarChar, -1).Value = filtro;
                    cmd.Parameters.Add("@Nome", SqlDbType.NVarChar, -1).Value = "%" + filtro + "%";
                    // ConfigureAwait(false) lets reading go on off the UI thread; nothing here
                    // touches controls.
                    using (SqlDataReader leitor = await cmd.ExecuteReaderAsync(token).ConfigureAwait(false))
                    {
                        List<CartaoDoPainel> cartoes = new List<CartaoDoPainel>();
                        while (await leitor.ReadAsync(token).ConfigureAwait(false))
                        {
                            int dias;
                            // A null or non-numeric Dias leaves dias at 0, so that card falls due
                            // today.
                            int.TryParse(Convert.ToString(leitor["Dias"]), out dias);
                            string tipo = Convert.ToString(leitor["TipoCartao"]);
                            cartoes.Add(new CartaoDoPainel
                            {
                                Codigo = Convert.ToString(leitor["Codigo"]),
                                Nome = Convert.ToString(leitor["Nome"]).Trim(),
                                Dias = dias,
                                Tipo = tipo == "D" ? "DÉBITO" : tipo == "A" ? "ALIMENTAÇÃO" : tipo == "R" ? "REFEIÇÃO" : "CRÉDITO"
                            });
                        }
                        return cartoes;
                    }
                }
            }
            finally
            {
                // The connection is released whether the query finished, failed or was cancelled.
                conexaoCartoes.desconectar();
            }
        }

        /// <summary>
        /// Does nothing while Selecionar is disabled (loading or no results) or no row is current.
        /// A Dias value that pushes the date out of range shows a status message and leaves the
        /// overlay open. Otherwise it fills the same fields as AplicarCartao, closes the overlay
        /// and enables btnCRC.
        /// </summary>
        private void SelecionarCartaoDoPainel()
        {
            if (!selecionarSeletorCartoes.Enabled || gradeSeletorCartoes.CurrentRow == null) return;
            CartaoDoPainel cartao = gradeSeletorCartoes.CurrentRow.DataBoundItem as CartaoDoPainel;
            if (cartao == null || string.IsNullOrWhiteSpace(cartao.Codigo)) return;

            DateTime vencimento;
            try
            {
                vencimento = DateTime.Today.AddDays(cartao.Dias);
            }
            catch (ArgumentOutOfRangeException)
            {
                statusSeletorCartoes.Text = "Dias de vencimento invalidos no cadastro.";
                return;
            }

            txbNomeCartao.Text = cartao.Nome;
            nomeCartaoSelecionado = cartao.Nome;
            txbCodCartao.Text = cartao.Codigo;
            txbVencCartaoPadrao.Text = cartao.Dias.ToString();
            txbVencimentoCartao.Text = vencimento.ToString("dd/MM/yyyy");
            lblTipo.Text = cartao.Tipo;
            FecharSeletorCartoes();
            btnCRC.Enabled = true;
        }

        /// <summary>
        /// Cancels and forgets any running query so its continuation drops the result. Each saved
        /// control gets its earlier Enabled value back, skipping disposed ones, and the dictionary
        /// is emptied so the next overlay starts fresh. The flag keeps Leave events from the focus
        /// move from reopening the overlay.
        /// </summary>
        private void FecharSeletorCartoes()
        {
            if (!SeletorCartoesAberto) return;
            alterandoSeletorCartoes = true;
            try
            {
                if (consultaSeletorCartoes != null)
                {
                    consultaSeletorCartoes.Cancel();
                    consultaSeletorCartoes = null;
                }
                painelSeletorCartoes.Visible = false;
                foreach (KeyValuePair<Control, bool> controle in controlesAntesSeletor)
                    if (!controle.Key.IsDisposed) controle.Key.Enabled = controle.Value;
                controlesAntesSeletor.Clear();
                txbValorPagoCRC.Focus();
            }
            finally
            {
                alterandoSeletorCartoes = false;
            }
        }

        /// <summary>
        /// Ignored while either overlay is open or changing. If a code is present and the text
        /// still equals the last chosen name, the selection stays. Any other text clears the card
        /// fields and disables btnCRC; blank text stops there, and anything else opens the overlay.
        /// </summary>
        private void txbNomeCartao_Leave(object sender, EventArgs e)
        {
            if (alterandoSeletorCartoes || SeletorCartoesAberto || alterandoSeletorPix || SeletorPixAberto ||
                IsDisposed || Disposing) return;
            string texto = txbNomeCartao.Text.Trim();
            if (!string.IsNullOrWhiteSpace(txbCodCartao.Text) && texto == (nomeCartaoSelecionado ?? "").Trim())
                return;

            txbCodCartao.Clear();
            txbVencCartaoPadrao.Clear();
            txbVencimentoCartao.Clear();
            lblTipo.Text = ".";
            btnCRC.Enabled = false;
            nomeCartaoSelecionado = "";
            if (texto.Length == 0) return;
            // BeginInvoke waits until this Leave handling is over before disabling controls and
            // moving focus.
            BeginInvoke(new Action(() => AbrirSeletorCartoes(texto)));
        }

        /// <summary>
        /// Handles only plain Up and Down while the card overlay is open. It returns true even for
        /// an empty grid, so those keys never reach controls behind it. The target row is clamped:
        /// with 5 rows, Down from row 4 stays on 4, and any key with no current row goes to row 0.
        /// </summary>
        private bool NavegarSeletorCartoes(Keys keyData)
        {
            if (!SeletorCartoesAberto || (keyData & Keys.Modifiers) != 0) return false;
            Keys tecla = keyData & Keys.KeyCode;
            if (tecla != Keys.Up && tecla != Keys.Down) return false;
            int linhas = gradeSeletorCartoes.Rows.Count;
            if (linhas == 0) return true;
            int atual = gradeSeletorCartoes.CurrentRow == null ? -1 : gradeSeletorCartoes.CurrentRow.Index;
            int destino = atual < 0 ? 0 : Math.Max(0, Math.Min(linhas - 1, atual + (tecla == Keys.Down ? 1 : -1)));
            gradeSeletorCartoes.Focus();
            gradeSeletorCartoes.ClearSelection();
            gradeSeletorCartoes.CurrentCell = gradeSeletorCartoes.Rows[destino].Cells[0];
            gradeSeletorCartoes.Rows[destino].Selected = true;
            // Scrolls the target row into view when it is off screen.
            if (!gradeSeletorCartoes.Rows[destino].Displayed) gradeSeletorCartoes.FirstDisplayedScrollingRowIndex = destino;
            return true;
        }

        /// <summary>
        /// 0x0100 is the Windows WM_KEYDOWN message. Its wParam holds only the key code, so the
        /// current modifier state is added before the overlay navigators check the key.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message msg)
        {
            if (msg.Msg == 0x0100 &&
                NavegarSeletorCartoes((Keys)msg.WParam.ToInt32() | ModifierKeys)) return true;
            if (msg.Msg == 0x0100 &&
                NavegarSeletorPix((Keys)msg.WParam.ToInt32() | ModifierKeys)) return true;
            return base.ProcessKeyPreview(ref msg);
        }

        /// <summary>
        /// The form's own key handling is skipped while either overlay is open or changing.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (SeletorCartoesAberto || alterandoSeletorCartoes || SeletorPixAberto || alterandoSeletorPix) return;
            base.OnKeyDown(e);
        }

        /// <summary>
        /// PIX keys are checked first, then card arrows. With the card overlay open, Esc closes it
        /// and Tab cycles only inside the content box, wrapping around. Enter searches from the
        /// filter or Pesquisar, picks from the grid or Selecionar, and closes from anywhere else.
        /// Alt combinations and F1 to F24 are swallowed so form shortcuts can't act behind the
        /// overlay.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (ProcessarTeclaSeletorPix(keyData)) return true;
            if (NavegarSeletorCartoes(keyData)) return true;
            if (SeletorCartoesAberto)
            {
                Keys tecla = keyData & Keys.KeyCode;
                if (tecla == Keys.Escape)
                {
                    FecharSeletorCartoes();
                    return true;
                }
                if (tecla == Keys.Enter)
                {
                    if (filtroSeletorCartoes.ContainsFocus || pesquisarSeletorCartoes.ContainsFocus)
                        CarregarSeletorCartoesAsync();
                    else if (selecionarSeletorCartoes.ContainsFocus || gradeSeletorCartoes.ContainsFocus)
                        SelecionarCartaoDoPainel();
                    else
                        FecharSeletorCartoes();
                    return true;
                }
                if (tecla == Keys.Tab)
                {
                    conteudoSeletorCartoes.SelectNextControl(ActiveControl,
                        (keyData & Keys.Shift) == 0, true, true, true);
                    return true;
                }
                if ((keyData & Keys.Alt) != 0 || (tecla >= Keys.F1 && tecla <= Keys.F24))
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        // ========================= PIX =========================
        // Mesmo painel dos cartões, para contas PIX.
        private bool SeletorPixAberto
        {
            // As with the card overlay, it counts as open only once created and visible.
            get { return painelSeletorPix != null && painelSeletorPix.Visible; }
        }

        /// <summary>
        /// Same flow as the card search, using txbNomePIX: one PIX account is applied and focus
        /// moves to its amount box, and several open the PIX overlay.
        /// </summary>
        private async void buscaPixDisponiveis()
        {
            string filtro = txbNomePIX.Text.Trim();
            try
            {
                List<PixDoPainel> pix = await ConsultarPixDoPainelAsync(filtro, CancellationToken.None);
                if (pix.Count == 1)
                {
                    AplicarPix(pix[0]);
                    txbValorPagoPIX.Focus();
                }
                else if (pix.Count > 1)
                    AbrirSeletorPix(filtro);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao buscar PIX: " + ex.Message);
            }
        }

        /// <summary>
        /// A PIX entry with no bank account shows a message and leaves every field as it was.
        /// Otherwise it fills the PIX and account fields, keeps the name for later comparison,
        /// enables btnPIX and calls geraQRCODE.
        /// </summary>
        private void AplicarPix(PixDoPainel pix)
        {
            if (string.IsNullOrWhiteSpace(pix.CodConta))
            {
                MessageBox.Show("PIX sem conta bancária no cadastro.");
                return;
            }

            txbNomePIX.Text = pix.Nome;
            nomePixSelecionado = pix.Nome;
            txbCodPix.Text = pix.Codigo;
            txbCodConta.Text = pix.CodConta;
            txbNomeConta.Text = pix.NomeConta;
            btnPIX.Enabled = true;
            geraQRCODE();
        }

        /// <summary>
        /// Mirrors AbrirSeletorCartoes and refuses while the card overlay is open or changing,
        /// because both use controlesAntesSeletor.
        /// </summary>
        private void AbrirSeletorPix(string filtro)
        {
            if (IsDisposed || Disposing || SeletorPixAberto || alterandoSeletorPix ||
                SeletorCartoesAberto || alterandoSeletorCartoes) return;

            CriarSeletorPix();
            alterandoSeletorPix = true;
            try
            {
                filtroSeletorPix.Text = filtro;
                controlesAntesSeletor.Clear();
                // Saves each control's Enabled value and disables it, skipping the PIX panel
                // itself.
                foreach (Control controle in Controls)
                {
                    if (ReferenceEquals(controle, painelSeletorPix)) continue;
                    controlesAntesSeletor.Add(controle, controle.Enabled);
                    controle.Enabled = false;
                }
                painelSeletorPix.Visible = true;
                painelSeletorPix.BringToFront();
                filtroSeletorPix.Focus();
                filtroSeletorPix.SelectAll();
            }
            finally
            {
                alterandoSeletorPix = false;
            }
            // Loading starts after the flag is cleared and is not awaited.
            CarregarSeletorPixAsync();
        }

    }

}
