// Two members of DocumentosEletronicos that the product register calls and no file of the class
// declared: after a product's NCM or PIS/COFINS CST changes, they copy the new value into the
// lines of the pending NF-e notes that carry the product (the notes listed by
// verificaProdutoPendenteNFE), like atualizaDadosFiscaisProdutoNota does for CFOP and CSOSN.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Principal.Classes
{
    public partial class DocumentosEletronicos
    {
        /// <summary>
        /// Grava o NCM atual do produto nas linhas das notas pendentes. Falso com a lista vazia ou
        /// no primeiro erro (as notas já atualizadas ficam).
        /// </summary>
        public bool atualizaNCMProdutosNotas(List<listagemNota> listaNotas, string codigoProduto, int codEmpresa)
        {
            return copiaCampoProdutoNotas(listaNotas, codigoProduto, codEmpresa, "NCM", "NCM");
        }

        /// <summary>
        /// Grava o CST de PIS/COFINS atual do produto nas linhas das notas pendentes. Falso com a
        /// lista vazia ou no primeiro erro.
        /// </summary>
        public bool atualizaCSTPisCofinsProdutosNotas(List<listagemNota> listaNotas, string codigoProduto, int codEmpresa)
        {
            return copiaCampoProdutoNotas(listaNotas, codigoProduto, codEmpresa, "CSTPisCofins", "CSTPisCofins");
        }

        // campoProduto e campoNota são nomes de coluna escritos no código, nunca texto digitado.
        private bool copiaCampoProdutoNotas(List<listagemNota> listaNotas, string codigoProduto, int codEmpresa, string campoProduto, string campoNota)
        {
            if (listaNotas.Count == 0)
                return false;

            for (int i = 0; i < listaNotas.Count; i++)
            {
                try
                {
                    conn.desconectar();
                    SqlCommand cmd = new SqlCommand("update NotaFiscalD set " + campoNota + " = (select " + campoProduto + " from Produto where Codigo = @codigoProduto) " +
                        "where NumeroNota = @numeroNota and CodProduto = @codigoProduto and CodEmp = @codEmp", conn.conectar());
                    cmd.Parameters.AddWithValue("@codigoProduto", codigoProduto ?? "");
                    cmd.Parameters.AddWithValue("@numeroNota", listaNotas[i].numeroNota ?? "");
                    cmd.Parameters.AddWithValue("@codEmp", codEmpresa);
                    cmd.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception)
                {
                    conn.desconectar();
                    return false;
                }
            }
            return true;
        }
    }
}
