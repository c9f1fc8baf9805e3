// Written from its callers (BaixaReceber.PagamentoDinheiro.cs, EntradaMercadoria.Gravacao.cs): the "clear it in the bank
// later?" question asked before a bank movement is written, missing from the first commit.
using System;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    /// <summary>
    /// Pergunta se o movimento bancário fica para compensar. opcao volta "S" (Sim) ou "N" (Não,
    /// Esc ou fechar). Com informaData (baixa a receber) a tela pede também a data da compensação,
    /// devolvida em dataCompensacao (dd/MM/yyyy); sem ela (entrada de mercadoria) dataCompensacao
    /// fica com a data de hoje.
    /// </summary>
    public partial class MensagemCompensarBanco : Form
    {
        public string opcao = "N";
        public string dataCompensacao = DateTime.Now.ToString("dd/MM/yyyy");

        private readonly bool informaData;

        public MensagemCompensarBanco(bool informaData)
        {
            InitializeComponent();
            this.informaData = informaData;
        }

        private void MensagemCompensarBanco_Load(object sender, EventArgs e)
        {
            lblData.Visible = informaData;
            txbDataCompensacao.Visible = informaData;
            txbDataCompensacao.Text = dataCompensacao;
            ActiveControl = informaData ? (Control)txbDataCompensacao : btnSim;
        }

        private void btnSim_Click(object sender, EventArgs e)
        {
            if (informaData)
            {
                DateTime data;
                if (!DateTime.TryParse(txbDataCompensacao.Text, out data))
                {
                    MessageBox.Show("Data da compensação inválida!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txbDataCompensacao.Focus();
                    return;
                }
                dataCompensacao = data.ToString("dd/MM/yyyy");
            }

            opcao = "S";
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void btnNao_Click(object sender, EventArgs e)
        {
            opcao = "N";
            DialogResult = DialogResult.No;
            Close();
        }
    }
}
