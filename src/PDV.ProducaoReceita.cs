/*
 * Finishes a PDV sale: it prints card receipts and the sale receipt, emits a SAT or NFCE fiscal
 * document, and can print a product slip before clearing the screen. Inside a caller's
 * SqlConnection and SqlTransaction, it can also produce recipe items automatically. For each sold
 * product that has an active recipe, it refreshes the recipe's costs and shares, takes the raw
 * materials out of stock, puts the finished product into stock, and recalculates the product's
 * cost price. It also holds menu handlers that pick a product or a customer through a dialog,
 * saves the scale's serial settings from an INI file, and disposes the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using MetroFramework.Controls;
using ACBrLib.NFe;
//FIRE
using ACBrLib.Core.BAL;
using ACBrLib.Core.Serial;
using ACBrLib.Core.Config;


using Principal.Aplicacoes;
using Principal.Classes;
using ZXing;

namespace Principal
{
    public partial class PDV : Form
    {
        /// <summary>
        /// Driven by form state: lblSAT.Text picks a non-fiscal receipt, SAT or NFCE;
        /// impressaocentralizador == "S" routes printing through ImpressaoACBR and posPrinter
        /// instead of a PrintDocument. The sale is identified by txbVenda.Text for printing and by
        /// codigovenda for emission. Most failures are caught and shown in a MessageBox rather than
        /// thrown, so the method usually runs on to LimpaTela. The SAT branch has no try block, so
        /// an exception from emitirSAT leaves the method.
        /// </summary>
        private void ExecutarPosCommitImpressaoFiscal(bool vendaCrediario, string troco)
        {
            ImpressaoACBR impressao = new ImpressaoACBR();


            //inicio
            if(impressaocentralizador == "S")
            {
                // One try covers every payment, so a failure on one receipt skips the receipts of
                // all later payments.
                try
                {
                    for (int i = 0; i < listaPagamento.Count; i++)
                    {
                        // Only payments with a non-empty customer card receipt are printed; the
                        // establishment copy is printed only after the customer copy, and only
                        // when pdImprimeViaEstabelecimentoTEF is "S".
                        if (listaPagamento[i].comprovanteCartaoCliente != null)
                        {
                            if (listaPagamento[i].comprovanteCartaoCliente != "")
                            {
                                impressao.impressaoTEF(listaPagamento[i].comprovanteCartaoCliente, posPrinter);

                                if(pdImprimeViaEstabelecimentoTEF == "S")
                                    impressao.impressaoTEF(listaPagamento[i].comprovanteCartaoEstabelecimento, posPrinter);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Não foi possível imprimir o TEF, verifique a impressora: " + ex.Message);
                }
            }
            //fim
            

            if (lblSAT.Text != "SAT")
            {
                // The non-fiscal receipt is printed only when the label is neither "SAT" nor
                // "NFCE"; in those modes the fiscal document prints in its own branch below.
                if (lblSAT.Text != "NFCE")
                {


                    // Defaults are one copy with no PDF and no whats output, used whenever the
                    // print dialog is not shown.
                    int copias = 1;
                    bool pdf = false;
                    bool whats = false;

                    // "S" asks the operator through ImpressaoPDV, "NU" turns receipt printing off,
                    // and any other value turns it on. With "S", parametros.imprimepdv keeps its
                    // earlier value unless the dialog sets whats or pdf.
                    if (pdPerguntaImpressaoPDV == "S")
                    {
                        ImpressaoPDV telaImpressao = new ImpressaoPDV(troco);
                        telaImpressao.ShowDialog();

                        copias = telaImpressao.copias;
                        pdf = telaImpressao.pdf;
                        whats = telaImpressao.whats;
                    }
                    else if (pdPerguntaImpressaoPDV == "NU")
                    {
                        parametros.imprimepdv = "N";
                    }
                    else
                        parametros.imprimepdv = "S";

                    // Choosing whats or pdf forces the print path on, even when printing had been
                    // set to "N".
                    if (whats || pdf)
                        parametros.imprimepdv = "S";

                    if(parametros.imprimepdv == "S")
                    {

                        PrintDocument printDocument = new PrintDocument();


                        // Printer name and preview flag come from the IMPRESSORA section of the
                        // INI file. Only the PrintDocument branch uses them.
                        string impressora = ini.IniReadValue("IMPRESSORA", "IMPRESSORA");
                        string visualizaImpressao = ini.IniReadValue("IMPRESSORA", "VISUALIZA");

                        printDocument.PrinterSettings.PrinterName = impressora;
                        printDocument.DocumentName = "Cupom";

                        // Paper height grows with the number of grid rows plus payments, and the
                        // width stays at 285. PaperSize units are hundredths of an inch. For
                        // example, 3 products and 2 payments give 5 lines and a height of 330 + 5
                        // × 45 = 555. At 0 lines or above 1000 lines, the printer's default size
                        // is kept.
                        int totalLinhas = dgvProdutoaa.Rows.Count + listaPagamento.Count;

                        if (totalLinhas > 0 && totalLinhas <= 1000) //gambiarra que eu achei para deixar maior um pouco a visualizada do cupom
                        {
                            printDocument.DefaultPageSettings.PaperSize = new PaperSize("Cupom", 285, 330 + (totalLinhas * 45));
                        }

                        if (impressaocentralizador == "S")
                        {
                            try
                            {
                                // Each copy repeats the whole sequence, including the crediário
                                // extras, so 2 copies of a crediário sale also print the customer
                                // statement twice.
                                for (int i = 0; i < copias; i++)
                                {
                                    //INICIO
                                    string resultadoImpressao = impressao.impressaoACBR(txbVenda.Text, posPrinter, whats, pdf,false);

                                    // Anything other than "OK" triggers one more attempt. An
                                    // ApplicationException from that attempt is shown here; other
                                    // exceptions go to the outer catch, which stops the remaining
                                    // copies.
                                    if (resultadoImpressao != "OK")
                                    {
                                        try
                                        {
                                            impressao.impressaoACBR(txbVenda.Text, posPrinter, whats, pdf,false);
                                        }
                                        catch (ApplicationException ex)
                                        {
                                            MessageBox.Show(ex.Message);
                                        }
                                    }

                                    // Crediário sales can add a second receipt copy and a customer
                                    // statement, each controlled by its own "S" flag.
                                    if (vendaCrediario)
                                    {
                                        if (pdImprimeDuasViasCrediario == "S")
                                        {
                                            string resultado = impressao.impressaoACBR(txbVenda.Text, posPrinter, whats, pdf,false);
                                            if (resultado != "OK")
                                                MessageBox.Show(resultado);
                                        }
                                        if(pdImprimeExtratoClienteVendaCrediario == "S")
                                            impressao.impressaoExtratoClienteACBR(txbVenda.Text, posPrinter);
                                    }
                                    //FIM
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Não foi possível imprimir, verifique a impressora: " + ex.Message);
                            }

                        }
                        else
                        {
                            try
                            {
                                // The handler is attached once before the loop; attaching it
                                // inside the loop would raise impressaoVendaPagamentos several
                                // times per page.
                                printDocument.PrintPage += new PrintPageEventHandler(impressaoVendaPagamentos);
                                for (int i = 0; i < copias; i++)
                                {
                                //FIRE
                                pagamentoImpressao = "";
                                    // pagamentoImpressao, clienteImpressao and vencimentoImpressao
                                    // are reset to empty strings before each copy, so every copy
                                    // starts from the same state.
                                    clienteImpressao = "";
                                    vencimentoImpressao = "";

                                    // "Sim" shows the preview dialog maximized, and the operator
                                    // prints from there; any other value prints straight to the
                                    // configured printer.
                                    if (visualizaImpressao == "Sim")
                                    {
                                        previaImpressao.Document = printDocument;
                                        previaImpressao.WindowState = FormWindowState.Maximized; // Garantindo a maximizada dela
                                        previaImpressao.ShowDialog();
                                    }

                                    else
                                    {
                                        printDocument.Print();
                                    }

                                    // The crediário second copy follows the same preview-or-print
                                    // choice but does not reset the three text fields first.
                                    if (vendaCrediario)
                                    {
                                        if (pdImprimeDuasViasCrediario == "S")
                                        {
                                            if (visualizaImpressao == "Sim")
                                            {
                                                previaImpressao.Document = printDocument;
                                                previaImpressao.WindowState = FormWindowState.Maximized; // Garantindo a maximizada dela
                                                previaImpressao.ShowDialog();
                                            }
                                            else
                                            {
                                                printDocument.Print();
                                            }
                                        }
                                    }

                                }

                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Não foi possível imprimir, verifique a impressora: " + ex.Message);
                            }
                        }
                    }

                }
            }

            // The payment form code is set to "01" after receipt printing and before any fiscal
            // emission.
            parametros.formapagamentopdv = "01";

            if (lblSAT.Text == "SAT")
            {
                // The status window is shown modelessly so emission can run while it is visible.
                // It is hidden after the result is known.
                EnviandoSAT enviandoSAT = new EnviandoSAT();
                enviandoSAT.Show();

                string sat;
                // emitirSAT returns its outcome through the out string; any value other than "OK"
                // is shown as the error text.
                doc.emitirSAT(parametros.CodEmpresa, codigovenda.ToString(), parametros.usuario, out sat);
                if (sat != "OK")
                {
                    MessageBox.Show("Ocorreu um erro ao validar a SAT! \n" + sat);
                }
                enviandoSAT.Hide();
            }

            if (lblSAT.Text == "NFCE")
            {
                try
                {
                    EnviandoSAT env = new EnviandoSAT();
                    env.Show();
                    string sat;
                    string cpfcliente = "";

                    // CPF is asked only when pdSolicitaCPFNFCE is "S"; otherwise an empty CPF goes
                    // to emission.
                    if (pdSolicitaCPFNFCE == "S")
                    {
                        CPFClientePDV cpf = new CPFClientePDV("");
                        cpf.ShowDialog();

                        cpfcliente = cpf.cpfCliente;
                    }

                    bool contigencia = false;
                    if (chkContigencia.Checked)
                        contigencia = true;

                    // Contingency mode follows chkContigencia. Progress is reported to the status
                    // window through env.AtualizarStatus. As with SAT, the result comes back in
                    // sat and "OK" means success.
                    doc.emitirNFCE(parametros.CodEmpresa, codigovenda.ToString(), parametros.usuario, cpfcliente, false, contigencia, out sat, new Action<string,int>(env.AtualizarStatus));

                    // This inner try keeps printing errors from reaching the outer catch, so
                    // env.Hide still runs when the DANFE fails to print.
                    try
                    {
                        if (sat != "OK")
                        {
                            MessageBox.Show("Ocorreu um erro ao validar a NFCE! \n\n" + sat);
                        }
                        else
                        {
                            // The XML is read from the database only after a successful emission,
                            // so the DANFE is printed from the stored note.
                            string arquivo = BuscarXmlNfcePosCommit(codigovenda);
                            string impressora = ini.IniReadValue("IMPRESSORA", "IMPRESSORA");
                            string margemdireita = ini.IniReadValue("IMPRESSORA", "MARGEMDIREITANFCE");
                            string margemesquerda = ini.IniReadValue("IMPRESSORA", "MARGEMESQUERDANFCE");
                            // Blank INI margins fall back to 0 on the left and 8 on the right. A
                            // non-numeric value makes int.Parse throw, which is shown by the inner
                            // catch and skips printing.
                            if (margemesquerda == "") margemesquerda = "0";
                            if (margemdireita == "") margemdireita = "8";

                            // "I" prints one DANFE without asking, "V" asks through ImprimirNFCE,
                            // and any other value prints nothing.
                            if (impressaonfce == "I")
                            {
                                ACBrNFe.Config.DANFe.NFCe.MargemDireita = int.Parse(margemdireita);
                                ACBrNFe.Config.DANFe.NFCe.MargemEsquerda = int.Parse(margemesquerda);
                                ACBrNFe.Config.DANFe.MostraStatus = false;

                                // The list is cleared before loading so that only this sale's XML
                                // is printed.
                                ACBrNFe.LimparLista();
                                ACBrNFe.CarregarXML(arquivo);
                                ACBrNFe.Imprimir(impressora, 1, "", false);
                            }

                            else if (impressaonfce == "V")
                            {
                                ImprimirNFCE telaPerguntaImpressao = new ImprimirNFCE();
                                telaPerguntaImpressao.ShowDialog();

                                if (telaPerguntaImpressao.imprimir)
                                {
                                    // The loop runs copias times, so 2 prints two DANFEs and 0
                                    // prints none. Configuration and XML are reloaded for every
                                    // copy.
                                    for (int i = telaPerguntaImpressao.copias, j = 1; j <= i; j++)
                                    {
                                        ACBrNFe.Config.DANFe.NFCe.MargemDireita = int.Parse(margemdireita);
                                        ACBrNFe.Config.DANFe.NFCe.MargemEsquerda = int.Parse(margemesquerda);
                                        ACBrNFe.Config.DANFe.MostraStatus = false;
                                        ACBrNFe.LimparLista(); // Limpando a lista da DLL dos DANFE
                                        ACBrNFe.CarregarXML(arquivo);
                                        ACBrNFe.Imprimir(impressora, 1, "", false);
                                    }
                                }
                            }
                        }

                        // This check is outside the OK/error branch, so the crediário customer
                        // statement prints even when the NFCE was rejected.
                        if(impressaocentralizador == "S")
                        {
                            if (vendaCrediario)
                            {
                                if(pdImprimeExtratoClienteVendaCrediario == "S")
                                    impressao.impressaoExtratoClienteACBR(txbVenda.Text, posPrinter);
                            }
                        }
                        // fire fim
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                                       

                    env.Hide();

                }
                catch (Exception ex)
                {
                    MessageBox.Show("Ocorreu um erro ao emitir a NFCE/NFE! \n\n" + ex.Message);
                }
            }

            // A product slip is printed when pdImprimeFichaProduto is "S", whatever fiscal mode is
            // active.
            if (pdImprimeFichaProduto == "S")
            {
                string cpf = impressao.impressaoFichaACBR(txbVenda.Text, posPrinter);
            }

            // The processing panel is hidden and the screen is cleared as the last steps, after
            // all dialogs and printing.
            panelProcessando.Visible = false;
            LimpaTela();
        }

        /// <summary>
        /// Opens its own connection outside any transaction and returns the XML of the newest
        /// NotaFiscalC row for the sale. Codigo DESC makes the latest note win when a sale has
        /// several. No row returns "", and a NULL XMLNFE also gives "" because DBNull.ToString() is
        /// empty.
        /// </summary>
        private string BuscarXmlNfcePosCommit(int codigoVenda)
        {
            using (SqlConnection cn = new ConexaoNova().Abrir())
            {
                using (SqlCommand cmd = new SqlCommand(@"
        SELECT TOP 1 XMLNFE
          FROM NotaFiscalC
         WHERE CodVendaC = @CodVendaC
         ORDER BY Codigo DESC", cn))
                {
                    AddParam(cmd, "@CodVendaC", SqlDbType.Int, codigoVenda);
                    object retorno = cmd.ExecuteScalar();
                    return retorno == null ? "" : retorno.ToString();
                }
            }
        }

        /// <summary>
        /// Runs on the caller's connection and transaction, so every stock and cost change commits
        /// or rolls back with the sale. Exceptions are not caught here and reach the code that owns
        /// the transaction. The dynamic parameter is requested with default "N", and only "S"
        /// enables production.
        /// </summary>
        private void ProduzirReceitaAutomaticamentePdvSeguro(SqlConnection cn, SqlTransaction trans, int codigoVenda)
        {
            string buscaParametro = parametrodinamico.buscaParametroDinamico(
                "PRODUZIR_RECEITA_AUTOMATICAMENTE",
                parametros.CodEmpresa,
                "RECEITA",
                "PRODUZIR RECEITA AUTOMATICAMENTE QUANDO O PRODUTO SAIR POR VENDAS: S=SIM, N=NAO PADRAO: N",
                "N");

            if (buscaParametro != "S")
                return;

            for (int i = 0; i < dgvProdutoaa.Rows.Count; i++)
            {
                // Grid column 1 is parsed as the product code and column 5 as the sold quantity. A
                // non-numeric code makes int.Parse throw, which aborts the whole production.
                int codigoProduto = int.Parse(dgvProdutoaa.Rows[i].Cells[1].Value.ToString());
                decimal quantidadeVenda = ConverterDecimalSeguro(dgvProdutoaa.Rows[i].Cells[5].Value.ToString());
                int codigoReceitaC = BuscarReceitaProdutoPdvSeguro(cn, trans, codigoProduto, parametros.CodEmpresa);

                // Products without an active recipe for this company return 0 and are skipped. The
                // quantity produced equals the quantity sold.
                if (codigoReceitaC == 0)
                    continue;

                ProduzirReceitaPdvSeguro(cn, trans, codigoReceitaC, parametros.CodEmpresa, quantidadeVenda, codigoProduto, codigoVenda);
            }
        }

        /// <summary>
        /// When several active recipes exist, the lowest Codigo is chosen. No match returns 0,
        /// which callers read as "no recipe".
        /// </summary>
        private int BuscarReceitaProdutoPdvSeguro(SqlConnection cn, SqlTransaction trans, int codigoProduto, int codigoEmpresa)
        {
            using (SqlCommand cmd = new SqlCommand(@"
        SELECT TOP 1 Codigo
          FROM ReceitaC
         WHERE Inativo = 'N'
           AND CodProduto = @CodProduto
           AND CodEmp = @CodEmp
         ORDER BY Codigo", cn, trans))
            {
                AddParam(cmd, "@CodProduto", SqlDbType.Int, codigoProduto);
                AddParam(cmd, "@CodEmp", SqlDbType.Int, codigoEmpresa);
                object retorno = cmd.ExecuteScalar();
                return retorno == null ? 0 : Convert.ToInt32(retorno);
            }
        }

        /// <summary>
        /// The order matters. Costs and percentages in ReceitaD are refreshed first, then materials
        /// go out and the finished product comes in, and the product cost is recalculated last from
        /// current prices. The final product code passed for the cost update is the sold product,
        /// and it matches ReceitaC.CodProduto because the recipe was looked up by that code.
        /// </summary>
        private void ProduzirReceitaPdvSeguro(SqlConnection cn, SqlTransaction trans, int codigoReceitaC, int codigoEmpresa, decimal quantidadeProduzir, int codigoProdutoFinalVenda, int codigoVenda)
        {
            AtualizarDadosReceitaPdvSeguro(cn, trans, codigoReceitaC, codigoEmpresa);
            RetirarMateriaPrimaReceitaPdvSeguro(cn, trans, codigoReceitaC, codigoEmpresa, quantidadeProduzir);
            InserirProdutoFinalReceitaPdvSeguro(cn, trans, codigoReceitaC, codigoEmpresa, quantidadeProduzir, codigoVenda);
            AtualizarCustoProdutoFinalReceitaPdvSeguro(cn, trans, codigoReceitaC, codigoEmpresa, codigoProdutoFinalVenda);
        }

        /// <summary>
        /// Works in two passes. The first writes each material's unit cost and line total from
        /// ProdutoPreco. The second reloads the lines and stores each line's share of the total.
        /// </summary>
        private void AtualizarDadosReceitaPdvSeguro(SqlConnection cn, SqlTransaction trans, int codigoReceitaC, int codigoEmpresa)
        {
            List<ProdutoReceitaPdv> itens = BuscarItensReceitaPdvSeguro(cn, trans, codigoReceitaC);

            // A recipe with no lines throws, rolling back the whole sale transaction instead of
            // producing nothing.
            if (itens.Count == 0)
                throw new Exception("Receita sem materia-prima: " + codigoReceitaC.ToString());

            foreach (ProdutoReceitaPdv item in itens)
            {
                decimal custoUnitario = BuscarPrecoCustoProdutoPdvSeguro(cn, trans, int.Parse(item.CodProduto), codigoEmpresa);
                // Line total is recipe quantity times current unit cost; for example, 0.5 × 12.00
                // = 6.00. A material with no price row for the company gets cost 0.
                decimal custoTotal = item.Quantidade * custoUnitario;

                using (SqlCommand cmd = new SqlCommand(@"
            UPDATE ReceitaD
               SET CustoMP = @CustoMP,
                   CustoTotal = @CustoTotal
             WHERE CodProduto = @CodProduto
               AND CodReceitaC = @CodReceitaC", cn, trans))
                {
                    AddParam(cmd, "@CustoMP", SqlDbType.Decimal, custoUnitario);
                    AddParam(cmd, "@CustoTotal", SqlDbType.Decimal, custoTotal);
                    AddParam(cmd, "@CodProduto", SqlDbType.Int, int.Parse(item.CodProduto));
                    AddParam(cmd, "@CodReceitaC", SqlDbType.Int, codigoReceitaC);
                    cmd.ExecuteNonQuery();
                }
            }

            // The lines are reloaded so that the percentages use the totals just written, not the
            // values read before the update.
            itens = BuscarItensReceitaPdvSeguro(cn, trans, codigoReceitaC);
            decimal total = itens.Sum(x => x.CustoTotal);

            // A zero total would divide by zero, so the percentages are left as they were.
            if (total <= 0)
                return;

            foreach (ProdutoReceitaPdv item in itens)
            {
                // Each share is the line's fraction of the total in percent. For example, lines
                // costing 30 and 70 give 30 and 70. The shares add up to 100 apart from rounding.
                decimal percentual = (item.CustoTotal / total) * 100;

                using (SqlCommand cmd = new SqlCommand(@"
            UPDATE ReceitaD
               SET Percentual = @Percentual
             WHERE CodProduto = @CodProduto
               AND CodReceitaC = @CodReceitaC", cn, trans))
                {
                    AddParam(cmd, "@Percentual", SqlDbType.Decimal, percentual);
                    AddParam(cmd, "@CodProduto", SqlDbType.Int, int.Parse(item.CodProduto));
                    AddParam(cmd, "@CodReceitaC", SqlDbType.Int, codigoReceitaC);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Loads every ReceitaD line of the recipe. ISNULL turns missing quantities and costs into
        /// 0, so the decimal conversions always get a number. An unknown recipe returns an empty
        /// list.
        /// </summary>
        private List<ProdutoReceitaPdv> BuscarItensReceitaPdvSeguro(SqlConnection cn, SqlTransaction trans, int codigoReceitaC)
        {
            List<ProdutoReceitaPdv> lista = new List<ProdutoReceitaPdv>();

            using (SqlCommand cmd = new SqlCommand(@"
        SELECT CodProduto,
               ISNULL(Quantidade, 0) Quantidade,
               ISNULL(CustoMP, 0) CustoMP,
               ISNULL(CustoTotal, 0) CustoTotal,
               ISNULL(Percentual, 0) Percentual
          FROM ReceitaD
         WHERE CodReceitaC = @CodReceitaC", cn, trans))
            {
                AddParam(cmd, "@CodReceitaC", SqlDbType.Int, codigoReceitaC);

                using (SqlDataReader ler = cmd.ExecuteReader())
                {
                    while (ler.Read())
                    {
                        lista.Add(new ProdutoReceitaPdv
                        {
                            CodProduto = ler["CodProduto"].ToString(),
                            Quantidade = ConverterDecimalSeguro(ler["Quantidade"].ToString()),
                            CustoMP = ConverterDecimalSeguro(ler["CustoMP"].ToString()),
                            CustoTotal = ConverterDecimalSeguro(ler["CustoTotal"].ToString()),
                            Percentual = ConverterDecimalSeguro(ler["Percentual"].ToString())
                        });
                    }
                }
            }

            return lista;
        }

        /// <summary>
        /// No ProdutoPreco row for the product and company gives 0, and so does a NULL PrecoCusto.
        /// If several rows match, ExecuteScalar takes the first one.
        /// </summary>
        private decimal BuscarPrecoCustoProdutoPdvSeguro(SqlConnection cn, SqlTransaction trans, int codigoProduto, int codigoEmpresa)
        {
            using (SqlCommand cmd = new SqlCommand(@"
        SELECT ISNULL(PrecoCusto, 0)
          FROM ProdutoPreco
         WHERE CodProduto = @CodProduto
           AND CodEmp = @CodEmp", cn, trans))
            {
                AddParam(cmd, "@CodProduto", SqlDbType.Int, codigoProduto);
                AddParam(cmd, "@CodEmp", SqlDbType.Int, codigoEmpresa);
                object retorno = cmd.ExecuteScalar();
                return retorno == null ? 0 : ConverterDecimalSeguro(retorno.ToString());
            }
        }

        /// <summary>
        /// Writes one stock exit ("S") per recipe line with Venda 0. It reads the stored ReceitaD
        /// lines again rather than reusing the list from the cost step.
        /// </summary>
        private void RetirarMateriaPrimaReceitaPdvSeguro(SqlConnection cn, SqlTransaction trans, int codigoReceitaC, int codigoEmpresa, decimal quantidadeProduzir)
        {
            List<ProdutoReceitaPdv> itens = BuscarItensReceitaPdvSeguro(cn, trans, codigoReceitaC);

            if (itens.Count == 0)
                throw new Exception("Nao foi possivel retirar materia-prima. Receita sem itens: " + codigoReceitaC.ToString());

            foreach (ProdutoReceitaPdv item in itens)
            {
                // Quantity out is sold quantity times the line quantity; selling 2 of an item that
                // uses 0.5 of a material removes 1.0.
                decimal quantidadeSaida = quantidadeProduzir * item.Quantidade;

                InserirEstoqueReceitaPdvSeguro(
                    cn,
                    trans,
                    int.Parse(item.CodProduto),
                    "S",
                    quantidadeSaida,
                    0,
                    codigoEmpresa,
                    "PRODUCAO DA RECEITA: " + codigoReceitaC.ToString());
            }
        }

        /// <summary>
        /// Reads the recipe header for the product it yields and its quantity, then writes one
        /// stock entry ("E") tied to the sale code.
        /// </summary>
        private void InserirProdutoFinalReceitaPdvSeguro(SqlConnection cn, SqlTransaction trans, int codigoReceitaC, int codigoEmpresa, decimal quantidadeProduzir, int codigoVenda)
        {
            int codigoProdutoFinal = 0;
            decimal quantidadeReceita = 0;

            using (SqlCommand cmd = new SqlCommand(@"
        SELECT CodProduto,
               ISNULL(Quantidade, 0) Quantidade
          FROM ReceitaC
         WHERE Codigo = @Codigo", cn, trans))
            {
                AddParam(cmd, "@Codigo", SqlDbType.Int, codigoReceitaC);

                using (SqlDataReader ler = cmd.ExecuteReader())
                {
                    if (ler.Read())
                    {
                        codigoProdutoFinal = Convert.ToInt32(ler["CodProduto"]);
                        quantidadeReceita = ConverterDecimalSeguro(ler["Quantidade"].ToString());
                    }
                }
            }

            // A missing header, a product code of 0 or a quantity of zero or less throws, rolling
            // back the sale.
            if (codigoProdutoFinal == 0 || quantidadeReceita <= 0)
                throw new Exception("Receita sem produto final ou quantidade: " + codigoReceitaC.ToString());

            // Entry is sold quantity times the recipe yield; selling 2 from a recipe that yields 5
            // enters 10 units.
            decimal quantidadeEntrada = quantidadeProduzir * quantidadeReceita;

            InserirEstoqueReceitaPdvSeguro(
                cn,
                trans,
                codigoProdutoFinal,
                "E",
                quantidadeEntrada,
                codigoVenda,
                codigoEmpresa,
                "PRODUCAO DA RECEITA: " + codigoReceitaC.ToString());
        }

        /// <summary>
        /// Entrada is always 0, and Data and DataHora both come from the server's GETDATE. The user
        /// is taken from parametros.usuario. Venda receives whatever code the caller passes.
        /// </summary>
        private void InserirEstoqueReceitaPdvSeguro(SqlConnection cn, SqlTransaction trans, int codigoProduto, string tipoMovimento, decimal quantidade, int codigoVenda, int codigoEmpresa, string observacao)
        {
            using (SqlCommand cmd = new SqlCommand(@"
        INSERT INTO Estoque
        (CodProduto, TipoMovimento, Quantidade, Entrada, Venda, CodEmp, Data, Observacao, DataHora, Usuario)
        VALUES
        (@CodProduto, @TipoMovimento, @Quantidade, 0, @Venda, @CodEmp, GETDATE(), @Observacao, GETDATE(), @Usuario)", cn, trans))
            {
                AddParam(cmd, "@CodProduto", SqlDbType.Int, codigoProduto);
                AddParam(cmd, "@TipoMovimento", SqlDbType.VarChar, tipoMovimento);
                AddParam(cmd, "@Quantidade", SqlDbType.Decimal, quantidade);
                AddParam(cmd, "@Venda", SqlDbType.Int, codigoVenda);
                AddParam(cmd, "@CodEmp", SqlDbType.Int, codigoEmpresa);
                AddParam(cmd, "@Observacao", SqlDbType.VarChar, observacao);
                AddParam(cmd, "@Usuario", SqlDbType.VarChar, parametros.usuario);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Recalculates the finished product's cost from the current PrecoCusto of each material,
        /// not from the CustoMP values stored earlier. The inner join leaves out materials with no
        /// price row for the company, so they add nothing to the sum.
        /// </summary>
        private void AtualizarCustoProdutoFinalReceitaPdvSeguro(SqlConnection cn, SqlTransaction trans, int codigoReceitaC, int codigoEmpresa, int codigoProdutoFinalVenda)
        {
            List<MateriaPrimaReceitaPdv> materiaPrimaReceita = new List<MateriaPrimaReceitaPdv>();

            using (SqlCommand cmd = new SqlCommand(@"
        SELECT rd.CodProduto,
               ISNULL(rd.Quantidade, 0) Quantidade,
               ISNULL(rd.Percentual, 0) Percentual,
               ISNULL(pre.PrecoCusto, 0) PrecoCusto,
               ISNULL(pre.PrecoCusto, 0) * ISNULL(rd.Quantidade, 0) CustoTotal,
               ISNULL(pre.PrecoVenda, 0) PrecoVenda
          FROM ReceitaD rd
          INNER JOIN ProdutoPreco pre ON pre.CodProduto = rd.CodProduto
         WHERE pre.CodEmp = @CodEmp
           AND rd.CodReceitaC = @CodReceitaC", cn, trans))
            {
                AddParam(cmd, "@CodEmp", SqlDbType.Int, codigoEmpresa);
                AddParam(cmd, "@CodReceitaC", SqlDbType.Int, codigoReceitaC);

                using (SqlDataReader ler = cmd.ExecuteReader())
                {
                    while (ler.Read())
                    {
                        materiaPrimaReceita.Add(new MateriaPrimaReceitaPdv
                        {
                            CodProduto = ler["CodProduto"].ToString(),
                            Quantidade = ConverterDecimalSeguro(ler["Quantidade"].ToString()),
                            Percentual = ConverterDecimalSeguro(ler["Percentual"].ToString()),
                            CustoUnitario = ConverterDecimalSeguro(ler["PrecoCusto"].ToString()),
                            CustoTotal = ConverterDecimalSeguro(ler["CustoTotal"].ToString()),
                            PrecoVenda = ConverterDecimalSeguro(ler["PrecoVenda"].ToString())
                        });
                    }
                }
            }

            decimal valorTotalMateriaPrimas = materiaPrimaReceita.Sum(x => x.CustoTotal);
            // The yield comes from its own query, separate from the header read used for the stock
            // entry.
            decimal quantidadeReceita = BuscarQuantidadeReceitaPdvSeguro(cn, trans, codigoReceitaC);

            // A zero or negative yield throws here, so the division below never divides by zero.
            if (quantidadeReceita <= 0)
                throw new Exception("Quantidade da receita invalida para atualizar custo: " + codigoReceitaC.ToString());

            // Cost per unit is total material cost over yield; materials totalling 40.00 for a
            // recipe that yields 4 give 10.00.
            decimal custoProdutoFinal = valorTotalMateriaPrimas / quantidadeReceita;
            string contexto = parametros.usuario + "|" + "RECEITA";

            // CONTEXT_INFO is set on this session, inside the same transaction, just before the
            // price update. Anything reading it during that UPDATE sees the user and the RECEITA
            // origin. The text is converted to at most 128 bytes.
            using (SqlCommand cmd = new SqlCommand(@"
        DECLARE @bin VARBINARY(128);
        SET @bin = CONVERT(VARBINARY(128), @contexto);
        SET CONTEXT_INFO @bin;", cn, trans))
            {
                AddParam(cmd, "@contexto", SqlDbType.VarChar, contexto);
                cmd.ExecuteNonQuery();
            }

            using (SqlCommand cmd = new SqlCommand(@"
        UPDATE ProdutoPreco
           SET PrecoCusto = @PrecoCusto
         WHERE CodProduto = @CodProduto
           AND CodEmp = @CodEmp", cn, trans))
            {
                AddParam(cmd, "@PrecoCusto", SqlDbType.Decimal, custoProdutoFinal);
                AddParam(cmd, "@CodProduto", SqlDbType.Int, codigoProdutoFinalVenda);
                AddParam(cmd, "@CodEmp", SqlDbType.Int, codigoEmpresa);
                cmd.ExecuteNonQuery();
            }
        }

        private decimal BuscarQuantidadeReceitaPdvSeguro(SqlConnection cn, SqlTransaction trans, int codigoReceitaC)
        {
            using (SqlCommand cmd = new SqlCommand("SELECT ISNULL(Quantidade, 0) FROM ReceitaC WHERE Codigo = @Codigo", cn, trans))
            {
                AddParam(cmd, "@Codigo", SqlDbType.Int, codigoReceitaC);
                object retorno = cmd.ExecuteScalar();
                return retorno == null ? 0 : ConverterDecimalSeguro(retorno.ToString());
            }
        }

        /// <summary>
        /// Selecting a product in the dialog writes its code into txbProduto and then calls the
        /// Enter key handler directly. The product is then added through the same path as a typed
        /// code. Cancelling changes nothing.
        /// </summary>
        private void produtosSemCódigoDeBarrasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (ProdutosSemCodigoBarras frm = new ProdutosSemCodigoBarras())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    txbProduto.Text = frm.CodigoProdutoSelecionado.ToString();
                    txbProduto.Focus();
                    txbProduto.SelectionStart = txbProduto.Text.Length;
                    txbProduto_KeyDown(txbProduto, new KeyEventArgs(Keys.Enter));
                }
            }
        }

        private void toolInserirClienteCPF_Click(object sender, EventArgs e)
        {
            // The shared fields are cleared before the dialog so that a customer left from an
            // earlier lookup cannot be taken as the new choice. The dialog sets codigoclientepdv
            // only when a customer is picked.
            parametros.codigoclientepdv = 0;
            parametros.nomeclientepdv = "";

            CPFFinalVendaPDV clPDV = new CPFFinalVendaPDV();
            clPDV.ShowDialog();

            // The name box is enabled even when no customer was chosen. The code, name, panel and
            // clienteAtalho change only for a non-zero code.
            txbNomeClienteInivioVendas.Enabled = true;
            if (parametros.codigoclientepdv != 0)
            {
                txbCodClienteInicioVendas.Text = parametros.codigoclientepdv.ToString();
                txbNomeClienteInivioVendas.Text = parametros.nomeclientepdv;
                panelCliente.Visible = true;
                clienteAtalho = true;
            }
        }

        private void acrescmioNaVendaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            acrescimoPDV();
        }

        private void toolStripInserirClientePeloNome_Click(object sender, EventArgs e)
        {
            // Same reset-then-read pattern as the CPF lookup, but here the name box is enabled
            // only when a customer was picked.
            parametros.codigoclientepdv = 0;
            parametros.nomeclientepdv = "";

            ClientePeloNome NomeCliente = new ClientePeloNome();
            NomeCliente.ShowDialog();

            if (parametros.codigoclientepdv != 0)
            {
                txbNomeClienteInivioVendas.Enabled = true;
                txbCodClienteInicioVendas.Text = parametros.codigoclientepdv.ToString();
                txbNomeClienteInivioVendas.Text = parametros.nomeclientepdv;
                panelCliente.Visible = true;
                clienteAtalho = true;
            }
        }

        private void SalvarConfig()
        {
            // Reads the BALANCA section of iniCentralizador into the scale configuration and saves
            // it with ConfigGravar. Enum.TryParse accepts member names as written,
            // case-sensitively, or numeric values. Any INI value that does not parse leaves that
            // setting unchanged.
            string modeloTexto = iniCentralizador.IniReadValue("BALANCA", "MODELO");

            ACBrBALModelo modelo;

            if (Enum.TryParse(modeloTexto, out modelo))
                bal.Config.Modelo = modelo;

            // The port is copied as read, with no check, so an empty INI entry sets an empty port.
            bal.Config.Porta = iniCentralizador.IniReadValue("BALANCA", "PORTA");

            string baundTexto = iniCentralizador.IniReadValue("BALANCA", "BAUND");

            ACBrLib.Core.Serial.SerialBaud baundBal;

            if (Enum.TryParse(baundTexto, out baundBal))
                bal.Config.Device.Baud = baundBal;

            string databitsTexto = iniCentralizador.IniReadValue("BALANCA", "DATABITS");

            ACBrLib.Core.Serial.SerialDataBits databitsBal;

            if (Enum.TryParse(databitsTexto, out databitsBal))
                bal.Config.Device.Data = databitsBal;


            string parityTexto = iniCentralizador.IniReadValue("BALANCA", "PARITY");

            ACBrLib.Core.Serial.SerialParity parityBal;

            if (Enum.TryParse(parityTexto, out parityBal))
                bal.Config.Device.Parity = parityBal;

            string stopBitsTexto = iniCentralizador.IniReadValue("BALANCA", "STOPBITS");

            ACBrLib.Core.Serial.SerialStopBytes stopBitsBal;

            if (Enum.TryParse(stopBitsTexto, out stopBitsBal))
                bal.Config.Device.Stop = stopBitsBal;

            // Handshake and flow control are always turned off and the send throttling values set
            // to 0, whatever the INI says.
            bal.Config.Device.HandShake = ACBrLib.Core.Serial.SerialHandShake.Nenhum;


            bal.Config.Device.MaxBandwidth = 0;
            bal.Config.Device.SendBytesCount = 0;
            bal.Config.Device.SendBytesInterval = 0;


            bal.Config.Device.SoftFlow = false;
            bal.Config.Device.HardFlow = false;

            // Saving happens only after every field is set, so the stored configuration reflects
            // all the changes above.
            bal.ConfigGravar("");
        }

        protected override void Dispose(bool disposing)
        {
            // Designer pattern: components are disposed only on an explicit Dispose, not from a
            // finalizer, and the base form is always disposed afterwards.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
