// Written from its caller (Anuncios/AnuncioDinamico.cs): one product of a dynamic ad.
namespace Principal.Anuncios
{
    public class produtos_anuncio
    {
        public string Descricao { get; set; }
        /// <summary>Preço já formatado como o anúncio mostra.</summary>
        public string Preco { get; set; }
        public string Unidade { get; set; }
        /// <summary>Caminho do arquivo da imagem do produto; vazio desenha o quadro sem imagem.</summary>
        public string Imagem { get; set; }
    }
}
