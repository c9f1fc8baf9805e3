/*
 * Saves an electronic invoice (NFE) header to NotaFiscalC, deletes the most recent NFE with its
 * child rows, and adds product lines with computed taxes to the dgvProduto grid. A product lookup
 * (buscaTributacaoProduto) fills the item fields from the Produto and TributacaoD tables. The
 * quantity and price handlers recompute the line total, and InserirProdutoComCalculosOriginais
 * turns those fields into ICMS, ST, IPI and IBPT values, adds a grid row and then calls
 * atualizaTotais and atualizaTotaisPagamento. The methods share the form's conn and comando
 * objects and running counters such as iten, itenrodape, qtdentrada, valortotalnota,
 * totalprodutos, proximanfeemitente and numeronota, and every query is preceded by
 * conn.desconectar() and then conn.conectar().
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
using System.Linq;
using ACBrLib.Eventos;

namespace Principal
{
    public partial class EmissaoNFE : Form
    {
        /// <summary>
        /// Writes the form's current header, totals and carrier data over the NotaFiscalC row whose
        /// NumeroNota equals txbCodigo, limited to the current company and ModeloNota 'NFE'.
        /// Database errors are caught and shown in a message box, so callers get no signal that the
        /// update failed. If no row matches, ExecuteNonQuery changes nothing and no message
        /// appears, because its return value is ignored.
        /// </summary>
        void atualizaNotaFiscalC()
        {
            // The first assignment is immediately replaced. DateTime.Parse uses the current
            // culture, and because this runs before the try block, an unparseable date throws to
            // the caller instead of reaching the message box.
            string data = txbDataAtual.Text;
            data = DateTime.Parse(txbDataAtual.Text).ToString("yyyy-MM-dd HH:mm");

            // Only the date part of the exit date is kept here. The time comes separately from
            // txbHoraSaidaNFe on the next lines.
            string dataSaida = txbDataSaida.Text;
            dataSaida = DateTime.Parse(txbDataSaida.Text).ToString("yyyy-MM-dd");

            // 👇 junta data + hora certinho
            string dataSaidaComHora = dataSaida + " " + txbHoraSaidaNFe.Text;
            // ParseExact with the invariant culture needs the joined text to match "yyyy-MM-dd
            // HH:mm" exactly. This means txbHoraSaidaNFe must hold hours and minutes separated by
            // a colon, such as "08:05". Any other shape throws a FormatException outside the try
            // block.
            DateTime dt = DateTime.ParseExact(dataSaidaComHora, "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);

            // formato SQL
            string dataSaidaSql = dt.ToString("yyyy-MM-dd HH:mm:ss");

            /*CALCULOS*/
            string totalp = lblTotalProduto.Text;
            // Converts pt-BR display text to an invariant decimal string. Thousands dots are
            // removed first and then the decimal comma becomes a dot, so "1.234,56" becomes
            // "1234,56" and then "1234.56". Doing these steps in the other order would also strip
            // the decimal point.
            totalp = totalp.Replace(".", "");
            totalp = totalp.Replace(',', '.').ToString();
            string totaln = lblTotalNota.Text;
            totaln = totaln.Replace(".", "");
            totaln = totaln.Replace(',', '.').ToString();
            // The same two-step conversion is repeated for every money field. Each result stays a
            // string and is sent to SQL as text.
            string desc = Convert.ToString(txbDesconto.Text);
            desc = desc.Replace(".", "");
            desc = desc.Replace(',', '.').ToString();
            string outrasdesp = Convert.ToString(txbOutrasDespesas.Text);
            outrasdesp = outrasdesp.Replace(".", "");
            outrasdesp = outrasdesp.Replace(',', '.').ToString();
            string baseicms = Convert.ToString(lblBaseICMS.Text);
            baseicms = baseicms.Replace(".", "");
            baseicms = baseicms.Replace(',', '.').ToString();
            string valoricms = Convert.ToString(lblValorICMS.Text);
            valoricms = valoricms.Replace(".", "");
            valoricms = valoricms.Replace(',', '.').ToString();
            string baseicmsst = Convert.ToString(lblBaseICMSST.Text);
            baseicmsst = baseicmsst.Replace(".", "");
            baseicmsst = baseicmsst.Replace(',', '.').ToString();
            string valoricmsst = Convert.ToString(lblValorICMSST.Text);
            valoricmsst = valoricmsst.Replace(".", "");
            valoricmsst = valoricmsst.Replace(',', '.').ToString();
            string valoripi = Convert.ToString(lblValorIPI.Text);
            valoripi = valoripi.Replace(".", "");
            valoripi = valoripi.Replace(',', '.').ToString();
            string valoripidevolvido = Convert.ToString(txbValorIPIDevolvido.Text);
            valoripidevolvido = valoripidevolvido.Replace(".", "");
            valoripidevolvido = valoripidevolvido.Replace(',', '.').ToString();

            // Quantities and weights go through the same conversion, so a dot here is always
            // treated as a thousands separator: "12.5" becomes "125", while "12,5" becomes "12.5".
            string totalquantidadetransportadora = Convert.ToString(txbQuantidadeTransportadora.Text);
            totalquantidadetransportadora = totalquantidadetransportadora.Replace(".", "");
            totalquantidadetransportadora = totalquantidadetransportadora.Replace(',', '.').ToString();
            string pesobruto = Convert.ToString(txbPesoBrutoTransportadora.Text);
            pesobruto = pesobruto.Replace(".", "");
            pesobruto = pesobruto.Replace(',', '.').ToString();
            string pesoliquido = Convert.ToString(txbPesoLiquidoTransportadora.Text);
            pesoliquido = pesoliquido.Replace(".", "");
            pesoliquido = pesoliquido.Replace(',', '.').ToString();

            string valorfrete = Convert.ToString(txbValorFrete.Text);
            valorfrete = valorfrete.Replace(".", "");
            valorfrete = valorfrete.Replace(',', '.').ToString();

            /*CALCULOS*/

            string temfrete = "";
            // The first checked radio button in this order decides the freight type. If none is
            // checked, TipoTransportadora is saved as an empty string.
            if (radioCIF.Checked)
                temfrete = "CIF";
            else if (radioDES.Checked)
                temfrete = "DES";
            else if (radioFOB.Checked)
                temfrete = "FOB";
            else if (radioREM.Checked)
                temfrete = "REM";
            else if (radioSEM.Checked)
                temfrete = "SEM";
            else if (radioTER.Checked)
                temfrete = "TER";

            // The code stored is the combo position plus one. Index 0 saves 1, and no selection
            // (-1) saves 0.
            int destinooperacao = Convert.ToInt32(cmbDestinoOperacao.SelectedIndex) + 1;

            // Defaults to "S" and switches to "E" only when radioEntrada is checked.
            string entsai = "S"; //saida
            if (radioEntrada.Checked)
                entsai = "E"; //entrada

            try
            {
                // The connection is closed and then opened before the shared comando runs, which
                // is the same pairing used before every query in this file.
                conn.desconectar();
                conn.conectar();
                // ModeloNota is fixed to 'NFE' in both the SET and the WHERE clauses, and the
                // company code is placed into the WHERE text. Every other value goes through a
                // named parameter.
                comando.CommandText = "update NotaFiscalC set " +
                    "CodCliente = @CodCliente" + "," +
                    "NomeCliente = @NomeCliente" + "," +
                    "CPF = @CPF" + "," +
                    "RG = @RG" + "," +
                    "ContribuinteICMS = @ContribuinteICMS" + "," +
                    "Finalidade = @Finalidade" + "," +
                    "Status = @Status" + "," +
                    "BaseICMS = @BaseICMS" + "," +
                    "ValorICMS = @ValorICMS" + "," +
                    "BaseICMSST = @BaseICMSST" + "," +
                    "ValorICMSST = @ValorICMSST" + "," +
                    "ValorIPI = @ValorIPI" + "," +
                    "TotalProdutos = @TotalProdutos" + "," +
                    "TotalNota = @TotalNota" + "," +
                    "Desconto = @Desconto" + "," +
                    "OutrasDespesas = @OutrasDespesas" + "," +
                    "DadosAdicionais = @DadosAdicionais" + "," +
                    "ModeloNota = 'NFE'" + "," +
                    "Usuario = @Usuario" + "," +
                    "CodTipoNotaFiscal = @CodTipoNotaFiscal" + "," +
                    "NomeTipoNotaFiscal = @NomeTipoNotaFiscal" + "," +
                    "CodDestinoOperacao = @CodDestinoOperacao" + "," +
                    "NomeDestinoOperacao = @NomeDestinoOperacao" + "," +
                    "NaturezaOperacao = @NaturezaOperacao" + "," +
                    "Endereco = @Endereco" + "," +
                    "Bairro = @Bairro" + "," +
                    "Estado = @Estado" + "," +
                    "CodTipoContribuinte = @CodTipoContribuinte" + "," +
                    "NomeTipoContribuinte = @NomeTipoContribuinte" + "," +
                    "NumeroEndereco = @NumeroEndereco" + "," +
                    "CEP = @CEP" + "," +
                    "Email = @Email" + "," +
                    "IBGE = @IBGE" + "," +
                    "Cidade = @Cidade" + "," +
                    "FisicaJuridica = @FisicaJuridica" + "," +
                    "TotalIPIDevolvido = @TotalIPIDevolvido" + "," +

                    "TipoTransportadora = @TipoTransportadora" + "," +
                    "CodTransportadora = @CodTransportadora" + "," +
                    "NomeTransportadora = @NomeTransportadora" + "," +
                    "CNPJTransportadora = @CNPJTransportadora" + "," +
                    "IETransportadora = @IETransportadora" + "," +
                    "EnderecoTransportadora = @EnderecoTransportadora" + "," +
                    "CidadeTransportadora = @CidadeTransportadora" + "," +
                    "PlacaTransportadora = @PlacaTransportadora" + "," +
                    "UFVeiculoTransportadora = @UFVeiculoTransportadora" + "," +
                    "QuantidadeTransportadora = @QuantidadeTransportadora" + "," +
                    "PesoBrutoTransportadora = @PesoBrutoTransportadora" + "," +
                    "PesoLiquidoTransportadora = @PesoLiquidoTransportadora" + "," +
                    "EspecieTransportadora = @EspecieTransportadora" + "," +
                    "MarcaTransportadora = @MarcaTransportadora" + "," +
                    "UFTransportadora = @UFTransportadora" + "," +
                    "NumeroVolumeTransportadora = @NumeroVolumeTransportadora" + "," +

                    "ClienteFornecedor = @ClienteFornecedor" + "," +
                    "DataHoraSaida = @DataHoraSaida" + "," +
                    "DataHoraEmissao = @DataHoraEmissao" + "," +
                    "EntradaSaida = @EntradaSaida" + "," +
                    "NumeroPedidoCliente = @NumeroPedidoCliente" + "," +
                    "ValorFrete = @ValorFrete" + " " +
                    "where " + "NumeroNota = @NumeroNota and CodEmp = '" + parametros.CodEmpresa.ToString() + "' and ModeloNota = 'NFE'";
                // comando is shared by the whole form, so earlier parameters are cleared first.
                // Otherwise AddWithValue would add a second parameter with the same name.
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@CodCliente", txbCodCliente.Text);
                comando.Parameters.AddWithValue("@NomeCliente", txbNomeCliente.Text);
                comando.Parameters.AddWithValue("@CPF", txbCPF.Text);
                comando.Parameters.AddWithValue("@RG", txbRG.Text);
                comando.Parameters.AddWithValue("@ContribuinteICMS", txbContribuinteICMS.Text);
                comando.Parameters.AddWithValue("@Finalidade", cmbFinalidade.Text);
                comando.Parameters.AddWithValue("@Status", txbStatusNFe.Text);
                comando.Parameters.AddWithValue("@BaseICMS", baseicms);
                comando.Parameters.AddWithValue("@ValorICMS", valoricms);
                comando.Parameters.AddWithValue("@BaseICMSST", baseicmsst);
                comando.Parameters.AddWithValue("@ValorICMSST", valoricmsst);
                comando.Parameters.AddWithValue("@ValorIPI", valoripi);
                comando.Parameters.AddWithValue("@TotalProdutos", totalp);
                comando.Parameters.AddWithValue("@TotalNota", totaln);
                comando.Parameters.AddWithValue("@Desconto", desc);
                comando.Parameters.AddWithValue("@OutrasDespesas", outrasdesp);
                comando.Parameters.AddWithValue("@DadosAdicionais", txbObervacao.Text);
                // A null user name is sent as an empty string instead of null.
                comando.Parameters.AddWithValue("@Usuario", (object)parametros.usuario ?? "");
                comando.Parameters.AddWithValue("@CodTipoNotaFiscal", txbCodTipoNotaFiscal.Text);
                comando.Parameters.AddWithValue("@NomeTipoNotaFiscal", txbNomeTipoNotaFiscal.Text);
                // The numeric destination code is sent as text, next to the combo's visible text
                // for the name column.
                comando.Parameters.AddWithValue("@CodDestinoOperacao", destinooperacao.ToString());
                comando.Parameters.AddWithValue("@NomeDestinoOperacao", cmbDestinoOperacao.Text);
                comando.Parameters.AddWithValue("@NaturezaOperacao", txbNaturezaOperacao.Text);
                comando.Parameters.AddWithValue("@Endereco", txbEndereco.Text);
                comando.Parameters.AddWithValue("@Bairro", txbBairro.Text);
                comando.Parameters.AddWithValue("@Estado", txbEstado.Text);
                comando.Parameters.AddWithValue("@CodTipoContribuinte", txbCodTipoContribuinte.Text);
                comando.Parameters.AddWithValue("@NomeTipoContribuinte", txbNomeTipoContribuinte.Text);
                comando.Parameters.AddWithValue("@NumeroEndereco", txbNumeroEndereco.Text);
                comando.Parameters.AddWithValue("@CEP", txbCEP.Text);
                comando.Parameters.AddWithValue("@Email", txbEmail.Text);
                comando.Parameters.AddWithValue("@IBGE", lblIBGE.Text);
                comando.Parameters.AddWithValue("@Cidade", txbCidade.Text);
                comando.Parameters.AddWithValue("@FisicaJuridica", lblFisicaJuridica.Text);
                comando.Parameters.AddWithValue("@TotalIPIDevolvido", valoripidevolvido);
                comando.Parameters.AddWithValue("@TipoTransportadora", temfrete);
                comando.Parameters.AddWithValue("@CodTransportadora", txbCodTransportadora.Text);
                comando.Parameters.AddWithValue("@NomeTransportadora", txbNomeTransportadora.Text);
                // The carrier CNPJ and IE columns are filled from the boxes named CPF and RG on
                // the carrier tab.
                comando.Parameters.AddWithValue("@CNPJTransportadora", txbCPFTransportadora.Text);
                comando.Parameters.AddWithValue("@IETransportadora", txbRGTransportadora.Text);
                comando.Parameters.AddWithValue("@EnderecoTransportadora", txbEnderecoTransportadora.Text);
                comando.Parameters.AddWithValue("@CidadeTransportadora", txbCidadeTransportadora.Text);
                comando.Parameters.AddWithValue("@PlacaTransportadora", txbPlacaTranportadora.Text);
                comando.Parameters.AddWithValue("@UFVeiculoTransportadora", cmbUFTransportadora.Text);
                comando.Parameters.AddWithValue("@QuantidadeTransportadora", totalquantidadetransportadora);
                comando.Parameters.AddWithValue("@PesoBrutoTransportadora", pesobruto);
                comando.Parameters.AddWithValue("@PesoLiquidoTransportadora", pesoliquido);
                comando.Parameters.AddWithValue("@EspecieTransportadora", txbEspecieTransportadora.Text);
                comando.Parameters.AddWithValue("@MarcaTransportadora", txbMarcaTransportadora.Text);
                comando.Parameters.AddWithValue("@UFTransportadora", txbUFTransportadora.Text);
                comando.Parameters.AddWithValue("@NumeroVolumeTransportadora", txbNumeroVolumeTransportadora.Text);
                comando.Parameters.AddWithValue("@ClienteFornecedor", lblClienteFornecedor.Text);
                // DataHoraSaida carries seconds from the ParseExact result. DataHoraEmissao is the
                // "yyyy-MM-dd HH:mm" string built at the top, without seconds.
                comando.Parameters.AddWithValue("@DataHoraSaida", dataSaidaSql);
                comando.Parameters.AddWithValue("@DataHoraEmissao", data);
                comando.Parameters.AddWithValue("@EntradaSaida", entsai);
                comando.Parameters.AddWithValue("@NumeroPedidoCliente", txbNumeroPedidoXPed.Text);
                comando.Parameters.AddWithValue("@ValorFrete", valorfrete);
                // The note is located by the number in txbCodigo, not by txbNumeroNota.
                comando.Parameters.AddWithValue("@NumeroNota", txbCodigo.Text);
                comando.ExecuteNonQuery();
                // Parameters are cleared again after a successful run so the next user of comando
                // starts empty. An exception skips this line and the disconnect that follows.
                comando.Parameters.Clear();
                conn.desconectar();
            }
            catch (Exception ex)
            {
                // Only the message text is shown. The exception is not rethrown.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Deletes the loaded NFE only when it is not sent or cancelled and its number is the
        /// company's ProximaNFE minus one. In that case it removes the child rows and the header,
        /// moves the counter back by one, writes a log entry and clears the screen.
        /// </summary>
        private void excluirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Returns immediately when the edit-state check says the note cannot be touched now.
            if (!PodeProsseguirComNotaDuranteEdicao())
                return;

            // An empty txbCodigo means no note has been loaded, so focus goes back to the code
            // box.
            if (txbCodigo.Text == "")
            {
                MessageBox.Show("Deve ser pesquisada uma nota para exclusão!");
                txbCodigo.Focus();
            }
            else if (txbStatusNFe.Text == "ENVIADA")
            {
                MessageBox.Show("Nota fiscal já enviada, não pode ser excluída");
            }
            else if (txbStatusNFe.Text == "CANCELADA")
            {
                MessageBox.Show("Nota fiscal cancelada, não pode ser excluída");
            }
            else
            {
                int proxima = 0;
                conn.desconectar();
                // isnull turns a null ProximaNFE into 0. If no Empresa row matches, the loop never
                // runs and proxima also stays 0.
                string cmd = "select isnull(ProximaNFE,0) as ProximaNFE from Empresa where Codigo = '" + parametros.CodEmpresa.ToString() + "'";
                SqlCommand sql = new SqlCommand(cmd, conn.conectar());
                conn.conectar();
                SqlDataReader dr = sql.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // If several rows were returned, the value from the last row read wins.
                        proxima = int.Parse(dr["ProximaNFE"].ToString());
                    }
                }
                conn.desconectar();
                // Only the latest issued number may be deleted. For example, with ProximaNFE 101
                // only note 100 passes this check. int.Parse throws on non-numeric text, and this
                // handler has no try block.
                if (int.Parse(txbCodigo.Text) == proxima - 1)
                {
                    // The DialogResult is turned into upper-case text, so Yes becomes "YES" for
                    // the comparison below.
                    string msg = MessageBox.Show("Confirma Exclusão da NFe?", "Nota Fiscal Eletrônica", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString().ToUpper();

                    if (msg == "YES")
                    {
                        int codigonotaexcluir = 0;
                        conn.desconectar();
                        // Looks up the internal Codigo of the note, because the child tables are
                        // linked through CodNotaFiscalC rather than through NumeroNota.
                        string cmd2 = "select Codigo from NotaFiscalC where NumeroNota = @NumeroNota and ModeloNota = 'NFE' and CodEmp = '" + parametros.CodEmpresa.ToString() + "'";
                        SqlCommand sql2 = new SqlCommand(cmd2, conn.conectar());
                        sql2.Parameters.AddWithValue("@NumeroNota", txbCodigo.Text);
                        conn.conectar();
                        SqlDataReader dr2 = sql2.ExecuteReader();
                        if (dr2.HasRows)
                        {
                            while (dr2.Read())
                            {
                                // Codigo stays 0 when no row matches, and the next check treats
                                // that as an error.
                                codigonotaexcluir = int.Parse(dr2["Codigo"].ToString());
                            }
                        }
                        conn.desconectar();

                        if (codigonotaexcluir == 0)
                        {
                            MessageBox.Show("Erro ao excluir, verifique com o suporte!");
                        }
                        else
                        {
                            Variaveis.InsereLog gravalog = new Variaveis.InsereLog();
                            conn.desconectar();
                            conn.conectar();
                            // The rows in the tables keyed by CodNotaFiscalC (referenced keys,
                            // payments and items) are removed first, and the NotaFiscalC header
                            // goes last. Each delete runs as its own command with its own connect
                            // and disconnect.
                            comando.CommandText = "delete from NotaFiscalChaveReferenciada Where CodNotaFiscalC = '" + codigonotaexcluir + "'";
                            comando.ExecuteNonQuery();
                            conn.desconectar();

                            conn.conectar();
                            comando.CommandText = "delete from NotaFiscalPagamento Where CodNotaFiscalC = '" + codigonotaexcluir + "'";
                            comando.ExecuteNonQuery();
                            conn.desconectar();

                            conn.conectar();
                            comando.CommandText = "delete from NotaFiscalD Where CodNotaFiscalC = '" + codigonotaexcluir + "'";
                            comando.ExecuteNonQuery();
                            conn.desconectar();

                            conn.conectar();
                            comando.CommandText = "delete from NotaFiscalC Where Codigo = '" + codigonotaexcluir + "'";
                            comando.ExecuteNonQuery();
                            conn.desconectar();

                            // Both the stored counter and the in-memory proximanfeemitente go back
                            // by one, so the freed number is offered again. For example, deleting
                            // note 100 with ProximaNFE 101 writes 100.
                            proxima = proxima - 1;
                            proximanfeemitente = proximanfeemitente - 1;

                            conn.conectar();
                            comando.CommandText = "Update Empresa set ProximaNFE = '" + (proxima).ToString() + "' where codigo = '" + parametros.CodEmpresa.ToString() + "'";
                            comando.ExecuteNonQuery();
                            conn.desconectar();

                            // The log text joins the note number, the total and the client name
                            // with no separators between the labels and the values.
                            gravalog.insereLog("NFE", "NFE", "DELETE", "DELETOU NFE: " + txbCodigo.Text + "VALOR: " + lblTotalNota.Text + "DO CLIENTE: " + txbNomeCliente.Text);
                            // LimpaTela is called only after all deletes and the counter update
                            // have run.
                            LimpaTela();
                        }
                    }
                    else
                    {
                        // Answering No deletes nothing and only shows a warning.
                        MessageBox.Show("Cuidado, você pode perder a NFE", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    // A later note exists, so deleting this one would leave a gap in the
                    // numbering.
                    MessageBox.Show("A nota fiscal não pode ser excluída, já foi emitida outras notas posteriomente!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
        }

        private void txbFornecedor_KeyDown(object sender, KeyEventArgs e)
        {
           
        }

        /// <summary>
        /// Enter in the note-type name box starts the note-type search.
        /// </summary>
        private void txbNomeTipoNotaFiscal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                buscaTipoNotaFiscal();
            }
        }

        private void txbNomeProduto_KeyDown_1(object sender, KeyEventArgs e)
        {
            
        }

        /// <summary>
        /// Checks the item fields, reads the active product, computes the IPI, ST, ICMS, deferral,
        /// IBPT and returned-IPI values for the line and appends one grid row. It then updates the
        /// running totals, resets the item fields and sets insercaoProdutoConcluidaNFe. Items
        /// cannot be added this way while contextoDevolucaoXml is set.
        /// </summary>
        private void InserirProdutoComCalculosOriginais(object sender, EventArgs e)
        {
            if (contextoDevolucaoXml != null)
            {
                MessageBox.Show(this, "Altere os itens pelo botao Devolver nota de entrada.");
                return;
            }

            if (txbCodProduto.Text == "")
            {
                MessageBox.Show("Produto não pode ficar em branco !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbBuscaProduto.Focus();
            }
            else if (txbNomeProduto.Text == "")
            {
                MessageBox.Show("Descrição do produto não pode ficar em branco !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbBuscaProduto.Focus();
            }
            else if (txbPrecoVenda.Text == "0,00")
            {
                MessageBox.Show("Preço de venda não pode ficar zerado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txbBuscaProduto.Focus();
            }
            else if (txbNCM.Text == "")
            {
                MessageBox.Show("NCM está em branco, verifique!");
                txbBuscaProduto.Focus();
            }
            else if (txbCFOP.Text == "")
            {
                MessageBox.Show("CFOP está em branco, verifique!");
                txbCFOP.Focus();
            }
            else if (cmbCSTPISCOFINS.Text == "")
            {
                MessageBox.Show("CST Pis Cofins está em braco, verifique!");
                cmbCSTPISCOFINS.Focus();
            }
            else if (cmbCSOSN.Text == "")
            {
                MessageBox.Show("CSOSN está em braco, verifique!");
                cmbCSOSN.Focus();
            }
            else if (cmbCSTIPI.Text == "")
            {
                MessageBox.Show("CST IPI não pode ficar em branco");
                cmbCSTIPI.Focus();
            }
            else
            {
                /*INSERINDO O PRODUTO COM OS CÁLCULOS CORRETOS*/
                try
                {
                    //Buscar se o produto permite decimal
                    conn.desconectar();
                    string permitedecimal = "";
                    // Only active products are matched. The left join with NCM lets a product with
                    // no NCM row still be found, with isnull turning its IBPT rates into 0.
                    // REPLACE swaps the dot for a comma so the rates can be read by decimal.Parse
                    // with a comma decimal separator.
                    string cmd = "SELECT a.Codigo, a.Descricao, Unidade, isnull(replace(b.AliqEstIBPTax, '.', ','),0) as AliqEstIBPTax,  isnull(REPLACE(b.AliqNacIBPTax, '.', ','),0) as AliqNacIBPTax, a.EAN, a.PermiteDecimal, a.CodCSTIBSCBC, a.CodClassificacaoTributaria , a.CEST FROM Produto a left join NCM b on a.NCM = b.NCM WHERE a.Codigo = @CodProduto and Ativo = 'S' ";
                    SqlCommand sql = new SqlCommand(cmd, conn.conectar());
                    sql.Parameters.AddWithValue("@CodProduto", txbCodProduto.Text);
                    conn.conectar();
                    SqlDataReader dr = sql.ExecuteReader();
                    decimal aliqestadual = 0, aliqfederal = 0, valoraliqestadual = 0, valoraliqfederal = 0;
                    // When no active product matches, no row is added, but the item fields are
                    // still reset below and insercaoProdutoConcluidaNFe is still set to true.
                    if (dr.Read())
                    {
                        string ean = dr["EAN"].ToString();
                        // An EAN that fails validarEan13 is stored as empty in the grid row.
                        if (!validarEan13(ean))
                            ean = ""; //caso o cara cadastre um valor que não seja 13 tudo 0000000000000, xD
                        permitedecimal = dr["PermiteDecimal"].ToString();

                        // For a product marked "N", any fractional quantity is rejected. For
                        // example, 1,5 % 1 gives 0,5 and aborts the insert before any totals
                        // change.
                        if (permitedecimal == "N" && decimal.Parse(txbQuantidade.Text) % 1 != 0)
                        {
                            MessageBox.Show("Produto não permite decimal, verifique no cadastro!");
                            txbNomeProduto.Focus();
                            conn.desconectar();
                            return;
                        }
                        string C_ICMSINSERIR = txbICMS.Text;
                        string C_REDICMSINSERIT = txbRedICMS.Text;
                        string C_ICMSSTINSERIT = txbICMSST.Text;
                        string C_RedICMSSTINSERIT = txbRedICMSST.Text;
                        string C_IVAINSERIT = txbIVA.Text;
                        string C_IPIINSERIT = txbIPI.Text;
                        string C_DIFERIDO = txbDiferido.Text;

                        // quantidade is a form field, and qtdentrada below adds it up across every
                        // inserted item.
                        quantidade = decimal.Parse(txbQuantidade.Text);

                        /*CALCULOS VALOR TOTAL*/
                        valorvenda = decimal.Parse(txbPrecoVendaTotal.Text);
                        decimal precovenda = decimal.Parse(txbPrecoVenda.Text);
                        // Other expenses are added to valortotalnota only while the grid is still
                        // empty, which means only with the first item. For example, expenses 10
                        // plus a first item of 100 give 110, and a second item of 50 gives 160.
                        valortotalnota = valorvenda + valortotalnota + (dgvProduto.RowCount == 0 ? decimal.Parse(txbOutrasDespesas.Text) : 0);
                        totalprodutos = totalprodutos + valorvenda;
                        qtdentrada = qtdentrada + quantidade;
                        /*CALCULOS VALOR TOTAL*/


                        /*CALCULOS DO IPI*/
                        decimal calcularIPI = decimal.Parse(C_IVAINSERIT);  //PEGA O IVA
                        // The IVA percentage is applied to the sale value and kept as valorIPI.
                        // The IPI percentage is kept separately as valoripi. Both feed the ST
                        // base below, and only valoripi feeds the ICMS base.
                        decimal valorIPI = 0;
                        // Example: with valorvenda 100 and IVA 30, valorIPI is 30. With IPI 10 on
                        // the next lines, valoripi is 10.
                        if (calcularIPI > 0)  //SE FOR MAIOR QUE 0 CALCULA O IPI
                            valorIPI = valorvenda * calcularIPI / 100;
                        decimal pegarIPI = decimal.Parse(C_IPIINSERIT);   //PEGA O IPIINSERIT
                        decimal valoripi = 0;
                        if (pegarIPI > 0)
                            valoripi = valorvenda * pegarIPI / 100;

                        /*CALCULOS DO ICMS ST*/
                        decimal basesticms = 0;
                        decimal valorstfinal = 0;
                        if (decimal.Parse(C_ICMSSTINSERIT) > 0)
                        {
                            // Continuing the example, the ST base is 100 + 30 + 10 = 140, and with
                            // an ST rate of 18 the ST value is 25,20. These ST values are not
                            // rounded here.
                            basesticms = valorvenda + valorIPI + valoripi;
                            valorstfinal = (valorvenda + valorIPI + valoripi) * decimal.Parse(C_ICMSSTINSERIT) / 100;
                        }
                        else
                        {
                            basesticms = 0;
                            valorstfinal = 0;
                        }

                        /*CALCULOS DO ICMS com red*/
                        if (decimal.Parse(C_RedICMSSTINSERIT) > 0 && decimal.Parse(C_ICMSSTINSERIT) > 0) //COM REDUÇÃO
                        {
                            // With an ST reduction of 10, the base drops from 140 to 126, and the
                            // ST value becomes 126 × 18 / 100 = 22,68.
                            decimal valorred = basesticms * decimal.Parse(C_RedICMSSTINSERIT) / 100;  //CALCULA O VALOR
                            basesticms = basesticms - valorred;   //TIRA AS PORCENTAGEM REFERENTE A REDUÇÃO
                            valorstfinal = basesticms * decimal.Parse(C_ICMSSTINSERIT) / 100;   //CALCULA O VALOR DO ICMS COM A BASE NOVA
                        }

                        /*APARTIR DAQUI.......CALCULOS DO ICMS NORMAL*/
                        decimal pegarICMS = decimal.Parse(C_ICMSINSERIR);  //PEGA O ICMSINSERIT
                        decimal pegarREDICMS = decimal.Parse(C_REDICMSINSERIT); //PEGA O REDICMS
                        decimal pegarDIFERIDO = decimal.Parse(C_DIFERIDO);

                        decimal valorbaseicms = 0;
                        decimal valorbaseicmsretido = 0;
                        decimal valoriicms = 0;
                        decimal valorfinal = 0;

                        // The ICMS base exists only when the ICMS rate is positive. It is the sale
                        // value plus valoripi, but not the IVA amount, which gives 110 in the
                        // example.
                        if (pegarICMS > 0)
                        {
                            valorbaseicms = valorvenda + valoripi;  //BASE DE CALCULO = VALOR DO PROD + PORCENTAGE DE IPI
                        }
                        else { valorbaseicms = 0; }


                        // With a reduction of 20 the base becomes 110 − 22 = 88. It is rounded to
                        // two places, and at an ICMS rate of 12 the tax is 10,56.
                        if (pegarREDICMS > 0 && pegarICMS > 0) //COM REDUÇÃO
                        {
                            decimal valorcodigosred = valorbaseicms * (pegarREDICMS / 100);  //CALCULA O VALOR
                            valorbaseicms = valorbaseicms - valorcodigosred;   //TIRA AS PORCENTAGEM REFERENTE A REDUÇÃO
                        }
                        valorbaseicms = Math.Round(valorbaseicms, 2);
                        valorfinal = valorbaseicms * (pegarICMS / 100);   //CALCULA O VALOR DO ICMS COM A BASE NOVA
                        valorfinal = Math.Round(valorfinal, 2);

                        //COM DIFERIdO
                        valoriicms = valorfinal * (pegarDIFERIDO / 100);
                        valoriicms = Math.Round(valoriicms, 2);

                        valorbaseicmsretido = valorfinal - valoriicms;

                        valorbaseicmsretido = Math.Round(valorbaseicmsretido, 2);
                        // When ST applies, that amount is subtracted from the ST value. In the
                        // example this gives 22,68 − 5,28 = 17,40.
                        if(decimal.Parse(C_ICMSSTINSERIT) > 0 )
                           valorstfinal = valorstfinal -valorbaseicmsretido;     

                       
                        /*APARTIR DAQUI .........CALCULO IBPT*/
                        aliqestadual = decimal.Parse(dr["AliqEstIBPTax"].ToString());
                        aliqfederal = decimal.Parse(dr["AliqNacIBPTax"].ToString());
                        valoraliqestadual = (aliqestadual * valorvenda) / 100;
                        valoraliqfederal = (aliqfederal * valorvenda) / 100;

                        // The returned IPI is the given percentage of the line value. For example,
                        // 10 on a line of 100 gives 10.
                        decimal ipidevovidovalor = decimal.Parse(txbPercentualIPIDevolvido.Text);
                        decimal finalizarcalculoipidevolvido = valorvenda * ipidevovidovalor / 100;

                        // Rows.Add takes the values by position, so this order must match the
                        // column order of dgvProduto. Amounts are stored as formatted text (N2 or
                        // N4), the origin is stored as the combo index, and the quantity is stored
                        // as typed.
                        dgvProduto.Rows.Add(iten, Convert.ToInt32(dr["Codigo"]), txbNomeProduto.Text, dr["Unidade"].ToString(),
                        precovenda.ToString("N4"), txbQuantidade.Text, valorvenda.ToString("N4"), cmbCSOSN.Text,
                        C_ICMSINSERIR, C_REDICMSINSERIT, C_ICMSSTINSERIT, C_RedICMSSTINSERIT, C_IVAINSERIT,
                        cmbCSTPISCOFINS.Text, cmbCSTIPI.Text, C_IPIINSERIT, txbNCM.Text, txbCFOP.Text,
                        txbDescricaoCFOP.Text, valorbaseicms.ToString("N2"),
                        valorbaseicmsretido.ToString("N2"), basesticms.ToString("N4"), valorstfinal.ToString("N4"),
                        valoraliqestadual.ToString("N2"), valoraliqfederal.ToString("N2"), dr["CEST"].ToString(), ean, finalizarcalculoipidevolvido.ToString("N2"), txbPercentualIPIDevolvido.Text, valoripi.ToString("N2"), cmbOrigem.SelectedIndex, txbPrecoVendaTotal.Text, dr["CodCSTIBSCBC"].ToString(), dr["CodClassificacaoTributaria"].ToString(), C_DIFERIDO);

                        // itenrodape drives the item count shown in the footer, and iten is the
                        // item number for the next row. Both go up only after a row has actually
                        // been added.
                        itenrodape++;
                        lblQuantidade.Text = System.Convert.ToString(itenrodape);
                        lblQntEntrada.Text = System.Convert.ToString(qtdentrada);
                        iten++;
                        dgvProduto.ClearSelection();
                        // Scrolls the grid so the row just added is visible.
                        dgvProduto.FirstDisplayedScrollingRowIndex = dgvProduto.RowCount - 1;
                        atualizaTotais();
                        atualizaTotaisPagamento();

                        // The first item's CFOP description becomes the note's nature of
                        // operation. Later items leave it unchanged.
                        if (dgvProduto.RowCount == 1)
                            txbNaturezaOperacao.Text = txbDescricaoCFOP.Text;

                    }
                    conn.desconectar();

                    // Resets the item inputs for the next product: quantity 1, rates and prices
                    // "0,00", and codes and CFOP cleared.
                    cmbOrigem.SelectedIndex = 0;
                    txbCodProduto.Text = "";
                    txbNomeProduto.Text = "";
                    txbQuantidade.Text = "1";
                    txbPrecoVenda.Text = "0,00";
                    cmbCSOSN.SelectedItem = -1;
                    txbPrecoVendaTotal.Text = "0,00";
                    txbICMS.Text = "0,00";
                    txbRedICMS.Text = "0,00";
                    txbDiferido.Text = "0,00";
                    txbICMSST.Text = "0,00";
                    txbRedICMSST.Text = "0,00";
                    txbIVA.Text = "0,00";
                    cmbCSTIPI.SelectedItem = -1;
                    txbIPI.Text = "0,00";
                    txbPercentualIPIDevolvido.Text = "0,00";
                    txbBuscaProduto.Text = "";
                    txbNCM.Text = "";
                    txbCFOP.Text = "";
                    txbDescricaoCFOP.Text = "";
                    cmbCSTPISCOFINS.SelectedItem = -1;
                    txbBuscaProduto.Focus();
                    insercaoProdutoConcluidaNFe = true;
                }
                catch (Exception l)
                {
                    // Parse failures in any of the rate or quantity fields land here. In that case
                    // no row is added and the fields are not reset.
                    MessageBox.Show(l.Message + " Não inseriu!");
                }
            }
            /*INSERINDO O PRODUTO COM OS CÁLCULOS CORRETOS*/
        }

        /// <summary>
        /// Enter in the quantity box recomputes the line total.
        /// </summary>
        private void txbQuantidade_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                calculaQuantidade();
            }
        }

        /// <summary>
        /// Sets the line total to quantity × unit price, formatted with two decimals. For example,
        /// 3 × 2,50 gives "7,50". An empty quantity is treated as 1, and any parse failure shows
        /// "Sem produto".
        /// </summary>
        private void calculaQuantidade()
        {
            if (txbQuantidade.Text == "")
                txbQuantidade.Text = "1";
            try
            {
                decimal qtd = decimal.Parse(txbQuantidade.Text);
                decimal preco = decimal.Parse(txbPrecoVenda.Text);
                decimal total = qtd * preco;
                txbPrecoVendaTotal.Text = total.ToString("N2");
            }
            catch
            {
                MessageBox.Show("Sem produto", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void txbCFOP_KeyDown_1(object sender, KeyEventArgs e)
        {
            
        }

        /// <summary>
        /// Loads the product's price and its tax rule for the client's state, contributor type and
        /// note type within the current company, and fills the item fields with them. When no rule
        /// matches, only the tax fields and CFOP are cleared, and the product code, name and price
        /// are left as they were.
        /// </summary>
        private void buscaTributacaoProduto(int codigodoprodutoencontrado)
        {
            try
            {
                conn.desconectar();

                conn.desconectar();
                // Inner joins mean that a product without a TributacaoD rule, a CFOP row or a
                // ProdutoPreco row for this company returns nothing. Prices are converted to comma
                // decimals for the text boxes.
                string cmdtd = "select a.Codigo, a.Descricao, REPLACE(PrecoCusto, '.', ',') PrecoCusto, REPLACE(PrecoVenda, '.', ',') PrecoVenda, a.NCM," +
                                "b.CSOSN, b.ICMS, b.RedICMS, b.ICMSST, b.RedICMSST, b.IVA, b.CSTIPI, b.IPI, b.CFOP, c.Descricao as DescricaoCFOP, b.CSOSN from Produto a " +
                                "inner join TributacaoD b on a.CodTributacao = b.CodTributacaoC inner join CFOP c on b.CFOP = c.CFOP " +
                                "inner join ProdutoPreco as pre on pre.CodProduto = a.Codigo where b.UF = @UF and b.CodTipoContribuinte = @CodTipoContribuinte " +
                                "and b.CodTipoNotaFiscal = @CodTipoNotaFiscal and a.codigo = '" + codigodoprodutoencontrado.ToString() + "' and a.Ativo = 'S' and pre.CodEmp = '" + parametros.CodEmpresa.ToString() + "' and b.CodEmp = '" + parametros.CodEmpresa.ToString() + "'";
                SqlCommand sqltd = new SqlCommand(cmdtd, conn.conectar());
                sqltd.Parameters.AddWithValue("@UF", txbEstado.Text);
                sqltd.Parameters.AddWithValue("@CodTipoContribuinte", txbCodTipoContribuinte.Text);
                sqltd.Parameters.AddWithValue("@CodTipoNotaFiscal", txbCodTipoNotaFiscal.Text);
                conn.conectar();
                SqlDataReader drtd = sqltd.ExecuteReader();

                // The first reader is used only to test for rows. The query runs again below with
                // a fresh connection before the values are read.
                if (!drtd.HasRows)
                {
                    txbICMS.Text = "0,00";
                    txbICMSST.Text = "0,00";
                    txbIPI.Text = "0,00";
                    txbRedICMS.Text = "0,00";
                    txbRedICMSST.Text = "0,00";
                    txbDiferido.Text = "0,00";
                    txbIVA.Text = "0,00";
                    cmbCSTIPI.Text = "";
                    txbCFOP.Text = "";
                    txbDescricaoCFOP.Text = "";
                    cmbCSOSN.Text = "";
                    return;
                }

                conn.desconectar();
                conn.conectar();
                using (IDataReader drtribda = sqltd.ExecuteReader())
                {
                    // Only the first returned row is read. Without an ORDER BY, which rule is
                    // picked when several match is up to the server.
                    drtribda.Read();
                    decimal icms = decimal.Parse(drtribda["ICMS"].ToString());
                    decimal redicms = decimal.Parse(drtribda["RedICMS"].ToString());
                    decimal icmsst = decimal.Parse(drtribda["ICMSST"].ToString());
                    decimal rediscmsst = decimal.Parse(drtribda["RedICMSST"].ToString());
                    decimal iva = decimal.Parse(drtribda["IVA"].ToString());
                    decimal ipi = decimal.Parse(drtribda["IPI"].ToString());

                    txbCodProduto.Text = drtribda["Codigo"].ToString();
                    txbNomeProduto.Text = drtribda["Descricao"].ToString();
                    // Quantity is reset to 1, so the line total starts equal to the unit price.
                    txbPrecoVenda.Text = drtribda["PrecoVenda"].ToString();
                    txbPrecoVendaTotal.Text = drtribda["PrecoVenda"].ToString();
                    txbNCM.Text = drtribda["NCM"].ToString();
                    txbQuantidade.Text = "1";
                    txbICMS.Text = icms.ToString("N2");
                    txbICMSST.Text = icmsst.ToString("N2");
                    txbIPI.Text = ipi.ToString("N2");
                    txbRedICMS.Text = redicms.ToString("N2");
                    txbRedICMSST.Text = rediscmsst.ToString("N2");
                    txbIVA.Text = iva.ToString("N2");
                    cmbCSTIPI.Text = drtribda["CSTIPI"].ToString();
                    txbCFOP.Text = drtribda["CFOP"].ToString();
                    txbDescricaoCFOP.Text = drtribda["DescricaoCFOP"].ToString();
                    cmbCSOSN.Text = drtribda["CSOSN"].ToString();
                }

            }
            catch (Exception ex)
            {
                // On any error the product code and name are cleared, and focus goes back to the
                // name box.
                txbNomeProduto.Focus();
                txbCodProduto.Text = "";
                txbNomeProduto.Text = "";
                MessageBox.Show(ex.Message + "Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// When no note is loaded, the proposed number is the larger of the highest stored NFE
        /// number plus one and proximanfeemitente. For example, a maximum of 99 with
        /// proximanfeemitente 105 gives 105, and a maximum of 120 gives 121. When a note is loaded,
        /// the box is cleared.
        /// </summary>
        void buscaNumeroNota()
        {
            if (txbCodigo.Text == "")
            {
                conn.desconectar();
                // The max aggregate always returns exactly one row, and isnull makes the first
                // number 1 when the company has no NFE rows.
                string cmd = "select isnull(max(NumeroNota),0) + 1 as NumeroNota from NotaFiscalC where ModeloNota = 'NFE' and CodEmp = '" + parametros.CodEmpresa.ToString() + "'";
                SqlCommand sql = new SqlCommand(cmd,conn.conectar());
                conn.conectar();
                SqlDataReader dr = sql.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        if (Convert.ToInt32(dr["NumeroNota"].ToString()) > proximanfeemitente)
                        {
                            numeronota = Convert.ToInt32(dr["NumeroNota"].ToString());
                        }
                        else
                        {
                            numeronota = proximanfeemitente;
                        }
                    }
                }
                conn.desconectar();

                txbNumeroNota.Text = numeronota.ToString();
            }
            else
            {
                txbNumeroNota.Text = "";
            }
        }

        /// <summary>
        /// Each of these menu items switches to its tab and, where one is set, moves focus to that
        /// tab's first field.
        /// </summary>
        private void abaDadosNFeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabDados.SelectedTab = tabDadosNFE;
            txbNomeTipoNotaFiscal.Focus();
        }

        private void abaProdutosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabDados.SelectedTab = tabProdutos;
            txbNomeProduto.Focus();
        }

        private void abaDadosAdicionaisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabDados.SelectedTab = tabDadosAdicionais;
            txbObervacao.Focus();
        }

        private void abaPagamentoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabDados.SelectedTab = tabPagamento;
        }

        /// <summary>
        /// Enter in the unit price box recomputes the line total.
        /// </summary>
        private void txbPrecoVenda_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                calculaPrecoUnitario();
            }
        }
        /// <summary>
        /// Same product as calculaQuantidade, but formatted with four decimals, so 3 × 2,5 shows
        /// "7,5000". An empty quantity is not defaulted here and ends in the "Sem produto" message.
        /// </summary>
        private void calculaPrecoUnitario()
        {
            try
            {
                decimal qtd = decimal.Parse(txbQuantidade.Text);
                decimal preco = decimal.Parse(txbPrecoVenda.Text);
                decimal total = qtd * preco;
                txbPrecoVendaTotal.Text = total.ToString("N4");
            }
            catch
            {
                MessageBox.Show("Sem produto", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// An empty value is replaced by "0,00" before the note and payment totals are recomputed.
        /// </summary>
        private void txbOutrasDespesas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (txbOutrasDespesas.Text == "")
                    txbOutrasDespesas.Text = "0,00";
                atualizaTotais();
                atualizaTotaisPagamento();
            }
        }

        /// <summary>
        /// A discount equal to or above totalprodutos is refused. With products totalling 100, a
        /// discount of 100 is rejected and 99,99 is accepted. Non-numeric text throws from
        /// decimal.Parse, because there is no try block here.
        /// </summary>
        private void txbDesconto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (txbDesconto.Text == "")
                    txbDesconto.Text = "0,00";
                if (decimal.Parse(txbDesconto.Text) >= totalprodutos)
                {
                    MessageBox.Show("Desconto maior que o valor total da nota!");
                    txbDesconto.Focus();
                    return;
                }
                else
                {
                    atualizaTotais();
                    atualizaTotaisPagamento();
                }
            }
        }
    }
}
