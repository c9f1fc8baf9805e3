// Menu handlers of frmPrincipal that the first commit lacks: the items for abrepdv, buscaVendas and
// abrebaixareceber (frmPrincipal.Telas.cs), and one item for each screen of the files that nothing
// opened. Each screen opens as the existing handlers open theirs: inside the main window
// (MdiParent), and an open one is brought to the front instead of opening a second.
using System;
using System.Linq;
using System.Windows.Forms;
using Principal.Aplicacoes;
using Principal.Classes;
using Principal.Relatorios;

namespace Principal
{
    public partial class frmPrincipal : Form
    {
        /// <summary>
        /// Opens one screen of type T inside this main window, with at most one live instance per
        /// type. criaTela runs only when no undisposed T is open, so when an open screen is just
        /// brought forward, its constructor and arguments are never evaluated. That is why callers
        /// pass a lambda and not a built form.
        /// </summary>
        private void abreTela<T>(Func<T> criaTela) where T : Form
        {
            // Mono keeps a screen that closed itself in its Load in OpenForms, disposed.
            T aberta = Application.OpenForms.OfType<T>().FirstOrDefault(f => !f.IsDisposed);
            // Any open, undisposed T counts, whatever arguments it was built with, so an open
            // screen keeps the values it was created with even if the current ones have changed.
            if (aberta != null)
            {
                // BringToFront only raises the existing child above the other MDI children; the
                // screen is not reloaded.
                aberta.BringToFront();
                return;
            }

            T tela = criaTela();
            // MdiParent has to be set before Show so the screen opens inside the main window and
            // not as a separate top-level window.
            tela.MdiParent = this;
            // The filter below swallows an exception only when the screen has already disposed
            // itself; any other failure of Show goes on to the menu handler's caller.
            try
            {
                // Show is non-modal and returns at once, so the click handler ends while the
                // screen stays open.
                tela.Show();
            }
            catch (Exception) when (tela.IsDisposed)
            {
                // The screen closed itself in its Load (EmissaoNFE when the company does not issue
                // NF-e); under Mono its MDI Show then fails.
            }
        }

        #region Cadastros

        private void produtoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // parametros.CodEmpresa is read when the lambda runs, that is, only when a new Produto
            // screen is created.
            abreTela(() => new Produto("", "", "", "", 0, "", parametros.CodEmpresa, false));
        }

        private void cartãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abreTela(() => new Cartao());
        }

        #endregion

        #region Vender

        private void pDVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses abrepdv instead of abreTela, so the menu item opens the PDV the same way as
            // that method's other callers.
            abrepdv();
        }

        private void vendasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            buscaVendas();
        }

        private void buscaVendasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Company, company name and user come from parametros at creation time. An already
            // open BuscaVendas keeps the values it was built with.
            abreTela(() => new BuscaVendas("vendas", parametros.CodEmpresa, parametros.empresa, parametros.usuario, false, posPrinter));
        }

        private void painelDeliveryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abreTela(() => new PainelDelivery());
        }

        private void gráficoDeVendasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abreTela(() => new RelVendasGrafico());
        }

        private void descontosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abreTela(() => new RelDescontos());
        }

        private void acréscimosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abreTela(() => new RelVendasAcrescimo());
        }

        private void retiradasESangriasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abreTela(() => new RelRetiradasSangrias());
        }

        private void compraProgramadaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abreTela(() => new RelCompraProgramada());
        }

        private void mapaDeCalorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abreTela(() => new MapaCalor());
        }

        #endregion

        #region Estoque

        private void entradaDeMercadoriaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Goes through EntradaMercadoria.Abrir with this form, not through abreTela, so
            // abreTela's one-per-type check is not applied by this handler.
            EntradaMercadoria.Abrir(false, "", this);
        }

        private void transformaçãoDeMatériaPrimaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abreTela(() => new TransformacaoProdutoMateriaPrima());
        }

        private void exportarEPriceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abreTela(() => new ExportarEPrice());
        }

        #endregion

        #region Financeiro

        private void baixaReceberToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abrebaixareceber();
        }

        private void criarBoletosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abreTela(() => new CriarBoletos());
        }

        private void conciliaçãoBancáriaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abreTela(() => new ConciliacaoBancaria());
        }

        private void mensalidadesDoSistemaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // parametros.codigoEmpresaObvaNo starts at 0, so 0 is passed unless something has
            // assigned it earlier in the session.
            abreTela(() => new PagamentosObvaNo(parametros.codigoEmpresaObvaNo));
        }

        private void receberComBoletoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abreTela(() => new RelReceberClienteBoleto());
        }

        #endregion

        #region Fiscal

        private void emissãoDeNFeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abreTela(() => new EmissaoNFE(""));
        }

        private void spedFiscalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abreTela(() => new SpedFiscal());
        }

        private void spedContribuiçõesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abreTela(() => new SpedContribuicoes());
        }

        private void tributaçãoDeServiçoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abreTela(() => new CadTributacaoServico());
        }

        private void inteligênciaTributáriaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The company's regime is read from column RegimeEmpresa of table Empresa on every
            // click, before abreTela, even when an open screen is only brought forward.
            string regime = new BuscaCampoTabela().buscaCampoTabela("RegimeEmpresa", "Empresa", parametros.CodEmpresa.ToString());
            abreTela(() => new BuscaTributacaoProdutosInteligenciaTributaria(parametros.CodEmpresa, regime));
        }

        private void emissãoDeNFSeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abreTela(() => new EmissaoNFSe());
        }

        private void emailDoMDFeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // InputBox returns an empty string on Cancel, so both a cancel and a blank answer stop
            // here without sending anything.
            string numero = Microsoft.VisualBasic.Interaction.InputBox("Número do MDF-e:", "E-mail do MDF-e", "").Trim();
            if (numero == "")
                return;
            try
            {
                // An empty return means success; any other text is shown as the result. Exceptions
                // are caught below and their message is shown in the same kind of box.
                string retorno = documento.enviarEmailMDFe(numero, parametros.CodEmpresa);
                MessageBox.Show(retorno == "" ? "E-mail enviado com sucesso" : retorno, "E-mail do MDF-e", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "E-mail do MDF-e", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void xmlParaOContadorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var log = new System.Text.StringBuilder();
            // Each report from the sender arrives through the callback and is added as a "tipo:
            // mensagem" line, so the box shows the whole log. The returned bool only chooses the
            // box's title.
            bool enviado = documento.envioXMLContadorNOVO(parametros.CodEmpresa, parametros.empresa, (mensagem, tipo) => log.AppendLine(tipo + ": " + mensagem));
            MessageBox.Show(log.ToString(), enviado ? "XML enviado ao contador" : "XML não enviado ao contador", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void importarCFOPNCMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // importarNCM reads the named file from C:\ObvaNo, where importarCFOP reads its own.
            using (OpenFileDialog arquivo = new OpenFileDialog { Title = "Tabela NCM", Filter = "CSV (*.csv)|*.csv", InitialDirectory = @"C:\ObvaNo" })
            {
                // Cancelling the dialog leaves before anything is imported.
                if (arquivo.ShowDialog() != DialogResult.OK)
                    return;
                Importacao importacao = new Importacao();
                importacao.importarCFOP();
                // importarCFOP runs first, then importarNCM. Only the chosen file's name is
                // passed; the folder the user browsed to is not.
                importacao.importarNCM(System.IO.Path.GetFileName(arquivo.FileName));
            }
            // Closes the connection first, so the count below runs on the connection that conectar
            // returns.
            conn.desconectar();
            // Counts whole tables, not just rows added by this import: with 500 CFOP and 10000 NCM
            // rows already present, those totals are what the message reports.
            var contagem = new System.Data.SqlClient.SqlCommand("select (select count(*) from CFOP) as CFOP, (select count(*) from NCM) as NCM", conn.conectar());
            var dr = contagem.ExecuteReader();
            // The query has two scalar subqueries and so returns exactly one row, which is why a
            // single Read is enough.
            dr.Read();
            string resultado = "Importação concluída: " + dr["CFOP"] + " CFOP e " + dr["NCM"] + " NCM cadastrados.";
            // The connection is closed before the message box, so it is not held open while the
            // result is on screen.
            conn.desconectar();
            MessageBox.Show(resultado, "Importar CFOP/NCM", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #region Utilitários e Configuração

        private void chatIAVendasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abreTela(() => new ChatIAVendas());
        }

        private void jornadaDeCrescimentoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abreTela(() => new JornadaCrescimento());
        }

        private void backupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abreTela(() => new Backup());
        }

        private void reindexarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abreTela(() => new Reindexar());
        }

        private void exportarDadosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abreTela(() => new ExportarDados());
        }

        private void integraçãoScanntechToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abreTela(() => new IntegracaoScanntech());
        }

        private void logsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abreTela(() => new Log());
        }

        private void importarCertificadoA1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The certificate screen receives a new Conexao of its own, not the form's conn, plus
            // the logged company.
            abreTela(() => new FrmImportarCertificadoA1(new Conexao(), parametros.CodEmpresa));
        }

        #endregion
    }
}
