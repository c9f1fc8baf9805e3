// ConsultaTributacaoProduto: the tax data of one product as the NFC-e builder
// (DocumentosEletronicos.CriarDetNFCE) reads it: the product's tax rule (TributacaoD) for the
// state, contributor type 1 and note type 1 of the company, with its CFOP and the NCM's
// approximate tax rates (IBPT), for an active product.
using System;
using System.Data.SqlClient;

namespace Principal.Classes
{
    public class ConsultaTributacaoProduto
    {
        private Conexao conn = new Conexao();

        public string NCM = "";
        public string CFOP = "";
        public string CEST = "";
        public string EAN = "";
        public string CSOSN = "";
        public string CSTIPI = "";
        public string CSTPisCofins = "";
        public string CodProdutoANP = "";
        public string DescricaoProdutoANP = "";
        public string CodClassificacaoTributaria = "";
        public string CodCSTIBSCBC = "";
        public string CodigoBeneficioFiscal = "";
        public decimal AliquotaNacional = 0;
        public decimal AliquotaEstadual = 0;
        public decimal ICMS = 0;
        public decimal ICMSST = 0;
        public decimal IPI = 0;
        public decimal RedICMS = 0;
        public double AliquotaIBSUF = 0;

        /// <summary>
        /// Preenche os campos com a tributação do produto para a UF e a empresa. Devolve false (e
        /// deixa os campos vazios ou zerados, como a NFC-e faz) quando o produto não está ativo ou
        /// não tem regra de tributação para a UF.
        /// </summary>
        public bool buscaTributacao(string codigoProduto, string uf, int codigoEmpresa)
        {
            NCM = ""; CFOP = ""; CEST = ""; EAN = ""; CSOSN = ""; CSTIPI = ""; CSTPisCofins = "";
            CodProdutoANP = ""; DescricaoProdutoANP = ""; CodClassificacaoTributaria = ""; CodCSTIBSCBC = ""; CodigoBeneficioFiscal = "";
            AliquotaNacional = 0; AliquotaEstadual = 0; ICMS = 0; ICMSST = 0; IPI = 0; RedICMS = 0; AliquotaIBSUF = 0;

            bool encontrou = false;
            conn.desconectar();
            string sql = "select a.NCM, b.CFOP, isnull(n.AliqNacIBPTax,0) AliqNacIBPTax, isnull(n.AliqEstIBPTax,0) AliqEstIBPTax, a.CEST, a.EAN, b.CSOSN, isnull(b.ICMSST,0) ICMSST, b.CSTIPI, isnull(b.IPI,0) IPI, isnull(b.ICMS,0) ICMS, " +
                         "isnull(a.CodClassificacaoTributaria, '') CodClassificacaoTributaria, isnull(a.CodCSTIBSCBC, '') CodCSTIBSCBC, isnull(b.AliquotaIBSUF,0) AliquotaIBSUF, isnull(b.RedICMS,0) RedICMS, isnull(b.CodigoBeneficioFiscal,'') CodigoBeneficioFiscal, " +
                         "a.CSTPisCofins, a.CodProdutoANP, a.DescricaoProdutoANP " +
                         "from Produto a inner join TributacaoD b on a.CodTributacao = b.CodTributacaoC inner join CFOP c on b.CFOP = c.CFOP inner join NCM n on a.NCM = n.NCM " +
                         "where b.UF = @uf and b.CodTipoContribuinte = 1 and b.CodTipoNotaFiscal = 1 and a.Ativo = 'S' and a.Codigo = @codigoProduto and b.CodEmp = @codemp";
            SqlCommand comando = new SqlCommand(sql, conn.conectar());
            comando.Parameters.AddWithValue("@uf", uf ?? "");
            comando.Parameters.AddWithValue("@codigoProduto", codigoProduto ?? "");
            comando.Parameters.AddWithValue("@codemp", codigoEmpresa);
            SqlDataReader dr = comando.ExecuteReader();
            // Como na NFC-e, só a primeira regra encontrada vale.
            if (dr.Read())
            {
                NCM = dr["NCM"].ToString();
                CFOP = dr["CFOP"].ToString();
                CEST = dr["CEST"].ToString();
                EAN = dr["EAN"].ToString();
                CSOSN = dr["CSOSN"].ToString();
                CSTIPI = dr["CSTIPI"].ToString();
                CSTPisCofins = dr["CSTPisCofins"].ToString();
                CodProdutoANP = dr["CodProdutoANP"].ToString();
                DescricaoProdutoANP = dr["DescricaoProdutoANP"].ToString();
                CodClassificacaoTributaria = dr["CodClassificacaoTributaria"].ToString();
                CodCSTIBSCBC = dr["CodCSTIBSCBC"].ToString();
                CodigoBeneficioFiscal = dr["CodigoBeneficioFiscal"].ToString();
                AliquotaNacional = Convert.ToDecimal(dr["AliqNacIBPTax"]);
                AliquotaEstadual = Convert.ToDecimal(dr["AliqEstIBPTax"]);
                ICMS = Convert.ToDecimal(dr["ICMS"]);
                ICMSST = Convert.ToDecimal(dr["ICMSST"]);
                IPI = Convert.ToDecimal(dr["IPI"]);
                RedICMS = Convert.ToDecimal(dr["RedICMS"]);
                AliquotaIBSUF = Convert.ToDouble(dr["AliquotaIBSUF"]);
                encontrou = true;
            }
            conn.desconectar();
            return encontrou;
        }
    }
}
