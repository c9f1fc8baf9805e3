// The program's form Principal.Secao: register of the product sections
// (Secao): description, the section above it in the tree (none for a top section), default profit
// margin and active flag. Opened with a code, it loads that section; with 0, it starts empty.
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Principal
{
    public partial class Secao : Form
    {
        Conexao conn = new Conexao();

        private readonly int codigoInicial;

        /// <summary>Uma seção da lista de seções superiores.</summary>
        private class ItemSecao
        {
            public int Codigo;
            public string Descricao;
            public override string ToString() { return Codigo == 0 ? "(nenhuma)" : Codigo + " - " + Descricao; }
        }

        public Secao(int codigo)
        {
            InitializeComponent();
            codigoInicial = codigo;
        }

        private void Secao_Load(object sender, EventArgs e)
        {
            listaRegistros();
            // Must run after listaRegistros so the parent list already holds the "(nenhuma)" entry
            // that gets selected.
            limpatela();
            // A code of 0 or less opens the form empty, ready for a new section.
            if (codigoInicial > 0)
                buscaSecao(codigoInicial.ToString());
        }

        private void listaRegistros()
        {
            dgvDados.Rows.Clear();
            cmbSecaoSuperior.Items.Clear();
            // Code 0 stands for "no section above". Gravar saves it as NULL, and the list always
            // has this entry at index 0.
            cmbSecaoSuperior.Items.Add(new ItemSecao { Codigo = 0, Descricao = "" });
            try
            {
                conn.desconectar();
                SqlCommand cmd = new SqlCommand("select Codigo, Descricao, ParentCodigo, Inativo from Secao order by Descricao", conn.conectar());
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        dgvDados.Rows.Add(dr["Codigo"].ToString(), dr["Descricao"].ToString(), dr["ParentCodigo"].ToString(), dr["Inativo"].ToString());
                        cmbSecaoSuperior.Items.Add(new ItemSecao { Codigo = Convert.ToInt32(dr["Codigo"]), Descricao = dr["Descricao"].ToString() });
                    }
                }
            }
            finally
            {
                conn.desconectar();
            }
            // RowCount equals the record count because the grid does not allow an extra new row.
            lblQuantidade.Text = dgvDados.RowCount.ToString() + " seção(ões)";
        }

        private void selecionaSuperior(string codigo)
        {
            // Starts at "(nenhuma)" so that a null ParentCodigo, which reads as an empty string,
            // matches no item and the form shows no section above.
            cmbSecaoSuperior.SelectedIndex = 0;
            foreach (ItemSecao item in cmbSecaoSuperior.Items)
                if (item.Codigo.ToString() == codigo)
                    cmbSecaoSuperior.SelectedItem = item;
        }

        private void buscaSecao(string codigo)
        {
            try
            {
                conn.desconectar();
                // isnull turns a missing margin into 0 so Convert.ToDecimal does not fail on
                // DBNull. With a comma-decimal culture, 12.5 shows as "12,50".
                SqlCommand cmd = new SqlCommand("select Codigo, Descricao, ParentCodigo, isnull(MargemLucro, 0) MargemLucro, Inativo from Secao where Codigo = @codigo", conn.conectar());
                cmd.Parameters.AddWithValue("@codigo", codigo);
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        txbCodigo.Text = dr["Codigo"].ToString();
                        txbDescricao.Text = dr["Descricao"].ToString();
                        selecionaSuperior(dr["ParentCodigo"].ToString());
                        txbMargemLucro.Text = Convert.ToDecimal(dr["MargemLucro"]).ToString("N2");
                        // Inativo is stored as "S" or "N". Any other value reads as active.
                        chkInativo.Checked = dr["Inativo"].ToString() == "S";
                    }
                }
            }
            finally
            {
                conn.desconectar();
            }
        }

        private void limpatela()
        {
            txbCodigo.Text = "";
            txbDescricao.Text = "";
            txbMargemLucro.Text = "0,00";
            chkInativo.Checked = false;
            // Setting SelectedIndex to 0 on an empty list would throw.
            if (cmbSecaoSuperior.Items.Count > 0)
                cmbSecaoSuperior.SelectedIndex = 0;
            txbDescricao.Focus();
        }

        private void toolGravar_Click(object sender, EventArgs e)
        {
            if (txbDescricao.Text.Trim() == "")
            {
                MessageBox.Show("Descrição não pode ficar em branco!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txbDescricao.Focus();
                return;
            }
            ItemSecao superior = cmbSecaoSuperior.SelectedItem as ItemSecao;
            // Catches only the case where the chosen parent is the section being edited. On a new
            // record the code box is empty, so this never matches.
            if (superior != null && superior.Codigo.ToString() == txbCodigo.Text)
            {
                MessageBox.Show("A seção não pode ficar abaixo dela mesma!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            decimal margem;
            // If the text does not parse, margem stays 0 and 0 is saved without a warning.
            decimal.TryParse(txbMargemLucro.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out margem);
            try
            {
                conn.desconectar();
                // An empty code means the section is not stored yet, so it is inserted and the
                // database assigns the code.
                string sql = txbCodigo.Text == ""
                    ? "insert into Secao (Descricao, ParentCodigo, MargemLucro, Inativo) values (@Descricao, @ParentCodigo, @MargemLucro, @Inativo)"
                    : "update Secao set Descricao = @Descricao, ParentCodigo = @ParentCodigo, MargemLucro = @MargemLucro, Inativo = @Inativo where Codigo = @Codigo";
                SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                cmd.Parameters.AddWithValue("@Descricao", txbDescricao.Text.Trim());
                cmd.Parameters.AddWithValue("@ParentCodigo", superior == null || superior.Codigo == 0 ? (object)DBNull.Value : superior.Codigo);
                cmd.Parameters.AddWithValue("@MargemLucro", margem);
                cmd.Parameters.AddWithValue("@Inativo", chkInativo.Checked ? "S" : "N");
                // Also passed on insert, where the statement does not use it.
                cmd.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
                cmd.ExecuteNonQuery();
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning here skips the reload and clear, so the typed values stay on screen to
                // be corrected.
                return;
            }
            finally
            {
                conn.desconectar();
            }
            listaRegistros();
            limpatela();
            MessageBox.Show("Cadastro Realizado com Sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void toolExcluir_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text == "")
                return;
            if (MessageBox.Show("Deseja realmente excluir?", "Excluir", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            VericaRegistro verifica = new VericaRegistro();
            // Refuses to delete while any product or child section still points to this code.
            if (verifica.buscaRegistro("CodSecao", "Produto", txbCodigo.Text, "") || verifica.buscaRegistro("ParentCodigo", "Secao", txbCodigo.Text, ""))
            {
                MessageBox.Show("Seção não pode ser excluída, pois possui produtos ou seções abaixo dela!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                conn.desconectar();
                SqlCommand cmd = new SqlCommand("delete from Secao where Codigo = @Codigo", conn.conectar());
                cmd.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
                cmd.ExecuteNonQuery();
            }
            finally
            {
                conn.desconectar();
            }
            listaRegistros();
            limpatela();
        }

        private void toolLimpar_Click(object sender, EventArgs e)
        {
            limpatela();
        }

        private void dgvDados_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 when the header is clicked.
            if (e.RowIndex >= 0)
                buscaSecao(Convert.ToString(dgvDados.Rows[e.RowIndex].Cells[0].Value));
        }

        private void Secao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
