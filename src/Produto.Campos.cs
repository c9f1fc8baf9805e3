// Members of the product register (Produto) that its code uses and no file of it declared: the
// connection and shared command, the company and product codes, the values kept from the loaded
// product (to see what the user changed), the settings read when the form opens, the helpers for
// images and the suggested price, and the constructors (the eight-argument one is how the goods
// entry and the delivery panel open it).
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Principal.Classes;

namespace Principal
{
    public partial class Produto : Form
    {
        Conexao conn = new Conexao();

        /// <summary>
        /// One command shared by the save and delete routines; each use sets its own CommandText
        /// and clears its parameters.
        /// </summary>
        SqlCommand comando = new SqlCommand();

        BuscaCampoTabela campo = new BuscaCampoTabela();
        BuscaParametroDinamico pd = new BuscaParametroDinamico();
        BuscaProdutoCadastro buscaProd = new BuscaProdutoCadastro();
        DocumentosEletronicos documento = new DocumentosEletronicos();
        ConversorImagem edit = new ConversorImagem();
        CalculoSugestaoPreco sug = new CalculoSugestaoPreco();
        SugestaoCalculada r = null;

        /// <summary>Empresa cujos preços e estoque a tela mostra e grava.</summary>
        int codigoempresa = parametros.CodEmpresa;

        /// <summary>Código do produto recém-incluído (devolvido pelo INSERT).</summary>
        internal int codigoproduto = 0;

        /// <summary>Linha (coluna 0) da grade de fornecedores escolhida para excluir.</summary>
        int linhaprodutofornecedor = 0;

        // Valores do produto carregado, comparados com a tela ao gravar.
        string ncmAtual = "";
        string cstPisCofinsAtual = "";
        string codTributacaoAtual = "";
        string precopromocao = "";
        string datainiciopromocao = "";
        string datafimpromocao = "";

        /// <summary>Margem padrão da seção; zero quando a seção não define uma.</summary>
        decimal margemPadraoSecao = 0;

        // Configurações lidas ao abrir a tela.
        string emiteFiscal = "N";
        string obrigaDadosFiscais = "S";
        string atualizaprecosoutrasempresas = "N";
        string cstpiscofinspadrao = "";
        string pdPermiteDuplicarDescricao = "N";
        string pdAlteraCodigoBalancaManual = "N";
        string pdAgendamentoEtiqueta = "N";
        string pdMostrarCodigoProdutoCadastro = "N";
        string pdBuscaSugestaoFiscalIA = "N";
        string estadoEmpresa = "";
        string regimeEmpresa = "";

        /// <summary>Servidor do Parametros.ini, onde ficam as imagens dos produtos.</summary>
        string Servidor = "";

        /// <summary>Aberta pela entrada de mercadoria: fecha depois de gravar.</summary>
        bool entradaMercadoria = false;

        // Dados da nota trazidos pela entrada de mercadoria para um produto novo.
        readonly string eanEntrada = "";
        readonly string descricaoEntrada = "";
        readonly string ncmEntrada = "";
        readonly string unidadeEntrada = "";
        readonly decimal custoEntrada = 0;
        readonly string cfopEntrada = "";

        public Produto() : this("", "", "", "", 0, "", parametros.CodEmpresa, false)
        {
        }

        /// <summary>
        /// ean, descricao, ncm, unidade, custo e cfop pré-preenchem um produto novo (vazios e 0 não
        /// preenchem nada); codigoEmpresa é a empresa dos preços e do estoque; entradaMercadoria
        /// fecha a tela depois de gravar.
        /// </summary>
        public Produto(string ean, string descricao, string ncm, string unidade, decimal custo, string cfop,
            int codigoEmpresa, bool entradaMercadoria)
        {
            InitializeComponent();
            codigoempresa = codigoEmpresa;
            this.entradaMercadoria = entradaMercadoria;
            eanEntrada = ean ?? "";
            descricaoEntrada = descricao ?? "";
            ncmEntrada = ncm ?? "";
            unidadeEntrada = unidade ?? "";
            custoEntrada = custo;
            cfopEntrada = cfop ?? "";
        }

        private void Produto_Load(object sender, EventArgs e)
        {
            try
            {
                comando.Connection = conn.conectar();
                conn.desconectar();

                IniFile ini = new IniFile(Environment.CurrentDirectory.ToString() + "\\" + "Parametros.ini");
                Servidor = ini.IniReadValue("CONEXAO", "Servidor");

                BuscaParametrosEmpresa empresa = new BuscaParametrosEmpresa();
                estadoEmpresa = empresa.buscaParamentrosEmpresaString("Estado", codigoempresa);
                regimeEmpresa = empresa.buscaParamentrosEmpresaString("RegimeEmpresa", codigoempresa);
                if (empresa.buscaParamentrosEmpresa("EmiteNFE", codigoempresa) || empresa.buscaParamentrosEmpresa("EmiteNFCE", codigoempresa))
                    emiteFiscal = "S";

                obrigaDadosFiscais = pd.buscaParametroDinamico("OBRIGA_DADOS_FISCAIS_CADASTRO_PRODUTO", codigoempresa, "PRODUTO",
                    "QUANDO A EMPRESA EMITE DOCUMENTO FISCAL, OBRIGA NCM, TRIBUTAÇÃO E UNIDADE NO CADASTRO DO PRODUTO. S=SIM N=NÃO PADRÃO=S", "S");
                atualizaprecosoutrasempresas = pd.buscaParametroDinamico("ATUALIZA_PRECO_TODAS_EMPRESAS_CADASTRO_PRODUTO", 0, "PRODUTO",
                    "AO GRAVAR O PRODUTO, GRAVA O MESMO PREÇO EM TODAS AS EMPRESAS. S=SIM N=NÃO PADRÃO=N", "N");
                cstpiscofinspadrao = pd.buscaParametroDinamico("CST_PIS_COFINS_PADRAO_CADASTRO_PRODUTO", codigoempresa, "PRODUTO",
                    "CST DE PIS/COFINS SUGERIDO NO CADASTRO DE UM PRODUTO NOVO. PADRÃO=99", "99");
                pdPermiteDuplicarDescricao = pd.buscaParametroDinamico("PERMITE_DUPLICAR_DESCRICAO_PRODUTO", 0, "PRODUTO",
                    "PERMITE DOIS PRODUTOS COM A MESMA DESCRIÇÃO. S=SIM N=NÃO PADRÃO=N", "N");
                pdAlteraCodigoBalancaManual = pd.buscaParametroDinamico("ALTERA_CODIGO_BALANCA_MANUAL", 0, "PRODUTO",
                    "PERMITE INFORMAR O CÓDIGO DE BALANÇA DO PRODUTO À MÃO. S=SIM N=NÃO PADRÃO=N", "N");
                pdAgendamentoEtiqueta = pd.buscaParametroDinamico("AGENDAMENTO_ETIQUETA_CADASTRO_PRODUTO", codigoempresa, "PRODUTO",
                    "AO GRAVAR O PRODUTO, ABRE O AGENDAMENTO DE ETIQUETAS. S=SIM N=NÃO PADRÃO=N", "N");
                pdMostrarCodigoProdutoCadastro = pd.buscaParametroDinamico("MOSTRAR_CODIGO_PRODUTO_CADASTRO", codigoempresa, "PRODUTO",
                    "MOSTRA O CÓDIGO DO PRODUTO NOVO DEPOIS DE GRAVAR. S=SIM N=NÃO PADRÃO=N", "N");
                pdBuscaSugestaoFiscalIA = pd.buscaParametroDinamico("BUSCA_SUGESTAO_FISCAL_IA_CADASTRO_PRODUTO", codigoempresa, "PRODUTO",
                    "SUGERE NCM, CEST E TRIBUTAÇÃO PELA INTELIGÊNCIA ARTIFICIAL NO CADASTRO DO PRODUTO. S=SIM N=NÃO PADRÃO=N", "N");

                // Preços e estoque por empresa só fazem sentido com mais de uma empresa.
                if (buscaQuantidadeEmpresa() <= 1)
                {
                    btnPrecosEmpresas.Visible = false;
                    btnEstoqueEmpresa.Visible = false;
                }
                conn.desconectar();
            }
            catch (SqlException erro)
            {
                MessageBox.Show("Falha ao efetuar a conexão. Erro: " + erro.Message);
            }

            cmbFormaPagamento.Text = "DIN";
            limpatela();

            if (descricaoEntrada != "" || eanEntrada != "")
                preencheDadosEntrada();
        }

        /// <summary>
        /// Fills a new product with the invoice data the goods entry passed: barcode, description,
        /// NCM (and its description), unit, unit cost and, by the CFOP, the tax rule.
        /// </summary>
        private void preencheDadosEntrada()
        {
            string ean = eanEntrada.Trim();
            if (ean != "" && ean.ToUpper() != "SEM GTIN")
                txbEAN.Text = ean;
            txbDescricao.Text = descricaoEntrada.Trim().ToUpper();
            txbProd.Text = txbDescricao.Text;
            if (ncmEntrada != "")
            {
                txbNCM.Text = ncmEntrada;
                txbDescricaoNCM.Text = campo.buscaDescricaoNCM(ncmEntrada);
            }
            if (unidadeEntrada != "")
                txbUnidade.Text = unidadeEntrada.Trim().ToUpper();
            if (custoEntrada > 0)
                txbPrecoCusto.Text = custoEntrada.ToString("N2");
            if (cfopEntrada != "")
                BuscarTributacaoPorCFOP(cfopEntrada, cfopEntrada);
            atualizaInformacoesDescricao();
            margemLucro();
            txbDescricao.Focus();
        }

        /// <summary>Converte a imagem do produto de e para os bytes da coluna Produto.Imagem.</summary>
        private class ConversorImagem
        {
            public Image ByteParaImagem(byte[] bytes)
            {
                using (MemoryStream ms = new MemoryStream(bytes))
                {
                    // Copia para um Bitmap: a imagem não fica presa ao stream fechado.
                    return new Bitmap(Image.FromStream(ms));
                }
            }

            public byte[] ImagemParaByte(Image imagem)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    new Bitmap(imagem).Save(ms, ImageFormat.Jpeg);
                    return ms.ToArray();
                }
            }
        }

        /// <summary>Resultado da sugestão de preço de venda.</summary>
        private class SugestaoCalculada
        {
            public decimal PrecoSugerido { get; set; }
        }

        /// <summary>
        /// Preço sugerido pelo markup divisor: custo / (1 - soma dos percentuais / 100). Custo
        /// 10,00 com 30 % no total dá 14,29. Com percentuais somando 100 ou mais não há preço
        /// possível, e a sugestão fica 0,00.
        /// </summary>
        private class CalculoSugestaoPreco
        {
            public SugestaoCalculada sugestaoPrecoVenda(decimal custo, decimal imposto, decimal financeira, decimal despesafixa,
                decimal comissao, decimal margemlucro, decimal desconto)
            {
                decimal percentuais = imposto + financeira + despesafixa + comissao + margemlucro + desconto;
                decimal divisor = 1 - percentuais / 100;
                SugestaoCalculada sugestao = new SugestaoCalculada();
                sugestao.PrecoSugerido = divisor > 0 ? Math.Round(custo / divisor, 2) : 0;
                return sugestao;
            }
        }
    }
}
