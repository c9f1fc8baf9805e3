// The program's form Principal.Aplic_Busca.PesquisaVasilhame: lists the
// containers (Vasilhame) whose description contains the text it receives and returns the chosen
// code and description.
using System;
using System.Windows.Forms;

namespace Principal.Aplic_Busca
{
    public class PesquisaVasilhame : PesquisaTabela
    {
        /// <summary>Código do vasilhame escolhido ("" quando fechado sem escolha).</summary>
        public string codigo = "";

        /// <summary>Descrição do vasilhame escolhido.</summary>
        public string descricao = "";

        private readonly string textoInicialVasilhame;

        public PesquisaVasilhame(string pesquisa)
            : base("Pesquisa de Vasilhame",
                   "select Codigo, Descricao from Vasilhame where Descricao like @pesquisa order by Descricao")
        {
            adicionaColuna("Codigo", "Código", 70);
            adicionaColuna("Descricao", "Descrição", 0);
            textoInicialVasilhame = pesquisa ?? "";
        }

        protected override string textoInicial()
        {
            return textoInicialVasilhame;
        }

        /// <summary>The choice goes back through codigo and descricao; codigo stays empty when the form closes without a choice.</summary>
        protected override void devolveEscolha(DataGridViewRow linha)
        {
            codigo = Convert.ToString(linha.Cells[0].Value);
            descricao = Convert.ToString(linha.Cells[1].Value);
        }
    }
}
