// The program's form Principal.PesquisaNCM: lists the NCM codes whose code or
// description contains the typed text and returns the chosen code and description.
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal
{
    public partial class PesquisaNCM : Form
    {
        Conexao conn = new Conexao();

        /// <summary>NCM escolhido ("" quando fechado sem escolha).</summary>
        public string codigoncmretornado = "";

        /// <summary>Descrição do NCM escolhido.</summary>
        public string descricaoncmretornado = "";

        public PesquisaNCM()
        {
            InitializeComponent();
        }

        private void PesquisaNCM_Load(object sender, EventArgs e)
        {
            txbPesquisa.Text = parametros.pesquisa;
            buscaRegistros();
        }

        /// <summary>
        /// NCM rows whose code or description contains the typed text.
        /// </summary>
        private void buscaRegistros()
        {
            dgvDados.Rows.Clear();
            try
            {
                conn.desconectar();
                SqlCommand cmd = new SqlCommand("select NCM, Descricao, CEST from NCM where NCM like @pesquisa or Descricao like @pesquisa order by NCM", conn.conectar());
                cmd.Parameters.AddWithValue("@pesquisa", "%" + txbPesquisa.Text.Trim() + "%");
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                        dgvDados.Rows.Add(dr["NCM"].ToString(), dr["Descricao"].ToString(), dr["CEST"].ToString());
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
        /// The choice goes back through codigoncmretornado and descricaoncmretornado; both stay empty when the form closes without a choice.
        /// </summary>
        private void selecionaRegistro()
        {
            if (dgvDados.CurrentRow == null)
                return;
            codigoncmretornado = Convert.ToString(dgvDados.CurrentRow.Cells[0].Value);
            descricaoncmretornado = Convert.ToString(dgvDados.CurrentRow.Cells[1].Value);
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

        private void PesquisaNCM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
