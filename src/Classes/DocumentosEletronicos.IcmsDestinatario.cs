/*
 * Builds parts of an NF-e/NFC-e document model from the Unimake library and maps the application's
 * text values onto that library's enums. Access keys are read from SQL, an ICMS group is chosen
 * from a three-character code, and the recipient block, referenced keys and returned-IPI block are
 * assembled from state held elsewhere in the partial class, such as the product list, the
 * reference key list and the environment and regime strings. A connection probe wraps an async GET
 * to the national NF-e portal in a synchronous wait with a time limit. An NFC-e already authorized
 * at SEFAZ can be rebuilt into a processed document by consulting its protocol, and this is
 * accepted only when the local signature digest equals the one SEFAZ returns.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms.VisualStyles;
using System.Xml;
using RestSharp;
using Unimake.Business.DFe.Security;
using System.Security.Cryptography.X509Certificates;
using Unimake.Business.DFe.Servicos;
using Unimake.Business.DFe.Utility;
using Unimake.Business.DFe.Xml.NFe;
using Unimake.Business.DFe.Xml;
using Unimake.Business.DFe.Servicos.NFe;
using System.IO.Compression;
using ACBrLib.Core.DFeRTC;
using Unimake.Business.DFe.Xml.MDFe;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.NetworkInformation;

namespace Principal.Classes
{
    public partial class DocumentosEletronicos
    {
        /// <summary>
        /// Returns one InfMunDescargaInfNFe per access key of the notes linked to the given
        /// manifest whose IBGE city code equals the one passed. Both filters must match, so keys
        /// from other cities on the same manifest are left out. When nothing matches, the result is
        /// an empty list, never null.
        /// </summary>
        private List<InfMunDescargaInfNFe> listaChaveNFe(String codigoManifestoDocumentoFiscalC, String IBGE)
        {
            List<InfMunDescargaInfNFe> lista = new List<InfMunDescargaInfNFe>();

            conn.desconectar();
            String query = "select nc.Chave from ManifestoDocumentoFiscalD md " +
                           "inner join NotaFiscalC nc on nc.Codigo = md.CodNotafiscalC " +
                           "where md.CodManifestoDocumentoFiscalC = @codigoManifesto " +
                           "and nc.IBGE = @ibge ";
            SqlCommand sql = new SqlCommand(query, conn.conectar());
            // Values go in as SQL parameters rather than being joined into the text. A null
            // argument is sent as an empty string, so it only matches rows whose column is empty.
            sql.Parameters.AddWithValue("@codigoManifesto", codigoManifestoDocumentoFiscalC ?? "");
            sql.Parameters.AddWithValue("@ibge", IBGE ?? "");
            conn.conectar();
            SqlDataReader reader = sql.ExecuteReader();
            // The read loop alone would also produce nothing for an empty result, so the list
            // stays empty in that case.
            if (reader.HasRows)
            {
                while (reader.Read())
                {
                    // A database NULL in Chave becomes an empty string through DBNull.ToString, so
                    // the list can hold blank keys.
                    lista.Add(
                        new InfMunDescargaInfNFe()
                        {
                            ChNFe = reader["Chave"].ToString(),
                        }
                        );
                }
            }
            conn.desconectar();

            return lista;
        }

        /// <summary>
        /// Returns the returned-goods IPI block for the product at index linha, but only when the
        /// purpose text is exactly "DEVOLUÇÃO" and the returned IPI, rounded to two decimals, is
        /// above zero. Otherwise it returns null. The index must be valid for listaProdutosNF, or
        /// the list indexer throws.
        /// </summary>
        private ImpostoDevol CriarTribDevol(int linha, string finalidadeEmissao)
        {
            ImpostoDevol impostoDevol = null;
            if (finalidadeEmissao == "DEVOLUÇÃO") //Devolução
            {
                // Formatting with "N2" and parsing back rounds to two decimals before the test.
                // For example, 0.004 becomes "0.00" and then 0, so no block is built, while 7.456
                // becomes 7.46.
                if (double.Parse(listaProdutosNF[linha].valorIPIDevolvido.ToString("N2")) > 0.00)
                {
                    impostoDevol = new ImpostoDevol()
                    {
                        PDevol = double.Parse(listaProdutosNF[linha].percIPIDevolvido.ToString("N2")),

                        IPI = new IPIDevol()
                        {
                            VIPIDevol = double.Parse(listaProdutosNF[linha].valorIPIDevolvido.ToString("N2")),
                        }
                    };
                }
            }

            return impostoDevol;
        }

        /// <summary>
        /// Fills exactly one ICMS subgroup on a new ICMS object, chosen by the three-character code
        /// in cst. Codes 101 to 900 without a leading zero produce Simples Nacional CSOSN groups.
        /// Codes with a leading zero, and also 551, 151, 100, 200, 260 and 002, produce regular CST
        /// groups whose CST is the last two digits. Values are copied from the arguments, and only
        /// the deferral cases compute amounts. A code with no matching case returns an ICMS with no
        /// subgroup assigned.
        /// </summary>
        private ICMS CriarICMS(String cst, double valorbaseicmsst, double valoricmsst, double perreducaoicmsst, double pericmsst, double periva, double valorbaseicms, double valoricms, double perreducaoicms, double pericms, double valorUnitProduto, double quantidadeProduto,String origemCST, double percentualDiferimento)
        {
            //Seta classe ICMS
            ICMS icms = new ICMS();


            //Calcula os valores de diferimento Parcial
            double valorBase = valorbaseicms;
            double percentualICMS = pericms;
            double percentualDiferido = percentualDiferimento;

            // The deferral figures are always computed, but only the 551 and 151 cases use them.
            // Each step is rounded to two decimals with Math.Round's default round-half-to-even.
            // Example: a base of 1000 at 18% gives icmsCheio 180.00. With 33.33% deferred, 180 ×
            // 33.33 / 100 = 59.994, which rounds to 59.99, leaving icmsRecolher = 120.01.
            double icmsCheio = Math.Round((valorBase * percentualICMS) / 100, 2);
            double icmsDiferido = Math.Round((icmsCheio * percentualDiferido) / 100, 2);
            double icmsRecolher = Math.Round(icmsCheio - icmsDiferido, 2);




            switch (cst)
            {
                // CSOSN 101 carries only the origin and code here, so the Simples Nacional credit
                // fields are not filled.
                case "101":
                    icms.ICMSSN101 = new ICMSSN101
                    {
                        Orig = origemMerc(origemCST),
                        CSOSN = "101",
                    };
                    break;

                case "102":
                    icms.ICMSSN102 = new ICMSSN102
                    {
                        Orig = origemMerc(origemCST),
                        CSOSN = "102",
                    };
                    break;

                // Codes 103, 300 and 400 reuse the ICMSSN102 group and differ only in the CSOSN
                // value written.
                case "103":
                    icms.ICMSSN102 = new ICMSSN102
                    {
                        Orig = origemMerc(origemCST),
                        CSOSN = "103",
                    };
                    break;

                case "300":
                    icms.ICMSSN102 = new ICMSSN102
                    {
                        Orig = origemMerc(origemCST),
                        CSOSN = "300",
                    };
                    break;

                case "400":
                    icms.ICMSSN102 = new ICMSSN102
                    {
                        Orig = origemMerc(origemCST),
                        CSOSN = "400",
                    };
                    break;

                case "500":
                    icms.ICMSSN500 = new ICMSSN500
                    {
                        Orig = origemMerc(origemCST),
                        CSOSN = "500",
                    };
                    break;

                // Quantity is rounded to three decimals through "N3" before becoming a decimal,
                // for example 2.5 becomes "2.500" and then 2.5m. The ad rem rate and the monophase
                // ICMS value are fixed at zero.
                case "002":
                    icms.ICMS02 = new ICMS02
                    {
                        Orig = origemMerc(origemCST),
                        CST = "02",
                        QBCMono = decimal.Parse(quantidadeProduto.ToString("N3")),
                        AdRemICMS = 0.00,
                        VICMSMono = 0.00,
                    };
                    break;

                // CSOSN 900 carries both the own-operation and the ST values exactly as passed,
                // with the Simples Nacional credit rate and value set to zero.
                case "900":
                    icms.ICMSSN900 = new ICMSSN900()
                    {
                        Orig = origemMerc(origemCST),
                        CSOSN = "900",
                        ModBCST = ModalidadeBaseCalculoICMSST.PrecoTabelado,
                        ModBC = ModalidadeBaseCalculoICMS.PrecoTabeladoMaximo,
                        PRedBCST = perreducaoicmsst,
                        VBCST = valorbaseicmsst,
                        PICMSST = pericmsst,
                        VICMSST = valoricmsst,
                        PCredSN = 0.00,
                        VCredICMSSN = 0.00,
                        PICMS = pericms,
                        VICMS = valoricms,
                        PRedBC = perreducaoicms,
                        VBC = valorbaseicms,
                    };
                    break;

                // Codes 201, 202 and 203 report only substitution-tax data, including the
                // added-value margin periva. 203 reuses the ICMSSN202 group.
                case "201":
                    icms.ICMSSN201 = new ICMSSN201
                    {
                        Orig = origemMerc(origemCST),
                        CSOSN = "201",
                        ModBCST = ModalidadeBaseCalculoICMSST.PrecoTabelado,
                        VBCST = valorbaseicmsst,
                        PRedBCST = perreducaoicmsst,
                        PICMSST = pericmsst,
                        VICMSST = valoricmsst,
                        PMVAST = periva
                    };
                    break;

                case "202":
                    icms.ICMSSN202 = new ICMSSN202
                    {
                        Orig = origemMerc(origemCST),
                        CSOSN = "202",
                        ModBCST = ModalidadeBaseCalculoICMSST.PrecoTabelado,
                        VBCST = valorbaseicmsst,
                        PRedBCST = perreducaoicmsst,
                        PICMSST = pericmsst,
                        VICMSST = valoricmsst,
                        PMVAST = periva
                    };
                    break;

                case "203":
                    icms.ICMSSN202 = new ICMSSN202
                    {
                        Orig = origemMerc(origemCST),
                        CSOSN = "203",
                        ModBCST = ModalidadeBaseCalculoICMSST.PrecoTabelado,
                        VBCST = valorbaseicmsst,
                        PRedBCST = perreducaoicmsst,
                        PICMSST = pericmsst,
                        VICMSST = valoricmsst,
                        PMVAST = periva
                    };
                    break;

                // Codes 000, 100 and 200 all produce CST 00 with the base, rate and value passed
                // in. The value is not recomputed from base times rate.
                case "000":
                    icms.ICMS00 = new ICMS00
                    {
                        Orig = origemMerc(origemCST),
                        CST = "00",
                        ModBC = ModalidadeBaseCalculoICMS.MargemValorAgregado,
                        VBC = valorbaseicms,
                        PICMS = pericms,
                        VICMS = valoricms,
                    };
                    break;

                // Codes 551 and 151 produce CST 51 with deferral. VICMS receives the computed
                // amount to collect rather than the valoricms argument. Rounding to four decimals
                // leaves the already two-decimal figures unchanged, so 120.01 stays 120.01.
                case "551":
                    icms.ICMS51 = new ICMS51
                    {
                        Orig = origemMerc(origemCST),
                        CST = "51",

                        // Base e alíquota normais da operação
                        ModBC = ModalidadeBaseCalculoICMS.MargemValorAgregado,
                        VBC = Math.Round(valorBase, 4),
                        PICMS = Math.Round(percentualICMS, 4),

                        // ICMS da operação antes do diferimento
                        VICMSOp = Math.Round(icmsCheio, 4),

                        // Percentual diferido
                        PDif = Math.Round(percentualDiferido, 4),
                        VICMSDif = Math.Round(icmsDiferido, 4),

                        // ICMS a recolher informado na TAG vICMS
                        VICMS = Math.Round(icmsRecolher, 4),

                        PRedBC = 0
                    };
                    break;
                case "151":
                    icms.ICMS51 = new ICMS51
                    {
                        Orig = origemMerc(origemCST),
                        CST = "51",

                        // Base e alíquota normais da operação
                        ModBC = ModalidadeBaseCalculoICMS.MargemValorAgregado,
                        VBC = Math.Round(valorBase, 4),
                        PICMS = Math.Round(percentualICMS, 4),

                        // ICMS da operação antes do diferimento
                        VICMSOp = Math.Round(icmsCheio, 4),

                        // Percentual diferido
                        PDif = Math.Round(percentualDiferido, 4),
                        VICMSDif = Math.Round(icmsDiferido, 4),

                        // ICMS a recolher informado na TAG vICMS
                        VICMS = Math.Round(icmsRecolher, 4),

                        PRedBC = 0,
                    };
                    break;
                case "100":
                    icms.ICMS00 = new ICMS00
                    {
                        Orig = origemMerc(origemCST),
                        CST = "00",
                        ModBC = ModalidadeBaseCalculoICMS.MargemValorAgregado,
                        VBC = valorbaseicms,
                        PICMS = pericms,
                        VICMS = valoricms,
                    };
                    break;

                case "200":
                    icms.ICMS00 = new ICMS00
                    {
                        Orig = origemMerc(origemCST),
                        CST = "00",
                        ModBC = ModalidadeBaseCalculoICMS.MargemValorAgregado,
                        VBC = valorbaseicms,
                        PICMS = pericms,
                        VICMS = valoricms,
                    };
                    break;

                // The reduction percent is only reported. VBC is written as passed, so any
                // reduction must already be applied by the caller.
                case "020":
                    icms.ICMS20 = new ICMS20
                    {
                        Orig = origemMerc(origemCST),
                        CST = "20",
                        ModBC = ModalidadeBaseCalculoICMS.MargemValorAgregado,
                        PRedBC = perreducaoicms,
                        VBC = valorbaseicms,
                        PICMS = pericms,
                        VICMS = valoricms,
                    };

                    break;

                // CST 10 reports both the own-operation ICMS and the substitution-tax block, each
                // taken directly from the arguments.
                case "010":
                    icms.ICMS10 = new ICMS10
                    {
                        Orig = origemMerc(origemCST),
                        CST = "10",
                        ModBC = ModalidadeBaseCalculoICMS.MargemValorAgregado,
                        VBC = valorbaseicms,
                        PICMS = pericms,
                        VICMS = valoricms,
                        ModBCST = ModalidadeBaseCalculoICMSST.PrecoTabelado,
                        PMVAST = periva,
                        PRedBCST = perreducaoicmsst,
                        VBCST = valorbaseicmsst,
                        PICMSST = pericmsst,
                        VICMSST = valoricmsst,
                    };
                    break;

                case "070":

                    break;

                // CST 30 carries only substitution-tax fields, with no own-operation base, rate or
                // value.
                case "030":
                    icms.ICMS30 = new ICMS30
                    {
                        Orig = origemMerc(origemCST),
                        CST = "30",
                        ModBCST = ModalidadeBaseCalculoICMSST.PrecoTabelado,
                        PMVAST = periva,
                        PRedBCST = perreducaoicmsst,
                        VBCST = valorbaseicmsst,
                        PICMSST = pericmsst,
                        VICMSST = valoricmsst,
                    };
                    break;

                // Codes 060 and 260 both yield CST 60, with the retained ST base, value and rate
                // all set to zero.
                case "060":
                    icms.ICMS60 = new ICMS60
                    {
                        Orig = origemMerc(origemCST),
                        CST = "60",
                        VBCSTRet = 0.00,
                        VICMSSTRet = 0.00,
                        PST = 0.00,
                    };
                    break;

                // Same three-decimal quantity handling as case 002, with retained ad rem rate and
                // value set to zero.
                case "061":
                    icms.ICMS61 = new ICMS61()
                    {
                        Orig = origemMerc(origemCST),
                        CST = "61",
                        QBCMonoRet = decimal.Parse(quantidadeProduto.ToString("N3")),
                        AdRemICMSRet = 0.00,
                        VICMSMonoRet = 0.00,
                    };
                    break;

                // Unlike 551 and 151, plain 051 writes no deferral fields and uses valoricms as
                // passed.
                case "051":
                    icms.ICMS51 = new ICMS51()
                    {
                        Orig = origemMerc(origemCST),
                        CST = "51",
                        ModBC = ModalidadeBaseCalculoICMS.MargemValorAgregado,
                        VBC = valorbaseicms,
                        PICMS = pericms,
                        VICMS = valoricms,
                    };
                    break;

                // CST 90 sends every own-operation and ST value exactly as received, with no
                // derived amounts.
                case "090":
                    icms.ICMS90 = new ICMS90
                    {
                        Orig = origemMerc(origemCST),
                        CST = "90",
                        ModBCST = Unimake.Business.DFe.Servicos.ModalidadeBaseCalculoICMSST.PrecoTabelado,
                        PMVAST = periva,
                        PRedBCST = perreducaoicmsst,
                        VBCST = valorbaseicmsst,
                        PICMSST = pericmsst,
                        VICMSST = valoricmsst,
                        ModBC = ModalidadeBaseCalculoICMS.MargemValorAgregado,
                        VBC = valorbaseicms,
                        PICMS = pericms,
                        VICMS = valoricms,

                    };
                    break;

                case "260":
                    icms.ICMS60 = new ICMS60
                    {
                        Orig = origemMerc(origemCST),
                        CST = "60",
                        VBCSTRet = 0.00,
                        VICMSSTRet = 0.00,
                        PST = 0.00,
                    };
                    break;

                // Codes 040, 041 and 050 share the ICMS40 group and differ only in the CST
                // written.
                case "040":
                    icms.ICMS40 = new ICMS40
                    {
                        Orig = origemMerc(origemCST),
                        CST = "40",
                    };
                    break;


                case "041":
                    icms.ICMS40 = new ICMS40
                    {
                        Orig = origemMerc(origemCST),
                        CST = "41",
                    };
                    break;

                case "050":
                    icms.ICMS40 = new ICMS40
                    {
                        Orig = origemMerc(origemCST),
                        CST = "50",
                    };
                    break;
            }

            return icms;
        }

        /// <summary>
        /// Maps origin digits "0" to "8" to the matching OrigemMercadoria member. Any other text,
        /// including empty or null, returns the enum's default zero value.
        /// </summary>
        private OrigemMercadoria origemMerc(String origemCST)
        {
            OrigemMercadoria origemMercadoria = 0;

            if (origemCST == "0")
            {
                origemMercadoria = OrigemMercadoria.Nacional;
            }
            else if (origemCST == "1")
            {
                origemMercadoria = OrigemMercadoria.EstrangeiraImportacaoDireta;
            }
            else if (origemCST == "2")
            {
                origemMercadoria = OrigemMercadoria.EstrangeiraAdquiridaMercadoInterno;
            }
            else if (origemCST == "3")
            {
                origemMercadoria = OrigemMercadoria.NacionalConteudoImportacaoSuperior40;
            }
            else if (origemCST == "4")
            {
                origemMercadoria = OrigemMercadoria.NacionalProcessosProdutivosBasicos;
            }
            else if (origemCST == "5")
            {
                origemMercadoria = OrigemMercadoria.NacionalConteudoImportacaoInferiorIgual40;
            }
            else if (origemCST == "6")
            {
                origemMercadoria = OrigemMercadoria.EstrangeiraImportacaoDiretaSemSimilar;
            }
            else if (origemCST == "7")
            {
                origemMercadoria = OrigemMercadoria.EstrangeiraAdquiridaMercadoInternoSemSimilar;
            }
            else if (origemCST == "8")
            {
                origemMercadoria = OrigemMercadoria.NacionalConteudoImportacaoSuperior70;
            }

            return origemMercadoria;
        }

        /// <summary>
        /// Builds the recipient block. The CEP is stripped of dots, hyphens and commas, so
        /// "12.345-678" becomes "12345678", and all spaces, tabs and line breaks are removed from
        /// the registration number. A person ("F") gets a CPF and an IE only when contributinteICMS
        /// is "CONTRIBUINTE". A company ("J") gets a CNPJ and an IE whenever the cleaned
        /// registration is not empty. Any other fisicaJuridica returns an empty Dest.
        /// </summary>
        private Dest CriarDestinatario(String cpfdestinatario, String rgdestinatario, String CEPCliente, string nomeClienteEmissao, String fisicaJuridica, String enderecoCliente, String numeroEnderecoCliente, String bairroCliente, String IBGECliente, String nomeCidadeCliente, String UFCliente, String emailCliente, String contribuinteICMS)
        {
            Dest dest = new Dest();

            String cep = CEPCliente;
            // Replace on a null CEP or registration argument throws before any branch runs.
            // int.Parse on a blank or non-numeric IBGE code also throws, and so does Trim on a
            // null e-mail.
            cep = cep.Replace(".", "");
            cep = cep.Replace("-", "");
            cep = cep.Replace(",", "");

            rgdestinatario = rgdestinatario.Replace(" ", "").Replace("\r", "").Replace("\n", "").Replace("\t", "");

            String nomeClienteXML = "";



            // The comparison needs the exact accented uppercase text. In that environment, the
            // recipient name is replaced by the fixed homologation notice.
            if (ambienteemitente == "HOMOLOGAÇÃO")
            {
                nomeClienteXML = "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL";
            }
            else
                nomeClienteXML = nomeClienteEmissao;


            if (fisicaJuridica == "F")
            {
                if (contribuinteICMS == "CONTRIBUINTE")
                {
                    dest = new Dest
                    {
                        CPF = cpfdestinatario.ToString(),
                        XNome = nomeClienteXML,
                        EnderDest = new EnderDest
                        {
                            XLgr = enderecoCliente,
                            Nro = numeroEnderecoCliente,
                            XBairro = bairroCliente,
                            CMun = int.Parse(IBGECliente),
                            XMun = nomeCidadeCliente,
                            UF = UF(UFCliente),
                            CEP = cep,
                        },
                        IndIEDest = buscaIdicadorIEDestinatario(contribuinteICMS),
                        IE = rgdestinatario,
                        Email = emailCliente.Trim(),
                    };
                }
                else
                {
                    dest = new Dest
                    {
                        CPF = cpfdestinatario.ToString(),
                        XNome = nomeClienteXML,
                        EnderDest = new EnderDest
                        {
                            XLgr = enderecoCliente,
                            Nro = numeroEnderecoCliente,
                            XBairro = bairroCliente,
                            CMun = int.Parse(IBGECliente),
                            XMun = nomeCidadeCliente,
                            UF = UF(UFCliente),
                            CEP = cep,
                        },
                        IndIEDest = buscaIdicadorIEDestinatario(contribuinteICMS),
                        Email = emailCliente.Trim(),
                    };
                }
            }
            else if (fisicaJuridica == "J")
            {
                if (rgdestinatario.ToString() != "")
                {
                    dest = new Dest
                    {
                        CNPJ = cpfdestinatario.ToString(),
                        XNome = nomeClienteXML,
                        EnderDest = new EnderDest
                        {
                            XLgr = enderecoCliente,
                            Nro = numeroEnderecoCliente,
                            XBairro = bairroCliente,
                            CMun = int.Parse(IBGECliente),
                            XMun = nomeCidadeCliente,
                            UF = UF(UFCliente),
                            CEP = cep,
                        },
                        IndIEDest = buscaIdicadorIEDestinatario(contribuinteICMS),
                        IE = rgdestinatario.ToString(),
                        Email = emailCliente.Trim(),
                    };
                }
                else
                {
                    dest = new Dest
                    {
                        CNPJ = cpfdestinatario.ToString(),
                        XNome = nomeClienteXML,
                        EnderDest = new EnderDest
                        {
                            XLgr = enderecoCliente,
                            Nro = numeroEnderecoCliente,
                            XBairro = bairroCliente,
                            CMun = int.Parse(IBGECliente),
                            XMun = nomeCidadeCliente,
                            UF = UF(UFCliente),
                            CEP = cep,
                        },
                        IndIEDest = buscaIdicadorIEDestinatario(contribuinteICMS),
                        Email = emailCliente.Trim(),
                    };
                }
            }



            return dest;
        }

        /// <summary>
        /// "CONTRIBUINTE" maps to a contributor and "ISENTO" to an exempt contributor. Any other
        /// value, including empty or null, maps to a non-contributor.
        /// </summary>
        private IndicadorIEDestinatario buscaIdicadorIEDestinatario(String nomeContribuinteICMS)
        {
            IndicadorIEDestinatario indicadorIEDestinatario = 0;
            if (nomeContribuinteICMS == "CONTRIBUINTE")
            {
                indicadorIEDestinatario = IndicadorIEDestinatario.ContribuinteICMS;
            }
            else if (nomeContribuinteICMS == "ISENTO")
            {
                indicadorIEDestinatario = IndicadorIEDestinatario.ContribuinteIsento;
            }
            else
            {
                indicadorIEDestinatario = IndicadorIEDestinatario.NaoContribuinte;
            }

            return indicadorIEDestinatario;
        }

        /// <summary>
        /// Produces one NFref per entry of listaChaveReferenciaNF, in list order, and an empty list
        /// when there are none.
        /// </summary>
        private List<Unimake.Business.DFe.Xml.NFe.NFref> CriarRef()
        {
            List<Unimake.Business.DFe.Xml.NFe.NFref> listaNFRef = new List<Unimake.Business.DFe.Xml.NFe.NFref>();

            for (int i = 0; i < listaChaveReferenciaNF.Count; i++)
            {
                listaNFRef.Add(new NFref
                {
                    RefNFe = listaChaveReferenciaNF[i].chave
                });
            }

            return listaNFRef;
        }

        /// <summary>
        /// SN, ES and ME map to the Simples Nacional variants. RN, LP and LR all map to
        /// RegimeNormal. Any other regimeemitente returns the enum's default zero value.
        /// </summary>
        private CRT buscaRegimeTributario()
        {
            CRT crt = 0;
            if (regimeemitente == "SN")
            {
                crt = CRT.SimplesNacional;
            }
            else if (regimeemitente == "RN")
            {
                crt = CRT.RegimeNormal;
            }
            else if (regimeemitente == "ES")
            {
                crt = CRT.SimplesNacionalExcessoSublimite;
            }
            else if (regimeemitente == "LP")
            {
                crt = CRT.RegimeNormal;
            }
            else if (regimeemitente == "LR")
            {
                crt = CRT.RegimeNormal;
            }
            else if (regimeemitente == "ME")
            {
                crt = CRT.SimplesNacionalMEI;
            }

            return crt;
        }

        /// <summary>
        /// Only the exact uppercase texts are recognized. Anything else, including lowercase or
        /// unaccented "DEVOLUCAO", returns the default zero value.
        /// </summary>
        private FinalidadeNFe buscaFinalidadeEmissao(String finalidadeEmissao)
        {
            FinalidadeNFe finalidadeNFe = 0;

            if (finalidadeEmissao == "NORMAL")
            {
                finalidadeNFe = FinalidadeNFe.Normal;
            }
            else if (finalidadeEmissao == "COMPLEMENTAR")
            {
                finalidadeNFe = FinalidadeNFe.Complementar;
            }
            else if (finalidadeEmissao == "AJUSTE")
            {
                finalidadeNFe = FinalidadeNFe.Ajuste;
            }
            else if (finalidadeEmissao == "DEVOLUÇÃO")
            {
                finalidadeNFe = FinalidadeNFe.Devolucao;
            }
            return finalidadeNFe;
        }

        /// <summary>
        /// Matches the full labels, including the number prefix and accents. Any other text, empty
        /// included, falls through to OperacaoExterior.
        /// </summary>
        private DestinoOperacao buscaDestinoOperacao(String nomeDestinoOperacao)
        {
            DestinoOperacao destinoOperacao = 0;

            if (nomeDestinoOperacao == "1 - Operação Interna")
            {
                destinoOperacao = DestinoOperacao.OperacaoInterna;
            }
            else if (nomeDestinoOperacao == "2 - Operação Interestadual")
            {
                destinoOperacao = DestinoOperacao.OperacaoInterestadual;
            }
            else
            {
                destinoOperacao = DestinoOperacao.OperacaoExterior;
            }

            return destinoOperacao;
        }

        /// <summary>
        /// Expects an uppercase two-letter state code. Each test runs independently, but at most
        /// one can match. Empty, lowercase or unknown codes return the enum's default zero value.
        /// </summary>
        private UFBrasil UF(string uf)
        {
            UFBrasil io = 0;
            if (uf != "")
            {
                if (uf == "RO")
                    io = UFBrasil.RO;
                if (uf == "AC")
                    io = UFBrasil.AC;
                if (uf == "AM")
                    io = UFBrasil.AM;
                if (uf == "RR")
                    io = UFBrasil.RR;
                if (uf == "PA")
                    io = UFBrasil.PA;
                if (uf == "AP")
                    io = UFBrasil.AP;
                if (uf == "TO")
                    io = UFBrasil.TO;
                if (uf == "MA")
                    io = UFBrasil.MA;
                if (uf == "PI")
                    io = UFBrasil.PI;
                if (uf == "CE")
                    io = UFBrasil.CE;
                if (uf == "RN")
                    io = UFBrasil.RN;
                if (uf == "PB")
                    io = UFBrasil.PB;
                if (uf == "PE")
                    io = UFBrasil.PE;
                if (uf == "AL")
                    io = UFBrasil.AL;
                if (uf == "SE")
                    io = UFBrasil.SE;
                if (uf == "BA")
                    io = UFBrasil.BA;
                if (uf == "MG")
                    io = UFBrasil.MG;
                if (uf == "ES")
                    io = UFBrasil.ES;
                if (uf == "RJ")
                    io = UFBrasil.RJ;
                if (uf == "SP")
                    io = UFBrasil.SP;
                if (uf == "PR")
                    io = UFBrasil.PR;
                if (uf == "SC")
                    io = UFBrasil.SC;
                if (uf == "RS")
                    io = UFBrasil.RS;
                if (uf == "MS")
                    io = UFBrasil.MS;
                if (uf == "MT")
                    io = UFBrasil.MT;
                if (uf == "GO")
                    io = UFBrasil.GO;
                if (uf == "DF")
                    io = UFBrasil.DF;
            }
            return io;
        }

        /// <summary>
        /// "S" is exit and "E" is entry. Any other value returns the enum's default zero value.
        /// </summary>
        private TipoOperacao buscaTipo(string EntradaSaida)
        {
            TipoOperacao entradaSaida = 0;
            if (EntradaSaida == "S")
            {
                entradaSaida = TipoOperacao.Saida;
            }
            else if (EntradaSaida == "E")
            {
                entradaSaida = TipoOperacao.Entrada;
            }

            return entradaSaida;
        }

        /// <summary>
        /// Creates a client that goes through the system proxy, authenticating with the current
        /// user's default network credentials. Its three-second timeout is enforced by HttpClient
        /// and surfaces as a cancellation exception.
        /// </summary>
        private static HttpClient CriarClienteConexao()
        {
            IWebProxy proxy = WebRequest.GetSystemWebProxy();

            if (proxy != null)
            {
                proxy.Credentials = CredentialCache.DefaultNetworkCredentials;
            }

            HttpClientHandler handler = new HttpClientHandler()
            {
                UseProxy = true,
                Proxy = proxy
            };

            return new HttpClient(handler)
            {
                Timeout = TimeSpan.FromSeconds(3)
            };
        }

        /// <summary>
        /// Runs the async probe on the thread pool and waits at most tempoLimiteMs, 2000 ms by
        /// default. On expiry it returns false while the request carries on in the background until
        /// it completes or the client's timeout ends it. Task.Run keeps the continuation off the
        /// caller's synchronization context, so the blocking Wait does not depend on the calling
        /// thread.
        /// </summary>
        private bool VerificarConexaoRobusta(int tempoLimiteMs = 2000)
{
    var tarefa = Task.Run(() => VerificarConexaoRobustaAsync());

    if (!tarefa.Wait(tempoLimiteMs))
    {
        return false;
    }

    // GetAwaiter().GetResult() rethrows the original exception instead of an AggregateException.
    // Errors other than the two caught in the async method reach the caller here.
    return tarefa.GetAwaiter().GetResult();
}

/// <summary>
/// Sends a GET to the national NF-e portal through the shared clienteConexao and reports true only
/// for a 2xx status. ResponseHeadersRead returns as soon as the headers arrive, so the page body is
/// never downloaded. A client timeout raises TaskCanceledException, which derives from
/// OperationCanceledException and is therefore caught below.
/// </summary>
private async Task<bool> VerificarConexaoRobustaAsync()
{
    try
    {
        using (var request = new HttpRequestMessage(
            HttpMethod.Get,
            "https://www.nfe.fazenda.gov.br/"
        ))
        {
            using (var response = await clienteConexao
                .SendAsync(request, HttpCompletionOption.ResponseHeadersRead)
                .ConfigureAwait(false))
            {
                return response.IsSuccessStatusCode;
            }
        }
    }
    catch (HttpRequestException ex)
    {
        Debug.WriteLine("Falha no acesso ao endereço de teste: " + ex);
        return false;
    }
    catch (OperationCanceledException ex)
    {
        Debug.WriteLine("Verificação cancelada ou timeout: " + ex);
        return false;
    }
}

/// <summary>
/// Consults the protocol for the given key and, when the note is authorized and the signed local
/// XML matches SEFAZ's digest, wraps that local note and the returned protocol into an NfeProc
/// version 4.00. Every false return leaves xmlProcessado and protocolo null and explains the reason
/// in mensagem. Exceptions from the query or from parsing the local XML are not caught here.
/// </summary>
private bool TentarRecuperarNfceAutorizada(
    string chave,
    string xmlAssinadoLocal,
    Unimake.Business.DFe.Servicos.TipoAmbiente ambiente,
    Unimake.Business.DFe.Servicos.Configuracao configuracao,
    out string xmlProcessado,
    out string protocolo,
    out string mensagem)
{
    // Out parameters must be assigned before any return path, so they start as null and are only
    // filled on success.
    xmlProcessado = null;
    protocolo = null;
    mensagem = null;

    var consultaProtocolo = new Unimake.Business.DFe.Servicos.NFCe.ConsultaProtocolo(chave, ambiente, configuracao);
    consultaProtocolo.Executar();

    // The null-conditional chain yields null if the result, the ProtNFe or its InfProt is missing,
    // and each of these is handled by the same check.
    var infProt = consultaProtocolo.Result?.ProtNFe?.InfProt;

    if (infProt == null)
    {
        mensagem = "A consulta não retornou protocolo.";
        return false;
    }

    // 100 = Autorizado o uso da NFC-e.
    // 101 = Cancelada. Não dá para montar procNFe útil.
    if (infProt.CStat != 100)
    {
        mensagem = "NFC-e não está autorizada: " + infProt.CStat + " " + infProt.XMotivo;
        return false;
    }

    XmlDocument xmlDocNotaLocal = new XmlDocument();
    // Whitespace is preserved so loading does not alter the signed content, because the same
    // document is deserialized and embedded below.
    xmlDocNotaLocal.PreserveWhitespace = true;
    xmlDocNotaLocal.LoadXml(xmlAssinadoLocal);

    // REGRA DE SEGURANÇA:
    // Só monta procNFe se o DigestValue do XML local for exatamente o mesmo DigVal retornado pela SEFAZ.
    // Se for diferente, pode ser retorno incorreto/caixa/tenant da mesma chave.
    XmlNode digestValueLocalNode = xmlDocNotaLocal.SelectSingleNode("//*[local-name()='Signature']//*[local-name()='Reference']/*[local-name()='DigestValue']");

    string digestValueLocal = digestValueLocalNode != null ? digestValueLocalNode.InnerText?.Trim() : null;
    string digestValueSefaz = infProt.DigVal?.Trim();

    // The comparison is exact and ordinal after trimming. A missing local digest is refused even
    // if SEFAZ also returned none.
    if (string.IsNullOrEmpty(digestValueLocal) ||
        !string.Equals(digestValueLocal, digestValueSefaz, StringComparison.Ordinal))
    {
        mensagem =
            "A chave está autorizada, mas o XML salvo é diferente do XML existente na SEFAZ. " +
            "Não é seguro montar o procNFe.";

        return false;
    }

    // Deserializes from the document already checked above, so the note placed in the NfeProc is
    // the one whose digest matched.
    Unimake.Business.DFe.Xml.NFe.NFe nota =
        XMLUtility.Deserializar<Unimake.Business.DFe.Xml.NFe.NFe>(xmlDocNotaLocal);

    Unimake.Business.DFe.Xml.NFe.NfeProc nfeProc =
        new Unimake.Business.DFe.Xml.NFe.NfeProc
        {
            Versao = "4.00",
            NFe = nota,
            ProtNFe = consultaProtocolo.Result.ProtNFe
        };

    // The processed XML is returned as text, together with the authorization protocol number taken
    // from the consulted InfProt.
    xmlProcessado = nfeProc.GerarXML().OuterXml;
    protocolo = infProt.NProt;

    mensagem = "NFC-e recuperada pela consulta de protocolo.";
    return true;
}
    }
}
