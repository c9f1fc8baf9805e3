/*
 * Computes bank-account balances from MovimentacaoBancaria rows, and looks up, reverses and
 * inserts movements in that table. Each balance adds ValorMovimento of credit rows ('C') and
 * subtracts debit rows ('D'), always skipping rows with Estornado = 'S'. The balances differ only
 * in which Compensado values they count. The balance, reversal and insert methods share the fields
 * comando and conn, rewriting comando's text and connection on each call; the lookup methods build
 * their own SqlCommand. verificaMovimentacaoDentroPrazo combines a per-company day limit, the
 * movement's compensation date and, past that limit, a login dialog with a permission check to
 * decide whether a movement may be changed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal.Classes
{
    public class MovimentacaoBancaria
    {
        /// <summary>
        /// Shared connection helper. Its conectar() result becomes the connection for comando and
        /// for the commands built in the lookup methods, and the methods call desconectar around
        /// their queries.
        /// </summary>
        Conexao conn = new Conexao();

        /// <summary>
        /// One command object reused by saldoCompensar, SaldoNaoConciliado, SaldoConciliado,
        /// estornaMovimentacaoBancaria and insereMovimentacaoBancaria. Each sets CommandText anew,
        /// and the two that bind parameters clear the collection first.
        /// </summary>
        SqlCommand comando = new SqlCommand();

        /// <summary>
        /// Used only by the insert, to read the Descricao of the chosen OperacaoBancaria row.
        /// </summary>
        BuscaCampoTabela campo = new BuscaCampoTabela();

        /// <summary>
        /// Reads the DIAS_BLOQUEIA_ALTERACAO_MOVIMENTACAO_BANCARIA setting for a company in
        /// verificaMovimentacaoDentroPrazo.
        /// </summary>
        BuscaParametroDinamico pd = new BuscaParametroDinamico();

        /// <summary>
        /// Balance still to be compensated: the sum of non-reversed credits with Compensado = 'N'
        /// minus the matching debits for the account. Two SUM queries run one after the other on
        /// comando. isnull makes each sum 0 when no row matches, so an account with no pending rows
        /// returns 0. Example: pending credits of 500.00 and 200.00 and a pending debit of 120.50
        /// give 700.00 - 120.50 = 579.50.
        /// </summary>
        public decimal saldoCompensar(int codigoconta)
        {
            comando.Connection = conn.conectar();

            conn.desconectar();
            conn.conectar();

            comando.CommandText = "select isnull(SUM(ValorMovimento),0) Valor from movimentacaobancaria where estornado = 'N' and Compensado = 'N' and tipocreditodebito = 'C' and CodConta = '" + codigoconta + "'";
            SqlDataReader reader = comando.ExecuteReader();
            reader.Read();
            // SUM with isnull always yields exactly one row, so the single Read() lands on it. The
            // value is converted to its string form and parsed back into a decimal.
            decimal creditos = decimal.Parse(reader["valor"].ToString());
            conn.desconectar();

            conn.conectar();
            comando.CommandText = "select isnull(SUM(ValorMovimento),0) Valor from movimentacaobancaria where estornado = 'N' and Compensado = 'N' and tipocreditodebito = 'D' and CodConta = '" + codigoconta + "'";
            SqlDataReader reader2 = comando.ExecuteReader();
            reader2.Read();
            decimal debitos = decimal.Parse(reader2["valor"].ToString());
            conn.desconectar();

            return creditos - debitos;
        }

        /// <summary>
        /// Overall book balance. It uses the same credit-minus-debit pair as saldoCompensar but has
        /// no Compensado filter, so pending and compensated rows both count and only reversed rows
        /// are left out. Example: a compensated credit of 1000.00, a pending credit of 300.00 and a
        /// compensated debit of 250.00 give 1050.00.
        /// </summary>
        public decimal SaldoNaoConciliado(int codigoconta)
        {
            comando.Connection = conn.conectar();

            conn.desconectar();
            conn.conectar();

            comando.CommandText = "select isnull(SUM(ValorMovimento),0) Valor from movimentacaobancaria where estornado = 'N' and tipocreditodebito = 'C' and CodConta = '" + codigoconta + "'";
            SqlDataReader reader = comando.ExecuteReader();
            reader.Read();
            decimal creditos = decimal.Parse(reader["valor"].ToString());
            conn.desconectar();

            conn.conectar();
            comando.CommandText = "select isnull(SUM(ValorMovimento),0) Valor from movimentacaobancaria where estornado = 'N' and tipocreditodebito = 'D' and CodConta = '" + codigoconta + "'";
            SqlDataReader reader2 = comando.ExecuteReader();
            reader2.Read();
            decimal debitos = decimal.Parse(reader2["valor"].ToString());
            conn.desconectar();

            return creditos - debitos;
        }

        /// <summary>
        /// Compensated balance, optionally as of a date. One query sums non-reversed rows with
        /// Compensado = 'S', rounding each value to 2 places before summing and casting the total
        /// to decimal(18,2); rows that are neither 'C' nor 'D' add 0. A blank dataSaldo means no
        /// date limit; otherwise only rows with DataCompensacao on or before that day count.
        /// Example: C 10.00, D 3.50 and D 1.25 give 5.25.
        /// </summary>
        public decimal SaldoConciliado(int codigoconta, string dataSaldo)
        {
            // The date clause is appended after the base WHERE, and @dataSaldo is added below
            // under the same test, so the SQL text and the parameter list always agree.
            string filtroData = "";
            if (!string.IsNullOrWhiteSpace(dataSaldo))
                filtroData = " and DataCompensacao <= @dataSaldo ";

            comando.Connection = conn.conectar();

            comando.CommandText = @"
        select cast(round(isnull(sum(
            case 
                when TipoCreditoDebito = 'C' then round(ValorMovimento, 2)
                when TipoCreditoDebito = 'D' then -round(ValorMovimento, 2)
                else 0
            end
        ), 0), 2) as decimal(18,2)) Valor
        from MovimentacaoBancaria
        where Estornado = 'N'
          and Compensado = 'S'
          and CodConta = @codigoconta
    " + filtroData;

            // Needed because comando is shared: parameters left by an earlier insert would
            // otherwise stay on the command.
            comando.Parameters.Clear();
            comando.Parameters.Add("@codigoconta", SqlDbType.Int).Value = codigoconta;

            // DateTime.Parse uses the current culture and throws on text it cannot read. This
            // method has no catch, so that exception reaches the caller. .Date drops any time part
            // before the day comparison.
            if (!string.IsNullOrWhiteSpace(dataSaldo))
                comando.Parameters.Add("@dataSaldo", SqlDbType.Date).Value = DateTime.Parse(dataSaldo).Date;

            // An aggregate without GROUP BY returns one row even when nothing matches, and isnull
            // turns its NULL into 0, so ExecuteScalar yields a number here.
            decimal saldo = Convert.ToDecimal(comando.ExecuteScalar());

            conn.desconectar();

            return saldo;
        }

        /// <summary>
        /// Finds the movement created for a payable. It returns the Codigo of a non-reversed debit
        /// row whose CodContaPagar equals the given code, or 0 when there is none. The loop returns
        /// on the first row read, so with several matches only one Codigo comes back, and the query
        /// has no ORDER BY to choose which.
        /// </summary>
        public int verificaMovimentacaoBancaria(string codigopagar)
        {
            conn.desconectar();

            string sql = "select Codigo from MovimentacaoBancaria where CodContaPagar = @codigopagar and TipoCreditoDebito = 'D' and Estornado = 'N'";
            SqlCommand command = new SqlCommand(sql, conn.conectar());
            // A null code is sent as an empty string, so the parameter always carries a value.
            command.Parameters.AddWithValue("@codigopagar", codigopagar ?? "");
            conn.conectar();

            SqlDataReader read = command.ExecuteReader();
               
            if (read.HasRows)
            {
                while (read.Read())
                {
                    return int.Parse(read["Codigo"].ToString());
                }
            }

            return 0;
        }

        /// <summary>
        /// Receivable counterpart: returns the Codigo of a credit row whose TitulosBaixa equals the
        /// code, or 0. Unlike the payable lookup it does not filter on Estornado, so a reversed
        /// credit is still found.
        /// </summary>
        public int verificaMovimentacaoBancariaRecebimento(string codigoReceber)
        {
            conn.desconectar();

            string sql = "select Codigo from MovimentacaoBancaria where TitulosBaixa = @codigoReceber and TipoCreditoDebito = 'C'";
            SqlCommand command = new SqlCommand(sql, conn.conectar());
            command.Parameters.AddWithValue("@codigoReceber", codigoReceber ?? "");
            conn.conectar();

            SqlDataReader read = command.ExecuteReader();

            if (read.HasRows)
            {
                while (read.Read())
                {
                    return int.Parse(read["Codigo"].ToString());
                }
            }

            return 0;
        }

        /// <summary>
        /// Returns true only when a row with the given Codigo exists and has Estornado = 'S'; a
        /// missing row or any other value gives false.
        /// </summary>
        public bool verificaMovimentacaoBancariaEstornada(int codigoMovimentacao)
        {
            conn.desconectar();

            string sql = "select Estornado from MovimentacaoBancaria where Codigo = '" + codigoMovimentacao + "'";
            SqlCommand command = new SqlCommand(sql, conn.conectar());
            conn.conectar();

            SqlDataReader read = command.ExecuteReader();

            if (read.HasRows)
            {
                while (read.Read())
                {
                    if (read["Estornado"].ToString() == "S")
                        return true;
                }
            }

            conn.desconectar();

            return false;
        }

        /// <summary>
        /// Returns true when any credit row whose TitulosBaixa equals the code is reversed. The
        /// loop keeps reading past rows that are not reversed, so one reversed row among several is
        /// enough.
        /// </summary>
        public bool verificaMovimentacaoBancariaEstornadaRecebimento(string codigoReceber)
        {
            conn.desconectar();

            string sql = "select Estornado from MovimentacaoBancaria where TitulosBaixa = @codigoReceber and TipoCreditoDebito = 'C'";
            SqlCommand command = new SqlCommand(sql, conn.conectar());
            command.Parameters.AddWithValue("@codigoReceber", codigoReceber ?? "");
            conn.conectar();

            SqlDataReader read = command.ExecuteReader();

            if (read.HasRows)
            {
                while (read.Read())
                {
                    if (read["Estornado"].ToString() == "S")
                        return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Decides whether a movement may still be changed. The first non-empty argument among
        /// codigoReceber, codigoPagar, codigoMovimentacaoBancaria, codigoVendaC and
        /// dataMovimentacao picks the branch. The code branches read the compensation date of a
        /// compensated, non-reversed movement; the last branch uses the given date. A day
        /// difference up to the limit passes; beyond it a login with
        /// LIBERA_MOVIMENTACAO_BANCARIA_FORA_PRAZO permission is needed. A null argument is not
        /// equal to "", so it selects its branch and is queried as an empty string.
        /// </summary>
        public bool verificaMovimentacaoDentroPrazo(string codigoReceber, string codigoPagar, int codigoEmpresa, string codigoMovimentacaoBancaria, string codigoVendaC, string dataMovimentacao)
        {
            #region Parametro

            //DIAS_BLOQUEIA_ALTERACAO_MOVIMENTACAO_BANCARIA
            //0 = NÃO BLOQUEIA NUNCA

            #endregion

            try

            {

                // The day limit arrives as a string. It is compared as text first and parsed to
                // int only when a date has to be checked.
                String dias = pd.buscaParametroDinamico("DIAS_BLOQUEIA_ALTERACAO_MOVIMENTACAO_BANCARIA", codigoEmpresa, "FINANCEIRO", "DIAS PARA BLOQUEAR A ALTERAÇÃO DAS MOVIMENTAÇÕES BANCÁRIAS, SE FOR MAIOR QUE O DIA ESCOLHIDO, SE A DATA DA COMPENSAÇÃO ESTIVER DENTRO DOS DIAS ESCOLHIDOS, SERÁ ALTERADO A MOVIMENTAÇÃO. EX: 10 = 10 DIAS, PADRÃO: 0 = NÃO BLOQUEIA NUNCA", "0");

                // "0" switches the lock off, so every change is allowed without touching the
                // database. The test is textual: "00" does not match and falls through to the date
                // check.
                if (dias == "0")
                    return true;


                // Filled by the query of whichever code branch runs.
                String dataCompesacao = "";

                if (codigoReceber != "")
                {
                    #region Busca Data Compensacao

                    conn.desconectar();

                    // Only compensated, non-reversed credits tied to the receivable count.
                    string sql = "select DataCompensacao from MovimentacaoBancaria where TitulosBaixa = @codigoReceber and TipoCreditoDebito = 'C' and Compensado = 'S' and Estornado = 'N'";
                    SqlCommand command = new SqlCommand(sql, conn.conectar());
                    command.Parameters.AddWithValue("@codigoReceber", codigoReceber ?? "");
                    conn.conectar();

                    SqlDataReader read = command.ExecuteReader();

                    // No matching row means there is no compensated movement to protect, so the
                    // change is allowed.
                    if (read.HasRows)
                    {
                        while (read.Read())
                        {
                            // Each row overwrites the value, so with several rows the date of the
                            // last one read is used.
                            dataCompesacao = read["DataCompensacao"].ToString();
                        }
                    }
                    else
                        return true;

                    conn.desconectar();

                    #endregion

                    #region Verifica

                    // The reader's DataCompensacao is turned into text and parsed back with the
                    // current culture. A NULL value gives an empty string, which makes Parse
                    // throw; the outer catch then returns false.
                    DateTime data00 = DateTime.Parse(dataCompesacao);
                    int intDias = int.Parse(dias);
                    // Math.Abs makes future dates count the same as past ones. Example: with a
                    // limit of "10", a compensation 12 days ago gives 12 > 10, so the login is
                    // asked; 10 days ago gives 10 <= 10 and passes.
                    int intDiasHJ = Math.Abs((data00 - DateTime.Today).Days);

                    bool teste = intDiasHJ <= intDias;

                    if (teste == true)
                    {
                        return true;
                    }
                    else
                    {

                        // These shared values are emptied before the dialog and read back after it
                        // closes, so values left by an earlier prompt are not taken as this
                        // prompt's answer.
                        parametros.permissaousuario = "";
                        parametros.permissaosenha = "";

                        UsuarioSenha senha = new UsuarioSenha("LIBERA MOVIMENTAÇÃO BANCÁRIA");
                        senha.ShowDialog();

                        string usuario = parametros.permissaousuario;
                        string senhaa = parametros.permissaosenha;

                        // Both values empty means the dialog supplied nothing, which is treated as
                        // refusal. If only one is filled, the permission check still runs.
                        if (usuario == "" && senhaa == "")
                            return false;

                        buscaPermissaoUsuario permissao = new buscaPermissaoUsuario();

                        // Access is granted only when permissaoUsuario returns exactly "S"; any
                        // other result refuses.
                        if (permissao.permissaoUsuario("PermLiberarMovimentacaoForaPrazo", "PERMISSAO", "LIBERA_MOVIMENTACAO_BANCARIA_FORA_PRAZO", usuario, senhaa, "FINANCEIRO", "PERMITE LIBERAR MOVIMENTAÇÃO BANCÁRIA REALIZADA FORA DO PRAZO INFORMADO NO PD DIAS_BLOQUEIA_ALTERACAO_MOVIMENTACAO_BANCARIA") == "S")
                        {
                            return true;
                        }
                        else
                            return false;
                    }

                    #endregion
                }
                else if (codigoPagar != "")
                {
                    #region Busca Data Compensacao

                    conn.desconectar();

                    // Same steps as the receivable branch, matched by CodContaPagar. This query
                    // does not restrict TipoCreditoDebito.
                    string sql = "select DataCompensacao from MovimentacaoBancaria where CodContaPagar = @codigoPagar and Compensado = 'S' and Estornado = 'N'";
                    SqlCommand command = new SqlCommand(sql, conn.conectar());
                    command.Parameters.AddWithValue("@codigoPagar", codigoPagar ?? "");
                    conn.conectar();

                    SqlDataReader read = command.ExecuteReader();

                    if (read.HasRows)
                    {
                        while (read.Read())
                        {
                            dataCompesacao = read["DataCompensacao"].ToString();
                        }
                    }
                    else
                        return true;

                    conn.desconectar();

                    #endregion

                    #region Verifica

                    DateTime data00 = DateTime.Parse(dataCompesacao);
                    int intDias = int.Parse(dias);
                    int intDiasHJ = Math.Abs((data00 - DateTime.Today).Days);

                    bool teste = intDiasHJ <= intDias;

                    if (teste == true)
                    {
                        return true;
                    }
                    else
                    {
                        parametros.permissaousuario = "";
                        parametros.permissaosenha = "";

                        UsuarioSenha senha = new UsuarioSenha("LIBERA MOVIMENTAÇÃO BANCÁRIA");
                        senha.ShowDialog();

                        string usuario = parametros.permissaousuario;
                        string senhaa = parametros.permissaosenha;

                        if (usuario == "" && senhaa == "")
                            return false;

                        buscaPermissaoUsuario permissao = new buscaPermissaoUsuario();

                        if (permissao.permissaoUsuario("PermLiberarMovimentacaoForaPrazo", "PERMISSAO", "LIBERA_MOVIMENTACAO_BANCARIA_FORA_PRAZO", usuario, senhaa, "FINANCEIRO", "PERMITE LIBERAR MOVIMENTAÇÃO BANCÁRIA REALIZADA FORA DO PRAZO INFORMADO NO PD DIAS_BLOQUEIA_ALTERACAO_MOVIMENTACAO_BANCARIA") == "S")
                        {
                            return true;
                        }
                        else
                            return false;
                    }

                    #endregion
                }
                else if (codigoMovimentacaoBancaria != "")
                {
                    #region Busca Data Compensacao

                    conn.desconectar();

                    // Matched by the movement's own Codigo, again only when it is compensated and
                    // not reversed.
                    string sql = "select DataCompensacao from MovimentacaoBancaria where Codigo = @codigoMovimentacaoBancaria and Compensado = 'S' and Estornado = 'N'";
                    SqlCommand command = new SqlCommand(sql, conn.conectar());
                    command.Parameters.AddWithValue("@codigoMovimentacaoBancaria", codigoMovimentacaoBancaria ?? "");
                    conn.conectar();

                    SqlDataReader read = command.ExecuteReader();

                    if (read.HasRows)
                    {
                        while (read.Read())
                        {
                            dataCompesacao = read["DataCompensacao"].ToString();
                        }
                    }
                    else
                        return true;

                    conn.desconectar();

                    #endregion

                    #region Verifica

                    DateTime data00 = DateTime.Parse(dataCompesacao);
                    int intDias = int.Parse(dias);
                    int intDiasHJ = Math.Abs((data00 - DateTime.Today).Days);

                    bool teste = intDiasHJ <= intDias;

                    if (teste == true)
                    {
                        return true;
                    }
                    else
                    {
                        parametros.permissaousuario = "";
                        parametros.permissaosenha = "";

                        UsuarioSenha senha = new UsuarioSenha("LIBERA MOVIMENTAÇÃO BANCÁRIA");
                        senha.ShowDialog();

                        string usuario = parametros.permissaousuario;
                        string senhaa = parametros.permissaosenha;

                        if (usuario == "" && senhaa == "")
                            return false;

                        buscaPermissaoUsuario permissao = new buscaPermissaoUsuario();

                        if (permissao.permissaoUsuario("PermLiberarMovimentacaoForaPrazo", "PERMISSAO", "LIBERA_MOVIMENTACAO_BANCARIA_FORA_PRAZO", usuario, senhaa, "FINANCEIRO", "PERMITE LIBERAR MOVIMENTAÇÃO BANCÁRIA REALIZADA FORA DO PRAZO INFORMADO NO PD DIAS_BLOQUEIA_ALTERACAO_MOVIMENTACAO_BANCARIA") == "S")
                        {
                            return true;
                        }
                        else
                            return false;
                    }

                    #endregion

                }
                    else if (codigoVendaC != "")
                {
                    #region Busca Data Compensacao

                    conn.desconectar();

                    // The subquery maps the sale to its receivable Codigo, cast to varchar so it
                    // can be compared with TitulosBaixa. If the sale has more than one receivable,
                    // SQL Server raises an error for the multi-row subquery, and the catch returns
                    // false.
                    string sql = "select DataCompensacao from MovimentacaoBancaria where TitulosBaixa = (select CAST(Codigo AS varchar) from ContaReceber where CodVendaC = @codigoVendaC) and Compensado = 'S' and Estornado = 'N'";
                    SqlCommand command = new SqlCommand(sql, conn.conectar());
                    command.Parameters.AddWithValue("@codigoVendaC", codigoVendaC ?? "");
                    conn.conectar();

                    SqlDataReader read = command.ExecuteReader();

                    if (read.HasRows)
                    {
                        while (read.Read())
                        {
                            dataCompesacao = read["DataCompensacao"].ToString();
                        }
                    }
                    else
                        return true;

                    conn.desconectar();

                    #endregion

                    #region Verifica

                    DateTime data00 = DateTime.Parse(dataCompesacao);
                    int intDias = int.Parse(dias);
                    int intDiasHJ = Math.Abs((data00 - DateTime.Today).Days);

                    bool teste = intDiasHJ <= intDias;

                    if (teste == true)
                    {
                        return true;
                    }
                    else
                    {
                        parametros.permissaousuario = "";
                        parametros.permissaosenha = "";

                        UsuarioSenha senha = new UsuarioSenha("LIBERA MOVIMENTAÇÃO BANCÁRIA");
                        senha.ShowDialog();

                        string usuario = parametros.permissaousuario;
                        string senhaa = parametros.permissaosenha;

                        if (usuario == "" && senhaa == "")
                            return false;

                        buscaPermissaoUsuario permissao = new buscaPermissaoUsuario();

                        if (permissao.permissaoUsuario("PermLiberarMovimentacaoForaPrazo", "PERMISSAO", "LIBERA_MOVIMENTACAO_BANCARIA_FORA_PRAZO", usuario, senhaa, "FINANCEIRO", "PERMITE LIBERAR MOVIMENTAÇÃO BANCÁRIA REALIZADA FORA DO PRAZO INFORMADO NO PD DIAS_BLOQUEIA_ALTERACAO_MOVIMENTACAO_BANCARIA") == "S")
                        {
                            return true;
                        }
                        else
                            return false;
                    }

                    #endregion

                }
                else if (dataMovimentacao != "")
                {
                        // No query runs here. The given date text is parsed with the current
                        // culture and checked the same way; an unreadable date lands in the catch
                        // and returns false.
                        DateTime data00 = DateTime.Parse(dataMovimentacao);
                        int intDias = int.Parse(dias);
                        int intDiasHJ = Math.Abs((data00 - DateTime.Today).Days);

                        bool teste = intDiasHJ <= intDias;

                        if (teste == true)
                        {
                            return true;
                        }
                        else
                        {
                            parametros.permissaousuario = "";
                            parametros.permissaosenha = "";

                            UsuarioSenha senha = new UsuarioSenha("LIBERA MOVIMENTAÇÃO BANCÁRIA");
                            senha.ShowDialog();

                            string usuario = parametros.permissaousuario;
                            string senhaa = parametros.permissaosenha;

                            if (usuario == "" && senhaa == "")
                                return false;

                            buscaPermissaoUsuario permissao = new buscaPermissaoUsuario();

                            if (permissao.permissaoUsuario("PermLiberarMovimentacaoForaPrazo", "PERMISSAO", "LIBERA_MOVIMENTACAO_BANCARIA_FORA_PRAZO", usuario, senhaa, "FINANCEIRO", "PERMITE LIBERAR MOVIMENTAÇÃO BANCÁRIA REALIZADA FORA DO PRAZO INFORMADO NO PD DIAS_BLOQUEIA_ALTERACAO_MOVIMENTACAO_BANCARIA") == "S")
                            {
                                return true;
                            }
                            else
                                return false;
                        }

                }
                else
                {
                    // With no code and no date there is nothing to check, so the change is
                    // refused.
                    return false;
                }

            }
            catch
            {
                // A non-numeric limit, unparseable dates and database errors all end here and
                // refuse the change.
                return false;
            }
            }
        /// <summary>
        /// Marks a movement as reversed, which removes it from every balance computed above.
        /// Returns true whenever the update runs without an exception, even if no row has that
        /// Codigo; any exception returns false.
        /// </summary>
        public bool estornaMovimentacaoBancaria(int codigomovimento)
        {
            comando.Connection = conn.conectar();

            try
            {
                conn.desconectar();
                conn.conectar();
                comando.CommandText = "update MovimentacaoBancaria set Estornado = 'S' where Codigo = '" + codigomovimento + "'";
                comando.ExecuteNonQuery();

                conn.desconectar();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Inserts a movement and returns its new Codigo, or 0 on any exception. All values are
        /// sent as strings through AddWithValue, so SQL Server converts them to the column types,
        /// and a value it cannot convert ends in the catch. SaldoAntComp is always stored as 0.
        /// DescricaoOperacao is copied from OperacaoBancaria for codigoOperacao. historioID
        /// defaults to an empty string.
        /// </summary>
        public int insereMovimentacaoBancaria(string codigoConta, string historico, string codigoContaPagar, string codigoOperacao, string creditoDebito, string dataMovimento, string dataVencimento, string compensado, string estornado, string dataCompensado, string valor, string codFornecedor, string codPlanoContas, string provenienteDeBaixa, string cheque, string codTipoConta, string titulosBaixa, string historioID = "")
        {
            comando.Connection = conn.conectar();

            try
            {
                conn.desconectar();
                conn.conectar();

                // The insert and the scope_identity select run as one batch on the same command.
                // ExecuteScalar therefore returns the key produced by this insert, not one from a
                // trigger or another session.
                comando.CommandText = "insert into MovimentacaoBancaria(CodConta, Historico, CodContaPagar, CodigoOperacao, DescricaoOperacao, TipoCreditoDebito, DataMovimento, DataVencimento, Compensado, Estornado, DataCompensacao, SaldoAntComp, ValorMovimento, CodFornecedor, CodPlanoContas, ProvenienteDeBaixa, Cheque, CodTipoConta, TitulosBaixa, HistoricoID)" +
                    "values(@CodConta, " +
                    "@Historico, " +
                    "@CodContaPagar, " +
                    "@CodigoOperacao, " +
                    "@DescricaoOperacao, " +
                    "@TipoCreditoDebito, " +
                    "@DataMovimento, " +
                    "@DataVencimento, " +
                    "@Compensado, " +
                    "@Estornado," +
                    "@DataCompensacao ," +
                    "0, " +
                    "@ValorMovimento, " +
                    "@CodFornecedor, " +
                    "@CodPlanoContas, " +
                    "@ProvenienteDeBaixa, " +
                    "@Cheque, " +
                    "@CodTipoConta, " +
                    "@TitulosBaixa, " +
                    "@HistoricoID ); select isnull(cast(scope_identity() as int),0) as Codigo";

                // Clears parameters left on the shared command by an earlier call.
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@CodConta", codigoConta ?? "");
                comando.Parameters.AddWithValue("@Historico", historico ?? "");
                comando.Parameters.AddWithValue("@CodContaPagar", codigoContaPagar ?? "");
                comando.Parameters.AddWithValue("@CodigoOperacao", codigoOperacao ?? "");
                // This lookup runs while the parameters are being built, before the insert
                // executes. A null description is stored as an empty string.
                comando.Parameters.AddWithValue("@DescricaoOperacao", campo.buscaCampoTabela("Descricao", "OperacaoBancaria", codigoOperacao) ?? "");
                comando.Parameters.AddWithValue("@TipoCreditoDebito", creditoDebito ?? "");
                comando.Parameters.AddWithValue("@DataMovimento", dataMovimento ?? "");
                comando.Parameters.AddWithValue("@DataVencimento", dataVencimento ?? "");
                comando.Parameters.AddWithValue("@Compensado", compensado ?? "");
                comando.Parameters.AddWithValue("@Estornado", estornado ?? "");
                comando.Parameters.AddWithValue("@DataCompensacao", dataCompensado ?? "");
                comando.Parameters.AddWithValue("@ValorMovimento", valor ?? "");
                comando.Parameters.AddWithValue("@CodFornecedor", codFornecedor ?? "");
                comando.Parameters.AddWithValue("@CodPlanoContas", codPlanoContas ?? "");
                comando.Parameters.AddWithValue("@ProvenienteDeBaixa", provenienteDeBaixa ?? "");
                comando.Parameters.AddWithValue("@Cheque", cheque ?? "");
                comando.Parameters.AddWithValue("@CodTipoConta", codTipoConta ?? "");
                comando.Parameters.AddWithValue("@TitulosBaixa", titulosBaixa ?? "");
                comando.Parameters.AddWithValue("@HistoricoID", historioID ?? "");
                int codigoInserido = Convert.ToInt32(comando.ExecuteScalar());

                conn.desconectar();

                conn.desconectar();

                //retorna o campo codigo;
                // The Codigo generated by the insert above in the same batch. isnull makes a
                // missing value give 0.
                return codigoInserido;
            }
            catch
            {
                return 0;
            }
        }


    }
}
