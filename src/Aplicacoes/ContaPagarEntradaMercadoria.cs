using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using Principal.Classes;
using static System.Net.Mime.MediaTypeNames;
using MetroFramework.Components;
using static Principal.parametros;
using System.Globalization;

namespace Principal.Aplicacoes
{
    public partial class ContaPagarEntradaMercadoria : Form
    {
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();
        BuscaParametroDinamico pd = new BuscaParametroDinamico();
        BuscaCampoTabela campo = new BuscaCampoTabela();
        string codigoFornecedor = "";
        /// <summary>
        /// True until a save completes, and set again by Escape.
        /// </summary>
        public bool fechouTela = true;
        /// <summary>
        /// The installments handed back to the caller, assigned only by btnGravar_Click.
        /// </summary>
        public List<PagarEntradaMercadoria> FormasPagamentos = new List<PagarEntradaMercadoria>();

        /// <summary>
        /// Fills plan, cost centre and document from the supplier and lists any imported
        /// installments. With an empty supplier code none of this happens and the imported list is
        /// ignored.
        /// </summary>
        public ContaPagarEntradaMercadoria(string totalentrada, string codigoFornecedor, List<contasPagar> listaPagarXML, string numeroNotaFiscal)
        {
            InitializeComponent(); // Inicializa os componentes do formulário

            txbValorTotalEntrada.Text = totalentrada; // Define o texto da caixa de texto com o valor total da entrada

            if (codigoFornecedor != "")
            {
                this.codigoFornecedor = codigoFornecedor;
                // Closed first so that conectar opens from a known state.
                conn.desconectar(); // Garante que a conexão está fechada antes de tentar abrir uma nova

                // Consulta SQL para pegar as informações necessárias
                string selectCFOP = "SELECT CodPlanoContas, CodCentroCustos FROM Fornecedor WHERE Inativo = 'N' and codigo = @codigo";

                // Executa a consulta e preenche os campos
                SqlCommand cmdSelectCFOP = new SqlCommand(selectCFOP, conn.conectar());
                cmdSelectCFOP.Parameters.AddWithValue("@codigo", codigoFornecedor);
                conn.conectar();
                using (IDataReader rdsCFOP = cmdSelectCFOP.ExecuteReader())
                {
                    if (rdsCFOP.Read())
                    {
                    txbCodPlanoContas.Text = rdsCFOP["CodPlanoContas"].ToString();
                    txbDescricaoPlanoContas.Text = campo.buscaCampoTabela("Descricao", "PlanoContas", txbCodPlanoContas.Text);

                    txbCodCentroCusto.Text = rdsCFOP["CodCentroCustos"].ToString();
                    txbDescricaoCentroCusto.Text = campo.buscaCampoTabela("Descricao", "CentroCusto", txbCodCentroCusto.Text);
                    }
                }
                // The document number is only set when a supplier code was given.
                txbDocumento.Text = numeroNotaFiscal.ToString();
                conn.desconectar(); // Fecha a conexão após o uso

                if (listaPagarXML.Count > 0)
                {
                    int countPosition = 1;
                    for (int cont = 0; cont < listaPagarXML.Count; cont++)
                    {
                        // Faz o Parse para colocar no padrão brasil
                        string data = DateTime.Parse(listaPagarXML[cont].vencimento).ToString("dd/MM/yyyy");
                        string valor = listaPagarXML[cont].valor;
                        // The imported value uses a dot as the decimal separator, so it is read
                        // with the invariant culture and then shown in the current culture's N2
                        // form.
                        double result = Convert.ToDouble(valor, CultureInfo.InvariantCulture);
                        // Column order is: 0 Ind, 1 due date, 2 value, 3 installment, 4
                        // installment count, 5 note, 6 document, 7 payment date, 8 hidden account
                        // code, 9 Alterar button, 10 cheque. The button column shows its own text,
                        // so its value is ignored.
                        dgvParcelas.Rows.Add(countPosition, data, result.ToString("N2"), listaPagarXML[cont].parcela, listaPagarXML[cont].totalParcela, listaPagarXML[cont].observacao, numeroNotaFiscal, "", "", "", "");
                        countPosition++;
                        atualizaTotais();
                    }
                }
            }
        }

        /// <summary>
        /// Runs after the constructor, so defaults below only fill what the supplier lookup left
        /// empty.
        /// </summary>
        private void ContaPagarEntradaMercadoria_Load(object sender, EventArgs e)
        {
            txbParcela.Text = "1";
            txbDias.Text = "30";
            txbDataAtual.Text = DateTime.Now.ToShortDateString();
            txbVencimentoEntrada.Text = DateTime.Now.ToShortDateString();
            // The update in btnGravar_Click runs on this command, so its connection is set here.
            comando.Connection = conn.conectar();

            // Starts empty, so a cancelled form returns no installments.
            FormasPagamentos.Clear();

            if (txbCodPlanoContas.Text == "")
            {
                txbCodPlanoContas.Text = "001,001,001";
                txbDescricaoPlanoContas.Text = "ES-MERCADORIAS REVENDA";
            }

            if (txbCodCentroCusto.Text == "")
            {
                txbCodCentroCusto.Text = "1";
                txbDescricaoCentroCusto.Text = "VENDAS";
            }
        }

        private void txbDescricaoPlanoContas_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txbDescricaoPlanoContas.Text == "")
                {
                    txbCodPlanoContas.Text = "";
                    return;
                }

                // A leading digit means the text is taken as an exact code. Anything else is
                // searched by part of the description.
                if (char.IsDigit(txbDescricaoPlanoContas.Text[0]))
                {
                    try
                    {
                        conn.desconectar();
                        // Only accounts whose characters 9 to 11 are not zero can be picked. The
                        // default 001,001,001 qualifies.
                        String selectProduto = "SELECT Codigo, Descricao FROM PlanoContas WHERE SUBSTRING(Codigo, 9, 3) <> 0 and codigo = @codigo";
                        SqlCommand cmd = new SqlCommand(selectProduto, conn.conectar());
                        cmd.Parameters.AddWithValue("@codigo", txbDescricaoPlanoContas.Text);
                        conn.conectar();
                        using (IDataReader rd = cmd.ExecuteReader())
                        {
                            // When no row matches, reading the columns throws, and the catch below
                            // reports the record as not found.
                            rd.Read();
                            txbCodPlanoContas.Text = rd[0].ToString();
                            txbDescricaoPlanoContas.Text = rd[1].ToString();
                        }
                    }
                    catch (Exception)
                    {
                        txbCodPlanoContas.Focus();
                        txbCodPlanoContas.Text = "";
                        txbDescricaoPlanoContas.Text = "";
                        MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbDescricaoPlanoContas.Focus();
                    }
                }
                else
                {
                    conn.desconectar();
                    string selecionarCliente = "SELECT Codigo, Descricao FROM PlanoContas WHERE SUBSTRING(Codigo, 9, 3) <> 0 and Descricao like @descricao";
                    SqlCommand cmd = new SqlCommand(selecionarCliente, conn.conectar());
                    cmd.Parameters.AddWithValue("@descricao", "%" + txbDescricaoPlanoContas.Text + "%");
                    conn.conectar();
                    SqlDataReader rd = cmd.ExecuteReader();
                    if (!rd.HasRows)
                    {
                        MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbDescricaoPlanoContas.Text = "";
                        txbCodPlanoContas.Text = "";
                        txbDescricaoPlanoContas.Focus();
                        conn.desconectar();
                        return;
                    }

                    int cont = 0;
                    string valor = "";
                    string nome = "";
                    while (rd.Read())
                    {
                        valor = rd[0].ToString();
                        nome = rd[1].ToString();
                        cont++;
                    }

                    if (cont > 1)
                    {
                        conn.desconectar();
                        // Cleared before the search dialog opens, so it stays empty if the user
                        // picks nothing.
                        parametros.codigoplanocontas = "";
                        parametros.pesquisa = txbDescricaoPlanoContas.Text;
                        PesquisaPlanoContas f = new PesquisaPlanoContas();
                        f.ShowDialog();
                        if (parametros.codigoplanocontas != "")
                        {
                            txbDescricaoPlanoContas.Text = parametros.pesquisa;
                            txbCodPlanoContas.Text = parametros.codigoplanocontas;
                        }
                        else
                        {
                            txbDescricaoPlanoContas.Focus();
                        }

                    }
                    else
                    {
                        txbDescricaoPlanoContas.Text = nome;
                        txbCodPlanoContas.Text = valor;
                    }
                }
                conn.desconectar();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Works the same way as the plan of accounts lookup, with no filter on the code.
        /// </summary>
        private void txbDescricaoCentroCusto_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txbDescricaoCentroCusto.Text == "")
                {
                    txbCodCentroCusto.Text = "";
                    return;
                }

                if (char.IsDigit(txbDescricaoCentroCusto.Text[0]))
                {
                    try
                    {
                        conn.desconectar();
                        string selectProduto = "SELECT Codigo, Descricao FROM CentroCusto WHERE codigo = @codigo";
                        SqlCommand cmd = new SqlCommand(selectProduto, conn.conectar());
                        cmd.Parameters.AddWithValue("@codigo", txbDescricaoCentroCusto.Text);
                        conn.conectar();
                        using (IDataReader rd = cmd.ExecuteReader())
                        {
                            rd.Read();
                            txbCodCentroCusto.Text = rd[0].ToString();
                            txbDescricaoCentroCusto.Text = rd[1].ToString();
                        }
                    }
                    catch (Exception)
                    {
                        txbCodCentroCusto.Focus();
                        txbCodCentroCusto.Text = "";
                        txbDescricaoCentroCusto.Text = "";
                        MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbDescricaoCentroCusto.Focus();
                    }
                }
                else
                {
                    conn.desconectar();
                    string selecionarCliente = "SELECT Codigo, Descricao FROM CentroCusto WHERE Descricao like @descricao";
                    SqlCommand cmd = new SqlCommand(selecionarCliente, conn.conectar());
                    cmd.Parameters.AddWithValue("@descricao", "%" + txbDescricaoCentroCusto.Text + "%");
                    conn.conectar();
                    SqlDataReader rd = cmd.ExecuteReader();
                    if (!rd.HasRows)
                    {
                        MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbDescricaoCentroCusto.Text = "";
                        txbCodCentroCusto.Text = "";
                        conn.desconectar();
                        txbDescricaoCentroCusto.Focus();
                        return;
                    }

                    int cont = 0;
                    int valor = 0;
                    string nome = "";
                    while (rd.Read())
                    {
                        // Cost centre codes are read as integers, so a code that is not numeric
                        // ends in the outer error message.
                        valor = Convert.ToInt32(rd[0].ToString());
                        nome = rd[1].ToString();
                        cont++;
                    }

                    if (cont > 1)
                    {
                        conn.desconectar();
                        // Zero marks "nothing chosen" when the search dialog closes.
                        parametros.codigo = 0;
                        parametros.pesquisa = txbDescricaoCentroCusto.Text;
                        PesquisaCentroCusto f = new PesquisaCentroCusto();
                        f.ShowDialog();
                        if (parametros.codigo != 0)
                        {
                            txbDescricaoCentroCusto.Text = parametros.pesquisa;
                            txbCodCentroCusto.Text = Convert.ToString(parametros.codigo);
                        }
                        else
                        {
                            txbDescricaoCentroCusto.Focus();
                        }
                    }
                    else
                    {
                        txbDescricaoCentroCusto.Text = nome;
                        txbCodCentroCusto.Text = Convert.ToString(valor);
                    }
                }
                conn.desconectar();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            PlanoContas tela = new PlanoContas();
            tela.ShowDialog();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            CentroCusto tela = new CentroCusto();
            tela.ShowDialog();
        }

        private void btnGerar_Click(object sender, EventArgs e)
        {
            if (txbVencimentoEntrada.Text == "")
            {
                MessageBox.Show("Vencimento não pode ficar em branco", "Entrada", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbVencimentoEntrada.Focus();
                return;
            }

            if (txbDias.Text == "")
            {
                MessageBox.Show("Dias não pode ficar em branco", "Entrada", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbDias.Focus();
                return;
            }

            // Zero or negative days would put every due date on the same day or earlier.
            if (int.Parse(txbDias.Text) <= 0)
            {
                MessageBox.Show("Dias não pode ficar em branco, zerado ou negativo", "Entrada", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbDias.Focus();
                return;
            }



            System.DateTime dataAtual = Convert.ToDateTime(txbDataAtual.Text);
            System.DateTime dataVencimentoDigitada = Convert.ToDateTime(txbVencimentoEntrada.Text);

            // Only a due date strictly earlier than today is rejected. Today itself is accepted.
            if (DateTime.Compare((Convert.ToDateTime(dataAtual)), (Convert.ToDateTime(dataVencimentoDigitada))) > 0)
            {
                MessageBox.Show("Vencimento menor que a data do dia!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbVencimentoEntrada.Focus();
                return;
            }

            if (txbCodPlanoContas.Text == "")
            {
                MessageBox.Show("Plano de Contas não pode ficar em branco", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbDescricaoPlanoContas.Focus();
                return;
            }

            if (txbCodCentroCusto.Text == "")
            {
                MessageBox.Show("Centro de Custo não pode ficar em branco", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbDescricaoCentroCusto.Focus();
                return;
            }

            if (txbParcela.Text == "")
            {
                MessageBox.Show("Parcela não pode ficar em branco", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbParcela.Focus();
                return;
            }

            if (txbVencimentoEntrada.Text == "")
            {
                MessageBox.Show("Vencimento não pode ficar em branco", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbVencimentoEntrada.Focus();
                return;
            }

            // Generating replaces all rows, including ones edited by hand or imported.
            dgvParcelas.Rows.Clear();

            DateTime dataVencimento = DateTime.ParseExact(txbVencimentoEntrada.Text, "dd/MM/yyyy", null);

            String vencimento = txbVencimentoEntrada.Text;
            DateTime dataVencimentoTemp = DateTime.Parse(txbVencimentoEntrada.Text);
            string dataAtualTemp = txbDataAtual.Text;
            DateTime dataAtualTempResult = DateTime.Parse(txbDataAtual.Text);
            int dias = int.Parse(txbDias.Text);

            for (int z = 1; z <= Convert.ToInt32(txbParcela.Text); z++)
            {
                decimal valorParcela;
                // The total and the count are read again on every pass, so the split uses the
                // values shown when the button was clicked.
                decimal valorTotal = decimal.Parse(txbValorTotalEntrada.Text);
                decimal qtdParcelas = decimal.Parse(txbParcela.Text);

                // The unrounded share is kept for every installment, and the N2 display does the
                // rounding. Example: 100,00 in 3 gives 33,3333… for each, shown as 33,33.
                valorParcela = valorTotal / qtdParcelas;
                var valorParcelaRounded = Math.Round(valorTotal / qtdParcelas, 2, MidpointRounding.AwayFromZero);
                // This is the rounding remainder of the whole split. Example: 100,00 - 33,33 × 3 =
                // 0,01.
                var result = valorTotal - (valorParcelaRounded * qtdParcelas);

                string valorParcelaStr = valorParcela.ToString();
                // Only the last installment takes the remainder, so the displayed values add up to
                // the total. Example: 33,33 + 33,33 + 33,34 = 100,00.
                string combinedStr = (z != qtdParcelas) ? valorParcelaStr : (valorParcela + result).ToString();

                // Parse strings back to decimal
                valorParcela = decimal.Parse(combinedStr);

                //Insert que grava as contas a pagar no grid de acordo com a condição escolhida
                dgvParcelas.Rows.Add(z, vencimento, valorParcela.ToString("N2"), z, txbParcela.Text, txbObservacao.Text, txbDocumento.Text, "", "", "", "");

                // Each due date is an offset from the typed date, not from the previous
                // installment. With 30 days the dates are the typed date, then +30, then +60.
                vencimento = dataVencimentoTemp.AddDays(dias).ToShortDateString();

                // Grows the offset by one period for the next installment, so it stays a multiple
                // of the Dias value.
                dias = dias + int.Parse(txbDias.Text);
            }

            conn.desconectar();
            atualizaTotais();
        }

        private void atualizaTotais()
        {
            // Cell values are N2 texts in the current culture, and Convert.ToDecimal reads them
            // back with that same culture.
            if (dgvParcelas.Rows.Count > 0)
                txbTotalParcelas.Text = dgvParcelas.Rows.Cast<DataGridViewRow>().Sum(i => Convert.ToDecimal(i.Cells[2].Value ?? 0)).ToString("N2");
            else
                txbTotalParcelas.Text = "0,00";
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            if (txbCodPlanoContas.Text == "")
            {
                MessageBox.Show("Plano de contas não pode ficar em branco!");
                txbDescricaoPlanoContas.Focus();
                return;
            }

            if (txbCodCentroCusto.Text == "")
            {
                MessageBox.Show("Centro de custo não pode ficar em branco!");
                txbDescricaoCentroCusto.Focus();
                return;
            }

            System.Collections.Generic.List<PagarEntradaMercadoria> listaPagamentos = new System.Collections.Generic.List<PagarEntradaMercadoria>();

            // When the parameter is not set, the default "N" lets the form be saved with no
            // installments.
            String buscaNecessidadeDeParcelas = pd.buscaParametroDinamico("OBRIGA_LANCAR_CONTA_PAGAR_ENTRADA", parametros.CodEmpresa, "ENTRADA_MERCADORIA", "OBRIGATÓRIO O LANÇAMENTO DA CONTA A PAGAR NO FINAL DA ENTRADA DE MERCADORIA. S=SIM N=NÃO PADRÃO=N", "N");

            if (buscaNecessidadeDeParcelas == "S")
            {
                // Required mode: at least one installment must exist before saving.
                if (dgvParcelas.Rows.Count == 0)
                {
                    MessageBox.Show("É obrigatório o lançamento das parcelas!");
                    txbParcela.Focus();
                    return;
                }
            }

            // Checa se o valor da entrada bate com o total das parcelas
            if (dgvParcelas.Rows.Count > 0)
            {
                // This compares two texts, not numbers. The entry total must be written in the
                // same N2 form as the sum (for example "100,00", not "100") for the two to match.
                if (txbTotalParcelas.Text != txbValorTotalEntrada.Text)
                {
                    MessageBox.Show("Valor das parcelas não batem com o valor da entrada");
                    return;
                }
            }

            for (int i = 0; i < dgvParcelas.RowCount; i++)
            {
                PagarEntradaMercadoria pagarEntradaMercadoria = new PagarEntradaMercadoria();
                pagarEntradaMercadoria.datavencimento = dgvParcelas.Rows[i].Cells[1].Value.ToString();
                pagarEntradaMercadoria.valorparcela = dgvParcelas.Rows[i].Cells[2].Value.ToString();
                pagarEntradaMercadoria.parcela = dgvParcelas.Rows[i].Cells[3].Value.ToString();
                pagarEntradaMercadoria.totalparcela = dgvParcelas.Rows[i].Cells[4].Value.ToString();
                pagarEntradaMercadoria.centrocusto = txbCodCentroCusto.Text;
                pagarEntradaMercadoria.planofocntas = txbCodPlanoContas.Text;
                pagarEntradaMercadoria.observacao = dgvParcelas.Rows[i].Cells[5].Value.ToString();
                pagarEntradaMercadoria.documento = dgvParcelas.Rows[i].Cells[6].Value.ToString();
                // The payment date and account code come from the edit dialog and may be null, so
                // they fall back to empty text.
                pagarEntradaMercadoria.dataPagamento = dgvParcelas.Rows[i].Cells[7].Value != null ? dgvParcelas.Rows[i].Cells[7].Value.ToString() : "";
                pagarEntradaMercadoria.codConta = dgvParcelas.Rows[i].Cells[8].Value != null ? dgvParcelas.Rows[i].Cells[8].Value.ToString() : "";
                pagarEntradaMercadoria.cheque = dgvParcelas.Rows[i].Cells[10].Value.ToString();
                listaPagamentos.Add(pagarEntradaMercadoria);

                // This runs once for each installment row. With an empty grid the supplier's
                // default plan and cost centre are not updated.
                conn.desconectar();
                conn.conectar();

                comando.CommandText = "update Fornecedor set CodPlanoContas = @codPlanoContas, CodCentroCustos = @codCentroCustos where Codigo = @codigo";
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@codPlanoContas", txbCodPlanoContas.Text);
                comando.Parameters.AddWithValue("@codCentroCustos", txbCodCentroCusto.Text);
                comando.Parameters.AddWithValue("@codigo", codigoFornecedor);
                comando.ExecuteNonQuery();
                conn.desconectar();
            }


            FormasPagamentos = listaPagamentos;

            // Only becomes false after a complete save. While it is true, FormasPagamentos holds
            // no confirmed installments.
            fechouTela = false;

            this.Close();
        }

        private void dgvParcelas_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex below zero is the header row.
            if (e.ColumnIndex == dgvParcelas.Columns["BtnAlterar"].Index && e.RowIndex >= 0)
            {
                String dataGrid = dgvParcelas.Rows[e.RowIndex].Cells["DataVencimento"].Value.ToString();
                String valorGrid = dgvParcelas.Rows[e.RowIndex].Cells["Valor"].Value.ToString();
                String documento = dgvParcelas.Rows[e.RowIndex].Cells["Documento"].Value.ToString();
                String cheque = dgvParcelas.Rows[e.RowIndex].Cells[10].Value.ToString();
                // Cleared before the edit dialog opens. If it is still empty afterwards, the edit
                // was cancelled and the row is left as it was.
                parametros.valorpagar = "";
                parametros.vencimentopagar = "";
                AlteraPagarEntradaMercadoria f = new AlteraPagarEntradaMercadoria(dataGrid, valorGrid, documento, cheque);
                f.ShowDialog();

                if (parametros.vencimentopagar != "")
                {
                    dgvParcelas.Rows[e.RowIndex].Cells["DataVencimento"].Value = parametros.vencimentopagar;
                    dgvParcelas.Rows[e.RowIndex].Cells["Valor"].Value = parametros.valorpagar;
                    dgvParcelas.Rows[e.RowIndex].Cells["Documento"].Value = f.documento;
                    dgvParcelas.Rows[e.RowIndex].Cells["DataPagamento"].Value = f.dataPagamento;
                    dgvParcelas.Rows[e.RowIndex].Cells[8].Value = f.codigoConta;
                    dgvParcelas.Rows[e.RowIndex].Cells[10].Value = f.cheque;
                    atualizaTotais();
                }
            }
        }

        private void ContaPagarEntradaMercadoria_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                fechouTela = true;
                this.Close();
            }
            if (e.KeyCode == Keys.Enter)
            {
                // KeyPreview is on, so the form sees the key first. Enter moves forward and
                // Shift+Enter moves back.
                SendKeys.Send((e.Shift ? "+" : "") + "{TAB}");
            }
        }

        private void ContaPagarEntradaMercadoria_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (Char)13)
            {
                // Keeps the Enter character from reaching the focused control after KeyDown has
                // already moved the focus.
                e.Handled = true;
            }
        }

        private void btnLimparGrid_Click(object sender, EventArgs e)
        {
            dgvParcelas.Rows.Clear();
        }

        private void dgvParcelas_DoubleClick(object sender, EventArgs e)
        {
            if (dgvParcelas.RowCount > 0)
            {
                parametros.valorpagar = "";
                parametros.vencimentopagar = "";
                // Requires a selected row. FullRowSelect means the whole row is selected.
                AlteraPagarEntradaMercadoria f = new AlteraPagarEntradaMercadoria(dgvParcelas.SelectedRows[0].Cells[1].Value.ToString(), dgvParcelas.SelectedRows[0].Cells[2].Value.ToString(), dgvParcelas.SelectedRows[0].Cells[6].Value.ToString(), dgvParcelas.SelectedRows[0].Cells[10].Value.ToString());
                f.ShowDialog();

                if (parametros.vencimentopagar != "")
                {
                    for (int i = 0; i < dgvParcelas.Rows.Count; i++)
                    {
                        // Rows are matched by Ind, which is unique because generated rows are
                        // numbered 1 to n.
                        if (dgvParcelas.Rows[i].Cells[0].Value.ToString() == dgvParcelas.SelectedRows[0].Cells[0].Value.ToString())
                        {
                            dgvParcelas.Rows[i].Cells[1].Value = parametros.vencimentopagar;
                            dgvParcelas.Rows[i].Cells[2].Value = parametros.valorpagar;
                            dgvParcelas.Rows[i].Cells[6].Value = f.documento;
                            dgvParcelas.Rows[i].Cells[7].Value = f.dataPagamento;
                            dgvParcelas.Rows[i].Cells[8].Value = f.codigoConta;
                            dgvParcelas.Rows[i].Cells[10].Value = f.cheque;
                            atualizaTotais();
                        }
                    }

                }
            }
        }

        private void ContaPagarEntradaMercadoria_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void dgvParcelas_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Keeps the total in step when rows are cleared by Limpar or by regenerating.
            atualizaTotais();
        }
    }
}
