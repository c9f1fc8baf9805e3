// Written from its callers (Cartao.cs, Aplicacoes/AlteraPagarEntradaMercadoria.cs, Aplicacoes/FormaPagamentoBaixaReceber.cs): the bank-account picker, missing from the first commit.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Lista as contas bancárias ativas (tabela ContaBancaria; Inativo nulo conta como ativa) cuja
    /// descrição contém o texto de parametros.pesquisa. A escolha volta em parametros.codigo e
    /// parametros.pesquisa (descrição); fechar sem escolher não mexe em parametros.codigo, que os
    /// chamadores zeram antes de abrir.
    /// </summary>
    public partial class PesquisaContaBancaria : Form
    {
        public PesquisaContaBancaria()
        {
            InitializeComponent();
            dgvContaBancaria.AutoGenerateColumns = false;
        }

        private void PesquisaContaBancaria_Load(object sender, EventArgs e)
        {
            txbPesquisa.Text = parametros.pesquisa ?? "";
            busca();
            if (dgvContaBancaria.Rows.Count > 0)
                ActiveControl = dgvContaBancaria;
            else
                ActiveControl = txbPesquisa;
        }

        private void PesquisaContaBancaria_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void txbPesquisa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                busca();
                if (dgvContaBancaria.Rows.Count > 0) dgvContaBancaria.Focus();
            }
            else if (e.KeyCode == Keys.Down && dgvContaBancaria.Rows.Count > 0)
            {
                e.Handled = true;
                dgvContaBancaria.Focus();
            }
        }

        private void dgvContaBancaria_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Sem isso a grade desce uma linha antes de ler CurrentRow.
                e.Handled = true;
                seleciona();
            }
        }

        private void dgvContaBancaria_DoubleClick(object sender, EventArgs e)
        {
            seleciona();
        }

        private void busca()
        {
            string sql = "SELECT Codigo, Descricao, Agencia, Conta FROM ContaBancaria WHERE ISNULL(Inativo, 'N') = 'N' AND Descricao LIKE @Pesquisa ORDER BY Descricao";

            Conexao conn = new Conexao();
            try
            {
                SqlCommand comando = new SqlCommand(sql, conn.conectar());
                comando.Parameters.AddWithValue("@Pesquisa", "%" + txbPesquisa.Text.Trim() + "%");
                DataTable tabela = new DataTable();
                SqlDataAdapter adapter = new SqlDataAdapter(comando);
                adapter.Fill(tabela);
                dgvContaBancaria.DataSource = tabela;
                toolStripStatusLabel3.Text = tabela.Rows.Count + " conta(s)";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
        }

        private void seleciona()
        {
            if (dgvContaBancaria.CurrentRow == null) return;
            DataRowView linha = dgvContaBancaria.CurrentRow.DataBoundItem as DataRowView;
            if (linha == null) return;

            parametros.codigo = Convert.ToInt32(linha["Codigo"]);
            parametros.pesquisa = linha["Descricao"].ToString();

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
