// The program's form Principal.PrecoServicoEmpresa: shows the cost and sale
// price of one service (parametros.codigo) in every company and saves the edited grid to
// ServicoPreco (updating a company's row or adding it when the company has none); the margin
// follows the typed prices as in CadServico.
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Principal
{
    public partial class PrecoServicoEmpresa : Form
    {
        Conexao conn = new Conexao();

        private readonly int codigoServico;

        public PrecoServicoEmpresa()
        {
            InitializeComponent();
            // The code is read once, so the form keeps this service even if parametros.codigo
            // changes later.
            codigoServico = parametros.codigo;
        }

        private void PrecoServicoEmpresa_Load(object sender, EventArgs e)
        {
            Classes.BuscaCampoTabela campo = new Classes.BuscaCampoTabela();
            lblServico.Text = codigoServico + " - " + campo.buscaCampoTabela("Descricao", "Servico", codigoServico.ToString());
            // Only the two price columns stay editable; Margem is always derived by calculaMargem
            // and never typed.
            foreach (DataGridViewColumn coluna in dgvPrecos.Columns)
                coluna.ReadOnly = coluna.Name == "CodEmp" || coluna.Name == "Empresa" || coluna.Name == "Margem";
            dgvPrecos.Rows.Clear();
            try
            {
                conn.desconectar();
                // The left join starts from Empresa, so every company is listed; one with no
                // ServicoPreco row shows 0,00 cost and sale.
                SqlCommand cmd = new SqlCommand("select emp.Codigo, emp.Fantasia, isnull(sp.PrecoCusto, 0) PrecoCusto, isnull(sp.PrecoVenda, 0) PrecoVenda " +
                    "from Empresa emp left join ServicoPreco sp on sp.CodEmp = emp.Codigo and sp.CodServico = @codServico order by emp.Codigo", conn.conectar());
                cmd.Parameters.AddWithValue("@codServico", codigoServico);
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        int linha = dgvPrecos.Rows.Add(dr["Codigo"].ToString(), dr["Fantasia"].ToString(), Convert.ToDecimal(dr["PrecoCusto"]).ToString("N2"),
                            Convert.ToDecimal(dr["PrecoVenda"]).ToString("N2"), "");
                        calculaMargem(linha);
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
            lblQuantidade.Text = dgvPrecos.RowCount.ToString() + " empresa(s)";
        }

        private static decimal valor(object celula)
        {
            decimal numero;
            // Blank or unparsable text yields 0, never an exception. NumberStyles.Number accepts
            // the thousands separators that N2 writes, so a shown value parses back.
            return decimal.TryParse(Convert.ToString(celula), NumberStyles.Number, CultureInfo.CurrentCulture, out numero) ? numero : 0;
        }

        private void calculaMargem(int linha)
        {
            decimal custo = valor(dgvPrecos.Rows[linha].Cells["PrecoCusto"].Value);
            decimal venda = valor(dgvPrecos.Rows[linha].Cells["PrecoVenda"].Value);
            // Cost 10 and sale 15 give (15 - 10) / 10 × 100 = 50,00. A cost of 0 sets the fixed
            // text "100,00".
            dgvPrecos.Rows[linha].Cells["Margem"].Value = custo == 0 ? "100,00" : ((venda - custo) / custo * 100).ToString("N2");
        }

        private void dgvPrecos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            DataGridViewCell celula = dgvPrecos.Rows[e.RowIndex].Cells[e.ColumnIndex];
            // Text that does not parse becomes 0,00. A negative value is reported and replaced by
            // 0,00, and then the markup is recomputed.
            decimal numero = valor(celula.Value);
            if (numero < 0)
            {
                MessageBox.Show("Valor não pode ser negativo");
                numero = 0;
            }
            celula.Value = numero.ToString("N2");
            calculaMargem(e.RowIndex);
        }

        /// <summary>
        /// Custo acima da venda é recusado, como no cadastro do serviço.
        /// </summary>
        private void btnGravar_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow linha in dgvPrecos.Rows)
            {
                // All rows are checked before anything is written, so one company with cost above
                // sale blocks the whole save; equal values pass.
                if (valor(linha.Cells["PrecoCusto"].Value) > valor(linha.Cells["PrecoVenda"].Value))
                {
                    MessageBox.Show("Preço de custo não pode ser maior do que a venda! Empresa " + linha.Cells["CodEmp"].Value, "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            try
            {
                conn.desconectar();
                SqlConnection conexao = conn.conectar();
                // Each row is its own statement with no transaction, so if one fails, the rows
                // already written stay saved.
                foreach (DataGridViewRow linha in dgvPrecos.Rows)
                {
                    SqlCommand cmd = new SqlCommand("update ServicoPreco set PrecoCusto = @PrecoCusto, PrecoVenda = @PrecoVenda, Margem = @Margem " +
                        "where CodServico = @CodServico and CodEmp = @CodEmp", conexao);
                    cmd.Parameters.AddWithValue("@PrecoCusto", valor(linha.Cells["PrecoCusto"].Value));
                    cmd.Parameters.AddWithValue("@PrecoVenda", valor(linha.Cells["PrecoVenda"].Value));
                    cmd.Parameters.AddWithValue("@Margem", valor(linha.Cells["Margem"].Value));
                    cmd.Parameters.AddWithValue("@CodServico", codigoServico);
                    cmd.Parameters.AddWithValue("@CodEmp", Convert.ToString(linha.Cells["CodEmp"].Value));
                    // No row updated means the company has no price for this service yet; the same
                    // command, with its parameters, is run again as an insert.
                    if (cmd.ExecuteNonQuery() == 0)
                    {
                        cmd.CommandText = "insert into ServicoPreco (CodServico, CodEmp, PrecoCusto, PrecoVenda, Margem) values (@CodServico, @CodEmp, @PrecoCusto, @PrecoVenda, @Margem)";
                        cmd.ExecuteNonQuery();
                    }
                }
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
            MessageBox.Show("Preços gravados com sucesso!", "Preços", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            Close();
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void PrecoServicoEmpresa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
