/*
 * Builds the item, payment and tax parts of an NFC-e with the Unimake DFe XML types, and keeps
 * fiscal codes on stored note items in step with the product tax setup. CriarDetNFCE turns each
 * product row into a Det: it reads the company's PIS, COFINS and CBS rates and the product's tax
 * setup from the database, apportions the note's surcharge across items, and fills the ICMS group
 * through CriarICMSNFCE. It then writes the codes it found back into NotaFiscalD. CriarICMSNFCE
 * and CriarDetNFCE also update shared total fields of the class, so those totals change on every
 * call. CriarPagNFCE maps payment rows to DetPag through two code-lookup helpers. The last three
 * methods list PENDENTE NF-e notes for a product or client and refresh CFOP and CSOSN on those
 * notes' items.
 */
using Principal.Classes;
using System;
using System.Globalization;
using System.Data.SqlClient;
using System.Text;
using Unimake.Business.DFe.Xml.NFe;
using Unimake.Business.DFe.Servicos;
using SimNao = Unimake.Business.DFe.Servicos.SimNao;
using System.Collections.Generic;

namespace Principal.Classes
{
    public partial class DocumentosEletronicos
    {
        /// <summary>
        /// Returns an ICMS holding only the group chosen by the code in cst. It first works out the
        /// ST value and the product's own ICMS, applying any base reduction. When aliquotaICMS is
        /// above zero it also adds to totalBaseICMSNFCE and totalValorICMSNFCE, so each call for a
        /// taxed item changes those shared totals.
        /// </summary>
        private ICMS CriarICMSNFCE(String cst, double valorbaseicmsst, double aliquotaICMSST, double quantidadeProduto, double baseICMS, double aliquotaICMS, double perRedICMS)
        {
            var icms = new ICMS();

            double valorICMSST = 0;

            // ST value is base × rate / 100. For example, a base of 50.00 at 18% gives 9.00. With
            // no ST rate the ST base is set to zero, so CST 060 reports no retained base either.
            if (aliquotaICMSST > 0)
            {
                valorICMSST = (valorbaseicmsst * aliquotaICMSST) / 100;
            }
            else
            {
                valorbaseicmsst = 0;
            }


            double valorICMS = 0;

            // The ICMS base starts as the full value passed in. It is reduced only when both the
            // ICMS rate and perRedICMS are positive.
            double baseICMSProduto = baseICMS;

            if (aliquotaICMS > 0)
            {
                if (perRedICMS > 0)
                {
                    // The reduction keeps the remaining percentage of the base. For example, base
                    // 100.00 with perRedICMS 30 gives redPecentual 70 and a base of 70.00; at 18%
                    // that yields ICMS 12.60.
                    double redPecentual = 100 - perRedICMS;
                    baseICMSProduto = (baseICMS * (redPecentual / 100));
                }


                // The base is rounded to cents before the rate is applied, so the ICMS value is
                // computed from the rounded base, not the raw one.
                baseICMSProduto = Math.Round(baseICMSProduto, 2, MidpointRounding.AwayFromZero);

                valorICMS = (baseICMSProduto * aliquotaICMS) / 100;

                valorICMS = Math.Round(valorICMS, 2, MidpointRounding.AwayFromZero);

                // On every taxed call this adds both the current totalBaseICMS, read back through
                // its text form, and this item's base. totalValorICMS is added the same way on the
                // next line.
                totalBaseICMSNFCE = totalBaseICMSNFCE + double.Parse(totalBaseICMS.ToString()) + (double)baseICMSProduto;
                totalValorICMSNFCE = totalValorICMSNFCE + double.Parse(totalValorICMS.ToString()) + (double)valorICMS;
            }
            else
            {
                // With a zero rate only baseICMS is cleared, so CST 000 reports VBC 0.
                // baseICMSProduto keeps the value it was given, and CST 020 uses that.
                baseICMS = 0.00;
            }

            // Codes are matched as exact three-character strings. Simple-regime CSOSN codes (101
            // to 900) and normal CST codes with a leading zero share this switch. The normal CST
            // is written without its first digit, so "020" becomes CST "20". Origin is 0 in every
            // group built here. An unmatched code, or "070", returns an ICMS with no group set.
            switch (cst)
            {
                case "101":
                    icms.ICMSSN101 = new ICMSSN101()
                    {
                        Orig = (OrigemMercadoria)Convert.ToInt32(0),
                        CSOSN = "101"
                    };
                    break;
                case "102":
                    icms.ICMSSN102 = new ICMSSN102()
                    {
                        Orig = (OrigemMercadoria)Convert.ToInt32(0),
                        CSOSN = "102"
                    };
                    break;
                // CSOSN 103, 300 and 400 reuse the ICMSSN102 group, each with its own CSOSN text.
                case "103":
                    icms.ICMSSN102 = new ICMSSN102()
                    {
                        Orig = (OrigemMercadoria)Convert.ToInt32(0),
                        CSOSN = "103",
                    };
                    break;
                case "300":
                    icms.ICMSSN102 = new ICMSSN102()
                    {
                        Orig = (OrigemMercadoria)Convert.ToInt32(0),
                        CSOSN = "300",
                    };
                    break;
                case "400":
                    icms.ICMSSN102 = new ICMSSN102()
                    {
                        Orig = (OrigemMercadoria)Convert.ToInt32(0),
                        CSOSN = "400",
                    };
                    break;
                case "500":
                    icms.ICMSSN500 = new ICMSSN500()
                    {
                        Orig = (OrigemMercadoria)Convert.ToInt32(0),
                        CSOSN = "500"
                    };
                    break;
                // Monophasic group: the quantity is rounded to three decimals by N3 formatting and
                // parsed back, so 2.5 becomes 2.500. The ad rem rate and the value are fixed at
                // zero.
                case "002":
                    icms.ICMS02 = new ICMS02()
                    {
                        Orig = (OrigemMercadoria)Convert.ToInt32(0),
                        CST = "02",
                        QBCMono = decimal.Parse(quantidadeProduto.ToString("N3")),
                        AdRemICMS = 0.00,
                        VICMSMono = 0.00
                    };
                    break;
                case "900":
                    // For CSOSN 900 only the origin, the CSOSN and the two base-modality enum
                    // values cast from numbers are set. No amounts are filled.
                    var conf_ICMSSN900 = new ICMSSN900();
                    conf_ICMSSN900.Orig = (OrigemMercadoria)Convert.ToInt32(0);
                    conf_ICMSSN900.CSOSN = "900";
                    conf_ICMSSN900.ModBCST = (ModalidadeBaseCalculoICMSST)0;
                    conf_ICMSSN900.ModBC = (ModalidadeBaseCalculoICMS)2;
                    icms.ICMSSN900 = conf_ICMSSN900;
                    break;
                case "201":
                    icms.ICMSSN201 = new ICMSSN201()
                    {
                        Orig = (OrigemMercadoria)Convert.ToInt32(0),
                        CSOSN = "201",
                        ModBCST = (ModalidadeBaseCalculoICMSST)0,
                    };
                    break;
                // CSOSN 202 and 203 both use the ICMSSN202 group with ST modality 0.
                case "202":
                    icms.ICMSSN202 = new ICMSSN202()
                    {
                        Orig = (OrigemMercadoria)0,
                        CSOSN = "202",
                        ModBCST = (ModalidadeBaseCalculoICMSST)0,
                    };
                    break;
                case "203":
                    icms.ICMSSN202 = new ICMSSN202()
                    {
                        Orig = (OrigemMercadoria)Convert.ToInt32(0),
                        CSOSN = "203",
                        ModBCST = (ModalidadeBaseCalculoICMSST)0,
                    };
                    break;
                // CST 00 reports the unreduced baseICMS (zero when there is no rate), the rate,
                // and the ICMS computed above.
                case "000":
                    icms.ICMS00 = new ICMS00()
                    {
                        Orig = (OrigemMercadoria)Convert.ToInt32(0),
                        CST = "00",
                        ModBC = ModalidadeBaseCalculoICMS.MargemValorAgregado,
                        VBC = baseICMS,
                        PICMS = aliquotaICMS,
                        VICMS = valorICMS
                    };
                    break;
                // CST 20 reports the reduction percentage together with the reduced base. With the
                // earlier example that is VBC 70.00 and VICMS 12.60.
                case "020":
                    icms.ICMS20 = new ICMS20()
                    {
                        Orig = (OrigemMercadoria)Convert.ToInt32(0),
                        CST = "20",
                        ModBC = ModalidadeBaseCalculoICMS.MargemValorAgregado,
                        PRedBC = perRedICMS,
                        VBC = baseICMSProduto,
                        PICMS = aliquotaICMS,
                        VICMS = valorICMS,
                    };
                    break;
                // CST 10 carries only origin, CST and base modality. No base or value is filled.
                case "010":
                    icms.ICMS10 = new ICMS10()
                    {
                        Orig = (OrigemMercadoria)Convert.ToInt32(0),
                        CST = "10",
                        ModBC = (ModalidadeBaseCalculoICMS)0,
                    };
                    break;
                case "070":
                    break;
                case "030":
                    icms.ICMS30 = new ICMS30()
                    {
                        Orig = (OrigemMercadoria)Convert.ToInt32(0),
                        CST = "30",
                        ModBCST = (ModalidadeBaseCalculoICMSST)0,

                    };
                    break;
                // The ST base, ST value and ST rate computed above are reported as the values
                // already retained.
                case "060":
                    if (aliquotaICMSST <= 0)
                        valorbaseicmsst = 0;
                    icms.ICMS60 = new ICMS60()
                    {
                        Orig = (OrigemMercadoria)Convert.ToInt32(0),
                        CST = "60",
                        VBCSTRet = valorbaseicmsst,
                        VICMSSTRet = valorICMSST,
                        PST = aliquotaICMSST,
                    };
                    break;
                // Like "002", but filled with the retained-monophasic fields: the quantity to
                // three decimals and zero rate and value.
                case "061":
                    icms.ICMS61 = new ICMS61()
                    {
                        Orig = (OrigemMercadoria)Convert.ToInt32(0),
                        CST = "61",
                        QBCMonoRet = Decimal.Parse(quantidadeProduto.ToString("N3")),
                        AdRemICMSRet = 0.00,
                        VICMSMonoRet = 0,
                    };
                    break;
                // CST 40, 41 and 50 all use the ICMS40 group and differ only in the CST text.
                case "040":
                    icms.ICMS40 = new ICMS40()
                    {
                        Orig = (OrigemMercadoria)Convert.ToInt32(0),
                        CST = "40",
                    };
                    break;
                case "041":
                    icms.ICMS40 = new ICMS40()
                    {
                        Orig = (OrigemMercadoria)Convert.ToInt32(0),
                        CST = "41",
                    };
                    break;
                case "050":
                    icms.ICMS40 = new ICMS40()
                    {
                        Orig = (OrigemMercadoria)Convert.ToInt32(0),
                        CST = "50",
                    };
                    break;
            }
            return icms;
        }
        /// <summary>
        /// Returns one Det per product, in list order, numbered from 1. The note-level subtotal,
        /// discount and surcharge arrive as text and are parsed with the current culture. For each
        /// product it runs two lookups against the product tax setup, filtered by the emitter UF,
        /// contributor type 1, note type 1, an active product and the company. When a lookup finds
        /// no row, the codes stay empty and the rates stay zero. After each Det is built, the found
        /// codes are written to that product's NotaFiscalD rows.
        /// </summary>
        private List<Det> CriarDetNFCE(List<Produtos> listaProdutos, String valorSubtotal, String valorDesconto, String valorAcrescimo, int codigoEmpresa, int codigoNotaFiscalC)
        {
            List<Det> det = new List<Det>();

            // subtotalNota is the divisor for both the discount and the surcharge shares, so a
            // zero subtotal makes those divisions throw DivideByZeroException.
            decimal subtotalNota = decimal.Parse(valorSubtotal);
            decimal descontoNota = decimal.Parse(valorDesconto);
            decimal acrescimoNota = decimal.Parse(valorAcrescimo);
            decimal totalDesCOnto = 0.00m;

            // These shared totals are reset here because the loop below accumulates into them for
            // this note only.
            totaltributacaoestadual = 0.00m;
            totaltributacaonacional = 0.00m;
            tributacaototalnota = 0.00m;

            decimal alicPIS = 0.00m;
            decimal alicCOFINS = 0.00m;

            double alicCBS = 0.00;

            conn.desconectar();
            // Company rates are read once and used for every item. isnull turns missing rates into
            // 0, and if several rows match, the last row read wins.
            String sql1 = "select isnull(PerPIS, 0) PerPis, isnull(PerCOFINS,0) PerCofins, isnull(AliquotaCBS,0) AliquotaCBS from Empresa where Codigo = '" + codigoEmpresa + "'";
            SqlCommand comd1 = new SqlCommand(sql1, conn.conectar()); conn.conectar();
            SqlDataReader dr1 = comd1.ExecuteReader();

            if (dr1.HasRows)
            {
                while (dr1.Read())
                {
                    alicPIS = decimal.Parse(dr1["PerPIS"].ToString());
                    alicCOFINS = decimal.Parse(dr1["PerCOFINS"].ToString());
                    alicCBS = double.Parse(dr1["AliquotaCBS"].ToString());
                }
            }
            conn.desconectar();

            for (int i = 0; i < listaProdutos.Count; i++)
            {
                // precoTotalProduto is text with a comma as the decimal mark. Dots are dropped as
                // thousands separators and the comma becomes a dot before an invariant parse. For
                // example, "1.234,56" becomes "1234.56", which parses to 1234.56. Other parses of
                // this field below use the current culture instead.
                string valorTOTALP = listaProdutos[i].precoTotalProduto;
                valorTOTALP = valorTOTALP.Replace(".", "");
                valorTOTALP = valorTOTALP.Replace(',', '.');
                decimal valorProduto = Decimal.Parse(valorTOTALP, CultureInfo.InvariantCulture.NumberFormat);
                // The item's discount share is its value × note discount / subtotal. For example,
                // 30.00 of a 100.00 subtotal with a 10.00 discount gives 3.00. Math.Round without
                // a mode rounds midpoints to even.
                decimal descontoItem = (valorProduto * descontoNota) / subtotalNota;
                decimal descontoItemF = Math.Round(descontoItem, 2);
                String codigoANP = "";
                String descricaoANP = "";
                string cstpiscofins = "";

                conn.desconectar();
                // This first lookup supplies only the ANP fuel code, its description and the
                // PIS/COFINS CST, taken from the first matching row.
                String sql = "select n.AliqNacIBPTax, n.AliqEstIBPTax, CodProdutoANP, DescricaoProdutoANP, CSTPisCofins from Produto a inner join TributacaoD b on a.CodTributacao = b.CodTributacaoC inner join CFOP c on b.CFOP = c.CFOP inner join NCM n on a.NCM = n.NCM where b.UF = @uf and b.CodTipoContribuinte = 1  and b.CodTipoNotaFiscal = 1  and a.Ativo = 'S' and a.Codigo = @codigoProduto and b.CodEmp = '" + codigoEmpresa + "'";
                SqlCommand comd = new SqlCommand(sql, conn.conectar()); conn.conectar();
                comd.Parameters.AddWithValue("@uf", ufemitente ?? "");
                comd.Parameters.AddWithValue("@codigoProduto", listaProdutos[i].codigoProduto ?? "");
                SqlDataReader dr = comd.ExecuteReader();

                if (dr.Read())
                {
                    codigoANP = dr["CodProdutoANP"].ToString();
                    descricaoANP = dr["DescricaoProdutoANP"].ToString();
                    cstpiscofins = dr["CSTPisCofins"].ToString();
                }
                conn.desconectar();

                String cfop = "";
                String ncm = "";
                string cest = "";
                decimal aliquotaNacional = 0.00m;
                decimal aliquotaEstadual = 0.00m;
                decimal aliquotaIPI = 0.00m;
                string codCSTIPI = "";
                string csosnicms = "";
                string eanproduto = "";
                decimal aliquotaICMSST = 0.00m;
                decimal aliquotaICMS = 0.00m;
                string codClassificacaoTributaria = "";
                string codCSTIBSCBC = "";

                double aliquotaIBSUF = 0.00;
                double perRedICMS = 0.00;
                string codBeneficioFiscal = "";

                conn.desconectar();

                // The second lookup uses the same joins and filters and supplies the item's NCM,
                // CFOP, CEST, EAN, CSOSN and rates. Only some columns are wrapped in isnull. The
                // IBPT rates, ICMSST and IPI must therefore be non-null, since decimal.Parse of an
                // empty string throws FormatException.
                String sql2 = "select a.NCM, b.CFOP, n.AliqNacIBPTax, n.AliqEstIBPTax, a.CEST, a.EAN, b.CSOSN, b.ICMSST, b.CSTIPI, b.IPI, isnull(b.ICMS,0) ICMS, isnull(a.CodClassificacaoTributaria, '') CodClassificacaoTributaria, isnull(a.CodCSTIBSCBC, '') CodCSTIBSCBC, isnull(b.AliquotaIBSUF,0) AliquotaIBSUF, isnull(b.RedICMS,0) RedICMS, isnull(CodigoBeneficioFiscal,'') CodigoBeneficioFiscal from Produto a inner join TributacaoD b on a.CodTributacao = b.CodTributacaoC inner join CFOP c on b.CFOP = c.CFOP inner join NCM n on a.NCM = n.NCM where b.UF = @uf and b.CodTipoContribuinte = 1  and b.CodTipoNotaFiscal = 1  and a.Ativo = 'S' and a.Codigo = @codigoProduto and b.CodEmp = '" + codigoEmpresa + "'";
                SqlCommand comd2 = new SqlCommand(sql2, conn.conectar());
                conn.conectar();
                comd2.Parameters.AddWithValue("@uf", ufemitente ?? "");
                comd2.Parameters.AddWithValue("@codigoProduto", listaProdutos[i].codigoProduto ?? "");
                SqlDataReader dr2 = comd2.ExecuteReader();
                string aliqNacional = "";
                if (dr2.Read())
                {
                    ncm = dr2["NCM"].ToString();
                    cfop = dr2["CFOP"].ToString();
                    cest = dr2["CEST"].ToString();
                    // The column names differ in letter case from the select list. SqlDataReader's
                    // name lookup falls back to a case-insensitive match, so they still resolve.
                    aliquotaNacional = decimal.Parse(dr2["AliqNacIBPTAx"].ToString());
                    aliquotaEstadual = decimal.Parse(dr2["AliqEstIBPTAx"].ToString());
                    aliquotaIPI = decimal.Parse(dr2["IPI"].ToString());
                    codCSTIPI = dr2["CSTIPI"].ToString();
                    csosnicms = dr2["CSOSN"].ToString();
                    eanproduto = dr2["EAN"].ToString();
                    aliquotaICMSST = decimal.Parse(dr2["ICMSST"].ToString());
                    aliquotaICMS = decimal.Parse(dr2["ICMS"].ToString());
                    codClassificacaoTributaria = dr2["CodClassificacaoTributaria"].ToString();
                    codCSTIBSCBC = dr2["CodCSTIBSCBC"].ToString();

                    aliquotaIBSUF = double.Parse(dr2["AliquotaIBSUF"].ToString());
                    perRedICMS = double.Parse(dr2["RedICMS"].ToString());
                    codBeneficioFiscal = dr2["CodigoBeneficioFiscal"].ToString();
                }
                conn.desconectar();

                // These totals add up the rate percentages of each item, not money amounts.
                totaltributacaoestadual += aliquotaEstadual;
                totaltributacaonacional += aliquotaNacional;

                //total produto
                decimal alicProd = aliquotaEstadual + aliquotaNacional;
                // Approximate tax is (item total − discount share) × (national + state rate) /
                // 100. For example, 100.00 − 3.00 = 97.00 at 10% + 5% gives 14.55. The result is
                // rounded to cents into baseicms.
                decimal totalprodutonota = (decimal.Parse(listaProdutos[i].precoTotalProduto) - decimal.Parse(descontoItemF.ToString()));
                decimal vTottrib = ((totalprodutonota * alicProd) / 100);

                decimal baseicms = Math.Round(decimal.Parse(vTottrib.ToString()), 2);


                decimal valorIcmsProduto;
                decimal valorOutroProduto;
                // The surcharge is apportioned so the shares add up exactly to the note's value.
                // Each item before the last gets its rounded proportional share, which is added to
                // totalDesCOnto. The last item gets what remains. For example, 10.00 over three
                // items of 33.33 in a 99.99 subtotal gives 3.33, 3.33 and 3.34.
                if (i == (listaProdutos.Count - 1))//ESSE TRECHO VALE PARA O ULTIMO O PRODUTO VALIDAR OS CENTAVOS
                {
                    valorOutroProduto = Math.Round(acrescimoNota - totalDesCOnto, 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    decimal acresItem = (valorProduto * acrescimoNota) / subtotalNota;
                    valorOutroProduto = Math.Round(acresItem, 2, MidpointRounding.AwayFromZero);
                    totalDesCOnto += valorOutroProduto;
                }

                // vProd is the net amount passed to CriarIBSCBS. It is the gross value plus the
                // surcharge share, minus the item's own discount and the ICMS, PIS and COFINS
                // computed on the gross value without base reduction. It floors at zero and is
                // then rounded. Example: 100 + 2 − 5 − 18 − 1.65 − 7.60 = 69.75.
                decimal vlrProd = decimal.Parse(listaProdutos[i].precoTotalProduto);
                decimal vDesc = decimal.Parse(listaProdutos[i].descontoProduto);
                decimal vOutro = valorOutroProduto;
                decimal vICMS = Math.Round(((vlrProd * aliquotaICMS) / 100), 2, MidpointRounding.AwayFromZero);
                decimal vPIS = Math.Round(((vlrProd * alicPIS) / 100), 2, MidpointRounding.AwayFromZero);
                decimal vCOFINS = Math.Round(((vlrProd * alicCOFINS) / 100), 2, MidpointRounding.AwayFromZero);

                decimal vProd = (vlrProd + vOutro) - vDesc - vICMS - vPIS - vCOFINS;
                if (vProd < 0)
                    vProd = 0.00m;

                vProd = Math.Round(vProd, 2, MidpointRounding.AwayFromZero);

                // tributacaototalnota sums each item's rounded approximate tax value, unlike the
                // rate totals above.
                tributacaototalnota += baseicms;

                // An EAN rejected by validarEan13 is treated as absent. Any absent EAN becomes
                // "SEM GTIN", which is used for both CEAN and CEANTrib.
                if (!validarEan13(eanproduto))
                {
                    eanproduto = "";
                }

                if (eanproduto == "")
                {
                    eanproduto = "SEM GTIN";
                }

                string descricaoProduto = LimparTextoXml(listaProdutos[i].descricaoProduto);

                // Builds the item. In the environment buscaAmbiente reports as homologation, the
                // first item's description is replaced by fixed text. The item total is passed to
                // CriarICMSNFCE as both the ST base and the ICMS base. PIS and COFINS get the
                // company rates formatted to two decimals and the gross total as base. IBSCBS
                // receives vProd and the company CBS rate, and Comb comes from listaCombustivel
                // with the ANP data.
                det.Add(new Det()
                {
                    NItem = (i + 1),
                    Prod = new Prod()
                    {
                        CProd = listaProdutos[i].codigoProduto,
                        CEAN = eanproduto,
                        XProd = buscaAmbiente() == TipoAmbiente.Homologacao && i == 0 ? "NOTA FISCAL EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL" : LimparTextoXml(listaProdutos[i].descricaoProduto),
                        NCM = ncm,
                        CFOP = cfop,
                        UCom = listaProdutos[i].unidadeProduto,
                        QCom = decimal.Parse(listaProdutos[i].quantidadeProduto),
                        VUnCom = decimal.Parse(listaProdutos[i].precoUnitarioProduto),
                        VProd = double.Parse(listaProdutos[i].precoTotalProduto),
                        CEANTrib = eanproduto, //EAN DO PRODUTO
                        UTrib = listaProdutos[i].unidadeProduto,
                        QTrib = decimal.Parse(listaProdutos[i].quantidadeProduto),
                        VUnTrib = decimal.Parse(listaProdutos[i].precoUnitarioProduto),
                        IndTot = SimNao.Sim,
                        VDesc = double.Parse(listaProdutos[i].descontoProduto),
                        VOutro = double.Parse(valorOutroProduto.ToString()),
                        CEST = cest,
                        CBenef = codBeneficioFiscal,
                        
                        Comb = listaCombustivel(codigoANP, descricaoANP, double.Parse(listaProdutos[i].precoUnitarioProduto), listaProdutos[i].descricaoProduto),
                    },
                    Imposto = new Imposto()
                    {
                        VTotTrib = (double.Parse(baseicms.ToString())), //BASE N-TRIBAÇÃO DE IMPOSTOS
                        ICMS = CriarICMSNFCE(csosnicms, double.Parse(listaProdutos[i].precoTotalProduto), double.Parse(aliquotaICMSST.ToString()), double.Parse(listaProdutos[i].quantidadeProduto), double.Parse(listaProdutos[i].precoTotalProduto), double.Parse(aliquotaICMS.ToString()), perRedICMS),
                        PIS = PIS(cstpiscofins, decimal.Parse(alicPIS.ToString("N2")), decimal.Parse(listaProdutos[i].precoTotalProduto), 0.00m, 0.00m),
                        COFINS = COFINS(cstpiscofins, decimal.Parse(alicCOFINS.ToString("N2")), decimal.Parse(listaProdutos[i].precoTotalProduto), 0.00m, 0.00m),
                        IBSCBS = CriarIBSCBS(codCSTIBSCBC,codClassificacaoTributaria, double.Parse(vProd.ToString("N2")), alicCBS, aliquotaIBSUF, 0, false, false, codigoNotaFiscalC, listaProdutos[i].codigoNotaFiscalD, listaProdutos[i].codigoProduto)
                    },
                });
                conn.desconectar();

                // Writes the codes found above, which may be empty strings, into every NotaFiscalD
                // row for this note, product and company, through the shared comando object. Its
                // parameters are cleared before and after so earlier values don't carry over.
                conn.conectar();
                comando.Parameters.Clear();
                comando.CommandText = "update NotaFiscalD set CSTPisCofins = @cstPisCofins, CEST = @cest, CSOSN = @csosn, " +
                "CFOP = @cfop, NCM = @ncm where CodNotaFiscalC = '" + codigoNotaFiscalC + "' and CodProduto = @codigoProduto and CodEmp = '" + codigoEmpresa + "'";
                comando.Parameters.AddWithValue("@cstPisCofins", cstpiscofins);
                comando.Parameters.AddWithValue("@cest", cest);
                comando.Parameters.AddWithValue("@csosn", csosnicms);
                comando.Parameters.AddWithValue("@cfop", cfop);
                comando.Parameters.AddWithValue("@ncm", ncm);
                comando.Parameters.AddWithValue("@codigoProduto", listaProdutos[i].codigoProduto ?? "");
                comando.ExecuteNonQuery();
                comando.Parameters.Clear();
                conn.desconectar();

            }
            return det;
        }

        /// <summary>
        /// Reduces text to ASCII letters, digits and single spaces. Null or blank input returns an
        /// empty string. Ordinal indicators become letters, quotes are removed, and accents are
        /// removed by decomposing and dropping combining marks. Any other character becomes a
        /// space, then runs of spaces collapse and the ends are trimmed. For example, "Café nº 5
        /// \"extra\"" becomes "Cafe no 5 extra".
        /// </summary>
        public static string LimparTextoXml(string texto)
        {
            if (string.IsNullOrWhiteSpace(texto))
                return string.Empty;

            // Remove diacríticos (acentos)
            texto = texto
                .Replace("º", "o")
                .Replace("ª", "a")
                .Replace("'", "") // aspas simples
                .Replace("’", "") // aspas simples tipográficas
                .Replace("‘", "") // aspas simples tipográficas
                .Replace("\"", "") // aspas duplas
                .Replace("“", "")  // aspas duplas tipográficas
                .Replace("”", "")  // aspas duplas tipográficas
                .Normalize(NormalizationForm.FormD);

            // After FormD, an accented letter is a base letter followed by a NonSpacingMark.
            // Skipping the marks turns "ç" into "c" and "é" into "e".
            var sb = new StringBuilder();
            foreach (char c in texto)
            {
                var uc = CharUnicodeInfo.GetUnicodeCategory(c);
                if (uc != UnicodeCategory.NonSpacingMark)
                    sb.Append(c);
            }

            // Recomposes what remains, so the character-class regex below sees whole characters.
            texto = sb.ToString().Normalize(NormalizationForm.FormC);

            // Remove caracteres inválidos em XML (mantém apenas letras, números e espaço)
            texto = System.Text.RegularExpressions.Regex.Replace(texto, @"[^A-Za-z0-9 ]", " ");

            // Remove múltiplos espaços
            return System.Text.RegularExpressions.Regex.Replace(texto, @"\s+", " ").Trim();
        }


        /// <summary>
        /// Returns one DetPag per payment, in list order, and an empty list for no payments. The
        /// indicator and the means come from the two lookup helpers. A CRC payment with a host NSU
        /// is recorded as integrated, with the operator CNPJ, the NSU as authorization code and the
        /// terminal. A null nsuHost also counts as non-empty here. A CRC payment with an empty NSU
        /// is recorded as non-integrated.
        /// </summary>
        private List<DetPag> CriarPagNFCE(List<DocumentosEletronicos.Pagamento> listaPagamento, String cnpjOperadoraCartao)
        {
            List<DetPag> detpag = new List<DetPag>();

            if (listaPagamento.Count > 0)
            {
                for (int i = 0; i < listaPagamento.Count; i++)
                {

                    if (listaPagamento[i].formaPagamento == "CRC")
                    {
                        if (listaPagamento[i].nsuHost != "")
                        {
                            BandeiraOperadoraCartao bandeiraapp;
                            Enum.TryParse(listaPagamento[i].bandeira, out bandeiraapp);

                            detpag.Add(new DetPag()
                            {
                                IndPag = buscaIndicadorPagamentoNFCE(i, listaPagamento[i].formaPagamento),
                                TPag = buscaMeioPagamentoNFCE(i, listaPagamento[i].formaPagamento, listaPagamento[i].creditoDebito),
                                VPag = double.Parse(listaPagamento[i].valorPagamento),
                                Card = new Card()
                                {
                                    TpIntegra = TipoIntegracaoPagamento.PagamentoIntegrado,
                                    CNPJ = cnpjOperadoraCartao,
                                    CAut = listaPagamento[i].nsuHost,
                                    IdTermPag = terminal
                                }
                            });
                        }
                        else
                        {
                            detpag.Add(new DetPag()
                            {
                                IndPag = buscaIndicadorPagamentoNFCE(i, listaPagamento[i].formaPagamento),
                                TPag = buscaMeioPagamentoNFCE(i, listaPagamento[i].formaPagamento, listaPagamento[i].creditoDebito),
                                VPag = double.Parse(listaPagamento[i].valorPagamento),
                                Card = new Card()
                                {
                                    TpIntegra = TipoIntegracaoPagamento.PagamentoNaoIntegrado,
                                }
                            });
                        }

                    }
                    else if (listaPagamento[i].formaPagamento == "DIN")
                    {

                        // Only a cash payment that is the last entry has trocoVenda added, so its
                        // VPag is the amount tendered. For example, 45.00 paid with 5.00 change
                        // records 50.00. A cash entry elsewhere in the list reports just its own
                        // value.
                        double valorPagDIN = double.Parse(listaPagamento[i].valorPagamento);

                        if (i == listaPagamento.Count - 1)
                            valorPagDIN = (double.Parse(listaPagamento[i].valorPagamento)) + double.Parse(trocoVenda);

                        detpag.Add(new DetPag()
                        {
                            IndPag = buscaIndicadorPagamentoNFCE(i, listaPagamento[i].formaPagamento),
                            TPag = buscaMeioPagamentoNFCE(i, listaPagamento[i].formaPagamento, listaPagamento[i].creditoDebito),
                            VPag = valorPagDIN,
                        });
                    }
                    else if (listaPagamento[i].formaPagamento == "PIX")
                    {
                        // PIX carries a card block marked non-integrated with no operator data.
                        // The final branch below adds no card block.
                        detpag.Add(new DetPag()
                        {
                            IndPag = buscaIndicadorPagamentoNFCE(i, listaPagamento[i].formaPagamento),
                            TPag = buscaMeioPagamentoNFCE(i, listaPagamento[i].formaPagamento, listaPagamento[i].creditoDebito),
                            VPag = double.Parse(listaPagamento[i].valorPagamento),
                            Card = new Card()
                            {
                                TpIntegra = TipoIntegracaoPagamento.PagamentoNaoIntegrado,
                            }
                        });
                    }
                    else
                    {
                        detpag.Add(new DetPag()
                        {
                            IndPag = buscaIndicadorPagamentoNFCE(i, listaPagamento[i].formaPagamento),
                            TPag = buscaMeioPagamentoNFCE(i, listaPagamento[i].formaPagamento, listaPagamento[i].creditoDebito),
                            VPag = double.Parse(listaPagamento[i].valorPagamento),
                        });
                    }
                }
            }
            return detpag;
        }

        /// <summary>
        /// Returns indicator value 0 for the codes DIN, CRC, PIX and CHV. Any other code, such as
        /// CRD, CHP or TKT, gets 1. The linha argument does not affect the result.
        /// </summary>
        private IndicadorPagamento buscaIndicadorPagamentoNFCE(int linha, String tipoPagamento)
        {
            IndicadorPagamento indicadortipo = (IndicadorPagamento)0;

            if (tipoPagamento == "DIN")//DINHEIRO
                indicadortipo = (IndicadorPagamento)0;
            else if (tipoPagamento == "CRC") //CREDITO
                indicadortipo = (IndicadorPagamento)0;
            else if (tipoPagamento == "PIX")//pix
                indicadortipo = (IndicadorPagamento)0;
            else if (tipoPagamento == "CHV")//cheque a vista
                indicadortipo = (IndicadorPagamento)0;
            else
                indicadortipo = (IndicadorPagamento)1;

            return indicadortipo;
        }

        /// <summary>
        /// Tests conditions in order and the first match wins. CRC needs a creditodebito of C, D, A
        /// or R. A CRC with any other flag, or an unknown code, keeps the default 0. CRC with R and
        /// TKT both map to 11.
        /// </summary>
        private MeioPagamento buscaMeioPagamentoNFCE(int linha, String tipoPagamento, string creditodebito)
        {
            MeioPagamento meiopagamento = (MeioPagamento)0;

            if (tipoPagamento == "DIN")
                meiopagamento = (MeioPagamento)1;
            else if (tipoPagamento == "CHV" || tipoPagamento == "CHP")
                meiopagamento = (MeioPagamento)2;
            else if (tipoPagamento == "CRC" && creditodebito == "C")
                meiopagamento = (MeioPagamento)3;
            else if (tipoPagamento == "CRC" && creditodebito == "D")
                meiopagamento = (MeioPagamento)4;
            else if (tipoPagamento == "CRC" && creditodebito == "A")
                meiopagamento = (MeioPagamento)10;
            else if (tipoPagamento == "CRC" && creditodebito == "R")
                meiopagamento = (MeioPagamento)11;
            else if (tipoPagamento == "CRD")
                meiopagamento = (MeioPagamento)5;
            else if (tipoPagamento == "PIX")
                meiopagamento = (MeioPagamento)17;
            else if (tipoPagamento == "TKT")
                meiopagamento = (MeioPagamento)11;

            return meiopagamento;
        }

        /// <summary>
        /// Lists the numbers of the company's PENDENTE NF-e notes that contain this product. The
        /// join yields one entry per matching item row, so a note with the product on several rows
        /// appears more than once. No match returns an empty list.
        /// </summary>
        public List<listagemNota> verificaProdutoPendenteNFE(string codigoProduto, int codigoEmpresa)
        {
            List<listagemNota> listaNotas = new List<listagemNota>();
            conn.desconectar();
            string sql = @"select C.NumeroNota from NotaFiscalC c inner join NotaFiscalD d on c.Codigo = d.CodNotaFiscalC where c.CodEmp = '" + codigoEmpresa + @"' and c.Status = 'PENDENTE' 
                and c.ModeloNota = 'NFE' and d.CodProduto = @codigoProduto  ";

            SqlCommand cd1 = new SqlCommand(sql, conn.conectar());
            conn.conectar();
            cd1.Parameters.AddWithValue("@codigoProduto", codigoProduto ?? "");

            SqlDataReader dr = cd1.ExecuteReader();

            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    listagemNota pegarNota = new listagemNota();
                    pegarNota.numeroNota = dr["NumeroNota"].ToString();
                    listaNotas.Add(pegarNota);

                }
            }
            conn.desconectar();

            return listaNotas;
        }

        /// <summary>
        /// Lists the numbers of the company's PENDENTE NF-e notes issued to this client, one entry
        /// per note header, and an empty list when there are none.
        /// </summary>
        public List<listagemNota> verificaClientePendenteNFE(string codigoCliente, int codigoEmpresa)
        {
            List<listagemNota> listaNotas = new List<listagemNota>();
            conn.desconectar();
            string sql = @"select NumeroNota from NotaFiscalC where CodEmp = '" + codigoEmpresa + @"' and Status = 'PENDENTE' 
                and ModeloNota = 'NFE' and CodCliente = @codigoCliente  ";

            SqlCommand cd1 = new SqlCommand(sql, conn.conectar());
            conn.conectar();
            cd1.Parameters.AddWithValue("@codigoCliente", codigoCliente ?? "");

            SqlDataReader dr = cd1.ExecuteReader();

            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    listagemNota pegarNota = new listagemNota();
                    pegarNota.numeroNota = dr["NumeroNota"].ToString();
                    listaNotas.Add(pegarNota);

                }
            }
            conn.desconectar();

            return listaNotas;
        }

        /// <summary>
        /// For each note, reads the note's state, contributor type and note type, then looks up the
        /// product's CFOP, CSOSN and CFOP description for those values. It updates the matching
        /// NotaFiscalD rows only when all of these are found; otherwise that note is skipped.
        /// Returns false for an empty list, or at the first exception, leaving updates already made
        /// to earlier notes in place. Otherwise it returns true, even if nothing was updated.
        /// </summary>
        public bool atualizaDadosFiscaisProdutoNota(List<DocumentosEletronicos.listagemNota> listaNotas, string codigoProduto, int codEmpresa)
        {
            // The shared comando object is given a connection here, before the update statements
            // below run through it.
            comando.Connection = conn.conectar();
            if (listaNotas.Count > 0)
            {
                for (int i = 0; i < listaNotas.Count; i++)
                {
                    //BUSCA O ESTADO, CONTRIBUINTE E TIPO DE NOTA

                    string estadoUf = "";
                    String codigoTipoContribuinte = "";
                    string codTipoNotaFiscal = "";

                    string codecfop = "";
                    string codecsosn = "";
                    string descricaocfop = "";
                    try
                    {
                        conn.desconectar();
                        string sql1 = "select Estado, CodTipoContribuinte, CodTipoNotaFiscal from NotaFiscalC where NumeroNota = @numeroNota and ModeloNota = 'NFE' and CodEmp = '" + codEmpresa + "'";
                        SqlCommand cd1 = new SqlCommand(sql1, conn.conectar());
                        conn.conectar();
                        cd1.Parameters.AddWithValue("@numeroNota", listaNotas[i].numeroNota ?? "");
                        SqlDataReader dr1 = cd1.ExecuteReader();

                        if (dr1.HasRows)
                        {
                            // If several note headers match the number, the last row read supplies
                            // the state and types.
                            while (dr1.Read())
                            {
                                estadoUf = dr1["Estado"].ToString();
                                codigoTipoContribuinte = dr1["CodTipoContribuinte"].ToString();
                                codTipoNotaFiscal = dr1["CodTipoNotaFiscal"].ToString();
                            }
                        }
                        conn.desconectar();
                        if (estadoUf != "")
                        {
                            if (codigoTipoContribuinte != "")
                            {
                                if (codTipoNotaFiscal != "")
                                {
                                    conn.desconectar();
                                    string sql = "select d.CFOP, CSOSN, cf.Descricao from TributacaoD d inner join CFOP cf on cf.CFOP = d.CFOP inner join Produto prd on prd.CodTributacao = d.CodTributacaoC inner join TributacaoC tbc on tbc.Codigo = d.CodTributacaoC where CodTipoContribuinte = @codTipoContribuinte and CodEmp = '" + codEmpresa + "' and UF = @uf and CodTipoNotaFiscal = @codTipoNotaFiscal and prd.Codigo = @codigoProduto";
                                    SqlCommand cd = new SqlCommand(sql, conn.conectar());
                                    conn.conectar();
                                    cd.Parameters.AddWithValue("@codTipoContribuinte", codigoTipoContribuinte);
                                    cd.Parameters.AddWithValue("@uf", estadoUf);
                                    cd.Parameters.AddWithValue("@codTipoNotaFiscal", codTipoNotaFiscal);
                                    cd.Parameters.AddWithValue("@codigoProduto", codigoProduto ?? "");
                                    SqlDataReader dr = cd.ExecuteReader();

                                    if (dr.HasRows)
                                    {
                                        // If several tax rows match, the last one read supplies
                                        // the CFOP, description and CSOSN.
                                        while (dr.Read())
                                        {
                                            codecfop = dr["CFOP"].ToString();
                                            descricaocfop = dr["Descricao"].ToString();
                                            codecsosn = dr["CSOSN"].ToString();
                                        }
                                    }

                                    if (codecfop != "")
                                    {
                                        if (codecsosn != "")
                                        {
                                            conn.desconectar();
                                            conn.conectar();
                                            comando.Parameters.Clear();
                                            // Items are matched by note number, product and
                                            // company, so every row for this product in that note
                                            // gets the same codes.
                                            comando.CommandText = "update NotaFiscalD set CSOSN = @csosn, CFOP = @cfop, DescricaoCFOP = @descricaoCfop where NumeroNota = @numeroNota and CodProduto = @codigoProduto and CodEmp = '" + codEmpresa + "'";
                                            comando.Parameters.AddWithValue("@csosn", codecsosn);
                                            comando.Parameters.AddWithValue("@cfop", codecfop);
                                            comando.Parameters.AddWithValue("@descricaoCfop", descricaocfop);
                                            comando.Parameters.AddWithValue("@numeroNota", listaNotas[i].numeroNota ?? "");
                                            comando.Parameters.AddWithValue("@codigoProduto", codigoProduto ?? "");
                                            comando.ExecuteNonQuery();
                                            comando.Parameters.Clear();
                                            conn.desconectar();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
                return true;
            }
            else
            { return false; }
        }

    }
}
