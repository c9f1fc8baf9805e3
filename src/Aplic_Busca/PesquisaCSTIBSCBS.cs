// The program's form Principal.Aplic_Busca.PesquisaCSTIBSCBS: lists the
// IBS/CBS tax situation codes (CSTIBSCBS) whose description contains the typed text and returns
// the chosen one.
using System;
using System.Windows.Forms;

namespace Principal.Aplic_Busca
{
    public class PesquisaCSTIBSCBS : PesquisaTabela
    {
        public PesquisaCSTIBSCBS()
            : base("Pesquisa de CST IBS/CBS",
                   "select Codigo, Descricao from CSTIBSCBS where Descricao like @pesquisa order by Codigo")
        {
            adicionaColuna("Codigo", "Código", 70);
            adicionaColuna("Descricao", "Descrição", 0);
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
