/*
 * Reads delimited text files line by line and writes their rows into the CFOP and NCM tables.
 * importarCFOP splits each line on '|', skips the header and codes below 1000, strips quotes, cuts
 * the texts to column size and inserts a row. importarNCM splits on ';', keeps only 8-character
 * codes, looks each one up, then updates the existing row or inserts a new one. Both methods share
 * one Conexao and one SqlCommand, so parameters are cleared before every statement. The first
 * exception ends the loop and is shown in a message box.
 */
using System;
using System.Data.SqlClient;
using System.IO;

namespace Principal.Classes
{
    public class Importacao
    {
        /// <summary>
        /// comando.Connection is set once at the start of each import, while the loop closes and
        /// reopens through this same object around every statement.
        /// </summary>
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();

        public void importarCFOP()
        {

            try
            {

                comando.Connection = conn.conectar();

                string linha = "";
                string[] campos = null;                

                StreamReader arquivoCSV = new StreamReader(@"C:\ObvaNo\cfop_202110260337.csv", System.Text.UTF8Encoding.UTF8, true);
                
                // ReadLine returns null at end of file, which ends the loop; the true flag lets a
                // byte-order mark override the UTF-8 default.
                while ((linha = arquivoCSV.ReadLine()) != null)
                {

                    // Each line needs at least seven fields, because index 6 is read on the next
                    // line; a shorter line throws and ends the whole import.
                    campos = linha.Split('|');

                    string conteudo = String.Format(campos[0], campos[1], campos[2], campos[3], campos[4], campos[5], campos[6]);

                    string codigo = campos[3];

                    // The header row holds "cfop" in its first field, and the || stops before the
                    // conversion for that row; a non-numeric fourth field throws, while "0999"
                    // becomes 999 and the row is skipped.
                    if (campos[0] == "cfop" || Convert.ToInt32(campos[3]) < 1000)
                    {
                        //pula a primeira linha
                    }
                    else
                    {
                        string descricao = campos[5];
                        descricao = descricao.Replace("\"", "");
                        // Quotes are removed before the length check, so the limit of 150 counts
                        // only the remaining characters; a 160-character text keeps its first 150.
                        if (descricao.Length > 150) descricao = descricao.Substring(0, 150);

                        string descricaoCompleta = campos[6];
                        descricaoCompleta = descricaoCompleta.Replace("\"", "");
                        // Same rule with a limit of 499 characters for the full description.
                        if (descricaoCompleta.Length > 499) descricaoCompleta = descricaoCompleta.Substring(0, 499);

                        conn.desconectar();
                        conn.conectar();
                        // The CFOP value comes from field 0, while the filter above tested field
                        // 3; upper() runs on the server, and getdate() stamps the server time.
                        comando.CommandText = "INSERT INTO CFOP(CFOP, Descricao, DescricaoCompleta, DataHoraUltimaGravacao, UsuarioUltimaGravacao) VALUES (@CFOP, upper(@Descricao) ,upper(@DescricaoCompleta), getdate(), 'IMPORTAÇÃO')";
                        // The command is reused for every row, so the parameters from the previous
                        // row must go before the same names are added again.
                        comando.Parameters.Clear();
                        comando.Parameters.AddWithValue("@CFOP", campos[0]);
                        comando.Parameters.AddWithValue("@Descricao", descricao);
                        comando.Parameters.AddWithValue("@DescricaoCompleta", descricaoCompleta);
                        comando.ExecuteNonQuery();
                        conn.desconectar();
                    }

                    conn.desconectar();

                }

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message + " Não importou!");
            }
        }

        public void importarNCM(String nomeArquivo)
        {

            try
            {

                comando.Connection = conn.conectar();

                string linha = "";
                string[] campos = null;

                // The given name is appended to a fixed folder; only the name, not a full path, is
                // expected.
                StreamReader arquivoCSV = new StreamReader(@"C:\ObvaNo\" + nomeArquivo, System.Text.UTF8Encoding.UTF8, true);
                
                while ((linha = arquivoCSV.ReadLine()) != null)
                {

                    // Each line needs at least eight fields, because index 7 is read on the next
                    // line.
                    campos = linha.Split(';');

                    string conteudo = String.Format(campos[0], campos[1], campos[2], campos[3], campos[4], campos[5], campos[6], campos[7]);

                    string codigo = campos[0];
                    int totNCM = codigo.Length;

                    // Only codes of exactly 8 characters are kept: "01012100" passes, while
                    // "0101.21" is skipped.
                    if (campos[0] == "codigo" || totNCM != 8)
                    {
                        //pula a primeira linha
                    }
                    else
                    {
                        string descricao = campos[3];
                        descricao = descricao.Replace("\"", "");                        

                        conn.desconectar();

                        String exeCommandText = "select NCM FROM NCM WHERE NCM = @NCM";
                        // The lookup uses its own command, so comando's text and parameters stay
                        // free for the insert or update.
                        SqlCommand exeCommand = new SqlCommand(exeCommandText, conn.conectar());
                        exeCommand.Parameters.AddWithValue("@NCM", campos[0]);

                        conn.conectar();
                        SqlDataReader dr = exeCommand.ExecuteReader();

                        // No matching row means a new NCM is inserted; any match leads to an
                        // update of that code.
                        if (!dr.HasRows)
                        {

                            conn.desconectar();
                            conn.conectar();
                            comando.CommandText = "INSERT INTO NCM(NCM, Descricao, AliqNacIBPTax, AliqImpIBPTax, AliqEstIBPTax) VALUES (@NCM, upper(@Descricao) ,@AliqNac, @AliqImp, @AliqEst)";
                            comando.Parameters.Clear();
                            comando.Parameters.AddWithValue("@NCM", codigo);
                            comando.Parameters.AddWithValue("@Descricao", descricao);
                            // The rates are passed as the raw text of fields 4 to 6.
                            comando.Parameters.AddWithValue("@AliqNac", campos[4]);
                            comando.Parameters.AddWithValue("@AliqImp", campos[5]);
                            comando.Parameters.AddWithValue("@AliqEst", campos[6]);
                            comando.ExecuteNonQuery();
                            conn.desconectar();

                        }
                        else
                        {
                            dr.Read();

                            conn.desconectar();
                            conn.conectar();
                            comando.CommandText = "update NCM set Descricao = upper(@Descricao), AliqNacIBPTax = @AliqNac, AliqImpIBPTax = @AliqImp, AliqEstIBPTax = @AliqEst where NCM = @NCM";
                            comando.Parameters.Clear();
                            comando.Parameters.AddWithValue("@Descricao", descricao);
                            comando.Parameters.AddWithValue("@AliqNac", campos[4]);
                            comando.Parameters.AddWithValue("@AliqImp", campos[5]);
                            comando.Parameters.AddWithValue("@AliqEst", campos[6]);
                            comando.Parameters.AddWithValue("@NCM", campos[0]);
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        }

                    }

                    conn.desconectar();

                }

            }
            catch (Exception ex)
            {
                // Only the message is shown; rows written before the failure stay in the table.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

    }
}
