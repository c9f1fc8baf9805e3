/*
 * Runs the NF-e issuing form: its constructor and load handler read company settings and emitter
 * data, and keyboard handlers drive the client and invoice lookups. It also lets the user edit one
 * product row already in the grid. CarregarLinhaNoEditorItemNFe copies the row into the item
 * editor, saves the editor and UI state, and locks the grid. AplicarAlteracaoItemNFe runs the
 * normal insert-with-calculation, moves the single new row's values into the original row, and
 * rolls everything back on any other outcome. EncerrarEdicaoItemNFe restores the saved state, and
 * linhaEdicaoItemNFe being non-null is what marks an edit as in progress for every handler here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ACBrLib.Core.NFe;
using ACBrLib.Core.NFe.Eventos.Interno;
using ACBrLib.NFe;
using ACBrLib.PosPrinter;
using ACBrLib.PosPrinter.Printers;
using iTextSharp.text;
using Newtonsoft.Json;
using Principal.Classes;
using Unimake.Business.DFe.Transport;
using Unimake.Business.DFe.Utility;
using RestSharp;
using Unimake.Business.DFe.Xml.NFe;
using static Principal.Classes.DocumentosEletronicos;
using Unimake.Business.DFe.Servicos;
using Unimake.Business.DFe.Security;
using System.Data.Common;
using DataGridECF = System.Windows.Forms.DataGridView;
using RowECF = System.Windows.Forms.DataGridViewRow;
using CellECF = System.Windows.Forms.DataGridViewCell;

namespace Principal
{
    public partial class EmissaoNFE : Form
    {
        /// <summary>
        /// Starts editing an existing grid row. It must be called only when no edit is open. On
        /// success, linhaEdicaoItemNFe points at the row until EncerrarEdicaoItemNFe runs. On any
        /// failure, the editor fields and UI are put back and the exception is rethrown to the
        /// caller.
        /// </summary>
        private void CarregarLinhaNoEditorItemNFe(RowECF linha)
        {
            if (linha == null || linha.IsNewRow || linha.DataGridView != dgvProduto)
                throw new InvalidOperationException("Selecione uma linha de produto valida.");
            if (!PodeAlterarItemManualNFe())
                throw new InvalidOperationException("Somente notas novas ou pendentes podem ter os itens alterados neste painel.");
            if (linhaEdicaoItemNFe != null)
                throw new InvalidOperationException("Conclua ou cancele a edicao atual antes de selecionar outro item.");

            // The snapshot is taken before the row is copied in, so cancelling or a failed load
            // returns the editor to what the user had typed before choosing the row.
            camposAntesEdicaoItemNFe = CapturarCamposItemNFe(CamposEditorItemNFe());
            // The flag is held up for the whole load and lowered in the finally block, whether the
            // load succeeds or throws.
            carregandoEditorItemNFe = true;
            try
            {
                // Cells are read by fixed column position. Cell 0 (the item number) is not loaded,
                // and AplicarAlteracaoItemNFe also leaves that cell untouched.
                txbCodProduto.Text = Convert.ToString(linha.Cells[1].Value);
                txbBuscaProduto.Text = txbCodProduto.Text;
                txbNomeProduto.Text = Convert.ToString(linha.Cells[2].Value);
                txbQuantidade.Text = Convert.ToDecimal(linha.Cells[5].Value).ToString("0.####");
                txbPrecoVenda.Text = Convert.ToDecimal(linha.Cells[4].Value).ToString("N4");
                txbPrecoVendaTotal.Text = Convert.ToDecimal(linha.Cells[6].Value).ToString("N4");
                SelecionarCodigoComboItemNFe(cmbCSOSN, linha.Cells[7].Value);
                txbICMS.Text = Convert.ToString(linha.Cells[8].Value);
                txbRedICMS.Text = Convert.ToString(linha.Cells[9].Value);
                txbICMSST.Text = Convert.ToString(linha.Cells[10].Value);
                txbRedICMSST.Text = Convert.ToString(linha.Cells[11].Value);
                txbIVA.Text = Convert.ToString(linha.Cells[12].Value);
                SelecionarCodigoComboItemNFe(cmbCSTPISCOFINS, linha.Cells[13].Value);
                SelecionarCodigoComboItemNFe(cmbCSTIPI, linha.Cells[14].Value);
                txbIPI.Text = Convert.ToString(linha.Cells[15].Value);
                txbNCM.Text = Convert.ToString(linha.Cells[16].Value);
                txbCFOP.Text = Convert.ToString(linha.Cells[17].Value);
                txbDescricaoCFOP.Text = Convert.ToString(linha.Cells[18].Value);
                txbPercentualIPIDevolvido.Text = Convert.ToString(linha.Cells[28].Value);
                // The stored origin code is used directly as the combo index, matching the list
                // built in EmissaoNFE_Load where codes 0 to 8 sit at indexes 0 to 8. A code of 9
                // or -1 throws here.
                int origem = Convert.ToInt32(linha.Cells[30].Value);
                if (origem < 0 || origem >= cmbOrigem.Items.Count)
                    throw new InvalidOperationException("Origem do item invalida para edicao.");
                cmbOrigem.SelectedIndex = origem;
                txbDiferido.Text = Convert.ToString(linha.Cells[34].Value);

                // The current button, grid and cancel-button state is saved before anything is
                // changed, so EncerrarEdicaoItemNFe can put it back exactly.
                textoBotaoInserirAntesEdicao = btnInserir.Text;
                larguraBotaoInserirAntesEdicao = btnInserir.Width;
                buscaProdutoHabilitadaAntesEdicao = txbBuscaProduto.Enabled;
                codigoProdutoHabilitadoAntesEdicao = txbCodProduto.Enabled;
                gradeSomenteLeituraAntesEdicao = dgvProduto.ReadOnly;
                gradePermitiaExcluirAntesEdicao = dgvProduto.AllowUserToDeleteRows;
                botaoCancelarAntesEdicao = CancelButton;
                // The invoice id and number are remembered so AplicarAlteracaoItemNFe can refuse
                // to apply the change if another invoice was loaded in the meantime.
                codigoNotaAoEditarItemNFe = lblCodNotaFiscalC.Text;
                numeroNotaAoEditarItemNFe = txbCodigo.Text;
                // Setting this field last marks the edit as open. The catch block uses it to tell
                // whether the UI was already changed and needs restoring.
                linhaEdicaoItemNFe = linha;

                // Search and code fields are locked so the product cannot be switched.
                // AplicarAlteracaoItemNFe still checks that the code matches.
                txbBuscaProduto.Enabled = false;
                txbCodProduto.Enabled = false;
                dgvProduto.ReadOnly = true;
                dgvProduto.AllowUserToDeleteRows = false;
                btnInserir.Text = "Alterar";
                // Splits the original button width between Alterar and Cancelar with a 6-pixel
                // gap. For example, width 130 gives (130-6)/2 = 62 for each. Width 100 gives 47,
                // raised to the 58 minimum, which leaves 100-58-6 = 36 for the cancel button.
                btnInserir.Width = Math.Max(58, (larguraBotaoInserirAntesEdicao - 6) / 2);
                btnCancelarEdicaoItemNFe.SetBounds(btnInserir.Right + 6,
                    btnInserir.Top,
                    larguraBotaoInserirAntesEdicao - btnInserir.Width - 6,
                    btnInserir.Height);
                btnCancelarEdicaoItemNFe.Visible = true;
                // Making the cancel button the form's CancelButton routes the Escape key to it
                // while the edit is open.
                CancelButton = btnCancelarEdicaoItemNFe;
                tabDados.SelectedTab = tabProdutos;
            }
            catch
            {
                // Fields are restored here, so the later close call passes false and does not
                // restore them a second time.
                RestaurarCamposItemNFe(camposAntesEdicaoItemNFe);
                if (linhaEdicaoItemNFe != null)
                    EncerrarEdicaoItemNFe(false);
                camposAntesEdicaoItemNFe = null;
                throw;
            }
            finally
            {
                carregandoEditorItemNFe = false;
            }
            // Focus moves to quantity only after a successful load, since that is the field most
            // often changed.
            txbQuantidade.Focus();
            txbQuantidade.SelectAll();
        }

        /// <summary>
        /// Closes the current item edit, or does nothing if none is open. When restaurarCampos is
        /// true, the editor gets back the values it had before the row was loaded. In every case
        /// the saved button, grid and field states are put back and the edit markers are cleared.
        /// </summary>
        private void EncerrarEdicaoItemNFe(bool restaurarCampos)
        {
            if (linhaEdicaoItemNFe == null) return;

            carregandoEditorItemNFe = true;
            try
            {
                if (restaurarCampos)
                    RestaurarCamposItemNFe(camposAntesEdicaoItemNFe);
                txbBuscaProduto.Enabled = buscaProdutoHabilitadaAntesEdicao;
                txbCodProduto.Enabled = codigoProdutoHabilitadoAntesEdicao;
                dgvProduto.ReadOnly = gradeSomenteLeituraAntesEdicao;
                dgvProduto.AllowUserToDeleteRows = gradePermitiaExcluirAntesEdicao;
                btnInserir.Text = textoBotaoInserirAntesEdicao;
                btnInserir.Width = larguraBotaoInserirAntesEdicao;
                btnCancelarEdicaoItemNFe.Visible = false;
                CancelButton = botaoCancelarAntesEdicao;
                linhaEdicaoItemNFe = null;
                camposAntesEdicaoItemNFe = null;
            }
            finally
            {
                carregandoEditorItemNFe = false;
            }
        }

        /// <summary>
        /// The cancel button and the form-level Escape handler both end up here. The editor fields
        /// are restored, so nothing typed during the edit is kept.
        /// </summary>
        private void CancelarEdicaoItemNFe_Click(object sender, EventArgs e)
        {
            EncerrarEdicaoItemNFe(true);
            txbBuscaProduto.Focus();
        }

        /// <summary>
        /// Applies the editor values to the row being edited. It does this by running the normal
        /// insert action, which appends a freshly calculated row, then copying that row back over
        /// the original. It returns false, leaving the grid as it was, when the insert does not set
        /// insercaoProdutoConcluidaNFe. It throws when the checks fail or the insert adds zero or
        /// several rows. In every case except success, the finally block rolls back.
        /// </summary>
        private bool AplicarAlteracaoItemNFe(Action inserirComCalculoOriginal)
        {
            RowECF linhaOriginal = linhaEdicaoItemNFe;
            if (linhaOriginal == null || linhaOriginal.DataGridView != dgvProduto)
                throw new InvalidOperationException("O item em edicao nao pertence mais a grade.");
            if (!PodeAlterarItemManualNFe())
                throw new InvalidOperationException("A nota nao permite alteracao de itens neste momento.");
            if (codigoNotaAoEditarItemNFe != lblCodNotaFiscalC.Text || numeroNotaAoEditarItemNFe != txbCodigo.Text)
                throw new InvalidOperationException("A identificacao da nota mudou durante a edicao. Cancele e selecione novamente o item.");
            if (Convert.ToString(linhaOriginal.Cells[1].Value) != txbCodProduto.Text)
                throw new InvalidOperationException("O codigo do produto foi alterado. Cancele a edicao para inserir outro produto.");

            // The set of rows before the insert is how the rows it added are found afterwards,
            // both here and in the rollback.
            var linhasAntes = new HashSet<RowECF>(dgvProduto.Rows.Cast<RowECF>());
            // The original cell values, editor fields and calculation state are all captured, so a
            // failed attempt can restore all three.
            object[] valoresOriginais = linhaOriginal.Cells.Cast<CellECF>().Select(c => c.Value).ToArray();
            var camposOriginais = CapturarCamposItemNFe(CamposEditorItemNFe());
            var calculoOriginal = CapturarCalculoItemNFe();
            bool alteracaoConcluida = false;

            calculandoAlteracaoItemNFe = true;
            try
            {
                // The completion flag is reset before the insert, so only a value set during this
                // call counts as success.
                insercaoProdutoConcluidaNFe = false;
                inserirComCalculoOriginal();
                var novasLinhas = dgvProduto.Rows.Cast<RowECF>()
                    .Where(r => !r.IsNewRow && !linhasAntes.Contains(r)).ToList();
                if (!insercaoProdutoConcluidaNFe)
                    return false;
                if (novasLinhas.Count == 0)
                    throw new InvalidOperationException("O produto nao foi localizado como ativo. O item original foi preservado.");
                if (novasLinhas.Count != 1)
                    throw new InvalidOperationException("O calculo retornou mais de uma linha para o item.");

                var resultado = novasLinhas[0];
                // The copy starts at cell 1, so the row keeps its own item number in cell 0. For
                // example, item 3 stays item 3 even though the temporary row got a new number.
                for (int indiceCelula = 1; indiceCelula < linhaOriginal.Cells.Count; indiceCelula++)
                    linhaOriginal.Cells[indiceCelula].Value = resultado.Cells[indiceCelula].Value;
                // The temporary row is removed so the grid keeps one row per item. The calculation
                // state is then put back to what it was before the insert appended that row.
                dgvProduto.Rows.Remove(resultado);
                RestaurarCalculoItemNFe(calculoOriginal);
                // The flag is lowered before the totals are recomputed, so they run with the flag
                // down as in a normal insert.
                calculandoAlteracaoItemNFe = false;
                atualizaTotais();
                atualizaTotaisPagamento();
                // The footer counters are recounted from the grid rather than adjusted. This stays
                // correct no matter what the insert added to them. A null quantity cell counts as
                // 0.
                qtdentrada = dgvProduto.Rows.Cast<RowECF>().Where(r => !r.IsNewRow).Sum(r => Convert.ToDecimal(r.Cells[5].Value ?? 0));
                itenrodape = dgvProduto.Rows.Cast<RowECF>().Count(r => !r.IsNewRow);
                alteracaoConcluida = true;
                return true;
            }
            finally
            {
                // The flag is raised again for the whole rollback and lowered in the inner
                // finally, even if the rollback itself throws.
                calculandoAlteracaoItemNFe = true;
                try
                {
                    if (!alteracaoConcluida)
                    {
                        // Rollback removes every row added since the snapshot. It then writes back
                        // all original cells, including cell 0, and restores the calculation state
                        // and editor fields. The edit stays open for another try.
                        foreach (var tentativa in dgvProduto.Rows.Cast<RowECF>().Where(r => !r.IsNewRow && !linhasAntes.Contains(r)).ToList())
                            dgvProduto.Rows.Remove(tentativa);
                        for (int indiceCelula = 0; indiceCelula < valoresOriginais.Length; indiceCelula++)
                            linhaOriginal.Cells[indiceCelula].Value = valoresOriginais[indiceCelula];
                        RestaurarCalculoItemNFe(calculoOriginal);
                        RestaurarCamposItemNFe(camposOriginais);
                    }
                }
                finally
                {
                    calculandoAlteracaoItemNFe = false;
                }
            }
        }

        /// <summary>
        /// With no edit open, the button works as a plain insert. During an edit it applies the
        /// change instead, and closes the edit only when the change succeeded. Otherwise the editor
        /// stays open and any error is shown as a warning.
        /// </summary>
        private void btnInserir_Click_1(object sender, EventArgs e)
        {
            if (linhaEdicaoItemNFe == null)
            {
                insercaoProdutoConcluidaNFe = false;
                InserirProdutoComCalculosOriginais(sender, e);
                return;
            }

            try
            {
                if (AplicarAlteracaoItemNFe(() => InserirProdutoComCalculosOriginais(sender, e)))
                {
                    // Closing with restore returns the editor to its state from before the row was
                    // loaded, ready for the next product.
                    EncerrarEdicaoItemNFe(true);
                    txbBuscaProduto.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Alterar produto",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Opens the item options dialog for the grid row under the mouse cursor. The hit test
        /// gives a negative row index over headers or empty space, and nothing happens then.
        /// </summary>
        private void AbrirOpcoesItemNFe()
        {
            Point posicaoCliente = dgvProduto.PointToClient(Cursor.Position);
            DataGridView.HitTestInfo hit = dgvProduto.HitTest(posicaoCliente.X, posicaoCliente.Y);
            if (hit.RowIndex < 0) return;

            RowECF linha = dgvProduto.Rows[hit.RowIndex];
            if (linha.IsNewRow) return;
            // While a devolution context is set, items are changed only through the devolution
            // flow, so the dialog is not opened.
            if (contextoDevolucaoXml != null)
            {
                MessageBox.Show(this,
                    "Altere os itens pelo botao Devolver nota de entrada.");
                return;
            }
            if (!PodeAlterarItemManualNFe())
            {
                MessageBox.Show(this, "Somente notas novas ou pendentes podem ter os itens alterados.",
                    "Item da NF-e", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!PodeProsseguirComNotaDuranteEdicao()) return;

            // Item number, product code and invoice number are passed through the shared
            // parametros object. An invoice number that does not parse is passed as 0.
            parametros.itencancelar = Convert.ToInt32(linha.Cells[0].Value);
            parametros.codigo = Convert.ToInt32(linha.Cells[1].Value);
            parametros.numeronotafiscal = Int32.TryParse(txbCodigo.Text, out int n) ? n : 0;
            using (OpcoesItemNFe opcoes = new OpcoesItemNFe())
            {
                opcoes.NumeroItem = parametros.itencancelar;
                opcoes.CodigoProduto = parametros.codigo;
                opcoes.NumeroNotaFiscal = txbCodigo.Text;
                opcoes.DescricaoProduto = Convert.ToString(linha.Cells[2].Value);
                if (opcoes.ShowDialog(this) != DialogResult.OK) return;

                if (opcoes.AcaoSelecionada == OpcoesItemNFe.AcaoItem.Editar)
                {
                    // Load failures, such as an edit already in progress or an invalid origin, are
                    // shown to the user instead of propagating.
                    try { CarregarLinhaNoEditorItemNFe(linha); }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, ex.Message, "Editar produto",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else if (opcoes.AcaoSelecionada == OpcoesItemNFe.AcaoItem.AtualizarCadastro)
                    AtualizarCadastroItemPeloFluxoOriginal();
            }
        }
        private readonly Dictionary<Control, bool> estadosDevolucaoXml = new Dictionary<Control, bool>();

        /// <summary>
        /// Shared connection and command objects used by the load handler and the lookups below.
        /// Each query opens a connection through conn and closes it with desconectar.
        /// </summary>
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();
        BuscaParametroDinamico pd = new BuscaParametroDinamico();
        DocumentosEletronicos doc = new DocumentosEletronicos();
        List<listagemNota> listaNotas = new List<listagemNota>();
        BuscaProdutoCadastro buscaProd = new BuscaProdutoCadastro();
        public int codigo = 0;
        int indice = 0;
        decimal valortotalnota = 0;
        decimal totalprodutos = 0;
        string observacaopadraonotafiscal = "";
        decimal quantidade = 0;
        decimal valorvenda = 0;
        Int32 codigopagamento = 0;
        /// <summary>
        /// Item counter starts at 1.
        /// </summary>
        Int32 iten = 1;
        /// <summary>
        /// Total quantity and row count shown in the footer. AplicarAlteracaoItemNFe recomputes
        /// both after an item edit.
        /// </summary>
        decimal qtdentrada = 0;
        int itenrodape = 0;
        int codigonota = 0;
        int numeronota = 0;
        string cnpjemitente = "";
        int proximanfeemitente = 0;
        string emitenfeempresa = "";
        string telefoneemitente = "";
        string ambienteemitente = "";
        int serieemitente = 0;
        string estadoEmitente = "";
        string precoConsiderar = "";
        string pdAlteraDescricaoProduto = "";
        /// <summary>
        /// Holds the invoice number passed to the constructor. A non-empty value makes
        /// EmissaoNFE_Load load that invoice at startup.
        /// </summary>
        string carregoucomnota = "";
        string caminhologo = "";
        string pdTipoImpessaoDanfe = "";

        /// <summary>
        /// The settings file path is built from the process working directory, so it depends on
        /// where the program was started.
        /// </summary>
        IniFile ini = new IniFile(Environment.CurrentDirectory.ToString() + "\\Parametros.ini");
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// An empty numeronotafiscal means the form opens with no invoice preloaded.
        /// </summary>
        public EmissaoNFE(string numeronotafiscal = "")
        {
            InitializeComponent();
            // Called right after InitializeComponent, so the designer controls exist before the
            // item-edit setup touches them.
            InicializarEdicaoItemNFe();
            ACBrNFe = new ACBrLib.NFe.ACBrNFe("", "");

            if (numeronotafiscal != "")
            {
                carregoucomnota = numeronotafiscal;
            }
        }

        private void EmissaoNFE_Load(object sender, EventArgs e)
        {
            txbQuantidadeTransportadora.Text = "0";
            txbPesoBrutoTransportadora.Text = "0";
            txbPesoLiquidoTransportadora.Text = "0";
            txbNumeroVolumeTransportadora.Text = "0";
            txbValorFrete.Text = "0,00";
            radioSaida.Checked = true;
            datePagamento.Text = DateTime.Now.ToShortDateString();
            // The list position equals the origin code. CarregarLinhaNoEditorItemNFe relies on
            // this when it uses the stored code as SelectedIndex.
            List<TipoOrigem> lstOrigem = new List<TipoOrigem>
        {

            new TipoOrigem { Codigo = 0,  Descricao = "0 - Nacional" },
            new TipoOrigem { Codigo = 1,  Descricao = "1 - Estrangeira" },
            new TipoOrigem { Codigo = 2,  Descricao = "2 - Estrangeira 2" },
            new TipoOrigem { Codigo = 3,  Descricao = "3 - Nacional 3" },
            new TipoOrigem { Codigo = 4,  Descricao = "4 - Nacional 4" },
            new TipoOrigem { Codigo = 5,  Descricao = "5 - Nacional 5" },
            new TipoOrigem { Codigo = 6,  Descricao = "6 - Estrangeira 6" },
            new TipoOrigem { Codigo = 7,  Descricao = "7 - Estrangeira 7" },
            new TipoOrigem { Codigo = 8,  Descricao = "8 - Nacional 8" }
        };
            cmbOrigem.DataSource = lstOrigem;
            cmbOrigem.DisplayMember = "Descricao";
            cmbOrigem.ValueMember = "Codigo";
            cmbOrigem.DropDownWidth = 150;
            cmbOrigem.SelectedIndex = 0;

            radioCliente.Checked = true;
            radioCIF.Checked = true;
            linkConsultaChaveResumida.Links.Add(0, 199, "http://www.nfe.fazenda.gov.br/PORTal/consultaRecaptcha.aspx?tipoConsulta=resumo&tipoConteudo=7PhJ+gAVw2g=&AspxAutoDetectCookieSupport=1");
            linkConsultaDisponibilidadeSefaz.Links.Add(0, 199, "https://www.nfe.fazenda.gov.br/portal/disponibilidade.aspx");

            cmbMeioPagamento.Text = "Dinheiro";
            cmbIndPagamento.Text = "Vista";
            lblIBGE.Text = "";
            lblCodNotaFiscalC.Text = "";
            lblFisicaJuridica.Text = "";
            txbCodigo.Focus();
            txbDesconto.Text = "0,00";
            txbOutrasDespesas.Text = "0,00";
            txbPercentualIPIDevolvido.Text = "0,00";
            txbValorIPIDevolvido.Text = "0,00";
            cmbFinalidade.Text = "NORMAL";

            // Dynamic parameters are read per company, and the last argument is the default.
            // TIPO_IMPRESSAO_NFE below is read with company 0 instead of the current company.
            pdAlteraDescricaoProduto = pd.buscaParametroDinamico("ALTERA_DESCRICAO_PRODUTO", parametros.CodEmpresa, "NOTA_FISCAL", "PERMITE ALTERAR A DESCRIÇÃO DO PRODUTO NA EMISSÃO DA NOTA FISCAL. S = SIM, N = NÃO. PADRÃO = N", "N");
            string pdImprimirDescricaoCompleta = pd.buscaParametroDinamico("IMPRIMIR_DESCRICAO_COMPLETA_PRODUTO_NOTA_FISCAL", parametros.CodEmpresa, "NOTA_FISCAL", "IMPRIMIR A DESCRICAO COMPLETA DO PRODUTO NA NOTA FISCAL, VAI IMPRIMIR O QUE ESTÁ NO CAMPO DESCRICAO COMPLETA NA ABA OUTRAS INFORMACOES. S = SIM, N = NÃO. PADRÃO = N", "N");

            if (pd.buscaParametroDinamico("INFORMA_NUMERO_PEDIDO_XPED", parametros.CodEmpresa, "NOTA_FISCAL", "INFORMA O NÚMERO DO PEDIDO PARA SER ENVIADO NA TAG XPED. S=SIM N=NÃO. PADRÃO=N", "N") == "S")
            {
                txbNumeroPedidoXPed.Visible = true;
                lblPedidoXPed.Visible = true;
            }
            else
            {
                txbNumeroPedidoXPed.Visible = false;
                lblPedidoXPed.Visible = false;
            }

            pdTipoImpessaoDanfe = pd.buscaParametroDinamico("TIPO_IMPRESSAO_NFE", 0, "NOTA_FISCAL", "TIPO DE IMPRESSÃO DO DANFE DA NFE. U = UNIMAKE, A = ACBR. PADRÃO = A", "A");

            // Only S enables description editing and only N disables it. Any other value leaves
            // the field as the designer set it.
            if (pdAlteraDescricaoProduto == "S") txbNomeProduto.Enabled = true;
            else if (pdAlteraDescricaoProduto == "N") txbNomeProduto.Enabled = false;

            conn.desconectar();

            string logo = "select Logo from Empresa where Codigo = @codigo";
            SqlCommand cmdlogo = new SqlCommand(logo, conn.conectar());
            cmdlogo.Parameters.AddWithValue("@codigo", parametros.CodEmpresa.ToString());
            conn.conectar();
            SqlDataReader rdrlogo = cmdlogo.ExecuteReader();

            // When the company has a stored logo, its bytes are decoded and written out as a PNG
            // file, with the folder created if needed. An empty logo clears caminhologo. If
            // several rows come back, the last one decides.
            if (rdrlogo.HasRows)
            {
                while (rdrlogo.Read())
                {
                    if (rdrlogo["Logo"].ToString() != "")
                    {
                        //Converte o valor do campo em Stream
                        using (MemoryStream stream = new MemoryStream((byte[])rdrlogo["Logo"]))
                        {
                            caminhologo = @"C:\ObvaNo\LOGOEMP.png";
                            using (Bitmap bit = new Bitmap(System.Drawing.Image.FromStream(stream)))
                            {
                                Directory.CreateDirectory(Path.GetDirectoryName(caminhologo));
                                bit.Save(caminhologo, System.Drawing.Imaging.ImageFormat.Png);
                            }
                        }
                    }
                    else caminhologo = "";
                }
            }

            conn.desconectar();

            string pesquisa = "SELECT Razao, Fantasia, Cnpj, Ie, isnull(ProximaNFE,0) as ProximaNFE, EmiteNFE, RegimeEmpresa, isnull(CNAE, 0) as CNAE, isnull(ModeloNFe,0) as ModeloNFe, isnull(SerieNFe,0) as SerieNFe, ObservacaoNotaFiscal, Endereco, Bairro, Cidade, Telefone, NumeroEndereco, IBGE, CEP, AmbienteNFE, Estado FROM Empresa WHERE Codigo = @codigo";
            SqlCommand cmdEmit;
            cmdEmit = new SqlCommand(pesquisa, conn.conectar());
            cmdEmit.Parameters.AddWithValue("@codigo", parametros.CodEmpresa.ToString());
            conn.conectar();
            SqlDataReader rdrEmit = cmdEmit.ExecuteReader();

            if (rdrEmit.Read())
            {
                // Punctuation is stripped from the phone and CNPJ. For example, 12.345.678/0001-90
                // becomes 12345678000190. Spaces in the phone are not removed.
                telefoneemitente = rdrEmit["Telefone"].ToString();
                telefoneemitente = telefoneemitente.Replace(".", "");
                telefoneemitente = telefoneemitente.Replace("-", "");
                telefoneemitente = telefoneemitente.Replace(")", "");
                telefoneemitente = telefoneemitente.Replace("(", "");
                telefoneemitente = telefoneemitente.Replace("_", "");
                cnpjemitente = rdrEmit["Cnpj"].ToString();
                cnpjemitente = cnpjemitente.Replace(".", "");
                cnpjemitente = cnpjemitente.Replace("-", "");
                cnpjemitente = cnpjemitente.Replace("/", "");
                proximanfeemitente = Convert.ToInt32(rdrEmit["ProximaNFE"].ToString());
                emitenfeempresa = rdrEmit["EmiteNFE"].ToString();
                serieemitente = Convert.ToInt32(rdrEmit["SerieNFe"].ToString());
                observacaopadraonotafiscal = rdrEmit["ObservacaoNotaFiscal"].ToString();
                ambienteemitente = rdrEmit["AmbienteNFE"].ToString();
                estadoEmitente = rdrEmit["Estado"].ToString();
            }

            // The form closes when NF-e issuing is off. This also happens when no company row was
            // found, because emitenfeempresa then keeps its empty default.
            if (emitenfeempresa == "N" || emitenfeempresa == "")
            {
                MessageBox.Show("Sistema não configurado para emissão de NFe!");
                this.Close();
                return;
            }

            if (observacaopadraonotafiscal != "")
                txbObervacao.Text = observacaopadraonotafiscal;

            cmbDestinoOperacao.SelectedIndex = 0;
            cmbFinalidade.SelectedIndex = 0;

            txbICMS.Text = "0,00";
            txbICMSST.Text = "0,00";
            txbIPI.Text = "0,00";
            txbDiferido.Text = "0,00";
            comando.Connection = conn.conectar();
            try
            {
                conn.conectar();
            }
            catch (SqlException erro)
            {
                MessageBox.Show("Falha ao efetuar a conexão. Erro: " + erro);
            }
            tabDados.SelectedTab = tabDadosNFE;
            txbCodigo.Focus();

            conn.desconectar();

            // The preloaded invoice is fetched only after the emitter checks pass, and the
            // pending-invoices notice is refreshed afterwards.
            if (carregoucomnota != "")
            {
                txbCodigo.Text = carregoucomnota;
                buscaNotaTudo();
            }

            buscaNotasPendentes();
        }

        /// <summary>
        /// Replaces the pending list with the current result for the company. The button is shown
        /// with the count when there is at least one pending invoice and hidden otherwise.
        /// </summary>
        private void buscaNotasPendentes()
        {
            listaNotas.Clear();
            listaNotas = doc.buscaNFEPendente(parametros.CodEmpresa);

            if (listaNotas.Count > 0)
            {
                btnNFEPendente.Visible = true;
                btnNFEPendente.Text = "Existem " + listaNotas.Count.ToString() + "  notas pendentes! \nClique aqui para listar!";
            }
            else
            {
                btnNFEPendente.Visible = false;
            }
        }

        private void txbCodFornecedor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue.Equals(27))
            {
                this.Close();
            }

            if (e.KeyCode == Keys.Return)
            {
                BuscarCliente();
            }
        }

        /// <summary>
        /// Locks the invoice code field and shows the company's next NF-e number. Then it either
        /// opens the client search, when no client code is typed, or fills the client fields from
        /// the code entered.
        /// </summary>
        private void BuscarCliente()
        {
            txbCodigo.Enabled = false;

            conn.desconectar();

            string carregancfop = "SELECT ProximaNFE as Codigo from Empresa where Codigo = @codigo";
            SqlCommand cmdNEmp = new SqlCommand(carregancfop, conn.conectar());
            cmdNEmp.Parameters.AddWithValue("@codigo", parametros.CodEmpresa.ToString());
            conn.conectar();

            SqlDataReader rNEmp = cmdNEmp.ExecuteReader();

            if (rNEmp.HasRows)
            {
                while (rNEmp.Read())
                {
                    txbNumeroNota.Text = Convert.ToString(rNEmp["Codigo"]);
                }
            }

            conn.desconectar();
            if (txbCodCliente.Text == "")
            {
                // parametros.codigo is cleared before the dialog, so a value still 0 afterwards
                // means no client was chosen and the code field is left blank.
                parametros.codigo = 0;
                buscaCliente buscac = new buscaCliente();
                buscac.ShowDialog();
                if (parametros.codigo != 0)
                    txbCodCliente.Text = parametros.codigo.ToString();
            }
            else
            {
                try
                {
                    conn.desconectar();

                    string sql1 = "SELECT Nome, CPF, ContribuinteICMS, RG, Endereco, Cidade, Bairro FROM Cliente WHERE codigo = @codigo";
                    SqlCommand comandoSQL1 = new SqlCommand(sql1, conn.conectar());
                    comandoSQL1.Parameters.AddWithValue("@codigo", txbCodCliente.Text);
                    conn.conectar();

                    using (IDataReader dtReader = comandoSQL1.ExecuteReader())
                    {
                        // When no client has that code, reading the columns throws. The catch
                        // treats that as not found and clears the code and name fields.
                        dtReader.Read();
                        txbNomeCliente.Text = dtReader[0].ToString();

                        txbCPF.Text = dtReader[1].ToString();
                        txbContribuinteICMS.Text = dtReader[2].ToString();
                        txbRG.Text = dtReader[3].ToString();
                        txbEndereco.Text = dtReader[4].ToString();
                        txbCidade.Text = dtReader[5].ToString();
                        txbBairro.Text = dtReader[6].ToString();
                    }
                }
                catch (Exception)
                {
                    txbCodCliente.Focus();
                    txbCodCliente.Text = "";
                    txbNomeCliente.Text = "";
                    MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Form-level key handling. Escape during an item edit only cancels the edit, and the early
        /// return keeps it from also clearing the screen or asking to exit.
        /// </summary>
        private void EmissaoNFE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && linhaEdicaoItemNFe != null)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                CancelarEdicaoItemNFe_Click(this, EventArgs.Empty);
                return;
            }

            if (e.KeyValue.Equals(27))
            {
                // With an invoice code typed, the first Escape clears the screen. Only with an
                // empty code does it ask whether to leave.
                if (txbCodigo.Text != "")
                {
                    LimpaTela();
                    txbCodigo.Text = "";
                    txbCodigo.Focus();
                    return;
                }

                string resposta = MessageBox.Show("Confirma Saída?", "Nota Fiscal", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString().ToUpper();

                if (resposta == "YES")
                {
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Cuidado, você pode perder a nota", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                // Enter is turned into Tab, or Shift+Tab when Shift is held, so Enter moves focus
                // between fields.
                SendKeys.Send((e.Shift ? "+" : "") + "{TAB}");
            }
        }

        private void EmissaoNFE_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking Enter handled stops the character from reaching the focused control after
            // KeyDown has already turned it into a Tab.
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
            }
        }

        private void txbCodigo_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form when no invoice code is typed. Otherwise it empties the
            // product grid and clears the screen.
            if (e.KeyValue.Equals(27))
            {
                if (txbCodigo.Text == "")
                {
                    this.Close();
                }
                else
                {
                    dgvProduto.Rows.Clear();
                    LimpaTela();
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                buscaNotaTudo();
            }
        }
    }
}
