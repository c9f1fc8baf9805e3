/*
 * Saves the note on this form to the database and reloads it. chamaGravaNota validates the screen,
 * then takes one of two paths. For a new note, InsereNotaFiscalC writes the header, picks the note
 * number and stores the header's identity in codigonota; keys, payments and items are written
 * after it. For an existing note, its items, keys and payments are deleted and written again. The
 * item grid and the key grid are then reloaded by the number in txbCodigo. Form fields such as
 * codigonota, valortotalnota and iten carry state between these methods, and most queries close
 * the shared conn and open it again around themselves.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Principal
{
    public partial class EmissaoNFE : Form
    {
        /// <summary>
        /// Fills dgvProduto with the stored items of the note numbered in txbCodigo for the current
        /// company. It keeps running counts of rows and quantity, and recomputes the form totals
        /// after each row.
        /// </summary>
        private void buscaNotaFiscalD()
        {
            // The same gate that chamaGravaNota checks first; when it refuses, the grid is left
            // untouched.
            if (!PodeProsseguirComNotaDuranteEdicao())
            {
                return;
            }

            // A true result means the items were loaded from the devolution XML instead, so the
            // database rows must not overwrite them.
            if (CarregarItensDevolucaoXml())
            {
                return;
            }

            // DataSource is cleared before Rows.Clear, because a grid bound to a data source
            // cannot have its rows cleared or added by hand.
            dgvProduto.DataSource = null;
            dgvProduto.Rows.Clear();
            dgvProduto.Refresh();

            // iten restarts at 1 because the OutrasDespesas rule below and the item numbers shown
            // in column 0 both depend on it. valortotalnota is not cleared here; InsereNotaFiscalC
            // clears it after a save.
            qtdentrada = 0;
            itenrodape = 0;
            iten = 1;

            // Closes any connection left open so that the conectar calls below start from a known
            // state.
            conn.desconectar();

            // Only ValorIPI, OrigemCST, BaseIPI and AliquotaDiferido are wrapped in isnull. The
            // other columns that go through decimal.Parse (Quantidade, PrecoTotal, PrecoUnitario,
            // ImpEstUn, ImpNaciUn and the returned-IPI pair) must be non-null, since a null reads
            // as an empty string and decimal.Parse throws on it.
            string pesquisa = "SELECT CodProduto, NomeProduto, Quantidade, PrecoUnitario, PrecoTotal, CSOSN, ICMS, ICMSST, CSTPisCofins, IPI, NCM, CFOP, DescricaoCFOP, Unidade, RedICMS, RedICMSST, IVA, CSTIPI, BaseICMS, ValorICMS, BaseICMSST, ValorICMSST, ImpEstUn, ImpNaciUN, CEST, EAN, PercIPIDevolvido, ValorIPIDevolvido, isnull(ValorIPI,0) ValorIPI, isnull(OrigemCST,0) OrigemCST, isnull(BaseIPI, 0) BaseIPI, CodCSTIBSCBC, CodClassificacaoTributaria, isnull(AliquotaDiferido, 0) AliquotaDiferido  FROM NotaFiscalD WHERE NumeroNota  = @NumeroNota and CodEmp = @CodEmp";
            SqlCommand Cmd = new SqlCommand(pesquisa, conn.conectar());
            Cmd.Parameters.AddWithValue("@NumeroNota", txbCodigo.Text);
            Cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa.ToString());
            conn.conectar();
            SqlDataReader dr = Cmd.ExecuteReader();
            while (dr.Read())
            {
                string ICMS = dr["ICMS"].ToString();
                string RedICMS = dr["RedICMS"].ToString();
                string ICMSST = dr["ICMSST"].ToString();
                string RedICMSST = dr["RedICMSST"].ToString();
                string IVA = dr["IVA"].ToString();
                string IPI = dr["IPI"].ToString();
                string BaseICMS = dr["BaseICMS"].ToString();
                string ValorICMS = dr["ValorICMS"].ToString();
                string BaseICMSST = dr["BaseICMSST"].ToString();
                string ValorICMSST = dr["ValorICMSST"].ToString();
                // decimal.Parse uses the current culture, so the stored value is read back in the
                // machine's own number format.
                decimal BaseIPI = decimal.Parse(dr["BaseIPI"].ToString());

                quantidade = decimal.Parse(dr["Quantidade"].ToString());

                // valorvenda is a form field that the totals code reads. It holds the line total
                // of the row being added.
                valorvenda = decimal.Parse(dr["PrecoTotal"].ToString());

                decimal precounitario = decimal.Parse(dr["PrecoUnitario"].ToString());
                // OutrasDespesas is added once per note, with the first row. For example, rows of
                // 100 and 50 with 10 in other expenses give 160.
                valortotalnota = valorvenda + valortotalnota + (iten == 1 ? decimal.Parse(txbOutrasDespesas.Text) : 0);
                // totalprodutos is added to without being cleared in this method, as
                // valortotalnota is.
                totalprodutos = totalprodutos + valorvenda;
                qtdentrada = qtdentrada + quantidade;


                // These unit tax amounts fill columns 23 and 24, which are summed into the state
                // and national totals at the end of each pass.
                decimal impostoEstadualUnitario = decimal.Parse(dr["ImpEstUn"].ToString());
                decimal impostoNacionalUnitario = decimal.Parse(dr["ImpNaciUn"].ToString());
                decimal percipidevolvido = decimal.Parse(dr["PercIPIDevolvido"].ToString());
                decimal valoripidevolvido = decimal.Parse(dr["ValorIPIDevolvido"].ToString());
                decimal valoripi = decimal.Parse(dr["ValorIPI"].ToString());
                decimal AliquotaDiferido = decimal.Parse(dr["AliquotaDiferido"].ToString());


                // The quantity is rounded to three decimals and shown with three, so 1.23456 is
                // displayed as 1.235 with the current culture's separators.
                decimal numeroformat = Math.Round((decimal.Parse(dr["Quantidade"].ToString())), 3);
                string numeroformatado = numeroformat.ToString("N3");


                // The position of each value is its cell index, and other code reads it by index.
                // Cell 4 holds the unit price, 5 the quantity and 6 the line total. Cell 18 holds
                // DescricaoCFOP, which chamaGravaNota uses as the nature of operation, and cells
                // 23 and 24 hold the state and national unit taxes. Returned IPI value (27) comes
                // before its percentage (28).
                dgvProduto.Rows.Add(iten, Convert.ToInt32(dr["CodProduto"]), dr["NomeProduto"].ToString(), dr["Unidade"].ToString(), precounitario.ToString("N4"), numeroformatado, valorvenda.ToString("N4"), dr["CSOSN"].ToString(), ICMS, RedICMS, ICMSST, RedICMSST, IVA, dr["CSTPisCofins"].ToString(), dr["CSTIPI"].ToString(), IPI, dr["NCM"].ToString(), dr["CFOP"].ToString(), dr["DescricaoCFOP"].ToString(), BaseICMS, ValorICMS, BaseICMSST, ValorICMSST, impostoEstadualUnitario.ToString("N2"), impostoNacionalUnitario.ToString("N2"), dr["CEST"].ToString(), dr["EAN"].ToString(), valoripidevolvido.ToString("N2"), percipidevolvido.ToString("N2"), valoripi.ToString("N2"), dr["OrigemCST"].ToString(), BaseIPI.ToString("N2"), dr["CodCSTIBSCBC"].ToString(), dr["CodClassificacaoTributaria"].ToString(), AliquotaDiferido.ToString("N2"));
                // itenrodape counts rows for the footer label. The quantity label shows the raw
                // running sum, not the N3 text.
                itenrodape = itenrodape + 1;
                lblQuantidade.Text = Convert.ToString(itenrodape);
                lblQntEntrada.Text = Convert.ToString(qtdentrada);

                // The next row gets the next item number. Because iten is now above 1, no later
                // row adds OutrasDespesas again.
                iten = iten + 1;
                dgvProduto.ClearSelection();
                // Scrolls so that the row just added is visible.
                dgvProduto.FirstDisplayedScrollingRowIndex = dgvProduto.RowCount - 1;

                // Both totals are recomputed after every row, so they are already correct when the
                // loop ends.
                atualizaTotais();
                atualizaTotaisPagamento();

                // The natural operation is only copied when no note number is set and exactly one
                // row is in the grid.
                if (txbCodigo.Text == "")
                {
                    if (dgvProduto.RowCount == 1)
                        txbNaturezaOperacao.Text = txbDescricaoCFOP.Text;
                }

                // Sums cell 23 over every row, with a null cell counted as 0. The cells hold N2
                // text that Convert.ToDecimal parses back with the current culture. The sum is
                // redone on each pass, so after the last row it covers the whole note.
                txbTotalTributosEstaduais.Text = dgvProduto.Rows.Cast<DataGridViewRow>().Sum(e => Convert.ToDecimal(e.Cells[23].Value ?? (object)0)).ToString("N2");
                txbTotalTributosNacionais.Text = dgvProduto.Rows.Cast<DataGridViewRow>().Sum(e => Convert.ToDecimal(e.Cells[24].Value ?? (object)0)).ToString("N2");
            }
            // When the query returns no rows the grid stays empty and the totals are not
            // recomputed.
            conn.desconectar();
        }

        /// <summary>
        /// Proposes the next NFE number for the current company: the highest stored number plus
        /// one. With no NFE rows yet, isnull turns the maximum into 0 and the result is 1.
        /// </summary>
        private int buscaNumeroNotaNova()
        {
            conn.desconectar();
            // Only NotaFiscalC rows with ModeloNota 'NFE' count, so numbers for other models are
            // kept apart.
            string pesquisa = "select isnull(max(NumeroNota),0) + 1 as NumeroNota from NotaFiscalC where ModeloNota = 'NFE' and CodEmp = '" + parametros.CodEmpresa.ToString() + "'";
            SqlCommand Cmd = new SqlCommand(pesquisa, conn.conectar());
            conn.conectar();
            SqlDataReader dr = Cmd.ExecuteReader();
            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    // The query is an aggregate, so the first row holds the answer and the method
                    // returns as soon as it reads it.
                    return int.Parse(dr["NumeroNota"].ToString());
                }

            }
            conn.desconectar();
            // 0 is also the value InsereNotaFiscalC returns to mean that saving failed.
            return 0;
        }

        /// <summary>
        /// Writes the header row of a new note and returns its number, or 0 when nothing was saved.
        /// On success it sets codigonota to the new row's identity, which the key and payment
        /// inserts use as their parent code. It also moves Empresa.ProximaNFE one past the number
        /// it used.
        /// </summary>
        private int InsereNotaFiscalC()
        {
            // Checked again here so that the header is never written for an empty item grid.
            if (dgvProduto.RowCount < 1)
            {
                MessageBox.Show("Insira o produto", "Venda", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return 0;
            }

            // The number is the larger of max+1 and the company's ProximaNFE. For example, max+1 =
            // 42 with ProximaNFE = 50 gives 50, and ProximaNFE then becomes 51.
            int numero = buscaNumeroNotaNova();
            conn.desconectar();
            int ProximaNFE = 0;
            string pesquisa = "SELECT ProximaNFE, ObservacaoNotaFiscal, RegimeEmpresa from Empresa where Codigo = '" + parametros.CodEmpresa.ToString() + "'";
            SqlCommand Cmd = new SqlCommand(pesquisa, conn.conectar());
            conn.conectar();
            SqlDataReader dr = Cmd.ExecuteReader();
            while (dr.Read())
            {
                // If several Empresa rows matched, the last one read wins. If none matched,
                // ProximaNFE stays 0 and max+1 is used.
                ProximaNFE = int.Parse(dr["ProximaNFE"].ToString());
            }
            conn.desconectar();

            if (ProximaNFE > numero)
                numero = ProximaNFE;

            string horasaida = txbDataAtual.Text;
            // The issue date and time are sent with minute precision in a sortable format that SQL
            // Server reads the same way in any language.
            horasaida = DateTime.Parse(txbDataAtual.Text).ToString("yyyy-MM-dd HH:mm");

            string horasaidasql = txbDataSaida.Text;
            horasaidasql = DateTime.Parse(txbDataSaida.Text).ToString("yyyy-MM-dd");

            string dataHoraSaidaFormatada = "";
            try
            {
                string dataHoraSaida = horasaidasql + " " + txbHoraSaidaNFe.Text;
                // The exit date is joined to the typed hour and parsed exactly, so an hour such as
                // "14:30" is stored as "14:30:00". A blank or malformed hour makes ParseExact
                // throw; the catch then returns 0 before anything is written.
                dataHoraSaidaFormatada = DateTime.ParseExact(dataHoraSaida, "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture).ToString("yyyy-MM-dd HH:mm:ss");
            }
            catch
            {
                MessageBox.Show("Verifique se a data hora de saída está correta para continuar!");
                return 0;
            }

            // The labels and boxes hold pt-BR numbers. Dropping the thousands dots and then
            // turning the comma into a dot makes text SQL Server can convert, so "1.234,56"
            // becomes "1234.56". The same two steps are repeated for each amount below.
            string TotalProduto = lblTotalProduto.Text;
            TotalProduto = TotalProduto.Replace(".", "");
            TotalProduto = TotalProduto.Replace(',', '.');

            string TotalNota = lblTotalNota.Text;
            TotalNota = TotalNota.Replace(".", "");
            TotalNota = TotalNota.Replace(',', '.');

            string Desconto = System.Convert.ToString(txbDesconto.Text);
            Desconto = Desconto.Replace(".", "");
            Desconto = Desconto.Replace(',', '.');

            string OutrasDespesas = System.Convert.ToString(txbOutrasDespesas.Text);
            OutrasDespesas = OutrasDespesas.Replace(".", "");
            OutrasDespesas = OutrasDespesas.Replace(',', '.');

            string BaseICMS = System.Convert.ToString(lblBaseICMS.Text);
            BaseICMS = BaseICMS.Replace(".", "");
            BaseICMS = BaseICMS.Replace(',', '.');

            string ValorICMS = System.Convert.ToString(lblValorICMS.Text);
            ValorICMS = ValorICMS.Replace(".", "");
            ValorICMS = ValorICMS.Replace(',', '.');

            string BaseICMSST = System.Convert.ToString(lblBaseICMSST.Text);
            BaseICMSST = BaseICMSST.Replace(".", "");
            BaseICMSST = BaseICMSST.Replace(',', '.');

            string ValorICMSST = System.Convert.ToString(lblValorICMSST.Text);
            ValorICMSST = ValorICMSST.Replace(".", "");
            ValorICMSST = ValorICMSST.Replace(',', '.');

            string ValorIPI = System.Convert.ToString(lblValorIPI.Text);
            ValorIPI = ValorIPI.Replace(".", "");
            ValorIPI = ValorIPI.Replace(',', '.');

            string ValorIPIDevolvido = System.Convert.ToString(txbValorIPIDevolvido.Text);
            ValorIPIDevolvido = ValorIPIDevolvido.Replace(".", "");
            ValorIPIDevolvido = ValorIPIDevolvido.Replace(',', '.');

            string QuantidadeTransportadora = System.Convert.ToString(txbQuantidadeTransportadora.Text);
            QuantidadeTransportadora = QuantidadeTransportadora.Replace(".", "");
            QuantidadeTransportadora = QuantidadeTransportadora.Replace(',', '.');

            string PesoBrutoTransportadora = System.Convert.ToString(txbPesoBrutoTransportadora.Text);
            PesoBrutoTransportadora = PesoBrutoTransportadora.Replace(".", "");
            PesoBrutoTransportadora = PesoBrutoTransportadora.Replace(',', '.');

            string PesoLiquidoTransportadora = System.Convert.ToString(txbPesoLiquidoTransportadora.Text);
            PesoLiquidoTransportadora = PesoLiquidoTransportadora.Replace(".", "");
            PesoLiquidoTransportadora = PesoLiquidoTransportadora.Replace(',', '.');

            string ValorFrete = System.Convert.ToString(txbValorFrete.Text);
            ValorFrete = ValorFrete.Replace(".", "");
            ValorFrete = ValorFrete.Replace(',', '.');

            // The destination code is the combo position plus one: the first item gives 1, and no
            // selection (index -1) gives 0.
            int DadosCBSIBS = Convert.ToInt32(cmbDestinoOperacao.SelectedIndex) + 1;

            string TipoTransportadora = "";

            // The first checked radio sets the freight type. If none is checked, an empty string
            // is stored.
            if (radioCIF.Checked)
                TipoTransportadora = "CIF";
            else if (radioDES.Checked)
                TipoTransportadora = "DES";
            else if (radioFOB.Checked)
                TipoTransportadora = "FOB";
            else if (radioREM.Checked)
                TipoTransportadora = "REM";
            else if (radioSEM.Checked)
                TipoTransportadora = "SEM";
            else if (radioTER.Checked)
                TipoTransportadora = "TER";


            // The note is an exit ("S") unless the entry radio is checked.
            string EntradaSaida = "S";

            if (radioEntrada.Checked)
                EntradaSaida = "E";

            try
            {
                conn.conectar();
                // Status starts as 'PENDENTE' and ModeloNota as 'NFE'. DataHora and DataEmissao
                // come from the server clock, not from the form. The trailing SELECT returns the
                // identity of the inserted header, read below with ExecuteScalar.
                string sqlInsert = "INSERT INTO NotaFiscalC"
                + "(NumeroNota, CodCliente, NomeCliente, CPF, RG, ContribuinteICMS, Finalidade, Status, BaseICMS, ValorICMS, BaseICMSST, ValorICMSST, ValorIPI, TotalProdutos, TotalNota, Desconto, OutrasDespesas, DadosAdicionais, ModeloNota, CodEmp, DataHora, Usuario, CodTipoNotaFiscal, NomeTipoNotaFiscal, CodDestinoOperacao, NomeDestinoOperacao, NaturezaOperacao, Endereco, Cidade, Bairro, Estado, CodTipoContribuinte, NomeTipoContribuinte, NumeroEndereco, CEP, Email, IBGE, FisicaJuridica, DataHoraEmissao, DataHoraSaida, DataEmissao, TotalIPIDevolvido, TipoTransportadora, CodTransportadora, NomeTransportadora, CNPJTransportadora, IETransportadora, EnderecoTransportadora, CidadeTransportadora, PlacaTransportadora, UFVeiculoTransportadora, QuantidadeTransportadora, PesoBrutoTransportadora, PesoLiquidoTransportadora, EspecieTransportadora, MarcaTransportadora, UFTransportadora, NumeroVolumeTransportadora, ClienteFornecedor, EntradaSaida, NumeroPedidoCliente, Serie, ValorFrete)" +
                " VALUES (@NumeroNota" +
                ", @CodCliente" +
                ", @NomeCliente" +
                ", @CPF" +
                ", @RG" +
                ", @ContribuinteICMS" +
                ", @Finalidade" +
                ", 'PENDENTE'" +
                ", @BaseICMS" +
                ", @ValorICMS" +
                ", @BaseICMSST" +
                ", @ValorICMSST" +
                ", @ValorIPI" +
                ", @TotalProdutos" +
                ", @TotalNota" +
                ", @Desconto" +
                ", @OutrasDespesas" +
                ", @DadosAdicionais" +
                ", 'NFE'" +
                ", @CodEmp" +
                ", getdate()" +
                ", @Usuario" +
                ", @CodTipoNotaFiscal" +
                ", @NomeTipoNotaFiscal" +
                ", @CodDestinoOperacao" +
                ", @NomeDestinoOperacao" +
                ", @NaturezaOperacao" +
                ", @Endereco" +
                ", @Cidade" +
                ", @Bairro" +
                ", @Estado" +
                ", @CodTipoContribuinte" +
                ", @NomeTipoContribuinte" +
                ", @NumeroEndereco" +
                ", @CEP" +
                ", @Email" +
                ", @IBGE" +
                ", @FisicaJuridica" +
                ", @DataHoraEmissao" +
                ", @DataHoraSaida" +
                ", getdate()" +
                ", @TotalIPIDevolvido" +
                ", @TipoTransportadora" +
                ", @CodTransportadora" +
                ", @NomeTransportadora" +
                ", @CNPJTransportadora" +
                ", @IETransportadora" +
                ", @EnderecoTransportadora" +
                ", @CidadeTransportadora" +
                ", @PlacaTransportadora" +
                ", @UFVeiculoTransportadora" +
                ", @QuantidadeTransportadora" +
                ", @PesoBrutoTransportadora" +
                ", @PesoLiquidoTransportadora" +
                ", @EspecieTransportadora" +
                ", @MarcaTransportadora" +
                ", @UFTransportadora" +
                ", @NumeroVolumeTransportadora" +
                ", @ClienteFornecedor" +
                ", @EntradaSaida" +
                ", @NumeroPedidoCliente" +
                ", @Serie" +
                ", @ValorFrete" +
                "); SELECT CAST(SCOPE_IDENTITY() AS int)";

                SqlCommand cmdNota = new SqlCommand(sqlInsert, conn.conectar());
                cmdNota.Parameters.AddWithValue("@NumeroNota", numero.ToString());
                cmdNota.Parameters.AddWithValue("@CodCliente", txbCodCliente.Text);
                cmdNota.Parameters.AddWithValue("@NomeCliente", txbNomeCliente.Text);
                cmdNota.Parameters.AddWithValue("@CPF", txbCPF.Text);
                cmdNota.Parameters.AddWithValue("@RG", txbRG.Text);
                cmdNota.Parameters.AddWithValue("@ContribuinteICMS", txbContribuinteICMS.Text);
                cmdNota.Parameters.AddWithValue("@Finalidade", cmbFinalidade.Text);
                cmdNota.Parameters.AddWithValue("@BaseICMS", BaseICMS);
                cmdNota.Parameters.AddWithValue("@ValorICMS", ValorICMS);
                cmdNota.Parameters.AddWithValue("@BaseICMSST", BaseICMSST);
                cmdNota.Parameters.AddWithValue("@ValorICMSST", ValorICMSST);
                cmdNota.Parameters.AddWithValue("@ValorIPI", ValorIPI);
                cmdNota.Parameters.AddWithValue("@TotalProdutos", TotalProduto);
                cmdNota.Parameters.AddWithValue("@TotalNota", TotalNota);
                cmdNota.Parameters.AddWithValue("@Desconto", Desconto);
                cmdNota.Parameters.AddWithValue("@OutrasDespesas", OutrasDespesas);
                cmdNota.Parameters.AddWithValue("@DadosAdicionais", txbObervacao.Text);
                cmdNota.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa.ToString());
                cmdNota.Parameters.AddWithValue("@Usuario", Convert.ToString(parametros.usuario) ?? "");
                cmdNota.Parameters.AddWithValue("@CodTipoNotaFiscal", txbCodTipoNotaFiscal.Text);
                cmdNota.Parameters.AddWithValue("@NomeTipoNotaFiscal", txbNomeTipoNotaFiscal.Text);
                cmdNota.Parameters.AddWithValue("@CodDestinoOperacao", DadosCBSIBS.ToString());
                cmdNota.Parameters.AddWithValue("@NomeDestinoOperacao", cmbDestinoOperacao.Text);
                cmdNota.Parameters.AddWithValue("@NaturezaOperacao", txbNaturezaOperacao.Text);
                cmdNota.Parameters.AddWithValue("@Endereco", txbEndereco.Text);
                cmdNota.Parameters.AddWithValue("@Cidade", txbCidade.Text);
                cmdNota.Parameters.AddWithValue("@Bairro", txbBairro.Text);
                cmdNota.Parameters.AddWithValue("@Estado", txbEstado.Text);
                cmdNota.Parameters.AddWithValue("@CodTipoContribuinte", txbCodTipoContribuinte.Text);
                cmdNota.Parameters.AddWithValue("@NomeTipoContribuinte", txbNomeTipoContribuinte.Text);
                cmdNota.Parameters.AddWithValue("@NumeroEndereco", txbNumeroEndereco.Text);
                cmdNota.Parameters.AddWithValue("@CEP", txbCEP.Text);
                cmdNota.Parameters.AddWithValue("@Email", txbEmail.Text);
                cmdNota.Parameters.AddWithValue("@IBGE", lblIBGE.Text);
                cmdNota.Parameters.AddWithValue("@FisicaJuridica", lblFisicaJuridica.Text);
                cmdNota.Parameters.AddWithValue("@DataHoraEmissao", horasaida);
                cmdNota.Parameters.AddWithValue("@DataHoraSaida", dataHoraSaidaFormatada);
                cmdNota.Parameters.AddWithValue("@TotalIPIDevolvido", ValorIPIDevolvido);
                cmdNota.Parameters.AddWithValue("@TipoTransportadora", TipoTransportadora);
                cmdNota.Parameters.AddWithValue("@CodTransportadora", txbCodTransportadora.Text);
                cmdNota.Parameters.AddWithValue("@NomeTransportadora", txbNomeTransportadora.Text);
                cmdNota.Parameters.AddWithValue("@CNPJTransportadora", txbCPFTransportadora.Text);
                cmdNota.Parameters.AddWithValue("@IETransportadora", txbRGTransportadora.Text);
                cmdNota.Parameters.AddWithValue("@EnderecoTransportadora", txbEnderecoTransportadora.Text);
                cmdNota.Parameters.AddWithValue("@CidadeTransportadora", txbCidadeTransportadora.Text);
                cmdNota.Parameters.AddWithValue("@PlacaTransportadora", txbPlacaTranportadora.Text);
                cmdNota.Parameters.AddWithValue("@UFVeiculoTransportadora", cmbUFTransportadora.Text);
                cmdNota.Parameters.AddWithValue("@QuantidadeTransportadora", QuantidadeTransportadora);
                cmdNota.Parameters.AddWithValue("@PesoBrutoTransportadora", PesoBrutoTransportadora);
                cmdNota.Parameters.AddWithValue("@PesoLiquidoTransportadora", PesoLiquidoTransportadora);
                cmdNota.Parameters.AddWithValue("@EspecieTransportadora", txbEspecieTransportadora.Text);
                cmdNota.Parameters.AddWithValue("@MarcaTransportadora", txbMarcaTransportadora.Text);
                cmdNota.Parameters.AddWithValue("@UFTransportadora", txbUFTransportadora.Text);
                cmdNota.Parameters.AddWithValue("@NumeroVolumeTransportadora", txbNumeroVolumeTransportadora.Text);
                cmdNota.Parameters.AddWithValue("@ClienteFornecedor", lblClienteFornecedor.Text);
                cmdNota.Parameters.AddWithValue("@EntradaSaida", EntradaSaida);
                cmdNota.Parameters.AddWithValue("@NumeroPedidoCliente", txbNumeroPedidoXPed.Text);
                cmdNota.Parameters.AddWithValue("@Serie", serieemitente.ToString());
                cmdNota.Parameters.AddWithValue("@ValorFrete", ValorFrete);

                // codigonota must be set before insereChaveReferenciada and
                // insereNotaFiscalPagamento run, because on the new-note path they use it as
                // CodNotaFiscalC.
                codigonota = Convert.ToInt32(cmdNota.ExecuteScalar());
                conn.desconectar();
            }
            catch (Exception e)
            {
                // Any insert error is shown and 0 is returned before ProximaNFE is changed, so the
                // counter moves only after the header row exists.
                MessageBox.Show(e.Message);

                return 0;
            }

            int numeroafrente = numero;
            numeroafrente++;
            conn.desconectar();
            conn.conectar();
            // Stores the number after the one just used, so the next call to this method starts
            // from at least that value.
            comando.CommandText = "Update Empresa set ProximaNFE = '" + numeroafrente.ToString() + "' where codigo = '" + parametros.CodEmpresa.ToString() + "'";

            comando.ExecuteNonQuery();
            conn.desconectar();
            // buscaNotaFiscalD adds to valortotalnota without clearing it, so this reset lets the
            // reload after saving start from zero.
            valortotalnota = 0;

            return numero;

        }

        /// <summary>
        /// Menu action that saves the note. A devolution-XML session is saved by
        /// GravarDevolucaoXml, with any exception shown as a warning. Every other case goes through
        /// chamaGravaNota, whose result is not used here.
        /// </summary>
        private void dinheiroToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This branch skips the edit gate that chamaGravaNota checks first.
            if (contextoDevolucaoXml != null)
            {
                try
                {
                    GravarDevolucaoXml();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, "Gravar devolucao", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                return;
            }

            chamaGravaNota();
        }

/// <summary>
/// Validates the screen, then either creates a new note (empty txbCodigo) or replaces the items,
/// keys and payments of an existing one. After that it reloads everything from the database.
/// False when the note was not saved: a check failed or a step's insert failed.
/// </summary>
private bool chamaGravaNota()
{
    // The edit gate is checked before anything else, including the devolution-XML branch.
    if (!PodeProsseguirComNotaDuranteEdicao())
    {
        return false;
    }

    // When a devolution-XML session is active, none of the checks below apply. Any exception from
    // GravarDevolucaoXml propagates to the caller.
    if (contextoDevolucaoXml != null)
    {
        GravarDevolucaoXml();
        return true;
    }

    // "  :" is what the hour box holds when nothing was typed in it.
    if (txbHoraSaidaNFe.Text == "  :")
    {
        MessageBox.Show("Hora de sáída não pode ficar em branco");
        txbHoraSaidaNFe.Focus();
        return false;
    }
    // Notes whose status is ENVIADA, CANCELADA or INUTILIZADA are read-only; only other statuses
    // reach the save steps.
    if (txbStatusNFe.Text == "ENVIADA")
    {
        MessageBox.Show("Não pode gravar uma nota enviada!");
        txbCodigo.Focus();
        return false;
    }
    if (txbStatusNFe.Text == "CANCELADA")
    {
        MessageBox.Show("Não pode gravar uma nota cancelada!");
        txbCodigo.Focus();
        return false;
    }
    if (txbStatusNFe.Text == "INUTILIZADA")
    {
        MessageBox.Show("Não pode gravar uma nota inutilizada!");
        txbCodigo.Focus();
        return false;
    }
    if (dgvProduto.RowCount < 1)
    {
        MessageBox.Show("Deve ser inserido pelo menos um produto");
        tabDados.SelectedTab = tabProdutos;
        txbNomeProduto.Focus();
        return false;
    }

    // An empty nature of operation is filled from the first row's cell 18, which holds
    // DescricaoCFOP. The value is used only if it is not empty.
    if (txbNaturezaOperacao.Text == "")
    {
        string natureza = "";
        if (dgvProduto.Rows.Count > 0)
        {
            // Convert.ToString is not used here, so a null cell 18 in row 0 throws at this point.
            natureza = dgvProduto.Rows[0].Cells[18].Value.ToString();
        }

        if (natureza != "")
            txbNaturezaOperacao.Text = natureza;
    }

    try
    {
        string data = txbDataAtual.Text;
        DateTime d1 = Convert.ToDateTime(data);
        string format = d1.ToString("dd-MM-yyyy");
        // The round trip through "dd-MM-yyyy" drops the time from the issue date, leaving
        // midnight. An issue on the same day as the exit therefore passes at any exit hour; only a
        // later issue day is rejected.
        d1 = Convert.ToDateTime(format);

        string sql = DateTime.Parse(txbDataSaida.Text).ToString("yyyy-MM-dd");
        string dataHoraSaida = sql + " " + txbHoraSaidaNFe.Text;
        // The exit moment is built and parsed the same way as in InsereNotaFiscalC, so a value
        // that passes here also parses there.
        DateTime dataHoraSaidaDate = DateTime.ParseExact(dataHoraSaida, "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);

        if (DateTime.Compare(Convert.ToDateTime(d1), dataHoraSaidaDate) > 0)
        {
            MessageBox.Show("Data de emissão maior que a data de saída!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }
    }
    catch
    {
        MessageBox.Show("Verifique a data e hora de saída para continuar!");
        return false;
    }

    try
    {
        DateTime d21 = System.DateTime.Now;
        // The current time is cut to whole minutes, which is the precision of the exit hour it is
        // compared with.
        string data = d21.ToString("dd-MM-yyyy HH:mm");
        DateTime d1 = Convert.ToDateTime(data);

        string sql = DateTime.Parse(txbDataSaida.Text).ToString("yyyy-MM-dd");
        string dataHoraSaida = sql + " " + txbHoraSaidaNFe.Text;
        DateTime dataHoraSaidaDate = DateTime.ParseExact(dataHoraSaida, "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);

        // An exit moment already in the past is moved to now. For example, an exit at 08:00 today,
        // saved at 10:15, becomes today at 10:15.
        if (DateTime.Compare(Convert.ToDateTime(d1), dataHoraSaidaDate) > 0)
        {
            txbDataSaida.Text = DateTime.Now.ToString("dd/MM/yyyy");
            txbHoraSaidaNFe.Text = DateTime.Now.ToString("HH:mm");
        }
    }
    catch
    {
        MessageBox.Show("Verifique a data e hora de saída para continuar!");
        return false;
    }

    // Any text other than exactly "0,00" counts as an open difference. It blocks the save unless
    // the purpose is DEVOLUÇÃO, which may be saved without a payment.
    if (lblDiferenca.Text != "0,00")
    {
        if (cmbFinalidade.Text != "DEVOLUÇÃO")
        {
            MessageBox.Show("Deve ser inserido pelo menos um pagamento");
            tabDados.SelectedTab = tabPagamento;
            cmbMeioPagamento.Focus();
            return false;
        }
    }

    // A COMPLEMENTAR note is saved with unit price (cell 4), line total (cell 6) and quantity
    // (cell 5) set to "0,00" in every row. The grid keeps these zeros after the save.
    if (cmbFinalidade.Text == "COMPLEMENTAR")
    {
        MessageBox.Show("Escolhida a finalidade COMPLEMENTAR\nO valor dos produtos serão zerados!");
        for (int d = 0; d < dgvProduto.RowCount; d++)
        {
            dgvProduto.Rows[d].Cells[4].Value = "0,00";
            dgvProduto.Rows[d].Cells[6].Value = "0,00";
            dgvProduto.Rows[d].Cells[5].Value = "0,00";
        }
    }

    // An empty txbCodigo means the note has no number yet, so a new header is created. Otherwise
    // the existing note is rewritten.
    if (txbCodigo.Text == "")
    {
        // A DEVOLUÇÃO note needs at least one referenced key before anything is written. The same
        // check is repeated on the edit path.
        if (cmbFinalidade.Text == "DEVOLUÇÃO")
        {
            if (dgvChaveReferenciada.RowCount < 1)
            {
                MessageBox.Show("Deve ser informado pelo menos uma chave de referência!");
                tabDados.SelectedTab = tabReferencia;
                txbChaveReferenciada.Focus();
                return false;
            }
        }

        // Both are cleared so that the insert steps cannot pick up the code of a note saved
        // earlier on this form.
        codigonota = 0;
        numeronota = 0;

        // The header comes first. Its insert fills codigonota, which the key,
        // payment and item inserts use as their parent code. Reversing this order would link the
        // children to a stale or zero code.
        int numero = InsereNotaFiscalC();
        // Each step has its own transaction, so when a later step fails, false is returned while
        // the rows of the earlier steps stay stored.
        if (numero == 0)
            return false;
        
        if (!insereChaveReferenciada())
            return false;
        
        if (!insereNotaFiscalPagamento())
            return false;
        
        if (!InsereNotaFiscalD())
            return false;
        
        // The item and key reloads below query by txbCodigo.Text.
        buscaNotaFiscalC(numero);
        
        buscaNotaFiscalD();
        
        buscaNotaFiscalChaveReferenciada();

        }
        else
        {
            if (cmbFinalidade.Text == "DEVOLUÇÃO")
            {
                if (dgvChaveReferenciada.RowCount < 1)
                {
                    MessageBox.Show("Deve ser informado pelo menos uma chave de referência!");
                    tabDados.SelectedTab = tabReferencia;
                    txbChaveReferenciada.Focus();
                    return false;
                }
            }


            // The header is updated first. Then its identity code is looked up, so that the child
            // rows can be deleted by CodNotaFiscalC.
            atualizaNotaFiscalC();

            int numerorota = 0;

            conn.desconectar();
            // The note is found by number, company and model 'NFE', the same key
            // buscaNumeroNotaNova numbers by.
            string pesquisac = "select codigo from NotaFiscalC where NumeroNota = @NumeroNota and CodEmp = @CodEmp and ModeloNota = 'NFE'";
            SqlCommand Cmdc = new SqlCommand(pesquisac, conn.conectar());
            Cmdc.Parameters.AddWithValue("@NumeroNota", txbCodigo.Text);
            Cmdc.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa.ToString());
            conn.conectar();
            using (IDataReader idr = Cmdc.ExecuteReader())
            {
                // Only the first matching row is read. If no row matches, reading column 0 throws.
                idr.Read();
                numerorota = int.Parse(idr[0].ToString());

            }
            conn.desconectar();

            conn.conectar();
            // Items, keys and payments are each deleted with a separate command before being
            // inserted again, so the stored children always match the grids after a full save.
            comando.CommandText = "Delete from NotaFiscalD where CodNotaFiscalC = '" + numerorota.ToString() + "'";
            comando.ExecuteNonQuery();
            conn.desconectar();

            conn.desconectar();
            conn.conectar();
            comando.CommandText = "Delete from NotaFiscalChaveReferenciada where CodNotaFiscalC = '" + numerorota.ToString() + "'";
            comando.ExecuteNonQuery();
            conn.desconectar();

            conn.desconectar();
            conn.conectar();
            comando.CommandText = "Delete from NotaFiscalPagamento where CodNotaFiscalC = '" + numerorota.ToString() + "'";
            comando.ExecuteNonQuery();
            conn.desconectar();

            // On this path the inserts take their parent code from lblCodNotaFiscalC.Text, not
            // from codigonota, so the order payments, keys, items does not depend on the lookup
            // above.
            if (!insereNotaFiscalPagamento())
                return false;
            
            if (!insereChaveReferenciada())
                return false;
            
            if (!InsereNotaFiscalD())
                return false;
            
            // txbCodigo must hold a number here; int.Parse throws on any other text.
            buscaNotaFiscalC(int.Parse(txbCodigo.Text));
            
            buscaNotaFiscalD();
            
            buscaNotaFiscalChaveReferenciada();
        }
        return true;
    }

        /// <summary>
        /// Fills dgvChaveReferenciada with the referenced keys stored for the note numbered in
        /// txbCodigo, numbering the rows from 1.
        /// </summary>
        private void buscaNotaFiscalChaveReferenciada()
        {
            // indice is the row number shown in column 0. It is reset so the reload starts again
            // at 1.
            indice = 0;
            dgvChaveReferenciada.DataSource = null;
            dgvChaveReferenciada.Rows.Clear();
            dgvChaveReferenciada.Refresh();
            conn.desconectar();

            // The keys are found by note number and company, not by the header's identity code.
            string pesquisa = "SELECT ChaveReferenciada from NotaFiscalChaveReferenciada WHERE NumeroNota  = @NumeroNota and CodEmp = @CodEmp";
            SqlCommand Cmd = new SqlCommand(pesquisa, conn.conectar());
            Cmd.Parameters.AddWithValue("@NumeroNota", txbCodigo.Text);
            Cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa.ToString());
            conn.conectar();
            SqlDataReader dr = Cmd.ExecuteReader();
            while (dr.Read())
            {
                indice = indice + 1;
                dgvChaveReferenciada.Rows.Add(indice, dr["ChaveReferenciada"].ToString());
                dgvChaveReferenciada.ClearSelection();
                // Keeps the key just added in view.
                dgvChaveReferenciada.FirstDisplayedScrollingRowIndex = dgvChaveReferenciada.RowCount - 1;
            }

            conn.desconectar();
        }

        /// <summary>
        /// Writes one row per referenced key. A new note uses codigonota and txbNumeroNota; an
        /// existing one uses the code label and txbCodigo. The rows go in one transaction: on an
        /// insert error the rows before it are rolled back, the error is shown and false is
        /// returned so the save stops.
        /// </summary>
        private bool insereChaveReferenciada()
        {
            // With no keys, nothing is written, the selected tab does not change, and true is
            // returned.
            if (dgvChaveReferenciada.RowCount > 0)
            {
                string sSQL = "insert into NotaFiscalChaveReferenciada(CodNotaFiscalC, NumeroNota, ChaveReferenciada, CodEmp)values (@CodNotaFiscalC, @NumeroNota, @ChaveReferenciada, @CodEmp)";

                SqlTransaction transacao = null;
                try
                {
                    // One transaction covers every key row, so a failure leaves none of this
                    // call's rows stored.
                    transacao = conn.conectar().BeginTransaction();

                    for (int i = 0; i < dgvChaveReferenciada.RowCount; i++)
                    {
                        // Each command is given the transaction, which SqlClient requires for any
                        // command run on a connection that has an open transaction.
                        SqlCommand command = new SqlCommand(sSQL, conn.conectar(), transacao);
                        if (txbCodigo.Text == "")
                        {
                            command.Parameters.AddWithValue("@CodNotaFiscalC", codigonota);
                            command.Parameters.AddWithValue("@NumeroNota", txbNumeroNota.Text);
                        }
                        else
                        {
                            command.Parameters.AddWithValue("@CodNotaFiscalC", lblCodNotaFiscalC.Text);
                            command.Parameters.AddWithValue("@NumeroNota", txbCodigo.Text);
                        }
                        // Cell 1 holds the key text; cell 0 is only the row number that the reload
                        // fills in.
                        command.Parameters.AddWithValue("@ChaveReferenciada", dgvChaveReferenciada.Rows[i].Cells[1].Value);
                        command.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
                        command.CommandText = sSQL;

                        command.ExecuteNonQuery();
                    }
                    transacao.Commit();

                }
                catch (Exception ez)
                {
                    transacao?.Rollback();
                    MessageBox.Show(ez.Message, "Mensagem", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // After a successful write, the main data tab is shown again with focus on the
                // note number.
                tabDados.SelectedTab = tabDadosNFE;
                txbCodigo.Focus();
            }
            return true;
        }

        /// <summary>
        /// Writes one row per payment with the same parent rule as the keys. Cell 3 holds the
        /// amount in pt-BR format, and cell 4 holds a date that must parse. The rows go in one
        /// transaction: a bad date or an insert error rolls back the rows before it, the error is
        /// shown and false is returned so the save stops.
        /// </summary>
        private bool insereNotaFiscalPagamento()
        {
            // Unlike the keys, this runs even when the payment grid is empty. An empty transaction
            // is then committed and true is returned.
            string sSQL = "insert into NotaFiscalPagamento (CodNotaFiscalC, NumeroNota, MeioPagamento, IndicadorPagamento, Valor, DataVencimento, CodEmp)values (@CodNotaFiscalC, @NumeroNota, @MeioPagamento, @IndicadorPagamento, @Valor, @DataVencimento, @CodEmp)";

            SqlTransaction transacao = null;
            try
            {
                // The same all-or-nothing transaction as the key insert, with each command given
                // the transaction.
                transacao = conn.conectar().BeginTransaction();

                for (int i = 0; i < dgvPagamento.RowCount; i++)
                {
                    SqlCommand command = new SqlCommand(sSQL, conn.conectar(), transacao);

                    // The amount in cell 3 goes through the same pt-BR conversion as the header
                    // totals, so "1.234,56" is sent as "1234.56".
                    string Valor = System.Convert.ToString(dgvPagamento.Rows[i].Cells[3].Value);
                    Valor = Valor.Replace(".", "");
                    Valor = Valor.Replace(',', '.');

                    // The due date in cell 4 is parsed with the current culture and sent as
                    // yyyy-MM-dd. A null cell or unreadable text throws, which rolls back and
                    // returns false.
                    string sql = DateTime.Parse(dgvPagamento.Rows[i].Cells[4].Value.ToString()).ToString("yyyy-MM-dd");
                    if (txbCodigo.Text == "")
                    {
                        command.Parameters.AddWithValue("@CodNotaFiscalC", codigonota);
                        command.Parameters.AddWithValue("@NumeroNota", txbNumeroNota.Text);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("@CodNotaFiscalC", lblCodNotaFiscalC.Text);
                        command.Parameters.AddWithValue("@NumeroNota", txbCodigo.Text);
                    }
                    // Cell 1 holds the payment means and cell 2 the payment indicator; both are
                    // passed through as they stand.
                    command.Parameters.AddWithValue("@MeioPagamento", dgvPagamento.Rows[i].Cells[1].Value);
                    command.Parameters.AddWithValue("@IndicadorPagamento", dgvPagamento.Rows[i].Cells[2].Value);
                    command.Parameters.AddWithValue("@Valor", Valor);
                    command.Parameters.AddWithValue("@DataVencimento", sql);
                    command.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);
                    command.CommandText = sSQL;

                    command.ExecuteNonQuery();
                }
                transacao.Commit();

            }
            catch (Exception ez)
            {
                transacao?.Rollback();
                MessageBox.Show(ez.Message, "Mensagem", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Reached on success only, including when the grid is empty.
            tabDados.SelectedTab = tabDadosNFE;
            txbCodigo.Focus();
            return true;
        }
    }
}
