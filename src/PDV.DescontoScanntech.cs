/*
 * Computes promotional discounts for the lines of an open sale on this point-of-sale form and
 * stores them in VendaD, in two passes that each end by copying the stored discounts into column
 * 13 of the dgvProdutoaa grid and calling atualizaTotais. verificaDescontoScanntech first reads
 * the company's Scanntech flag. It then loads today's active promotions and the sale's lines. For
 * each promotion it checks whether enough qualifying units are present, tags the matching lines
 * through marcaPromocaoScanntech, hands the shared line list to a type-specific Aplicar* method
 * and writes each line back. verificaDescontoProgressivo looks up per-product multiple-quantity
 * discounts in ProdutoPreco, computes them with CalcularDesconto and updates VendaD in one batched
 * command. Most queries go through the form's conn field and the shared comando command, which are
 * opened and closed around each step.
 */
using Principal.Aplic_Busca;
using Principal.Aplicacoes;
using Principal.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Principal
{
    public partial class PDV : Form
    {
        /// <summary>
        /// Runs the Scanntech promotion pass for the sale identified by codigoVendaC. The grid
        /// refresh from VendaD and the call to atualizaTotais at the end run on every call, whether
        /// or not the company uses Scanntech and whether or not any promotion applied.
        /// </summary>
        private void verificaDescontoScanntech(string codigoVendaC)
        {
            // Stays false unless the company's Scanntech row explicitly enables the feature, so a
            // company with no row skips every promotion step.
            bool usaScanntech = false;

            // ISNULL turns a null flag into 'N', so a row with an empty flag reads the same as one
            // set to 'N'.
            string sqlVerifica = @"
    SELECT ISNULL(UtilizaScanntech, 'N') AS UtilizaScanntech
    FROM Scanntech
    WHERE CodEmp = @CodEmp";


            // This check goes through connNova inside using blocks, so its connection and command
            // are disposed as soon as the flag is read; everything after it uses the form's conn
            // field instead.
            using (var conn = connNova.Abrir())
            using (var cmd = new SqlCommand(sqlVerifica, conn))
            {
                cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa);

                // ExecuteScalar yields the first column of the first row, or null when no
                // Scanntech row exists for the company.
                object resultado = cmd.ExecuteScalar();

                // Only the exact string "S" turns the pass on; "N", lowercase "s", a DBNull value
                // or a missing row all leave usaScanntech false.
                usaScanntech = resultado != null && resultado != DBNull.Value && resultado.ToString() == "S";
            }

            // Everything inside this block works on in-memory lists loaded from the database, and
            // then writes the resulting discounts back line by line.
            if (usaScanntech)
            {
                // EXECUTA O CÓDIGO EXISTENTE DE DESCONTOS SCANNTECH
                List<promocaoScanntech> promocaoScanntechLista = new List<promocaoScanntech>();
                // Holds the sale's lines; this same list and its objects are passed to every
                // tagging and discount call below, so changes made for one promotion are visible
                // to the next.
                List<produtosVenda> produtosVenda = new List<produtosVenda>();
                // Reused for each promotion's product rows and cleared before each reload, so at
                // any moment it holds only the current promotion's EANs.
                List<produtosPromocaoScanntech> produtosProsmocao = new List<produtosPromocaoScanntech>();
                // Reused for the benefit (gift) EANs of the Presente and Desconto_Percentual
                // types, cleared before each reload.
                List<produtosPresente> produtosPresente = new List<produtosPresente>();
                // Today's date as year-month-day text, so the comparison with the validity columns
                // does not depend on the user interface culture.
                string dataConsulta = DateTime.Now.ToString("yyyy-MM-dd");


                // From here on, conn is closed and reopened around each query, and the connection
                // returned by conn.conectar() is handed to the SqlCommand.
                conn.desconectar();
                // Loads only promotions with Status 'A' whose validity window includes today; a
                // null LimitePromocional or Paga comes back as 0.
                string selectPromocaoScanntech = "select Codigo, ID, TipoFinal, isnull(LimitePromocional,0) LimitePromocional, Preco, Desconto, isnull(Paga,0) Paga from PromocoesScanntechC where Status = 'A' and  " +
                                                 "VigenciaDesde <= @DataConsulta and VigenciaAte >= @DataConsulta";
                conn.conectar();
                SqlCommand comandTemp = new SqlCommand(selectPromocaoScanntech, conn.conectar());
                comandTemp.Parameters.AddWithValue("@DataConsulta", dataConsulta);
                // Reads promotions one row at a time; each row becomes one promocaoScanntech
                // object.
                SqlDataReader promocoesScanntech = comandTemp.ExecuteReader();

                // HasRows guards the loop, so an empty result simply leaves promocaoScanntechLista
                // empty.
                if (promocoesScanntech.HasRows)
                {
                    while (promocoesScanntech.Read())
                    {
                        promocaoScanntech temp = new promocaoScanntech();
                        // Price and discount are parsed from their string form, so the conversion
                        // uses the current culture both when formatting and when parsing.
                        decimal preco = decimal.Parse(promocoesScanntech["Preco"].ToString());
                        decimal desconto = decimal.Parse(promocoesScanntech["Desconto"].ToString());
                        temp.codigo = promocoesScanntech["Codigo"].ToString();
                        temp.id = promocoesScanntech["ID"].ToString();
                        temp.tipo = promocoesScanntech["TipoFinal"].ToString();
                        // limite and paga are parsed as int; thanks to the ISNULL in the query, a
                        // null column arrives as 0.
                        temp.limite = int.Parse(promocoesScanntech["LimitePromocional"].ToString());
                        temp.preco = preco;
                        temp.desconto = desconto;
                        temp.paga = int.Parse(promocoesScanntech["Paga"].ToString());
                        // The order of this list is the order in which the promotions are tried in
                        // the loop below.
                        promocaoScanntechLista.Add(temp);

                    }
                }
                // Closes the connection used by the promotion reader before the next query opens
                // it again.
                conn.desconectar();

                // When no promotion is active today, nothing is shown, the sale's lines are not
                // read and VendaD is not changed by this pass.
                if (promocaoScanntechLista.Count > 0)
                {

                    // Progress form shown while the Scanntech discounts are processed.
                    AplicandoDescontos am = new AplicandoDescontos();

                    // ShowDialog is modal, so the promotion processing below starts only after
                    // this form has closed.
                    am.ShowDialog();

                    conn.desconectar();
                    // Loads every line of the sale, including its current discount; a null
                    // DescontoScanntech reads as 'N'.
                    string selectProdutosVenda = "select Codigo, CodProduto, Iten, Quantidade, PrecoVenda, PrecoTotal, CodigoBarras, DescontoTotal, isnull(DescontoScanntech,'N') DescontoScanntech from VendaD where CodigoVendaC = @CodigoVendaC";
                    conn.conectar();
                    SqlCommand cm2 = new SqlCommand(selectProdutosVenda, conn.conectar());
                    // A null sale code is sent as an empty string rather than as a null parameter.
                    cm2.Parameters.AddWithValue("@CodigoVendaC", codigoVendaC ?? string.Empty);
                    // Each row becomes one produtosVenda object carrying the values the discount
                    // methods and the write-back need.
                    SqlDataReader produtosV = cm2.ExecuteReader();

                    // With no lines found, produtosVenda stays empty, aplica below is false, and
                    // no promotion is processed.
                    if (produtosV.HasRows)
                    {
                        while (produtosV.Read())
                        {
                            produtosVenda temp = new produtosVenda();
                            decimal precoUnitario = decimal.Parse(produtosV["PrecoVenda"].ToString());
                            decimal qtd = decimal.Parse(produtosV["Quantidade"].ToString());
                            decimal precoTotal = decimal.Parse(produtosV["PrecoTotal"].ToString());
                            string iten = produtosV["Iten"].ToString();
                            string codBarras = produtosV["CodigoBarras"].ToString();
                            // A null DescontoTotal counts as 0, while PrecoVenda, Quantidade and
                            // PrecoTotal are parsed directly and must not be null.
                            decimal desconto = produtosV["DescontoTotal"] == DBNull.Value ? 0 : decimal.Parse(produtosV["DescontoTotal"].ToString());
                            string codProduto = produtosV["CodProduto"].ToString();
                            temp.precounitario = precoUnitario;
                            temp.qtd = qtd;
                            temp.precototal = precoTotal;
                            temp.item = iten;
                            temp.codigoBarras = codBarras;
                            temp.desconto = desconto;
                            temp.codigoProduto = codProduto;
                            // codigoVendaD keeps VendaD.Codigo, the key every later UPDATE uses to
                            // find this exact line.
                            temp.codigoVendaD = produtosV["Codigo"].ToString();
                            // Keeps the stored Scanntech flag of the line alongside its other
                            // values.
                            temp.descontoScanntech = produtosV["DescontoScanntech"].ToString();


                            // Lines are kept in the order the reader returned them; the discount
                            // methods receive them in this order.
                            produtosVenda.Add(temp);

                        }
                    }
                    // Closes the connection before the promotion product list is read.
                    conn.desconectar();

                    // LISTA COM PRODUTOS QUE ESTÃO EM PROMOÇÃO NA SCANNTECH
                    List<produtosPromocaoScanntech> listaProdutosPromocaoCompara = new List<produtosPromocaoScanntech>();


                    conn.desconectar();
                    // Not filtered by promotion, status or date: this reads the EANs of every
                    // promotion's product list, and they are used only for the quick presence
                    // check below.
                    var selectProdutos = "select EAN, isnull(Quantidade,0) Quantidade from PromocoesscanntechD";
                    conn.conectar();
                    SqlCommand comandoA = new SqlCommand(selectProdutos, conn.conectar());
                    // Fills listaProdutosPromocaoCompara with EAN and required quantity; a null
                    // Quantidade becomes 0.
                    SqlDataReader lerProdutos = comandoA.ExecuteReader();
                    if (lerProdutos.HasRows)
                    {
                        while (lerProdutos.Read())
                        {
                            produtosPromocaoScanntech temp = new produtosPromocaoScanntech();
                            temp.EAN = lerProdutos["EAN"].ToString();
                            // Quantity is parsed through its string form, like the other numeric
                            // columns in this method.
                            temp.quantidade = decimal.Parse(lerProdutos["Quantidade"].ToString());
                            listaProdutosPromocaoCompara.Add(temp);


                        }

                    }
                    // Closes the connection before the per-promotion processing starts.
                    conn.desconectar();

                    // True as soon as any sale line's barcode equals any listed EAN. For example,
                    // one scanned item whose barcode appears in any promotion's list is enough to
                    // enter the loop; otherwise no promotion is tried at all.
                    bool aplica = produtosVenda.Any(pv => listaProdutosPromocaoCompara.Any(pp => pp.EAN == pv.codigoBarras));


                    if (aplica)
                    {
                        if (produtosVenda.Count > 0)
                        {
                            // Tries each active promotion in turn. Each type block reloads that
                            // promotion's own product list and tests its own quantity threshold,
                            // so promotions are evaluated independently against the same set of
                            // lines.
                            for (int i = 0; i < promocaoScanntechLista.Count; i++)
                            {
                                // PREÇO FIXO
                                if (promocaoScanntechLista[i].tipo == "Preco_Fixo")
                                {

                                    // Clearing first keeps rows from the previous promotion out of
                                    // this promotion's EAN list.
                                    produtosProsmocao.Clear();

                                    conn.desconectar();
                                    // Reads only the product rows that belong to the current
                                    // promotion's Codigo.
                                    var selectProdutosPromocaoScanntech = "select EAN, isnull(Quantidade,0) Quantidade from PromocoesscanntechD where CodPromocoesScanntechC = @CodPromocoesScanntechC";
                                    conn.conectar();
                                    SqlCommand comandoProdutosPromocaoScanntech = new SqlCommand(selectProdutosPromocaoScanntech, conn.conectar());
                                    // A null promotion code is sent as an empty string.
                                    comandoProdutosPromocaoScanntech.Parameters.AddWithValue("@CodPromocoesScanntechC", promocaoScanntechLista[i].codigo ?? string.Empty);
                                    // Fills produtosProsmocao with this promotion's EANs and
                                    // required quantities.
                                    SqlDataReader lerLPromocoes = comandoProdutosPromocaoScanntech.ExecuteReader();
                                    if (lerLPromocoes.HasRows)
                                    {
                                        while (lerLPromocoes.Read())
                                        {
                                            produtosPromocaoScanntech temp = new produtosPromocaoScanntech();
                                            temp.EAN = lerLPromocoes["EAN"].ToString();
                                            temp.quantidade = decimal.Parse(lerLPromocoes["Quantidade"].ToString());
                                            produtosProsmocao.Add(temp);


                                        }

                                    }
                                    // Closes the connection before the quantity check, which runs
                                    // purely in memory.
                                    conn.desconectar();
                                    // A promotion with no product rows is skipped without touching
                                    // any line.
                                    if (produtosProsmocao.Count > 0)
                                    {
                                        decimal qtdPromocao;
                                        qtdPromocao = 0;

                                        // The required quantity is taken from the first product
                                        // row only; Quantidade values on the other rows are not
                                        // used for the threshold.
                                        decimal qtdProduto = produtosProsmocao[0].quantidade;
                                        // CHECA SE A QUANTIDADE DOS PRODUTOS ESTÃO IGUAIS OU MAIORES QUE A QUANTIDADE NECESSÁRIA PRA O DESCONTO
                                        for (int p = 0; p < produtosVenda.Count; p++)
                                        {
                                            // Sums sale quantities over every line whose barcode
                                            // matches any of the promotion's EANs. For example,
                                            // rows for EAN A and EAN B with quantity 3 each, and
                                            // sale lines of 2 A and 1 B, give qtdPromocao = 3,
                                            // which meets the threshold of 3. An EAN listed twice
                                            // adds its line's quantity twice.
                                            for (int o = 0; o < produtosProsmocao.Count; o++)
                                            {
                                                if (produtosVenda[p].codigoBarras == produtosProsmocao[o].EAN)
                                                {
                                                    qtdPromocao += produtosVenda[p].qtd;
                                                    // The promotion code is recorded on matching items
                                                    // only once the threshold below is met.
                                                }
                                            }
                                        }
                                        // The promotion applies only when the summed quantity
                                        // reaches or exceeds the first row's required quantity.
                                        if (qtdPromocao >= qtdProduto)
                                        {
                                            // APLICA DESCONTOS
                                            if (produtosVenda.Count > 0)
                                            {

                                                // Flat list of this promotion's EANs, used for
                                                // tagging and passed to the discount method.
                                                List<string> listaEan = new List<string>();

                                                for (int q = 0; q < produtosProsmocao.Count; q++)
                                                {
                                                    listaEan.Add(produtosProsmocao[q].EAN);
                                                }

                                                // Tagging runs before the discount call, so each
                                                // matching line already holds this promotion's code
                                                // when it is written back. A line matched by an
                                                // earlier promotion but not by this one keeps its
                                                // earlier code.
                                                marcaPromocaoScanntech(produtosVenda, listaEan, promocaoScanntechLista[i].codigo);

                                                // Preco_Fixo passes the required quantity converted
                                                // to int, the promotion limit and the fixed price;
                                                // the discount method works on the shared
                                                // produtosVenda objects.
                                                AplicarDescontoPrecoFixo(produtosVenda, listaEan, int.Parse(produtosProsmocao[0].quantidade.ToString()), promocaoScanntechLista[i].limite, promocaoScanntechLista[i].preco);

                                                // Writes back each line of the sale, not only the
                                                // ones matched here, with its current desconto and
                                                // whatever promotion code it holds, or an empty
                                                // string if it was never tagged.
                                                for (int z = 0; z < produtosVenda.Count; z++)
                                                {

                                                    // Converts the culture-formatted amount to
                                                    // dot-decimal text. With comma decimals and dot
                                                    // grouping, 1234.5 formats as "1.234,50", loses the
                                                    // dot to become "1234,50", and ends as "1234.50".
                                                    string descOut = produtosVenda[z].desconto.ToString("N2");
                                                    descOut = descOut.Replace(".", "");
                                                    descOut = descOut.Replace(',', '.');

                                                    // Each line gets its own close/open cycle on conn
                                                    // before the shared comando runs.
                                                    conn.desconectar();

                                                    conn.conectar();
                                                    // comando is a form-level command shared with other
                                                    // code, so its parameters are cleared before setting
                                                    // them and again after executing.
                                                    comando.Parameters.Clear();
                                                    // Also sets DescontoScanntech to 'S' and stores the
                                                    // promotion code on the line identified by Codigo.
                                                    comando.CommandText = "update VendaD set DescontoTotal = @DescontoTotal, DescontoScanntech = 'S', CodPromocoesScanntechC = @CodPromocoesScanntechC where Codigo = @CodigoVendaD";
                                                    // The amount is sent as text, and SQL Server
                                                    // converts it to the column's type.
                                                    comando.Parameters.AddWithValue("@DescontoTotal", descOut);
                                                    // Lines that were never tagged are written with an
                                                    // empty promotion code.
                                                    comando.Parameters.AddWithValue("@CodPromocoesScanntechC", produtosVenda[z].codigoPromocaoScanntechC ?? string.Empty);
                                                    comando.Parameters.AddWithValue("@CodigoVendaD", produtosVenda[z].codigoVendaD ?? string.Empty);
                                                    // One UPDATE per line, each executed immediately and
                                                    // not wrapped in a transaction.
                                                    comando.ExecuteNonQuery();
                                                    comando.Parameters.Clear();


                                                    conn.desconectar();
                                                }
                                            }
                                        }
                                    }
                                }

                                // Leva_Paga follows the same load, threshold and tagging steps;
                                // the discount call receives only the required quantity and the
                                // limit, with no price or discount value.
                                if (promocaoScanntechLista[i].tipo == "Leva_Paga")
                                {
                                    produtosProsmocao.Clear();

                                    conn.desconectar();
                                    // Same per-promotion product query as in the other types,
                                    // filtered by this promotion's code.
                                    var selectProdutosPromocaoScanntech = "select EAN, isnull(Quantidade,0) Quantidade from PromocoesscanntechD where CodPromocoesScanntechC = @CodPromocoesScanntechC";
                                    conn.conectar();
                                    SqlCommand comandoProdutosPromocaoScanntech = new SqlCommand(selectProdutosPromocaoScanntech, conn.conectar());
                                    comandoProdutosPromocaoScanntech.Parameters.AddWithValue("@CodPromocoesScanntechC", promocaoScanntechLista[i].codigo ?? string.Empty);
                                    SqlDataReader lerLPromocoes = comandoProdutosPromocaoScanntech.ExecuteReader();
                                    if (lerLPromocoes.HasRows)
                                    {
                                        while (lerLPromocoes.Read())
                                        {
                                            produtosPromocaoScanntech temp = new produtosPromocaoScanntech();
                                            temp.EAN = lerLPromocoes["EAN"].ToString();
                                            temp.quantidade = decimal.Parse(lerLPromocoes["Quantidade"].ToString());
                                            produtosProsmocao.Add(temp);


                                        }

                                    }
                                    // Connection closed before the in-memory quantity check.
                                    conn.desconectar();
                                    if (produtosProsmocao.Count > 0)
                                    {
                                        decimal qtdPromocao;
                                        qtdPromocao = 0;

                                        // Threshold taken from the first product row, as in the
                                        // other types.
                                        decimal qtdProduto = produtosProsmocao[0].quantidade;
                                        // CHECA SE A QUANTIDADE DOS PRODUTOS ESTÃO IGUAIS OU MAIORES QUE A QUANTIDADE NECESSÁRIA PRA O DESCONTO
                                        for (int p = 0; p < produtosVenda.Count; p++)
                                        {
                                            for (int o = 0; o < produtosProsmocao.Count; o++)
                                            {
                                                if (produtosVenda[p].codigoBarras == produtosProsmocao[o].EAN)
                                                {
                                                    // Adds the quantity of every sale line whose barcode
                                                    // is one of this promotion's EANs.
                                                    qtdPromocao += produtosVenda[p].qtd;
                                                }
                                            }
                                        }
                                        // The discount applies only once the summed quantity
                                        // reaches the required quantity.
                                        if (qtdPromocao >= qtdProduto)
                                        {
                                            // APLICA DESCONTOS
                                            if (produtosVenda.Count > 0)
                                            {

                                                List<string> listaEan = new List<string>();

                                                for (int q = 0; q < produtosProsmocao.Count; q++)
                                                {
                                                    listaEan.Add(produtosProsmocao[q].EAN);
                                                }

                                                // Lines matching this promotion's EANs take its
                                                // code; the code set by an earlier promotion is
                                                // overwritten for those lines.
                                                marcaPromocaoScanntech(produtosVenda, listaEan, promocaoScanntechLista[i].codigo);

                                                // Discount computed in place on the shared line
                                                // objects, then persisted by the loop below.
                                                AplicarDescontoLevaPaga(produtosVenda, listaEan, int.Parse(produtosProsmocao[0].quantidade.ToString()), promocaoScanntechLista[i].limite);

                                                for (int z = 0; z < produtosVenda.Count; z++)
                                                {

                                                    // Formats with three decimals here, so 12.3456
                                                    // formats as "12,346" with comma decimals and is
                                                    // stored as "12.346"; the other types round to two.
                                                    string descOut = produtosVenda[z].desconto.ToString("N3");
                                                    descOut = descOut.Replace(".", "");
                                                    descOut = descOut.Replace(',', '.');

                                                    // Same per-line close/open cycle and shared comando
                                                    // as in the fixed-price branch.
                                                    conn.desconectar();

                                                    conn.conectar();
                                                    comando.Parameters.Clear();
                                                    // Marks the line as Scanntech-discounted and stores
                                                    // its amount and promotion code.
                                                    comando.CommandText = "update VendaD set DescontoTotal = @DescontoTotal, DescontoScanntech = 'S', CodPromocoesScanntechC = @CodPromocoesScanntechC where Codigo = @CodigoVendaD";
                                                    comando.Parameters.AddWithValue("@DescontoTotal", descOut);
                                                    comando.Parameters.AddWithValue("@CodPromocoesScanntechC", produtosVenda[z].codigoPromocaoScanntechC ?? string.Empty);
                                                    comando.Parameters.AddWithValue("@CodigoVendaD", produtosVenda[z].codigoVendaD ?? string.Empty);
                                                    comando.ExecuteNonQuery();
                                                    comando.Parameters.Clear();


                                                    conn.desconectar();
                                                }
                                            }
                                        }
                                    }
                                }

                                // Desconto_Variavel_Percentual passes the promotion's desconto
                                // value to its discount method along with the quantity and limit.
                                if (promocaoScanntechLista[i].tipo == "Desconto_Variavel_Percentual")
                                {
                                    produtosProsmocao.Clear();

                                    conn.desconectar();
                                    // Loads this promotion's EANs and required quantities.
                                    var selectProdutosPromocaoScanntech = "select EAN, isnull(Quantidade,0) Quantidade from PromocoesscanntechD where CodPromocoesScanntechC = @CodPromocoesScanntechC";
                                    conn.conectar();
                                    SqlCommand comandoProdutosPromocaoScanntech = new SqlCommand(selectProdutosPromocaoScanntech, conn.conectar());
                                    comandoProdutosPromocaoScanntech.Parameters.AddWithValue("@CodPromocoesScanntechC", promocaoScanntechLista[i].codigo ?? string.Empty);
                                    SqlDataReader lerLPromocoes = comandoProdutosPromocaoScanntech.ExecuteReader();
                                    if (lerLPromocoes.HasRows)
                                    {
                                        while (lerLPromocoes.Read())
                                        {
                                            produtosPromocaoScanntech temp = new produtosPromocaoScanntech();
                                            temp.EAN = lerLPromocoes["EAN"].ToString();
                                            temp.quantidade = decimal.Parse(lerLPromocoes["Quantidade"].ToString());
                                            produtosProsmocao.Add(temp);


                                        }

                                    }
                                    // Connection closed before the quantity check.
                                    conn.desconectar();
                                    if (produtosProsmocao.Count > 0)
                                    {
                                        decimal qtdPromocao;
                                        qtdPromocao = 0;

                                        // Required quantity from the first row only.
                                        decimal qtdProduto = produtosProsmocao[0].quantidade;
                                        // CHECA SE A QUANTIDADE DOS PRODUTOS ESTÃO IGUAIS OU MAIORES QUE A QUANTIDADE NECESSÁRIA PRA O DESCONTO
                                        for (int p = 0; p < produtosVenda.Count; p++)
                                        {
                                            for (int o = 0; o < produtosProsmocao.Count; o++)
                                            {
                                                if (produtosVenda[p].codigoBarras == produtosProsmocao[o].EAN)
                                                {
                                                    // Sum of matching sale quantities, compared with
                                                    // qtdProduto below.
                                                    qtdPromocao += produtosVenda[p].qtd;
                                                }
                                            }
                                        }
                                        // Below the threshold, no tagging or discount happens for
                                        // this promotion.
                                        if (qtdPromocao >= qtdProduto)
                                        {
                                            // APLICA DESCONTOS
                                            if (produtosVenda.Count > 0)
                                            {
                                                List<string> listaEan = new List<string>();

                                                for (int q = 0; q < produtosProsmocao.Count; q++)
                                                {
                                                    listaEan.Add(produtosProsmocao[q].EAN);
                                                }


                                                // Matching lines are tagged before the discount is
                                                // computed and written.
                                                marcaPromocaoScanntech(produtosVenda, listaEan, promocaoScanntechLista[i].codigo);

                                                // The desconto value was parsed from the promotion
                                                // row when the list was loaded.
                                                AplicarDescontoDescontoVariavelPercentual(produtosVenda, listaEan, int.Parse(produtosProsmocao[0].quantidade.ToString()), promocaoScanntechLista[i].limite, promocaoScanntechLista[i].desconto);


                                                for (int z = 0; z < produtosVenda.Count; z++)
                                                {

                                                    // Two-decimal rounding, then the same separator swap
                                                    // as in the fixed-price branch.
                                                    string descOut = produtosVenda[z].desconto.ToString("N2");
                                                    descOut = descOut.Replace(".", "");
                                                    descOut = descOut.Replace(',', '.');

                                                    conn.desconectar();

                                                    conn.conectar();
                                                    comando.Parameters.Clear();
                                                    // Same per-line UPDATE keyed on VendaD.Codigo.
                                                    comando.CommandText = "update VendaD set DescontoTotal = @DescontoTotal, DescontoScanntech = 'S', CodPromocoesScanntechC = @CodPromocoesScanntechC where Codigo = @CodigoVendaD";
                                                    comando.Parameters.AddWithValue("@DescontoTotal", descOut);
                                                    comando.Parameters.AddWithValue("@CodPromocoesScanntechC", produtosVenda[z].codigoPromocaoScanntechC ?? string.Empty);
                                                    comando.Parameters.AddWithValue("@CodigoVendaD", produtosVenda[z].codigoVendaD ?? string.Empty);
                                                    comando.ExecuteNonQuery();
                                                    comando.Parameters.Clear();


                                                    conn.desconectar();
                                                }
                                            }
                                        }
                                    }
                                }


                                // Presente needs two lists: the promotion's qualifying products
                                // and its benefit (gift) EANs from PromocoesscanntechBeneficios.
                                if (promocaoScanntechLista[i].tipo == "Presente")
                                {
                                    produtosProsmocao.Clear();

                                    conn.desconectar();
                                    // Qualifying product rows for this promotion.
                                    var selectProdutosPromocaoScanntech = "select EAN, isnull(Quantidade,0) Quantidade from PromocoesscanntechD where CodPromocoesScanntechC = @CodPromocoesScanntechC";
                                    conn.conectar();
                                    SqlCommand comandoProdutosPromocaoScanntech = new SqlCommand(selectProdutosPromocaoScanntech, conn.conectar());
                                    comandoProdutosPromocaoScanntech.Parameters.AddWithValue("@CodPromocoesScanntechC", promocaoScanntechLista[i].codigo ?? string.Empty);
                                    SqlDataReader lerLPromocoes = comandoProdutosPromocaoScanntech.ExecuteReader();
                                    if (lerLPromocoes.HasRows)
                                    {
                                        while (lerLPromocoes.Read())
                                        {
                                            produtosPromocaoScanntech temp = new produtosPromocaoScanntech();
                                            temp.EAN = lerLPromocoes["EAN"].ToString();
                                            temp.quantidade = decimal.Parse(lerLPromocoes["Quantidade"].ToString());
                                            produtosProsmocao.Add(temp);


                                        }

                                    }
                                    // Connection closed before the benefit list is read.
                                    conn.desconectar();

                                    // Cleared so benefit EANs from an earlier gift-type promotion
                                    // do not carry over.
                                    produtosPresente.Clear();

                                    conn.desconectar();
                                    // Benefit EANs linked to this promotion's code; only the EAN
                                    // column is read.
                                    var selectProdutosPresente = "select EAN from PromocoesscanntechBeneficios where CodPromocoesScanntechC = @CodPromocoesScanntechC";
                                    conn.conectar();
                                    SqlCommand comandoProdPresente = new SqlCommand(selectProdutosPresente, conn.conectar());
                                    comandoProdPresente.Parameters.AddWithValue("@CodPromocoesScanntechC", promocaoScanntechLista[i].codigo ?? string.Empty);
                                    // Each benefit row becomes one produtosPresente entry.
                                    SqlDataReader lerProdPresente = comandoProdPresente.ExecuteReader();
                                    if (lerProdPresente.HasRows)
                                    {
                                        while (lerProdPresente.Read())
                                        {
                                            produtosPresente temp = new produtosPresente();
                                            temp.EAN = lerProdPresente["EAN"].ToString();

                                            produtosPresente.Add(temp);


                                        }

                                    }
                                    // Connection closed before the in-memory checks.
                                    conn.desconectar();



                                    // No qualifying product rows means no gift, even if benefit
                                    // EANs exist.
                                    if (produtosProsmocao.Count > 0)
                                    {

                                        decimal qtdPromocao;
                                        qtdPromocao = 0;
                                        decimal qtdPromocaoPresente;
                                        qtdPromocaoPresente = 0;

                                        // Required quantity from the first qualifying row, as
                                        // elsewhere.
                                        decimal qtdProduto = produtosProsmocao[0].quantidade;
                                        // CHECA SE A QUANTIDADE DOS PRODUTOS ESTÃO IGUAIS OU MAIORES QUE A QUANTIDADE NECESSÁRIA PRA O DESCONTO
                                        for (int p = 0; p < produtosVenda.Count; p++)
                                        {
                                            for (int o = 0; o < produtosProsmocao.Count; o++)
                                            {
                                                if (produtosVenda[p].codigoBarras == produtosProsmocao[o].EAN)
                                                {
                                                    // Counts qualifying units in the sale.
                                                    qtdPromocao += produtosVenda[p].qtd;
                                                }
                                            }
                                        }

                                        // Gift items are counted separately. Sale lines
                                        // matching a benefit EAN are tagged with this promotion's
                                        // code only once the conditions below are met.
                                        for (int x = 0; x < produtosVenda.Count; x++)
                                        {
                                            // qtdPromocaoPresente sums the quantities of sale
                                            // lines whose barcode is a benefit EAN; with no
                                            // benefit rows it stays 0.
                                            for (int c = 0; c < produtosPresente.Count; c++)
                                            {
                                                if (produtosVenda[x].codigoBarras == produtosPresente[c].EAN)
                                                {
                                                    qtdPromocaoPresente += produtosVenda[x].qtd;
                                                }
                                            }
                                        }

                                        // First condition: enough qualifying units.
                                        if (qtdPromocao >= qtdProduto)
                                        {

                                            // Second condition: at least one benefit item must
                                            // already be in the sale. For example, buying the
                                            // required 2 qualifying units without scanning the
                                            // gift item leaves qtdPromocaoPresente at 0, and
                                            // nothing is applied.
                                            if (qtdPromocaoPresente > 0)
                                            {
                                                // APLICA DESCONTOS
                                                if (produtosVenda.Count > 0)
                                                {

                                                    List<string> listaEan = new List<string>();
                                                    List<string> listaEanPresente = new List<string>();

                                                    // EANs of qualifying products.
                                                    for (int q = 0; q < produtosProsmocao.Count; q++)
                                                    {
                                                        listaEan.Add(produtosProsmocao[q].EAN);
                                                    }

                                                    // EANs of the benefit products, passed separately so
                                                    // the discount method can tell the two groups apart.
                                                    for (int w = 0; w < produtosPresente.Count; w++)
                                                    {
                                                        listaEanPresente.Add(produtosPresente[w].EAN);
                                                    }

                                                    // Both groups are tagged with the same promotion
                                                    // code; a line in both lists simply receives it
                                                    // twice.
                                                    marcaPromocaoScanntech(produtosVenda, listaEan, promocaoScanntechLista[i].codigo);
                                                    marcaPromocaoScanntech(produtosVenda, listaEanPresente, promocaoScanntechLista[i].codigo);

                                                    // Passes the promotion's desconto value and both EAN
                                                    // lists to the gift discount method.
                                                    AplicarDescontoDescontoPresente(produtosVenda, listaEan, int.Parse(produtosProsmocao[0].quantidade.ToString()), promocaoScanntechLista[i].limite, promocaoScanntechLista[i].desconto, listaEanPresente);

                                                    for (int z = 0; z < produtosVenda.Count; z++)
                                                    {

                                                        // Two-decimal amount converted to dot-decimal text
                                                        // for the UPDATE.
                                                        string descOut = produtosVenda[z].desconto.ToString("N2");
                                                        descOut = descOut.Replace(".", "");
                                                        descOut = descOut.Replace(',', '.');

                                                        conn.desconectar();

                                                        conn.conectar();
                                                        comando.Parameters.Clear();
                                                        // Persists the amount, the Scanntech flag and the
                                                        // promotion code per line.
                                                        comando.CommandText = "update VendaD set DescontoTotal = @DescontoTotal, DescontoScanntech = 'S', CodPromocoesScanntechC = @CodPromocoesScanntechC where Codigo = @CodigoVendaD";
                                                        comando.Parameters.AddWithValue("@DescontoTotal", descOut);
                                                        comando.Parameters.AddWithValue("@CodPromocoesScanntechC", produtosVenda[z].codigoPromocaoScanntechC ?? string.Empty);
                                                        comando.Parameters.AddWithValue("@CodigoVendaD", produtosVenda[z].codigoVendaD ?? string.Empty);
                                                        comando.ExecuteNonQuery();
                                                        comando.Parameters.Clear();


                                                        conn.desconectar();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // Desconto_Percentual repeats the Presente structure: it loads
                                // benefit EANs too and also requires at least one benefit item in
                                // the sale before applying.
                                if (promocaoScanntechLista[i].tipo == "Desconto_Percentual")
                                {
                                    produtosProsmocao.Clear();

                                    conn.desconectar();
                                    // This promotion's qualifying EANs and quantities.
                                    var selectProdutosPromocaoScanntech = "select EAN, isnull(Quantidade,0) Quantidade from PromocoesscanntechD where CodPromocoesScanntechC = @CodPromocoesScanntechC";
                                    conn.conectar();
                                    SqlCommand comandoProdutosPromocaoScanntech = new SqlCommand(selectProdutosPromocaoScanntech, conn.conectar());
                                    comandoProdutosPromocaoScanntech.Parameters.AddWithValue("@CodPromocoesScanntechC", promocaoScanntechLista[i].codigo ?? string.Empty);
                                    SqlDataReader lerLPromocoes = comandoProdutosPromocaoScanntech.ExecuteReader();
                                    if (lerLPromocoes.HasRows)
                                    {
                                        while (lerLPromocoes.Read())
                                        {
                                            produtosPromocaoScanntech temp = new produtosPromocaoScanntech();
                                            temp.EAN = lerLPromocoes["EAN"].ToString();
                                            temp.quantidade = decimal.Parse(lerLPromocoes["Quantidade"].ToString());
                                            produtosProsmocao.Add(temp);


                                        }

                                    }
                                    conn.desconectar();

                                    // Cleared before loading this promotion's benefit EANs.
                                    produtosPresente.Clear();

                                    conn.desconectar();
                                    // Benefit EANs for this promotion.
                                    var selectProdutosPresente = "select EAN from PromocoesscanntechBeneficios where CodPromocoesScanntechC = @CodPromocoesScanntechC";
                                    conn.conectar();
                                    SqlCommand comandoProdPresente = new SqlCommand(selectProdutosPresente, conn.conectar());
                                    comandoProdPresente.Parameters.AddWithValue("@CodPromocoesScanntechC", promocaoScanntechLista[i].codigo ?? string.Empty);
                                    SqlDataReader lerProdPresente = comandoProdPresente.ExecuteReader();
                                    if (lerProdPresente.HasRows)
                                    {
                                        while (lerProdPresente.Read())
                                        {
                                            produtosPresente temp = new produtosPresente();
                                            temp.EAN = lerProdPresente["EAN"].ToString();

                                            produtosPresente.Add(temp);


                                        }

                                    }
                                    conn.desconectar();

                                    // Skipped when the promotion has no qualifying product rows.
                                    if (produtosProsmocao.Count > 0)
                                    {

                                        decimal qtdPromocao;
                                        qtdPromocao = 0;
                                        decimal qtdPromocaoPresente;
                                        qtdPromocaoPresente = 0;

                                        // Threshold from the first qualifying row.
                                        decimal qtdProduto = produtosProsmocao[0].quantidade;
                                        // CHECA SE A QUANTIDADE DOS PRODUTOS ESTÃO IGUAIS OU MAIORES QUE A QUANTIDADE NECESSÁRIA PRA O DESCONTO
                                        for (int p = 0; p < produtosVenda.Count; p++)
                                        {
                                            for (int o = 0; o < produtosProsmocao.Count; o++)
                                            {
                                                if (produtosVenda[p].codigoBarras == produtosProsmocao[o].EAN)
                                                {
                                                    // Qualifying units in the sale.
                                                    qtdPromocao += produtosVenda[p].qtd;
                                                }
                                            }
                                        }

                                        for (int x = 0; x < produtosVenda.Count; x++)
                                        {
                                            for (int c = 0; c < produtosPresente.Count; c++)
                                            {
                                                if (produtosVenda[x].codigoBarras == produtosPresente[c].EAN)
                                                {
                                                    // Benefit units in the sale.
                                                    qtdPromocaoPresente += produtosVenda[x].qtd;
                                                }
                                            }
                                        }

                                        // Both the qualifying threshold and the presence of a
                                        // benefit item must hold.
                                        if (qtdPromocao >= qtdProduto)
                                        {

                                            if (qtdPromocaoPresente > 0)
                                            {
                                                // APLICA DESCONTOS
                                                if (produtosVenda.Count > 0)
                                                {

                                                    List<string> listaEan = new List<string>();
                                                    List<string> listaEanPresente = new List<string>();

                                                    for (int q = 0; q < produtosProsmocao.Count; q++)
                                                    {
                                                        listaEan.Add(produtosProsmocao[q].EAN);
                                                    }

                                                    for (int w = 0; w < produtosPresente.Count; w++)
                                                    {
                                                        listaEanPresente.Add(produtosPresente[w].EAN);
                                                    }

                                                    // Qualifying lines and benefit lines both take this
                                                    // promotion's code.
                                                    marcaPromocaoScanntech(produtosVenda, listaEan, promocaoScanntechLista[i].codigo);
                                                    marcaPromocaoScanntech(produtosVenda, listaEanPresente, promocaoScanntechLista[i].codigo);

                                                    // The percentage value comes from the promotion's
                                                    // desconto field.
                                                    AplicarDescontoDescontoPercentual(produtosVenda, listaEan, int.Parse(produtosProsmocao[0].quantidade.ToString()), promocaoScanntechLista[i].limite, promocaoScanntechLista[i].desconto, listaEanPresente);

                                                    for (int z = 0; z < produtosVenda.Count; z++)
                                                    {

                                                        // Two-decimal rounding and separator swap before the
                                                        // UPDATE.
                                                        string descOut = produtosVenda[z].desconto.ToString("N2");
                                                        descOut = descOut.Replace(".", "");
                                                        descOut = descOut.Replace(',', '.');

                                                        conn.desconectar();

                                                        conn.conectar();
                                                        comando.Parameters.Clear();
                                                        // Same per-line UPDATE as the other branches.
                                                        comando.CommandText = "update VendaD set DescontoTotal = @DescontoTotal, DescontoScanntech = 'S', CodPromocoesScanntechC = @CodPromocoesScanntechC where Codigo = @CodigoVendaD";
                                                        comando.Parameters.AddWithValue("@DescontoTotal", descOut);
                                                        comando.Parameters.AddWithValue("@CodPromocoesScanntechC", produtosVenda[z].codigoPromocaoScanntechC ?? string.Empty);
                                                        comando.Parameters.AddWithValue("@CodigoVendaD", produtosVenda[z].codigoVendaD ?? string.Empty);
                                                        comando.ExecuteNonQuery();
                                                        comando.Parameters.Clear();


                                                        conn.desconectar();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // Desconto_Fixo_Valor needs only qualifying products and passes
                                // the promotion's desconto value as the amount.
                                if (promocaoScanntechLista[i].tipo == "Desconto_Fixo_Valor")
                                {
                                    produtosProsmocao.Clear();

                                    conn.desconectar();
                                    // This promotion's EANs and quantities.
                                    var selectProdutosPromocaoScanntech = "select EAN, isnull(Quantidade,0) Quantidade from PromocoesscanntechD where CodPromocoesScanntechC = @CodPromocoesScanntechC";
                                    conn.conectar();
                                    SqlCommand comandoProdutosPromocaoScanntech = new SqlCommand(selectProdutosPromocaoScanntech, conn.conectar());
                                    comandoProdutosPromocaoScanntech.Parameters.AddWithValue("@CodPromocoesScanntechC", promocaoScanntechLista[i].codigo ?? string.Empty);
                                    SqlDataReader lerLPromocoes = comandoProdutosPromocaoScanntech.ExecuteReader();
                                    if (lerLPromocoes.HasRows)
                                    {
                                        while (lerLPromocoes.Read())
                                        {
                                            produtosPromocaoScanntech temp = new produtosPromocaoScanntech();
                                            temp.EAN = lerLPromocoes["EAN"].ToString();
                                            temp.quantidade = decimal.Parse(lerLPromocoes["Quantidade"].ToString());
                                            produtosProsmocao.Add(temp);


                                        }

                                    }
                                    conn.desconectar();
                                    // Skipped when the promotion has no product rows.
                                    if (produtosProsmocao.Count > 0)
                                    {
                                        decimal qtdPromocao;
                                        qtdPromocao = 0;

                                        // Threshold from the first product row.
                                        decimal qtdProduto = produtosProsmocao[0].quantidade;
                                        // CHECA SE A QUANTIDADE DOS PRODUTOS ESTÃO IGUAIS OU MAIORES QUE A QUANTIDADE NECESSÁRIA PRA O DESCONTO
                                        for (int p = 0; p < produtosVenda.Count; p++)
                                        {
                                            for (int o = 0; o < produtosProsmocao.Count; o++)
                                            {
                                                if (produtosVenda[p].codigoBarras == produtosProsmocao[o].EAN)
                                                {
                                                    // Summed quantity of matching sale lines.
                                                    qtdPromocao += produtosVenda[p].qtd;
                                                }
                                            }
                                        }
                                        // Applies only when the threshold is reached.
                                        if (qtdPromocao >= qtdProduto)
                                        {
                                            // APLICA DESCONTOS
                                            if (produtosVenda.Count > 0)
                                            {

                                                List<string> listaEan = new List<string>();

                                                for (int q = 0; q < produtosProsmocao.Count; q++)
                                                {
                                                    listaEan.Add(produtosProsmocao[q].EAN);
                                                }

                                                // Tags matching lines before the discount is
                                                // computed.
                                                marcaPromocaoScanntech(produtosVenda, listaEan, promocaoScanntechLista[i].codigo);

                                                // Quantity, limit and discount value go to the
                                                // fixed-amount discount method.
                                                AplicarDescontoDescontoFixo(produtosVenda, listaEan, int.Parse(produtosProsmocao[0].quantidade.ToString()), promocaoScanntechLista[i].limite, promocaoScanntechLista[i].desconto);

                                                for (int z = 0; z < produtosVenda.Count; z++)

                                                {
                                                    // Two-decimal amount converted to dot-decimal text.
                                                    string descOut = produtosVenda[z].desconto.ToString("N2");
                                                    descOut = descOut.Replace(".", "");
                                                    descOut = descOut.Replace(',', '.');

                                                    conn.desconectar();

                                                    conn.conectar();
                                                    comando.Parameters.Clear();
                                                    // Per-line UPDATE with the flag and promotion code.
                                                    comando.CommandText = "update VendaD set DescontoTotal = @DescontoTotal, DescontoScanntech = 'S', CodPromocoesScanntechC = @CodPromocoesScanntechC where Codigo = @CodigoVendaD";
                                                    comando.Parameters.AddWithValue("@DescontoTotal", descOut);
                                                    comando.Parameters.AddWithValue("@CodPromocoesScanntechC", produtosVenda[z].codigoPromocaoScanntechC ?? string.Empty);
                                                    comando.Parameters.AddWithValue("@CodigoVendaD", produtosVenda[z].codigoVendaD ?? string.Empty);
                                                    comando.ExecuteNonQuery();
                                                    comando.Parameters.Clear();


                                                    conn.desconectar();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }

            // Reached on every call, including when Scanntech is off, no promotion is active or
            // none applied, so the grid always reflects VendaD after this pass.
            conn.desconectar();
            // ISNULL returns 0 for lines without a discount.
            string selectDescontos = "select Iten, CodProduto, isnull(DescontoTotal,0) DescontoTotal from VendaD where CodigoVendaC = @CodigoVendaC";
            conn.conectar();
            SqlCommand comand = new SqlCommand(selectDescontos, conn.conectar());
            // Filters by the sale number in txbVenda on the form.
            comand.Parameters.AddWithValue("@CodigoVendaC", txbVenda.Text ?? string.Empty);
            SqlDataReader listaDescontos = comand.ExecuteReader();
            if (listaDescontos.HasRows)
            {
                while (listaDescontos.Read())
                {
                    decimal descontoP;
                    // Parsed through text, so the current culture applies on both sides.
                    descontoP = decimal.Parse(listaDescontos["DescontoTotal"].ToString());
                    // Lines with zero discount are skipped, so their grid cells keep whatever
                    // value they already hold.
                    if (descontoP > 0)
                    {
                        // Scans every grid row for the one with the same item number (column 0)
                        // and product code (column 1).
                        for (int p = 0; p < dgvProdutoaa.Rows.Count; p++)
                        {

                            // On a match, column 13 receives the discount formatted with two
                            // decimals in the current culture.
                            if (dgvProdutoaa.Rows[p].Cells[0].Value.ToString() == listaDescontos["Iten"].ToString())
                                if (dgvProdutoaa.Rows[p].Cells[1].Value.ToString() == listaDescontos["CodProduto"].ToString())
                                    dgvProdutoaa.Rows[p].Cells[13].Value = descontoP.ToString("N2");
                        }

                    }
                }
            }
            // Closes the connection used by the discount reader.
            conn.desconectar();

            // Runs after the grid cells are updated.
            atualizaTotais();
        }

        /// <summary>
        /// Records the promotion's code on every sale line whose barcode is one of the given EANs,
        /// once the promotion's conditions are met.
        /// </summary>
        private static void marcaPromocaoScanntech(List<produtosVenda> produtosVenda, List<string> eans, string codigoPromocao)
        {
            // Applied in promotion order, so a line whose barcode appears in a later promotion's
            // list ends up with that later promotion's code.
            foreach (produtosVenda produto in produtosVenda)
                if (eans.Contains(produto.codigoBarras))
                    produto.codigoPromocaoScanntechC = codigoPromocao;
        }

        /// <summary>
        /// Applies per-product multiple-quantity discounts defined in ProdutoPreco to the sale
        /// identified by codigoVendaC, then refreshes the grid, the row colors and the totals.
        /// </summary>
        private void verificaDescontoProgressivo(string codigoVendaC)
        {
            // Lista com itens da venda
            List<produtosVendaDesconto> produtosVenda = new List<produtosVendaDesconto>();

            // Busca itens da venda
            string sqlItensVenda = @"
    SELECT Iten, CodProduto, Quantidade
    FROM VendaD
    WHERE CodigoVendaC = @CodigoVendaC";

            // Uses connNova with using blocks, so connection, command and reader are disposed once
            // the lines are read.
            using (SqlConnection con = connNova.Abrir())
            using (SqlCommand cmd = new SqlCommand(sqlItensVenda, con))
            {
                // The sale code is passed as given; no null substitution is made here.
                cmd.Parameters.AddWithValue("@CodigoVendaC", codigoVendaC);

                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        // Convert.ToInt32 requires numeric Iten and CodProduto values and throws
                        // on DBNull; Quantidade is read as decimal.
                        produtosVenda.Add(new produtosVendaDesconto
                        {
                            iten = Convert.ToInt32(rdr["Iten"]),
                            codigoProduto = Convert.ToInt32(rdr["CodProduto"]),
                            quantidade = Convert.ToDecimal(rdr["Quantidade"])
                        });
                    }
                }
            }

            // Se nenhum item for encontrado, nada a aplicar
            if (produtosVenda.Count == 0)
                return;

            // Monta string com códigos de produtos para o IN
            string codigosProdutos = string.Join(",", produtosVenda.Select(p => p.codigoProduto));

            // Lista de produtos com desconto progressivo (descontos por múltiplos)
            List<produtosDesconto> listaProdutosDesconto = new List<produtosDesconto>();

            // Busca produtos com desconto progressivo ativo e dentro da data
            string sqlPrecoComMultiplo = $@"
    SELECT
        CodProduto,
        ISNULL(Multiplo, 2) AS Multiplo,
        ISNULL(ValorDescontoMultiplo, 0) AS ValorDescontoMultiplo
    FROM ProdutoPreco
    WHERE CodEmp = @CodEmp
      AND CodProduto IN ({codigosProdutos})
      AND DataInicioDescontoMultiplo IS NOT NULL
      AND DataFinalDescontoMultiplo IS NOT NULL
      AND @DataAtual BETWEEN
          CAST(DataInicioDescontoMultiplo AS DATE)
          AND CAST(DataFinalDescontoMultiplo AS DATE)";

            // The IN list is built from integer product codes, so sale lines for products 15, 15
            // and 42 yield "15,15,42"; duplicates do no harm in IN. Multiplo defaults to 2 and
            // ValorDescontoMultiplo to 0, and because the window compares dates only, the whole
            // final day counts.
            using (SqlConnection con = connNova.Abrir())
            using (SqlCommand cmd = new SqlCommand(sqlPrecoComMultiplo, con))
            {
                // Typed parameters, with the company as int and today as a date without time.
                cmd.Parameters.Add("@CodEmp", SqlDbType.Int).Value = parametros.CodEmpresa;
                // DateTime.Today has no time part, matching the date-only casts in the query.
                cmd.Parameters.Add("@DataAtual", SqlDbType.Date).Value = DateTime.Today;

                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        // One entry per product with an active multiple discount; products without
                        // one are simply absent.
                        listaProdutosDesconto.Add(new produtosDesconto
                        {
                            codigoProduto = Convert.ToInt32(rdr["CodProduto"]),
                            multiplo = Convert.ToInt32(rdr["Multiplo"]),
                            descontoMultiplo = Convert.ToDecimal(rdr["ValorDescontoMultiplo"])
                        });
                    }
                }
            }

            // Se não há produtos com desconto progressivo, encerra
            if (listaProdutosDesconto.Count == 0)
                return;

            // Mostra tela de aplicação de desconto
            var tela = new AplicandoDesconto();
            // Show is not modal, so execution continues immediately; Refresh paints the form
            // before the calculation and the database work that follow on this thread.
            tela.Show();
            tela.Refresh();

            // Calcula descontos automaticamente
            var produtosComDesconto = CalcularDesconto(produtosVenda, listaProdutosDesconto)
                .Where(x => x.descontoAplicado > 0)
                .ToList();

            // Atualiza banco de dados com descontos calculados
            if (produtosComDesconto.Count > 0)
            {
                // conn is opened here, and conn.conectar() is called again when the update command
                // is built.
                conn.conectar();

                // Collects one UPDATE statement per discounted line so that they all go to the
                // server in a single command.
                StringBuilder sb = new StringBuilder();

                foreach (var prod in produtosComDesconto)
                {
                    // Invariant "0.00" formatting gives a dot decimal whatever the culture, since
                    // the value is embedded directly in SQL text; for example, 12.5 becomes
                    // "12.50".
                    string descontoFormatado = prod.descontoAplicado.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
                    // Item and product code are ints and are embedded as digits, while the sale
                    // code stays a parameter shared by every statement in the batch.
                    sb.AppendLine($"UPDATE VendaD SET DescontoTotal = {descontoFormatado} WHERE Iten = {prod.iten} AND CodProduto = {prod.codigoProduto} AND CodigoVendaC = @CodigoVendaC;");
                }

                // The whole batch runs as one command on the connection returned by conectar.
                SqlCommand updateCmd = new SqlCommand(sb.ToString(), conn.conectar());
                updateCmd.Parameters.AddWithValue("@CodigoVendaC", codigoVendaC ?? string.Empty);
                // A single ExecuteNonQuery sends all the statements in one round trip.
                updateCmd.ExecuteNonQuery();
                conn.desconectar();
            }

            // Atualiza os valores no DataGridView da tela com os descontos recalculados
            foreach (var prod in produtosComDesconto)
            {
                // Scans every grid row for each discounted product.
                for (int i = 0; i < dgvProdutoaa.Rows.Count; i++)
                {
                    // A row matches on item number in column 0 and product code in column 1,
                    // compared as text.
                    if (dgvProdutoaa.Rows[i].Cells[0].Value.ToString() == prod.iten.ToString() &&
                        dgvProdutoaa.Rows[i].Cells[1].Value.ToString() == prod.codigoProduto.ToString())
                    {
                        // Writes the recalculated discount into column 13 with two decimals in the
                        // current culture.
                        dgvProdutoaa.Rows[i].Cells[13].Value = prod.descontoAplicado.ToString("N2");
                    }
                }
            }
            // Row colors are refreshed first, then the totals are recomputed.
            atualizaCorLinhaDataGridView();
            atualizaTotais();
            // Hidden at the end; the early returns above happen before Show, so the form is only
            // ever displayed when discounted products exist.
            tela.Hide();
        }

    }
}
