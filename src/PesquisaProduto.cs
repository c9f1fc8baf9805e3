/*
 * A product lookup dialog for one company. On load it reads a dynamic parameter that can hide the
 * cost column and a row limit. It then lists active products whose description, or manufacturer
 * code, matches the search text in the shared `parametros` fields, and colours each row by status
 * and last goods-entry date. Clicking a row or releasing a key in the grid runs a second query
 * that fills the full-description box for the current row. Enter or double-click copies the
 * current row's values back into `parametros` and closes the form, while Escape just closes it.
 */
using Principal.Classes;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// The modal search form, whose result is handed back only through the `parametros` fields
    /// written when a row is chosen.
    /// </summary>
    public class PesquisaProduto : Form
    {
        /// <summary>
        /// Connection helper shared by both queries; each query disconnects before it connects and
        /// again in a finally block.
        /// </summary>
        private readonly Conexao conn = new Conexao();
        private readonly SqlCommand comando = new SqlCommand();
        private readonly int empresa;
        /// <summary>
        /// When true, the search is an exact match on the manufacturer code instead of a substring
        /// match on the descriptions.
        /// </summary>
        private readonly bool fabricante;
        private readonly BuscaParametroDinamico pd = new BuscaParametroDinamico();
        public int codigo = 0;
        private DataGridView dgvTipo;
        private StatusStrip statusStrip1;
        private IContainer components = null;
        /// <summary>
        /// Row limit passed to TOP in the product query; it stays 0 until Load reads the parameter,
        /// so buscaProduto must run after that.
        /// </summary>
        private int qtdregistro = 0;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private Panel panel1;
        private DataGridViewTextBoxColumn Cod;
        private DataGridViewTextBoxColumn Descricao;
        private DataGridViewTextBoxColumn Unid;
        private DataGridViewTextBoxColumn Custo;
        private DataGridViewTextBoxColumn Preco;
        private DataGridViewTextBoxColumn Secao;
        private DataGridViewTextBoxColumn Estoque;
        private DataGridViewTextBoxColumn NCM;
        private Label label6;
        private TextBox txbDescricaoCompleta;
        private Label label1;
        private DataGridViewTextBoxColumn CodFabricante;
        private DataGridViewTextBoxColumn CSTPisCofins;
        private DataGridViewTextBoxColumn Status;
        private DataGridViewTextBoxColumn DataUltimaEntrada;
        private Panel pnlLegenda;
        private Label lblTituloLegenda;
        private Panel corEntradaRecente;
        private Label lblEntradaRecente;
        private Panel corEntradaAntiga;
        private Label lblEntradaAntiga;
        private Panel corSemEntrada;
        private Label lblSemEntrada;

        /// <summary>
        /// The company code filters prices and stock in the product query and selects the
        /// cost-hiding parameter.
        /// </summary>
        public PesquisaProduto(int empresa, bool codigo_fabricante = false)
        {
            InitializeComponent();
            this.empresa = empresa;
            this.fabricante = codigo_fabricante;
        }

        private void PesquisaProduto_Load(object sender, EventArgs e)
        {
            // The last argument is the default "N"; only an exact "S" hides the Custo column.
            string OcultaCusto = pd.buscaParametroDinamico(
                "OCULTA_CUSTO_TELA_PESQUISA_PRODUTO",
                empresa,
                "PRODUTO",
                "NA APLICAÇÃO DE PESQUISA DO PRODUTO NA VENDA, OCULTAR O CUSTO. S=SIM N=NÃO PADRÃO=S",
                "N");

            if (OcultaCusto == "S") dgvTipo.Columns["Custo"].Visible = false;

            BuscaParametros bp = new BuscaParametros();
            this.qtdregistro = bp.buscaParamentrosInteiro("QuantidadeRegistrosProdutosBusca");

            comando.Connection = conn.conectar();

            buscaProduto();

            // CellClick has not fired yet, so the first row is selected here and its full
            // description loaded by hand.
            if (dgvTipo.Rows.Count > 0)
            {
                dgvTipo.Rows[0].Selected = true;
                buscaOutrasInformacoes(Convert.ToInt32(dgvTipo.Rows[0].Cells["Cod"].Value));
            }
        }

        private void PesquisaProduto_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The form has KeyPreview on, so marking character 13 handled here stops the Enter
            // character from reaching any control on the form.
            if (e.KeyChar == 13) e.Handled = true;
        }

        private void PesquisaProduto_KeyDown(object sender, KeyEventArgs e)
        {
            // Because of KeyPreview, Escape closes the form whichever control has focus, without
            // writing any selection.
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void dgvTipo_DoubleClick(object sender, EventArgs e)
        {
            SelecionarProduto();
        }

        private void dgvTipo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                SelecionarProduto();
            }
        }

        private void SelecionarProduto()
        {
            // An empty grid has no current row, so nothing is written and the form stays open.
            if (dgvTipo.CurrentRow == null) return;

            DataGridViewRow linha = dgvTipo.CurrentRow;

            // Values are read back from the cell text, so price and cost reach the caller already
            // formatted with N2.
            parametros.codigo = Convert.ToInt32(linha.Cells["Cod"].Value);
            parametros.pesquisa = Convert.ToString(linha.Cells["Descricao"].Value);
            parametros.precovendanota = Convert.ToString(linha.Cells["Preco"].Value);
            parametros.ncm = Convert.ToString(linha.Cells["NCM"].Value);
            // The cost is copied even when its column is hidden, because a hidden column still
            // holds its values.
            parametros.precocusto = Convert.ToString(linha.Cells["Custo"].Value);
            parametros.cstpiscofins = Convert.ToString(linha.Cells["CSTPisCofins"].Value);

            Close();
        }

        private void buscaProduto()
        {
            dgvTipo.DataSource = null;
            dgvTipo.Rows.Clear();

            string busca;
            string valorPesquisa;

            if (fabricante)
            {
                busca = "prd.CodFabricante = @Pesquisa";
                // Exact match: a null search becomes an empty string rather than a null parameter.
                valorPesquisa = parametros.pesquisa ?? string.Empty;
                parametros.pesquisaFabricante = true;
            }
            else
            {
                // ISNULL keeps a null full description from turning the whole concatenation into
                // null; for example, search "ARROZ" becomes "%ARROZ%" and matches either
                // description.
                busca = "(prd.Descricao + ' ' + ISNULL(prd.DescricaoCompleta, '')) LIKE @Pesquisa";
                valorPesquisa = "%" + (parametros.pesquisa ?? string.Empty) + "%";
                parametros.pesquisaFabricante = false;
            }

            // Records the search text and mode before the query runs, whatever the outcome.
            parametros.ultimaPesquisa = parametros.pesquisa;

            // The inner joins drop products with no price or stock row for the company. The sale
            // price is the promotional one only while today lies within the promotion dates. The
            // OUTER APPLY takes the latest entry date over all entries of the product and yields
            // null when it has none.
            string query = @"
SELECT TOP (@Quantidade)
       prd.Codigo,
       prd.EAN,
       prd.Unidade,
       prd.Descricao,
       prd.NomeSecao,
       CASE
           WHEN pre.DataInicioPromocao <= CAST(GETDATE() AS date)
            AND pre.DataFimPromocao >= CAST(GETDATE() AS date)
               THEN ISNULL(pre.PrecoPromocao, 0)
           ELSE ISNULL(pre.PrecoVenda, 0)
       END AS PrecoVenda,
       prd.NCM,
       ISNULL(pre.PrecoCusto, 0) AS PrecoCusto,
       ISNULL(est.EstoqueAtual, 0) AS EstoqueAtual,
       prd.CodFabricante,
       prd.CSTPisCofins,
       CASE WHEN prd.Ativo = 'S' THEN 'ATIVO' ELSE 'INATIVO' END AS Status,
       ultimaEntrada.DataUltimaEntrada
FROM Produto prd
INNER JOIN ProdutoPreco pre ON pre.CodProduto = prd.Codigo
INNER JOIN ProdutoEstoque est ON est.CodProduto = prd.Codigo
OUTER APPLY
(
    SELECT MAX(ec.DataEntrada) AS DataUltimaEntrada
    FROM EntradaD ed
    INNER JOIN EntradaC ec ON ec.Codigo = ed.CodigoEntradaC
    WHERE ed.CodProduto = prd.Codigo
) ultimaEntrada
WHERE " + busca + @"
  AND prd.Ativo = 'S'
  AND pre.CodEmp = @Empresa
  AND est.CodEmp = @Empresa
ORDER BY prd.Descricao;";

            // Disconnecting both here and in the finally leaves the helper disconnected even when
            // the query throws.
            conn.desconectar();
            try
            {
                using (var cmd = new SqlCommand(query, conn.conectar()))
                {
                    cmd.Parameters.Add("@Quantidade", SqlDbType.Int).Value = qtdregistro;
                    cmd.Parameters.Add("@Empresa", SqlDbType.Int).Value = empresa;
                    // The search value is sent as a parameter; only the fixed filter text is
                    // concatenated into the SQL.
                    cmd.Parameters.Add("@Pesquisa", SqlDbType.VarChar, 500).Value = valorPesquisa;

                    using (SqlDataReader rs = cmd.ExecuteReader())
                    {
                        while (rs.Read())
                        {
                            decimal estoqueAtual = ConverterDecimal(rs["EstoqueAtual"]);
                            decimal precoVenda = ConverterDecimal(rs["PrecoVenda"]);
                            decimal precoCusto = ConverterDecimal(rs["PrecoCusto"]);
                            // A database null becomes a null cell, which AplicarCorLinha later
                            // treats as "no entry".
                            object dataUltimaEntrada = rs["DataUltimaEntrada"] == DBNull.Value
                                ? null
                                : (object)Convert.ToDateTime(rs["DataUltimaEntrada"]);

                            // Values are positional and must follow the column order set in
                            // InitializeComponent (Cod, Descricao, Unid, Custo, Preco, Secao,
                            // Estoque, NCM, CodFabricante, CSTPisCofins, Status,
                            // DataUltimaEntrada).
                            int indice = dgvTipo.Rows.Add(
                                rs["Codigo"].ToString(),
                                rs["Descricao"].ToString(),
                                rs["Unidade"].ToString(),
                                precoCusto.ToString("N2"),
                                precoVenda.ToString("N2"),
                                rs["NomeSecao"].ToString(),
                                estoqueAtual.ToString("N2"),
                                rs["NCM"].ToString(),
                                rs["CodFabricante"].ToString(),
                                rs["CSTPisCofins"].ToString(),
                                rs["Status"].ToString(),
                                dataUltimaEntrada);

                            AplicarCorLinha(dgvTipo.Rows[indice]);
                        }
                    }
                }
            }
            finally
            {
                conn.desconectar();
            }
        }

        /// <summary>
        /// Null or DBNull becomes 0, so a missing price or stock shows as "0.00" in the formatting
        /// of the current culture.
        /// </summary>
        private static decimal ConverterDecimal(object valor)
        {
            return valor == null || valor == DBNull.Value
                ? 0m
                : Convert.ToDecimal(valor);
        }

        /// <summary>
        /// The first rule that matches wins: INATIVO is light yellow, a missing date is grey, a
        /// last entry dated before today minus 90 days is coral, and anything else is green. An
        /// entry exactly 90 days old is not earlier than the cutoff, so it stays green.
        /// </summary>
        private void AplicarCorLinha(DataGridViewRow linha)
        {
            string status = Convert.ToString(linha.Cells["Status"].Value);
            object dataUltimaEntrada = linha.Cells["DataUltimaEntrada"].Value;

            // The text and selection colours are reset on every call so that repeated formatting
            // passes leave a consistent style.
            linha.DefaultCellStyle.ForeColor = Color.Black;
            linha.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            linha.DefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;

            if (status == "INATIVO")
            {
                linha.DefaultCellStyle.BackColor = Color.LightYellow;
                return;
            }

            // The empty-text check also covers a cell that holds an empty string instead of null.
            if (dataUltimaEntrada == null || dataUltimaEntrada == DBNull.Value || string.IsNullOrWhiteSpace(dataUltimaEntrada.ToString()))
            {
                linha.DefaultCellStyle.BackColor = Color.Gainsboro;
                return;
            }

            DateTime ultimaEntrada = Convert.ToDateTime(dataUltimaEntrada).Date;
            linha.DefaultCellStyle.BackColor = ultimaEntrada < DateTime.Today.AddDays(-90)
                ? Color.LightCoral
                : Color.LightGreen;
        }

        private void dgvTipo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the column header gives row index -1.
            if (e.RowIndex < 0) return;

            int codigoProduto = Convert.ToInt32(dgvTipo.Rows[e.RowIndex].Cells["Cod"].Value);
            buscaOutrasInformacoes(codigoProduto);
        }

        private void buscaOutrasInformacoes(int codigoProduto)
        {
            txbDescricaoCompleta.Clear();
            conn.desconectar();

            try
            {
                using (var cmd = new SqlCommand("SELECT DescricaoCompleta FROM Produto WHERE Codigo = @Codigo", conn.conectar()))
                {
                    cmd.Parameters.Add("@Codigo", SqlDbType.Int).Value = codigoProduto;
                    object valor = cmd.ExecuteScalar();
                    // An unknown code returns null and an empty column returns DBNull; both leave
                    // the box empty.
                    txbDescricaoCompleta.Text = valor == null || valor == DBNull.Value ? string.Empty : valor.ToString();
                }
            }
            finally
            {
                conn.desconectar();
            }
        }

        /// <summary>
        /// This runs one query on every key release, so arrow-key navigation keeps the description
        /// in step with the current row.
        /// </summary>
        private void dgvTipo_KeyUp(object sender, KeyEventArgs e)
        {
            if (dgvTipo.CurrentRow == null) return;

            int codigoProduto = Convert.ToInt32(dgvTipo.CurrentRow.Cells["Cod"].Value);
            buscaOutrasInformacoes(codigoProduto);
        }

        /// <summary>
        /// This fires for every cell as it is painted, so the row style is recomputed many times
        /// per row and stays correct after the grid redraws.
        /// </summary>
        private void dgvTipo_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0) return;

            AplicarCorLinha(dgvTipo.Rows[e.RowIndex]);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column Name values set here are the keys used by every Cells["..."] lookup in the
        /// form. Status and DataUltimaEntrada are hidden but still carry the values used for
        /// colouring.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PesquisaProduto));
            this.dgvTipo = new System.Windows.Forms.DataGridView();
            this.Cod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Descricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Unid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Custo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Preco = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Secao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Estoque = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NCM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodFabricante = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CSTPisCofins = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataUltimaEntrada = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.txbDescricaoCompleta = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlLegenda = new System.Windows.Forms.Panel();
            this.lblTituloLegenda = new System.Windows.Forms.Label();
            this.corEntradaRecente = new System.Windows.Forms.Panel();
            this.lblEntradaRecente = new System.Windows.Forms.Label();
            this.corEntradaAntiga = new System.Windows.Forms.Panel();
            this.lblEntradaAntiga = new System.Windows.Forms.Label();
            this.corSemEntrada = new System.Windows.Forms.Panel();
            this.lblSemEntrada = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTipo)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlLegenda.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvTipo
            // 
            this.dgvTipo.AllowUserToAddRows = false;
            this.dgvTipo.AllowUserToDeleteRows = false;
            this.dgvTipo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvTipo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvTipo.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvTipo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvTipo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTipo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cod,
            this.Descricao,
            this.Unid,
            this.Custo,
            this.Preco,
            this.Secao,
            this.Estoque,
            this.NCM,
            this.CodFabricante,
            this.CSTPisCofins,
            this.Status,
            this.DataUltimaEntrada});
            this.dgvTipo.Location = new System.Drawing.Point(10, 42);
            this.dgvTipo.MultiSelect = false;
            this.dgvTipo.Name = "dgvTipo";
            this.dgvTipo.ReadOnly = true;
            this.dgvTipo.RowHeadersVisible = false;
            this.dgvTipo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTipo.Size = new System.Drawing.Size(1245, 458);
            this.dgvTipo.TabIndex = 0;
            this.dgvTipo.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTipo_CellClick);
            this.dgvTipo.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvTipo_CellFormatting);
            this.dgvTipo.DoubleClick += new System.EventHandler(this.dgvTipo_DoubleClick);
            this.dgvTipo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvTipo_KeyDown);
            this.dgvTipo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgvTipo_KeyUp);
            // 
            // Cod
            // 
            this.Cod.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Cod.HeaderText = "Código";
            this.Cod.Name = "Cod";
            this.Cod.ReadOnly = true;
            this.Cod.Width = 50;
            // 
            // Descricao
            // 
            this.Descricao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Descricao.HeaderText = "Descrição";
            this.Descricao.Name = "Descricao";
            this.Descricao.ReadOnly = true;
            this.Descricao.Width = 300;
            // 
            // Unid
            // 
            this.Unid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Unid.HeaderText = "Unid.";
            this.Unid.Name = "Unid";
            this.Unid.ReadOnly = true;
            this.Unid.Width = 30;
            // 
            // Custo
            // 
            this.Custo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Custo.HeaderText = "Custo";
            this.Custo.Name = "Custo";
            this.Custo.ReadOnly = true;
            // 
            // Preco
            // 
            this.Preco.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Preco.HeaderText = "Preço Venda";
            this.Preco.Name = "Preco";
            this.Preco.ReadOnly = true;
            // 
            // Secao
            // 
            this.Secao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Secao.HeaderText = "Seção";
            this.Secao.Name = "Secao";
            this.Secao.ReadOnly = true;
            this.Secao.Width = 150;
            // 
            // Estoque
            // 
            this.Estoque.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Estoque.HeaderText = "Estoque";
            this.Estoque.Name = "Estoque";
            this.Estoque.ReadOnly = true;
            // 
            // NCM
            // 
            this.NCM.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.NCM.HeaderText = "NCM";
            this.NCM.Name = "NCM";
            this.NCM.ReadOnly = true;
            // 
            // CodFabricante
            // 
            this.CodFabricante.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.CodFabricante.HeaderText = "Cod Fabricante";
            this.CodFabricante.Name = "CodFabricante";
            this.CodFabricante.ReadOnly = true;
            this.CodFabricante.Width = 150;
            // 
            // CSTPisCofins
            // 
            this.CSTPisCofins.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.CSTPisCofins.HeaderText = "CST Pis Cofins";
            this.CSTPisCofins.Name = "CSTPisCofins";
            this.CSTPisCofins.ReadOnly = true;
            // 
            // Status
            // 
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.Status.Visible = false;
            // 
            // DataUltimaEntrada
            // 
            this.DataUltimaEntrada.HeaderText = "Última entrada";
            this.DataUltimaEntrada.Name = "DataUltimaEntrada";
            this.DataUltimaEntrada.ReadOnly = true;
            this.DataUltimaEntrada.Visible = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.Transparent;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            this.statusStrip1.Location = new System.Drawing.Point(0, 649);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1269, 22);
            this.statusStrip1.TabIndex = 4;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.ForeColor = System.Drawing.Color.White;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(107, 17);
            this.toolStripStatusLabel1.Text = "Enter para escolher";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.ForeColor = System.Drawing.Color.White;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(196, 17);
            this.toolStripStatusLabel2.Text = "Duplo clique na grade para escolher";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Navy;
            this.panel1.Controls.Add(this.label6);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1269, 34);
            this.panel1.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.SystemColors.Control;
            this.label6.Location = new System.Drawing.Point(3, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 20);
            this.label6.TabIndex = 0;
            this.label6.Text = "Produto";
            // 
            // txbDescricaoCompleta
            // 
            this.txbDescricaoCompleta.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txbDescricaoCompleta.BackColor = System.Drawing.Color.White;
            this.txbDescricaoCompleta.Location = new System.Drawing.Point(10, 521);
            this.txbDescricaoCompleta.Multiline = true;
            this.txbDescricaoCompleta.Name = "txbDescricaoCompleta";
            this.txbDescricaoCompleta.ReadOnly = true;
            this.txbDescricaoCompleta.Size = new System.Drawing.Size(1245, 78);
            this.txbDescricaoCompleta.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(7, 503);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Descrição Completa";
            // 
            // pnlLegenda
            // 
            this.pnlLegenda.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLegenda.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlLegenda.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLegenda.Controls.Add(this.lblTituloLegenda);
            this.pnlLegenda.Controls.Add(this.corEntradaRecente);
            this.pnlLegenda.Controls.Add(this.lblEntradaRecente);
            this.pnlLegenda.Controls.Add(this.corEntradaAntiga);
            this.pnlLegenda.Controls.Add(this.lblEntradaAntiga);
            this.pnlLegenda.Controls.Add(this.corSemEntrada);
            this.pnlLegenda.Controls.Add(this.lblSemEntrada);
            this.pnlLegenda.Location = new System.Drawing.Point(10, 603);
            this.pnlLegenda.Name = "pnlLegenda";
            this.pnlLegenda.Size = new System.Drawing.Size(1245, 34);
            this.pnlLegenda.TabIndex = 2;
            // 
            // lblTituloLegenda
            // 
            this.lblTituloLegenda.AutoSize = true;
            this.lblTituloLegenda.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblTituloLegenda.Location = new System.Drawing.Point(9, 12);
            this.lblTituloLegenda.Name = "lblTituloLegenda";
            this.lblTituloLegenda.Size = new System.Drawing.Size(60, 13);
            this.lblTituloLegenda.TabIndex = 0;
            this.lblTituloLegenda.Text = "Legenda:";
            // 
            // corEntradaRecente
            // 
            this.corEntradaRecente.BackColor = System.Drawing.Color.LightGreen;
            this.corEntradaRecente.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.corEntradaRecente.Location = new System.Drawing.Point(79, 9);
            this.corEntradaRecente.Name = "corEntradaRecente";
            this.corEntradaRecente.Size = new System.Drawing.Size(24, 18);
            this.corEntradaRecente.TabIndex = 1;
            // 
            // lblEntradaRecente
            // 
            this.lblEntradaRecente.AutoSize = true;
            this.lblEntradaRecente.Location = new System.Drawing.Point(109, 11);
            this.lblEntradaRecente.Name = "lblEntradaRecente";
            this.lblEntradaRecente.Size = new System.Drawing.Size(215, 13);
            this.lblEntradaRecente.TabIndex = 2;
            this.lblEntradaRecente.Text = "Entrada de mercadoria há menos de 90 dias";
            // 
            // corEntradaAntiga
            // 
            this.corEntradaAntiga.BackColor = System.Drawing.Color.LightCoral;
            this.corEntradaAntiga.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.corEntradaAntiga.Location = new System.Drawing.Point(389, 9);
            this.corEntradaAntiga.Name = "corEntradaAntiga";
            this.corEntradaAntiga.Size = new System.Drawing.Size(24, 18);
            this.corEntradaAntiga.TabIndex = 3;
            // 
            // lblEntradaAntiga
            // 
            this.lblEntradaAntiga.AutoSize = true;
            this.lblEntradaAntiga.Location = new System.Drawing.Point(419, 11);
            this.lblEntradaAntiga.Name = "lblEntradaAntiga";
            this.lblEntradaAntiga.Size = new System.Drawing.Size(205, 13);
            this.lblEntradaAntiga.TabIndex = 4;
            this.lblEntradaAntiga.Text = "Entrada de mercadoria há mais de 90 dias";
            // 
            // corSemEntrada
            // 
            this.corSemEntrada.BackColor = System.Drawing.Color.Gainsboro;
            this.corSemEntrada.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.corSemEntrada.Location = new System.Drawing.Point(653, 9);
            this.corSemEntrada.Name = "corSemEntrada";
            this.corSemEntrada.Size = new System.Drawing.Size(24, 18);
            this.corSemEntrada.TabIndex = 7;
            // 
            // lblSemEntrada
            // 
            this.lblSemEntrada.AutoSize = true;
            this.lblSemEntrada.Location = new System.Drawing.Point(683, 11);
            this.lblSemEntrada.Name = "lblSemEntrada";
            this.lblSemEntrada.Size = new System.Drawing.Size(186, 13);
            this.lblSemEntrada.TabIndex = 8;
            this.lblSemEntrada.Text = "Sem entrada de mercadoria registrada";
            // 
            // PesquisaProduto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Teal;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1269, 671);
            this.Controls.Add(this.pnlLegenda);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txbDescricaoCompleta);
            this.Controls.Add(this.dgvTipo);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PesquisaProduto";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pesquisa Produto";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.PesquisaProduto_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PesquisaProduto_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PesquisaProduto_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTipo)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlLegenda.ResumeLayout(false);
            this.pnlLegenda.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
