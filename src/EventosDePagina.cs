// Written from its callers: the program's iTextSharp page-event helper (page footer), missing from the first commit.
using System;
using System.Globalization;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Principal
{
    /// <summary>
    /// Rodapé das páginas dos relatórios em PDF: data e hora da emissão à esquerda e
    /// "Página X de N" à direita. N é o total de páginas calculado pelo relatório antes de gerar
    /// o documento; quando a conta ficar curta, mostra ao menos o número da página atual.
    /// </summary>
    public class EventosDePagina : PdfPageEventHelper
    {
        private static readonly BaseFont fonteBase = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
        private readonly int totalPaginas;
        private readonly string emissao;

        public EventosDePagina(int totalPaginas)
        {
            this.totalPaginas = totalPaginas;
            emissao = DateTime.Now.ToString("dd/MM/yyyy HH:mm", new CultureInfo("pt-BR"));
        }

        public override void OnEndPage(PdfWriter writer, Document document)
        {
            base.OnEndPage(writer, document);

            int pagina = writer.PageNumber;
            int total = Math.Max(totalPaginas, pagina);
            Font fonte = new Font(fonteBase, 8, Font.NORMAL, BaseColor.DarkGray);
            float y = document.BottomMargin / 2f;

            PdfContentByte conteudo = writer.DirectContent;
            ColumnText.ShowTextAligned(conteudo, Element.ALIGN_LEFT,
                new Phrase("Emitido em " + emissao, fonte), document.LeftMargin, y, 0);
            ColumnText.ShowTextAligned(conteudo, Element.ALIGN_RIGHT,
                new Phrase("Página " + pagina + " de " + total, fonte), document.PageSize.Width - document.RightMargin, y, 0);
        }
    }
}
