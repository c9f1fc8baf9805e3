/*
 * Turns a user's free-text entry into a client Codigo by trying up to three lookups on the Cliente
 * table in turn, stopping at the first that gives a code. Input that starts with a digit is first
 * tried as an exact Codigo. Any input is then matched as a substring of Nome or Apelido. Last, it
 * is matched as a CPF/CNPJ with punctuation removed on both sides. Every query keeps only rows
 * with TipoCliente 'NORMAL' and Inativo 'N'. When a search returns several rows, the
 * PesquisaClienteClasse dialog lets the user choose one.
 */
using Principal.Aplic_Busca;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Principal.Classes
{
    public class BuscaCodigo
    {
        /// <summary>
        /// Both fields live for the whole instance, and all three queries share them.
        /// </summary>
        private Conexao conn = new Conexao();
        private SqlCommand comando = new SqlCommand();

        public string buscaCodigoCliente(string parametro)
        {
            // comando.Connection is only set here; the later conectar calls discard their return
            // value.
            this.comando.Connection = conn.conectar();
            // An empty string means "not found" and is what the caller gets if no stage succeeds
            // or the user cancels the dialog.
            string codigoRetorno = "";
            // Empty input returns before any query runs. A null input is not stopped here: stage
            // one's exception is swallowed, and the name search turns null into "", which matches
            // every active NORMAL client.
            if (parametro == "")
                return parametro;
            else
            {
                List<Cliente> listaCliente = new List<Cliente>();
                if (parametro != "")
                {
                    // Any exception in the exact-code stage is swallowed, so the search falls
                    // through to the name match.
                    try
                    {
                        // "123" tries the exact code first, while "Ana" goes straight to the name
                        // search.
                        if (Char.IsDigit(parametro[0]))
                        {
                            conn.desconectar();
                            conn.conectar();
                            comando.CommandText = "select Codigo from Cliente where Codigo = @Parametro and TipoCliente = 'NORMAL' and Inativo = 'N'";
                            comando.Parameters.Clear();
                            comando.Parameters.AddWithValue("@Parametro", parametro);
                            SqlDataReader rd3 = comando.ExecuteReader();
                            // Only the first row's Codigo is taken.
                            rd3.Read();
                            if (rd3.HasRows)
                                codigoRetorno = rd3["Codigo"].ToString();
                            conn.desconectar();
                        }
                    }
                    catch
                    {

                    }

                }
                if (codigoRetorno == "")
                {
                    conn.desconectar();
                    conn.conectar();
                    // This is a substring match on either column, so "Ana" also finds "Mariana".
                    comando.CommandText = "select Codigo, Nome, Apelido from Cliente where (Nome like '%' + @Parametro + '%' or Apelido like '%' + @Parametro + '%') and TipoCliente = 'NORMAL' and Inativo = 'N'";
                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@Parametro", (object)parametro ?? "");
                    SqlDataReader rd1 = comando.ExecuteReader();
                    if (rd1.HasRows)
                    {
                        while (rd1.Read())
                        {
                            Cliente cli = new Cliente();
                            cli.codigo = rd1["Codigo"].ToString();
                            cli.nome = rd1["Nome"].ToString();
                            cli.apelido = rd1["Apelido"].ToString();
                            listaCliente.Add(cli);
                        }
                        // If the dialog's codigoRetornado is zero or less, codigoRetorno stays
                        // empty and the CPF stage runs.
                        if (listaCliente.Count > 1)
                        {
                            PesquisaClienteClasse frm = new PesquisaClienteClasse(listaCliente);
                            frm.ShowDialog();

                            if (frm.codigoRetornado > 0)
                            {
                                codigoRetorno = frm.codigoRetornado.ToString();
                            }
                        }
                        else
                            if (listaCliente.Count == 1)
                            codigoRetorno = listaCliente[0].codigo;
                    }
                    conn.desconectar();
                }
                if (codigoRetorno == "")
                {
                    string cpfcnpj = parametro;
                    // The same four characters are removed from the stored Cpf in SQL, so
                    // "123.456-78" and "12345678" compare equal.
                    cpfcnpj = cpfcnpj.Replace(".", "");
                    cpfcnpj = cpfcnpj.Replace("-", "");
                    cpfcnpj = cpfcnpj.Replace(",", "");
                    cpfcnpj = cpfcnpj.Replace("/", "");
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = "select Codigo, Nome, Apelido from Cliente where replace(replace(replace(replace(Cpf,'.',''),'-',''),'/',''),',','') = @CpfCnpj and TipoCliente = 'NORMAL' and Inativo = 'N'";
                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@CpfCnpj", cpfcnpj);
                    SqlDataReader rd2 = comando.ExecuteReader();
                    if (rd2.HasRows)
                    {
                        while (rd2.Read())
                        {
                            Cliente cli = new Cliente();
                            cli.codigo = rd2["Codigo"].ToString();
                            cli.nome = rd2["Nome"].ToString();
                            cli.apelido = rd2["Apelido"].ToString();
                            listaCliente.Add(cli);
                        }
                        if (listaCliente.Count > 1)
                        {
                            PesquisaClienteClasse frm = new PesquisaClienteClasse(listaCliente);
                            frm.ShowDialog();

                            if (frm.codigoRetornado > 0)
                            {
                                codigoRetorno = frm.codigoRetornado.ToString();
                            }
                        }
                        else
                            if (listaCliente.Count == 1)
                            codigoRetorno = listaCliente[0].codigo;
                    }
                    conn.desconectar();
                }
                return codigoRetorno;
            }
        }

        /// <summary>
        /// Holds one result row as strings for the selection dialog.
        /// </summary>
        public class Cliente
        {
            public string codigo { get; set; }
            public string nome { get; set; }
            public string apelido { get; set; }
        }
    }
}
