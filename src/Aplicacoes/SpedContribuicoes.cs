/*
 * A Windows Forms dialog that writes a pipe-delimited PIS/COFINS SPED Contribuicoes text file for
 * one company and date range. The load handler fills in defaults and the company list. The export
 * button validates the inputs, copies them out of the controls, and runs GerarSpedContribuicoes on
 * a worker task. That method queries the database and appends records to a
 * SpedContribuicoesBuilder in file order: opening and participant/product records, then C100/C170
 * documents, then M-block totals. Sales and entry documents add into one shared
 * TotaisContribuicoes, whose sums become the M records. The builder's Save adds the closing count
 * records and writes the file, and the result is then shown back on the form's thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    public class SpedContribuicoes : Form
    {
        #region DECLARAÇÕES E INICIALIZAÇÃO

        private GroupBox groupBoxPeriodo;
        private ComboBox cmbEmpresa;
        private Label lblEmpresa;
        private DateTimePicker dateFim;
        private DateTimePicker dateInicio;
        private Label lblDataFinal;
        private Label lblDataInicial;
        private GroupBox groupBoxDestino;
        private TextBox txtCaminhoArquivo;
        private Button btnEscolherPasta;
        private Label lblDestino;
        private GroupBox groupBoxParametros;
        private TextBox txtAliquotaCofins;
        private Label lblAliquotaCofins;
        private TextBox txtAliquotaPis;
        private Label lblAliquotaPis;
        private TextBox txtCstPisCofinsEntrada;
        private Label lblCstEntrada;
        private TextBox txtCstPisCofinsSaida;
        private Label lblCstSaida;
        private ComboBox cmbMetodoCredito;
        private Label lblMetodoCredito;
        private ComboBox cmbIndicadorIncidencia;
        private Label lblIndicadorIncidencia;
        private Label lblInfo;
        private Button btnExportar;
        private Button btnCancelar;
        private ProgressBar progressBar1;
        private Label lblStatus;

        /// <summary>
        /// Every query in this form gets its connection from conn.conectar(); CarregarEmpresas and
        /// ObterEmpresa also call desconectar before and after their reads.
        /// </summary>
        private readonly Conexao conn = new Conexao();
        private readonly SqlCommand comando = new SqlCommand();
        /// <summary>
        /// Used only by FmtNum; formatting with the invariant culture yields a dot separator on any
        /// machine, which FmtNum then swaps for a comma.
        /// </summary>
        private readonly CultureInfo cultura = CultureInfo.InvariantCulture;

        public SpedContribuicoes()
        {
            InitializeComponent();
        }

        #endregion

        #region EVENTOS DO FORM

        /// <summary>
        /// Runs once when the form loads. It fills the default period, destination and tax
        /// parameters, then binds the company list, which may preselect a company.
        /// </summary>
        private void SpedContribuicoes_Load(object sender, EventArgs e)
        {
            comando.Connection = conn.conectar();

            // The period defaults to the whole current month: the first day, and one month later
            // minus one day. That gives the 30th for a 30-day month and the 28th or 29th for
            // February.
            DateTime primeiroDiaMes = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            DateTime ultimoDiaMes = primeiroDiaMes.AddMonths(1).AddDays(-1);

            dateInicio.Value = primeiroDiaMes;
            dateFim.Value = ultimoDiaMes;

            txtCaminhoArquivo.Text = @"C:\ObvaNo\SPED";
            // Index 1 of the incidence list is "2 - Cumulativo" and index 0 of the method list is
            // "1 - Apropriacao direta"; ObterCodigoCombo later reduces these to "2" and "1".
            cmbIndicadorIncidencia.SelectedIndex = 1;
            cmbMetodoCredito.SelectedIndex = 0;

            txtCstPisCofinsSaida.Text = "01";
            txtCstPisCofinsEntrada.Text = "50";
            // Rates are typed with a comma because TryLerPercentual parses them as pt-BR; a dot is
            // also accepted there, since it gets replaced by a comma.
            txtAliquotaPis.Text = "0,65";
            txtAliquotaCofins.Text = "3,00";

            CarregarEmpresas();
        }

        /// <summary>
        /// Binds the combo to a DataTable of active companies, ordered by Razao. The hidden value
        /// is the integer Codigo and the visible text is "Codigo - name". Any error is shown in a
        /// message box instead of being thrown, which leaves the combo unbound.
        /// </summary>
        private void CarregarEmpresas()
        {
            try
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("Codigo", typeof(int));
                dt.Columns.Add("Display", typeof(string));

                conn.desconectar();

                using (SqlCommand cmd = new SqlCommand(@"
                    SELECT Codigo, Razao, Fantasia
                    FROM Empresa
                    WHERE Inativo = 'N'
                    ORDER BY Razao", conn.conectar()))
                {
                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // A null or blank Fantasia falls back to Razao. For example, Codigo 3
                            // with an empty Fantasia and Razao "ACME LTDA" displays as "3 - ACME
                            // LTDA".
                            string fantasia = dr["Fantasia"] == DBNull.Value ? "" : dr["Fantasia"].ToString();
                            string razao = dr["Razao"] == DBNull.Value ? "" : dr["Razao"].ToString();
                            string exibir = string.IsNullOrWhiteSpace(fantasia) ? razao : fantasia;

                            dt.Rows.Add(
                                Convert.ToInt32(dr["Codigo"]),
                                string.Format("{0} - {1}", dr["Codigo"], exibir));
                        }
                    }
                }

                conn.desconectar();

                // DisplayMember and ValueMember name the two columns added above. SelectedValue
                // therefore returns the Codigo that btnExportar_Click converts to int.
                cmbEmpresa.DataSource = dt;
                cmbEmpresa.DisplayMember = "Display";
                cmbEmpresa.ValueMember = "Codigo";

                // Preselects the company only when parametros.CodEmpresa is positive; otherwise
                // the combo keeps its default selection after binding.
                if (parametros.CodEmpresa > 0)
                    cmbEmpresa.SelectedValue = parametros.CodEmpresa;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao carregar empresas:\n\n" + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the folder picker at the current destination and replaces the read-only path text
        /// box only when the user confirms with OK.
        /// </summary>
        private void btnEscolherPasta_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.Description = "Selecione a pasta onde o arquivo SPED Contribuicoes sera salvo";
                fbd.SelectedPath = txtCaminhoArquivo.Text;

                if (fbd.ShowDialog() == DialogResult.OK)
                    txtCaminhoArquivo.Text = fbd.SelectedPath;
            }
        }

        /// <summary>
        /// Everything the worker task needs is read from the controls here, on the UI thread,
        /// before Task.Run. The task itself touches controls only through Invoke or
        /// AtualizarStatus.
        /// </summary>
        private void btnExportar_Click(object sender, EventArgs e)
        {
            if (!ValidarFormulario())
                return;

            DateTime dataInicial = dateInicio.Value.Date;
            DateTime dataFinal = dateFim.Value.Date;
            // ValidarFormulario has already rejected a null SelectedValue, so this conversion
            // receives the bound Codigo.
            int codigoEmpresa = Convert.ToInt32(cmbEmpresa.SelectedValue);
            string caminhoDestino = txtCaminhoArquivo.Text;
            string indicadorIncidencia = ObterCodigoCombo(cmbIndicadorIncidencia);
            string metodoCredito = ObterCodigoCombo(cmbMetodoCredito);
            string cstSaida = txtCstPisCofinsSaida.Text.Trim();
            string cstEntrada = txtCstPisCofinsEntrada.Text.Trim();
            // These parses repeat ones that already succeeded in ValidarFormulario, so here they
            // return the entered rate, for example "0,65" becomes 0.65.
            decimal aliquotaPis = LerPercentual(txtAliquotaPis.Text);
            decimal aliquotaCofins = LerPercentual(txtAliquotaCofins.Text);

            // Both buttons stay disabled while the file is generated. Because
            // SpedContribuicoes_KeyDown checks btnCancelar.Enabled, Escape also cannot close the
            // form during the run; both result branches below turn the buttons back on.
            btnExportar.Enabled = false;
            btnCancelar.Enabled = false;
            progressBar1.Style = ProgressBarStyle.Marquee;
            lblStatus.Text = "Gerando SPED Contribuicoes...";
            lblStatus.ForeColor = Color.FromArgb(30, 136, 229);

            // Generation runs off the UI thread so the marquee bar keeps animating. Any exception
            // inside it is caught below and shown, not left on the task.
            Task.Run(() =>
            {
                try
                {
                    string caminhoArquivo = GerarSpedContribuicoes(
                        dataInicial,
                        dataFinal,
                        codigoEmpresa,
                        caminhoDestino,
                        indicadorIncidencia,
                        metodoCredito,
                        cstSaida,
                        cstEntrada,
                        aliquotaPis,
                        aliquotaCofins);

                    // Invoke runs the success handling on the form's thread. It resets the bar,
                    // shows the file name and folder, and offers to open that folder in Explorer.
                    this.Invoke(new Action(() =>
                    {
                        progressBar1.Style = ProgressBarStyle.Blocks;
                        lblStatus.Text = "SPED Contribuicoes gerado com sucesso!";
                        lblStatus.ForeColor = Color.FromArgb(67, 160, 71);
                        btnExportar.Enabled = true;
                        btnCancelar.Enabled = true;

                        DialogResult resultado = MessageBox.Show(
                            "SPED Contribuicoes gerado com sucesso!\n\n" +
                            "Arquivo: " + Path.GetFileName(caminhoArquivo) + "\n" +
                            "Local: " + Path.GetDirectoryName(caminhoArquivo) + "\n\n" +
                            "Deseja abrir a pasta?",
                            "Sucesso",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Information);

                        if (resultado == DialogResult.Yes)
                            System.Diagnostics.Process.Start("explorer.exe", Path.GetDirectoryName(caminhoArquivo));
                    }));
                }
                catch (Exception ex)
                {
                    // The failure path also goes through Invoke, restores the bar and buttons, and
                    // shows the exception message. No file path is reported.
                    this.Invoke(new Action(() =>
                    {
                        progressBar1.Style = ProgressBarStyle.Blocks;
                        lblStatus.Text = "Erro ao gerar SPED Contribuicoes";
                        lblStatus.ForeColor = Color.FromArgb(229, 57, 53);
                        btnExportar.Enabled = true;
                        btnCancelar.Enabled = true;
                        MessageBox.Show("Erro ao gerar SPED Contribuicoes:\n\n" + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }));
                }
            });
        }

        /// <summary>
        /// Checks the inputs in a fixed order. The first failing check shows a warning, focuses the
        /// offending control and returns false, so only one problem is reported per click.
        /// </summary>
        private bool ValidarFormulario()
        {
            decimal aliquota;

            // Compares dates only, so a start and end on the same day pass, giving a one-day
            // period.
            if (dateInicio.Value.Date > dateFim.Value.Date)
            {
                MessageBox.Show("Data inicial nao pode ser maior que a data final!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                dateInicio.Focus();
                return false;
            }

            if (cmbEmpresa.SelectedValue == null)
            {
                MessageBox.Show("Selecione uma empresa!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cmbEmpresa.Focus();
                return false;
            }

            if (string.IsNullOrWhiteSpace(txtCaminhoArquivo.Text))
            {
                MessageBox.Show("Informe a pasta de destino!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtCaminhoArquivo.Focus();
                return false;
            }

            // ValidarCst checks only the trimmed length: "01" passes and "1" fails. The text
            // boxes' MaxLength of 2 keeps longer entries out.
            if (!ValidarCst(txtCstPisCofinsSaida.Text))
            {
                MessageBox.Show("O CST PIS/COFINS de saida deve ter 2 digitos. Exemplo: 01.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtCstPisCofinsSaida.Focus();
                return false;
            }

            if (!ValidarCst(txtCstPisCofinsEntrada.Text))
            {
                MessageBox.Show("O CST PIS/COFINS de entrada deve ter 2 digitos. Exemplo: 50.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtCstPisCofinsEntrada.Focus();
                return false;
            }

            // The parsed rate is discarded; only the success of the parse matters here, and
            // btnExportar_Click parses the text again.
            if (!TryLerPercentual(txtAliquotaPis.Text, out aliquota))
            {
                MessageBox.Show("Aliquota de PIS invalida.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtAliquotaPis.Focus();
                return false;
            }

            if (!TryLerPercentual(txtAliquotaCofins.Text, out aliquota))
            {
                MessageBox.Show("Aliquota de COFINS invalida.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtAliquotaCofins.Focus();
                return false;
            }

            return true;
        }

        #endregion

        #region GERAÇÃO

        /// <summary>
        /// Runs on the worker thread and returns the full path of the written file. Records are
        /// added in the order they appear in the file, so the participant and product records must
        /// come before the documents that refer to their codes. The note methods must also both run
        /// before the M records read the totals.
        /// </summary>
        private string GerarSpedContribuicoes(
            DateTime dataInicial,
            DateTime dataFinal,
            int codigoEmpresa,
            string caminhoDestino,
            string indicadorIncidencia,
            string metodoCredito,
            string cstSaida,
            string cstEntrada,
            decimal aliquotaPis,
            decimal aliquotaCofins)
        {
            // Dates reach every query as yyyy-MM-dd text for their BETWEEN filters, which include
            // both ends; the end carries the last instant of its day, so that whole day is in.
            string inicioYmd = dataInicial.ToString("yyyy-MM-dd");
            string fimYmd = dataFinal.ToString("yyyy-MM-dd") + "T23:59:59.997";
            // If the company row is missing, ObterEmpresa returns empty strings, and those blanks
            // flow into 0000, 0140 and the file name.
            EmpresaSped empresa = ObterEmpresa(codigoEmpresa);
            SpedContribuicoesBuilder builder = new SpedContribuicoesBuilder();

            AtualizarStatus("Gerando abertura...");

            // The 0000 fields come from the period and the company row. Its dates use FmtData,
            // giving ddMMyyyy with no separators.
            builder.Add("0000",
                "006",
                "0",
                FmtData(dataInicial),
                FmtData(dataFinal),
                empresa.Razao,
                empresa.Cnpj,
                empresa.Uf,
                empresa.Ibge,
                "",
                "00",
                "0");

            builder.Add("0001", "0");
            // The incidence and credit-method codes are the leading digits of the two combos,
            // taken by ObterCodigoCombo.
            builder.Add("0110",
                indicadorIncidencia,
                metodoCredito,
                "1",
                "0");

            // The establishment code written here is the company's database Codigo as text.
            builder.Add("0140",
                codigoEmpresa.ToString(),
                empresa.Razao,
                empresa.Cnpj,
                empresa.Uf,
                empresa.Ibge,
                "",
                "");

            AtualizarStatus("Carregando participantes...");
            GerarParticipantes(builder, inicioYmd, fimYmd, codigoEmpresa);

            AtualizarStatus("Carregando produtos...");
            GerarProdutos(builder, inicioYmd, fimYmd, codigoEmpresa);

            AtualizarStatus("Processando documentos fiscais...");
            builder.Add("C001", "0");

            // One totals object collects both directions: sales add to the debit fields and
            // entries add to the credit fields.
            TotaisContribuicoes totais = new TotaisContribuicoes();
            GerarNotasSaida(builder, inicioYmd, fimYmd, codigoEmpresa, cstSaida, aliquotaPis, aliquotaCofins, totais);
            GerarNotasEntrada(builder, inicioYmd, fimYmd, codigoEmpresa, cstEntrada, aliquotaPis, aliquotaCofins, totais);

            AtualizarStatus("Gerando apuracao PIS/COFINS...");
            builder.Add("M001", "0");
            // PIS payable is debit minus credit, floored at zero. For example, debit 100.00 and
            // credit 130.00 give 0, while debit 130.00 and credit 100.00 give 30. The same value
            // is written in both positions where it appears.
            builder.Add("M200",
                FmtNum(totais.PisDebito),
                FmtNum(totais.PisCredito),
                "0",
                "0",
                "0",
                "0",
                FmtNum(Math.Max(0M, totais.PisDebito - totais.PisCredito)),
                "0",
                "0",
                "0",
                FmtNum(Math.Max(0M, totais.PisDebito - totais.PisCredito)));

            // The contribution detail uses only sales data: the summed sales base, the form's PIS
            // rate and the debit total. Credits from entries do not appear in this record.
            builder.Add("M210",
                "01",
                FmtNum(totais.BasePisDebito),
                FmtNum(aliquotaPis),
                "",
                "",
                FmtNum(totais.PisDebito),
                "0",
                "0",
                "0",
                "0",
                FmtNum(totais.PisDebito));

            // Mirrors the M200 arithmetic with the COFINS totals, again floored at zero when
            // credits exceed debits.
            builder.Add("M600",
                FmtNum(totais.CofinsDebito),
                FmtNum(totais.CofinsCredito),
                "0",
                "0",
                "0",
                "0",
                FmtNum(Math.Max(0M, totais.CofinsDebito - totais.CofinsCredito)),
                "0",
                "0",
                "0",
                FmtNum(Math.Max(0M, totais.CofinsDebito - totais.CofinsCredito)));

            builder.Add("M610",
                "01",
                FmtNum(totais.BaseCofinsDebito),
                FmtNum(aliquotaCofins),
                "",
                "",
                FmtNum(totais.CofinsDebito),
                "0",
                "0",
                "0",
                "0",
                FmtNum(totais.CofinsDebito));

            AtualizarStatus("Salvando arquivo...");
            // CreateDirectory returns without error when the folder already exists, so the default
            // path works on first and later runs.
            Directory.CreateDirectory(caminhoDestino);

            // The name is the company's digits-only CNPJ followed by the year and month of the
            // start date as six digits. Exporting a second period in the same month overwrites the
            // earlier file.
            string nomeArquivo = string.Format("SPED_CONTRIBUICOES_{0}_{1:yyyyMM}.txt", empresa.Cnpj, dataInicial);
            string caminhoArquivo = Path.Combine(caminhoDestino, nomeArquivo);
            builder.Save(caminhoArquivo);

            return caminhoArquivo;
        }

        #endregion

        #region REGISTROS

        /// <summary>
        /// Writes one 0150 record per client with a sent sales note in the period, then one per
        /// supplier with an entry in the period. Clients get codes prefixed "C" and suppliers "F",
        /// so the two tables' numeric codes cannot collide. These codes match the CodPart values
        /// written later in C100.
        /// </summary>
        private void GerarParticipantes(SpedContribuicoesBuilder builder, string dataIni, string dataFim, int codEmpresa)
        {
            using (SqlCommand cmdClientes = new SqlCommand(@"
                SELECT DISTINCT c.Codigo, c.Nome, c.Cpf, c.RG, c.UF, d.IBGE,
                       c.Endereco, c.NumeroEndereco, c.Bairro
                FROM Cliente c
                JOIN Cidade d ON c.CodCidade = d.Codigo
                WHERE c.Codigo IN (
                    SELECT CodCliente
                    FROM NotaFiscalC
                    WHERE ClienteFornecedor = 'C'
                      AND CodEmp = @CodEmp
                      AND Status = 'ENVIADA'
                      AND DataEmissao BETWEEN @ini AND @fim
                )", conn.conectar()))
            {
                cmdClientes.Parameters.AddWithValue("@CodEmp", codEmpresa);
                cmdClientes.Parameters.AddWithValue("@ini", dataIni);
                cmdClientes.Parameters.AddWithValue("@fim", dataFim);

                using (SqlDataReader dr = cmdClientes.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // Only the punctuation is stripped. A 14-digit result fills the first
                        // document field, an 11-digit result fills the second, and any other
                        // length leaves both empty.
                        string doc = LimparDocumento(dr["Cpf"].ToString());
                        builder.Add("0150",
                            "C" + dr["Codigo"],
                            dr["Nome"],
                            "1058",
                            doc.Length == 14 ? doc : "",
                            doc.Length == 11 ? doc : "",
                            dr["RG"],
                            dr["IBGE"],
                            "",
                            dr["Endereco"],
                            dr["NumeroEndereco"],
                            "",
                            dr["Bairro"]);
                    }
                }
            }

            // Supplier selection filters only by company and entry date; unlike the client query,
            // it has no status filter.
            using (SqlCommand cmdForn = new SqlCommand(@"
                SELECT DISTINCT f.Codigo, f.Nome, f.Cnpj, f.IE, f.UF, d.IBGE,
                       f.Endereco, f.Numero, f.Bairro
                FROM Fornecedor f
                JOIN Cidade d ON d.Codigo = f.CodCidade
                WHERE f.Codigo IN (
                    SELECT CodFornecedor
                    FROM EntradaC
                    WHERE CodEmp = @CodEmp
                      AND DataEntrada BETWEEN @ini AND @fim
                )", conn.conectar()))
            {
                cmdForn.Parameters.AddWithValue("@CodEmp", codEmpresa);
                cmdForn.Parameters.AddWithValue("@ini", dataIni);
                cmdForn.Parameters.AddWithValue("@fim", dataFim);

                using (SqlDataReader dr = cmdForn.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // The supplier's Cnpj column goes through the same length test, so an
                        // 11-digit value lands in the individual-document position.
                        string doc = LimparDocumento(dr["Cnpj"].ToString());
                        builder.Add("0150",
                            "F" + dr["Codigo"],
                            dr["Nome"],
                            "1058",
                            doc.Length == 14 ? doc : "",
                            doc.Length == 11 ? doc : "",
                            dr["IE"],
                            dr["IBGE"],
                            "",
                            dr["Endereco"],
                            dr["Numero"],
                            "",
                            dr["Bairro"]);
                    }
                }
            }
        }

        /// <summary>
        /// Writes one 0200 record per product that appears in a sent sales note or an entry of the
        /// period, ordered by description. The UNION removes products found in both.
        /// </summary>
        private void GerarProdutos(SpedContribuicoesBuilder builder, string dataIni, string dataFim, int codEmpresa)
        {
            // When a product has several EANs, the subquery keeps the lowest one with MIN. A
            // product with no EAN row gets the text SEM GTIN.
            using (SqlCommand cmd = new SqlCommand(@"
                SELECT DISTINCT p.Codigo, p.Descricao, ISNULL(e.EAN, 'SEM GTIN') EAN,
                       p.Unidade, p.NCM, ISNULL(n.CEST, '') CEST
                FROM Produto p
                LEFT JOIN (SELECT CodProduto, MIN(EAN) EAN FROM EAN GROUP BY CodProduto) e ON e.CodProduto = p.Codigo
                LEFT JOIN NCM n ON n.NCM = p.NCM
                WHERE p.Codigo IN (
                    SELECT d.CodProduto
                    FROM NotaFiscalD d
                    JOIN NotaFiscalC c ON c.Codigo = d.CodNotaFiscalC
                    WHERE c.ClienteFornecedor = 'C'
                      AND c.CodEmp = @CodEmp
                      AND c.Status = 'ENVIADA'
                      AND c.DataEmissao BETWEEN @ini AND @fim

                    UNION

                    SELECT d.CodProduto
                    FROM EntradaD d
                    JOIN EntradaC c ON c.Codigo = d.CodigoEntradaC
                    WHERE c.CodEmp = @CodEmp
                      AND c.DataEntrada BETWEEN @ini AND @fim
                )
                ORDER BY p.Descricao", conn.conectar()))
            {
                cmd.Parameters.AddWithValue("@CodEmp", codEmpresa);
                cmd.Parameters.AddWithValue("@ini", dataIni);
                cmd.Parameters.AddWithValue("@fim", dataFim);

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // The code written here is the raw product Codigo; C170 refers to the same
                        // column through CodProduto, so the two stay consistent.
                        builder.Add("0200",
                            dr["Codigo"],
                            dr["Descricao"],
                            dr["EAN"],
                            "",
                            dr["Unidade"],
                            "00",
                            dr["NCM"],
                            "",
                            "",
                            "",
                            "");
                    }
                }
            }
        }

        /// <summary>
        /// Headers are first read into a list, so the header reader is closed before each note's
        /// item query runs. Each note then adds its item sums to the debit totals and writes one
        /// C100 followed by its C170 lines.
        /// </summary>
        private void GerarNotasSaida(SpedContribuicoesBuilder builder, string dataIni, string dataFim, int codEmpresa, string cstSaida, decimal aliquotaPis, decimal aliquotaCofins, TotaisContribuicoes totais)
        {
            List<NotaContribuicoes> notas = new List<NotaContribuicoes>();

            using (SqlCommand cmd = new SqlCommand(@"
                SELECT Codigo, NumeroNota, Serie, DataEmissao, TotalNota,
                       Chave, ModeloNota, CPF, CodCliente
                FROM NotaFiscalC
                WHERE ClienteFornecedor = 'C'
                  AND CodEmp = @CodEmp
                  AND Status = 'ENVIADA'
                  AND DataEmissao BETWEEN @ini AND @fim
                ORDER BY DataEmissao, NumeroNota", conn.conectar()))
            {
                cmd.Parameters.AddWithValue("@CodEmp", codEmpresa);
                cmd.Parameters.AddWithValue("@ini", dataIni);
                cmd.Parameters.AddWithValue("@fim", dataFim);

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // ModeloNota "NFE" maps to "55" and every other value to "65". A null
                        // CodCliente leaves CodPart as just "C", which matches no 0150 code.
                        notas.Add(new NotaContribuicoes
                        {
                            Codigo = Convert.ToInt32(dr["Codigo"]),
                            NumeroNota = dr["NumeroNota"].ToString(),
                            Serie = dr["Serie"].ToString(),
                            Data = Convert.ToDateTime(dr["DataEmissao"]),
                            TotalNota = Convert.ToDecimal(dr["TotalNota"]),
                            Chave = dr["Chave"].ToString(),
                            Modelo = dr["ModeloNota"].ToString() == "NFE" ? "55" : "65",
                            CodPart = "C" + (dr["CodCliente"] == DBNull.Value ? "" : dr["CodCliente"].ToString()),
                            IndOper = "1",
                            IndEmit = "0"
                        });
                    }
                }
            }

            foreach (NotaContribuicoes nota in notas)
            {
                List<ItemContribuicoes> itens = ObterItensNotaSaida(nota.Codigo, cstSaida, aliquotaPis, aliquotaCofins);
                decimal valorPisNota = itens.Sum(i => i.ValorPis);
                decimal valorCofinsNota = itens.Sum(i => i.ValorCofins);
                // The goods value in C100 is the sum of the item values, which can differ from the
                // header's TotalNota written a few fields earlier.
                decimal mercadoriaNota = itens.Sum(i => i.ValorItem);

                // The bases are accumulated alongside the amounts because M210 and M610 report the
                // summed base next to the rate.
                totais.BasePisDebito += itens.Sum(i => i.BasePis);
                totais.BaseCofinsDebito += itens.Sum(i => i.BaseCofins);
                totais.PisDebito += valorPisNota;
                totais.CofinsDebito += valorCofinsNota;

                // The document date fills both date fields of C100. The PIS and COFINS fields
                // carry this note's summed item amounts.
                builder.Add("C100",
                    nota.IndOper,
                    nota.IndEmit,
                    nota.CodPart,
                    nota.Modelo,
                    "00",
                    nota.Serie,
                    nota.NumeroNota,
                    nota.Chave,
                    FmtData(nota.Data),
                    FmtData(nota.Data),
                    FmtNum(nota.TotalNota),
                    "0",
                    "0",
                    "0",
                    FmtNum(mercadoriaNota),
                    "0",
                    "0",
                    "0",
                    "0",
                    "0",
                    "0",
                    "0",
                    "0",
                    FmtNum(valorPisNota),
                    FmtNum(valorCofinsNota),
                    "0",
                    "0");

                GerarItensC170(builder, itens);
            }
        }

        /// <summary>
        /// Same flow as GerarNotasSaida for entries. Every entry is written as model "55" with an
        /// "F" participant code, and its sums feed the credit side of the totals.
        /// </summary>
        private void GerarNotasEntrada(SpedContribuicoesBuilder builder, string dataIni, string dataFim, int codEmpresa, string cstEntrada, decimal aliquotaPis, decimal aliquotaCofins, TotaisContribuicoes totais)
        {
            List<NotaContribuicoes> notas = new List<NotaContribuicoes>();

            using (SqlCommand cmd = new SqlCommand(@"
                SELECT Codigo, NumeroNota, Serie, DataEntrada, TotalEntrada,
                       ChaveXML, CodFornecedor
                FROM EntradaC
                WHERE CodEmp = @CodEmp
                  AND DataEntrada BETWEEN @ini AND @fim
                ORDER BY DataEntrada, NumeroNota", conn.conectar()))
            {
                cmd.Parameters.AddWithValue("@CodEmp", codEmpresa);
                cmd.Parameters.AddWithValue("@ini", dataIni);
                cmd.Parameters.AddWithValue("@fim", dataFim);

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // Entries carry IndOper "0" and IndEmit "1", where sales notes carry "1"
                        // and "0".
                        notas.Add(new NotaContribuicoes
                        {
                            Codigo = Convert.ToInt32(dr["Codigo"]),
                            NumeroNota = dr["NumeroNota"].ToString(),
                            Serie = dr["Serie"].ToString(),
                            Data = Convert.ToDateTime(dr["DataEntrada"]),
                            TotalNota = Convert.ToDecimal(dr["TotalEntrada"]),
                            Chave = dr["ChaveXML"].ToString(),
                            Modelo = "55",
                            CodPart = "F" + dr["CodFornecedor"],
                            IndOper = "0",
                            IndEmit = "1"
                        });
                    }
                }
            }

            foreach (NotaContribuicoes nota in notas)
            {
                List<ItemContribuicoes> itens = ObterItensNotaEntrada(nota.Codigo, cstEntrada, aliquotaPis, aliquotaCofins);
                decimal valorPisNota = itens.Sum(i => i.ValorPis);
                decimal valorCofinsNota = itens.Sum(i => i.ValorCofins);
                decimal mercadoriaNota = itens.Sum(i => i.ValorItem);

                // The credit bases are accumulated but never written; only PisCredito and
                // CofinsCredito reach M200 and M600.
                totais.BasePisCredito += itens.Sum(i => i.BasePis);
                totais.BaseCofinsCredito += itens.Sum(i => i.BaseCofins);
                totais.PisCredito += valorPisNota;
                totais.CofinsCredito += valorCofinsNota;

                builder.Add("C100",
                    nota.IndOper,
                    nota.IndEmit,
                    nota.CodPart,
                    nota.Modelo,
                    "00",
                    nota.Serie,
                    nota.NumeroNota,
                    nota.Chave,
                    FmtData(nota.Data),
                    FmtData(nota.Data),
                    FmtNum(nota.TotalNota),
                    "0",
                    "0",
                    "0",
                    FmtNum(mercadoriaNota),
                    "0",
                    "0",
                    "0",
                    "0",
                    "0",
                    "0",
                    "0",
                    "0",
                    FmtNum(valorPisNota),
                    FmtNum(valorCofinsNota),
                    "0",
                    "0");

                GerarItensC170(builder, itens);
            }
        }

        /// <summary>
        /// The sales item query; the form's outgoing CST is applied to every item.
        /// </summary>
        private List<ItemContribuicoes> ObterItensNotaSaida(int codigoNota, string cst, decimal aliquotaPis, decimal aliquotaCofins)
        {
            return ObterItens(@"
                SELECT CodProduto, NomeProduto, Quantidade, Unidade, PrecoTotal,
                       ISNULL(BaseICMS, 0) BaseICMS, ISNULL(ValorICMS, 0) ValorICMS,
                       CFOP, CSOSN
                FROM NotaFiscalD
                WHERE CodNotaFiscalC = @cod
                ORDER BY Codigo", "@cod", codigoNota, cst, aliquotaPis, aliquotaCofins, true);
        }

        /// <summary>
        /// The entry item query. CustoTotal and CST are aliased to PrecoTotal and CSOSN, so
        /// ObterItens can read both tables with the same column names.
        /// </summary>
        private List<ItemContribuicoes> ObterItensNotaEntrada(int codigoEntrada, string cst, decimal aliquotaPis, decimal aliquotaCofins)
        {
            return ObterItens(@"
                SELECT CodProduto, NomeProduto, Quantidade, Unidade, CustoTotal AS PrecoTotal,
                       ISNULL(BaseICMS, 0) BaseICMS, ISNULL(ValorICMS, 0) ValorICMS,
                       CFOP, CST AS CSOSN
                FROM EntradaD
                WHERE CodigoEntradaC = @cod
                ORDER BY Codigo", "@cod", codigoEntrada, cst, aliquotaPis, aliquotaCofins, false);
        }

        /// <summary>
        /// Runs the given query with one integer parameter and turns each row into an item. Tax
        /// values come from the form's rates, not from stored columns.
        /// </summary>
        private List<ItemContribuicoes> ObterItens(string sql, string parametro, int codigo, string cst, decimal aliquotaPis, decimal aliquotaCofins, bool movimentaEstoque)
        {
            List<ItemContribuicoes> itens = new List<ItemContribuicoes>();

            using (SqlCommand cmd = new SqlCommand(sql, conn.conectar()))
            {
                cmd.Parameters.AddWithValue(parametro, codigo);

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    // Item numbers restart at 1 for every document and follow the query's ORDER BY
                    // Codigo.
                    int num = 1;
                    while (dr.Read())
                    {
                        // Both bases equal the line total. Each tax is that total times the rate
                        // over 100, rounded to 2 places with Math.Round's default to-even rule.
                        // For example, 150.00 at 0.65 gives 0.975, which rounds to 0.98, and at
                        // 3.00 gives 4.50.
                        decimal valorItem = Convert.ToDecimal(dr["PrecoTotal"]);
                        decimal baseImpostos = valorItem;
                        decimal baseCofins = valorItem;
                        decimal valorPis = Math.Round(baseImpostos * aliquotaPis / 100M, 2);
                        decimal valorCofins = Math.Round(baseCofins * aliquotaCofins / 100M, 2);

                        // The ICMS values and the CFOP come from the row, while the PIS/COFINS CST
                        // and rates come from the form. A null BaseICMS or ValorICMS was already
                        // turned into 0 in SQL.
                        itens.Add(new ItemContribuicoes
                        {
                            NumItem = num++,
                            CodItem = dr["CodProduto"].ToString(),
                            Descricao = dr["NomeProduto"].ToString(),
                            Quantidade = Convert.ToDecimal(dr["Quantidade"]),
                            Unidade = dr["Unidade"].ToString(),
                            ValorItem = valorItem,
                            CstIcms = dr["CSOSN"].ToString(),
                            Cfop = dr["CFOP"].ToString(),
                            BaseIcms = Convert.ToDecimal(dr["BaseICMS"]),
                            ValorIcms = Convert.ToDecimal(dr["ValorICMS"]),
                            CstPis = cst,
                            BasePis = baseImpostos,
                            AliquotaPis = aliquotaPis,
                            ValorPis = valorPis,
                            CstCofins = cst,
                            BaseCofins = baseCofins,
                            AliquotaCofins = aliquotaCofins,
                            ValorCofins = valorCofins,
                            IndMov = movimentaEstoque ? "0" : "0"
                        });
                    }
                }
            }

            return itens;
        }

        /// <summary>
        /// Writes one C170 line per item in list order. The fields in between are fixed zeros or
        /// blanks; ICMS data comes from the row and PIS/COFINS from the computed values.
        /// </summary>
        private void GerarItensC170(SpedContribuicoesBuilder builder, List<ItemContribuicoes> itens)
        {
            foreach (ItemContribuicoes item in itens)
            {
                builder.Add("C170",
                    item.NumItem,
                    item.CodItem,
                    item.Descricao,
                    FmtNum(item.Quantidade),
                    item.Unidade,
                    FmtNum(item.ValorItem),
                    "0",
                    item.IndMov,
                    item.CstIcms,
                    item.Cfop,
                    "",
                    FmtNum(item.BaseIcms),
                    "",
                    FmtNum(item.ValorIcms),
                    "0",
                    "",
                    "0",
                    "0",
                    "",
                    "",
                    "0",
                    "",
                    "0",
                    item.CstPis,
                    FmtNum(item.BasePis),
                    FmtNum(item.AliquotaPis),
                    "",
                    "",
                    FmtNum(item.ValorPis),
                    item.CstCofins,
                    FmtNum(item.BaseCofins),
                    FmtNum(item.AliquotaCofins),
                    "",
                    "",
                    FmtNum(item.ValorCofins),
                    "");
            }
        }

        /// <summary>
        /// Reads the company header for 0000, 0140 and the file name. The CNPJ is reduced to digits
        /// by LimparDocumento.
        /// </summary>
        private EmpresaSped ObterEmpresa(int codEmpresa)
        {
            EmpresaSped empresa = new EmpresaSped();

            conn.desconectar();

            using (SqlCommand cmd = new SqlCommand(@"
                SELECT Razao, CNPJ, Estado, IBGE
                FROM Empresa
                WHERE Codigo = @CodEmp", conn.conectar()))
            {
                cmd.Parameters.AddWithValue("@CodEmp", codEmpresa);

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    // With no matching row the object keeps its empty-string defaults, and the
                    // export continues with blank company fields.
                    if (dr.Read())
                    {
                        empresa.Razao = dr["Razao"].ToString();
                        empresa.Cnpj = LimparDocumento(dr["CNPJ"].ToString());
                        empresa.Uf = dr["Estado"].ToString();
                        empresa.Ibge = dr["IBGE"].ToString();
                    }
                }
            }

            conn.desconectar();

            return empresa;
        }

        #endregion

        #region AUXILIARES

        /// <summary>
        /// Field defaults of "" mean a missing company row yields blanks rather than nulls.
        /// </summary>
        private class EmpresaSped
        {
            public string Razao = "";
            public string Cnpj = "";
            public string Uf = "";
            public string Ibge = "";
        }

        /// <summary>
        /// One shape serves both sales and entries; the loaders fill in the direction-specific
        /// values.
        /// </summary>
        private class NotaContribuicoes
        {
            public int Codigo;
            public DateTime Data;
            public decimal TotalNota;
            public string NumeroNota = "";
            public string Serie = "";
            public string Chave = "";
            public string Modelo = "";
            public string CodPart = "";
            public string IndOper = "";
            public string IndEmit = "";
        }

        /// <summary>
        /// One document line with its PIS/COFINS figures already computed by ObterItens.
        /// </summary>
        private class ItemContribuicoes
        {
            public int NumItem;
            public string CodItem = "";
            public string Descricao = "";
            public decimal Quantidade;
            public string Unidade = "";
            public decimal ValorItem;
            public string IndMov = "0";
            public string CstIcms = "";
            public string Cfop = "";
            public decimal BaseIcms;
            public decimal ValorIcms;
            public string CstPis = "";
            public decimal BasePis;
            public decimal AliquotaPis;
            public decimal ValorPis;
            public string CstCofins = "";
            public decimal BaseCofins;
            public decimal AliquotaCofins;
            public decimal ValorCofins;
        }

        /// <summary>
        /// Running sums for one export. It is created fresh per generation and shared by both note
        /// methods, so debits and credits accumulate in one place.
        /// </summary>
        private class TotaisContribuicoes
        {
            public decimal BasePisDebito;
            public decimal BaseCofinsDebito;
            public decimal PisDebito;
            public decimal CofinsDebito;
            public decimal BasePisCredito;
            public decimal BaseCofinsCredito;
            public decimal PisCredito;
            public decimal CofinsCredito;
        }

        /// <summary>
        /// Collects records in memory in the order added. Save appends the closing records and
        /// writes the whole file in one call.
        /// </summary>
        private class SpedContribuicoesBuilder
        {
            private readonly List<RegistroLinha> registros = new List<RegistroLinha>();

            /// <summary>
            /// Any field object is accepted; RegistroLinha.FormatarCampo turns it into text when
            /// the file is written.
            /// </summary>
            public void Add(string codigo, params object[] campos)
            {
                registros.Add(new RegistroLinha(codigo, campos));
            }

            /// <summary>
            /// Works on a copy, so calling Save again writes the same closing block instead of
            /// stacking another one.
            /// </summary>
            public void Save(string filePath)
            {
                List<RegistroLinha> todos = new List<RegistroLinha>(registros);
                todos.Add(new RegistroLinha("1001", "1"));
                // The count is every record starting with "1", plus one for this 1990 record
                // itself. With only 1001 present, it writes 2.
                todos.Add(new RegistroLinha("1990", todos.Count(r => r.Codigo.StartsWith("1")) + 1));
                todos.Add(new RegistroLinha("9001", "0"));

                // The per-code counts drive the 9900 lines. 9001 is fixed at 1. 9900 is the number
                // of codes so far plus 3, which covers itself and the 9990 and 9999 keys added
                // next. For example, 13 codes make 9900 equal 16, and sixteen 9900 lines follow.
                Dictionary<string, int> contagem = todos.GroupBy(r => r.Codigo).ToDictionary(g => g.Key, g => g.Count());
                contagem["9001"] = 1;
                contagem["9900"] = contagem.Count + 3;
                contagem["9990"] = 1;
                contagem["9999"] = 1;

                // One 9900 line per key, in ordinal key order, each giving the code and its line
                // count.
                foreach (KeyValuePair<string, int> item in contagem.OrderBy(c => c.Key))
                    todos.Add(new RegistroLinha("9900", item.Key, item.Value));

                // Counts the 9001 and 9900 lines, plus 2 for this 9990 line and the 9999 line that
                // follows. For example, 1 + 16 gives 19.
                todos.Add(new RegistroLinha("9990", todos.Count(r => r.Codigo.StartsWith("9")) + 2));
                // The total is all lines before 9999, plus one for 9999 itself.
                todos.Add(new RegistroLinha("9999", todos.Count + 1));

                // Each record becomes one line, written with Windows code page 1252.
                File.WriteAllLines(filePath, todos.Select(r => r.Escrever()), Encoding.GetEncoding(1252));
            }
        }

        /// <summary>
        /// One file line: a record code followed by its field values.
        /// </summary>
        private class RegistroLinha
        {
            public string Codigo;
            public object[] Campos;

            public RegistroLinha(string codigo, params object[] campos)
            {
                Codigo = codigo;
                // Passing null as the field array is stored as an empty array, so Escrever writes
                // just "|code|".
                Campos = campos ?? new object[0];
            }

            /// <summary>
            /// Puts a pipe before, between and after the values. For example, code C001 with field
            /// "0" gives "|C001|0|", and an empty field gives "||".
            /// </summary>
            public string Escrever()
            {
                List<string> valores = new List<string>();
                valores.Add(Codigo);
                valores.AddRange(Campos.Select(FormatarCampo));
                return "|" + string.Join("|", valores) + "|";
            }

            /// <summary>
            /// Null and DBNull become empty fields; any other value is written with ToString and
            /// trimmed of surrounding spaces.
            /// </summary>
            private string FormatarCampo(object valor)
            {
                if (valor == null || valor == DBNull.Value)
                    return "";

                return valor.ToString().Trim();
            }
        }

        /// <summary>
        /// Safe to call from the worker task: when called off the UI thread it marshals the text
        /// change with Invoke, and otherwise it sets the text directly.
        /// </summary>
        private void AtualizarStatus(string mensagem)
        {
            if (lblStatus.InvokeRequired)
                lblStatus.Invoke(new Action(() => lblStatus.Text = mensagem));
            else
                lblStatus.Text = mensagem;
        }

        /// <summary>
        /// Removes dots, slashes, hyphens, parentheses and spaces, so a formatted 14-digit number
        /// comes back as its 14 digits. Null or blank input returns "".
        /// </summary>
        private string LimparDocumento(string documento)
        {
            if (string.IsNullOrWhiteSpace(documento))
                return "";

            return documento.Replace(".", "").Replace("/", "").Replace("-", "").Replace("(", "").Replace(")", "").Replace(" ", "").Trim();
        }

        /// <summary>
        /// Returns true for any text whose trimmed length is exactly 2; the characters themselves
        /// are not checked.
        /// </summary>
        private bool ValidarCst(string cst)
        {
            return !string.IsNullOrWhiteSpace(cst) && cst.Trim().Length == 2;
        }

        /// <summary>
        /// Takes the text before the first hyphen. "1 - Nao cumulativo" gives "1". With no hyphen,
        /// or a hyphen at position 0, the whole trimmed text is returned, and "" is returned when
        /// nothing is selected.
        /// </summary>
        private string ObterCodigoCombo(ComboBox combo)
        {
            string texto = combo.SelectedItem == null ? "" : combo.SelectedItem.ToString();
            int indiceHifen = texto.IndexOf("-");
            return indiceHifen > 0 ? texto.Substring(0, indiceHifen).Trim() : texto.Trim();
        }

        private bool TryLerPercentual(string texto, out decimal valor)
        {
            // A dot is turned into a comma before parsing as pt-BR, so "0.65" and "0,65" both read
            // as 0.65.
            texto = (texto ?? "").Trim().Replace(".", ",");
            return decimal.TryParse(texto, NumberStyles.Number, new CultureInfo("pt-BR"), out valor);
        }

        /// <summary>
        /// Ignores the parse result. After a failed parse TryParse leaves 0, so callers depend on
        /// ValidarFormulario having accepted the text.
        /// </summary>
        private decimal LerPercentual(string texto)
        {
            decimal valor;
            TryLerPercentual(texto, out valor);
            return valor;
        }

        /// <summary>
        /// Writes a two-digit day, a two-digit month and a four-digit year with no separators, the
        /// format used by every date field in the file.
        /// </summary>
        private string FmtData(DateTime data)
        {
            return data.ToString("ddMMyyyy");
        }

        private string FmtNum(decimal valor)
        {
            // The decimal separator is written as a comma, and "0.##" drops trailing
            // zeros: 3.00 becomes "3", 0.65 becomes "0,65", 1234.567 becomes "1234,57". No thousands
            // separator is written.
            return valor.ToString("0.##", cultura).Replace(".", ",");
        }

        /// <summary>
        /// Key value 27 is Escape. It closes the form only while btnCancelar is enabled, which
        /// means never while an export is running.
        /// </summary>
        private void SpedContribuicoes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue.Equals(27) && btnCancelar.Enabled)
                Close();
        }

        /// <summary>
        /// Marks Enter as handled; with KeyPreview on, the form sees the key before the focused
        /// control does.
        /// </summary>
        private void SpedContribuicoes_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                e.Handled = true;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region CONTAINER

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer component container when present, then lets the base form release
        /// its controls.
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
        /// Creates and lays out the controls, fills the two code combos, and wires the click, Load,
        /// KeyDown and KeyPress handlers. KeyPreview is set here, which the two key handlers rely
        /// on.
        /// </summary>
        private void InitializeComponent()
        {
            groupBoxPeriodo = new GroupBox();
            cmbEmpresa = new ComboBox();
            lblEmpresa = new Label();
            dateFim = new DateTimePicker();
            dateInicio = new DateTimePicker();
            lblDataFinal = new Label();
            lblDataInicial = new Label();
            groupBoxDestino = new GroupBox();
            txtCaminhoArquivo = new TextBox();
            btnEscolherPasta = new Button();
            lblDestino = new Label();
            groupBoxParametros = new GroupBox();
            txtAliquotaCofins = new TextBox();
            lblAliquotaCofins = new Label();
            txtAliquotaPis = new TextBox();
            lblAliquotaPis = new Label();
            txtCstPisCofinsEntrada = new TextBox();
            lblCstEntrada = new Label();
            txtCstPisCofinsSaida = new TextBox();
            lblCstSaida = new Label();
            cmbMetodoCredito = new ComboBox();
            lblMetodoCredito = new Label();
            cmbIndicadorIncidencia = new ComboBox();
            lblIndicadorIncidencia = new Label();
            lblInfo = new Label();
            btnExportar = new Button();
            btnCancelar = new Button();
            progressBar1 = new ProgressBar();
            lblStatus = new Label();
            groupBoxPeriodo.SuspendLayout();
            groupBoxDestino.SuspendLayout();
            groupBoxParametros.SuspendLayout();
            SuspendLayout();
            // 
            // groupBoxPeriodo
            // 
            groupBoxPeriodo.Controls.Add(cmbEmpresa);
            groupBoxPeriodo.Controls.Add(lblEmpresa);
            groupBoxPeriodo.Controls.Add(dateFim);
            groupBoxPeriodo.Controls.Add(dateInicio);
            groupBoxPeriodo.Controls.Add(lblDataFinal);
            groupBoxPeriodo.Controls.Add(lblDataInicial);
            groupBoxPeriodo.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            groupBoxPeriodo.Location = new Point(12, 12);
            groupBoxPeriodo.Name = "groupBoxPeriodo";
            groupBoxPeriodo.Size = new Size(610, 125);
            groupBoxPeriodo.TabIndex = 0;
            groupBoxPeriodo.TabStop = false;
            groupBoxPeriodo.Text = "Periodo e empresa";
            // 
            // cmbEmpresa
            // 
            cmbEmpresa.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbEmpresa.Font = new Font("Segoe UI", 10F);
            cmbEmpresa.FormattingEnabled = true;
            cmbEmpresa.Location = new Point(20, 85);
            cmbEmpresa.Name = "cmbEmpresa";
            cmbEmpresa.Size = new Size(570, 25);
            cmbEmpresa.TabIndex = 5;
            // 
            // lblEmpresa
            // 
            lblEmpresa.AutoSize = true;
            lblEmpresa.Font = new Font("Segoe UI", 9F);
            lblEmpresa.Location = new Point(20, 67);
            lblEmpresa.Name = "lblEmpresa";
            lblEmpresa.Size = new Size(57, 15);
            lblEmpresa.TabIndex = 4;
            lblEmpresa.Text = "Empresa:";
            // 
            // dateFim
            // 
            dateFim.Font = new Font("Segoe UI", 10F);
            dateFim.Format = DateTimePickerFormat.Short;
            dateFim.Location = new Point(320, 35);
            dateFim.Name = "dateFim";
            dateFim.Size = new Size(270, 25);
            dateFim.TabIndex = 3;
            // 
            // dateInicio
            // 
            dateInicio.Font = new Font("Segoe UI", 10F);
            dateInicio.Format = DateTimePickerFormat.Short;
            dateInicio.Location = new Point(20, 35);
            dateInicio.Name = "dateInicio";
            dateInicio.Size = new Size(270, 25);
            dateInicio.TabIndex = 2;
            // 
            // lblDataFinal
            // 
            lblDataFinal.AutoSize = true;
            lblDataFinal.Font = new Font("Segoe UI", 9F);
            lblDataFinal.Location = new Point(320, 17);
            lblDataFinal.Name = "lblDataFinal";
            lblDataFinal.Size = new Size(62, 15);
            lblDataFinal.TabIndex = 1;
            lblDataFinal.Text = "Data final:";
            // 
            // lblDataInicial
            // 
            lblDataInicial.AutoSize = true;
            lblDataInicial.Font = new Font("Segoe UI", 9F);
            lblDataInicial.Location = new Point(20, 17);
            lblDataInicial.Name = "lblDataInicial";
            lblDataInicial.Size = new Size(68, 15);
            lblDataInicial.TabIndex = 0;
            lblDataInicial.Text = "Data inicial:";
            // 
            // groupBoxDestino
            // 
            groupBoxDestino.Controls.Add(txtCaminhoArquivo);
            groupBoxDestino.Controls.Add(btnEscolherPasta);
            groupBoxDestino.Controls.Add(lblDestino);
            groupBoxDestino.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            groupBoxDestino.Location = new Point(12, 143);
            groupBoxDestino.Name = "groupBoxDestino";
            groupBoxDestino.Size = new Size(610, 85);
            groupBoxDestino.TabIndex = 1;
            groupBoxDestino.TabStop = false;
            groupBoxDestino.Text = "Destino do arquivo";
            // 
            // txtCaminhoArquivo
            // 
            txtCaminhoArquivo.Font = new Font("Segoe UI", 9F);
            txtCaminhoArquivo.Location = new Point(20, 45);
            txtCaminhoArquivo.Name = "txtCaminhoArquivo";
            txtCaminhoArquivo.ReadOnly = true;
            txtCaminhoArquivo.Size = new Size(470, 23);
            txtCaminhoArquivo.TabIndex = 2;
            txtCaminhoArquivo.Text = @"C:\ObvaNo\SPED";
            // 
            // btnEscolherPasta
            // 
            btnEscolherPasta.BackColor = Color.White;
            btnEscolherPasta.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            btnEscolherPasta.FlatStyle = FlatStyle.Flat;
            btnEscolherPasta.Font = new Font("Segoe UI", 9F);
            btnEscolherPasta.Location = new Point(496, 43);
            btnEscolherPasta.Name = "btnEscolherPasta";
            btnEscolherPasta.Size = new Size(94, 27);
            btnEscolherPasta.TabIndex = 1;
            btnEscolherPasta.Text = "Escolher...";
            btnEscolherPasta.UseVisualStyleBackColor = false;
            btnEscolherPasta.Click += btnEscolherPasta_Click;
            // 
            // lblDestino
            // 
            lblDestino.AutoSize = true;
            lblDestino.Font = new Font("Segoe UI", 9F);
            lblDestino.Location = new Point(20, 25);
            lblDestino.Name = "lblDestino";
            lblDestino.Size = new Size(158, 15);
            lblDestino.TabIndex = 0;
            lblDestino.Text = "Pasta de destino do arquivo:";
            // 
            // groupBoxParametros
            // 
            groupBoxParametros.Controls.Add(txtAliquotaCofins);
            groupBoxParametros.Controls.Add(lblAliquotaCofins);
            groupBoxParametros.Controls.Add(txtAliquotaPis);
            groupBoxParametros.Controls.Add(lblAliquotaPis);
            groupBoxParametros.Controls.Add(txtCstPisCofinsEntrada);
            groupBoxParametros.Controls.Add(lblCstEntrada);
            groupBoxParametros.Controls.Add(txtCstPisCofinsSaida);
            groupBoxParametros.Controls.Add(lblCstSaida);
            groupBoxParametros.Controls.Add(cmbMetodoCredito);
            groupBoxParametros.Controls.Add(lblMetodoCredito);
            groupBoxParametros.Controls.Add(cmbIndicadorIncidencia);
            groupBoxParametros.Controls.Add(lblIndicadorIncidencia);
            groupBoxParametros.Controls.Add(lblInfo);
            groupBoxParametros.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            groupBoxParametros.Location = new Point(12, 234);
            groupBoxParametros.Name = "groupBoxParametros";
            groupBoxParametros.Size = new Size(610, 198);
            groupBoxParametros.TabIndex = 2;
            groupBoxParametros.TabStop = false;
            groupBoxParametros.Text = "Parametros PIS/COFINS";
            // 
            // txtAliquotaCofins
            // 
            txtAliquotaCofins.Font = new Font("Segoe UI", 10F);
            txtAliquotaCofins.Location = new Point(457, 119);
            txtAliquotaCofins.Name = "txtAliquotaCofins";
            txtAliquotaCofins.Size = new Size(133, 25);
            txtAliquotaCofins.TabIndex = 11;
            // 
            // lblAliquotaCofins
            // 
            lblAliquotaCofins.AutoSize = true;
            lblAliquotaCofins.Font = new Font("Segoe UI", 9F);
            lblAliquotaCofins.Location = new Point(320, 124);
            lblAliquotaCofins.Name = "lblAliquotaCofins";
            lblAliquotaCofins.Size = new Size(107, 15);
            lblAliquotaCofins.TabIndex = 10;
            lblAliquotaCofins.Text = "Aliquota COFINS:";
            // 
            // txtAliquotaPis
            // 
            txtAliquotaPis.Font = new Font("Segoe UI", 10F);
            txtAliquotaPis.Location = new Point(157, 119);
            txtAliquotaPis.Name = "txtAliquotaPis";
            txtAliquotaPis.Size = new Size(133, 25);
            txtAliquotaPis.TabIndex = 9;
            // 
            // lblAliquotaPis
            // 
            lblAliquotaPis.AutoSize = true;
            lblAliquotaPis.Font = new Font("Segoe UI", 9F);
            lblAliquotaPis.Location = new Point(20, 124);
            lblAliquotaPis.Name = "lblAliquotaPis";
            lblAliquotaPis.Size = new Size(76, 15);
            lblAliquotaPis.TabIndex = 8;
            lblAliquotaPis.Text = "Aliquota PIS:";
            // 
            // txtCstPisCofinsEntrada
            // 
            txtCstPisCofinsEntrada.Font = new Font("Segoe UI", 10F);
            txtCstPisCofinsEntrada.Location = new Point(457, 86);
            txtCstPisCofinsEntrada.MaxLength = 2;
            txtCstPisCofinsEntrada.Name = "txtCstPisCofinsEntrada";
            txtCstPisCofinsEntrada.Size = new Size(133, 25);
            txtCstPisCofinsEntrada.TabIndex = 7;
            // 
            // lblCstEntrada
            // 
            lblCstEntrada.AutoSize = true;
            lblCstEntrada.Font = new Font("Segoe UI", 9F);
            lblCstEntrada.Location = new Point(320, 91);
            lblCstEntrada.Name = "lblCstEntrada";
            lblCstEntrada.Size = new Size(131, 15);
            lblCstEntrada.TabIndex = 6;
            lblCstEntrada.Text = "CST entrada/credito:";
            // 
            // txtCstPisCofinsSaida
            // 
            txtCstPisCofinsSaida.Font = new Font("Segoe UI", 10F);
            txtCstPisCofinsSaida.Location = new Point(157, 86);
            txtCstPisCofinsSaida.MaxLength = 2;
            txtCstPisCofinsSaida.Name = "txtCstPisCofinsSaida";
            txtCstPisCofinsSaida.Size = new Size(133, 25);
            txtCstPisCofinsSaida.TabIndex = 5;
            // 
            // lblCstSaida
            // 
            lblCstSaida.AutoSize = true;
            lblCstSaida.Font = new Font("Segoe UI", 9F);
            lblCstSaida.Location = new Point(20, 91);
            lblCstSaida.Name = "lblCstSaida";
            lblCstSaida.Size = new Size(125, 15);
            lblCstSaida.TabIndex = 4;
            lblCstSaida.Text = "CST saida/debito:";
            // 
            // cmbMetodoCredito
            // 
            cmbMetodoCredito.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbMetodoCredito.Font = new Font("Segoe UI", 9F);
            cmbMetodoCredito.FormattingEnabled = true;
            cmbMetodoCredito.Items.AddRange(new object[] { "1 - Apropriacao direta", "2 - Rateio proporcional" });
            cmbMetodoCredito.Location = new Point(157, 57);
            cmbMetodoCredito.Name = "cmbMetodoCredito";
            cmbMetodoCredito.Size = new Size(433, 23);
            cmbMetodoCredito.TabIndex = 3;
            // 
            // lblMetodoCredito
            // 
            lblMetodoCredito.AutoSize = true;
            lblMetodoCredito.Font = new Font("Segoe UI", 9F);
            lblMetodoCredito.Location = new Point(20, 60);
            lblMetodoCredito.Name = "lblMetodoCredito";
            lblMetodoCredito.Size = new Size(103, 15);
            lblMetodoCredito.TabIndex = 2;
            lblMetodoCredito.Text = "Metodo credito:";
            // 
            // cmbIndicadorIncidencia
            // 
            cmbIndicadorIncidencia.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbIndicadorIncidencia.Font = new Font("Segoe UI", 9F);
            cmbIndicadorIncidencia.FormattingEnabled = true;
            cmbIndicadorIncidencia.Items.AddRange(new object[] { "1 - Nao cumulativo", "2 - Cumulativo", "3 - Ambos" });
            cmbIndicadorIncidencia.Location = new Point(157, 27);
            cmbIndicadorIncidencia.Name = "cmbIndicadorIncidencia";
            cmbIndicadorIncidencia.Size = new Size(433, 23);
            cmbIndicadorIncidencia.TabIndex = 1;
            // 
            // lblIndicadorIncidencia
            // 
            lblIndicadorIncidencia.AutoSize = true;
            lblIndicadorIncidencia.Font = new Font("Segoe UI", 9F);
            lblIndicadorIncidencia.Location = new Point(20, 30);
            lblIndicadorIncidencia.Name = "lblIndicadorIncidencia";
            lblIndicadorIncidencia.Size = new Size(118, 15);
            lblIndicadorIncidencia.TabIndex = 0;
            lblIndicadorIncidencia.Text = "Incidencia tributaria:";
            // 
            // lblInfo
            // 
            lblInfo.Font = new Font("Segoe UI", 8.5F);
            lblInfo.ForeColor = Color.FromArgb(97, 97, 97);
            lblInfo.Location = new Point(20, 157);
            lblInfo.Name = "lblInfo";
            lblInfo.Size = new Size(570, 28);
            lblInfo.TabIndex = 12;
            lblInfo.Text = "Confirme CST, aliquotas e regime com a contadora antes de transmitir no PVA.";
            // 
            // btnExportar
            // 
            btnExportar.BackColor = Color.FromArgb(30, 136, 229);
            btnExportar.FlatAppearance.BorderSize = 0;
            btnExportar.FlatStyle = FlatStyle.Flat;
            btnExportar.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            btnExportar.ForeColor = Color.White;
            btnExportar.Location = new Point(355, 499);
            btnExportar.Name = "btnExportar";
            btnExportar.Size = new Size(140, 42);
            btnExportar.TabIndex = 5;
            btnExportar.Text = "Gerar SPED";
            btnExportar.UseVisualStyleBackColor = false;
            btnExportar.Click += btnExportar_Click;
            // 
            // btnCancelar
            // 
            btnCancelar.BackColor = Color.FromArgb(229, 57, 53);
            btnCancelar.FlatAppearance.BorderSize = 0;
            btnCancelar.FlatStyle = FlatStyle.Flat;
            btnCancelar.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            btnCancelar.ForeColor = Color.White;
            btnCancelar.Location = new Point(501, 499);
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new Size(121, 42);
            btnCancelar.TabIndex = 6;
            btnCancelar.Text = "Cancelar";
            btnCancelar.UseVisualStyleBackColor = false;
            btnCancelar.Click += btnCancelar_Click;
            // 
            // progressBar1
            // 
            progressBar1.Location = new Point(12, 449);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(610, 25);
            progressBar1.TabIndex = 3;
            // 
            // lblStatus
            // 
            lblStatus.Font = new Font("Segoe UI", 9F);
            lblStatus.ForeColor = Color.FromArgb(117, 117, 117);
            lblStatus.Location = new Point(12, 477);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(610, 17);
            lblStatus.TabIndex = 4;
            lblStatus.Text = "Aguardando...";
            lblStatus.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // SpedContribuicoes
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(250, 250, 250);
            ClientSize = new Size(634, 553);
            Controls.Add(lblStatus);
            Controls.Add(progressBar1);
            Controls.Add(btnCancelar);
            Controls.Add(btnExportar);
            Controls.Add(groupBoxParametros);
            Controls.Add(groupBoxDestino);
            Controls.Add(groupBoxPeriodo);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SpedContribuicoes";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Gerador de SPED Contribuicoes - ObvaNo";
            Load += SpedContribuicoes_Load;
            KeyDown += SpedContribuicoes_KeyDown;
            KeyPress += SpedContribuicoes_KeyPress;
            groupBoxPeriodo.ResumeLayout(false);
            groupBoxPeriodo.PerformLayout();
            groupBoxDestino.ResumeLayout(false);
            groupBoxDestino.PerformLayout();
            groupBoxParametros.ResumeLayout(false);
            groupBoxParametros.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
