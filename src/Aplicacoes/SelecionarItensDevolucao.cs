/*
 * A modal dialog in which the user loads incoming invoice entries through DevolucaoXmlRepositorio,
 * marks which of their items to return with a quantity and CFOP, and gets the marked items back as
 * a ContextoDevolucaoXml in Resultado. Items live in the BindingList itens, which feeds the grid
 * through the BindingSource fonte. Edits pass through Grade_CellValidating and then
 * Grade_CellValueChanged, which write them onto the bound ItemDevolucaoXml. After each change,
 * AtualizarResumo and AtualizarDetalhe redraw the two labels. cnpjFornecedor and codigoFornecedor
 * tie all loaded notes to one supplier, and the atualizando flag stops value-change handling from
 * re-entering itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Principal.Classes;
namespace Principal.Aplicacoes
{
    public partial class SelecionarItensDevolucao : Form
    {
        /// <summary>
        /// Single list behind the grid; every load, refresh and removal changes this instance,
        /// never a replacement, so fonte stays bound to it for the life of the form.
        /// </summary>
        private readonly BindingList<Principal.Classes.ItemDevolucaoXml> itens =
            new BindingList<ItemDevolucaoXml>();

        /// <summary>
        /// Null when the parameterless constructor is used, because only the four-argument
        /// constructor assigns it.
        /// </summary>
        private readonly DevolucaoXmlRepositorio repositorio;
        private readonly int empresa;
        private readonly string cnpjEmpresa;
        /// <summary>
        /// Code of the note being edited, or 0 when no previous context was given; it is passed to
        /// every CarregarEntrada call and copied into the result.
        /// </summary>
        private readonly int notaAtual;

        /// <summary>
        /// Supplier pinned by the first loaded note; null or empty means no note has fixed it yet,
        /// so the next search takes the CNPJ from whatever it loads.
        /// </summary>
        private string cnpjFornecedor;
        /// <summary>
        /// 0 means no supplier yet; any other value restricts new notes and the entry search to
        /// this supplier's record.
        /// </summary>
        private int codigoFornecedor;
        /// <summary>
        /// Set while code is writing to items or rebuilding the list, so Grade_CellValueChanged
        /// ignores the grid events those writes raise instead of processing them again.
        /// </summary>
        private bool atualizando;

        /// <summary>
        /// Filled only by Confirmar_Click just before it returns DialogResult.OK; after Cancel it
        /// keeps whatever it held before, which is null on a new form.
        /// </summary>
        public ContextoDevolucaoXml Resultado
        {
            get;
            private set;
        }

        /// <summary>
        /// InitializeComponent must run first: it creates grade, fonte and the labels that the
        /// column setup and the summary use.
        /// </summary>
        public SelecionarItensDevolucao()
        {
            InitializeComponent();
            GarantirColunasSelecaoDevolucao();
            fonte.DataSource = itens;
            AtualizarResumo();
        }

        /// <summary>
        /// Can be called more than once. When the grid already has columns it only makes sure the
        /// binding chain itens → fonte → grade is in place; otherwise it builds all twenty columns
        /// and then binds. The control lookups and null checks cover designer code that left grade
        /// or fonte unassigned.
        /// </summary>
        private void GarantirColunasSelecaoDevolucao()
        {
            if (grade == null)
                grade = Controls.Find("grade", true)
                    .OfType<DataGridView>()
                    .FirstOrDefault();

            // Without a grid there is nothing to build columns on, so the form stops here with a
            // message describing the expected setup.
            if (grade == null)
                throw new InvalidOperationException(
                    "A grade da selecao nao foi inicializada. Substitua " +
                    "SelecionarItensDevolucao.cs e SelecionarItensDevolucao.Designer.cs " +
                    "juntos e confira a chamada InitializeComponent() no construtor.");

            if (fonte == null)
            {
                if (components == null)
                    components = new Container();

                fonte = new BindingSource(components);
            }

            // Columns already present means an earlier call built them; adding them again would
            // duplicate every column.
            if (grade.Columns.Count > 0)
            {
                if (!ReferenceEquals(fonte.DataSource, itens))
                    fonte.DataSource = itens;

                if (!ReferenceEquals(grade.DataSource, fonte))
                    grade.DataSource = fonte;

                return;
            }

            // The previous flag value is restored in finally, so a call made while another update
            // is running leaves atualizando set for that update.
            bool atualizandoAnterior = atualizando;
            atualizando = true;

            try
            {
                // Unbinding before adding columns, with AutoGenerateColumns off, keeps the grid
                // from creating its own columns from the item properties when fonte is attached at
                // the end.
                grade.DataSource = null;
                grade.AutoGenerateColumns = false;

                // Only Selecionado, Quantidade and Cfop are created editable (last argument
                // false), and each gets the same light tint that Grade_CellFormatting reapplies.
                colSelecionado = new DataGridViewCheckBoxColumn();
                ConfigurarColunaSelecao(
                    colSelecionado,
                    "Selecionado",
                    "Devolver",
                    84,
                    false);

                colSelecionado.DefaultCellStyle.BackColor =
                    Color.FromArgb(229, 248, 245);

                // Explicit true/false values with ThreeState off make the cell Value a plain bool,
                // which Grade_CellValueChanged compares against true.
                colSelecionado.TrueValue = true;
                colSelecionado.FalseValue = false;
                colSelecionado.ThreeState = false;

                colNumeroNota =
                    new DataGridViewTextBoxColumn();
                ConfigurarColunaSelecao(
                    colNumeroNota,
                    "NumeroNota",
                    "Nota",
                    70,
                    true);

                colItemOriginal =
                    new DataGridViewTextBoxColumn();
                ConfigurarColunaSelecao(
                    colItemOriginal,
                    "ItemOriginal",
                    "Item",
                    60,
                    true);

                colCodigoProduto =
                    new DataGridViewTextBoxColumn();
                ConfigurarColunaSelecao(
                    colCodigoProduto,
                    "CodigoProduto",
                    "Cod.",
                    65,
                    true);

                colDescricao =
                    new DataGridViewTextBoxColumn();
                ConfigurarColunaSelecao(
                    colDescricao,
                    "Descricao",
                    "Produto",
                    220,
                    true);

                // Fill makes the description take up the width left over by the fixed-width
                // columns, and MinimumWidth keeps at least 200 pixels for it.
                colDescricao.AutoSizeMode =
                    DataGridViewAutoSizeColumnMode.Fill;

                colDescricao.MinimumWidth = 200;

                colUnidade =
                    new DataGridViewTextBoxColumn();
                ConfigurarColunaSelecao(
                    colUnidade,
                    "Unidade",
                    "Un.",
                    48,
                    true);

                colQuantidadeOriginal =
                    new DataGridViewTextBoxColumn();
                ConfigurarColunaSelecao(
                    colQuantidadeOriginal,
                    "QuantidadeOriginal",
                    "Qtd. original",
                    100,
                    true);

                // N4 shows four decimals, matching the four-decimal limit Grade_CellValidating
                // sets on the returned quantity.
                colQuantidadeOriginal.DefaultCellStyle.Format = "N4";

                colQuantidadeOriginal.DefaultCellStyle.Alignment =
                    DataGridViewContentAlignment.MiddleRight;

                // The six detail columns start visible only when the checkbox is already ticked;
                // MostrarDetalhes_CheckedChanged switches the same six afterwards.
                colQuantidadeOriginal.Visible =
                    mostrarDetalhes != null &&
                    mostrarDetalhes.Checked;

                colSaldo =
                    new DataGridViewTextBoxColumn();
                ConfigurarColunaSelecao(
                    colSaldo,
                    "Saldo",
                    "Disponivel",
                    90,
                    true);

                colSaldo.DefaultCellStyle.Format = "N4";

                colSaldo.DefaultCellStyle.Alignment =
                    DataGridViewContentAlignment.MiddleRight;

                colQuantidade =
                    new DataGridViewTextBoxColumn();
                ConfigurarColunaSelecao(
                    colQuantidade,
                    "Quantidade",
                    "Qtd. devolver",
                    110,
                    false);

                colQuantidade.DefaultCellStyle.Format = "N4";

                colQuantidade.DefaultCellStyle.Alignment =
                    DataGridViewContentAlignment.MiddleRight;

                colQuantidade.DefaultCellStyle.BackColor =
                    Color.FromArgb(229, 248, 245);

                colCfop =
                    new DataGridViewTextBoxColumn();
                ConfigurarColunaSelecao(
                    colCfop,
                    "Cfop",
                    "CFOP",
                    80,
                    false);

                colCfop.DefaultCellStyle.BackColor =
                    Color.FromArgb(229, 248, 245);

                colCodigoTributacaoICMS =
                    new DataGridViewTextBoxColumn();
                ConfigurarColunaSelecao(
                    colCodigoTributacaoICMS,
                    "CodigoTributacaoICMS",
                    "CST/CSOSN",
                    112,
                    true);

                colFatorEstoque =
                    new DataGridViewTextBoxColumn();
                ConfigurarColunaSelecao(
                    colFatorEstoque,
                    "FatorEstoque",
                    "Fator entrada",
                    100,
                    true);

                colFatorEstoque.DefaultCellStyle.Format = "N4";

                colFatorEstoque.DefaultCellStyle.Alignment =
                    DataGridViewContentAlignment.MiddleRight;

                colFatorEstoque.Visible =
                    mostrarDetalhes != null &&
                    mostrarDetalhes.Checked;

                colQuantidadeEstoque =
                    new DataGridViewTextBoxColumn();
                ConfigurarColunaSelecao(
                    colQuantidadeEstoque,
                    "QuantidadeEstoque",
                    "Qtd. estoque",
                    100,
                    true);

                colQuantidadeEstoque.DefaultCellStyle.Format = "N4";

                colQuantidadeEstoque.DefaultCellStyle.Alignment =
                    DataGridViewContentAlignment.MiddleRight;

                colQuantidadeEstoque.Visible =
                    mostrarDetalhes != null &&
                    mostrarDetalhes.Checked;

                colValorUnitario =
                    new DataGridViewTextBoxColumn();
                ConfigurarColunaSelecao(
                    colValorUnitario,
                    "ValorUnitario",
                    "Unitario",
                    100,
                    true);

                colValorUnitario.DefaultCellStyle.Format = "N4";

                colValorUnitario.DefaultCellStyle.Alignment =
                    DataGridViewContentAlignment.MiddleRight;

                colTotalProdutos =
                    new DataGridViewTextBoxColumn();
                ConfigurarColunaSelecao(
                    colTotalProdutos,
                    "TotalProdutos",
                    "Total",
                    110,
                    true);

                // Money totals and percentages use N2; quantities, the factor and the unit price
                // use N4.
                colTotalProdutos.DefaultCellStyle.Format = "N2";

                colTotalProdutos.DefaultCellStyle.Alignment =
                    DataGridViewContentAlignment.MiddleRight;

                colAliquotaIPIOrigem =
                    new DataGridViewTextBoxColumn();
                ConfigurarColunaSelecao(
                    colAliquotaIPIOrigem,
                    "AliquotaIPIOrigem",
                    "IPI origem %",
                    105,
                    true);

                colAliquotaIPIOrigem.DefaultCellStyle.Format = "N2";

                colAliquotaIPIOrigem.DefaultCellStyle.Alignment =
                    DataGridViewContentAlignment.MiddleRight;

                colAliquotaIPIOrigem.Visible =
                    mostrarDetalhes != null &&
                    mostrarDetalhes.Checked;

                colValorIPIOrigem =
                    new DataGridViewTextBoxColumn();
                ConfigurarColunaSelecao(
                    colValorIPIOrigem,
                    "ValorIPIOrigem",
                    "IPI original",
                    110,
                    true);

                colValorIPIOrigem.DefaultCellStyle.Format = "N2";

                colValorIPIOrigem.DefaultCellStyle.Alignment =
                    DataGridViewContentAlignment.MiddleRight;

                colValorIPIOrigem.Visible =
                    mostrarDetalhes != null &&
                    mostrarDetalhes.Checked;

                colPercentualMercadoriaDevolvida =
                    new DataGridViewTextBoxColumn();
                ConfigurarColunaSelecao(
                    colPercentualMercadoriaDevolvida,
                    "PercentualMercadoriaDevolvida",
                    "Merc. devolvida %",
                    130,
                    true);

                colPercentualMercadoriaDevolvida.DefaultCellStyle.Format = "N2";

                colPercentualMercadoriaDevolvida.DefaultCellStyle.Alignment =
                    DataGridViewContentAlignment.MiddleRight;

                colPercentualMercadoriaDevolvida.Visible =
                    mostrarDetalhes != null &&
                    mostrarDetalhes.Checked;

                colValorIPIDevolvido =
                    new DataGridViewTextBoxColumn();
                ConfigurarColunaSelecao(
                    colValorIPIDevolvido,
                    "ValorIPIDevolvido",
                    "IPI devolvido",
                    110,
                    true);

                colValorIPIDevolvido.DefaultCellStyle.Format = "N2";

                colValorIPIDevolvido.DefaultCellStyle.Alignment =
                    DataGridViewContentAlignment.MiddleRight;

                colBloqueio =
                    new DataGridViewTextBoxColumn();
                ConfigurarColunaSelecao(
                    colBloqueio,
                    "Bloqueio",
                    "Pendencia",
                    140,
                    true);

                // The list is attached to fonte before fonte is attached to the grid, so the grid
                // binds once to the finished columns.
                if (!ReferenceEquals(fonte.DataSource, itens))
                    fonte.DataSource = itens;

                grade.DataSource = fonte;
            }
            finally
            {
                atualizando = atualizandoAnterior;
            }
        }

        /// <summary>
        /// Name and DataPropertyName get the same string, so each column binds to the item property
        /// of that name and the event handlers can find a column by comparing Name with the
        /// property name.
        /// </summary>
        private void ConfigurarColunaSelecao(
            DataGridViewColumn coluna,
            string nome,
            string titulo,
            int largura,
            bool somenteLeitura)
        {
            coluna.Name = nome;
            coluna.DataPropertyName = nome;
            coluna.HeaderText = titulo;
            coluna.Width = largura;
            coluna.ReadOnly = somenteLeitura;
            // Sorting is off on every column, so row indexes keep following the order of itens,
            // which the handlers depend on when they read DataBoundItem and call ResetItem.
            coluna.SortMode =
                DataGridViewColumnSortMode.NotSortable;

            grade.Columns.Add(coluna);
        }

        private void SelecionarItensDevolucao_Load(object sender, EventArgs e)
        {
            // Maximizes again on load, on top of the designer setting, and refreshes the summary
            // once the window is shown.
            WindowState = FormWindowState.Maximized;
            AtualizarResumo();
        }

        /// <summary>
        /// Reopens an earlier selection: chaining to this() first builds the grid, then each entry
        /// referenced by the previous context is reloaded so saldo and pending flags are current.
        /// </summary>
        public SelecionarItensDevolucao(
            Principal.Classes.DevolucaoXmlRepositorio repositorio,
            int empresa,
            string cnpjEmpresa,
            Principal.Classes.ContextoDevolucaoXml anterior)
            : this()
        {
            this.repositorio = repositorio;
            this.empresa = empresa;
            // Only the output of DevolucaoXml.Digitos is kept, and this value is what every
            // CarregarEntrada call and the result receive.
            this.cnpjEmpresa = DevolucaoXml.Digitos(cnpjEmpresa);
            notaAtual =
                anterior == null
                    ? 0
                    : anterior.CodigoNota;

            // Without a previous context the dialog opens empty, with no supplier fixed and
            // notaAtual left at 0.
            if (anterior == null)
            {
                AtualizarResumo();
                return;
            }

            cnpjFornecedor = anterior.CnpjFornecedor;
            codigoFornecedor = anterior.CodigoFornecedor;

            // Distinct loads each entry once even when several of its items were selected; for
            // example three items from entry 10 and one from entry 12 cause two loads.
            foreach (var codigoEntrada in anterior.Itens.Select(
                i => i.CodigoEntrada).Distinct())
            {
                var nota = repositorio.CarregarEntrada(
                    empresa,
                    codigoEntrada,
                    this.cnpjEmpresa,
                    cnpjFornecedor,
                    notaAtual);

                foreach (var item in nota.Itens)
                {
                    // SingleOrDefault throws when two previous items share an Identidade, so
                    // identities must be unique within the context.
                    var anteriorItem = anterior.Itens.SingleOrDefault(
                        a => a.Identidade == item.Identidade);

                    // Earlier choices are restored only on items that are not blocked now; a
                    // blocked item comes back unselected with its loaded values.
                    if (anteriorItem != null &&
                        string.IsNullOrEmpty(item.Bloqueio))
                    {
                        item.Selecionado = true;
                        item.Quantidade = anteriorItem.Quantidade;
                        item.Cfop = anteriorItem.Cfop;
                        item.DescricaoCfop =
                            anteriorItem.DescricaoCfop;
                    }

                    // Every item of the reloaded note is added, selected or not, so the user sees
                    // the whole note again.
                    itens.Add(item);
                }
            }

            AtualizarResumo();
        }

        private void Adicionar_Click(object sender, EventArgs e)
        {
            try
            {
                // Called again in case the column setup failed earlier, so a late-built grid still
                // gets its columns before rows arrive.
                GarantirColunasSelecaoDevolucao();

                using (var busca = new BuscaEntrada())
                {
                    busca.ModoDevolucaoXml = true;
                    busca.CodigoFornecedorFiltroDevolucaoXml =
                        codigoFornecedor;

                    // When a supplier is already fixed, its name is looked up and passed to the
                    // search form as a filter, together with the code set above.
                    if (codigoFornecedor > 0)
                    {
                        var fornecedor = repositorio.BuscarFornecedor(
                            codigoFornecedor, cnpjFornecedor);

                        busca.NomeFornecedorFiltroDevolucaoXml =
                            Convert.ToString(fornecedor["Nome"]);
                    }

                    if (busca.ShowDialog(this) != DialogResult.OK)
                        return;

                    var novasNotas = new List<NotaOrigemDevolucao>();
                    // Local copy of the pinned CNPJ: when none is fixed yet, the first loaded note
                    // supplies it and every later load in the same batch uses it.
                    var cnpj = cnpjFornecedor;

                    // Notes are collected in novasNotas and only added to itens after the whole
                    // loop ends, so an exception on any note leaves the grid exactly as it was.
                    foreach (var codigoEntrada in
                             busca.CodigosEntradasDevolucaoXml)
                    {
                        var nota = repositorio.CarregarEntrada(
                            empresa,
                            codigoEntrada,
                            cnpjEmpresa,
                            cnpj,
                            notaAtual);

                        if (string.IsNullOrEmpty(cnpj))
                            cnpj = nota.CnpjFornecedor;

                        // Rejects a note whose Chave is already in the grid or earlier in this
                        // batch; choosing the same entry twice fails on the second copy.
                        DevolucaoXml.Exigir(
                            !itens.Any(i => i.Chave == nota.Chave) &&
                            !novasNotas.Any(n => n.Chave == nota.Chave),
                            "Esta nota ja foi adicionada.");

                        // Every note in the batch must share the first note's CodigoFornecedor,
                        // even when the CNPJ matches.
                        DevolucaoXml.Exigir(
                            novasNotas.Count == 0 ||
                            novasNotas[0].CodigoFornecedor ==
                                nota.CodigoFornecedor,
                            "Mesmo CNPJ vinculado a cadastros de " +
                            "fornecedor diferentes.");

                        // The batch must also match the supplier fixed by earlier additions; with
                        // codigoFornecedor 0 any supplier passes.
                        DevolucaoXml.Exigir(
                            codigoFornecedor == 0 ||
                            codigoFornecedor == nota.CodigoFornecedor,
                            "A nota usa outro cadastro de fornecedor.");

                        novasNotas.Add(nota);
                    }

                    GarantirColunasSelecaoDevolucao();

                    foreach (var nota in novasNotas)
                    {
                        foreach (var item in nota.Itens)
                            itens.Add(item);
                    }

                    // Supplier state changes only after every check passed; an empty batch leaves
                    // codigoFornecedor unchanged.
                    cnpjFornecedor = cnpj;

                    if (novasNotas.Count > 0)
                        codigoFornecedor =
                            novasNotas[0].CodigoFornecedor;

                    AtualizarResumo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    this,
                    ex.Message,
                    "Adicionar nota",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Reloads every entry in the grid to pick up current saldo, taxes and pending flags, then
        /// puts the user's choices back onto the fresh items.
        /// </summary>
        private void Revalidar_Click(object sender, EventArgs e)
        {
            try
            {
                // A cell that fails validation stops the refresh, so a half-typed quantity is
                // never copied into the snapshot.
                if (!grade.EndEdit())
                    return;

                fonte.EndEdit();

                // Snapshot of the current choices keyed by Identidade; ToDictionary throws on a
                // duplicate key, and that exception ends in the warning box below.
                var selecionados = itens.ToDictionary(
                    i => i.Identidade,
                    i => i.Copiar());

                var novosItens =
                    new List<ItemDevolucaoXml>();

                foreach (var codigoEntrada in
                         itens.Select(i => i.CodigoEntrada).Distinct())
                {
                    var nota = repositorio.CarregarEntrada(
                        empresa,
                        codigoEntrada,
                        cnpjEmpresa,
                        cnpjFornecedor,
                        notaAtual);

                    // Stops the refresh when a reloaded entry now belongs to a different supplier
                    // record than the one the grid is tied to.
                    DevolucaoXml.Exigir(
                        nota.CodigoFornecedor == codigoFornecedor,
                        "A entrada passou a usar outro fornecedor.");

                    foreach (var item in nota.Itens)
                    {
                        ItemDevolucaoXml anterior;

                        if (selecionados.TryGetValue(
                                item.Identidade,
                                out anterior) &&
                            string.IsNullOrEmpty(item.Bloqueio))
                        {
                            item.Selecionado = anterior.Selecionado;
                            // The old quantity is capped at the new saldo; for example 5 requested
                            // with saldo now 3 gives 3, and saldo 0 gives 0, which then clears the
                            // selection.
                            item.Quantidade = Math.Min(
                                anterior.Quantidade,
                                item.Saldo);

                            if (item.Quantidade <= 0)
                                item.Selecionado = false;

                            // The earlier CFOP is kept only when it still passes CfopValido;
                            // otherwise the freshly loaded value stays.
                            if (DevolucaoXmlTributacao.CfopValido(
                                    anterior.Cfop))
                            {
                                item.Cfop = anterior.Cfop;
                                item.DescricaoCfop =
                                    anterior.DescricaoCfop;
                            }
                        }

                        novosItens.Add(item);
                    }
                }

                // List change events are switched off and atualizando is set while the list is
                // swapped, so the grid gets no per-item notifications and no value-change handling
                // during the swap.
                atualizando = true;

                try
                {
                    itens.RaiseListChangedEvents = false;
                    itens.Clear();

                    foreach (var item in novosItens)
                    {
                        itens.Add(item);
                    }
                }
                finally
                {
                    itens.RaiseListChangedEvents = true;
                    // One full rebind after the swap refreshes the grid; false tells the binding
                    // the item properties did not change.
                    fonte.ResetBindings(false);
                    atualizando = false;
                }

                AtualizarResumo();
                AtualizarDetalhe();
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    this,
                    ex.Message,
                    "Atualizar tributacao",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Shows or hides the six detail columns with the checkbox; the null checks cover a toggle
        /// made before the columns exist.
        /// </summary>
        private void MostrarDetalhes_CheckedChanged(
            object sender,
            EventArgs e)
        {
            if (colQuantidadeOriginal != null)
                colQuantidadeOriginal.Visible =
                    mostrarDetalhes.Checked;

            if (colFatorEstoque != null)
                colFatorEstoque.Visible =
                    mostrarDetalhes.Checked;

            if (colQuantidadeEstoque != null)
                colQuantidadeEstoque.Visible =
                    mostrarDetalhes.Checked;

            if (colAliquotaIPIOrigem != null)
                colAliquotaIPIOrigem.Visible =
                    mostrarDetalhes.Checked;

            if (colValorIPIOrigem != null)
                colValorIPIOrigem.Visible =
                    mostrarDetalhes.Checked;

            if (colPercentualMercadoriaDevolvida != null)
                colPercentualMercadoriaDevolvida.Visible =
                    mostrarDetalhes.Checked;
        }

        /// <summary>
        /// Blocks editing on any row whose item has a Bloqueio text and shows that pending reason
        /// in the detail label instead.
        /// </summary>
        private void Grade_CellBeginEdit(
            object sender,
            DataGridViewCellCancelEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            var item = grade.Rows[e.RowIndex].DataBoundItem as ItemDevolucaoXml;

            if (item != null && !string.IsNullOrEmpty(item.Bloqueio))
            {
                e.Cancel = true;
                AtualizarDetalhe();
            }
        }

        private void Grade_SelectionChanged(
            object sender,
            EventArgs e)
        {
            AtualizarDetalhe();
        }

        /// <summary>
        /// Writes the current row's info to the detail label: a hint when no row is current, the
        /// Bloqueio text in a warning colour when the item is blocked, otherwise note, XML item and
        /// IPI figures.
        /// </summary>
        private void AtualizarDetalhe()
        {
            // Guard for calls made before InitializeComponent has created the label.
            if (detalhe == null)
                return;

            var item = grade.CurrentRow == null
                ? null
                : grade.CurrentRow.DataBoundItem as ItemDevolucaoXml;

            var erro = item != null && !string.IsNullOrEmpty(item.Bloqueio);

            detalhe.Text = item == null
                ? "Busque uma ou mais entradas do mesmo fornecedor para comecar."
                : erro
                    ? "PENDENCIA  |  " + item.Bloqueio
                    : "Nota " + item.NumeroNota +
                      " | Item XML " + item.ItemOriginal + " | " +
                      item.Descricao +
                      " | IPI origem: " + item.ValorIPIOrigem.ToString("C2") +
                      " | IPI devolvido: " + item.ValorIPIDevolvido.ToString("C2") +
                      " | Mercadoria devolvida: " + item.PercentualMercadoriaDevolvida.ToString("N2") + "%";

            detalhe.ForeColor = erro
                ? Color.FromArgb(145, 57, 34)
                : Color.FromArgb(43, 81, 87);
        }

        /// <summary>
        /// Blocked rows get warm colours on every cell and return early, so the tint for editable
        /// columns is never applied to them.
        /// </summary>
        private void Grade_CellFormatting(
            object sender,
            DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            var item = grade.Rows[e.RowIndex].DataBoundItem as ItemDevolucaoXml;

            if (item == null)
                return;

            if (!string.IsNullOrEmpty(item.Bloqueio))
            {
                e.CellStyle.BackColor = Color.FromArgb(255, 242, 235);
                e.CellStyle.ForeColor = Color.FromArgb(135, 70, 49);
                return;
            }

            if (grade.Columns[e.ColumnIndex].Name == "Selecionado" ||
                grade.Columns[e.ColumnIndex].Name == "Quantidade" ||
                grade.Columns[e.ColumnIndex].Name == "Cfop")
            {
                e.CellStyle.BackColor = Color.FromArgb(229, 248, 245);
            }
        }

        /// <summary>
        /// Removes every item sharing the current row's Chave, so the whole note leaves the grid,
        /// not only the selected line.
        /// </summary>
        private void Remover_Click(object sender, EventArgs e)
        {
            var item = grade.CurrentRow == null
                ? null
                : grade.CurrentRow.DataBoundItem as ItemDevolucaoXml;

            if (item == null)
                return;

            foreach (var remover in itens
                .Where(i => i.Chave == item.Chave).ToList())
            {
                itens.Remove(remover);
            }

            // Once the grid is empty the supplier is released, so the next search may load notes
            // from any supplier.
            if (itens.Count == 0)
            {
                cnpjFornecedor = null;
                codigoFornecedor = 0;
            }

            AtualizarResumo();
            AtualizarDetalhe();
        }

        /// <summary>
        /// Checks typed text before it reaches the item; blocked rows and every column other than
        /// Cfop and Quantidade are skipped.
        /// </summary>
        private void Grade_CellValidating(
            object sender,
            DataGridViewCellValidatingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            var item = grade.Rows[e.RowIndex].DataBoundItem as ItemDevolucaoXml;

            if (item == null || !string.IsNullOrEmpty(item.Bloqueio))
                return;

            var coluna = grade.Columns[e.ColumnIndex].Name;
            string erro = null;

            if (coluna == "Cfop")
            {
                // An empty CFOP is accepted here; any other text must pass
                // DevolucaoXmlTributacao.CfopValido.
                if (!string.IsNullOrWhiteSpace(Convert.ToString(e.FormattedValue)) &&
                    !DevolucaoXmlTributacao.CfopValido(Convert.ToString(e.FormattedValue)))
                {
                    erro = "Informe um CFOP de devolucao de compra valido.";
                }
            }
            else if (coluna == "Quantidade")
            {
                decimal quantidadeNova;

                // The text is parsed in the current culture and must lie between 0 and the saldo
                // with at most four decimals; for example 1.23456 rounds to 1.2346, differs, and
                // is rejected, while 1.2345 passes.
                if (!decimal.TryParse(
                        Convert.ToString(e.FormattedValue),
                        NumberStyles.Number,
                        CultureInfo.CurrentCulture,
                        out quantidadeNova) ||
                    quantidadeNova < 0 ||
                    quantidadeNova > item.Saldo ||
                    decimal.Round(quantidadeNova, 4) != quantidadeNova)
                {
                    erro = "Quantidade invalida ou acima do saldo do XML (" +
                           item.Saldo.ToString("N4") + ").";
                }
            }
            else
            {
                return;
            }

            // Cancelling keeps the focus in the cell; on success the row error text is cleared so
            // an older message disappears.
            e.Cancel = erro != null;
            grade.Rows[e.RowIndex].ErrorText = erro ?? "";

            if (erro != null)
            {
                detalhe.Text = erro;
                detalhe.ForeColor = Color.Firebrick;
            }
        }

        /// <summary>
        /// Applies a committed edit to the bound item and keeps Selecionado and Quantidade
        /// consistent with each other.
        /// </summary>
        private void Grade_CellValueChanged(
            object sender,
            DataGridViewCellEventArgs e)
        {
            // Returns while atualizando is set, which also covers the events raised by this
            // handler's own writes and the ResetItem call below.
            if (atualizando ||
                e.RowIndex < 0 ||
                e.ColumnIndex < 0)
            {
                return;
            }

            var linha = grade.Rows[e.RowIndex];
            var item = linha.DataBoundItem as ItemDevolucaoXml;

            if (item == null)
                return;

            var coluna = grade.Columns[e.ColumnIndex].Name;

            if (coluna != "Selecionado" &&
                coluna != "Quantidade" &&
                coluna != "Cfop")
            {
                return;
            }

            atualizando = true;

            try
            {
                // A blocked row is forced back to unselected with quantity zero, whatever was
                // edited.
                if (!string.IsNullOrEmpty(item.Bloqueio))
                {
                    item.Selecionado = false;
                    item.Quantidade = 0M;
                }
                else if (coluna == "Selecionado")
                {
                    item.Selecionado = object.Equals(
                        linha.Cells[e.ColumnIndex].Value,
                        true);

                    // Ticking a row with quantity 0 fills in the whole saldo; for example saldo
                    // 12.5 gives quantity 12.5, while an already typed quantity is kept.
                    if (item.Selecionado && item.Quantidade == 0)
                        item.Quantidade = item.Saldo;
                }
                else if (coluna == "Quantidade")
                {
                    decimal quantidade;

                    if (decimal.TryParse(
                            Convert.ToString(linha.Cells[e.ColumnIndex].Value),
                            NumberStyles.Number,
                            CultureInfo.CurrentCulture,
                            out quantidade))
                    {
                        item.Quantidade = quantidade;
                        // The quantity drives the tick: a value above zero selects the row and 0
                        // unselects it.
                        item.Selecionado = quantidade > 0;
                    }
                }
                else
                {
                    item.Cfop = Convert.ToString(
                        linha.Cells[e.ColumnIndex].Value);
                }

                // Redraws the row so values set here, such as the filled-in quantity or cleared
                // tick, appear at once.
                fonte.ResetItem(e.RowIndex);
                AtualizarResumo();
                AtualizarDetalhe();
            }
            finally
            {
                atualizando = false;
            }
        }

        /// <summary>
        /// Builds the result context from the form state; only selected items are included, each
        /// passed through Copiar before being added.
        /// </summary>
        private ContextoDevolucaoXml Montar()
        {
            var contexto = new ContextoDevolucaoXml
            {
                CodigoEmpresa = empresa,
                CodigoNota = notaAtual,
                CodigoFornecedor = codigoFornecedor,
                CnpjEmpresa = cnpjEmpresa,
                CnpjFornecedor = cnpjFornecedor
            };

            contexto.Itens.AddRange(
                itens.Where(i => i.Selecionado)
                     .Select(i => i.Copiar()));

            return contexto;
        }

        /// <summary>
        /// Enables the buttons and writes the summary line: with nothing selected it shows note,
        /// item and pending counts plus a hint; otherwise it builds a context and shows the money
        /// totals of the selected items only.
        /// </summary>
        private void AtualizarResumo()
        {
            try
            {
                // Confirm needs at least one selected item; refresh and remove need at least one
                // item in the grid.
                confirmar.Enabled = itens.Any(i => i.Selecionado);
                revalidar.Enabled = itens.Count > 0;
                remover.Enabled = itens.Count > 0;

                // The pending count covers every loaded item, selected or not.
                int pendencias = itens.Count(
                    i => !string.IsNullOrEmpty(i.Bloqueio));

                if (!itens.Any(i => i.Selecionado))
                {
                    resumo.Text =
                        "Notas: " + itens.Select(
                            i => i.Chave).Distinct().Count() +
                        "   |   Itens: " + itens.Count +
                        "   |   Pendencias: " + pendencias +
                        "   |   Marque Devolver e informe a quantidade " +
                        "na unidade do XML.";

                    AtualizarDetalhe();
                    return;
                }

                var contexto = Montar();
                var totais = new TotaisDevolucaoXml(contexto);

                resumo.Text =
                    "Fornecedor CNPJ: " + cnpjFornecedor +
                    " | Notas: " + contexto.Itens.Select(
                        i => i.Chave).Distinct().Count() +
                    " | Itens: " + contexto.Itens.Count +
                    " | Pendencias: " + pendencias +
                    " | Produtos: " + totais.Produtos.ToString("C2") +
                    " | ICMS: " + totais.ICMS.ToString("C2") +
                    " | ST: " + totais.ST.ToString("C2") +
                    " | IPI devolvido: " + totais.IPIDevolvido.ToString("C2") +
                    " | Total: " + totais.Total.ToString("C2");
            }
            catch (Exception ex)
            {
                // Any exception while building the totals is shown in the summary label instead of
                // a dialog, so typing in the grid is never interrupted by a message box.
                resumo.Text = ex.Message;
            }
        }

        /// <summary>
        /// Finishes pending edits, builds the context, fills each item's CFOP description, stores
        /// the result and closes the dialog with OK.
        /// </summary>
        private void Confirmar_Click(object sender, EventArgs e)
        {
            try
            {
                // ValidateChildren runs the validation of the child controls and EndEdit commits
                // the current cell; failing either leaves the dialog open.
                if (!ValidateChildren() || !grade.EndEdit())
                    return;

                fonte.EndEdit();

                var contexto = Montar();
                // The totals object is not kept; any exception its construction raises is shown in
                // the warning box and stops the confirmation.
                new TotaisDevolucaoXml(contexto);

                // Descriptions are fetched once per distinct CFOP; for example ten items using two
                // CFOPs cause two lookups.
                var descricoes = contexto.Itens
                    .Select(i => i.Cfop)
                    .Distinct()
                    .ToDictionary(
                        cfop => cfop,
                        cfop => repositorio.BuscarDescricaoCfop(cfop));

                foreach (var item in contexto.Itens)
                {
                    item.DescricaoCfop = descricoes[item.Cfop];
                }

                Resultado = contexto;
                // Setting DialogResult closes the modal form, and the caller reads Resultado
                // afterwards.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    this,
                    ex.Message,
                    "Selecao",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// A checkbox cell stays in edit mode until focus leaves it; committing as soon as it turns
        /// dirty makes CellValueChanged run on the click itself, so the summary follows each tick.
        /// </summary>
        private void Grade_CurrentCellDirtyStateChanged(
            object sender,
            EventArgs e)
        {
            if (grade.IsCurrentCellDirty &&
                grade.CurrentCell is DataGridViewCheckBoxCell)
            {
                grade.CommitEdit(
                    DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Turns off the default exception dialog for values the binding cannot convert and flags
        /// the row with a message instead.
        /// </summary>
        private void Grade_DataError(
            object sender,
            DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;

            if (e.RowIndex >= 0)
                grade.Rows[e.RowIndex].ErrorText =
                    "Valor invalido. Confira quantidade e CFOP.";
        }
    }
}
