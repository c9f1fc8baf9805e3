/*
 * Maintains customer records of type NORMAL in the Cliente table through a Windows form. On load
 * it binds the contributor types, then opens an optional starting customer; after that the user
 * can search, save, delete or clear. buscaCliente fills every control from one row, and limpatela
 * resets them all and unlocks the code box. The text in txbCodigo is the shared state that decides
 * between insert and update, and whether Escape closes the form or clears it. Leaving the document
 * box with a 14-digit CNPJ fills the form from the public CNPJ lookup and then chains into the
 * city picker.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal
{
    /// <summary>
    /// Cadastro de clientes (tabela Cliente com TipoCliente 'NORMAL', o tipo que as vendas, o PDV e
    /// a emissão de notas pesquisam). Grava os dados que a NF-e (CPF, RG, FisicaJuridica F/J,
    /// ContribuinteICMS, tipo de contribuinte, endereço com CodCidade/NomeCidade/UF/CEP), os boletos
    /// e as impressões leem, além dos bloqueios de crediário e do alerta de recompra.
    /// </summary>
    public partial class frmCliente : Form
    {
        /// <summary>
        /// Shared connection helper. Every database step pairs conectar with a later desconectar,
        /// including in finally blocks.
        /// </summary>
        Conexao conn = new Conexao();

        /// <summary>
        /// Command reused by save and delete. Its connection is assigned once at load, and
        /// Parameters.Clear runs before each use so values from the previous operation don't
        /// linger.
        /// </summary>
        System.Data.SqlClient.SqlCommand comando = new System.Data.SqlClient.SqlCommand();

        int codigoEmpresa;

        /// <summary>
        /// Customer code from the constructor, kept until Load so the record opens only after the
        /// contributor list is bound.
        /// </summary>
        string codigoInicial;

        /// <summary>
        /// codigoEmpresa: empresa em uso; codigoCliente: cliente a abrir já carregado ("" abre em
        /// branco).
        /// </summary>
        public frmCliente(int codigoEmpresa, string codigoCliente)
        {
            InitializeComponent();
            this.codigoEmpresa = codigoEmpresa;
            this.codigoInicial = codigoCliente ?? "";
        }

        /// <summary>
        /// Order matters here. The contributor types are bound before limpatela, which selects the
        /// first item only if the list has rows. The starting customer is loaded last so its type
        /// can be selected in the filled list. An empty or non-numeric starting code leaves the
        /// form blank.
        /// </summary>
        private void frmCliente_Load(object sender, EventArgs e)
        {
            comando.Connection = conn.conectar();
            conn.desconectar();

            try
            {
                DataTable tipos = SelecaoRegistro.Consultar("SELECT Codigo, Descricao FROM TipoContribuinte ORDER BY Codigo");
                cmbTipoContribuinte.DisplayMember = "Descricao";
                cmbTipoContribuinte.ValueMember = "Codigo";
                cmbTipoContribuinte.DataSource = tipos;
            }
            catch (Exception erro)
            {
                // A failure only warns and the form still opens. With an empty type list,
                // SelectedValue stays null and saving then stores a NULL type code.
                MessageBox.Show("Falha ao buscar os tipos de contribuinte. Erro: " + erro.Message);
            }

            limpatela();

            if (int.TryParse(codigoInicial, out int codigo))
                buscaCliente(codigo);
        }

        /// <summary>
        /// Each validation step returns before any database work, so a rejected form is never
        /// partly written. The name is required. The document, when filled, must have the length
        /// for the chosen person type and be unique. A CONTRIBUINTE in ICMS needs the state
        /// registration typed in the RG box.
        /// </summary>
        private void salvarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbNome.Text.Trim() == "")
            {
                MessageBox.Show("Nome Não Pode Ficar em Branco!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbNome.Focus();
                return;
            }

            // Index 1 is legal entity (J); any other index, including no selection, is treated as
            // an individual (F).
            string fisicaJuridica = cmbFisicaJuridica.SelectedIndex == 1 ? "J" : "F";

            // O documento é opcional, mas quando informado precisa ter o tamanho do tipo de pessoa
            // e não pode se repetir entre os clientes.
            string documento = txbCpf.Text.Replace(".", "").Replace("-", "").Replace("/", "").Trim();
            if (documento != "")
            {
                // For example, 123.456.789-01 strips to 11 digits, so it passes for F but fails
                // for J, which expects 14. long.TryParse rejects any letters left after stripping.
                int tamanho = fisicaJuridica == "J" ? 14 : 11;
                if (documento.Length != tamanho || !long.TryParse(documento, out long _))
                {
                    MessageBox.Show(fisicaJuridica == "J" ? "CNPJ deve ter 14 dígitos!" : "CPF deve ter 11 dígitos!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txbCpf.Focus();
                    return;
                }

                // The stored Cpf is stripped of the same three characters in SQL, so masked and
                // unmasked values collide. The current code is excluded so an update doesn't match
                // itself. A new record passes 0, which excludes nothing unless a customer has code
                // 0.
                DataTable repetido = SelecaoRegistro.Consultar("SELECT Codigo FROM Cliente WHERE TipoCliente = 'NORMAL' AND REPLACE(REPLACE(REPLACE(Cpf, '.', ''), '-', ''), '/', '') = @cpf AND Codigo <> @codigo",
                    "@cpf", documento, "@codigo", txbCodigo.Text == "" ? "0" : txbCodigo.Text);
                if (repetido.Rows.Count > 0)
                {
                    // Only the first duplicate's code is reported.
                    MessageBox.Show("Cadastro já existe, verifique! Cliente " + repetido.Rows[0]["Codigo"] + " com o mesmo CPF/CNPJ.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // The check compares the combo's visible text, so it applies only when the selected
            // item reads exactly CONTRIBUINTE.
            if (cmbContribuinteICMS.Text == "CONTRIBUINTE" && txbRG.Text.Trim() == "")
            {
                MessageBox.Show("Contribuinte do ICMS deve ter a Inscrição Estadual!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbRG.Focus();
                return;
            }

            // A blank or non-numeric value saves 0, because TryParse writes 0 to its out value
            // when it fails.
            int dias = 0;
            if (txbDiasAlertaRecompra.Text != "")
                int.TryParse(txbDiasAlertaRecompra.Text, out dias);

            try
            {
                conn.desconectar();
                conn.conectar();
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@Nome", txbNome.Text.Trim());
                // An empty nickname is stored as the name.
                comando.Parameters.AddWithValue("@Apelido", txbApelido.Text.Trim() == "" ? txbNome.Text.Trim() : txbApelido.Text.Trim());
                comando.Parameters.AddWithValue("@FisicaJuridica", fisicaJuridica);
                comando.Parameters.AddWithValue("@Cpf", documento);
                comando.Parameters.AddWithValue("@RG", txbRG.Text.Trim());
                comando.Parameters.AddWithValue("@ContribuinteICMS", cmbContribuinteICMS.Text);
                // With no contributor type selected, the code is stored as NULL and the type name
                // as an empty string.
                comando.Parameters.AddWithValue("@CodTipoContribuinte", cmbTipoContribuinte.SelectedValue ?? (object)DBNull.Value);
                comando.Parameters.AddWithValue("@NomeTipoContribuinte", cmbTipoContribuinte.SelectedValue == null ? "" : cmbTipoContribuinte.Text);
                comando.Parameters.AddWithValue("@Endereco", txbEndereco.Text.Trim());
                comando.Parameters.AddWithValue("@NumeroEndereco", txbNumeroEndereco.Text.Trim());
                comando.Parameters.AddWithValue("@ComplementoEndereco", txbComplementoEndereco.Text.Trim());
                comando.Parameters.AddWithValue("@Bairro", txbBairro.Text.Trim());
                // The city code is filled only by the city picker, and an empty code becomes NULL.
                // The same city name is written to both NomeCidade and Cidade.
                comando.Parameters.AddWithValue("@CodCidade", txbCodCidade.Text == "" ? (object)DBNull.Value : txbCodCidade.Text);
                comando.Parameters.AddWithValue("@NomeCidade", txbNomeCidade.Text.Trim());
                comando.Parameters.AddWithValue("@UF", txbUF.Text);
                comando.Parameters.AddWithValue("@CEP", txbCEP.Text.Trim());
                comando.Parameters.AddWithValue("@Telefone", txbTelefone.Text.Trim());
                comando.Parameters.AddWithValue("@Celular", txbCelular.Text.Trim());
                comando.Parameters.AddWithValue("@Email", txbEmail.Text.Trim());
                comando.Parameters.AddWithValue("@DiasAlertaRecompra", dias);
                comando.Parameters.AddWithValue("@BloqueiaVendaCrediario", chkBloqueiaVendaCrediario.Checked ? "S" : "N");
                comando.Parameters.AddWithValue("@EmiteBoleto", chkEmiteBoleto.Checked ? "S" : "N");
                comando.Parameters.AddWithValue("@Inativo", chkInativo.Checked ? "S" : "N");
                // A null user name is saved as empty.
                comando.Parameters.AddWithValue("@Usuario", parametros.usuario ?? "");

                // An empty code box means no record is loaded, so the row is inserted with
                // TipoCliente fixed to NORMAL and the timestamp taken from the server's getdate().
                if (txbCodigo.Text == "")
                {
                    comando.CommandText = "INSERT INTO Cliente(Nome, Apelido, TipoCliente, FisicaJuridica, Cpf, RG, ContribuinteICMS, CodTipoContribuinte, NomeTipoContribuinte, Endereco, NumeroEndereco, " +
                        "ComplementoEndereco, Bairro, CodCidade, NomeCidade, Cidade, UF, CEP, Telefone, Celular, Email, DiasAlertaRecompra, BloqueiaVendaCrediario, EmiteBoleto, Inativo, " +
                        "DataHoraUltimaGravacao, UsuarioUltimaGravacao) VALUES (@Nome, @Apelido, 'NORMAL', @FisicaJuridica, @Cpf, @RG, @ContribuinteICMS, @CodTipoContribuinte, @NomeTipoContribuinte, " +
                        "@Endereco, @NumeroEndereco, @ComplementoEndereco, @Bairro, @CodCidade, @NomeCidade, @NomeCidade, @UF, @CEP, @Telefone, @Celular, @Email, @DiasAlertaRecompra, " +
                        "@BloqueiaVendaCrediario, @EmiteBoleto, @Inativo, getdate(), @Usuario)";
                    comando.ExecuteNonQuery();
                    MessageBox.Show("Cadastro Realizado com Sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // @Codigo is added only on this path, after the shared parameters. The WHERE
                    // clause also requires NORMAL, so a code that belongs to another customer type
                    // updates no row.
                    comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
                    comando.CommandText = "UPDATE Cliente SET Nome = @Nome, Apelido = @Apelido, FisicaJuridica = @FisicaJuridica, Cpf = @Cpf, RG = @RG, ContribuinteICMS = @ContribuinteICMS, " +
                        "CodTipoContribuinte = @CodTipoContribuinte, NomeTipoContribuinte = @NomeTipoContribuinte, Endereco = @Endereco, NumeroEndereco = @NumeroEndereco, " +
                        "ComplementoEndereco = @ComplementoEndereco, Bairro = @Bairro, CodCidade = @CodCidade, NomeCidade = @NomeCidade, Cidade = @NomeCidade, UF = @UF, CEP = @CEP, " +
                        "Telefone = @Telefone, Celular = @Celular, Email = @Email, DiasAlertaRecompra = @DiasAlertaRecompra, BloqueiaVendaCrediario = @BloqueiaVendaCrediario, " +
                        "EmiteBoleto = @EmiteBoleto, Inativo = @Inativo, DataHoraUltimaGravacao = getdate(), UsuarioUltimaGravacao = @Usuario WHERE Codigo = @Codigo AND TipoCliente = 'NORMAL'";
                    comando.ExecuteNonQuery();
                    MessageBox.Show("Alteração Realizada com Sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Clearing after success returns the form to new-record mode. On an exception the
                // typed data stays for correction, and finally disconnects in both cases.
                limpatela();
            }
            catch (Exception erro)
            {
                MessageBox.Show("Erro ao gravar o cliente: " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.desconectar();
            }
        }

        /// <summary>
        /// The name box doubles as the search filter. Empty text lists all NORMAL customers;
        /// otherwise the text is matched anywhere in Nome or Apelido. Inactive customers are listed
        /// too, with their flag. A null from Selecionar leaves the form unchanged.
        /// </summary>
        private void buscarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string pesquisa = txbNome.Text.Trim();

            DataRow linha = SelecaoRegistro.Selecionar(this, "Selecionar cliente",
                SelecaoRegistro.Consultar("SELECT Codigo, Nome, Apelido, Cpf, Celular, ISNULL(Inativo, 'N') Inativo FROM Cliente WHERE TipoCliente = 'NORMAL' " +
                    "AND (@pesquisa = '' OR Nome LIKE '%' + @pesquisa + '%' OR Apelido LIKE '%' + @pesquisa + '%') ORDER BY Nome", "@pesquisa", pesquisa));

            if (linha != null)
                buscaCliente(Convert.ToInt32(linha["Codigo"]));
        }

        /// <summary>
        /// Deletion needs a loaded record and a Yes answer; any other answer shows a warning and
        /// stops.
        /// </summary>
        private void excluirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text == "")
            {
                MessageBox.Show("Escolha um cliente para excluir!", "Excluir", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (MessageBox.Show("Deseja realmente excluir?", "Excluir", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
            {
                MessageBox.Show("Cuidado, você pode perder informações", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Cliente com venda, título, nota ou OS só pode ser inativado.
            VericaRegistro verifica = new VericaRegistro();

            // If the code appears as CodCliente in sales, receivables, invoices or service orders,
            // the row is kept and the user is told to mark it inactive. The || stops at the first
            // table that matches.
            if (verifica.buscaRegistro("CodCliente", "VendaC", txbCodigo.Text, "") ||
                verifica.buscaRegistro("CodCliente", "ContaReceber", txbCodigo.Text, "") ||
                verifica.buscaRegistro("CodCliente", "NotaFiscalC", txbCodigo.Text, "") ||
                verifica.buscaRegistro("CodCliente", "OrdemServicoC", txbCodigo.Text, ""))
            {
                MessageBox.Show("Cliente não pode ser excluido, pois já existe registro! Marque como inativo.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            conn.desconectar();
            conn.conectar();
            comando.Parameters.Clear();
            comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
            // Restricted to NORMAL, as in save and load.
            comando.CommandText = "DELETE FROM Cliente WHERE Codigo = @Codigo AND TipoCliente = 'NORMAL'";
            comando.ExecuteNonQuery();
            conn.desconectar();

            // The log is written before limpatela runs, while txbNome still holds the deleted
            // customer's name.
            Variaveis.InsereLog log = new Variaveis.InsereLog();
            log.insereLog(txbNome.Text, "CLIENTE", "DELETE", txbNome.Text);

            limpatela();

            MessageBox.Show("Cadastro Excluido com Sucesso!", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void toolLimpar_Click(object sender, EventArgs e)
        {
            limpatela();
        }

        /// <summary>
        /// Typing a code and leaving the box opens that customer. Text that isn't a whole number is
        /// ignored.
        /// </summary>
        private void txbCodigo_Leave(object sender, EventArgs e)
        {
            if (txbCodigo.Text != "" && int.TryParse(txbCodigo.Text, out int codigo))
                buscaCliente(codigo);
        }

        /// <summary>
        /// A cidade é escolhida no cadastro de cidades pelo nome (ou código IBGE), trazendo a UF.
        /// </summary>
        private void txbNomeCidade_Leave(object sender, EventArgs e)
        {
            string pesquisa = txbNomeCidade.Text.Trim();
            // Code and UF are cleared before the search, so an edited name that ends without a
            // pick never keeps the previous city's code.
            txbCodCidade.Text = "";
            txbUF.Text = "";

            if (pesquisa == "")
                return;

            // Matches part of the name or the exact IBGE code. This also runs when focus simply
            // passes through a box filled by buscaCliente, which opens the pick again with the
            // stored name.
            DataRow linha = SelecaoRegistro.Selecionar(this, "Selecionar cidade",
                SelecaoRegistro.Consultar("SELECT Codigo, Nome, UF, IBGE FROM Cidade WHERE Nome LIKE '%' + @pesquisa + '%' OR IBGE = @pesquisa ORDER BY Nome", "@pesquisa", pesquisa));

            if (linha == null)
            {
                // Without a pick the name is cleared too, so all three city fields are empty and
                // saving stores CodCidade as NULL.
                txbNomeCidade.Text = "";
                MessageBox.Show("Cidade não encontrada!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            txbCodCidade.Text = linha["Codigo"].ToString();
            txbNomeCidade.Text = linha["Nome"].ToString();
            txbUF.Text = linha["UF"].ToString();
        }

        /// <summary>
        /// CNPJ digitado para pessoa jurídica: os dados da empresa vêm da consulta pública
        /// (ConsultaCNPJ) e preenchem o cadastro; a cidade é escolhida pelo nome como no campo.
        /// </summary>
        private void txbCpf_Leave(object sender, EventArgs e)
        {
            string cnpj = txbCpf.Text.Replace(".", "").Replace("-", "").Replace("/", "").Trim();
            // Runs only for a legal entity whose box was edited and holds exactly 14 digits after
            // the masks are removed. Resetting Modified stops the lookup from repeating each time
            // focus leaves the unchanged box.
            if (!txbCpf.Modified || cmbFisicaJuridica.SelectedIndex != 1 || cnpj.Length != 14)
                return;
            txbCpf.Modified = false;

            Principal.Classes.GenericResult<Principal.Classes.EmpresaCnpj> consulta = new Principal.Classes.ConsultaCNPJ().consultaCNPJEmpresa(cnpj);
            // A failed call, a missing result or status ERROR leaves the form untouched and shows
            // the raw Json reply.
            if (!consulta.Success || consulta.Result == null || consulta.Result.status == "ERROR")
            {
                MessageBox.Show("Não foi possível consultar o CNPJ na Receita! " + consulta.Json, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            Principal.Classes.EmpresaCnpj empresa = consulta.Result;
            // The returned values overwrite what was typed, including name and nickname. Celular,
            // RG and the contributor fields are left as they were.
            txbNome.Text = empresa.nome;
            txbApelido.Text = empresa.fantasia;
            txbEndereco.Text = empresa.logradouro;
            txbNumeroEndereco.Text = empresa.numero;
            txbComplementoEndereco.Text = empresa.complemento;
            txbBairro.Text = empresa.bairro;
            txbCEP.Text = empresa.cep;
            txbTelefone.Text = empresa.telefone;
            txbEmail.Text = empresa.email;
            txbNomeCidade.Text = empresa.municipio;
            // The municipality name then goes through the city picker, which clears it if no city
            // is chosen.
            txbNomeCidade_Leave(sender, e);
        }

        /// <summary>
        /// Escape closes a blank form but only clears a loaded record. Enter is swallowed and moves
        /// focus to the next tab stop, or the previous one with Shift, stepping into nested
        /// containers and wrapping at the ends.
        /// </summary>
        private void frmCliente_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (txbCodigo.Text == "")
                    Close();
                else
                    limpatela();
            }

            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        /// <summary>
        /// Fills every control from the NORMAL row with that code. ISNULL supplies defaults for
        /// unset columns: F for person type, 0 days, and N for the three flags. A missing row or
        /// any error clears the form and shows a message, and finally disconnects.
        /// </summary>
        void buscaCliente(int codigo)
        {
            try
            {
                conn.desconectar();
                // Style 103 gives dd/mm/yyyy and style 14 gives hh:mi:ss:mmm, which VARCHAR(8)
                // cuts to hh:mi:ss. A null date makes the whole expression null, so the status
                // label then shows only the user name.
                SqlCommand cmd = new SqlCommand("SELECT Codigo, Nome, Apelido, ISNULL(FisicaJuridica, 'F') FisicaJuridica, Cpf, RG, ContribuinteICMS, CodTipoContribuinte, Endereco, " +
                    "NumeroEndereco, ComplementoEndereco, Bairro, CodCidade, NomeCidade, UF, CEP, Telefone, Celular, Email, ISNULL(DiasAlertaRecompra, 0) DiasAlertaRecompra, " +
                    "ISNULL(BloqueiaVendaCrediario, 'N') BloqueiaVendaCrediario, ISNULL(EmiteBoleto, 'N') EmiteBoleto, ISNULL(Inativo, 'N') Inativo, UsuarioUltimaGravacao, " +
                    "CONVERT(VARCHAR(10), DataHoraUltimaGravacao, 103) + ' ' + CONVERT(VARCHAR(8), DataHoraUltimaGravacao, 14) AS DataHoraUltimaGravacao " +
                    "FROM Cliente WHERE Codigo = @Codigo AND TipoCliente = 'NORMAL'", conn.conectar());
                cmd.Parameters.AddWithValue("@Codigo", codigo);
                SqlDataReader rdr = cmd.ExecuteReader();

                // No matching row, for example a code of another customer type, clears the form
                // after the reader is closed.
                if (!rdr.Read())
                {
                    rdr.Close();
                    limpatela();
                    MessageBox.Show("Nenhum dado foi encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                txbCodigo.Text = rdr["Codigo"].ToString();
                txbNome.Text = rdr["Nome"].ToString();
                txbApelido.Text = rdr["Apelido"].ToString();
                cmbFisicaJuridica.SelectedIndex = rdr["FisicaJuridica"].ToString() == "J" ? 1 : 0;
                txbCpf.Text = rdr["Cpf"].ToString();
                txbRG.Text = rdr["RG"].ToString();
                // A stored value that isn't among the combo items selects the first item instead.
                int indiceContribuinte = cmbContribuinteICMS.Items.IndexOf(rdr["ContribuinteICMS"].ToString());
                cmbContribuinteICMS.SelectedIndex = indiceContribuinte < 0 ? 0 : indiceContribuinte;
                // The type is selected only when a value is stored and the list is bound. Setting
                // SelectedValue picks the item whose Codigo equals the stored value.
                if (rdr["CodTipoContribuinte"] != DBNull.Value && cmbTipoContribuinte.DataSource != null)
                    cmbTipoContribuinte.SelectedValue = Convert.ToInt32(rdr["CodTipoContribuinte"]);
                txbEndereco.Text = rdr["Endereco"].ToString();
                txbNumeroEndereco.Text = rdr["NumeroEndereco"].ToString();
                txbComplementoEndereco.Text = rdr["ComplementoEndereco"].ToString();
                txbBairro.Text = rdr["Bairro"].ToString();
                txbCodCidade.Text = rdr["CodCidade"].ToString();
                txbNomeCidade.Text = rdr["NomeCidade"].ToString();
                txbUF.Text = rdr["UF"].ToString();
                txbCEP.Text = rdr["CEP"].ToString();
                txbTelefone.Text = rdr["Telefone"].ToString();
                txbCelular.Text = rdr["Celular"].ToString();
                txbEmail.Text = rdr["Email"].ToString();
                txbDiasAlertaRecompra.Text = rdr["DiasAlertaRecompra"].ToString();
                chkBloqueiaVendaCrediario.Checked = rdr["BloqueiaVendaCrediario"].ToString() == "S";
                chkEmiteBoleto.Checked = rdr["EmiteBoleto"].ToString() == "S";
                chkInativo.Checked = rdr["Inativo"].ToString() == "S";
                toolUsuariodata.Text = rdr["UsuarioUltimaGravacao"].ToString() + " " + rdr["DataHoraUltimaGravacao"].ToString();
                rdr.Close();
                // The code box is locked while a record is loaded so the key used by UPDATE and
                // DELETE can't be edited; limpatela unlocks it.
                txbCodigo.Enabled = false;
            }
            catch (Exception ex)
            {
                limpatela();
                MessageBox.Show(ex.Message + " Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                conn.desconectar();
            }
        }

        /// <summary>
        /// Resets every control to new-record state. The contributor type is selected only when the
        /// list has items, since index 0 of an empty combo throws. Focus returns to the code box
        /// for the next lookup.
        /// </summary>
        void limpatela()
        {
            txbCodigo.Enabled = true;
            txbCodigo.Text = "";
            txbNome.Text = "";
            txbApelido.Text = "";
            cmbFisicaJuridica.SelectedIndex = 0;
            txbCpf.Text = "";
            txbRG.Text = "";
            cmbContribuinteICMS.SelectedIndex = 0;
            if (cmbTipoContribuinte.Items.Count > 0)
                cmbTipoContribuinte.SelectedIndex = 0;
            txbEndereco.Text = "";
            txbNumeroEndereco.Text = "";
            txbComplementoEndereco.Text = "";
            txbBairro.Text = "";
            txbCodCidade.Text = "";
            txbNomeCidade.Text = "";
            txbUF.Text = "";
            txbCEP.Text = "";
            txbTelefone.Text = "";
            txbCelular.Text = "";
            txbEmail.Text = "";
            txbDiasAlertaRecompra.Text = "";
            chkBloqueiaVendaCrediario.Checked = false;
            chkEmiteBoleto.Checked = false;
            chkInativo.Checked = false;
            toolUsuariodata.Text = "";
            txbCodigo.Focus();
        }
    }
}
