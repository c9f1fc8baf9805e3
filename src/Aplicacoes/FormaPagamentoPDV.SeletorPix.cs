/*
 * Provides an overlay panel, drawn over the payment form, for choosing an active PIX entry from
 * the Cliente table and copying it into the form's PIX fields. CriarSeletorPix builds the panel
 * once. CarregarSeletorPixAsync runs ConsultarPixDoPainelAsync on the thread pool and binds the
 * results to the grid. The CancellationTokenSource in consultaSeletorPix lets only one query run
 * at a time and causes stale results to be dropped. SelecionarPixDoPainel fills the fields, closes
 * the panel and generates the QR code, and FecharSeletorPix cancels any query and restores the
 * Enabled values kept in controlesAntesSeletor. txbNomePIX_Leave and the key handlers decide when
 * the panel opens and how keys act while it is open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    public partial class FormaPagamentoPDV : Form
    {
        /// <summary>
        /// Builds the overlay only once, because the early return fires as soon as painelSeletorPix
        /// exists. The panel fills the form but starts hidden, and it holds a white table with four
        /// rows: title, search bar, grid and footer.
        /// </summary>
        private void CriarSeletorPix()
        {
            if (painelSeletorPix != null) return;

            painelSeletorPix = new Panel
            {
                Dock = DockStyle.Fill,
                BackColor = Color.FromArgb(240, 248, 247),
                Visible = false,
                TabStop = false
            };
            conteudoSeletorPix = new TableLayoutPanel
            {
                BackColor = Color.White,
                Padding = new Padding(12),
                BorderStyle = BorderStyle.FixedSingle,
                ColumnCount = 1,
                RowCount = 4
            };
            conteudoSeletorPix.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            // The title and search rows are 36 and 42 px, the footer is 50 px, and the grid takes
            // the height left over.
            conteudoSeletorPix.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            conteudoSeletorPix.RowStyles.Add(new RowStyle(SizeType.Absolute, 42F));
            conteudoSeletorPix.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            conteudoSeletorPix.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            conteudoSeletorPix.Controls.Add(new Label { Text = "Selecionar PIX", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft }, 0, 0);

            TableLayoutPanel busca = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 1 };
            busca.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            busca.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            filtroSeletorPix = new TextBox { Dock = DockStyle.Fill };
            // With CausesValidation off, pressing the button does not raise Validating on the
            // control that loses focus.
            pesquisarSeletorPix = new Button { Text = "Pesquisar", Dock = DockStyle.Fill, CausesValidation = false };
            // CarregarSeletorPixAsync returns at once while a query is still running, so repeated
            // clicks do not stack queries.
            pesquisarSeletorPix.Click += async (s, e) => await CarregarSeletorPixAsync();
            busca.Controls.Add(filtroSeletorPix, 0, 0);
            busca.Controls.Add(pesquisarSeletorPix, 1, 0);
            conteudoSeletorPix.Controls.Add(busca, 0, 1);

            gradeSeletorPix = new DataGridView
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
            gradeSeletorPix.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(21, 100, 148);
            gradeSeletorPix.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            gradeSeletorPix.ColumnHeadersDefaultCellStyle.SelectionBackColor = Color.FromArgb(21, 100, 148);
            gradeSeletorPix.DefaultCellStyle.BackColor = Color.White;
            gradeSeletorPix.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(245, 250, 249);
            gradeSeletorPix.DefaultCellStyle.SelectionBackColor = Color.FromArgb(1, 150, 170);
            gradeSeletorPix.DefaultCellStyle.SelectionForeColor = Color.White;
            // The fill weights add up to 100, so each one is a rough percentage of the width: for
            // example, the name column gets about 40%.
            AdicionarColunaPix("Codigo", "Codigo", 18);
            AdicionarColunaPix("Nome", "PIX", 40);
            AdicionarColunaPix("CodConta", "Cod. conta", 15);
            AdicionarColunaPix("NomeConta", "Conta bancaria", 27);
            // Row index -1 is the header row, so double-clicking a column header selects nothing.
            gradeSeletorPix.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) SelecionarPixDoPainel(); };
            conteudoSeletorPix.Controls.Add(gradeSeletorPix, 0, 2);

            TableLayoutPanel rodape = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 1 };
            rodape.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            rodape.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            rodape.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            statusSeletorPix = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
            Button cancelar = new Button { Text = "Cancelar", Dock = DockStyle.Fill, CausesValidation = false };
            selecionarSeletorPix = new Button { Text = "Selecionar", Dock = DockStyle.Fill, CausesValidation = false };
            cancelar.Click += (s, e) => FecharSeletorPix();
            selecionarSeletorPix.Click += (s, e) => SelecionarPixDoPainel();
            rodape.Controls.Add(statusSeletorPix, 0, 0);
            rodape.Controls.Add(cancelar, 1, 0);
            rodape.Controls.Add(selecionarSeletorPix, 2, 0);
            conteudoSeletorPix.Controls.Add(rodape, 0, 3);

            painelSeletorPix.Controls.Add(conteudoSeletorPix);
            Controls.Add(painelSeletorPix);
            // Re-centres the white content box whenever the overlay changes size.
            painelSeletorPix.Resize += (s, e) => PosicionarSeletorPix();
            // Cancels a pending query when the form closes, so the background read stops and its
            // result is thrown away.
            FormClosed += (s, e) => { if (consultaSeletorPix != null) consultaSeletorPix.Cancel(); };
            PosicionarSeletorPix();
        }

        /// <summary>
        /// Name and DataPropertyName use the same string, so each column binds to the PixDoPainel
        /// property of that name, and AutoGenerateColumns being off keeps only these four columns.
        /// </summary>
        private void AdicionarColunaPix(string propriedade, string titulo, float peso)
        {
            gradeSeletorPix.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = propriedade,
                DataPropertyName = propriedade,
                HeaderText = titulo,
                FillWeight = peso,
                MinimumWidth = 35
            });
        }

        private void PosicionarSeletorPix()
        {
            // Caps the box at 800x500 with an 8 px margin on each side and centres it. For a
            // 1000x400 client area: width = min(800, 984) = 800 and height = min(500, 384) = 384,
            // at x = 100, y = 8. Math.Max keeps both sizes at least 1 on a tiny panel.
            int largura = Math.Max(1, Math.Min(800, painelSeletorPix.ClientSize.Width - 16));
            int altura = Math.Max(1, Math.Min(500, painelSeletorPix.ClientSize.Height - 16));
            conteudoSeletorPix.SetBounds(
                (painelSeletorPix.ClientSize.Width - largura) / 2,
                (painelSeletorPix.ClientSize.Height - altura) / 2,
                largura,
                altura);
        }

        private async System.Threading.Tasks.Task CarregarSeletorPixAsync()
        {
            // Does nothing while the selector is closed or a query is already in flight.
            if (!SeletorPixAberto || consultaSeletorPix != null) return;

            // A local reference is kept so that later checks can compare identity:
            // FecharSeletorPix may null the field, and a newer query may replace it.
            System.Threading.CancellationTokenSource consulta = new System.Threading.CancellationTokenSource();
            consultaSeletorPix = consulta;
            // The filter is read here on the UI thread, because the background task must not touch
            // controls.
            string filtro = filtroSeletorPix.Text.Trim();
            pesquisarSeletorPix.Enabled = false;
            selecionarSeletorPix.Enabled = false;
            // Clearing the grid and disabling Selecionar stop old rows from being chosen while the
            // query loads.
            gradeSeletorPix.DataSource = null;
            statusSeletorPix.Text = "Carregando PIX...";

            try
            {
                // Task.Run with an async delegate unwraps to Task<List<PixDoPainel>>. Passing the
                // token also skips the work if cancellation comes before it starts.
                List<PixDoPainel> opcoesPix = await System.Threading.Tasks.Task.Run(
                    () => ConsultarPixDoPainelAsync(filtro, consulta.Token), consulta.Token);
                // Execution is back on the UI thread here. The result is dropped if the form is
                // going away, the query was cancelled, another query now owns the field, or the
                // selector was closed.
                if (IsDisposed || Disposing || consulta.IsCancellationRequested ||
                    !ReferenceEquals(consultaSeletorPix, consulta) || !SeletorPixAberto)
                    return;

                gradeSeletorPix.DataSource = opcoesPix;
                selecionarSeletorPix.Enabled = opcoesPix.Count > 0;
                statusSeletorPix.Text = opcoesPix.Count == 0 ? "Nenhum PIX encontrado." : "";
                if (opcoesPix.Count > 0)
                {
                    // Preselecting the first row lets Enter or Selecionar act at once.
                    gradeSeletorPix.CurrentCell = gradeSeletorPix.Rows[0].Cells[0];
                    gradeSeletorPix.Rows[0].Selected = true;
                    gradeSeletorPix.Focus();
                }
            }
            catch (OperationCanceledException) { }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError("Consulta de PIX: {0}", ex);
                // The error text is shown only if this query is still the current one for an open
                // selector.
                if (!IsDisposed && !Disposing && !consulta.IsCancellationRequested &&
                    ReferenceEquals(consultaSeletorPix, consulta) && SeletorPixAberto)
                    statusSeletorPix.Text = "Falha ao consultar. Tente novamente.";
            }
            finally
            {
                // Only the query that still owns the field clears it and re-enables Pesquisar, so
                // an older query finishing late cannot wipe the token of a newer one.
                if (ReferenceEquals(consultaSeletorPix, consulta))
                {
                    consultaSeletorPix = null;
                    if (!IsDisposed && !Disposing) pesquisarSeletorPix.Enabled = true;
                }
                consulta.Dispose();
            }
        }

        /// <summary>
        /// Static and free of UI access, so it can run on the thread pool. desconectar runs in the
        /// finally block, even on cancellation or failure.
        /// </summary>
        private static async System.Threading.Tasks.Task<List<PixDoPainel>> ConsultarPixDoPainelAsync(
            string filtro, System.Threading.CancellationToken token)
        {
            Conexao conexaoPix = new Conexao();
            try
            {
                token.ThrowIfCancellationRequested();
                SqlConnection conexao = conexaoPix.conectar();
                token.ThrowIfCancellationRequested();
                // Returns active PIX entries ordered by name. An empty filter returns them all.
                // Otherwise a row matches when its name contains the filter or its code, as text,
                // equals it: for example, "12" finds names containing "12" or code 12. The filter
                // is bound as nvarchar(max) parameters.
                using (SqlCommand cmd = new SqlCommand(@"SELECT Codigo, Nome, CodConta, NomeConta
                    FROM Cliente
                    WHERE TipoCliente = 'PIX' AND Inativo = 'N'
                    AND (@Filtro = '' OR Nome LIKE @Nome OR CONVERT(varchar(30), Codigo) = @Filtro)
                    ORDER BY Nome, Codigo", conexao))
                {
                    // A 15-second limit, so a slow database surfaces as a failure message instead
                    // of an endless wait.
                    cmd.CommandTimeout = 15;
                    cmd.Parameters.Add("@Filtro", SqlDbType.NVarChar, -1).Value = filtro;
                    cmd.Parameters.Add("@Nome", SqlDbType.NVarChar, -1).Value = "%" + filtro + "%";
                    using (SqlDataReader leitor = await cmd.ExecuteReaderAsync(token).ConfigureAwait(false))
                    {
                        List<PixDoPainel> opcoes = new List<PixDoPainel>();
                        while (await leitor.ReadAsync(token).ConfigureAwait(false))
                        {
                            // Convert.ToString turns DBNull into an empty string. The name is
                            // trimmed so it matches the trimmed comparison in txbNomePIX_Leave.
                            opcoes.Add(new PixDoPainel
                            {
                                Codigo = Convert.ToString(leitor["Codigo"]),
                                Nome = Convert.ToString(leitor["Nome"]).Trim(),
                                CodConta = Convert.ToString(leitor["CodConta"]),
                                NomeConta = Convert.ToString(leitor["NomeConta"])
                            });
                        }
                        return opcoes;
                    }
                }
            }
            finally
            {
                conexaoPix.desconectar();
            }
        }

        private void SelecionarPixDoPainel()
        {
            // Selecionar is enabled only after a non-empty load. Because of this guard, Enter or
            // double-click does nothing while loading or when no rows came back.
            if (!selecionarSeletorPix.Enabled || gradeSeletorPix.CurrentRow == null) return;
            PixDoPainel escolhido = gradeSeletorPix.CurrentRow.DataBoundItem as PixDoPainel;
            if (escolhido == null || string.IsNullOrWhiteSpace(escolhido.Codigo)) return;
            // A row with no bank account leaves the panel open and shows a message instead of
            // selecting.
            if (string.IsNullOrWhiteSpace(escolhido.CodConta))
            {
                statusSeletorPix.Text = "PIX sem conta bancaria no cadastro.";
                return;
            }

            txbNomePIX.Text = escolhido.Nome;
            // Records the chosen name so txbNomePIX_Leave can tell unchanged text from a new
            // entry.
            nomePixSelecionado = escolhido.Nome;
            txbCodPix.Text = escolhido.Codigo;
            txbCodConta.Text = escolhido.CodConta;
            txbNomeConta.Text = escolhido.NomeConta;
            // The panel closes before the QR code is made. If geraQRCODE throws, the picture is
            // hidden and a warning is shown, but the selected fields and the enabled button stay.
            FecharSeletorPix();
            btnPIX.Enabled = true;
            try { geraQRCODE(); }
            catch (Exception e)
            {
                System.Diagnostics.Trace.TraceError("Geracao do QR Code PIX: {0}", e);
                picPIX.Visible = false;
                MessageBox.Show(this, "Falha ao gerar o QR Code PIX: " + e.Message, "PIX", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void FecharSeletorPix()
        {
            if (!SeletorPixAberto) return;
            // The flag makes txbNomePIX_Leave ignore the focus changes caused by closing. The
            // finally block always resets it.
            alterandoSeletorPix = true;
            try
            {
                if (consultaSeletorPix != null)
                {
                    consultaSeletorPix.Cancel();
                    // Once the field is null, the running query's identity checks fail, so its
                    // results and error text are dropped.
                    consultaSeletorPix = null;
                }
                painelSeletorPix.Visible = false;
                // Restores each control's saved Enabled state, skipping disposed ones, then clears
                // the map so the next opening records it fresh.
                foreach (KeyValuePair<Control, bool> estado in controlesAntesSeletor)
                    if (!estado.Key.IsDisposed) estado.Key.Enabled = estado.Value;
                controlesAntesSeletor.Clear();
                txbValorPagoPIX.Focus();
            }
            finally
            {
                alterandoSeletorPix = false;
            }
        }

        private void txbNomePIX_Leave(object sender, EventArgs e)
        {
            // Ignored while either selector is open or being changed, so focus moves inside the
            // overlays do not reset the fields.
            if (alterandoSeletorPix || SeletorPixAberto || alterandoSeletorCartoes || SeletorCartoesAberto || IsDisposed || Disposing) return;
            string texto = txbNomePIX.Text.Trim();
            // Keeps the selection when a code is filled in and the trimmed text still equals the
            // chosen name: for example, " Loja Centro " after choosing "Loja Centro".
            if (!string.IsNullOrWhiteSpace(txbCodPix.Text) && texto == (nomePixSelecionado ?? "").Trim()) return;
            // Otherwise the previous choice is cleared, the credit date is reset to today, the QR
            // code is hidden and the PIX button is disabled.
            txbCodPix.Clear();
            txbCodConta.Clear();
            txbNomeConta.Clear();
            dateCreditoPIX.Text = DateTime.Now.ToShortDateString();
            picPIX.Visible = false;
            btnPIX.Enabled = false;
            nomePixSelecionado = "";
            if (texto.Length == 0) return;
            // BeginInvoke delays opening until the current focus change has finished, so the
            // selector does not open inside the Leave handler.
            BeginInvoke((Action)(() => AbrirSeletorPix(texto)));
        }

        /// <summary>
        /// Returns true when it handles an unmodified Up or Down key. With 5 rows and row 4
        /// current, Down stays on 4 and Up moves to 3. With no current row, either key picks row 0.
        /// </summary>
        private bool NavegarSeletorPix(Keys keyData)
        {
            if (!SeletorPixAberto || (keyData & Keys.Modifiers) != Keys.None) return false;
            Keys tecla = keyData & Keys.KeyCode;
            if (tecla != Keys.Up && tecla != Keys.Down) return false;
            int total = gradeSeletorPix.Rows.Count;
            // With an empty grid the arrow keys are still handled, so they cannot move focus
            // behind the overlay.
            if (total == 0) return true;
            int atual = gradeSeletorPix.CurrentRow == null ? -1 : gradeSeletorPix.CurrentRow.Index;
            int novo = atual < 0 ? 0 : Math.Max(0, Math.Min(total - 1, atual + (tecla == Keys.Down ? 1 : -1)));
            gradeSeletorPix.Focus();
            gradeSeletorPix.ClearSelection();
            gradeSeletorPix.CurrentCell = gradeSeletorPix.Rows[novo].Cells[0];
            gradeSeletorPix.Rows[novo].Selected = true;
            // Scrolls only when the new row is not visible.
            if (!gradeSeletorPix.Rows[novo].Displayed)
                gradeSeletorPix.FirstDisplayedScrollingRowIndex = novo;
            return true;
        }

        /// <summary>
        /// Returns true when the key is handled while the selector is open. Enter depends on focus:
        /// in the search box or button it runs a search, whose exceptions are handled inside, so
        /// the task is not awaited. On the grid or Selecionar it selects, and anywhere else it
        /// closes.
        /// </summary>
        private bool ProcessarTeclaSeletorPix(Keys keyData)
        {
            if (!SeletorPixAberto) return false;
            if (NavegarSeletorPix(keyData)) return true;
            Keys tecla = keyData & Keys.KeyCode;
            if (tecla == Keys.Escape)
            {
                FecharSeletorPix();
                return true;
            }
            if (tecla == Keys.Enter)
            {
                if (filtroSeletorPix.ContainsFocus || pesquisarSeletorPix.ContainsFocus) CarregarSeletorPixAsync();
                else if (selecionarSeletorPix.ContainsFocus || gradeSeletorPix.ContainsFocus) SelecionarPixDoPainel();
                else FecharSeletorPix();
                return true;
            }
            if (tecla == Keys.Tab)
            {
                // Tab and Shift+Tab cycle only through the overlay's controls, wrapping at the
                // ends.
                conteudoSeletorPix.SelectNextControl(ActiveControl, (keyData & Keys.Shift) == 0, true, true, true);
                return true;
            }
            // Alt combinations and F1–F24 are swallowed so the form's shortcuts cannot act while
            // the overlay is open. All other keys pass through.
            return (keyData & Keys.Alt) != Keys.None || (tecla >= Keys.F1 && tecla <= Keys.F24);
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the components container only on an explicit dispose, then lets Form
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
