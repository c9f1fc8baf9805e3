/*
 * Keeps the PIX receiving methods as Cliente rows whose TipoCliente is 'PIX'. The form checks the
 * fields, then inserts or updates the row, loads one back by code, and deletes it only when no
 * ContaReceber row points to it. A blank txbCodigo means a new record. buscaPIX fills every field
 * and locks the code box, and limpatela clears and unlocks it, so together they decide whether
 * Save inserts or updates. Save and delete reuse the shared comando after clearing its parameters,
 * while buscaPIX builds its own command. The account, plan, cost centre and supplier boxes all
 * look up their codes through pesquisa.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Cadastro das formas de recebimento PIX, guardadas como no cadastro de cartões: linhas de
    /// Cliente com TipoCliente 'PIX'. A venda lança o título PIX nesse cliente e credita a conta
    /// (CodConta/NomeConta); TipoPIX vazio usa o QR Code estático montado com a chave, o nome, a
    /// cidade e a descrição do recebedor (ChavePIX, NomePix, CidadePIX, DescricaoPIX), preenchido
    /// cobra pelo PIX dinâmico (no Mercado Pago com e-mail, CPF e token). Com taxa, o PDV lança a despesa no
    /// plano de contas, centro de custo e fornecedor informados.
    /// </summary>
    public partial class CadPIX : Form
    {
        /// <summary>
        /// Connection helper; every database step below calls desconectar in a finally block or
        /// right after the command, so no connection is left open between user actions.
        /// </summary>
        Conexao conn = new Conexao();

        System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand();

        /// <summary>
        /// Culture used both to parse the rate and to format it on load. With it, "2,5" parses as
        /// 2.5 and 2.5 displays as "2,50", so the comma decimal format is the same going in and
        /// coming out.
        /// </summary>
        CultureInfo ptBR = new CultureInfo("pt-BR");

        public CadPIX()
        {
            InitializeComponent();
        }

        private void CadPIX_Load(object sender, EventArgs e)
        {
            // Binds the shared command to the connection object once; later handlers only cycle
            // desconectar/conectar around it and never reassign it.
            comando.Connection = conn.conectar();
            conn.desconectar();
            // Starts the form in new-record state with the defaults that the save validation
            // expects.
            limpatela();
        }

        private void salvarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbNome.Text.Trim() == "")
            {
                MessageBox.Show("Nome Não Pode Ficar em Branco!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbNome.Focus();
                return;
            }

            if (txbCodConta.Text == "")
            {
                MessageBox.Show("Conta Bancária Não Pode Ficar em Branco!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbNomeConta.Focus();
                return;
            }

            // A blank rate is read as "0". With pt-BR and NumberStyles.Number, "1,5" gives 1.5,
            // while "1.000,00" gives 1000 and is rejected by the 0 to 100 range, as is any
            // negative value.
            if (!decimal.TryParse(txbTaxa.Text == "" ? "0" : txbTaxa.Text, NumberStyles.Number, ptBR, out decimal taxa) || taxa < 0 || taxa > 100)
            {
                MessageBox.Show("Taxa inválida!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbTaxa.Focus();
                return;
            }

            // A blank Dias stays 0. Non-numeric text fails TryParse and stops the save before dias
            // is used.
            int dias = 0;
            if (txbDias.Text != "" && !int.TryParse(txbDias.Text, out dias))
            {
                MessageBox.Show("Dias inválido!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbDias.Focus();
                return;
            }

            // Com taxa, a despesa é lançada no contas a pagar: plano, centro de custo e fornecedor
            // passam a ser obrigatórios (a mesma regra do cadastro de cartões).
            if (taxa != 0)
            {
                if (txbCodPlanoContas.Text == "")
                {
                    MessageBox.Show("Quando possúi taxa, o Plano de Contas deve ser informado!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txbDescricaoPlanoContas.Focus();
                    return;
                }
                if (txbCodCentroCusto.Text == "")
                {
                    MessageBox.Show("Quando possúi taxa, o Centro de Custo deve ser informado!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txbDescricaoCentroCusto.Focus();
                    return;
                }
                if (txbCodFornecedor.Text == "")
                {
                    MessageBox.Show("Quando possúi taxa, Fornecedor deve ser informado!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txbFornecedor.Focus();
                    return;
                }
            }

            // Index 0 of the combo, or no selection at all (-1), means the static QR Code and is
            // stored as an empty TipoPIX. Any other entry is stored as its display text, which
            // buscaPIX later looks up again with Items.IndexOf.
            string tipoPix = cmbTipoPIX.SelectedIndex <= 0 ? "" : cmbTipoPIX.Text;

            // O QR Code estático precisa da chave, e o padrão do PIX exige nome e cidade do recebedor.
            if (tipoPix == "" && (txbChavePIX.Text.Trim() == "" || txbNomePIX.Text.Trim() == "" || txbCidadePIX.Text.Trim() == ""))
            {
                MessageBox.Show("Para o QR Code estático, Chave PIX, Nome e Cidade do recebedor Não Podem Ficar em Branco!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbChavePIX.Focus();
                return;
            }

            // Only this one dynamic type requires the token; other non-empty types pass without
            // checks on e-mail, CPF or token.
            if (tipoPix == "MercadoPago" && txbTokenMercadoPago.Text.Trim() == "")
            {
                MessageBox.Show("Para PIX do Mercado Pago o Token Não Pode Ficar em Branco!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbTokenMercadoPago.Focus();
                return;
            }

            try
            {
                conn.desconectar();
                // Cycles the connection so the shared command runs on a freshly opened connection;
                // the finally block closes it again whether the write succeeds or throws.
                conn.conectar();
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@Nome", txbNome.Text.Trim());
                comando.Parameters.AddWithValue("@TipoPIX", tipoPix);
                comando.Parameters.AddWithValue("@CodConta", txbCodConta.Text);
                comando.Parameters.AddWithValue("@NomeConta", txbNomeConta.Text.Trim());
                comando.Parameters.AddWithValue("@TaxaCartao", taxa);
                comando.Parameters.AddWithValue("@Dias", dias);
                comando.Parameters.AddWithValue("@EmailMercadoPago", txbEmailMercadoPago.Text.Trim());
                comando.Parameters.AddWithValue("@CPFMercadoPago", txbCPFMercadoPago.Text.Trim());
                comando.Parameters.AddWithValue("@TokenMercadoPago", txbTokenMercadoPago.Text.Trim());
                comando.Parameters.AddWithValue("@CodPlanoContas", txbCodPlanoContas.Text);
                // Empty cost-centre and supplier codes are written as SQL NULL, so a record with
                // no rate leaves those references unset.
                comando.Parameters.AddWithValue("@CodCentroCusto", txbCodCentroCusto.Text == "" ? (object)DBNull.Value : txbCodCentroCusto.Text);
                comando.Parameters.AddWithValue("@CodFornecedor", txbCodFornecedor.Text == "" ? (object)DBNull.Value : txbCodFornecedor.Text);
                comando.Parameters.AddWithValue("@Inativo", chkInativo.Checked ? "S" : "N");
                // Records who saved last; a null user name is stored as an empty string.
                comando.Parameters.AddWithValue("@Usuario", parametros.usuario ?? "");
                comando.Parameters.AddWithValue("@ChavePIX", txbChavePIX.Text.Trim());
                comando.Parameters.AddWithValue("@NomePix", txbNomePIX.Text.Trim());
                comando.Parameters.AddWithValue("@CidadePIX", txbCidadePIX.Text.Trim());
                comando.Parameters.AddWithValue("@DescricaoPIX", txbDescricaoPIX.Text.Trim());

                // No code in the box means no record was loaded, so the row is created. A loaded
                // record always has the box filled and disabled by buscaPIX.
                if (txbCodigo.Text == "")
                {
                    // Apelido receives the same value as Nome, and TipoCliente is fixed to 'PIX',
                    // which is the marker every query in this form filters on.
                    comando.CommandText = "INSERT INTO Cliente(Nome, Apelido, TipoCliente, TipoPIX, CodConta, NomeConta, TaxaCartao, Dias, EmailMercadoPago, CPFMercadoPago, TokenMercadoPago, " +
                        "CodPlanoContas, CodCentroCusto, CodFornecedor, Inativo, DataHoraUltimaGravacao, UsuarioUltimaGravacao, ChavePIX, NomePix, CidadePIX, DescricaoPIX) VALUES " +
                        "(@Nome, @Nome, 'PIX', @TipoPIX, @CodConta, @NomeConta, @TaxaCartao, @Dias, @EmailMercadoPago, @CPFMercadoPago, @TokenMercadoPago, " +
                        "@CodPlanoContas, @CodCentroCusto, @CodFornecedor, @Inativo, getdate(), @Usuario, @ChavePIX, @NomePix, @CidadePIX, @DescricaoPIX)";
                    comando.ExecuteNonQuery();
                    MessageBox.Show("Cadastro Realizado com Sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
                    // The TipoCliente = 'PIX' condition means a code that belongs to a non-PIX
                    // Cliente row updates nothing.
                    comando.CommandText = "UPDATE Cliente SET Nome = @Nome, Apelido = @Nome, TipoPIX = @TipoPIX, CodConta = @CodConta, NomeConta = @NomeConta, TaxaCartao = @TaxaCartao, " +
                        "Dias = @Dias, EmailMercadoPago = @EmailMercadoPago, CPFMercadoPago = @CPFMercadoPago, TokenMercadoPago = @TokenMercadoPago, CodPlanoContas = @CodPlanoContas, " +
                        "CodCentroCusto = @CodCentroCusto, CodFornecedor = @CodFornecedor, Inativo = @Inativo, DataHoraUltimaGravacao = getdate(), UsuarioUltimaGravacao = @Usuario, " +
                        "ChavePIX = @ChavePIX, NomePix = @NomePix, CidadePIX = @CidadePIX, DescricaoPIX = @DescricaoPIX " +
                        "WHERE Codigo = @Codigo AND TipoCliente = 'PIX'";
                    comando.ExecuteNonQuery();
                    MessageBox.Show("Alteração Realizada com Sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Returns to new-record state only after a successful write. On an exception the
                // catch block runs instead and the entered data stays on screen for correction.
                limpatela();
            }
            catch (Exception erro)
            {
                MessageBox.Show("Erro ao gravar o PIX: " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
        }

        private void buscarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Lists both active and inactive PIX rows ordered by name. Selecionar returns null
            // when nothing is chosen, and then the form is left unchanged.
            DataRow linha = SelecaoRegistro.Selecionar(this, "Selecionar PIX",
                SelecaoRegistro.Consultar("SELECT Codigo, Nome, NomeConta, ISNULL(TipoPIX, '') TipoPIX, ISNULL(Inativo, 'N') Inativo FROM Cliente WHERE TipoCliente = 'PIX' ORDER BY Nome"));

            if (linha != null)
                buscaPIX(Convert.ToInt32(linha["Codigo"]));
        }

        private void excluirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text == "")
            {
                MessageBox.Show("Escolha um PIX para excluir!", "Excluir", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Declining the confirmation shows a warning and aborts, without touching the
            // database.
            if (MessageBox.Show("Deseja realmente excluir?", "Excluir", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
            {
                MessageBox.Show("Cuidado, você pode perder informações", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            VericaRegistro verifica = new VericaRegistro();

            // The sale posts its PIX receivables under this Cliente code, so any ContaReceber row
            // with this CodCliente blocks deletion and the user is told to inactivate the record
            // instead.
            if (verifica.buscaRegistro("CodCliente", "ContaReceber", txbCodigo.Text, ""))
            {
                MessageBox.Show("PIX não pode ser excluido, pois já existe registro! Marque como inativo.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            conn.desconectar();
            conn.conectar();
            comando.Parameters.Clear();
            comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
            // Limited to TipoCliente 'PIX' so that the code cannot remove another kind of Cliente
            // row.
            comando.CommandText = "DELETE FROM Cliente WHERE Codigo = @Codigo AND TipoCliente = 'PIX'";
            comando.ExecuteNonQuery();
            conn.desconectar();

            Variaveis.InsereLog log = new Variaveis.InsereLog();
            // Logged before limpatela, because clearing the screen would empty txbNome, which
            // supplies the logged name.
            log.insereLog(txbNome.Text, "PIX", "DELETE", txbNome.Text);

            limpatela();

            MessageBox.Show("Cadastro Excluido com Sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void toolLimpar_Click(object sender, EventArgs e)
        {
            limpatela();
        }

        private void txbCodigo_Leave(object sender, EventArgs e)
        {
            // Typing a code and leaving the box loads that record. Blank or non-numeric text is
            // ignored and the form stays as it is.
            if (txbCodigo.Text != "" && int.TryParse(txbCodigo.Text, out int codigo))
                buscaPIX(codigo);
        }

        private void txbTaxa_Leave(object sender, EventArgs e)
        {
            // Puts back the same default as limpatela, so a cleared rate box displays "0,00" and
            // saves as 0.
            if (txbTaxa.Text.Trim() == "")
                txbTaxa.Text = "0,00";
        }

        /// <summary>
        /// As pesquisas abaixo aceitam o código ou parte do nome; várias respostas abrem a lista.
        /// </summary>
        private void txbNomeConta_Leave(object sender, EventArgs e)
        {
            pesquisa(txbNomeConta, txbCodConta, "Selecionar conta bancária",
                "SELECT Codigo, Descricao FROM ContaBancaria WHERE ISNULL(Inativo, 'N') = 'N' AND ",
                "Codigo = @codigo", "Descricao LIKE '%' + @pesquisa + '%'", "Descricao");
        }

        private void txbDescricaoPlanoContas_Leave(object sender, EventArgs e)
        {
            // Plan lookups keep the SUBSTRING(Codigo, 9, 3) <> 0 filter from this query on both
            // the code search and the name search, since it is part of the shared prefix.
            pesquisa(txbDescricaoPlanoContas, txbCodPlanoContas, "Selecionar plano de contas",
                "SELECT Codigo, Descricao FROM PlanoContas WHERE SUBSTRING(Codigo, 9, 3) <> 0 AND ",
                "Codigo = @codigo", "Descricao LIKE '%' + @pesquisa + '%'", "Descricao");
        }

        private void txbDescricaoCentroCusto_Leave(object sender, EventArgs e)
        {
            pesquisa(txbDescricaoCentroCusto, txbCodCentroCusto, "Selecionar centro de custo",
                "SELECT Codigo, Descricao FROM CentroCusto WHERE ",
                "Codigo = @codigo", "Descricao LIKE '%' + @pesquisa + '%'", "Descricao");
        }

        private void txbFornecedor_Leave(object sender, EventArgs e)
        {
            pesquisa(txbFornecedor, txbCodFornecedor, "Selecionar fornecedor",
                "SELECT Codigo, Nome FROM Fornecedor WHERE Inativo = 'N' AND ",
                "Codigo = @codigo", "Nome LIKE '%' + @pesquisa + '%'", "Nome");
        }

        /// <summary>
        /// Each sql prefix ends in "WHERE " or "AND ", so appending filtroCodigo or filtroNome
        /// completes the clause. colunaNome names the column copied back into the text box.
        /// </summary>
        void pesquisa(TextBox nome, TextBox codigo, string titulo, string sql, string filtroCodigo, string filtroNome, string colunaNome)
        {
            string texto = nome.Text.Trim();
            // Clears the code box first, so editing the name never leaves a previous code
            // attached. Save then sees an empty code unless a new match is chosen.
            codigo.Text = "";

            if (texto == "")
                return;

            DataTable tabela = new DataTable();
            // Numeric text is tried as a code first and, if nothing matches, as part of the name.
            // For example, "12" queries Codigo = 12 and, failing that, a name containing "12".
            // Non-numeric text goes straight to the name search.
            if (long.TryParse(texto, out long numero))
                tabela = SelecaoRegistro.Consultar(sql + filtroCodigo, "@codigo", texto);
            if (tabela.Rows.Count == 0)
                tabela = SelecaoRegistro.Consultar(sql + filtroNome, "@pesquisa", texto);

            DataRow linha = SelecaoRegistro.Selecionar(this, titulo, tabela);

            // No match, or no choice made, empties the name box too, so name and code stay blank
            // together.
            if (linha == null)
            {
                nome.Text = "";
                MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            codigo.Text = linha["Codigo"].ToString();
            nome.Text = linha[colunaNome].ToString();
        }

        private void CadPIX_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form when no record is loaded; otherwise it only discards the
            // loaded record.
            if (e.KeyCode == Keys.Escape)
            {
                if (txbCodigo.Text == "")
                    Close();
                else
                    limpatela();
            }

            if (e.KeyCode == Keys.Return)
            {
                // Enter acts as Tab: it moves forward, or backward with Shift, through tab stops,
                // wraps at the ends, and suppresses the key press itself.
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        void buscaPIX(int codigo)
        {
            try
            {
                conn.desconectar();
                // LEFT JOINs return the PIX row even when the referenced plan, cost centre or
                // supplier is missing, with an empty description in that case. The date is built
                // from style 103 (dd/mm/yyyy) plus style 14 cut to 8 characters (hh:mi:ss).
                SqlCommand cmd = new SqlCommand("SELECT c.Codigo, c.Nome, c.CodConta, ISNULL(c.NomeConta, '') NomeConta, ISNULL(c.TipoPIX, '') TipoPIX, ISNULL(c.TaxaCartao, 0) TaxaCartao, " +
                    "ISNULL(c.Dias, 0) Dias, c.EmailMercadoPago, c.CPFMercadoPago, c.TokenMercadoPago, c.CodPlanoContas, c.CodCentroCusto, c.CodFornecedor, ISNULL(c.Inativo, 'N') Inativo, " +
                    "ISNULL(p.Descricao, '') PlanoContas, ISNULL(cc.Descricao, '') CentroCusto, ISNULL(f.Nome, '') Fornecedor, c.UsuarioUltimaGravacao, " +
                    "c.ChavePIX, c.NomePix, c.CidadePIX, c.DescricaoPIX, " +
                    "CONVERT(VARCHAR(10), c.DataHoraUltimaGravacao, 103) + ' ' + CONVERT(VARCHAR(8), c.DataHoraUltimaGravacao, 14) AS DataHoraUltimaGravacao " +
                    "FROM Cliente c LEFT JOIN PlanoContas p ON p.Codigo = c.CodPlanoContas LEFT JOIN CentroCusto cc ON cc.Codigo = c.CodCentroCusto " +
                    "LEFT JOIN Fornecedor f ON f.Codigo = c.CodFornecedor WHERE c.Codigo = @Codigo AND c.TipoCliente = 'PIX'", conn.conectar());
                cmd.Parameters.AddWithValue("@Codigo", codigo);
                SqlDataReader rdr = cmd.ExecuteReader();

                // An unknown code, or one belonging to a non-PIX Cliente, reads no row. The reader
                // is closed before limpatela and the message, and the form returns to new-record
                // state.
                if (!rdr.Read())
                {
                    rdr.Close();
                    limpatela();
                    MessageBox.Show("Nenhum dado foi encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                txbCodigo.Text = rdr["Codigo"].ToString();
                txbNome.Text = rdr["Nome"].ToString();
                txbCodConta.Text = rdr["CodConta"].ToString();
                txbNomeConta.Text = rdr["NomeConta"].ToString();
                string tipoPix = rdr["TipoPIX"].ToString();
                // An empty TipoPIX selects the static entry. A stored text that no longer exists
                // among the combo items gives IndexOf -1, which Math.Max turns into 0, so it also
                // shows as static.
                cmbTipoPIX.SelectedIndex = tipoPix == "" ? 0 : Math.Max(0, cmbTipoPIX.Items.IndexOf(tipoPix));
                // Shown with two decimals in pt-BR, so a stored 2.5 appears as "2,50" and parses
                // back to the same value on save.
                txbTaxa.Text = Convert.ToDecimal(rdr["TaxaCartao"]).ToString("N2", ptBR);
                txbDias.Text = rdr["Dias"].ToString();
                txbEmailMercadoPago.Text = rdr["EmailMercadoPago"].ToString();
                txbCPFMercadoPago.Text = rdr["CPFMercadoPago"].ToString();
                txbTokenMercadoPago.Text = rdr["TokenMercadoPago"].ToString();
                txbCodPlanoContas.Text = rdr["CodPlanoContas"].ToString();
                txbDescricaoPlanoContas.Text = rdr["PlanoContas"].ToString();
                txbCodCentroCusto.Text = rdr["CodCentroCusto"].ToString();
                txbDescricaoCentroCusto.Text = rdr["CentroCusto"].ToString();
                txbCodFornecedor.Text = rdr["CodFornecedor"].ToString();
                txbFornecedor.Text = rdr["Fornecedor"].ToString();
                chkInativo.Checked = rdr["Inativo"].ToString() == "S";
                txbChavePIX.Text = rdr["ChavePIX"].ToString();
                txbNomePIX.Text = rdr["NomePix"].ToString();
                txbCidadePIX.Text = rdr["CidadePIX"].ToString();
                txbDescricaoPIX.Text = rdr["DescricaoPIX"].ToString();
                toolUsuariodata.Text = rdr["UsuarioUltimaGravacao"].ToString() + " " + rdr["DataHoraUltimaGravacao"].ToString();
                rdr.Close();
                // Locking the code box keeps the loaded key from being edited; Save then takes the
                // update path until limpatela unlocks it.
                txbCodigo.Enabled = false;
            }
            catch (Exception ex)
            {
                // Any read or conversion error clears the form, so partly filled fields are never
                // saved as an update.
                limpatela();
                MessageBox.Show(ex.Message + " Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                conn.desconectar();
            }
        }

        void limpatela()
        {
            // Restores new-record state: an enabled, empty code box makes the next save an INSERT.
            // The rate and day defaults below match what the save validation accepts.
            txbCodigo.Enabled = true;
            txbCodigo.Text = "";
            txbNome.Text = "";
            txbCodConta.Text = "";
            txbNomeConta.Text = "";
            cmbTipoPIX.SelectedIndex = 0;
            txbTaxa.Text = "0,00";
            txbDias.Text = "0";
            txbEmailMercadoPago.Text = "";
            txbCPFMercadoPago.Text = "";
            txbTokenMercadoPago.Text = "";
            txbCodPlanoContas.Text = "";
            txbDescricaoPlanoContas.Text = "";
            txbCodCentroCusto.Text = "";
            txbDescricaoCentroCusto.Text = "";
            txbCodFornecedor.Text = "";
            txbFornecedor.Text = "";
            chkInativo.Checked = false;
            txbChavePIX.Text = "";
            txbNomePIX.Text = "";
            txbCidadePIX.Text = "";
            txbDescricaoPIX.Text = "";
            toolUsuariodata.Text = "";
            txbCodigo.Focus();
        }
    }
}
