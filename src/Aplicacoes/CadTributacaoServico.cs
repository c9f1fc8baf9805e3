/*
 * Maintains service-tax records (header in dbo.TributacaoServicoC) and their per-company,
 * per-municipality rules (dbo.TributacaoServicoD) through a Windows Forms screen. Rules are edited
 * only in the in-memory `regras` table bound to the grid, using a single editor that either adds a
 * new row or rewrites the row held in `regraEmEdicao`. Saving runs in one transaction: it writes
 * the header, deletes every stored rule and reinserts each row of `regras`, then reloads the
 * record. Loading, saving and deleting use the `VersaoRegistro` rowversion for concurrency checks.
 * The `alterado` and `carregando` flags track unsaved work so that Novo, Buscar, Esc and closing
 * can ask before discarding it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    public partial class CadTributacaoServico : Form
    {
        private readonly Conexao conn = new Conexao();
        private DataTable empresas;
        /// <summary>
        /// Rule rows shown in the grid; the column names set in Load must match the aliases in
        /// CarregarCadastro's detail query and the columns InserirRegra reads.
        /// </summary>
        private readonly DataTable regras = new DataTable();
        /// <summary>
        /// Row currently loaded into the editor for changes; null means the editor adds a new row.
        /// </summary>
        private DataRow regraEmEdicao;
        /// <summary>
        /// Code of the record loaded from the database, or 0 for a new, unsaved record.
        /// </summary>
        private int codigoCarregado;
        /// <summary>
        /// Rowversion bytes read with the record, sent back to UPDATE and DELETE so they match only
        /// while nobody else has changed the row.
        /// </summary>
        private byte[] versaoCarregada;
        /// <summary>
        /// Set by any change to the record or its rules, and cleared after a load, a save or
        /// NovoCadastro.
        /// </summary>
        private bool alterado;
        /// <summary>
        /// True while fields are filled from code, so CampoAlterado does not mark those
        /// programmatic changes as user edits.
        /// </summary>
        private bool carregando;
        /// <summary>
        /// If set above zero before the form loads, that record is opened right after the empty
        /// form is prepared.
        /// </summary>
        public int codigo = 0;

        private Label lblCodigo, lblDescricao, lblIBGE, lblMunicipioEmpresa, lblTributacao, lblAliquota, lblRetencao, lblOrientacao, lblAuditoria;
        private GroupBox grpCadastro, grpRegra;
        private TextBox txtCodigo, txtDescricao, txtMunicipioIBGE, txtAliquotaISS;
        private CheckBox chkInativo;
        private ComboBox cmbTribISSQN, cmbRetencao;
        private Button btnAdicionarRegra, btnCancelarEdicao;
        private Button btnEditarRegra;
        private Button btnRemoverRegra;
        private DataGridView dgvRegras;
        private DataGridViewTextBoxColumn colEmpresa, colMunicipio, colTributacao, colAliquota, colRetencao;
        private ToolTip dicas;
        /// <summary>
        /// Returns the loaded record's code, or 0 while the form holds a new record.
        /// </summary>
        public int CodigoSelecionado
        {
            get { return codigoCarregado; }
        }

        public CadTributacaoServico()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets the connection from conn.conectar() and opens it if needed; callers pair each use
        /// with conn.desconectar() in a finally block.
        /// </summary>
        private SqlConnection AbrirConexao()
        {
            SqlConnection connection = conn.conectar();
            if (connection == null)
                throw new InvalidOperationException("Conexao.conectar() não retornou uma SqlConnection.");
            if (connection.State != ConnectionState.Open)
                connection.Open();
            return connection;
        }

        /// <summary>
        /// The schema must exist before the grid is bound and before CarregarCadastro clones it, so
        /// the columns are added first. NovoCadastro runs even when `codigo` is set, so a failed
        /// load still leaves a clean empty form.
        /// </summary>
        private void CadTributacaoServico_Load(object sender, EventArgs e)
        {
            try
            {
                regras.Columns.Add("CodEmp", typeof(int));
                regras.Columns.Add("Empresa", typeof(string));
                regras.Columns.Add("MunicipioIBGE", typeof(string));
                regras.Columns.Add("TribISSQN", typeof(int));
                regras.Columns.Add("Tributacao", typeof(string));
                regras.Columns.Add("AliquotaISS", typeof(decimal));
                regras.Columns.Add("TipoRetencaoISSQN", typeof(int));
                regras.Columns.Add("Retencao", typeof(string));
                dgvRegras.DataSource = regras;

                cmbTribISSQN.DataSource = OpcoesTributacao();
                cmbTribISSQN.DisplayMember = "Descricao";
                cmbTribISSQN.ValueMember = "Codigo";
                cmbRetencao.DataSource = OpcoesRetencao();
                cmbRetencao.DisplayMember = "Descricao";
                cmbRetencao.ValueMember = "Codigo";

                AtualizarEmpresas();
                NovoCadastro();
                if (codigo > 0) CarregarCadastro(codigo);
            }
            catch (Exception ex) { MostrarErro(ex); }
        }

        /// <summary>
        /// Fixed list of taxation types; the labels must stay equal to the CASE texts in
        /// CarregarCadastro so loaded rows show the same descriptions.
        /// </summary>
        private static DataTable OpcoesTributacao()
        {
            DataTable t = new DataTable();
            t.Columns.Add("Codigo", typeof(int));
            t.Columns.Add("Descricao", typeof(string));
            t.Rows.Add(1, "1 - Operação tributável");
            t.Rows.Add(2, "2 - Imunidade");
            t.Rows.Add(3, "3 - Exportação de serviço");
            t.Rows.Add(4, "4 - Não incidência");
            return t;
        }

        /// <summary>
        /// Fixed list of withholding types, mirrored by the CASE texts in CarregarCadastro.
        /// </summary>
        private static DataTable OpcoesRetencao()
        {
            DataTable t = new DataTable();
            t.Columns.Add("Codigo", typeof(int));
            t.Columns.Add("Descricao", typeof(string));
            t.Rows.Add(1, "1 - Não retido");
            t.Rows.Add(2, "2 - Retido pelo tomador");
            t.Rows.Add(3, "3 - Retido pelo intermediário");
            return t;
        }

        /// <summary>
        /// Reloads the whole company list each time it is called. Codigo is made the primary key so
        /// ObterEmpresa can use Rows.Find.
        /// </summary>
        private void AtualizarEmpresas()
        {
            try
            {
                empresas = new DataTable();
                using (SqlCommand c = new SqlCommand(@"
SELECT Codigo, CONVERT(varchar(12), Codigo) + ' - ' + ISNULL(Fantasia, Razao) AS Nome,
       ISNULL(NULLIF(Fantasia,''),Razao) AS Fantasia, Razao, IBGE, Cidade, Estado
FROM dbo.Empresa ORDER BY Codigo;", AbrirConexao()))
                using (SqlDataAdapter da = new SqlDataAdapter(c)) da.Fill(empresas);
                empresas.PrimaryKey = new DataColumn[] { empresas.Columns["Codigo"] };
            }
            finally
            {
                conn.desconectar();
            }
        }

        /// <summary>
        /// Throws when the list has not been loaded yet or the code is unknown, so callers never
        /// receive a null row.
        /// </summary>
        private DataRow ObterEmpresa(int codigoEmpresa)
        {
            DataRow row = empresas == null ? null : empresas.Rows.Find(codigoEmpresa);
            if (row == null)
                throw new InvalidOperationException("Empresa não encontrada. Informe uma empresa válida no campo Empresa.");
            return row;
        }

        /// <summary>
        /// Overwrites the municipality box with the company's own IBGE code as a suggestion;
        /// callers that need another municipality must set it afterwards.
        /// </summary>
        private void PreencherEmpresa(int codigoEmpresa)
        {
            DataRow row = ObterEmpresa(codigoEmpresa);
            txbCodEmpresa.Text = codigoEmpresa.ToString();
            txbNomeEmpresa.Text = Convert.ToString(row["Fantasia"]);
            txtMunicipioIBGE.Text = Convert.ToString(row["IBGE"]).Trim();
            lblMunicipioEmpresa.Text = "Município da empresa: " + row["Cidade"] + " / " + row["Estado"];
        }

        /// <summary>
        /// While the binding is being set up, SelectedValue can still be a DataRowView, and
        /// TryParse rejects it. Only type 1 (taxable) allows a rate and withholding. Any other type
        /// clears the rate and forces withholding to 1, the only combination btnAdicionarRegra
        /// accepts for those types.
        /// </summary>
        private void cmbTribISSQN_SelectedIndexChanged(object sender, EventArgs e)
        {
            int valor;
            if (cmbTribISSQN.SelectedValue == null || !int.TryParse(cmbTribISSQN.SelectedValue.ToString(), out valor)) return;
            bool tributacao = (valor == 1);
            txtAliquotaISS.Enabled = tributacao;
            cmbRetencao.Enabled = tributacao;
            if (!tributacao)
            {
                txtAliquotaISS.Clear();
                if (cmbRetencao.DataSource != null) cmbRetencao.SelectedValue = 1;
            }
        }

        /// <summary>
        /// Accepts only the ASCII characters '0' to '9'; an empty or null string returns false.
        /// </summary>
        private static bool SomenteDigitos(string valor)
        {
            if (string.IsNullOrEmpty(valor)) return false;
            foreach (char c in valor)
                if (c < '0' || c > '9') return false;
            return true;
        }

        /// <summary>
        /// Adds a rule, or rewrites `regraEmEdicao` when an edit is open, after checking the
        /// company, the seven-digit municipality code, the rate and the type rules.
        /// </summary>
        private void btnAdicionarRegra_Click(object sender, EventArgs e)
        {
            try
            {
                int empresa;
                if (!int.TryParse(txbCodEmpresa.Text.Trim(), out empresa) || empresa <= 0)
                    throw new InvalidOperationException("Informe e localize a empresa antes de adicionar a regra.");
                DataRow rowEmpresa = ObterEmpresa(empresa);

                string municipio = txtMunicipioIBGE.Text.Trim();
                // Example: "1234567" passes, while "123456", "12a4567" and seven zeros are
                // rejected.
                if (municipio.Length != 7 || !SomenteDigitos(municipio) || municipio == "0000000")
                    throw new InvalidOperationException("Informe o código IBGE do município com 7 dígitos.");

                int tribISS = Convert.ToInt32(cmbTribISSQN.SelectedValue);
                int retencao = Convert.ToInt32(cmbRetencao.SelectedValue);
                object aliquota = DBNull.Value;
                if (!string.IsNullOrWhiteSpace(txtAliquotaISS.Text))
                {
                    decimal valor;
                    // Uses pt-BR rules with only a decimal point allowed, so "5,25" parses to
                    // 5.25. "5.25" fails, because '.' is the group separator there, and "-1" fails
                    // because no sign is allowed.
                    if (!decimal.TryParse(txtAliquotaISS.Text.Trim(), NumberStyles.AllowDecimalPoint, CultureInfo.GetCultureInfo("pt-BR"), out valor) || valor < 0 || valor > 100)
                        throw new InvalidOperationException("Informe a alíquota entre 0 e 100, com vírgula decimal e sem separador de milhar.");
                    // Example: "5,255" rounds to 5.26, which differs from 5.255, so it is
                    // rejected; this keeps values inside the decimal(5,2) parameter used by
                    // InserirRegra.
                    if (decimal.Round(valor, 2) != valor)
                        throw new InvalidOperationException("Use no máximo duas casas decimais na alíquota.");
                    aliquota = valor;
                }
                // A blank rate stays DBNull. For types 2 to 4, withholding must be 1 and the rate
                // blank.
                if ((tribISS != 1) && (retencao != 1 || aliquota != DBNull.Value))
                    throw new InvalidOperationException("Para operação não tributável, não informe alíquota nem retenção de ISS.");
                // Company plus municipality must be unique within the record. The row being edited
                // is skipped so it can keep its own key.
                foreach (DataRow row in regras.Rows)
                {
                    if (row == regraEmEdicao) continue;
                    if ((int)row["CodEmp"] == empresa && (string)row["MunicipioIBGE"] == municipio)
                        throw new InvalidOperationException("Já existe uma regra para essa empresa e município nesta tributação.");
                }

                // Editing writes straight into the existing row; only new rows are added to the
                // table.
                DataRow r = regraEmEdicao ?? regras.NewRow();
                r["CodEmp"] = empresa;
                // The display texts are stored next to the codes because the grid shows the text
                // columns while saving uses the code columns.
                r["Empresa"] = Convert.ToString(rowEmpresa["Nome"]);
                r["MunicipioIBGE"] = municipio;
                r["TribISSQN"] = tribISS;
                r["Tributacao"] = cmbTribISSQN.Text;
                r["AliquotaISS"] = aliquota;
                r["TipoRetencaoISSQN"] = retencao;
                r["Retencao"] = cmbRetencao.Text;
                if (regraEmEdicao == null) regras.Rows.Add(r);
                alterado = true;
                LimparEditor();
            }
            catch (Exception ex) { MostrarErro(ex); }
        }

        /// <summary>
        /// Returns the editor to add mode with empty fields and default types. It also clears the
        /// grid selection, so Edit and Remove need a new choice.
        /// </summary>
        private void LimparEditor()
        {
            regraEmEdicao = null;
            txbCodEmpresa.Clear();
            txbNomeEmpresa.Clear();
            txtMunicipioIBGE.Clear();
            txtAliquotaISS.Clear();
            lblMunicipioEmpresa.Text = "Selecione a empresa para sugerir seu município; ajuste o IBGE se necessário.";
            cmbTribISSQN.SelectedValue = 1;
            cmbRetencao.SelectedValue = 1;
            btnAdicionarRegra.Text = "Adicionar regra";
            btnCancelarEdicao.Enabled = true;
            dgvRegras.ClearSelection();
        }

        /// <summary>
        /// Only one edit can be open at a time. Because the grid is bound to a DataTable, each
        /// DataBoundItem is a DataRowView.
        /// </summary>
        private void btnEditarRegra_Click(object sender, EventArgs e)
        {
            if (dgvRegras.SelectedRows.Count == 0) return;
            if (regraEmEdicao != null) { MessageBox.Show("Conclua ou cancele a edição atual."); return; }
            regraEmEdicao = ((DataRowView)dgvRegras.SelectedRows[0].DataBoundItem).Row;
            PreencherEmpresa(Convert.ToInt32(regraEmEdicao["CodEmp"]));
            // Restores the rule's own municipality after PreencherEmpresa replaced it with the
            // company's.
            txtMunicipioIBGE.Text = Convert.ToString(regraEmEdicao["MunicipioIBGE"]);
            // Setting the type fires SelectedIndexChanged, which can clear the rate and reset
            // withholding, so withholding and rate are set after it.
            cmbTribISSQN.SelectedValue = regraEmEdicao["TribISSQN"];
            cmbRetencao.SelectedValue = regraEmEdicao["TipoRetencaoISSQN"];
            // Formats the rate as pt-BR "0.00" (5.25 becomes "5,25") so it passes the parse in
            // btnAdicionarRegra unchanged.
            txtAliquotaISS.Text = regraEmEdicao.IsNull("AliquotaISS") ? "" : ((decimal)regraEmEdicao["AliquotaISS"]).ToString("0.00", CultureInfo.GetCultureInfo("pt-BR"));
            btnAdicionarRegra.Text = "Aplicar edição";
            btnCancelarEdicao.Enabled = true;
        }

        /// <summary>
        /// Removes the row from memory only; Gravar deletes all stored rules and reinserts only the
        /// remaining rows.
        /// </summary>
        private void btnRemoverRegra_Click(object sender, EventArgs e)
        {
            if (regraEmEdicao != null) { MessageBox.Show("Conclua ou cancele a edição atual."); return; }
            if (dgvRegras.SelectedRows.Count == 0) return;
            if (MessageBox.Show("Remover a regra selecionada? A alteração será efetivada ao gravar.", "Tributação de serviços",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            regras.Rows.Remove(((DataRowView)dgvRegras.SelectedRows[0].DataBoundItem).Row);
            alterado = true;
        }

        /// <summary>
        /// Treats any text left in the editor as a draft. Returns true without asking when nothing
        /// is pending; otherwise returns the user's answer.
        /// </summary>
        private bool PodeDescartar()
        {
            bool rascunho = regraEmEdicao != null || txbCodEmpresa.Text.Length > 0 || txbNomeEmpresa.Text.Length > 0 || txtMunicipioIBGE.Text.Length > 0 || txtAliquotaISS.Text.Length > 0;
            return !(alterado || rascunho) || MessageBox.Show("Descartar as alterações ainda não gravadas?", "Tributação de serviços",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// `carregando` is set while fields are cleared so CampoAlterado ignores those changes, and
        /// `alterado` is reset last.
        /// </summary>
        private void NovoCadastro()
        {
            carregando = true;
            codigoCarregado = 0; versaoCarregada = null;
            txtCodigo.Clear(); txtDescricao.Clear(); chkInativo.Checked = false; regras.Clear();
            LimparEditor(); lblAuditoria.Text = "Novo cadastro"; carregando = false; alterado = false;
            txtDescricao.Focus();
        }

        private void btnNovo_Click(object sender, EventArgs e) { if (PodeDescartar()) NovoCadastro(); }

        /// <summary>
        /// A blank code returns 0, meaning insert a new record. Any other text must be a positive
        /// integer, or an exception is thrown.
        /// </summary>
        private int CodigoInformadoParaGravacao()
        {
            if (string.IsNullOrWhiteSpace(txtCodigo.Text)) return 0;
            int valor;
            if (!int.TryParse(txtCodigo.Text.Trim(), out valor) || valor <= 0)
                throw new InvalidOperationException("O código da tributação deve ser um número inteiro maior que zero.");
            return valor;
        }

        /// <summary>
        /// Refuses to save with an empty description, no rules, or a filled editor, so an unapplied
        /// rule is not silently dropped.
        /// </summary>
        private void btnGravar_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(txtDescricao.Text))
                    throw new InvalidOperationException("Informe a descrição da tributação.");
                if (regras.Rows.Count == 0)
                    throw new InvalidOperationException("Adicione pelo menos uma regra.");
                if (regraEmEdicao != null || txbCodEmpresa.Text.Length > 0 || txbNomeEmpresa.Text.Length > 0 || txtMunicipioIBGE.Text.Length > 0 || txtAliquotaISS.Text.Length > 0)
                    throw new InvalidOperationException("Adicione/aplique a regra preenchida ou clique em Cancelar edição antes de gravar.");

                bool ehNovo = string.IsNullOrWhiteSpace(txtCodigo.Text);
                int id = CodigoInformadoParaGravacao();
                // The version is sent only when the typed code is the loaded record's. For another
                // code it is null, and the UPDATE's WHERE then matches on Codigo alone.
                byte[] versao = (!ehNovo && id == codigoCarregado) ? versaoCarregada : null;
                SqlConnection db = AbrirConexao();
                using (SqlTransaction tx = db.BeginTransaction())
                {
                    try
                    {
                        // An insert returns the generated code through OUTPUT. An update must
                        // affect exactly one row; otherwise the row was changed or deleted and the
                        // transaction is rolled back.
                        string sql = ehNovo
                            ? @"
INSERT INTO dbo.TributacaoServicoC (Descricao, Inativo, UsuarioUltimaGravacao, DataHoraUltimaGravacao)
OUTPUT INSERTED.Codigo VALUES (@Descricao, @Inativo, @Usuario, SYSDATETIME());"
                            : @"
UPDATE dbo.TributacaoServicoC SET Descricao=@Descricao, Inativo=@Inativo,
UsuarioUltimaGravacao=@Usuario, DataHoraUltimaGravacao=SYSDATETIME()
WHERE Codigo=@Codigo AND (@Versao IS NULL OR VersaoRegistro=@Versao);";
                        using (SqlCommand c = new SqlCommand(sql, db, tx))
                        {
                            c.Parameters.Add("@Descricao", SqlDbType.NVarChar, 120).Value = txtDescricao.Text.Trim();
                            c.Parameters.Add("@Inativo", SqlDbType.VarChar, 1).Value = chkInativo.Checked ? "S" : "N";
                            string usuario = Convert.ToString(parametros.usuario);
                            // Truncated to 100 characters to fit the parameter size.
                            c.Parameters.Add("@Usuario", SqlDbType.NVarChar, 100).Value = usuario.Length > 100 ? usuario.Substring(0, 100) : usuario;
                            if (ehNovo)
                                id = Convert.ToInt32(c.ExecuteScalar());
                            else
                            {
                                c.Parameters.Add("@Codigo", SqlDbType.Int).Value = id;
                                c.Parameters.Add("@Versao", SqlDbType.Timestamp, 8).Value = (object)versao ?? DBNull.Value;
                                if (c.ExecuteNonQuery() != 1)
                                    throw new DBConcurrencyException("Outro usuário alterou ou excluiu este cadastro. Pesquise e carregue novamente antes de gravar.");
                            }
                        }

                        // Rules are replaced rather than compared: all stored ones for this code
                        // are deleted and each in-memory row is inserted again in the same
                        // transaction.
                        using (SqlCommand del = new SqlCommand("DELETE FROM dbo.TributacaoServicoD WHERE CodTributacaoServicoC=@Codigo;", db, tx))
                        {
                            del.Parameters.Add("@Codigo", SqlDbType.Int).Value = id;
                            del.ExecuteNonQuery();
                        }
                        foreach (DataRow row in regras.Rows)
                            InserirRegra(db, tx, id, row);
                        tx.Commit();
                    }
                    catch
                    {
                        // Any failure undoes the header change and the rule rewrite together, then
                        // is rethrown to the outer handler for display.
                        tx.Rollback();
                        throw;
                    }
                }

                // The code is kept even if the reload fails, so a later save updates this record
                // instead of inserting a new one.
                codigoCarregado = id;
                txtCodigo.Text = id.ToString();
                alterado = false;
                // Calls conn.desconectar() before CarregarCadastro, which goes through
                // AbrirConexao again.
                conn.desconectar();
                // The reload fetches the new VersaoRegistro. If it fails, the old version is
                // cleared and the user is told to search again before editing.
                try { CarregarCadastro(id); }
                catch (Exception recarregar)
                {
                    versaoCarregada = null;
                    throw new InvalidOperationException("Cadastro gravado, mas não foi possível recarregá-lo. Use Buscar antes de editar novamente. " + recarregar.Message);
                }
                MessageBox.Show("Tributação de serviços gravada com sucesso.", "Cadastro", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex) { MostrarErro(ex); }
            finally { conn.desconectar(); }
        }

        /// <summary>
        /// Inserts one rule inside the caller's transaction. A DBNull rate is passed through as a
        /// database null.
        /// </summary>
        private static void InserirRegra(SqlConnection db, SqlTransaction tx, int id, DataRow r)
        {
            using (SqlCommand c = new SqlCommand(@"
INSERT INTO dbo.TributacaoServicoD
(CodTributacaoServicoC, CodEmp, MunicipioIBGE, TribISSQN, AliquotaISS, TipoRetencaoISSQN)
VALUES (@Cadastro, @Empresa, @Municipio, @Trib, @Aliquota, @Retencao);", db, tx))
            {
                c.Parameters.Add("@Cadastro", SqlDbType.Int).Value = id;
                c.Parameters.Add("@Empresa", SqlDbType.Int).Value = r["CodEmp"];
                c.Parameters.Add("@Municipio", SqlDbType.VarChar, 7).Value = r["MunicipioIBGE"];
                c.Parameters.Add("@Trib", SqlDbType.TinyInt).Value = r["TribISSQN"];
                SqlParameter pAliq = c.Parameters.Add("@Aliquota", SqlDbType.Decimal);
                // Precision 5 and scale 2 allow values up to 999.99, so the accepted range of 0 to
                // 100 fits.
                pAliq.Precision = 5;
                pAliq.Scale = 2;
                pAliq.Value = r["AliquotaISS"];
                c.Parameters.Add("@Retencao", SqlDbType.TinyInt).Value = r["TipoRetencaoISSQN"];
                c.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Reads the header and its rules within one serializable transaction so both come from the
        /// same state, and only then updates the form. If the code is not found, the form is left
        /// unchanged.
        /// </summary>
        private void CarregarCadastro(int id)
        {
            DataTable cab = new DataTable();
            // Cloning `regras` gives the result table the same column names and types, so
            // ImportRow below copies the values column by column.
            DataTable itens = regras.Clone();
            try
            {
                SqlConnection db = AbrirConexao();
                using (SqlTransaction tx = db.BeginTransaction(IsolationLevel.Serializable))
                {
                    using (SqlCommand c = new SqlCommand("SELECT * FROM dbo.TributacaoServicoC WHERE Codigo=@Codigo;", db, tx))
                    {
                        c.Parameters.Add("@Codigo", SqlDbType.Int).Value = id;
                        using (SqlDataAdapter da = new SqlDataAdapter(c)) da.Fill(cab);
                    }
                    if (cab.Rows.Count == 0) throw new InvalidOperationException("Cadastro não encontrado.");
                    using (SqlCommand c = new SqlCommand(@"
SELECT d.CodEmp, CONVERT(varchar(12),e.Codigo)+' - '+ISNULL(e.Fantasia,e.Razao) AS Empresa,
d.MunicipioIBGE, CONVERT(int,d.TribISSQN) AS TribISSQN,
CASE d.TribISSQN WHEN 1 THEN N'1 - Operação tributável' WHEN 2 THEN N'2 - Imunidade'
WHEN 3 THEN N'3 - Exportação de serviço' ELSE N'4 - Não incidência' END AS Tributacao,
d.AliquotaISS, CONVERT(int,d.TipoRetencaoISSQN) AS TipoRetencaoISSQN,
CASE d.TipoRetencaoISSQN WHEN 1 THEN N'1 - Não retido' WHEN 2 THEN N'2 - Retido pelo tomador'
ELSE N'3 - Retido pelo intermediário' END AS Retencao
FROM dbo.TributacaoServicoD d INNER JOIN dbo.Empresa e ON e.Codigo=d.CodEmp
WHERE d.CodTributacaoServicoC=@Codigo ORDER BY d.CodEmp,d.MunicipioIBGE;", db, tx))
                    {
                        c.Parameters.Add("@Codigo", SqlDbType.Int).Value = id;
                        using (SqlDataAdapter da = new SqlDataAdapter(c)) da.Fill(itens);
                    }
                    tx.Commit();
                }
            }
            finally { conn.desconectar(); }
            // Fields are filled with `carregando` set, so these assignments do not mark the record
            // as changed; the finally block clears the flag even on an error.
            carregando = true;
            try
            {
                DataRow row = cab.Rows[0];
                codigoCarregado = id;
                // The cast requires VersaoRegistro to be non-null.
                versaoCarregada = (byte[])row["VersaoRegistro"];
                txtCodigo.Text = id.ToString();
                txtDescricao.Text = Convert.ToString(row["Descricao"]);
                chkInativo.Checked = Convert.ToString(row["Inativo"]) == "S";
                regras.Clear();
                foreach (DataRow r in itens.Rows) regras.ImportRow(r);
                LimparEditor();
                lblAuditoria.Text = "Última gravação: " + Convert.ToDateTime(row["DataHoraUltimaGravacao"]).ToString("dd/MM/yyyy HH:mm:ss") + " | " + row["UsuarioUltimaGravacao"];
                alterado = false;
            }
            finally { carregando = false; }
        }

        /// <summary>
        /// Deletes only when the stored version still matches the loaded one. The default button is
        /// No.
        /// </summary>
        private void btnExcluir_Click(object sender, EventArgs e)
        {
            if (codigoCarregado == 0) return;
            if (MessageBox.Show("Excluir definitivamente a tributação carregada e suas regras? Para preservar o cadastro, você pode marcá-lo como inativo.",
                "Excluir", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            try
            {
                SqlConnection db = AbrirConexao();
                using (SqlTransaction tx = db.BeginTransaction())
                {
                    try
                    {
                        using (SqlCommand c = new SqlCommand("DELETE FROM dbo.TributacaoServicoC WHERE Codigo=@Codigo AND VersaoRegistro=@Versao;", db, tx))
                        {
                            c.Parameters.Add("@Codigo", SqlDbType.Int).Value = codigoCarregado;
                            c.Parameters.Add("@Versao", SqlDbType.Timestamp, 8).Value = versaoCarregada;
                            if (c.ExecuteNonQuery() != 1) throw new DBConcurrencyException("Cadastro alterado ou excluído por outro usuário. Carregue novamente.");
                        }
                        tx.Commit();
                    }
                    catch { tx.Rollback(); throw; }
                }
                // Clears the form after a successful delete, leaving no loaded record.
                NovoCadastro();
            }
            catch (SqlException ex)
            {
                // SQL Server error 547 is a constraint conflict; here the user is told to mark the
                // record inactive instead.
                if (ex.Number == 547)
                    MessageBox.Show("Esta tributação possui vínculos. Marque-a como inativa em vez de excluir.");
                else
                    MostrarErro(ex);
            }
            catch (Exception ex) { MostrarErro(ex); }
            finally { conn.desconectar(); }
        }

        /// <summary>
        /// Builds a search dialog in code. The search runs once when the dialog is shown and again
        /// on the button or Enter, and the chosen code is loaded after OK.
        /// </summary>
        private void btnBuscar_Click(object sender, EventArgs e)
        {
            if (!PodeDescartar()) return;
            using (Form w = new Form())
            using (TextBox txtBusca = new TextBox())
            using (Button btnBusca = new Button())
            using (Button btnOk = new Button())
            using (DataGridView dg = new DataGridView())
            {
                w.Text = "Pesquisar tributação de serviços — código ou descrição";
                w.StartPosition = FormStartPosition.CenterParent;
                w.Size = new Size(780, 460);
                w.MinimizeBox = false;
                txtBusca.SetBounds(12, 12, 560, 25);
                txtBusca.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                txtBusca.MaxLength = 120;
                btnBusca.Text = "Pesquisar";
                btnBusca.SetBounds(584, 10, 160, 28);
                btnBusca.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                dg.SetBounds(12, 50, 732, 310);
                dg.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                dg.ReadOnly = true;
                dg.AllowUserToAddRows = false;
                dg.AllowUserToDeleteRows = false;
                dg.MultiSelect = false;
                dg.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dg.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                btnOk.Text = "Selecionar";
                btnOk.SetBounds(584, 374, 160, 30);
                btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                int selecionado = 0;
                // Numeric text searches by exact code only, so "12" finds code 12 but not
                // descriptions containing "12". Other text matches any description that contains
                // it.
                EventHandler buscar = (s, a) =>
                {
                    try
                    {
                        DataTable t = new DataTable();
                        int normalizado; string texto = txtBusca.Text.Trim();
                        using (SqlCommand c = new SqlCommand(@"
SELECT Codigo, Descricao, Inativo FROM dbo.TributacaoServicoC
WHERE (@Codigo IS NOT NULL AND Codigo=@Codigo)
OR (@Codigo IS NULL AND CHARINDEX(@Texto, Descricao)>0) ORDER BY Descricao;", AbrirConexao()))
                        {
                            c.Parameters.Add("@Codigo", SqlDbType.Int).Value = int.TryParse(texto, out normalizado) ? (object)normalizado : DBNull.Value;
                            c.Parameters.Add("@Texto", SqlDbType.NVarChar, 120).Value = texto;
                            using (SqlDataAdapter da = new SqlDataAdapter(c)) da.Fill(t);
                        }
                        dg.DataSource = t;
                    }
                    catch (Exception ex) { MostrarErro(ex); }
                    finally { conn.desconectar(); }
                };
                // `selecionado` is captured by the closure; setting the dialog's DialogResult
                // closes the modal window.
                EventHandler selecionarHandler = (s, a) =>
                {
                    if (dg.SelectedRows.Count == 0) return;
                    selecionado = Convert.ToInt32(dg.SelectedRows[0].Cells["Codigo"].Value);
                    w.DialogResult = DialogResult.OK;
                };
                btnBusca.Click += buscar;
                btnOk.Click += selecionarHandler;
                // A RowIndex of -1 is the header row, so double-clicking a column title does not
                // select anything.
                dg.CellDoubleClick += (s, args) => { if (args.RowIndex >= 0) selecionarHandler(s, EventArgs.Empty); };
                w.Controls.AddRange(new Control[] { txtBusca, btnBusca, dg, btnOk });
                w.AcceptButton = btnBusca;
                w.Shown += buscar;
                if (w.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        CarregarCadastro(selecionado);
                    }
                    catch (Exception ex) { MostrarErro(ex); }
                }
            }
        }

        private void btnCancelarEdicao_Click(object sender, EventArgs e) { LimparEditor(); }
        private void btnSair_Click(object sender, EventArgs e) { Close(); }
        /// <summary>
        /// Shared change handler for the fields; ignored while `carregando` is set.
        /// </summary>
        private void CampoAlterado(object sender, EventArgs e) { if (!carregando) alterado = true; }
        private void CadTributacaoServico_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled when the user declines to discard pending changes.
            if (!PodeDescartar()) e.Cancel = true;
        }
        /// <summary>
        /// Escape (key value 27) on an empty code asks whether to close the form. With a code
        /// present, it starts a new record if discarding is allowed.
        /// </summary>
        private void CadTributacaoServico_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue.Equals(27))
            {
                if (txtCodigo.Text == "")
                {
                    if (MessageBox.Show("Confirma Saída da Tributacao?", "Tributação", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1).ToString().ToUpper() == "YES") { this.Close(); }
                    else { MessageBox.Show("Cuidado, você pode perder a Tributação", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information); }
                }
                else if (PodeDescartar()) { NovoCadastro(); txtCodigo.Focus(); }
            }
            // Enter moves focus like Tab, and Shift+Enter moves back, because "+" stands for Shift
            // in SendKeys syntax.
            if (e.KeyCode == Keys.Return) { SendKeys.Send((e.Shift ? "+" : "") + "{TAB}"); }
        }
        private void MostrarErro(Exception ex) { MessageBox.Show(this,ex.Message,"Tributação de serviços",MessageBoxButtons.OK,MessageBoxIcon.Warning); }

        /// <summary>
        /// Resolves what was typed in the company name box. A number is taken as a company code;
        /// other text is matched, case-insensitively, as a substring of the trade or legal name.
        /// </summary>
        private void txbNomeEmpresa_Leave(object sender, EventArgs e)
        {
            try
            {
                string entrada = txbNomeEmpresa.Text.Trim();
                if (entrada.Length == 0) { txbCodEmpresa.Clear(); txtMunicipioIBGE.Clear(); lblMunicipioEmpresa.Text = "Informe a empresa para sugerir seu município."; return; }
                // Reloads the companies first so ones added since the form opened can be found.
                AtualizarEmpresas();
                int codigo;
                if (int.TryParse(entrada, out codigo)) { PreencherEmpresa(codigo); return; }
                DataRow encontrada = null; int quantidade = 0;
                foreach (DataRow row in empresas.Rows)
                {
                    string fantasia = Convert.ToString(row["Fantasia"]);
                    string razao = Convert.ToString(row["Razao"]);
                    if (fantasia.IndexOf(entrada, StringComparison.CurrentCultureIgnoreCase) >= 0 ||
                        razao.IndexOf(entrada, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    { encontrada = row; quantidade++; }
                }
                if (quantidade == 0) throw new InvalidOperationException("Empresa não encontrada.");
                // Exactly one match is filled directly. Several matches open the company search,
                // with the typed text passed through parametros.pesquisa.
                if (quantidade == 1) { PreencherEmpresa(Convert.ToInt32(encontrada["Codigo"])); return; }
                // Resetting parametros.codigo to 0 means that closing the search without a choice
                // leaves no code, which takes the else branch below.
                parametros.codigo = 0;
                parametros.pesquisa = entrada;
                using (Aplic_Busca.PesquisaEmpresa pesquisa = new Aplic_Busca.PesquisaEmpresa()) pesquisa.ShowDialog(this);
                // The list is reloaded again before filling the chosen company.
                if (parametros.codigo > 0) { AtualizarEmpresas(); PreencherEmpresa(parametros.codigo); }
                else { txbCodEmpresa.Clear(); txbNomeEmpresa.Clear(); txtMunicipioIBGE.Clear(); lblMunicipioEmpresa.Text = "Nenhuma empresa selecionada."; }
            }
            catch (Exception ex) { txbCodEmpresa.Clear(); txbNomeEmpresa.Clear(); txtMunicipioIBGE.Clear(); lblMunicipioEmpresa.Text = "Informe uma empresa válida."; MostrarErro(ex); }
        }
    }
}
