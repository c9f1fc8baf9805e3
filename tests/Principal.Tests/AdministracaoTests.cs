/*
 * Drives the administration screens and the onboarding tour end to end, each test on a fresh
 * database from BancoTeste. A test opens a form or calls a class inside Dialogos.Executar, which
 * passes each window that opens to the callback given (ConfirmarCiente, ResponderSim, SalvarComo);
 * the callback returns true for a window it answers and false otherwise, and the texts shown are
 * collected in d.Textos. Work that runs in the background (backup, re-index, export, chat) is
 * awaited with Esperar, which pumps the message loop until a private flag, control state or file
 * shows the job ended. Private controls and methods are reached by reflection through Campo and
 * Chamar. The tests run one at a time, since they share static state such as
 * GerenciadorTutorial.TutorialEmExecucao and Application.OpenForms.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Principal.Aplicacoes;
using Principal.AssistenteIA;
using Xunit;
using static Principal.Tests.Apoio;

namespace Principal.Tests
{
    /// <summary>
    /// Area U (J136–J139) and the onboarding tutorial (J011): backup, re-index, table export and the
    /// tax-table import, each through its own form or class against the SQL stand-in; then the
    /// refusals the backup rests on.
    /// </summary>
    public class AdministracaoTests
    {
        /// <summary>
        /// Answers the CienteBackup acknowledgement window by ticking both check boxes and
        /// confirming, then returns true so Dialogos counts the window as handled; any other form
        /// gets false and is left to Dialogos.
        /// </summary>
        private static bool ConfirmarCiente(Form f)
        {
            if (!(f is CienteBackup))
                return false;
            Campo<CheckBox>(f, "chkCiente").Checked = true;
            Campo<CheckBox>(f, "chkNaoPerguntar").Checked = true;
            Campo<Button>(f, "btnConfirmar").PerformClick();
            return true;
        }

        [Fact]
        public void J136_BackupGravaOArquivoNaPastaEAnotaOUltimoBackup()
        {
            using (var banco = new BancoTeste())
            {
                // The folder must exist before the run and is written to Parametros.ini under
                // BACKUP/PASTABACKUP, which the form is expected to load into txbPastabkp when
                // shown.
                string pasta = Path.Combine(banco.Caminho, "Backups");
                Directory.CreateDirectory(pasta);
                new IniFile(Path.Combine(banco.Caminho, "Parametros.ini")).IniWriteValue("BACKUP", "PASTABACKUP", pasta);

                var backup = new Backup();
                var d = Dialogos.Executar(() =>
                {
                    backup.Show();
                    Assert.Equal(pasta, Campo<TextBox>(backup, "txbPastabkp").Text);
                    Campo<Button>(backup, "btnEfetuarbkp").PerformClick();
                    // The click starts the backup in the background; pumping messages until the
                    // private backupEmExecucao flag clears lets the acknowledgement window and the
                    // result message open while Dialogos is still watching.
                    Esperar(() => !Campo<bool>(backup, "backupEmExecucao"));
                }, ConfirmarCiente);
                backup.Close();

                Assert.True(d.Contem("Backup realizado com sucesso"), string.Join("\n", d.Textos));
                // Single() fails if the backup wrote no file or more than one into the folder.
                string arquivo = Directory.GetFiles(pasta).Single();
                // The name is BANCO, then digit groups of 2-2-4 joined by hyphens, then 2_2_2
                // joined by underscores, ending in .bkp.
                Assert.Matches(@"BANCO-\d{2}-\d{2}-\d{4}_\d{2}_\d{2}_\d{2}\.bkp$", arquivo);
                Assert.True(new FileInfo(arquivo).Length > 0);
                // UltimoBackup is compared to today with no time part, so it must be stored as a
                // bare date; DataCienteBackup is compared only by .Date, 30 days after the day of
                // the run.
                Assert.Equal(DateTime.Today, Convert.ToDateTime(Consultar("select UltimoBackup from Parametros_tb")));
                Assert.Equal(DateTime.Today.AddDays(30), Convert.ToDateTime(Consultar("select DataCienteBackup from Parametros_tb")).Date);
            }
        }

        [Fact]
        public void J136_BackupRecusadoSemCienteOuComPastaVazia()
        {
            using (var banco = new BancoTeste())
            {
                var backup = new Backup();
                // The fresh database has no acknowledgement date and no callback answers
                // CienteBackup, so the click is expected to stop at the "Ciente" refusal.
                var semCiente = Dialogos.Executar(() =>
                {
                    backup.Show();
                    Campo<TextBox>(backup, "txbPastabkp").Text = banco.Caminho;
                    Campo<Button>(backup, "btnEfetuarbkp").PerformClick();
                });
                Assert.True(semCiente.Contem("Deve ser marcado Ciente do Backup"), string.Join("\n", semCiente.Textos));

                Consultar("update Parametros_tb set DataCienteBackup = @p0", DateTime.Today.AddDays(10));
                var semPasta = Dialogos.Executar(() =>
                {
                    // A path of spaces only must be treated as empty.
                    Campo<TextBox>(backup, "txbPastabkp").Text = "  ";
                    Campo<Button>(backup, "btnEfetuarbkp").PerformClick();
                });
                backup.Close();

                Assert.True(semPasta.Contem("O caminho do backup não pode ficar vazio"), string.Join("\n", semPasta.Textos));
                Assert.False(semPasta.Contem("Ciente"));
                // No .bkp file anywhere under the test folder and a null UltimoBackup show that
                // neither refused attempt ran a backup.
                Assert.Empty(Directory.GetFiles(banco.Caminho, "*.bkp", SearchOption.AllDirectories));
                Assert.Equal(DBNull.Value, Consultar("select UltimoBackup from Parametros_tb"));
            }
        }

        [Fact]
        public void J137_ReindexacaoCriaOsIndicesEAnotaOInicioEOFim()
        {
            using (new BancoTeste())
            {
                var reindexar = new Reindexar();
                var d = Dialogos.Executar(() =>
                {
                    reindexar.Show();
                    Button iniciar = Campo<Button>(reindexar, "btnIniciar");
                    iniciar.PerformClick();
                    // Waits on the private executando flag; ResponderSim presses Yes on any
                    // question the run asks.
                    Esperar(() => !Campo<bool>(reindexar, "executando"));
                }, ResponderSim);
                reindexar.Close();

                Assert.True(d.Contem("Manutencao finalizada com sucesso"), string.Join("\n", d.Textos));
                // Exactly one index of that name on dbo.VendaD is expected after the run.
                Assert.Equal(1, Convert.ToInt32(Consultar("select count(*) from sys.indexes where name = 'IX_VendaD_CodigoVendaC' and object_id = object_id('dbo.VendaD')")));
                // One INICIO and one FIM row per run, so a single run gives one of each.
                Assert.Equal(1, Convert.ToInt32(Consultar("select count(*) from LogReindexacao where Tipo = 'INICIO'")));
                Assert.Equal(1, Convert.ToInt32(Consultar("select count(*) from LogReindexacao where Tipo = 'FIM'")));
                // The form's log box is expected to record the statistics update of each table,
                // VendaC among them.
                Assert.Contains("UPDATE STATISTICS - [dbo].[VendaC]", Campo<TextBox>(reindexar, "txtLog").Text);
            }
        }

        [Fact]
        public void J137_ReindexacaoRodaDeNovoNaMesmaTela()
        {
            using (new BancoTeste())
            {
                var reindexar = new Reindexar();
                var d = Dialogos.Executar(() =>
                {
                    reindexar.Show();
                    // Both runs use the same form instance, so anything the first run leaves
                    // behind is still in place for the second.
                    for (int vez = 0; vez < 2; vez++)
                    {
                        Campo<Button>(reindexar, "btnIniciar").PerformClick();
                        Esperar(() => !Campo<bool>(reindexar, "executando"));
                    }
                }, ResponderSim);
                reindexar.Close();

                // The second run must not end in a message mentioning ConnectionString, and two
                // FIM rows show that both runs finished.
                Assert.False(d.Contem("ConnectionString"), string.Join("\n", d.Textos));
                Assert.Equal(2, Convert.ToInt32(Consultar("select count(*) from LogReindexacao where Tipo = 'FIM'")));
            }
        }

        [Fact]
        public void J138_TabelaExportadaParaExcelCsvETxt()
        {
            using (var banco = new BancoTeste())
            {
                // The second description holds ';' and '|', the separators of the CSV and TXT
                // files, to show how each format handles them.
                Inserir("insert into Secao (Descricao, Inativo) values ('BEBIDAS', 'N')");
                Inserir("insert into Secao (Descricao, Inativo) values ('LIMPEZA;CASA|LAR', 'N')");

                var exportar = new ExportarDados();
                Dialogos.Executar(() => exportar.Show());
                try
                {
                    ComboBox tabelas = Campo<ComboBox>(exportar, "cmbTabela");
                    tabelas.SelectedItem = "[TABELA] Secao";
                    // The label counts the rows of the selected table: the two inserted above.
                    Assert.Equal("Total de registros: 2", Campo<Label>(exportar, "lblRegistros").Text);

                    // Clicks an export button, answers the save dialog with a path in the test
                    // folder, waits until the table combo is enabled again and the file exists,
                    // checks the success message and returns the path.
                    string Exportar(string botao, string arquivo)
                    {
                        string caminho = Path.Combine(banco.Caminho, arquivo);
                        var d = Dialogos.Executar(() =>
                        {
                            Campo<Button>(exportar, botao).PerformClick();
                            Esperar(() => tabelas.Enabled && File.Exists(caminho));
                        }, SalvarComo(caminho));
                        Assert.True(d.Contem("Exportação concluída com sucesso"), string.Join("\n", d.Textos));
                        return caminho;
                    }

                    string[] csv = File.ReadAllLines(Exportar("btnExportarCSV", "secao.csv"));
                    // Columns come in table order; the null MargemLucro and ParentCodigo give
                    // empty fields, hence the trailing ";;".
                    Assert.Equal("Codigo;Descricao;Inativo;MargemLucro;ParentCodigo", csv[0]);
                    // In CSV the ';' inside a value becomes ',' and '|' is kept:
                    // "LIMPEZA;CASA|LAR" is written as "LIMPEZA,CASA|LAR".
                    Assert.Equal(new[] { "1;BEBIDAS;N;;", "2;LIMPEZA,CASA|LAR;N;;" }, csv.Skip(1));

                    string[] txt = File.ReadAllLines(Exportar("btnExportarTXT", "secao.txt"));
                    Assert.Equal("Codigo|Descricao|Inativo|MargemLucro|ParentCodigo", txt[0]);
                    // Data rows start on the third line of the TXT file; here '|' inside a value
                    // becomes a space and ';' is kept: "LIMPEZA;CASA LAR".
                    Assert.Equal(new[] { "1|BEBIDAS|N||", "2|LIMPEZA;CASA LAR|N||" }, txt.Skip(2));

                    // The Excel sheet is named after the table and keeps the value unchanged; row
                    // 1 holds the headers, so 3 rows means 2 records.
                    using (var pacote = new OfficeOpenXml.ExcelPackage(new FileInfo(Exportar("btnExportarExcel", "secao.xlsx"))))
                    {
                        var planilha = pacote.Workbook.Worksheets["Secao"];
                        Assert.Equal("Descricao", planilha.Cells[1, 2].Text);
                        Assert.Equal("BEBIDAS", planilha.Cells[2, 2].Text);
                        Assert.Equal("LIMPEZA;CASA|LAR", planilha.Cells[3, 2].Text);
                        Assert.Equal(3, planilha.Dimension.End.Row);
                    }
                }
                finally
                {
                    // Closes the form even when an assertion fails, so it does not stay among the
                    // open forms for the next test.
                    exportar.Close();
                }
            }
        }

        [Fact]
        public void J139_CfopENcmCarregadosDosArquivosCsv()
        {
            using (new BancoTeste())
            {
                // Both files go into the program's C:\ObvaNo folder; importarCFOP is called with
                // no file name, while importarNCM is given "ncm.csv".
                string pasta = PastaObvaNo();
                // Pipe-separated with quoted texts; of the three data rows only 5102 and 6102 are
                // expected in CFOP (count 2), so 5000 is left out, and texts come back without
                // quotes and in upper case.
                File.WriteAllLines(Path.Combine(pasta, "cfop_202110260337.csv"), new[]
                {
                    "cfop|grupo|tipo|numero|nivel|descricao|descricao_completa",
                    "5000|5|0|500|1|\"Saidas para o estado\"|\"Grupo das saidas\"",
                    "5102|5|1|5102|2|\"Venda de mercadoria adquirida\"|\"Venda de mercadoria adquirida ou recebida de terceiros\"",
                    "6102|6|1|6102|2|\"Venda fora do estado\"|\"Venda de mercadoria para outro estado\""
                }, System.Text.Encoding.UTF8);
                // Semicolon-separated; the count of 2 with 22030000 and 04011010 present means the
                // four-digit 2203 row is not imported and the leading zero of 04011010 is kept.
                File.WriteAllLines(Path.Combine(pasta, "ncm.csv"), new[]
                {
                    "codigo;ex;tipo;descricao;nacionalfederal;importadosfederal;estadual;municipal",
                    "2203;;0;Cervejas de malte;0;0;0;0",
                    "22030000;;0;Cervejas de malte;13.45;15.20;25.00;0",
                    "04011010;;0;Leite UHT;4.20;6.10;7.00;0"
                }, System.Text.Encoding.UTF8);
                // An existing row for 22030000 with an old description and rate: the count of 2
                // and the new values checked below mean it is overwritten, not duplicated.
                Inserir("insert into NCM (NCM, Descricao, AliqNacIBPTax) values ('22030000', 'CERVEJA ANTIGA', 1)");

                var importacao = new Principal.Classes.Importacao();
                var d = Dialogos.Executar(() =>
                {
                    importacao.importarCFOP();
                    importacao.importarNCM("ncm.csv");
                });

                // The import is expected to show no message at all.
                Assert.Empty(d.Textos);
                Assert.Equal(2, Convert.ToInt32(Consultar("select count(*) from CFOP")));
                Assert.Equal("VENDA DE MERCADORIA ADQUIRIDA", Consultar("select Descricao from CFOP where CFOP = '5102'"));
                Assert.Equal("VENDA DE MERCADORIA PARA OUTRO ESTADO", Consultar("select DescricaoCompleta from CFOP where CFOP = '6102'"));
                Assert.Equal(2, Convert.ToInt32(Consultar("select count(*) from NCM")));
                Assert.Equal("CERVEJAS DE MALTE", Consultar("select Descricao from NCM where NCM = '22030000'"));
                // The nacionalfederal column 13.45 lands in AliqNacIBPTax, read with '.' as the
                // decimal point.
                Assert.Equal(13.45m, Convert.ToDecimal(Consultar("select AliqNacIBPTax from NCM where NCM = '22030000'")));
                // The estadual column 7.00 lands in AliqEstIBPTax.
                Assert.Equal(7m, Convert.ToDecimal(Consultar("select AliqEstIBPTax from NCM where NCM = '04011010'")));
            }
        }

        [Fact]
        public void J011_TutorialDestacaCadaPassoENaoVoltaDepoisDeNaoMostrarMais()
        {
            using (new BancoTeste())
            {
                // the main window, not shown (its Load runs the start-up checks), starts the tour on itself
                var principal = new frmPrincipal();
                var menu = Campo<MenuStrip>(principal, "menuStrip1");
                var cadastros = Campo<ToolStripMenuItem>(principal, "cadastrosToolStripMenuItem");
                // The item's colour before the tour, to check that it is restored after the tour
                // ends.
                System.Drawing.Color corMenu = cadastros.BackColor;

                FrmAssistenteIA assistente = null;
                var d = Dialogos.Executar(() =>
                {
                    // IniciarTutorial is private and the window is never shown, so it is called by
                    // reflection.
                    Chamar(principal, "IniciarTutorial");
                    assistente = Application.OpenForms.OfType<FrmAssistenteIA>().Single();
                    Assert.StartsWith("Olá! [ BEM-VINDO ] ao sistema", Campo<Label>(assistente, "lblMensagem").Text);

                    Button proximo = Campo<Button>(assistente, "btnProximo");
                    // Three Next clicks reach the step that highlights the whole menu strip; a
                    // fourth moves the highlight to the Cadastros item and clears the strip.
                    for (int passo = 0; passo < 3; passo++)
                        proximo.PerformClick();
                    // the highlight as the tutorial sets it, through Control (Mono's ToolStrip hides BackColor)
                    Assert.Equal(System.Drawing.Color.Yellow, ((Control)menu).BackColor);

                    proximo.PerformClick();
                    Assert.NotEqual(System.Drawing.Color.Yellow, ((Control)menu).BackColor);
                    Assert.Equal(System.Drawing.Color.Yellow, cadastros.BackColor);

                    // The confirmation that mentions "não mostrar mais o tutorial" is answered Yes
                    // by ResponderSim.
                    Campo<Button>(assistente, "btnNaoMostrarMais").PerformClick();
                }, ResponderSim);
                principal.Dispose();

                Assert.True(d.Contem("não mostrar mais o tutorial"), string.Join("\n", d.Textos));
                // Ending the tour clears the static running flag, disposes of the assistant,
                // restores the item's colour and stores 'S' in BoasVindasTrial.
                Assert.False(GerenciadorTutorial.TutorialEmExecucao);
                Assert.True(assistente.IsDisposed);
                Assert.Equal(corMenu, cadastros.BackColor);
                Assert.Equal("S", Consultar("select BoasVindasTrial from Parametros_tb"));

                // With that choice stored, a new main window starting the tour opens no assistant
                // and leaves the flag off.
                using (var outraVez = new frmPrincipal())
                    Chamar(outraVez, "IniciarTutorial");
                Assert.False(GerenciadorTutorial.TutorialEmExecucao);
                Assert.Empty(Application.OpenForms.OfType<FrmAssistenteIA>());
            }
        }

        [Fact]
        public void J011_AnteriorVoltaAoPassoDestacadoAntes()
        {
            using (new BancoTeste())
            {
                var principal = new frmPrincipal();
                var menu = Campo<MenuStrip>(principal, "menuStrip1");
                var cadastros = Campo<ToolStripMenuItem>(principal, "cadastrosToolStripMenuItem");
                Dialogos.Executar(() =>
                {
                    Chamar(principal, "IniciarTutorial");
                    var assistente = Application.OpenForms.OfType<FrmAssistenteIA>().Single();
                    Button proximo = Campo<Button>(assistente, "btnProximo");
                    // Four Next clicks reach the Cadastros step; Back must move the highlight to
                    // the menu strip and take it off the item.
                    for (int passo = 0; passo < 4; passo++)
                        proximo.PerformClick();
                    Assert.Equal(System.Drawing.Color.Yellow, cadastros.BackColor);

                    Campo<Button>(assistente, "btnAnterior").PerformClick();
                    Assert.Equal(System.Drawing.Color.Yellow, ((Control)menu).BackColor);
                    Assert.NotEqual(System.Drawing.Color.Yellow, cadastros.BackColor);

                    // Skipping, confirmed with Yes, ends the tour so the static flag is off for
                    // later tests.
                    Campo<Button>(assistente, "btnPular").PerformClick();
                }, ResponderSim);
                principal.Dispose();
                Assert.False(GerenciadorTutorial.TutorialEmExecucao);
            }
        }

        [Fact]
        public void J011_CliqueNoProdutoIniciaOTutorialDoCadastroERetomaOInicialAoTerminar()
        {
            // the main window shown as Main shows it (its user has the Produtos module), the tour started as its Load starts it
            using (var aberto = new PrincipalAberto())
            {
                // 'N' is the opposite of the 'S' that the do-not-show choice writes, so the tour
                // is not refused here.
                Consultar("update Parametros_tb set BoasVindasTrial = 'N'");
                // The position of the "cadastrar-produto" step; pressing Next that many times from
                // the first step lands on it.
                int cadastrarProduto = PassosTutorial.ObterTutorialInicial().FindIndex(p => p.Id == "cadastrar-produto");
                string interno = null, retomado = null;
                Dialogos.Executar(() =>
                {
                    Chamar(aberto.Form, "IniciarTutorial");
                    var assistente = Application.OpenForms.OfType<FrmAssistenteIA>().Single();
                    for (int passo = 0; passo < cadastrarProduto; passo++)
                        Campo<Button>(assistente, "btnProximo").PerformClick();

                    // Opening Produto from the button is expected to start the product form's own
                    // tour; the assistant is picked among the visible ones, since the first tour's
                    // window may still be open while hidden.
                    Campo<Button>(aberto.Form, "btnProduto").PerformClick();
                    Assert.Single(aberto.Form.MdiChildren.OfType<Produto>());
                    assistente = Application.OpenForms.OfType<FrmAssistenteIA>().Single(f => f.Visible);
                    interno = Campo<Label>(assistente, "lblMensagem").Text;

                    // Skipping the product tour brings the first tour back with its closing
                    // message; the second skip ends it.
                    Campo<Button>(assistente, "btnPular").PerformClick();
                    assistente = Application.OpenForms.OfType<FrmAssistenteIA>().Single(f => f.Visible);
                    retomado = Campo<Label>(assistente, "lblMensagem").Text;
                    Campo<Button>(assistente, "btnPular").PerformClick();
                    aberto.Form.MdiChildren.OfType<Produto>().Single().Close();
                }, ResponderSim);
                // the menus that the passed steps open 1,5 s later are closed before the window goes
                DateTime menusAbertos = DateTime.Now.AddSeconds(2);
                Esperar(() => DateTime.Now > menusAbertos);
                // Closes each top menu's drop-down that the passed steps opened, before the window
                // is disposed.
                foreach (ToolStripMenuItem menu in Campo<MenuStrip>(aberto.Form, "menuStrip1").Items.OfType<ToolStripMenuItem>())
                    menu.HideDropDown();

                Assert.StartsWith("Vamos aprender a cadastrar um produto", interno);
                Assert.StartsWith("Muito bem! Agora você já sabe como cadastrar produtos", retomado);
                Assert.False(GerenciadorTutorial.TutorialEmExecucao);
            }
        }

        // J134: the AI chat asks the AI service of URL_API_IA (the web stand-in's /ia/): with a wrong CHAVE_API_IA the refusal
        // is shown and the question not counted; with the service's key the answer, built from the question, is shown and counted.
        [Fact]
        public void J134_ChatIARespondeComAChaveDoServicoERecusaAChaveErrada()
        {
            using (new BancoTeste())
            {
                // buscaParametroDinamico creates a missing parameter with the default given, so
                // these calls seed the IA settings, the last one with a key the service refuses.
                var pd = new Principal.Classes.BuscaParametroDinamico();
                pd.buscaParametroDinamico("BUSCA_INFORMACOES_IA", 1, "GERAL", "", "N");
                // The service's port comes from PRINCIPAL_SERVICOS_PORT.
                pd.buscaParametroDinamico("URL_API_IA", 0, "IA", "", "http://127.0.0.1:" + Environment.GetEnvironmentVariable("PRINCIPAL_SERVICOS_PORT") + "/ia/v1/");
                pd.buscaParametroDinamico("CHAVE_API_IA", 0, "IA", "", "sk-errada");
                ChatIAVendas chat = null;
                // Created and shown inside Executar so any window its start-up opens is handled.
                Dialogos.Executar(() => { chat = new ChatIAVendas(); chat.Show(); });
                var conversa = Campo<RichTextBox>(chat, "rtbConversa");
                try
                {
                    Campo<TextBox>(chat, "txtMensagem").Text = "QUAL PRODUTO MAIS VENDEU?";
                    // The click handler is private and called by reflection; the wait ends when
                    // the error line appears in the conversation.
                    Dialogos.Executar(() => { Chamar(chat, "btnEnviar_Click", chat, EventArgs.Empty); Esperar(() => conversa.Text.Contains("Erro:")); });
                    Assert.Contains("Serviço de IA respondeu 401", conversa.Text);
                    // isnull because the counter may still be null when no question has been
                    // counted.
                    Assert.Equal(0, Convert.ToInt32(Consultar("select isnull(QtdInteracoesIAHoje, 0) from Empresa where Codigo = 1")));

                    // The service's key is read from chave.txt under PRINCIPAL_SERVICOS_DADOS and
                    // trimmed of its line break; it is written with an update because
                    // buscaParametroDinamico writes its default only when the parameter is
                    // missing.
                    string chave = File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("PRINCIPAL_SERVICOS_DADOS"), "ia", "chave.txt")).Trim();
                    Consultar("update ParametroDinamico set Valor = @p0 where Parametro = 'CHAVE_API_IA'", chave);
                    Campo<TextBox>(chat, "txtMensagem").Text = "QUAL PRODUTO MAIS VENDEU?";
                    Dialogos.Executar(() => { Chamar(chat, "btnEnviar_Click", chat, EventArgs.Empty); Esperar(() => conversa.Text.Contains("Sobre \"")); });
                    Assert.Contains("Sobre \"QUAL PRODUTO MAIS VENDEU?\"", conversa.Text);
                    // Only the answered question is counted, so the counter goes from 0 to 1.
                    Assert.Equal(1, Convert.ToInt32(Consultar("select QtdInteracoesIAHoje from Empresa where Codigo = 1")));
                }
                finally { chat.Close(); }
            }
        }

        // Backup para C:\Backup, pasta que o servidor não alcança: o erro do servidor aparece e o último backup não é anotado.
        [Fact]
        public void BackupQueOServidorRecusaNaoEAnotado()
        {
            using (var banco = new BancoTeste())
            {
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mkdir", @"'C:\Backup'") { UseShellExecute = false }).WaitForExit();   // a pasta como o Mono acha C:\Backup
                // The acknowledgement date 10 days ahead keeps the Ciente refusal away, so no
                // callback is needed.
                Consultar("update Parametros_tb set DataCienteBackup = @p0", DateTime.Today.AddDays(10));

                var backup = new Backup();
                var d = Dialogos.Executar(() =>
                {
                    backup.Show();
                    Campo<TextBox>(backup, "txbPastabkp").Text = @"C:\Backup";
                    Campo<Button>(backup, "btnEfetuarbkp").PerformClick();
                    Esperar(() => !Campo<bool>(backup, "backupEmExecucao"));
                });
                backup.Close();

                Assert.True(d.Contem("Erro ao realizar o backup"), string.Join("\n", d.Textos));
                Assert.False(d.Contem("Backup realizado com sucesso"));
                // After the server's error the date of the last backup must stay null.
                Assert.Equal(DBNull.Value, Consultar("select UltimoBackup from Parametros_tb"));
            }
        }

        // J138: a value with a line break (a description typed on two lines) stays on its record's line in the CSV and TXT files.
        [Fact]
        public void J138_QuebraDeLinhaNoValorFicaNaLinhaDoRegistro()
        {
            using (var banco = new BancoTeste())
            {
                // The value holds the two characters \r\n between the words.
                Inserir("insert into Secao (Descricao, Inativo) values (@p0, 'N')", "LIMPEZA\r\nCASA");
                var exportar = new ExportarDados();
                Dialogos.Executar(() => exportar.Show());
                try
                {
                    ComboBox tabelas = Campo<ComboBox>(exportar, "cmbTabela");
                    tabelas.SelectedItem = "[TABELA] Secao";
                    // The same export steps as the earlier test, returning the file's lines
                    // without checking the message.
                    string[] Exportar(string botao, string arquivo)
                    {
                        string caminho = Path.Combine(banco.Caminho, arquivo);
                        Dialogos.Executar(() =>
                        {
                            Campo<Button>(exportar, botao).PerformClick();
                            Esperar(() => tabelas.Enabled && File.Exists(caminho));
                        }, SalvarComo(caminho));
                        return File.ReadAllLines(caminho);
                    }

                    // Each of the two line-break characters comes out as a space, so
                    // "LIMPEZA\r\nCASA" becomes "LIMPEZA  CASA" and the record keeps a single
                    // line.
                    Assert.Equal(new[] { "1;LIMPEZA  CASA;N;;" }, Exportar("btnExportarCSV", "secao.csv").Skip(1));
                    Assert.Equal(new[] { "1|LIMPEZA  CASA|N||" }, Exportar("btnExportarTXT", "secao.txt").Skip(2));
                }
                finally
                {
                    // Closes the form even when an assertion fails.
                    exportar.Close();
                }
            }
        }
    }
}
