// ClientePeloNome: customer search by name for the sale; the caller reads parametros.codigoclientepdv and
// parametros.nomeclientepdv (0 and "" when none).
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal
{
    public partial class ClientePeloNome : Form
    {
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();

        public ClientePeloNome()
        {
            InitializeComponent();
            parametros.codigoclientepdv = 0;
            parametros.nomeclientepdv = "";
        }

        private void ClientePeloNome_Load(object sender, EventArgs e)
        {

            pesquisa();
            txbPesquisa.Focus();
            txbPesquisa.SelectionStart = txbPesquisa.Text.Length;
        }

        void pesquisa()
        {
            try
            {
                conn.desconectar();
                comando = new SqlCommand(@"select top 200 Codigo, Nome, cpf as CPF, Cidade, Telefone from Cliente where isnull(Inativo, 'N') <> 'S' and Nome like @Pesquisa order by Nome", conn.conectar());
                comando.Parameters.AddWithValue("@Pesquisa", "%" + txbPesquisa.Text.Trim() + "%");
                DataTable tabela = new DataTable();
                new SqlDataAdapter(comando).Fill(tabela);
                conn.desconectar();
                dgvLista.DataSource = tabela;
                dgvLista.Columns["Nome"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            catch (Exception ex)
            {
                conn.desconectar();
                MessageBox.Show("Não foi possível pesquisar: " + ex.Message);
            }
        }

        void seleciona()
        {
            if (dgvLista.CurrentRow == null)
                return;
            parametros.codigoclientepdv = Convert.ToInt32(dgvLista.CurrentRow.Cells["Codigo"].Value);
            parametros.nomeclientepdv = dgvLista.CurrentRow.Cells["Nome"].Value.ToString();
            this.Close();
        }

        private void txbPesquisa_TextChanged(object sender, EventArgs e)
        {
            pesquisa();
        }

        private void txbPesquisa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                if (dgvLista.Rows.Count == 1)
                    seleciona();
                else if (dgvLista.Rows.Count > 0)
                    dgvLista.Focus();
            }
            else if (e.KeyCode == Keys.Down && dgvLista.Rows.Count > 0)
                dgvLista.Focus();
        }

        private void dgvLista_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                seleciona();
            }
        }

        private void dgvLista_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                seleciona();
        }

        private void ClientePeloNome_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
    }
}
