/*
 * Handles the pricing side of the product form: resetting the screen, turning cost and price
 * fields into markup and real-margin figures and back, and suggesting a sale price from
 * company-level percentage parameters. When a barcode is entered, it first looks it up in the
 * local EAN table and either loads the existing product or fills fiscal data from
 * InteligenciaTributaria, then resolves section and taxation from the local database, asking the
 * user when no single match exists. Prices travel as comma-decimal strings in text boxes, so every
 * calculation re-reads and re-parses the fields, and key and focus-leave handlers decide when
 * calculations run. Other forms receive their input through the shared parametros.codigo and
 * parametros.pesquisa values, which are set before a dialog opens and read back after it closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Toolkit.Uwp.Notifications;
using Principal.Classes;
using QRCoder;
using Image = iTextSharp.text.Image;

namespace Principal
{
    public partial class Produto : Form
    {
        /// <summary>
        /// Puts the form back into its new-product state. It clears the input fields, grids and the
        /// rtbLog suggestion log, and resets the tracking fields cstPisCofinsAtual,
        /// codTributacaoAtual and ncmAtual. Defaults are restored: unit UN, product type 1-FINAL,
        /// weight mode and the default CST PIS/COFINS. It ends by enabling and focusing txbCodigo
        /// so the next code can be typed at once.
        /// </summary>
        private void limpatela()
        {
            txbCodClassTrib.Text = "";
            txbDescricaoClassTrib.Text = "";
            txbCodCSTIBSCBS.Text = "";
            txbDescricaoCSTIBSCBS.Text = "";
            lblNCMValido.Visible = false;
            chkImprimirFicha.Checked = false;
            cmbTipoProduto.Text = "1-FINAL";
            rtbLog.Clear();
            dgvDescontoAcrescimo.Rows.Clear();
            chkEnviaForcaVendas.Checked = false;
            lblEstoqueCongelado.Visible = false;
            txbDiasValidade.Text = "0";
            txbCEST.Text = "";
            txbCodProdutoANP.Text = "";
            txbDescricaoProdutoANP.Text = "";
            txbDataUltimaEntrada.Text = "";
            cstPisCofinsAtual = "";
            txbFornecedorUltimaEntrada.Text = "";
            txbCustoUltimaEntrada.Text = "";
            txbUsuarioUltimaEntrada.Text = "";
            codTributacaoAtual = "";
            ncmAtual = "";
            lblInformacoesSefaz.Visible = false;
            txbCodVasilhame.Text = "";
            txbMediaVendas.Text = "";
            txbQuantidadeEmbalagem.Text = "0,00";
            txbNomeVasilhame.Text = "";
            txbLinkImagem.Text = "";
            txbCodPontoImpressao.Text = "";
            txbNomePontoImpressao.Text = "";
            picImagemProduto.Image = null;
            txbEstoqueMinimo.Text = "0,00";
            txbEstoqueMaximo.Text = "0,00";
            txbCodFabricante.Text = "";
            txbDescricaoCompleta.Text = "";
            txbCodFamilia.Text = "";
            txbNomeFamilia.Text = "";
            txbProd.Text = "";
            toolUsuariodata.Text = "";
            // The combo gets the default CST held in cstpiscofinspadrao, not a blank value, so a
            // fresh product starts with a valid CST.
            cmbCSTPISCOFINS.Text = cstpiscofinspadrao;
            chkUsoContinuo.Checked = false;
            txbDiasUsoContinuo.Text = "";
            txbCodPromocao.Text = "";
            dgvEAN.Rows.Clear();
            chkBotaoConsumer.Checked = false;
            txbPrecoDiferenciaGelado.Enabled = false;
            txbPrecoDiferenciaGelado.Text = "0,00";
            chkDiferenciaGelado.Checked = false;
            // Switches back to the general tab so the focus call at the end lands on a visible
            // control.
            tabProduto.SelectedTab = tabGerais;
            txbDescricaoBalanca.Text = "";
            txbCodigo.Text = "";
            txbEAN.Text = "";
            txbDescricao.Text = "";
            txbCodSecao.Text = "";
            txbSecao.Text = "";
            txbUnidade.Text = "UN";
            txbEstoque.Text = "";
            txbPrecoCusto.Text = "";
            txbPrecoVenda.Text = "";
            txbNCM.Text = "";
            txbDescricaoNCM.Text = "";
            txbCodTributacao.Text = "";
            txbNomeTributacao.Text = "";
            chkProdutoBalanca.Checked = false;
            txbCodigoBal.Text = "";
            txbMargem.Text = "";
            radioPeso.Checked = true;
            chkInativo.Checked = false;
            chkPermiteDecimal.Checked = false;
            txbDataInicialPromocao.Text = "";
            txbDataFinalPromocao.Text = "";
            txbPrecoPromocao.Text = "";
            txbEstoque.Enabled = false;
            txbPrecoPrazo.Text = "";
            txbMargemPrazo.Text = "";
            txbDescricaoResumida.Text = "";

            // Numeric fields end with "0,00" rather than blank, because the margin routines parse
            // these texts and treat "0,00" as their zero marker.
            txbMargemRealVenda.Text = "0,00";
            txbMargemRealVendaPrazo.Text = "0,00";
            txbPrecoCusto.Text = "0,00";
            txbPrecoVenda.Text = "0,00";
            txbMargem.Text = "0,00";
            txbPrecoPrazo.Text = "0,00";
            txbMargemPrazo.Text = "0,00";
            txbPrecoPromocao.Text = "0,00";
            txbDescricaoConsumer.Text = "";
            txbMargemRealPromocao.Text = "0,00";
            txbMargemMarkupPromocao.Text = "0,00";
            txbCorredor.Text = "";
            txbPrateleira.Text = "";
            txbMarca.Text = "";
            txbModelo.Text = "";
            txbAno.Text = "";
            txbChassi.Text = "";
            txbMotor.Text = "";
            txbFrota.Text = "";
            txbVersao.Text = "";
            txbCor.Text = "";
            dgvProdutoFornecedor.Rows.Clear();
            txbCodigo.Enabled = true;
            txbCodigo.Focus();
        }

        /// <summary>
        /// Recomputes every margin field from the cost, cash, term and promotion prices. Markup is
        /// profit divided by cost, and real margin is profit divided by the sale price. With cost
        /// 10,00 and price 15,00, txbMargem shows 50,00 and txbMargemRealVenda shows 33,33 %.
        /// Called from the cost and sale-price Enter and Leave handlers.
        /// </summary>
        private void margemLucro()
        {
            // Any parse failure jumps to the empty catch, so fields after the failing step keep
            // their old text rather than showing an error.
            try
            {
                // Blank fields become "0,00" before parsing. float.Parse uses the current culture,
                // so these literals assume a comma decimal separator.
                if (txbPrecoCusto.Text == "") txbPrecoCusto.Text = "0,00";
                if (txbPrecoVenda.Text == "") txbPrecoVenda.Text = "0,00";
                if (txbPrecoPrazo.Text == "") txbPrecoPrazo.Text = "0,00";

                // validapreco only warns about negative values. The computation below still runs
                // with the negative number.
                validapreco(txbPrecoVenda.Text, txbPrecoVenda);
                validapreco(txbPrecoCusto.Text, txbPrecoCusto);
                validapreco(txbPrecoPrazo.Text, txbPrecoPrazo);

                // A zero cost makes a cost-based markup impossible, so the markup is shown as
                // 100,00 and every other margin field is left unchanged.
                if (txbPrecoCusto.Text == "0,00")
                {
                    txbMargem.Text = "100,00";
                    return;
                }

                if (txbPrecoPrazo.Text == "")
                {
                    txbPrecoPrazo.Text = txbPrecoVenda.Text;
                }

                //Margem a vista
                if (txbPrecoCusto.Text != "")
                {
                    var custo = float.Parse(txbPrecoCusto.Text);
                    var venda = float.Parse(txbPrecoVenda.Text);
                    var lucro = venda - custo;
                    // Markup over cost: with cost 8,00 and price 10,00, profit 2,00 / 8,00 * 100 =
                    // 25,00.
                    var margem = lucro / custo * 100;

                    //Se o preco de venda for zero deve limpar o campo
                    if (venda != 0)
                        txbMargem.Text = margem.ToString("N2");
                }

                //Margem a prazo
                if (txbPrecoCusto.Text != "" && txbPrecoPrazo.Text != "")
                {
                    var custo = float.Parse(txbPrecoCusto.Text);
                    var prazo = float.Parse(txbPrecoPrazo.Text);
                    var lucro = prazo - custo;
                    // Same markup formula applied to the term price, written without the percent
                    // sign like txbMargem.
                    var margem = lucro / custo * 100;

                    txbMargemPrazo.Text = margem.ToString("N2");
                }

                //Margem real de venda, para validar taxas da venda
                if (txbPrecoCusto.Text != "" && txbPrecoVenda.Text != "")
                {
                    var custo = float.Parse(txbPrecoCusto.Text);
                    var venda = float.Parse(txbPrecoVenda.Text);
                    var lucro = venda - custo;
                    // Real margin divides by the selling price instead of the cost: cost 8,00 and
                    // price 10,00 give 2,00 / 10,00 * 100 = 20,00 %.
                    var margem = lucro / venda * 100;

                    txbMargemRealVenda.Text = margem.ToString("N2") + " %";
                }

                //Margem real de venda a prazo, para validar taxas da venda
                if (txbPrecoCusto.Text != "" && txbPrecoPrazo.Text != "")
                {
                    var custo = float.Parse(txbPrecoCusto.Text);
                    var venda = float.Parse(txbPrecoPrazo.Text);
                    var lucro = venda - custo;
                    // Same real-margin formula for the term price, feeding
                    // txbMargemRealVendaPrazo.
                    var margem = lucro / venda * 100;

                    txbMargemRealVendaPrazo.Text = margem.ToString("N2") + " %";
                }

                // The promotion price is not defaulted above, so an empty promotion field skips
                // both promotion margins and leaves their previous text.
                if (txbPrecoCusto.Text != "" && txbPrecoPromocao.Text != "")
                {
                    var custo = float.Parse(txbPrecoCusto.Text);
                    var venda = float.Parse(txbPrecoPromocao.Text);
                    var lucro = venda - custo;
                    var margem = lucro / venda * 100;

                    txbMargemRealPromocao.Text = margem.ToString("N2") + " %";
                }

                if (txbPrecoCusto.Text != "" && txbPrecoPromocao.Text != "")
                {
                    var custo = float.Parse(txbPrecoCusto.Text);
                    var venda = float.Parse(txbPrecoPromocao.Text);
                    var lucro = venda - custo;
                    // Promotion markup over cost, the counterpart of the real promotion margin
                    // just above: cost 8,00 and promotion 9,00 give 12,50 %.
                    var markup = lucro / custo * 100;

                    txbMargemMarkupPromocao.Text = markup.ToString("N2") + " %";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Inverse of the cash markup: derives the sale price from the cost and the markup typed in
        /// txbMargem. With cost 10,00 and margin 30,00, the price is 10 + 10 * 30 / 100 = 13,00. A
        /// parse error leaves txbPrecoVenda untouched.
        /// </summary>
        private void calculaVendaMargem()
        {
            try
            {
                if (txbPrecoCusto.Text == "") txbPrecoCusto.Text = "0,00";
                if (txbPrecoVenda.Text == "") txbPrecoVenda.Text = "0,00";
                if (txbPrecoPrazo.Text == "") txbPrecoPrazo.Text = "0,00";
                if (txbMargem.Text == "") txbMargem.Text = "0,00";

                validapreco(txbPrecoVenda.Text, txbPrecoVenda);
                validapreco(txbPrecoCusto.Text, txbPrecoCusto);
                validapreco(txbPrecoPrazo.Text, txbPrecoPrazo);

                var custo = float.Parse(txbPrecoCusto.Text);
                var margem = float.Parse(txbMargem.Text);
                // Markup is applied on cost, matching how margemLucro computes txbMargem, so
                // running one after the other gives the same values back.
                var venda = custo + custo * margem / 100;

                txbPrecoVenda.Text = venda.ToString("N2");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Term-price counterpart of calculaVendaMargem. It reads txbMargemPrazo and writes
        /// txbPrecoPrazo with the same cost-plus-markup formula, for example cost 20,00 and 15,00 %
        /// giving 23,00.
        /// </summary>
        private void calculaVendaPrazoMargem()
        {
            try
            {
                if (txbPrecoCusto.Text == "") txbPrecoCusto.Text = "0,00";
                if (txbPrecoVenda.Text == "") txbPrecoVenda.Text = "0,00";
                if (txbPrecoPrazo.Text == "") txbPrecoPrazo.Text = "0,00";
                if (txbMargemPrazo.Text == "") txbMargemPrazo.Text = "0,00";

                validapreco(txbPrecoVenda.Text, txbPrecoVenda);
                validapreco(txbPrecoCusto.Text, txbPrecoCusto);
                validapreco(txbPrecoPrazo.Text, txbPrecoPrazo);

                var custo = float.Parse(txbPrecoCusto.Text);
                var margem = float.Parse(txbMargemPrazo.Text);
                var venda = custo + custo * margem / 100;

                txbPrecoPrazo.Text = venda.ToString("N2");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Recomputes only the term markup, used by the term-price handlers. A term price of
        /// exactly "0,00" or "0" forces the markup to 0,00 before any division. Unlike margemLucro,
        /// it does not default blank fields, so a blank cost or term price leaves the markup
        /// unchanged.
        /// </summary>
        private void margemlucroprazo()
        {
            try
            {
                if (txbPrecoPrazo.Text == "0,00")
                {
                    txbMargemPrazo.Text = "0,00";
                    return;
                }

                // A separate check for "0" is needed because the text comparison above misses an
                // unformatted zero.
                if (txbPrecoPrazo.Text == "0")
                {
                    txbMargemPrazo.Text = "0,00";
                    return;
                }

                if (txbPrecoCusto.Text != "" && txbPrecoPrazo.Text != "")
                {
                    var custo = float.Parse(txbPrecoCusto.Text);
                    var venda = float.Parse(txbPrecoPrazo.Text);
                    var lucro = venda - custo;
                    var margem = lucro / custo * 100;

                    txbMargemPrazo.Text = margem.ToString("N2");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the derived description fields from txbDescricao. The short and scale descriptions
        /// are generated only while they are still empty, so values the user typed are kept. The
        /// consumer description is always overwritten with the first 30 characters. Exceptions are
        /// swallowed, leaving whatever fields were already set.
        /// </summary>
        private void atualizaInformacoesDescricao()
        {
            try
            {
                #region Rotina para setar um estoque caso o produto seja um bloco de produto

                // An empty product code means a product that is not yet saved, and only then is
                // the stock field opened for typing.
                if (txbCodigo.Text == "")
                    txbEstoque.Enabled = true;

                #endregion

                #region Gerando a DescricaoResumida autom?ticamente

                // The short description is Abreviar's result cut to 21 characters. For a
                // 25-character result, restante is 4 and Remove(21, 4) keeps characters 0 to 20.
                if (txbDescricaoResumida.Text == "")
                    if (txbDescricao.Text != "")
                    {
                        var abreviado = Abreviar(txbDescricao.Text);
                        var tamanho = abreviado.Length;
                        if (tamanho > 21)
                        {
                            var restante = tamanho - 21;
                            abreviado = abreviado.Remove(21, restante);
                        }

                        txbDescricaoResumida.Text = abreviado;
                    }

                #endregion

                #region Gerando a DescricaoBalanca autom?ticamente

                // The scale description uses the same abbreviation and 21-character limit as the
                // short description, but is filled on its own, so either can be edited
                // independently.
                if (txbDescricaoBalanca.Text == "")
                    if (txbDescricao.Text != "")
                    {
                        var abreviado = Abreviar(txbDescricao.Text);
                        var tamanho = abreviado.Length;
                        if (tamanho > 21)
                        {
                            var restante = tamanho - 21;
                            abreviado = abreviado.Remove(21, restante);
                        }

                        txbDescricaoBalanca.Text = abreviado;
                    }

                    #endregion

                    #region Gerando Descri??o Consumer

                var descricao = txbDescricao.Text;
                var codigoTamanho = descricao.Length;

                // Cuts at 30 characters: a 42-character description loses its last 12 characters.
                if (codigoTamanho > 30)
                {
                    var restante = codigoTamanho - 30;
                    descricao = descricao.Remove(30, restante);
                }

                txbDescricaoConsumer.Text = descricao;

                #endregion
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shortens names over 21 characters by keeping the first and last words whole and reducing
        /// each middle word to its initial plus ". ". The middle words de, da, do, das and dos are
        /// dropped, in any case. "LEITE CONDENSADO DE COCO INTEGRAL" becomes "LEITE C. C.
        /// INTEGRAL". Names of 21 characters or less are returned unchanged, and callers still
        /// truncate the result to 21.
        /// </summary>
        public string Abreviar(string nome)
        {
            if (nome.Length > 21)
            {
                // Starts with a space so the first word and the initials are separated when the
                // pieces are joined on return.
                var nomeAbre = " ";
                var nomeDiv = nome.Split(' ');

                for (var i = 1; i < nomeDiv.Length - 1; i++)
                    if (!nomeDiv[i].Equals("de", StringComparison.OrdinalIgnoreCase) &&
                        !nomeDiv[i].Equals("da", StringComparison.OrdinalIgnoreCase) &&
                        !nomeDiv[i].Equals("do", StringComparison.OrdinalIgnoreCase) &&
                        !nomeDiv[i].Equals("das", StringComparison.OrdinalIgnoreCase) &&
                        !nomeDiv[i].Equals("dos", StringComparison.OrdinalIgnoreCase))
                        nomeAbre += nomeDiv[i][0] + ". ";

                return nomeDiv[0] + nomeAbre + nomeDiv[nomeDiv.Length - 1];
            }

            return nome;
        }

        /// <summary>
        /// Runs when a barcode is entered. If the EAN is already linked to a product, that product
        /// is loaded through BuscaProduto. Otherwise InteligenciaTributaria is asked for fiscal
        /// data, and description, NCM, CEST, CST PIS/COFINS, taxation and section are filled from
        /// it. On a timeout, a not-found result or an exception, the status text explains why and
        /// the fields are unlocked for manual entry.
        /// </summary>
        async private Task verificaexisteeanAsync()
        {
            // Disconnect, then connect, is the pattern used before every command in this class, so
            // each query starts from the connection conn hands back.
            conn.desconectar();
            var query = "select CodProduto from EAN where EAN = @EAN";
            var cmd = new SqlCommand(query, conn.conectar());
            cmd.Parameters.AddWithValue("@EAN", txbEAN.Text);
            conn.conectar();
            var leitor = cmd.ExecuteReader();
            // The query has already run, but a blank EAN falls through both branches and only
            // disconnects.
            if (txbEAN.Text != "")
                if (!leitor.HasRows)
                {
                    try
                    {
                        toolUsuariodata.Text = "Buscando informacoes fiscais...";
                        var inteligencia = new InteligenciaTributaria();
                        // The call is awaited, so the form stays responsive while the lookup runs.
                        var produtoFiscal = await inteligencia.BuscarProdutoFiscalAsync(txbEAN.Text, codigoempresa,
                            regimeEmpresa, 5);

                        // A timeout and a not-found result are handled the same way: the service
                        // message is shown and manual entry is unlocked.
                        if (produtoFiscal.TempoEsgotado)
                        {
                            toolUsuariodata.Text = produtoFiscal.Mensagem;
                            LiberarCadastroManual();
                            return;
                        }

                        if (!produtoFiscal.Encontrou)
                        {
                            toolUsuariodata.Text = produtoFiscal.Mensagem;
                            LiberarCadastroManual();
                            return;
                        }

                        txbDescricao.Text = produtoFiscal.Descricao;
                        txbNCM.Text = produtoFiscal.NCM;
                        txbCEST.Text = produtoFiscal.CEST;

                        // For the SN and ME regimes the CST is chosen from the monofasico flag
                        // ("S" gives 04, anything else 99). Other regimes take the CSTPIS returned
                        // by the service.
                        if (regimeEmpresa == "SN" || regimeEmpresa == "ME")
                            cmbCSTPISCOFINS.Text = produtoFiscal.Monofasico == "S" ? "04" : "99";
                        else
                            cmbCSTPISCOFINS.Text = produtoFiscal.CSTPIS;

                        // Taxation is resolved before the section because BuscarTributacaoPorCFOP
                        // may open a picker dialog. The section lookup may then ask to create a
                        // missing section.
                        BuscarTributacaoPorCFOP(produtoFiscal.CFOP, produtoFiscal.CSTSaida);

                        if (!string.IsNullOrWhiteSpace(produtoFiscal.Secao)) BuscarOuSugerirSecao(produtoFiscal.Secao);

                        // The label is shown only when the data came from the RECEITA/SEFAZ
                        // origin, and it is hidden for any other origin.
                        lblInformacoesSefaz.Visible = produtoFiscal.Origem == "RECEITA/SEFAZ";
                        var descricaoNCM = campo.buscaDescricaoNCM(txbNCM.Text);

                        // An NCM missing from the local table is inserted with a placeholder
                        // description, empty CEST and zero IBPTax rates, so later lookups for that
                        // NCM find a row.
                        if (string.IsNullOrWhiteSpace(descricaoNCM))
                        {
                            descricaoNCM = "Descricao nao informada";
                            conn.desconectar();

                            try
                            {
                                var queryInsert = @"
                    INSERT INTO NCM
                    (
                        NCM,
                        CEST,
                        Descricao,
                        AliqNacIBPTax,
                        AliqImpIBPTax,
                        AliqEstIBPTax
                    )
                    VALUES
                    (
                        @NCM,
                        '',
                        @Descricao,
                        0,
                        0,
                        0
                    )";

                                var conexao = conn.conectar();

                                using (var cmdInsert = new SqlCommand(queryInsert, conexao))
                                {
                                    // CommandTimeout is in seconds, so the insert gives up after 5
                                    // seconds and throws into the outer catch.
                                    cmdInsert.CommandTimeout = 5;

                                    // Typed parameters with fixed sizes: the NCM is trimmed and
                                    // sent as VarChar(20), the description as VarChar(900).
                                    cmdInsert.Parameters
                                        .Add("@NCM", SqlDbType.VarChar, 20)
                                        .Value = txbNCM.Text.Trim();

                                    cmdInsert.Parameters
                                        .Add("@Descricao", SqlDbType.VarChar, 900)
                                        .Value = descricaoNCM;

                                    cmdInsert.ExecuteNonQuery();
                                }
                            }
                            finally
                            {
                                conn.desconectar();
                            }
                        }

                        txbDescricaoNCM.Text = descricaoNCM;

                        // Regenerates the short, scale and consumer descriptions now that
                        // txbDescricao holds the description returned by the service.
                        atualizaInformacoesDescricao();
                        toolUsuariodata.Text = produtoFiscal.Mensagem;
                    }
                    catch (Exception ex)
                    {
                        toolUsuariodata.Text = "Nao foi possivel consultar automaticamente. Cadastre o produto manualmente.";
                        LiberarCadastroManual();
                        MessageBox.Show("Erro ao buscar produto na nuvem: " + ex.Message, "Consulta fiscal",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    // If several rows share the EAN, the loop keeps the last CodProduto read. A
                    // zero result means no product is loaded.
                    var codigobarras = 0;
                    while (leitor.Read())
                        codigobarras = int.Parse(leitor["CodProduto"].ToString());
                    if (codigobarras != 0)
                    {
                        // Returns right after loading so the existing product's data is not
                        // touched by the rest of the method.
                        BuscaProduto(codigobarras.ToString());
                        conn.desconectar();
                        return;
                    }
                }

            conn.desconectar();
        }

        /// <summary>
        /// Unlocks the fields the automatic lookup would have filled, hides the SEFAZ label because
        /// nothing came from there, and puts the cursor in the description.
        /// </summary>
        private void LiberarCadastroManual()
        {
            txbDescricao.Enabled = true;
            txbNCM.Enabled = true;
            txbCEST.Enabled = true;
            cmbCSTPISCOFINS.Enabled = true;
            lblInformacoesSefaz.Visible = false;
            txbDescricao.Focus();
        }

        /// <summary>
        /// Matches the suggested section name against active sections with a contains-style LIKE
        /// and takes the first match. When none exists, it asks whether to create the section. A
        /// Yes with a successful insert fills the new code. A No or a failed insert clears both
        /// section fields. Errors only disconnect.
        /// </summary>
        private void BuscarOuSugerirSecao(string nomeSecao)
        {
            try
            {
                conn.desconectar();

                var queryBusca = "SELECT TOP 1 Codigo, Descricao FROM Secao WHERE Descricao LIKE @nome AND Inativo = 'N'";
                var cmdBusca = new SqlCommand(queryBusca, conn.conectar());
                // The name is trimmed and wrapped in % so that "BEBIDAS" also matches a section
                // named "BEBIDAS FRIAS".
                cmdBusca.Parameters.AddWithValue("@nome", "%" + nomeSecao.Trim() + "%");

                conn.conectar();
                var readerBusca = cmdBusca.ExecuteReader();

                if (readerBusca.Read())
                {
                    txbCodSecao.Text = readerBusca["Codigo"].ToString();
                    txbSecao.Text = readerBusca["Descricao"].ToString();
                }
                else
                {
                    // The reader is closed and the connection released before the modal question,
                    // because CadastrarNovaSecao opens its own connection.
                    readerBusca.Close();
                    conn.desconectar();

                    var resultado = MessageBox.Show(
                        $"A seção '{nomeSecao}' não está cadastrada.\n\nDeseja cadastrar esta seção agora?",
                        "Seção Não Encontrada",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1);

                    if (resultado == DialogResult.Yes)
                    {
                        var novaCodigo = CadastrarNovaSecao(nomeSecao);

                        if (novaCodigo > 0)
                        {
                            txbCodSecao.Text = novaCodigo.ToString();
                            txbSecao.Text = nomeSecao;
                        }
                        else
                        {
                            txbSecao.Text = "";
                            txbCodSecao.Text = "";
                        }
                    }
                    else
                    {
                        txbSecao.Text = "";
                        txbCodSecao.Text = "";
                    }

                    return;
                }

                readerBusca.Close();
                conn.desconectar();
            }
            catch
            {
                conn.desconectar();
            }
        }

        /// <summary>
        /// Inserts an active top-level section (ParentCodigo NULL) and returns its new code. It
        /// returns 0 on any failure, and the caller reads 0 as not created.
        /// </summary>
        private int CadastrarNovaSecao(string descricaoSecao)
        {
            try
            {
                conn.desconectar();
                conn.conectar();

                // The insert and SCOPE_IDENTITY run in one batch, so ExecuteScalar returns the
                // identity produced by this insert.
                var queryInsert = @"INSERT INTO Secao (Descricao, Inativo, ParentCodigo) 
                              VALUES (@Descricao, 'N', NULL);
                              SELECT CAST(SCOPE_IDENTITY() AS INT);";

                var cmdInsert = new SqlCommand(queryInsert, conn.conectar());
                cmdInsert.Parameters.AddWithValue("@Descricao", descricaoSecao.Trim());

                var novoCodigo = Convert.ToInt32(cmdInsert.ExecuteScalar());

                conn.desconectar();
                return novoCodigo;
            }
            catch
            {
                conn.desconectar();
                return 0;
            }
        }

        /// <summary>
        /// Finds taxation rows whose description contains the CFOP or the CST. No match clears the
        /// taxation fields, one match fills them, and several matches open PesquisaTributacao with
        /// the CFOP as the search text for the user to pick.
        /// </summary>
        private void BuscarTributacaoPorCFOP(string cfop, string cst)
        {
            try
            {
                conn.desconectar();

                var queryBusca = "SELECT Codigo, Descricao FROM TributacaoC WHERE Descricao LIKE @cfop or Descricao LIKE @cst";
                var cmdBusca = new SqlCommand(queryBusca, conn.conectar());
                // Both values are wrapped in %. An empty cst gives the pattern %%, which matches
                // every non-null description, so the user is sent to the picker.
                cmdBusca.Parameters.AddWithValue("@cfop", "%" + cfop + "%");
                cmdBusca.Parameters.AddWithValue("@cst", "%" + cst + "%");

                conn.conectar();
                var readerBusca = cmdBusca.ExecuteReader();

                var resultados = new List<(int Codigo, string Descricao)>();

                while (readerBusca.Read())
                {
                    resultados.Add((Convert.ToInt32(readerBusca["Codigo"]), readerBusca["Descricao"].ToString()));
                }

                readerBusca.Close();
                conn.desconectar();

                if (resultados.Count == 0)
                {
                    txbCodTributacao.Text = "";
                    txbNomeTributacao.Text = "";
                    return;
                }

                if (resultados.Count == 1)
                {
                    txbCodTributacao.Text = resultados[0].Codigo.ToString();
                    txbNomeTributacao.Text = resultados[0].Descricao;
                }
                else
                {
                    // The code is reset to 0 before the dialog opens. After it closes, a nonzero
                    // parametros.codigo means a row was picked, with its description read back
                    // from parametros.pesquisa.
                    parametros.codigo = 0;
                    parametros.pesquisa = cfop;
                    var pesquisaTributacao = new PesquisaTributacao();
                    pesquisaTributacao.ShowDialog();

                    if (parametros.codigo != 0)
                    {
                        txbCodTributacao.Text = parametros.codigo.ToString();
                        txbNomeTributacao.Text = parametros.pesquisa;
                    }
                }

                readerBusca.Close();
                conn.desconectar();
            }
            catch
            {
                conn.desconectar();
            }
        }

        /// <summary>
        /// Reports connectivity in two steps: false right away when no network interface is
        /// available, then a DNS resolution of a public host. Any exception during resolution
        /// counts as offline.
        /// </summary>
        private static bool TemInternet()
        {
            if (!NetworkInterface.GetIsNetworkAvailable()) return false;

            try
            {
                Dns.GetHostEntry("google.com");
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads a line-based "Label: value" text into a ProdutoIA. It recognises the labels for
        /// description, unit, NCM, CEST and substitution, and ignores other lines. Properties with
        /// no matching line keep their defaults, and a repeated label keeps the last value.
        /// </summary>
        public ProdutoIA ExtrairCampos(string texto)
        {
            var produto = new ProdutoIA();

            // Splits on \n only. Trim then removes any trailing \r, so both line-ending styles
            // work.
            var linhas = texto.Split('\n');

            foreach (var linha in linhas)
            {
                var linhaLimpa = linha.Trim();

                if (linhaLimpa.StartsWith("Descrição:", StringComparison.OrdinalIgnoreCase))
                    produto.Descricao = linhaLimpa.Replace("Descrição:", "").Trim();
                else if (linhaLimpa.StartsWith("Unidade de Medida:", StringComparison.OrdinalIgnoreCase))
                    produto.UnidadeMedida = linhaLimpa.Replace("Unidade de Medida:", "").Trim();
                else if (linhaLimpa.StartsWith("NCM:", StringComparison.OrdinalIgnoreCase))
                    produto.NCM = linhaLimpa.Replace("NCM:", "").Trim();
                else if (linhaLimpa.StartsWith("CEST:", StringComparison.OrdinalIgnoreCase))
                    produto.CEST = linhaLimpa.Replace("CEST:", "").Trim();
                else if (linhaLimpa.StartsWith("Substituição Tributária:", StringComparison.OrdinalIgnoreCase))
                    produto.SubstituicaoTributaria = linhaLimpa.Replace("Substituição Tributária:", "").Trim();
            }

            return produto;
        }

        /// <summary>
        /// Opens the promotion product search modally. Nothing is read back from it here.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            var busca = new BuscaProdutosPromocao();
            busca.ShowDialog();
        }

        /// <summary>
        /// Opens the per-company price window for the current product, passing its code through
        /// parametros.codigo. With no product loaded, it warns and returns focus to the code field.
        /// </summary>
        private void btnPrecosEmpresas_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text != "")
            {
                parametros.codigo = int.Parse(txbCodigo.Text);
                var precosempresas = new PrecosEmpresas();
                precosempresas.ShowDialog();
            }
            else
            {
                MessageBox.Show("Escolha um produto para verificar os preços!");
                txbCodigo.Focus();
            }
        }
        /// <summary>
        /// Checks an EAN-13 check digit. The first 12 digits are weighted 1 and 3 alternately and
        /// summed, and the check digit is what brings the sum up to the next multiple of ten. For
        /// 4006381333931 the sum is 89, the next multiple is 90, and the check digit 1 matches. Any
        /// length other than 13 returns false.
        /// </summary>
        private bool validarEan13(string ean13)
        {
            if (ean13.Length == 13)
            {
                var str = ean13.Substring(0, 12);
                var checkDigit = Convert.ToByte(ean13.Substring(ean13.Length - 1));

                // soma baseada no algoritmo
                byte p1;
                // The largest possible sum is 6 * 9 + 6 * 27 = 216, so a short holds it and the
                // next multiple of ten, 220, still fits in a byte.
                short sum = 0;
                byte mod10;
                string digit;
                for (byte i = 0; i < 12; i++)
                {
                    // An even index (1st, 3rd, ... digit) gets weight 1, and an odd index gets
                    // weight 3.
                    if ((i + 1) % 2 != 0)
                        p1 = Convert.ToByte(str.Substring(i, 1));
                    else
                        p1 = (byte)(Convert.ToByte(str.Substring(i, 1)) * 3);

                    sum += p1;
                }

                // Always rounds up to the next multiple of ten, so a sum of 80 gives 90 and a
                // difference of 10, which the next line turns into check digit 0.
                p1 = (byte)((Convert.ToInt16(sum / 10) + 1) * 10);
                mod10 = (byte)(p1 - sum == 10 ? 0 : p1 - sum);

                digit = mod10.ToString();

                // resultado da verificacao
                if (checkDigit == mod10)
                    return true;
                return false;
            }

            return false;
        }

        private void toolLimpar_Click(object sender, EventArgs e)
        {
            limpatela();
        }

        /// <summary>
        /// Only warns and refocuses the box when the value is negative. It does not change the text
        /// or tell the caller, and unparsable text is ignored silently.
        /// </summary>
        private void validapreco(string preco, TextBox texto)
        {
            try
            {
                if (float.Parse(preco) < 0)
                {
                    MessageBox.Show("Valor não pode ser negativo");

                    texto.Focus();
                    return;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// KeyValue 27 is the Escape key. On an empty code, Escape closes the form, otherwise it
        /// clears the screen, so two presses close a loaded product form.
        /// </summary>
        private void txbCodigo_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyValue.Equals(27))
            {
                if (txbCodigo.Text == "")
                    Close();
                else
                    limpatela();
            }

            if (e.KeyCode == Keys.Return)
            {
            }
        }

        /// <summary>
        /// Enter in the description regenerates the short, scale and consumer descriptions.
        /// </summary>
        private void txbDescricao_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                atualizaInformacoesDescricao();
            }
        }

        private void txbSecao_KeyDown_1(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Enter in the cost field recalculates the margins without the sale-price suggestion,
        /// which only runs when the field loses focus.
        /// </summary>
        private void txbPrecoCusto_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                margemLucro();
            }
        }

        /// <summary>
        /// On leaving the cost field: recalculates margins, shows a suggested price in the log,
        /// then insists on a cost when a sale price exists. An exception from the suggestion, such
        /// as an unparsable parameter, skips that check.
        /// </summary>
        private void txbPrecoCusto_Leave_1(object sender, EventArgs e)
        {
            try
            {
                margemLucro();

                sugestaoPrecoVenda();
                if (float.Parse(txbPrecoVenda.Text) > 0)
                    if (float.Parse(txbPrecoCusto.Text) == 0)
                    {
                        MessageBox.Show("Deve ser inserido um custo!");
                        txbPrecoCusto.Focus();

                        return;
                    }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds a suggested sale price from the current cost and six company parameters: taxes,
        /// financing, fixed costs, commission, profit margin and discount. Each is read with a
        /// default of "0,00". The calculation is delegated to sug, and the result is only written
        /// to rtbLog, never to txbPrecoVenda.
        /// </summary>
        private void sugestaoPrecoVenda()
        {
            // r is cleared first so that, if a parse or calculation below throws, no result from
            // the previous run remains.
            r = null;

            var margemSecao = "0,00";

            if (margemPadraoSecao > 0)
                margemSecao = margemPadraoSecao.ToString("N2");

            // Each lookup passes a key, the company code, the PRODUTO group, a description and the
            // default "0,00", which is what parses when nothing else is stored.
            var imposto = pd.buscaParametroDinamico("PADRAO_IMPOSTOS_SIMULA_PRECO_VENDA", parametros.CodEmpresa,
                "PRODUTO", "PERCENTUAL PADRÃO PARA IMPOSTOS NA SUGESTÃO DE PREÇO DE VENDA: PADRÃO 0,00",
                "0,00");

            var financeira = pd.buscaParametroDinamico("PADRAO_FINANCEIRA_SIMULA_PRECO_VENDA", parametros.CodEmpresa,
                "PRODUTO", "PERCENTUAL PADRÃO PARA FINANCEIRA NA SUGESTÃO DE PREÇO DE VENDA: PADRÃO 0,00",
                "0,00");

            var despesafixa = pd.buscaParametroDinamico("PADRAO_DESPESAS_FIXAS_SIMULA_PRECO_VENDA",
                parametros.CodEmpresa,
                "PRODUTO", "PERCENTUAL PADRÃO PARA DESPESAS FIXAS NA SUGESTÃO DE PREÇO DE VENDA: PADRÃO 0,00",
                "0,00");

            var comissao = pd.buscaParametroDinamico("PADRAO_COMISSAO_SIMULA_PRECO_VENDA", parametros.CodEmpresa,
                "PRODUTO", "PERCENTUAL PADRÃO PARA COMISSAO NA SUGESTÃO DE PREÇO DE VENDA: PADRÃO 0,00",
                "0,00");

            var margemlucro = pd.buscaParametroDinamico("PADRAO_MARGEM_LUCRO_SIMULA_PRECO_VENDA",
                parametros.CodEmpresa,
                "PRODUTO", "PERCENTUAL PADRÃO PARA MARGEM DE LUCRO NA SUGESTÃO DE PREÇO DE VENDA: PADRÃO 0,00",
                "0,00");

            var desconto = pd.buscaParametroDinamico("PADRAO_DESCONTO_SIMULA_PRECO_VENDA", parametros.CodEmpresa,
                "PRODUTO", "PERCENTUAL PADRÃO PARA DESCONTO NA SUGESTÃO DE PREÇO DE VENDA: PADRÃO 0,00",
                "0,00");

            // decimal.Parse uses the current culture, matching the comma-decimal strings in the
            // fields and defaults. Any bad value throws to the caller's catch.
            r = sug.sugestaoPrecoVenda(decimal.Parse(txbPrecoCusto.Text), decimal.Parse(imposto),
                decimal.Parse(financeira),
                decimal.Parse(despesafixa), decimal.Parse(comissao), decimal.Parse(margemlucro),
                decimal.Parse(desconto));
            rtbLog.Clear();
            // The log shows the suggested price and, on the next line, the percentages used, so
            // the user can see how it was reached.
            rtbLog.AppendText("Preço de Venda Sugerido: " + r.PrecoSugerido.ToString("N2"));
            rtbLog.AppendText("\nMargem %: " + margemlucro +
                              " Financeira %: " + financeira +
                              " Imposto %: " + imposto +
                              " Comissão %: " + comissao +
                              " Despesas %: " + despesafixa +
                              " Desconto %: " + desconto);

            rtbLog.ScrollToCaret();
        }

        /// <summary>
        /// Enter in the sale-price field only recalculates margins.
        /// </summary>
        private void txbPrecoVenda_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                margemLucro();
            }
        }

        /// <summary>
        /// On leaving the sale-price field, margins are recalculated, then a zero sale price is
        /// refused when the cost is positive and focus is sent back to the field.
        /// </summary>
        private void txbPrecoVenda_Leave_1(object sender, EventArgs e)
        {
            try
            {
                margemLucro();

                if (float.Parse(txbPrecoCusto.Text) > 0)
                    if (float.Parse(txbPrecoVenda.Text) == 0)
                    {
                        MessageBox.Show("Deve ser inserido o preço de venda!");
                        txbPrecoVenda.Focus();

                        return;
                    }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enter in the term-price field recalculates only the term markup.
        /// </summary>
        private void txbPrecoPrazo_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                margemlucroprazo();
            }
        }

        /// <summary>
        /// On leaving the term-price field, the term markup is recalculated, a blank price becomes
        /// "0,00", and a positive term price requires a cost, so focus moves to the cost field.
        /// </summary>
        private void txbPrecoPrazo_Leave(object sender, EventArgs e)
        {
            try
            {
                margemlucroprazo();

                if (txbPrecoPrazo.Text == "") txbPrecoPrazo.Text = "0,00";

                if (float.Parse(txbPrecoPrazo.Text) > 0)
                    if (float.Parse(txbPrecoCusto.Text) == 0)
                    {
                        MessageBox.Show("Deve ser inserido um custo!");
                        txbPrecoCusto.Focus();

                        return;
                    }
            }
            catch
            {
            }
        }
    }
}
