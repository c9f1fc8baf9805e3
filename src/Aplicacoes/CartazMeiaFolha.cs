// Written from its caller (EmissaoEtiqueta.ImpressaoModelos.cs, model "CARTAZ_OFERTA_A4_MEIA_FOLHA"): the offer
// posters of CartazFolhaInteira at half size, two products per A4 page.
using System.Collections.Generic;

namespace Principal.Aplicacoes
{
    public partial class CartazMeiaFolha : CartazFolhaInteira
    {
        public CartazMeiaFolha(List<baixaReceber.produtosCartaz> produtos) : base(produtos)
        {
            InitializeComponent();
            colunas = 1; linhas = 2;
            margemEsquerda = 8f; margemSuperior = 8f;
            larguraEtiqueta = larguraPapel - 16f; alturaEtiqueta = (alturaPapel - 16f - 8f) / 2f;
            espacoVertical = 8f;
        }
    }
}
