/*
 * Modal dialog that shows an item's number, product code and note number, then returns the
 * operator's choice between editing the item and refreshing NCM/CEST from the product record.
 * Values set by the caller take priority; on Load, unset ones are filled from parametros and
 * copied into the labels. Each choice button sets AcaoSelecionada and DialogResult.OK before
 * closing, while Escape and the Fechar cancel button end with DialogResult.Cancel and
 * AcaoSelecionada at Nenhuma.
 */
using System;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Modal exibido quando o operador clica em um item da Nota Fiscal.
    /// Permite editar o item ou atualizar NCM/CEST a partir do cadastro do produto.
    /// </summary>
    public partial class OpcoesItemNFe : Form
    {
        private System.ComponentModel.IContainer components = null;

        public enum AcaoItem
        {
            /// <summary>
            /// Nenhuma is 0, the default value, so a dialog closed without a choice reports it.
            /// </summary>
            Nenhuma = 0,
            Editar,
            AtualizarCadastro
        }

        public AcaoItem AcaoSelecionada { get; private set; }

        public int NumeroItem { get; set; }

        public int CodigoProduto { get; set; }

        public string NumeroNotaFiscal { get; set; }

        public string DescricaoProduto { get; set; }

        public OpcoesItemNFe()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Example: a caller setting only NumeroItem = 3 gets item 3, parametros.codigo as the
        /// product, and parametros.numeronotafiscal as the note if it is positive, otherwise the
        /// label reads "Nova nota".
        /// </summary>
        private void OpcoesItemNFe_Load(object sender, EventArgs e)
        {
            // Se os dados vierem do chamador usa eles; caso contrario cai no fallback
            // via parametros.
            if (NumeroItem <= 0) NumeroItem = parametros.itencancelar;
            if (CodigoProduto <= 0) CodigoProduto = parametros.codigo;

            if (string.IsNullOrWhiteSpace(NumeroNotaFiscal) && parametros.numeronotafiscal > 0)
                NumeroNotaFiscal = parametros.numeronotafiscal.ToString();

            lblItem.Text = NumeroItem.ToString();
            lblCodigoProduto.Text = CodigoProduto.ToString();
            lblNumeroNotaFiscal.Text = string.IsNullOrWhiteSpace(NumeroNotaFiscal) ? "Nova nota" : NumeroNotaFiscal;
            lblDescricaoProduto.Text = string.IsNullOrWhiteSpace(DescricaoProduto) ? "Selecione uma acao para este item." : DescricaoProduto;
        }

        /// <summary>
        /// btnEditar is the form's AcceptButton, so Enter also lands here when the focused control
        /// does not consume it.
        /// </summary>
        private void btnEditar_Click(object sender, EventArgs e)
        {
            AcaoSelecionada = AcaoItem.Editar;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnAtualizar_Click(object sender, EventArgs e)
        {
            AcaoSelecionada = AcaoItem.AtualizarCadastro;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void OpcoesItemNFe_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // SuppressKeyPress keeps the Escape key from also reaching the focused control.
                e.Handled = true;
                e.SuppressKeyPress = true;
                AcaoSelecionada = AcaoItem.Nenhuma;
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        private void OpcoesItemNFe_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Disposes the container created in InitializeComponent before the base form disposes its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
