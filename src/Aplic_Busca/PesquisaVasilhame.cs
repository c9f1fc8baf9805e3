// The program's form Principal.Aplic_Busca.PesquisaVasilhame: lists the
// containers (Vasilhame) whose description contains the text it receives and returns the chosen
// code and description.
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal.Aplic_Busca
{
    public partial class PesquisaVasilhame : Form
    {
        Conexao conn = new Conexao();

        /// <summary>Código do vasilhame escolhido ("" quando fechado sem escolha).</summary>
        public string codigo = "";

        /// <summary>Descrição do vasilhame escolhido.</summary>
        public string descricao = "";

        private readonly string textoInicial;

        public PesquisaVasilhame(string pesquisa)
        {
            InitializeComponent();
            textoInicial = pesquisa ?? "";
        }

        private void PesquisaVasilhame_Load(object sender, EventArgs e)
        {
            txbPesquisa.Text = textoInicial;
            buscaRegistros();
        }

        /// <summary>
        /// Containers whose description contains the typed text.
        /// </summary>
        private void buscaRegistros()
        {
            dgvDados.Rows.Clear();
            try
            {
                conn.desconectar();
                SqlCommand cmd = new SqlCommand("select Codigo, Descricao from Vasilhame where Descricao like @pesquisa order by Descricao", conn.conectar());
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
        /// The choice goes back through codigo and descricao; codigo stays empty when the form closes without a choice.
        /// </summary>
        private void selecionaRegistro()
        {
            if (dgvDados.CurrentRow == null)
                return;
            codigo = Convert.ToString(dgvDados.CurrentRow.Cells[0].Value);
            descricao = Convert.ToString(dgvDados.CurrentRow.Cells[1].Value);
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

        private void PesquisaVasilhame_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
