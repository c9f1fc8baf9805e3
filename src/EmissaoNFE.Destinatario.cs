/*
 * Fills the recipient side of the NF-e emission form by resolving the invoice type, the customer
 * or supplier, and the carrier from what the user typed into each name box. It also handles menu
 * actions for label-mode DANFE viewing, a service-status query and a preview. Each lookup follows
 * the same pattern. Empty input clears the code box. Input starting with a digit is looked up as
 * an exact code. Anything else is a LIKE search that takes a single match directly, or opens a
 * search dialog when several rows match and reads the choice back from the shared parametros
 * object. A second query by the resolved code then fetches dependent data, and the recipient's
 * leave handler requires an invoice type before it runs the customer or supplier lookup.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Unimake.Security.Platform;
using Unimake.Business.DFe.Utility;
using System.Net.Mail;
using System.Net.Mime;
using System.Net.NetworkInformation;
using Unimake.Business.DFe.Security;
using Unimake.Business.DFe.Servicos;
using Unimake.Business.DFe.Xml.NFe;
using Principal.Classes;
using Principal.Aplicacoes;
using System.Security.Cryptography.X509Certificates;

namespace Principal
{
    partial class EmissaoNFE
    {
        /// <summary>
        /// Resolves the invoice type typed in txbNomeTipoNotaFiscal into a code and description. It
        /// then loads that type's entry/exit direction and price rule, and picks the finalidade.
        /// The date, number and observation resets at the top run on every call, even when the type
        /// box turns out to be empty.
        /// </summary>
        private void buscaTipoNotaFiscal()
        {
            // Issue date keeps hours and minutes ("dd/MM/yyyy HH:mm"), while the exit date gets
            // only the day ("dd/MM/yyyy").
            txbDataAtual.Text = DateTime.Now.ToString("dd/MM/yyyy HH:mm");
            txbDataSaida.Text = DateTime.Now.ToString("dd/MM/yyyy");
            // numeronota is zeroed before buscaNumeroNota runs, so that call always starts from 0
            // rather than a number left from a previous note.
            numeronota = 0;
            buscaNumeroNota();
            txbObervacao.Text = observacaopadraonotafiscal;

            try
            {
                // An empty type clears the code and returns before the direction/price query, so
                // the radios, precoConsiderar and cmbFinalidade keep their previous values.
                if (txbNomeTipoNotaFiscal.Text == "")
                {
                    txbCodTipoNotaFiscal.Text = "";
                    return;
                }
                // A leading digit means the text is taken as a code. For example, "12" is queried
                // with codigo = 12, while "VENDA" goes to the LIKE search. Text such as "1VENDA"
                // also lands here, and any exception it causes is handled by the catch below as
                // "not found".
                if (Char.IsDigit(txbNomeTipoNotaFiscal.Text[0]))
                {
                    try
                    {
                        conn.desconectar();
                        string sql = "SELECT Codigo, Descricao FROM TipoNotaFiscal WHERE codigo = @codigo ";
                        SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                        cmd.Parameters.AddWithValue("@codigo", txbNomeTipoNotaFiscal.Text);
                        conn.conectar();
                        using (IDataReader dr = cmd.ExecuteReader())
                        {
                            // The result of Read is not checked. When no row matches, dr[0]
                            // throws, and control passes to the catch, which reports the record as
                            // not found.
                            dr.Read();
                            txbCodTipoNotaFiscal.Text = dr[0].ToString();
                            txbNomeTipoNotaFiscal.Text = dr[1].ToString();
                        }
                    }
                    catch (Exception)
                    {
                        // Both boxes are cleared so the later check on txbCodTipoNotaFiscal sees
                        // an empty code and skips the direction/price query.
                        txbNomeTipoNotaFiscal.Focus();
                        txbCodTipoNotaFiscal.Text = "";
                        txbNomeTipoNotaFiscal.Text = "";

                        MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        txbNomeTipoNotaFiscal.Focus();
                    }
                }
                else
                {
                    conn.desconectar();
                    // The typed text is wrapped in '%' on both sides, so "DEV" matches
                    // "DEVOLUCAO". Any % or _ the user types still acts as a LIKE wildcard because
                    // the parameter is concatenated inside the pattern.
                    string sql = "SELECT Codigo, Descricao FROM TipoNotaFiscal WHERE Descricao like  '%' + @descricao + '%' ";
                    SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                    cmd.Parameters.AddWithValue("@descricao", txbNomeTipoNotaFiscal.Text);
                    conn.conectar();
                    SqlDataReader dr = cmd.ExecuteReader();
                    // With zero matches, the method clears both boxes and returns immediately, so
                    // nothing after this branch runs.
                    if (!dr.HasRows)
                    {
                        MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbNomeTipoNotaFiscal.Text = "";
                        txbCodTipoNotaFiscal.Text = "";
                        conn.desconectar();
                        txbNomeTipoNotaFiscal.Focus();
                        return;
                    }
                    int count = 0;
                    int codigo = 0;
                    string nome = "";
                    // Counts every matching row but keeps only the last one's code and
                    // description. Those values are used only when the count is exactly one.
                    while (dr.Read())
                    {
                        codigo = Convert.ToInt32(dr[0].ToString());
                        nome = dr[1].ToString();
                        count++;
                    }

                    // Zero rows already returned above, so reaching here with count != 1 means two
                    // or more matches.
                    if (count != 1)
                    {
                        conn.desconectar();
                        // parametros.codigo is reset to 0 before the dialog opens, so a code left
                        // from an earlier search cannot be mistaken for a selection when it is
                        // checked after the dialog closes.
                        parametros.codigo = 0;
                        parametros.pesquisa = txbNomeTipoNotaFiscal.Text;

                        PesquisaTipoNotaFiscal formPesquisaTipoNotaFiscal = new PesquisaTipoNotaFiscal();
                        formPesquisaTipoNotaFiscal.ShowDialog();

                        // A nonzero code after the modal dialog closes is taken as the user's
                        // choice, with parametros.pesquisa carrying the chosen description back.
                        // Zero leaves the typed name in place but with an empty code.
                        if (parametros.codigo != 0)
                        {
                            txbNomeTipoNotaFiscal.Text = parametros.pesquisa;
                            txbCodTipoNotaFiscal.Text = parametros.codigo.ToString();
                        }
                        else
                        {
                            txbCodTipoNotaFiscal.Text = "";
                            txbNomeTipoNotaFiscal.Focus();
                        }
                    }
                    else
                    {
                        txbNomeTipoNotaFiscal.Text = nome;
                        txbCodTipoNotaFiscal.Text = codigo.ToString();
                    }
                }
                conn.desconectar();
                // Runs for every path that ended with a code, whether by exact code, a single LIKE
                // match or a dialog choice. A cancelled dialog or a failed code lookup leaves the
                // code empty and skips it.
                if (txbCodTipoNotaFiscal.Text != "")
                {
                    conn.desconectar();
                    // isnull makes a type without a price rule read as 'V', so precoConsiderar is
                    // never set to an empty string from a NULL column.
                    string sql = "SELECT SaidaEntrada, isnull(PrecoConsiderar, 'V') PrecoConsiderar FROM TipoNotaFiscal WHERE codigo = @codigo ";
                    SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                    cmd.Parameters.AddWithValue("@codigo", txbCodTipoNotaFiscal.Text);
                    conn.conectar();
                    using (IDataReader dr = cmd.ExecuteReader())
                    {
                        dr.Read();

                        // Only 'S' selects Saída. Any other value, including NULL (which
                        // DBNull.ToString turns into ""), selects Entrada.
                        if (dr["SaidaEntrada"].ToString() == "S")
                            radioSaida.Checked = true;
                        else
                            radioEntrada.Checked = true;

                        // The price rule is stored in the form field precoConsiderar. Nothing in
                        // this file reads it afterwards.
                        precoConsiderar = dr["PrecoConsiderar"].ToString();
                    }

                    // The choice depends on the exact description returned by the lookup.
                    // "DEVOLUCAO" gives DEVOLUÇÃO, but "DEVOLUCAO DE COMPRA" or a lowercase
                    // spelling gives NORMAL.
                    if (txbNomeTipoNotaFiscal.Text == "DEVOLUCAO")
                        cmbFinalidade.Text = "DEVOLUÇÃO";
                    else
                        cmbFinalidade.Text = "NORMAL";
                }
            }
            catch (Exception e)
            {
                // Any other failure, including ones in the LIKE branch or the direction query,
                // shows its message. Whatever fields were already filled stay as they are.
                MessageBox.Show(e.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txbNomeTipoNotaFiscal_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Leaving the recipient box looks up a customer or supplier depending on the radio
        /// buttons. The lookup is refused until an invoice type has been resolved.
        /// </summary>
        private void txbNomeCliente_Leave(object sender, EventArgs e)
        {
            // The check uses the type code, not the name box, so a typed but unresolved type name
            // still counts as missing.
            if (txbCodTipoNotaFiscal.Text == "")
            {
                MessageBox.Show("Deve ser informado o tipo de nota fiscal!");
                txbNomeTipoNotaFiscal.Focus();
            }
            else
            {
                if (radioCliente.Checked)
                    buscaCliente();
                else
                    buscaFornecedor();


                // The destination is set only when a recipient code was resolved, by comparing the
                // recipient's UF with estadoEmitente. For example, an issuer in "SP" and a
                // recipient in "SP" gives "1 - Operação Interna", and an issuer in "SP" with a
                // recipient in "RJ" gives "2 - Operação Interestadual". The comparison is exact
                // and case-sensitive.
                if (txbCodCliente.Text != "")
                {
                    if (estadoEmitente == txbEstado.Text)
                    {
                        cmbDestinoOperacao.Text = "1 - Operação Interna";
                    }
                    else
                        cmbDestinoOperacao.Text = "2 - Operação Interestadual";
                }
            }
        }

        /// <summary>
        /// Resolves txbNomeCliente against active rows of Cliente (Inativo = 'N') and fills the
        /// fourteen recipient fields. It then marks the recipient as a customer and loads the IBGE
        /// city code and person type. Inactive customers behave exactly like missing ones.
        /// </summary>
        public void buscaCliente()
        {
            try
            {
                if (txbNomeCliente.Text == "")
                {
                    txbCodCliente.Text = "";
                    return;
                }
                // In this branch the columns are read by position, so each dr index must stay in
                // the same order as the SELECT list. For example, index 7 is UF and index 13 is
                // Email.
                if (Char.IsDigit(txbNomeCliente.Text[0]))
                {
                    try
                    {
                        conn.desconectar();
                        string sql = "SELECT Codigo, Nome, CPF, RG, Endereco, NomeCidade, Bairro, UF, ContribuinteICMS, CodTipoContribuinte, NomeTipoContribuinte, NumeroEndereco, CEP, Email FROM Cliente WHERE Inativo = 'N' and codigo = @codigo";
                        SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                        cmd.Parameters.AddWithValue("@codigo", txbNomeCliente.Text);
                        conn.conectar();
                        using (IDataReader dr = cmd.ExecuteReader())
                        {
                            // The result of Read is not checked. With no matching active customer,
                            // dr[0] throws and the catch below clears every field.
                            dr.Read();
                            txbCodCliente.Text = dr[0].ToString();
                            txbNomeCliente.Text = dr[1].ToString();
                            txbCPF.Text = dr[2].ToString();
                            txbRG.Text = dr[3].ToString();
                            txbEndereco.Text = dr[4].ToString();
                            txbCidade.Text = dr[5].ToString();
                            txbBairro.Text = dr[6].ToString();
                            txbEstado.Text = dr[7].ToString();
                            txbContribuinteICMS.Text = dr[8].ToString();
                            txbCodTipoContribuinte.Text = dr[9].ToString();
                            txbNomeTipoContribuinte.Text = dr[10].ToString();
                            txbNumeroEndereco.Text = dr[11].ToString();
                            txbCEP.Text = dr[12].ToString();
                            txbEmail.Text = dr[13].ToString();
                        }
                    }
                    catch (Exception)
                    {
                        // Clears all recipient fields, including the name, so nothing from a
                        // previous customer remains next to an empty code.
                        txbNomeCliente.Focus();
                        txbCodCliente.Text = "";
                        txbNomeCliente.Text = "";
                        txbCPF.Text = "";
                        txbRG.Text = "";
                        txbEndereco.Text = "";
                        txbCidade.Text = "";
                        txbBairro.Text = "";
                        txbEstado.Text = "";
                        txbCodTipoContribuinte.Text = "";
                        txbNomeTipoContribuinte.Text = "";
                        txbContribuinteICMS.Text = "";
                        txbNumeroEndereco.Text = "";
                        txbCEP.Text = "";
                        txbEmail.Text = "";

                        MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbNomeCliente.Focus();
                    }
                }
                else
                {
                    conn.desconectar();
                    // Matches the typed text against either Nome or Apelido, so one customer can
                    // match through both columns and is still counted once per row.
                    string sql = "SELECT Codigo, Nome, CPF, RG, Endereco, NomeCidade, Bairro, UF, ContribuinteICMS, CodTipoContribuinte, NomeTipoContribuinte, NumeroEndereco, CEP, Email FROM Cliente WHERE Inativo = 'N' and (nome like  '%' + @nome + '%' or Apelido like  '%' + @nome + '%')";
                    SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                    cmd.Parameters.AddWithValue("@nome", txbNomeCliente.Text);
                    conn.conectar();
                    SqlDataReader dr = cmd.ExecuteReader();
                    if (!dr.HasRows)
                    {
                        MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbNomeCliente.Text = "";
                        txbCodCliente.Text = "";
                        txbCPF.Text = "";
                        txbRG.Text = "";
                        txbEndereco.Text = "";
                        txbCidade.Text = "";
                        txbBairro.Text = "";
                        txbEstado.Text = "";
                        txbContribuinteICMS.Text = "";
                        txbCodTipoContribuinte.Text = "";
                        txbNomeTipoContribuinte.Text = "";
                        txbNumeroEndereco.Text = "";
                        txbCEP.Text = "";
                        txbEmail.Text = "";
                        conn.desconectar();
                        txbNomeCliente.Focus();
                        return;
                    }
                    int count = 0;
                    int codigo = 0;
                    string nome = "";
                    string CPF = "";
                    string RG = "";
                    string endereco = "";
                    string cidade = "";
                    string bairro = "";
                    string estado = "";
                    string contribuinteICMS = "";
                    string codigotipocontribuinte = "";
                    string nometipocontribuinte = "";
                    string numero = "";
                    string CEP = "";
                    string Email = "";
                    // Every matching row overwrites these locals. The values are used only when
                    // exactly one customer matched.
                    while (dr.Read())
                    {
                        codigo = Convert.ToInt32(dr[0].ToString());
                        nome = dr[1].ToString();
                        CPF = dr[2].ToString();
                        RG = dr[3].ToString();
                        endereco = dr[4].ToString();
                        cidade = dr[5].ToString();
                        bairro = dr[6].ToString();
                        estado = dr[7].ToString();
                        contribuinteICMS = dr[8].ToString();
                        codigotipocontribuinte = dr[9].ToString();
                        nometipocontribuinte = dr[10].ToString();
                        numero = dr[11].ToString();
                        CEP = dr[12].ToString();
                        Email = dr[13].ToString();
                        count++;
                    }
                    // Two or more matches open the customer search dialog, seeded with the typed
                    // text and a zero code.
                    if (count != 1)
                    {
                        conn.desconectar();
                        parametros.codigo = 0;
                        parametros.pesquisa = txbNomeCliente.Text;

                        PesquisaCliente formPesquisaCliente = new PesquisaCliente(false, false);
                        formPesquisaCliente.ShowDialog();
                        // A cancelled dialog clears every detail field but leaves the typed name
                        // in txbNomeCliente.
                        if (parametros.codigo == 0)
                        {
                            txbCodCliente.Text = "";
                            txbCPF.Text = "";
                            txbRG.Text = "";
                            txbEndereco.Text = "";
                            txbCidade.Text = "";
                            txbBairro.Text = "";
                            txbEstado.Text = "";
                            txbContribuinteICMS.Text = "";
                            txbCodTipoContribuinte.Text = "";
                            txbNomeTipoContribuinte.Text = "";
                            txbNumeroEndereco.Text = "";
                            txbCEP.Text = "";
                            txbEmail.Text = "";
                        }
                        if (parametros.codigo != 0)
                        {
                            // On a selection, every field is read back from the parametros fields
                            // rather than re-queried. The type code is converted with ToString
                            // because it is held as a non-string value there.
                            txbNomeCliente.Text = parametros.pesquisa;
                            txbCodCliente.Text = parametros.codigo.ToString();
                            txbCPF.Text = parametros.cpfcliente;
                            txbRG.Text = parametros.rgcliente;
                            txbEndereco.Text = parametros.enderecocliente;
                            txbCidade.Text = parametros.cidadecliente;
                            txbBairro.Text = parametros.bairrocliente;
                            txbEstado.Text = parametros.estadocliente;
                            txbContribuinteICMS.Text = parametros.contribuinteicmscliente;
                            txbCodTipoContribuinte.Text = parametros.codtipocontribuintenotafiscal.ToString();
                            txbNomeTipoContribuinte.Text = parametros.nometipocontribuintenotafiscal;
                            txbNumeroEndereco.Text = parametros.numeroenderecocliente;
                            txbCEP.Text = parametros.cependerecocliente;
                            txbEmail.Text = parametros.emailcliente;
                        }
                        else
                            txbNomeCliente.Focus();
                    }
                    else
                    {
                        txbNomeCliente.Text = nome;
                        txbCodCliente.Text = codigo.ToString();
                        txbCPF.Text = CPF;
                        txbRG.Text = RG;
                        txbEndereco.Text = endereco;
                        txbCidade.Text = cidade;
                        txbBairro.Text = bairro;
                        txbEstado.Text = estado;
                        txbContribuinteICMS.Text = contribuinteICMS;
                        txbCodTipoContribuinte.Text = codigotipocontribuinte;
                        txbNomeTipoContribuinte.Text = nometipocontribuinte;
                        txbNumeroEndereco.Text = numero;
                        txbCEP.Text = CEP;
                        txbEmail.Text = Email;
                    }
                }
                conn.desconectar();
                // Reached after a resolved match, a cancelled dialog or a failed code lookup (zero
                // LIKE matches return earlier). In each case the recipient kind is set to "C".
                lblClienteFornecedor.Text = "C";
                // A non-empty city serves as the sign that a customer was loaded. The IBGE code
                // and person type come from the stored record by code, joined through CodCidade,
                // not from the city text on screen.
                if (txbCidade.Text != "")
                {
                    conn.desconectar();
                    // Because of the inner join, a customer whose CodCidade has no Cidade row
                    // returns nothing. Reading dr["IBGE"] then throws, and the outer catch shows
                    // the message.
                    string sql = "select b.IBGE, a.FisicaJuridica from Cliente as a inner join Cidade as b on a.CodCidade = b.Codigo where a.Codigo = @codigo";
                    SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                    cmd.Parameters.AddWithValue("@codigo", txbCodCliente.Text);
                    conn.conectar();
                    using (IDataReader dr = cmd.ExecuteReader())
                    {
                        dr.Read();
                        lblIBGE.Text = dr["IBGE"].ToString();
                        lblFisicaJuridica.Text = dr["FisicaJuridica"].ToString();
                    }
                    conn.desconectar();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Mirrors buscaCliente against active Fornecedor rows, setting the recipient kind to "F".
        /// Columns are read by name here, so the SELECT order can change freely. In this table the
        /// address number column is Numero.
        /// </summary>
        public void buscaFornecedor()
        {
            try
            {
                if (txbNomeCliente.Text == "")
                {
                    txbCodCliente.Text = "";
                    return;
                }
                if (Char.IsDigit(txbNomeCliente.Text[0]))
                {
                    try
                    {
                        conn.desconectar();
                        string sql = "SELECT Codigo, Nome, CPF, RG, Endereco, NomeCidade, Bairro, UF, Numero, CEP, Email, ContribuinteICMS, CodTipoContribuinte, NomeTipoContribuinte FROM Fornecedor WHERE Inativo = 'N' and codigo = @codigo";
                        SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                        cmd.Parameters.AddWithValue("@codigo", txbNomeCliente.Text);
                        conn.conectar();
                        using (IDataReader dr = cmd.ExecuteReader())
                        {
                            dr.Read();
                            // Read is not checked here either. A missing or inactive supplier
                            // makes the first column access throw, and the catch clears the
                            // fields.
                            txbCodCliente.Text = dr["Codigo"].ToString();
                            txbNomeCliente.Text = dr["Nome"].ToString();
                            txbCPF.Text = dr["CPF"].ToString();
                            txbRG.Text = dr["RG"].ToString();
                            txbEndereco.Text = dr["Endereco"].ToString();
                            txbCidade.Text = dr["NomeCidade"].ToString();
                            txbBairro.Text = dr["Bairro"].ToString();
                            txbEstado.Text = dr["UF"].ToString();
                            txbNumeroEndereco.Text = dr["Numero"].ToString();
                            txbCEP.Text = dr["CEP"].ToString();
                            txbEmail.Text = dr["Email"].ToString();
                            txbContribuinteICMS.Text = dr["ContribuinteICMS"].ToString();
                            txbCodTipoContribuinte.Text = dr["CodTipoContribuinte"].ToString();
                            txbNomeTipoContribuinte.Text = dr["NomeTipoContribuinte"].ToString();
                        }
                    }
                    catch (Exception)
                    {
                        // Clears every recipient field and shows the same not-found notice as the
                        // customer lookup.
                        txbNomeCliente.Focus();
                        txbCodCliente.Text = "";
                        txbNomeCliente.Text = "";
                        txbCPF.Text = "";
                        txbRG.Text = "";
                        txbEndereco.Text = "";
                        txbCidade.Text = "";
                        txbBairro.Text = "";
                        txbEstado.Text = "";
                        txbCodTipoContribuinte.Text = "";
                        txbNomeTipoContribuinte.Text = "";
                        txbContribuinteICMS.Text = "";
                        txbNumeroEndereco.Text = "";
                        txbCEP.Text = "";
                        txbEmail.Text = "";
                        MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbNomeCliente.Focus();
                    }
                }
                else
                {
                    conn.desconectar();
                    // Like the customer search, this matches Nome or Apelido with wildcards on
                    // both sides.
                    string sql = "SELECT Codigo, Nome, CPF, RG, Endereco, NomeCidade, Bairro, UF, Numero, CEP, Email, ContribuinteICMS, CodTipoContribuinte, NomeTipoContribuinte FROM Fornecedor WHERE Inativo = 'N' and (nome like  '%' + @nome + '%' or Apelido like  '%' + @nome + '%')";
                    SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                    cmd.Parameters.AddWithValue("@nome", txbNomeCliente.Text);
                    conn.conectar();
                    SqlDataReader dr = cmd.ExecuteReader();
                    if (!dr.HasRows)
                    {
                        MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbNomeCliente.Text = "";
                        txbCodCliente.Text = "";
                        txbCPF.Text = "";
                        txbRG.Text = "";
                        txbEndereco.Text = "";
                        txbCidade.Text = "";
                        txbBairro.Text = "";
                        txbEstado.Text = "";
                        txbContribuinteICMS.Text = "";
                        txbCodTipoContribuinte.Text = "";
                        txbNomeTipoContribuinte.Text = "";
                        txbNumeroEndereco.Text = "";
                        txbCEP.Text = "";
                        txbEmail.Text = "";
                        conn.desconectar();
                        txbNomeCliente.Focus();
                        return;
                    }
                    int count = 0;
                    int codigo = 0;
                    string nome = "";
                    string CPF = "";
                    string RG = "";
                    string endereco = "";
                    string cidade = "";
                    string bairro = "";
                    string estado = "";
                    string contribuinteICMS = "";
                    string codigotipocontribuinte = "";
                    string nometipocontribuinte = "";
                    string numero = "";
                    string CEP = "";
                    string Email = "";
                    // The last matching row wins. Its values are used only when the count is
                    // exactly one.
                    while (dr.Read())
                    {
                        codigo = Convert.ToInt32(dr["Codigo"].ToString());
                        nome = dr["Nome"].ToString();
                        CPF = dr["CPF"].ToString();
                        RG = dr["RG"].ToString();
                        endereco = dr["Endereco"].ToString();
                        cidade = dr["NomeCidade"].ToString();
                        bairro = dr["Bairro"].ToString();
                        estado = dr["UF"].ToString();
                        numero = dr["Numero"].ToString();
                        CEP = dr["CEP"].ToString();
                        Email = dr["Email"].ToString();
                        contribuinteICMS = dr["ContribuinteICMS"].ToString();
                        codigotipocontribuinte = dr["CodTipoContribuinte"].ToString();
                        nometipocontribuinte = dr["NomeTipoContribuinte"].ToString();
                        count++;
                    }
                    if (count != 1)
                    {
                        conn.desconectar();
                        parametros.codigo = 0;
                        parametros.pesquisa = txbNomeCliente.Text;

                        // The supplier dialog hands back its selection through the same parametros
                        // fields used for customers (cpfcliente, enderecocliente and so on).
                        PesquisaFornecedor formPesquisaFornecedor = new PesquisaFornecedor();
                        formPesquisaFornecedor.ShowDialog();
                        if (parametros.codigo != 0)
                        {
                            txbNomeCliente.Text = parametros.pesquisa;
                            txbCodCliente.Text = parametros.codigo.ToString();
                            txbCPF.Text = parametros.cpfcliente;
                            txbRG.Text = parametros.rgcliente;
                            txbEndereco.Text = parametros.enderecocliente;
                            txbCidade.Text = parametros.cidadecliente;
                            txbBairro.Text = parametros.bairrocliente;
                            txbEstado.Text = parametros.estadocliente;
                            txbNumeroEndereco.Text = parametros.numeroenderecocliente;
                            txbCEP.Text = parametros.cependerecocliente;
                            txbEmail.Text = parametros.emailcliente;
                            txbContribuinteICMS.Text = parametros.contribuinteicmscliente;
                            txbCodTipoContribuinte.Text = parametros.codtipocontribuintenotafiscal.ToString();
                            txbNomeTipoContribuinte.Text = parametros.nometipocontribuintenotafiscal;
                        }
                        else
                        {
                            // On cancel, every detail field is cleared but the typed name stays,
                            // matching the customer lookup.
                            txbCodCliente.Text = "";
                            txbCPF.Text = "";
                            txbRG.Text = "";
                            txbEndereco.Text = "";
                            txbCidade.Text = "";
                            txbBairro.Text = "";
                            txbEstado.Text = "";
                            txbNumeroEndereco.Text = "";
                            txbCEP.Text = "";
                            txbEmail.Text = "";
                            txbContribuinteICMS.Text = "";
                            txbCodTipoContribuinte.Text = "";
                            txbNomeTipoContribuinte.Text = "";
                            txbNomeCliente.Focus();
                        }
                    }
                    else
                    {
                        txbNomeCliente.Text = nome;
                        txbCodCliente.Text = codigo.ToString();
                        txbCPF.Text = CPF;
                        txbRG.Text = RG;
                        txbEndereco.Text = endereco;
                        txbCidade.Text = cidade;
                        txbBairro.Text = bairro;
                        txbEstado.Text = estado;
                        txbNumeroEndereco.Text = numero;
                        txbContribuinteICMS.Text = contribuinteICMS;
                        txbCEP.Text = CEP;
                        txbEmail.Text = Email;
                        txbCodTipoContribuinte.Text = codigotipocontribuinte;
                        txbNomeTipoContribuinte.Text = nometipocontribuinte;
                    }
                }
                conn.desconectar();
                // Like the customer case, this is reached after a match, a cancel or a failed code
                // lookup, and marks the recipient as a supplier.
                lblClienteFornecedor.Text = "F";
                if (txbCidade.Text != "")
                {
                    conn.desconectar();
                    // Same IBGE and person-type query as for customers, joined from Fornecedor
                    // instead. A missing city row likewise ends in the outer catch.
                    string sql = "select b.IBGE, a.FisicaJuridica from Fornecedor as a inner join Cidade as b on a.CodCidade = b.Codigo where a.Codigo = @codigo";
                    SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                    cmd.Parameters.AddWithValue("@codigo", txbCodCliente.Text);
                    conn.conectar();
                    using (IDataReader dr = cmd.ExecuteReader())
                    {
                        dr.Read();
                        lblIBGE.Text = dr["IBGE"].ToString();
                        lblFisicaJuridica.Text = dr["FisicaJuridica"].ToString();
                    }
                    conn.desconectar();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txbNomeProduto_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Leaving the CFOP box delegates entirely to BuscarCFOP.
        /// </summary>
        private void txbCFOP_Leave(object sender, EventArgs e)
        {
            BuscarCFOP();
        }

        /// <summary>
        /// Resolves the carrier from txbNomeTransportadora. The first step only settles code and
        /// name, and a second query by code fills CPF, RG, address, city and UF. An empty box
        /// clears all seven carrier fields and returns.
        /// </summary>
        private void txbNomeTransportadora_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txbNomeTransportadora.Text == "")
                {
                    txbCodTransportadora.Text = "";
                    txbCPFTransportadora.Text = "";
                    txbRGTransportadora.Text = "";
                    txbEnderecoTransportadora.Text = "";
                    txbCidadeTransportadora.Text = "";
                    txbUFTransportadora.Text = "";
                    return;
                }
                // A leading digit is treated as a carrier code. The query has no Inativo filter,
                // unlike the customer and supplier lookups.
                if (Char.IsDigit(txbNomeTransportadora.Text[0]))
                {
                    try
                    {
                        conn.desconectar();
                        string sql = "SELECT Codigo, Nome FROM Transportadora WHERE codigo = @codigo";
                        SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                        cmd.Parameters.AddWithValue("@codigo", txbNomeTransportadora.Text);
                        conn.conectar();
                        using (IDataReader dr = cmd.ExecuteReader())
                        {
                            // Read is unchecked. An unknown code throws on dr[0], and the catch
                            // clears all carrier fields.
                            dr.Read();
                            txbCodTransportadora.Text = dr[0].ToString();
                            txbNomeTransportadora.Text = dr[1].ToString();
                        }
                    }
                    catch (Exception)
                    {
                        txbNomeTransportadora.Focus();
                        txbCodTransportadora.Text = "";
                        txbNomeTransportadora.Text = "";
                        txbCPFTransportadora.Text = "";
                        txbRGTransportadora.Text = "";
                        txbEnderecoTransportadora.Text = "";
                        txbCidadeTransportadora.Text = "";
                        txbUFTransportadora.Text = "";

                        MessageBox.Show("Registro Não Encontrado !!!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        txbNomeTransportadora.Focus();
                    }
                }
                else
                {
                    // Unlike the customer and supplier searches, this LIKE search matches only the
                    // Nome column.
                    string sql = "SELECT Codigo, Nome FROM Transportadora WHERE nome like  '%' + @nome + '%'";
                    SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                    cmd.Parameters.AddWithValue("@nome", txbNomeTransportadora.Text);
                    conn.conectar();
                    SqlDataReader dr = cmd.ExecuteReader();
                    if (!dr.HasRows)
                    {
                        MessageBox.Show("Registro não encontrado!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txbCodTransportadora.Text = "";
                        txbNomeTransportadora.Text = "";
                        txbCPFTransportadora.Text = "";
                        txbRGTransportadora.Text = "";
                        txbEnderecoTransportadora.Text = "";
                        txbCidadeTransportadora.Text = "";
                        txbUFTransportadora.Text = "";
                        conn.desconectar();
                        txbNomeTransportadora.Focus();
                        return;
                    }
                    int count = 0;
                    int codigo = 0;
                    string nome = "";
                    while (dr.Read())
                    {
                        codigo = Convert.ToInt32(dr[0].ToString());
                        nome = dr[1].ToString();
                        count++;
                    }

                    // Two or more matches open the carrier search dialog. A nonzero
                    // parametros.codigo afterwards is taken as the choice, and zero leaves the
                    // code empty.
                    if (count != 1)
                    {
                        conn.desconectar();
                        parametros.codigo = 0;
                        parametros.pesquisa = txbNomeTransportadora.Text;

                        PesquisaTransportadora formPesquisaTransportadora = new PesquisaTransportadora();
                        formPesquisaTransportadora.ShowDialog();

                        if (parametros.codigo != 0)
                        {
                            txbNomeTransportadora.Text = parametros.pesquisa;
                            txbCodTransportadora.Text = parametros.codigo.ToString();
                        }
                        else
                        {
                            txbCodTransportadora.Text = "";
                            txbNomeTransportadora.Focus();
                        }
                    }
                    else
                    {
                        txbNomeTransportadora.Text = nome;
                        txbCodTransportadora.Text = codigo.ToString();
                    }
                }
                // Details are loaded by the resolved code whichever way it was found. An empty
                // code, from a cancelled dialog for example, clears the detail fields but keeps
                // the typed name.
                if (txbCodTransportadora.Text != "")
                {
                    conn.desconectar();
                    string sql = "SELECT Codigo, Nome, Endereco, Cidade, Cpf, Rg, UF FROM Transportadora WHERE codigo = @codigo";
                    SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                    cmd.Parameters.AddWithValue("@codigo", txbCodTransportadora.Text);
                    conn.conectar();
                    using (IDataReader dr = cmd.ExecuteReader())
                    {
                        dr.Read();
                        txbCPFTransportadora.Text = dr["Cpf"].ToString();
                        txbRGTransportadora.Text = dr["Rg"].ToString();
                        txbEnderecoTransportadora.Text = dr["Endereco"].ToString();
                        txbCidadeTransportadora.Text= dr["Cidade"].ToString();
                        txbUFTransportadora.Text = dr["UF"].ToString();
                    }
                }
                else
                {
                    txbCPFTransportadora.Text = "";
                    txbRGTransportadora.Text = "";
                    txbEnderecoTransportadora.Text = "";
                    txbCidadeTransportadora.Text = "";
                    txbUFTransportadora.Text = "";
                }
                conn.desconectar();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Both radio click handlers run the same check, so the label ends up matching whichever
        /// radio is checked after either click.
        /// </summary>
        private void radioCliente_Click(object sender, EventArgs e)
        {
            if (radioCliente.Checked)
                lblCliFor.Text = "Cliente";
            else if (radioFornecedor.Checked)
                lblCliFor.Text = "Fornecedor";
        }

        private void radioFornecedor_Click(object sender, EventArgs e)
        {
            if (radioCliente.Checked)
                lblCliFor.Text = "Cliente";
            else if (radioFornecedor.Checked)
                lblCliFor.Text = "Fornecedor";
        }

        /// <summary>
        /// Opens the DANFE in label layout for the loaded note. The note is looked up by number,
        /// company and model 'NFE', and viewing happens only when an XML file name exists and the
        /// status box reads "ENVIADA".
        /// </summary>
        private void imprimirModoEtiquetaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbCodigo.Text == "")
            {
                MessageBox.Show("Deve ser buscado uma nota para realizar a impressão!");
            }
            else
            {
                string nomearquivo = "";
                string data = "";
                string NomeArquivoXML = "";
                string XMLCancelamento = "";

                conn.desconectar();
                // isnull turns a missing file name into 0, so both a NULL column and an empty name
                // fail the check that follows ("0" or "").
                string sql = "select isnull(NomeArquivoXML,0) as NomeArquivoXML, DataEmissao, XMLNFE, XMLCancelamento from NotaFiscalC where NumeroNota = @numeroNota and CodEmp = @codEmp and ModeloNota = 'NFE'";
                SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                cmd.Parameters.AddWithValue("@numeroNota", txbCodigo.Text);
                cmd.Parameters.AddWithValue("@codEmp", parametros.CodEmpresa.ToString());
                conn.conectar();
                SqlDataReader dr = cmd.ExecuteReader();
                // When no note matches, every variable stays "", and the user sees the "XML não
                // foi gerado" message.
                if (dr.Read())
                {
                    data = dr["DataEmissao"].ToString();
                    nomearquivo = dr["NomeArquivoXML"].ToString();
                    // Despite its name, NomeArquivoXML receives the XMLNFE column, and that value
                    // is what the viewer gets as Arquivo. The NomeArquivoXML column only gates
                    // whether viewing is allowed.
                    NomeArquivoXML = dr["XMLNFE"].ToString();
                    XMLCancelamento = dr["XMLCancelamento"].ToString();
                }
                conn.desconectar();
                if (nomearquivo == "0" || nomearquivo == "")
                {
                    MessageBox.Show("XML não foi gerado para essa nota!");
                }
                else if (txbStatusNFe.Text == "ENVIADA")
                {
                    // Visualizar true with Imprimir false opens the DANFE on screen rather than
                    // sending it to the printer, using the "DANFE_ETIQ" configuration and no
                    // e-mail.
                    var arguments = new Unimake.Unidanfe.Configurations.UnidanfeConfiguration
                    {
                        Arquivo = NomeArquivoXML,
                        Visualizar = true,
                        Imprimir = false,
                        EnviaEmail = false,
                        Configuracao = "DANFE_ETIQ"
                    };
                    Unimake.Unidanfe.UnidanfeServices.Execute(arguments);
                }
            }
        }

        /// <summary>
        /// Queries the NF-e service status for the issuer's state with the company's digital
        /// certificate, and shows the returned status code and reason. If the certificate can't be
        /// loaded, the user sees the error reported through the out parameter and nothing is sent.
        /// </summary>
        private void statusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CertificadoEmpresa certificado = new CertificadoEmpresa(conn);
            X509Certificate2 certificadoDigital;
            string mensagemErro;

            if (!certificado.Carregar(parametros.CodEmpresa, out certificadoDigital, out mensagemErro))
            {
                MessageBox.Show(mensagemErro, "Certificado digital", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The layout version is fixed at "4.00". The state code comes from UFEmitente applied
            // to estadoEmitente, and the environment comes from buscaAmbiente.
            var consStatServ = new ConsStatServ
            {
                Versao = "4.00",
                CUF = UFEmitente(estadoEmitente),
                TpAmb = buscaAmbiente()
            };

            var configuracao = new Configuracao
            {
                TipoDFe = TipoDFe.NFe,
                TipoEmissao = TipoEmissao.Normal,
                CertificadoDigital = certificadoDigital
            };

            // There is no try block around the call, so any exception thrown while the query runs
            // leaves this handler unhandled.
            var statusServico = new Unimake.Business.DFe.Servicos.NFe.StatusServico(consStatServ, configuracao);
            statusServico.Executar();

            // Shows CStat and XMotivo joined by a single space.
            MessageBox.Show(statusServico.Result.CStat + " " + statusServico.Result.XMotivo);

        }

        private void btnPrevia_Click(object sender, EventArgs e)
        {
            criaNFE(true);
        }
    }
}
