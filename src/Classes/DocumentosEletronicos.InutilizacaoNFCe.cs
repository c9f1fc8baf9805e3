/*
 * Records NFC-e outcomes in the database and asks the tax web service to void (inutilizar) NFC-e
 * numbers for a company. GravarNfceRecuperada stores the XML, key and protocol of a note and marks
 * both the note and its sale as sent, inside one transaction. inutilizarNFCE finds the note tied
 * to a sale and, unless it is already sent, voids its number through the Unimake NFC-e
 * Inutilizacao service, then marks the sale and the note as voided. inutilizarNFCEPorNumero voids
 * a number passed in directly. Both voiding methods return "OK" or a message text, and they share
 * the class fields conn and comando.
 */
using System;
using System.Linq;
using Unimake.Business.DFe.Servicos;
using Unimake.Business.DFe.Utility;
using Unimake.Business.DFe.Xml.NFe;
using Unimake.Business.DFe.Servicos.NFe;
using Unimake.Business.DFe.Servicos.NFCe;
using Unimake.Business.DFe.Xml;
using Unimake.Business.DFe.Validator;
using System.Data;
using System.Data.SqlClient;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;
using System.Xml;
using System.Security.Authentication;
using System.Net.Sockets;
using System.Windows.Forms;

using System.Net.Http.Headers;
using System.Text.Json;

namespace Principal.Classes
{    /// A classe DocumentosEletronicos centraliza opera\u00E7\u00F5es de documentos eletr\u00F4nicos fiscais,
    /// incluindo inutiliza\u00E7\u00E3o de numera\u00E7\u00F5es e outras regras fiscais envolvendo NFC-e.
    /// Ela utiliza a classe `Conexao` para acessar o banco e a classe `CertificadoEmpresa`
    /// para buscar o certificado usado na comunica\u00E7\u00E3o com o SEFAZ.
    public partial class DocumentosEletronicos
    {
        /// <summary>
        /// Saves a recovered NFC-e into the NotaFiscalC row for this sale, company and number, and
        /// marks the sale as sent; both updates commit together or not at all.
        /// </summary>
        private void GravarNfceRecuperada(int codigoempresa, string codigovenda,
            int numeroNota, string chave, string xml, string protocolo)
        {
            var doc = XDocument.Parse(xml);
            XNamespace ns = "http://www.portalfiscal.inf.br/nfe";
            // Reads NFe/infNFe/ide/dhEmi in the NF-e namespace; if any element in this chain is
            // absent, the next Element call runs on null and throws before the database is
            // touched.
            var dhEmi = (string)doc.Root.Element(ns + "NFe")
                                        .Element(ns + "infNFe")
                                        .Element(ns + "ide")
                                        .Element(ns + "dhEmi");
            // DateTime keeps the clock time written in the XML and drops the offset, so a value
            // ending in 14:30:00-03:00 is stored as 14:30.
            DateTime dataEmissao = XmlConvert.ToDateTimeOffset(dhEmi).DateTime;

            // The shared connection is closed first, so the transaction below begins on the
            // connection that conn.conectar returns.
            conn.desconectar();
            SqlConnection conexao = conn.conectar();
            try
            {
                // If either check below throws, the transaction is disposed without Commit, and
                // the first update is rolled back.
                using (SqlTransaction trans = conexao.BeginTransaction())
                {
                    using (var upd = new SqlCommand(
                        @"UPDATE NotaFiscalC
                  SET Status = 'ENVIADA', Protocolo = @Protocolo,
                      XMLNFE = @Xml, Chave = @Chave, NomeArquivoXML = @Chave,
                      DataEmissao = @Data, DataHoraEmissao = @Data
                  WHERE CodVendaC = @Venda AND CodEmp = @Empresa
                    AND NumeroNota = @Numero AND ModeloNota = 'NFCE'", conexao, trans))
                    {
                        upd.Parameters.AddWithValue("@Protocolo", protocolo);
                        // Size -1 declares the parameter as nvarchar(max), so a long XML is not
                        // held to a length inferred from the value.
                        upd.Parameters.Add("@Xml", SqlDbType.NVarChar, -1).Value = xml;
                        // The key is written to both Chave and NomeArquivoXML.
                        upd.Parameters.AddWithValue("@Chave", chave);
                        // The same emission time fills both DataEmissao and DataHoraEmissao.
                        upd.Parameters.AddWithValue("@Data", dataEmissao);
                        upd.Parameters.AddWithValue("@Venda", codigovenda);
                        upd.Parameters.AddWithValue("@Empresa", codigoempresa);
                        upd.Parameters.AddWithValue("@Numero", numeroNota);
                        // Exactly one matching NFCE row is required; zero or several matches abort
                        // the whole save.
                        if (upd.ExecuteNonQuery() != 1)
                            throw new InvalidOperationException(
                                "Esperada exatamente uma NFCe para atualizar.");
                    }

                    using (var atualizaVenda = new SqlCommand(
                        @"UPDATE VendaC SET StatusSAT = 'ENVIADA', TipoFiscal = 'NFCE'
                  WHERE Codigo = @Venda", conexao, trans))
                    {
                        atualizaVenda.Parameters.AddWithValue("@Venda", codigovenda);
                        // The sale code must match exactly one VendaC row, or the note update
                        // above is undone as well.
                        if (atualizaVenda.ExecuteNonQuery() != 1)
                            throw new InvalidOperationException(
                                "Venda nao encontrada ou codigo nao e unico.");
                    }

                    // Commit is reached only after both row-count checks pass.
                    trans.Commit();
                }
            }
            finally { conn.desconectar(); }
        }

        //INUTILIZAR NFCE
        public string inutilizarNFCE(string codigoVendaC, int codigoempresa)
        {

            // Returns a message string instead of throwing when the company lookup fails; later
            // steps use the fields cnpjemitentenfce and ufemitente.
            if (buscaDadosEmpresa(codigoempresa))
            {

                comando.Connection = conn.conectar();

                //obter a sequencia dos numeros que nao foram usados
                int sequenciaFinal = 0;
                int sequenciaInicio = 0;

                string motivoJustificativa = "INUTILIZAR NUMERO DA DA NOTA FISCAL CONSUMIDOR ELETRONICO";
                string status = "";
                string codigoNotaFiscalC = "";

                conn.desconectar();

                // Looks up the note of this sale; a null sale code is sent as DBNull.
                string sqlNota = "select Codigo, NumeroNota, Status from NotaFiscalC where CodVendaC = @CodVendaC";
                SqlCommand cmdNota = new SqlCommand(sqlNota, conn.conectar());
                cmdNota.Parameters.AddWithValue("@CodVendaC", (object)codigoVendaC ?? DBNull.Value);
                conn.conectar();
                SqlDataReader leitorNota = cmdNota.ExecuteReader();
                if (leitorNota.HasRows)
                {

                    // Each row overwrites the previous values, so only the last row read is used;
                    // start and end are the same number, e.g. NumeroNota 57 gives the range 57 to
                    // 57.
                    while (leitorNota.Read())
                    {
                        sequenciaInicio = int.Parse(leitorNota["NumeroNota"].ToString());
                        sequenciaFinal = int.Parse(leitorNota["NumeroNota"].ToString());
                        status = leitorNota["Status"].ToString();
                        codigoNotaFiscalC = leitorNota["Codigo"].ToString();

                    }
                }
                conn.desconectar();

                // A note already sent is never voided; with no matching row, status stays empty
                // and the request goes ahead with the starting values of 0.
                if (status != "ENVIADA")
                {


                    // Ano is the current year as two digits and the series is fixed at 1; the
                    // environment comes from buscaAmbiente.
                    var inutModel = new InutNFe
                    {
                        Versao = "4.00",
                        InfInut = new InutNFeInfInut
                        {
                            Ano = DateTime.Now.ToString("yy"),
                            CNPJ = cnpjemitentenfce,
                            CUF = UFEmitente(ufemitente),
                            Mod = ModeloDFe.NFCe,
                            NNFIni = sequenciaInicio,
                            NNFFin = sequenciaFinal,
                            Serie = 1,
                            TpAmb = buscaAmbiente(),
                            XJust = motivoJustificativa
                        }
                    };


                    CertificadoEmpresa certificadoFiscal = new CertificadoEmpresa(conn);
                    X509Certificate2 certificado;
                    string mensagemErroCertificado;
                    // When the certificate cannot be loaded, the user sees a warning dialog and
                    // the same text is returned to the caller.
                    if (!certificadoFiscal.Carregar(codigoempresa, out certificado, out mensagemErroCertificado))
                    {
                        MessageBox.Show(mensagemErroCertificado, "Certificado digital",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return mensagemErroCertificado;
                    }


                    var configuracao = new Configuracao
                    {
                        TipoDFe = TipoDFe.NFCe,
                        CertificadoDigital = certificado
                    };

                    var inutilizacao = new Unimake.Business.DFe.Servicos.NFCe.Inutilizacao(inutModel, configuracao);
                    // Executar sends the signed request; Result then holds the service response
                    // that is read below.
                    inutilizacao.Executar();


                    // Status 102 is the code returned for an accepted voiding; any other status
                    // returns the service's XMotivo text and leaves the database unchanged.
                    if (inutilizacao.Result.InfInut.CStat == 102)
                    {
                        conn.desconectar(); //fecha qualquer conexao aberta
                                            //atualiza o status da venda para inutilizado na tabela VendaC
                        conn.conectar();
                        // Marks the sale as voided and sets its fiscal type to NFCE.
                        comando.CommandText = "update VendaC set StatusSAT = 'INUTILIZADA', TipoFiscal = 'NFCE' where Codigo =  @CodigoVenda";
                        comando.Parameters.Clear();
                        comando.Parameters.AddWithValue("@CodigoVenda", (object)codigoVendaC ?? DBNull.Value);
                        comando.ExecuteNonQuery();
                        conn.desconectar();

                        //atualiza o status da nota fiscal cosumidor eletronica para inutilizado na tabela NotaFiscalC
                        conn.desconectar(); //fecha qualquer conexao aberta
                        conn.conectar();
                        // Updates the note by the Codigo read earlier, so only that row changes.
                        comando.CommandText = "update NotaFiscalC set Status = 'INUTILIZADA' where Codigo =  @CodigoNota";
                        comando.Parameters.Clear();
                        comando.Parameters.AddWithValue("@CodigoNota", codigoNotaFiscalC);
                        comando.ExecuteNonQuery();
                        // The parameters are cleared so that the shared comando carries none into
                        // its next use.
                        comando.Parameters.Clear();
                        conn.desconectar();


                        return "OK";
                    }
                    else


                        return inutilizacao.Result.InfInut.XMotivo;
                }
                else
                    return "NUMERAÇÃO NÃO INUTILIZADA";

            }
            else
                return "Não foi possível encontrar os dados da empresa";

        }



        //INUTILIZAR NFCE
        public string inutilizarNFCEPorNumero(int numeroNFCe, int codigoempresa)
        {

            // Same flow as inutilizarNFCE, but the number comes from the caller, with no lookup of
            // the sale and no check of the note's current status.
            if (buscaDadosEmpresa(codigoempresa))
            {

                comando.Connection = conn.conectar();

                // Only this justification text differs from inutilizarNFCE; the rest of the
                // request uses the same year, series, model and environment.
                string motivoJustificativa = "INUTINILIZAÇÃO DE NUMERAÇÃO DE NFCE";
                // The range starts and ends at numeroNFCe, so one number is voided per call.
                var inutModel = new InutNFe
                {
                    Versao = "4.00",
                    InfInut = new InutNFeInfInut
                    {
                        Ano = DateTime.Now.ToString("yy"),
                        CNPJ = cnpjemitentenfce,
                        CUF = UFEmitente(ufemitente),
                        Mod = ModeloDFe.NFCe,
                        NNFIni = numeroNFCe,
                        NNFFin = numeroNFCe,
                        Serie = 1,
                        TpAmb = buscaAmbiente(),
                        XJust = motivoJustificativa
                    }
                };

                CertificadoEmpresa certificadoFiscal = new CertificadoEmpresa(conn);
                X509Certificate2 certificado;
                string mensagemErroCertificado;
                // Certificate failures are reported the same way as in inutilizarNFCE: a warning
                // dialog and the message returned.
                if (!certificadoFiscal.Carregar(codigoempresa, out certificado, out mensagemErroCertificado))
                {
                    MessageBox.Show(mensagemErroCertificado, "Certificado digital",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return mensagemErroCertificado;
                }


                var configuracao = new Configuracao
                {
                    TipoDFe = TipoDFe.NFCe,
                    CertificadoDigital = certificado
                };

                var inutilizacao = new Unimake.Business.DFe.Servicos.NFCe.Inutilizacao(inutModel, configuracao);
                inutilizacao.Executar();


                // Only status 102 changes the database; otherwise XMotivo is returned.
                if (inutilizacao.Result.InfInut.CStat == 102)
                {
                    conn.desconectar();
                    conn.conectar();
                    // Marks as voided every NFCE note of this company with this number; VendaC is
                    // not touched, and the number of rows changed is not checked.
                    comando.CommandText = "update NotaFiscalC set Status = 'INUTILIZADA' where NumeroNota =  '" + numeroNFCe + "' and ModeloNota = 'NFCE' and CodEmp = '"+codigoempresa+"'";
                    comando.ExecuteNonQuery();
                    conn.desconectar();


                    return "OK";
                }
                else
                    return inutilizacao.Result.InfInut.XMotivo;

            }
            else
                return "Não foi possível encontrar os dados da empresa";

        }


    }
}
