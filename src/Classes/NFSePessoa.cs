namespace Principal.Classes
{
    /// <summary>
    /// Prestador ou tomador de uma NFS-e (empresa emitente ou cliente), como NFSeRepositorio os
    /// lê do banco e o DPS os escreve.
    /// </summary>
    public class NFSePessoa
    {
        public int Codigo { get; set; }
        public string Nome { get; set; }
        public string Documento { get; set; }
        public string InscricaoMunicipal { get; set; }
        public string Endereco { get; set; }
        public string Numero { get; set; }
        public string Bairro { get; set; }
        public string MunicipioIBGE { get; set; }
        public string Cidade { get; set; }
        public string UF { get; set; }
        public string CEP { get; set; }
        public string Email { get; set; }
        public string Telefone { get; set; }
    }
}
