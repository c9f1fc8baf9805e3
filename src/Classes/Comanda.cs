// Comanda: queues a comanda (ComandaC) print for the print server of the comandas: one row in
// ComandaImpressao, Status 'P' (pendente), which the server prints and marks. The sales search
// uses it to reprint a counter ("IMPBALCAO") or delivery ("IMPDELIVERY") comanda.
using System;
using System.Data.SqlClient;

namespace Principal.Classes
{
    public class Comanda
    {
        private Conexao conn = new Conexao();
        private SqlCommand comando = new SqlCommand();

        /// <summary>
        /// Grava o pedido de impressão da comanda na fila. Devolve false quando não foi possível
        /// gravar (a tela avisa que não enviou a impressão para o servidor).
        /// </summary>
        public bool insereImpressao(string codigoComandaC, string tipoImpressao, string descricao, string observacao, int codigoEmpresa, string impressora, string referencia)
        {
            try
            {
                comando.Connection = conn.conectar();
                comando.Parameters.Clear();
                comando.CommandText = "insert into ComandaImpressao (CodComandaC, TipoImpressao, Descricao, Observacao, CodEmp, Impressora, Referencia, Status, DataHora, Usuario) " +
                                      "values (@CodComandaC, @TipoImpressao, @Descricao, @Observacao, @CodEmp, @Impressora, @Referencia, 'P', getdate(), @Usuario)";
                comando.Parameters.AddWithValue("@CodComandaC", codigoComandaC ?? "");
                comando.Parameters.AddWithValue("@TipoImpressao", tipoImpressao ?? "");
                comando.Parameters.AddWithValue("@Descricao", descricao ?? "");
                comando.Parameters.AddWithValue("@Observacao", observacao ?? "");
                comando.Parameters.AddWithValue("@CodEmp", codigoEmpresa);
                comando.Parameters.AddWithValue("@Impressora", impressora ?? "");
                comando.Parameters.AddWithValue("@Referencia", referencia ?? "");
                comando.Parameters.AddWithValue("@Usuario", parametros.usuario ?? "");
                int linhas = comando.ExecuteNonQuery();
                conn.desconectar();
                return linhas > 0;
            }
            catch (Exception)
            {
                conn.desconectar();
                return false;
            }
        }
    }
}
