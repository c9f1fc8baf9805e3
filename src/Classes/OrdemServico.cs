/*
 * Prints a service order (OS). imprimeOSGrafica reads the order header, then the customer, then
 * the company record with three queries. It maps the order's status code to a label, builds the
 * product, service and payment tables through the three private Gerar methods, and passes
 * everything to frmImpressaoOS, which it shows as a modal dialog. Most values are passed as
 * preformatted strings. Each private method runs its own parameterized query and returns a
 * DataTable whose columns are filled in the same order they were added.
 */
using Principal.Relatorios;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal.Classes
{
    public class OrdemServico
    {
        SqlCommand comando = new SqlCommand();
        /// <summary>
        /// campo looks up the name of the seller or technician named on a product or service line,
        /// by code.
        /// </summary>
        BuscaCampoTabela campo = new BuscaCampoTabela();
        /// <summary>
        /// Every query in this class goes through this one Conexao instance: desconectar is called
        /// before a command is built, and conectar supplies the command's connection.
        /// </summary>
        Conexao conn = new Conexao();

        /// <summary>
        /// The only return is "OK", after the dialog closes; errors from the queries or from
        /// parsing propagate as exceptions. The customer query must run after the order query,
        /// because it needs the CodCliente that the first one finds.
        /// </summary>
        public string imprimeOSGrafica(int codigoOS)
        {
            // Every value starts empty or zero. When a query returns no row, the values keep these
            // defaults and the form still opens with blank fields.
            string kmInicial = "", kmFinal = "",
              // Busca dados da OS
              dadosOS = "";
            string placa = "", marca = "", modelo = "", ano = "", situaa = "",
                 // Busca dados do cliente
                 codCliente = "", nomeCliente = "", cpf = "", endRua = "", cidade = "",
                  bairro = "", celular = "";
            // Busca dados da empresa
            string dadosEmpr = "", email = "", telefone = "", estado = "", cnpj = "", cidadeEmpr = "", bairroEmpr = "";
            string dtEmissao = "";
            float totalOS = 0, totalServico = 0, totalProduto = 0;

            string msg = "";
            float descontoServico = 0, descontoProduto = 0;
            string frota = "";

            conn.desconectar();
            // Hyphens are stripped from both plates, so "ABC-1234" on the order matches "ABC1234"
            // in Veiculo. The left join keeps the order even when no vehicle matches, and then
            // Frota is empty. isnull turns missing totals and discounts into 0 before the
            // float.Parse calls below, and style 103 formats DataMovimento as dd/mm/yyyy.
            string Selecao = "select isnull(DescontoProduto,0) DescontoProduto, isnull(DescontoServico,0) DescontoServico, DescricaoServico, isnull(TotalServico,0) TotalServico, isnull(TotalProduto,0) TotalProduto, isnull(TotalOS,0) TotalOS, convert(varchar, DataMovimento, 103) as DataMovimento, KmInicial, KMFinal, c.Placa, Marca, Modelo, Ano, Status, c.CodCliente, c.NomeCliente, v.Frota from OrdemServicoC c left join Veiculo v on REPLACE(c.Placa, '-', '') = REPLACE(v.Placa, '-', '') where c.Codigo = '" + codigoOS.ToString() + "'";
            SqlCommand cons = new SqlCommand(Selecao, conn.conectar());
            conn.conectar();
            SqlDataReader leitura = cons.ExecuteReader();
            if (leitura.HasRows)
            {
                // If several rows come back, for example when the join matches more than one
                // vehicle, each Read overwrites the variables, so the last row wins.
                while (leitura.Read())
                {
                    kmInicial = leitura["KMInicial"].ToString();
                    kmFinal = leitura["KMFinal"].ToString();

                    placa = leitura["Placa"].ToString();
                    marca = leitura["Marca"].ToString();
                    modelo = leitura["Modelo"].ToString();
                    ano = leitura["Ano"].ToString();
                    situaa = leitura["Status"].ToString();
                    codCliente = leitura["CodCliente"].ToString();
                    nomeCliente = leitura["NomeCliente"].ToString();
                    dtEmissao = leitura["DataMovimento"].ToString();
                    // float.Parse reads the reader's ToString output. Both use the current
                    // culture, so a decimal comma or point round-trips consistently.
                    totalOS = float.Parse(leitura["TotalOS"].ToString());
                    totalProduto = float.Parse(leitura["TotalProduto"].ToString());
                    totalServico = float.Parse(leitura["TotalServico"].ToString());
                    msg = leitura["DescricaoServico"].ToString();
                    descontoProduto = float.Parse(leitura["DescontoProduto"].ToString());
                    descontoServico = float.Parse(leitura["DescontoServico"].ToString());
                    frota = leitura["Frota"].ToString();
                }
            }
            conn.desconectar();

            conn.desconectar();
            // Filtered by the codCliente read from the order row above.
            string SelecaoC = "select Cpf, Endereco, Cidade, Bairro, Celular, NumeroEndereco  from Cliente where Codigo = @codigo";
            SqlCommand consc = new SqlCommand(SelecaoC, conn.conectar());
            consc.Parameters.AddWithValue("@codigo", codCliente);
            conn.conectar();
            SqlDataReader leituraC = consc.ExecuteReader();
            if (leituraC.HasRows)
            {
                while (leituraC.Read())
                {
                    cpf = leituraC["Cpf"].ToString();
                    // Street and number are joined, e.g. "Rua A" and "120" give "Rua A - 120". An
                    // empty number still leaves the trailing " - ".
                    endRua = leituraC["Endereco"].ToString() + " - " + leituraC["NumeroEndereco"].ToString();
                    cidade = leituraC["Cidade"].ToString();
                    bairro = leituraC["Bairro"].ToString();
                    celular = leituraC["Celular"].ToString();
                }
            }
            conn.desconectar();

            conn.desconectar();
            // The company is chosen by parametros.CodEmpresa, not by anything stored on the order.
            string SelecaoE = "select Email, Estado, Endereco, Telefone, Cidade, Bairro, CNPJ from Empresa where Codigo = '" + parametros.CodEmpresa.ToString() + "'";
            SqlCommand consE = new SqlCommand(SelecaoE, conn.conectar());
            conn.conectar();
            SqlDataReader leituraE = consE.ExecuteReader();
            if (leituraE.HasRows)
            {
                while (leituraE.Read())
                {
                    dadosEmpr = leituraE["Endereco"].ToString();
                    telefone = leituraE["Telefone"].ToString();
                    cidadeEmpr = leituraE["Cidade"].ToString();
                    bairroEmpr = leituraE["Bairro"].ToString();
                    estado = leituraE["Estado"].ToString();
                    cnpj = leituraE["CNPJ"].ToString();
                    email = leituraE["Email"].ToString();
                }
            }
            conn.desconectar();

            // Any status other than "F" or "G", including an empty one when the order was not
            // found, prints as "ABERTA".
            string SITU = "ABERTA";
            if (situaa == "F")
                SITU = "FECHADA";
            else if (situaa == "G")
                SITU = "GARANTIA";

            // nomeEmp holds today's date as a short date string and goes into the same argument
            // position in both constructor calls.
            string nomeEmp = System.DateTime.Now.ToShortDateString();

            // Both branches build the same three tables and open frmImpressaoOS with the same
            // arguments. The only difference is that this branch passes the literal "ABERTA" where
            // the other passes SITU.
            if (SITU == "ABERTA")
            {
                DataTable relatorio = GerarDadosRelatorio(Convert.ToString(codigoOS));
                DataTable relatorioS = GerarDadosRelatorioServico(Convert.ToString(codigoOS));
                DataTable relatorioPag = GerarRelatorioPagamento(Convert.ToString(codigoOS));
                // Arguments are positional, so their order must match the frmImpressaoOS
                // constructor. Totals and discounts arrive already formatted with "N2"; under
                // pt-BR, 1234.5 becomes "1.234,50".
                using (var rlt = new frmImpressaoOS(Convert.ToString(codigoOS), codCliente + "-" + nomeCliente, "",
                    "", "1", nomeEmp, relatorio, totalOS.ToString("N2"),
                    parametros.empresa, "0", relatorioS, totalServico.ToString("N2"), totalProduto.ToString("N2"),
                    dadosEmpr, telefone, cidadeEmpr, bairroEmpr, estado, "ABERTA", relatorioPag, endRua, cidade, bairro, celular, dtEmissao, msg,
                    parametros.CodEmpresa.ToString(), placa, marca, modelo, ano,
                    kmInicial, kmFinal, cpf, descontoServico.ToString("N2"), descontoProduto.ToString("N2"), frota, cnpj, email))
                {
                    // ShowDialog blocks until the user closes the preview; the using block then
                    // disposes the form.
                    rlt.ShowDialog();
                }
            }
            else
            {
                DataTable relatorio = GerarDadosRelatorio(Convert.ToString(codigoOS));
                DataTable relatorioS = GerarDadosRelatorioServico(Convert.ToString(codigoOS));
                DataTable relatorioPag = GerarRelatorioPagamento(Convert.ToString(codigoOS));
                using (var rlt = new frmImpressaoOS(Convert.ToString(codigoOS), codCliente + "-" + nomeCliente, "",
                    "", "1", nomeEmp, relatorio, totalOS.ToString("N2"),
                    parametros.empresa, "0", relatorioS, totalServico.ToString("N2"), totalProduto.ToString("N2"),
                    dadosEmpr, telefone, cidadeEmpr, bairroEmpr, estado, SITU, relatorioPag, endRua, cidade, bairro, celular, dtEmissao, msg,
                    parametros.CodEmpresa.ToString(), placa, marca, modelo, ano,
                    kmInicial, kmFinal, cpf, descontoServico.ToString("N2"), descontoProduto.ToString("N2"), frota, cnpj, email))
                {
                    rlt.ShowDialog();
                }
            }

            return "OK";
        }

        /// <summary>
        /// Builds the order's product lines from OrdemServicoP. An order without products returns
        /// the seven columns with no rows.
        /// </summary>
        private DataTable GerarDadosRelatorio(string codigoOrdemC)
        {
            DataTable pedido = new DataTable();
            pedido.Columns.Add("item");
            pedido.Columns.Add("codigo");
            pedido.Columns.Add("produto");
            pedido.Columns.Add("unidade");
            pedido.Columns.Add("precounitario");
            pedido.Columns.Add("quantidade");
            pedido.Columns.Add("valortotal");
            conn.desconectar();
            // isnull turns a missing seller into 0, which the row code below treats as "no
            // seller".
            string Selecao = "select Iten, CodProduto, NomeProduto, isnull(PrecoVenda,0) PrecoVenda, isnull(Quantidade,0) Quantidade, isnull(PrecoTotal,0) PrecoTotal, isnull(CodVendedor,0) CodVendedor, Unidade from OrdemServicoP where CodOrdemServicoC = @codigo";
            SqlCommand cons = new SqlCommand(Selecao, conn.conectar());
            cons.Parameters.AddWithValue("@codigo", codigoOrdemC ?? "");
            conn.conectar();
            SqlDataReader leitura = cons.ExecuteReader();

            if (leitura.HasRows)
            {
                while (leitura.Read())
                {
                    float pUnitario = float.Parse(leitura["PrecoVenda"].ToString());
                    float qtd = float.Parse(leitura["Quantidade"].ToString());
                    float vendidoTotal = float.Parse(leitura["PrecoTotal"].ToString());
                    // Values are added in column order: item, codigo, produto, unidade,
                    // precounitario, quantidade, valortotal. When CodVendedor is not "0", the
                    // product name gets a second line; seller 7 gives "name\nVend: 7-" followed by
                    // the looked-up seller name. That lookup runs once for each such line.
                    pedido.Rows.Add(leitura["Iten"].ToString(),
                        leitura["CodProduto"].ToString(), leitura["NomeProduto"].ToString() + (leitura["CodVendedor"].ToString() != "0" ? "\nVend: " + leitura["CodVendedor"].ToString() + "-" + campo.buscaCampoTabela("Nome", "Vendedor", leitura["CodVendedor"].ToString()) : ""), leitura["Unidade"].ToString(),
                        pUnitario.ToString("N2"), qtd.ToString("N2"), vendidoTotal.ToString("N2"));
                }
            }
            return pedido;
        }

        /// <summary>
        /// Lists the ContaReceber records linked to the order, one row each, with the amount
        /// formatted "N2".
        /// </summary>
        private DataTable GerarRelatorioPagamento(string codigoOrdemServicoC)
        {
            DataTable pedido = new DataTable();
            pedido.Columns.Add("pagamento");
            pedido.Columns.Add("valor");
            pedido.Columns.Add("movimento");
            pedido.Columns.Add("vencimento");
            conn.desconectar();
            // Style 103 gives dd/mm/yyyy dates. A record without a due date yields an empty
            // vencimento.
            string Selecao = "select TipoPagamento, isnull(Valor,0) Valor, convert(varchar, DataMovimento, 103) as DataMovimento, convert(varchar, DataVencimento, 103) as DataVencimento from ContaReceber where CodOrdemServicoC = @codigo";
            SqlCommand cons = new SqlCommand(Selecao, conn.conectar());
            cons.Parameters.AddWithValue("@codigo", codigoOrdemServicoC ?? "");
            conn.conectar();
            SqlDataReader leitura = cons.ExecuteReader();

            if (leitura.HasRows)
            {
                while (leitura.Read())
                {
                    float vendidoTotal = float.Parse(leitura["Valor"].ToString());
                    pedido.Rows.Add(leitura["TipoPagamento"].ToString(),
                        vendidoTotal.ToString("N2"), leitura["DataMovimento"].ToString(), leitura["DataVencimento"].ToString());
                }
            }
            return pedido;
        }

        /// <summary>
        /// Service counterpart of GerarDadosRelatorio, reading OrdemServicoS. It has no item or
        /// unit column, and the seller suffix is labelled "Téc:" instead of "Vend:".
        /// </summary>
        private DataTable GerarDadosRelatorioServico(string codigoOrdemC)
        {
            DataTable pedido = new DataTable();
            pedido.Columns.Add("codigo");
            pedido.Columns.Add("servico");
            pedido.Columns.Add("precounitario");
            pedido.Columns.Add("quantidade");
            pedido.Columns.Add("valortotal");
            conn.desconectar();
            string Selecao = "select CodServico, NomeServico, isnull(PrecoVenda,0) PrecoVenda, isnull(Quantidade,0) Quantidade, isnull(PrecoTotal,0) PrecoTotal, isnull(CodVendedor,0) CodVendedor from OrdemServicoS where CodOrdemServicoC = @codigo";
            SqlCommand cons = new SqlCommand(Selecao, conn.conectar());
            cons.Parameters.AddWithValue("@codigo", codigoOrdemC ?? "");
            conn.conectar();
            SqlDataReader leitura = cons.ExecuteReader();

            if (leitura.HasRows)
            {
                while (leitura.Read())
                {
                    float pUnitario = float.Parse(leitura["PrecoVenda"].ToString());
                    float qtd = float.Parse(leitura["Quantidade"].ToString());
                    float vendidoTotal = float.Parse(leitura["PrecoTotal"].ToString());
                    // The five values must follow the column order added above: codigo, servico,
                    // precounitario, quantidade, valortotal.
                    pedido.Rows.Add(leitura["CodServico"].ToString(),
                        leitura["NomeServico"].ToString() + (leitura["CodVendedor"].ToString() != "0" ? "\nTéc: " + leitura["CodVendedor"].ToString() + "-" + campo.buscaCampoTabela("Nome", "Vendedor", leitura["CodVendedor"].ToString()) : ""),
                        pUnitario.ToString("N2"), qtd.ToString("N2"), vendidoTotal.ToString("N2"));
                }
            }
            conn.desconectar();
            return pedido;
        }
    }
}
