// The program's form Principal.VincularCadastrarProdutoEntradaMercadoria:
// when an invoice item matches no product (neither by the supplier's code nor by barcode), lets
// the user link it to an existing product (writes the ProdutoFornecedor link with the package size
// and sets parametros.cadastrouproduto), register a new product (cadastrar, with
// quantidadeEmbalagem), take it as consumption (parametros.produtoconsumo), skip it for later
// (pulou, only when allowed) or cancel the entry (cancelou, also when the window is closed).
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Principal
{
    public partial class VincularCadastrarProdutoEntradaMercadoria : Form
    {
        Conexao conn = new Conexao();

        private readonly string codigoProdutoNota;
        private readonly string codigoFornecedor;
        private readonly string nomeFornecedor;

        /// <summary>Verdadeiro quando a entrada foi cancelada (ou a janela fechada sem escolha).</summary>
        public bool cancelou = true;

        /// <summary>Verdadeiro quando o item foi deixado para depois.</summary>
        public bool pulou = false;

        /// <summary>Verdadeiro quando o usuário quer cadastrar um produto novo.</summary>
        public bool cadastrar = false;

        /// <summary>Unidades do produto em cada unidade da nota.</summary>
        public decimal quantidadeEmbalagem = 1;

        public VincularCadastrarProdutoEntradaMercadoria(string codigoProdutoNota, string descricaoNota, string ean, string ncm, string unidade,
            decimal custo, string quantidadeNota, string codigoFornecedor, string nomeFornecedor, decimal quantidadeComprada, string cfop, bool permitirPular)
        {
            InitializeComponent();
            this.codigoProdutoNota = codigoProdutoNota ?? "";
            this.codigoFornecedor = codigoFornecedor ?? "";
            this.nomeFornecedor = nomeFornecedor ?? "";
            txbCodigoNota.Text = this.codigoProdutoNota;
            txbDescricaoNota.Text = descricaoNota;
            txbEAN.Text = ean;
            txbNCM.Text = ncm;
            txbUnidade.Text = unidade;
            txbCusto.Text = custo.ToString("N2");
            txbQuantidade.Text = quantidadeComprada.ToString("N3");
            txbFornecedor.Text = this.codigoFornecedor + " - " + this.nomeFornecedor + (string.IsNullOrEmpty(cfop) ? "" : "   CFOP " + cfop);
            txbQuantidadeEmbalagem.Text = "1,000";
            btnPular.Visible = permitirPular;
        }

        private void VincularCadastrarProdutoEntradaMercadoria_Load(object sender, EventArgs e)
        {
            parametros.cadastrouproduto = false;
            parametros.produtoconsumo = false;
            btnVincular.Focus();
        }

        private bool leEmbalagem()
        {
            decimal numero;
            if (decimal.TryParse(txbQuantidadeEmbalagem.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out numero) && numero > 0)
            {
                quantidadeEmbalagem = numero;
                return true;
            }
            MessageBox.Show("A quantidade da embalagem deve ser maior que zero!", "Embalagem", MessageBoxButtons.OK, MessageBoxIcon.Information);
            txbQuantidadeEmbalagem.Focus();
            return false;
        }

        /// <summary>
        /// O produto escolhido na pesquisa fica vinculado ao código do item no fornecedor, com a
        /// embalagem informada.
        /// </summary>
        private void btnVincular_Click(object sender, EventArgs e)
        {
            if (!leEmbalagem())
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
                cmd.Parameters.AddWithValue("@QuantidadeEmbalagem", quantidadeEmbalagem);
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
            parametros.cadastrouproduto = true;
            cancelou = false;
            Close();
        }

        private void btnCadastrar_Click(object sender, EventArgs e)
        {
            if (!leEmbalagem())
                return;
            cadastrar = true;
            cancelou = false;
            Close();
        }

        private void btnConsumo_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("O item entra como consumo e não movimenta estoque. Confirma?", "Entrada de Mercadoria", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            parametros.produtoconsumo = true;
            cancelou = false;
            Close();
        }

        private void btnPular_Click(object sender, EventArgs e)
        {
            pulou = true;
            cancelou = false;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            cancelou = true;
            Close();
        }

        private void VincularCadastrarProdutoEntradaMercadoria_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                btnCancelar_Click(sender, e);
        }
    }
}
