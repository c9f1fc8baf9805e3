// Escrito a partir do chamador (EmissaoNFE, botão de notas pendentes): a lista de NF-e pendentes.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    /// <summary>
    /// Lista as NF-e pendentes (PENDENTE ou PROCESSANDO) da empresa. O número escolhido volta
    /// em parametros.codigo.
    /// </summary>
    public partial class NotasFiscaisPendentes : Form
    {
        Conexao conn = new Conexao();
        int codigoEmpresa;

        public NotasFiscaisPendentes(int codigoEmpresa)
        {
            this.codigoEmpresa = codigoEmpresa;
            InitializeComponent();
            dgvNotas.AutoGenerateColumns = false;
        }

        private void NotasFiscaisPendentes_Load(object sender, EventArgs e)
        {
            txbPesquisa.Text = "";
            buscar();
            ActiveControl = dgvNotas.Rows.Count > 0 ? (Control)dgvNotas : txbPesquisa;
        }

        private void NotasFiscaisPendentes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void txbPesquisa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                buscar();
                if (dgvNotas.Rows.Count > 0) dgvNotas.Focus();
            }
            else if (e.KeyCode == Keys.Down && dgvNotas.Rows.Count > 0)
            {
                e.Handled = true;
                dgvNotas.Focus();
            }
        }

        private void dgvNotas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                selecionar();
            }
        }

        private void dgvNotas_DoubleClick(object sender, EventArgs e)
        {
            selecionar();
        }

        private void buscar()
        {
            try
            {
                SqlCommand comando = new SqlCommand("SELECT NumeroNota, DataHora, NomeCliente, TotalNota, Status FROM NotaFiscalC WHERE CodEmp = @CodEmp AND ModeloNota = 'NFE' AND Status IN ('PENDENTE', 'PROCESSANDO') AND (NomeCliente LIKE @Pesquisa OR CONVERT(varchar(20), NumeroNota) LIKE @Pesquisa) ORDER BY NumeroNota", conn.conectar());
                comando.Parameters.AddWithValue("@CodEmp", codigoEmpresa);
                comando.Parameters.AddWithValue("@Pesquisa", "%" + txbPesquisa.Text.Trim() + "%");
                DataTable tabela = new DataTable();
                new SqlDataAdapter(comando).Fill(tabela);
                dgvNotas.DataSource = tabela;
                lblTotal.Text = tabela.Rows.Count + " registro(s)";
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

        private void selecionar()
        {
            if (dgvNotas.CurrentRow == null) return;
            DataRowView linha = dgvNotas.CurrentRow.DataBoundItem as DataRowView;
            if (linha == null) return;
            parametros.codigo = Convert.ToInt32(linha["NumeroNota"]);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
