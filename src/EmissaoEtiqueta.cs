/*
 * Builds, saves and reloads lists of products to print as labels, and sets up a label printer
 * through the ACBrETQ component. Load runs first: it points the shared command at a connection,
 * creates acbrEtq, makes sure the default model from Parametros.ini is registered, then fills the
 * model and user lists. It also reads the company's name and CNPJ and adapts the price columns to
 * system parameters. Last, it loads the grid with the logged user's saved items. Products are
 * added to the grid one row per label. Saving writes a header to EtiquetaC and passes its key to
 * InsereEtiquetaD for the items. The conn helper and the comando command are shared by all these
 * steps, and the iten counter numbers the grid rows.
 */
using ACBrLib.Core.ETQ;
using ACBrLib.ETQ;
using Comercial;
using Principal.Classes;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;


namespace Principal
{
    public partial class EmissaoEtiqueta : Form
    {
        /// <summary>
        /// Shared connection helper; the methods below wrap each query in their own conectar and
        /// desconectar calls instead of keeping a connection open between methods.
        /// </summary>
        private Conexao conn = new Conexao();
        /// <summary>
        /// Reused for the INSERT, UPDATE and DELETE statements; its Connection is assigned once in
        /// Load. Each use therefore clears Parameters first, or parameters from the previous
        /// statement would stay attached.
        /// </summary>
        private SqlCommand comando = new SqlCommand();
        private LogoEmpresa logoempresa = new LogoEmpresa();
        private BuscaProdutoCadastro buscaProd = new BuscaProdutoCadastro();

        /// <summary>
        /// Created in Load. inicializaACBR, LoadConfig and SaveConfig all read or write its Config,
        /// so they depend on Load having run.
        /// </summary>
        private ACBrETQ acbrEtq;

        public int codigo = 0;
        /// <summary>
        /// Number for the first grid column of the next row; buscaEtiquetasUsuario and
        /// insereProduto increment it for each row added, and LimpaTela resets it to 1.
        /// </summary>
        private int iten = 1;
        private decimal precovendadigitado = 0.0M;

        private string cnpjempresa = "";
        private string nomeempresa = "";

        /// <summary>
        /// Key of the EtiquetaC header most recently inserted by the save handler.
        /// </summary>
        private int codetiqueta = 0;

        private PrintDocument printDocument;

        private int largura;
        private int altura;
        private Font fonte;
        private SolidBrush cor;
        /// <summary>
        /// Settings file in the current working directory; this form reads MODELOPADRAO from
        /// section ETIQUETA and Terminal from section CAIXA.
        /// </summary>
        private IniFile ini = new IniFile($@"{Environment.CurrentDirectory.ToString()}\Parametros.ini");
        private int y = 50;
        private int num_frase = 1;
        private int pagina = 0;
        private int paginas_criadas = 0;
        private int indexImpressao = 0;
        private SizeF dimensaoItenNr { get; set; }
        private SizeF dimensaoProduto { get; set; }
        private SizeF dimensaoCodigo { get; set; }
        private SizeF dimensaoValorUnit { get; set; }
        private SizeF dimensaoQtde { get; set; }
        private SizeF dimensaoOBservacao { get; set; }
        private SizeF dimensaoValorTotal { get; set; }
        private SizeF dimensaoOperador { get; set; }
        public int _indiceProdutoAtual = 0;

        public EmissaoEtiqueta()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order of steps matters here: the default model is registered before the model list
        /// is loaded, so it can appear among the items. The user combo is filled before
        /// buscaEtiquetasUsuario reads its Text.
        /// </summary>
        private void EmissaoEtiqueta_Load(object sender, EventArgs e)
        {
            txbQuantidade.Text = "1";
            comando.Connection = conn.conectar();
            // The same instance is later configured by inicializaACBR and SaveConfig.
            acbrEtq = new ACBrETQ("", "");

            // Carregar Logo da Empresa
            string caminhoLogo = logoempresa.buscaLogoEmpresa(parametros.CodEmpresa.ToString());
            if (File.Exists(caminhoLogo))
            {
            }

            // Modelo padrão de etiqueta
            string modelo;
            // An absent or empty MODELOPADRAO leaves modelo as "". That skips the registration
            // step and leaves the model combo blank.
            if (ini.IniReadValue("ETIQUETA", "MODELOPADRAO") == "")
                modelo = "";
            else
                modelo = ini.IniReadValue("ETIQUETA", "MODELOPADRAO");

   

            if (!string.IsNullOrEmpty(modelo))
            {
                // Makes sure the default model has an active row for this company before the list
                // below is queried.
                HabilitarModeloSeNaoExistir(modelo);
            }

            CarregarModelosEtiquetaHabilitados();

            // This is assigned after the items are loaded. When the model is in the list, the
            // combo shows it as the current entry.
            cmbModeloEtiqueta.Text = modelo;

            // Preencher ComboBox de Usuários com Ativos
            string sql = "select Usuario from Usuario where Inativo = 'N' or Inativo is null";
            // Only active users are listed; a NULL Inativo counts as active.
            SqlDataAdapter da = new SqlDataAdapter(sql, conn.conectar());
            DataTable dt = new DataTable();

            dt.Clear();
            // Detaching the source before Fill and rebinding makes the combo bind to the newly
            // filled table.
            cmbUsuario.DataSource = null;
            da.Fill(dt);
            cmbUsuario.DataSource = dt;
            cmbUsuario.ValueMember = "Usuario";
            cmbUsuario.DisplayMember = "Usuario";
            cmbUsuario.SelectedItem = "";
            cmbUsuario.Refresh();
            conn.desconectar();

            // Preselects the logged user, whose saved items are loaded at the end of Load.
            cmbUsuario.Text = parametros.usuario; // Definir o usuário logado por padrão

            // Consultar dados da empresa (sem mexer nas conexões da impressão)
            string selectempresa;
            SqlCommand cmdempresa;
            SqlDataReader reader;

            // If this connection attempt fails, the error is shown and Load carries on to the
            // company query.
            try
            {
                conn.conectar();
            }
            catch (SqlException ex)
            {
                MessageBox.Show("Falha ao efetuar a conexão. Erro: " + ex);
            }
            finally
            {
                conn.desconectar();
            }

            // Only the first matching row is read. If no company row matches, nomeempresa and
            // cnpjempresa keep their empty initial values.
            selectempresa = "SELECT Razao, Fantasia, Cnpj, Ie, isnull(ProximaNFE,0) as ProximaNFE, EmiteNFE, RegimeEmpresa, isnull(CNAE, 0) as CNAE, isnull(ModeloNFe,0) as ModeloNFe, isnull(SerieNFe,0) as SerieNFe, ObservacaoNotaFiscal, Endereco, Bairro, Cidade, Telefone, NumeroEndereco, IBGE, CEP, AmbienteNFCE, IDTokenNFCE, CSCNFCE, isnull(CNPJSoftwareHouse,0) as CNPJSoftwareHouse, isnull(AssinaturaSoftwareHouse,0) as AssinaturaSoftwareHouse, isnull(CNPJEmitenteSAT,0) as CNPJEmitenteSAT, isnull(IEEmitenteSAT,0) as IEEmitenteSAT, VersaoXMLSAT FROM Empresa WHERE Codigo = '" + parametros.CodEmpresa.ToString() + "'";
            cmdempresa = new SqlCommand(selectempresa, conn.conectar());
            conn.conectar();
            reader = cmdempresa.ExecuteReader();

            if (reader.Read())
            {
                nomeempresa = reader["Fantasia"].ToString();
                cnpjempresa = reader["Cnpj"].ToString();
            }
            conn.desconectar();

            // Parâmetros
            BuscaParametros buscaparametros = new BuscaParametros();
            // Column 5 holds the sale price and column 10 the term price, matching the order of
            // values passed to Rows.Add. When term pricing is off, the term column is hidden.
            // Otherwise both headers take the configured descriptions.
            if (buscaparametros.buscaParamentros("PrecoPrazoVendas") == false)
            {
                dgvProduto.Columns[10].Visible = false;
            }
            else
            {
                dgvProduto.Columns[5].HeaderText = buscaparametros.buscaParamentrosString("DescricaoPrecoVista");
                dgvProduto.Columns[10].HeaderText = buscaparametros.buscaParamentrosString("DescricaoPrecoPrazo");
            }


            // Uses the user chosen above, which is the logged user when that name is in the list.
            buscaEtiquetasUsuario(cmbUsuario.Text);
        }




        /// <summary>
        /// Counts active rows for this model and company and inserts one when the count is zero.
        /// For example, if model "X" has only an inactive row, the count is 0 and a new active row
        /// is added. Errors are only shown as a warning, so Load continues.
        /// </summary>
        private void HabilitarModeloSeNaoExistir(string nomeModelo)
        {
            if (string.IsNullOrEmpty(nomeModelo)) return;

            try
            {
                // Closing first makes the following conectar start from a closed connection.
                conn.desconectar();

                // Verificar se o modelo já existe na tabela de habilitados
                string checkSql = @"SELECT COUNT(*) 
                               FROM ModeloEtiquetaHabilitado 
                               WHERE NomeModelo = @NomeModelo 
                               AND Ativo = 'S'
                               AND CodEmp = @CodEmp";

                SqlCommand checkCmd = new SqlCommand(checkSql, conn.conectar());
                checkCmd.Parameters.AddWithValue("@NomeModelo", nomeModelo);
                checkCmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);

                conn.conectar();
                // COUNT(*) always returns one int value, so the cast holds.
                int existe = (int)checkCmd.ExecuteScalar();
                conn.desconectar();

                // Se não existir na lista de habilitados, inserir automaticamente
                if (existe == 0)
                {
                    conn.conectar();
                    // Runs on the shared comando, whose connection was set in Load.
                    comando.CommandText = @"INSERT INTO ModeloEtiquetaHabilitado 
                                  (NomeModelo, Ativo, DataCadastro, CodEmp) 
                                  VALUES (@NomeModelo, 'S', GETDATE(), @CodEmp)";
                    // Removes parameters left by earlier statements on the shared command.
                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@NomeModelo", nomeModelo);
                    comando.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
                    comando.ExecuteNonQuery();
                    conn.desconectar();

                    System.Diagnostics.Debug.WriteLine($"[MIGRAÇÃO] Modelo '{nomeModelo}' inserido automaticamente na tabela.");
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine($"[ERRO MIGRAÇÃO] {ex.Message}");
                MessageBox.Show("Aviso: Não foi possível migrar o modelo de etiqueta.\n" + ex.Message,
                               "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                conn.desconectar();
            }
        }

        /// <summary>
        /// Refills the model combo from two sources: models active for this company in
        /// ModeloEtiquetaHabilitado, and every name in EtiquetaModelo. UNION and DISTINCT leave one
        /// sorted entry per name. For example, {A, B} plus {B, C} shows A, B, C. If that query
        /// fails, a second query reads only the first table. A message appears only when both
        /// queries fail.
        /// </summary>
        private void CarregarModelosEtiquetaHabilitados()
        {
            // Clearing first keeps repeated calls from duplicating entries.
            cmbModeloEtiqueta.Items.Clear();

            try
            {
                // Closes any open connection before the query opens one.
                conn.desconectar();

                // Query para buscar modelos de AMBAS as tabelas (compatibilidade)
                string sql = @"
            SELECT DISTINCT NomeModelo 
            FROM (
                -- Modelos da nova tabela
                SELECT NomeModelo 
                FROM ModeloEtiquetaHabilitado 
                WHERE Ativo = 'S' 
                AND CodEmp = @CodEmp
                
                UNION
                
                -- Modelos da tabela antiga (se existir)
                SELECT NomeModelo as NomeModelo
                FROM EtiquetaModelo
                
            ) AS Modelos
            ORDER BY NomeModelo";

                SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);

                conn.conectar();
                SqlDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    cmbModeloEtiqueta.Items.Add(reader["NomeModelo"].ToString());
                }

                reader.Close();
            }
            catch (Exception)
            {
                // Método de fallback - tentar apenas nova tabela
                try
                {
                    // Closes the connection left by the failed query before the fallback runs.
                    conn.desconectar();
                    string sqlFallback = @"SELECT NomeModelo 
                                   FROM ModeloEtiquetaHabilitado 
                                   WHERE Ativo = 'S' 
                                   AND CodEmp = @CodEmp
                                   ORDER BY NomeModelo";

                    SqlCommand cmdFallback = new SqlCommand(sqlFallback, conn.conectar());
                    cmdFallback.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);

                    conn.conectar();
                    SqlDataReader readerFallback = cmdFallback.ExecuteReader();

                    while (readerFallback.Read())
                    {
                        cmbModeloEtiqueta.Items.Add(readerFallback["NomeModelo"].ToString());
                    }

                    readerFallback.Close();
                }
                catch (Exception fallbackEx)
                {
                    MessageBox.Show("Erro ao carregar modelos de etiqueta: " + fallbackEx.Message,
                                   "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                conn.desconectar();
            }
        }

        /// <summary>
        /// Reloads the grid from the EtiquetaD rows saved under the given user. A null user becomes
        /// "", which matches only rows saved with an empty user. The grid is cleared but iten is
        /// not reset, so row numbers continue from its current value.
        /// </summary>
        private void buscaEtiquetasUsuario(string usuario)
        {
            dgvProduto.Rows.Clear();

            conn.desconectar();
            string sql3 = "SELECT CodProduto, NomeProduto, CodFabricante, Unidade, isnull(PrecoPrazo,0) PrecoPrazo, isnull(PrecoVenda,0) PrecoVenda, isnull(PrecoPromocao,0) PrecoPromocao, isnull(PrecoGelado,0) PrecoGelado, DescricaoResumida FROM EtiquetaD WHERE Usuario  = @Usuario";
            SqlCommand cmd3 = new SqlCommand(sql3, conn.conectar());
            cmd3.Parameters.AddWithValue("@Usuario", usuario ?? "");
            conn.conectar();

            SqlDataReader reader3 = cmd3.ExecuteReader();
            while (reader3.Read())
            {
                // The ISNULLs in the query make each price 0 instead of NULL, so these parses
                // receive a number. The parse uses the current culture.
                decimal vlrItemsemformatacao = decimal.Parse(reader3["PrecoVenda"].ToString());
                decimal vlrItemPromocaosemformatacao = decimal.Parse(reader3["PrecoPromocao"].ToString());
                decimal vlrPrecoGeladosemformatacao = decimal.Parse(reader3["PrecoGelado"].ToString());
                decimal PrecoPrazosemformatacao = decimal.Parse(reader3["PrecoPrazo"].ToString());

                // Values follow the same column order as insereProduto. The shelf-life column is
                // always "0" here, and the term price is added without N2 formatting.
                this.dgvProduto.Rows.Add(iten, Convert.ToInt32(reader3["CodProduto"]), reader3["NomeProduto"].ToString(), reader3["DescricaoResumida"].ToString(), reader3["Unidade"].ToString(), vlrItemsemformatacao.ToString("N2"), vlrItemPromocaosemformatacao.ToString("N2"), vlrPrecoGeladosemformatacao.ToString("N2"), reader3["CodFabricante"].ToString(), "0", PrecoPrazosemformatacao.ToString());
                this.dgvProduto.ClearSelection();

                iten++;
            }
            conn.desconectar();

            // The quantity label shows the grid's row count.
            atualizaTotais();
        }


        /// <summary>
        /// Prepares the printer settings screen. It first fills the port list with fixed entries
        /// plus each installed printer prefixed with "RAW:". It then binds the enum combos with
        /// their defaults and points the component's log at a Docs folder under the program
        /// directory. Finally it applies the EtiquetaConfiguracao row stored for this terminal.
        /// </summary>
        private void inicializaACBR()
        {



            string terminal = ini.IniReadValue("CAIXA", "Terminal");

            cbbPortas.Items.Add("LPT1");
            cbbPortas.Items.Add("LPT2");
            cbbPortas.Items.Add(@"\\localhost\Epson");
            cbbPortas.Items.Add(@"c:\temp\etq.txt");
            // The index is taken while the file-path entry is the last item, before the TCP entry
            // and printers are added. The default selection is therefore that file path.
            cbbPortas.SelectedIndex = cbbPortas.Items.Count - 1;
            cbbPortas.Items.Add("TCP:192.168.0.31:9100");

            foreach (string printer in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                this.cbbPortas.Items.Add("RAW:" + printer);
            }

            // Enum
            Comercial.UIExtensions.EnumDataSource<ACBrLib.Core.ETQ.ETQModelo>(
                   this.comboBoxModelo, ACBrLib.Core.ETQ.ETQModelo.etqNenhum);
            // Each enum combo gets a default selection: no model, 300 DPI, no back feed, no code
            // page.
            Comercial.UIExtensions.EnumDataSource<ACBrLib.Core.ETQ.ETQDPI>(
                this.comboBoxDPI, ACBrLib.Core.ETQ.ETQDPI.dpi300);
            Comercial.UIExtensions.EnumDataSource<ACBrLib.Core.ETQ.ETQBackFeed>(
                this.comboBoxBackFeed, ACBrLib.Core.ETQ.ETQBackFeed.bfNone);
            Comercial.UIExtensions.EnumDataSource<ACBrLib.Core.ETQ.ETQPageCode>(
                this.cmbPageCode, ACBrLib.Core.ETQ.ETQPageCode.pceNone);

            // Sets the component's log level to 4.
            this.acbrEtq.ConfigGravarValor(ACBrLib.Core.ACBrSessao.Principal, "LogNivel", "4");

            string basePath = System.IO.Path.Combine(Application.StartupPath, "Docs");
            // Creates the folder when it does not exist yet, so the log path points to an existing
            // folder.
            if (!System.IO.Directory.Exists(basePath))
                System.IO.Directory.CreateDirectory(basePath);
            this.acbrEtq.ConfigGravarValor(ACBrLib.Core.ACBrSessao.Principal, "LogPath", basePath);

            conn.desconectar();


            // Busca modelo etiqueta
            string sql2 = "select ModeloEtiqueta, Porta, Modelo, Temperatura, Terminal, DPIImpressora, Velocidade, BackFeed, AvancoEtiqueta, PaginaCodigo, NumeroCopias, LimpaMemoria from EtiquetaConfiguracao where Terminal = @Terminal";
            // This local command hides the shared comando field, which this method leaves
            // untouched.
            SqlCommand comando = new SqlCommand(sql2, conn.conectar());
            comando.Parameters.AddWithValue("@Terminal", terminal ?? "");
            conn.conectar();

            SqlDataReader reader2 = comando.ExecuteReader();
            // Only the first row for the terminal is applied. Each numeric field goes through
            // decimal.Parse and then NumericUpDown.Value, which throws when the number is outside
            // the control's Minimum and Maximum.
            if (reader2.HasRows)
            {
                reader2.Read();
                cbbPortas.Text = reader2["Porta"].ToString();
                comboBoxModelo.Text = reader2["Modelo"].ToString();
                numericUpDownTemperatura.Value = decimal.Parse(reader2["Temperatura"].ToString());
                comboBoxDPI.Text = reader2["DPIImpressora"].ToString();
                numericUpDownVelocidade.Value = decimal.Parse(reader2["Velocidade"].ToString());
                comboBoxBackFeed.Text = reader2["BackFeed"].ToString();
                numericUpDownAvancoEtq.Value = decimal.Parse(reader2["AvancoEtiqueta"].ToString());
                cmbPageCode.Text = reader2["PaginaCodigo"].ToString();
                numericUpDownCopias.Value = decimal.Parse(reader2["NumeroCopias"].ToString());
                // Only "S" checks the box; any other value, including NULL, clears it.
                if (reader2["LimpaMemoria"].ToString() == "S")
                    checkBoxLimparMemoria.Checked = true;
                else
                    checkBoxLimparMemoria.Checked = false;
            }
            conn.desconectar();

            // Saves the component's current Config. The control values are copied into Config only
            // by SaveConfig.
            acbrEtq.ConfigGravar();
        }

        // Comunicação
        private void LoadConfig()
        {
            this.acbrEtq.ConfigLer();

            // Comunicação
            this.cbbPortas.SelectedItem = this.acbrEtq.Config.Porta;

            // Dispositivo
            Comercial.UIExtensions.SetSelectedValue(this.comboBoxModelo, this.acbrEtq.Config.Modelo);
            this.numericUpDownTemperatura.Value = this.acbrEtq.Config.Temperatura;
            Comercial.UIExtensions.SetSelectedValue(this.comboBoxDPI, this.acbrEtq.Config.DPI);
            this.numericUpDownVelocidade.Value = this.acbrEtq.Config.Velocidade;
            Comercial.UIExtensions.SetSelectedValue(this.comboBoxBackFeed, this.acbrEtq.Config.BackFeed);
            Comercial.UIExtensions.SetSelectedValue(this.cmbPageCode, this.acbrEtq.Config.PaginaDeCodigo);
            this.numericUpDownAvancoEtq.Value = this.acbrEtq.Config.Avanco;
            this.checkBoxLimparMemoria.Checked = this.acbrEtq.Config.LimparMemoria;
        }

        private void SaveConfig()
        {
            // Comunicação
            this.acbrEtq.Config.Porta = this.cbbPortas.Text;

            // Dispositivo
            this.acbrEtq.Config.Modelo = Comercial.UIExtensions.GetSelectedValue<ACBrLib.Core.ETQ.ETQModelo>(this.comboBoxModelo);
            // Casting from decimal drops any fractional part, so 45.7 is stored as 45.
            this.acbrEtq.Config.Temperatura = (int)this.numericUpDownTemperatura.Value;
            this.acbrEtq.Config.DPI = Comercial.UIExtensions.GetSelectedValue<ACBrLib.Core.ETQ.ETQDPI>(this.comboBoxDPI);
            this.acbrEtq.Config.Velocidade = (int)this.numericUpDownVelocidade.Value;
            this.acbrEtq.Config.BackFeed = Comercial.UIExtensions.GetSelectedValue<ACBrLib.Core.ETQ.ETQBackFeed>(this.comboBoxBackFeed);
            this.acbrEtq.Config.PaginaDeCodigo = Comercial.UIExtensions.GetSelectedValue<ACBrLib.Core.ETQ.ETQPageCode>(this.cmbPageCode);
            this.acbrEtq.Config.Avanco = (int)this.numericUpDownAvancoEtq.Value;
            this.acbrEtq.Config.LimparMemoria = this.checkBoxLimparMemoria.Checked;

            this.acbrEtq.ConfigGravar();
        }

        /// <summary>
        /// Esc (key value 27) with no label code loaded asks before closing; answering No shows a
        /// warning instead. With a code loaded, Esc clears the screen. Enter is turned into Tab, or
        /// Shift+Tab when Shift is held, to move focus between fields.
        /// </summary>
        private void EmissaoEtiqueta_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue.Equals(27))
            {
                if (txbCodigo.Text == "")
                {
                    // The answer is compared through the DialogResult's name, so only Yes closes
                    // the form.
                    if (MessageBox.Show("Confirma Saída da Etiqueta?", "Etiqueta", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString().ToUpper() == "YES")
                    {
                        this.Close();
                    }
                    else {
                        MessageBox.Show("Cuidado, você pode perder a etiqueta", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    LimpaTela();
                    txbCodigo.Text = ""; txbCodigo.Focus();
                }
            }

            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send((e.Shift ? "+" : "") + "{TAB}");
            }
        }

        private void EmissaoEtiqueta_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Ignora o Enter no formulário
            if (e.KeyChar == (char)Keys.Return)
            {
                // Marks Enter as handled here; KeyDown already turns it into a focus move.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Adds one identical grid row per unit of quantity, one row per label. For example,
        /// quantity 3 gives three rows with numbers n, n+1 and n+2. int.Parse throws on non-numeric
        /// text, and a quantity of 0 or less adds nothing. Afterwards the fields are reset for the
        /// next product.
        /// </summary>
        private void btnInserir_Click(object sender, EventArgs e)
        {
            if (txbCodProduto.Text == "")
            {
                MessageBox.Show("Produto não pode ficar em branco !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txbCodProduto.Focus();
            }
            else
            {
                for (int contador = 1; contador <= int.Parse(txbQuantidade.Text); contador++)
                {
                    insereProduto(txbCodProduto.Text);
                }

                txbCodProduto.Text = "";
                txbQuantidade.Text = "1";
                txbNomeProduto.Text = "";
                txbBuscaProduto.Focus();
            }
        }

        private void insereProduto(string codigoproduto)
        {
            // Each call opens its own connection and the using block disposes it, so the shared
            // conn is not involved.
            using (var conexao = new ConexaoNova().Abrir())
            {
                insereProduto(codigoproduto, conexao);
            }
        }

        /// <summary>
        /// Reads the product and its price for the current company. The promotional price counts
        /// only while today falls between the promotion's start and end dates; otherwise it is 0.
        /// REPLACE turns the point in PrecoVenda into a comma before decimal.Parse reads it with
        /// the current culture.
        /// </summary>
        private void insereProduto(string codigoproduto, SqlConnection conexao)
        {
            string sql = "SELECT prd.Codigo, Descricao, prd.CodFabricante, isnull(prd.ValidadeBalanca,0) ValidadeBalanca, Unidade, REPLACE(PrecoVenda, '.', ',') as PrecoVenda, CASE WHEN CAST(GETDATE() AS DATE) BETWEEN CAST(pre.DataInicioPromocao AS DATE) AND CAST(pre.DataFimPromocao AS DATE) THEN ISNULL(pre.PrecoPromocao,0) ELSE 0 END as PrecoPromocao, isnull(DiferencaGelado,0) DiferencaGelado, PermiteDecimal, DescricaoResumida, isnull(pre.PrecoVendaPrazo,0) PrecoVendaPrazo FROM Produto as prd inner join ProdutoPreco as pre on pre.CodProduto = prd.Codigo WHERE prd.Codigo = @CodProduto and pre.CodEmp = @CodEmp";
            using (SqlCommand sqlCommand = new SqlCommand(sql, conexao))
            {
                sqlCommand.CommandTimeout = 120;
                sqlCommand.Parameters.AddWithValue("@CodProduto", codigoproduto ?? "");
                sqlCommand.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa.ToString());
                using (SqlDataReader reader = sqlCommand.ExecuteReader())
                {
                    // Only the first match is used. An unknown code adds no row, but the totals
                    // are still refreshed.
                    if (reader.Read())
                    {
                        decimal vlrItemPromocao = 0;

                        decimal vlrItemPromocaosemformatacao = decimal.Parse(reader["PrecoPromocao"].ToString());
                        decimal vlrItemGelado = 0;

                        decimal vlrItemPrecoPrazo = decimal.Parse(reader["PrecoVendaPrazo"].ToString());

                        decimal vlrItemsemformatacao;

                        vlrItemsemformatacao = decimal.Parse(reader["PrecoVenda"].ToString());

                        // The chilled price adds DiferencaGelado to the promotional price when
                        // there is one, otherwise to the sale price. For example, with a sale
                        // price of 10.00, a promotion of 8.50 and a difference of 1.00, the result
                        // is 9.50; with no promotion it is 11.00.
                        if (vlrItemPromocaosemformatacao > 0)
                            vlrItemGelado = vlrItemPromocaosemformatacao + decimal.Parse(reader["DiferencaGelado"].ToString());
                        else
                            vlrItemGelado = vlrItemsemformatacao + decimal.Parse(reader["DiferencaGelado"].ToString());

                        this.dgvProduto.Rows.Add(iten, codigoproduto, reader["Descricao"].ToString(), reader["DescricaoResumida"].ToString(), reader["Unidade"].ToString(), vlrItemsemformatacao.ToString("N2"), vlrItemPromocaosemformatacao.ToString("N2"), vlrItemGelado.ToString("N2"), reader["CodFabricante"].ToString(), reader["ValidadeBalanca"].ToString(), vlrItemPrecoPrazo.ToString("N2"));
                        this.dgvProduto.ClearSelection();

                        iten++;

                        // Scrolls so the row just added is visible.
                        dgvProduto.FirstDisplayedScrollingRowIndex = dgvProduto.RowCount - 1; // scroll to bottom
                    }
                }
            }
            atualizaTotais();
        }

        private void atualizaTotais()
        {
            lblQuantidade.Text = dgvProduto.RowCount.ToString();
        }

        /// <summary>
        /// Returns the form to a blank new label: the grid is empty, numbering restarts at 1, and
        /// the code field is enabled and focused.
        /// </summary>
        public void LimpaTela()
        {
            dgvProduto.Rows.Clear();
            txbNomeProduto.Text = "";
            lblQuantidade.Text = "0";
            txbCodigo.Text = "";   
            txbDescricaoEtiqueta.Text = "";
            iten = 1;

            txbCodigo.Enabled = true;
            txbCodigo.Focus();

            txbQuantidade.Text = "1";

            toolUsuariodata.Text = ""; // Limpar a mensagem de sucesso
        }
        
        /// <summary>
        /// An empty label code means a new label. The description and at least one grid row are
        /// required; then a header is inserted and its new key is passed to InsereEtiquetaD. With a
        /// code present, the label is updated instead: its EtiquetaD rows are deleted, the header's
        /// description and last-save data are updated, and the items are inserted again under the
        /// same code.
        /// </summary>
        private void gravarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text == "")
            {
                if (txbDescricaoEtiqueta.Text == "")
                {
                    MessageBox.Show("Descrição não pode ficar vazio!");
                    txbDescricaoEtiqueta.Focus();
                }
                else
                {
                    // Verificação se não tem produtos na grade
                    if (dgvProduto.RowCount < 1)
                    {
                        MessageBox.Show("Insira o produto", "Venda", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        //gravando capa da etiqueta
                        conn.desconectar();
                        conn.conectar();

                        // SCOPE_IDENTITY in the same batch returns the identity just generated by
                        // this INSERT. ExecuteScalar therefore yields the new header's Codigo.
                        comando.CommandText = "INSERT INTO EtiquetaC(Descricao, DataMovimento, DataHoraUltimaGravacao, UsuarioUltimaGravacao, CodEmp) VALUES (@Descricao,getdate(), getdate(), @Usuario, @CodEmp); SELECT CAST(SCOPE_IDENTITY() AS int)";
                        comando.Parameters.Clear();
                        comando.Parameters.AddWithValue("@Descricao", txbDescricaoEtiqueta.Text);
                        comando.Parameters.AddWithValue("@Usuario", parametros.usuario ?? "");
                        comando.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa.ToString());
                        //pegando codigo etiqueta inserida
                        int buscacodigo = Convert.ToInt32(comando.ExecuteScalar());
                        conn.desconectar();
                        codetiqueta = buscacodigo;

                        //gravando itens da etiqueta dgv
                        this.InsereEtiquetaD(buscacodigo);

                                      
                        LimpaTela();

                        MessageBox.Show("Etiqueta gravada com sucesso!", "Etiqueta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    }

                }
            }
            else
            {
                conn.desconectar();
                conn.conectar();
                // Deleting every existing item before reinserting from the grid makes the saved
                // items match the grid, including rows that were removed.
                this.comando.CommandText = "delete from EtiquetaD where CodEtiquetaC = @Codigo";
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
                comando.ExecuteNonQuery();
                conn.desconectar();


                conn.desconectar();
                conn.conectar();
                this.comando.CommandText = "update EtiquetaC set Descricao = @Descricao, DataHoraUltimaGravacao = getdate(), UsuarioUltimaGravacao = @Usuario where Codigo = @Codigo";
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@Descricao", txbDescricaoEtiqueta.Text);
                comando.Parameters.AddWithValue("@Usuario", parametros.usuario ?? "");
                comando.Parameters.AddWithValue("@Codigo", txbCodigo.Text);
                comando.ExecuteNonQuery();
                conn.desconectar();
                 
                
                //inserindo itens
                InsereEtiquetaD(int.Parse(txbCodigo.Text));

                MessageBox.Show("Etiqueta gravada com sucesso!", "Etiqueta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                LimpaTela();
            }
        }

    }
}
