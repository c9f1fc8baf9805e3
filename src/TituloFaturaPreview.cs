// Written from its callers (BaixaReceber.Fatura.cs, Relatorios/FrmPreviewFatura.cs): one title of the
// on-screen invoice, missing from the first commit.
using System.Collections.Generic;

namespace Principal
{
    /// <summary>
    /// Um título da fatura na pré-visualização. Valores e datas ficam como o texto da grade de
    /// baixa (FrmPreviewFatura converte os valores ao somar); Produtos só vem preenchido quando o
    /// usuário pede os produtos na fatura.
    /// </summary>
    public class TituloFaturaPreview
    {
        public string CodigoTitulo { get; set; }
        public string ValorOriginal { get; set; }
        public string DataMovimento { get; set; }
        public string DataVencimento { get; set; }
        public string ValorPagar { get; set; }
        public List<BaixaReceber.ProdutoFaturaPDF> Produtos { get; set; }
    }
}
