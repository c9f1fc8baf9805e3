// Written from its caller (Classes/ImpressaoACBR.ComprovantesCaixa.cs): the A4 receipt of a settlement of
// receivables (baixa), with the settled titles and the amounts.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;

namespace Principal.Relatorios
{
    /// <summary>
    /// Comprovante de baixa: empresa (nome, CNPJ e endereço do código dado), cliente e CPF, data,
    /// a lista de títulos (Codigo, DataMovimento, DataVencimento, Valor) e o resumo: valor dos
    /// títulos, acréscimo, desconto e valor pago, com linha para assinatura.
    /// </summary>
    public partial class frmComprovanteBaixa : FolhaImpressao
    {
        /// <summary>
        /// The constructor uses this connection only for the single company lookup.
        /// </summary>
        Conexao conn = new Conexao();

        public frmComprovanteBaixa(string cliente, DataTable titulos, string empresa, string dataBaixa, string codigoEmpresa,
            string valorTitulos, string acrescimo, string desconto, string valorPago, string cpf)
        {
            InitializeComponent();

            string cnpj = "", endereco = "";
            try
            {
                // The company is found by the code given, not by the printed name. A null code is
                // sent as an empty string.
                SqlCommand comando = new SqlCommand("select Cnpj, Endereco, NumeroEndereco, Bairro, Cidade, Estado, Telefone from Empresa where Codigo = @Codigo", conn.conectar());
                comando.Parameters.AddWithValue("@Codigo", codigoEmpresa ?? "");
                using (SqlDataReader leitor = comando.ExecuteReader())
                {
                    if (leitor.Read())
                    {
                        // Only the first matching row is read. With no match, cnpj stays empty and
                        // the CNPJ line below prints blank rather than as a bare label.
                        cnpj = leitor["Cnpj"].ToString();
                        endereco = leitor["Endereco"] + ", " + leitor["NumeroEndereco"] + " - " + leitor["Bairro"] + " - " +
                                   leitor["Cidade"] + "/" + leitor["Estado"] + "  Fone: " + leitor["Telefone"];
                    }
                }
            }
            catch (Exception)
            {
                // Sem os dados da empresa o comprovante sai só com o nome.
            }
            finally
            {
                // The catch above swallows every error, so the receipt is still built with just
                // the name, and the connection is released here either way.
                conn.desconectar();
            }

            // The fractions add up to 1 (0.2 + 0.25 + 0.25 + 0.3), so the title columns span the
            // whole usable width. "ECCD" gives one alignment letter per column.
            float[] larguras = { 0.2f, 0.25f, 0.25f, 0.3f };
            List<LinhaRelatorio> linhas = new List<LinhaRelatorio>
            {
                LinhaTexto(empresa, FonteTitulo, 7f, StringAlignment.Center),
                LinhaTexto(cnpj == "" ? "" : "CNPJ: " + cnpj, FonteNormal, 4.5f, StringAlignment.Center),
                LinhaTexto(endereco, FonteNormal, 4.5f, StringAlignment.Center),
                Separador(4f),
                LinhaTexto("COMPROVANTE DE BAIXA", FonteTitulo, 8f, StringAlignment.Center),
                LinhaTexto("Cliente: " + cliente, FonteNegrito, 5f, StringAlignment.Near),
                LinhaTexto("CPF/CNPJ: " + cpf, FonteNormal, 5f, StringAlignment.Near),
                LinhaTexto("Data da baixa: " + dataBaixa, FonteNormal, 5f, StringAlignment.Near),
                Separador(4f),
                LinhaColunas(larguras, "ECCD", true, "Título", "Movimento", "Vencimento", "Valor")
            };
            // A null table still prints the column header, followed directly by the summary.
            if (titulos != null)
            {
                foreach (DataRow titulo in titulos.Rows)
                    linhas.Add(LinhaColunas(larguras, "ECCD", false, titulo["Codigo"].ToString(), titulo["DataMovimento"].ToString(),
                        titulo["DataVencimento"].ToString(), titulo["Valor"].ToString()));
            }
            // Both summary columns are right-aligned so each label ends beside its amount. The
            // paid line passes cabecalho true and so comes out bold on grey.
            float[] resumo = { 0.7f, 0.3f };
            linhas.Add(Separador(4f));
            linhas.Add(LinhaColunas(resumo, "DD", false, "Valor dos títulos:", valorTitulos));
            linhas.Add(LinhaColunas(resumo, "DD", false, "Acréscimo:", acrescimo));
            linhas.Add(LinhaColunas(resumo, "DD", false, "Desconto:", desconto));
            linhas.Add(LinhaColunas(resumo, "DD", true, "Valor pago:", valorPago));
            // This 18 mm blank line leaves room to sign above the rule.
            linhas.Add(LinhaTexto("", FonteNormal, 18f, StringAlignment.Near));
            linhas.Add(LinhaTexto("______________________________________________", FonteNormal, 5f, StringAlignment.Center));
            linhas.Add(LinhaTexto(empresa, FonteNormal, 5f, StringAlignment.Center));
            // MontarRelatorio comes last because it sets the A4 geometry and splits these lines
            // into pages of 272 mm. The fixed lines take 104 mm and each single-line title takes 5
            // mm, so 33 titles fit on one page. With 34 titles the total reaches 274 mm, and the
            // closing company name moves to page two.
            MontarRelatorio(linhas);
        }
    }
}
