// CadClienteBasico: quick customer register from the PDV (name, CPF/CNPJ, phone, e-mail) into
// table Cliente; the new customer is left in parametros.codigoclientepdv / nomeclientepdv.
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace Principal
{
    public partial class CadClienteBasico : Form
    {
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();

        public CadClienteBasico(string cpf)
        {
            InitializeComponent();
            txbCPF.Text = cpf ?? "";
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            string nome = txbNome.Text.Trim();
            string cpf = new string(txbCPF.Text.Where(char.IsDigit).ToArray());
            if (nome == "")
            {
                MessageBox.Show("Informe o nome do cliente!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbNome.Focus();
                return;
            }
            if (cpf != "" && cpf.Length != 11 && cpf.Length != 14)
            {
                MessageBox.Show("CPF/CNPJ inválido!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbCPF.Focus();
                return;
            }

            try
            {
                conn.desconectar();
                if (cpf != "")
                {
                    comando = new SqlCommand("select top 1 Codigo from Cliente where cpf = @cpf", conn.conectar());
                    comando.Parameters.AddWithValue("@cpf", cpf);
                    if (comando.ExecuteScalar() != null)
                    {
                        conn.desconectar();
                        MessageBox.Show("Já existe cliente cadastrado com esse CPF/CNPJ!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                comando = new SqlCommand("INSERT INTO Cliente (Nome, cpf, Telefone, Email, FisicaJuridica, Inativo, TipoCliente, BloqueiaVendaCrediario, DataHoraUltimaGravacao, UsuarioUltimaGravacao) OUTPUT INSERTED.Codigo " +
                    "VALUES (@Nome, @cpf, @Telefone, @Email, @FisicaJuridica, 'N', 'NORMAL', 'N', getdate(), @Usuario)", conn.conectar());
                comando.Parameters.AddWithValue("@Nome", nome);
                comando.Parameters.AddWithValue("@cpf", cpf);
                comando.Parameters.AddWithValue("@Telefone", txbTelefone.Text.Trim());
                comando.Parameters.AddWithValue("@Email", txbEmail.Text.Trim());
                comando.Parameters.AddWithValue("@FisicaJuridica", cpf.Length == 14 ? "J" : "F");
                comando.Parameters.AddWithValue("@Usuario", parametros.usuario);
                int codigo = Convert.ToInt32(comando.ExecuteScalar());
                conn.desconectar();

                parametros.codigoclientepdv = codigo;
                parametros.nomeclientepdv = nome;
                MessageBox.Show("Cliente " + codigo.ToString() + " cadastrado com sucesso!", "Cliente", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            catch (Exception ex)
            {
                conn.desconectar();
                MessageBox.Show("Não foi possível gravar o cliente: " + ex.Message);
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void CadClienteBasico_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
            else if (e.KeyCode == Keys.F2)
                btnGravar_Click(sender, e);
        }
    }
}
