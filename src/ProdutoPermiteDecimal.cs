// The program's form Principal.ProdutoPermiteDecimal: tells that an entry
// item of a product registered without decimal quantities has a fractional quantity, and lets the
// user allow it: permitting sets Produto.PermiteDecimal to S and permitiuDecimal true.
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal
{
    public partial class ProdutoPermiteDecimal : Form
    {
        /// <summary>
        /// Shared connection helper; the permit click disconnects it both before the update and in
        /// the finally block afterwards.
        /// </summary>
        Conexao conn = new Conexao();

        /// <summary>
        /// Never null: the constructor stores "" in place of a null code, and the update matches on
        /// this value.
        /// </summary>
        private readonly string codigoProduto;

        /// <summary>Verdadeiro quando o cadastro passou a permitir decimal.</summary>
        public bool permitiuDecimal = false;

        public ProdutoPermiteDecimal(string codigoProduto, string descricaoProduto)
        {
            InitializeComponent();
            this.codigoProduto = codigoProduto ?? "";
            lblMensagem.Text = "O produto " + this.codigoProduto + " - " + descricaoProduto +
                " não permite quantidade decimal, mas a quantidade da entrada tem casas decimais.\nDeseja permitir quantidade decimal no cadastro?";
        }

        /// <summary>
        /// Focus goes to Não Permitir, so a stray Enter declines instead of changing the product
        /// record.
        /// </summary>
        private void ProdutoPermiteDecimal_Load(object sender, EventArgs e)
        {
            btnNaoPermitir.Focus();
        }

        private void btnPermitir_Click(object sender, EventArgs e)
        {
            try
            {
                conn.desconectar();
                // Stamps the change with getdate() and the logged-in user from parametros.usuario.
                SqlCommand cmd = new SqlCommand("update Produto set PermiteDecimal = 'S', DataHoraUltimaGravacao = getdate(), UsuarioUltimaGravacao = @usuario where Codigo = @codigo", conn.conectar());
                cmd.Parameters.AddWithValue("@usuario", parametros.usuario);
                cmd.Parameters.AddWithValue("@codigo", codigoProduto);
                cmd.ExecuteNonQuery();
                // Set only after ExecuteNonQuery returns without throwing; the caller reads this
                // flag once the form has closed.
                permitiuDecimal = true;
            }
            catch (Exception erro)
            {
                // On failure the dialog stays open with the flag unchanged, so the user can retry
                // or decline.
                MessageBox.Show(erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                conn.desconectar();
            }
            Close();
        }

        private void btnNaoPermitir_Click(object sender, EventArgs e)
        {
            permitiuDecimal = false;
            Close();
        }

        private void ProdutoPermiteDecimal_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape takes the same decline path as the button, leaving permitiuDecimal false.
            if (e.KeyCode == Keys.Escape)
                btnNaoPermitir_Click(sender, e);
        }
    }
}
