// CriptografiaValdir.Seguranca: Decrypts the passwords kept
// encrypted in Parametros.ini (SenhaNuvem), as ConexaoNova and ConexaoThread call it.
using System;
using System.Security.Cryptography;
using System.Text;

namespace CriptografiaValdir
{
    public static class Seguranca
    {
        /// <summary>
        /// Decifra um texto em base64 cifrado com TripleDES (modo ECB, preenchimento PKCS7), cuja
        /// chave é o MD5 da chave informada. Lança exceção se o texto não for um valor cifrado
        /// com essa chave.
        /// </summary>
        public static string DesCriptografar(string texto, string chave)
        {
            byte[] cifrado = Convert.FromBase64String(texto);

            using (MD5 md5 = MD5.Create())
            using (TripleDES tdes = TripleDES.Create())
            {
                tdes.Key = md5.ComputeHash(Encoding.UTF8.GetBytes(chave));
                tdes.Mode = CipherMode.ECB;
                tdes.Padding = PaddingMode.PKCS7;

                using (ICryptoTransform decifrador = tdes.CreateDecryptor())
                {
                    byte[] resultado = decifrador.TransformFinalBlock(cifrado, 0, cifrado.Length);
                    return Encoding.UTF8.GetString(resultado);
                }
            }
        }
    }
}
