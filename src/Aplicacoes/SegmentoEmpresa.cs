using System;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    public partial class SegmentoEmpresa : Form
    {
        /// <summary>
        /// Stays empty unless Gravar is clicked with a non-blank item, so callers must treat an
        /// empty value as "no segment chosen".
        /// </summary>
        public string segmentoEscolhido = "";
        public SegmentoEmpresa()
        {
            InitializeComponent();
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            // The list has blank entries between segments, so picking one of those is rejected
            // here just like making no choice.
            if (cmbSegmento.Text == "")
            {
                MessageBox.Show("Deve escolher o segmento para gravar!!!");
                cmbSegmento.Focus();
            }
            else
            {
                segmentoEscolhido = cmbSegmento.Text;
                Close();
            }
        }

        private void SegmentoEmpresa_Load(object sender, EventArgs e)
        {

        }

        private void SegmentoEmpresa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) // verifica se a tecla é a ENTER
            {
                // manda para o form a TECLA TAB (faz a mesma coisa que o ENTER)
                SendKeys.Send((e.Shift ? "+" : "") + "{TAB}"); // verifica se shift está pressionado
            }
        }

        /// <summary>
        /// Enter's character is swallowed so it is not processed again after KeyDown has already
        /// turned it into a Tab.
        /// </summary>
        private void SegmentoEmpresa_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }
        }
    }
}
