// Written from its caller (EmissaoEtiqueta.ModeloPersonalizado.cs, buscarVendaToolStripMenuItem_Click): the picker
// of saved label batches.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Lista as etiquetas gravadas (EtiquetaC) da empresa cuja descrição contém o texto digitado. A
    /// escolha volta em parametros.codigo, que o chamador zera antes de abrir; fechar sem escolher
    /// deixa o zero.
    /// </summary>
    public partial class BuscaEtiqueta : Form
    {
        Conexao conn = new Conexao();

        public BuscaEtiqueta()
        {
            InitializeComponent();
            dgvEtiqueta.AutoGenerateColumns = false;
        }

        private void BuscaEtiqueta_Load(object sender, EventArgs e)
        {
            buscaEtiquetas();
            ActiveControl = txbPesquisa;
        }

        private void BuscaEtiqueta_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void txbPesquisa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                buscaEtiquetas();
                if (dgvEtiqueta.Rows.Count > 0) dgvEtiqueta.Focus();
            }
        }

        private void dgvEtiqueta_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                selecionaEtiqueta();
            }
        }

        private void dgvEtiqueta_DoubleClick(object sender, EventArgs e)
        {
            selecionaEtiqueta();
        }

        private void buscaEtiquetas()
        {
            string sql = "select Codigo, Descricao, convert(varchar, DataMovimento, 103) as DataMovimento, UsuarioUltimaGravacao " +
                         "from EtiquetaC where CodEmp = @CodEmp and Descricao like @Descricao order by Codigo desc";
            try
            {
                SqlCommand comando = new SqlCommand(sql, conn.conectar());
                comando.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
                comando.Parameters.AddWithValue("@Descricao", "%" + txbPesquisa.Text.Trim() + "%");
                DataTable tabela = new DataTable();
                new SqlDataAdapter(comando).Fill(tabela);
                dgvEtiqueta.DataSource = tabela;
                toolStripStatusLabel1.Text = tabela.Rows.Count + " etiqueta(s)";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
        }

        private void selecionaEtiqueta()
        {
            if (dgvEtiqueta.CurrentRow == null) return;
            DataRowView linha = dgvEtiqueta.CurrentRow.DataBoundItem as DataRowView;
            if (linha == null) return;

            parametros.codigo = Convert.ToInt32(linha["Codigo"]);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
