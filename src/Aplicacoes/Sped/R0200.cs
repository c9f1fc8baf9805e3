namespace Principal.Aplicacoes
{
    /// <summary>0200: item (produto) usado nos documentos ou no inventário.</summary>
    public class R0200 : SpedBuilder.Registro
    {
        public string CodItem { get; set; }
        public string DescrItem { get; set; }
        public string CodBarra { get; set; }
        public string UnidInv { get; set; }
        public string CodNCM { get; set; }
        public string CEST { get; set; }

        public override string Reg => "0200";
        public override object[] Campos()
        {
            string ncm = (CodNCM ?? "").Trim();
            // TIPO_ITEM 00 (mercadoria para revenda); COD_GEN são os dois primeiros dígitos do NCM.
            return new object[]
            {
                CodItem, DescrItem, CodBarra, "", (UnidInv ?? "").Trim().ToUpper(), "00", ncm, "", ncm.Length >= 2 ? ncm.Substring(0, 2) : "", "", "", CEST
            };
        }
    }
}
