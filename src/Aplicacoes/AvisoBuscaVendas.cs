// AvisoBuscaVendas: the warning the sales search shows on opening when the company has NFC-e
// left pending (VendaC StatusSAT 'PENDENTE', TipoFiscal 'NFCE'): how many, and how to send them
// (the "NFCEs pendentes" button of the search, then "Enviar NFC-e" on each sale).
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    public partial class AvisoBuscaVendas : Form
    {
        Conexao conn = new Conexao();

        public AvisoBuscaVendas()
        {
            InitializeComponent();
        }

        private void AvisoBuscaVendas_Load(object sender, EventArgs e)
        {
            int pendentes = 0;
            try
            {
                conn.desconectar();
                SqlCommand comando = new SqlCommand("select isnull(count(Codigo),0) Codigo from VendaC where StatusSAT = 'PENDENTE' and TipoFiscal = 'NFCE' and CodEmp = @CodEmp", conn.conectar());
                comando.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
                SqlDataReader dr = comando.ExecuteReader();
                if (dr.Read())
                    pendentes = Convert.ToInt32(dr["Codigo"]);
                conn.desconectar();
            }
            catch (Exception ex)
            {
                conn.desconectar();
                MessageBox.Show(ex.Message);
            }

            lblQuantidade.Text = pendentes.ToString() + " NFC-e pendente(s) de envio";
            btnOk.Focus();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void AvisoBuscaVendas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Return)
                Close();
        }
    }
}
