// Written from its caller (frmPrincipal.cs, the pending-ticket monitor and the support button):
// the list of this customer's support tickets that the support answered and that wait for the
// customer (TicketChamadoC.CodSituacao 5, opened by the logged user), read from the software
// house's cloud database (ConexaoNuvemNova). Without access to it the screen says so.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Windows.Forms;
using Principal.Classes;

namespace Principal.Aplicacoes
{
    public partial class TicketPendenteCliente : Form
    {
        private readonly int codigoCliente;

        public TicketPendenteCliente(int codigoCliente)
        {
            InitializeComponent();
            this.codigoCliente = codigoCliente;
        }

        private async void TicketPendenteCliente_Load(object sender, EventArgs e)
        {
            lblMensagem.Text = "Buscando chamados...";
            try
            {
                DataTable tabela = await Task.Run(() => buscaChamados());
                dgvChamados.DataSource = tabela;
                lblMensagem.Text = tabela.Rows.Count > 0
                    ? tabela.Rows.Count + " chamado(s) aguardando o seu retorno. Responda ao suporte para dar continuidade."
                    : "Nenhum chamado aguardando o seu retorno.";
            }
            catch (Exception ex)
            {
                lblMensagem.Text = "Não foi possível consultar os chamados do suporte: " + ex.Message;
            }
        }

        private DataTable buscaChamados()
        {
            DataTable tabela = new DataTable();
            using (SqlConnection cn = ConexaoNuvemNova.CriarConexao())
            using (SqlCommand cmd = new SqlCommand(@"
                SELECT *
                FROM TicketChamadoC WITH (NOLOCK)
                WHERE CodCliente = @CodCliente
                  AND CodSituacao = 5
                  AND UsuarioAbertura = @UsuarioAbertura", cn))
            {
                cn.Open();
                cmd.CommandTimeout = 10;
                cmd.Parameters.AddWithValue("@CodCliente", codigoCliente);
                cmd.Parameters.AddWithValue("@UsuarioAbertura", parametros.usuario ?? "");
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    tabela.Load(dr);
                }
            }
            return tabela;
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
