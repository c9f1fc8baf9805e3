// Written from its callers (EntradaMercadoria.ImportacaoXml.cs, importação do XML; Cartao.cs): the supplier
// register, missing from the first commit.
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Cadastro de fornecedores (tabela Fornecedor). Aberto pela importação do XML da nota de
    /// entrada, vem preenchido com os dados do emitente (nada é gravado até o usuário gravar; a
    /// importação procura de novo pelo CNPJ/CPF ao fechar). O documento fica em CPF, a coluna pela
    /// qual a entrada de mercadoria procura o fornecedor, e também em Cnpj quando é pessoa
    /// jurídica. CodCidade vem do cadastro de cidades (nome e UF, pelo prefixo IBGE do estado).
    /// </summary>
    public partial class Fornecedor : Form
    {
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();

        /// <summary>Código IBGE de cada UF: os dois primeiros dígitos do código do município.</summary>
        private const string codigosUF = "RO11 AC12 AM13 RR14 PA15 AP16 TO17 MA21 PI22 CE23 RN24 PB25 PE26 AL27 SE28 BA29 MG31 ES32 RJ33 SP35 PR41 SC42 RS43 MS50 MT51 GO52 DF53";

        /// <param name="tipoPessoa">"J" ou "F".</param>
        /// <param name="valorSegAtual">A importação passa sempre vazio; a tela não o usa.</param>
        public Fornecedor(string nome, string fantasia, string cnpjCpf, string inscricaoEstadual, string tipoPessoa,
            string endereco, string cidade, string cep, string bairro, string numero, string valorSegAtual, string uf)
        {
            InitializeComponent();
            cmbFisicaJuridica.Items.AddRange(new object[] { "JURÍDICA", "FÍSICA" });
            cmbContribuinteICMS.Items.AddRange(new object[] { "CONTRIBUINTE", "ISENTO", "NÃO CONTRIBUINTE" });
            // Must run after the combos get their items, since it sets SelectedIndex on them. The
            // arguments below then override the defaults it sets.
            limpaTela();

            txbNome.Text = nome ?? "";
            txbApelido.Text = fantasia ?? "";
            txbCPF.Text = cnpjCpf ?? "";
            txbIE.Text = inscricaoEstadual ?? "";
            // Only "F" switches to FÍSICA. Any other value, including null, stays JURÍDICA from
            // limpaTela.
            if (tipoPessoa == "F") cmbFisicaJuridica.SelectedIndex = 1;
            txbEndereco.Text = endereco ?? "";
            txbCidade.Text = cidade ?? "";
            txbCEP.Text = cep ?? "";
            txbBairro.Text = bairro ?? "";
            txbNumero.Text = numero ?? "";
            txbUF.Text = uf ?? "";
            // O emitente de uma NF-e com IE informada é contribuinte do ICMS.
            if (!string.IsNullOrWhiteSpace(inscricaoEstadual) && inscricaoEstadual.Trim().ToUpper() != "ISENTO")
                cmbContribuinteICMS.SelectedIndex = 0;
        }

        private void Fornecedor_Load(object sender, EventArgs e)
        {
            // comando is bound to the connection only here. The save and delete handlers just call
            // conn.conectar() before running it.
            comando.Connection = conn.conectar();
            conn.desconectar();
            // With no name supplied, focus starts on the person type, which decides how many
            // digits the document must have.
            ActiveControl = txbNome.Text == "" ? (Control)cmbFisicaJuridica : txbNome;
        }

        private void salvarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Keeps only the digits, so "123.456.789-09" becomes "12345678909". This digits-only
            // form is what is checked for length, compared for duplicates and stored.
            string documento = new string(txbCPF.Text.Where(char.IsDigit).ToArray());

            if (txbNome.Text.Trim() == "")
            {
                MessageBox.Show("Nome Não Pode Ficar em Branco!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbNome.Focus();
                return;
            }
            // Any index other than 1, including none selected, is treated as a legal entity and
            // needs 14 digits.
            bool juridica = cmbFisicaJuridica.SelectedIndex != 1;
            if (documento.Length != (juridica ? 14 : 11))
            {
                MessageBox.Show(juridica ? "CNPJ deve ter 14 dígitos!" : "CPF deve ter 11 dígitos!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbCPF.Focus();
                return;
            }

            try
            {
                // Um mesmo documento não pode estar em dois fornecedores: a entrada de mercadoria
                // procura o fornecedor por ele.
                conn.desconectar();
                conn.conectar();
                // Strips ',', '-', '/' and '.' from the stored CPF so that formatted rows still
                // match. For example, "12.345.678/0001-90" compares as "12345678000190".
                comando.CommandText = "SELECT COUNT(*) FROM Fornecedor WHERE REPLACE(REPLACE(REPLACE(REPLACE(CPF, ',', ''), '-', ''), '/', ''), '.', '') = @Documento AND Codigo <> @Codigo";
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@Documento", documento);
                // A new record sends 0, so every existing row counts as a duplicate. When editing,
                // the record's own row is left out.
                comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text == "" ? 0 : int.Parse(txbCodigo.Text));
                if (Convert.ToInt32(comando.ExecuteScalar()) > 0)
                {
                    MessageBox.Show("Já existe fornecedor com este CNPJ/CPF, verifique!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Runs before the reconnect below, because buscaCodigoCidade closes the connection
                // when it finishes.
                object codigoCidade = buscaCodigoCidade();
                if (codigoCidade == DBNull.Value)
                    MessageBox.Show("Cidade não encontrada no cadastro de cidades (IBGE). O fornecedor será gravado sem ela.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);

                conn.desconectar();
                conn.conectar();
                if (txbCodigo.Text == "")
                    comando.CommandText = "INSERT INTO Fornecedor (Nome, Apelido, FisicaJuridica, CPF, Cnpj, IE, RG, Endereco, Numero, Bairro, NomeCidade, CodCidade, UF, CEP, Email, ContribuinteICMS, Inativo) " +
                        "VALUES (@Nome, @Apelido, @FisicaJuridica, @CPF, @Cnpj, @IE, @RG, @Endereco, @Numero, @Bairro, @NomeCidade, @CodCidade, @UF, @CEP, @Email, @ContribuinteICMS, @Inativo); SELECT CAST(SCOPE_IDENTITY() AS int)";
                else
                    comando.CommandText = "UPDATE Fornecedor SET Nome = @Nome, Apelido = @Apelido, FisicaJuridica = @FisicaJuridica, CPF = @CPF, Cnpj = @Cnpj, IE = @IE, RG = @RG, Endereco = @Endereco, " +
                        "Numero = @Numero, Bairro = @Bairro, NomeCidade = @NomeCidade, CodCidade = @CodCidade, UF = @UF, CEP = @CEP, Email = @Email, ContribuinteICMS = @ContribuinteICMS, Inativo = @Inativo WHERE Codigo = @Codigo";
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@Nome", txbNome.Text.Trim());
                comando.Parameters.AddWithValue("@Apelido", txbApelido.Text.Trim());
                comando.Parameters.AddWithValue("@FisicaJuridica", juridica ? "J" : "F");
                comando.Parameters.AddWithValue("@CPF", documento);
                // The CPF column holds the document for both kinds of person. Cnpj is filled only
                // for legal entities and is empty otherwise.
                comando.Parameters.AddWithValue("@Cnpj", juridica ? documento : "");
                comando.Parameters.AddWithValue("@IE", txbIE.Text.Trim());
                comando.Parameters.AddWithValue("@RG", txbRG.Text.Trim());
                comando.Parameters.AddWithValue("@Endereco", txbEndereco.Text.Trim());
                comando.Parameters.AddWithValue("@Numero", txbNumero.Text.Trim());
                comando.Parameters.AddWithValue("@Bairro", txbBairro.Text.Trim());
                comando.Parameters.AddWithValue("@NomeCidade", txbCidade.Text.Trim());
                // DBNull writes NULL in CodCidade when the city was not found. The save still goes
                // ahead.
                comando.Parameters.AddWithValue("@CodCidade", codigoCidade);
                comando.Parameters.AddWithValue("@UF", txbUF.Text.Trim());
                // The CEP is stored as digits only.
                comando.Parameters.AddWithValue("@CEP", new string(txbCEP.Text.Where(char.IsDigit).ToArray()));
                comando.Parameters.AddWithValue("@Email", txbEmail.Text.Trim());
                comando.Parameters.AddWithValue("@ContribuinteICMS", cmbContribuinteICMS.Text);
                comando.Parameters.AddWithValue("@Inativo", chkInativo.Checked ? "S" : "N");
                if (txbCodigo.Text == "")
                    txbCodigo.Text = Convert.ToString(comando.ExecuteScalar());
                else
                {
                    // Added after Clear and only for UPDATE, because the INSERT text has no
                    // @Codigo.
                    comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
                    comando.ExecuteNonQuery();
                }
                conn.desconectar();

                MessageBox.Show("Fornecedor gravado com sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Aberta pela importação do XML, a tela volta para ela depois de gravar.
                if (Modal)
                    Close();
            }
            catch (SqlException ex)
            {
                MessageBox.Show("Falha ao gravar. Erro: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
        }

        /// <summary>
        /// Código da cidade (tabela Cidade) pelo nome; com a UF, só os municípios cujo código IBGE
        /// começa pelo código do estado. DBNull quando não encontra.
        /// </summary>
        private object buscaCodigoCidade()
        {
            // An empty city gives NULL without querying.
            if (txbCidade.Text.Trim() == "") return DBNull.Value;

            string uf = txbUF.Text.Trim().ToUpper();
            // The length check keeps partial or longer text from matching inside the table. For
            // "SP", IndexOf finds "SP35" and the Substring below takes "35".
            int posicao = uf.Length == 2 ? codigosUF.IndexOf(uf, StringComparison.Ordinal) : -1;
            // An unknown UF leaves the prefix empty, so LIKE '%' matches every state and only the
            // name decides.
            string prefixoIBGE = posicao >= 0 ? codigosUF.Substring(posicao + 2, 2) : "";

            conn.desconectar();
            SqlCommand cidade = new SqlCommand("SELECT Codigo FROM Cidade WHERE UPPER(Nome) = UPPER(@Nome) AND IBGE LIKE @Prefixo + '%'", conn.conectar());
            cidade.Parameters.AddWithValue("@Nome", txbCidade.Text.Trim());
            cidade.Parameters.AddWithValue("@Prefixo", prefixoIBGE);
            object codigo = cidade.ExecuteScalar();
            conn.desconectar();
            // ExecuteScalar gives null when no row matches. When several cities match, the first
            // row's code is used.
            return codigo == null ? DBNull.Value : codigo;
        }

        private void excluirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text == "")
            {
                MessageBox.Show("Carregue um fornecedor para excluir!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show("Deseja excluir o fornecedor " + txbCodigo.Text + "?", "Excluir", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            try
            {
                conn.desconectar();
                conn.conectar();
                // Fornecedor com contas a pagar ou entradas não é excluído: deve ser inativado.
                comando.CommandText = "SELECT (SELECT COUNT(*) FROM ContaPagar WHERE CodFornecedor = @Codigo) + (SELECT COUNT(*) FROM EntradaC WHERE CodFornecedor = @Codigo)";
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
                if (Convert.ToInt32(comando.ExecuteScalar()) > 0)
                {
                    MessageBox.Show("Fornecedor com movimentação não pode ser excluído, marque-o como inativo!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Reuses the @Codigo parameter already set for the count.
                comando.CommandText = "DELETE FROM Fornecedor WHERE Codigo = @Codigo";
                comando.ExecuteNonQuery();
                conn.desconectar();
                // Clears txbCodigo, so a later save inserts instead of updating a deleted row.
                limpaTela();
            }
            catch (SqlException ex)
            {
                MessageBox.Show("Falha ao excluir. Erro: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
        }

        private void clienteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // parametros is shared with the search screen. Resetting it to 0 means closing the
            // search without choosing anything does not reload the previous record.
            parametros.codigo = 0;
            parametros.pesquisa = txbNome.Text.Trim();
            PesquisaFornecedor pesquisa = new PesquisaFornecedor();
            pesquisa.ShowDialog();
            if (parametros.codigo != 0)
                carrega(parametros.codigo);
        }

        private void carrega(int codigo)
        {
            try
            {
                conn.desconectar();
                // ISNULL makes rows with no Inativo value load as active.
                SqlCommand busca = new SqlCommand("SELECT Codigo, Nome, Apelido, FisicaJuridica, CPF, IE, RG, Endereco, Numero, Bairro, NomeCidade, UF, CEP, Email, ContribuinteICMS, ISNULL(Inativo, 'N') AS Inativo FROM Fornecedor WHERE Codigo = @Codigo", conn.conectar());
                busca.Parameters.AddWithValue("@Codigo", codigo);
                using (SqlDataReader dr = busca.ExecuteReader())
                {
                    if (!dr.Read())
                    {
                        MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    limpaTela();
                    txbCodigo.Text = dr["Codigo"].ToString();
                    txbNome.Text = dr["Nome"].ToString();
                    txbApelido.Text = dr["Apelido"].ToString();
                    // Any value other than "F" shows as JURÍDICA.
                    cmbFisicaJuridica.SelectedIndex = dr["FisicaJuridica"].ToString() == "F" ? 1 : 0;
                    txbCPF.Text = dr["CPF"].ToString();
                    txbIE.Text = dr["IE"].ToString();
                    txbRG.Text = dr["RG"].ToString();
                    txbEndereco.Text = dr["Endereco"].ToString();
                    txbNumero.Text = dr["Numero"].ToString();
                    txbBairro.Text = dr["Bairro"].ToString();
                    txbCidade.Text = dr["NomeCidade"].ToString();
                    txbUF.Text = dr["UF"].ToString();
                    txbCEP.Text = dr["CEP"].ToString();
                    txbEmail.Text = dr["Email"].ToString();
                    cmbContribuinteICMS.Text = dr["ContribuinteICMS"].ToString();
                    chkInativo.Checked = dr["Inativo"].ToString() == "S";
                }
            }
            finally
            {
                conn.desconectar();
            }
        }

        private void toolLimpar_Click(object sender, EventArgs e)
        {
            limpaTela();
            txbNome.Focus();
        }

        private void sairToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Fornecedor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            if (e.KeyCode == Keys.Return)
                SendKeys.Send((e.Shift ? "+" : "") + "{TAB}");
        }

        private void Fornecedor_KeyPress(object sender, KeyPressEventArgs e)
        {
            //impede o som do enter
            if (e.KeyChar == (char)13)
                e.Handled = true;
        }

        private void limpaTela()
        {
            foreach (TextBox campo in new[] { txbCodigo, txbNome, txbApelido, txbCPF, txbIE, txbRG, txbEndereco, txbNumero, txbBairro, txbCidade, txbUF, txbCEP, txbEmail })
                campo.Text = "";
            cmbFisicaJuridica.SelectedIndex = 0;
            // The default is NÃO CONTRIBUINTE. The constructor switches to CONTRIBUINTE when a
            // real IE is given.
            cmbContribuinteICMS.SelectedIndex = 2;
            chkInativo.Checked = false;
        }
    }
}
