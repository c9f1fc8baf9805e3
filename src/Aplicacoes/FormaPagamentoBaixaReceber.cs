// Written from its callers (BaixaReceber.Pagamento*.cs): the payment dialog of the receivables
// screen, missing from the first commit. It only collects the values; BaixaReceber writes the
// settlement.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    /// <summary>
    /// Valores de uma baixa a receber numa forma de pagamento: DIN (dinheiro, no caixa ou numa conta
    /// bancária), CHV / CHP (cheque à vista / a prazo), CRC (cartão), PIX e TKT (ticket). O acréscimo
    /// começa com os juros e a multa que a tela de baixa calculou; total = original + acréscimo -
    /// desconto. Confirmar preenche baixa; cancelar deixa baixa zerada, o que a tela de baixa trata
    /// como desistência. Pagar menos que o total é baixa parcial (TrocoRestante "Restante"); só o
    /// dinheiro pode passar do total (TrocoRestante "Troco").
    /// </summary>
    public partial class FormaPagamentoBaixaReceber : Form
    {
        /// <summary>
        /// Holds the result that the caller reads after the dialog closes. It is replaced only at
        /// the end of confirmar, after valida passes, so a confirm attempt that fails validation
        /// leaves the previous value in place.
        /// </summary>
        public baixaReceber baixa = new baixaReceber();

        /// <summary>
        /// One connection object shared by preencheCheque, carregaCartoes, carregaPix,
        /// buscaSaldoTicket and txbNomeConta_Leave; each of them calls desconectar both before
        /// opening it and after reading.
        /// </summary>
        Conexao conn = new Conexao();
        /// <summary>
        /// Every value field is parsed and formatted with this culture, so the decimal separator is
        /// a comma and "N2" turns 1234.5 into "1.234,50".
        /// </summary>
        private static readonly CultureInfo ptBR = new CultureInfo("pt-BR");

        /// <summary>
        /// Base of every total computed here; it never changes while the dialog is open, only
        /// acréscimo and desconto do.
        /// </summary>
        private readonly float valorselecionado;
        private readonly string forma;
        private readonly string codigocliente;
        private readonly float valorjuros;
        private readonly string terminal;
        /// <summary>
        /// Name that txbNomeConta_Leave last accepted; comparing against it lets a plain focus pass
        /// through the field skip a new database search.
        /// </summary>
        private string nomeContaEscolhida = "";
        /// <summary>
        /// Rows bound to cmbCartao; the Dias column feeds the due date on selection, and Codigo and
        /// TipoCartao are copied into the result in confirmar.
        /// </summary>
        private DataTable cartoes = new DataTable();

        public FormaPagamentoBaixaReceber(int codigoempresa, float valorselecionado, float valorselecionadocomjuros, string forma, string codigocliente, float valorjuros, string terminal)
        {
            InitializeComponent();
            // codigoempresa e valorselecionadocomjuros vêm na chamada da tela de baixa, mas os
            // juros já chegam separados em valorjuros e nenhum dado desta tela depende da empresa.
            this.valorselecionado = valorselecionado;
            this.forma = forma;
            this.codigocliente = codigocliente;
            this.valorjuros = valorjuros;
            this.terminal = terminal;
        }

        /// <summary>
        /// Order matters here: calculaTotal must run before its text is copied into txbValorPago,
        /// and calculaTroco after that, so the dialog opens with the full amount paid and "Troco"
        /// 0,00.
        /// </summary>
        private void FormaPagamentoBaixaReceber_Load(object sender, EventArgs e)
        {
            // A form code outside these six leaves the title as designed and, through the checks
            // below, every form-specific panel hidden.
            switch (forma)
            {
                case "DIN": lblTitulo.Text = "Baixa em Dinheiro"; break;
                case "CHV": lblTitulo.Text = "Baixa em Cheque à Vista"; break;
                case "CHP": lblTitulo.Text = "Baixa em Cheque a Prazo"; break;
                case "CRC": lblTitulo.Text = "Baixa em Cartão"; break;
                case "PIX": lblTitulo.Text = "Baixa em PIX"; break;
                case "TKT": lblTitulo.Text = "Baixa em Ticket"; break;
            }
            Text = lblTitulo.Text + " - Terminal " + terminal;

            pnlConta.Visible = forma == "DIN";
            pnlCheque.Visible = forma == "CHV" || forma == "CHP";
            lblBomPara.Visible = forma == "CHP";
            txbBomPara.Visible = forma == "CHP";
            pnlCartao.Visible = forma == "CRC";
            pnlPix.Visible = forma == "PIX";
            pnlTicket.Visible = forma == "TKT";

            // Example: valorselecionado 100 and valorjuros 5.5 give juros 5,50, acréscimo 5,50,
            // total 105,50 and valor pago 105,50.
            txbValorOriginal.Text = valorselecionado.ToString("N2", ptBR);
            // Os juros e a multa que a tela de baixa calculou (valor com juros - valor original).
            txbJuros.Text = valorjuros.ToString("N2", ptBR);
            txbDesconto.Text = "0,00";
            txbAcrescimo.Text = valorjuros.ToString("N2", ptBR);
            calculaTotal();
            txbValorPago.Text = txbTotal.Text;
            calculaTroco();

            // A failing query shows the message and leaves the dialog open with whatever was
            // filled before the error; the finally closes the connection even when a query stops
            // halfway.
            try
            {
                if (forma == "CHV" || forma == "CHP")
                    preencheCheque();
                else if (forma == "CRC")
                    carregaCartoes();
                else if (forma == "PIX")
                    carregaPix();
                else if (forma == "TKT")
                    txbSaldoTicket.Text = buscaSaldoTicket().ToString("N2", ptBR);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Falha ao buscar os dados da forma de pagamento. Erro: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }

            ActiveControl = txbValorPago;
        }

        private void FormaPagamentoBaixaReceber_KeyDown(object sender, KeyEventArgs e)
        {
            // F10 confirms from any field without moving focus first, which is why confirmar
            // recomputes the totals itself.
            if (e.KeyCode == Keys.F10)
            {
                e.Handled = true;
                confirmar();
            }
            else if (e.KeyCode == Keys.Return && !(ActiveControl is Button))
            {
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void txbDesconto_Leave(object sender, EventArgs e)
        {
            // Changing the discount resets valor pago to the new total, discarding any partial
            // amount typed earlier.
            calculaTotal();
            txbValorPago.Text = txbTotal.Text;
            calculaTroco();
        }

        private void txbAcrescimo_Leave(object sender, EventArgs e)
        {
            calculaTotal();
            txbValorPago.Text = txbTotal.Text;
            calculaTroco();
        }

        private void txbValorPago_Leave(object sender, EventArgs e)
        {
            // Only the difference is recomputed here; the total is unaffected by the amount paid.
            calculaTroco();
        }

        private static float valor(TextBox campo)
        {
            float resultado;
            // Empty or unparsable text counts as 0, so a blank discount means no discount;
            // NumberStyles.Number also accepts thousands separators such as "1.234,56".
            return float.TryParse(campo.Text, NumberStyles.Number, ptBR, out resultado) ? resultado : 0;
        }

        private float total()
        {
            // Rounded to cents. Example: 100 + 5,50 - 10,00 = 95,50. The result can be zero or
            // negative, which valida rejects.
            return (float)Math.Round(valorselecionado + valor(txbAcrescimo) - valor(txbDesconto), 2);
        }

        private void calculaTotal()
        {
            txbTotal.Text = total().ToString("N2", ptBR);
        }

        private void calculaTroco()
        {
            // Zero counts as "Troco". Example: total 95,50 and pago 50,00 give -45,50, shown as
            // "Restante" 45,50.
            float diferenca = (float)Math.Round(valor(txbValorPago) - total(), 2);
            lblTroco.Text = diferenca >= 0 ? "Troco" : "Restante";
            txbTroco.Text = Math.Abs(diferenca).ToString("N2", ptBR);
        }

        /// <summary>Cheque do próprio cliente: nome e CPF vêm do cadastro.</summary>
        private void preencheCheque()
        {
            // The date defaults to today even for CHV, where the field is hidden; without a client
            // code the name and CPF stay blank for the user to type.
            txbBomPara.Text = DateTime.Now.ToString("dd/MM/yyyy");
            if (codigocliente == "") return;

            conn.desconectar();
            SqlCommand comando = new SqlCommand("SELECT Nome, CPF FROM Cliente WHERE Codigo = @Codigo", conn.conectar());
            comando.Parameters.AddWithValue("@Codigo", codigocliente);
            using (SqlDataReader dr = comando.ExecuteReader())
            {
                // With no matching client the fields stay blank; only the first row is read.
                if (dr.Read())
                {
                    txbNomeCheque.Text = dr["Nome"].ToString();
                    txbCPFCheque.Text = dr["CPF"].ToString();
                }
            }
            conn.desconectar();
        }

        /// <summary>Operadoras de cartão ativas: linhas de Cliente com TipoCliente 'CARTAO'.</summary>
        private void carregaCartoes()
        {
            conn.desconectar();
            // Null Dias becomes 0, which makes the due date today.
            SqlCommand comando = new SqlCommand("SELECT Codigo, Nome, TipoCartao, ISNULL(Dias, 0) AS Dias FROM Cliente WHERE TipoCliente = 'CARTAO' AND ISNULL(Inativo, 'N') = 'N' ORDER BY Nome", conn.conectar());
            cartoes = new DataTable();
            new SqlDataAdapter(comando).Fill(cartoes);
            conn.desconectar();

            cmbCartao.DisplayMember = "Nome";
            cmbCartao.ValueMember = "Codigo";
            cmbCartao.DataSource = cartoes;
            // Binding the data source can select the first row and fire SelectedIndexChanged;
            // forcing -1 makes the user pick a card, and the next line resets the due date that
            // event may have written.
            cmbCartao.SelectedIndex = -1;
            txbVencimentoCartao.Text = DateTime.Now.ToString("dd/MM/yyyy");
        }

        /// <summary>O vencimento do título do cartão é hoje mais os dias da operadora.</summary>
        private void cmbCartao_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection (index -1) the due date keeps its last value. Example: Dias 30
            // gives today plus 30 days.
            DataRowView linha = cmbCartao.SelectedItem as DataRowView;
            if (linha == null) return;
            txbVencimentoCartao.Text = DateTime.Now.AddDays(Convert.ToInt32(linha["Dias"])).ToString("dd/MM/yyyy");
        }

        /// <summary>PIX ativos: linhas de Cliente com TipoCliente 'PIX'.</summary>
        private void carregaPix()
        {
            conn.desconectar();
            SqlCommand comando = new SqlCommand("SELECT Codigo, Nome FROM Cliente WHERE TipoCliente = 'PIX' AND ISNULL(Inativo, 'N') = 'N' ORDER BY Nome", conn.conectar());
            DataTable pix = new DataTable();
            new SqlDataAdapter(comando).Fill(pix);
            conn.desconectar();

            cmbPix.DisplayMember = "Nome";
            cmbPix.ValueMember = "Codigo";
            cmbPix.DataSource = pix;
            // Com um só PIX cadastrado, ele já vem escolhido.
            cmbPix.SelectedIndex = pix.Rows.Count == 1 ? 0 : -1;
            txbDataCreditoPix.Text = DateTime.Now.ToString("dd/MM/yyyy");
        }

        /// <summary>Saldo do ticket aberto do cliente; com mais de um, vale o último lido, como na tela de baixa.</summary>
        private float buscaSaldoTicket()
        {
            // Stays 0 when the client has no open ticket, which valida then rejects for TKT.
            float saldo = 0;
            conn.desconectar();
            SqlCommand comando = new SqlCommand("SELECT ISNULL(Saldo, 0) AS Saldo FROM TicketC WHERE Status = 'A' AND CodCliente = @CodCliente", conn.conectar());
            comando.Parameters.AddWithValue("@CodCliente", codigocliente);
            using (SqlDataReader dr = comando.ExecuteReader())
            {
                while (dr.Read())
                    saldo = Convert.ToSingle(dr["Saldo"]);
            }
            conn.desconectar();
            return saldo;
        }

        /// <summary>
        /// Mesma busca do cadastro de cartões: um único resultado preenche a conta, vários abrem a
        /// pesquisa; texto em branco volta para o caixa.
        /// </summary>
        private void txbNomeConta_Leave(object sender, EventArgs e)
        {
            // Leave handler of the account name; the result is the pair txbCodConta/txbNomeConta,
            // and valida only accepts a name that has a code.
            if (txbNomeConta.Text.Trim() == "")
            {
                txbCodConta.Text = "";
                return;
            }
            // Sair do campo sem mudar a conta já escolhida não pesquisa de novo.
            if (txbCodConta.Text != "" && txbNomeConta.Text == nomeContaEscolhida)
                return;

            // After the loop, codigo and nome hold the last row read; they are used only when
            // exactly one row matched.
            int encontrados = 0;
            string codigo = "", nome = "";
            try
            {
                conn.desconectar();
                // Matches any active account whose description contains the typed text anywhere.
                SqlCommand comando = new SqlCommand("SELECT Codigo, Descricao FROM ContaBancaria WHERE Descricao LIKE '%' + @pesquisa + '%' AND ISNULL(Inativo, 'N') = 'N'", conn.conectar());
                comando.Parameters.AddWithValue("@pesquisa", txbNomeConta.Text.Trim());
                using (SqlDataReader dr = comando.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        codigo = dr["Codigo"].ToString();
                        nome = dr["Descricao"].ToString();
                        encontrados++;
                    }
                }
            }
            finally
            {
                conn.desconectar();
            }

            if (encontrados == 1)
            {
                txbCodConta.Text = codigo;
                txbNomeConta.Text = nome;
                nomeContaEscolhida = nome;
                return;
            }

            // Resetting to 0 means only a choice made inside the search dialog makes it non-zero;
            // with no match the dialog opens unfiltered, with several it opens filtered by the
            // typed text.
            parametros.codigo = 0;
            parametros.pesquisa = encontrados == 0 ? "" : txbNomeConta.Text.Trim();
            PesquisaContaBancaria pesquisa = new PesquisaContaBancaria();
            pesquisa.ShowDialog();
            if (parametros.codigo != 0)
            {
                txbCodConta.Text = parametros.codigo.ToString();
                txbNomeConta.Text = parametros.pesquisa;
                nomeContaEscolhida = parametros.pesquisa;
            }
            else
            {
                // Closing the search without a choice clears both fields, so a DIN settlement goes
                // to the cash drawer instead.
                txbCodConta.Text = "";
                txbNomeConta.Text = "";
            }
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            confirmar();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // A fresh empty object is what the receivables screen treats as the user giving up.
            baixa = new baixaReceber();
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Always returns false so that valida can write "return aviso(...)"; a null field means no
        /// field takes focus.
        /// </summary>
        private bool aviso(string mensagem, Control campo)
        {
            MessageBox.Show(mensagem, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            if (campo != null) campo.Focus();
            return false;
        }

        private static bool dataValida(TextBox campo)
        {
            DateTime data;
            // Parsed as pt-BR, so day comes before month; the same culture is used when confirmar
            // parses the date again.
            return DateTime.TryParse(campo.Text, ptBR, DateTimeStyles.None, out data);
        }

        /// <summary>Confere os valores e os dados da forma de pagamento; false já avisou o usuário.</summary>
        private bool valida(float desconto, float acrescimo, float totalBaixa, float pago)
        {
            // Checks run in order and stop at the first failure, so only one message is shown per
            // attempt.
            if (desconto < 0 || acrescimo < 0)
                return aviso("Desconto e acréscimo não podem ser negativos!", txbDesconto);
            // Example: value 100, acréscimo 0 and desconto 100 give total 0, which is rejected
            // here.
            if (totalBaixa <= 0)
                return aviso("Desconto não pode ser maior ou igual ao valor da baixa!", txbDesconto);
            if (pago <= 0)
                return aviso("Valor pago não pode ser zero!!!", txbValorPago);
            // Only cash can exceed the total; every other form is capped, though it may still pay
            // less as a partial settlement.
            if (forma != "DIN" && pago > totalBaixa)
                return aviso("Valor pago não pode ser maior que o total nesta forma de pagamento!", txbValorPago);

            switch (forma)
            {
                case "DIN":
                    // A typed account name without a code means the search never settled on one;
                    // an empty name means the cash drawer.
                    if (txbNomeConta.Text.Trim() != "" && txbCodConta.Text == "")
                        return aviso("Conta bancária não encontrada!", txbNomeConta);
                    break;
                case "CHV":
                case "CHP":
                    if (txbNumeroCheque.Text.Trim() == "")
                        return aviso("Informe o número do cheque!", txbNumeroCheque);
                    if (forma == "CHP" && !dataValida(txbBomPara))
                        return aviso("Data \"bom para\" inválida!", txbBomPara);
                    break;
                case "CRC":
                    if (cmbCartao.SelectedIndex < 0)
                        return aviso("Selecione o cartão!", cmbCartao);
                    if (!dataValida(txbVencimentoCartao))
                        return aviso("Vencimento inválido!", txbVencimentoCartao);
                    break;
                case "PIX":
                    if (cmbPix.SelectedIndex < 0)
                        return aviso("Selecione o PIX!", cmbPix);
                    if (!dataValida(txbDataCreditoPix))
                        return aviso("Data do crédito inválida!", txbDataCreditoPix);
                    break;
                case "TKT":
                    // The balance is read back from the text that Load formatted, so it is the
                    // balance found when the dialog opened.
                    if (valor(txbSaldoTicket) <= 0)
                        return aviso("Cliente sem saldo em ticket para baixar!", null);
                    if (pago > valor(txbSaldoTicket))
                        return aviso("Valor pago maior que o saldo disponível!", txbValorPago);
                    break;
            }
            return true;
        }

        private void confirmar()
        {
            // Os campos de valor só se formatam ao sair deles; F10 pode vir com o foco ainda num.
            calculaTotal();
            calculaTroco();

            float desconto = valor(txbDesconto);
            float acrescimo = valor(txbAcrescimo);
            float totalBaixa = total();
            // Rounded to cents like the total, so the comparison below is made on the same
            // two-decimal scale.
            float pago = (float)Math.Round(valor(txbValorPago), 2);

            if (!valida(desconto, acrescimo, totalBaixa, pago))
                return;

            baixaReceber b = new baixaReceber();
            b.ValorOriginal = valorselecionado;
            b.Desconto = desconto;
            b.Acrescimo = acrescimo;
            b.TotalBaixaDIN = totalBaixa;
            b.ValorPagoDIN = pago;
            // Example with total 105,50: paying 120,00 gives Troco 14,50 and ValorLiquido 105,50;
            // paying 80,00 gives Restante 25,50 and ValorLiquido 80,00; an exact payment leaves
            // TrocoRestante empty.
            if (pago >= totalBaixa)
            {
                b.Troco = (float)Math.Round(pago - totalBaixa, 2);
                b.TrocoRestante = b.Troco > 0 ? "Troco" : "";
                b.ValorLiquido = totalBaixa;
            }
            else
            {
                b.Troco = (float)Math.Round(totalBaixa - pago, 2);
                b.TrocoRestante = "Restante";
                b.ValorLiquido = pago;
            }
            // The logged-in user comes from the shared parametros object, not from this dialog.
            b.usuarioBaixa = parametros.usuario;

            switch (forma)
            {
                case "DIN":
                    // Empty when the cash drawer was chosen.
                    b.CodConta = txbCodConta.Text;
                    break;
                case "CHV":
                    b.CPFCHV = txbCPFCheque.Text.Trim();
                    b.NomeCHV = txbNomeCheque.Text.Trim();
                    b.AgenciaCHV = txbAgenciaCheque.Text.Trim();
                    b.ContaCHV = txbContaCheque.Text.Trim();
                    b.NumeroChequeCHV = txbNumeroCheque.Text.Trim();
                    break;
                case "CHP":
                    b.CPFCHP = txbCPFCheque.Text.Trim();
                    b.NomeCHP = txbNomeCheque.Text.Trim();
                    b.AgenciaCHP = txbAgenciaCheque.Text.Trim();
                    b.ContaCHP = txbContaCheque.Text.Trim();
                    b.NumeroChequeCHP = txbNumeroCheque.Text.Trim();
                    // Cannot throw here, because valida already checked this field with dataValida
                    // under the same culture; it is re-formatted as dd/MM/yyyy.
                    b.BomParaCHP = DateTime.Parse(txbBomPara.Text, ptBR).ToString("dd/MM/yyyy");
                    break;
                case "CRC":
                    // Non-null because valida required SelectedIndex to be at least 0.
                    DataRowView cartao = (DataRowView)cmbCartao.SelectedItem;
                    b.CodOperadoCRC = cartao["Codigo"].ToString();
                    b.TipoCartao = cartao["TipoCartao"].ToString();
                    b.VencimentoCRC = DateTime.Parse(txbVencimentoCartao.Text, ptBR).ToString("dd/MM/yyyy");
                    b.AutorizacaoCRC = txbAutorizacao.Text.Trim();
                    break;
                case "PIX":
                    // SelectedValue is the Codigo column set as ValueMember in carregaPix.
                    b.CodPix = cmbPix.SelectedValue.ToString();
                    b.DataCreditoPIX = DateTime.Parse(txbDataCreditoPix.Text, ptBR).ToString("dd/MM/yyyy");
                    break;
                case "TKT":
                    // The balance as read at load time, without the amount paid subtracted.
                    b.SaldoAtualTicket = valor(txbSaldoTicket);
                    break;
            }

            // The result is published only here, after every field has been validated and copied.
            baixa = b;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
