// Written from its caller (EmissaoEtiqueta.ImpressaoModelos.cs, btnImprimir_Click): the dialog that asks the
// print settings of a label batch before it is printed.
using System;
using System.Windows.Forms;

namespace Principal.Etiquetas
{
    /// <summary>
    /// Pergunta qual preço sai na etiqueta (venda, promoção ou gelado) e, para os modelos que os
    /// imprimem, o peso e as datas de fabricação e validade. Gravar põe as escolhas em
    /// Configuracoes e marca gravouconfiguracao; fechar de outro jeito não imprime nada.
    /// </summary>
    public partial class ConfiguracaoEtiqueta : Form
    {
        private readonly string modelo;

        public ConfiguracaoEtiqueta(string modelo)
        {
            InitializeComponent();
            this.modelo = modelo ?? "";
        }

        private void ConfiguracaoEtiqueta_Load(object sender, EventArgs e)
        {
            lblModelo.Text = "Modelo: " + modelo;
            cmbTipoPreco.SelectedIndex = 0;
            txbDataFabricacao.Text = DateTime.Now.ToString("dd/MM/yyyy");

            // Peso e datas só saem no modelo com peso e validade.
            bool usaPesoData = modelo == "PESO_FANTASIA_VALIDADE";
            txbPeso.Enabled = usaPesoData;
            txbDataFabricacao.Enabled = usaPesoData;
            txbDataValidade.Enabled = usaPesoData;
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            if (cmbTipoPreco.Text == "")
            {
                MessageBox.Show("Escolha o tipo de preço!", "Etiqueta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cmbTipoPreco.Focus();
                return;
            }

            Configuracoes.tipodepreco = cmbTipoPreco.Text;
            Configuracoes.peso = txbPeso.Enabled ? txbPeso.Text.Trim() : "";
            Configuracoes.datafabricacao = txbDataFabricacao.Enabled ? txbDataFabricacao.Text : "";
            Configuracoes.datavalidade = txbDataValidade.Enabled ? txbDataValidade.Text : "";
            Configuracoes.gravouconfiguracao = true;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ConfiguracaoEtiqueta_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
            if (e.KeyCode == Keys.F3) btnGravar_Click(sender, e);
        }
    }
}
