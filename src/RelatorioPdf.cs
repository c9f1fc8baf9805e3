using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.IO;
using System.Windows.Forms;
using Font = iTextSharp.text.Font;

namespace Principal
{
    /// <summary>
    /// Impressão dos relatórios do menu em PDF (A4), no mesmo desenho de RelRetiradasSangrias:
    /// título, cabeçalho com empresa e filtros, a grade da tela linha a linha e a linha de total.
    /// O arquivo vai para C:\ObvaNo com o nome do relatório.
    /// </summary>
    public static class RelatorioPdf
    {
        private static BaseFont fonteBase = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, false);

        /// <summary>
        /// Grava o PDF com as colunas visíveis da grade e devolve o caminho do arquivo.
        /// alinhamentos: 0 esquerda, 1 centro, 2 direita, um por coluna visível (null = esquerda).
        /// totais: textos da última linha, um por coluna visível (null = sem linha de total).
        /// </summary>
        public static string Gerar(string nomeArquivo, string titulo, string cabecalho, DataGridView grade, int[] alinhamentos, string[] totais)
        {
            // C:\ObvaNo no Windows; fora dele o mesmo nome com o separador do sistema, para que a
            // pasta criada e o arquivo gravado sejam o mesmo caminho.
            string pastaDestino = Path.Combine("C:" + Path.DirectorySeparatorChar, "ObvaNo");
            if (!Directory.Exists(pastaDestino))
                Directory.CreateDirectory(pastaDestino);

            string caminhoCompleto = Path.Combine(pastaDestino, nomeArquivo);
            float fatorCm = 1f / 0.35f;

            System.Collections.Generic.List<DataGridViewColumn> colunas = new System.Collections.Generic.List<DataGridViewColumn>();
            foreach (DataGridViewColumn coluna in grade.Columns)
            {
                if (coluna.Visible)
                    colunas.Add(coluna);
            }
            colunas.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));

            Document doc = new Document(colunas.Count > 7 ? PageSize.A4.Rotate() : PageSize.A4, 8f * fatorCm, 8f * fatorCm, 8f * fatorCm, 8f * fatorCm);

            using (FileStream stream = new FileStream(caminhoCompleto, FileMode.Create))
            {
                PdfWriter.GetInstance(doc, stream);
                doc.Open();

                Paragraph paragrafoTitulo = new Paragraph(titulo, new Font(fonteBase, 16f, Font.NORMAL, BaseColor.Black));
                paragrafoTitulo.Alignment = Element.ALIGN_LEFT;
                paragrafoTitulo.SpacingAfter = 5f;
                doc.Add(paragrafoTitulo);

                Paragraph paragrafoCabecalho = new Paragraph("Empresa: " + parametros.empresa + "\n" + cabecalho, new Font(fonteBase, 9f, Font.NORMAL, BaseColor.Black));
                paragrafoCabecalho.Alignment = Element.ALIGN_LEFT;
                paragrafoCabecalho.SpacingAfter = 8f;
                doc.Add(paragrafoCabecalho);

                PdfPTable tabela = new PdfPTable(colunas.Count);
                tabela.WidthPercentage = 100;
                float[] larguras = new float[colunas.Count];
                for (int i = 0; i < colunas.Count; i++)
                    larguras[i] = Math.Max(colunas[i].Width, 30);
                tabela.SetWidths(larguras);

                for (int i = 0; i < colunas.Count; i++)
                    CriarCelulaTexto(tabela, colunas[i].HeaderText, Alinhamento(alinhamentos, i), true);

                foreach (DataGridViewRow linha in grade.Rows)
                {
                    if (linha.IsNewRow)
                        continue;

                    for (int i = 0; i < colunas.Count; i++)
                    {
                        object valor = linha.Cells[colunas[i].Index].Value;
                        string texto = valor == null || valor == DBNull.Value ? "" : valor.ToString();
                        if (valor is bool)
                            texto = (bool)valor ? "Sim" : "Não";
                        CriarCelulaTexto(tabela, texto, Alinhamento(alinhamentos, i), false);
                    }
                }

                if (totais != null)
                {
                    for (int i = 0; i < colunas.Count; i++)
                        CriarCelulaTexto(tabela, i < totais.Length ? totais[i] ?? "" : "", Alinhamento(alinhamentos, i), true);
                }

                doc.Add(tabela);
                doc.Close();
            }

            return caminhoCompleto;
        }

        /// <summary>
        /// Abre o PDF no programa associado; se não houver, avisa onde o arquivo ficou.
        /// </summary>
        public static void Abrir(string caminho)
        {
            try
            {
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                {
                    FileName = caminho,
                    UseShellExecute = true
                });
            }
            catch (Exception)
            {
                MessageBox.Show("Relatório gerado em: " + caminho, "Relatório", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private static int Alinhamento(int[] alinhamentos, int indice)
        {
            return alinhamentos != null && indice < alinhamentos.Length ? alinhamentos[indice] : 0;
        }

        private static void CriarCelulaTexto(PdfPTable tabela, string texto, int alinhamentoHorz, bool negrito)
        {
            Font fonteCelula = new Font(fonteBase, 8, negrito ? Font.BOLD : Font.NORMAL, BaseColor.Black);

            BaseColor corFundo = BaseColor.White;
            if (tabela.Rows.Count % 2 == 1)
                corFundo = new BaseColor(0.95f, 0.95f, 0.95f);

            PdfPCell celula = new PdfPCell(new Phrase(texto, fonteCelula));
            celula.HorizontalAlignment = alinhamentoHorz;
            celula.VerticalAlignment = Element.ALIGN_MIDDLE;
            celula.Border = PdfPCell.NO_BORDER;
            celula.BorderWidthBottom = 1f;
            celula.MinimumHeight = 18f;
            celula.PaddingBottom = 5f;
            celula.BackgroundColor = corFundo;

            tabela.AddCell(celula);
        }
    }
}
