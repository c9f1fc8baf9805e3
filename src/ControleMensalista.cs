/*
 * Reads from the supplier's cloud database the computers registered for one client code and fills
 * a read-only grid, then reads that client's contracted computer count and sums everything up in
 * the total label. The load step pre-fills the code from parametros.codigoEmpresaObvaNo. The
 * search runs from the button or the Enter key, and each search clears the grid before querying.
 * Both queries go through connNuvem, which buscaComputadores opens with conectar and always closes
 * in its finally block.
 */
using Principal.Classes;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Consulta do controle de mensalistas na nuvem do fornecedor (ControleMensalista pela
    /// ConexaoNuvem): os computadores registrados de um cliente, se estão ativos, a validade, o
    /// último acesso e a versão, e quantos computadores o cliente contratou. A tela só consulta:
    /// registrar, liberar ou prorrogar computadores é feito pela verificação da licença.
    /// Sem acesso à nuvem, avisa e não mostra nada.
    /// </summary>
    public partial class ControleMensalista : Form
    {
        ConexaoNuvem connNuvem = new ConexaoNuvem();

        public ControleMensalista()
        {
            InitializeComponent();
        }

        private void ControleMensalista_Load(object sender, EventArgs e)
        {
            // When the value is not positive, the field stays empty and the user must type a code.
            if (parametros.codigoEmpresaObvaNo > 0)
                txbCodCliente.Text = parametros.codigoEmpresaObvaNo.ToString();
            chkSomenteAtivos.Checked = false;
            dgvComputadores.Rows.Clear();
        }

        private void ControleMensalista_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();

            // KeyPreview lets the form see Enter first. SuppressKeyPress keeps the key from also
            // reaching the focused control.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                buscaComputadores();
            }
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            buscaComputadores();
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        void buscaComputadores()
        {
            // The code must parse as an integer greater than zero. Empty, "0", "-3" or text only
            // shows the warning.
            if (!int.TryParse(txbCodCliente.Text.Trim(), out int codigoCliente) || codigoCliente <= 0)
            {
                MessageBox.Show("Informe o código do cliente!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbCodCliente.Focus();
                return;
            }

            // Clearing first means a failed search leaves an empty grid and a total of zero.
            dgvComputadores.Rows.Clear();
            lblTotal.Text = "Computadores: 0";

            Cursor = Cursors.WaitCursor;
            try
            {
                connNuvem.desconectar();

                // Style 103 gives dd/mm/yyyy. Style 14 cut to 8 characters gives hh:mi:ss. A NULL
                // last access turns the whole concatenation NULL, and the cell shows empty.
                string sql = "SELECT CodCliente, NomeComputador, CPUid, ISNULL(Ativo, 'N') Ativo, CONVERT(VARCHAR(10), DataValidade, 103) DataValidade, " +
                    "CONVERT(VARCHAR(10), DataHoraUltimoAcesso, 103) + ' ' + CONVERT(VARCHAR(8), DataHoraUltimoAcesso, 14) UltimoAcesso, Versao " +
                    "FROM ControleMensalista WHERE CodCliente = @codCliente";
                // The filter tests the raw column, so rows with NULL Ativo are left out. Without
                // the filter, those rows show as 'N'.
                if (chkSomenteAtivos.Checked)
                    sql += " AND Ativo = 'S'";
                // Sorting Ativo descending lists 'S' rows before 'N' rows, then sorts by computer
                // name.
                sql += " ORDER BY Ativo DESC, NomeComputador";

                int ativos = 0;
                using (SqlCommand cmd = new SqlCommand(sql, connNuvem.conectar()))
                {
                    cmd.Parameters.AddWithValue("@codCliente", codigoCliente);
                    using (SqlDataReader rd = cmd.ExecuteReader())
                    {
                        while (rd.Read())
                        {
                            // With "Somente ativos" checked, this count always equals the number
                            // of rows.
                            if (rd["Ativo"].ToString() == "S")
                                ativos++;

                            // The values go in the same order as the seven grid columns.
                            dgvComputadores.Rows.Add(rd["CodCliente"].ToString(), rd["NomeComputador"].ToString(), rd["CPUid"].ToString(), rd["Ativo"].ToString(),
                                rd["DataValidade"].ToString(), rd["UltimoAcesso"].ToString(), rd["Versao"].ToString());
                        }
                    }
                }

                // Quantidade contratada pelo cliente (0 = sem limite), a mesma que a verificação da
                // licença usa ao registrar um computador novo.
                int contratados = 0;
                using (SqlCommand cmd = new SqlCommand("SELECT ISNULL(QuantidadeComputador, 0) QuantidadeComputador FROM Cliente WHERE Codigo = @codigo", connNuvem.conectar()))
                {
                    cmd.Parameters.AddWithValue("@codigo", codigoCliente);
                    // A client code with no Cliente row gives null here, so contratados stays 0
                    // and is shown as "sem limite".
                    object valor = cmd.ExecuteScalar();
                    if (valor != null && valor != DBNull.Value)
                        contratados = Convert.ToInt32(valor);
                }

                // For example, 3 rows, 2 active and 5 contracted give "Computadores: 3   Ativos: 2
                // Contratados: 5".
                lblTotal.Text = "Computadores: " + dgvComputadores.Rows.Count + "   Ativos: " + ativos + "   Contratados: " + (contratados == 0 ? "sem limite" : contratados.ToString());

                if (dgvComputadores.Rows.Count == 0)
                    MessageBox.Show("Nenhum dado foi encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception erro)
            {
                // Rows are added while reading, so a failure partway through leaves the rows read
                // so far in the grid, and the label is not updated.
                MessageBox.Show("Não foi possível consultar o controle de mensalistas na nuvem: " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The cursor is restored and the cloud connection closed on every path, including
                // the error path.
                Cursor = Cursors.Default;
                connNuvem.desconectar();
            }
        }
    }
}
