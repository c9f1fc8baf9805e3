/*
 * Builds a return-of-purchase note on the NF-e form from a stored inbound XML. The toolbar click
 * checks that no other draft is in the way, opens a selection dialog and takes the chosen context.
 * It then fills the recipient with the supplier, loads the items and locks the fields the return
 * fixes. CarregarItensDevolucaoXml rebuilds the same state when a saved note with the return
 * marker in its observation is reopened. BloquearControlesDevolucaoXml records each control's
 * Enabled state and the grids' delete permission before locking, and LimparContextoDevolucaoXml
 * puts them back, so a lock must come before the matching clear.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using ACBrLib.Core.DFe;
using ACBrLib.Core.NFe;
using System.Linq;
using ACBrLib.Core.Mail;
using Principal.Classes;
using System.Drawing.Drawing2D;
using Principal.Relatorios;
using ACBrLib.Core.DFe.Types;
using System.Web;
using System.Security.Cryptography.X509Certificates;
using ACBrLib.Core.CEP;
using MetroFramework.Forms;
using System.Data.SqlClient;
using Principal.Aplicacoes;

namespace Principal
{
    public partial class EmissaoNFE : Form
    {
        /// <summary>
        /// Context of the return being built. When it is set and its CodigoNota is 0 (never saved)
        /// or the status reads PENDENTE, the next toolbar click edits this return instead of
        /// starting a new one.
        /// </summary>
        private ContextoDevolucaoXml contextoDevolucaoXml;
        /// <summary>
        /// While true, CarregarItensDevolucaoXml returns false at once and leaves the context and
        /// the locks as they are.
        /// </summary>
        private bool preenchendoDevolucaoXml;
        /// <summary>
        /// True from the first lock until the next clear. It makes the grids' delete permissions be
        /// saved only once, so a second lock does not overwrite the saved true with the false the
        /// first lock set.
        /// </summary>
        private bool gradesDevolucaoXmlBloqueadas;
        /// <summary>
        /// The product grid's AllowUserToDeleteRows value saved before the first lock, put back by
        /// LimparContextoDevolucaoXml.
        /// </summary>
        private bool excluirProdutoAntesDevolucaoXml;
        /// <summary>
        /// The referenced-key grid's AllowUserToDeleteRows value saved before the first lock, put
        /// back by LimparContextoDevolucaoXml.
        /// </summary>
        private bool excluirChaveAntesDevolucaoXml;
        private DataGridViewRow linhaEdicaoItemNFe;
        private bool calculandoAlteracaoItemNFe;
        private string codigoNotaAoEditarItemNFe;
        private string numeroNotaAoEditarItemNFe;
        private bool carregandoEditorItemNFe;
        private bool insercaoProdutoConcluidaNFe;
        private Button btnCancelarEdicaoItemNFe;
        private string textoBotaoInserirAntesEdicao;
        private int larguraBotaoInserirAntesEdicao;
        private bool buscaProdutoHabilitadaAntesEdicao;
        private bool codigoProdutoHabilitadoAntesEdicao;
        private bool gradeSomenteLeituraAntesEdicao;
        private bool gradePermitiaExcluirAntesEdicao;
        private IButtonControl botaoCancelarAntesEdicao;
        private List<EstadoCampoItemNFe> camposAntesEdicaoItemNFe;
        private ACBrLib.NFe.ACBrNFe ACBrNFe;
        private PrintDocument ImpressaoChequeVista;
        private PrintDocument ImpressaoVendaVista;
        private PrintPreviewDialog previaImpressao;
        private PrintDocument ImpressaoChequePrazo;
        private PrintDocument ImpressaoCrediario;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private StatusStrip statusStrip1;
        private ToolStripSeparator toolStripSeparator2;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem menuToolStripMenuItem;
        private ToolStripMenuItem excluirToolStripMenuItem;
        private ToolStripMenuItem buscarVendaToolStripMenuItem;
        private ToolStripMenuItem sairToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem dinheiroToolStripMenuItem;
        private Label label26;
        private TextBox txbNumeroNota;
        private TextBox txbCodigo;
        private txtData txbDataAtual;
        private Label label21;
        private TextBox txbCodCliente;
        private PrintDocument ImpressaoCartao;
        private Label label5;
        private TextBox txbNomeCliente;
        private Label lblCliFor;
        private Panel panel7;
        private TabControl tabDados;
        private TabPage tabDadosNFE;
        private TabPage tabProdutos;
        private TabPage tabDadosAdicionais;
        private Button btnImprimir;
        private Button btnEnviar;
        private ComboBox cmbFinalidade;
        private Label label10;
        private Label label6;
        private Label label11;
        private txtValor txbOutrasDespesas;
        private txtValor txbDesconto;
        private txtData txbContribuinteICMS;
        private Panel panel1;
        private ComboBox cmbCSTPISCOFINS;
        private ComboBox cmbCSOSN;
        private TextBox txbNomeProduto;
        private Button btnInserir;
        private txtValor txbPrecoVendaTotal;
        private txtValor txbICMSST;
        private txtValor txbIPI;
        private txtValor txbICMS;
        private txtValor txbPrecoVenda;
        private Label label15;
        private Label label14;
        private Label label12;
        private Label label19;
        private Label label13;
        private Label label16;
        private Label label9;
        private TextBox txbCFOP;
        private Label label4;
        private txtData txbNCM;
        private TextBox txbDescricaoCFOP;
        private Label label18;
        private txtQtd txbQuantidade;
        private Label label2;
        private Label label1;
        private TextBox txbCodProduto;
        private DataGridView dgvProduto;
        private Label label20;
        private TabPage tabPagamento;
        private Label label30;
        private Label label33;
        private Label label37;
        private TextBox txbNomeTipoNotaFiscal;
        private TextBox txbCodTipoNotaFiscal;
        private ComboBox cmbDestinoOperacao;
        private Label label3;
        private TextBox txbEstado;
        private TextBox txbBairro;
        private Label label51;
        private Label label50;
        private TextBox txbCidade;
        private Label label49;
        private TextBox txbEndereco;
        private Label label48;
        private TextBox txbRG;
        private Label label47;
        private TextBox txbCPF;
        private Label label46;
        private txtValor txbIVA;
        private Label label52;
        private txtValor txbRedICMSST;
        private Label label43;
        private Label label40;
        private ComboBox cmbCSTIPI;
        private Label label53;
        private Label label54;
        private TextBox txbCodTipoContribuinte;
        private TextBox txbNomeTipoContribuinte;
        private ToolStripMenuItem abaDadosNFeToolStripMenuItem;
        private ToolStripMenuItem abaProdutosToolStripMenuItem;
        private ToolStripMenuItem abaDadosAdicionaisToolStripMenuItem;
        private ToolStripMenuItem abaPagamentoToolStripMenuItem;
        private Button btnGravarNota;
        private Label label7;
        private TextBox txbNaturezaOperacao;
        private TextBox txbChaveNFE;
        private Label lblCodNotaFiscalC;
        private TextBox txbNumeroEndereco;
        private Label label8;
        private TextBox txbCEP;
        private Label label24;
        private TextBox txbEmail;
        private Label label29;
        private Label lblIBGE;
        private Label lblFisicaJuridica;
        private Label txbStatusNFe;
        private TextBox txbTotalTributosNacionais;
        private Label label35;
        private TextBox txbTotalTributosEstaduais;
        private Label label32;
        private ToolStripMenuItem enviarNFeToolStripMenuItem;
        private ToolStripMenuItem imprimirNFeToolStripMenuItem;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel5;
        private DataGridView dgvPagamento;
        private Label lblDiferenca;
        private Label lblTotalPagamento;
        private Label lblTotalNotaPagamento;
        private Label label56;
        private Label label55;
        private Label label45;
        private Button btnInserirPagamento;
        private Label label44;
        private txtValor txbValorPagamento;
        private Label label42;
        private ComboBox cmbIndPagamento;
        private Label label39;
        private ComboBox cmbMeioPagamento;
        private Label label36;
        private Panel panel6;
        private ToolStripMenuItem enviarEmailToolStripMenuItem;
        private Button btnEnviarEmail;
        private DataGridViewTextBoxColumn Cod;
        private DataGridViewTextBoxColumn MeiodePagamento;
        private DataGridViewTextBoxColumn IndPagamento;
        private DataGridViewTextBoxColumn Valor;
        private DataGridViewTextBoxColumn DataVencimento;
        private ToolStripMenuItem consultaToolStripMenuItem;
        private ToolStripMenuItem disponibilidadeSEFAZToolStripMenuItem;
        private ToolStripMenuItem consultarChaveNFeToolStripMenuItem;
        private LinkLabel linkConsultaChaveResumida;
        private LinkLabel linkConsultaDisponibilidadeSefaz;
        private TabPage tabReferencia;
        private DataGridView dgvChaveReferenciada;
        private Button btnInserirChave;
        private Label label57;
        private DataGridViewTextBoxColumn Indice;
        private DataGridViewTextBoxColumn Chave;
        private Label lblValorIPIDevolvido;
        private txtValor txbValorIPIDevolvido;
        private txtValor txbPercentualIPIDevolvido;
        private Label lblPercentualIPIDevolvido;
        private TextBox txbChaveReferenciada;
        private TextBox txbObervacao;
        private ToolStripMenuItem cartaDeCorreçãoToolStripMenuItem;
        private ToolStripMenuItem enviarCartaDeCorreçãoToolStripMenuItem;
        private ToolStripMenuItem inutilizarNFeToolStripMenuItem;
        private ToolStripMenuItem inutilizarToolStripMenuItem;
        private ToolStripMenuItem imprimirCartaDeCorreçãoToolStripMenuItem;
        private ToolStripMenuItem enviarEmailCartaDeCorreçãoToolStripMenuItem;
        private ToolStripButton devolverEntradaToolStripButton;
        private ToolStrip toolStrip1;
        private ToolStripButton toolGravar;
        private ToolStripButton toolBuscar;
        private ToolStripButton toolLimpar;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolExportarXML;
        private TabPage tabTransportadora;
        private GroupBox groupBox1;
        private RadioButton radioSEM;
        private RadioButton radioDES;
        private RadioButton radioREM;
        private RadioButton radioTER;
        private RadioButton radioFOB;
        private RadioButton radioCIF;
        private Label label58;
        private TextBox txbPlacaTranportadora;
        private Label label22;
        private TextBox txbNomeTransportadora;
        private TextBox txbCodTransportadora;
        private ComboBox cmbUFTransportadora;
        private Label label59;
        private Label label61;
        private TextBox txbEspecieTransportadora;
        private txtQtd txbQuantidadeTransportadora;
        private Label label60;
        private Label label63;
        private txtValor txbPesoLiquidoTransportadora;
        private Label label62;
        private txtValor txbPesoBrutoTransportadora;
        private Label label64;
        private TextBox txbMarcaTransportadora;
        private GroupBox groupBox2;
        private TextBox txbCidadeTransportadora;
        private Label label65;
        private TextBox txbEnderecoTransportadora;
        private Label label66;
        private TextBox txbRGTransportadora;
        private Label label67;
        private TextBox txbCPFTransportadora;
        private Label label68;
        private TextBox txbUFTransportadora;
        private Label label69;
        private Label label70;
        private txtInteiro txbNumeroVolumeTransportadora;
        private Label label71;
        private ToolStripButton toolExcluirNfe;
        private RadioButton radioFornecedor;
        private RadioButton radioCliente;
        private Label lblClienteFornecedor;
        private ToolStripMenuItem imprimirModoEtiquetaToolStripMenuItem;
        private Label label75;
        private Label label74;
        private Label label73;
        private Label label72;
        private Label label17;
        private Label label81;
        private Label label80;
        private Label label79;
        private Label label78;
        private Label label77;
        private Label label76;
        private TextBox lblTotalNota;
        private TextBox lblTotalProduto;
        private txtValor lblQuantidade;
        private txtValor lblBaseICMSST;
        private txtValor lblBaseICMS;
        private txtValor lblQntEntrada;
        private txtValor lblValorIPI;
        private txtValor lblValorICMSST;
        private txtValor lblValorICMS;
        private Panel panel8;
        private Label label23;
        private ToolStripMenuItem statusToolStripMenuItem;
        private Button btnPrevia;
        private MaskedTextBox txbHoraSaidaNFe;
        private ToolStripMenuItem importarXMLToolStripMenuItem;
        private TextBox txbBuscaProduto;
        private Button btnNFEPendente;
        private txtData txbDataSaida;
        private txtData datePagamento;
        private GroupBox groupBox3;
        private RadioButton radioEntrada;
        private RadioButton radioSaida;
        private Label lblPedidoXPed;
        private TextBox txbNumeroPedidoXPed;
        private ToolStripMenuItem informaçõesDoCertificadoToolStripMenuItem;
        private ToolStripMenuItem exportarXMLToolStripMenuItem;
        private ToolStripButton toolStripButton2;
        private txtValor3CasasDecimais txbRedICMS;
        private PanelPersonalizado panelPersonalizado19;
        private PanelPersonalizado panelPersonalizado21;
        private Label label28;
        private PanelPersonalizado panelPersonalizado1;
        private PanelPersonalizado panelPersonalizado2;
        private Label label31;
        private ToolStripMenuItem selecionarCertificadoToolStripMenuItem;
        private PanelPersonalizado panelPersonalizado3;
        private PanelPersonalizado panelPersonalizado4;
        private Panel panel2;
        private PanelPersonalizado panelPersonalizado5;
        private PanelPersonalizado panelPersonalizado6;
        private Label label34;
        private Button btnPDF;
        private ComboBox cmbOrigem;
        private DataGridViewTextBoxColumn Itens;
        private DataGridViewTextBoxColumn CodProd;
        private DataGridViewTextBoxColumn Produto;
        private DataGridViewTextBoxColumn Un;
        private DataGridViewTextBoxColumn PrecoUnit;
        private DataGridViewTextBoxColumn Qtd;
        private DataGridViewTextBoxColumn PrecoTotal;
        private DataGridViewTextBoxColumn CSOSN;
        private DataGridViewTextBoxColumn ICMS;
        private DataGridViewTextBoxColumn red_ICMS;
        private DataGridViewTextBoxColumn ICMSST;
        private DataGridViewTextBoxColumn Red_ICMSST;
        private DataGridViewTextBoxColumn _IVA;
        private DataGridViewTextBoxColumn CSTPisCofins;
        private DataGridViewTextBoxColumn CSTIPI;
        private DataGridViewTextBoxColumn _IPI;
        private DataGridViewTextBoxColumn NCM;
        private DataGridViewTextBoxColumn CFOP;
        private DataGridViewTextBoxColumn DescricaoCFOP;
        private DataGridViewTextBoxColumn BICMS;
        private DataGridViewTextBoxColumn VLICMS;
        private DataGridViewTextBoxColumn BICMSST;
        private DataGridViewTextBoxColumn VLICMSST;
        private DataGridViewTextBoxColumn ImpEstadual;
        private DataGridViewTextBoxColumn ImpNacional;
        private DataGridViewTextBoxColumn CEST;
        private DataGridViewTextBoxColumn EAN;
        private DataGridViewTextBoxColumn VlIPIDEVOL;
        private DataGridViewTextBoxColumn PerIPIDevolvido;
        private DataGridViewTextBoxColumn VLIPI;
        private DataGridViewTextBoxColumn Origem;
        private DataGridViewTextBoxColumn BaseIPI;
        private DataGridViewTextBoxColumn CSTIBSCBS;
        private DataGridViewTextBoxColumn ClassTributaria;
        private DataGridViewTextBoxColumn AliquotaDiferido;
        private GroupBox groupBox4;
        private txtValor3CasasDecimais txbDiferido;
        private Label label25;
        private GroupBox groupBox5;
        private GroupBox groupBox6;
        private ToolStripMenuItem gerarXMLToolStripMenuItem;
        private txtValor txbValorFrete;
        private Label label27;
        /// <summary>
        /// Creates the return repository on the connection from conn.conectar(). The finally block
        /// calls conn.desconectar() after the constructor returns and before the caller receives
        /// the repository. Direct queries in this file open their own connection through
        /// repo.Abrir().
        /// </summary>
        private DevolucaoXmlRepositorio RepositorioDevolucaoXml()
        {
            try { return new DevolucaoXmlRepositorio(conn.conectar()); }
            finally { conn.desconectar(); }
        }
        /// <summary>
        /// Starts a new XML-based return or edits the current one. No form state changes unless the
        /// dialog is confirmed.
        /// </summary>
        private void devolverEntradaToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                // A null status is treated as empty, so the comparison below never throws.
                var status = (txbStatusNFe.Text ?? "").Trim();
                // For example, a context with CodigoNota 15 and status AUTORIZADA gives null, and
                // a brand-new return is started. A context with CodigoNota 0 is edited whatever
                // the status says.
                var editandoDevolucao = (contextoDevolucaoXml != null && (contextoDevolucaoXml.CodigoNota == 0 || status.Equals("PENDENTE", StringComparison.OrdinalIgnoreCase)))
                    ? contextoDevolucaoXml : null;
                // The check passes when a return is being edited, when a saved note code is
                // loaded, or when the product grid holds only its new-row placeholder. Items typed
                // into an unsaved, unrelated draft therefore block the start.
                DevolucaoXml.Exigir(editandoDevolucao != null || !string.IsNullOrWhiteSpace(txbCodigo.Text) || dgvProduto.Rows.Cast<DataGridViewRow>().All(r => r.IsNewRow), "Ha itens de outro rascunho ainda nao gravado. Grave ou limpe esse rascunho antes de iniciar a devolucao.");
                var repo = RepositorioDevolucaoXml();
                // The dialog receives the repository, the company code, the emitter CNPJ and the
                // context being edited. A null context asks for a fresh selection.
                using (var frm = new SelecionarItensDevolucao(repo, parametros.CodEmpresa, cnpjemitente, editandoDevolucao))
                {
                    // Cancelling leaves the form exactly as it was.
                    if (frm.ShowDialog(this) != DialogResult.OK) return;
                    var ctx = frm.Resultado;
                    // The supplier is looked up by both code and CNPJ taken from the chosen
                    // context.
                    var fornecedor = repo.BuscarFornecedor(ctx.CodigoFornecedor, ctx.CnpjFornecedor);
                    var totais = new TotaisDevolucaoXml(ctx);
                    // Only a new return clears the screen, empties the note code and label, and
                    // disables the code box so no other note is loaded by code mid-flow. The
                    // context is assigned after LimpaTela. The status is forced to PENDENTE, so
                    // the next click meets the edit condition above and edits instead of starting
                    // over.
                    if (editandoDevolucao == null) { LimpaTela(); txbCodigo.Text = ""; lblCodNotaFiscalC.Text = ""; txbCodigo.Enabled = false; } contextoDevolucaoXml = ctx; txbStatusNFe.Text = "PENDENTE";
                    // The supplier goes first because it also locks the header controls. The items
                    // are filled afterwards.
                    PreencherFornecedorDevolucaoXml(fornecedor); PreencherItensDevolucaoXml();
                }
            }
            catch (Exception ex)
            {
                // Any exception from the steps above, including a failed draft check, ends here as
                // a warning. Changes already made before the failing step stay on the form.
                MessageBox.Show(this, ex.Message, "Devolucao de entrada", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Turns the form into a return of purchase addressed to the supplier row. The note type is
        /// set to 2 DEVOLUCAO, the finalidade to return and the direction to outgoing. Each column
        /// read here must exist in the row, or the DataRow indexer throws. DBNull values become
        /// empty strings through Convert.ToString.
        /// </summary>
        private void PreencherFornecedorDevolucaoXml(DataRow f)
        {
            radioFornecedor.Checked = true; lblClienteFornecedor.Text = "F"; lblCliFor.Text = "Fornecedor";
            txbCodTipoNotaFiscal.Text = "2"; txbNomeTipoNotaFiscal.Text = "DEVOLUCAO"; cmbFinalidade.Text = "DEVOLUÇÃO"; radioSaida.Checked = true;
            txbCodCliente.Text = Convert.ToString(f["Codigo"]); txbNomeCliente.Text = Convert.ToString(f["Nome"]); txbCPF.Text = Convert.ToString(f["CPF"]); txbRG.Text = Convert.ToString(f["RG"]);
            txbEndereco.Text = Convert.ToString(f["Endereco"]); txbCidade.Text = Convert.ToString(f["NomeCidade"]); txbBairro.Text = Convert.ToString(f["Bairro"]); txbEstado.Text = Convert.ToString(f["UF"]);
            txbNumeroEndereco.Text = Convert.ToString(f["Numero"]); txbCEP.Text = Convert.ToString(f["CEP"]); txbEmail.Text = Convert.ToString(f["Email"]);
            txbContribuinteICMS.Text = Convert.ToString(f["ContribuinteICMS"]); txbCodTipoContribuinte.Text = Convert.ToString(f["CodTipoContribuinte"]); txbNomeTipoContribuinte.Text = Convert.ToString(f["NomeTipoContribuinte"]);
            lblIBGE.Text = Convert.ToString(f["IBGE"]); lblFisicaJuridica.Text = Convert.ToString(f["FisicaJuridica"]);
            // Index 0 when the emitter state equals the supplier state, ignoring case, otherwise
            // 1. For example, SP with sp gives 0, and SP with RJ gives 1.
            cmbDestinoOperacao.SelectedIndex = string.Equals(estadoEmitente, txbEstado.Text, StringComparison.OrdinalIgnoreCase) ? 0 : 1;
            // Freight is set to the "SEM" option for every return built here.
            txbNaturezaOperacao.Text = "DEVOLUCAO DE COMPRA"; radioSEM.Checked = true;
            // The marker is removed first and then put in front once. For observation X the text
            // becomes the marker, a space and X, and running this again gives the same text
            // instead of a second marker.
            var obs = txbObervacao.Text.Replace(DevolucaoXml.Marcador, "").Trim(); txbObervacao.Text = DevolucaoXml.Marcador + " " + obs;
            // Locking comes last, after every field it disables has been filled.
            BloquearControlesDevolucaoXml();
        }
        /// <summary>
        /// Disables the header, recipient, key and totals inputs and blocks row deletion in both
        /// grids, saving the prior states for LimparContextoDevolucaoXml.
        /// </summary>
        private void BloquearControlesDevolucaoXml()
        {
            // Controls.Find with true searches nested containers by Name. A name that matches no
            // control is skipped without error.
            var nomes = new[] { "txbCodTipoNotaFiscal", "txbNomeTipoNotaFiscal", "radioCliente", "radioFornecedor", "radioEntrada", "radioSaida", "cmbFinalidade", "txbCodCliente", "txbNomeCliente", "txbCPF", "txbRG", "txbEndereco", "txbCidade", "txbBairro", "txbEstado", "txbNumeroEndereco", "txbCEP", "txbEmail", "txbCodTipoContribuinte", "txbNomeTipoContribuinte", "txbContribuinteICMS", "cmbDestinoOperacao", "btnInserir", "btnInserirChave", "txbChaveReferenciada", "txbDesconto", "txbOutrasDespesas", "txbValorFrete", "txbValorIPIDevolvido", "txbPercentualIPIDevolvido" };
            // Only the first Enabled value seen for a control is stored. Repeated locks therefore
            // keep the state from before any lock, not the false set by the previous one.
            foreach (var nome in nomes) foreach (Control c in Controls.Find(nome, true)) { if (!estadosDevolucaoXml.ContainsKey(c)) estadosDevolucaoXml.Add(c, c.Enabled); c.Enabled = false; }
            if (!gradesDevolucaoXmlBloqueadas) { excluirProdutoAntesDevolucaoXml = dgvProduto.AllowUserToDeleteRows; excluirChaveAntesDevolucaoXml = dgvChaveReferenciada.AllowUserToDeleteRows; gradesDevolucaoXmlBloqueadas = true; }
            // Deletion is turned off on every call, even when the saved values were taken earlier.
            dgvProduto.AllowUserToDeleteRows = false; dgvChaveReferenciada.AllowUserToDeleteRows = false;
        }
        /// <summary>
        /// Leaves return mode: it drops the context and restores what the lock saved.
        /// </summary>
        private void LimparContextoDevolucaoXml()
        {
            contextoDevolucaoXml = null;
            // Controls disposed since the lock are skipped, because setting Enabled on them would
            // fail.
            foreach (var item in estadosDevolucaoXml) if (!item.Key.IsDisposed) item.Key.Enabled = item.Value;
            // Emptying the map lets the next lock record fresh states.
            estadosDevolucaoXml.Clear();
            // The grids are restored only if a lock saved their values. Without a prior lock, the
            // current permissions are kept.
            if (gradesDevolucaoXmlBloqueadas) { dgvProduto.AllowUserToDeleteRows = excluirProdutoAntesDevolucaoXml; dgvChaveReferenciada.AllowUserToDeleteRows = excluirChaveAntesDevolucaoXml; gradesDevolucaoXmlBloqueadas = false; }
        }
        /// <summary>
        /// Called for a loaded note. It returns true only when a saved return context was found and
        /// put back on the form. Otherwise it returns false, and for notes without the marker it
        /// also clears any leftover return state.
        /// </summary>
        private bool CarregarItensDevolucaoXml()
        {
            // Notes without the marker are ordinary sales. Clearing here unlocks controls that a
            // previous return may have left disabled.
            if (preenchendoDevolucaoXml) return false; if (!(txbObervacao.Text ?? "").Contains(DevolucaoXml.Marcador)) { LimparContextoDevolucaoXml(); return false; }
            // An empty label, non-numeric text or a code of 0 or below returns false without
            // touching the context or the locks.
            if (!int.TryParse(lblCodNotaFiscalC.Text, out int nota) || nota <= 0) return false;
            var repo = RepositorioDevolucaoXml();
            // Becomes true only when the table dbo.NotaFiscalDevolucaoXml exists, as reported by
            // OBJECT_ID with type U.
            bool V02Pronta;
            using (var c = repo.Abrir())
            using (var cmd = new SqlCommand("SELECT CASE WHEN OBJECT_ID('dbo.NotaFiscalDevolucaoXml','U') IS NULL THEN 0 ELSE 1 END", c))
                V02Pronta = Convert.ToInt32(cmd.ExecuteScalar()) == 1;
            // Without the table, no context is loaded and the null path below is taken.
            var ctx = V02Pronta ? repo.CarregarContexto(parametros.CodEmpresa, nota) : null;
            // The marker was already confirmed above, so the condition handed to Exigir is false
            // here. A marked note whose context cannot be loaded takes this path, with the
            // missing-metadata message, after its locks are cleared.
            if (ctx == null) { LimparContextoDevolucaoXml(); DevolucaoXml.Exigir(!txbObervacao.Text.Contains(DevolucaoXml.Marcador), "Metadados de devolucao ausentes. Nao prossiga pelo fluxo de venda."); return false; }
            // The order is assign, lock, then fill, matching the toolbar flow. The fill runs with
            // the context already set and the fixed fields already disabled.
            contextoDevolucaoXml = ctx; BloquearControlesDevolucaoXml(); PreencherItensDevolucaoXml(); return true;
        }
    }
}
