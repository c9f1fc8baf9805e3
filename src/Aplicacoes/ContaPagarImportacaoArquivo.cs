/*
 * Records one payable for a value, due date and bank account handed in by the caller, once the
 * user has picked a supplier, a chart-of-accounts entry and a cost centre. Each of the three
 * lookup boxes resolves on Leave: empty text clears its code, a leading digit searches by code,
 * and any other text searches by partial name. One match fills the box directly, and several
 * matches open a search dialog, with the search text and the chosen row passed through static
 * parametros fields. Gravar checks the three codes, inserts the payable, stamps it with payment
 * and bank-account data, records a bank movement tied to its new code, and saves the chosen plan
 * and cost centre back onto the supplier. It then sets the public lancouContaPagar flag and
 * closes.
 */
using Principal.Classes;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Principal.Aplicacoes
{
    /// <summary>
    /// Dialog that turns one incoming value into a paid payable; the caller supplies the amount,
    /// date and account, and the user supplies only the classification.
    /// </summary>
    public class ContaPagarImportacaoArquivo : Form
    {
        private Label label4;
        private TextBox txbObservacao;
        private Panel panel1;
        private Label label1;
        private Button btnGravar;
        private TextBox txbDescricaoCentroCusto;
        private Label label20;
        private TextBox txbCodCentroCusto;
        private TextBox txbDescricaoPlanoContas;
        private Label label22;
        private TextBox txbCodPlanoContas;
        private Label label2;
        private TextBox txbCodFornecedor;
        private TextBox txbFornecedor;
        private Label label10;
        private txtValor txbValorTotalEntrada;

        /// <summary>
        /// Shared by every handler; each query reopens the connection through conectar and closes
        /// it again with desconectar.
        /// </summary>
        Conexao conn = new Conexao();
        /// <summary>
        /// Reused by Gravar for all three of its statements, so its Parameters collection is
        /// cleared before each new CommandText.
        /// </summary>
        SqlCommand comando = new SqlCommand();
        BuscaCampoTabela campo = new BuscaCampoTabela();
        /// <summary>
        /// Read once from the static parametros class when the form is built, so a later change
        /// there does not reach this form.
        /// </summary>
        private string usuario = parametros.usuario;
        private int codigoempresa = parametros.CodEmpresa;
        private MovimentacaoBancaria movimentacaobancaria = new MovimentacaoBancaria();

        /// <summary>
        /// These four strings come from the constructor unchanged; dataVencimento must be parseable
        /// by DateTime.Parse in the current culture, because Gravar parses it.
        /// </summary>
        String dataVencimento = "";
        String valor = "";
        String codigoContaBancaria = "";
        /// <summary>
        /// Stays false unless Gravar reaches its last step, so after the dialog closes it tells
        /// whether the payable was recorded.
        /// </summary>
        public bool lancouContaPagar = false;
        string historioID = "";
        string observacao = "";

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The value is shown read-only in txbValorTotalEntrada, and observacao pre-fills the
        /// editable observation box while also being kept for the bank movement.
        /// </summary>
        public ContaPagarImportacaoArquivo(string dataVencimento, string valor, string codigoContaBancaria, string observacao, string historioID)
        {
            InitializeComponent();
            // Gives the shared command its connection once; Gravar only reopens it later and never
            // assigns it again.
            comando.Connection = conn.conectar();
            this.dataVencimento = dataVencimento;
            this.valor = valor;
            this.codigoContaBancaria = codigoContaBancaria;
            txbValorTotalEntrada.Text = valor;
            txbObservacao.Text = observacao;
            this.historioID = historioID;
            this.observacao = observacao;
        }

        private void ContaPagarImportacaoArquivo_Load(object sender, EventArgs e)
        {

        }

        //SAIR COM ESCAPE DO TECLADO
        private void ContaPagarImportacaoArquivo_KeyDown(object sender, KeyEventArgs e)
        {
            //Sair com escape
            if (e.KeyValue.Equals(27)) //tecla esc
            {
                this.Close();
            }

            //Método que faz a tecla enter passar para o textbox abaixo dela.
            if (e.KeyCode == Keys.Return)
            {
                // Shift+Enter sends Shift+Tab, so Enter walks focus forward and Shift+Enter walks
                // it back; this works from any control because KeyPreview is on.
                SendKeys.Send((e.Shift ? "+" : "") + "{TAB}");
            }
        }

        //Desabilita bip do enter=====
        private void ContaPagarImportacaoArquivo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                // With KeyPreview on, marking Enter handled here also keeps it from reaching the
                // multiline observation box, so it cannot insert a line break there.
                e.Handled = true;
            }
        }

        //FORNECEDOR
        private void txbFornecedor_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the box empty clears the hidden code, which is what makes Gravar refuse
                // to save.
                if (txbFornecedor.Text == "")
                {
                    txbCodFornecedor.Text = "";
                    return;
                }
                else if (Char.IsDigit(txbFornecedor.Text[0]))
                {
                    // Code search among active suppliers only; when no row matches, Read returns
                    // false and dr[0] throws, and the catch below turns that into the not-found
                    // message.
                    try
                    {
                        conn.desconectar();
                        string selecionar = "SELECT Codigo, Nome FROM Fornecedor WHERE Inativo = 'N' and codigo = @Codigo";
                        SqlCommand cmd = new SqlCommand(selecionar, conn.conectar());
                        cmd.Parameters.AddWithValue("@Codigo", txbFornecedor.Text);
                        conn.conectar();
                        using (IDataReader dr = cmd.ExecuteReader())
                        {

                            dr.Read();
                            txbCodFornecedor.Text = dr[0].ToString();
                            txbFornecedor.Text = dr[1].ToString();
                        }
                        conn.desconectar();
                    }
                    catch (Exception)
                    {
                        txbFornecedor.Focus();
                        txbCodFornecedor.Text = "";
                        txbFornecedor.Text = "";
                        MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbFornecedor.Focus();
                    }
                }
                else
                {
                    conn.desconectar();
                    // The parameter is wrapped in wildcards inside SQL, so typing part of a name
                    // anywhere in it matches, e.g. "ALHA" finds a name containing that run of
                    // letters.
                    string selecionar = "SELECT Codigo, Nome FROM Fornecedor WHERE Inativo = 'N' and nome like '%' + @Nome + '%'";
                    SqlCommand cmd = new SqlCommand(selecionar, conn.conectar());
                    cmd.Parameters.AddWithValue("@Nome", txbFornecedor.Text);
                    conn.conectar();
                    SqlDataReader dr = cmd.ExecuteReader();
                    // No match at all ends here, so the counting below only ever sees one or more
                    // rows.
                    if (dr.HasRows == false)
                    {
                        MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbFornecedor.Text = "";
                        txbCodFornecedor.Text = "";
                        conn.desconectar();
                        txbFornecedor.Focus();
                        return;
                    }
                    else
                    {
                        // Counts the rows while keeping the last one read; the kept values are
                        // used only when the count is exactly one.
                        int verificaDescricao = 0;
                        int descricao1 = 0;
                        string descricao2 = "";
                        while (dr.Read())
                        {
                            descricao1 = Convert.ToInt32(dr[0].ToString());
                            descricao2 = dr[1].ToString();
                            verificaDescricao = verificaDescricao + 1;
                        }
                        // Two or more matches: the choice is delegated to the search dialog.
                        if (verificaDescricao != 1)
                        {
                            conn.desconectar();
                            // The shared code is reset to 0 first, so a dialog closed without a
                            // choice leaves 0 and the box keeps focus instead of taking a stale
                            // code.
                            parametros.codigo = 0;
                            parametros.pesquisa = txbFornecedor.Text;
                            PesquisaFornecedor pesquisa = new PesquisaFornecedor();
                            pesquisa.ShowDialog();
                            if (parametros.codigo != 0)
                            {
                                txbFornecedor.Text = parametros.pesquisa;
                                txbCodFornecedor.Text = parametros.codigo.ToString();
                            }
                            else
                                txbFornecedor.Focus();
                        }
                        else
                        {
                            txbFornecedor.Text = descricao2;
                            txbCodFornecedor.Text = descricao1.ToString();
                        }

                    }
                }
                // Once a supplier code is set, its stored default plan and cost centre are loaded,
                // with their descriptions fetched by buscaCampoTabela; these are the values Gravar
                // writes back to the supplier.
                if (txbCodFornecedor.Text != "")
                {
                    conn.desconectar();
                    string selecionar = "SELECT CodPlanoContas, CodCentroCustos FROM Fornecedor WHERE Inativo = 'N' and codigo = @Codigo";
                    SqlCommand cmd = new SqlCommand(selecionar, conn.conectar());
                    cmd.Parameters.AddWithValue("@Codigo", txbCodFornecedor.Text);
                    conn.conectar();
                    using (IDataReader dr = cmd.ExecuteReader())
                    {
                        dr.Read();
                        txbCodPlanoContas.Text = dr["CodPlanoContas"].ToString();
                        txbDescricaoPlanoContas.Text = campo.buscaCampoTabela("Descricao", "PlanoContas", txbCodPlanoContas.Text);
                        txbCodCentroCusto.Text = dr["CodCentroCustos"].ToString();
                        txbDescricaoCentroCusto.Text = campo.buscaCampoTabela("Descricao", "CentroCusto", txbCodCentroCusto.Text);
                    }
                }
                // Closing here covers every path that reaches the end, including the name-search
                // reader that is not wrapped in a using block.
                conn.desconectar();
            }
            catch (Exception ex)
            {
                // Any other database or conversion error is shown as-is and leaves the boxes with
                // whatever they held at that moment.
                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //PLANO DE CONTAS
        private void txbDescricaoPlanoContas_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the supplier lookup, except that plan codes are handled as
                // strings rather than converted to int.
                if (txbDescricaoPlanoContas.Text == "")
                {
                    txbCodPlanoContas.Text = "";
                    return;
                }
                else if (Char.IsDigit(txbDescricaoPlanoContas.Text[0]))
                {
                    try
                    {
                        conn.desconectar();
                        // Only rows whose three characters from position 9 of Codigo compare
                        // unequal to zero can be chosen, whether searched by code or by
                        // description.
                        string selecionar = "SELECT Codigo, Descricao FROM PlanoContas WHERE SUBSTRING(Codigo, 9, 3) <> 0 and codigo = @Codigo";
                        SqlCommand cmd = new SqlCommand(selecionar, conn.conectar());
                        cmd.Parameters.AddWithValue("@Codigo", txbDescricaoPlanoContas.Text);
                        conn.conectar();
                        using (IDataReader dr = cmd.ExecuteReader())
                        {

                            // If no row matches, dr[0] throws and the catch reports not found.
                            dr.Read();
                            txbCodPlanoContas.Text = dr[0].ToString();
                            txbDescricaoPlanoContas.Text = dr[1].ToString();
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
                    // Description search with wildcards on both sides, under the same position-9
                    // filter as the code search.
                    string selecionar = "SELECT Codigo, Descricao FROM PlanoContas WHERE SUBSTRING(Codigo, 9, 3) <> 0 and Descricao like '%' + @Descricao + '%'";
                    SqlCommand cmd = new SqlCommand(selecionar, conn.conectar());
                    cmd.Parameters.AddWithValue("@Descricao", txbDescricaoPlanoContas.Text);
                    conn.conectar();
                    SqlDataReader dr = cmd.ExecuteReader();
                    if (dr.HasRows == false)
                    {
                        MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbDescricaoPlanoContas.Text = "";
                        txbCodPlanoContas.Text = "";
                        txbDescricaoPlanoContas.Focus();
                        conn.desconectar();
                        return;
                    }
                    else
                    {
                        // Row counter plus the last code and description read; a single row fills
                        // the boxes directly.
                        int verificaDescricao = 0;
                        string descricao1 = "";
                        string descricao2 = "";
                        while (dr.Read())
                        {
                            descricao1 = dr[0].ToString();
                            descricao2 = dr[1].ToString();
                            verificaDescricao = verificaDescricao + 1;
                        }
                        if (verificaDescricao != 1)
                        {
                            conn.desconectar();
                            // An empty string is the no-choice marker for the plan dialog, since
                            // plan codes are strings; a non-empty value after ShowDialog means a
                            // row was picked.
                            parametros.codigoplanocontas = "";
                            parametros.pesquisa = txbDescricaoPlanoContas.Text;
                            PesquisaPlanoContas pesquisa = new PesquisaPlanoContas();
                            pesquisa.ShowDialog();
                            if (parametros.codigoplanocontas != "")
                            {
                                txbDescricaoPlanoContas.Text = parametros.pesquisa;
                                txbCodPlanoContas.Text = parametros.codigoplanocontas;
                            }
                            else
                                txbDescricaoPlanoContas.Focus();
                        }
                        else
                        {
                            txbDescricaoPlanoContas.Text = descricao2;
                            txbCodPlanoContas.Text = descricao1;
                        }

                    }
                }
                conn.desconectar();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //CENTRO DE CUSTO
        private void txbDescricaoCentroCusto_Leave(object sender, EventArgs e)
        {
            // Same three-way lookup as the supplier box, against the CentroCusto table with no
            // extra filter.
            try
            {
                if (txbDescricaoCentroCusto.Text == "")
                {
                    txbCodCentroCusto.Text = "";
                    return;
                }
                else if (Char.IsDigit(txbDescricaoCentroCusto.Text[0]))
                {
                    try
                    {
                        conn.desconectar();
                        // A code with no row makes dr[0] throw, and the catch clears both boxes
                        // and shows not found.
                        string selecionar = "SELECT Codigo, Descricao FROM CentroCusto WHERE codigo = @Codigo";
                        SqlCommand cmd = new SqlCommand(selecionar, conn.conectar());
                        cmd.Parameters.AddWithValue("@Codigo", txbDescricaoCentroCusto.Text);
                        conn.conectar();
                        using (IDataReader dr = cmd.ExecuteReader())
                        {

                            dr.Read();
                            txbCodCentroCusto.Text = dr[0].ToString();
                            txbDescricaoCentroCusto.Text = dr[1].ToString();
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
                    string selecionar = "SELECT Codigo, Descricao FROM CentroCusto WHERE Descricao like '%' + @Descricao + '%'";
                    SqlCommand cmd = new SqlCommand(selecionar, conn.conectar());
                    cmd.Parameters.AddWithValue("@Descricao", txbDescricaoCentroCusto.Text);
                    conn.conectar();
                    SqlDataReader dr = cmd.ExecuteReader();
                    if (dr.HasRows == false)
                    {
                        MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbDescricaoCentroCusto.Text = "";
                        txbCodCentroCusto.Text = "";
                        conn.desconectar();
                        txbDescricaoCentroCusto.Focus();
                        return;
                    }
                    else
                    {
                        int verificaDescricao = 0;
                        int descricao1 = 0;
                        string descricao2 = "";
                        while (dr.Read())
                        {
                            // Cost-centre codes are converted to int, so a code that does not
                            // convert raises an error that the outer catch shows.
                            descricao1 = Convert.ToInt32(dr[0].ToString());
                            descricao2 = dr[1].ToString();
                            verificaDescricao = verificaDescricao + 1;
                        }
                        if (verificaDescricao != 1)
                        {
                            conn.desconectar();
                            // Uses the same static parametros.codigo as the supplier dialog;
                            // resetting it to 0 here keeps a value left from a supplier search
                            // from being taken as a cost-centre choice.
                            parametros.codigo = 0;
                            parametros.pesquisa = txbDescricaoCentroCusto.Text;
                            PesquisaCentroCusto pesquisa = new PesquisaCentroCusto();
                            pesquisa.ShowDialog();
                            if (parametros.codigo != 0)
                            {
                                txbDescricaoCentroCusto.Text = parametros.pesquisa;
                                txbCodCentroCusto.Text = parametros.codigo.ToString();
                            }
                            else
                                txbDescricaoCentroCusto.Focus();
                        }
                        else
                        {
                            txbDescricaoCentroCusto.Text = descricao2;
                            txbCodCentroCusto.Text = descricao1.ToString();
                        }

                    }
                }
                conn.desconectar();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            // Checked in order supplier, cost centre, plan; the first empty code shows its
            // message, focuses its box and stops the save.
            if (txbCodFornecedor.Text == "")
            {
                MessageBox.Show("Fornecedor é obrigatório!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbFornecedor.Focus();
            }
            else if (txbCodCentroCusto.Text == "")
            {
                MessageBox.Show("Centro de Custo não pode ficar em branco", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbDescricaoCentroCusto.Focus();
            }
            else if (txbCodPlanoContas.Text == "")
            {
                MessageBox.Show("Plano de Contas não pode ficar em branco", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbDescricaoPlanoContas.Focus();
            }
            else
            {
                String dataInclusao = dataVencimento;
                // The same due date, formatted as yyyy-MM-dd, serves as movement date, due date
                // and payment date; the three variables always hold identical text.
                dataInclusao = DateTime.Parse(dataVencimento).ToString("yyyy-MM-dd");

                String dataVencto = dataVencimento;
                dataVencto = DateTime.Parse(dataVencimento).ToString("yyyy-MM-dd");

                String dataPgto = dataVencimento;
                dataPgto = DateTime.Parse(dataVencimento).ToString("yyyy-MM-dd");

                conn.desconectar();
                conn.conectar();
                comando.Parameters.Clear();
                // Inserts a single-instalment payable (Parcela and TotalParcela both 1) with empty
                // Documento and Cheque, and the server clock as last-save time; SCOPE_IDENTITY
                // returns the identity created by this insert, which ExecuteScalar hands back.
                comando.CommandText = "INSERT INTO ContaPagar(DataMovimento, DataVencimento, CodFornecedor, NomeFornecedor, Valor, Parcela, " +
                "TotalParcela, Observacao, DataPagamento, ValorPago, CodEmp, DataHoraUltimaGravacao, UsuarioUltimaGravacao, CodCentroCusto, CodPlanoContas, Documento, Cheque) " +
                "VALUES (@DataMovimento, @DataVencimento, @CodFornecedor, @NomeFornecedor, @Valor, '1', '1', @Observacao, @DataPagamento, @ValorPago, @CodEmp," +
                " getdate(), @Usuario, @CodCentroCusto, @CodPlanoContas, '', ''); SELECT SCOPE_IDENTITY()";
                comando.Parameters.AddWithValue("@DataMovimento", dataInclusao);
                comando.Parameters.AddWithValue("@DataVencimento", dataVencto);
                comando.Parameters.AddWithValue("@CodFornecedor", txbCodFornecedor.Text);
                comando.Parameters.AddWithValue("@NomeFornecedor", txbFornecedor.Text);
                // A null value is sent as an empty string, so the same text goes to both Valor and
                // ValorPago.
                comando.Parameters.AddWithValue("@Valor", valor ?? "");
                comando.Parameters.AddWithValue("@Observacao", txbObservacao.Text);
                comando.Parameters.AddWithValue("@DataPagamento", dataPgto);
                comando.Parameters.AddWithValue("@ValorPago", valor ?? "");
                comando.Parameters.AddWithValue("@CodEmp", codigoempresa.ToString());
                comando.Parameters.AddWithValue("@Usuario", usuario ?? "");
                comando.Parameters.AddWithValue("@CodCentroCusto", txbCodCentroCusto.Text);
                comando.Parameters.AddWithValue("@CodPlanoContas", txbCodPlanoContas.Text);
                // SCOPE_IDENTITY yields a numeric value, which Convert.ToInt32 turns into the code
                // used by every later step.
                int codigoPagar = Convert.ToInt32(comando.ExecuteScalar());
                conn.desconectar();

                // The code of the row just inserted is returned by the insert itself, and the
                // payment update and the bank movement below are both tied to that code.
                conn.desconectar();
                conn.conectar();
                comando.Parameters.Clear();
                // Adds the bank account code and its description to the new row; the description
                // comes from ContaBancaria through buscaCampoTabela using the constructor's
                // account code.
                comando.CommandText = "update ContaPagar set DataPagamento = @DataPagamento, ValorPago = @ValorPago, CodConta = @CodConta, " +
                    "NomeConta = @NomeConta where Codigo = @Codigo";
                comando.Parameters.AddWithValue("@DataPagamento", dataPgto);
                comando.Parameters.AddWithValue("@ValorPago", valor ?? "");
                comando.Parameters.AddWithValue("@CodConta", codigoContaBancaria ?? "");
                comando.Parameters.AddWithValue("@NomeConta", campo.buscaCampoTabela("Descricao", "ContaBancaria", codigoContaBancaria) ?? "");
                comando.Parameters.AddWithValue("@Codigo", codigoPagar.ToString());
                comando.ExecuteNonQuery();
                conn.desconectar();

                //GRAVA MOVIMENTACAO BANCARIA
                MovimentacaoBancaria movimentacaoBancaria = new MovimentacaoBancaria();
                // The movement is linked to the payable through codigoPagar and is given the
                // observation passed to the constructor, not the text in txbObservacao, so edits
                // made in the box reach only the ContaPagar row.
                movimentacaoBancaria.insereMovimentacaoBancaria(codigoContaBancaria, observacao, codigoPagar.ToString(),
                   "2", "D", dataInclusao, dataPgto, "S", "N", dataPgto, valor, txbCodFornecedor.Text, txbCodPlanoContas.Text, "S", "", "", "", historioID);
                conn.desconectar();

                conn.conectar();
                comando.Parameters.Clear();
                // Saves the chosen plan and cost centre as the supplier's defaults, which
                // txbFornecedor_Leave loads the next time this supplier is picked.
                comando.CommandText = "update Fornecedor set CodPlanoContas = @CodPlanoContas, " +
                "CodCentroCustos = @CodCentroCustos where Codigo = @Codigo";
                comando.Parameters.AddWithValue("@CodPlanoContas", txbCodPlanoContas.Text);
                comando.Parameters.AddWithValue("@CodCentroCustos", txbCodCentroCusto.Text);
                comando.Parameters.AddWithValue("@Codigo", txbCodFornecedor.Text);
                comando.ExecuteNonQuery();
                conn.desconectar();

                // Reached only after the insert, both updates and the bank movement have all
                // returned.
                lancouContaPagar = true;

                this.Close();
            }
        }

        /// <summary>
        /// Designer pattern: components are disposed only on an explicit Dispose, then the base
        /// form frees its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout; the three code boxes are disabled and can only be filled by the Leave
        /// lookups, tab order runs supplier, plan, cost centre, observation and Gravar, and
        /// KeyPreview routes keys to the form handlers first.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContaPagarImportacaoArquivo));
            this.label4 = new Label();
            this.txbObservacao = new TextBox();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.btnGravar = new Button();
            this.txbDescricaoCentroCusto = new TextBox();
            this.label20 = new Label();
            this.txbCodCentroCusto = new TextBox();
            this.txbDescricaoPlanoContas = new TextBox();
            this.label22 = new Label();
            this.txbCodPlanoContas = new TextBox();
            this.label2 = new Label();
            this.txbCodFornecedor = new TextBox();
            this.txbFornecedor = new TextBox();
            this.label10 = new Label();
            this.txbValorTotalEntrada = new txtValor();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(14, 184);
            this.label4.Name = "label4";
            this.label4.Size = new Size(65, 13);
            this.label4.TabIndex = 647;
            this.label4.Text = "Observação";
            // 
            // txbObservacao
            // 
            this.txbObservacao.CharacterCasing = CharacterCasing.Upper;
            this.txbObservacao.Location = new Point(14, 200);
            this.txbObservacao.MaxLength = 200;
            this.txbObservacao.Multiline = true;
            this.txbObservacao.Name = "txbObservacao";
            this.txbObservacao.Size = new Size(484, 37);
            this.txbObservacao.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(1, 150, 170);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new Point(-2, -1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(535, 32);
            this.panel1.TabIndex = 646;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(190, 5);
            this.label1.Name = "label1";
            this.label1.Size = new Size(135, 20);
            this.label1.TabIndex = 320;
            this.label1.Text = "CONTA PAGAR";
            // 
            // btnGravar
            // 
            this.btnGravar.BackColor = Color.FromArgb(1, 150, 170);
            this.btnGravar.FlatStyle = FlatStyle.Flat;
            this.btnGravar.ForeColor = Color.White;
            this.btnGravar.Location = new Point(17, 248);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new Size(481, 25);
            this.btnGravar.TabIndex = 4;
            this.btnGravar.Text = "Gravar";
            this.btnGravar.UseVisualStyleBackColor = false;
            this.btnGravar.Click += new EventHandler(this.btnGravar_Click);
            // 
            // txbDescricaoCentroCusto
            // 
            this.txbDescricaoCentroCusto.BackColor = SystemColors.Window;
            this.txbDescricaoCentroCusto.CharacterCasing = CharacterCasing.Upper;
            this.txbDescricaoCentroCusto.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.txbDescricaoCentroCusto.Location = new Point(66, 160);
            this.txbDescricaoCentroCusto.Name = "txbDescricaoCentroCusto";
            this.txbDescricaoCentroCusto.Size = new Size(432, 20);
            this.txbDescricaoCentroCusto.TabIndex = 2;
            this.txbDescricaoCentroCusto.Leave += new EventHandler(this.txbDescricaoCentroCusto_Leave);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.label20.ForeColor = Color.Black;
            this.label20.Location = new Point(14, 145);
            this.label20.Name = "label20";
            this.label20.Size = new Size(68, 13);
            this.label20.TabIndex = 645;
            this.label20.Text = "Centro Custo";
            // 
            // txbCodCentroCusto
            // 
            this.txbCodCentroCusto.BackColor = SystemColors.GradientActiveCaption;
            this.txbCodCentroCusto.CharacterCasing = CharacterCasing.Upper;
            this.txbCodCentroCusto.Enabled = false;
            this.txbCodCentroCusto.Location = new Point(14, 160);
            this.txbCodCentroCusto.Name = "txbCodCentroCusto";
            this.txbCodCentroCusto.Size = new Size(56, 20);
            this.txbCodCentroCusto.TabIndex = 644;
            // 
            // txbDescricaoPlanoContas
            // 
            this.txbDescricaoPlanoContas.BackColor = SystemColors.Window;
            this.txbDescricaoPlanoContas.CharacterCasing = CharacterCasing.Upper;
            this.txbDescricaoPlanoContas.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.txbDescricaoPlanoContas.Location = new Point(95, 122);
            this.txbDescricaoPlanoContas.Name = "txbDescricaoPlanoContas";
            this.txbDescricaoPlanoContas.Size = new Size(403, 20);
            this.txbDescricaoPlanoContas.TabIndex = 1;
            this.txbDescricaoPlanoContas.Leave += new EventHandler(this.txbDescricaoPlanoContas_Leave);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.label22.ForeColor = Color.Black;
            this.label22.Location = new Point(14, 109);
            this.label22.Name = "label22";
            this.label22.Size = new Size(70, 13);
            this.label22.TabIndex = 643;
            this.label22.Text = "Plano Contas";
            // 
            // txbCodPlanoContas
            // 
            this.txbCodPlanoContas.BackColor = SystemColors.GradientActiveCaption;
            this.txbCodPlanoContas.CharacterCasing = CharacterCasing.Upper;
            this.txbCodPlanoContas.Enabled = false;
            this.txbCodPlanoContas.Location = new Point(14, 122);
            this.txbCodPlanoContas.Name = "txbCodPlanoContas";
            this.txbCodPlanoContas.Size = new Size(84, 20);
            this.txbCodPlanoContas.TabIndex = 642;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.label2.Location = new Point(18, 66);
            this.label2.Name = "label2";
            this.label2.Size = new Size(61, 13);
            this.label2.TabIndex = 651;
            this.label2.Text = "Fornecedor";
            // 
            // txbCodFornecedor
            // 
            this.txbCodFornecedor.BackColor = SystemColors.GradientActiveCaption;
            this.txbCodFornecedor.CharacterCasing = CharacterCasing.Upper;
            this.txbCodFornecedor.Enabled = false;
            this.txbCodFornecedor.Location = new Point(16, 82);
            this.txbCodFornecedor.Name = "txbCodFornecedor";
            this.txbCodFornecedor.Size = new Size(53, 20);
            this.txbCodFornecedor.TabIndex = 648;
            // 
            // txbFornecedor
            // 
            this.txbFornecedor.BackColor = SystemColors.Window;
            this.txbFornecedor.CharacterCasing = CharacterCasing.Upper;
            this.txbFornecedor.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.txbFornecedor.Location = new Point(69, 82);
            this.txbFornecedor.Name = "txbFornecedor";
            this.txbFornecedor.Size = new Size(429, 20);
            this.txbFornecedor.TabIndex = 0;
            this.txbFornecedor.Leave += new EventHandler(this.txbFornecedor_Leave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = Color.Transparent;
            this.label10.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.label10.ForeColor = Color.Black;
            this.label10.Location = new Point(155, 43);
            this.label10.Name = "label10";
            this.label10.Size = new Size(58, 13);
            this.label10.TabIndex = 641;
            this.label10.Text = "Valor Total";
            // 
            // txbValorTotalEntrada
            // 
            this.txbValorTotalEntrada.BackColor = Color.White;
            this.txbValorTotalEntrada.Enabled = false;
            this.txbValorTotalEntrada.Location = new Point(217, 39);
            this.txbValorTotalEntrada.Name = "txbValorTotalEntrada";
            this.txbValorTotalEntrada.Size = new Size(100, 20);
            this.txbValorTotalEntrada.TabIndex = 636;
            // 
            // ContaPagarImportacaoArquivo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(240, 254, 253);
            this.ClientSize = new Size(526, 285);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txbCodFornecedor);
            this.Controls.Add(this.txbFornecedor);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txbObservacao);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnGravar);
            this.Controls.Add(this.txbDescricaoCentroCusto);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.txbCodCentroCusto);
            this.Controls.Add(this.txbDescricaoPlanoContas);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.txbCodPlanoContas);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txbValorTotalEntrada);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ContaPagarImportacaoArquivo";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Conta Pagar";
            this.Load += new EventHandler(this.ContaPagarImportacaoArquivo_Load);
            this.KeyDown += new KeyEventHandler(this.ContaPagarImportacaoArquivo_KeyDown);
            this.KeyPress += new KeyPressEventHandler(this.ContaPagarImportacaoArquivo_KeyPress);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
