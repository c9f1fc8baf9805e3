// VerificaCaixaAberto: answers whether a terminal's cash register (CaixaC, Status 'A') is open,
// and, for the cash movement (CaixaD) of a sale or service order, whether it fell into a register
// and whether that register is still open. The sale cancellation in BuscaVendas uses the latter to
// choose between deleting the movement (register open) and booking a compensating one (closed).
using System;
using System.Data.SqlClient;

namespace Principal.Classes
{
    public class VerificaCaixaAberto
    {
        Conexao conn = new Conexao();

        /// <summary>
        /// True quando o terminal tem caixa aberto (Status 'A') na empresa, a mesma consulta que o
        /// frmPrincipal e o PDV fazem antes de abrir a venda.
        /// </summary>
        public bool caixaAberto(string terminal, int codigoEmpresa)
        {
            int total = 0;
            conn.desconectar();
            SqlCommand comando = new SqlCommand("SELECT count(Terminal) as codigo FROM CaixaC WHERE Terminal = @terminal and Status = 'A' and CodEmp = @codemp", conn.conectar());
            comando.Parameters.AddWithValue("@terminal", terminal ?? "");
            comando.Parameters.AddWithValue("@codemp", codigoEmpresa);
            SqlDataReader dr = comando.ExecuteReader();
            if (dr.Read())
            {
                total = Convert.ToInt32(dr["codigo"]);
            }
            conn.desconectar();
            return total >= 1;
        }

        /// <summary>
        /// Só estas colunas de CaixaD podem ser usadas como filtro (o nome da coluna não vai como
        /// parâmetro SQL).
        /// </summary>
        private static string colunaCaixaD(string campo)
        {
            if (campo == "CodVenda" || campo == "CodOrdemServicoC" || campo == "CodTrocaC" || campo == "CodReceber")
                return campo;
            throw new ArgumentException("Campo inválido para consulta do caixa: " + campo);
        }

        /// <summary>
        /// True quando existe lançamento em CaixaD com campo = valor, ou seja, a venda/OS caiu em
        /// algum caixa.
        /// </summary>
        public bool VerificaCaiuNoCaixa(string campo, string valor)
        {
            bool caiu = false;
            conn.desconectar();
            string sql = "select count(Codigo) as Total from CaixaD where " + colunaCaixaD(campo) + " = @valor";
            SqlCommand comando = new SqlCommand(sql, conn.conectar());
            comando.Parameters.AddWithValue("@valor", valor ?? "");
            SqlDataReader dr = comando.ExecuteReader();
            if (dr.Read())
            {
                caiu = Convert.ToInt32(dr["Total"]) > 0;
            }
            conn.desconectar();
            return caiu;
        }

        /// <summary>
        /// True quando o caixa (CaixaC) em que caiu o lançamento de CaixaD com campo = valor ainda
        /// está aberto (Status 'A'); false quando já foi fechado ou não há lançamento.
        /// </summary>
        public bool buscaStatusCaixa(string campo, string valor)
        {
            bool aberto = false;
            conn.desconectar();
            string sql = "select top 1 c.Status from CaixaD d inner join CaixaC c on c.Codigo = d.CodCaixaC where d." + colunaCaixaD(campo) + " = @valor order by d.Codigo desc";
            SqlCommand comando = new SqlCommand(sql, conn.conectar());
            comando.Parameters.AddWithValue("@valor", valor ?? "");
            SqlDataReader dr = comando.ExecuteReader();
            if (dr.Read())
            {
                aberto = dr["Status"].ToString() == "A";
            }
            conn.desconectar();
            return aberto;
        }
    }
}
