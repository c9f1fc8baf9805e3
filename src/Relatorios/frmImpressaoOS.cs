// Written from its caller (Classes/OrdemServico.cs, imprimeOSGrafica): the A4 print of a service
// order with company, customer, vehicle, parts, services, payments and totals.
using System.Collections.Generic;
using System.Data;
using System.Drawing;

namespace Principal.Relatorios
{
    /// <summary>
    /// Impressão gráfica da ordem de serviço com os dados que OrdemServico já leu: as tabelas de peças
    /// (item, codigo, produto, unidade, precounitario, quantidade, valortotal), de serviços (codigo,
    /// servico, precounitario, quantidade, valortotal) e de pagamentos (pagamento, valor, movimento,
    /// vencimento) chegam formatadas.
    /// </summary>
    public partial class frmImpressaoOS : FolhaImpressao
    {
        /// <summary>
        /// Collects the report as a list of LinhaRelatorio entries in top-to-bottom order and
        /// passes it to MontarRelatorio; nothing is drawn in this class. A null or empty table
        /// skips its whole section. Cells are read by column name, so a non-empty table lacking a
        /// listed column throws ArgumentException from the DataRow indexer.
        /// </summary>
        public frmImpressaoOS(string codigoOS, string cliente, string vendedor, string observacao, string via, string dataImpressao,
            DataTable pecas, string totalOS, string empresa, string desconto, DataTable servicos, string totalServico, string totalProduto,
            string enderecoEmpresa, string telefoneEmpresa, string cidadeEmpresa, string bairroEmpresa, string estadoEmpresa, string situacao,
            DataTable pagamentos, string enderecoCliente, string cidadeCliente, string bairroCliente, string celularCliente, string dataEmissao,
            string descricaoServico, string codigoEmpresa, string placa, string marca, string modelo, string ano, string kmInicial,
            string kmFinal, string cpf, string descontoServico, string descontoProduto, string frota, string cnpjEmpresa, string emailEmpresa)
        {
            InitializeComponent();

            // These company, title, date and customer lines are always present, even when their
            // values are empty. In each LinhaColunas call, the letter string has one letter per
            // entry in the width array.
            List<LinhaRelatorio> linhas = new List<LinhaRelatorio>
            {
                LinhaTexto(empresa, FonteTitulo, 7f, StringAlignment.Center),
                LinhaTexto(enderecoEmpresa + " - " + bairroEmpresa + " - " + cidadeEmpresa + "/" + estadoEmpresa, FonteNormal, 4.5f, StringAlignment.Center),
                LinhaTexto("CNPJ: " + cnpjEmpresa + "   Fone: " + telefoneEmpresa + "   " + emailEmpresa, FonteNormal, 4.5f, StringAlignment.Center),
                Separador(3f),
                LinhaTexto("ORDEM DE SERVIÇO Nº " + codigoOS + "  -  " + situacao, FonteTitulo, 8f, StringAlignment.Center),
                LinhaColunas(new[] { 0.5f, 0.5f }, "ED", false, "Emissão: " + dataEmissao, "Impresso em: " + dataImpressao),
                Separador(3f),
                LinhaColunas(new[] { 0.65f, 0.35f }, "EE", false, "Cliente: " + cliente, "CPF/CNPJ: " + cpf),
                LinhaColunas(new[] { 0.65f, 0.35f }, "EE", false, "Endereço: " + enderecoCliente + " - " + bairroCliente + " - " + cidadeCliente, "Celular: " + celularCliente)
            };

            // The whole vehicle block, including kilometres and frota, depends only on placa; the
            // marca, modelo and other values are not checked individually.
            if (!string.IsNullOrWhiteSpace(placa))
            {
                linhas.Add(LinhaColunas(new[] { 0.2f, 0.3f, 0.3f, 0.2f }, "EEEE", false, "Placa: " + placa, "Marca: " + marca, "Modelo: " + modelo, "Ano: " + ano));
                linhas.Add(LinhaColunas(new[] { 0.3f, 0.3f, 0.4f }, "EEE", false, "Km inicial: " + kmInicial, "Km final: " + kmFinal, "Frota: " + frota));
            }
            if (!string.IsNullOrWhiteSpace(vendedor))
                linhas.Add(LinhaTexto("Vendedor: " + vendedor, FonteNormal, 5f, StringAlignment.Near));
            if (!string.IsNullOrWhiteSpace(observacao))
                linhas.Add(LinhaTexto("Observação: " + observacao, FonteNormal, 5f, StringAlignment.Near));

            if (!string.IsNullOrWhiteSpace(descricaoServico))
            {
                linhas.Add(Separador(3f));
                linhas.Add(LinhaTexto("DESCRIÇÃO DO SERVIÇO", FonteNegrito, 5f, StringAlignment.Near));
                // Normalises line endings before splitting, so "a\r\nb" gives "a" and "b". Blank
                // lines in the text become empty entries that keep the spacing.
                foreach (string texto in descricaoServico.Replace("\r", "").Split('\n'))
                    linhas.Add(LinhaTexto(texto, FonteNormal, 4.5f, StringAlignment.Near));
            }

            if (pecas != null && pecas.Rows.Count > 0)
            {
                // Same column proportions as the sale receipt, summing to 1.0. The service and
                // payment widths below also sum to 1.0.
                float[] larguras = { 0.06f, 0.1f, 0.44f, 0.07f, 0.11f, 0.1f, 0.12f };
                linhas.Add(Separador(3f));
                linhas.Add(LinhaTexto("PEÇAS / PRODUTOS", FonteNegrito, 5f, StringAlignment.Near));
                // The true argument appears only on column-title rows and on the final total row;
                // data rows pass false.
                linhas.Add(LinhaColunas(larguras, "EEEEDDD", true, "Item", "Código", "Produto", "Un", "Unitário", "Qtd", "Total"));
                foreach (DataRow peca in pecas.Rows)
                    linhas.Add(LinhaColunas(larguras, "EEEEDDD", false, peca["item"].ToString(), peca["codigo"].ToString(), peca["produto"].ToString(),
                        peca["unidade"].ToString(), peca["precounitario"].ToString(), peca["quantidade"].ToString(), peca["valortotal"].ToString()));
                // Product subtotal line, added only when there are product rows.
                linhas.Add(LinhaColunas(new[] { 0.75f, 0.25f }, "DD", false, "Desconto produtos: " + descontoProduto, "Total produtos: " + totalProduto));
            }

            if (servicos != null && servicos.Rows.Count > 0)
            {
                float[] larguras = { 0.1f, 0.57f, 0.11f, 0.1f, 0.12f };
                linhas.Add(Separador(3f));
                linhas.Add(LinhaTexto("SERVIÇOS", FonteNegrito, 5f, StringAlignment.Near));
                linhas.Add(LinhaColunas(larguras, "EEDDD", true, "Código", "Serviço", "Unitário", "Qtd", "Total"));
                foreach (DataRow servico in servicos.Rows)
                    linhas.Add(LinhaColunas(larguras, "EEDDD", false, servico["codigo"].ToString(), servico["servico"].ToString(),
                        servico["precounitario"].ToString(), servico["quantidade"].ToString(), servico["valortotal"].ToString()));
                linhas.Add(LinhaColunas(new[] { 0.75f, 0.25f }, "DD", false, "Desconto serviços: " + descontoServico, "Total serviços: " + totalServico));
            }

            if (pagamentos != null && pagamentos.Rows.Count > 0)
            {
                float[] larguras = { 0.4f, 0.2f, 0.2f, 0.2f };
                linhas.Add(Separador(3f));
                linhas.Add(LinhaTexto("PAGAMENTOS", FonteNegrito, 5f, StringAlignment.Near));
                linhas.Add(LinhaColunas(larguras, "EDCC", true, "Forma", "Valor", "Movimento", "Vencimento"));
                foreach (DataRow pagamento in pagamentos.Rows)
                    linhas.Add(LinhaColunas(larguras, "EDCC", false, pagamento["pagamento"].ToString(), pagamento["valor"].ToString(),
                        pagamento["movimento"].ToString(), pagamento["vencimento"].ToString()));
            }

            linhas.Add(Separador(3f));
            // Skipped only for a blank value or the exact text "0"; a formatted zero such as
            // "0,00" still prints.
            if (!string.IsNullOrWhiteSpace(desconto) && desconto != "0")
                linhas.Add(LinhaColunas(new[] { 0.75f, 0.25f }, "DD", false, "Desconto:", desconto));
            linhas.Add(LinhaColunas(new[] { 0.75f, 0.25f }, "DD", true, "TOTAL DA OS:", totalOS));
            // Empty line that separates the total from the two signature columns.
            linhas.Add(LinhaTexto("", FonteNormal, 16f, StringAlignment.Near));
            linhas.Add(LinhaColunas(new[] { 0.5f, 0.5f }, "CC", false, "______________________________", "______________________________"));
            // Captions under the two lines of the row above: the customer on the left and the
            // company name on the right.
            linhas.Add(LinhaColunas(new[] { 0.5f, 0.5f }, "CC", false, "Assinatura do cliente", empresa));
            // The list is complete at this point; the constructor adds nothing after this call.
            MontarRelatorio(linhas);
        }
    }
}
