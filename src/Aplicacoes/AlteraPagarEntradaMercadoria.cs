// Written from its caller (Aplicacoes/ContaPagarEntradaMercadoria.cs): the edit dialog of one
// payable installment of a goods entry, missing from the first commit.
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    /// <summary>
    /// Altera uma parcela da conta a pagar da entrada de mercadoria. Confirmar devolve o vencimento
    /// e o valor em parametros.vencimentopagar / parametros.valorpagar (o chamador os deixa vazios
    /// antes de abrir, e vazio significa desistência) e o documento, o cheque, a data de pagamento
    /// e a conta bancária nos campos públicos. Uma conta bancária só vale com a data de pagamento:
    /// é o pagamento já feito, que a entrada lança como movimento bancário.
    /// </summary>
    public partial class AlteraPagarEntradaMercadoria : Form
    {
        public string documento = "";
        public string dataPagamento = "";
        public string codigoConta = "";
        public string cheque = "";

        Conexao conn = new Conexao();
        private string nomeContaEscolhida = "";

        public AlteraPagarEntradaMercadoria(string vencimento, string valor, string documento, string cheque)
        {
            InitializeComponent();
            txbVencimento.Text = vencimento;
            txbValor.Text = valor;
            txbDocumento.Text = documento;
            txbCheque.Text = cheque;
            this.documento = documento;
            this.cheque = cheque;
        }

        private void AlteraPagarEntradaMercadoria_Load(object sender, EventArgs e)
        {
            ActiveControl = txbVencimento;
        }

        private void AlteraPagarEntradaMercadoria_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && !(ActiveControl is Button))
            {
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        /// <summary>
        /// Mesma busca do cadastro de cartões: um único resultado preenche a conta, vários abrem a
        /// pesquisa; texto em branco tira a conta.
        /// </summary>
        private void txbNomeConta_Leave(object sender, EventArgs e)
        {
            if (txbNomeConta.Text.Trim() == "")
            {
                txbCodConta.Text = "";
                return;
            }
            // Sair do campo sem mudar a conta já escolhida não pesquisa de novo.
            if (txbCodConta.Text != "" && txbNomeConta.Text == nomeContaEscolhida)
                return;

            int encontrados = 0;
            string codigo = "", nome = "";
            try
            {
                conn.desconectar();
                SqlCommand comando = new SqlCommand("SELECT Codigo, Descricao FROM ContaBancaria WHERE Descricao LIKE '%' + @pesquisa + '%' AND ISNULL(Inativo, 'N') = 'N'", conn.conectar());
                comando.Parameters.AddWithValue("@pesquisa", txbNomeConta.Text.Trim());
                using (SqlDataReader dr = comando.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        codigo = dr["Codigo"].ToString();
                        nome = dr["Descricao"].ToString();
                        encontrados++;
                    }
                }
            }
            finally
            {
                conn.desconectar();
            }

            if (encontrados == 1)
            {
                txbCodConta.Text = codigo;
                txbNomeConta.Text = nome;
                nomeContaEscolhida = nome;
                return;
            }

            parametros.codigo = 0;
            parametros.pesquisa = encontrados == 0 ? "" : txbNomeConta.Text.Trim();
            PesquisaContaBancaria pesquisa = new PesquisaContaBancaria();
            pesquisa.ShowDialog();
            if (parametros.codigo != 0)
            {
                txbCodConta.Text = parametros.codigo.ToString();
                txbNomeConta.Text = parametros.pesquisa;
                nomeContaEscolhida = parametros.pesquisa;
            }
            else
            {
                txbCodConta.Text = "";
                txbNomeConta.Text = "";
            }
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            DateTime vencimento;
            if (!DateTime.TryParse(txbVencimento.Text, out vencimento))
            {
                MessageBox.Show("Vencimento inválido!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbVencimento.Focus();
                return;
            }

            decimal valor;
            if (!decimal.TryParse(txbValor.Text, NumberStyles.Number, new CultureInfo("pt-BR"), out valor) || valor <= 0)
            {
                MessageBox.Show("Valor da parcela deve ser maior que zero!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbValor.Focus();
                return;
            }

            DateTime pagamento = DateTime.MinValue;
            if (txbDataPagamento.Text.Trim() != "" && !DateTime.TryParse(txbDataPagamento.Text, out pagamento))
            {
                MessageBox.Show("Data do pagamento inválida!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbDataPagamento.Focus();
                return;
            }

            if (txbCodConta.Text != "" && pagamento == DateTime.MinValue)
            {
                MessageBox.Show("Com conta bancária, informe a data do pagamento!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbDataPagamento.Focus();
                return;
            }

            parametros.vencimentopagar = vencimento.ToString("dd/MM/yyyy");
            parametros.valorpagar = valor.ToString("N2", new CultureInfo("pt-BR"));
            documento = txbDocumento.Text.Trim();
            cheque = txbCheque.Text.Trim();
            dataPagamento = pagamento == DateTime.MinValue ? "" : pagamento.ToString("dd/MM/yyyy");
            codigoConta = txbCodConta.Text;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
