// Written from its caller (Classes/BuscaDadosMilafen.cs, licence check L1): the dialog shown when
// the system's validity (Parametros_tb.ValidadeSistema) has expired. It tells the user so and shows
// this computer's identification for the support. A new validity is granted only by the software
// house's licence service, which this program cannot verify, so the dialog accepts no key here:
// liberou never becomes true, and the licence check then refuses the start.
using System;
using System.Windows.Forms;

namespace Principal
{
    public partial class ChaveSistema : Form
    {
        /// <summary>
        /// True somente quando uma nova validade foi confirmada; esta tela não confirma nenhuma.
        /// </summary>
        public bool liberou { get; private set; }

        public ChaveSistema()
        {
            InitializeComponent();
        }

        private void ChaveSistema_Load(object sender, EventArgs e)
        {
            txbIdentificacao.Text = parametros.cpuID;
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
