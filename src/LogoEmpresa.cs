// Written from its caller (EmissaoEtiqueta.cs): finds the company logo for the label screens.
using System;
using System.Data.SqlClient;
using System.IO;

namespace Principal
{
    /// <summary>
    /// O logo fica em Empresa.Logo (varbinary). buscaLogoEmpresa grava os bytes num arquivo na pasta
    /// temporária e devolve o caminho; sem logo (ou sem conexão) devolve "", que File.Exists recusa.
    /// </summary>
    public class LogoEmpresa
    {
        Conexao conn = new Conexao();

        public string buscaLogoEmpresa(string codigoEmpresa)
        {
            try
            {
                SqlCommand comando = new SqlCommand("select Logo from Empresa where Codigo = @Codigo", conn.conectar());
                comando.Parameters.AddWithValue("@Codigo", codigoEmpresa ?? "");
                byte[] logo = comando.ExecuteScalar() as byte[];
                if (logo == null || logo.Length == 0)
                    return "";

                string caminho = Path.Combine(Path.GetTempPath(), "LogoEmpresa" + codigoEmpresa + ".img");
                File.WriteAllBytes(caminho, logo);
                return caminho;
            }
            catch (Exception)
            {
                return "";
            }
            finally
            {
                conn.desconectar();
            }
        }
    }
}
