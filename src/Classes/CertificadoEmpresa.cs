/*
 * Loads and checks a company's digital certificate from its Empresa row. The certificate is either
 * an A1 stored as PFX bytes with a password, or an A3 looked up in the Windows certificate stores
 * by thumbprint. Carregar hands back a usable X509Certificate2, and CarregarComDadosNFCE calls it
 * and then adds the NFC-e CSC and token. ConfigurarCertificadoAcbrNFCE repeats the checks and
 * writes the certificate and CSC into an ACBrNFe configuration instead. All three report problems
 * by returning false with a readable message in retorno, catching exceptions rather than letting
 * them escape.
 */
using ACBrLib.Core.DFe;
using ACBrLib.Core;
using ACBrLib.NFe;
using System;
using System.Data.SqlClient;
using System.Security.Cryptography.X509Certificates;

namespace Principal.Classes
{
    public class CertificadoEmpresa
    {
        /// <summary>
        /// Supplied by the caller, so this Conexao is the same object the caller and any other user
        /// of it work with.
        /// </summary>
        private readonly Conexao conn;

        public CertificadoEmpresa(Conexao conexao)
        {
            conn = conexao;
        }

        /// <summary>
        /// Returns true only when a certificate was obtained, has an accessible private key and has
        /// not passed NotAfter. Every other path returns false with the reason in retorno.
        /// </summary>
        public bool Carregar(
            int codigoempresa,
            out X509Certificate2 certificadoSelecionado,
            out string retorno)
        {
            // The out values are set first so that every false return leaves them null or empty.
            certificadoSelecionado = null;
            retorno = "";

            string tipoCertificado = "";
            string thumbprint = "";
            string senhaPFX = "";
            byte[] certificadoPFX = null;

            try
            {
                conn.desconectar();

                // ISNULL turns a NULL TipoCertificado into A3 and a NULL thumbprint or password
                // into empty text. CertificadoPFX is left nullable and tested for DBNull below.
                string SQL = @"
SELECT
    isnull(TipoCertificado, 'A3') as TipoCertificado,
    isnull(CertificadoDigital, '') as CertificadoDigital,
    CertificadoPFX,
    isnull(SenhaCertificadoPFX, '') as SenhaCertificadoPFX
FROM Empresa
WHERE Codigo = @CodigoEmpresa";

                SqlCommand comando = new SqlCommand(SQL, conn.conectar());
                comando.Parameters.Add("@CodigoEmpresa", System.Data.SqlDbType.Int).Value = codigoempresa;

                SqlDataReader reader = comando.ExecuteReader();

                if (!reader.Read())
                {
                    retorno = "Empresa não encontrada.";
                    return false;
                }

                tipoCertificado = reader["TipoCertificado"].ToString();
                thumbprint = reader["CertificadoDigital"].ToString();
                senhaPFX = reader["SenhaCertificadoPFX"].ToString();

                // A DBNull value cannot be cast to byte[], so the array stays null in that case
                // and the A1 branch reports it as not imported.
                if (reader["CertificadoPFX"] != DBNull.Value)
                    certificadoPFX = (byte[])reader["CertificadoPFX"];

                conn.desconectar();

                // Only the exact, case-sensitive text A1 uses the stored PFX. Any other value,
                // including A3 or an unknown type, goes to the thumbprint lookup.
                if (tipoCertificado == "A1")
                {
                    if (certificadoPFX == null || certificadoPFX.Length == 0)
                    {
                        retorno = "Certificado A1 não importado para esta empresa.";
                        return false;
                    }

                    // These flags keep the private key in the machine key store, make it
                    // exportable and keep it persisted after the object is disposed. A wrong
                    // password throws here and lands in the catch.
                    certificadoSelecionado = new X509Certificate2(
                        certificadoPFX,
                        senhaPFX,
                        X509KeyStorageFlags.MachineKeySet |
                        X509KeyStorageFlags.Exportable |
                        X509KeyStorageFlags.PersistKeySet);
                }
                else
                {
                    // A thumbprint of "0" is treated the same as a blank one.
                    if (string.IsNullOrWhiteSpace(thumbprint) || thumbprint == "0")
                    {
                        retorno = "Certificado A3 não configurado para esta empresa.";
                        return false;
                    }

                    Unimake.Business.Security.CertificadoDigital cert =
                        new Unimake.Business.Security.CertificadoDigital();

                    certificadoSelecionado =
                        cert.BuscarCertificadoDigital(thumbprint);
                }

                // Covers a null result from the thumbprint lookup as well as any other path that
                // left no certificate.
                if (certificadoSelecionado == null)
                {
                    retorno = "Certificado digital não encontrado.";
                    return false;
                }

                if (!certificadoSelecionado.HasPrivateKey)
                {
                    retorno = "Certificado digital encontrado, mas sem acesso à chave privada.";
                    return false;
                }

                // Only the end date is compared with local time, so a certificate whose NotBefore
                // is still in the future passes here.
                if (DateTime.Now > certificadoSelecionado.NotAfter)
                {
                    retorno =
                        "Certificado digital vencido.\n\n" +
                        "Validade: " + certificadoSelecionado.NotAfter.ToString("dd/MM/yyyy");

                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Query failures, a wrong PFX password and store errors all end here, with the
                // exception message appended for the user.
                retorno =
                    "Não foi possível carregar o certificado digital.\n\n" +
                    "Erro: " + ex.Message;

                return false;
            }
        }
        /// <summary>
        /// Runs Carregar first and returns its message unchanged if it fails. It then reads the CSC
        /// and token in a second query and succeeds only when the CSC is non-blank and the token is
        /// non-zero.
        /// </summary>
        public bool CarregarComDadosNFCE(
            int codigoempresa,
            out X509Certificate2 certificadoSelecionado,
            out string cscnfce,
            out int idtokennfce,
            out string retorno)
        {
            certificadoSelecionado = null;
            cscnfce = "";
            idtokennfce = 0;
            retorno = "";

            if (!Carregar(
                codigoempresa,
                out certificadoSelecionado,
                out retorno))
            {
                return false;
            }

            try
            {
                conn.desconectar();

                string SQL = @"
SELECT
    isnull(CSCNFCE, '') as CSCNFCE,
    isnull(IDTokenNFCE, 0) as IDTokenNFCE
FROM Empresa
WHERE Codigo = @CodigoEmpresa";

                SqlCommand comando =
                    new SqlCommand(SQL, conn.conectar());

                comando.Parameters
                    .Add("@CodigoEmpresa", System.Data.SqlDbType.Int)
                    .Value = codigoempresa;

                SqlDataReader reader = comando.ExecuteReader();

                // If the row is missing, the CSC stays empty and the check below reports it as not
                // configured.
                if (reader.Read())
                {
                    cscnfce = reader["CSCNFCE"].ToString();
                    // The token is parsed from its text form, so a non-integer value throws and is
                    // reported by the catch.
                    idtokennfce = int.Parse(reader["IDTokenNFCE"].ToString());
                }

                conn.desconectar();

                if (string.IsNullOrWhiteSpace(cscnfce))
                {
                    retorno = "CSC da NFC-e não configurado.";
                    return false;
                }

                if (idtokennfce == 0)
                {
                    retorno = "ID Token da NFC-e não configurado.";
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                retorno =
                    "Não foi possível carregar os dados da NFC-e.\n\n" +
                    "Erro: " + ex.Message;

                return false;
            }
        }

        /// <summary>
        /// Validates the company's certificate and copies it, with the CSC and token, into
        /// acbr.Config. ACBrLib receives only strings: the PFX as Base64 plus its password for A1,
        /// or the serial number for A3. Internal failures are raised as InvalidOperationException
        /// and converted to false plus retorno.
        /// </summary>
        public bool ConfigurarCertificadoAcbrNFCE(
            int codigoempresa,
            ACBrNFe acbr,
            out string retorno)
        {
            retorno = "";

            if (acbr == null)
            {
                retorno = "ACBrLib nao inicializada.";
                return false;
            }

            try
            {
                conn.desconectar();

                string tipoCertificado;
                string thumbprint;
                string senhaPFX;
                string cscnfce;
                int idtokennfce;
                byte[] certificadoPFX = null;

                // The finally releases the connection even when the row is missing or the reader
                // throws.
                try
                {
                    using (SqlCommand comando = new SqlCommand(@"
SELECT
    ISNULL(TipoCertificado, 'A3') AS TipoCertificado,
    ISNULL(CertificadoDigital, '') AS CertificadoDigital,
    CertificadoPFX,
    ISNULL(SenhaCertificadoPFX, '') AS SenhaCertificadoPFX,
    ISNULL(CSCNFCE, '') AS CSCNFCE,
    ISNULL(IDTokenNFCE, 0) AS IDTokenNFCE
FROM Empresa
WHERE Codigo = @CodigoEmpresa",
                        conn.conectar()))
                    {
                        comando.Parameters
                            .Add("@CodigoEmpresa", System.Data.SqlDbType.Int)
                            .Value = codigoempresa;

                        using (SqlDataReader reader = comando.ExecuteReader())
                        {
                            if (!reader.Read())
                            {
                                retorno = "Empresa nao encontrada.";
                                return false;
                            }

                            // Trimmed and upper-cased, so " a1 " counts as A1. Unlike Carregar, a
                            // type other than A1 or A3 is rejected below.
                            tipoCertificado = reader["TipoCertificado"]
                                .ToString()
                                .Trim()
                                .ToUpperInvariant();

                            thumbprint = reader["CertificadoDigital"].ToString();
                            senhaPFX = reader["SenhaCertificadoPFX"].ToString();
                            certificadoPFX = reader["CertificadoPFX"] == DBNull.Value
                                ? null
                                : (byte[])reader["CertificadoPFX"];
                            cscnfce = reader["CSCNFCE"].ToString().Trim();
                            // ISNULL has already turned a NULL token into 0, so the conversion
                            // does not see DBNull.
                            idtokennfce = Convert.ToInt32(reader["IDTokenNFCE"]);
                        }
                    }
                }
                finally
                {
                    conn.desconectar();
                }

                if (tipoCertificado != "A1" && tipoCertificado != "A3")
                    throw new InvalidOperationException("Tipo de certificado deve ser A1 ou A3.");

                string pfxBase64 = "";
                string serialA3 = "";
                X509Certificate2 certificado;

                if (tipoCertificado == "A1")
                {
                    if (certificadoPFX == null || certificadoPFX.Length == 0)
                        throw new InvalidOperationException("Certificado A1 nao importado para esta empresa.");

                    // Loaded only to check the key and validity dates. ACBrLib gets the raw PFX
                    // bytes as Base64, not this object.
                    certificado = new X509Certificate2(certificadoPFX, senhaPFX);
                    pfxBase64 = Convert.ToBase64String(certificadoPFX);
                }
                else
                {
                    certificado = BuscarCertificadoAcbrPorThumbprint(thumbprint);

                    if (certificado == null)
                        throw new InvalidOperationException("Certificado A3 nao encontrado no Windows.");

                    // ACBrLib is given the serial number and locates the A3 certificate itself.
                    serialA3 = certificado.SerialNumber;
                }

                // The certificate can be disposed right after the checks because only the Base64
                // text or serial number is kept.
                using (certificado)
                {
                    if (!certificado.HasPrivateKey)
                        throw new InvalidOperationException("Certificado sem acesso a chave privada.");

                    // Both ends of the validity period are checked here, so a not-yet-valid
                    // certificate is rejected as well.
                    if (DateTime.Now < certificado.NotBefore || DateTime.Now > certificado.NotAfter)
                        throw new InvalidOperationException("Certificado fora do periodo de validade.");
                }

                // All four certificate fields are cleared first so that values from an earlier
                // configuration, such as A1 PFX data, cannot mix with a new A3 serial.
                acbr.Config.DFe.ArquivoPFX = "";
                acbr.Config.DFe.DadosPFX = "";
                acbr.Config.DFe.NumeroSerie = "";
                acbr.Config.DFe.Senha = "";

                acbr.Config.DFe.SSLCryptLib = SSLCryptLib.cryWinCrypt;
                acbr.Config.DFe.SSLHttpLib = SSLHttpLib.httpWinHttp;
                acbr.Config.DFe.SSLXmlSignLib = SSLXmlSignLib.xsLibXml2;

                if (tipoCertificado == "A1")
                {
                    acbr.Config.DFe.DadosPFX = pfxBase64;
                    acbr.Config.DFe.Senha = senhaPFX;
                }
                else
                {
                    acbr.Config.DFe.NumeroSerie = serialA3;
                }

                acbr.Config.CSC = cscnfce;
                // A token of 0 or less leaves IdCSC empty. Unlike CarregarComDadosNFCE, a blank
                // CSC or zero token does not make this method fail.
                acbr.Config.IdCSC = idtokennfce > 0 ? idtokennfce.ToString() : "";

                return true;
            }
            catch (Exception ex)
            {
                retorno = "Nao foi possivel configurar o certificado na ACBrLib.\n\n" + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Searches the current user's personal store before the machine's and returns a copy of
        /// the first certificate whose thumbprint matches. Returns null for a blank or "0"
        /// thumbprint, or when nothing matches.
        /// </summary>
        private static X509Certificate2 BuscarCertificadoAcbrPorThumbprint(string thumbprint)
        {
            // Spaces and the invisible left-to-right mark U+200E are stripped before comparing,
            // and the match ignores case, so "ab 12" matches "AB12".
            thumbprint = (thumbprint ?? "")
                .Replace(" ", "")
                .Replace("\u200E", "")
                .Trim();

            if (thumbprint.Length == 0 || thumbprint == "0")
                return null;

            foreach (StoreLocation localizacao in new[] { StoreLocation.CurrentUser, StoreLocation.LocalMachine })
            {
                using (X509Store store = new X509Store(StoreName.My, localizacao))
                {
                    // OpenExistingOnly makes Open throw when the store does not exist. That
                    // exception reaches the caller's catch.
                    store.Open(OpenFlags.OpenExistingOnly);

                    X509Certificate2Collection certificados = store.Certificates;

                    try
                    {
                        foreach (X509Certificate2 item in certificados)
                        {
                            // A new X509Certificate2 is built from the match because the finally
                            // disposes every certificate in the collection, the matched one
                            // included.
                            if (string.Equals(item.Thumbprint, thumbprint, StringComparison.OrdinalIgnoreCase))
                                return new X509Certificate2(item);
                        }
                    }
                    finally
                    {
                        foreach (X509Certificate2 item in certificados)
                            item.Dispose();
                    }
                }
            }

            return null;
        }
    }
}
