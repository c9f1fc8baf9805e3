/*
 * Keeps the FormaPagamentoAFV rows of the company in parametros.CodEmpresa, and every select,
 * update and delete filters by CodEmp. The grid lists them, a double click copies a row into the
 * fields, Gravar inserts or updates depending on whether a code is loaded, and Excluir deletes the
 * loaded code. The payment type is stored as the first three letters of the chosen combo item.
 * Save and delete share the comando field, clearing its parameters before each use.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    /// <summary>
    /// Cadastro das formas de pagamento dos pedidos de aplicativo/força de vendas
    /// (FormaPagamentoAFV) da empresa logada: descrição, tipo de pagamento do PDV, parcelas e dias.
    /// O painel do delivery usa este cadastro para mapear o pagamento dos pedidos.
    /// </summary>
    public partial class CadFormaPagamentoAFV : Form
    {
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();

        public CadFormaPagamentoAFV()
        {
            InitializeComponent();
        }

        private void CadFormaPagamentoAFV_Load(object sender, EventArgs e)
        {
            // comando is bound to the connection here once; the save and delete handlers call
            // conectar again but do not reassign comando.Connection.
            comando.Connection = conn.conectar();
            conn.desconectar();
            cmbTipoPagamento.SelectedIndex = 0;
            limpar();
            carregarFormas();
        }

        private void carregarFormas()
        {
            dgvFormas.Rows.Clear();
            conn.desconectar();
            try
            {
                // NULL Parcelas and Dias are shown as 1 and 30, which are the same defaults limpar
                // puts in the fields.
                SqlCommand cmd = new SqlCommand("select Codigo, Descricao, TipoPagamento, isnull(Parcelas,1) as Parcelas, isnull(Dias,30) as Dias " +
                    "from FormaPagamentoAFV where CodEmp = @CodEmp order by Descricao", conn.conectar());
                cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                        dgvFormas.Rows.Add(dr["Codigo"].ToString(), dr["Descricao"].ToString(), dr["TipoPagamento"].ToString(), dr["Parcelas"].ToString(), dr["Dias"].ToString());
                }
            }
            finally
            {
                conn.desconectar();
            }
        }

        private void limpar()
        {
            txbCodigo.Text = "";
            txbDescricao.Text = "";
            cmbTipoPagamento.SelectedIndex = 0;
            txbParcelas.Text = "1";
            txbDias.Text = "30";
            txbDescricao.Focus();
        }

        private void toolGravar_Click(object sender, EventArgs e)
        {
            if (txbDescricao.Text.Trim() == "")
            {
                MessageBox.Show("Informe a descrição!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbDescricao.Focus();
                return;
            }
            int parcelas, dias;
            // Entries that are not numbers, or are out of range, are coerced instead of rejected.
            // For example, Parcelas "0" is saved as 1, and Dias "" or "-5" is saved as 0, not 30.
            if (!int.TryParse(txbParcelas.Text, out parcelas) || parcelas < 1) parcelas = 1;
            if (!int.TryParse(txbDias.Text, out dias) || dias < 0) dias = 0;
            // The combo is a DropDownList with an item always selected, so its text has at least
            // three characters; for example, "CRD - Crediário" gives "CRD".
            string tipo = cmbTipoPagamento.Text.Substring(0, 3);

            try
            {
                conn.desconectar();
                conn.conectar();
                comando.Parameters.Clear();
                if (txbCodigo.Text == "")
                    comando.CommandText = "insert into FormaPagamentoAFV (CodEmp, Descricao, TipoPagamento, Parcelas, Dias) values (@CodEmp, @Descricao, @TipoPagamento, @Parcelas, @Dias)";
                else
                {
                    // An update also matches CodEmp, so a code belonging to another company
                    // changes no row.
                    comando.CommandText = "update FormaPagamentoAFV set Descricao = @Descricao, TipoPagamento = @TipoPagamento, Parcelas = @Parcelas, Dias = @Dias where Codigo = @Codigo and CodEmp = @CodEmp";
                    comando.Parameters.AddWithValue("@Codigo", int.Parse(txbCodigo.Text));
                }
                comando.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
                comando.Parameters.AddWithValue("@Descricao", txbDescricao.Text.Trim());
                comando.Parameters.AddWithValue("@TipoPagamento", tipo);
                comando.Parameters.AddWithValue("@Parcelas", parcelas);
                comando.Parameters.AddWithValue("@Dias", dias);
                comando.ExecuteNonQuery();
                conn.desconectar();

                MessageBox.Show("Registro gravado com sucesso!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                carregarFormas();
                limpar();
            }
            catch (Exception erro)
            {
                // On failure the connection is closed and the fields keep their values; the grid
                // is not reloaded.
                conn.desconectar();
                MessageBox.Show("Erro ao gravar: " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void toolExcluir_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text == "") return;
            if (MessageBox.Show("Deseja excluir a forma de pagamento " + txbDescricao.Text + "?", "Excluir", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                conn.desconectar();
                conn.conectar();
                comando.Parameters.Clear();
                comando.CommandText = "delete from FormaPagamentoAFV where Codigo = @Codigo and CodEmp = @CodEmp";
                // txbCodigo is read-only and filled only from the grid, so it holds a numeric code
                // for int.Parse.
                comando.Parameters.AddWithValue("@Codigo", int.Parse(txbCodigo.Text));
                comando.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
                comando.ExecuteNonQuery();
                conn.desconectar();
                carregarFormas();
                limpar();
            }
            catch (Exception erro)
            {
                conn.desconectar();
                MessageBox.Show("Erro ao excluir: " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void toolLimpar_Click(object sender, EventArgs e)
        {
            limpar();
        }

        private void toolBuscar_Click(object sender, EventArgs e)
        {
            carregarFormas();
            dgvFormas.Focus();
        }

        /// <summary>
        /// Duplo clique numa linha traz a forma de pagamento para edição.
        /// </summary>
        private void dgvFormas_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header rows (RowIndex -1) are ignored.
            if (e.RowIndex < 0) return;
            DataGridViewRow linha = dgvFormas.Rows[e.RowIndex];
            txbCodigo.Text = linha.Cells[0].Value.ToString();
            txbDescricao.Text = linha.Cells[1].Value.ToString();
            string tipo = linha.Cells[2].Value.ToString();
            // Selects the item whose text starts with the stored type. If several match, the last
            // one wins; if none matches, the previous selection stays.
            for (int i = 0; i < cmbTipoPagamento.Items.Count; i++)
                if (cmbTipoPagamento.Items[i].ToString().StartsWith(tipo)) cmbTipoPagamento.SelectedIndex = i;
            txbParcelas.Text = linha.Cells[3].Value.ToString();
            txbDias.Text = linha.Cells[4].Value.ToString();
            txbDescricao.Focus();
        }

        private void sairToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
