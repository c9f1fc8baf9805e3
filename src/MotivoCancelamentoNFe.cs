/*
 * Collects an NF-e cancellation reason in one upper-case text box capped at 50 characters and
 * hands it back on save. The save handler rejects text shorter than 15 characters and keeps the
 * form open; otherwise it writes the text to both parametros.motivocancelamento and the
 * motivoCancelamento property, then closes. The form previews keys, so Enter moves focus like Tab
 * and key value 27 closes without storing anything.
 */
using System;
using System.Windows.Forms;

namespace Principal
{
    public partial class MotivoCancelamentoNFe : Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only assigned here by a save that passes the length check, so closing by key value 27
        /// leaves it as it was.
        /// </summary>
        public string motivoCancelamento { get; set; }

        public MotivoCancelamentoNFe()
        {
            InitializeComponent();
        }

        private void MotivoCancelamentoNFe_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue.Equals(27))
            {
                this.Close();
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // Shift+Enter sends Shift+Tab, so focus moves backward instead of forward.
                SendKeys.Send((e.Shift ? "+" : "") + "{TAB}");
            }
        }

        private void MotivoCancelamentoNFe_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Marking Enter handled keeps the character from reaching the focused control
                // after the Tab has been sent.
                e.Handled = true;
            }
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            var length = txbMotivoCancelamento.Text;

            // Example: "ERRO DE DIGITACAO" has 17 characters and is saved; "NOTA ERRADA" has 11
            // and is rejected with focus back in the box.
            if (length.Length < 15)
            {
                MessageBox.Show("Movito deve ter no mínimo 15 caracteres!");
                txbMotivoCancelamento.Focus();
            }
            else if (txbMotivoCancelamento.Text == "")
            {
                MessageBox.Show("Motivo não pode ficar em branco!", "Motivo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txbMotivoCancelamento.Focus();
            }
            else
            {
                parametros.motivocancelamento = txbMotivoCancelamento.Text;
                motivoCancelamento = txbMotivoCancelamento.Text;
                this.Close();
            }
        }

        private void MotivoCancelamentoNFe_Load(object sender, EventArgs e)
        {
        }

        private void txbMotivoCancelamento_KeyDown(object sender, KeyEventArgs e)
        {
            var length = txbMotivoCancelamento.Text.Length;
            lblQuantidadeCaracteres.Text = length.ToString();

            // 15 is the same minimum enforced in btnGravar_Click: the count shows red below it and
            // blue at or above it.
            if (length >= 15)
            {
                lblQuantidadeCaracteres.ForeColor = System.Drawing.Color.Blue;
            }
            else
                lblQuantidadeCaracteres.ForeColor = System.Drawing.Color.Red;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
