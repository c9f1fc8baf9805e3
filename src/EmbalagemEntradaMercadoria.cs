// The program's form Principal.EmbalagemEntradaMercadoria: when an invoice
// item was matched to a product only by its barcode, asks how many units of the product come in
// each invoice unit (parametros.quantidadeembalagementrada; the entry then links the supplier code
// with that package), or links the item to another product chosen in the product search (writes
// the ProdutoFornecedor link and sets vinculouOutroProduto), or cancels the entry (cancelou).
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Principal
{
    public partial class EmbalagemEntradaMercadoria : Form
    {
        Conexao conn = new Conexao();

        private readonly string codigoFornecedor;
        private readonly string nomeFornecedor;
        private readonly string codigoProdutoNota;
        private readonly decimal quantidadeComprada;

        /// <summary>Verdadeiro quando o usuário cancelou a entrada.</summary>
        public bool cancelou = true;

        /// <summary>Verdadeiro quando o item foi vinculado a outro produto.</summary>
        public bool vinculouOutroProduto = false;

        public EmbalagemEntradaMercadoria(string codigoProduto, string descricaoProduto, string codigoFornecedor, string nomeFornecedor,
            string codigoProdutoNota, decimal quantidadeComprada)
        {
            InitializeComponent();
            this.codigoFornecedor = codigoFornecedor ?? "";
            this.nomeFornecedor = nomeFornecedor ?? "";
            this.codigoProdutoNota = codigoProdutoNota ?? "";
            this.quantidadeComprada = quantidadeComprada;
            lblProduto.Text = "Produto encontrado pelo código de barras: " + codigoProduto + " - " + descricaoProduto;
            lblItemNota.Text = "Item " + this.codigoProdutoNota + " do fornecedor " + this.codigoFornecedor + " - " + this.nomeFornecedor;
            lblQuantidadeNota.Text = "Quantidade na nota: " + quantidadeComprada.ToString("N3");
            txbQuantidadeEmbalagem.Text = "1,000";
        }

        private void EmbalagemEntradaMercadoria_Load(object sender, EventArgs e)
        {
            mostraTotal();
            txbQuantidadeEmbalagem.Focus();
            txbQuantidadeEmbalagem.SelectAll();
        }

        private decimal embalagem()
        {
            decimal numero;
            return decimal.TryParse(txbQuantidadeEmbalagem.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out numero) ? numero : 0;
        }

        private void mostraTotal()
        {
            lblTotalUnidades.Text = "Entram " + (embalagem() * quantidadeComprada).ToString("N3") + " unidades no estoque";
        }

        private void txbQuantidadeEmbalagem_Leave(object sender, EventArgs e)
        {
            txbQuantidadeEmbalagem.Text = embalagem().ToString("N3");
            mostraTotal();
        }

        private bool embalagemValida()
        {
            if (embalagem() > 0)
                return true;
            MessageBox.Show("A quantidade da embalagem deve ser maior que zero!", "Embalagem", MessageBoxButtons.OK, MessageBoxIcon.Information);
            txbQuantidadeEmbalagem.Focus();
            return false;
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            if (!embalagemValida())
                return;
            parametros.quantidadeembalagementrada = embalagem();
            cancelou = false;
            Close();
        }

        /// <summary>
        /// Grava o vínculo do item do fornecedor com o produto escolhido, com a embalagem
        /// informada; a entrada então encontra o produto por esse vínculo.
        /// </summary>
        private void btnOutroProduto_Click(object sender, EventArgs e)
        {
            if (!embalagemValida())
                return;
            parametros.codigo = 0;
            PesquisaProduto pesquisa = new PesquisaProduto(parametros.CodEmpresa);
            pesquisa.ShowDialog();
            if (parametros.codigo == 0)
                return;
            try
            {
                conn.desconectar();
                SqlCommand cmd = new SqlCommand("insert into ProdutoFornecedor (CodProduto, CodProdutoFornecedor, CodFornecedor, NomeFornecedor, QuantidadeEmbalagem) " +
                    "values (@CodProduto, @CodProdutoFornecedor, @CodFornecedor, @NomeFornecedor, @QuantidadeEmbalagem)", conn.conectar());
                cmd.Parameters.AddWithValue("@CodProduto", parametros.codigo);
                cmd.Parameters.AddWithValue("@CodProdutoFornecedor", codigoProdutoNota);
                cmd.Parameters.AddWithValue("@CodFornecedor", codigoFornecedor);
                cmd.Parameters.AddWithValue("@NomeFornecedor", nomeFornecedor);
                cmd.Parameters.AddWithValue("@QuantidadeEmbalagem", embalagem());
                cmd.ExecuteNonQuery();
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                conn.desconectar();
            }
            vinculouOutroProduto = true;
            cancelou = false;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            cancelou = true;
            Close();
        }

        private void EmbalagemEntradaMercadoria_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                btnCancelar_Click(sender, e);
        }
    }
}
