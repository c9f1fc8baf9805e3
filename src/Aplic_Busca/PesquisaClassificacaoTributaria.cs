// The program's form Principal.Aplic_Busca.PesquisaClassificacaoTributaria:
// lists the tax classifications (ClassTributacao) whose name contains the typed text and returns
// the chosen one.
using System;
using System.Windows.Forms;

namespace Principal.Aplic_Busca
{
    public class PesquisaClassificacaoTributaria : PesquisaTabela
    {
        public PesquisaClassificacaoTributaria()
            : base("Pesquisa de Classificação Tributária",
                   "select cClassTrib, Nome_cClassTrib from ClassTributacao where Nome_cClassTrib like @pesquisa or cClassTrib like @pesquisa order by cClassTrib")
        {
            adicionaColuna("cClassTrib", "Código", 90);
            adicionaColuna("Nome", "Nome", 0);
        }

        /// <summary>
        /// The choice goes back through parametros.codigoIBCCBS (code, as text) and parametros.pesquisa (description); the caller
        /// clears codigoIBCCBS first, so it stays empty when nothing is chosen.
        /// </summary>
        protected override void devolveEscolha(DataGridViewRow linha)
        {
            parametros.codigoIBCCBS = Convert.ToString(linha.Cells[0].Value);
            parametros.pesquisa = Convert.ToString(linha.Cells[1].Value);
        }
    }
}
