/*
 * Works out how deep a product category sits, either from the digit blocks of its code or from
 * ParentCodigo links in the Categoria table. Levels 1, 2 and 3 are the three depths.
 */
using Principal.Classes;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Principal.Classes
{
    public class Categoria
    {
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();
        /// <summary>
        /// Needs a code of at least 11 characters with digits at positions 0–2, 4–6 and 8–10.
        /// Positions 3 and 7 are dropped. A shorter or non-numeric code makes Remove or Parse
        /// throw.
        /// </summary>
        public int nivelCategorias(string codigoCategoria)
        {
            //Nivel 1 == MARCA || Nivel 2 == FAMILIA || Nivel 3 == GRUPO
            int digito1 = Int32.Parse(codigoCategoria.Remove(3, 8));
            int digito2 = Int32.Parse(codigoCategoria.Remove(0, 4).Remove(3, 4));
            int digito3 = Int32.Parse(codigoCategoria.Remove(0, 8));
            // Each level needs every higher block non-zero and every lower block zero. For
            // example, "001.002.000" gives 1, 2, 0 and returns 2. A gap such as 1, 0, 3, or a zero
            // first block, falls through to 4.
            if (digito1 > 0 && digito2 == 0 && digito3 == 0)
            {
                return 1;
            }
            else if (digito1 > 0 && digito2 > 0 && digito3 == 0)
            {
                return 2;
            }
            else if (digito1 > 0 && digito2 > 0 && digito3 > 0)
            {
                return 3;
            }
            else return 4;
        }
        /// <summary>
        /// No parent gives 1, a parent without its own parent gives 2, and anything deeper gives 3.
        /// A code with no row returns 0.
        /// </summary>
        public int nivelCategoriaNovo(string codigoCategoria)
        {
            conn.desconectar();
            string SQL = "SELECT c.Codigo, c.Descricao," +
            " CASE " +
            "WHEN c.ParentCodigo IS NULL THEN 1 " +
            "WHEN EXISTS (SELECT 1 FROM Categoria x WHERE x.Codigo = c.ParentCodigo AND x.ParentCodigo IS NULL) THEN 2 " +
            "ELSE 3" + 
            " END AS Nivel" +
                        " FROM Categoria c where c.Codigo = @Codigo";

            SqlCommand comando = new SqlCommand(SQL, conn.conectar());
            comando.Parameters.AddWithValue("@Codigo", codigoCategoria ?? "");
            conn.conectar();
            SqlDataReader reader = comando.ExecuteReader();
            if (reader.HasRows)
            {
                while (reader.Read())
                {
                    return int.Parse(reader["Nivel"].ToString());
                }
            }
            conn.desconectar();
            return 0;
        }
    }
}
