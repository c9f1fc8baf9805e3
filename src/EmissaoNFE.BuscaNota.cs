/*
 * Loads a stored NFe into the form or prepares a blank one, clears the form, saves the item grid
 * and looks up CFOP descriptions. buscaNotaTudo is the entry point: an empty txbCodigo means a new
 * note, and any other value loads the header, then payments, items and referenced keys for that
 * number. Every query is scoped by parametros.CodEmpresa and runs on the shared conn object, which
 * each method disconnects and reconnects around its own work. LimpaTela restores the defaults and
 * the counters (indice, iten, codigopagamento) that item and payment entry depend on.
 * InsereNotaFiscalD reads product grid cells by fixed position and writes them inside one
 * transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ACBrLib.Core.NFe;
using ACBrLib.Core.Danfe;
using System.Net.NetworkInformation;
using System.Net.Mail;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using ACBrLib.Core;
using System.Security.Cryptography;
using ACBrLib.Core.Sedex;
using System.Speech.Synthesis;

namespace Principal
{
    public partial class EmissaoNFE : Form
    {
             /// <summary>
             /// Rebuilds listaNotas from the pending notes of the current company and shows the
             /// pending button when there are any. Nothing here hides the button when the count is
             /// zero, so it keeps its last visibility. Int32.Parse on txbCodigo runs outside any
             /// try, so non-numeric text throws FormatException before any query runs.
             /// </summary>
             private void buscaNotaTudo() {
            listaNotas.Clear();
            listaNotas = doc.buscaNFEPendente(parametros.CodEmpresa);
            if (listaNotas.Count > 0)
            {
                btnNFEPendente.Visible = true;
                // With 3 pending notes the text reads "Existem 3  notas pendentes!", followed by a
                // line break and the click prompt.
                btnNFEPendente.Text = "Existem " + listaNotas.Count.ToString() + "  notas pendentes! \nClique aqui para listar!";

            }
            // An empty code means a new note, so dates default to the current time and a fresh
            // note number is fetched.
            if (txbCodigo.Text == "")
            {
                txbDataAtual.Text = DateTime.Now.ToString("dd/MM/yyyy HH:mm");
                txbDataSaida.Text = DateTime.Now.ToString("dd/MM/yyyy");
                txbHoraSaidaNFe.Text = DateTime.Now.ToString("HH:mm");
                // Reset before buscaNumeroNota so that, if that call leaves numeronota unchanged,
                // the box shows 0 and not a number left over from an earlier note.
                numeronota = 0;
                buscaNumeroNota();
                txbNumeroNota.Text = numeronota.ToString();
                // The code box is locked while a new note is being typed; LimpaTela unlocks it
                // again.
                txbCodigo.Enabled = false;
            }
            else
            {
                // The header loads first because it fills lblCodNotaFiscalC and the form fields
                // the other loaders rely on. The next three calls still run if this load returns
                // early or fails; they read txbCodigo.Text, which LimpaTela empties after a failed
                // load.
                buscaNotaFiscalC(Int32.Parse(txbCodigo.Text));
                buscaNotaFiscalPagamento();
                buscaNotaFiscalD();
                buscaNotaFiscalChaveReferenciada();
            }

        }
        /// <summary>
        /// Refills the payment grid with the NotaFiscalPagamento rows whose note number equals
        /// txbCodigo.Text within the current company. Rows are numbered from 1 through
        /// codigopagamento, so entry of a new payment goes on from the last number.
        /// </summary>
        private void buscaNotaFiscalPagamento()
        {
            codigopagamento = 0;
            // The grid is filled with Rows.Add, which WinForms refuses on a data-bound grid, so
            // the DataSource is detached before the rows are cleared.
            dgvPagamento.DataSource = null;
            dgvPagamento.Rows.Clear();
            dgvPagamento.Refresh();
            conn.desconectar();
            // Style 103 in convert formats the due date as dd/mm/yyyy, so the grid gets display
            // text and not a DateTime.
            string consulta = "SELECT MeioPagamento, IndicadorPagamento, Valor, convert(varchar, DataVencimento, 103) as DataVencimento FROM NotaFiscalPagamento WHERE NumeroNota  = @NumeroNota and CodEmp = @CodEmp";
            SqlCommand cmd = new SqlCommand(consulta, conn.conectar());
            // The note number is taken from the text box and not from a parameter, so txbCodigo
            // must already hold the number being loaded.
            cmd.Parameters.AddWithValue("@NumeroNota", txbCodigo.Text);
            cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa.ToString());
            conn.conectar();
            SqlDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                // The SQL decimal is turned into text and parsed again in the current culture, so
                // both steps use the same separators; with a comma-decimal culture, 1234.5 is
                // shown as 1.234,50 by N2.
                decimal vlr = decimal.Parse(dr["Valor"].ToString());
                codigopagamento = codigopagamento + 1;
                dgvPagamento.Rows.Add(codigopagamento, dr["MeioPagamento"].ToString(), dr["IndicadorPagamento"].ToString(), vlr.ToString("N2"), dr["DataVencimento"].ToString());
                dgvPagamento.ClearSelection();
                // Scrolls on each row so the last payment added stays in view.
                dgvPagamento.FirstDisplayedScrollingRowIndex = dgvPagamento.RowCount - 1;
                // Totals are recomputed after every row, so they end up matching the whole grid.
                // With no payment rows the call never runs, and the totals labels keep what they
                // showed before.
                atualizaTotaisPagamento();
            }
            conn.desconectar();
        }
          /// <summary>
          /// Fills the header part of the form from the NotaFiscalC row that has this number, the
          /// current company and model NFE. When no row matches, Read returns false and the first
          /// column read throws; the catch then clears the form and reports the record as not
          /// found. Any other error in the block, such as a failed parse, follows the same path.
          /// </summary>
          private void buscaNotaFiscalC(int codigonotafiscal){
            // When the edit guard refuses, the method returns before touching the form or the
            // connection.
            if (!PodeProsseguirComNotaDuranteEdicao())
                return;

            conn.desconectar();
            try {
                     conn.desconectar();
                    // DataHoraEmissao and DataHoraSaida are built from style 103 (dd/mm/yyyy) plus
                    // style 14 cut to VARCHAR(8), which gives text of the form dd/mm/yyyy
                    // hh:mi:ss. ValorFrete and the carrier quantity and weight columns are wrapped
                    // in isnull so that decimal.Parse gets 0 for them when they are NULL.
                    string consulta = "select Codigo, NumeroNota, CodCliente, NomeCliente, CPF, RG, ContribuinteICMS, Finalidade, Status, BaseICMS, ValorICMS, BaseICMSST, ValorICMSST, ValorIPI, TotalProdutos, TotalNota, Desconto, OutrasDespesas, DadosAdicionais, ModeloNota, DataHora, Usuario, CodTipoNotaFiscal, NomeTipoNotaFiscal, CodDestinoOperacao, NomeDestinoOperacao, Endereco, Cidade, Bairro, Estado, CodTipoContribuinte, NomeTipoContribuinte, NaturezaOperacao, NumeroEndereco, CEP, Email, Chave, IBGE, FisicaJuridica, CONVERT(VARCHAR(10), DataHoraEmissao, 103) + ' '  + convert(VARCHAR(8), DataHoraEmissao, 14) as DataHoraEmissao, CONVERT(VARCHAR(10), DataHoraSaida, 103) + ' '  + convert(VARCHAR(8), DataHoraSaida, 14) as DataHoraSaida, TotalIPIDevolvido, TipoTransportadora, CodTransportadora, NomeTransportadora, CNPJTransportadora, IETransportadora, EnderecoTransportadora, CidadeTransportadora, PlacaTransportadora, UFVeiculoTransportadora, isnull(QuantidadeTransportadora,0) as QuantidadeTransportadora, isnull(PesoBrutoTransportadora,0) as PesoBrutoTransportadora, isnull(PesoLiquidoTransportadora,0) as PesoLiquidoTransportadora, EspecieTransportadora, MarcaTransportadora, UFTransportadora, NumeroVolumeTransportadora, ClienteFornecedor, EntradaSaida, NumeroPedidoCliente, isnull(ValorFrete,0) ValorFrete from NotaFiscalC WHERE NumeroNota = '" + codigonotafiscal + "' and CodEmp = '"+parametros.CodEmpresa+"' and ModeloNota = 'NFE'";
                    SqlCommand cmd = new SqlCommand(consulta, conn.conectar());
                    conn.conectar();
                    using (IDataReader dr = cmd.ExecuteReader()) {
                    // The result of Read is not checked; with no row, the indexer on the next
                    // lines throws, and that is how the catch sees a missing note.
                    dr.Read();
                    // The new-note number box is cleared because a loaded note shows its number in
                    // txbCodigo instead.
                    txbNumeroNota.Text = "";
                    lblCodNotaFiscalC.Text = dr["Codigo"].ToString();
                    txbCodigo.Text = dr["NumeroNota"].ToString();
                    txbCodTipoNotaFiscal.Text = dr["CodTipoNotaFiscal"].ToString();
                    txbNomeTipoNotaFiscal.Text = dr["NomeTipoNotaFiscal"].ToString();
                    txbCodCliente.Text = dr["CodCliente"].ToString();
                    txbNomeCliente.Text = dr["NomeCliente"].ToString();
                    txbCPF.Text = dr["CPF"].ToString();
                    txbRG.Text = dr["RG"].ToString();
                    txbEndereco.Text = dr["Endereco"].ToString();
                    txbCidade.Text = dr["Cidade"].ToString();
                    txbBairro.Text = dr["Bairro"].ToString();
                    txbEstado.Text = dr["Estado"].ToString();
                    txbContribuinteICMS.Text = dr["ContribuinteICMS"].ToString();
                    cmbFinalidade.Text = dr["Finalidade"].ToString();
                    cmbDestinoOperacao.Text = dr["NomeDestinoOperacao"].ToString();
                    txbCodTipoContribuinte.Text = dr["CodTipoContribuinte"].ToString();
                    txbNomeTipoContribuinte.Text = dr["NomeTipoContribuinte"].ToString();
                    txbNaturezaOperacao.Text = dr["NaturezaOperacao"].ToString();
                    txbStatusNFe.Text = dr["Status"].ToString();
                    txbDataAtual.Text= dr["DataHoraEmissao"].ToString();
                    // The text from the query is day first, so DateTime.Parse reads it correctly
                    // only under a day-first culture. The value is then split into the date box
                    // and the HH:mm box.
                    DateTime horasaida= DateTime.Parse(dr["DataHoraSaida"].ToString());
                    txbDataSaida.Text = horasaida.ToString("dd/MM/yyyy");
                    txbHoraSaidaNFe.Text = horasaida.ToString("HH:mm");
                    txbObervacao.Text = dr["DadosAdicionais"].ToString();
                    txbNumeroEndereco.Text = dr["NumeroEndereco"].ToString();
                    txbCEP.Text = dr["CEP"].ToString();
                    txbEmail.Text = dr["Email"].ToString();
                    txbChaveNFE.Text = dr["Chave"].ToString();
                    lblIBGE.Text = dr["IBGE"].ToString();
                    lblFisicaJuridica.Text = dr["FisicaJuridica"].ToString();
                    // The header amounts below are shown with N2 in the current culture, the same
                    // format the rest of the form uses for money.
                    txbValorFrete.Text = decimal.Parse(dr["ValorFrete"].ToString()).ToString("N2");
                    // These columns have no isnull in the query, so a NULL reaches decimal.Parse
                    // as an empty string, throws, and sends the load to the not-found path.
                    decimal baseicms = decimal.Parse(dr["BaseICMS"].ToString());
                    lblBaseICMS.Text = baseicms.ToString("N2");
                    decimal vlricms = decimal.Parse(dr["ValorICMS"].ToString());
                    lblValorICMS.Text = vlricms.ToString("N2");
                    decimal baseicmsst = decimal.Parse(dr["BaseICMSST"].ToString());
                    lblBaseICMSST.Text = baseicmsst.ToString("N2");
                    decimal vlricmsst = decimal.Parse(dr["ValorICMSST"].ToString());
                    lblValorICMSST.Text = vlricmsst.ToString("N2");
                    decimal vlripi = decimal.Parse(dr["ValorIPI"].ToString());
                    lblValorIPI.Text = vlripi.ToString("N2");
                    decimal totalprodutos = decimal.Parse(dr["TotalProdutos"].ToString());
                    lblTotalProduto.Text = totalprodutos.ToString("N2");
                    decimal totalnota = decimal.Parse(dr["TotalNota"].ToString());
                    lblTotalNota.Text = totalnota.ToString("N2");
                    decimal outrasdespesas = decimal.Parse(dr["OutrasDespesas"].ToString());
                    txbOutrasDespesas.Text = outrasdespesas.ToString("N2");
                    decimal desconto = decimal.Parse(dr["Desconto"].ToString());
                    txbDesconto.Text = desconto.ToString("N2");
                    decimal ipidevolvido = decimal.Parse(dr["TotalIPIDevolvido"].ToString());
                    txbValorIPIDevolvido.Text = ipidevolvido.ToString("N2");
                    // Status colours: PENDENTE red, ENVIADA blue, CANCELADA and INUTILIZADA black.
                    // Any other value, including an empty one, is shown in green.
                    if (dr["Status"].ToString() == "PENDENTE") txbStatusNFe.ForeColor = Color.Red;
                    else if (dr["Status"].ToString() == "ENVIADA") txbStatusNFe.ForeColor = Color.Blue;
                    else if (dr["Status"].ToString() == "CANCELADA") txbStatusNFe.ForeColor = Color.Black;
                    else if (dr["Status"].ToString() == "INUTILIZADA") txbStatusNFe.ForeColor = Color.Black;
                    else txbStatusNFe.ForeColor = Color.Green;
                    // Freight type picks one of six radio buttons. An unrecognised value checks
                    // none of them, so the button left from earlier stays selected.
                    if (dr["TipoTransportadora"].ToString() == "CIF") radioCIF.Checked = true;
                    else if (dr["TipoTransportadora"].ToString() == "DES") radioDES.Checked = true;
                    else if (dr["TipoTransportadora"].ToString() == "FOB") radioFOB.Checked = true;
                    else if (dr["TipoTransportadora"].ToString() == "REM") radioREM.Checked = true;
                    else if (dr["TipoTransportadora"].ToString() == "SEM") radioSEM.Checked = true;
                    else if (dr["TipoTransportadora"].ToString() == "TER") radioTER.Checked = true;
                    txbCodTransportadora.Text = dr["CodTransportadora"].ToString();
                    txbNomeTransportadora.Text = dr["NomeTransportadora"].ToString();
                    txbCPFTransportadora.Text = dr["CNPJTransportadora"].ToString();
                    txbRGTransportadora.Text = dr["IETransportadora"].ToString();
                    txbEnderecoTransportadora.Text = dr["EnderecoTransportadora"].ToString();
                    txbCidadeTransportadora.Text = dr["CidadeTransportadora"].ToString();
                    txbPlacaTranportadora.Text = dr["PlacaTransportadora"].ToString();
                    cmbUFTransportadora.Text = dr["UFVeiculoTransportadora"].ToString();
                    // These three columns come through isnull, so a note without carrier data
                    // shows 0,00 here.
                    decimal quantidadetransportadora = decimal.Parse(dr["QuantidadeTransportadora"].ToString());
                    txbQuantidadeTransportadora.Text = quantidadetransportadora.ToString("N2");
                    decimal pesobrutotransportadora = decimal.Parse(dr["PesoBrutoTransportadora"].ToString());
                    txbPesoBrutoTransportadora.Text = pesobrutotransportadora.ToString("N2");
                    decimal pesoliquidotransportadora = decimal.Parse(dr["PesoLiquidoTransportadora"].ToString());
                    txbPesoLiquidoTransportadora.Text = pesoliquidotransportadora.ToString("N2");
                    txbEspecieTransportadora.Text = dr["EspecieTransportadora"].ToString();
                    txbMarcaTransportadora.Text = dr["MarcaTransportadora"].ToString();
                    txbUFTransportadora.Text = dr["UFTransportadora"].ToString();
                    txbNumeroVolumeTransportadora.Text = dr["NumeroVolumeTransportadora"].ToString();
                    // Any value other than "F", including empty, is treated as a client note.
                    if (dr["ClienteFornecedor"].ToString() == "F")
                    {
                        lblClienteFornecedor.Text = "F";
                        lblCliFor.Text = "Fornecedor";
                        radioFornecedor.Checked = true;
                    }
                    else
                    {
                        lblClienteFornecedor.Text = "C";
                        lblCliFor.Text = "Cliente";
                        radioCliente.Checked = true;
                    }
                    // Any value other than "E" selects saída.
                    if (dr["EntradaSaida"].ToString() == "E")
                    {
                        radioEntrada.Checked = true;
                    }
                    else
                    {
                        radioSaida.Checked = true;
                    }
                    txbNumeroPedidoXPed.Text = dr["NumeroPedidoCliente"].ToString();
                    // The code box is locked so the loaded number cannot be changed while the note
                    // is open; LimpaTela unlocks it.
                    txbCodigo.Enabled = false;
                }

            } catch (Exception) {
                // The product grid is cleared here as well as inside LimpaTela, so no items from
                // the previous note stay on screen after a failed load.
                dgvProduto.Rows.Clear();
                LimpaTela();
                MessageBox.Show("Registro não encontrado!", "NFe", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbCodigo.Focus();
            }
            // Runs after both the success path and the catch, but not after the early return at
            // the top.
            conn.desconectar();

        }
        
        /// <summary>
        /// Returns the form to the blank new-note state: it ends any item edit, drops the
        /// return-XML context, empties the grids and the pending list, restores the tax, freight
        /// and date defaults, and resets the counters used for item and payment entry. The numeric
        /// defaults are written as "0,00", the comma-decimal text the other methods parse and
        /// format.
        /// </summary>
        public void LimpaTela() {
            EncerrarEdicaoItemNFe(false);
            LimparContextoDevolucaoXml();
            txbNumeroPedidoXPed.Text = "";
            // SelectedIndex 0 picks the first item in each combo, so the combos must have items in
            // the order the defaults expect.
            cmbOrigem.SelectedIndex = 0;
            txbValorFrete.Text = "0,00";
            // Emptying listaNotas leaves the pending button text as it is until buscaNotaTudo runs
            // again.
            listaNotas.Clear();
            radioSaida.Checked = true;
            txbUFTransportadora.Text = "";
            radioCliente.Checked = true;
            lblClienteFornecedor.Text = "C";
            datePagamento.Text = DateTime.Now.ToShortDateString();
            txbCodTransportadora.Text = "";
            txbNomeTransportadora.Text = "";
            txbCPFTransportadora.Text = "";
            txbRGTransportadora.Text = "";
            txbEnderecoTransportadora.Text = "";
            txbCidadeTransportadora.Text = "";
            txbQuantidadeTransportadora.Text = "0";
            txbPesoBrutoTransportadora.Text = "0";
            txbPesoLiquidoTransportadora.Text ="0";
            txbNumeroVolumeTransportadora.Text = "0";
            radioCIF.Checked = true;
            txbPlacaTranportadora.Text = "";
            cmbUFTransportadora.Text = "";
            txbEspecieTransportadora.Text = "";
            txbMarcaTransportadora.Text = "";
            // Unlocking the code box means that a typed number next leads buscaNotaTudo to load a
            // stored note rather than start a new one.
            txbCodigo.Enabled = true;
            txbValorPagamento.Enabled = true;
            datePagamento.Enabled = true;
            btnInserirPagamento.Enabled = true;
            // indice and iten restart here; iten goes back to 1, so the first item of the next
            // note is numbered 1.
            indice = 0;
            dgvProduto.Rows.Clear();
            dgvPagamento.Rows.Clear();
            dgvChaveReferenciada.Rows.Clear();
            txbChaveReferenciada.Text = "";
            cmbMeioPagamento.SelectedIndex = 0;
            cmbIndPagamento.SelectedIndex = 0;
            // Payment numbering starts again from 1 on the next insert.
            codigopagamento = 0;
            txbValorPagamento.Text = "";
            lblTotalNotaPagamento.Text = "";
            lblTotalPagamento.Text = "";
            lblDiferenca.Text = "";
            txbNomeProduto.Text = "";
            txbStatusNFe.Text = "";
            txbChaveNFE.Text = "";
            lblTotalProduto.Text = "0,00";
            lblQuantidade.Text = "0";
            txbNumeroNota.Text = "";
            txbCodCliente.Text = "";
            txbNomeCliente.Text = "";
            lblQntEntrada.Text = "0";
            txbCEP.Text = "";
            txbNumeroEndereco.Text = "";
            txbEmail.Text = "";
            iten = 1;
            txbCodigo.Enabled = true;
            txbCodigo.Text = "";
            // Focus moves to the code box before the rest of the reset; the tab switch at the end
            // still happens afterwards.
            txbCodigo.Focus();
            txbICMS.Text = "0,00";
            txbICMSST.Text = "0,00";
            txbIPI.Text = "0,00";
            cmbCSOSN.Text = "";
            cmbCSTPISCOFINS.Text = "";
            txbNCM.Text = "";
            txbCFOP.Text = "";
            txbDescricaoCFOP.Text = "";
            // Setting SelectedIndex to -1 after emptying the text leaves both combos with no
            // selected item, not just blank text.
            cmbCSTPISCOFINS.SelectedIndex = -1;
            cmbCSOSN.SelectedIndex = -1;
            // SelectedIndex 0 is set first and then cmbFinalidade.Text is set to "NORMAL" a few
            // lines down; the later assignment decides what the box shows.
            cmbFinalidade.SelectedIndex = 0;

            txbCodTipoNotaFiscal.Text = "";
            txbNomeTipoNotaFiscal.Text = "";
            txbCodTipoContribuinte.Text = "";
            txbNomeTipoContribuinte.Text = "";
            // The dates get the same formats buscaNotaTudo uses for a new note, so a cleared form
            // matches a freshly started one.
            txbDataAtual.Text = DateTime.Now.ToString("dd/MM/yyyy HH:mm");
            txbDataSaida.Text  = DateTime.Now.ToString("dd/MM/yyyy");
            txbHoraSaidaNFe.Text = DateTime.Now.ToString("HH:mm");
            txbOutrasDespesas.Text = "0,00";
            txbDesconto.Text = "0,00";
            cmbDestinoOperacao.SelectedIndex = 0;
            cmbFinalidade.Text = "NORMAL";
            lblBaseICMS.Text = "0,00";
            lblValorICMS.Text = "0,00";
            lblBaseICMSST.Text = "0,00";
            lblValorICMSST.Text = "0,00";
            lblValorIPI.Text = "0,00";
            lblTotalNota.Text = "0,00";
            lblTotalProduto.Text = "0,00";
            txbContribuinteICMS.Text = "";
            txbCPF.Text = "";
            txbRG.Text = "";
            txbEndereco.Text = "";
            txbCidade.Text = "";
            txbBairro.Text = "";
            txbEstado.Text = "";
            txbNaturezaOperacao.Text = "";
            lblIBGE.Text = "";
            lblCodNotaFiscalC.Text = "";
            lblFisicaJuridica.Text = "";
            txbTotalTributosEstaduais.Text = "";
            txbTotalTributosNacionais.Text = "";
            // The form ends on the main NFe tab, whichever tab was open before.
            tabDados.SelectedTab = tabDadosNFE;
        }
        /// <summary>
        /// Writes one NotaFiscalD row per product grid row. Cell positions are fixed: moving or
        /// inserting a grid column changes what is stored in each field. The rows go in one
        /// transaction: if a row fails, the rows before it are rolled back, the error is shown and
        /// false is returned so the save stops.
        /// </summary>
        public bool InsereNotaFiscalD() {
            // Column names and @ parameters are listed in the same order, and every parameter is
            // added by name below; each new column needs its name in both lists and its own
            // AddWithValue.
            string consulta = "insert into NotaFiscalD (CodNotaFiscalC, CodProduto, NomeProduto, Quantidade, PrecoUnitario, PrecoTotal, CSOSN, ICMS, ICMSST, CSTPisCofins, IPI, NCM, CFOP, DescricaoCFOP, CodEmp, Unidade, RedICMS, RedICMSST, IVA, CSTIPI, BaseICMS, ValorICMS, BaseICMSST, ValorICMSST, ImpEstUn, ImpNaciUN, CEST, EAN, NumeroNota, PercIPIDevolvido, ValorIPIDevolvido, ValorIPI, OrigemCST, BaseIPI, CodCSTIBSCBC, CodClassificacaoTributaria, AliquotaDiferido) values (@CodNotaFiscalC, @CodProduto, @NomeProduto, @Quantidade, @PrecoUnitario, @PrecoTotal, @CSOSN, @ICMS, @ICMSST, @CSTPisCofins, @IPI, @NCM, @CFOP, @DescricaoCFOP, @CodEmp, @Unidade, @RedICMS, @RedICMSST, @IVA, @CSTIPI, @BaseICMS, @ValorICMS, @BaseICMSST, @ValorICMSST, @ImpEstUn, @ImpNaciUN, @CEST, @EAN, @NumeroNota, @PercIPIDevolvido, @ValorIPIDevolvido, @ValorIPI, @OrigemCST, @BaseIPI, @CodCSTIBSCBC, @CodClassificacaoTributaria, @AliquotaDiferido)";
            SqlTransaction transacao = null;
            try {
                // A failure inside BeginTransaction leaves transacao null, which is why the catch
                // uses ?. before Rollback.
                transacao = conn.conectar().BeginTransaction();
                for (int c = 0; c < dgvProduto.RowCount; c++) {
                    // Each command gets conn.conectar() together with the transaction, and
                    // SqlClient rejects a command whose connection is not the one the transaction
                    // was started on. The method therefore needs conectar to return that same open
                    // connection on every call.
                    SqlCommand cmd = new SqlCommand(consulta, conn.conectar(), transacao);
                    // Numeric cells hold formatted text. Every dot is removed as a thousands
                    // separator and the comma becomes the decimal point, so "1.234,56" becomes
                    // "1234.56" before being sent as a string parameter. The same two steps repeat
                    // for each numeric column below.
                    string ValorF = Convert.ToString(dgvProduto.Rows[c].Cells[6].Value);
                    ValorF = ValorF.Replace(".", "");
                    ValorF = ValorF.Replace(',', '.');
                    // Cell 4 is the unit price, 5 the quantity and 6 the line total; the positions
                    // are not in the order of the columns in the insert.
                    string PrecoF = Convert.ToString(dgvProduto.Rows[c].Cells[4].Value);
                    PrecoF = PrecoF.Replace(".", "");
                    PrecoF = PrecoF.Replace(',', '.');
                    string QuantF = Convert.ToString(dgvProduto.Rows[c].Cells[5].Value);
                    QuantF = QuantF.Replace(".", "");
                    QuantF = QuantF.Replace(',', '.');
                    string ICMSf = Convert.ToString(dgvProduto.Rows[c].Cells[8].Value);
                    ICMSf = ICMSf.Replace(".", "");
                    ICMSf = ICMSf.Replace(',', '.');
                    string ICMSSTf = Convert.ToString(dgvProduto.Rows[c].Cells[10].Value);
                    ICMSSTf = ICMSSTf.Replace(".", "");
                    ICMSSTf = ICMSSTf.Replace(',', '.');
                    string ipisf = Convert.ToString(dgvProduto.Rows[c].Cells[15].Value);
                    ipisf = ipisf.Replace(".", "");
                    ipisf = ipisf.Replace(',', '.');
                    string redicms = Convert.ToString(dgvProduto.Rows[c].Cells[9].Value);
                    redicms = redicms.Replace(".", "");
                    redicms = redicms.Replace(',', '.');
                    string redicmsst = Convert.ToString(dgvProduto.Rows[c].Cells[11].Value);
                    redicmsst = redicmsst.Replace(".", "");
                    redicmsst = redicmsst.Replace(',', '.');
                    string txiva = Convert.ToString(dgvProduto.Rows[c].Cells[12].Value);
                    txiva = txiva.Replace(".", "");
                    txiva = txiva.Replace(',', '.');
                    string basesicms = Convert.ToString(dgvProduto.Rows[c].Cells[19].Value);
                    basesicms = basesicms.Replace(".", "");
                    basesicms = basesicms.Replace(',', '.');
                    string valoricms = Convert.ToString(dgvProduto.Rows[c].Cells[20].Value);
                    valoricms = valoricms.Replace(".", "");
                    valoricms = valoricms.Replace(',', '.');
                    string basesbicmsst = Convert.ToString(dgvProduto.Rows[c].Cells[21].Value);
                    basesbicmsst = basesbicmsst.Replace(".", "");
                    basesbicmsst = basesbicmsst.Replace(',', '.');
                    string valorbicmsst = Convert.ToString(dgvProduto.Rows[c].Cells[22].Value);
                    valorbicmsst = valorbicmsst.Replace(".", "");
                    valorbicmsst = valorbicmsst.Replace(',', '.');
                    string impeunf = Convert.ToString(dgvProduto.Rows[c].Cells[23].Value);
                    impeunf = impeunf.Replace(".", "");
                    impeunf = impeunf.Replace(',', '.');
                    string impnaciunf = Convert.ToString(dgvProduto.Rows[c].Cells[24].Value);
                    impnaciunf = impnaciunf.Replace(".", "");
                    impnaciunf = impnaciunf.Replace(',', '.');
                    // Cell 28 holds the returned-IPI percentage and cell 27 the returned-IPI
                    // value, the reverse of the order they are read in.
                    string percipidevolvidof = Convert.ToString(dgvProduto.Rows[c].Cells[28].Value);
                    percipidevolvidof = percipidevolvidof.Replace(".", "");
                    percipidevolvidof = percipidevolvidof.Replace(',', '.');
                    string vlripidevolvidof = Convert.ToString(dgvProduto.Rows[c].Cells[27].Value);
                    vlripidevolvidof = vlripidevolvidof.Replace(".", "");
                    vlripidevolvidof = vlripidevolvidof.Replace(',', '.');
                    string vlripiif = Convert.ToString(dgvProduto.Rows[c].Cells[29].Value);
                    vlripiif = vlripiif.Replace(".", "");
                    vlripiif = vlripiif.Replace(',', '.');
                    string BASEIPIf = Convert.ToString(dgvProduto.Rows[c].Cells[31].Value);
                    BASEIPIf = BASEIPIf.Replace(".", "");
                    BASEIPIf = BASEIPIf.Replace(',', '.');
                    string AliqDiferidof = Convert.ToString(dgvProduto.Rows[c].Cells[34].Value);
                    AliqDiferidof = AliqDiferidof.Replace(".", "");
                    AliqDiferidof = AliqDiferidof.Replace(',', '.');
                        // For a new note the header key is codigonota and the number comes from
                        // txbNumeroNota, so codigonota must already hold the new header code when
                        // this runs. For a loaded note both come from what buscaNotaFiscalC filled
                        // in.
                        if (txbCodigo.Text == "")
                        {
                            cmd.Parameters.AddWithValue("@CodNotaFiscalC", codigonota);
                            cmd.Parameters.AddWithValue("@NumeroNota", txbNumeroNota.Text );
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@CodNotaFiscalC", lblCodNotaFiscalC.Text);
                            cmd.Parameters.AddWithValue("@NumeroNota", txbCodigo.Text);
                        }
                        // Text columns get the raw cell object. AddWithValue with a null object
                        // adds a parameter with no value, which SqlClient reports as a missing
                        // parameter when the command runs, and the catch then rolls back the whole
                        // note.
                        cmd.Parameters.AddWithValue("@CodProduto", dgvProduto.Rows[c].Cells[1].Value);
                        cmd.Parameters.AddWithValue("@NomeProduto", dgvProduto.Rows[c].Cells[2].Value);
                        cmd.Parameters.AddWithValue("@Quantidade", QuantF);
                        cmd.Parameters.AddWithValue("@PrecoUnitario", PrecoF);
                        cmd.Parameters.AddWithValue("@PrecoTotal", ValorF);
                        cmd.Parameters.AddWithValue("@CSOSN", dgvProduto.Rows[c].Cells[7].Value);
                        cmd.Parameters.AddWithValue("@ICMS", ICMSf);
                        cmd.Parameters.AddWithValue("@ICMSST", ICMSSTf);
                        cmd.Parameters.AddWithValue("@CSTPisCofins", dgvProduto.Rows[c].Cells[13].Value);
                        cmd.Parameters.AddWithValue("@IPI", ipisf);
                        // ToString is called on the cell itself, so an empty NCM cell throws
                        // NullReferenceException and no row of the note is saved.
                        cmd.Parameters.AddWithValue("@NCM", dgvProduto.Rows[c].Cells[16].Value.ToString());
                        cmd.Parameters.AddWithValue("@CFOP", dgvProduto.Rows[c].Cells[17].Value);
                        cmd.Parameters.AddWithValue("@DescricaoCFOP", dgvProduto.Rows[c].Cells[18].Value);
                        // Each item row is stamped with the current company, matching the CodEmp
                        // filter used when notes are read back.
                        cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
                        cmd.Parameters.AddWithValue("@Unidade", dgvProduto.Rows[c].Cells[3].Value);
                        cmd.Parameters.AddWithValue("@RedICMS", redicms);
                        cmd.Parameters.AddWithValue("@RedICMSST", redicmsst);
                        cmd.Parameters.AddWithValue("@IVA", txiva);
                        cmd.Parameters.AddWithValue("@CSTIPI", dgvProduto.Rows[c].Cells[14].Value);
                        cmd.Parameters.AddWithValue("@BaseICMS", basesicms);
                        cmd.Parameters.AddWithValue("@ValorICMS", valoricms);
                        cmd.Parameters.AddWithValue("@BaseICMSST", basesbicmsst);
                        cmd.Parameters.AddWithValue("@ValorICMSST", valorbicmsst);
                        cmd.Parameters.AddWithValue("@ImpEstUn", impeunf);
                        cmd.Parameters.AddWithValue("@ImpNaciUn", impnaciunf);
                        cmd.Parameters.AddWithValue("@CEST", dgvProduto.Rows[c].Cells[25].Value);
                        cmd.Parameters.AddWithValue("@EAN", dgvProduto.Rows[c].Cells[26].Value);
                        cmd.Parameters.AddWithValue("@PercIPIDevolvido", percipidevolvidof);
                        cmd.Parameters.AddWithValue("@ValorIPIDevolvido", vlripidevolvidof);
                        cmd.Parameters.AddWithValue("@ValorIPI", vlripiif);
                        cmd.Parameters.AddWithValue("@OrigemCST", dgvProduto.Rows[c].Cells[30].Value);
                        cmd.Parameters.AddWithValue("@BaseIPI", BASEIPIf);
                        cmd.Parameters.AddWithValue("@CodCSTIBSCBC", dgvProduto.Rows[c].Cells[32].Value);
                        cmd.Parameters.AddWithValue("@CodClassificacaoTributaria", dgvProduto.Rows[c].Cells[33].Value);
                        cmd.Parameters.AddWithValue("@AliquotaDiferido", AliqDiferidof);

                        cmd.CommandText = consulta;
                        // A failure on any row jumps to the catch, so the rows already sent in
                        // this transaction are undone with it.
                        cmd.ExecuteNonQuery();
                } 
                // The commit happens only after every grid row has been inserted; with an empty
                // grid it commits an empty transaction and returns true.
                transacao.Commit();

            } catch (Exception er) {
                transacao?.Rollback();
                MessageBox.Show(er.Message, "Mensagem", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // The tab switch runs only on success; the failure path returns false while the
            // current tab is still open.
            tabDados.SelectedTab = tabDadosNFE;
            return true;
        }
        

          /// <summary>
          /// Runs the partner lookup every time focus leaves the supplier code box, including when
          /// the box is empty.
          /// </summary>
          private void txbCodFornecedor_Leave(object sender, EventArgs e) {
            BuscarCliente();
        }
 
        
        

        /// <summary>
        /// With an empty CFOP box it opens the BuscaCFOP dialog; otherwise it looks up the
        /// description of the typed code. A code with no CFOP row makes dr[0] throw on the empty
        /// reader, and the catch clears both boxes and shows the not-found message.
        /// </summary>
        private void BuscarCFOP() {
            if (txbCFOP.Text == "") {
                // parametros.codigo carries the choice back from the dialog. It is zeroed first so
                // that closing the dialog without a choice leaves 0, and the CFOP box stays empty.
                parametros.codigo = 0;
                BuscaCFOP f = new BuscaCFOP();
                 f.ShowDialog();
                  // A chosen code such as 5102 is written into the box as "5102"; the description
                  // is filled only on a later call, when the box is no longer empty.
                  if (parametros.codigo != 0) txbCFOP.Text = parametros.codigo.ToString();
            }
            else {
                try {
                     
                    conn.desconectar();
                    string consulta = "SELECT Descricao FROM CFOP WHERE CFOP = @CFOP";
                    SqlCommand cmd = new SqlCommand(consulta, conn.conectar());
                    cmd.Parameters.AddWithValue("@CFOP", txbCFOP.Text);
                    conn.conectar();
                    using (IDataReader dr = cmd.ExecuteReader()) {
                        dr.Read();
                        txbDescricaoCFOP.Text =dr[0].ToString();
                    }
                   
                } catch (Exception) {
                    // Focus returns to the CFOP box before it is cleared, so the user can type a
                    // new code straight away.
                    txbCFOP.Focus();
                    txbCFOP.Text = "";
                    txbDescricaoCFOP.Text = "";
                    MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
           }
        }
        

       private void txbCodFornecedor_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
