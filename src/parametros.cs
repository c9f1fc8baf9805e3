// parametros: The values shared between the
// screens of one session (the logged company and user, the connection, and the fields that a
// search or dialog leaves behind for the screen that opened it). Written from how the files use it.
namespace Principal
{
    public static class parametros
    {
        #region Sessão (empresa, usuário, versão e conexão)

        /// <summary>
        /// Código da empresa logada (Empresa.Codigo).
        /// </summary>
        public static int CodEmpresa = 1;
        /// <summary>
        /// Nome da empresa logada, impresso nos cupons e relatórios.
        /// </summary>
        public static string empresa = "";
        public static string nomeempresaresumido = "";
        /// <summary>
        /// Usuário e senha de quem entrou no sistema.
        /// </summary>
        public static string usuario = "";
        public static string senhausuario = "";
        /// <summary>
        /// Usuário e senha digitados na tela UsuarioSenha ao pedir uma permissão; vazios quando a
        /// tela foi fechada sem confirmar.
        /// </summary>
        public static string permissaousuario = "";
        public static string permissaosenha = "";
        /// <summary>
        /// Versão do programa (Variaveis.Versao) e versão do banco (Parametros_tb.Versao).
        /// </summary>
        public static int versaoatual = Variaveis.Versao.versao;
        public static int versaobanco = 0;
        /// <summary>
        /// Banco (catálogo) aberto pela classe Conexao, lido de Parametros.ini [CONEXAO].
        /// </summary>
        public static string banco = "";
        public static int codigoEmpresaObvaNo = 0;
        public static string cpuID = "";
        public static string EndpointBalcao = "";
        public static int nivelSecao = 1;

        #endregion

        #region Retorno das telas de pesquisa

        /// <summary>
        /// Código escolhido na última tela de pesquisa (0 = nada escolhido).
        /// </summary>
        public static int codigo = 0;
        /// <summary>
        /// Texto digitado ou descrição escolhida na última tela de pesquisa.
        /// </summary>
        public static string pesquisa = "";
        public static string ultimaPesquisa = "";
        public static bool pesquisaFabricante = false;
        public static string nome = "";
        public static string inativo = "";
        public static string codigoplanocontas = "";
        public static string codigoIBCCBS = "";
        public static string ncm = "";
        public static string cstpiscofins = "";
        public static string precocusto = "";
        public static string precovendanota = "";
        public static float precovenda = 0;
        public static bool cadastrouproduto = false;
        public static bool produtoconsumo = false;

        // Cliente escolhido na pesquisa de clientes (nota fiscal)
        public static string cpfcliente = "";
        public static string rgcliente = "";
        public static string enderecocliente = "";
        public static string numeroenderecocliente = "";
        public static string bairrocliente = "";
        public static string cidadecliente = "";
        public static string estadocliente = "";
        public static string cependerecocliente = "";
        public static string emailcliente = "";
        public static string contribuinteicmscliente = "";
        public static int codtipocontribuintenotafiscal = 0;
        public static string nometipocontribuintenotafiscal = "";

        #endregion

        #region PDV e vendas

        public static int codigoclientepdv = 0;
        public static string nomeclientepdv = "";
        public static int codigovenda = 0;
        public static string formapagamentopdv = "";
        public static string formapagamentopdv2 = "";
        public static string imprimepdv = "";
        public static string impressaovenda = "";
        public static string observacaovenda = "";
        public static string produtopdv = "";
        public static string codigocomandaformatado = "";
        public static string cpfnanota = "";
        public static string qualtelaabriu = "";
        public static string idmercadopago = "";
        public static decimal descontopdv = 0;
        public static int itencancelar = 0;
        public static bool produtogelado = false;
        public static bool pagoupix = false;
        public static bool liberoucritica = false;
        public static bool liberouinadiplencia = false;
        public static bool marcouciente = false;

        #endregion

        #region Financeiro

        public static int tituloparabaixar = 0;
        public static string vencimentopagar = "";
        public static string valorpagar = "";

        #endregion

        #region Notas fiscais e entrada de mercadoria

        public static string emailenvionfe = "";
        public static string motivocancelamento = "";
        public static string justificativainutilizacao = "";
        public static int numeroinicial = 0;
        public static int numerofinal = 0;
        public static int numeronotafiscal = 0;
        public static bool notafiscalfornecedor = false;
        public static string chavenfeentradamercadoria = "";
        public static bool entradamercadoriamanifesto = false;
        public static bool imprimirnfemanifesto = false;
        public static decimal quantidadeembalagementrada = 0;
        public static bool alterouprecoentrada = false;
        public static decimal precodevendaentradamercadoria = 0;
        public static decimal precodevendaprazoentradamercadoria = 0;
        public static decimal margementradamercadoria = 0;

        #endregion

        /// <summary>
        /// Uma parcela da conta a pagar gravada pela entrada de mercadoria (tela
        /// ContaPagarEntradaMercadoria); todos os valores como o texto da grade.
        /// </summary>
        public class PagarEntradaMercadoria
        {
            public string datavencimento { get; set; }
            public string valorparcela { get; set; }
            public string parcela { get; set; }
            public string totalparcela { get; set; }
            public string centrocusto { get; set; }
            public string planofocntas { get; set; }
            public string observacao { get; set; }
            public string documento { get; set; }
            public string dataPagamento { get; set; }
            public string codConta { get; set; }
            public string cheque { get; set; }
        }

        /// <summary>
        /// Uma duplicata lida do XML da nota de entrada (grupo cobr/dup).
        /// </summary>
        public class contasPagar
        {
            public string numeroDuplicata { get; set; }
            public string vencimento { get; set; }
            public string valor { get; set; }
            public string parcela { get; set; }
            public string totalParcela { get; set; }
            public string observacao { get; set; }
        }
    }
}
