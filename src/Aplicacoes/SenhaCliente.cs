using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    /// <summary>
    /// Pede a senha do próprio cliente antes de uma venda no crediário e a confere com
    /// Cliente.Senha. liberado fica true só quando a senha confere.
    /// </summary>
    public partial class SenhaCliente : Form
    {
        Conexao conn = new Conexao();
        int codigoCliente = 0;

        public bool liberado = false;

        public SenhaCliente(int codigoCliente)
        {
            InitializeComponent();
            this.codigoCliente = codigoCliente;
        }

        private void SenhaCliente_Load(object sender, EventArgs e)
        {
            conn.desconectar();
            try
            {
                SqlCommand cmd = new SqlCommand("select Nome from Cliente where Codigo = @Codigo", conn.conectar());
                cmd.Parameters.AddWithValue("@Codigo", codigoCliente);
                object nome = cmd.ExecuteScalar();
                lblCliente.Text = codigoCliente + " - " + (nome == null ? "" : nome.ToString());
            }
            finally
            {
                conn.desconectar();
            }
            txbSenha.Focus();
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            string senhaCadastro = "";
            conn.desconectar();
            try
            {
                SqlCommand cmd = new SqlCommand("select isnull(Senha,'') from Cliente where Codigo = @Codigo", conn.conectar());
                cmd.Parameters.AddWithValue("@Codigo", codigoCliente);
                object retorno = cmd.ExecuteScalar();
                if (retorno != null && retorno != DBNull.Value) senhaCadastro = retorno.ToString();
            }
            finally
            {
                conn.desconectar();
            }

            if (senhaCadastro == "")
            {
                MessageBox.Show("Cliente sem senha cadastrada!", "Senha", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (txbSenha.Text != senhaCadastro)
            {
                MessageBox.Show("Senha inválida!", "Senha", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbSenha.Text = "";
                txbSenha.Focus();
                return;
            }

            liberado = true;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
