// The program's form Principal.BuscaServico: lists the services whose
// description contains the typed text and returns the chosen one.
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal
{
    public partial class BuscaServico : Form
    {
        Conexao conn = new Conexao();

        public BuscaServico()
        {
            InitializeComponent();
        }

        private void BuscaServico_Load(object sender, EventArgs e)
        {
            txbPesquisa.Text = "";
            buscaRegistros();
        }

        /// <summary>
        /// Services whose description contains the typed text.
        /// </summary>
        private void buscaRegistros()
        {
            dgvDados.Rows.Clear();
            try
            {
                conn.desconectar();
                SqlCommand cmd = new SqlCommand("select codigo, Descricao, Inativo from Servico where Descricao like @pesquisa order by Descricao", conn.conectar());
                cmd.Parameters.AddWithValue("@pesquisa", "%" + txbPesquisa.Text.Trim() + "%");
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                        dgvDados.Rows.Add(dr["codigo"].ToString(), dr["Descricao"].ToString(), dr["Inativo"].ToString());
                }
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
            lblQuantidade.Text = dgvDados.RowCount.ToString() + " registro(s)";
        }

        /// <summary>
        /// The choice goes back through parametros.codigo (code) and parametros.pesquisa (description), read by the caller after the form closes; closing without a choice leaves parametros.codigo as the caller set it (0).
        /// </summary>
        private void selecionaRegistro()
        {
            if (dgvDados.CurrentRow == null)
                return;
            parametros.codigo = Convert.ToInt32(dgvDados.CurrentRow.Cells[0].Value);
            parametros.pesquisa = Convert.ToString(dgvDados.CurrentRow.Cells[1].Value);
            Close();
        }

        private void txbPesquisa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                buscaRegistros();
                if (dgvDados.RowCount > 0)
                    dgvDados.Focus();
            }
            else if (e.KeyCode == Keys.Down && dgvDados.RowCount > 0)
                dgvDados.Focus();
        }

        private void dgvDados_DoubleClick(object sender, EventArgs e)
        {
            selecionaRegistro();
        }

        private void dgvDados_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                selecionaRegistro();
            }
        }

        private void BuscaServico_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
