/*
 * Shows the active, non-scale products that have no row in the EAN table, lets the user narrow
 * them down by typing, and returns the chosen product code to the caller. On load it reads the
 * company colours and logo, fills a DataTable from SQL Server and binds it to the grid; typing
 * rewrites the table's DefaultView.RowFilter, and the grid and total label follow that view.
 * Enter, double-click or Esc close the form with DialogResult OK or Cancel. Fonts, row heights and
 * logo size are rescaled from the client size on load and on each resize.
 */
using Principal.Classes;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    public partial class ProdutosSemCodigoBarras : Form
    {
        /// <summary>
        /// Holds every loaded product; the grid binds to its DefaultView, so filtering never
        /// re-queries. It is null after a failed load, and AplicarFiltro then does nothing.
        /// </summary>
        private DataTable _produtos;

        /// <summary>
        /// Set only just before the form closes with DialogResult.OK, so read it only after that
        /// result.
        /// </summary>
        public int CodigoProdutoSelecionado { get; private set; }

        public ProdutosSemCodigoBarras()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Theme and logo come first so the first paint already uses the company colours; layout
        /// runs after the load so the grid columns exist when fonts are set.
        /// </summary>
        private void ProdutosSemCodigoBarras_Load(object sender, EventArgs e)
        {
            AjustaCor();
            CarregarLogoEmpresa();
            CarregarProdutos();
            AjustarLayoutResponsivo();
            txtPesquisa.Focus();
        }

        private void CarregarProdutos()
        {
            try
            {
                // The IS NOT NULL in the subquery matters: in SQL, NOT IN against a list that
                // holds a NULL matches no rows, so one EAN row with no product would empty the
                // list.
                using (SqlConnection conn = new ConexaoNova().Abrir())
                using (SqlCommand cmd = new SqlCommand(@"
                SELECT 
                    Codigo,
                    Descricao,
                    NomeSecao
                FROM Produto
                WHERE Codigo NOT IN (
                    SELECT CodProduto
                    FROM EAN
                    WHERE CodProduto IS NOT NULL
                )
                AND ProdutoBal = 'N'
                AND Ativo = 'S'
                ORDER BY Descricao", conn))
                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                {
                    _produtos = new DataTable();
                    adapter.Fill(_produtos);
                }

                dgvProdutos.DataSource = _produtos;
                AjustarGrid();
                AtualizarTotal();
            }
            catch (Exception ex)
            {
                // Nulling the table makes later filtering a no-op instead of acting on a
                // half-filled table.
                _produtos = null;
                MessageBox.Show("Nao foi possivel carregar os produtos sem codigo de barras.\n\n" + ex.Message, "Erro ao carregar", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void AjustarGrid()
        {
            // Columns exist only after a successful bind; without this guard the name lookups
            // below would fail.
            if (dgvProdutos.Columns.Count == 0) return;

            dgvProdutos.Columns["Codigo"].HeaderText = "Codigo";
            dgvProdutos.Columns["Descricao"].HeaderText = "Descricao";
            dgvProdutos.Columns["NomeSecao"].HeaderText = "Secao";
            // In Fill mode these weights split the width about 16/62/22 percent.
            dgvProdutos.Columns["Codigo"].FillWeight = 16;
            dgvProdutos.Columns["Descricao"].FillWeight = 62;
            dgvProdutos.Columns["NomeSecao"].FillWeight = 22;
            dgvProdutos.Columns["Codigo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvProdutos.Columns["Codigo"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        public void AjustaCor()
        {
            Color corEscura = Color.FromArgb(21, 100, 148);
            Color corClara = Color.FromArgb(104, 156, 185);

            // Any database failure is swallowed, and the built-in blue pair set above stays in
            // effect.
            try
            {
                using (SqlConnection conn = new ConexaoNova().Abrir())
                using (SqlCommand cmd = new SqlCommand("SELECT ISNULL(CorClara, '') AS CorClara, ISNULL(CorEscura, '') AS CorEscura FROM Empresa WHERE Codigo = @Codigo", conn))
                {
                    cmd.Parameters.Add("@Codigo", SqlDbType.Int).Value = parametros.CodEmpresa;
                    using (SqlDataReader rd = cmd.ExecuteReader())
                    {
                        if (rd.Read())
                        {
                            // ISNULL in the query turns missing values into empty strings, which
                            // ConverterCor maps back to the default colour.
                            corEscura = ConverterCor(rd["CorEscura"].ToString(), corEscura);
                            corClara = ConverterCor(rd["CorClara"].ToString(), corClara);
                        }
                    }
                }
            }
            catch
            {
            }

            AplicarTemaPersonalizado(corEscura, corClara);
        }

        private void AplicarTemaPersonalizado(Color corEscura, Color corClara)
        {
            Color corTextoEscura = ObterCorTexto(corEscura);
            Color corTextoClara = ObterCorTexto(corClara);

            BackColor = corEscura;
            layoutPrincipal.BackColor = corEscura;
            layoutConteudo.BackColor = corEscura;
            panelLogoContainer.BackColor = corEscura;
            panelListaContainer.BackColor = corEscura;

            panelTopo.BackColor = corClara;
            panelLista.BackColor = corClara;
            panelRodape.BackColor = corEscura;

            lblTitulo.ForeColor = corTextoClara;
            lblPesquisa.ForeColor = corTextoClara;
            lblTotal.ForeColor = corTextoEscura;
            lblRodape.ForeColor = corTextoEscura;
            // The search box sits on a white background, so it keeps the dark colour only when
            // that colour is dark enough to read; otherwise it uses black.
            txtPesquisa.ForeColor = corEscura.GetBrightness() < 0.5f ? corEscura : Color.Black;

            dgvProdutos.ColumnHeadersDefaultCellStyle.BackColor = corEscura;
            dgvProdutos.ColumnHeadersDefaultCellStyle.ForeColor = corTextoEscura;
            dgvProdutos.DefaultCellStyle.SelectionBackColor = corEscura;
            dgvProdutos.DefaultCellStyle.SelectionForeColor = corTextoEscura;
        }

        /// <summary>
        /// A logo file on disk wins over the logo stored in the Empresa row; if neither exists the
        /// logo panel stays hidden.
        /// </summary>
        private void CarregarLogoEmpresa()
        {
            string caminhoLogoGrande = @"c:\ObvaNo\LOGOPDV.jpg";

            if (File.Exists(caminhoLogoGrande))
            {
                panelLogoMilafen.Visible = true;
                panelLogoMilafen.BackgroundImage = CarregarImagemSemBloquearArquivo(caminhoLogoGrande);
                return;
            }

            byte[] logo = null;

            try
            {
                using (SqlConnection conn = new ConexaoNova().Abrir())
                using (SqlCommand cmd = new SqlCommand("SELECT Logo FROM Empresa WHERE Codigo = @Codigo", conn))
                {
                    cmd.Parameters.Add("@Codigo", SqlDbType.Int).Value = parametros.CodEmpresa;
                    object resultado = cmd.ExecuteScalar();
                    if (resultado != null && resultado != DBNull.Value) logo = (byte[])resultado;
                }
            }
            catch
            {
                logo = null;
            }

            if (logo != null && logo.Length > 0)
            {
                // GDI+ needs the source stream open for the life of an image made with
                // Image.FromStream, so a detached Bitmap copy is kept and the stream can be
                // disposed.
                using (MemoryStream ms = new MemoryStream(logo))
                using (Image imagem = Image.FromStream(ms))
                {
                    panelLogoMilafen.Visible = true;
                    panelLogoMilafen.BackgroundImage = new Bitmap(imagem);
                }
            }
        }

        /// <summary>
        /// Opens the file with FileShare.ReadWrite and returns a Bitmap copy, so the file is not
        /// held open or locked once this returns.
        /// </summary>
        private static Image CarregarImagemSemBloquearArquivo(string caminho)
        {
            using (FileStream fs = new FileStream(caminho, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (Image imagem = Image.FromStream(fs))
            {
                return new Bitmap(imagem);
            }
        }

        private void AplicarFiltro()
        {
            if (_produtos == null) return;

            // The search is trimmed and escaped before it is built into the filter expression;
            // empty text clears the filter.
            string pesquisa = EscaparFiltro(txtPesquisa.Text.Trim());
            if (string.IsNullOrWhiteSpace(pesquisa))
            {
                _produtos.DefaultView.RowFilter = string.Empty;
            }
            else
            {
                // Codigo is numeric, so it is converted to text before LIKE; a match in any of the
                // three columns keeps the row.
                _produtos.DefaultView.RowFilter = "Convert(Codigo, 'System.String') LIKE '%" + pesquisa + "%' OR Descricao LIKE '%" + pesquisa + "%' OR NomeSecao LIKE '%" + pesquisa + "%'";
            }

            AtualizarTotal();
        }

        /// <summary>
        /// Applies DataColumn.Expression escaping: wildcard and bracket characters become literal
        /// when wrapped in brackets, and a quote is doubled. Example: 50%'A becomes 50[%]''A.
        /// </summary>
        private static string EscaparFiltro(string valor)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in valor)
            {
                if (ch == '[' || ch == ']' || ch == '*' || ch == '%') sb.Append('[').Append(ch).Append(']');
                else if (ch == '\'') sb.Append("''");
                else sb.Append(ch);
            }
            return sb.ToString();
        }

        private void AtualizarTotal()
        {
            // AllowUserToAddRows is off, so the row count equals the number of rows in the
            // filtered view.
            int total = dgvProdutos.Rows.Count;
            lblTotal.Text = total == 1 ? "1 produto encontrado" : total + " produtos encontrados";
        }

        private void ConfirmarSelecao()
        {
            // Does nothing without a current row or a usable code, so Enter on an empty list
            // leaves the form open.
            if (dgvProdutos.CurrentRow == null) return;
            object valor = dgvProdutos.CurrentRow.Cells["Codigo"].Value;
            if (valor == null || valor == DBNull.Value) return;

            CodigoProdutoSelecionado = Convert.ToInt32(valor);
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Expects text of the form r,g,b with each part 0 to 255. For example, 21, 100, 148 gives
        /// that colour, while 300,0,0 or 10,20 return corPadrao.
        /// </summary>
        private static Color ConverterCor(string valor, Color corPadrao)
        {
            if (string.IsNullOrWhiteSpace(valor) || !valor.Contains(",")) return corPadrao;

            string[] partes = valor.Split(',');
            if (partes.Length != 3) return corPadrao;

            int r;
            int g;
            int b;
            if (int.TryParse(partes[0].Trim(), out r) &&
                int.TryParse(partes[1].Trim(), out g) &&
                int.TryParse(partes[2].Trim(), out b) &&
                r >= 0 && r <= 255 &&
                g >= 0 && g <= 255 &&
                b >= 0 && b <= 255)
            {
                return Color.FromArgb(r, g, b);
            }

            return corPadrao;
        }

        private static Color ObterCorTexto(Color fundo)
        {
            // GetBrightness is HSL lightness. For the default dark blue (21,100,148) it is about
            // (0.58+0.08)/2 = 0.33, so the text is white.
            return fundo.GetBrightness() < 0.5f ? Color.White : Color.Black;
        }

        private void AjustarLayoutResponsivo()
        {
            if (ClientSize.Width <= 0 || ClientSize.Height <= 0) return;

            // Scales from the 1280x720 design size using the smaller ratio, clamped to 0.72 to
            // 1.35. At 1920x1080 both ratios are 1.5, so the factor is 1.35 and the title is 33.75
            // pt; at 800x480 the factor is 0.72.
            float fatorLargura = ClientSize.Width / 1280f;
            float fatorAltura = ClientSize.Height / 720f;
            float fator = Math.Max(0.72f, Math.Min(1.35f, Math.Min(fatorLargura, fatorAltura)));

            lblTitulo.Font = new Font("Segoe UI Semibold", 25f * fator, FontStyle.Bold);
            lblPesquisa.Font = new Font("Segoe UI Semibold", 12f * fator, FontStyle.Bold);
            txtPesquisa.Font = new Font("Segoe UI", 18f * fator, FontStyle.Bold);
            lblTotal.Font = new Font("Segoe UI Semibold", 14f * fator, FontStyle.Bold);
            lblRodape.Font = new Font("Segoe UI Semibold", 16f * fator, FontStyle.Bold);
            dgvProdutos.Font = new Font("Segoe UI", 13f * fator, FontStyle.Bold);
            dgvProdutos.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 13f * fator, FontStyle.Bold);
            // The minimum heights take over at small factors: 48 * 0.72 gives 34, so rows use 38.
            dgvProdutos.RowTemplate.Height = Math.Max(38, (int)(48 * fator));
            dgvProdutos.ColumnHeadersHeight = Math.Max(42, (int)(50 * fator));

            if (panelLogoContainer.Width > 0 && panelLogoContainer.Height > 0)
            {
                // Keeps the logo square, 60 px smaller than the container's shorter side but at
                // least 150. A 409x396 container gives 336, then the logo is centred.
                int tamanho = Math.Max(150, Math.Min(panelLogoContainer.Width - 60, panelLogoContainer.Height - 60));
                panelLogoMilafen.Size = new Size(tamanho, tamanho);
                panelLogoMilafen.Location = new Point((panelLogoContainer.Width - tamanho) / 2, (panelLogoContainer.Height - tamanho) / 2);
            }
        }

        private void txtPesquisa_TextChanged(object sender, EventArgs e)
        {
            AplicarFiltro();
        }

        private void txtPesquisa_KeyDown(object sender, KeyEventArgs e)
        {
            // Down arrow moves focus into the grid at the first row, so the keyboard can go from
            // search to list.
            if (e.KeyCode == Keys.Down && dgvProdutos.Rows.Count > 0)
            {
                dgvProdutos.Focus();
                dgvProdutos.Rows[0].Selected = true;
                dgvProdutos.CurrentCell = dgvProdutos.Rows[0].Cells["Descricao"];
                e.SuppressKeyPress = true;
            }

            // Enter in the search box confirms the grid's current row without the user first
            // moving into the list.
            if (e.KeyCode == Keys.Return && dgvProdutos.Rows.Count > 0)
            {
                e.SuppressKeyPress = true;
                ConfirmarSelecao();
            }
        }

        private void dgvProdutos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0) ConfirmarSelecao();
        }

        private void dgvProdutos_KeyDown(object sender, KeyEventArgs e)
        {
            // The key press is suppressed so the grid's own Enter handling does not also run
            // before the selection is read.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                ConfirmarSelecao();
            }
        }

        /// <summary>
        /// KeyPreview is on, so this runs before the focused control's own handler, and Esc cancels
        /// from anywhere on the form.
        /// </summary>
        private void ProdutosSemCodigoBarras_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }

            if (e.KeyCode == Keys.Return && dgvProdutos.Focused)
            {
                e.SuppressKeyPress = true;
                ConfirmarSelecao();
            }
        }

        private void ProdutosSemCodigoBarras_Resize(object sender, EventArgs e)
        {
            AjustarLayoutResponsivo();
        }
    }
}
