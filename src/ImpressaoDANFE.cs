// Escrito a partir dos chamadores (EmissaoNFE, imprimir e gerar PDF do DANFE).
using System;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Escolhe a orientação do DANFE (retrato ou paisagem) e a grava em Parametros.ini,
    /// [IMPRESSAO] IMPRESSAODANFE, que o chamador lê depois de fechar.
    /// </summary>
    public partial class ImpressaoDANFE : Form
    {
        IniFile ini = new IniFile(Environment.CurrentDirectory.ToString() + "\\Parametros.ini");

        public ImpressaoDANFE()
        {
            InitializeComponent();
        }

        private void ImpressaoDANFE_Load(object sender, EventArgs e)
        {
            if (ini.IniReadValue("IMPRESSAO", "IMPRESSAODANFE") == "PAISAGEM") radioPaisagem.Checked = true;
            else radioRetrato.Checked = true;
        }

        private void ImpressaoDANFE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
            if (e.KeyCode == Keys.Return) btnConfirmar_Click(sender, e);
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            ini.IniWriteValue("IMPRESSAO", "IMPRESSAODANFE", radioPaisagem.Checked ? "PAISAGEM" : "RETRATO");
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
