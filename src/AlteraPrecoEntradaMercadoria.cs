// The program's form Principal.AlteraPrecoEntradaMercadoria: shows one goods-
// entry item before it goes into the grid: the cost worked out from the invoice, the new cash and
// term prices with the markup, the registered and invoice NCM, and asks for the lot and expiry.
// The user may change cost and prices; a price change is handed back through parametros
// (alterouprecoentrada and the three values), the rest through custoRetornado, lote and
// datavalidade; Cancelar sets cancelou.
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Principal
{
    public partial class AlteraPrecoEntradaMercadoria : Form
    {
        private readonly decimal precoVendaInicial;
        private readonly decimal margemInicial;
        private readonly decimal precoPrazoInicial;
        private readonly string codigoTributacao;

        /// <summary>Verdadeiro quando o usuário cancelou a entrada (ou fechou sem confirmar).</summary>
        public bool cancelou = true;

        /// <summary>Custo unitário confirmado (o da nota, ou o digitado).</summary>
        public decimal custoRetornado;

        /// <summary>Lote informado ("" sem lote).</summary>
        public string lote = "";

        /// <summary>Validade informada, data curta ("" sem validade).</summary>
        public string datavalidade = "";

        public AlteraPrecoEntradaMercadoria(int codigoProduto, string descricaoProduto, decimal precoCusto, decimal novoPrecoVenda, decimal novaMargem,
            string quantidade, string ncm, string codigoTributacao, string ncmXML, decimal precoVendaPrazo)
        {
            InitializeComponent();
            lblProduto.Text = codigoProduto + " - " + descricaoProduto;
            txbQuantidade.Text = quantidade;
            txbNCM.Text = ncm;
            txbNCMXML.Text = ncmXML;
            lblAvisoNCM.Visible = !string.IsNullOrEmpty(ncmXML) && !string.IsNullOrEmpty(ncm) && ncm != ncmXML;
            this.codigoTributacao = codigoTributacao ?? "";
            custoRetornado = precoCusto;
            precoVendaInicial = Math.Round(novoPrecoVenda, 2);
            margemInicial = Math.Round(novaMargem, 2);
            precoPrazoInicial = Math.Round(precoVendaPrazo, 2);
            txbCusto.Text = precoCusto.ToString("N2");
            txbPrecoVenda.Text = precoVendaInicial.ToString("N2");
            txbMargem.Text = margemInicial.ToString("N2");
            txbPrecoPrazo.Text = precoPrazoInicial.ToString("N2");
        }

        private void AlteraPrecoEntradaMercadoria_Load(object sender, EventArgs e)
        {
            Classes.BuscaCampoTabela campo = new Classes.BuscaCampoTabela();
            txbTributacao.Text = codigoTributacao + " - " + campo.buscaCampoTabela("Descricao", "TributacaoC", codigoTributacao);
            txbPrecoVenda.Focus();
        }

        private static decimal valor(string texto)
        {
            decimal numero;
            return decimal.TryParse(texto, NumberStyles.Number, CultureInfo.CurrentCulture, out numero) ? numero : 0;
        }

        /// <summary>Markup sobre o custo: (venda - custo) / custo × 100; sem custo, 100,00.</summary>
        private void calculaMargem()
        {
            decimal custo = valor(txbCusto.Text);
            decimal venda = valor(txbPrecoVenda.Text);
            txbMargem.Text = custo == 0 ? "100,00" : ((venda - custo) / custo * 100).ToString("N2");
        }

        private void txbCusto_Leave(object sender, EventArgs e)
        {
            txbCusto.Text = valor(txbCusto.Text).ToString("N2");
            calculaMargem();
        }

        private void txbPrecoVenda_Leave(object sender, EventArgs e)
        {
            txbPrecoVenda.Text = valor(txbPrecoVenda.Text).ToString("N2");
            calculaMargem();
        }

        /// <summary>O preço à vista segue o markup: custo × (1 + markup / 100).</summary>
        private void txbMargem_Leave(object sender, EventArgs e)
        {
            decimal custo = valor(txbCusto.Text);
            decimal margem = valor(txbMargem.Text);
            txbMargem.Text = margem.ToString("N2");
            txbPrecoVenda.Text = (custo + custo * margem / 100).ToString("N2");
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            decimal custo = valor(txbCusto.Text);
            decimal venda = valor(txbPrecoVenda.Text);
            decimal prazo = valor(txbPrecoPrazo.Text);
            if (custo <= 0)
            {
                MessageBox.Show("Custo não pode ficar zerado");
                txbCusto.Focus();
                return;
            }
            if (venda <= 0)
            {
                MessageBox.Show("Novo preço de venda não pode ficar zerado");
                txbPrecoVenda.Focus();
                return;
            }
            if (txbLote.Text.Trim() != "" && !dtpValidade.Checked)
            {
                MessageBox.Show("Quando possui lote a data de validade não pode ficar em branco");
                dtpValidade.Focus();
                return;
            }
            custoRetornado = custo;
            lote = txbLote.Text.Trim();
            datavalidade = dtpValidade.Checked ? dtpValidade.Value.Date.ToShortDateString() : "";
            decimal margem = valor(txbMargem.Text);
            if (venda != precoVendaInicial || margem != margemInicial || prazo != precoPrazoInicial)
            {
                parametros.alterouprecoentrada = true;
                parametros.precodevendaentradamercadoria = venda;
                parametros.margementradamercadoria = margem;
                parametros.precodevendaprazoentradamercadoria = prazo;
            }
            cancelou = false;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            cancelou = true;
            Close();
        }

        private void AlteraPrecoEntradaMercadoria_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                btnCancelar_Click(sender, e);
            else if (e.KeyCode == Keys.Return && !btnCancelar.Focused)
            {
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }
    }
}
