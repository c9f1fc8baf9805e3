// The program's form Principal.Aplic_Busca.PesquisaClassificacaoTributaria:
// lists the tax classifications (ClassTributacao) whose name contains the typed text and returns
// the chosen one.
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal.Aplic_Busca
{
    public partial class PesquisaClassificacaoTributaria : Form
    {
        Conexao conn = new Conexao();

        public PesquisaClassificacaoTributaria()
        {
            InitializeComponent();
        }

        private void PesquisaClassificacaoTributaria_Load(object sender, EventArgs e)
        {
            txbPesquisa.Text = parametros.pesquisa;
            buscaRegistros();
        }

        /// <summary>
        /// Classifications whose code or name contains the typed text.
        /// </summary>
        private void buscaRegistros()
        {
            dgvDados.Rows.Clear();
            try
            {
                conn.desconectar();
                SqlCommand cmd = new SqlCommand("select cClassTrib, Nome_cClassTrib from ClassTributacao where Nome_cClassTrib like @pesquisa or cClassTrib like @pesquisa order by cClassTrib", conn.conectar());
                cmd.Parameters.AddWithValue("@pesquisa", "%" + txbPesquisa.Text.Trim() + "%");
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                        dgvDados.Rows.Add(dr["cClassTrib"].ToString(), dr["Nome_cClassTrib"].ToString());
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

        private void PesquisaClassificacaoTributaria_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
