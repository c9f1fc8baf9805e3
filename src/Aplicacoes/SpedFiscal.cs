/*
 * Builds a fiscal text file from one company's database records for a chosen period, behind a
 * dialog that collects the period, the company, the output folder, an optional ICMS CST/CSOSN
 * override and an optional stock inventory date. The export handler reads every control value on
 * the UI thread. GerarSpedFiscal then runs on a worker task and calls the block generators in a
 * fixed order: company header, participants, products, outgoing and incoming documents with their
 * items, ICMS totals, and optionally the inventory block. Each generator appends records to one
 * SpedBuilder, which is saved at the end. Participants and products are chosen with the same
 * company, status and date filters as the documents they serve. Progress text reaches the label
 * through AtualizarStatus, and the result or error is shown back on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Principal.Classes;

namespace Principal.Aplicacoes
{
    public partial class SpedFiscal : Form
    {
        /// <summary>
        /// Shared by every query in the form, including the ones run on the export worker task;
        /// each SqlCommand takes its connection from conectar.
        /// </summary>
        private readonly Conexao conn = new Conexao();
        private readonly SqlCommand comando = new SqlCommand();

        /// <summary>
        /// Header row of one sent outgoing note, copied out of the reader so that its items can be
        /// queried after the header reader is closed.
        /// </summary>
        private class NotaSaidaSped
        {
            public int Codigo { get; set; }
            public string NumeroNota { get; set; }
            public string Serie { get; set; }
            public DateTime DataEmissao { get; set; }
            public decimal TotalNota { get; set; }
            public string Chave { get; set; }
            /// <summary>
            /// Already mapped to "55" or "65" when read, not the raw ModeloNota text.
            /// </summary>
            public string Modelo { get; set; }
            /// <summary>
            /// Empty string rather than null when the column is NULL; an empty CPF on a "65" note
            /// sends the note to the CONSUMIDOR participant.
            /// </summary>
            public string CPF { get; set; }
            /// <summary>
            /// Empty when NULL; prefixed with "C" to form the participant code.
            /// </summary>
            public string CodCliente { get; set; }
        }

        /// <summary>
        /// Header row of one incoming entry, buffered in a list for the same reason as
        /// NotaSaidaSped.
        /// </summary>
        private class NotaEntradaSped
        {
            public int Codigo { get; set; }
            public string NumeroNota { get; set; }
            public string Serie { get; set; }
            public DateTime DataEntrada { get; set; }
            public decimal TotalEntrada { get; set; }
            public string ChaveXML { get; set; }
            /// <summary>
            /// Prefixed with "F" to form the participant code, matching the supplier 0150 records.
            /// </summary>
            public string CodFornecedor { get; set; }
        }

        /// <summary>
        /// One product line of the stock inventory, with its balance and cost already worked out by
        /// ObterItensInventario.
        /// </summary>
        private class InventarioItemSped
        {
            public string Codigo { get; set; }
            public string Descricao { get; set; }
            public string Unidade { get; set; }
            public decimal Quantidade { get; set; }
            public decimal ValorUnitario { get; set; }
            /// <summary>
            /// Quantidade times ValorUnitario, e.g. 12 units at 2.50 give 30.00; the H005 total is
            /// the sum of these values.
            /// </summary>
            public decimal ValorItem { get; set; }
        }

        public SpedFiscal()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the form on the current calendar month and turns Bloco H on by default before the
        /// companies are loaded.
        /// </summary>
        private void SpedFiscal_Load(object sender, EventArgs e)
        {
            comando.Connection = conn.conectar();

            // First day of the current month; adding one month and taking away one day gives its
            // last day, e.g. day 1 of a 30-day month gives day 30, whatever the month length.
            DateTime inicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            DateTime fim = inicio.AddMonths(1).AddDays(-1);

            dateInicio.Value = inicio;
            dateFim.Value = fim;
            // Set explicitly because dateFim_ValueChanged only copies the end date while the Bloco
            // H box is checked, and the box is checked only on the next line.
            dateInventario.Value = fim;
            // Raises CheckedChanged, which enables the inventory date controls.
            chkGerarBlocoH.Checked = true;
            txtCaminhoArquivo.Text = @"C:\ObvaNo\SPED";

            CarregarEmpresas();
            // Keeps the enabled state of the inventory controls in step with the checkbox even if
            // Checked did not change.
            AtualizarCamposBlocoH();
        }

        /// <summary>
        /// Fills the company list with active companies ordered by legal name, each shown as "code
        /// - name", and preselects parametros.CodEmpresa when it is positive. Any failure is
        /// reported in a message box rather than thrown.
        /// </summary>
        private void CarregarEmpresas()
        {
            try
            {
                // Built by hand so that the combo can bind Codigo as the value and the composed
                // text as the display.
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
                            string fantasia = dr["Fantasia"] == DBNull.Value ? "" : dr["Fantasia"].ToString();
                            string razao = dr["Razao"] == DBNull.Value ? "" : dr["Razao"].ToString();
                            // Prefers the trade name and falls back to the legal name when the
                            // trade name is blank or NULL, e.g. code 3 with no trade name shows "3
                            // - " followed by the legal name.
                            string nomeExibicao = string.IsNullOrWhiteSpace(fantasia) ? razao : fantasia;

                            dt.Rows.Add(Convert.ToInt32(dr["Codigo"]), $"{dr["Codigo"]} - {nomeExibicao}");
                        }
                    }
                }
                conn.desconectar();

                cmbEmpresa.DataSource = dt;
                cmbEmpresa.DisplayMember = "Display";
                // SelectedValue is then the int Codigo, which btnExportar_Click converts and
                // passes to every query.
                cmbEmpresa.ValueMember = "Codigo";

                if (parametros.CodEmpresa > 0)
                    cmbEmpresa.SelectedValue = parametros.CodEmpresa;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao carregar empresas:\n\n" + ex.Message, "Erro",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Starts the folder dialog at the current path and replaces the path only on OK, so
        /// cancelling keeps the previous folder; the text box is read-only, so this dialog is how
        /// the user changes it.
        /// </summary>
        private void btnEscolherPasta_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folderDialog = new FolderBrowserDialog())
            {
                folderDialog.Description = "Selecione a pasta onde o arquivo SPED sera salvo";
                folderDialog.SelectedPath = txtCaminhoArquivo.Text;

                if (folderDialog.ShowDialog() == DialogResult.OK)
                    txtCaminhoArquivo.Text = folderDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Validates first, then copies every control value into locals on the UI thread, because
        /// the worker task below must not read controls directly.
        /// </summary>
        private void btnExportar_Click(object sender, EventArgs e)
        {
            if (!ValidarFormulario())
                return;

            DateTime dataInicial = dateInicio.Value.Date;
            DateTime dataFinal = dateFim.Value.Date;
            DateTime dataBaseInventario = dateInventario.Value.Date;
            int codigoEmpresa = Convert.ToInt32(cmbEmpresa.SelectedValue);
            string caminhoDestino = txtCaminhoArquivo.Text;
            bool gerarBlocoH = chkGerarBlocoH.Checked;
            // Trimmed here; an empty value means each item keeps its own CST/CSOSN (see
            // ObterCSTICMS).
            string cstIcmsPadrao = txtCstIcmsPadrao.Text.Trim();

            // Both buttons stay disabled until the worker reports back. This also blocks the Esc
            // shortcut, because SpedFiscal_KeyDown checks btnCancelar.Enabled.
            btnExportar.Enabled = false;
            btnCancelar.Enabled = false;

            // Marquee style because the steps report only text, not a percentage.
            progressBar1.Style = ProgressBarStyle.Marquee;
            lblStatus.Text = "Gerando SPED Fiscal...";
            lblStatus.ForeColor = Color.FromArgb(30, 136, 229);

            // Runs the whole generation off the UI thread; the task is not awaited, so this
            // handler returns at once and the form stays responsive.
            System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    string caminhoArquivo = GerarSpedFiscal(dataInicial, dataFinal, codigoEmpresa, caminhoDestino, gerarBlocoH, dataBaseInventario, cstIcmsPadrao);

                    // Invoke marshals back to the UI thread to restore the controls and ask
                    // whether to open the output folder.
                    this.Invoke(new Action(() =>
                    {
                        progressBar1.Style = ProgressBarStyle.Blocks;
                        lblStatus.Text = "SPED gerado com sucesso!";
                        lblStatus.ForeColor = Color.FromArgb(67, 160, 71);
                        btnExportar.Enabled = true;
                        btnCancelar.Enabled = true;

                        DialogResult resultado = MessageBox.Show(
                            $"SPED Fiscal gerado com sucesso!\n\n" +
                            $"Arquivo: {Path.GetFileName(caminhoArquivo)}\n" +
                            $"Local: {Path.GetDirectoryName(caminhoArquivo)}\n\n" +
                            $"Deseja abrir a pasta?",
                            "Sucesso", MessageBoxButtons.YesNo, MessageBoxIcon.Information);

                        if (resultado == DialogResult.Yes)
                        {
                            // Opens the folder that holds the file, not the file itself.
                            System.Diagnostics.Process.Start("explorer.exe", Path.GetDirectoryName(caminhoArquivo));
                        }
                    }));
                }
                catch (Exception ex)
                {
                    // Any exception from a generation step or from the save lands here; the
                    // controls are restored the same way as on success, and the message is shown.
                    this.Invoke(new Action(() =>
                    {
                        progressBar1.Style = ProgressBarStyle.Blocks;
                        lblStatus.Text = "Erro ao gerar SPED";
                        lblStatus.ForeColor = Color.FromArgb(229, 57, 53);
                        btnExportar.Enabled = true;
                        btnCancelar.Enabled = true;

                        MessageBox.Show("Erro ao gerar SPED Fiscal:\n\n" + ex.Message, "Erro",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }));
                }
            });
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, which shows a warning and focuses the
        /// control concerned; the method returns true only when every check passes.
        /// </summary>
        private bool ValidarFormulario()
        {
            // Equal dates are accepted, giving a one-day period.
            if (dateInicio.Value.Date > dateFim.Value.Date)
            {
                MessageBox.Show("Data inicial nao pode ser maior que a data final!", "Aviso",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                dateInicio.Focus();
                return false;
            }

            // Null when the list is empty, for example when there is no active company or
            // CarregarEmpresas failed.
            if (cmbEmpresa.SelectedValue == null)
            {
                MessageBox.Show("Selecione uma empresa!", "Aviso",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cmbEmpresa.Focus();
                return false;
            }

            if (string.IsNullOrWhiteSpace(txtCaminhoArquivo.Text))
            {
                MessageBox.Show("Informe a pasta de destino!", "Aviso",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtCaminhoArquivo.Focus();
                return false;
            }

            // Enforced only when Bloco H is on; an inventory date earlier than the start date is
            // accepted.
            if (chkGerarBlocoH.Checked && dateInventario.Value.Date > dateFim.Value.Date)
            {
                MessageBox.Show("A data do inventario nao deve ser maior que a data final do SPED.", "Aviso",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                dateInventario.Focus();
                return false;
            }

            // Blank is allowed; otherwise only the trimmed length is checked, so any three
            // characters pass.
            if (!string.IsNullOrWhiteSpace(txtCstIcmsPadrao.Text) && txtCstIcmsPadrao.Text.Trim().Length != 3)
            {
                MessageBox.Show("O CST/CSOSN ICMS padrao deve ter 3 digitos. Exemplo: 670.", "Aviso",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtCstIcmsPadrao.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs on the worker task, builds all records into one SpedBuilder, saves it and returns
        /// the full path of the written file. Query and save exceptions propagate to
        /// btnExportar_Click.
        /// </summary>
        private string GerarSpedFiscal(DateTime dataInicial, DateTime dataFinal, int codigoEmpresa, string caminhoDestino, bool gerarBlocoH, DateTime dataBaseInventario, string cstIcmsPadrao)
        {
            // The string bounds feed BETWEEN filters in the queries, while the DateTime values go
            // into the records.
            string dataIni = dataInicial.ToString("yyyy-MM-dd");
            // The end bound gets 23:59:59.997 so that rows timed during the last day are included;
            // for SQL Server datetime columns, .999 would round up to the next day's midnight, and
            // .997 is the latest time that stays on the same day.
            string dataFim = dataFinal.ToString("yyyy-MM-dd") + "T23:59:59.997";

            SpedBuilder sped = new SpedBuilder();

            // Generators run in this order, each appending to the same builder, so the company
            // header comes first and the participant and product records are added before the
            // documents that use their codes.
            AtualizarStatus("Carregando dados da empresa...");
            GerarBloco0(sped, dataInicial, dataFinal, codigoEmpresa);

            AtualizarStatus("Carregando participantes...");
            GerarParticipantes(sped, dataIni, dataFim, codigoEmpresa);

            AtualizarStatus("Carregando produtos...");
            GerarProdutos(sped, dataIni, dataFim, codigoEmpresa, gerarBlocoH, dataBaseInventario);

            AtualizarStatus("Processando notas fiscais de saida...");
            GerarNotasSaida(sped, dataIni, dataFim, codigoEmpresa, cstIcmsPadrao);

            AtualizarStatus("Processando notas fiscais de entrada...");
            GerarNotasEntrada(sped, dataIni, dataFim, codigoEmpresa, cstIcmsPadrao);

            AtualizarStatus("Calculando apuracao de ICMS...");
            GerarApuracao(sped, dataInicial, dataFinal, dataIni, dataFim, codigoEmpresa);

            // The inventory block is added only when requested, and the file name below also
            // records that choice.
            if (gerarBlocoH)
            {
                AtualizarStatus("Gerando inventario de estoque...");
                GerarBlocoH(sped, dataBaseInventario, codigoEmpresa);
            }

            AtualizarStatus("Salvando arquivo...");

            // Creates the folder and any missing parent folders; it does nothing if the folder
            // already exists.
            Directory.CreateDirectory(caminhoDestino);

            string sufixoInventario = gerarBlocoH ? "_COM_INVENTARIO" : "";
            // Example: company 7 with a start date in month 03 gives
            // SPED_FISCAL_<year>03_7_COM_INVENTARIO.txt when Bloco H is on, and the same name
            // without the suffix otherwise. The name uses only the start month, so two exports for
            // the same company, month and choice share a file name.
            string nomeArquivo = $"SPED_FISCAL_{dataInicial:yyyyMM}_{codigoEmpresa}{sufixoInventario}.txt";
            string caminhoArquivo = Path.Combine(caminhoDestino, nomeArquivo);

            sped.Save(caminhoArquivo);

            return caminhoArquivo;
        }

        /// <summary>
        /// Reads the company's name, documents, state and IBGE city code, then adds the opening
        /// 0000 record with fixed profile and activity codes, followed by 0001 with IndMov "0".
        /// </summary>
        private void GerarBloco0(SpedBuilder sped, DateTime dtIni, DateTime dtFin, int codEmpresa)
        {
            string razao = "";
            string cnpj = "";
            string ie = "";
            string codMun = "";
            string uf = "";

            conn.desconectar();
            using (SqlCommand cmd = new SqlCommand(@"
                SELECT Razao, CNPJ, IE, Estado, IBGE
                FROM Empresa
                WHERE Codigo = @CodEmp", conn.conectar()))
            {
                cmd.Parameters.AddWithValue("@CodEmp", codEmpresa);

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    // If no company row is found, every field stays an empty string and both
                    // records are still added.
                    if (dr.Read())
                    {
                        razao = dr["Razao"].ToString();
                        // LimparDocumento strips punctuation, so CNPJ and IE are written as bare
                        // characters.
                        cnpj = LimparDocumento(dr["CNPJ"].ToString());
                        ie = LimparDocumento(dr["IE"].ToString());
                        codMun = dr["IBGE"].ToString();
                        uf = dr["Estado"].ToString();
                    }
                }
            }
            conn.desconectar();

            sped.Add(new R0000
            {
                DtIni = dtIni,
                DtFin = dtFin,
                Nome = razao,
                CNPJ = cnpj,
                IE = ie,
                UF = uf,
                CodMun = codMun,
                IndPerfil = "A",
                IndAtiv = "0"
            });

            sped.Add(new R0001 { IndMov = "0" });
        }

        /// <summary>
        /// Adds a 0150 participant for every client on a sent outgoing note in the period, then the
        /// generic CONSUMIDOR participant, then every supplier with an entry in the period. Clients
        /// get the code "C" plus Codigo and suppliers get "F" plus Codigo, the same prefixes used
        /// on the C100 records.
        /// </summary>
        private void GerarParticipantes(SpedBuilder sped, string dataIni, string dataFim, int codEmpresa)
        {
            // Needs a Cidade row for the IBGE code; the inner JOIN leaves out clients whose
            // CodCidade has no match.
            using (SqlCommand cmd = new SqlCommand(@"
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
                cmd.Parameters.AddWithValue("@CodEmp", codEmpresa);
                cmd.Parameters.AddWithValue("@ini", dataIni);
                cmd.Parameters.AddWithValue("@fim", dataFim);

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // The cleaned length decides the field: 14 characters go to CNPJ, 11 go to
                        // CPF, and any other length leaves both empty. For example,
                        // "123.456.789-09" becomes 11 digits and fills CPF.
                        string cpfCnpj = LimparDocumento(dr["Cpf"].ToString());

                        sped.Add(new R0150
                        {
                            CodPart = "C" + dr["Codigo"],
                            Nome = dr["Nome"].ToString(),
                            CNPJ = cpfCnpj.Length == 14 ? cpfCnpj : "",
                            CPF = cpfCnpj.Length == 11 ? cpfCnpj : "",
                            IE = dr["RG"].ToString(),
                            UF = dr["UF"].ToString(),
                            CodMun = dr["IBGE"].ToString(),
                            End = dr["Endereco"].ToString(),
                            Num = dr["NumeroEndereco"].ToString(),
                            Bairro = dr["Bairro"].ToString()
                        });
                    }
                }
            }

            // Added on every export, even when no note uses it, so a model "65" note without a CPF
            // always has a participant to point at. The UF and city code come from two more
            // lookups on Empresa, each giving an empty string when the company is missing or the
            // column is NULL.
            sped.Add(new R0150
            {
                CodPart = "CONSUMIDOR",
                Nome = "CONSUMIDOR FINAL NAO IDENTIFICADO",
                CodPais = "1058",
                UF = ObterEstadoEmpresa(codEmpresa),
                CodMun = ObterIBGEEmpresa(codEmpresa)
            });

            using (SqlCommand cmd = new SqlCommand(@"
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
                cmd.Parameters.AddWithValue("@CodEmp", codEmpresa);
                cmd.Parameters.AddWithValue("@ini", dataIni);
                cmd.Parameters.AddWithValue("@fim", dataFim);

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // Same length rule as for clients, so a supplier stored with a CPF lands
                        // in the CPF field.
                        string cnpj = LimparDocumento(dr["Cnpj"].ToString());

                        sped.Add(new R0150
                        {
                            CodPart = "F" + dr["Codigo"],
                            Nome = dr["Nome"].ToString(),
                            CNPJ = cnpj.Length == 14 ? cnpj : "",
                            CPF = cnpj.Length == 11 ? cnpj : "",
                            IE = dr["IE"].ToString(),
                            UF = dr["UF"].ToString(),
                            CodMun = dr["IBGE"].ToString(),
                            End = dr["Endereco"].ToString(),
                            Num = dr["Numero"].ToString(),
                            Bairro = dr["Bairro"].ToString()
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Adds a 0200 item for every product sold on a sent note or received on an entry in the
        /// period. When the inventory is included, it also adds every product with a positive stock
        /// balance up to the inventory date. As a result, every item code later written in C170 or
        /// H010 has a product record.
        /// </summary>
        private void GerarProdutos(SpedBuilder sped, string dataIni, string dataFim, int codEmpresa, bool incluirInventario, DateTime dataBaseInventario)
        {
            // Products without an EAN get "SEM GTIN", and when a product has several EANs the
            // smallest one is used. The UNION removes duplicates, so a product that is both sold
            // and bought appears once.
            string query = @"
                SELECT DISTINCT p.Codigo, p.Descricao, ISNULL(ean.EAN, 'SEM GTIN') EAN,
                       p.Unidade, p.NCM, ISNULL(n.CEST, '') CEST
                FROM Produto p
                LEFT JOIN (SELECT CodProduto, MIN(EAN) EAN FROM EAN GROUP BY CodProduto) ean ON ean.CodProduto = p.Codigo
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
                      AND c.DataEntrada BETWEEN @ini AND @fim";

            if (incluirInventario)
            {
                // Same balance rule as ObterItensInventario: entries add, exits subtract and other
                // movement types count as zero. Movements on the inventory date itself are
                // included because the bound is the next day's midnight.
                query += @"

                    UNION

                    SELECT e.CodProduto
                    FROM Estoque e
                    WHERE e.CodEmp = @CodEmp
                      AND e.Data < DATEADD(DAY, 1, @DataInventario)
                    GROUP BY e.CodProduto
                    HAVING ISNULL(SUM(CASE
                        WHEN e.TipoMovimento = 'E' THEN e.Quantidade
                        WHEN e.TipoMovimento = 'S' THEN -e.Quantidade
                        ELSE 0
                    END), 0) > 0";
            }

            // Closes the IN list opened above, so this must remain the last text appended.
            query += @"
                )
                ORDER BY p.Descricao";

            using (SqlCommand cmd = new SqlCommand(query, conn.conectar()))
            {
                cmd.Parameters.AddWithValue("@CodEmp", codEmpresa);
                cmd.Parameters.AddWithValue("@ini", dataIni);
                cmd.Parameters.AddWithValue("@fim", dataFim);
                // The parameter is added only when the query text refers to it.
                if (incluirInventario)
                    cmd.Parameters.AddWithValue("@DataInventario", dataBaseInventario.Date);

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        sped.Add(new R0200
                        {
                            CodItem = dr["Codigo"].ToString(),
                            DescrItem = dr["Descricao"].ToString(),
                            CodBarra = dr["EAN"].ToString(),
                            UnidInv = dr["Unidade"].ToString(),
                            CodNCM = dr["NCM"].ToString(),
                            CEST = dr["CEST"].ToString()
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Loads the period's sent outgoing notes into a list first, then adds a C100 record for
        /// each note followed immediately by that note's C170 items, so items always follow their
        /// own header.
        /// </summary>
        private void GerarNotasSaida(SpedBuilder sped, string dataIni, string dataFim, int codEmpresa, string cstIcmsPadrao)
        {
            List<NotaSaidaSped> notas = new List<NotaSaidaSped>();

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
                        notas.Add(new NotaSaidaSped
                        {
                            Codigo = Convert.ToInt32(dr["Codigo"]),
                            NumeroNota = dr["NumeroNota"].ToString(),
                            Serie = dr["Serie"].ToString(),
                            DataEmissao = Convert.ToDateTime(dr["DataEmissao"]),
                            TotalNota = Convert.ToDecimal(dr["TotalNota"]),
                            Chave = dr["Chave"].ToString(),
                            Modelo = dr["ModeloNota"].ToString() == "NFE" ? "55" : "65",
                            CPF = dr["CPF"] == DBNull.Value ? "" : dr["CPF"].ToString(),
                            CodCliente = dr["CodCliente"] == DBNull.Value ? "" : dr["CodCliente"].ToString()
                        });
                    }
                }
            }

            // Item queries start only after the header reader has been disposed, so only one
            // reader is open at a time.
            foreach (var nota in notas)
            {
                // For example, a model "65" note with a blank CPF gets CONSUMIDOR, while a model
                // "55" note, or a "65" note with a CPF, gets "C" plus the client code.
                string codPart = "C" + nota.CodCliente;
                if (nota.Modelo == "65" && string.IsNullOrWhiteSpace(nota.CPF))
                    codPart = "CONSUMIDOR";

                // IndOper "1" and IndEmit "0" are the fixed indicators for outgoing notes, the
                // reverse of those in GerarNotasEntrada. The emission date fills both document
                // dates.
                sped.Add(new RC100
                {
                    IndOper = "1",
                    IndEmit = "0",
                    CodPart = codPart,
                    CodMod = nota.Modelo,
                    CodSit = "00",
                    Ser = nota.Serie,
                    NumDoc = nota.NumeroNota,
                    DtDoc = nota.DataEmissao,
                    DtES = nota.DataEmissao,
                    VLDoc = nota.TotalNota,
                    IndPgto = "0",
                    ChvNFe = nota.Chave
                });

                GerarItensNota(sped, nota.Codigo, cstIcmsPadrao);
            }
        }

        /// <summary>
        /// Adds one C170 per NotaFiscalD row of the note, in Codigo order. The discount is always
        /// written as zero, and a NULL ICMS base or value becomes zero through ISNULL.
        /// </summary>
        private void GerarItensNota(SpedBuilder sped, int codigoNota, string cstIcmsPadrao)
        {
            using (SqlCommand cmd = new SqlCommand(@"
                SELECT CodProduto, NomeProduto, Quantidade, Unidade, PrecoTotal,
                       ISNULL(BaseICMS, 0) BaseICMS, ISNULL(ValorICMS, 0) ValorICMS,
                       CFOP, CSOSN
                FROM NotaFiscalD
                WHERE CodNotaFiscalC = @cod
                ORDER BY Codigo", conn.conectar()))
            {
                cmd.Parameters.AddWithValue("@cod", codigoNota);

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    // Restarts at 1 for each note, e.g. a three-line note gives items 1, 2 and 3.
                    int seq = 1;
                    while (dr.Read())
                    {
                        // The item's CSOSN column is used for CSTICMS unless the form's default
                        // was entered, in which case the default replaces it.
                        sped.Add(new RC170
                        {
                            NumItem = seq++,
                            CodItem = dr["CodProduto"].ToString(),
                            DescrCompl = dr["NomeProduto"].ToString(),
                            Qtd = Convert.ToDecimal(dr["Quantidade"]),
                            Unid = dr["Unidade"].ToString(),
                            VLItem = Convert.ToDecimal(dr["PrecoTotal"]),
                            VLDesc = 0,
                            CSTICMS = ObterCSTICMS(cstIcmsPadrao, dr["CSOSN"].ToString()),
                            CFOP = dr["CFOP"].ToString(),
                            VLBCICMS = Convert.ToDecimal(dr["BaseICMS"]),
                            VICMS = Convert.ToDecimal(dr["ValorICMS"])
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same list-then-items pattern as GerarNotasSaida, but with no status filter:
        /// every entry of the company dated in the period is included, with model "55" and the
        /// entry date for both document dates.
        /// </summary>
        private void GerarNotasEntrada(SpedBuilder sped, string dataIni, string dataFim, int codEmpresa, string cstIcmsPadrao)
        {
            List<NotaEntradaSped> notas = new List<NotaEntradaSped>();

            using (SqlCommand cmd = new SqlCommand(@"
                SELECT c.Codigo, c.NumeroNota, c.Serie, c.DataEntrada, c.TotalEntrada,
                       c.ChaveXML, c.CodFornecedor
                FROM EntradaC c
                WHERE c.CodEmp = @CodEmp
                  AND c.DataEntrada BETWEEN @ini AND @fim
                ORDER BY c.DataEntrada, c.NumeroNota", conn.conectar()))
            {
                cmd.Parameters.AddWithValue("@CodEmp", codEmpresa);
                cmd.Parameters.AddWithValue("@ini", dataIni);
                cmd.Parameters.AddWithValue("@fim", dataFim);

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        notas.Add(new NotaEntradaSped
                        {
                            Codigo = Convert.ToInt32(dr["Codigo"]),
                            NumeroNota = dr["NumeroNota"].ToString(),
                            Serie = dr["Serie"].ToString(),
                            DataEntrada = Convert.ToDateTime(dr["DataEntrada"]),
                            TotalEntrada = Convert.ToDecimal(dr["TotalEntrada"]),
                            ChaveXML = dr["ChaveXML"].ToString(),
                            CodFornecedor = dr["CodFornecedor"].ToString()
                        });
                    }
                }
            }

            foreach (var nota in notas)
            {
                // IndOper "0" and IndEmit "1" reverse the outgoing indicators, and the participant
                // code is "F" plus the supplier code.
                sped.Add(new RC100
                {
                    IndOper = "0",
                    IndEmit = "1",
                    CodPart = "F" + nota.CodFornecedor,
                    CodMod = "55",
                    CodSit = "00",
                    Ser = nota.Serie,
                    NumDoc = nota.NumeroNota,
                    DtDoc = nota.DataEntrada,
                    DtES = nota.DataEntrada,
                    VLDoc = nota.TotalEntrada,
                    IndPgto = "0",
                    ChvNFe = nota.ChaveXML
                });

                GerarItensEntrada(sped, nota.Codigo, cstIcmsPadrao);
            }
        }

        /// <summary>
        /// Entry counterpart of GerarItensNota: the item value is CustoTotal, and the CST column
        /// goes through ObterCSTICMS, so the form's default overrides entry items as well.
        /// </summary>
        private void GerarItensEntrada(SpedBuilder sped, int codigoEntrada, string cstIcmsPadrao)
        {
            using (SqlCommand cmd = new SqlCommand(@"
                SELECT CodProduto, NomeProduto, Quantidade, Unidade, CustoTotal,
                       CST, CFOP, ISNULL(BaseICMS, 0) BaseICMS, ISNULL(ValorICMS, 0) ValorICMS
                FROM EntradaD
                WHERE CodigoEntradaC = @cod
                ORDER BY Codigo", conn.conectar()))
            {
                cmd.Parameters.AddWithValue("@cod", codigoEntrada);

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    // Numbering restarts at 1 for each entry, as it does for outgoing notes.
                    int seq = 1;
                    while (dr.Read())
                    {
                        sped.Add(new RC170
                        {
                            NumItem = seq++,
                            CodItem = dr["CodProduto"].ToString(),
                            DescrCompl = dr["NomeProduto"].ToString(),
                            Qtd = Convert.ToDecimal(dr["Quantidade"]),
                            Unid = dr["Unidade"].ToString(),
                            VLItem = Convert.ToDecimal(dr["CustoTotal"]),
                            VLDesc = 0,
                            CSTICMS = ObterCSTICMS(cstIcmsPadrao, dr["CST"].ToString()),
                            CFOP = dr["CFOP"].ToString(),
                            VLBCICMS = Convert.ToDecimal(dr["BaseICMS"]),
                            VICMS = Convert.ToDecimal(dr["ValorICMS"])
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Sums the ICMS of outgoing note items as debits and of entry items as credits, using the
        /// same filters as the document blocks. It then adds E100 for the period and E110 with the
        /// two totals.
        /// </summary>
        private void GerarApuracao(SpedBuilder sped, DateTime dtIni, DateTime dtFim, string dataIni, string dataFim, int codEmpresa)
        {
            decimal totalDebitos = 0;
            decimal totalCreditos = 0;

            // ISNULL makes the SUM return 0 when no rows match, so the DBNull check below acts as
            // a second guard.
            using (SqlCommand cmd = new SqlCommand(@"
                SELECT ISNULL(SUM(d.ValorICMS), 0) TotalICMS
                FROM NotaFiscalD d
                JOIN NotaFiscalC c ON c.Codigo = d.CodNotaFiscalC
                WHERE c.ClienteFornecedor = 'C'
                  AND c.CodEmp = @CodEmp
                  AND c.Status = 'ENVIADA'
                  AND c.DataEmissao BETWEEN @ini AND @fim", conn.conectar()))
            {
                cmd.Parameters.AddWithValue("@CodEmp", codEmpresa);
                cmd.Parameters.AddWithValue("@ini", dataIni);
                cmd.Parameters.AddWithValue("@fim", dataFim);

                object result = cmd.ExecuteScalar();
                totalDebitos = result != DBNull.Value ? Convert.ToDecimal(result) : 0;
            }

            using (SqlCommand cmd = new SqlCommand(@"
                SELECT ISNULL(SUM(d.ValorICMS), 0) TotalICMS
                FROM EntradaD d
                JOIN EntradaC c ON c.Codigo = d.CodigoEntradaC
                WHERE c.CodEmp = @CodEmp
                  AND c.DataEntrada BETWEEN @ini AND @fim", conn.conectar()))
            {
                cmd.Parameters.AddWithValue("@CodEmp", codEmpresa);
                cmd.Parameters.AddWithValue("@ini", dataIni);
                cmd.Parameters.AddWithValue("@fim", dataFim);

                object result = cmd.ExecuteScalar();
                totalCreditos = result != DBNull.Value ? Convert.ToDecimal(result) : 0;
            }

            sped.Add(new RE100
            {
                DtIni = dtIni,
                DtFin = dtFim
            });

            // Only debits and credits are set here; this method computes no difference between
            // them.
            sped.Add(new RE110
            {
                VLDebitos = totalDebitos,
                VLCreditos = totalCreditos
            });
        }

        /// <summary>
        /// Writes H001 with IndMov "0" when at least one item has positive stock and "1" otherwise;
        /// in the empty case nothing else is added.
        /// </summary>
        private void GerarBlocoH(SpedBuilder sped, DateTime dataInventario, int codEmpresa)
        {
            List<InventarioItemSped> itens = ObterItensInventario(dataInventario, codEmpresa);

            sped.Add(new RH001 { IndMov = itens.Count > 0 ? "0" : "1" });

            if (itens.Count == 0)
                return;

            decimal valorTotal = itens.Sum(i => i.ValorItem);

            // For example, items worth 30.00 and 12.50 give an H005 total of 42.50, so the header
            // equals the sum of the H010 lines. MotInv is fixed at "01" and the date is cut to the
            // day.
            sped.Add(new RH005
            {
                DtInv = dataInventario.Date,
                VLInv = valorTotal,
                MotInv = "01"
            });

            foreach (var item in itens)
            {
                // One H010 per item, with IndProp "0" and every optional text field empty.
                sped.Add(new RH010
                {
                    CodItem = item.Codigo,
                    Unid = item.Unidade,
                    Qtd = item.Quantidade,
                    VLUnitItem = item.ValorUnitario,
                    VLItem = item.ValorItem,
                    IndProp = "0",
                    CodPart = "",
                    TxtCompl = "",
                    CodCta = "",
                    DescrItem = "",
                    CodCcus = ""
                });
            }
        }

        /// <summary>
        /// Returns active products that have a ProdutoPreco row for the company and a positive
        /// stock balance at the end of the inventory date, ordered by description and valued at
        /// PrecoCusto.
        /// </summary>
        private List<InventarioItemSped> ObterItensInventario(DateTime dataInventario, int codEmpresa)
        {
            List<InventarioItemSped> itens = new List<InventarioItemSped>();

            // The inner join to ProdutoPreco drops products with no price row for this company.
            // The LEFT JOIN to Estoque keeps its company and date filters in the ON clause, so
            // they restrict movements rather than products.
            using (SqlCommand cmd = new SqlCommand(@"
                SELECT
                    p.Codigo,
                    p.Descricao,
                    p.Unidade,
                    ISNULL(pre.PrecoCusto, 0) AS PrecoCusto,
                    ISNULL(SUM(CASE
                        WHEN e.TipoMovimento = 'E' THEN e.Quantidade
                        WHEN e.TipoMovimento = 'S' THEN -e.Quantidade
                        ELSE 0
                    END), 0) AS SaldoEstoque
                FROM Produto p
                JOIN ProdutoPreco pre ON pre.CodProduto = p.Codigo
                    AND pre.CodEmp = @CodEmp
                LEFT JOIN Estoque e ON e.CodProduto = p.Codigo
                    AND e.CodEmp = @CodEmp
                    AND e.Data < DATEADD(DAY, 1, @DataInventario)
                WHERE p.Ativo = 'S'
                GROUP BY p.Codigo, p.Descricao, p.Unidade, pre.PrecoCusto
                HAVING ISNULL(SUM(CASE
                    WHEN e.TipoMovimento = 'E' THEN e.Quantidade
                    WHEN e.TipoMovimento = 'S' THEN -e.Quantidade
                    ELSE 0
                END), 0) > 0
                ORDER BY p.Descricao", conn.conectar()))
            {
                cmd.Parameters.AddWithValue("@CodEmp", codEmpresa);
                cmd.Parameters.AddWithValue("@DataInventario", dataInventario.Date);

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // Entries add and exits subtract, e.g. +10, -3 and +5 give 12; with a
                        // PrecoCusto of 2.50 the item is then worth 30.00.
                        decimal quantidade = Convert.ToDecimal(dr["SaldoEstoque"]);
                        decimal valorUnitario = Convert.ToDecimal(dr["PrecoCusto"]);

                        itens.Add(new InventarioItemSped
                        {
                            Codigo = dr["Codigo"].ToString(),
                            Descricao = dr["Descricao"].ToString(),
                            Unidade = dr["Unidade"].ToString(),
                            Quantidade = quantidade,
                            ValorUnitario = valorUnitario,
                            ValorItem = quantidade * valorUnitario
                        });
                    }
                }
            }

            return itens;
        }

        /// <summary>
        /// Lets the worker task update the label; from another thread it goes through Invoke, which
        /// waits until the UI thread has set the text.
        /// </summary>
        private void AtualizarStatus(string mensagem)
        {
            if (lblStatus.InvokeRequired)
                lblStatus.Invoke(new Action(() => lblStatus.Text = mensagem));
            else
                lblStatus.Text = mensagem;
        }

        /// <summary>
        /// Removes dots, slashes, hyphens, parentheses and spaces, e.g. "11.222.333/0001-44"
        /// becomes "11222333000144"; null or blank input gives an empty string.
        /// </summary>
        private string LimparDocumento(string documento)
        {
            if (string.IsNullOrWhiteSpace(documento))
                return "";

            return documento.Replace(".", "").Replace("/", "").Replace("-", "").Replace("(", "").Replace(")", "").Replace(" ", "").Trim();
        }

        private string ObterEstadoEmpresa(int codEmpresa)
        {
            return ExecutarScalarTexto("SELECT Estado FROM Empresa WHERE Codigo = @Cod", codEmpresa);
        }

        private string ObterIBGEEmpresa(int codEmpresa)
        {
            return ExecutarScalarTexto("SELECT IBGE FROM Empresa WHERE Codigo = @Cod", codEmpresa);
        }

        private string ExecutarScalarTexto(string query, int codEmpresa)
        {
            conn.desconectar();
            using (SqlCommand cmd = new SqlCommand(query, conn.conectar()))
            {
                cmd.Parameters.AddWithValue("@Cod", codEmpresa);
                object r = cmd.ExecuteScalar();
                conn.desconectar();
                return r != null && r != DBNull.Value ? r.ToString() : "";
            }
        }

        /// <summary>
        /// A non-blank default applies to every item, e.g. "670" replaces any stored code;
        /// otherwise the item's own code is trimmed, and null becomes empty.
        /// </summary>
        private string ObterCSTICMS(string cstIcmsPadrao, string cstOriginal)
        {
            if (!string.IsNullOrWhiteSpace(cstIcmsPadrao))
                return cstIcmsPadrao.Trim();

            return cstOriginal?.Trim() ?? "";
        }

        /// <summary>
        /// Only the date picker and its label follow the checkbox; the checkbox itself stays
        /// enabled.
        /// </summary>
        private void AtualizarCamposBlocoH()
        {
            dateInventario.Enabled = chkGerarBlocoH.Checked;
            lblDataInventario.Enabled = chkGerarBlocoH.Checked;
        }

        private void chkGerarBlocoH_CheckedChanged(object sender, EventArgs e)
        {
            AtualizarCamposBlocoH();
        }

        /// <summary>
        /// While Bloco H is on, changing the end date moves the inventory date with it, which keeps
        /// the validation rule that the inventory date may not be later than the end date.
        /// </summary>
        private void dateFim_ValueChanged(object sender, EventArgs e)
        {
            if (chkGerarBlocoH.Checked)
                dateInventario.Value = dateFim.Value.Date;
        }

        /// <summary>
        /// Esc (key value 27) closes the form only while btnCancelar is enabled, so it cannot close
        /// the form mid-export; KeyPreview lets the form see keys before the focused control does.
        /// </summary>
        private void SpedFiscal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue.Equals(27) && btnCancelar.Enabled)
                Close();
        }

        /// <summary>
        /// Marking Enter as handled at form level stops the carriage-return character from reaching
        /// the focused control.
        /// </summary>
        private void SpedFiscal_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.Equals('\r'))
                e.Handled = true;
        }

        /// <summary>
        /// Closes the form; the button is disabled while an export runs.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
