/*
 * Builds the item groups of an electronic invoice from the rows stored for a note, and the
 * unloading-city groups of a transport manifest. CriarDet reads three things from SQL Server: the
 * note's items, the company's PIS, COFINS and CBS rates, and each product's tax setup. It spreads
 * the note's discount, other expenses and freight across the items, then calls the PIS, COFINS,
 * IPI, ICMS, IBS/CBS and fuel builders for each item's groups. Besides the returned list, it
 * leaves running totals in fields of the class: approximate taxes, PIS, COFINS, IBS/CBS values and
 * base, and fuel quantity. CriarIBSCBS also writes each item's IBS/CBS figures to the
 * NotaFiscalImpostos table, so building the items changes the database.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Management;
using System.Xml;
using Unimake.Business.DFe.Xml.MDFe;
using Unimake.Business.DFe.Xml.NFe;
using Xml = Unimake.Business.DFe.Xml;
using Servicos = Unimake.Business.DFe.Servicos;

#pragma warning disable CS1591

#region DocumentosEletronicos

namespace Principal.Classes
{
    public partial class DocumentosEletronicos
    {
        /// <summary>
        /// Returns one Det per NotaFiscalD row of note codigoNotaFiscalC, in read order, numbered
        /// from 1. totalProdutos, descontoNota and outrasDespesas are parsed with the current
        /// culture, so they must be written the way that culture writes decimals. Discount and
        /// other expenses are shared in proportion to each item's total, and the last item takes
        /// whatever rounding left over. Freight is shared the same way, but the last item gets its
        /// own share plus the difference.
        /// </summary>
        private List<Xml.NFe.Det> CriarDet(string totalProdutos, string descontoNota, string outrasDespesas, string codigoNotaFiscalC, string finalidadeEmissao, string numeroPedidoCliente, string UFEmitente, int codigoEmpresa, double aliqIBSMun, double totalFrete, string ufDestinatario)
        {
            // When a return XML is set for the emission, an empty list comes back at once, so none
            // of the totals below are reset or changed.
            if (this.devolucaoXmlEmissao != null)
                return new List<Xml.NFe.Det>();

            // Note-level approximate tax totals and the fuel quantity total are reset on each call.
            // totalQuatidadeProdutoNotaMono adds only the quantities of items with an ANP code.
            totaltributacaoestadual = 0; totaltributacaonacional = 0; tributacaototalnota = 0; totalTributacaEstadualNF = 0; totalTributacaoNacionalNF = 0; totalQuatidadeProdutoNotaMono = 0;

            List<Xml.NFe.Det> listaDet = new List<Xml.NFe.Det>();
            decimal totalProdutosNota = decimal.Parse(totalProdutos);
            decimal descontoTotalNota = decimal.Parse(descontoNota);
            decimal outrasDespesasTotalNota = decimal.Parse(outrasDespesas);
            // Freight arrives as a double and is converted to decimal so the sharing arithmetic
            // below is done in decimal.
            decimal totalFreteTotalNota = (decimal)totalFrete;
            decimal totalVFreteRateado = 0;

            // The setting defaults to "N"; only the value "S" makes BuscaInformacaoProduto put the
            // product's full description into InfAdProd.
            String pdImprimirDescricaoCompletaProdutoNotaFiscal = pd.buscaParametroDinamico("IMPRIMIR_DESCRICAO_COMPLETA_PRODUTO_NOTA_FISCAL", codigoEmpresa, "NOTA_FISCAL", "IMPRIMIR A DESCRICAO COMPLETA DO PRODUTO NA NOTA FISCAL, VAI IMPRIMIR O QUE ESTÁ NO CAMPO DESCRICAO COMPLETA NA ABA OUTRAS INFORMACOES. S = SIM, N = NÃO. PADRÃO = N", "N");

            // Buscar todos os produtos da nota no banco de dados
            this.listaProdutosNF.Clear();
            conn.desconectar();
            // Numeric columns are wrapped in isnull so the decimal.Parse calls below get a number
            // even when the column is NULL; text columns such as CSOSN, NCM or EAN can still come
            // back as empty strings.
            string sqlD = "select Codigo, CodProduto, NomeProduto, isnull(Quantidade,0) Quantidade, isnull(PrecoUnitario,0) PrecoUnitario, isnull(PrecoTotal,0) PrecoTotal, CSOSN, isnull(ICMS,0) ICMS, isnull(ICMSST,0) ICMSST, CSTPisCofins, isnull(IPI,0) IPI, NCM, CFOP, DescricaoCFOP, Unidade, isnull(RedICMS,0) RedICMS, isnull(RedICMSST,0) RedICMSST, isnull(IVA,0) IVA, CSTIPI, isnull(BaseICMS,0) BaseICMS, isnull(ValorICMS,0) ValorICMS, isnull(BaseICMSST,0) BaseICMSST, isnull(ValorICMSST,0) ValorICMSST, CEST, EAN, isnull(PercIPIDevolvido,0) PercIPIDevolvido, isnull(ValorIPIDevolvido,0) ValorIPIDevolvido, isnull(ValorIPI, 0) ValorIPI, isnull(OrigemCST,0) OrigemCST, isnull(BaseIPI, 0) BaseIPI, CodCSTIBSCBC, CodClassificacaoTributaria, isnull(AliquotaDiferido,0) AliquotaDiferido from NotaFiscalD where CodNotaFiscalC = @CodNotaFiscalC";
            SqlCommand cmdD = new SqlCommand(sqlD, conn.conectar());
            // A null note code becomes an empty string, which matches no row, so the loop below is
            // skipped and an empty list is returned.
            cmdD.Parameters.AddWithValue("@CodNotaFiscalC", codigoNotaFiscalC ?? "");
            conn.conectar();
            SqlDataReader dataReaderD = cmdD.ExecuteReader();
            if (dataReaderD.HasRows)
            {
                while (dataReaderD.Read())
                {
                    produtosNF itemProdutoNF = new produtosNF();
                    // Codigo is the item's row key; it is later passed to CriarIBSCBS as
                    // CodigoNotaFiscalD to key the NotaFiscalImpostos row.
                    itemProdutoNF.codigoNotaFiscalD = Int32.Parse(dataReaderD["Codigo"].ToString());
                    itemProdutoNF.codigoProduto = dataReaderD["CodProduto"].ToString();
                    itemProdutoNF.nomeProduto = dataReaderD["NomeProduto"].ToString();
                    itemProdutoNF.quantidade = decimal.Parse(dataReaderD["Quantidade"].ToString());
                    itemProdutoNF.precoUnitario = decimal.Parse(dataReaderD["PrecoUnitario"].ToString());
                    itemProdutoNF.precoTotal = decimal.Parse(dataReaderD["PrecoTotal"].ToString());
                    itemProdutoNF.csosn = dataReaderD["CSOSN"].ToString();
                    itemProdutoNF.ICMS = decimal.Parse(dataReaderD["ICMS"].ToString());
                    itemProdutoNF.ICMSST = decimal.Parse(dataReaderD["ICMSST"].ToString());
                    itemProdutoNF.CSTPisCofins = dataReaderD["CSTPisCofins"].ToString();
                    itemProdutoNF.IPI = decimal.Parse(dataReaderD["IPI"].ToString());
                    itemProdutoNF.NCM = dataReaderD["NCM"].ToString();
                    itemProdutoNF.CFOP = dataReaderD["CFOP"].ToString();
                    itemProdutoNF.descricaoCFOP = dataReaderD["DescricaoCFOP"].ToString();
                    itemProdutoNF.unidade = dataReaderD["Unidade"].ToString();
                    itemProdutoNF.redICMS = decimal.Parse(dataReaderD["RedICMS"].ToString());
                    itemProdutoNF.redICMSST = decimal.Parse(dataReaderD["RedICMSST"].ToString());
                    itemProdutoNF.IVA = decimal.Parse(dataReaderD["IVA"].ToString());
                    itemProdutoNF.CSTIPI = dataReaderD["CSTIPI"].ToString();
                    itemProdutoNF.baseICMS = decimal.Parse(dataReaderD["BaseICMS"].ToString());
                    itemProdutoNF.valorICMS = decimal.Parse(dataReaderD["ValorICMS"].ToString());
                    itemProdutoNF.baseICMSST = decimal.Parse(dataReaderD["BaseICMSST"].ToString());
                    itemProdutoNF.valorICMSST = decimal.Parse(dataReaderD["ValorICMSST"].ToString());
                    itemProdutoNF.CEST = dataReaderD["CEST"].ToString();
                    itemProdutoNF.EAN = dataReaderD["EAN"].ToString();
                    itemProdutoNF.percIPIDevolvido = decimal.Parse(dataReaderD["PercIPIDevolvido"].ToString());
                    itemProdutoNF.valorIPIDevolvido = decimal.Parse(dataReaderD["ValorIPIDevolvido"].ToString());
                    itemProdutoNF.valorIPI = decimal.Parse(dataReaderD["ValorIPI"].ToString());
                    itemProdutoNF.origemCST = dataReaderD["OrigemCST"].ToString();
                    itemProdutoNF.baseIPI = decimal.Parse(dataReaderD["BaseIPI"].ToString());
                    itemProdutoNF.codCSTIBSCBS = dataReaderD["CodCSTIBSCBC"].ToString();
                    itemProdutoNF.codClassificacaoTributaria = dataReaderD["CodClassificacaoTributaria"].ToString();
                    itemProdutoNF.aliquotaDiferido = decimal.Parse(dataReaderD["AliquotaDiferido"].ToString());
                    // The list is a field of the class cleared at the start of the call, so
                    // afterwards it holds only this note's items, in the same order as the Det
                    // items (index a is NItem minus 1).
                    listaProdutosNF.Add(itemProdutoNF);
                }
            }
            conn.desconectar();

            // Buscar se a empresa é optante de PIS e COFINS ou não
            decimal percentualPIS = 0;
            decimal percentualCOFINS = 0;
            decimal percentualCBS = 0;
            conn.desconectar();
            // If the company row is missing, the three rates stay 0 and no PIS, COFINS or CBS
            // value is charged; if several rows came back, the last one read would win.
            string sqlPisCofins = "select isnull(PerPIS, 0) PerPis, isnull(PerCOFINS,0) PerCofins, isnull(AliquotaCBS,0) AliquotaCBS from Empresa where Codigo = @Codigo";
            SqlCommand cmdPisCofins = new SqlCommand(sqlPisCofins, conn.conectar());
            cmdPisCofins.Parameters.AddWithValue("@Codigo", codigoEmpresa);
            conn.conectar();
            SqlDataReader dataReaderPisCofins = cmdPisCofins.ExecuteReader();
            if (dataReaderPisCofins.HasRows)
            {
                while (dataReaderPisCofins.Read())
                {
                    percentualPIS = decimal.Parse(dataReaderPisCofins["PerPIS"].ToString());
                    percentualCOFINS = decimal.Parse(dataReaderPisCofins["PerCOFINS"].ToString());
                    percentualCBS = decimal.Parse(dataReaderPisCofins["AliquotaCBS"].ToString());
                }
            }
            conn.desconectar();

            // Running sums of the discount and other expenses already given to earlier items; the
            // last item receives the note value minus these, so the item values add up exactly to
            // the note values.
            decimal totalDescontoRateado = 0;
            decimal totalOutroValorRateado = 0;

            for (int a = 0; a < this.listaProdutosNF.Count; a++)
            {
                decimal totalTribFederalItemNota = 0;
                decimal totalTribEstadualItemNota = 0;
                String codigoEspecificadorANP = "";
                String nomeProdutoANP = "";
                Double aliquotaIBSPadraoNFe = 0;
                String cBenefIBS = "";

                conn.desconectar();
                // Tax rules are looked up for the destination UF with contribuinte type 1 and note
                // type 1, and only for active products. When no row matches, the IBPT rates, ANP
                // code, IBS UF rate, benefit code and full description keep their empty or zero
                // defaults. The item is still built, but with no approximate tax, no fuel group
                // and no IBS UF rate from this lookup.
                string sqlC = "select isnull(n.AliqNacIBPTax, 0) AliqNacIBPTax, isnull(n.AliqEstIBPTax, 0) AliqEstIBPTax, CodProdutoANP, DescricaoProdutoANP, isnull(b.AliquotaIBSUF, 0) AliquotaIBSUF, isnull(b.CodigoBeneficioFiscal,'') CodigoBeneficioFiscal, a.DescricaoCompleta from Produto a inner join TributacaoD b on a.CodTributacao = b.CodTributacaoC inner join CFOP c on b.CFOP = c.CFOP inner join NCM n on a.NCM = n.NCM where b.UF = @UF and b.CodTipoContribuinte = 1  and b.CodTipoNotaFiscal = 1  and a.Ativo = 'S' and a.Codigo = @CodProduto";
                SqlCommand cmdC = new SqlCommand(sqlC, conn.conectar());
                cmdC.Parameters.AddWithValue("@UF", ufDestinatario ?? "");
                cmdC.Parameters.AddWithValue("@CodProduto", this.listaProdutosNF[a].codigoProduto ?? "");
                conn.conectar();
                SqlDataReader dataReaderC = cmdC.ExecuteReader();
                String descricaoProduto = "";
                // Only the first row read is used; any further rows produced by the joins are
                // ignored.
                if (dataReaderC.Read())
                {
                    totalTribFederalItemNota = decimal.Parse(dataReaderC["AliqNacIBPTAx"].ToString());
                    totalTribEstadualItemNota = decimal.Parse(dataReaderC["AliqEstIBPTAx"].ToString());
                    codigoEspecificadorANP = dataReaderC["CodProdutoANP"].ToString();
                    nomeProdutoANP = dataReaderC["DescricaoProdutoANP"].ToString();
                    aliquotaIBSPadraoNFe = Double.Parse(dataReaderC["AliquotaIBSUF"].ToString());
                    cBenefIBS = dataReaderC["CodigoBeneficioFiscal"].ToString();
                    descricaoProduto = dataReaderC["DescricaoCompleta"].ToString();
                }
                conn.desconectar();
                // Only items with an ANP code count toward the fuel quantity; a 10-unit item with
                // a code and a 5-unit item without one leave the total at 10.
                if (codigoEspecificadorANP != "") totalQuatidadeProdutoNotaMono = totalQuatidadeProdutoNotaMono + this.listaProdutosNF[a].quantidade;

                // The total is formatted with grouping and two decimals, then reshaped for the
                // invariant parser: under a culture that writes 1.234,56 the dots are dropped and
                // the comma becomes a point, giving 1234.56.
                string precoProduto = this.listaProdutosNF[a].precoTotal.ToString("N2");
                precoProduto = precoProduto.Replace(".", "");
                precoProduto = precoProduto.Replace(',', '.');
                // A zero note total is replaced by 1 so the proportional shares below never divide
                // by zero; each share then becomes item total times the note value.
                if (totalProdutosNota == 0) totalProdutosNota = 1;
                decimal precoItem = decimal.Parse(precoProduto, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);

                decimal valorDescontoItem = 0;
                decimal valorOutrasDespesasItem = 0;
                // After the replacement above, this branch is skipped only when the note total is
                // negative, which leaves the discount and other expenses at 0.
                if (totalProdutosNota > 0)
                {
                    // Example: a discount of 10.00 over three items of 100.00 (total 300.00) gives
                    // 3.33 to each of the first two, so the last gets 10.00 - 6.66 = 3.34.
                    if (a == this.listaProdutosNF.Count - 1)
                    {
                        // Sobra matemática no último produto
                        valorDescontoItem = descontoTotalNota - totalDescontoRateado;
                        valorOutrasDespesasItem = outrasDespesasTotalNota - totalOutroValorRateado;
                    }
                    else
                    {
                        // Each earlier item's share is its total over the note total, times the
                        // note value, rounded half away from zero to cents before being added to
                        // the running sum.
                        decimal valorDescontoItemTemp = (precoItem * descontoTotalNota) / totalProdutosNota;
                        valorDescontoItem = decimal.Round(valorDescontoItemTemp, 2, MidpointRounding.AwayFromZero);
                        decimal valorOutrasDespesasItemTemp = (precoItem * outrasDespesasTotalNota) / totalProdutosNota;
                        valorOutrasDespesasItem = decimal.Round(valorOutrasDespesasItemTemp, 2, MidpointRounding.AwayFromZero);
                        totalDescontoRateado += valorDescontoItem;
                        totalOutroValorRateado += valorOutrasDespesasItem;
                    }
                    // The last item's remainder is rounded too, for note values that carry more
                    // than two decimals.
                    valorDescontoItem = decimal.Round(valorDescontoItem, 2, MidpointRounding.AwayFromZero);
                    valorOutrasDespesasItem = decimal.Round(valorOutrasDespesasItem, 2, MidpointRounding.AwayFromZero);
                }
                // These are IBPT rate percentages, not amounts; the sums of rates are kept in
                // their own fields beside the value totals below.
                totaltributacaoestadual = totaltributacaoestadual + totalTribEstadualItemNota;
                totaltributacaonacional = totaltributacaonacional + totalTribFederalItemNota;
                decimal aliquotaTotalTribItem = totalTribEstadualItemNota + totalTribFederalItemNota;
                decimal totalDescontoFrete = decimal.Parse(this.listaProdutosNF[a].precoTotal.ToString("N2")) - decimal.Parse(valorDescontoItem.ToString()) + decimal.Parse(valorOutrasDespesasItem.ToString());    // $200 - $20 de desconto + $10 de frete = $190
                decimal totalValorProdutoTrib = (totalDescontoFrete * aliquotaTotalTribItem) / 100; // $190 * 13,45% = $25,55
                // Math.Round without a mode rounds half to even, so 25.545 becomes 25.54 here,
                // unlike the away-from-zero rounding used for discounts.
                decimal valorTribItem = Math.Round(decimal.Parse(totalValorProdutoTrib.ToString()), 2);
                // The state and federal item values are added to the note totals without rounding,
                // so their sums can differ by cents from tributacaototalnota, which adds rounded
                // item values.
                decimal valorTribEstadualItem = (totalDescontoFrete * totalTribEstadualItemNota) / 100;
                totalTributacaEstadualNF = totalTributacaEstadualNF + valorTribEstadualItem;
                decimal valorTribFederalItem = (totalDescontoFrete * totalTribFederalItemNota) / 100;
                totalTributacaoNacionalNF = totalTributacaoNacionalNF + valorTribFederalItem;
                tributacaototalnota = tributacaototalnota + valorTribItem;
                string EAN = this.listaProdutosNF[a].EAN;
                // An empty barcode is replaced by the text "SEM GTIN" in both CEAN and CEANTrib.
                if (EAN == "") EAN = "SEM GTIN";
                decimal valorFreteItem = 0;
                // Unlike the discount, freight gives every item, the last included, its
                // proportional share first; Math.Round here rounds half to even.
                if (totalProdutosNota > 0 && totalFreteTotalNota > 0)
                {
                    valorFreteItem = (precoItem / totalProdutosNota) * totalFreteTotalNota;
                    valorFreteItem = Math.Round(valorFreteItem, 2);//Arredonda para no maximo 2 casas decimais mantendo o comportamento matematico padrao de ponto flutuante. 
                    totalVFreteRateado += valorFreteItem;
                }
                // Example: freight of 10.00 over three items of 100.00 gives 3.33 each, summing to
                // 9.99, so the last item gets 3.33 + 0.01 = 3.34. The gap can also be negative and
                // lower the last item's freight. With zero freight the share block is skipped and
                // the difference is zero.
                if (a == this.listaProdutosNF.Count - 1)
                {
                    decimal diferencaFrete = totalFreteTotalNota - totalVFreteRateado;
                    if (Math.Abs(diferencaFrete) > 0)
                    {
                        valorFreteItem += diferencaFrete;
                        valorFreteItem = Math.Round(valorFreteItem, 2);
                    }
                }
                // The IBS/CBS base starts from the item's unrounded total, while the discount,
                // expenses and freight are the rounded shares computed above.
                decimal valorBaseCalculoIBSCBS = this.listaProdutosNF[a].precoTotal;
                decimal vDescIBSCBS = valorDescontoItem;
                decimal vOutroIBSCBS = valorOutrasDespesasItem;
                decimal vFreteIBSCBS = valorFreteItem;
                decimal vICMSIBSCBS = this.listaProdutosNF[a].valorICMS;
                // PIS and COFINS for the IBS/CBS base are the same values the PIS and COFINS
                // groups below charge: only CST 01 and 02, on the base reduced by ICMS and ICMS ST.
                bool pisCofinsTributado = this.listaProdutosNF[a].CSTPisCofins == "01" || this.listaProdutosNF[a].CSTPisCofins == "02";
                decimal basePisCofinsIBSCBS = BasePisCofins(Math.Round(this.listaProdutosNF[a].precoTotal, 2, MidpointRounding.AwayFromZero), Math.Round(this.listaProdutosNF[a].valorICMS, 2, MidpointRounding.AwayFromZero), Math.Round(this.listaProdutosNF[a].valorICMSST, 2, MidpointRounding.AwayFromZero));
                // Example: with total 100.00, ICMS 18.00 and no ST, the base is 82.00; PIS at
                // 1.65% gives 1.353, stored as 1.35, and COFINS at 7.60% gives 6.232, stored as
                // 6.23.
                decimal vPISIBSCBS = pisCofinsTributado ? Math.Round((basePisCofinsIBSCBS * Math.Round(percentualPIS, 2, MidpointRounding.AwayFromZero)) / 100, 2, MidpointRounding.AwayFromZero) : 0;
                decimal vCOFINSIBSCBS = pisCofinsTributado ? Math.Round((basePisCofinsIBSCBS * Math.Round(percentualCOFINS, 2, MidpointRounding.AwayFromZero)) / 100, 2, MidpointRounding.AwayFromZero) : 0;

                // Continuing that example with 5.00 freight and a 10.00 discount: 100 + 5 + 0 - 10
                // - 18 - 1.35 - 6.23 = 69.42. A negative result is set to 0 before rounding half
                // away from zero to cents.
                decimal base_calculo_ibs_cbs = valorBaseCalculoIBSCBS + vFreteIBSCBS + vOutroIBSCBS - vDescIBSCBS - vICMSIBSCBS - vPISIBSCBS - vCOFINSIBSCBS;
                if (base_calculo_ibs_cbs < 0) base_calculo_ibs_cbs = 0;
                base_calculo_ibs_cbs = Math.Round(base_calculo_ibs_cbs, 2, MidpointRounding.AwayFromZero);

                // Several values go through ToString with "N2", "N3" or "N4" and are parsed back,
                // which rounds them to that many places; the quantity given to CriarICMS keeps
                // three places while QCom keeps four. The note code reaches CriarIBSCBS through
                // Int32.Parse, so a code that is not a whole number throws on the first item.
                listaDet.Add(
                    new Xml.NFe.Det
                    {
                        NItem = a + 1,
                        Prod = new Xml.NFe.Prod
                        {
                            CProd = this.listaProdutosNF[a].codigoProduto,
                            CEAN = EAN,
                            XProd = this.listaProdutosNF[a].nomeProduto,
                            NCM = this.listaProdutosNF[a].NCM,
                            CFOP = this.listaProdutosNF[a].CFOP,
                            UCom = this.listaProdutosNF[a].unidade,
                            QCom = decimal.Parse(this.listaProdutosNF[a].quantidade.ToString("N4")),
                            VUnCom = decimal.Parse(this.listaProdutosNF[a].precoUnitario.ToString("N4")),
                            VProd = double.Parse(this.listaProdutosNF[a].precoTotal.ToString("N2")),
                            CEANTrib = EAN,
                            UTrib = this.listaProdutosNF[a].unidade,
                            QTrib = decimal.Parse(this.listaProdutosNF[a].quantidade.ToString("N4")),
                            VUnTrib = decimal.Parse(this.listaProdutosNF[a].precoUnitario.ToString("N4")),
                            IndTot = Servicos.SimNao.Sim,
                            VDesc = double.Parse(valorDescontoItem.ToString()),
                            VOutro = double.Parse(valorOutrasDespesasItem.ToString()),
                            CEST = this.listaProdutosNF[a].CEST,
                            XPed = numeroPedidoCliente,
                            CBenef = cBenefIBS,
                            VFrete = (double)valorFreteItem,
                            Comb = listaCombustivel(codigoEspecificadorANP, nomeProdutoANP, double.Parse(this.listaProdutosNF[a].precoUnitario.ToString("N2")), this.listaProdutosNF[a].nomeProduto)
                        },
                        InfAdProd = BuscaInformacaoProduto(descricaoProduto, pdImprimirDescricaoCompletaProdutoNotaFiscal),

                        Imposto = new Xml.NFe.Imposto
                        {
                            VTotTrib = double.Parse(valorTribItem.ToString()),
                            ICMS = CriarICMS(this.listaProdutosNF[a].csosn, double.Parse(this.listaProdutosNF[a].baseICMSST.ToString("N2")), double.Parse(this.listaProdutosNF[a].valorICMSST.ToString("N2")), double.Parse(this.listaProdutosNF[a].redICMSST.ToString("N2")), double.Parse(this.listaProdutosNF[a].ICMSST.ToString("N2")), double.Parse(this.listaProdutosNF[a].IVA.ToString("N2")), double.Parse(this.listaProdutosNF[a].baseICMS.ToString("N2")), double.Parse(this.listaProdutosNF[a].valorICMS.ToString("N2")), double.Parse(this.listaProdutosNF[a].redICMS.ToString("N2")), double.Parse(this.listaProdutosNF[a].ICMS.ToString("N2")), double.Parse(this.listaProdutosNF[a].precoUnitario.ToString("N2")), double.Parse(this.listaProdutosNF[a].quantidade.ToString("N3")), this.listaProdutosNF[a].origemCST, double.Parse(this.listaProdutosNF[a].aliquotaDiferido.ToString("N2"))),
                            PIS = PIS(this.listaProdutosNF[a].CSTPisCofins, Math.Round(percentualPIS, 2, MidpointRounding.AwayFromZero), Math.Round(this.listaProdutosNF[a].precoTotal, 2, MidpointRounding.AwayFromZero), Math.Round(this.listaProdutosNF[a].valorICMS, 2, MidpointRounding.AwayFromZero), Math.Round(this.listaProdutosNF[a].valorICMSST, 2, MidpointRounding.AwayFromZero)),
                            COFINS = COFINS(this.listaProdutosNF[a].CSTPisCofins, Math.Round(percentualCOFINS, 2, MidpointRounding.AwayFromZero), Math.Round(this.listaProdutosNF[a].precoTotal, 2, MidpointRounding.AwayFromZero), Math.Round(this.listaProdutosNF[a].valorICMS, 2, MidpointRounding.AwayFromZero), Math.Round(this.listaProdutosNF[a].valorICMSST, 2, MidpointRounding.AwayFromZero)),
                            IPI = IPI(this.listaProdutosNF[a].CSTIPI, double.Parse(this.listaProdutosNF[a].IPI.ToString("N2")), double.Parse(this.listaProdutosNF[a].baseIPI.ToString("N2"))),
                            IBSCBS = CriarIBSCBS(this.listaProdutosNF[a].codCSTIBSCBS, this.listaProdutosNF[a].codClassificacaoTributaria, double.Parse(base_calculo_ibs_cbs.ToString("N2")), double.Parse(percentualCBS.ToString()), aliquotaIBSPadraoNFe, aliqIBSMun, false, false, Int32.Parse(codigoNotaFiscalC), this.listaProdutosNF[a].codigoNotaFiscalD, this.listaProdutosNF[a].codigoProduto)
                        },
                        ImpostoDevol = CriarTribDevol(a, finalidadeEmissao)
                    }
                );
            }

            // The list has one Det per item read, in read order; a note with no items returns an
            // empty list after the totals were reset.
            return listaDet;
        }

        /// Transforma o texto da descrição complementar em um bloco único para `Det.InfAdProd`,
        /// respeitando o limite suportado pelo mapeamento XML usado pelo projeto.
        ///
        /// Esse método é seguro para manter dentro do loop de produtos, pois apenas monta o texto
        /// final do item não precisa acessar a base nem depende de estado persistente no
        /// `DocumentosEletronicos`.
        private string BuscaInformacaoProduto(String descricaoProduto, String pdImprimirDescricaoCompletaProdutoNotaFiscal)
        {
            // The whitespace check runs before trimming, so a description of only spaces yields an
            // empty string whatever the setting.
            if (String.IsNullOrWhiteSpace(descricaoProduto))
                return string.Empty;

            // Any value other than exactly "S", including "s", yields an empty string; a trimmed
            // text of 620 characters is cut to its first 500.
            if (pdImprimirDescricaoCompletaProdutoNotaFiscal == "S")
            {
                descricaoProduto = descricaoProduto.Trim();
                return descricaoProduto.Length <= 500 ? descricaoProduto : descricaoProduto.Substring(0, 500);
            }

            return string.Empty;
        }

        /// <summary>
        /// Builds the same base that CriarDet builds inline, plus insurance and an optional vIS
        /// that is added rather than subtracted. Example: vProd 100, vFrete 5, vSeg 2, vOutro 0,
        /// vDesc 10, vICMS 18, vPIS 1.35 and vCOFINS 6.23 give 71.42.
        /// </summary>
        private decimal CalcularBaseIBSCBS(decimal vProd, decimal vFrete, decimal vSeg, decimal vOutro, decimal vDesc, decimal vICMS, decimal vPIS, decimal vCOFINS, decimal vIS = 0m)
        {
            decimal baseCalculo = vProd + vFrete + vSeg + vOutro - vDesc - vICMS - vPIS - vCOFINS + vIS;
            if (baseCalculo < 0) baseCalculo = 0; // Evita base negativa
            return Math.Round(baseCalculo, 2, MidpointRounding.AwayFromZero);
        }

        // Cria o grupo IBSCBS do item da NFe
        public Xml.NFe.IBSCBS CriarIBSCBS(string cst, string cClassTrib, double baseCalc, double aliqCBS, double aliqIBSUF, double aliqIBSMun, bool usaCreditoPresumido, bool transfCredito, int codigoNotaFiscalC, int CodigoNotaFiscalD, string codigoProduto)
        {
            // Empty codes fall back to CST "000" and classification "000001", so the group is
            // never written with a blank code.
            if (string.IsNullOrWhiteSpace(cst)) cst = "000";
            if (string.IsNullOrWhiteSpace(cClassTrib)) cClassTrib = "000001";

            // When the machine clock's year is 2026, the rates passed in are ignored and fixed
            // percentages are used: 0.1 for state IBS, 0 for municipal IBS and 0.9 for CBS. A base
            // of 1000.00 then yields 1.00, 0.00 and 9.00 before ArredondarValor.
            if (DateTime.Now.Year == 2026)
            {
                aliqIBSUF = 0.1;
                aliqIBSMun = 0;
                aliqCBS = 0.9;
            }

            // Negative base or rates are clamped to 0, so no negative tax is put in the group or
            // written to the table.
            if (baseCalc < 0) baseCalc = 0;
            if (aliqCBS < 0) aliqCBS = 0;
            if (aliqIBSUF < 0) aliqIBSUF = 0;
            if (aliqIBSMun < 0) aliqIBSMun = 0;

            var ibs = new Xml.NFe.IBSCBS
            {
                CST = cst,
                CClassTrib = cClassTrib
            };

            // Rates are percentages: each value is the rounded base times rate over 100, so a base
            // of 200.00 at 0.9 gives 1.80 of CBS.
            var VBC = ArredondarValor(baseCalc);
            var vIbsUf = ArredondarValor(VBC * (aliqIBSUF / 100.0));
            var vIbsMun = ArredondarValor(VBC * (aliqIBSMun / 100.0));
            var vCbs = ArredondarValor(VBC * (aliqCBS / 100.0));

            // These totals are fields of the class and are only added to here. CriarDet does not
            // reset them, so building the same note twice without resetting them counts its items
            // twice.
            vIbsUfTotal = vIbsUfTotal + vIbsUf;
            vIbsMunTotal = vIbsMunTotal + vIbsMun;
            vCbsTotal = vCbsTotal + vCbs;

            valorBaseCalculoIBSCBSTotal = valorBaseCalculoIBSCBSTotal + VBC; //Esse campo no xml SOMENTE pode ser enviado 1 vez somente

            // VIBS is the sum of the state and municipal values; the CBS value stays in its own
            // group.
            ibs.GIBSCBS = new Xml.NFe.GIBSCBS
            {
                VBC = VBC,

                GIBSUF = new Xml.NFe.GIBSUF
                {
                    PIBSUF = aliqIBSUF,
                    VIBSUF = vIbsUf
                },

                GIBSMun = new Xml.NFe.GIBSMun
                {
                    PIBSMun = aliqIBSMun,
                    VIBSMun = vIbsMun
                },

                VIBS = vIbsUf + vIbsMun,

                GCBS = new Xml.NFe.GCBS
                {
                    PCBS = aliqCBS,
                    VCBS = vCbs
                }
            };

            // ---------------- SQLSERVER ----------------
            ConexaoNova _conexaoBancoIBSCBS = new ConexaoNova();
            // This uses its own connection from ConexaoNova, closed by the using block and
            // separate from the conn field; a database error here propagates and stops the whole
            // item list.
            using (SqlConnection conn = _conexaoBancoIBSCBS.Abrir())
            {
                // The batch keys NotaFiscalImpostos by note and item. If the item no longer exists
                // in NotaFiscalD, its tax row is deleted and nothing is written. Otherwise the
                // existing row is updated or a new one is inserted, so repeated runs leave one row
                // per item.
                string sql = @"
-- 1) Se o item não existe mais na nota, remove impostos e sai
IF NOT EXISTS (
    SELECT 1
    FROM NotaFiscalD d
    WHERE d.CodNotaFiscalC = @CodNotaFiscalC
      AND d.Codigo = @CodNotaFiscalD   -- <-- AJUSTE: se sua coluna chama CodNotaFiscalD, troque aqui
)
BEGIN
    DELETE FROM NotaFiscalImpostos
    WHERE CodNotaFiscalC = @CodNotaFiscalC
      AND CodNotaFiscalD = @CodNotaFiscalD;
    RETURN;
END

-- 2) Se existe, faz UPSERT
IF EXISTS (
    SELECT 1
    FROM NotaFiscalImpostos
    WHERE CodNotaFiscalC = @CodNotaFiscalC
      AND CodNotaFiscalD = @CodNotaFiscalD
)
BEGIN
    UPDATE NotaFiscalImpostos
    SET 
        BaseCalculoIBSCBS = @BaseCalculoIBSCBS,
        AliquotaCBS      = @AliquotaCBS,
        AliquotaIBSUF    = @AliquotaIBSUF,
        AliquotaIBSMun   = @AliquotaIBSMun,
        ValorCBS         = @ValorCBS,
        ValorIBSUF       = @ValorIBSUF,
        ValorIBSMun      = @ValorIBSMun,
        CodProduto       = @CodProduto
    WHERE CodNotaFiscalC = @CodNotaFiscalC
      AND CodNotaFiscalD = @CodNotaFiscalD;
END
ELSE
BEGIN
    INSERT INTO NotaFiscalImpostos
    (
        CodNotaFiscalC,
        CodNotaFiscalD,
        BaseCalculoIBSCBS,
        AliquotaCBS,
        AliquotaIBSUF,
        AliquotaIBSMun,
        ValorCBS,
        ValorIBSUF,
        ValorIBSMun,
        CodProduto
    )
    VALUES
    (
        @CodNotaFiscalC,
        @CodNotaFiscalD,
        @BaseCalculoIBSCBS,
        @AliquotaCBS,
        @AliquotaIBSUF,
        @AliquotaIBSMun,
        @ValorCBS,
        @ValorIBSUF,
        @ValorIBSMun,
        @CodProduto
    );
END
";

                using (SqlCommand cmd = new SqlCommand(sql, conn))
                {
                    // Decimal parameters carry explicit precision and scale: amounts keep two
                    // places within 18 digits, and rates keep four places within 10 digits.
                    cmd.CommandTimeout = 120;

                    var pBase = cmd.Parameters.Add("@BaseCalculoIBSCBS", System.Data.SqlDbType.Decimal);
                    pBase.Precision = 18; pBase.Scale = 2;
                    pBase.Value = Convert.ToDecimal(VBC);

                    var pAliqCbs = cmd.Parameters.Add("@AliquotaCBS", System.Data.SqlDbType.Decimal);
                    pAliqCbs.Precision = 10; pAliqCbs.Scale = 4;
                    pAliqCbs.Value = Convert.ToDecimal(aliqCBS);

                    var pAliqIbsUf = cmd.Parameters.Add("@AliquotaIBSUF", System.Data.SqlDbType.Decimal);
                    pAliqIbsUf.Precision = 10; pAliqIbsUf.Scale = 4;
                    pAliqIbsUf.Value = Convert.ToDecimal(aliqIBSUF);

                    var pAliqIbsMun = cmd.Parameters.Add("@AliquotaIBSMun", System.Data.SqlDbType.Decimal);
                    pAliqIbsMun.Precision = 10; pAliqIbsMun.Scale = 4;
                    pAliqIbsMun.Value = Convert.ToDecimal(aliqIBSMun);

                    var pvCbs = cmd.Parameters.Add("@ValorCBS", System.Data.SqlDbType.Decimal);
                    pvCbs.Precision = 18; pvCbs.Scale = 2;
                    pvCbs.Value = Convert.ToDecimal(vCbs);

                    var pvIbsUf = cmd.Parameters.Add("@ValorIBSUF", System.Data.SqlDbType.Decimal);
                    pvIbsUf.Precision = 18; pvIbsUf.Scale = 2;
                    pvIbsUf.Value = Convert.ToDecimal(vIbsUf);

                    var pvIbsMun = cmd.Parameters.Add("@ValorIBSMun", System.Data.SqlDbType.Decimal);
                    pvIbsMun.Precision = 18; pvIbsMun.Scale = 2;
                    pvIbsMun.Value = Convert.ToDecimal(vIbsMun);

                    cmd.Parameters.Add("@CodNotaFiscalC", System.Data.SqlDbType.Int).Value = codigoNotaFiscalC;
                    cmd.Parameters.Add("@CodNotaFiscalD", System.Data.SqlDbType.Int).Value = CodigoNotaFiscalD;
                    // CodProduto is typed as Int while the product code arrives as a string, so it
                    // must hold a whole number for the command to run.
                    cmd.Parameters.Add("@CodProduto", System.Data.SqlDbType.Int).Value = codigoProduto;

                    cmd.ExecuteNonQuery();
                }
            }
            // ---------------- SQLSERVER ----------------

            return ibs;
        }

        /// <summary>
        /// Example: a base of 100.00 with ICMS 18.00 and ICMS ST 5.00 gives 77.00; when the ICMS
        /// values exceed the base, the result is 0.
        /// </summary>
        private decimal BasePisCofins(decimal baseCalculo, decimal valorIcms = 0, decimal valorIcmsSt = 0)
        {
            decimal valor = baseCalculo - valorIcms - valorIcmsSt;
            if (valor < 0) valor = 0; // Evita base negativa
            return Math.Round(valor, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Picks one PIS group by CST. CST 01 and 02 charge the rate on the base minus ICMS and
        /// ICMS ST and add the value to totalPIS. CST 03 writes only the CST in the quantity group,
        /// and 04 to 09 write the non-taxed group. Any other code, including an empty one, goes to
        /// PISOutr with zero base, rate and value.
        /// </summary>
        private Xml.NFe.PIS PIS(string cst, decimal percentualPis, decimal basePis, decimal valorIcms = 0, decimal valorIcmsSt = 0)
        {
            Xml.NFe.PIS pis = new Xml.NFe.PIS();

            if (cst == "01" || cst == "02") // PISAliq
            {
                decimal percentualPIS = percentualPis;
                decimal valorBase = BasePisCofins(basePis, valorIcms, valorIcmsSt);
                // Example: a base of 82.00 at 1.65% gives 1.353, rounded half away from zero to
                // 1.35.
                decimal valorPIS = Math.Round((valorBase * percentualPIS) / 100, 2, MidpointRounding.AwayFromZero);
                pis.PISAliq = new Xml.NFe.PISAliq
                {
                    CST = cst,
                    VBC = (double)valorBase,
                    PPIS = (double)percentualPIS,
                    VPIS = (double)valorPIS
                };
                // Only this branch adds to totalPIS, so items under other CSTs contribute nothing
                // to it.
                totalPIS += valorPIS;
            }
            else if (cst == "04" || cst == "05" || cst == "06" || cst == "07" || cst == "08" || cst == "09") // PISNT
            {
                pis.PISNT = new Xml.NFe.PISNT
                {
                    CST = cst
                };
            }
            else if (cst == "03") // PISQtde
            {
                pis.PISQtde = new Xml.NFe.PISQtde
                {
                    CST = cst
                };
            }
            else // PISOutr
            {
                pis.PISOutr = new Xml.NFe.PISOutr
                {
                    CST = cst,
                    VBC = 0,
                    PPIS = 0,
                    VPIS = 0
                };
            }

            return pis;
        }

        /// <summary>
        /// Mirrors PIS with the COFINS groups and adds to totalCOFINS for CST 01 and 02; a base of
        /// 82.00 at 7.60% gives 6.232, stored as 6.23.
        /// </summary>
        private Xml.NFe.COFINS COFINS(string cst, decimal percentualCofins, decimal baseCofins, decimal valorIcms = 0, decimal valorIcmsSt = 0)
        {
            Xml.NFe.COFINS cofins = new Xml.NFe.COFINS();

            if (cst == "01" || cst == "02") // COFINSAliq
            {
                decimal percentualCOFINS = percentualCofins;
                decimal valorBase = BasePisCofins(baseCofins, valorIcms, valorIcmsSt);
                decimal valorCOFINS = Math.Round((valorBase * percentualCOFINS) / 100, 2, MidpointRounding.AwayFromZero);
                cofins.COFINSAliq = new Xml.NFe.COFINSAliq
                {
                    CST = cst,
                    VBC = (double)valorBase,
                    PCOFINS = (double)percentualCOFINS,
                    VCOFINS = (double)valorCOFINS
                };
                totalCOFINS += valorCOFINS;
            }
            else if (cst == "04" || cst == "05" || cst == "06" || cst == "07" || cst == "08" || cst == "09") // COFINSNT
            {
                cofins.COFINSNT = new Xml.NFe.COFINSNT
                {
                    CST = cst
                };
            }
            else if (cst == "03") // COFINSQtde
            {
                cofins.COFINSQtde = new Xml.NFe.COFINSQtde
                {
                    CST = cst
                };
            }
            else // COFINSOutr
            {
                cofins.COFINSOutr = new Xml.NFe.COFINSOutr
                {
                    CST = cst,
                    VBC = 0,
                    PCOFINS = 0,
                    VCOFINS = 0
                };
            }

            return cofins;
        }

        /// <summary>
        /// Always fills IPITrib with the given CST, rate and base, whatever the CST; the CEnq code
        /// is picked from the CST, with 999 for any CST not listed.
        /// </summary>
        private Xml.NFe.IPI IPI(string cstIPI, double percentualIPI, double baseIPI)
        {
            Xml.NFe.IPI IPI = new Xml.NFe.IPI();
            double percentualIpiD = percentualIPI;
            double baseIpiD = baseIPI;
            // The value is computed in double and not rounded here; a base of 123.45 at 5% gives
            // about 6.1725.
            double valorIPI = (baseIPI * percentualIPI) / 100;

            if (cstIPI == "54") IPI.CEnq = "099";
            else if (cstIPI == "55") IPI.CEnq = "199";
            else if (cstIPI == "52") IPI.CEnq = "399";
            else if (cstIPI == "99") IPI.CEnq = "608";
            else IPI.CEnq = "999";
            IPI.IPITrib = new Xml.NFe.IPITrib
            {
                CST = cstIPI,
                VBC = baseIpiD,
                PIPI = percentualIpiD,
                VIPI = valorIPI
            };
            return IPI;
        }

        /// <summary>
        /// Returns a one-element list only when an ANP code is present; otherwise it returns null,
        /// leaving Prod.Comb null for items without a code.
        /// </summary>
        private List<Xml.NFe.Comb> listaCombustivel(String codigoProdutoANP, String nomeProdutoANP, double valorItem, String descricaoProduto)
        {
            List<Xml.NFe.Comb> comb = new List<Xml.NFe.Comb>();
            String descricaoDoProdutoCombustivel = nomeProdutoANP;
            // When the ANP description is empty, the item's own name is used as DescANP.
            if (descricaoDoProdutoCombustivel == "") descricaoDoProdutoCombustivel = descricaoProduto;
            if (codigoProdutoANP != "")
            {
                // PGLP is fixed at 100 and PGNn and PGNi at 0, while VPart takes the unit price
                // rounded to two places.
                comb.Add(
                new Xml.NFe.Comb
                {
                    CProdANP = codigoProdutoANP,
                    DescANP = descricaoDoProdutoCombustivel,
                    PGLP = 100,
                    PGNn = 0,
                    PGNi = 0,
                    VPart = valorItem,
                    UFCons = UFEmitente(ufemitente)
                });
                return comb;
            }
            else
            {
                return null;
            }
        }

        //////////////////////////////////////////////////////////////////////////////
        /////////////////////   Criar o arquivo XML do MDFe   ////////////////////////
        //////////////////////////////////////////////////////////////////////////////

        private List<Unimake.Business.DFe.Xml.MDFe.InfMunDescarga> listaNFes(String codigoManifestoDocumentoFiscalC)
        {
            // Builds one unloading-city group per distinct IBGE code and city among the notes
            // linked to the manifest. Each group's InfNFe comes from listaChaveNFe for that
            // manifest and IBGE code.
            List<Unimake.Business.DFe.Xml.MDFe.InfMunDescarga> infMunDescarga = new List<Unimake.Business.DFe.Xml.MDFe.InfMunDescarga>();
            List<notasFiscaisMDFE> listaNotasFiscais = new List<notasFiscaisMDFE>();

            conn.desconectar();

            // The group by merges notes bound for the same city into one row, so two notes for one
            // city yield a single group.
            string sql = "select nc.IBGE, nc.Cidade from ManifestoDocumentoFiscalD md inner join NotaFiscalC nc on nc.Codigo = md.CodNotafiscalC where md.CodManifestoDocumentoFiscalC = @CodManifestoDocumentoFiscalC group by ibge, cidade";
            SqlCommand cmd = new SqlCommand(sql, conn.conectar());
            cmd.Parameters.AddWithValue("@CodManifestoDocumentoFiscalC", codigoManifestoDocumentoFiscalC ?? "");
            conn.conectar();
            SqlDataReader dataReader = cmd.ExecuteReader();

            if (dataReader.HasRows)
            {
                while (dataReader.Read())
                {
                    notasFiscaisMDFE nf = new notasFiscaisMDFE();
                    nf.ibge = dataReader["IBGE"].ToString();
                    nf.cidade = dataReader["Cidade"].ToString();
                    listaNotasFiscais.Add(nf);
                }
            }
            conn.desconectar();

            if (listaNotasFiscais.Count > 0)
            {
                for (int a = 0; a < listaNotasFiscais.Count; a++)
                {
                    // The IBGE code must be digits: long.Parse throws on an empty or non-numeric
                    // code, which stops the whole list.
                    infMunDescarga.Add(new Xml.MDFe.InfMunDescarga
                    {
                        CMunDescarga = long.Parse(listaNotasFiscais[a].ibge),
                        XMunDescarga = listaNotasFiscais[a].cidade,
                        InfNFe = listaChaveNFe(codigoManifestoDocumentoFiscalC, listaNotasFiscais[a].ibge)
                    });
                }
            }
            // A manifest with no linked notes returns an empty list.
            return infMunDescarga;
        }
    }
}
#endregion DocumentosEletronicos

#pragma warning restore CS1591
