/*
 * Loads the company's overdue receivables from a cloud database, shows their total with late
 * interest, and settles them after a PIX payment. On Load, both commands get their connections and
 * verificaEmpresa reads the company CNPJ from the local database, finds the matching cloud client,
 * copies its block flag into the local Parametros_tb and sums each unpaid title due by today. That
 * pass fills the parallel lists codigosReceber and valoresOriginais plus the running total and
 * count. The pay button passes that total to the payment form, and only when parametros.pagoupix
 * comes back true does BaixarTitulosPagos mark every listed title paid and insert one bank
 * movement.
 */
using System;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Principal.Classes;

namespace Principal.Aplicacoes
{
    public partial class MensalidadeProximoVencimento : Form
    {
        /// <summary>
        /// Local database access; comando is bound to conn's connection in Load and reused by the
        /// block-flag updates in verificaEmpresa.
        /// </summary>
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();

        /// <summary>
        /// Cloud database access; comandoNumve is bound in Load and reused by every update and
        /// insert in BaixarTitulosPagos.
        /// </summary>
        ConexaoNuvem connNuvem = new ConexaoNuvem();
        SqlCommand comandoNumve = new SqlCommand();

        /// <summary>
        /// Sum of every overdue title including interest; shown on the card, charged in full by the
        /// pay button and reduced by 1% when recorded as paid.
        /// </summary>
        private decimal valorTotalMensalidades;

        /// <summary>
        /// Index-aligned with valoresOriginais: both get one entry per title read, in the same
        /// order, so BaixarTitulosPagos can pair code i with amount i.
        /// </summary>
        private System.Collections.Generic.List<string> codigosReceber = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Holds each title's amount after interest, not the stored Valor.
        /// </summary>
        private System.Collections.Generic.List<decimal> valoresOriginais = new System.Collections.Generic.List<decimal>();

        private string nomeCliente = "";
        /// <summary>
        /// Number of titles read; zero closes the form after loading and blocks payment.
        /// </summary>
        private int quantidadeTitulos = 0;

        public MensalidadeProximoVencimento()
        {
            InitializeComponent();
        }

        private void MensalidadeProximoVencimento_Load(object sender, EventArgs e)
        {
            // Both commands must have connections before verificaEmpresa runs, because the
            // block-flag updates there execute comando directly without setting a connection.
            comandoNumve.Connection = connNuvem.conectar();
            comando.Connection = conn.conectar();

            verificaEmpresa();

        }

        /// <summary>
        /// Runs three stages in order, each returning early on failure: read the local CNPJ, find
        /// the cloud client and copy its block flag, then load overdue titles. An empty CNPJ skips
        /// all cloud work and only shows an error.
        /// </summary>
        private void verificaEmpresa()
        {
            string codCliente = "";
            string nomeCliente = "";
            string cnpj = "";
            string bloqueiaVenda = "";

            //BUSCA O CNPJ DA EMPRESA
            try
            {
                conn.desconectar();
                string sqlBusca = "select Cnpj from Empresa where Codigo = 1";
                SqlCommand cmdBusca = new SqlCommand(sqlBusca, conn.conectar());
                conn.conectar();

                using (var leitor = cmdBusca.ExecuteReader())
                {
                    // The Read result is not checked; with no Empresa row the column access throws
                    // and the catch shows the server error instead.
                    leitor.Read();
                    cnpj = leitor["Cnpj"].ToString();
                    // Strips separators so the CNPJ compares as digits only, e.g. "12.345/6-7"
                    // becomes "1234567"; the query below strips the same separators from the
                    // stored cpf column.
                    cnpj = cnpj.Replace(".", "");
                    cnpj = cnpj.Replace("-", "");
                    cnpj = cnpj.Replace("(", "");
                    cnpj = cnpj.Replace(")", "");
                    cnpj = cnpj.Replace(",", "");
                    cnpj = cnpj.Replace(" ", "");
                    cnpj = cnpj.Replace("/", "");
                }
                conn.desconectar();
            }
            catch (Exception)
            {
                MessageBox.Show("Não foi possível acessar o servidor", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (cnpj != "")
            {

                try
                {
                    connNuvem.desconectar();
                    string sqlPesquisa = "select Codigo, Nome, isnull(BloqueiaVendaCrediario, 'N') as BloqueiaVendaCrediario from Cliente where replace(replace(replace(replace(replace(cpf, '/', ''), ',', ''), '-', ''), '.', ''), ' ', '') = @cnpj ";
                    SqlCommand cmdPesquisa = new SqlCommand(sqlPesquisa, connNuvem.conectar());
                    cmdPesquisa.Parameters.AddWithValue("@cnpj", cnpj);
                    connNuvem.conectar();

                    using (var leitor = cmdPesquisa.ExecuteReader())
                    {
                        // Only the first matching client is used; no match shows an error and
                        // stops before any local flag is changed.
                        if (leitor.Read())
                        {
                            codCliente = leitor["Codigo"].ToString();
                            nomeCliente = leitor["Nome"].ToString();
                            bloqueiaVenda = leitor["BloqueiaVendaCrediario"].ToString();
                        }
                        else
                        {
                            MessageBox.Show("Não foi possível acessar o servidor ou a Empresa não foi encontrada!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    connNuvem.desconectar();
                }

                catch (Exception ex)
                {
                    MessageBox.Show("Não foi possível acessar o servidor ou a Empresa não foi encontrada\n" + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }


                // "S" blocks the local system and any other non-empty value unblocks it; the
                // query's isnull turns NULL into 'N', so only an empty stored value leaves the
                // flag untouched.
                if (bloqueiaVenda != "")
                {
                    if (bloqueiaVenda == "S")
                    {

                        conn.desconectar();
                        conn.conectar();
                        comando.CommandText = "update Parametros_tb set SistemaBloqueado = 'S'";
                        comando.ExecuteNonQuery();
                        conn.desconectar();

                    }
                    else
                    {
                        conn.desconectar();
                        conn.conectar();
                        comando.CommandText = "update Parametros_tb set SistemaBloqueado = 'N'";
                        comando.ExecuteNonQuery();
                        conn.desconectar();
                    }
                }



                // verifica a data de vencimento
                try
                {
                    // Resets the accumulators so the totals come only from this pass.
                    codigosReceber.Clear();
                    valoresOriginais.Clear();
                    valorTotalMensalidades = 0;
                    quantidadeTitulos = 0;

                    lblTituloCliente.Visible = true;
                    txbCliente.Text = this.nomeCliente;
                    txbCliente.Visible = true;
                    pnlCard.Visible = true;
                    btnPagarAgora.Visible = true;
                    connNuvem.desconectar();
                    // Selects unpaid titles (no payment date and no paid value) due on or before
                    // now, with the due date formatted dd/MM/yyyy so it can be parsed back as a
                    // date-only value.
                    string sqlPesquisa = "select rec.Codigo, cli.Nome, rec.Valor, convert(varchar, rec.DataVencimento, 103) as DataVencimento from ContaReceber as rec inner join Cliente as cli on cli.Codigo = rec.CodCliente where replace(replace(replace(replace(replace(cpf, '/', ''), ',', ''), '-', ''), '.', ''), ' ', '') = @cnpj and rec.DataPagamento is null and rec.ValorPago is null and rec.DataVencimento <= GETDATE()";
                    SqlCommand cmdPesquisa = new SqlCommand(sqlPesquisa, connNuvem.conectar());
                    cmdPesquisa.Parameters.AddWithValue("@cnpj", cnpj);
                    connNuvem.conectar();
                    SqlDataReader lerReceber = cmdPesquisa.ExecuteReader();

                    if (lerReceber.HasRows)
                    {
                        while (lerReceber.Read())
                        {
                            decimal valorReceber = decimal.Parse(lerReceber["Valor"].ToString());
                            this.nomeCliente = lerReceber["Nome"].ToString();
                            string vencimento = lerReceber["DataVencimento"].ToString();
                            string dtAtual = DateTime.Now.ToString("dd/MM/yyyy");

                            // Both sides are date-only strings, so time of day is dropped: due
                            // 01/03 and today 08/03 give 7 days.
                            TimeSpan diasAtraso = (Convert.ToDateTime(dtAtual) - Convert.ToDateTime(vencimento));

                            // The first two days late are interest-free; 7 days late gives dias =
                            // 5, while 2 or fewer gives zero or less and no interest.
                            int dias = diasAtraso.Days - 2;

                            decimal valorTotal = valorReceber;

                            if (dias > 0)
                            {
                                decimal jurosUm = 2;

                                decimal mutiplicacaoJurosUm = jurosUm / 30;

                                // Interest of 2% per 30 days, pro rata per chargeable day: 100.00
                                // with dias = 5 gives 100 × (2/30) × 5 / 100 ≈ 0.33, so the title
                                // counts as about 100.33.
                                decimal jurosUmDia = (valorReceber * mutiplicacaoJurosUm * dias) / 100;

                                decimal jurosDoisDia = 0;

                                valorTotal = valorReceber + jurosUmDia + jurosDoisDia;

                                // These warnings and the label colour are set per row, so after
                                // the loop they reflect the last title read.
                                lblInfoPix.Visible = true;
                                lblAtencao.Visible = true;
                                lblVencimento.Visible = true;

                            }
                            else
                            {
                                lblInfoPix.Visible = false;
                                lblVencimento.Visible = false;
                                lblAtencao.Visible = false;
                                lblIconeAlerta.Visible = false;
                                lblValorTotal.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0); // Laranja
                            }


                            // Total, list entries and count are updated together for every row so
                            // the lists stay aligned with quantidadeTitulos.
                            valorTotalMensalidades = valorTotalMensalidades + valorTotal;
                            valoresOriginais.Add(valorTotal);
                            codigosReceber.Add(lerReceber["Codigo"].ToString());
                            quantidadeTitulos++;

                            // Refreshed on every row; after the loop the labels show the full sum
                            // and count.
                            lblValorTotal.Text = valorTotalMensalidades.ToString("C2");
                            lblQuantidadeTitulos.Text = quantidadeTitulos.ToString() + (quantidadeTitulos == 1 ? " título em aberto" : " títulos em abertos");
                        }
                    }
                    connNuvem.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Não foi possível acessar o servidor\n" + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }



                // With no overdue title nothing is owed, so the form closes right after loading.
                if (quantidadeTitulos == 0)
                {
                    this.Close();
                }
            }
            else
            {
                MessageBox.Show("Não foi encontrado o CNPJ da Empresa 1", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows every panel, button and warning at once, filling the client name, total and count
        /// from the current field values.
        /// </summary>
        private void ExibirInformacoesPagamento()
        {
            // Mostrar informações do cliente
            lblTituloCliente.Visible = true;
            txbCliente.Text = nomeCliente;
            txbCliente.Visible = true;

            // Mostrar painel do valor
            pnlCard.Visible = true;
            lblValorTotal.Text = valorTotalMensalidades.ToString("C2");
            lblQuantidadeTitulos.Text = quantidadeTitulos.ToString() + (quantidadeTitulos == 1 ? " título em aberto" : " títulos em abertos");

            // Mostrar botões
            btnPagarAgora.Visible = true;

            // Mostrar avisos
            lblInfoPix.Visible = true;
            lblAtencao.Visible = true;
            lblVencimento.Visible = true;
        }

        private void btnPagarAgora_Click(object sender, EventArgs e)
        {
            // Refuses payment when nothing was loaded or the total is not positive.
            if (quantidadeTitulos == 0 || valorTotalMensalidades <= 0)
            {
                MessageBox.Show("Não há mensalidades pendentes para pagamento.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Gerar string com os códigos das mensalidades
            string codigosMensalidades = string.Join(", ", codigosReceber);

            // Abre o formulário de pagamento PIX com o valor total
            parametros.pagoupix = false;

            // The description joins the client name with the title codes, e.g. "NAME - REC: 10,
            // 11", so the charge can be linked to the titles.
            FrmCaixa_MercadoPago frm = new FrmCaixa_MercadoPago(
                valorTotalMensalidades,
                "APP_USR-YOUR-ACCESS-TOKEN",
                nomeCliente + " - REC: " + codigosMensalidades,
                "99999999999",
                "financeiro@empresa.example",
                "CARLOS ALBERTO NUNES"
            );
            // Modal, so pagoupix is read only after the payment form closes; it is reset to false
            // just before so an earlier payment cannot trigger a new settlement.
            frm.ShowDialog();

            // Se o pagamento foi confirmado, baixar os títulos
            if (parametros.pagoupix)
            {
                BaixarTitulosPagos();
            }
        }

        /// <summary>
        /// Records each title as paid at 99% of its own amount, then inserts one credited bank
        /// movement at 99% of the total that lists all title codes. If one update throws, the
        /// earlier updates stay applied, no movement is inserted, an error is shown and the form
        /// stays open.
        /// </summary>
        private void BaixarTitulosPagos()
        {
            try
            {
                // Calcular o valor total com desconto de 1%
                decimal taxaUma = (valorTotalMensalidades * 1) / 100;
                decimal valorTaxaUma = valorTotalMensalidades - taxaUma;
                // Formats with the current culture and rewrites it as a dot-decimal string with no
                // grouping: with "," as decimal and "." as grouping, 1234.5 becomes "1.234,50",
                // then "1234,50", then "1234.50".
                string valorTaxaUmaCompleto = valorTaxaUma.ToString("N2");
                valorTaxaUmaCompleto = valorTaxaUmaCompleto.Replace(".", "");
                valorTaxaUmaCompleto = valorTaxaUmaCompleto.Replace(',', '.');

                // Baixar cada título
                for (int i = 0; i < codigosReceber.Count; i++)
                {
                    string codReceber = codigosReceber[i];
                    decimal valorOriginal = valoresOriginais[i];

                    // Same 1% reduction per title: 100.33 minus 1.0033 is 99.3267, sent as
                    // "99.33".
                    decimal taxaUmaIndividual = (valorOriginal * 1) / 100;
                    decimal valorTaxaIndividual = valorOriginal - taxaUmaIndividual;
                    string valorTaxaIndividualCompleto = valorTaxaIndividual.ToString("N2");
                    valorTaxaIndividualCompleto = valorTaxaIndividualCompleto.Replace(".", "");
                    valorTaxaIndividualCompleto = valorTaxaIndividualCompleto.Replace(',', '.');

                    // Atualiza o Contas a Receber
                    connNuvem.desconectar();
                    connNuvem.conectar();
                    // Parameters must be cleared on every pass because the same command object is
                    // reused for each title.
                    comandoNumve.Parameters.Clear();
                    comandoNumve.CommandText = "update ContaReceber set ValorPago = @valorPago, DataPagamento = getdate(), Observacao = Observacao + ' : PAGO PELO PIX DO MERCADO PAGO' where Codigo = @codigo";
                    comandoNumve.Parameters.AddWithValue("@valorPago", valorTaxaIndividualCompleto);
                    comandoNumve.Parameters.AddWithValue("@codigo", codReceber);
                    comandoNumve.ExecuteNonQuery();
                    connNuvem.desconectar();
                }

                // Criar string com os códigos das contas a receber
                string codigosReceberStr = string.Join(",", codigosReceber);

                // Gera Movimentação Bancária
                connNuvem.desconectar();
                connNuvem.conectar();
                comandoNumve.Parameters.Clear();
                comandoNumve.CommandText = "insert into MovimentacaoBancaria(CodConta, Historico, CodContaPagar, CodigoOperacao, DescricaoOperacao, TipoCreditoDebito, DataMovimento, DataVencimento, Compensado, Estornado, DataCompensacao, SaldoAntComp, ValorMovimento, CodTipoConta, ProvenienteDeBaixa, TitulosBaixa) " +
                                          "values(4, 'BAIXA RECEBER REALIZADO PELO PIX - " + quantidadeTitulos.ToString() + " TITULO(S)', " +
                                          "-1, 1, 'ENTRADA RECEBIMENTO', 'C', getdate(), getdate(), 'S', 'N', getdate(), 0, @valorMovimento, 1, 'S', @titulosBaixa)";
                comandoNumve.Parameters.AddWithValue("@valorMovimento", valorTaxaUmaCompleto);
                comandoNumve.Parameters.AddWithValue("@titulosBaixa", codigosReceberStr);
                comandoNumve.ExecuteNonQuery();
                comandoNumve.Parameters.Clear();
                connNuvem.desconectar();

                MessageBox.Show("Pagamento realizado com sucesso!\n" + quantidadeTitulos.ToString() + " título(s) baixado(s).", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // The form closes only after every update and the movement insert succeed.
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao baixar os títulos:\n" + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
