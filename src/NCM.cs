// The program's form Principal.NCM: register of the NCM codes (NCM table:
// code, description, CEST and the IBPT approximate tax rates). Opened with an NCM, it loads it
// when registered or starts a new one with that code.
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Principal
{
    public partial class NCM : Form
    {
        Conexao conn = new Conexao();

        private readonly string ncmInicial;

        /// <summary>Verdadeiro quando o NCM da tela já está cadastrado (gravar altera).</summary>
        private bool existe = false;

        public NCM(string ncm)
        {
            InitializeComponent();
            ncmInicial = ncm ?? "";
        }

        private void NCM_Load(object sender, EventArgs e)
        {
            limpatela();
            if (ncmInicial != "")
            {
                txbNCM.Text = ncmInicial;
                buscaNCM(ncmInicial);
                txbPesquisa.Text = ncmInicial;
            }
            listaRegistros();
        }

        private void listaRegistros()
        {
            dgvDados.Rows.Clear();
            try
            {
                conn.desconectar();
                SqlCommand cmd = new SqlCommand("select top 500 NCM, Descricao, CEST from NCM where NCM like @pesquisa or Descricao like @pesquisa order by NCM", conn.conectar());
                cmd.Parameters.AddWithValue("@pesquisa", "%" + txbPesquisa.Text.Trim() + "%");
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                        dgvDados.Rows.Add(dr["NCM"].ToString(), dr["Descricao"].ToString(), dr["CEST"].ToString());
                }
            }
            finally
            {
                conn.desconectar();
            }
            lblQuantidade.Text = dgvDados.RowCount.ToString() + " registro(s)";
        }

        private void buscaNCM(string ncm)
        {
            existe = false;
            try
            {
                conn.desconectar();
                SqlCommand cmd = new SqlCommand("select NCM, Descricao, CEST, isnull(AliqNacIBPTax, 0) AliqNac, isnull(AliqImpIBPTax, 0) AliqImp, isnull(AliqEstIBPTax, 0) AliqEst from NCM where NCM = @ncm", conn.conectar());
                cmd.Parameters.AddWithValue("@ncm", ncm);
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        existe = true;
                        txbNCM.Text = dr["NCM"].ToString();
                        txbDescricao.Text = dr["Descricao"].ToString();
                        txbCEST.Text = dr["CEST"].ToString();
                        txbAliqNac.Text = Convert.ToDecimal(dr["AliqNac"]).ToString("N2");
                        txbAliqImp.Text = Convert.ToDecimal(dr["AliqImp"]).ToString("N2");
                        txbAliqEst.Text = Convert.ToDecimal(dr["AliqEst"]).ToString("N2");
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
            existe = false;
            txbNCM.Text = "";
            txbCEST.Text = "";
            txbDescricao.Text = "";
            txbAliqNac.Text = "0,00";
            txbAliqImp.Text = "0,00";
            txbAliqEst.Text = "0,00";
            txbNCM.Focus();
        }

        private static decimal valor(string texto)
        {
            decimal numero;
            return decimal.TryParse(texto, NumberStyles.Number, CultureInfo.CurrentCulture, out numero) ? numero : 0;
        }

        /// <summary>
        /// O NCM tem 8 dígitos; o CEST, quando informado, 7. Um NCM já cadastrado é alterado.
        /// </summary>
        private void toolGravar_Click(object sender, EventArgs e)
        {
            string ncm = txbNCM.Text.Trim().Replace(".", "");
            if (ncm.Length != 8)
            {
                MessageBox.Show("NCM deve ter 8 dígitos!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txbNCM.Focus();
                return;
            }
            if (txbCEST.Text != "" && txbCEST.Text.Length != 7)
            {
                MessageBox.Show("CEST inválido ou faltando numeração, verifique!!!");
                txbCEST.Focus();
                return;
            }
            if (txbDescricao.Text.Trim() == "")
            {
                MessageBox.Show("Descrição não pode ficar em branco!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txbDescricao.Focus();
                return;
            }
            try
            {
                conn.desconectar();
                string sql = existe
                    ? "update NCM set Descricao = @Descricao, CEST = @CEST, AliqNacIBPTax = @AliqNac, AliqImpIBPTax = @AliqImp, AliqEstIBPTax = @AliqEst where NCM = @NCM"
                    : "insert into NCM (NCM, CEST, Descricao, AliqNacIBPTax, AliqImpIBPTax, AliqEstIBPTax) values (@NCM, @CEST, @Descricao, @AliqNac, @AliqImp, @AliqEst)";
                SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                cmd.Parameters.AddWithValue("@NCM", ncm);
                cmd.Parameters.AddWithValue("@CEST", txbCEST.Text.Trim());
                cmd.Parameters.AddWithValue("@Descricao", txbDescricao.Text.Trim());
                cmd.Parameters.AddWithValue("@AliqNac", valor(txbAliqNac.Text));
                cmd.Parameters.AddWithValue("@AliqImp", valor(txbAliqImp.Text));
                cmd.Parameters.AddWithValue("@AliqEst", valor(txbAliqEst.Text));
                cmd.ExecuteNonQuery();
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                conn.desconectar();
            }
            txbPesquisa.Text = ncm;
            listaRegistros();
            limpatela();
            MessageBox.Show("Cadastro Realizado com Sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void toolExcluir_Click(object sender, EventArgs e)
        {
            if (!existe)
                return;
            if (MessageBox.Show("Deseja realmente excluir?", "Excluir", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            VericaRegistro verifica = new VericaRegistro();
            if (verifica.buscaRegistro("NCM", "Produto", txbNCM.Text, ""))
            {
                MessageBox.Show("NCM não pode ser excluído, pois existem produtos com ele!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                conn.desconectar();
                SqlCommand cmd = new SqlCommand("delete from NCM where NCM = @NCM", conn.conectar());
                cmd.Parameters.AddWithValue("@NCM", txbNCM.Text);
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

        private void txbNCM_Leave(object sender, EventArgs e)
        {
            if (txbNCM.Text != "")
                buscaNCM(txbNCM.Text.Trim());
        }

        private void txbPesquisa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                listaRegistros();
            }
        }

        private void dgvDados_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                buscaNCM(Convert.ToString(dgvDados.Rows[e.RowIndex].Cells[0].Value));
        }

        private void NCM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
