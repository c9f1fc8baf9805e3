// Written from its caller (BaixaReceber.Titulos.cs, botão de histórico): the list of a customer's
// settlements with the reprint of their receipt, missing from the first commit.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ACBrLib.PosPrinter;
using Principal.Classes;

namespace Principal
{
    /// <summary>
    /// Lista as baixas (tabela BaixaReceber) do cliente parametros.codigo / parametros.nome no
    /// período escolhido (de início, os últimos 90 dias) e reimprime o recibo da baixa
    /// selecionada pela impressora que a tela de baixa recebeu.
    /// </summary>
    public partial class HistoricoBaixaReceber : Form
    {
        Conexao conn = new Conexao();
        private readonly ACBrPosPrinter posPrinter;
        private readonly int codigoCliente;

        public HistoricoBaixaReceber(ACBrPosPrinter posPrinter)
        {
            InitializeComponent();
            dgvBaixas.AutoGenerateColumns = false;
            this.posPrinter = posPrinter;
            codigoCliente = parametros.codigo;
            txbCliente.Text = parametros.codigo + " - " + parametros.nome;
        }

        private void HistoricoBaixaReceber_Load(object sender, EventArgs e)
        {
            dateInicio.Text = DateTime.Now.AddDays(-90).ToString("dd/MM/yyyy");
            dateFim.Text = DateTime.Now.ToString("dd/MM/yyyy");
            buscaBaixas();
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            buscaBaixas();
        }

        private void buscaBaixas()
        {
            DateTime inicio, fim;
            if (!DateTime.TryParse(dateInicio.Text, out inicio) || !DateTime.TryParse(dateFim.Text, out fim))
            {
                MessageBox.Show("Período inválido!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (inicio > fim)
            {
                MessageBox.Show("Data1 maior que a data2!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string sql = "SELECT Codigo, CONVERT(VARCHAR(10), DataHoraBaixa, 103) + ' ' + CONVERT(VARCHAR(8), DataHoraBaixa, 14) AS DataHoraBaixa, " +
                "FormaPagamento, ISNULL(ValorBaixa, 0) AS ValorBaixa, ISNULL(Acrescimo, 0) AS Acrescimo, ISNULL(Desconto, 0) AS Desconto, " +
                "Titulos, UsuarioBaixa, ISNULL(Estornado, 'N') AS Estornado FROM BaixaReceber " +
                "WHERE CodCliente = @CodCliente AND DataHoraBaixa >= @Inicio AND DataHoraBaixa < @Fim ORDER BY Codigo DESC";

            try
            {
                conn.desconectar();
                SqlCommand comando = new SqlCommand(sql, conn.conectar());
                comando.Parameters.AddWithValue("@CodCliente", codigoCliente);
                comando.Parameters.AddWithValue("@Inicio", inicio.Date);
                comando.Parameters.AddWithValue("@Fim", fim.Date.AddDays(1));
                DataTable tabela = new DataTable();
                new SqlDataAdapter(comando).Fill(tabela);
                dgvBaixas.DataSource = tabela;

                // Baixas estornadas não entram no total.
                decimal total = 0;
                foreach (DataRow linha in tabela.Rows)
                    if (linha["Estornado"].ToString() != "S")
                        total += Convert.ToDecimal(linha["ValorBaixa"]);
                lblTotal.Text = "Total: " + total.ToString("N2") + " (" + tabela.Rows.Count + " baixa(s))";
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao buscar as baixas: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
        }

        private void dgvBaixas_DoubleClick(object sender, EventArgs e)
        {
            reimprime();
        }

        private void btnReimprimir_Click(object sender, EventArgs e)
        {
            reimprime();
        }

        private void reimprime()
        {
            if (dgvBaixas.CurrentRow == null)
            {
                MessageBox.Show("Selecione uma baixa!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (posPrinter == null)
            {
                MessageBox.Show("Impressora não configurada!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string codigoBaixa = dgvBaixas.CurrentRow.Cells["Codigo"].Value.ToString();
            ImpressaoACBR impressao = new ImpressaoACBR();
            impressao.impressaoRecibo(codigoBaixa, posPrinter, false, false);
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
