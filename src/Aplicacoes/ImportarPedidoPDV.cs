/*
 * Shows sale orders from VendaIntegracaoC in four status columns and lets this terminal open each
 * one in the OpcaoPedidoPDV dialog. buscaPedidos clears every grid, runs one query, and sends each
 * row to a grid through gridsPorSituacao. It then refreshes the counters and clears the selection.
 * Pending orders are listed for every terminal, while A, S and F orders appear only on the
 * terminal recorded for them. When the dialog reports ImportarNoPDV, the form fills its public
 * properties and closes. In every other case it reloads the lists.
 */
using MetroFramework;
using MetroFramework.Forms;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Principal.Classes;
using ACBrLib.PosPrinter;
using ACBrLib.NFe;

namespace Principal.Aplicacoes
{
    public partial class ImportarPedidoPDV : Form
    {
        /// <summary>
        /// Maps a status letter (P, A, S, F) to its grid. buscaPedidos, limpaGrids and limpaSelecao
        /// all go through this map, so a grid left out of it is never filled or cleared.
        /// </summary>
        private readonly Dictionary<string, DataGridView> gridsPorSituacao;
        /// <summary>
        /// Read by the caller after the form closes. These properties stay empty unless a
        /// double-clicked order was chosen for import, and then both codes hold the same order ID.
        /// </summary>
        public string codigoVendaAFV { get; set; }
        public string codigoVendaPDV { get; set; }
        public string plataformaVendaPDV { get; set; }
        public bool importarPedidoFinalizado { get; set; }

        /// <summary>
        /// A blank or whitespace terminal falls back to the machine name, and any other value is
        /// trimmed, so "  CX01 " becomes "CX01". That value is the one matched against
        /// TerminalDelivery. Grids are configured here because their columns must exist before
        /// buscaPedidos adds rows on Load.
        /// </summary>
        public ImportarPedidoPDV(string terminal, ACBrPosPrinter posPrinter, ACBrNFe ACBrNFe)
        {
            InitializeComponent();
            this.KeyPreview = true; // para capturar teclas no formulário

            this.terminal = string.IsNullOrWhiteSpace(terminal) ? Environment.MachineName : terminal.Trim();
            codigoVendaAFV = "";
            codigoVendaPDV = "";
            plataformaVendaPDV = "";
            importarPedidoFinalizado = false;

            this.posPrinter = posPrinter;
            this.ACBrNFe = ACBrNFe;

            configurarGridPedidos(dgvPendentes, true);
            configurarGridPedidos(dgvAprovados, false);
            configurarGridPedidos(dgvSeparacao, false);
            configurarGridPedidos(dgvPendenteFinalizacao, false);

            gridsPorSituacao = new Dictionary<string, DataGridView>
            {
                { "P", dgvPendentes },
                { "A", dgvAprovados },
                { "S", dgvSeparacao },
                { "F", dgvPendenteFinalizacao }
            };
        }

        /// <summary>
        /// Catches F3 before the focused control does and acts as if Novo Pedido was clicked.
        /// Returning true marks the key as handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F3)
            {
                btnNovoPedido.PerformClick();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private readonly ConexaoNova conn = new ConexaoNova();
        private readonly string terminal;


        /// <summary>
        /// The first load of orders happens here rather than in the constructor, once the form is
        /// being shown.
        /// </summary>
        private void ImportarPedidoPDV_Load(object sender, EventArgs e)
        {
            lblTerminal.Text = "Terminal " + terminal;
            buscaPedidos();
        }

        private void btnAtualizar_Click(object sender, EventArgs e)
        {
            buscaPedidos();
        }

        /// <summary>
        /// A negative RowIndex means the header row, so it is ignored. Platform and order ID come
        /// from the hidden columns added in configurarGridPedidos.
        /// </summary>
        private void dgvPedidos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            DataGridView grid = sender as DataGridView;
            if (grid == null || grid.Rows.Count == 0)
                return;

            var plataformaVenda = Convert.ToString(grid.Rows[e.RowIndex].Cells["Plataforma"].Value);
            var codigoVenda = Convert.ToString(grid.Rows[e.RowIndex].Cells["CodigoPedido"].Value);

            using (var opcaoPedidoPDV = new OpcaoPedidoPDV(plataformaVenda, codigoVenda, terminal, posPrinter, ACBrNFe))
            {
                opcaoPedidoPDV.ShowDialog(this);
                // On import the form closes at once without reloading. The caller is expected to
                // use codigoVendaPDV and plataformaVendaPDV.
                if (opcaoPedidoPDV.ImportarNoPDV)
                {
                    codigoVendaAFV = codigoVenda;
                    codigoVendaPDV = codigoVenda;
                    plataformaVendaPDV = plataformaVenda;
                    importarPedidoFinalizado = true;
                    Close();
                    return;
                }
            }

            // Reached when the dialog closes without import, so the columns show the current data
            // again.
            buscaPedidos();
        }

        /// <summary>
        /// destacarPendentes is true only for the pending grid, which gets warm colors and a bold
        /// 9.5 point font. Every grid gets the same five columns.
        /// </summary>
        private void configurarGridPedidos(DataGridView grid, bool destacarPendentes)
        {
            grid.AutoGenerateColumns = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.Columns.Clear();
            grid.BorderStyle = BorderStyle.None;
            grid.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            grid.GridColor = destacarPendentes ? Color.FromArgb(255, 229, 180) : Color.FromArgb(230, 235, 240);
            grid.BackgroundColor = Color.White;
            grid.EnableHeadersVisualStyles = false;
            grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            grid.ColumnHeadersDefaultCellStyle.BackColor = destacarPendentes ? Color.FromArgb(255, 244, 220) : Color.FromArgb(245, 247, 250);
            grid.ColumnHeadersDefaultCellStyle.ForeColor = Color.FromArgb(45, 55, 72);
            grid.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            grid.ColumnHeadersHeight = 34;
            grid.DefaultCellStyle.BackColor = destacarPendentes ? Color.FromArgb(255, 252, 246) : Color.White;
            grid.DefaultCellStyle.ForeColor = Color.FromArgb(31, 41, 55);
            grid.DefaultCellStyle.SelectionBackColor = destacarPendentes ? Color.FromArgb(255, 213, 128) : Color.FromArgb(207, 226, 255);
            grid.DefaultCellStyle.SelectionForeColor = Color.FromArgb(17, 24, 39);
            grid.DefaultCellStyle.Font = new Font("Segoe UI", destacarPendentes ? 9.5F : 9F, destacarPendentes ? FontStyle.Bold : FontStyle.Regular);
            grid.RowTemplate.Height = 42;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;

            // buscaPedidos fills rows by position in this column order, and the double-click
            // handler reads cells by these names. Reordering or renaming the columns breaks both.
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Plataforma", HeaderText = "Plataforma", Visible = false });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "CodigoPedido", HeaderText = "ID", Visible = false });
            // The fill weights 45:130:55 add up to 230, so Pedido, Cliente and Total take about
            // 20%, 57% and 24% of the width.
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Pedido", HeaderText = "Pedido", FillWeight = 45 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Cliente", HeaderText = "Cliente", FillWeight = 130 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Total", HeaderText = "Total", FillWeight = 55 });
        }

        private void buscaPedidos()
        {
            limpaGrids();

            // A null Situacao counts as 'P'. Orders in A or S need TerminalDelivery to equal this
            // terminal. Orders in F also need the date of DataEnvioPDVDelivery, or of Data when
            // that is null, to be today. Rows come back newest first.
            string query = @"select Plataforma, ID, NumeroVenda, Cliente, Total, isnull(Situacao, 'P') as Situacao
                             from VendaIntegracaoC
                             where
                             (
                                 isnull(Situacao, 'P') = 'P'
                                 or
                                 (
                                     isnull(Situacao, 'P') in ('A', 'S')
                                     and isnull(TerminalDelivery, '') = @Terminal
                                 )
                                 or
                                 (
                                     isnull(Situacao, 'P') = 'F'
                                     and isnull(TerminalDelivery, '') = @Terminal
                                     and cast(isnull(DataEnvioPDVDelivery, Data) as date) = cast(getdate() as date)
                                 )
                             )
                             order by Data desc";

            using (SqlConnection objConexao = conn.Abrir())
            using (SqlCommand objComando = new SqlCommand(query, objConexao))
            {
                objComando.Parameters.AddWithValue("@Terminal", terminal);

                using (SqlDataReader dr = objComando.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        string situacao = dr["Situacao"].ToString();
                        // The query only returns P, A, S or F, and this check skips any other
                        // letter instead of throwing.
                        if (!gridsPorSituacao.ContainsKey(situacao))
                            continue;

                        // Values follow the column order set in configurarGridPedidos. Total is
                        // shown with two decimals in the current culture.
                        gridsPorSituacao[situacao].Rows.Add(
                            dr["Plataforma"].ToString(),
                            dr["ID"].ToString(),
                            dr["NumeroVenda"].ToString(),
                            dr["Cliente"].ToString(),
                            valorDecimal(dr["Total"]).ToString("N2")
                        );
                    }
                }
            }

            // Counters are taken from the grid row counts after the load, so they match what is
            // shown.
            atualizaTitulos();
            limpaSelecao();
        }

        private void limpaGrids()
        {
            foreach (DataGridView grid in gridsPorSituacao.Values)
                grid.Rows.Clear();
        }

        private void limpaSelecao()
        {
            foreach (DataGridView grid in gridsPorSituacao.Values)
                grid.ClearSelection();
        }

        private void atualizaTitulos()
        {
            lblQtdPendentes.Text = dgvPendentes.Rows.Count.ToString();
            lblQtdAprovados.Text = dgvAprovados.Rows.Count.ToString();
            lblQtdSeparacao.Text = dgvSeparacao.Rows.Count.ToString();
            lblQtdPendenteFinalizacao.Text = dgvPendenteFinalizacao.Rows.Count.ToString();
        }

        /// <summary>
        /// A failed parse leaves retorno at 0. For example, a null Total becomes "" and then shows
        /// as 0.00. Convert.ToString and decimal.TryParse both use the current culture, so a
        /// decimal read from the database converts back to the same value.
        /// </summary>
        private decimal valorDecimal(object valor)
        {
            decimal retorno;
            decimal.TryParse(Convert.ToString(valor), out retorno);
            return retorno;
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens the dialog with no order selected. ImportarNoPDV is not checked here, and the
        /// lists are always reloaded afterwards.
        /// </summary>
        private void btnNovoPedido_Click(object sender, EventArgs e)
        {
            using (OpcaoPedidoPDV opcaoPedidoPDV = new OpcaoPedidoPDV(terminal, posPrinter, ACBrNFe))
            {
                opcaoPedidoPDV.ShowDialog(this);
            }

            buscaPedidos();
        }
    }
}
