// The program's form Principal.Aplic_Busca.PesquisaCSTIBSCBS: lists the
// IBS/CBS tax situation codes (CSTIBSCBS) whose description contains the typed text and returns
// the chosen one.
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal.Aplic_Busca
{
    public partial class PesquisaCSTIBSCBS : Form
    {
        Conexao conn = new Conexao();

        public PesquisaCSTIBSCBS()
        {
            InitializeComponent();
        }

        private void PesquisaCSTIBSCBS_Load(object sender, EventArgs e)
        {
            txbPesquisa.Text = parametros.pesquisa;
            buscaRegistros();
        }

        /// <summary>
        /// CST IBS/CBS rows whose description contains the typed text.
        /// </summary>
        private void buscaRegistros()
        {
            dgvDados.Rows.Clear();
            try
            {
                conn.desconectar();
                SqlCommand cmd = new SqlCommand("select Codigo, Descricao from CSTIBSCBS where Descricao like @pesquisa order by Codigo", conn.conectar());
                cmd.Parameters.AddWithValue("@pesquisa", "%" + txbPesquisa.Text.Trim() + "%");
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                        dgvDados.Rows.Add(dr["Codigo"].ToString(), dr["Descricao"].ToString());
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
        /// The choice goes back through parametros.codigoIBCCBS (code, as text) and parametros.pesquisa (description); the caller clears codigoIBCCBS first, so it stays empty when nothing is chosen.
        /// </summary>
        private void selecionaRegistro()
        {
            if (dgvDados.CurrentRow == null)
                return;
            parametros.codigoIBCCBS = Convert.ToString(dgvDados.CurrentRow.Cells[0].Value);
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

        private void PesquisaCSTIBSCBS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
