/*
 * Runs the point-of-sale form's grid display, color theme, menu shortcuts, error log and sale
 * finalization. Theme colors are stored in the Empresa row as "R,G,B" text. ExibirPaletaCores and
 * the default-color item write that text, and AjustaCor reads it back. All three feed
 * AplicarTemaPersonalizado, with corEscuraSelecionada and corClaraSelecionada holding the current
 * pick. Finalizing a sale first validates payments and resolves the customer. It then runs every
 * database step inside one SqlTransaction that commits only after the financial check passes. Cash
 * drawers and printing run after the commit, so a failure there never undoes the saved sale.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Principal
{
    public partial class PDV : Form
    {
        /// <summary>
        /// For every grid row, compares the product's list price with the unit price actually
        /// charged. When the row is discounted or carries a surcharge, rewrites the name cell as
        /// the original name plus a second line with the amount. Columns are read by fixed index: 0
        /// item, 1 product code, 4 unit price, 5 quantity and 13 surcharge; column 2 receives the
        /// text.
        /// </summary>
        private void insereDescricaoDesconto()
        {
            // Percorre todos os itens do DataGridView
            for (int i = 0; i < dgvProdutoaa.Rows.Count; i++)
            {
                // Parsing expects each of these cells to hold a value. A null or non-numeric cell
                // throws and stops the loop for the remaining rows. The decimal values are parsed
                // with the current culture.
                int iten = int.Parse(dgvProdutoaa.Rows[i].Cells[0].Value.ToString());
                int codproduto = int.Parse(dgvProdutoaa.Rows[i].Cells[1].Value.ToString());
                // Stays 0 when the product has no price row for this company, so then only a
                // surcharge can trigger the label.
                decimal promocaovenda = 0;

                decimal valorunitario = decimal.Parse(dgvProdutoaa.Rows[i].Cells[4].Value.ToString());
                decimal qtditen = decimal.Parse(dgvProdutoaa.Rows[i].Cells[5].Value.ToString());
                decimal acrescimoItem = decimal.Parse(dgvProdutoaa.Rows[i].Cells[13].Value.ToString());

                // Buscar o valor de venda
                string sqlpesq = @"
            SELECT ISNULL(PrecoVenda, 0) AS PrecoVenda
            FROM ProdutoPreco
            WHERE CodProduto = @CodProduto
              AND CodEmp = @CodEmp";

                // Each row opens and disposes its own connection through connNova.Abrir.
                using (SqlConnection connNova = this.connNova.Abrir())
                using (SqlCommand cmd = new SqlCommand(sqlpesq, connNova))
                {
                    cmd.Parameters.AddWithValue("@CodProduto", codproduto);
                    cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
                    object res = cmd.ExecuteScalar();
                    // ExecuteScalar returns null when no row matches, and ISNULL in the query
                    // turns a null price into 0.
                    if (res != null && res != DBNull.Value)
                        promocaovenda = Convert.ToDecimal(res);
                }

                // QUALQUER DESCONTO ou ACRESCIMO NO ITEM
                if (promocaovenda > valorunitario || acrescimoItem > 0)
                {
                    // Worked example: list price 10.00, unit price 8.50, quantity 2 and surcharge
                    // 0 give (10.00 - 8.50) * 2 + 0 = 3.00. That shows as "Desconto: R$3,00" under
                    // a pt-BR culture, since N2 follows the current culture. A surcharge is added
                    // into the same figure.
                    decimal valordesconto = ((promocaovenda - valorunitario) * qtditen) + acrescimoItem;

                    // Stays empty when VendaD has no matching item for this sale, leaving the cell
                    // with only the discount line.
                    string NomeProdutoOriginal = "";

                    string sqlpesq2 = @"
                SELECT TOP 1 NomeProduto
                FROM VendaD
                WHERE Iten = @Iten
                  AND CodProduto = @CodProduto
                  AND CodigoVendaC = @CodigoVendaC";

                    using (SqlConnection novaConn = this.connNova.Abrir())
                    using (SqlCommand cmd = new SqlCommand(sqlpesq2, novaConn))
                    {
                        cmd.Parameters.AddWithValue("@Iten", iten);
                        cmd.Parameters.AddWithValue("@CodProduto", codproduto);
                        // The sale code is passed as the text box string rather than a number.
                        cmd.Parameters.AddWithValue("@CodigoVendaC", txbVenda.Text);

                        object res = cmd.ExecuteScalar();
                        if (res != null && res != DBNull.Value)
                            NomeProdutoOriginal = res.ToString();
                    }

                    // Atualiza o campo NomeProduto
                    dgvProdutoaa.Rows[i].Cells[2].Value = NomeProdutoOriginal + "\nDesconto: R$" + valordesconto.ToString("N2");
                    // Row autosizing plus wrapping on column 2 are what let the "\n" in the cell
                    // show as a second visible line.
                    dgvProdutoaa.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
                    dgvProdutoaa.Columns[2].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                }
            }
        }

        /// <summary>
        /// Runs before each row is painted, so the row's own back color is reset on every repaint.
        /// Even indexes (0, 2, ...) get light blue and odd ones white.
        /// </summary>
        private void dgvProdutoaa_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            if (e.RowIndex % 2 == 0)
            {
                dgvProdutoaa.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(220, 242, 254);
            }
            else
            {
                dgvProdutoaa.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
            }
        }

        private void menuTEFToolStripMenuItem_Click(object sender, EventArgs e)
        {
           // Opens the TEF payment dialog modally, using the TEF IP, company and terminal number
           // held in the pd fields. The remaining positional arguments are passed as fixed values.
           Aplicacoes.PagamentoTEF PagamentoTEF = new Aplicacoes.PagamentoTEF(0, null, false, null, "", false, null, "", "", "", "", "", pdIPTEF,pdEmpresaTEF, pdNumeroTermilanTEF,string.Empty,"",110,1);
           PagamentoTEF.ShowDialog();
                        
            // aprovada is read after the dialog closes; when it is false, the operator is told the
            // card operation could not be cancelled.
            if (!PagamentoTEF.aprovada)
            {
                MessageBox.Show("Não foi possível cancelar o cartão, verifique!!!");
            }
        }        

        private void vendasEmEsperaToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            // This menu item and both venda-espera buttons all route to the same method.
            vendaEspera();
        }

        private void btnVendaEspera_Click(object sender, EventArgs e)
        {
            vendaEspera();
        }

        /// <summary>
        /// Loads a held sale only when no sale is in progress, meaning txbVenda is empty. The
        /// dialog lists held sales for this terminal and company. A non-empty codigoVendaC left by
        /// the dialog is handed to verificaVendaPendente. Focus goes back to the product box in
        /// both branches.
        /// </summary>
        private void vendaEspera()
        {
            if (txbVenda.Text != "")
            {
                MessageBox.Show("Não pode ter venda em andamento para buscar vendas em espera!\nFinalize a venda atual!!!");
                txbProduto.Focus();
            }
            else
            {
                Aplicacoes.VendaEspera aplicacoes = new Aplicacoes.VendaEspera(txbTerminal.Text, parametros.CodEmpresa);
                aplicacoes.ShowDialog();

                if (aplicacoes.codigoVendaC != "")
                {
                    verificaVendaPendente(aplicacoes.codigoVendaC);
                }
                txbProduto.Focus();
            }
        }

        private void aplicarCashBackToolStripMenuItem_Click(object sender, EventArgs e)
        {          
                // Does nothing unless the utilizacashback setting is exactly "S".
                if (utilizacashback == "S") aplicaCashBack();            
        }

        private void panel6_Paint(object sender, PaintEventArgs e)
        {

        }

        private void btnIntegracao_Click(object sender, EventArgs e)
        {
            // Delegates to buscaVendaPendente.
            buscaVendaPendente();
        }


        /// <summary>
        /// Gives a grid a flat look: horizontal-only lines, a blue header, bold cells, zebra rows,
        /// full-row single selection and a hover highlight. DoubleBuffered is a non-public property
        /// of DataGridView, so it can only be set by reflection; it reduces flicker while the grid
        /// repaints.
        /// </summary>
        private void EstilizarGrid(DataGridView dgv)
        {
            // Ativa DoubleBuffered via reflection
            typeof(DataGridView).InvokeMember("DoubleBuffered",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty,
                null, dgv, new object[] { true });

            // Bordas e linhas de grade
            dgv.BorderStyle = BorderStyle.None;
            // Combined with the light grid color, this leaves only faint lines between rows.
            dgv.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgv.GridColor = Color.FromArgb(240, 240, 240);

            // Fundo e controle visual geral
            dgv.BackgroundColor = Color.White;
            dgv.RowHeadersVisible = false;
            // Visual styles must be off for the header BackColor and ForeColor set below to take
            // effect.
            dgv.EnableHeadersVisualStyles = false;
            dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

            // Estilo de cabeçalho
            dgv.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(21, 100, 148);
            dgv.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            // Headers use the regular weight while body cells use bold, at the same size.
            dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 11, FontStyle.Regular);
            dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // Cabeçalho vertical menor
            dgv.ColumnHeadersHeight = 42;

            // Estilo das células visíveis
            dgv.DefaultCellStyle.Font = new Font("Segoe UI", 11, FontStyle.Bold);
            dgv.DefaultCellStyle.BackColor = Color.White;
            dgv.DefaultCellStyle.ForeColor = Color.Black;
            dgv.DefaultCellStyle.SelectionBackColor = Color.FromArgb(230, 245, 255);
            dgv.DefaultCellStyle.SelectionForeColor = Color.Black;
            // Padding is left/top/right/bottom, so 8 px horizontal and 4 px vertical inside each
            // cell.
            dgv.DefaultCellStyle.Padding = new Padding(8, 4, 8, 4);
            dgv.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // Zebra
            dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(248, 250, 252);

            // Altura padrão das linhas
            dgv.RowTemplate.Height = 38;

            // Modo original de preenchimento
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            // Comportamento
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.AllowUserToResizeRows = false;
            dgv.MultiSelect = false;
            // Each call subscribes the two hover handlers below, so calling this twice on the same
            // grid adds them twice.
            dgv.ScrollBars = ScrollBars.Both;

            // Ajuste de cores no hover
            dgv.CellMouseEnter += (s, e) =>
            {
                // RowIndex is -1 for the column header, and the check keeps Rows[-1] from being
                // indexed.
                if (e.RowIndex >= 0)
                    dgv.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(242, 248, 253);
            };

            dgv.CellMouseLeave += (s, e) =>
            {
                if (e.RowIndex >= 0)
                {
                    // Setting the row's own DefaultCellStyle overrides
                    // AlternatingRowsDefaultCellStyle. That is why leaving a row must restore the
                    // zebra color by hand: white for even indexes and the alternating tint for odd
                    // ones.
                    Color zebra = (e.RowIndex % 2 == 0)
                        ? Color.White
                        : Color.FromArgb(248, 250, 252);
                    dgv.Rows[e.RowIndex].DefaultCellStyle.BackColor = zebra;
                }
            };
        }

        /// <summary>
        /// Turns off grid-wide autosizing and pins three columns: column 0 to 50 px, column 1 to 70
        /// px and column 3 to 60 px. The remaining width is then split among the other visible
        /// columns, with column 2 weighted double. Each fixed width is applied only if that column
        /// exists.
        /// </summary>
        private void AjustarColunasVisiveis(DataGridView dgv)
        {
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

            // These three widths drive both the fixed columns and the leftover calculation below.
            int minQtd = 50;
            int minValor = 60;
            int minTotal = 70;

            // Define larguras fixas
            if (dgv.Columns.Count > 0)
            {
                dgv.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[0].Width = minQtd;
            }

            if (dgv.Columns.Count > 1)
            {
                dgv.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[1].Width = minTotal;
            }

            if (dgv.Columns.Count > 3)
            {
                dgv.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[3].Width = minValor;
            }

            // Cálculo do espaço restante
            int espacoRestante = dgv.ClientSize.Width - (minQtd * 2) - minValor;

            // Lista de colunas visíveis que não são nem Quantidade nem Valor
            var colunasFlexiveis = dgv.Columns
                .Cast<DataGridViewColumn>()
                .Where(c => c.Visible && c.Index > 1 && c.Index != 3)
                .ToList();

            // With no flexible columns it returns here, so hidden columns keep whatever
            // AutoSizeMode they had.
            if (colunasFlexiveis.Count == 0) return;

            // Define pesos: Produto (índice 2) ganha mais espaço
            float totalPeso = 0f;
            foreach (var col in colunasFlexiveis)
            {
                // Example: visible flexible columns 2 and 4 get weights 2 and 1, so totalPeso is
                // 3.
                if (col.Index == 2)
                    col.FillWeight = 2f; // mais espaço pro nome do produto
                else
                    col.FillWeight = 1f;

                totalPeso += col.FillWeight;
            }

            // Aplica os pesos
            foreach (var col in colunasFlexiveis)
            {
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                // Continuing the example with a 800 px client width: espacoRestante is 800 - 100 -
                // 60 = 640. Column 2 gets (2/3)*640 = 426 and column 4 gets 213; the int cast
                // truncates the fractions.
                col.Width = (int)((col.FillWeight / totalPeso) * espacoRestante);
            }

            // Oculta colunas invisíveis
            foreach (var col in dgv.Columns.Cast<DataGridViewColumn>().Where(c => !c.Visible))
            {
                // Hidden columns are taken out of Fill mode.
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            }
        }

        private void panelPersonalizado1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void btnCorClara_Click(object sender, EventArgs e)
        {
            
        }

        private void btnCorEscura_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Paints the form with two colors. The dark one goes on the form, the listed side and
        /// button panels, the status strip, the grid header and label8. The light one goes on the
        /// main panel.
        /// </summary>
        public void AplicarTemaPersonalizado(Color corEscura, Color corClara)
        {
            // Fundo geral da janela
            this.BackColor = corEscura;

            // Fundo do painel principal
            panelPersonalizado2.BackColor = corClara;

            // Painéis laterais e de botões
            panelPersonalizado7.BackColor = corEscura;
            panelPersonalizado8.BackColor = corEscura;
            panelPersonalizado16.BackColor = corEscura;
            panelPersonalizado18.BackColor = corEscura;
            panelPersonalizado21.BackColor = corEscura;
            panelPersonalizado22.BackColor = corEscura;

            // Área do status inferior
            statusStrip1.BackColor = corEscura;

            // Cabeçalho do grid de produtos
            dgvProdutoaa.ColumnHeadersDefaultCellStyle.BackColor = corEscura;

            // Barra de total (parte rosa)
            label8.BackColor = corEscura;

            // Only controls placed directly on the form are visited; labels nested inside panels
            // are not reached, because there is no recursion.
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl is Label lbl)
                {
                    // GetBrightness is HSL lightness from 0 to 1. Example: the default dark color
                    // (21,100,148) gives (148/255 + 21/255)/2 ≈ 0.33, which is below 0.5, so the
                    // text turns white.
                    lbl.ForeColor = (corEscura.GetBrightness() < 0.5) ? Color.White : Color.Black;
                }
            }
        }

        /// <summary>
        /// Reads this company's stored colors, parses each "R,G,B" text, falls back to the built-in
        /// defaults when a value is missing or malformed, and applies the theme.
        /// </summary>
        public void AjustaCor()
        {
            string strCorEscura = "";
            string strCorClara = "";
            conn.desconectar();
            string query = "select isnull(CorClara,'') CorClara, isnull(CorEscura,'') CorEscura from Empresa where Codigo = @Codigo";
            conn.conectar();
            SqlCommand cmd = new SqlCommand(query, conn.conectar());
            cmd.Parameters.AddWithValue("@Codigo", parametros.CodEmpresa.ToString());
            SqlDataReader dr = cmd.ExecuteReader();
            // If several rows matched, the values from the last row read are kept.
            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    strCorEscura = dr["CorEscura"].ToString();
                    strCorClara = dr["CorClara"].ToString();
                }                
            }
            conn.desconectar();

            // The same defaults used by the default-color menu item.
            Color corEscuraPadrao = Color.FromArgb(21, 100, 148);
            Color corClaraPadrao = Color.FromArgb(104, 156, 185);

            // Example: "30,60,90" splits into three parts that all parse, giving
            // Color.FromArgb(30,60,90). int.TryParse accepts surrounding spaces, so "30, 60, 90"
            // also works. Two or four parts, or a non-numeric part, keeps the default. A number
            // outside 0–255 passes TryParse but makes Color.FromArgb throw.
            if (!string.IsNullOrWhiteSpace(strCorEscura) && strCorEscura.Contains(","))
            {
                string[] rgb = strCorEscura.Split(',');
                if (rgb.Length == 3 &&
                    int.TryParse(rgb[0], out int r) &&
                    int.TryParse(rgb[1], out int g) &&
                    int.TryParse(rgb[2], out int b))
                {
                    corEscuraPadrao = Color.FromArgb(r, g, b);
                }
            }

            // Same parsing rules as the dark color above, applied to the light color.
            if (!string.IsNullOrWhiteSpace(strCorClara) && strCorClara.Contains(","))
            {
                string[] rgb = strCorClara.Split(',');
                if (rgb.Length == 3 &&
                    int.TryParse(rgb[0], out int r) &&
                    int.TryParse(rgb[1], out int g) &&
                    int.TryParse(rgb[2], out int b))
                {
                    corClaraPadrao = Color.FromArgb(r, g, b);
                }
            }
            AplicarTemaPersonalizado(corEscuraPadrao, corClaraPadrao);


        }

        /// <summary>
        /// Lets the operator pick one of the two theme colors. On OK it stores the pick in the
        /// matching field, repaints the form and writes both colors to Empresa. Cancelling changes
        /// and saves nothing.
        /// </summary>
        private void ExibirPaletaCores(ToolStripMenuItem menuItem, bool isEscura)
        {
            using (ColorDialog colorDialog = new ColorDialog())
            {
                colorDialog.FullOpen = true;
                // The dialog opens on the current selection; FullOpen shows the custom-color
                // section directly.
                colorDialog.Color = isEscura ? corEscuraSelecionada : corClaraSelecionada;

                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    if (isEscura)
                        corEscuraSelecionada = colorDialog.Color;
                    else
                        corClaraSelecionada = colorDialog.Color;

                    AplicarTemaPersonalizado(corEscuraSelecionada, corClaraSelecionada);
                    string queryUpdateCores = @"
            UPDATE Empresa 
            SET CorClara = @CorClara, CorEscura = @CorEscura 
            WHERE Codigo = @Codigo";

                    using (SqlCommand cmd = new SqlCommand(queryUpdateCores, conn.conectar()))
                    {
                        // Only R, G and B are saved, in the "R,G,B" form that AjustaCor parses
                        // back; the alpha channel is dropped.
                        cmd.Parameters.AddWithValue("@CorClara", $"{corClaraSelecionada.R},{corClaraSelecionada.G},{corClaraSelecionada.B}");
                        cmd.Parameters.AddWithValue("@CorEscura", $"{corEscuraSelecionada.R},{corEscuraSelecionada.G},{corEscuraSelecionada.B}");
                        cmd.Parameters.AddWithValue("@Codigo", parametros.CodEmpresa);
                        cmd.ExecuteNonQuery();
                    }
                    // The connection obtained through conn.conectar is closed here by
                    // conn.desconectar.
                    conn.desconectar();
                }
            }
        }

        private void btnCorPadrao_Click(object sender, EventArgs e)
        {
           
        }

        private void btnVendaEspera_Click_1(object sender, EventArgs e)
        {
            vendaEspera();
        }

        private void corPadrãoPDVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 1. Atualiza as variáveis de cor para o padrão original
            corEscuraSelecionada = Color.FromArgb(21, 100, 148);
            corClaraSelecionada = Color.FromArgb(104, 156, 185);

            // Each menu item's background shows its color as a swatch.
            corEscuraPDVToolStripMenuItem.BackColor = corEscuraSelecionada;
            corClaraPDVToolStripMenuItem.BackColor = corClaraSelecionada;

            // 2. Aplica o tema visual padrão
            AplicarTemaPersonalizado(corEscuraSelecionada, corClaraSelecionada);

            // 3. Salva no banco de dados
            SqlCommand cmd = new SqlCommand(@"
                    UPDATE Empresa 
                    SET 
                        CorClara = @CorClara,
                        CorEscura = @CorEscura
                    WHERE Codigo = @Codigo", conn.conectar());

            // Saved in the same "R,G,B" text form that AjustaCor reads back.
            cmd.Parameters.AddWithValue("@CorClara", $"{corClaraSelecionada.R},{corClaraSelecionada.G},{corClaraSelecionada.B}");
            cmd.Parameters.AddWithValue("@CorEscura", $"{corEscuraSelecionada.R},{corEscuraSelecionada.G},{corEscuraSelecionada.B}");
            cmd.Parameters.AddWithValue("@Codigo", parametros.CodEmpresa);

            cmd.ExecuteNonQuery();
            conn.desconectar();
        }

        private void corEscuraPDVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After the dialog, AjustaCor reloads the colors from the database and repaints. After
            // a save that shows the new pick; after a cancel it reapplies the stored values.
            ExibirPaletaCores(corEscuraPDVToolStripMenuItem, true);
            AjustaCor();
        }

        private void corClaraPDVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExibirPaletaCores(corClaraPDVToolStripMenuItem, false);
            AjustaCor();

        }

        private void txbProduto_Leave(object sender, EventArgs e)
        {
            // Stopping the timer alone would leave the box in whatever color it last had, so the
            // background is forced back to white.
            timerPiscar.Stop();
            txbProduto.BackColor = Color.White;
        }

        private void txbProduto_Enter(object sender, EventArgs e)
        {
            // The blinking timer runs only while the product box has focus.
            timerPiscar.Start();
        }

        /// <summary>
        /// Appends one error entry to a daily file under Logs in the application folder. The file
        /// is named pdv-erros- plus the current date as yyyy-MM-dd. Older log files are removed
        /// first. The entry records the step, the exception message and stack trace, the current
        /// sale, the typed product, the terminal and the operator, followed by an 80-dash
        /// separator.
        /// </summary>
        private void GravarLogErroPDV(string etapa, Exception ex)
        {
            try
            {
                string pastaLogs = System.IO.Path.Combine(Application.StartupPath, "Logs");

                // Creates the folder when missing; the call does nothing if it already exists.
                System.IO.Directory.CreateDirectory(pastaLogs);

                // Apaga logs mais antigos que 7 dias
                string[] arquivos = System.IO.Directory.GetFiles(pastaLogs, "pdv-erros-*.txt");

                foreach (string arquivo in arquivos)
                {
                    DateTime dataCriacao = System.IO.File.GetCreationTime(arquivo);

                    // A file is deleted only when its creation time is more than 7 days before
                    // now. Today's file survives and keeps being appended to.
                    if (dataCriacao < DateTime.Now.AddDays(-7))
                        System.IO.File.Delete(arquivo);
                }

                string arquivoLog = System.IO.Path.Combine(
                    pastaLogs,
                    string.Format("pdv-erros-{0:yyyy-MM-dd}.txt", DateTime.Now)
                );

                string mensagem =
                    string.Format("[{0:yyyy-MM-dd HH:mm:ss}] Etapa: {1}{2}", DateTime.Now, etapa, Environment.NewLine) +
                    "Erro: " + ex.Message + Environment.NewLine +
                    "StackTrace: " + ex.StackTrace + Environment.NewLine +
                    "Venda: " + txbVenda.Text + Environment.NewLine +
                    "Produto digitado: " + txbProduto.Text + Environment.NewLine +
                    "Terminal: " + txbTerminal.Text + Environment.NewLine +
                    "Operador: " + parametros.usuario + Environment.NewLine +
                    new string('-', 80) + Environment.NewLine;

                // AppendAllText creates the file on the first error of the day.
                System.IO.File.AppendAllText(arquivoLog, mensagem);
            }
            catch
            {
                // Não pode travar o PDV por falha ao gravar log
            }
        }

        private void configuraTEFPayGoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reads the PayGo settings through parametrodinamico for this company. The capture
            // point, environment and CNPJ are passed to AdministrarPayGo. When it returns false,
            // the reason left in payGo.mensagem is shown; otherwise a success message is shown.
            Principal.Classes.TEFPayGo payGo = new Principal.Classes.TEFPayGo();

            string pontoCaptura = parametrodinamico.buscaParametroDinamico("PAYGO_PONTO_CAPTURA", parametros.CodEmpresa, "TEF", "PONTO DE CAPTURA FORNECIDO PELA PAYGO", "");
            string diretorioBase = parametrodinamico.buscaParametroDinamico("PAYGO_DIRETORIO_BASE", parametros.CodEmpresa, "TEF", "DIRETORIO BASE DE INTEGRACAO PAYGO. EX: C:\\PayGoTEF", "");
            string registroCertificacao = parametrodinamico.buscaParametroDinamico("PAYGO_REGISTRO_CERTIFICACAO", parametros.CodEmpresa, "TEF", "REGISTRO DE CERTIFICACAO/HOMOLOGACAO FORNECIDO PELA PAYGO", "");
            string ambiente = parametrodinamico.buscaParametroDinamico("PAYGO_AMBIENTE", parametros.CodEmpresa, "TEF", "ENDERECO DO AMBIENTE PAYGO", "");
            string cnpj = parametrodinamico.buscaParametroDinamico("PAYGO_CNPJ_INSTALACAO", parametros.CodEmpresa, "TEF", "CNPJ/CODIGO DE INSTALACAO PAYGO", "");
            bool configurado = payGo.AdministrarPayGo(pontoCaptura, ambiente, cnpj);

            if (!configurado)
            {
                MessageBox.Show($"{payGo.mensagem}", "PayGo", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("PayGo configurado com sucesso.", "PayGo", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        /// <summary>
        /// Finalizes the current sale. Everything that touches the sale, cash and stock happens in
        /// one transaction, and drawers and printing run only after it commits. Any failure before
        /// the commit rolls everything back and leaves the screen as it was, so the operator can
        /// fix it and retry.
        /// </summary>
        private void gravaVendaPagamentosSeguro()
        {
            // An empty grid stops here, before any validation or database work.
            if (dgvProdutoaa.RowCount <= 0)
            {
                MessageBox.Show("Nenhum produto encontrado para finalizar a venda!");
                return;
            }

            // When the customer is not asked at the start of the sale but CPF control is on and
            // set to ask at the end ("F"), the CPF dialog opens. The shared customer fields are
            // cleared first, so only a customer chosen now fills the start-of-sale boxes.
            if (pedirclientepdv == "N" && controlavendacpf == "S" && dgvProdutoaa.RowCount > 0)
            {
                if (pdQuandoSolicitarCPF == "F")
                {
                    parametros.codigoclientepdv = 0;
                    parametros.nomeclientepdv = "";

                    CPFFinalVendaPDV cPFFinalVendaPDV = new CPFFinalVendaPDV();
                    cPFFinalVendaPDV.ShowDialog();
                    txbNomeClienteInivioVendas.Enabled = true;
                    if (parametros.codigoclientepdv != 0)
                    {
                        txbCodClienteInicioVendas.Text = parametros.codigoclientepdv.ToString();
                        txbNomeClienteInivioVendas.Text = parametros.nomeclientepdv;
                    }
                }
            }

            // Declare aqui para poder usar fora do using
            bool aberturaCxGaveta = false;
            // Declared outside the try because the post-commit steps below use them.
            // gavetasParaAbrir and aberturaCxGaveta are filled while payments are recorded.
            string trocoFinalTela = "0";
            List<string> gavetasParaAbrir = new List<string>();

            try
            {
                // Throws on a payment mismatch, which lands in the outer catch before the overlay
                // is shown.
                ValidarTotalPagamentosSeguro();

                // ================================================
                // MOSTRA O PROCESSANDO ANTES DE TUDO
                // ================================================
                panelProcessando.Dock = DockStyle.Fill;
                panelProcessando.Visible = true;
                panelProcessando.BringToFront();
                // Refresh forces the overlay to paint now, because the rest of the work runs on
                // the UI thread and would otherwise delay the repaint.
                panelProcessando.Refresh();

                // Centers the loading image in the overlay and places the label 10 px below it.
                panelImgLoading.Left = (panelProcessando.Width - panelImgLoading.Width) / 2;
                panelImgLoading.Top = (panelProcessando.Height - panelImgLoading.Height) / 2;

                lblProcessando.Left = (panelProcessando.Width - lblProcessando.Width) / 2;
                lblProcessando.Top = panelImgLoading.Bottom + 10;

                // ================================================
                // PREPARA INFORMAÇÕES ANTES DO COMMIT
                // ================================================
                trocoFinalTela = PrepararTrocoFinalTela();

                // Runs before the transaction, so a change-balance problem aborts without touching
                // the database.
                ValidarSaldoParaTrocosSeguro();

                // Cleared so values from a previous sale are not carried over; the observation
                // dialog opens only when utilizaobservacao is "S".
                parametros.observacaovenda = "";
                parametros.imprimepdv = "";

                if (utilizaobservacao == "S")
                {
                    ObservacaoVenda observacaoVenda = new ObservacaoVenda("", true);
                    observacaoVenda.ShowDialog();
                }

                // Customer precedence: the first payment's customer, replaced by the last payment
                // of type CRD, replaced in turn by a customer typed at sale start. Example:
                // payments DIN/1, CRD/5, CRD/7 give 7; a typed code 12 gives 12. An empty payment
                // list throws here and goes to the outer catch.
                string codigoClienteUsado = listaPagamento[0].codCliente;
                string NomeclienteUsado = listaPagamento[0].nomeCliente;

                for (int x = 0; x < listaPagamento.Count; x++)
                {
                    if (listaPagamento[x].tipoPagamento == "CRD")
                    {
                        codigoClienteUsado = listaPagamento[x].codCliente;
                        NomeclienteUsado = listaPagamento[x].nomeCliente;
                    }
                }

                if (txbCodClienteInicioVendas.Text != "")
                {
                    codigoClienteUsado = txbCodClienteInicioVendas.Text;
                    NomeclienteUsado = campo.buscaCampoTabela("Nome", "Cliente", txbCodClienteInicioVendas.Text);
                }

                // The sale code comes from the text box; non-numeric text throws before the
                // transaction opens.
                codigovenda = int.Parse(txbVenda.Text);

                string Delivery = lblDelivery.Visible ? "S" : "N";
                string tipoPgto = listaPagamento[0].tipoPagamento;

                // ================================================
                // TRANSAÇÃO PRINCIPAL
                // AQUI ESTÃO: VENDAC + VENDAD + ESTOQUE + FINANCEIRO/CAIXA
                // ================================================
                Principal.Classes.ConexaoNova conexaoSeguraPDV = new Principal.Classes.ConexaoNova();

                // The order matters. The header is updated and the comanda closed, then the items.
                // The open cash register is found next; with none, everything rolls back. Then
                // recipe production, cashback, payments, stock, integrations, the header
                // finalization and the financial check run, and only then the commit.
                using (SqlConnection connSeguro = conexaoSeguraPDV.Abrir())
                using (SqlTransaction trans = connSeguro.BeginTransaction(IsolationLevel.ReadCommitted))
                {
                    try
                    {
                        // The sale is written with status "P". int.Parse on the chosen customer
                        // code throws if it is empty, which rolls back the whole transaction.
                        AtualizarVendaCSeguro(
                            connSeguro,
                            trans,
                            codigovenda,
                            int.Parse(codigoClienteUsado),
                            NomeclienteUsado,
                            tipoPgto,
                            ConverterDecimalSeguro(txbValorTotalVenda.Text),
                            ConverterDecimalSeguro(lblSubTotal.Text),
                            ConverterDecimalSeguro(lblDesconto.Text),
                            parametros.observacaovenda,
                            int.Parse(codigoincentivoaplicado.ToString()),
                            "P",
                            ConverterDecimalSeguro(trocoFinalTela),
                            Delivery,
                            codigoVendedor, ConverterDecimalSeguro(txbAcrescimo.Text)
                        );

                        FecharComandaSeguro(connSeguro, trans);
                        AtualizarVendaDSeguro(connSeguro, trans, codigoVendedor);

                        // Stored in the CodigoCaixa field even when a later step rolls back.
                        CodigoCaixa = BuscarCaixaAbertoSeguro(connSeguro, trans);

                        if (string.IsNullOrWhiteSpace(CodigoCaixa))
                            throw new Exception("Nao existe caixa aberto para este terminal.");

                        ProduzirReceitaAutomaticamentePdvSeguro(connSeguro, trans, codigovenda);

                        InserirCashbackPdvSeguro(connSeguro, trans, codigovenda, int.Parse(codigoClienteUsado));

                        // Passed by ref so payment recording can mark that the cash drawer must
                        // open and list the drawers to open after the commit.
                        GravarPagamentosSeguro(connSeguro, trans, codigovenda, ref aberturaCxGaveta, gavetasParaAbrir);

                        // ESTA PARTE BAIXA O ESTOQUE
                        InserirEstoqueSeguro(connSeguro, trans);

                        FinalizarIntegracoesSeguro(connSeguro, trans, codigovenda);

                        FinalizarVendaCSeguro(connSeguro, trans, codigovenda);

                        // VALIDAÇÃO OBRIGATÓRIA DO CAIXA/FINANCEIRO
                        ValidarFinanceiroDaVendaSeguro(connSeguro, trans, codigovenda);

                        // Reached only when every step, including the financial validation,
                        // finished without throwing.
                        trans.Commit();
                    }
                    catch
                    {
                        // Rolls back and rethrows, so the outer catch hides the overlay and tells
                        // the operator the sale was not finalized.
                        trans.Rollback();
                        throw;
                    }
                }

                // ================================================
                // DEPOIS DO COMMIT: GAVETAS E IMPRESSAO/EMISSAO FISCAL
                // ================================================
                try
                {
                    // Runs outside the transaction; an error here cannot undo the committed sale.
                    AbrirGavetasDepoisCommit(gavetasParaAbrir);
                    ExecutarPosCommitImpressaoFiscal(aberturaCxGaveta, trocoFinalTela);
                }
                catch (Exception ex)
                {
                    // The message states the sale was saved, and the screen is cleared since the
                    // sale is already finalized.
                    panelProcessando.Visible = false;

                    MessageBox.Show(
                        "A venda foi finalizada e o financeiro/caixa foram gravados com sucesso."
                        + Environment.NewLine + Environment.NewLine
                        + "O problema ocorreu somente depois do Commit, na etapa de impressao/emissao fiscal."
                        + Environment.NewLine + Environment.NewLine
                        + "Erro tecnico: " + ex.Message,
                        "Pos-finalizacao da venda",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning
                    );

                    LimpaTela();
                }
            }
            catch (Exception ex)
            {
                // The screen is not cleared here, so the operator can correct the problem and
                // finalize again.
                panelProcessando.Visible = false;

                MessageBox.Show(
                    "A venda nao foi finalizada para evitar inconsistencia no caixa/financeiro."
                    + Environment.NewLine + Environment.NewLine
                    + "Erro tecnico: " + ex.Message,
                    "Finalizacao da venda",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );
            }
        }

        /// <summary>
        /// Writes the sale header inside the caller's transaction. The seller's name is looked up
        /// on the same connection and transaction. The update is required to change exactly one
        /// row, so a missing sale code throws and triggers the caller's rollback.
        /// </summary>
        private void AtualizarVendaCSeguro(SqlConnection cn, SqlTransaction trans, int codigoVenda, int codigoCliente, string nomeCliente, string formaPagamento, decimal totalVenda, decimal subtotalVenda, decimal desconto, string observacao, int codigoIncentivo, string status, decimal troco, string delivery, int codigoVendedor, decimal acrescimo)
        {
            string nomeVendedor = BuscarNomePorCodigoPdvSeguro(cn, trans, "Vendedor", codigoVendedor);

            string sql = @"
UPDATE VendaC
   SET CodCliente = @CodCliente,
       NomeCliente = @NomeCliente,
       FormaPagamento = @FormaPagamento,
       TotalVenda = @TotalVenda,
       SubTotal = @SubTotal,
       Desconto = @Desconto,
       Observacao =
           CASE
               WHEN ISNULL(@Observacao, '') = '' THEN Observacao
               WHEN ISNULL(Observacao, '') = '' THEN @Observacao
               ELSE Observacao + ' - ' + @Observacao
           END,
       CodIncentivoC = @CodIncentivoC,
       Status = @Status,
       Troco = @Troco,
       Delivery = @Delivery,
       CodVendedor = @CodVendedor,
       NomeVendedor = @NomeVendedor,
       Acrescimo = @Acrescimo
 WHERE Codigo = @CodigoVenda";

            // A command on a connection with an open transaction must be given that transaction,
            // or ExecuteNonQuery throws.
            using (SqlCommand cmd = new SqlCommand(sql, cn, trans))
            {
                AddParam(cmd, "@CodCliente", SqlDbType.Int, codigoCliente);
                AddParam(cmd, "@NomeCliente", SqlDbType.VarChar, nomeCliente);
                AddParam(cmd, "@FormaPagamento", SqlDbType.VarChar, formaPagamento);
                AddParam(cmd, "@TotalVenda", SqlDbType.Decimal, totalVenda);
                AddParam(cmd, "@SubTotal", SqlDbType.Decimal, subtotalVenda);
                AddParam(cmd, "@Desconto", SqlDbType.Decimal, desconto);
                // A null observation becomes an empty string, which the CASE in the SQL treats as
                // "keep the existing text". Example: existing "Mesa 4" plus new "Sem cebola"
                // becomes "Mesa 4 - Sem cebola".
                AddParam(cmd, "@Observacao", SqlDbType.VarChar, observacao ?? "");
                AddParam(cmd, "@CodIncentivoC", SqlDbType.Int, codigoIncentivo);
                AddParam(cmd, "@Status", SqlDbType.VarChar, status);
                AddParam(cmd, "@Troco", SqlDbType.Decimal, troco);
                AddParam(cmd, "@Delivery", SqlDbType.VarChar, delivery);
                AddParam(cmd, "@CodVendedor", SqlDbType.Int, codigoVendedor);
                AddParam(cmd, "@NomeVendedor", SqlDbType.VarChar, nomeVendedor);
                AddParam(cmd, "@CodigoVenda", SqlDbType.Int, codigoVenda);
                AddParam(cmd, "@Acrescimo", SqlDbType.Decimal, acrescimo);

                int alterados = cmd.ExecuteNonQuery();

                // Zero rows means the code did not match and more than one means it is duplicated;
                // both throw.
                if (alterados != 1)
                    throw new Exception("Nao atualizou o cabecalho da venda.");
            }

            // Se SubTotal for maior que TotalVenda, atualiza o Desconto depois.
            if (subtotalVenda > totalVenda)
            {
                // Replaces the Desconto written above with the difference between subtotal and
                // total. Example: subtotal 100.00 and total 90.00 store Desconto 10.00 whatever
                // value came from the screen.
                using (SqlCommand cmdDesconto = new SqlCommand(
                    "UPDATE VendaC SET Desconto = @Desconto WHERE Codigo = @CodigoVenda",
                    cn,
                    trans))
                {
                    AddParam(cmdDesconto, "@Desconto", SqlDbType.Decimal, subtotalVenda - totalVenda);
                    AddParam(cmdDesconto, "@CodigoVenda", SqlDbType.Int, codigoVenda);
                    cmdDesconto.ExecuteNonQuery();
                }
            }
        }
    }
}
