// Escrito a partir do chamador (EmissaoNFE, inutilizar numeração).
using System;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Pede a faixa de números e a justificativa da inutilização. Confirmado, devolve em
    /// parametros.numeroinicial, numerofinal e justificativainutilizacao; cancelado, deixa 0 e "".
    /// </summary>
    public partial class InutilizacaoNFe : Form
    {
        /// <summary>
        /// Nothing here writes to parametros; Load does that each time the form opens.
        /// </summary>
        public InutilizacaoNFe()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resetting on every load means values from an earlier confirmed run do not survive a
        /// later cancel.
        /// </summary>
        private void InutilizacaoNFe_Load(object sender, EventArgs e)
        {
            parametros.numeroinicial = 0;
            parametros.numerofinal = 0;
            parametros.justificativainutilizacao = "";
        }

        private void InutilizacaoNFe_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes without setting DialogResult, so the caller sees the values Load left.
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            int inicial, final;
            // TryParse rejects blank text, non-digits and numbers beyond the int range, and zero
            // or negatives are refused as well. Each check focuses its own box and returns, so
            // only the first problem found is reported.
            if (!int.TryParse(txbNumeroInicial.Text, out inicial) || inicial <= 0)
            {
                MessageBox.Show("Informe o número inicial!", "Inutilização", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txbNumeroInicial.Focus();
                return;
            }
            if (!int.TryParse(txbNumeroFinal.Text, out final) || final <= 0)
            {
                MessageBox.Show("Informe o número final!", "Inutilização", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txbNumeroFinal.Focus();
                return;
            }
            // Equal numbers pass: initial 10 and final 10 give a one-number range.
            if (final < inicial)
            {
                MessageBox.Show("O número final não pode ser menor que o inicial!", "Inutilização", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txbNumeroFinal.Focus();
                return;
            }
            string justificativa = txbJustificativa.Text.Trim();
            // The text is trimmed before counting, so "  short text  " counts only its inner 10
            // characters and is refused.
            if (justificativa.Length < 15)
            {
                MessageBox.Show("A justificativa deve ter pelo menos 15 caracteres!", "Inutilização", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txbJustificativa.Focus();
                return;
            }
            // The fields are written only after every check has passed, and DialogResult OK is
            // what marks the run as confirmed.
            parametros.numeroinicial = inicial;
            parametros.numerofinal = final;
            parametros.justificativainutilizacao = justificativa;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
