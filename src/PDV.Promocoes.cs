/*
 * Computes promotion discounts for sale lines and applies a "buy X, get Y" bonus to the current
 * sale, alongside several menu and grid handlers of the point-of-sale form. The Aplicar* methods
 * share one pattern: they pick the lines whose codigoBarras is in a promotion list, count how many
 * whole combos the summed quantity allows, then walk those lines in list order writing each line's
 * desconto until the combo quantity is used up. They assign desconto rather than add to it, so
 * when two of them touch the same line the later call wins. calculaBonificacao works on database
 * tables and the dgvProdutoaa grid through the form's conn and comando objects, and ends by
 * calling atualizaTotais. The handlers open dialogs and gate some of them on user permissions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Printing;
using MetroFramework.Controls;
using ACBrLib.PosPrinter;
using Point = System.Drawing.Point;
using System.IO.Ports;
using ACBrLib.ETQ;
using Unimake.Business.DFe.Security;
using Principal.Classes;
using Principal.Aplicacoes;
using DataTable = System.Data.DataTable;
using Unimake.Business.DFe.Servicos;
using ACBrLib.NFe;
using System.Runtime.Remoting;
using System.Security.Policy;
using System.Timers;
using System.Speech.Synthesis;
using iTextSharp.text;
using ACBrLib.Mail;
using System.Drawing.Drawing2D;
using ZXing;
using ACBrLib.BAL;
using Unimake.Business.DFe.Xml.NFe;
using System.Speech.Recognition;
using System.Text.Json;
using Newtonsoft.Json.Linq;
using System.Net.Sockets;
using System.Xml.Linq;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using System.Security.Cryptography;
using Microsoft.Toolkit.Uwp.Notifications;
using ACBrLib.PIXCD;
using System.Net.Http;
using Pix_Payload_Generator.Net;
using QRCoder;
using Pix_Payload_Generator.Net.Source;
using System.Windows.Forms.DataVisualization.Charting;
using Principal.Relatorios;



namespace Principal
{
    public partial class PDV : Form
    {
        /// <summary>
        /// Spreads a per-multiple discount over every sale line of the same product in proportion
        /// to each line's quantity, mutating the given objects. The first pass totals quantity by
        /// codigoProduto; the second looks up the product's rule and shares the discount out.
        /// Example: two lines of product 10 with quantities 2 and 3, multiplo 2, descontoMultiplo
        /// 1.00: total 5, 2 multiples, 2.00 off, 0.40 per unit, so the lines get 0.80 and 1.20.
        /// </summary>
        private List<produtosVendaDesconto> CalcularDesconto(List<produtosVendaDesconto> produtosVenda, List<produtosDesconto> produtosDesconto)
        {
            // Dicionário para armazenar o total de produtos vendidos por grupo
            Dictionary<int, decimal> totalPorProduto = new Dictionary<int, decimal>();

            // Inicializa o dicionário com os produtos vendidos
            foreach (var venda in produtosVenda)
            {
                // Seeding with zero lets the += below fold duplicate lines of one product into a
                // single total.
                if (!totalPorProduto.ContainsKey(venda.codigoProduto))
                {
                    totalPorProduto[venda.codigoProduto] = 0;
                }
                totalPorProduto[venda.codigoProduto] += venda.quantidade;
            }

            // Processa os descontos para cada produto vendido
            foreach (var produtoVenda in produtosVenda)
            {
                // If the rule list holds several entries for one product, only the first is used.
                var desconto = produtosDesconto.FirstOrDefault(p => p.codigoProduto == produtoVenda.codigoProduto);

                // For a matched product the int cast truncates total / multiplo to whole
                // multiples, so 5 units with multiplo 2 give 2 and the fifth unit earns nothing;
                // each line still records its full quantity as quantidadeDescontada.
                if (desconto != null)
                {
                    // Obtenha o total vendido do grupo de produtos
                    decimal totalGrupo = totalPorProduto[produtoVenda.codigoProduto];

                    // Calcula quantos múltiplos de produtos foram vendidos
                    int multiplosVendidos = (int)(totalGrupo / desconto.multiplo);

                    // Calcula o desconto total para todos os múltiplos vendidos
                    decimal descontoTotal = multiplosVendidos * desconto.descontoMultiplo;

                    // Calcula o desconto por unidade com base no total vendido
                    decimal descontoPorUnidade = descontoTotal / totalGrupo;

                    // Calcula o desconto proporcional para o produto específico
                    produtoVenda.descontoAplicado = produtoVenda.quantidade * descontoPorUnidade;

                    // Registra quantos produtos foram descontados
                    produtoVenda.quantidadeDescontada = produtoVenda.quantidade;
                }
                else
                {
                    // Lines without a rule are explicitly reset, so values from an earlier run do
                    // not survive.
                    produtoVenda.descontoAplicado = 0; // Sem desconto se não aplicável
                    produtoVenda.quantidadeDescontada = 0;
                }
            }

            // The returned list is the same instance that was passed in, so callers holding it
            // already see the changes.
            return produtosVenda;
        }

        /// <summary>
        /// Applies a percentage discount to the promoted lines themselves, limited to the units
        /// that form complete combos. Example: combos of 3, no limit, 20%, two lines of 2 units at
        /// 10.00: 4 units make 1 combo covering 3 units; the first line gets 10.00 × 20 / 100 × 2 =
        /// 4.00, the second only 1 unit, 2.00, and any later promoted line keeps whatever desconto
        /// it already had.
        /// </summary>
        public void AplicarDescontoDescontoVariavelPercentual(List<produtosVenda> produtos, List<string> produtosPromocao, int QuantidadeNecessariaPorCombo, int LimiteDeCombosPorVenda, decimal valorDesconto)
        {

            // Lines are matched by exact codigoBarras text, and every line sharing a listed
            // barcode counts.
            List<produtosVenda> produtosEmPromocao = produtos.Where(p => produtosPromocao.Contains(p.codigoBarras)).ToList();
            decimal quantidadeDeProdutosEmPromocao = produtosEmPromocao.Sum(p => p.qtd); // Soma total das quantidades

            // Calcula a quantidade de combos possíveis e respeita o limite por venda
            int quantidadeDeCombosPossiveis = 0;
            // Both branches compute the same truncated quotient for non-negative totals; a
            // positive LimiteDeCombosPorVenda only adds the cap. QuantidadeNecessariaPorCombo must
            // not be zero, since decimal division by zero throws DivideByZeroException. Example: 7
            // units in combos of 2 with limit 2 gives 3 capped to 2; limit 0 leaves 3.
            if (LimiteDeCombosPorVenda > 0)
            {
                quantidadeDeCombosPossiveis = (int)(quantidadeDeProdutosEmPromocao / QuantidadeNecessariaPorCombo);
                if (quantidadeDeCombosPossiveis >= LimiteDeCombosPorVenda)
                {
                    quantidadeDeCombosPossiveis = LimiteDeCombosPorVenda;
                }
            }
            else
            {
                // Caso o limite de combos por venda seja 0, respeitar limite de todos os combos na venda
                quantidadeDeCombosPossiveis = (int)Math.Floor(quantidadeDeProdutosEmPromocao / QuantidadeNecessariaPorCombo);
            }

            // valorDesconto is read as a percentage (20 means 20%); zero or negative skips the
            // whole loop and leaves every desconto untouched.
            decimal valordescontopercentual = valorDesconto;

            // Calcula o total de produtos que podem ser usados em combos
            decimal totalDeProdutosParaCombos = QuantidadeNecessariaPorCombo * quantidadeDeCombosPossiveis;
            //Aplica o desconto

            if (valordescontopercentual > 0)
            {
                // Aplica o desconto, distribuído igualmente entre os produtos necessários para cada combo
                foreach (var produto in produtosEmPromocao)
                {
                    // The budget is reduced by the line's full quantity, not the capped amount, so
                    // once one line exhausts it the counter reaches zero or below and all
                    // following lines are skipped.
                    if (totalDeProdutosParaCombos > 0)
                    {
                        decimal quantidadeParaCombo = produto.qtd;

                        // Ajusta para não exceder o limite de combos
                        if (quantidadeParaCombo > totalDeProdutosParaCombos)
                            quantidadeParaCombo = totalDeProdutosParaCombos;

                        // Aplica o desconto proporcional
                        decimal valorDescontoProduto = produto.precounitario * valordescontopercentual / 100 * quantidadeParaCombo;

                        // Assignment replaces any discount the line had from another promotion.
                        produto.desconto = valorDescontoProduto;


                        // Atualiza o max de produtos necessários para combos
                        totalDeProdutosParaCombos -= produto.qtd;
                    }
                }
            }
        }

        /// <summary>
        /// Gives gift lines (barcodes in produtosPresente) away free, one gift unit per complete
        /// combo of promoted lines. Example: combos of 2, 5 promoted units, no limit: 2 combos; a
        /// gift line of 3 units at 4.50 has 2 units covered, desconto 9.00, and the counter drops
        /// to 0 so later gift lines get nothing. A barcode in both lists counts toward combos and
        /// can also be a gift.
        /// </summary>
        public void AplicarDescontoDescontoPresente(List<produtosVenda> produtos, List<string> produtosPromocao, int QuantidadeNecessariaPorCombo, int LimiteDeCombosPorVenda, decimal valorDesconto, List<string> produtosPresente)
        {

            // Any exception is shown to the operator in a message box and swallowed, so callers
            // never see it and lines already updated keep their new discounts.
            try

            {

                List<produtosVenda> produtosEmPromocao = produtos.Where(p => produtosPromocao.Contains(p.codigoBarras)).ToList();
                // Gift lines are found the same way, by barcode; they receive the discount, while
                // promoted lines only count toward combos.
                List<produtosVenda> produtosEmPrensente = produtos.Where(p => produtosPresente.Contains(p.codigoBarras)).ToList();

                decimal quantidadeDeProdutosEmPromocao = produtosEmPromocao.Sum(p => p.qtd); // Soma total das quantidades

                // Calcula a quantidade de combos possíveis e respeita o limite por venda
                int quantidadeDeCombosPossiveis = 0;
                if (LimiteDeCombosPorVenda > 0)
                {
                    quantidadeDeCombosPossiveis = (int)(quantidadeDeProdutosEmPromocao / QuantidadeNecessariaPorCombo);
                    if (quantidadeDeCombosPossiveis >= LimiteDeCombosPorVenda)
                    {
                        quantidadeDeCombosPossiveis = LimiteDeCombosPorVenda;
                    }
                }
                else
                {
                    // Caso o limite de combos por venda seja 0, respeitar limite de todos os combos na venda
                    quantidadeDeCombosPossiveis = (int)Math.Floor(quantidadeDeProdutosEmPromocao / QuantidadeNecessariaPorCombo);
                }




                // Aplica o desconto, distribuído igualmente entre os produtos necessários para cada combo
                foreach (var produto in produtosEmPrensente)
                {
                    // Here the counter holds combos rather than units, so each combo frees exactly
                    // one gift unit.
                    if (quantidadeDeCombosPossiveis > 0)
                    {
                        decimal quantidadeParaCombo = produto.qtd;

                        // Ajusta para não exceder o limite de combos
                        if (quantidadeParaCombo > quantidadeDeCombosPossiveis)
                            quantidadeParaCombo = quantidadeDeCombosPossiveis;

                        // Aplica o desconto proporcional
                        decimal valorDescontoProduto = produto.precounitario * quantidadeParaCombo;

                        // The discount equals the full price of the covered units, making them
                        // free; it overwrites any previous desconto.
                        produto.desconto = valorDescontoProduto;


                        // Atualiza o max de produtos necessários para combos
                        quantidadeDeCombosPossiveis -= (int)quantidadeParaCombo;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// Same combo counting and gift-line walk as the free-gift variant, but each covered gift
        /// unit gets valorDesconto percent off instead of its full price, and exceptions are not
        /// caught here. Example: 3 combos, a gift line of 5 units at 8.00, 50%: 3 units covered,
        /// desconto 8.00 × 50 / 100 × 3 = 12.00.
        /// </summary>
        public void AplicarDescontoDescontoPercentual(List<produtosVenda> produtos, List<string> produtosPromocao, int QuantidadeNecessariaPorCombo, int LimiteDeCombosPorVenda, decimal valorDesconto, List<string> produtosPresente)
        {

            List<produtosVenda> produtosEmPromocao = produtos.Where(p => produtosPromocao.Contains(p.codigoBarras)).ToList();
            List<produtosVenda> produtosEmPrensente = produtos.Where(p => produtosPresente.Contains(p.codigoBarras)).ToList();

            decimal quantidadeDeProdutosEmPromocao = produtosEmPromocao.Sum(p => p.qtd); // Soma total das quantidades

            // Calcula a quantidade de combos possíveis e respeita o limite por venda
            int quantidadeDeCombosPossiveis = 0;
            if (LimiteDeCombosPorVenda > 0)
            {
                quantidadeDeCombosPossiveis = (int)(quantidadeDeProdutosEmPromocao / QuantidadeNecessariaPorCombo);
                if (quantidadeDeCombosPossiveis >= LimiteDeCombosPorVenda)
                {
                    quantidadeDeCombosPossiveis = LimiteDeCombosPorVenda;
                }
            }
            else
            {
                // Caso o limite de combos por venda seja 0, respeitar limite de todos os combos na venda
                quantidadeDeCombosPossiveis = (int)Math.Floor(quantidadeDeProdutosEmPromocao / QuantidadeNecessariaPorCombo);
            }

            decimal valordesconto = valorDesconto;


            // Aplica o desconto, distribuído igualmente entre os produtos necessários para cada combo
            foreach (var produto in produtosEmPrensente)
            {
                // The counter falls by the covered units truncated to int, so 1.5 covered units
                // reduce it by only 1.
                if (quantidadeDeCombosPossiveis > 0)
                {
                    decimal quantidadeParaCombo = produto.qtd;

                    // Ajusta para não exceder o limite de combos
                    if (quantidadeParaCombo > quantidadeDeCombosPossiveis)
                        quantidadeParaCombo = quantidadeDeCombosPossiveis;

                    // Aplica o desconto proporcional
                    decimal valorDescontoProduto = (produto.precounitario * valordesconto / 100) * quantidadeParaCombo;



                    produto.desconto = valorDescontoProduto;


                    // Atualiza o max de produtos necessários para combos
                    quantidadeDeCombosPossiveis -= (int)quantidadeParaCombo;
                }
            }
        }

        /// <summary>
        /// Implements a "take N, pay N−1" combo: each complete combo is discounted by the price of
        /// one unit, spread as price / N over its N units, and the rounded line discounts are then
        /// corrected to add up to the exact total. Example: combos of 3 at 9.00, one line of 3
        /// units: per-unit share 3.00, desconto 9.00.
        /// </summary>
        public void AplicarDescontoLevaPaga(List<produtosVenda> produtos, List<string> produtosPromocao, int QuantidadeNecessariaPorCombo, int LimiteDeCombosPorVenda)
        {
            decimal precoCombo = new decimal();
            precoCombo = 0;




            // These end up holding the item and promotion code of the last line that received a
            // discount; the rounding correction below adjusts that line.
            string indexDesconto = "";
            string codpromo = "";
            List<produtosVenda> produtosEmPromocao = produtos.Where(p => produtosPromocao.Contains(p.codigoBarras)).ToList();

            decimal quantidadeDeProdutosEmPromocao = produtosEmPromocao.Sum(p => p.qtd); // Soma total das quantidades

            // Calcula a quantidade de combos possíveis e respeita o limite por venda
            int quantidadeDeCombosPossiveis = 0;
            if (LimiteDeCombosPorVenda > 0)
            {
                quantidadeDeCombosPossiveis = (int)(quantidadeDeProdutosEmPromocao / QuantidadeNecessariaPorCombo);
                if (quantidadeDeCombosPossiveis >= LimiteDeCombosPorVenda)
                {
                    quantidadeDeCombosPossiveis = LimiteDeCombosPorVenda;
                }
            }
            else
            {
                // Caso o limite de combos por venda seja 0, respeitar limite de todos os combos na venda
                quantidadeDeCombosPossiveis = (int)Math.Floor(quantidadeDeProdutosEmPromocao / QuantidadeNecessariaPorCombo);
            }
            //Verifica o preço do combo

            foreach (var produto in produtosEmPromocao)
            {
                // The loop keeps overwriting, so the combo price is the unit price of the last
                // promoted line, and that one price is used for every line.
                precoCombo = produto.precounitario;

            }

            // Calcula o total de produtos que podem ser usados em combos
            decimal totalDeProdutosParaCombos = QuantidadeNecessariaPorCombo * quantidadeDeCombosPossiveis;
            //Aplica o desconto

            decimal descontoTotal = 0;



            // QuantidadeNecessariaPorCombo must be non-zero here as well, since it divides the
            // price.
            decimal descontoporcombo = precoCombo / QuantidadeNecessariaPorCombo;

            // Aplica o desconto, distribuído igualmente entre os produtos necessários para cada combo
            foreach (var produto in produtosEmPromocao)
            {
                // Covered units are min(line quantity, remaining budget), and the budget falls by
                // the whole line quantity, as in the other methods.
                if (totalDeProdutosParaCombos > 0)
                {
                    //Verifica os itens que serão com desccontos marcados no sistema
                    decimal descontometade = descontoporcombo;
                    decimal quantidadeParaCombo = produto.qtd;



                    if (produto.qtd > totalDeProdutosParaCombos) quantidadeParaCombo = totalDeProdutosParaCombos;
                    produto.desconto = descontometade * quantidadeParaCombo;

                    // descontoTotal keeps the unrounded sum that the rounding check compares
                    // against.
                    descontoTotal = descontoTotal + (descontometade * quantidadeParaCombo);
                    indexDesconto = produto.item;
                    codpromo = produto.codigoPromocaoScanntechC;



                    totalDeProdutosParaCombos -= produto.qtd;
                }
            }

            // verifica valor de desconto dos itens que serão descontados
            decimal totaldescontoaplicado = 0;

            // Sums, rounded to two places away from zero, the discounts of every sale line with a
            // positive discount and the same codigoPromocaoScanntechC as the last discounted line,
            // including lines discounted earlier under that code. Example: combos of 3 at 10.00
            // over three 1-unit lines: each gets 3.3333…, rounds to 3.33, sum 9.99 against an
            // exact total just under 10.00.
            for (int i = 0; i < produtos.Count; i++)
            {
                if (produtos[i].desconto > 0)
                {
                    if (produtos[i].codigoPromocaoScanntechC == codpromo)
                    {
                        // The rounded value goes through ToString and decimal.Parse in the current
                        // culture before being added.
                        decimal desconto = decimal.Parse(Math.Round(produtos[i].desconto, 2, MidpointRounding.AwayFromZero).ToString()); ;
                        totaldescontoaplicado = totaldescontoaplicado + desconto;
                    }
                }
            }

            // Any gap between the exact total and the rounded sum is pushed onto the last
            // discounted line, so in the example that line grows by about 0.01.
            if (decimal.Parse(descontoTotal.ToString()) != totaldescontoaplicado)
            {
                decimal valorrestante = 0;

                if (decimal.Parse(descontoTotal.ToString()) > totaldescontoaplicado)
                {
                    valorrestante = (decimal.Parse(descontoTotal.ToString())) - totaldescontoaplicado;
                    if (valorrestante > 0)
                    {
                        // The line is found by its item value; when none matches the lookup yields
                        // null and nothing is changed.
                        decimal atualizaresultado = (produtos.FirstOrDefault(p => p.item == indexDesconto)?.desconto ?? 0);
                        decimal novovalor = (atualizaresultado + (decimal.Parse(valorrestante.ToString())));


                        var produto = produtos.FirstOrDefault(p => p.item == indexDesconto);
                        if (produto != null)
                        {
                            produto.desconto = novovalor;
                        }
                    }
                }
                else
                {
                    // When the rounded sum is above the exact total, the difference is subtracted
                    // from the last line, bringing it back to the exact total.
                    valorrestante = (totaldescontoaplicado - (decimal.Parse(descontoTotal.ToString())));
                    if (valorrestante > 0)
                    {
                        decimal atualizaresultado = (produtos.FirstOrDefault(p => p.item == indexDesconto)?.desconto ?? 0);
                        decimal novovalor = (atualizaresultado - (decimal.Parse(valorrestante.ToString())));


                        var produto = produtos.FirstOrDefault(p => p.item == indexDesconto);
                        if (produto != null)
                        {
                            produto.desconto = novovalor;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Sells each complete combo at a fixed price: DescontoPorCombo is used as the combo price,
        /// divided by N into a per-unit price, and each covered unit's discount is its own unit
        /// price minus that. Example: combos of 2 for 15.00, one line of 2 units at 10.00: per-unit
        /// 7.50, desconto (10.00 − 7.50) × 2 = 5.00, so the pair costs 15.00.
        /// </summary>
        public void AplicarDescontoPrecoFixo(List<produtosVenda> produtos, List<string> produtosPromocao, int QuantidadeNecessariaPorCombo, int LimiteDeCombosPorVenda, decimal DescontoPorCombo)
        {

            List<produtosVenda> produtosEmPromocao = produtos.Where(p => produtosPromocao.Contains(p.codigoBarras)).ToList();

            decimal quantidadeDeProdutosEmPromocao = produtosEmPromocao.Sum(p => p.qtd); // Soma total das quantidades

            // Calcula a quantidade de combos possíveis e respeita o limite por venda
            int quantidadeDeCombosPossiveis = 0;
            if (LimiteDeCombosPorVenda > 0)
            {
                quantidadeDeCombosPossiveis = (int)(quantidadeDeProdutosEmPromocao / QuantidadeNecessariaPorCombo);
                if (quantidadeDeCombosPossiveis >= LimiteDeCombosPorVenda)
                {
                    quantidadeDeCombosPossiveis = LimiteDeCombosPorVenda;
                }
            }
            else
            {
                // Caso o limite de combos por venda seja 0, respeitar limite de todos os combos na venda
                quantidadeDeCombosPossiveis = (int)Math.Floor(quantidadeDeProdutosEmPromocao / QuantidadeNecessariaPorCombo);
            }

            // Calcula o total de produtos que podem ser usados em combos
            decimal totalDeProdutosParaCombos = decimal.Parse(QuantidadeNecessariaPorCombo.ToString()) * quantidadeDeCombosPossiveis;
            //Aplica o desconto
            decimal descontoTotal = quantidadeDeCombosPossiveis * (DescontoPorCombo);

            //Calcula o desconto por grupo
            decimal descontoporcombo = DescontoPorCombo / QuantidadeNecessariaPorCombo;

            // Aplica o desconto, distribuído igualmente entre os produtos necessários para cada combo
            if (descontoTotal > 0)
            {
                // Nothing is written unless at least one combo exists and DescontoPorCombo is
                // positive, since descontoTotal is combos × DescontoPorCombo.
                decimal quantidadeAplicavel = totalDeProdutosParaCombos;
                foreach (var produto in produtosEmPromocao)
                {
                    if (quantidadeAplicavel > 0)
                    {
                        var precovenda = produto.precounitario;
                        // Each line compares its own unit price against the common per-unit combo
                        // price.
                        var precovendadesconto = precovenda - descontoporcombo;
                        decimal quantidadeParaCombo = produto.qtd;
                        if (produto.qtd > quantidadeAplicavel) quantidadeParaCombo = quantidadeAplicavel;
                        produto.desconto = precovendadesconto * quantidadeParaCombo;
                        quantidadeAplicavel -= produto.qtd;
                    }
                }
            }
        }

        /// <summary>
        /// Takes a fixed amount off each complete combo, spreading DescontoPorCombo evenly as
        /// DescontoPorCombo / N over its units. Example: combos of 3 with 6.00 off, one line of 4
        /// units, no limit: 1 combo, 3 units covered at 2.00 each, desconto 6.00; the fourth unit
        /// is not discounted.
        /// </summary>
        public void AplicarDescontoDescontoFixo(List<produtosVenda> produtos, List<string> produtosPromocao, int QuantidadeNecessariaPorCombo, int LimiteDeCombosPorVenda, decimal DescontoPorCombo)
        {

            List<produtosVenda> produtosEmPromocao = produtos.Where(p => produtosPromocao.Contains(p.codigoBarras)).ToList();

            decimal quantidadeDeProdutosEmPromocao = produtosEmPromocao.Sum(p => p.qtd); // Soma total das quantidades

            // Calcula a quantidade de combos possíveis e respeita o limite por venda
            int quantidadeDeCombosPossiveis = 0;
            if (LimiteDeCombosPorVenda > 0)
            {
                quantidadeDeCombosPossiveis = (int)(quantidadeDeProdutosEmPromocao / QuantidadeNecessariaPorCombo);
                if (quantidadeDeCombosPossiveis >= LimiteDeCombosPorVenda)
                {
                    quantidadeDeCombosPossiveis = LimiteDeCombosPorVenda;
                }
            }
            else
            {
                // Caso o limite de combos por venda seja 0, respeitar limite de todos os combos na venda
                quantidadeDeCombosPossiveis = (int)Math.Floor(quantidadeDeProdutosEmPromocao / QuantidadeNecessariaPorCombo);
            }

            // Calcula o total de produtos que podem ser usados em combos
            decimal totalDeProdutosParaCombos = decimal.Parse(QuantidadeNecessariaPorCombo.ToString()) * quantidadeDeCombosPossiveis;
            //Aplica o desconto
            decimal descontoTotal = quantidadeDeCombosPossiveis * DescontoPorCombo;

            //Calcula o desconto por grupo
            decimal descontoporcombo = DescontoPorCombo / QuantidadeNecessariaPorCombo;

            // Aplica o desconto, distribuído igualmente entre os produtos necessários para cada combo
            if (descontoTotal > 0)
            {
                // The unit budget is copied so the walk can consume it; lines reached after it
                // runs out keep their existing desconto.
                decimal quantidadeAplicavel = totalDeProdutosParaCombos;
                foreach (var produto in produtosEmPromocao)
                {
                    if (quantidadeAplicavel > 0)
                    {
                        decimal quantidadeParaCombo = produto.qtd;
                        if (produto.qtd > quantidadeAplicavel) quantidadeParaCombo = quantidadeAplicavel;


                        //Aplica o desconto
                        produto.desconto = descontoporcombo * quantidadeParaCombo;


                        quantidadeAplicavel -= produto.qtd;
                    }
                }
            }
        }

        /// <summary>
        /// Applies active "Leve X e ganhe Y" bonuses to sale codigoVendaC: when every required
        /// product was sold in its required quantity, the bonus product's price times the bonus
        /// quantity is taken off one matching grid line and written to VendaD. Any exception is
        /// swallowed by the empty catch, leaving work already done in place.
        /// </summary>
        private void calculaBonificacao(string codigoVendaC)
        {
            try
            {
                // The date goes to SQL as yyyy-MM-dd text; the query sets DataBonificacao to 'S'
                // when today lies within DataInicio and DataFim, both inclusive.
                string dataatual = DateTime.Now.ToString("yyyy-MM-dd");
                List<bonificacaoC> bonificacaoC = new List<bonificacaoC>();
                // This list is cleared for each bonus, so only that bonus's required products
                // count toward it.
                List<bonificacaoProduto> bonificacaoProduto = new List<bonificacaoProduto>();

                //localiza bonificacao
                conn.desconectar();
                // Each query is preceded by conn.desconectar() and conn.conectar(), and the
                // command runs on the connection that conectar returns.
                string localizaBonificacao = "select Codigo, Tipo, Descricao, CodProduto, isnull(Quantidade,0) Quantidade, case when DataInicio <= @dataatual and DataFim >= @dataatual then 'S' else 'N' end as DataBonificacao from BonificacaoC where CodEmp = @codEmp and Inativo = 'N'";
                conn.conectar();
                SqlCommand localizaBonificacaoC = new SqlCommand(localizaBonificacao, conn.conectar());
                localizaBonificacaoC.Parameters.AddWithValue("@dataatual", dataatual);
                localizaBonificacaoC.Parameters.AddWithValue("@codEmp", parametros.CodEmpresa.ToString());
                SqlDataReader localizaBonificacaoCRead = localizaBonificacaoC.ExecuteReader();
                if (localizaBonificacaoCRead.HasRows)
                {
                    while (localizaBonificacaoCRead.Read())
                    {
                        bonificacaoC buscaBonificacao = new bonificacaoC();
                        // Out-of-period bonuses are read but dropped here, so the list holds only
                        // bonuses valid today.
                        if (localizaBonificacaoCRead["DataBonificacao"].ToString() == "S")
                        {
                            buscaBonificacao.codigo = (localizaBonificacaoCRead["Codigo"].ToString());
                            buscaBonificacao.tipo = (localizaBonificacaoCRead["Tipo"].ToString());
                            buscaBonificacao.descricao = (localizaBonificacaoCRead["Descricao"].ToString());
                            buscaBonificacao.quantidade = decimal.Parse(localizaBonificacaoCRead["Quantidade"].ToString());
                            buscaBonificacao.codProduto = (localizaBonificacaoCRead["CodProduto"].ToString());
                            bonificacaoC.Add(buscaBonificacao);
                        }
                    }
                }

                if (bonificacaoC.Count > 0)
                {
                    for (int i = 0; i < bonificacaoC.Count; i++)
                    {
                        // Only this exact tipo text is handled; bonuses of other types are loaded
                        // and ignored.
                        if (bonificacaoC[i].tipo == "Leve X e ganhe Y")
                        {
                            //localiza os produtos para bonificar
                            bonificacaoProduto.Clear();
                            conn.desconectar();
                            string localizaProdutoBonificacao = "select CodProduto, Quantidade from BonificacaoProduto where CodBonificacaoC = @codBonificacao";
                            conn.conectar();
                            SqlCommand localizaProdutoBonificacaoC = new SqlCommand(localizaProdutoBonificacao, conn.conectar());
                            localizaProdutoBonificacaoC.Parameters.AddWithValue("@codBonificacao", bonificacaoC[i].codigo);
                            SqlDataReader localizaProdutoBonificacaoCRead = localizaProdutoBonificacaoC.ExecuteReader();
                            if (localizaProdutoBonificacaoCRead.HasRows)
                            {
                                while (localizaProdutoBonificacaoCRead.Read())
                                {
                                    bonificacaoProduto buscaBonificacao = new bonificacaoProduto();
                                    decimal quantidade = decimal.Parse(localizaProdutoBonificacaoCRead["Quantidade"].ToString());
                                    buscaBonificacao.codProduto = localizaProdutoBonificacaoCRead["CodProduto"].ToString();
                                    buscaBonificacao.quantidade = quantidade;
                                    bonificacaoProduto.Add(buscaBonificacao);
                                }
                            }

                            if (bonificacaoProduto.Count > 0)
                            {
                                for (int y = 0; y < bonificacaoProduto.Count; y++)
                                {
                                    decimal quantidade = 0;

                                    //localiza o produto na venda
                                    conn.desconectar();
                                    // The double isnull makes the sum 0 when the product is absent
                                    // from the sale, so that requirement then fails unless its
                                    // quantity is 0 or less.
                                    string localizaProduto = "select isnull(sum(isnull(Quantidade,0)),0) Quantidade from VendaD where CodProduto = @codProduto and CodigoVendaC = @codigoVendaC";
                                    conn.conectar();
                                    SqlCommand localizaProdutoC = new SqlCommand(localizaProduto, conn.conectar());
                                    localizaProdutoC.Parameters.AddWithValue("@codProduto", bonificacaoProduto[y].codProduto);
                                    localizaProdutoC.Parameters.AddWithValue("@codigoVendaC", codigoVendaC);
                                    SqlDataReader localizaProdutoCRead = localizaProdutoC.ExecuteReader();
                                    if (localizaProdutoCRead.HasRows)
                                    {
                                        while (localizaProdutoCRead.Read())
                                        {
                                            quantidade = decimal.Parse(localizaProdutoCRead["Quantidade"].ToString());
                                        }
                                    }

                                    // Several sale lines of one product are summed together before
                                    // this comparison with the required quantity.
                                    if (quantidade >= bonificacaoProduto[y].quantidade)
                                        bonificacaoProduto[y].bateuQuantidade = true;
                                    else
                                        bonificacaoProduto[y].bateuQuantidade = false;


                                }
                            }

                            // conpro becomes 1 at the first unmet requirement and stays there;
                            // with no requirement rows it stays 0, so the bonus then applies.
                            int conpro = 0;
                            for (int i3 = 0; i3 < bonificacaoProduto.Count; i3++)
                            {
                                if (conpro == 0)
                                {
                                    if (bonificacaoProduto[i3].bateuQuantidade == false)
                                    {
                                        conpro = 1;
                                    }
                                }
                            }
                            if (conpro == 0)
                            {
                                decimal preco = 0;
                                //busca o preco do item para bonificar
                                conn.desconectar();
                                string buscaPreco = "select isnull(PrecoVenda,0) as PrecoVenda from ProdutoPreco where CodProduto = @codProduto and CodEmp = @codEmp";
                                conn.conectar();
                                SqlCommand buscaPrecoCom = new SqlCommand(buscaPreco, conn.conectar());
                                buscaPrecoCom.Parameters.AddWithValue("@codProduto", bonificacaoC[i].codProduto);
                                buscaPrecoCom.Parameters.AddWithValue("@codEmp", parametros.CodEmpresa.ToString());
                                SqlDataReader buscaPrecoRead = buscaPrecoCom.ExecuteReader();
                                if (buscaPrecoRead.HasRows)
                                {
                                    while (buscaPrecoRead.Read())
                                    {
                                        // If several price rows come back the last one wins; with
                                        // none the price stays 0.
                                        preco = decimal.Parse(buscaPrecoRead["PrecoVenda"].ToString());
                                    }
                                }
                                //preco * quantidade que vai ser bonificado
                                preco = (preco * bonificacaoC[i].quantidade);
                                // atua ensures only the first qualifying grid line receives the
                                // price reduction for this bonus.
                                bool atua = false;
                                for (int z = 0; z < dgvProdutoaa.Rows.Count; z++)
                                {
                                    // Column 1 is compared as text with the bonus product code;
                                    // column 6 is the value reduced and written to PrecoTotal,
                                    // column 5 the quantity, column 0 the item and column 12 the
                                    // bonus marker.
                                    if (dgvProdutoaa.Rows[z].Cells[1].Value.ToString() == bonificacaoC[i].codProduto)
                                    {
                                        // The text 0,01 uses a comma decimal separator, so its
                                        // parsed value depends on the current culture, and this
                                        // subtraction runs for every matching row before the
                                        // check. Example in a comma culture: a bonus of 1 unit at
                                        // 5.00 becomes 4.99, and a row whose column 6 holds 10,00
                                        // with quantity 2 ends at 5,01.
                                        preco = preco - decimal.Parse("0,01");
                                        decimal desconto = decimal.Parse(dgvProdutoaa.Rows[z].Cells[6].Value.ToString());
                                        decimal quantidadeven = decimal.Parse(dgvProdutoaa.Rows[z].Cells[5].Value.ToString());
                                        string itemprod = dgvProdutoaa.Rows[z].Cells[0].Value.ToString();
                                        var verif = dgvProdutoaa.Rows[z].Cells[12].Value;

                                        // A line passes only when its quantity reaches the bonus
                                        // quantity and it has no bonus marker yet.
                                        if (quantidadeven >= bonificacaoC[i].quantidade && (verif == null || verif == ""))
                                        {
                                            if (atua == false)
                                            {
                                                // The difference is formatted with N2 in the current
                                                // culture, and the bonus code written to column 12
                                                // is what later rows and later runs check.
                                                dgvProdutoaa.Rows[z].Cells[6].Value = (desconto - preco).ToString("N2");
                                                dgvProdutoaa.Rows[z].Cells[12].Value = bonificacaoC[i].codigo;

                                                // The N2 text, such as 1.234,56 in a comma culture,
                                                // becomes 1234.56 by dropping dots and swapping the
                                                // comma before it is sent as @precoTotal.
                                                string totalpreco = (desconto - preco).ToString("N2");
                                                totalpreco = totalpreco.Replace(".", "");
                                                totalpreco = totalpreco.Replace(',', '.');

                                                conn.desconectar();
                                                conn.conectar();
                                                comando.CommandText = "update VendaD set  PrecoTotal = @precoTotal, CodBonificacaoC = @codBonificacao where Iten = @iten and CodProduto = @codProduto and CodigoVendaC = @codigoVendaC";
                                                comando.Parameters.Clear();
                                                comando.Parameters.AddWithValue("@precoTotal", totalpreco);
                                                comando.Parameters.AddWithValue("@codBonificacao", bonificacaoC[i].codigo);
                                                comando.Parameters.AddWithValue("@iten", itemprod);
                                                comando.Parameters.AddWithValue("@codProduto", bonificacaoC[i].codProduto);
                                                comando.Parameters.AddWithValue("@codigoVendaC", codigoVendaC);
                                                comando.ExecuteNonQuery();
                                                comando.Parameters.Clear();
                                                conn.desconectar();
                                                atua = true;
                                            }

                                        }
                                        // Every matching row, qualifying or not, is tagged with
                                        // the bonus code in the grid and in VendaD, which then
                                        // keeps it out of a later price reduction through the
                                        // column 12 check.
                                        dgvProdutoaa.Rows[z].Cells[12].Value = bonificacaoC[i].codigo;
                                        conn.desconectar();
                                        conn.conectar();
                                        comando.CommandText = "update VendaD set CodBonificacaoC = @codBonificacao where Iten = @iten and CodProduto = @codProduto and CodigoVendaC = @codigoVendaC";
                                        comando.Parameters.Clear();
                                        comando.Parameters.AddWithValue("@codBonificacao", bonificacaoC[i].codigo);
                                        comando.Parameters.AddWithValue("@iten", itemprod);
                                        comando.Parameters.AddWithValue("@codProduto", bonificacaoC[i].codProduto);
                                        comando.Parameters.AddWithValue("@codigoVendaC", codigoVendaC);
                                        comando.ExecuteNonQuery();
                                        comando.Parameters.Clear();
                                        conn.desconectar();
                                    }
                                }



                            }
                        }
                    }
                    // Totals are recomputed once after all bonuses, and only when at least one
                    // bonus valid today was loaded.
                    atualizaTotais();
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Toggles indicadorDelivery between 0 and 1; the label is shown when the indicator becomes
        /// 0 and hidden when it becomes 1.
        /// </summary>
        private void deliveryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (indicadorDelivery == 0)
            {
                lblDelivery.Visible = false;
                indicadorDelivery = 1;
            }
            else
            {
                lblDelivery.Visible = true;
                indicadorDelivery = 0;
            }
        }

        /// <summary>
        /// Opens the Ticket application when the logged-in user holds the permission; otherwise it
        /// asks for another user's credentials through UsuarioSenha and checks those instead.
        /// </summary>
        private void ticketToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Principal.Classes.buscaPermissaoUsuario bpu = new Principal.Classes.buscaPermissaoUsuario();
            if (bpu.permissaoUsuario("Ticket", "MODULO", "TICKET", parametros.usuario, parametros.senhausuario, "VENDER", "ACESSAR APLICAÇÃO DE TICKET") == "S")
            {
                Principal.Aplicacoes.Ticket tk = new Principal.Aplicacoes.Ticket(parametros.CodEmpresa, parametros.usuario, posPrinter);
                tk.ShowDialog();
            }
            else
            {
                // Clearing these first lets the code tell a cancelled prompt, which leaves both
                // empty, from entered credentials.
                parametros.permissaousuario = "";
                parametros.permissaosenha = "";

                UsuarioSenha us = new UsuarioSenha("RECARGA TICKET");
                us.ShowDialog();

                string pdUsuarioTEF = parametros.permissaousuario;
                string pdSenhaTEF = parametros.permissaosenha;

                if (pdUsuarioTEF == "" && pdSenhaTEF == "")
                {
                    return;
                }

                // Only an explicit "N" blocks here; the dialog then still receives
                // parametros.usuario, the logged-in user, not the authorizing one.
                if (bpu.permissaoUsuario("Ticket", "MODULO", "TICKET", pdUsuarioTEF, pdSenhaTEF, "VENDER", "ACESSAR APLICAÇÃO DE TICKET") == "N")
                {
                    lblMensagem.Text = "Usuário não tem permissão para acessar o Ticket!";
                    return;
                }

                Principal.Aplicacoes.Ticket tk = new Principal.Aplicacoes.Ticket(parametros.CodEmpresa, parametros.usuario, posPrinter);
                tk.ShowDialog();

            }
        }

        /// <summary>
        /// Runs for each cell being formatted and turns the whole row blue when column 2 holds
        /// "Desconto:"; the column count check guards the index before it is read.
        /// </summary>
        private void dgvProdutoaa_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (dgvProdutoaa.Columns.Count > 2 && e.RowIndex >= 0)
            {
                // A null cell value becomes null through ?., which the next condition handles.
                var cellValue = dgvProdutoaa.Rows[e.RowIndex].Cells[2].Value?.ToString(); // Pega o valor da terceira célula (Produto)

                if (cellValue != null && cellValue.Contains("Desconto:")) // Verifica se contém "Desconto"
                {
                    dgvProdutoaa.Rows[e.RowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(21, 100, 148);
                }
            }
        }

        /// <summary>
        /// Recolors every grid row by the DescontoPDVA column: blue when it parses to a positive
        /// number, black otherwise, including empty or unparsable values.
        /// </summary>
        private void atualizaCorLinhaDataGridView()
        {

            string colunaDescontoPDV = "DescontoPDVA";
            foreach (DataGridViewRow row in dgvProdutoaa.Rows)
            {

                if (row.Cells[colunaDescontoPDV].Value != null && decimal.TryParse(row.Cells[colunaDescontoPDV].Value.ToString(), out decimal desconto) && desconto > 0) // Verifica se o desconto é maior que zero
                {
                    row.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(21, 100, 148); // Define a cor azul
                }
                else
                {
                    row.DefaultCellStyle.ForeColor = System.Drawing.Color.Black; // Define a cor preta ou outra cor padrão para linhas sem desconto
                }
            }
        }

        /// <summary>
        /// Runs the Scanntech discount check, the progressive discount check and the description
        /// insert, in that order, for the sale in txbVenda; nothing happens when that field is
        /// empty.
        /// </summary>
        private void aplicarDescontoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txbVenda.Text != "")
            {

                verificaDescontoScanntech(txbVenda.Text);
                verificaDescontoProgressivo(txbVenda.Text);
                insereDescricaoDesconto();
            }
        }

        /// <summary>
        /// Opens the basic customer form only for users holding the customer-registration
        /// permission; unlike the Ticket handler, no other user can authorize it.
        /// </summary>
        private void cadastroDeClienteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Principal.Classes.buscaPermissaoUsuario bpu = new Principal.Classes.buscaPermissaoUsuario();
            if (bpu.permissaoUsuario("cliente", "MODULO", "CLIENTE", parametros.usuario, parametros.senhausuario, "CADASTROS", "ACESSAR APLICAÇÃO DE CADASTRO DE CLIENTES") == "S")
            {
                CadClienteBasico cu = new CadClienteBasico("");
                cu.ShowDialog();
            }
            else
            {
                MessageBox.Show("Usuario não tem permissão para acessar a aplicação!");
            }
        }

        /// <summary>
        /// FuncoesPDV returns the chosen action in funcao; 0 is ignored, 1 to 14 dispatch to the
        /// matching action, and any other value shows an error message.
        /// </summary>
        private void funçõesToolStripMenuItem_Click(object sender, EventArgs e)
        {

            Principal.Aplicacoes.FuncoesPDV fpdv = new Principal.Aplicacoes.FuncoesPDV();
            fpdv.ShowDialog();
            if (fpdv.funcao != 0)
            {

                switch (fpdv.funcao)
                {
                    case (1):
                        CancelaIten();
                        break;
                    case (2):
                        cancelaVenda();
                        break;
                    case (3):
                        // Menu handlers are reused by calling them with a new object as sender and
                        // empty EventArgs rather than the real menu item.
                        consultarVendasToolStripMenuItem_Click(new object(), new EventArgs());
                        break;
                    case (4):
                        menuEmiteNFCe_Click(new object(), new EventArgs());
                        break;
                    case (5):
                        DescontoPDV();
                        break;
                    case (6):
                        toolConsultaPreco_Click(new object(), new EventArgs());
                        break;
                    case (7):
                        abrirGavetaToolStripMenuItem_Click(new object(), new EventArgs());
                        break;
                    case (8):
                        fecharCaixaToolStripMenuItem_Click(new object(), new EventArgs());
                        break;

                    case (9):
                        acréscimoNoCaixaToolStripMenuItem_Click(new object(), new EventArgs());
                        break;
                    case (10):
                        retiradaDoCaixaToolStripMenuItem_Click(new object(), new EventArgs());
                        break;
                    case (11):
                        transferênciaToolStripMenuItem_Click(new object(), new EventArgs());
                        break;
                    case (12):
                        trocaDeProdutosToolStripMenuItem_Click(new object(), new EventArgs());
                        break;
                    case (13):
                        produtosSemCódigoDeBarrasToolStripMenuItem_Click(new object(), new EventArgs());
                        break;
                    case (14):
                        acrescmioNaVendaToolStripMenuItem_Click(new object(), new EventArgs());
                        break;
                    default:
                        MessageBox.Show("Número fora do intervalo esperado.");
                        break;
                }
            }
        }

        /// <summary>
        /// Opens the TEF payment screen with fixed arguments plus the terminal settings pdIPTEF,
        /// pdEmpresaTEF and pdNumeroTermilanTEF, and warns when the dialog's aprovada is not true
        /// after it closes.
        /// </summary>
        private void configuraçãoTSLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Principal.Aplicacoes.PagamentoTEF pagtef = new Principal.Aplicacoes.PagamentoTEF(0, null, false, null, "", false, null, "", "", "", "", "", pdIPTEF, pdEmpresaTEF, pdNumeroTermilanTEF, string.Empty, "", 669, 1);
            pagtef.ShowDialog();
            if (pagtef.aprovada != true)
            {
                MessageBox.Show("Não foi possível cancelar o cartão, verifique!!!");
            }
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

    }
}
