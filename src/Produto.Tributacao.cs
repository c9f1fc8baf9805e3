/*
 * Resolves a tax classification typed into txbNomeTributacao when focus leaves it, filling
 * txbCodTributacao with its code and the name box with its description from table TributacaoC.
 * Input that starts with a digit is matched first as an exact description, then as a code. Other
 * input is matched as a partial description. A single match fills both boxes directly, and several
 * matches open PesquisaTributacao, which returns its choice through the shared parametros object.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal
{
    public partial class Produto : Form
    {
        private void txbNomeTributacao_Leave(object sender, EventArgs e)
        {
        try
            {
                // Clearing the name also clears the code, so the two boxes never hold a code
                // without a name.
                if (txbNomeTributacao.Text == "")
                {
                    txbCodTributacao.Text = "";
                    return;
                }

                // Only the first character decides the path; "12" first tries Descricao = '12',
                // then codigo = '12'.
                if (char.IsDigit(txbNomeTributacao.Text[0]))
                {
                   bool encontrou = false;
                    try { 
                        conn.desconectar();
                        string Query = "SELECT Codigo, Descricao FROM TributacaoC WHERE Descricao = @descricao ";
                        System.Data.SqlClient.SqlCommand Comando = new System.Data.SqlClient.SqlCommand(Query, conn.conectar());
                        Comando.Parameters.AddWithValue("@descricao", txbNomeTributacao.Text);
                        conn.conectar();

                        using (System.Data.IDataReader Resultado = Comando.ExecuteReader())
                        {
                            // If no row matches, reading column 0 throws, the empty catch swallows
                            // it and encontrou stays false, so the code lookup runs next.
                            Resultado.Read();
                            txbCodTributacao.Text = Resultado[0].ToString();
                            txbNomeTributacao.Text = Resultado[1].ToString();
                            encontrou = true;
                        }

                    }
                    catch (Exception ex) { }
                    // This lookup runs only when the exact-description lookup set nothing.
                    if (!encontrou)
                    {
                        try
                        {
                            conn.desconectar();
                            string Query = "SELECT Codigo, Descricao FROM TributacaoC WHERE codigo = @codigo ";
                            System.Data.SqlClient.SqlCommand Comando = new System.Data.SqlClient.SqlCommand(Query, conn.conectar());
                            Comando.Parameters.AddWithValue("@codigo", txbNomeTributacao.Text);
                            conn.conectar();

                            using (System.Data.IDataReader Resultado = Comando.ExecuteReader())
                            {
                                Resultado.Read();
                                txbCodTributacao.Text = Resultado[0].ToString();
                                txbNomeTributacao.Text = Resultado[1].ToString();
                            }

                        }
                        catch (Exception ex)
                        {
                            txbNomeTributacao.Focus();
                            txbCodTributacao.Text = "";
                            txbNomeTributacao.Text = "";
                         MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                else
                {
                    
                    string query = "SELECT Codigo, Descricao FROM TributacaoC WHERE Descricao like @descricao ";
                    SqlCommand command = new SqlCommand(query, conn.conectar());
                    // The input is wrapped in wildcards, so "ICMS" matches any description
                    // containing it.
                    command.Parameters.AddWithValue("@descricao", "%" + txbNomeTributacao.Text + "%");
                    conn.conectar();
                    SqlDataReader reader = command.ExecuteReader();

                    // An empty result clears both boxes and disconnects before returning early,
                    // skipping the disconnect at the end.
                    if (!reader.HasRows)
                    {
                        MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbNomeTributacao.Text = "";
                        txbCodTributacao.Text = "";
                        conn.desconectar();
                        return;
                    }

                    int linha = 0;
                    int codigo = 0;
                    string nome = "";

                    // Counts the rows and keeps only the values of the last one read.
                    while (reader.Read())
                    {
                        codigo = Convert.ToInt32(reader[0].ToString());
                        nome = reader[1].ToString();
                        linha++;
                    }

                    // HasRows was true, so this branch means two or more matches; the user picks
                    // one in the dialog.
                    if (linha != 1)
                    {
                        conn.desconectar();
                        // The code is reset to 0 so that a nonzero value after the dialog can only
                        // come from a selection; cancelling leaves both boxes as they were.
                        parametros.codigo = 0;
                        parametros.pesquisa = txbNomeTributacao.Text;
                        PesquisaTributacao pesquisaTrib = new PesquisaTributacao();
                        pesquisaTrib.ShowDialog();
                        if (parametros.codigo != 0)
                        {
                            txbNomeTributacao.Text = parametros.pesquisa;
                            txbCodTributacao.Text = parametros.codigo.ToString();
                        }
                    }
                    else
                    {
                        txbNomeTributacao.Text = nome;
                        txbCodTributacao.Text = codigo.ToString();
                    }
                }
                // Reached by both the digit path and the partial-description path.
                conn.desconectar();

            }
            catch (Exception ex)
            {
                // Any other exception, such as a failed Convert.ToInt32 on a code, is shown to the
                // user instead of being thrown.
                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
