// Designer part of frmPrincipal (missing from the first commit): the controls its code names, the
// timers, the left shortcut panel the tutorial points at, and the main menu wired to the handlers
// of frmPrincipal*.cs by their names.
namespace Principal
{
    partial class frmPrincipal
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblEmpresaReduzido = new System.Windows.Forms.TextBox();
            this.lblUsuario = new System.Windows.Forms.Label();
            this.btnProduto = new System.Windows.Forms.Button();
            this.btnCliente = new System.Windows.Forms.Button();
            this.btnPDV = new System.Windows.Forms.Button();
            this.btnOS = new System.Windows.Forms.Button();
            this.panelNotificacoes = new System.Windows.Forms.Panel();
            this.lblNotificacoes = new System.Windows.Forms.Label();
            this.btnSugestaoCompra = new System.Windows.Forms.Button();
            this.btnAlertaOS = new System.Windows.Forms.Button();
            this.btnProdutoSemGiro = new System.Windows.Forms.Button();
            this.btnAlertaValidade = new System.Windows.Forms.Button();
            this.btnTitulosVencendo = new System.Windows.Forms.Button();
            this.btnAniversariantes = new System.Windows.Forms.Button();
            this.panelRodape = new System.Windows.Forms.FlowLayoutPanel();
            this.lblTituloEmpresa = new System.Windows.Forms.Label();
            this.lbEmpresa = new System.Windows.Forms.Label();
            this.lblTituloUsuario = new System.Windows.Forms.Label();
            this.lbUsuario = new System.Windows.Forms.Label();
            this.lblTituloServidor = new System.Windows.Forms.Label();
            this.lblServidor = new System.Windows.Forms.Label();
            this.lblTituloBanco = new System.Windows.Forms.Label();
            this.lblBanco = new System.Windows.Forms.Label();
            this.lblTituloTerminal = new System.Windows.Forms.Label();
            this.lblTerminal = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolVersao = new System.Windows.Forms.ToolStripButton();
            this.cadastrosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clientesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.produtoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.serviçoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vendedorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.usuáriosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cidadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transportadoraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cartãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pIXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.centroDeCustoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.planoDeContasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.VenderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pDVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vendasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buscaVendasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.orçamentoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ordemDeServiçoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.criarNFeDeVendasToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.devoluçãoDeProdutosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trocaDeProdutosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.carteiraDoClienteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.painelDeliveryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.criarAnúncioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.caixaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buscarCaixaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.conferênciaCaixaCegoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fechamentoPedidoClienteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controleDePagamentoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controleDeTranspoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.relatóriosVendasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vendasNoPeríodoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vendasComLucratividadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vendasPorClienteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gráficoDeVendasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.descontosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.acréscimosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.retiradasESangriasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.compraProgramadaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mapaDeCalorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.estoqueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.entradaDeMercadoriaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.acertoDeEstoqueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transformaçãoDeMatériaPrimaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emissãoDeEtiquetaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gerarCargaBalançaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportarEPriceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.relatóriosEstoqueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.estoqueDeUmDiaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.financeiroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.baixaReceberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.baixaCartãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.criarBoletosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.conciliaçãoBancáriaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.integraçãoScanntechToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controleMensalistaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mensalidadesDoSistemaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.relatóriosFinanceiroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.receberPorPeríodoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.receberComBoletoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bancosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastroContaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.movimentaçãoBancáriaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.operaçõesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fiscalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emissãoDeNFeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportarXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.relatórioFiscalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spedFiscalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spedContribuiçõesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tributaçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tributaçãoDeServiçoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tipoDeNotaFiscalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tipoDeContribuinteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inteligênciaTributáriaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emissãoDeNFSeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emailDoMDFeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xmlParaOContadorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importarCFOPNCMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.utilitáriosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chatIAVendasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jornadaDeCrescimentoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reindexarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportarDadosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configuraçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importarCertificadoA1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.obvaNoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.parâmetroDinâmicoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.panelNotificacoes.SuspendLayout();
            this.panelRodape.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cadastrosToolStripMenuItem,
            this.VenderToolStripMenuItem,
            this.estoqueToolStripMenuItem,
            this.financeiroToolStripMenuItem,
            this.bancosToolStripMenuItem,
            this.fiscalToolStripMenuItem,
            this.utilitáriosToolStripMenuItem,
            this.configuraçãoToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1264, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // cadastrosToolStripMenuItem
            // 
            this.cadastrosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clientesToolStripMenuItem,
            this.produtoToolStripMenuItem,
            this.serviçoToolStripMenuItem,
            this.vendedorToolStripMenuItem,
            this.usuáriosToolStripMenuItem,
            this.cidadeToolStripMenuItem,
            this.transportadoraToolStripMenuItem,
            this.cartãoToolStripMenuItem,
            this.pIXToolStripMenuItem,
            this.centroDeCustoToolStripMenuItem,
            this.planoDeContasToolStripMenuItem});
            this.cadastrosToolStripMenuItem.Name = "cadastrosToolStripMenuItem";
            this.cadastrosToolStripMenuItem.Text = "Cadastros";
            // 
            // clientesToolStripMenuItem
            // 
            this.clientesToolStripMenuItem.Name = "clientesToolStripMenuItem";
            this.clientesToolStripMenuItem.Text = "Clientes";
            this.clientesToolStripMenuItem.Click += new System.EventHandler(this.clientesToolStripMenuItem_Click);
            // 
            // produtoToolStripMenuItem
            // 
            this.produtoToolStripMenuItem.Name = "produtoToolStripMenuItem";
            this.produtoToolStripMenuItem.Text = "Produtos";
            this.produtoToolStripMenuItem.Click += new System.EventHandler(this.produtoToolStripMenuItem_Click);
            // 
            // serviçoToolStripMenuItem
            // 
            this.serviçoToolStripMenuItem.Name = "serviçoToolStripMenuItem";
            this.serviçoToolStripMenuItem.Text = "Serviço";
            this.serviçoToolStripMenuItem.Click += new System.EventHandler(this.serviçoToolStripMenuItem_Click);
            // 
            // vendedorToolStripMenuItem
            // 
            this.vendedorToolStripMenuItem.Name = "vendedorToolStripMenuItem";
            this.vendedorToolStripMenuItem.Text = "Vendedor";
            this.vendedorToolStripMenuItem.Click += new System.EventHandler(this.vendedorToolStripMenuItem_Click);
            // 
            // usuáriosToolStripMenuItem
            // 
            this.usuáriosToolStripMenuItem.Name = "usuáriosToolStripMenuItem";
            this.usuáriosToolStripMenuItem.Text = "Usuários";
            this.usuáriosToolStripMenuItem.Click += new System.EventHandler(this.usuáriosToolStripMenuItem_Click);
            // 
            // cidadeToolStripMenuItem
            // 
            this.cidadeToolStripMenuItem.Name = "cidadeToolStripMenuItem";
            this.cidadeToolStripMenuItem.Text = "Cidade";
            this.cidadeToolStripMenuItem.Click += new System.EventHandler(this.cidadeToolStripMenuItem_Click);
            // 
            // transportadoraToolStripMenuItem
            // 
            this.transportadoraToolStripMenuItem.Name = "transportadoraToolStripMenuItem";
            this.transportadoraToolStripMenuItem.Text = "Transportadora";
            this.transportadoraToolStripMenuItem.Click += new System.EventHandler(this.transportadoraToolStripMenuItem_Click);
            // 
            // cartãoToolStripMenuItem
            // 
            this.cartãoToolStripMenuItem.Name = "cartãoToolStripMenuItem";
            this.cartãoToolStripMenuItem.Text = "Cartão";
            this.cartãoToolStripMenuItem.Click += new System.EventHandler(this.cartãoToolStripMenuItem_Click);
            // 
            // pIXToolStripMenuItem
            // 
            this.pIXToolStripMenuItem.Name = "pIXToolStripMenuItem";
            this.pIXToolStripMenuItem.Text = "PIX";
            this.pIXToolStripMenuItem.Click += new System.EventHandler(this.pIXToolStripMenuItem_Click);
            // 
            // centroDeCustoToolStripMenuItem
            // 
            this.centroDeCustoToolStripMenuItem.Name = "centroDeCustoToolStripMenuItem";
            this.centroDeCustoToolStripMenuItem.Text = "Centro de Custo";
            this.centroDeCustoToolStripMenuItem.Click += new System.EventHandler(this.centroDeCustoToolStripMenuItem_Click);
            // 
            // planoDeContasToolStripMenuItem
            // 
            this.planoDeContasToolStripMenuItem.Name = "planoDeContasToolStripMenuItem";
            this.planoDeContasToolStripMenuItem.Text = "Plano de Contas";
            this.planoDeContasToolStripMenuItem.Click += new System.EventHandler(this.planoDeContasToolStripMenuItem_Click);
            // 
            // VenderToolStripMenuItem
            // 
            this.VenderToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pDVToolStripMenuItem,
            this.vendasToolStripMenuItem,
            this.buscaVendasToolStripMenuItem,
            this.orçamentoToolStripMenuItem,
            this.ordemDeServiçoToolStripMenuItem,
            this.criarNFeDeVendasToolStripMenuItem1,
            this.devoluçãoDeProdutosToolStripMenuItem,
            this.trocaDeProdutosToolStripMenuItem,
            this.carteiraDoClienteToolStripMenuItem,
            this.painelDeliveryToolStripMenuItem,
            this.criarAnúncioToolStripMenuItem,
            this.caixaToolStripMenuItem,
            this.fechamentoPedidoClienteToolStripMenuItem,
            this.controleDePagamentoToolStripMenuItem,
            this.controleDeTranspoToolStripMenuItem,
            this.relatóriosVendasToolStripMenuItem});
            this.VenderToolStripMenuItem.Name = "VenderToolStripMenuItem";
            this.VenderToolStripMenuItem.Text = "Vender";
            // 
            // pDVToolStripMenuItem
            // 
            this.pDVToolStripMenuItem.Name = "pDVToolStripMenuItem";
            this.pDVToolStripMenuItem.Text = "PDV";
            this.pDVToolStripMenuItem.Click += new System.EventHandler(this.pDVToolStripMenuItem_Click);
            // 
            // vendasToolStripMenuItem
            // 
            this.vendasToolStripMenuItem.Name = "vendasToolStripMenuItem";
            this.vendasToolStripMenuItem.Text = "Vendas";
            this.vendasToolStripMenuItem.Click += new System.EventHandler(this.vendasToolStripMenuItem_Click);
            // 
            // buscaVendasToolStripMenuItem
            // 
            this.buscaVendasToolStripMenuItem.Name = "buscaVendasToolStripMenuItem";
            this.buscaVendasToolStripMenuItem.Text = "Busca Vendas";
            this.buscaVendasToolStripMenuItem.Click += new System.EventHandler(this.buscaVendasToolStripMenuItem_Click);
            // 
            // orçamentoToolStripMenuItem
            // 
            this.orçamentoToolStripMenuItem.Name = "orçamentoToolStripMenuItem";
            this.orçamentoToolStripMenuItem.Text = "Orçamento";
            this.orçamentoToolStripMenuItem.Click += new System.EventHandler(this.orçamentoToolStripMenuItem_Click);
            // 
            // ordemDeServiçoToolStripMenuItem
            // 
            this.ordemDeServiçoToolStripMenuItem.Name = "ordemDeServiçoToolStripMenuItem";
            this.ordemDeServiçoToolStripMenuItem.Text = "Ordem de Serviço";
            this.ordemDeServiçoToolStripMenuItem.Click += new System.EventHandler(this.ordemDeServiçoToolStripMenuItem_Click);
            // 
            // criarNFeDeVendasToolStripMenuItem1
            // 
            this.criarNFeDeVendasToolStripMenuItem1.Name = "criarNFeDeVendasToolStripMenuItem1";
            this.criarNFeDeVendasToolStripMenuItem1.Text = "Criar NF-e de Vendas";
            this.criarNFeDeVendasToolStripMenuItem1.Click += new System.EventHandler(this.criarNFeDeVendasToolStripMenuItem1_Click);
            // 
            // devoluçãoDeProdutosToolStripMenuItem
            // 
            this.devoluçãoDeProdutosToolStripMenuItem.Name = "devoluçãoDeProdutosToolStripMenuItem";
            this.devoluçãoDeProdutosToolStripMenuItem.Text = "Devolução de Produtos";
            this.devoluçãoDeProdutosToolStripMenuItem.Click += new System.EventHandler(this.devoluçãoDeProdutosToolStripMenuItem_Click);
            // 
            // trocaDeProdutosToolStripMenuItem
            // 
            this.trocaDeProdutosToolStripMenuItem.Name = "trocaDeProdutosToolStripMenuItem";
            this.trocaDeProdutosToolStripMenuItem.Text = "Troca de Produtos";
            this.trocaDeProdutosToolStripMenuItem.Click += new System.EventHandler(this.trocaDeProdutosToolStripMenuItem_Click);
            // 
            // carteiraDoClienteToolStripMenuItem
            // 
            this.carteiraDoClienteToolStripMenuItem.Name = "carteiraDoClienteToolStripMenuItem";
            this.carteiraDoClienteToolStripMenuItem.Text = "Carteira do Cliente";
            this.carteiraDoClienteToolStripMenuItem.Click += new System.EventHandler(this.carteiraDoClienteToolStripMenuItem_Click);
            // 
            // painelDeliveryToolStripMenuItem
            // 
            this.painelDeliveryToolStripMenuItem.Name = "painelDeliveryToolStripMenuItem";
            this.painelDeliveryToolStripMenuItem.Text = "Painel Delivery";
            this.painelDeliveryToolStripMenuItem.Click += new System.EventHandler(this.painelDeliveryToolStripMenuItem_Click);
            // 
            // criarAnúncioToolStripMenuItem
            // 
            this.criarAnúncioToolStripMenuItem.Name = "criarAnúncioToolStripMenuItem";
            this.criarAnúncioToolStripMenuItem.Text = "Criar Anúncio";
            this.criarAnúncioToolStripMenuItem.Click += new System.EventHandler(this.criarAnúncioToolStripMenuItem_Click);
            // 
            // caixaToolStripMenuItem
            // 
            this.caixaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buscarCaixaToolStripMenuItem,
            this.conferênciaCaixaCegoToolStripMenuItem});
            this.caixaToolStripMenuItem.Name = "caixaToolStripMenuItem";
            this.caixaToolStripMenuItem.Text = "Caixa";
            // 
            // buscarCaixaToolStripMenuItem
            // 
            this.buscarCaixaToolStripMenuItem.Name = "buscarCaixaToolStripMenuItem";
            this.buscarCaixaToolStripMenuItem.Text = "Buscar Caixa";
            this.buscarCaixaToolStripMenuItem.Click += new System.EventHandler(this.buscarCaixaToolStripMenuItem_Click);
            // 
            // conferênciaCaixaCegoToolStripMenuItem
            // 
            this.conferênciaCaixaCegoToolStripMenuItem.Name = "conferênciaCaixaCegoToolStripMenuItem";
            this.conferênciaCaixaCegoToolStripMenuItem.Text = "Conferência Caixa Cego";
            // 
            // fechamentoPedidoClienteToolStripMenuItem
            // 
            this.fechamentoPedidoClienteToolStripMenuItem.Name = "fechamentoPedidoClienteToolStripMenuItem";
            this.fechamentoPedidoClienteToolStripMenuItem.Text = "Fechamento Pedido Cliente";
            // 
            // controleDePagamentoToolStripMenuItem
            // 
            this.controleDePagamentoToolStripMenuItem.Name = "controleDePagamentoToolStripMenuItem";
            this.controleDePagamentoToolStripMenuItem.Text = "Controle de Pagamento";
            // 
            // controleDeTranspoToolStripMenuItem
            // 
            this.controleDeTranspoToolStripMenuItem.Name = "controleDeTranspoToolStripMenuItem";
            this.controleDeTranspoToolStripMenuItem.Text = "Controle de Transporte";
            // 
            // relatóriosVendasToolStripMenuItem
            // 
            this.relatóriosVendasToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.vendasNoPeríodoToolStripMenuItem,
            this.vendasComLucratividadeToolStripMenuItem,
            this.vendasPorClienteToolStripMenuItem,
            this.gráficoDeVendasToolStripMenuItem,
            this.descontosToolStripMenuItem,
            this.acréscimosToolStripMenuItem,
            this.retiradasESangriasToolStripMenuItem,
            this.compraProgramadaToolStripMenuItem,
            this.mapaDeCalorToolStripMenuItem});
            this.relatóriosVendasToolStripMenuItem.Name = "relatóriosVendasToolStripMenuItem";
            this.relatóriosVendasToolStripMenuItem.Text = "Relatórios";
            // 
            // vendasNoPeríodoToolStripMenuItem
            // 
            this.vendasNoPeríodoToolStripMenuItem.Name = "vendasNoPeríodoToolStripMenuItem";
            this.vendasNoPeríodoToolStripMenuItem.Text = "Vendas no Período";
            this.vendasNoPeríodoToolStripMenuItem.Click += new System.EventHandler(this.vendasNoPeríodoToolStripMenuItem_Click);
            // 
            // vendasComLucratividadeToolStripMenuItem
            // 
            this.vendasComLucratividadeToolStripMenuItem.Name = "vendasComLucratividadeToolStripMenuItem";
            this.vendasComLucratividadeToolStripMenuItem.Text = "Vendas com Lucratividade";
            this.vendasComLucratividadeToolStripMenuItem.Click += new System.EventHandler(this.vendasComLucratividadeToolStripMenuItem_Click);
            // 
            // vendasPorClienteToolStripMenuItem
            // 
            this.vendasPorClienteToolStripMenuItem.Name = "vendasPorClienteToolStripMenuItem";
            this.vendasPorClienteToolStripMenuItem.Text = "Vendas por Cliente";
            this.vendasPorClienteToolStripMenuItem.Click += new System.EventHandler(this.vendasPorClienteToolStripMenuItem_Click);
            // 
            // gráficoDeVendasToolStripMenuItem
            // 
            this.gráficoDeVendasToolStripMenuItem.Name = "gráficoDeVendasToolStripMenuItem";
            this.gráficoDeVendasToolStripMenuItem.Text = "Gráfico de Vendas";
            this.gráficoDeVendasToolStripMenuItem.Click += new System.EventHandler(this.gráficoDeVendasToolStripMenuItem_Click);
            // 
            // descontosToolStripMenuItem
            // 
            this.descontosToolStripMenuItem.Name = "descontosToolStripMenuItem";
            this.descontosToolStripMenuItem.Text = "Descontos";
            this.descontosToolStripMenuItem.Click += new System.EventHandler(this.descontosToolStripMenuItem_Click);
            // 
            // acréscimosToolStripMenuItem
            // 
            this.acréscimosToolStripMenuItem.Name = "acréscimosToolStripMenuItem";
            this.acréscimosToolStripMenuItem.Text = "Acréscimos";
            this.acréscimosToolStripMenuItem.Click += new System.EventHandler(this.acréscimosToolStripMenuItem_Click);
            // 
            // retiradasESangriasToolStripMenuItem
            // 
            this.retiradasESangriasToolStripMenuItem.Name = "retiradasESangriasToolStripMenuItem";
            this.retiradasESangriasToolStripMenuItem.Text = "Retiradas e Sangrias";
            this.retiradasESangriasToolStripMenuItem.Click += new System.EventHandler(this.retiradasESangriasToolStripMenuItem_Click);
            // 
            // compraProgramadaToolStripMenuItem
            // 
            this.compraProgramadaToolStripMenuItem.Name = "compraProgramadaToolStripMenuItem";
            this.compraProgramadaToolStripMenuItem.Text = "Compra Programada";
            this.compraProgramadaToolStripMenuItem.Click += new System.EventHandler(this.compraProgramadaToolStripMenuItem_Click);
            // 
            // mapaDeCalorToolStripMenuItem
            // 
            this.mapaDeCalorToolStripMenuItem.Name = "mapaDeCalorToolStripMenuItem";
            this.mapaDeCalorToolStripMenuItem.Text = "Mapa de Calor";
            this.mapaDeCalorToolStripMenuItem.Click += new System.EventHandler(this.mapaDeCalorToolStripMenuItem_Click);
            // 
            // estoqueToolStripMenuItem
            // 
            this.estoqueToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.entradaDeMercadoriaToolStripMenuItem,
            this.acertoDeEstoqueToolStripMenuItem,
            this.transformaçãoDeMatériaPrimaToolStripMenuItem,
            this.emissãoDeEtiquetaToolStripMenuItem,
            this.gerarCargaBalançaToolStripMenuItem,
            this.exportarEPriceToolStripMenuItem,
            this.relatóriosEstoqueToolStripMenuItem});
            this.estoqueToolStripMenuItem.Name = "estoqueToolStripMenuItem";
            this.estoqueToolStripMenuItem.Text = "Estoque";
            // 
            // entradaDeMercadoriaToolStripMenuItem
            // 
            this.entradaDeMercadoriaToolStripMenuItem.Name = "entradaDeMercadoriaToolStripMenuItem";
            this.entradaDeMercadoriaToolStripMenuItem.Text = "Entrada de Mercadoria";
            this.entradaDeMercadoriaToolStripMenuItem.Click += new System.EventHandler(this.entradaDeMercadoriaToolStripMenuItem_Click);
            // 
            // acertoDeEstoqueToolStripMenuItem
            // 
            this.acertoDeEstoqueToolStripMenuItem.Name = "acertoDeEstoqueToolStripMenuItem";
            this.acertoDeEstoqueToolStripMenuItem.Text = "Acerto de Estoque";
            this.acertoDeEstoqueToolStripMenuItem.Click += new System.EventHandler(this.acertoDeEstoqueToolStripMenuItem_Click);
            // 
            // transformaçãoDeMatériaPrimaToolStripMenuItem
            // 
            this.transformaçãoDeMatériaPrimaToolStripMenuItem.Name = "transformaçãoDeMatériaPrimaToolStripMenuItem";
            this.transformaçãoDeMatériaPrimaToolStripMenuItem.Text = "Transformação de Matéria-Prima";
            this.transformaçãoDeMatériaPrimaToolStripMenuItem.Click += new System.EventHandler(this.transformaçãoDeMatériaPrimaToolStripMenuItem_Click);
            // 
            // emissãoDeEtiquetaToolStripMenuItem
            // 
            this.emissãoDeEtiquetaToolStripMenuItem.Name = "emissãoDeEtiquetaToolStripMenuItem";
            this.emissãoDeEtiquetaToolStripMenuItem.Text = "Emissão de Etiqueta";
            this.emissãoDeEtiquetaToolStripMenuItem.Click += new System.EventHandler(this.emissãoDeEtiquetaToolStripMenuItem_Click);
            // 
            // gerarCargaBalançaToolStripMenuItem
            // 
            this.gerarCargaBalançaToolStripMenuItem.Name = "gerarCargaBalançaToolStripMenuItem";
            this.gerarCargaBalançaToolStripMenuItem.Text = "Gerar Carga Balança";
            this.gerarCargaBalançaToolStripMenuItem.Click += new System.EventHandler(this.gerarCargaBalançaToolStripMenuItem_Click);
            // 
            // exportarEPriceToolStripMenuItem
            // 
            this.exportarEPriceToolStripMenuItem.Name = "exportarEPriceToolStripMenuItem";
            this.exportarEPriceToolStripMenuItem.Text = "Exportar e-Price";
            this.exportarEPriceToolStripMenuItem.Click += new System.EventHandler(this.exportarEPriceToolStripMenuItem_Click);
            // 
            // relatóriosEstoqueToolStripMenuItem
            // 
            this.relatóriosEstoqueToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.estoqueDeUmDiaToolStripMenuItem});
            this.relatóriosEstoqueToolStripMenuItem.Name = "relatóriosEstoqueToolStripMenuItem";
            this.relatóriosEstoqueToolStripMenuItem.Text = "Relatórios";
            // 
            // estoqueDeUmDiaToolStripMenuItem
            // 
            this.estoqueDeUmDiaToolStripMenuItem.Name = "estoqueDeUmDiaToolStripMenuItem";
            this.estoqueDeUmDiaToolStripMenuItem.Text = "Estoque de um Dia";
            this.estoqueDeUmDiaToolStripMenuItem.Click += new System.EventHandler(this.estoqueDeUmDiaToolStripMenuItem_Click);
            // 
            // financeiroToolStripMenuItem
            // 
            this.financeiroToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.baixaReceberToolStripMenuItem,
            this.baixaCartãoToolStripMenuItem,
            this.criarBoletosToolStripMenuItem,
            this.controleMensalistaToolStripMenuItem,
            this.mensalidadesDoSistemaToolStripMenuItem,
            this.relatóriosFinanceiroToolStripMenuItem});
            this.financeiroToolStripMenuItem.Name = "financeiroToolStripMenuItem";
            this.financeiroToolStripMenuItem.Text = "Financeiro";
            // 
            // baixaReceberToolStripMenuItem
            // 
            this.baixaReceberToolStripMenuItem.Name = "baixaReceberToolStripMenuItem";
            this.baixaReceberToolStripMenuItem.Text = "Baixa Receber";
            this.baixaReceberToolStripMenuItem.Click += new System.EventHandler(this.baixaReceberToolStripMenuItem_Click);
            // 
            // baixaCartãoToolStripMenuItem
            // 
            this.baixaCartãoToolStripMenuItem.Name = "baixaCartãoToolStripMenuItem";
            this.baixaCartãoToolStripMenuItem.Text = "Baixa Cartão";
            this.baixaCartãoToolStripMenuItem.Click += new System.EventHandler(this.baixaCartãoToolStripMenuItem_Click);
            // 
            // criarBoletosToolStripMenuItem
            // 
            this.criarBoletosToolStripMenuItem.Name = "criarBoletosToolStripMenuItem";
            this.criarBoletosToolStripMenuItem.Text = "Criar Boletos";
            this.criarBoletosToolStripMenuItem.Click += new System.EventHandler(this.criarBoletosToolStripMenuItem_Click);
            // 
            // controleMensalistaToolStripMenuItem
            // 
            this.controleMensalistaToolStripMenuItem.Name = "controleMensalistaToolStripMenuItem";
            this.controleMensalistaToolStripMenuItem.Text = "Controle Mensalista";
            this.controleMensalistaToolStripMenuItem.Click += new System.EventHandler(this.controleMensalistaToolStripMenuItem_Click);
            // 
            // mensalidadesDoSistemaToolStripMenuItem
            // 
            this.mensalidadesDoSistemaToolStripMenuItem.Name = "mensalidadesDoSistemaToolStripMenuItem";
            this.mensalidadesDoSistemaToolStripMenuItem.Text = "Mensalidades do Sistema";
            this.mensalidadesDoSistemaToolStripMenuItem.Click += new System.EventHandler(this.mensalidadesDoSistemaToolStripMenuItem_Click);
            // 
            // relatóriosFinanceiroToolStripMenuItem
            // 
            this.relatóriosFinanceiroToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.receberPorPeríodoToolStripMenuItem,
            this.receberComBoletoToolStripMenuItem});
            this.relatóriosFinanceiroToolStripMenuItem.Name = "relatóriosFinanceiroToolStripMenuItem";
            this.relatóriosFinanceiroToolStripMenuItem.Text = "Relatórios";
            // 
            // receberPorPeríodoToolStripMenuItem
            // 
            this.receberPorPeríodoToolStripMenuItem.Name = "receberPorPeríodoToolStripMenuItem";
            this.receberPorPeríodoToolStripMenuItem.Text = "Receber por Período";
            this.receberPorPeríodoToolStripMenuItem.Click += new System.EventHandler(this.receberPorPeríodoToolStripMenuItem_Click);
            // 
            // receberComBoletoToolStripMenuItem
            // 
            this.receberComBoletoToolStripMenuItem.Name = "receberComBoletoToolStripMenuItem";
            this.receberComBoletoToolStripMenuItem.Text = "Receber com Boleto";
            this.receberComBoletoToolStripMenuItem.Click += new System.EventHandler(this.receberComBoletoToolStripMenuItem_Click);
            // 
            // bancosToolStripMenuItem
            // 
            this.bancosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cadastroContaToolStripMenuItem,
            this.movimentaçãoBancáriaToolStripMenuItem,
            this.operaçõesToolStripMenuItem,
            this.conciliaçãoBancáriaToolStripMenuItem});
            this.bancosToolStripMenuItem.Name = "bancosToolStripMenuItem";
            this.bancosToolStripMenuItem.Text = "Bancos";
            // 
            // cadastroContaToolStripMenuItem
            // 
            this.cadastroContaToolStripMenuItem.Name = "cadastroContaToolStripMenuItem";
            this.cadastroContaToolStripMenuItem.Text = "Cadastro de Conta";
            this.cadastroContaToolStripMenuItem.Click += new System.EventHandler(this.cadastroContaToolStripMenuItem_Click);
            // 
            // movimentaçãoBancáriaToolStripMenuItem
            // 
            this.movimentaçãoBancáriaToolStripMenuItem.Name = "movimentaçãoBancáriaToolStripMenuItem";
            this.movimentaçãoBancáriaToolStripMenuItem.Text = "Movimentação Bancária";
            this.movimentaçãoBancáriaToolStripMenuItem.Click += new System.EventHandler(this.movimentaçãoBancáriaToolStripMenuItem_Click);
            // 
            // operaçõesToolStripMenuItem
            // 
            this.operaçõesToolStripMenuItem.Name = "operaçõesToolStripMenuItem";
            this.operaçõesToolStripMenuItem.Text = "Operações";
            this.operaçõesToolStripMenuItem.Click += new System.EventHandler(this.operaçõesToolStripMenuItem_Click);
            // 
            // conciliaçãoBancáriaToolStripMenuItem
            // 
            this.conciliaçãoBancáriaToolStripMenuItem.Name = "conciliaçãoBancáriaToolStripMenuItem";
            this.conciliaçãoBancáriaToolStripMenuItem.Text = "Conciliação Bancária";
            this.conciliaçãoBancáriaToolStripMenuItem.Click += new System.EventHandler(this.conciliaçãoBancáriaToolStripMenuItem_Click);
            // 
            // fiscalToolStripMenuItem
            // 
            this.fiscalToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.emissãoDeNFeToolStripMenuItem,
            this.exportarXMLToolStripMenuItem,
            this.relatórioFiscalToolStripMenuItem,
            this.spedFiscalToolStripMenuItem,
            this.spedContribuiçõesToolStripMenuItem,
            this.tributaçãoToolStripMenuItem,
            this.tributaçãoDeServiçoToolStripMenuItem,
            this.tipoDeNotaFiscalToolStripMenuItem,
            this.tipoDeContribuinteToolStripMenuItem,
            this.inteligênciaTributáriaToolStripMenuItem,
            this.emissãoDeNFSeToolStripMenuItem,
            this.emailDoMDFeToolStripMenuItem,
            this.xmlParaOContadorToolStripMenuItem,
            this.importarCFOPNCMToolStripMenuItem});
            this.fiscalToolStripMenuItem.Name = "fiscalToolStripMenuItem";
            this.fiscalToolStripMenuItem.Text = "Fiscal";
            // 
            // emissãoDeNFeToolStripMenuItem
            // 
            this.emissãoDeNFeToolStripMenuItem.Name = "emissãoDeNFeToolStripMenuItem";
            this.emissãoDeNFeToolStripMenuItem.Text = "Emissão de NF-e";
            this.emissãoDeNFeToolStripMenuItem.Click += new System.EventHandler(this.emissãoDeNFeToolStripMenuItem_Click);
            // 
            // exportarXMLToolStripMenuItem
            // 
            this.exportarXMLToolStripMenuItem.Name = "exportarXMLToolStripMenuItem";
            this.exportarXMLToolStripMenuItem.Text = "Exportar XML";
            this.exportarXMLToolStripMenuItem.Click += new System.EventHandler(this.exportarXMLToolStripMenuItem_Click);
            // 
            // relatórioFiscalToolStripMenuItem
            // 
            this.relatórioFiscalToolStripMenuItem.Name = "relatórioFiscalToolStripMenuItem";
            this.relatórioFiscalToolStripMenuItem.Text = "Relatório Fiscal";
            this.relatórioFiscalToolStripMenuItem.Click += new System.EventHandler(this.relatórioFiscalToolStripMenuItem_Click);
            // 
            // spedFiscalToolStripMenuItem
            // 
            this.spedFiscalToolStripMenuItem.Name = "spedFiscalToolStripMenuItem";
            this.spedFiscalToolStripMenuItem.Text = "SPED Fiscal";
            this.spedFiscalToolStripMenuItem.Click += new System.EventHandler(this.spedFiscalToolStripMenuItem_Click);
            // 
            // spedContribuiçõesToolStripMenuItem
            // 
            this.spedContribuiçõesToolStripMenuItem.Name = "spedContribuiçõesToolStripMenuItem";
            this.spedContribuiçõesToolStripMenuItem.Text = "SPED Contribuições";
            this.spedContribuiçõesToolStripMenuItem.Click += new System.EventHandler(this.spedContribuiçõesToolStripMenuItem_Click);
            // 
            // tributaçãoToolStripMenuItem
            // 
            this.tributaçãoToolStripMenuItem.Name = "tributaçãoToolStripMenuItem";
            this.tributaçãoToolStripMenuItem.Text = "Tributação";
            this.tributaçãoToolStripMenuItem.Click += new System.EventHandler(this.tributaçãoToolStripMenuItem_Click);
            // 
            // tributaçãoDeServiçoToolStripMenuItem
            // 
            this.tributaçãoDeServiçoToolStripMenuItem.Name = "tributaçãoDeServiçoToolStripMenuItem";
            this.tributaçãoDeServiçoToolStripMenuItem.Text = "Tributação de Serviço";
            this.tributaçãoDeServiçoToolStripMenuItem.Click += new System.EventHandler(this.tributaçãoDeServiçoToolStripMenuItem_Click);
            // 
            // tipoDeNotaFiscalToolStripMenuItem
            // 
            this.tipoDeNotaFiscalToolStripMenuItem.Name = "tipoDeNotaFiscalToolStripMenuItem";
            this.tipoDeNotaFiscalToolStripMenuItem.Text = "Tipo de Nota Fiscal";
            this.tipoDeNotaFiscalToolStripMenuItem.Click += new System.EventHandler(this.tipoDeNotaFiscalToolStripMenuItem_Click);
            // 
            // tipoDeContribuinteToolStripMenuItem
            // 
            this.tipoDeContribuinteToolStripMenuItem.Name = "tipoDeContribuinteToolStripMenuItem";
            this.tipoDeContribuinteToolStripMenuItem.Text = "Tipo de Contribuinte";
            this.tipoDeContribuinteToolStripMenuItem.Click += new System.EventHandler(this.tipoDeContribuinteToolStripMenuItem_Click);
            // 
            // inteligênciaTributáriaToolStripMenuItem
            // 
            this.inteligênciaTributáriaToolStripMenuItem.Name = "inteligênciaTributáriaToolStripMenuItem";
            this.inteligênciaTributáriaToolStripMenuItem.Text = "Inteligência Tributária";
            this.inteligênciaTributáriaToolStripMenuItem.Click += new System.EventHandler(this.inteligênciaTributáriaToolStripMenuItem_Click);
            // 
            // emissãoDeNFSeToolStripMenuItem
            // 
            this.emissãoDeNFSeToolStripMenuItem.Name = "emissãoDeNFSeToolStripMenuItem";
            this.emissãoDeNFSeToolStripMenuItem.Text = "Emissão de NFS-e";
            this.emissãoDeNFSeToolStripMenuItem.Click += new System.EventHandler(this.emissãoDeNFSeToolStripMenuItem_Click);
            // 
            // emailDoMDFeToolStripMenuItem
            // 
            this.emailDoMDFeToolStripMenuItem.Name = "emailDoMDFeToolStripMenuItem";
            this.emailDoMDFeToolStripMenuItem.Text = "E-mail do MDF-e";
            this.emailDoMDFeToolStripMenuItem.Click += new System.EventHandler(this.emailDoMDFeToolStripMenuItem_Click);
            // 
            // xmlParaOContadorToolStripMenuItem
            // 
            this.xmlParaOContadorToolStripMenuItem.Name = "xmlParaOContadorToolStripMenuItem";
            this.xmlParaOContadorToolStripMenuItem.Text = "XML para o Contador";
            this.xmlParaOContadorToolStripMenuItem.Click += new System.EventHandler(this.xmlParaOContadorToolStripMenuItem_Click);
            // 
            // importarCFOPNCMToolStripMenuItem
            // 
            this.importarCFOPNCMToolStripMenuItem.Name = "importarCFOPNCMToolStripMenuItem";
            this.importarCFOPNCMToolStripMenuItem.Text = "Importar CFOP/NCM";
            this.importarCFOPNCMToolStripMenuItem.Click += new System.EventHandler(this.importarCFOPNCMToolStripMenuItem_Click);
            // 
            // utilitáriosToolStripMenuItem
            // 
            this.utilitáriosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.chatIAVendasToolStripMenuItem,
            this.jornadaDeCrescimentoToolStripMenuItem,
            this.backupToolStripMenuItem,
            this.reindexarToolStripMenuItem,
            this.exportarDadosToolStripMenuItem,
            this.integraçãoScanntechToolStripMenuItem,
            this.logsToolStripMenuItem});
            this.utilitáriosToolStripMenuItem.Name = "utilitáriosToolStripMenuItem";
            this.utilitáriosToolStripMenuItem.Text = "Utilitários";
            // 
            // chatIAVendasToolStripMenuItem
            // 
            this.chatIAVendasToolStripMenuItem.Name = "chatIAVendasToolStripMenuItem";
            this.chatIAVendasToolStripMenuItem.Text = "Chat IA de Vendas";
            this.chatIAVendasToolStripMenuItem.Click += new System.EventHandler(this.chatIAVendasToolStripMenuItem_Click);
            // 
            // jornadaDeCrescimentoToolStripMenuItem
            // 
            this.jornadaDeCrescimentoToolStripMenuItem.Name = "jornadaDeCrescimentoToolStripMenuItem";
            this.jornadaDeCrescimentoToolStripMenuItem.Text = "Jornada de Crescimento";
            this.jornadaDeCrescimentoToolStripMenuItem.Click += new System.EventHandler(this.jornadaDeCrescimentoToolStripMenuItem_Click);
            // 
            // backupToolStripMenuItem
            // 
            this.backupToolStripMenuItem.Name = "backupToolStripMenuItem";
            this.backupToolStripMenuItem.Text = "Backup";
            this.backupToolStripMenuItem.Click += new System.EventHandler(this.backupToolStripMenuItem_Click);
            // 
            // reindexarToolStripMenuItem
            // 
            this.reindexarToolStripMenuItem.Name = "reindexarToolStripMenuItem";
            this.reindexarToolStripMenuItem.Text = "Reindexar Banco de Dados";
            this.reindexarToolStripMenuItem.Click += new System.EventHandler(this.reindexarToolStripMenuItem_Click);
            // 
            // exportarDadosToolStripMenuItem
            // 
            this.exportarDadosToolStripMenuItem.Name = "exportarDadosToolStripMenuItem";
            this.exportarDadosToolStripMenuItem.Text = "Exportar Dados";
            this.exportarDadosToolStripMenuItem.Click += new System.EventHandler(this.exportarDadosToolStripMenuItem_Click);
            // 
            // integraçãoScanntechToolStripMenuItem
            // 
            this.integraçãoScanntechToolStripMenuItem.Name = "integraçãoScanntechToolStripMenuItem";
            this.integraçãoScanntechToolStripMenuItem.Text = "Integração Scanntech";
            this.integraçãoScanntechToolStripMenuItem.Click += new System.EventHandler(this.integraçãoScanntechToolStripMenuItem_Click);
            // 
            // logsToolStripMenuItem
            // 
            this.logsToolStripMenuItem.Name = "logsToolStripMenuItem";
            this.logsToolStripMenuItem.Text = "Logs";
            this.logsToolStripMenuItem.Click += new System.EventHandler(this.logsToolStripMenuItem_Click);
            // 
            // configuraçãoToolStripMenuItem
            // 
            this.configuraçãoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importarCertificadoA1ToolStripMenuItem,
            this.obvaNoToolStripMenuItem});
            this.configuraçãoToolStripMenuItem.Name = "configuraçãoToolStripMenuItem";
            this.configuraçãoToolStripMenuItem.Text = "Configuração";
            // 
            // importarCertificadoA1ToolStripMenuItem
            // 
            this.importarCertificadoA1ToolStripMenuItem.Name = "importarCertificadoA1ToolStripMenuItem";
            this.importarCertificadoA1ToolStripMenuItem.Text = "Importar Certificado A1";
            this.importarCertificadoA1ToolStripMenuItem.Click += new System.EventHandler(this.importarCertificadoA1ToolStripMenuItem_Click);
            // 
            // obvaNoToolStripMenuItem
            // 
            this.obvaNoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.parâmetroDinâmicoToolStripMenuItem});
            this.obvaNoToolStripMenuItem.Name = "obvaNoToolStripMenuItem";
            this.obvaNoToolStripMenuItem.Text = "Suporte";
            // 
            // parâmetroDinâmicoToolStripMenuItem
            // 
            this.parâmetroDinâmicoToolStripMenuItem.Name = "parâmetroDinâmicoToolStripMenuItem";
            this.parâmetroDinâmicoToolStripMenuItem.Text = "Parâmetro Dinâmico";
            this.parâmetroDinâmicoToolStripMenuItem.Click += new System.EventHandler(this.parâmetroDinâmicoToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(150)))), ((int)(((byte)(170)))));
            this.panel1.Controls.Add(this.btnOS);
            this.panel1.Controls.Add(this.btnPDV);
            this.panel1.Controls.Add(this.btnCliente);
            this.panel1.Controls.Add(this.btnProduto);
            this.panel1.Controls.Add(this.lblUsuario);
            this.panel1.Controls.Add(this.lblEmpresaReduzido);
            this.panel1.Controls.Add(this.picLogo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(6);
            this.panel1.Size = new System.Drawing.Size(170, 600);
            this.panel1.TabIndex = 1;
            // 
            // picLogo
            // 
            this.picLogo.BackColor = System.Drawing.Color.White;
            this.picLogo.Dock = System.Windows.Forms.DockStyle.Top;
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(158, 110);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            // 
            // lblEmpresaReduzido
            // 
            this.lblEmpresaReduzido.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(150)))), ((int)(((byte)(170)))));
            this.lblEmpresaReduzido.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblEmpresaReduzido.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblEmpresaReduzido.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblEmpresaReduzido.ForeColor = System.Drawing.Color.White;
            this.lblEmpresaReduzido.Multiline = true;
            this.lblEmpresaReduzido.Name = "lblEmpresaReduzido";
            this.lblEmpresaReduzido.ReadOnly = true;
            this.lblEmpresaReduzido.Size = new System.Drawing.Size(158, 40);
            this.lblEmpresaReduzido.TabIndex = 1;
            this.lblEmpresaReduzido.TabStop = false;
            this.lblEmpresaReduzido.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblUsuario
            // 
            this.lblUsuario.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblUsuario.ForeColor = System.Drawing.Color.White;
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Size = new System.Drawing.Size(158, 24);
            this.lblUsuario.TabIndex = 2;
            this.lblUsuario.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnProduto
            // 
            this.btnProduto.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnProduto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProduto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnProduto.ForeColor = System.Drawing.Color.White;
            this.btnProduto.Name = "btnProduto";
            this.btnProduto.Size = new System.Drawing.Size(158, 44);
            this.btnProduto.TabIndex = 3;
            this.btnProduto.Text = "Produto";
            this.btnProduto.UseVisualStyleBackColor = false;
            this.btnProduto.Click += new System.EventHandler(this.produtoToolStripMenuItem_Click);
            // 
            // btnCliente
            // 
            this.btnCliente.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnCliente.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCliente.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnCliente.ForeColor = System.Drawing.Color.White;
            this.btnCliente.Name = "btnCliente";
            this.btnCliente.Size = new System.Drawing.Size(158, 44);
            this.btnCliente.TabIndex = 4;
            this.btnCliente.Text = "Cliente";
            this.btnCliente.UseVisualStyleBackColor = false;
            this.btnCliente.Click += new System.EventHandler(this.clientesToolStripMenuItem_Click);
            // 
            // btnPDV
            // 
            this.btnPDV.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnPDV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPDV.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnPDV.ForeColor = System.Drawing.Color.White;
            this.btnPDV.Name = "btnPDV";
            this.btnPDV.Size = new System.Drawing.Size(158, 44);
            this.btnPDV.TabIndex = 5;
            this.btnPDV.Text = "PDV";
            this.btnPDV.UseVisualStyleBackColor = false;
            this.btnPDV.Click += new System.EventHandler(this.pDVToolStripMenuItem_Click);
            // 
            // btnOS
            // 
            this.btnOS.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnOS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnOS.ForeColor = System.Drawing.Color.White;
            this.btnOS.Name = "btnOS";
            this.btnOS.Size = new System.Drawing.Size(158, 44);
            this.btnOS.TabIndex = 6;
            this.btnOS.Text = "Ordem de Serviço";
            this.btnOS.UseVisualStyleBackColor = false;
            this.btnOS.Click += new System.EventHandler(this.ordemDeServiçoToolStripMenuItem_Click);
            // 
            // panelNotificacoes
            // 
            this.panelNotificacoes.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelNotificacoes.Controls.Add(this.btnAniversariantes);
            this.panelNotificacoes.Controls.Add(this.btnTitulosVencendo);
            this.panelNotificacoes.Controls.Add(this.btnAlertaValidade);
            this.panelNotificacoes.Controls.Add(this.btnProdutoSemGiro);
            this.panelNotificacoes.Controls.Add(this.btnAlertaOS);
            this.panelNotificacoes.Controls.Add(this.btnSugestaoCompra);
            this.panelNotificacoes.Controls.Add(this.lblNotificacoes);
            this.panelNotificacoes.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelNotificacoes.Name = "panelNotificacoes";
            this.panelNotificacoes.Padding = new System.Windows.Forms.Padding(6);
            this.panelNotificacoes.Size = new System.Drawing.Size(200, 600);
            this.panelNotificacoes.TabIndex = 2;
            // 
            // lblNotificacoes
            // 
            this.lblNotificacoes.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNotificacoes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblNotificacoes.Name = "lblNotificacoes";
            this.lblNotificacoes.Size = new System.Drawing.Size(188, 28);
            this.lblNotificacoes.TabIndex = 0;
            this.lblNotificacoes.Text = "Notificações";
            this.lblNotificacoes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSugestaoCompra
            // 
            this.btnSugestaoCompra.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnSugestaoCompra.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnSugestaoCompra.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSugestaoCompra.Name = "btnSugestaoCompra";
            this.btnSugestaoCompra.Size = new System.Drawing.Size(188, 40);
            this.btnSugestaoCompra.TabIndex = 1;
            this.btnSugestaoCompra.UseVisualStyleBackColor = false;
            this.btnSugestaoCompra.Visible = false;
            this.btnSugestaoCompra.Click += new System.EventHandler(this.btnSugestaoCompra_Click);
            // 
            // btnAlertaOS
            // 
            this.btnAlertaOS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnAlertaOS.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAlertaOS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAlertaOS.Name = "btnAlertaOS";
            this.btnAlertaOS.Size = new System.Drawing.Size(188, 40);
            this.btnAlertaOS.TabIndex = 2;
            this.btnAlertaOS.UseVisualStyleBackColor = false;
            this.btnAlertaOS.Visible = false;
            this.btnAlertaOS.Click += new System.EventHandler(this.btnAlertaOS_Click);
            // 
            // btnProdutoSemGiro
            // 
            this.btnProdutoSemGiro.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnProdutoSemGiro.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnProdutoSemGiro.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProdutoSemGiro.Name = "btnProdutoSemGiro";
            this.btnProdutoSemGiro.Size = new System.Drawing.Size(188, 40);
            this.btnProdutoSemGiro.TabIndex = 3;
            this.btnProdutoSemGiro.UseVisualStyleBackColor = false;
            this.btnProdutoSemGiro.Visible = false;
            this.btnProdutoSemGiro.Click += new System.EventHandler(this.btnProdutoSemGiro_Click);
            // 
            // btnAlertaValidade
            // 
            this.btnAlertaValidade.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnAlertaValidade.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAlertaValidade.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAlertaValidade.Name = "btnAlertaValidade";
            this.btnAlertaValidade.Size = new System.Drawing.Size(188, 40);
            this.btnAlertaValidade.TabIndex = 4;
            this.btnAlertaValidade.UseVisualStyleBackColor = false;
            this.btnAlertaValidade.Visible = false;
            this.btnAlertaValidade.Click += new System.EventHandler(this.btnAlertaValidade_Click);
            // 
            // btnTitulosVencendo
            // 
            this.btnTitulosVencendo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnTitulosVencendo.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnTitulosVencendo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTitulosVencendo.Name = "btnTitulosVencendo";
            this.btnTitulosVencendo.Size = new System.Drawing.Size(188, 40);
            this.btnTitulosVencendo.TabIndex = 5;
            this.btnTitulosVencendo.UseVisualStyleBackColor = false;
            this.btnTitulosVencendo.Visible = false;
            // 
            // btnAniversariantes
            // 
            this.btnAniversariantes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnAniversariantes.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAniversariantes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAniversariantes.Name = "btnAniversariantes";
            this.btnAniversariantes.Size = new System.Drawing.Size(188, 40);
            this.btnAniversariantes.TabIndex = 6;
            this.btnAniversariantes.UseVisualStyleBackColor = false;
            this.btnAniversariantes.Visible = false;
            // 
            // panelRodape
            // 
            this.panelRodape.Controls.Add(this.lblTituloEmpresa);
            this.panelRodape.Controls.Add(this.lbEmpresa);
            this.panelRodape.Controls.Add(this.lblTituloUsuario);
            this.panelRodape.Controls.Add(this.lbUsuario);
            this.panelRodape.Controls.Add(this.lblTituloServidor);
            this.panelRodape.Controls.Add(this.lblServidor);
            this.panelRodape.Controls.Add(this.lblTituloBanco);
            this.panelRodape.Controls.Add(this.lblBanco);
            this.panelRodape.Controls.Add(this.lblTituloTerminal);
            this.panelRodape.Controls.Add(this.lblTerminal);
            this.panelRodape.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelRodape.Name = "panelRodape";
            this.panelRodape.Padding = new System.Windows.Forms.Padding(4, 4, 0, 0);
            this.panelRodape.Size = new System.Drawing.Size(1264, 24);
            this.panelRodape.TabIndex = 3;
            this.panelRodape.WrapContents = false;
            // 
            // lblTituloEmpresa
            // 
            this.lblTituloEmpresa.AutoSize = true;
            this.lblTituloEmpresa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblTituloEmpresa.Name = "lblTituloEmpresa";
            this.lblTituloEmpresa.Text = "Empresa:";
            // 
            // lbEmpresa
            // 
            this.lbEmpresa.AutoSize = true;
            this.lbEmpresa.Margin = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.lbEmpresa.Name = "lbEmpresa";
            // 
            // lblTituloUsuario
            // 
            this.lblTituloUsuario.AutoSize = true;
            this.lblTituloUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblTituloUsuario.Name = "lblTituloUsuario";
            this.lblTituloUsuario.Text = "Usuário:";
            // 
            // lbUsuario
            // 
            this.lbUsuario.AutoSize = true;
            this.lbUsuario.Margin = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.lbUsuario.Name = "lbUsuario";
            // 
            // lblTituloServidor
            // 
            this.lblTituloServidor.AutoSize = true;
            this.lblTituloServidor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblTituloServidor.Name = "lblTituloServidor";
            this.lblTituloServidor.Text = "Servidor:";
            // 
            // lblServidor
            // 
            this.lblServidor.AutoSize = true;
            this.lblServidor.Margin = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.lblServidor.Name = "lblServidor";
            // 
            // lblTituloBanco
            // 
            this.lblTituloBanco.AutoSize = true;
            this.lblTituloBanco.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblTituloBanco.Name = "lblTituloBanco";
            this.lblTituloBanco.Text = "Banco:";
            // 
            // lblBanco
            // 
            this.lblBanco.AutoSize = true;
            this.lblBanco.Margin = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.lblBanco.Name = "lblBanco";
            // 
            // lblTituloTerminal
            // 
            this.lblTituloTerminal.AutoSize = true;
            this.lblTituloTerminal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblTituloTerminal.Name = "lblTituloTerminal";
            this.lblTituloTerminal.Text = "Terminal:";
            // 
            // lblTerminal
            // 
            this.lblTerminal.AutoSize = true;
            this.lblTerminal.Name = "lblTerminal";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolVersao});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1264, 22);
            this.statusStrip1.TabIndex = 4;
            // 
            // toolVersao
            // 
            this.toolVersao.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolVersao.Name = "toolVersao";
            this.toolVersao.Text = "Versão";
            this.toolVersao.ToolTipText = "Versão do sistema";
            // 
            // frmPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(243)))));
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.Controls.Add(this.panelNotificacoes);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelRodape);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmPrincipal";
            this.Text = "Comercial";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmPrincipal_Load);
            this.Shown += new System.EventHandler(this.frmPrincipal_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.panelNotificacoes.ResumeLayout(false);
            this.panelRodape.ResumeLayout(false);
            this.panelRodape.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.TextBox lblEmpresaReduzido;
        private System.Windows.Forms.Label lblUsuario;
        private System.Windows.Forms.Button btnProduto;
        private System.Windows.Forms.Button btnCliente;
        private System.Windows.Forms.Button btnPDV;
        private System.Windows.Forms.Button btnOS;
        private System.Windows.Forms.Panel panelNotificacoes;
        private System.Windows.Forms.Label lblNotificacoes;
        private System.Windows.Forms.Button btnSugestaoCompra;
        private System.Windows.Forms.Button btnAlertaOS;
        private System.Windows.Forms.Button btnProdutoSemGiro;
        private System.Windows.Forms.Button btnAlertaValidade;
        private System.Windows.Forms.Button btnTitulosVencendo;
        private System.Windows.Forms.Button btnAniversariantes;
        private System.Windows.Forms.FlowLayoutPanel panelRodape;
        private System.Windows.Forms.Label lblTituloEmpresa;
        private System.Windows.Forms.Label lbEmpresa;
        private System.Windows.Forms.Label lblTituloUsuario;
        private System.Windows.Forms.Label lbUsuario;
        private System.Windows.Forms.Label lblTituloServidor;
        private System.Windows.Forms.Label lblServidor;
        private System.Windows.Forms.Label lblTituloBanco;
        private System.Windows.Forms.Label lblBanco;
        private System.Windows.Forms.Label lblTituloTerminal;
        private System.Windows.Forms.Label lblTerminal;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripButton toolVersao;
        private System.Windows.Forms.ToolStripMenuItem cadastrosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clientesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem produtoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem serviçoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vendedorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem usuáriosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cidadeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem transportadoraToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cartãoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pIXToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem centroDeCustoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem planoDeContasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem VenderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pDVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vendasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem buscaVendasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem orçamentoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ordemDeServiçoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem criarNFeDeVendasToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem devoluçãoDeProdutosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem trocaDeProdutosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem carteiraDoClienteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem painelDeliveryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem criarAnúncioToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem caixaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem buscarCaixaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem conferênciaCaixaCegoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fechamentoPedidoClienteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem controleDePagamentoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem controleDeTranspoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem relatóriosVendasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vendasNoPeríodoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vendasComLucratividadeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vendasPorClienteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gráficoDeVendasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem descontosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem acréscimosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem retiradasESangriasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem compraProgramadaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mapaDeCalorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem estoqueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem entradaDeMercadoriaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem acertoDeEstoqueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem transformaçãoDeMatériaPrimaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem emissãoDeEtiquetaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gerarCargaBalançaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportarEPriceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem relatóriosEstoqueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem estoqueDeUmDiaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem financeiroToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem baixaReceberToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem baixaCartãoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem criarBoletosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem conciliaçãoBancáriaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem integraçãoScanntechToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem controleMensalistaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mensalidadesDoSistemaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem relatóriosFinanceiroToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem receberPorPeríodoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem receberComBoletoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bancosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cadastroContaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem movimentaçãoBancáriaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem operaçõesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fiscalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem emissãoDeNFeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportarXMLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem relatórioFiscalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem spedFiscalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem spedContribuiçõesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tributaçãoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tributaçãoDeServiçoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tipoDeNotaFiscalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tipoDeContribuinteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inteligênciaTributáriaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem emissãoDeNFSeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem emailDoMDFeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem xmlParaOContadorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importarCFOPNCMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem utilitáriosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chatIAVendasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem jornadaDeCrescimentoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem backupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reindexarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportarDadosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configuraçãoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importarCertificadoA1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem obvaNoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem parâmetroDinâmicoToolStripMenuItem;
        // Timers are created by the code that starts them (frmPrincipal.cs, frmPrincipal.Membros.cs),
        // which also attaches their Tick handlers; the designer only declares them.
        private System.Windows.Forms.Timer _timerAvisoChat;
        private System.Windows.Forms.Timer _timerCargaBalanca;
        private System.Windows.Forms.Timer _timerPiscaChat;
        private System.Windows.Forms.Timer _timerTicketsPendentes;
        private System.Windows.Forms.Timer _timerVerificaBloqueio;
    }
}
