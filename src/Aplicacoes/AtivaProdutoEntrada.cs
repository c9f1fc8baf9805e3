// The program's form Principal.Aplicacoes.AtivaProdutoEntrada: when a goods
// entry is saved with an inactive product, asks whether to activate it again; Ativar sets
// Produto.Ativo to S.
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    public partial class AtivaProdutoEntrada : Form
    {
        Conexao conn = new Conexao();

        private readonly string codigoProduto;

        public AtivaProdutoEntrada(string codigoProduto, string descricaoProduto)
        {
            InitializeComponent();
            this.codigoProduto = codigoProduto ?? "";
            lblMensagem.Text = "O produto " + this.codigoProduto + " - " + descricaoProduto + " está inativo.\nDeseja ativá-lo?";
        }

        private void AtivaProdutoEntrada_Load(object sender, EventArgs e)
        {
            btnAtivar.Focus();
        }

        private void btnAtivar_Click(object sender, EventArgs e)
        {
            try
            {
                conn.desconectar();
                SqlCommand cmd = new SqlCommand("update Produto set Ativo = 'S', DataHoraUltimaGravacao = getdate(), UsuarioUltimaGravacao = @usuario where Codigo = @codigo", conn.conectar());
                cmd.Parameters.AddWithValue("@usuario", parametros.usuario);
                cmd.Parameters.AddWithValue("@codigo", codigoProduto);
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
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnManter_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void AtivaProdutoEntrada_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                btnManter_Click(sender, e);
        }
    }
}
