/*
 * Declares helper types nested in the EntradaMercadoria form. It holds one static base font, a
 * class with the fields of one invoice item, two small product classes and an enum for the outcome
 * of processing a product. Most item values are kept as strings, and only the quantity and the tax
 * bases and amounts are decimals.
 */
using ACBrLib.Core.NFe;
using System.Windows.Forms;
using Unimake.Business.DFe.Servicos.NFe;
using Unimake.Business.DFe.Xml.NFe;
using System.Drawing.Printing;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Principal
{
    public partial class EntradaMercadoria : Form
    {
        /// <summary>
        /// The static font is created once, when the class is first used, and is shared by every
        /// instance. It is Helvetica with CP1252 encoding, and the false argument means the font is
        /// not embedded in the PDF.
        /// </summary>
        static iTextSharp.text.pdf.BaseFont fonteBase = iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, false);
        /// <summary>
        /// Holds one item's values. Text values stay as strings, so any numeric use must parse them
        /// first.
        /// </summary>
        private sealed class ItemEntradaXml
        {
            public string CustoNota { get; set; }
            public string QuantidadeNota { get; set; }
            public string DescontoNota { get; set; }
            public string UnidadeNota { get; set; }
            public string NomeProdutoNota { get; set; }
            public string CodigoProdutoNota { get; set; }
            public string CodigoBarraNota { get; set; }
            public string NcmNota { get; set; }
            public string CodigoFornecedor { get; set; }
            public string NomeFornecedor { get; set; }
            public string OutrasDespesasItem { get; set; }
            public string Cfop { get; set; }
            public string IcmsStNota { get; set; }
            public decimal QuantidadeItensNota { get; set; }
            public string NcmXml { get; set; }
            public string IpiNota { get; set; }
            public string OutrasDespesasNota { get; set; }
            public string IcmsStItem { get; set; }
            public string IpiItem { get; set; }
            public decimal BaseIpi { get; set; }
            public decimal ValorIpi { get; set; }
            public decimal BaseIcms { get; set; }
            public decimal ValorIcms { get; set; }
            public string Cst { get; set; }
            public string TotalProduto { get; set; }
            public string FundoCombatePobreza { get; set; }
            /// <summary>
            /// Every new item starts as not postponed.
            /// </summary>
            public bool FoiAdiado { get; set; } = false;
        }
        private class produtosEntrada //Classe dos produtos da entrada
        {
            public string CodProduto { get; set; }
            public string Descricao { get; set; }
        }
        private class produtosExcluir //Classe dos produtos que devem ser desconsiderados
        {
            public string codigoProduto { get; set; }
            public decimal quantidade { get; set; }
        }
        /// <summary>
        /// The explicit values 0, 1 and 2 keep each outcome's number fixed if it is cast to int or
        /// stored.
        /// </summary>
        private enum ResultadoProcessamentoProduto
        {
            Concluido = 0,//retorna quando a inclusaó/alteracão de um produto foi feita
            Adiado = 1,//retorna quando o produto do item foi adiado e não será lançado na nota
            Cancelado = 2//retorna quando o produto do item foi cancelado e nenhuma alteracão foi feita
        }
    }
}
