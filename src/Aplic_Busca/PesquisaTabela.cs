// The program's base form for the one-table pickers (PesquisaFamilia, PesquisaSecao, PesquisaTributacao,
// PesquisaCSTIBSCBS, PesquisaClassificacaoTributaria, PesquisaPontoImpressao, PesquisaVasilhame,
// BuscaFornecedor, BuscaServico): lists the rows of the derived form's query whose text contains the
// typed text and hands the chosen row back to the derived form, which returns it to its caller.
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal.Aplic_Busca
{
    public partial class PesquisaTabela : Form
    {
        Conexao conn = new Conexao();

        /// <summary>The derived form's query; @pesquisa gets the typed text between '%'. The columns read fill the grid in the same order.</summary>
        private readonly string consulta;

        public PesquisaTabela()
        {
            InitializeComponent();
        }

        protected PesquisaTabela(string titulo, string consulta) : this()
        {
            Text = titulo;
            Name = GetType().Name;
            this.consulta = consulta;
        }

        /// <summary>A grid column; largura 0 fills the width left over.</summary>
        protected void adicionaColuna(string nome, string titulo, int largura)
        {
            DataGridViewTextBoxColumn coluna = new DataGridViewTextBoxColumn();
            coluna.Name = nome;
            coluna.HeaderText = titulo;
            if (largura == 0)
                coluna.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            else
                coluna.Width = largura;
            dgvDados.Columns.Add(coluna);
        }

        /// <summary>The text the search opens with: parametros.pesquisa, set by the caller.</summary>
        protected virtual string textoInicial()
        {
            return parametros.pesquisa;
        }

        /// <summary>
        /// The choice goes back through parametros.codigo (code) and parametros.pesquisa (description), read by the caller after the
        /// form closes; closing without a choice leaves parametros.codigo as the caller set it (0).
        /// </summary>
        protected virtual void devolveEscolha(DataGridViewRow linha)
        {
            parametros.codigo = Convert.ToInt32(linha.Cells[0].Value);
            parametros.pesquisa = Convert.ToString(linha.Cells[1].Value);
        }

        private void PesquisaTabela_Load(object sender, EventArgs e)
        {
            txbPesquisa.Text = textoInicial();
            buscaRegistros();
        }

        private void buscaRegistros()
        {
            dgvDados.Rows.Clear();
            try
            {
                conn.desconectar();
                SqlCommand cmd = new SqlCommand(consulta, conn.conectar());
                cmd.Parameters.AddWithValue("@pesquisa", "%" + txbPesquisa.Text.Trim() + "%");
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        object[] valores = new object[dr.FieldCount];
                        for (int i = 0; i < dr.FieldCount; i++)
                            valores[i] = dr[i].ToString();
                        dgvDados.Rows.Add(valores);
                    }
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

        private void selecionaRegistro()
        {
            if (dgvDados.CurrentRow == null)
                return;
            devolveEscolha(dgvDados.CurrentRow);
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

        private void PesquisaTabela_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
