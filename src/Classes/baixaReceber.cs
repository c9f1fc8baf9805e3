// Written from its callers (BaixaReceber*.cs, Aplicacoes/FormaPagamentoBaixaReceber.cs,
// EmissaoEtiqueta.ImpressaoModelos.cs): the settlement values of the receivables screen, missing from the first
// commit. Kept under Classes/ so its file name does not collide with BaixaReceber.cs on a
// case-insensitive file system; the namespace is Principal, where the callers name it.
namespace Principal
{
    /// <summary>
    /// Valores de uma baixa de contas a receber, preenchidos por FormaPagamentoBaixaReceber e lidos
    /// pela tela BaixaReceber. Uma instância nova (tudo zero, CodConta vazio) significa "nada a
    /// baixar": a tela só grava quando TotalBaixaDIN/ValorPagoDIN vêm maiores que zero.
    /// </summary>
    public class baixaReceber
    {
        /// <summary>Soma dos títulos selecionados, sem juros (base do rateio de desconto e acréscimo).</summary>
        public float ValorOriginal = 0;
        public float Desconto = 0;
        /// <summary>Acréscimo cobrado (juros e multa sugeridos pela tela, ou o valor informado).</summary>
        public float Acrescimo = 0;
        /// <summary>Total a baixar: ValorOriginal + Acrescimo - Desconto.</summary>
        public float TotalBaixaDIN = 0;
        /// <summary>Valor entregue pelo cliente nesta forma de pagamento.</summary>
        public float ValorPagoDIN = 0;
        /// <summary>Diferença entre o pago e o total: troco quando pagou a mais, restante quando pagou a menos.</summary>
        public float Troco = 0;
        /// <summary>"Troco" quando o pago passa do total, "Restante" quando falta valor (baixa parcial).</summary>
        public string TrocoRestante = "";
        /// <summary>O que efetivamente entra: o pago, limitado ao total.</summary>
        public float ValorLiquido = 0;
        /// <summary>Conta bancária que recebe o dinheiro; vazio = caixa.</summary>
        public string CodConta = "";
        public string usuarioBaixa = "";

        // Cheque à vista
        public string CPFCHV = "";
        public string AgenciaCHV = "";
        public string ContaCHV = "";
        public string NumeroChequeCHV = "";
        public string NomeCHV = "";

        // Cheque a prazo
        public string CPFCHP = "";
        public string AgenciaCHP = "";
        public string ContaCHP = "";
        public string NumeroChequeCHP = "";
        public string NomeCHP = "";
        /// <summary>Data "bom para" do cheque (dd/MM/yyyy).</summary>
        public string BomParaCHP = "";

        // Cartão: operadora é uma linha de Cliente com TipoCliente 'CARTAO'
        public string CodOperadoCRC = "";
        public string VencimentoCRC = "";
        public string AutorizacaoCRC = "";
        /// <summary>TipoCartao da operadora (C, D, A ou R).</summary>
        public string TipoCartao = "";

        // PIX: linha de Cliente com TipoCliente 'PIX'
        public string CodPix = "";
        public string DataCreditoPIX = "";

        // Ticket
        public float SaldoAtualTicket = 0;

        /// <summary>
        /// Um produto de cartaz de oferta (emissão de etiquetas): descrição, preço e unidade como
        /// a grade mostra.
        /// </summary>
        public class produtosCartaz
        {
            public string Descricao { get; set; }
            public string Preco { get; set; }
            public string Unidade { get; set; }
        }
    }
}
