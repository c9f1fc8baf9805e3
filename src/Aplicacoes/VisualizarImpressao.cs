// Written from its callers (Classes/ImpressaoACBR*.cs): the on-screen preview of a receipt
// before it goes to the receipt printer.
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    /// <summary>
    /// Mostra o texto do cupom como sai na impressora (as tags de formatação do ACBr são tiradas e as
    /// de linha viram traços). Imprimir marca imprimir = true e fecha; fechar de outro jeito deixa
    /// false e o chamador não imprime.
    /// </summary>
    public partial class VisualizarImpressao : Form
    {
        public bool imprimir = false;

        public VisualizarImpressao(string texto)
        {
            InitializeComponent();
            txbImpressao.Text = textoSemTags(texto ?? "");
            txbImpressao.SelectionStart = 0;
        }

        /// <summary>O texto do cupom sem as tags; linha simples vira "-" e linha dupla vira "=".</summary>
        private static string textoSemTags(string texto)
        {
            texto = Regex.Replace(texto, "</?linha_simples>", new string('-', 48));
            texto = Regex.Replace(texto, "</?linha_dupla>", new string('=', 48));
            texto = Regex.Replace(texto, "</?[A-Za-z_]+>", "");
            return texto.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            imprimir = true;
            Close();
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void VisualizarImpressao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
            if (e.KeyCode == Keys.F10) btnImprimir_Click(sender, e);
        }
    }
}
