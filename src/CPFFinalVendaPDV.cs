// CPFFinalVendaPDV: the customer of the sale by CPF/CNPJ: finds him in Cliente (or offers the
// quick register) and leaves him in parametros.codigoclientepdv / nomeclientepdv; the CPF goes to
// parametros.cpfnanota for the fiscal coupon.
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace Principal
{
    public partial class CPFFinalVendaPDV : Form
    {
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();

        public CPFFinalVendaPDV()
        {
            InitializeComponent();
        }

        private void CPFFinalVendaPDV_Load(object sender, EventArgs e)
        {
            txbCPF.Focus();
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            string cpf = new string(txbCPF.Text.Where(char.IsDigit).ToArray());
            if (cpf.Length != 11 && cpf.Length != 14)
            {
                MessageBox.Show("CPF/CNPJ inválido!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbCPF.Focus();
                return;
            }
            try
            {
                conn.desconectar();
                comando = new SqlCommand("select top 1 Codigo, Nome from Cliente where replace(replace(replace(cpf, '.', ''), '-', ''), '/', '') = @cpf and isnull(Inativo, 'N') <> 'S'", conn.conectar());
                comando.Parameters.AddWithValue("@cpf", cpf);
                SqlDataReader dr = comando.ExecuteReader();
                if (dr.Read())
                {
                    parametros.codigoclientepdv = Convert.ToInt32(dr["Codigo"]);
                    parametros.nomeclientepdv = dr["Nome"].ToString();
                }
                conn.desconectar();
            }
            catch (Exception ex)
            {
                conn.desconectar();
                MessageBox.Show("Não foi possível buscar o cliente: " + ex.Message);
                return;
            }

            parametros.cpfnanota = cpf;
            if (parametros.codigoclientepdv == 0)
            {
                if (MessageBox.Show("Cliente não encontrado. Deseja cadastrar?", "Cliente", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    CadClienteBasico cadastro = new CadClienteBasico(cpf);
                    cadastro.ShowDialog();
                }
            }
            this.Close();
        }

        private void txbCPF_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                btnConfirmar_Click(sender, e);
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void CPFFinalVendaPDV_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
    }
}
