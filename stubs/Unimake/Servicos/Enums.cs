// Stand-in for the enums of Unimake.Business.DFe.Servicos (Unimake.DFe). Only the members the program
// names; the values are the codes of the published NF-e/NFC-e layout (IBGE codes for the states).
namespace Unimake.Business.DFe.Servicos
{
    public enum TipoAmbiente { Producao = 1, Homologacao = 2 }

    public enum UFBrasil
    {
        RO = 11, AC = 12, AM = 13, RR = 14, PA = 15, AP = 16, TO = 17,
        MA = 21, PI = 22, CE = 23, RN = 24, PB = 25, PE = 26, AL = 27, SE = 28, BA = 29,
        MG = 31, ES = 32, RJ = 33, SP = 35,
        PR = 41, SC = 42, RS = 43,
        MS = 50, MT = 51, GO = 52, DF = 53,
        AN = 91
    }

    public enum TipoDFe { NFe, NFCe, NFSe, CCG }

    public enum ModeloDFe { NFe = 55, NFCe = 65 }

    public enum TipoEmissao { Normal = 1, ContingenciaOffLine = 9 }

    public enum TipoEventoNFe
    {
        CartaCorrecao = 110110,
        Cancelamento = 110111,
        Cancelar = 110111,
        ManifestacaoConfirmacaoOperacao = 210200
    }

    public enum SimNao { Nao = 0, Sim = 1 }

    public enum CRT { SimplesNacional = 1, SimplesNacionalExcessoSublimite = 2, RegimeNormal = 3, SimplesNacionalMEI = 4 }

    public enum DestinoOperacao { OperacaoInterna = 1, OperacaoInterestadual = 2, OperacaoExterior = 3 }

    public enum FinalidadeNFe { Normal = 1, Complementar = 2, Ajuste = 3, Devolucao = 4 }

    public enum IndicadorIEDestinatario { ContribuinteICMS = 1, ContribuinteIsento = 2, NaoContribuinte = 9 }

    public enum IndicadorPresenca { OperacaoPresencial = 1 }

    /// <summary>indPag: 0 = à vista, 1 = a prazo (the program casts the code).</summary>
    public enum IndicadorPagamento { }

    /// <summary>tPag: the two-digit code of the layout (the program casts the code).</summary>
    public enum MeioPagamento { }

    /// <summary>tBand: the two-digit code of the layout.</summary>
    public enum BandeiraOperadoraCartao { }

    public enum TipoIntegracaoPagamento { PagamentoIntegrado = 1, PagamentoNaoIntegrado = 2 }

    public enum ModalidadeBaseCalculoICMS { MargemValorAgregado = 0, PrecoTabeladoMaximo = 2 }

    public enum ModalidadeBaseCalculoICMSST { PrecoTabelado = 0 }

    public enum ModalidadeFrete { SemOcorrenciaTransporte = 9 }

    public enum OrigemMercadoria
    {
        Nacional = 0,
        EstrangeiraImportacaoDireta = 1,
        EstrangeiraAdquiridaMercadoInterno = 2,
        NacionalConteudoImportacaoSuperior40 = 3,
        NacionalProcessosProdutivosBasicos = 4,
        NacionalConteudoImportacaoInferiorIgual40 = 5,
        EstrangeiraImportacaoDiretaSemSimilar = 6,
        EstrangeiraAdquiridaMercadoInternoSemSimilar = 7,
        NacionalConteudoImportacaoSuperior70 = 8
    }

    public enum ProcessoEmissao { AplicativoContribuinte = 0 }

    public enum TipoOperacao { Entrada = 0, Saida = 1 }

    public enum FormatoImpressaoDANFE { NFCe = 4 }

    public enum PadraoNFSe { None, PADRAO_NACIONAL }

    /// <summary>The NFS-e services the program asks for (NFSeConsultarEventosDiversos is looked up by name).</summary>
    public enum Servico
    {
        NFSeRecepcionarLoteRps,
        NFSeConsultarNFSe,
        NFSeConsultarNFSeporRps,
        NFSeConsultarNfsePDF,
        NFSePedRegEvento,
        NFSeConsultarEventosDiversos
    }
}
