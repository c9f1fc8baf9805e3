/*
 * Runs a point-of-sale exchange, where returned products in dgvDevolucao are set against products
 * taken in dgvVenda. On load it reads terminal and behaviour parameters and looks up the open cash
 * register; with no open register, finishing is disabled. Products reach either grid through
 * buscaProduto and insereProdutoGrade, and every change recalculates the totals from the grids'
 * total column. Finishing sends the customer to payment, to a credit ticket, or straight on, and
 * then hands over to gravaVendaPagamentos. The writing helpers share conn, comando and the fields
 * codigotroca and codigovenda, so insereTroca must set codigotroca before item, ticket, stock and
 * cash-register rows are written.
 */
using ACBrLib.BAL;
using ACBrLib.PosPrinter;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;
using Principal.Classes;

namespace Principal.Aplicacoes
{
    /// <summary>
    /// Troca de mercadorias no PDV: os produtos devolvidos (dgvDevolucao) abatem o valor dos
    /// produtos levados (dgvVenda). Se a venda for maior, o cliente paga a diferença na tela de
    /// pagamento; se a devolução for maior, a diferença vira crédito em ticket do cliente. A troca
    /// grava TrocaC/TrocaD/TrocaV, uma venda (VendaC/VendaD) ligada à troca, os pagamentos e o
    /// estoque (saída do que foi levado, entrada do que voltou).
    /// </summary>
    public partial class TrocaPDV : Form
    {
        /// <summary>
        /// Shared by every write helper. comando gets its Connection once in TrocaPDV_Load and is
        /// reused afterwards with its parameters cleared before each statement.
        /// </summary>
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();
        /// <summary>
        /// Both INI files are looked up in the process's current working directory, which is not
        /// necessarily the executable's folder.
        /// </summary>
        IniFile ini = new IniFile(Environment.CurrentDirectory.ToString() + "\\Parametros.ini");
        IniFile iniCentralizador = new IniFile(Environment.CurrentDirectory.ToString() + "\\Centralizador.ini");
        BuscaParametroDinamico parametrodinamico = new BuscaParametroDinamico();
        Classes.Vendas vendas = new Classes.Vendas();
        Cashback cash = new Cashback();
        PrintPreviewDialog previaImpressao = new PrintPreviewDialog();

        /// <summary>
        /// The printer, scale and scale-started flag come from the PDV screen through the
        /// constructor; this form does not create them.
        /// </summary>
        ACBrPosPrinter posPrinter;
        ACBrBAL bal;
        bool balancaPDVIniciada = false;
        string usuarioTroca = "";

        /// <summary>
        /// Payments of the exchange being finished. btnFinalizar_Click clears and refills this list
        /// on every attempt, and the receipt prints from it.
        /// </summary>
        List<PagamentoPDV> listaPagamento = new List<PagamentoPDV>();
        /// <summary>
        /// Key of the sale tied to this exchange. atualizaVendaD, insereMovimentoEstoque and the
        /// receipt all read it, so it must be set before they run.
        /// </summary>
        int codigovenda = 0;
        /// <summary>
        /// Set from TrocaC's OUTPUT INSERTED.Codigo in insereTroca. It then links items, ticket
        /// entries, stock moves and cash-register withdrawals to the exchange.
        /// </summary>
        int codigotroca = 0;
        int codigoincentivoaplicado = 0;
        /// <summary>
        /// Amount the customer pays: the difference when the taken goods are worth more, and 0 when
        /// the goods even out or the customer gets a credit.
        /// </summary>
        decimal valortotalvenda = 0;
        /// <summary>
        /// Stays empty when VerificaCaixa finds no open register, which disables finishing.
        /// </summary>
        string CodigoCaixa = "";

        /// <summary>
        /// Flags hold "S" or "N". The drawer flags below change only when centralised printing is
        /// "S".
        /// </summary>
        string impressaocentralizador = "N";
        string utilizagaveta = "N";
        string gavetaDIN = "N";
        string gavetaCHV = "N";
        string gavetaCHP = "N";
        string gavetaCRC = "N";
        string gavetaCRD = "N";
        string gavetaPIX = "N";
        string baixacartaoautomatico = "N";
        string inserepixmovimentacaobancaria = "N";
        string pdImprimeDuasViasCrediario = "N";
        string utilizaobservacao = "N";
        string utilizacashback = "N";
        string descontoCashBack = "";
        /// <summary>
        /// Starts at 1 and is reset to 1 in Load when the parameter is not a number or is zero or
        /// negative.
        /// </summary>
        decimal pdConversorCashBack = 1;

        /// <summary>
        /// Overwritten with each payment line while printing, so after a print they hold the last
        /// payment's values.
        /// </summary>
        string pagamentoImpressao = "";
        string clienteImpressao = "";
        string vencimentoImpressao = "";

        /// <summary>
        /// usuario: quem autorizou a troca. A impressora e a balança são as do PDV que abriu a tela.
        /// </summary>
        public TrocaPDV(string usuario, ACBrPosPrinter posPrinter, ACBrBAL bal, bool balancaPDVIniciada)
        {
            InitializeComponent();
            this.usuarioTroca = usuario;
            this.posPrinter = posPrinter;
            this.bal = bal;
            this.balancaPDVIniciada = balancaPDVIniciada;
        }

        private void TrocaPDV_Load(object sender, EventArgs e)
        {
            // comando.Connection is set only here. Later writes through comando call
            // conn.conectar() before executing and never reassign it, so they all depend on this
            // one connection object.
            comando.Connection = conn.conectar();
            conn.desconectar();

            // The terminal has to be filled before VerificaCaixa, which filters CaixaC by
            // txbTerminal.Text.
            txbTerminal.Text = ini.IniReadValue("CAIXA", "Terminal");
            lblUsuario.Text = "Troca autorizada por: " + usuarioTroca;
            lblTrocoFinal.Visible = false;

            // Each dynamic parameter takes its last argument as the default ("N" here) when the
            // company has no stored value.
            impressaocentralizador = parametrodinamico.buscaParametroDinamico("UTILIZA_IMPRESSAO_CENTRALIZADOR", parametros.CodEmpresa, "PDV", "UTILIZA IMPRESSÃO E ABERTURA DE GAVETA PELO ARQUIVO CENTRALIZADOR. S = SIM, N = NÃO. PADRÃO = N", "N");
            inserepixmovimentacaobancaria = parametrodinamico.buscaParametroDinamico("INSERE_MOVIMENTACAO_BANCARIA_PIX", parametros.CodEmpresa, "FINANEIRO", "INSERE MOVIMENTAÇÃO AUTOMÁTICA NAS MOVIMENTAÇÕES BANCÁRIAS QUANDO VENDA EM PIX: S=SIM, N=NÃO, PADRÃO N", "N");
            pdImprimeDuasViasCrediario = parametrodinamico.buscaParametroDinamico("IMPRIME_DUAS_VIAS_VENDA_CREDIARIO", parametros.CodEmpresa, "PDV", "IMPRIME DUAS VIAS QUANDO A VENDA FOR REALIZADA EM CREDIÁRIO. S = SIM, N = NÃO. PADRÃO = N", "N");
            // Observação e cashback ficam como declarados (N), como no PDV, que não os lê de parâmetro.
            if (!decimal.TryParse(parametrodinamico.buscaParametroDinamico("CONVERSOR_CASHBACK", parametros.CodEmpresa, "CASHBACK", "VALOR EM REAIS DE DESCONTO PARA CADA 1,00 DE CASHBACK. PADRÃO: 1", "1"), out pdConversorCashBack) || pdConversorCashBack <= 0)
                pdConversorCashBack = 1;

            BuscaParametros parametro = new BuscaParametros();
            // Automatic card settlement is switched on only when this parameter is found.
            // Otherwise the declared "N" stays.
            if (parametro.buscaParamentros("BaixaCartaoAutomatico")) baixacartaoautomatico = "S";

            // The drawer settings are read from Centralizador.ini only for centralised printing.
            // Without it every drawer flag keeps "N".
            if (impressaocentralizador == "S")
            {
                utilizagaveta = iniCentralizador.IniReadValue("PDV", "UTILIZAGAVETA");
                gavetaDIN = iniCentralizador.IniReadValue("PDV", "GAVETADIN");
                gavetaCHV = iniCentralizador.IniReadValue("PDV", "GAVETACHV");
                gavetaCHP = iniCentralizador.IniReadValue("PDV", "GAVETACHP");
                gavetaCRC = iniCentralizador.IniReadValue("PDV", "GAVETACRC");
                gavetaCRD = iniCentralizador.IniReadValue("PDV", "GAVETACRD");
                gavetaPIX = iniCentralizador.IniReadValue("PDV", "GAVETAPIX");
            }

            // Needs txbTerminal already filled. When several open registers match, CodigoCaixa
            // ends up with the last one read.
            VerificaCaixa();
            if (CodigoCaixa == "")
            {
                MessageBox.Show("Não existe caixa aberto para este terminal!", "Troca", MessageBoxButtons.OK, MessageBoxIcon.Information);
                btnFinalizar.Enabled = false;
            }

            // With both grids empty this shows 0,00 totals and "Troca sem diferença".
            atualizaTotaisTroca();
            ActiveControl = txbProdutoDevolucao;
        }

        #region Produtos

        /// <summary>
        /// Acha o produto pelo código, pelo EAN ou pela descrição (quando só um confere). Devolve
        /// false e avisa quando não acha.
        /// </summary>
        private bool buscaProduto(string texto, out string codigo, out string descricao, out string unidade, out decimal preco, out decimal custo, out string ean)
        {
            // The out values are cleared first so that any early return leaves them empty or zero.
            codigo = ""; descricao = ""; unidade = ""; preco = 0; custo = 0; ean = "";
            texto = texto.Trim();
            if (texto == "") return false;

            int codigoDigitado;
            // Text that is not an integer sends -1 as @Codigo.
            if (!int.TryParse(texto, out codigoDigitado)) codigoDigitado = -1;

            conn.desconectar();
            try
            {
                // The inner join with ProdutoPreco filtered by company means a product with no
                // price row for this company is not found, even when it is active.
                SqlCommand cmd = new SqlCommand("SELECT prd.Codigo, Descricao, Unidade, isnull(PrecoVenda,0) as PrecoVenda, isnull(PrecoCusto,0) as PrecoCusto, prd.EAN " +
                    "FROM Produto as prd inner join ProdutoPreco as pre on pre.CodProduto = prd.Codigo " +
                    "WHERE (prd.Codigo = @Codigo or prd.EAN = @Texto or prd.Codigo in (select CodProduto from EAN where EAN = @Texto) or Descricao like @Descricao) " +
                    "and Ativo = 'S' and pre.CodEmp = @CodEmp", conn.conectar());
                cmd.Parameters.AddWithValue("@Codigo", codigoDigitado);
                cmd.Parameters.AddWithValue("@Texto", texto);
                // Numeric text is compared to the description without wildcards, so "123" only
                // matches a description equal to "123". Text such as "camisa" becomes "%camisa%"
                // and matches any description that contains it.
                cmd.Parameters.AddWithValue("@Descricao", codigoDigitado >= 0 ? texto : "%" + texto + "%");
                cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
                // The out values keep overwriting with each row read, so after several matches
                // they hold the last row, but the method then returns false anyway.
                int encontrados = 0;
                using (SqlDataReader leitor = cmd.ExecuteReader())
                {
                    while (leitor.Read())
                    {
                        encontrados++;
                        codigo = leitor["Codigo"].ToString();
                        descricao = leitor["Descricao"].ToString();
                        unidade = leitor["Unidade"].ToString();
                        preco = Convert.ToDecimal(leitor["PrecoVenda"]);
                        custo = Convert.ToDecimal(leitor["PrecoCusto"]);
                        ean = leitor["EAN"].ToString();
                        // Código ou EAN exatos valem mesmo que a descrição também confira com outro.
                        if (codigo == texto || ean == texto) { encontrados = 1; break; }
                    }
                }
                // Only exactly one match counts as found. Zero and several matches each show their
                // own message and return false.
                if (encontrados == 1) return true;
                MessageBox.Show(encontrados == 0 ? "Produto não encontrado!" : "Mais de um produto encontrado, informe o código ou o EAN!", "Troca", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            finally
            {
                conn.desconectar();
            }
        }

        private void insereProdutoGrade(DataGridView grade, TextBox campoProduto, TextBox campoQuantidade)
        {
            decimal quantidade;
            // The quantity is parsed with the current culture and must be greater than zero. "0"
            // or "abc" keeps the focus on the quantity field.
            if (!decimal.TryParse(campoQuantidade.Text, out quantidade) || quantidade <= 0)
            {
                MessageBox.Show("Quantidade inválida!", "Troca", MessageBoxButtons.OK, MessageBoxIcon.Information);
                campoQuantidade.Focus();
                return;
            }

            string codigo, descricao, unidade, ean;
            decimal preco, custo;
            if (!buscaProduto(campoProduto.Text, out codigo, out descricao, out unidade, out preco, out custo, out ean))
            {
                campoProduto.Focus();
                return;
            }

            // Line total rounded to cents, for example 19,90 × 1,5 = 29,85.
            decimal total = Math.Round(preco * quantidade, 2);
            // Column layout used everywhere else: 0 item, 1 code, 2 description, 3 unit, 4
            // quantity (N3), 5 price, 6 total, 7 cost, 8 EAN. The values are stored as
            // culture-formatted strings.
            grade.Rows.Add(grade.Rows.Count + 1, codigo, descricao, unidade, quantidade.ToString("N3"), preco.ToString("N2"), total.ToString("N2"), custo.ToString("N2"), ean);
            campoProduto.Text = "";
            // The quantity resets to 1 for the next product.
            campoQuantidade.Text = "1";
            atualizaTotaisTroca();
            campoProduto.Focus();
        }

        private void btnInserirDevolucao_Click(object sender, EventArgs e)
        {
            insereProdutoGrade(dgvDevolucao, txbProdutoDevolucao, txbQuantidadeDevolucao);
        }

        private void btnInserirVenda_Click(object sender, EventArgs e)
        {
            insereProdutoGrade(dgvVenda, txbProdutoVenda, txbQuantidadeVenda);
        }

        private void txbProdutoDevolucao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) { e.SuppressKeyPress = true; insereProdutoGrade(dgvDevolucao, txbProdutoDevolucao, txbQuantidadeDevolucao); }
        }

        private void txbProdutoVenda_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) { e.SuppressKeyPress = true; insereProdutoGrade(dgvVenda, txbProdutoVenda, txbQuantidadeVenda); }
        }

        /// <summary>
        /// Delete tira a linha selecionada da grade e renumera os itens.
        /// </summary>
        private void grade_KeyDown(object sender, KeyEventArgs e)
        {
            DataGridView grade = (DataGridView)sender;
            if (e.KeyCode == Keys.Delete && grade.CurrentRow != null)
            {
                // Removing a row leaves gaps in the item numbers, so column 0 is rewritten 1..n
                // and the totals are recalculated.
                grade.Rows.Remove(grade.CurrentRow);
                for (int i = 0; i < grade.Rows.Count; i++) grade.Rows[i].Cells[0].Value = i + 1;
                atualizaTotaisTroca();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Parses column 6 back from its N2 string with the current culture. Thousands separators
        /// such as "1.234,56" are accepted by decimal.Parse.
        /// </summary>
        private static decimal somaGrade(DataGridView grade)
        {
            decimal soma = 0;
            foreach (DataGridViewRow linha in grade.Rows)
                soma += decimal.Parse(linha.Cells[6].Value.ToString());
            return soma;
        }

        /// <summary>
        /// Total = venda - devolução: positivo o cliente paga, negativo vira crédito do cliente.
        /// </summary>
        private void atualizaTotaisTroca()
        {
            decimal devolucao = somaGrade(dgvDevolucao);
            decimal venda = somaGrade(dgvVenda);
            txbTotalDevolucao.Text = devolucao.ToString("N2");
            txbTotalVenda.Text = venda.ToString("N2");
            txbTotal.Text = (venda - devolucao).ToString("N2");
            // Example: returned 100,00 and taken 130,00 gives 30,00 and "the customer pays". Taken
            // 80,00 gives -20,00 and the credit message.
            lblSituacao.Text = venda > devolucao ? "O cliente paga a diferença" : venda < devolucao ? "Crédito em ticket para o cliente" : "Troca sem diferença";
        }

        #endregion

        /// <summary>
        /// Fecha a troca. Diferença a pagar: abre a tela de pagamento e só grava se o pagamento foi
        /// concluído. Diferença a favor do cliente: pede o cliente que recebe o crédito. Sem
        /// diferença: grava direto no consumidor.
        /// </summary>
        private void btnFinalizar_Click(object sender, EventArgs e)
        {
            // Only returned products are required. An empty dgvVenda gives a taken total of 0, so
            // the whole return becomes customer credit.
            if (dgvDevolucao.RowCount == 0)
            {
                MessageBox.Show("Informe os produtos devolvidos!", "Troca", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbProdutoDevolucao.Focus();
                return;
            }

            // The totals come from the text boxes filled by atualizaTotaisTroca, so they are
            // parsed in the current culture.
            decimal devolucao = decimal.Parse(txbTotalDevolucao.Text);
            decimal venda = decimal.Parse(txbTotalVenda.Text);
            listaPagamento.Clear();

            if (venda > devolucao)
            {
                // The payment screen opens with "DIN" and the difference as a string. For 130,00 −
                // 100,00 it receives "30,00".
                FormaPagamentoPDV pagar = new FormaPagamentoPDV("DIN", (venda - devolucao).ToString("N2"), txbTerminal.Text, parametros.CodEmpresa, parametros.usuario, "");
                pagar.ShowDialog();
                // A closed or cancelled payment returns here with nothing written.
                if (!pagar.finalizouPagamento) return;
                listaPagamento = pagar.listaPagamento;
                valortotalvenda = venda - devolucao;
            }
            else
            {
                string codigoCliente = "1";
                string nomeCliente = "CONSUMIDOR";
                if (venda < devolucao)
                {
                    // The search result comes back through parametros.codigo and
                    // parametros.pesquisa. Resetting them first means a leftover selection from an
                    // earlier search is not taken as a choice.
                    parametros.codigo = 0;
                    parametros.pesquisa = "";
                    PesquisaCliente pc = new PesquisaCliente(true, false);
                    pc.ShowDialog();
                    if (parametros.codigo == 0)
                    {
                        MessageBox.Show("Escolha o cliente que recebe o crédito da troca!", "Troca", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    codigoCliente = parametros.codigo.ToString();
                    nomeCliente = parametros.pesquisa;
                }

                // The credit and no-difference paths build a single zero-value cash payment, so
                // listaPagamento always has an entry that carries the customer.
                PagamentoPDV p = new PagamentoPDV();
                p.tipoPagamento = "DIN";
                p.valorPago = "0,00";
                p.troco = "";
                p.trocoPagamentoMaior = "0,00";
                p.codCliente = codigoCliente;
                p.nomeCliente = nomeCliente;
                p.codContaPIX = "";
                p.numeroTicket = "";
                p.dataVencimento = DateTime.Now.ToString("dd/MM/yyyy");
                listaPagamento.Add(p);
                valortotalvenda = 0;
            }

            // Both branches arrive here with listaPagamento and valortotalvenda already set.
            gravaVendaPagamentos();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void TrocaPDV_KeyDown(object sender, KeyEventArgs e)
        {
            // F10 finishes only while the button is enabled, so it also stays blocked when no
            // register is open.
            if (e.KeyCode == Keys.F10 && btnFinalizar.Enabled)
            {
                e.Handled = true;
                btnFinalizar_Click(sender, e);
            }
        }

        #region Gravação

        /// <summary>
        /// Grava TrocaC com os totais (valores com ponto decimal), TrocaD (devolvidos) e TrocaV
        /// (levados). lancatroca "C": a diferença (devolução - venda) entra como crédito no ticket
        /// ativo do cliente, criado se ele ainda não tiver um.
        /// </summary>
        private void insereTroca(string totalDevolucao, string totalVenda, string dataMovimento, string totalTroca, string lancatroca, string codigoCliente, string nomeCliente)
        {
            conn.desconectar();
            conn.conectar();
            comando.Parameters.Clear();
            // OUTPUT INSERTED.Codigo returns the new header key, so ExecuteScalar gives
            // codigotroca directly.
            comando.CommandText = "INSERT INTO TrocaC (TotalDevolucao, TotalVenda, TotalTroca, DataHoraUltimaGravacao, UsuarioUltimaGravacao) " +
                "OUTPUT INSERTED.Codigo VALUES (@TotalDevolucao, @TotalVenda, @TotalTroca, getdate(), @Usuario)";
            // Totals are parsed with InvariantCulture, so callers must pass a point decimal such
            // as "120.50".
            comando.Parameters.AddWithValue("@TotalDevolucao", decimal.Parse(totalDevolucao, CultureInfo.InvariantCulture));
            comando.Parameters.AddWithValue("@TotalVenda", decimal.Parse(totalVenda, CultureInfo.InvariantCulture));
            comando.Parameters.AddWithValue("@TotalTroca", decimal.Parse(totalTroca, CultureInfo.InvariantCulture));
            comando.Parameters.AddWithValue("@Usuario", usuarioTroca);
            codigotroca = Convert.ToInt32(comando.ExecuteScalar());
            conn.desconectar();

            // Items are written after the header because each row needs codigotroca.
            insereItensTroca("TrocaD", dgvDevolucao);
            insereItensTroca("TrocaV", dgvVenda);

            if (lancatroca == "C")
            {
                // Example: totalDevolucao "100.00" and totalVenda "80.00" credit 20.00 to the
                // ticket.
                decimal credito = decimal.Parse(totalDevolucao, CultureInfo.InvariantCulture) - decimal.Parse(totalVenda, CultureInfo.InvariantCulture);
                creditaTicketCliente(codigoCliente, nomeCliente, credito);
            }
        }

        private void insereItensTroca(string tabela, DataGridView grade)
        {
            foreach (DataGridViewRow linha in grade.Rows)
            {
                conn.desconectar();
                conn.conectar();
                comando.Parameters.Clear();
                // The table name is joined into the SQL. The only callers pass the literals
                // "TrocaD" and "TrocaV".
                comando.CommandText = "INSERT INTO " + tabela + " (CodTrocaC, CodProduto, NomeProduto, Quantidade, PrecoVenda, PrecoTotal) " +
                    "VALUES (@CodTrocaC, @CodProduto, @NomeProduto, @Quantidade, @PrecoVenda, @PrecoTotal)";
                comando.Parameters.AddWithValue("@CodTrocaC", codigotroca);
                // Quantity, price and total are parsed from the grid's culture-formatted strings,
                // while the code must be an integer.
                comando.Parameters.AddWithValue("@CodProduto", int.Parse(linha.Cells[1].Value.ToString()));
                comando.Parameters.AddWithValue("@NomeProduto", linha.Cells[2].Value.ToString());
                comando.Parameters.AddWithValue("@Quantidade", decimal.Parse(linha.Cells[4].Value.ToString()));
                comando.Parameters.AddWithValue("@PrecoVenda", decimal.Parse(linha.Cells[5].Value.ToString()));
                comando.Parameters.AddWithValue("@PrecoTotal", decimal.Parse(linha.Cells[6].Value.ToString()));
                comando.ExecuteNonQuery();
                conn.desconectar();
            }
        }

        /// <summary>
        /// Soma o crédito ao saldo do ticket ativo do cliente (TicketC) e registra a entrada
        /// (TicketD tipo 'E'). Sem ticket ativo, cria um com o número igual ao código do cliente.
        /// </summary>
        private void creditaTicketCliente(string codigoCliente, string nomeCliente, decimal credito)
        {
            string codigoTicket = "";
            conn.desconectar();
            // ExecuteScalar takes the first column of the first row, so with more than one active
            // ticket only one gets the credit.
            SqlCommand cmd = new SqlCommand("select Codigo from TicketC where CodCliente = @CodCliente and CodEmp = @CodEmp and Status = 'A'", conn.conectar());
            cmd.Parameters.AddWithValue("@CodCliente", codigoCliente);
            cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
            object retorno = cmd.ExecuteScalar();
            if (retorno != null && retorno != DBNull.Value) codigoTicket = retorno.ToString();
            conn.desconectar();

            if (codigoTicket == "")
            {
                // A new ticket copies the customer's CPF, with an empty string when the customer
                // row is missing or has none.
                string cpf = "";
                conn.desconectar();
                cmd = new SqlCommand("select isnull(cpf,'') from Cliente where Codigo = @CodCliente", conn.conectar());
                cmd.Parameters.AddWithValue("@CodCliente", codigoCliente);
                retorno = cmd.ExecuteScalar();
                if (retorno != null && retorno != DBNull.Value) cpf = retorno.ToString();
                conn.desconectar();

                conn.conectar();
                comando.Parameters.Clear();
                comando.CommandText = "INSERT INTO TicketC (CodCliente, CodEmp, CPF, NomeCliente, NumeroTicket, Saldo, Status, DataHoraUltimaGravacao, UsuarioUltimaGravacao) " +
                    "OUTPUT INSERTED.Codigo VALUES (@CodCliente, @CodEmp, @CPF, @NomeCliente, @NumeroTicket, 0, 'A', getdate(), @Usuario)";
                comando.Parameters.AddWithValue("@CodCliente", codigoCliente);
                comando.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
                comando.Parameters.AddWithValue("@CPF", cpf);
                comando.Parameters.AddWithValue("@NomeCliente", nomeCliente ?? "");
                comando.Parameters.AddWithValue("@NumeroTicket", codigoCliente);
                comando.Parameters.AddWithValue("@Usuario", parametros.usuario);
                codigoTicket = Convert.ToString(comando.ExecuteScalar());
                conn.desconectar();
            }

            conn.conectar();
            comando.Parameters.Clear();
            // isnull keeps a NULL balance from swallowing the credit. For example, a balance of
            // 15,00 plus 20,00 becomes 35,00.
            comando.CommandText = "UPDATE TicketC SET Saldo = isnull(Saldo,0) + @Valor, DataHoraUltimaGravacao = getdate(), UsuarioUltimaGravacao = @Usuario WHERE Codigo = @Codigo";
            comando.Parameters.AddWithValue("@Valor", credito);
            comando.Parameters.AddWithValue("@Usuario", parametros.usuario);
            comando.Parameters.AddWithValue("@Codigo", codigoTicket);
            comando.ExecuteNonQuery();
            conn.desconectar();

            conn.conectar();
            comando.Parameters.Clear();
            // Each credit also leaves an entry row of type 'E' whose note carries the exchange
            // number, tying it back to TrocaC.
            comando.CommandText = "INSERT INTO TicketD (CodTicketC, Tipo, Valor, DataHora, Usuario, CodEmp, Data, Observacao) " +
                "VALUES (@CodTicketC, 'E', @Valor, getdate(), @Usuario, @CodEmp, getdate(), @Observacao)";
            comando.Parameters.AddWithValue("@CodTicketC", codigoTicket);
            comando.Parameters.AddWithValue("@Valor", credito);
            comando.Parameters.AddWithValue("@Usuario", parametros.usuario);
            comando.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
            comando.Parameters.AddWithValue("@Observacao", "CRÉDITO DA TROCA: " + codigotroca);
            comando.ExecuteNonQuery();
            conn.desconectar();
        }

        /// <summary>
        /// Código da venda criada para esta troca.
        /// </summary>
        private string buscaCodigoVendaC()
        {
            conn.desconectar();
            try
            {
                // Returns "0" when no sale is linked to this exchange yet, and the highest code
                // when several are.
                SqlCommand cmd = new SqlCommand("select isnull(max(Codigo),0) from VendaC where CodTrocaC = @CodTrocaC", conn.conectar());
                cmd.Parameters.AddWithValue("@CodTrocaC", codigotroca);
                return Convert.ToString(cmd.ExecuteScalar());
            }
            finally
            {
                conn.desconectar();
            }
        }

        /// <summary>
        /// Grava os itens levados na venda da troca.
        /// </summary>
        private void atualizaVendaD()
        {
            int item = 0;
            // Item numbers restart at 1 and follow the grid order of the taken products.
            foreach (DataGridViewRow linha in dgvVenda.Rows)
            {
                item++;
                // Arguments are taken by grid column: code, description, quantity, price, unit,
                // item, company, total, cost, then "0" and "", and EAN last. Convert.ToString
                // turns a null EAN into "".
                vendas.insereVendaD(codigovenda.ToString(), linha.Cells[1].Value.ToString(), linha.Cells[2].Value.ToString(),
                    linha.Cells[4].Value.ToString(), linha.Cells[5].Value.ToString(), linha.Cells[3].Value.ToString(), item.ToString(),
                    parametros.CodEmpresa.ToString(), linha.Cells[6].Value.ToString(), linha.Cells[7].Value.ToString(), "0", "", Convert.ToString(linha.Cells[8].Value));
            }
        }

        private void insereMovimentoEstoque(DataGridView grade, string tipoMovimento, string observacao)
        {
            // Writes one stock row per grid line, tied to both codigovenda and codigotroca, so
            // both must already be set.
            foreach (DataGridViewRow linha in grade.Rows)
            {
                conn.desconectar();
                conn.conectar();
                comando.Parameters.Clear();
                // Entrada is always written as 0, and the date is today's with the time cut off.
                comando.CommandText = "insert into Estoque (CodProduto, TipoMovimento, Quantidade, Entrada, Venda, CodEmp, Data, Observacao, DataHora, Usuario, CodTrocaC) values " +
                    "(@CodProduto, @TipoMovimento, @Quantidade, 0, @Venda, @CodEmp, @Data, @Observacao, getdate(), @Usuario, @CodTrocaC)";
                comando.Parameters.AddWithValue("@CodProduto", int.Parse(linha.Cells[1].Value.ToString()));
                comando.Parameters.AddWithValue("@TipoMovimento", tipoMovimento);
                comando.Parameters.AddWithValue("@Quantidade", decimal.Parse(linha.Cells[4].Value.ToString()));
                comando.Parameters.AddWithValue("@Venda", codigovenda);
                comando.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
                comando.Parameters.AddWithValue("@Data", DateTime.Today);
                comando.Parameters.AddWithValue("@Observacao", observacao);
                comando.Parameters.AddWithValue("@Usuario", parametros.usuario);
                comando.Parameters.AddWithValue("@CodTrocaC", codigotroca);
                comando.ExecuteNonQuery();
                conn.desconectar();
            }
        }

        /// <summary>Saída do estoque dos produtos levados.</summary>
        private void InsereEstoque()
        {
            // Products taken by the customer leave stock as movement "S".
            insereMovimentoEstoque(dgvVenda, "S", "TROCA");
        }

        /// <summary>Entrada no estoque dos produtos devolvidos.</summary>
        private void InsereEstoqueRetirada()
        {
            // Returned products come back into stock as movement "E".
            insereMovimentoEstoque(dgvDevolucao, "E", "DEVOLUÇÃO TROCA");
        }

        /// <summary>
        /// Caixa aberto ('A') deste terminal e empresa; sem caixa aberto CodigoCaixa fica vazio.
        /// </summary>
        private void VerificaCaixa()
        {
            conn.desconectar();
            try
            {
                // Terminal and company must match and the status must be 'A'. CodigoCaixa is
                // overwritten for each row read.
                SqlCommand cmd = new SqlCommand("SELECT Codigo from CaixaC where Terminal = @Terminal and Status = 'A' and CodEmp = @CodEmp", conn.conectar());
                cmd.Parameters.AddWithValue("@Terminal", txbTerminal.Text);
                cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa.ToString());
                using (SqlDataReader rd = cmd.ExecuteReader())
                {
                    while (rd.Read()) CodigoCaixa = Convert.ToString(rd["Codigo"]);
                }
            }
            finally
            {
                conn.desconectar();
            }
        }

        /// <summary>
        /// Saldo da conta bancária (créditos - débitos não estornados) com ponto decimal.
        /// </summary>
        private string buscaSaldoAnterior(int codigoconta)
        {
            conn.desconectar();
            try
            {
                // Credits add and debits subtract, and reversed movements are ignored. For
                // example, C 500,00 and D 120,00 give 380,00.
                SqlCommand cmd = new SqlCommand("select isnull(sum(case when TipoCreditoDebito = 'C' then ValorMovimento else -ValorMovimento end),0) " +
                    "from MovimentacaoBancaria where Estornado = 'N' and CodConta = @CodConta", conn.conectar());
                cmd.Parameters.AddWithValue("@CodConta", codigoconta);
                decimal saldo = Convert.ToDecimal(cmd.ExecuteScalar());
                // Returned with a point decimal, such as "380.00", whatever the machine's culture.
                return saldo.ToString(CultureInfo.InvariantCulture);
            }
            finally
            {
                conn.desconectar();
            }
        }

        /// <summary>
        /// Troco dado em dinheiro por um pagamento maior que a venda (cheque, cartão, PIX): sai do
        /// caixa como RETIRADA, desde que o caixa tenha dinheiro para isso.
        /// </summary>
        private bool geraTrocoPagamentos(string formaPagamento, string codigoVenda, string valorTroco)
        {
            // The change is parsed with the current culture, so it is expected as, for example,
            // "12,50".
            decimal troco = decimal.Parse(valorTroco);
            decimal saldo;
            conn.desconectar();
            try
            {
                // Cash on hand for this register: opening, sales, receipts and additions minus
                // withdrawals. For example, 100 + 50 − 30 = 120.
                SqlCommand cmd = new SqlCommand("select isnull(sum(case when Tipo = 'RETIRADA' then -isnull(DIN,0) else isnull(DIN,0) end),0) from CaixaD " +
                    "where Terminal = @Terminal and CodCaixaC = @Caixa and Tipo in ('ABERTURA','VENDA','RECEBIMENTO','ACRESCIMO','RETIRADA')", conn.conectar());
                cmd.Parameters.AddWithValue("@Terminal", txbTerminal.Text);
                cmd.Parameters.AddWithValue("@Caixa", CodigoCaixa);
                saldo = Convert.ToDecimal(cmd.ExecuteScalar());
            }
            finally
            {
                conn.desconectar();
            }

            // Change equal to the cash on hand is allowed. With 120 in the register, 130 is
            // refused and returns false with nothing written.
            if (troco > saldo)
            {
                MessageBox.Show("Valor da retirada não permitido! \nSaldo insuficiente para troco!", "Retirada", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            conn.conectar();
            comando.Parameters.Clear();
            // The change is recorded as a RETIRADA row so that it lowers the cash-on-hand sum
            // above for later checks.
            comando.CommandText = "INSERT INTO CAIXAD(CodCaixaC, Tipo, DIN, Terminal, NomeCli, DataHora, Usuario, CodVenda, CodTrocaC) " +
                "VALUES (@Caixa, 'RETIRADA', @Valor, @Terminal, @NomeCli, getdate(), @Usuario, @CodVenda, @CodTrocaC)";
            comando.Parameters.AddWithValue("@Caixa", CodigoCaixa);
            comando.Parameters.AddWithValue("@Valor", troco);
            comando.Parameters.AddWithValue("@Terminal", txbTerminal.Text);
            comando.Parameters.AddWithValue("@NomeCli", "TROCO PGTO " + formaPagamento);
            comando.Parameters.AddWithValue("@Usuario", parametros.usuario);
            comando.Parameters.AddWithValue("@CodVenda", codigoVenda);
            comando.Parameters.AddWithValue("@CodTrocaC", codigotroca);
            comando.ExecuteNonQuery();
            conn.desconectar();
            return true;
        }

        #endregion

        /// <summary>
        /// Cupom da troca na impressora do Windows (quando não é pelo centralizador): devolvidos,
        /// levados, totais e pagamentos.
        /// </summary>
        private void impressaoVendaPagamentos(object sender, PrintPageEventArgs ev)
        {
            // Renders one PrintPage call. The x and y coordinates start near the top-left of the
            // page.
            Font normal = new Font("Courier New", 7);
            Font negrito = new Font("Courier New", 8, FontStyle.Bold);
            float y = 10;
            float x = 5;
            float linha = normal.GetHeight(ev.Graphics) + 1;

            // Every call draws one line at y and moves y down by that font's height plus one
            // point, so lines follow in call order.
            Action<string, Font> escreve = (texto, fonte) =>
            {
                ev.Graphics.DrawString(texto, fonte, Brushes.Black, x, y);
                y += fonte.GetHeight(ev.Graphics) + 1;
            };

            escreve(parametros.empresa ?? "", negrito);
            escreve("TROCA: " + codigotroca + "   VENDA: " + codigovenda, negrito);
            escreve(DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "  " + parametros.usuario, normal);
            // 48 dashes serve as the separator width.
            escreve(new string('-', 48), normal);
            escreve("PRODUTOS DEVOLVIDOS", negrito);
            foreach (DataGridViewRow l in dgvDevolucao.Rows)
            {
                escreve(l.Cells[1].Value + "-" + l.Cells[2].Value, normal);
                escreve("   " + l.Cells[4].Value + " x " + l.Cells[5].Value + " = " + l.Cells[6].Value, normal);
            }
            escreve(new string('-', 48), normal);
            escreve("PRODUTOS LEVADOS", negrito);
            foreach (DataGridViewRow l in dgvVenda.Rows)
            {
                escreve(l.Cells[1].Value + "-" + l.Cells[2].Value, normal);
                escreve("   " + l.Cells[4].Value + " x " + l.Cells[5].Value + " = " + l.Cells[6].Value, normal);
            }
            escreve(new string('-', 48), normal);
            escreve("Total devolvido: R$ " + txbTotalDevolucao.Text, negrito);
            escreve("Total levado:    R$ " + txbTotalVenda.Text, negrito);
            escreve("Diferença:       R$ " + txbTotal.Text, negrito);
            escreve(new string('-', 48), normal);
            // One line per payment: type, due date, amount and customer.
            for (int i = 0; i < listaPagamento.Count; i++)
            {
                pagamentoImpressao = listaPagamento[i].tipoPagamento;
                clienteImpressao = listaPagamento[i].nomeCliente;
                vencimentoImpressao = listaPagamento[i].dataVencimento;
                escreve(pagamentoImpressao + "  " + vencimentoImpressao + "  R$ " + listaPagamento[i].valorPago + "  " + clienteImpressao, normal);
            }
            y += linha;
            // Everything is drawn on a single page, and the print job ends after it.
            ev.HasMorePages = false;
        }
    }
}
