using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Editor da tabela ParametroDinamico (CodEmp, Parametro, Grupo, Descricao, Valor,
    /// ValorPadrao), de uso do suporte: o menu só o abre com o usuário e a senha do suporte.
    /// Lista os parâmetros pelos filtros, altera o Valor do escolhido ou o devolve ao padrão, e
    /// exclui a linha (BuscaParametroDinamico a recria com o valor padrão no próximo uso).
    /// Os parâmetros do licenciamento só são mostrados: nível de uso, bloqueio por falta de
    /// pagamento, verificação de mensalidade e versão trial não se alteram por aqui.
    /// </summary>
    public partial class ParametroDinamico : Form
    {
        Conexao conn = new Conexao();

        System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand();

        static readonly string[] parametrosLicenciamento = { "NIVEL_UTILIZACAO_SISTEMA", "BLOQUEIA_SISTEMA_FALTA_PAGAMENTO", "VERIFICA_MENSALIDADE_ABERTO", "VERSAO_TRIAL" };

        public ParametroDinamico()
        {
            InitializeComponent();
        }

        private void ParametroDinamico_Load(object sender, EventArgs e)
        {
            comando.Connection = conn.conectar();
            conn.desconectar();

            try
            {
                cmbGrupo.Items.Clear();
                cmbGrupo.Items.Add("TODOS");
                foreach (DataRow linha in SelecaoRegistro.Consultar("SELECT DISTINCT Grupo FROM ParametroDinamico ORDER BY Grupo").Rows)
                    cmbGrupo.Items.Add(linha["Grupo"].ToString());
                cmbGrupo.SelectedIndex = 0;

                buscaParametros(false);
            }
            catch (Exception erro)
            {
                MessageBox.Show("Falha ao buscar os parâmetros. Erro: " + erro.Message);
            }
        }

        static bool doLicenciamento(string parametro)
        {
            return Array.IndexOf(parametrosLicenciamento, (parametro ?? "").ToUpper()) >= 0;
        }

        private void buscarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            buscaParametros(true);
        }

        /// <summary>
        /// avisaVazio: mostra o aviso quando a pesquisa não encontra nada (não na abertura).
        /// </summary>
        void buscaParametros(bool avisaVazio)
        {
            string sql = "SELECT CodEmp, Grupo, Parametro, ISNULL(Valor, '') Valor, ISNULL(ValorPadrao, '') ValorPadrao, ISNULL(Descricao, '') Descricao, " +
                "ISNULL(UsuarioUltimaGravacao, '') + ' ' + ISNULL(CONVERT(VARCHAR(10), DataHoraUltimaGravacao, 103) + ' ' + CONVERT(VARCHAR(8), DataHoraUltimaGravacao, 14), '') UltimaGravacao " +
                "FROM ParametroDinamico WHERE (@grupo = '' OR Grupo = @grupo) AND (@pesquisa = '' OR Parametro LIKE '%' + @pesquisa + '%' OR Descricao LIKE '%' + @pesquisa + '%')";

            int empresa = -1;
            if (txbEmpresa.Text.Trim() != "" && int.TryParse(txbEmpresa.Text.Trim(), out empresa))
                sql += " AND CodEmp = @empresa";

            sql += " ORDER BY Grupo, Parametro, CodEmp";

            DataTable tabela = SelecaoRegistro.Consultar(sql, "@grupo", cmbGrupo.SelectedIndex <= 0 ? "" : cmbGrupo.Text,
                "@pesquisa", txbPesquisa.Text.Trim(), "@empresa", empresa);

            dgvParametros.Rows.Clear();
            foreach (DataRow linha in tabela.Rows)
            {
                dgvParametros.Rows.Add(linha["CodEmp"].ToString(), linha["Grupo"].ToString(), linha["Parametro"].ToString(), linha["Valor"].ToString(),
                    linha["ValorPadrao"].ToString(), linha["Descricao"].ToString(), linha["UltimaGravacao"].ToString().Trim());
            }

            limpaEdicao();

            if (tabela.Rows.Count == 0 && avisaVazio)
                MessageBox.Show("Nenhum dado foi encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void dgvParametros_SelectionChanged(object sender, EventArgs e)
        {
            DataGridViewRow linha = dgvParametros.CurrentRow;
            if (linha == null)
            {
                limpaEdicao();
                return;
            }

            txbParametro.Text = Convert.ToString(linha.Cells["colParametro"].Value);
            txbValor.Text = Convert.ToString(linha.Cells["colValor"].Value);
            txbDescricaoParametro.Text = Convert.ToString(linha.Cells["colDescricao"].Value);

            bool bloqueado = doLicenciamento(txbParametro.Text);
            txbValor.ReadOnly = bloqueado;
            btnPadrao.Enabled = !bloqueado;
        }

        private void btnPadrao_Click(object sender, EventArgs e)
        {
            if (dgvParametros.CurrentRow != null)
                txbValor.Text = Convert.ToString(dgvParametros.CurrentRow.Cells["colValorPadrao"].Value);
        }

        private void salvarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataGridViewRow linha = dgvParametros.CurrentRow;
            if (linha == null || txbParametro.Text == "")
            {
                MessageBox.Show("Escolha um parâmetro para alterar!", "Parâmetro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (doLicenciamento(txbParametro.Text))
            {
                MessageBox.Show("Parâmetro controlado pelo licenciamento do sistema, não pode ser alterado aqui!", "Parâmetro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            try
            {
                conn.desconectar();
                conn.conectar();
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@Valor", txbValor.Text.Trim());
                comando.Parameters.AddWithValue("@Usuario", parametros.usuario ?? "");
                comando.Parameters.AddWithValue("@CodEmp", Convert.ToString(linha.Cells["colCodEmp"].Value));
                comando.Parameters.AddWithValue("@Parametro", txbParametro.Text);
                comando.Parameters.AddWithValue("@Grupo", Convert.ToString(linha.Cells["colGrupo"].Value));
                comando.CommandText = "UPDATE ParametroDinamico SET Valor = @Valor, UsuarioUltimaGravacao = @Usuario, DataHoraUltimaGravacao = getdate() " +
                    "WHERE CodEmp = @CodEmp AND Parametro = @Parametro AND Grupo = @Grupo";
                comando.ExecuteNonQuery();
                conn.desconectar();

                Variaveis.InsereLog log = new Variaveis.InsereLog();
                log.insereLog(txbParametro.Text, "PARAMETRODINAMICO", "UPDATE", "VALOR: " + txbValor.Text.Trim());

                linha.Cells["colValor"].Value = txbValor.Text.Trim();
                linha.Cells["colUltimaGravacao"].Value = parametros.usuario + " " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");

                MessageBox.Show("Alteração Realizada com Sucesso!", "Parâmetro", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception erro)
            {
                MessageBox.Show("Erro ao gravar o parâmetro: " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
        }

        private void excluirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataGridViewRow linha = dgvParametros.CurrentRow;
            if (linha == null || txbParametro.Text == "")
            {
                MessageBox.Show("Escolha um parâmetro para excluir!", "Excluir", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (doLicenciamento(txbParametro.Text))
            {
                MessageBox.Show("Parâmetro controlado pelo licenciamento do sistema, não pode ser excluído!", "Excluir", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (MessageBox.Show("Deseja realmente excluir? O parâmetro volta ao valor padrão no próximo uso.", "Excluir", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                return;

            conn.desconectar();
            conn.conectar();
            comando.Parameters.Clear();
            comando.Parameters.AddWithValue("@CodEmp", Convert.ToString(linha.Cells["colCodEmp"].Value));
            comando.Parameters.AddWithValue("@Parametro", txbParametro.Text);
            comando.Parameters.AddWithValue("@Grupo", Convert.ToString(linha.Cells["colGrupo"].Value));
            comando.CommandText = "DELETE FROM ParametroDinamico WHERE CodEmp = @CodEmp AND Parametro = @Parametro AND Grupo = @Grupo";
            comando.ExecuteNonQuery();
            conn.desconectar();

            Variaveis.InsereLog log = new Variaveis.InsereLog();
            log.insereLog(txbParametro.Text, "PARAMETRODINAMICO", "DELETE", txbParametro.Text);

            dgvParametros.Rows.Remove(linha);
            limpaEdicao();

            MessageBox.Show("Parâmetro Excluido com Sucesso!", "Excluir", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void toolLimpar_Click(object sender, EventArgs e)
        {
            txbEmpresa.Text = "";
            txbPesquisa.Text = "";
            cmbGrupo.SelectedIndex = cmbGrupo.Items.Count > 0 ? 0 : -1;
            dgvParametros.Rows.Clear();
            limpaEdicao();
            txbPesquisa.Focus();
        }

        void limpaEdicao()
        {
            txbParametro.Text = "";
            txbValor.Text = "";
            txbDescricaoParametro.Text = "";
            txbValor.ReadOnly = false;
            btnPadrao.Enabled = true;
        }

        private void ParametroDinamico_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();

            if (e.KeyCode == Keys.Return && txbPesquisa.Focused)
            {
                e.SuppressKeyPress = true;
                buscaParametros(true);
            }
        }
    }
}
