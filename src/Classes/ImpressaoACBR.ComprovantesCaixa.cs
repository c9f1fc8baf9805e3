/*
 * Builds and prints cash-register receipts: a blind-closing report, opening and cash-addition
 * slips, and a pass-through for TEF card text. It also shows a graphical receipt for a receivables
 * settlement in a report form. The printer methods read the trailing-line count and the paper-cut
 * flag from the PDV section of the INI into shared class fields. Each one builds a single string
 * of ACBr PosPrinter markup and sends it to the printer it is given. Database reads go through the
 * shared conn object, opened and closed around each query. impressaoBaixaGrafico relies on
 * buscaDadosImpressaoRecibo to turn the settlement's comma-separated title codes into the table
 * its form displays.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using ZXing;

namespace Principal.Classes
{
    public partial class ImpressaoACBR
    {
        /// <summary>
        /// Prints the closing report for one register session (codigoCaixaC). For each payment type
        /// it sums the CaixaD movements by Tipo to get the amount the system expects. It reads the
        /// amounts the operator typed, stored in CaixaC, and prints both values with their
        /// difference. It then lists withdrawals and additions with their names, and the sale
        /// count. codigoEmpresa is used only for the ticket-control parameter; the hide flags use
        /// parametros.CodEmpresa.
        /// </summary>
        public void impressaoCaixaCego(string codigoCaixaC, ACBrLib.PosPrinter.ACBrPosPrinter posPrinter, string terminal, int codigoEmpresa)
        {
            // Any exception from here on, whether SQL, parsing or printer, ends in the message box
            // at the bottom, and nothing is printed unless the failure comes after the Imprimir
            // call.
            try
            {
                listaProdutos.Clear();
                // When the INI key is empty, the shared field keeps whatever value it already had,
                // so the trailing spacing can depend on earlier calls.
                if (iniCentralizador.IniReadValue("PDV", "LINHASFINALIMPRESSAO") != "")
                    quantidadeLinhasFinalImpressao = int.Parse(iniCentralizador.IniReadValue("PDV", "LINHASFINALIMPRESSAO"));
                cortaPapelImpressora = iniCentralizador.IniReadValue("PDV", "CORTA_PAPEL");

                // The shared comando gets the @codigoCaixaC parameter once here; every SUM query
                // below only swaps CommandText and relies on that parameter still being bound.
                comando.Connection = conn.conectar();
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@codigoCaixaC", codigoCaixaC);
                // Falls back to "N" when the parameter is not set; the ticket section of the
                // receipt is printed only when this value is exactly "S".
                string utilizaControleVendaPorTicket = pd.buscaParametroDinamico("UTILIZA_CONTROLE_VENDA_TICKET", codigoEmpresa, "PDV", "UTILIZA CONTROLE DE VENDA POR TICKET. S=SIM N=NÃO, PADRÃO:N", "N");
                conn.desconectar();

                #region pegar valores de abertura em dinheiro
                conn.conectar();
                // Opening cash: an empty set yields 0, and zero or positive sums pass through. A
                // negative sum matches no WHEN branch, so the CASE yields NULL. Its ToString is
                // empty, decimal.Parse throws, and the catch shows the error.
                comando.CommandText = "select case when sum(DIN) is null then 0 when sum(DIN) > 0 then sum(DIN) " +
                                      "when sum(DIN) = 0 then 0 end as Valor from CaixaD where CodCaixaC = " +
                                      "@codigoCaixaC and Tipo = 'ABERTURA'";
                SqlDataReader ABERTURADE001 = comando.ExecuteReader();
                ABERTURADE001.Read();
                var ValorAberturaDIN = decimal.Parse(ABERTURADE001["Valor"].ToString());
                conn.desconectar();
                #endregion

                #region Reservar Valores vendas em dinheiro
                conn.conectar();
                // Same pattern as every ">= 0" query below. With no matching rows the total is 0,
                // and with rows 30.00 and 20.00 it is 50.00. A negative total falls outside the
                // CASE and ends in the catch block.
                comando.CommandText = "select case when sum(DIN) is null then 0 when sum(DIN) >= 0 then sum(DIN)end as Valor from CaixaD where CodCaixaC = " +
                                        "@codigoCaixaC and Tipo = 'VENDA'";
                SqlDataReader vendaDIN001 = comando.ExecuteReader();
                vendaDIN001.Read();
                var vendasEmDinheiro = decimal.Parse(vendaDIN001["Valor"].ToString());
                conn.desconectar();
                #endregion

                #region Reservar Valores vendas em Crediario
                conn.conectar();
                comando.CommandText = "select case when sum(CRD) is null then 0 when sum(CRD) >= 0 then sum(CRD)end as Valor from CaixaD where CodCaixaC = " +
                                        "@codigoCaixaC and Tipo = 'VENDA'";
                SqlDataReader vendaCrediario001 = comando.ExecuteReader();
                vendaCrediario001.Read();
                var vendasEmCrediario = decimal.Parse(vendaCrediario001["Valor"].ToString());
                conn.desconectar();
                #endregion

                #region Reservar Valores vendas em cheque vista
                conn.conectar();
                comando.CommandText = "select case when sum(CHV) is null then 0 when sum(CHV) >= 0 then sum(CHV)end as Valor from CaixaD where CodCaixaC = " +
                                      "@codigoCaixaC and Tipo = 'VENDA'";
                SqlDataReader VendaChequeVista001 = comando.ExecuteReader();
                VendaChequeVista001.Read();
                var VendasChequeVista = decimal.Parse(VendaChequeVista001["Valor"].ToString());
                conn.desconectar();
                #endregion

                #region Reservar valores em retiradas cheque vista
                conn.conectar();
                comando.CommandText = "select case when sum(CHV) is null then 0 when sum(CHV) >= 0 then sum(CHV)end as Valor from CaixaD where CodCaixaC = " +
                                      "@codigoCaixaC and Tipo = 'RETIRADA'";
                SqlDataReader retirada1ChequeVista = comando.ExecuteReader();
                retirada1ChequeVista.Read();
                var retiradaChequeVista = decimal.Parse(retirada1ChequeVista["Valor"].ToString());
                conn.desconectar();
                #endregion

                #region Resevar valores venda em cheque a prazo
                conn.conectar();
                comando.CommandText = "select case when sum(CHP) is null then 0 when sum(CHP) >= 0 then sum(CHP)end as Valor from CaixaD where CodCaixaC = " +
                                      "@codigoCaixaC and Tipo = 'VENDA'";
                SqlDataReader venda1ChequePrazo = comando.ExecuteReader();
                venda1ChequePrazo.Read();
                var venda2ChequePrazo = decimal.Parse(venda1ChequePrazo["Valor"].ToString());
                conn.desconectar();
                #endregion

                #region Reservar valores em retiradas cheque prazo
                conn.conectar();
                comando.CommandText = "select case when sum(CHP) is null then 0 when sum(CHP) >= 0 then sum(CHP)end as Valor from CaixaD where CodCaixaC = " +
                                      "@codigoCaixaC and Tipo = 'RETIRADA'";
                SqlDataReader retirada1ChequePrazo = comando.ExecuteReader();
                retirada1ChequePrazo.Read();
                var retirada1ChequePrazo12 = decimal.Parse(retirada1ChequePrazo["Valor"].ToString());
                conn.desconectar();
                #endregion

                #region Reservar cartao de credito em vendas
                conn.conectar();
                comando.CommandText = "select case when sum(CRC) is null then 0 when sum(CRC) >= 0 then sum(CRC)end as Valor from CaixaD where CodCaixaC = " +
                                     "@codigoCaixaC and Tipo = 'VENDA'";
                SqlDataReader vendaCartaoCred00 = comando.ExecuteReader();
                vendaCartaoCred00.Read();
                var vendaCartaoCred001 = decimal.Parse(vendaCartaoCred00["Valor"].ToString());
                conn.desconectar();
                #endregion

                #region reservar valores pix em vendas
                conn.conectar();
                comando.CommandText = "select case when sum(PIX) is null then 0 when sum(PIX) >= 0 then sum(PIX)end as Valor from CaixaD where CodCaixaC = " +
                                      "@codigoCaixaC and Tipo = 'VENDA'";
                SqlDataReader VendaPIX00 = comando.ExecuteReader();
                VendaPIX00.Read();
                var VendasPIX = decimal.Parse(VendaPIX00["Valor"].ToString());
                conn.desconectar();
                #endregion

                #region reservar valores ticket em vendas
                conn.conectar();
                comando.CommandText = "select case when sum(TKT) is null then 0 when sum(TKT) >= 0 then sum(TKT)end as Valor from CaixaD where CodCaixaC = " +
                                      "@codigoCaixaC and Tipo = 'VENDA'";
                SqlDataReader VendaTicket00 = comando.ExecuteReader();
                VendaTicket00.Read();
                var VendasTicket = decimal.Parse(VendaTicket00["Valor"].ToString());
                conn.desconectar();
                #endregion

                #region reservar valores em recebimento
                conn.conectar();
                // The RECEBIMENTO block reads the six payment columns one after another. Each
                // value feeds both recebimentoTotal and the matching per-type total used for
                // conferencing.
                comando.CommandText = "select case when sum(DIN) is null then 0 when sum(DIN) >= 0 then sum(DIN)end as Valor from CaixaD where CodCaixaC = " +
                                      "@codigoCaixaC and Tipo = 'RECEBIMENTO'";
                SqlDataReader recebimentoDIN001 = comando.ExecuteReader();
                recebimentoDIN001.Read();
                var recebimentoEmDinheiro = decimal.Parse(recebimentoDIN001["Valor"].ToString());
                conn.desconectar();
                conn.conectar();
                comando.CommandText = "select case when sum(CHV) is null then 0 when sum(CHV) >= 0 then sum(CHV)end as Valor from CaixaD where CodCaixaC = " +
                                      "@codigoCaixaC and Tipo = 'RECEBIMENTO'";
                SqlDataReader recebimentoCHV001 = comando.ExecuteReader();
                recebimentoCHV001.Read();
                var recebimento2ChequeVista = decimal.Parse(recebimentoCHV001["Valor"].ToString());
                conn.desconectar();
                conn.conectar();
                comando.CommandText = "select case when sum(CHP) is null then 0 when sum(CHP) >= 0 then sum(CHP)end as Valor from CaixaD where CodCaixaC = " +
                                      "@codigoCaixaC and Tipo = 'RECEBIMENTO'";
                SqlDataReader recebimentoCHP001 = comando.ExecuteReader();
                recebimentoCHP001.Read();
                var recebimentoChequePrazo = decimal.Parse(recebimentoCHP001["Valor"].ToString());
                conn.desconectar();
                conn.conectar();
                comando.CommandText = "select case when sum(CRC) is null then 0 when sum(CRC) >= 0 then sum(CRC)end as Valor from CaixaD where CodCaixaC = " +
                                      "@codigoCaixaC and Tipo = 'RECEBIMENTO'";
                SqlDataReader recebimentoCRC001 = comando.ExecuteReader();
                recebimentoCRC001.Read();
                var recebimentoCartao = decimal.Parse(recebimentoCRC001["Valor"].ToString());
                conn.desconectar();
                conn.conectar();
                comando.CommandText = "select case when sum(PIX) is null then 0 when sum(PIX) >= 0 then sum(PIX)end as Valor from CaixaD where CodCaixaC = " +
                                         "@codigoCaixaC and Tipo = 'RECEBIMENTO'";
                SqlDataReader recebimentoPIX001 = comando.ExecuteReader();
                recebimentoPIX001.Read();
                var recebimentoPIX = decimal.Parse(recebimentoPIX001["Valor"].ToString());
                conn.desconectar();
                conn.conectar();
                comando.CommandText = "select case when sum(TKT) is null then 0 when sum(TKT) >= 0 then sum(TKT)end as Valor from CaixaD where CodCaixaC = " +
                                         "@codigoCaixaC and Tipo = 'RECEBIMENTO'";
                SqlDataReader recebimentoTicket001 = comando.ExecuteReader();
                recebimentoTicket001.Read();
                var recebimentoTicket = decimal.Parse(recebimentoTicket001["Valor"].ToString());
                conn.desconectar();
                #endregion

                #region Totais de vendas e recebimentos

                var VALORTOTAL = vendasEmDinheiro + vendasEmCrediario + VendasChequeVista + venda2ChequePrazo + vendaCartaoCred001 + VendasPIX + VendasTicket - retiradaChequeVista - retirada1ChequePrazo12;
                var recebimentoTotal = recebimentoEmDinheiro + recebimento2ChequeVista + recebimentoChequePrazo +
                                       recebimentoCartao + recebimentoPIX + recebimentoTicket;

                #endregion

                #region reservar valores envelope para conferencia
                conn.conectar();
                // Cash withdrawals are subtracted from the expected cash and also printed as the
                // "Retiradas" total; cheque withdrawals are not included here.
                comando.CommandText = "select case when sum(DIN) is null then 0 when sum(DIN) >= 0 then sum(DIN)end as Valor from CaixaD where CodCaixaC = " +
                                      "@codigoCaixaC and Tipo = 'RETIRADA'";
                SqlDataReader RetiradaDIN = comando.ExecuteReader();
                RetiradaDIN.Read();
                var retiradaEmDinheiro = decimal.Parse(RetiradaDIN["Valor"].ToString());
                conn.desconectar();
                #endregion

                #region reservar valores acrescimo para conferencia
                conn.conectar();
                comando.CommandText = "select case when sum(DIN) is null then 0 when sum(DIN) >= 0 then sum(DIN)end as Valor from CaixaD where CodCaixaC = " +
                                      "@codigoCaixaC and Tipo = 'ACRESCIMO'";
                SqlDataReader AcrescimoDIN = comando.ExecuteReader();
                AcrescimoDIN.Read();
                var acrescimoEmDinheiro = decimal.Parse(AcrescimoDIN["Valor"].ToString());
                conn.desconectar();
                #endregion

                #region
                conn.conectar();
                // Unlike the CASE queries, ISNULL keeps a negative sum instead of turning it into
                // NULL, so devolutions never fail to parse here.
                comando.CommandText = "select isnull(sum(DIN), 0) as Valor from CaixaD where CodCaixaC = " +
                                      "@codigoCaixaC and Tipo = 'DEVOLUCAO'";
                SqlDataReader DEVOLUCAOSDIN = comando.ExecuteReader();
                DEVOLUCAOSDIN.Read();
                decimal valorDevolucoesDIN = decimal.Parse(DEVOLUCAOSDIN["Valor"].ToString());
                conn.desconectar();
                #endregion

                #region Valor Total em caixa para conferencia
                // Expected cash in the drawer. Example: opening 100, cash sales 500, cash receipts
                // 50 and additions 20 give 670. Withdrawals of 200 and devolutions of 30 take it
                // to 440.
                var totalEmDinheiro = (vendasEmDinheiro + recebimentoEmDinheiro + ValorAberturaDIN + acrescimoEmDinheiro) - (retiradaEmDinheiro + valorDevolucoesDIN);
                var TOTALDINHEIRO = totalEmDinheiro;
                // Cheque, card and PIX totals add sales and receipts without subtracting
                // withdrawals. Crediário and ticket use sales only, so their receipts and
                // withdrawals do not change the expected value.
                var TOTALCHV = VendasChequeVista + recebimento2ChequeVista;
                var TOTALCHP = venda2ChequePrazo + recebimentoChequePrazo;
                var TOTALCARTAOCRED = vendaCartaoCred001 + recebimentoCartao;
                var TOTALCRD = vendasEmCrediario;
                var TOTALPIX = VendasPIX + recebimentoPIX;
                var TOTALTICKET = VendasTicket;
                // These stay at 0 when CaixaC has no row for the session, so every difference then
                // equals minus the expected total.
                decimal digitadoDinheiro = 0;
                decimal digitadoChequeVista = 0;
                decimal digitadoChequePrazo = 0;
                decimal digitadoCartaoCredito = 0;
                decimal digitadoCrediario = 0;
                decimal digitadoPIX = 0;
                decimal digitadoTicket = 0;
                #endregion
                #region Condição que verifica se o caixa está vazio
                conn.desconectar();
                // ISNULL makes every typed amount default to 0, so a field the operator left blank
                // still parses.
                string VerfCaixaEstaVazio = "SELECT isnull(DigitadoDIN,0) DigitadoDIN, isnull(DigitadoCHV,0) DigitadoCHV, isnull(DigitadoCHP,0) DigitadoCHP, isnull(DigitadoCRC,0) DigitadoCRC, isnull(DigitadoCRD,0) DigitadoCRD, isnull(DigitadoPIX,0) DigitadoPIX, isnull(DigitadoTicket,0) DigitadoTicket from CaixaC where Codigo = @codigoCaixaC";
                SqlCommand QUERYCaixavazio = new SqlCommand(VerfCaixaEstaVazio, conn.conectar());
                QUERYCaixavazio.Parameters.AddWithValue("@codigoCaixaC", codigoCaixaC);
                conn.conectar();
                SqlDataReader verificacaoCaixaEstaVazio = QUERYCaixavazio.ExecuteReader();
                if (verificacaoCaixaEstaVazio.HasRows)
                {
                    while (verificacaoCaixaEstaVazio.Read())
                    {
                        digitadoDinheiro = decimal.Parse(verificacaoCaixaEstaVazio["DigitadoDIN"].ToString());
                        digitadoChequeVista = decimal.Parse(verificacaoCaixaEstaVazio["DigitadoCHV"].ToString());
                        digitadoChequePrazo = decimal.Parse(verificacaoCaixaEstaVazio["DigitadoCHP"].ToString());
                        digitadoCartaoCredito = decimal.Parse(verificacaoCaixaEstaVazio["DigitadoCRC"].ToString());
                        digitadoCrediario = decimal.Parse(verificacaoCaixaEstaVazio["DigitadoCRD"].ToString());
                        digitadoPIX = decimal.Parse(verificacaoCaixaEstaVazio["DigitadoPIX"].ToString());
                        digitadoTicket = decimal.Parse(verificacaoCaixaEstaVazio["DigitadoTicket"].ToString());
                    }
                }
                conn.desconectar();
                #endregion

                #region Analise das diferenças do caixa quebrado
                // Typed minus expected: a positive value means more was counted than the system
                // recorded. Typed 450 against an expected 440 prints 10.00, and typed 430 prints
                // -10.00.
                var diferencaDINHEIRO = digitadoDinheiro - TOTALDINHEIRO;
                var diferencaCHEQUEVISTA = digitadoChequeVista - TOTALCHV;
                var diferencaCHEQUEPRAZO = digitadoChequePrazo - TOTALCHP;
                var diferencaCARTAOCREDITO = digitadoCartaoCredito - TOTALCARTAOCRED;
                var diferencaCREDIARIO = digitadoCrediario - TOTALCRD;
                var diferencaPIX = digitadoPIX - TOTALPIX;
                var diferencaTICKET = digitadoTicket - TOTALTICKET;
                #endregion
                conn.desconectar();
                #region Datas de abertura e fechamento
                var DATAHORAFECHFORMATADO = "";
                string DATAHORAABFORMATADO = "";
                // Style 103 gives dd/mm/yyyy; style 14 is cut to 8 characters, giving hh:mi:ss. If
                // DataHoraFechamento is NULL, the concatenation is NULL and the printed closing
                // time is blank.
                var dataHoraFecxQuery = "SELECT CONVERT(VARCHAR(10), DataHoraAbertura, 103) + ' '  + convert(VARCHAR(8), DataHoraAbertura, 14) as DataHoraAbertura, CONVERT(VARCHAR(10), DataHoraFechamento, 103) + ' '  + convert(VARCHAR(8), DataHoraFechamento, 14) as DataHoraFechamento from CaixaC where Codigo = @codigoCaixaC";
                SqlCommand verifDataHoraFec = new SqlCommand(dataHoraFecxQuery, conn.conectar());
                verifDataHoraFec.Parameters.AddWithValue("@codigoCaixaC", codigoCaixaC);
                conn.conectar();
                SqlDataReader veridqdataHoraFec = verifDataHoraFec.ExecuteReader();
                if (veridqdataHoraFec.HasRows)
                {
                    while (veridqdataHoraFec.Read())
                    {
                        DATAHORAFECHFORMATADO = veridqdataHoraFec["DataHoraFechamento"].ToString();
                        DATAHORAABFORMATADO = veridqdataHoraFec["DataHoraAbertura"].ToString();
                    }
                }
                conn.desconectar();

                #endregion

                #region "Bloco de montagem do cupom não fiscal"

                // The receipt is one string of printer markup tags and "\n" line breaks. Numbers
                // use "N2", so separators follow the current culture.
                var impressao = "</linha_dupla>\n";
                impressao += "</c><n> IMPRESSÃO DO CAIXA</N>\n";
                impressao += "</linha_dupla>\n";
                impressao += "</c><n> " + parametros.empresa + "</N>\n";
                impressao += "</c><n> Terminal/PDV : " + terminal + "</N>\n";
                impressao += "</c><n> Usuário Impressão: " + parametros.usuario + " </N>\n";
                impressao += "</c><n> Data Hora Abertura: " + DATAHORAABFORMATADO + " </N>\n";
                impressao += "</c><n> Data Hora Fechamento: " + DATAHORAFECHFORMATADO + " </N>\n";
                impressao += "</ae></linha_simples>\n";
                impressao += "</c><n> Dinheiro</N>\n";
                impressao += "</ae></linha_simples>\n";
                impressao += "</c><n> Digitado :             " + digitadoDinheiro.ToString("N2") + "</N>\n";
                impressao += "</c><n> Real :                 " + TOTALDINHEIRO.ToString("N2") + "</N>\n";
                impressao += "</c><n> Diferença :            " + diferencaDINHEIRO.ToString("N2") + "</N>\n";
                // Each hide flag shows its section only when the value is exactly "N". "S" or any
                // other value omits it, and the default is "N". Dinheiro, Cartão and PIX always
                // print.
                string ocultachvCaixaCego = pd.buscaParametroDinamico("OCULTA_CHV_CAIXA_CEGO", parametros.CodEmpresa, "CAIXA", "OCULTAR O CAMPO DE CHEQUE A VISTA PARA NÃO PEDIR NO MOMENTO DO FECHAMENTO DO CAIXA CEGO. S=SIM N=NÃO PADRÃO=N", "N");
                if (ocultachvCaixaCego == "N")
                {
                    impressao += "</ae></linha_simples>\n";
                    impressao += "</c><n> Cheque a Vista</N>\n";
                    impressao += "</ae></linha_simples>\n";
                    impressao += "</c><n> Digitado :             " + digitadoChequeVista.ToString("N2") + "</N>\n";
                    impressao += "</c><n> Real :                 " + TOTALCHV.ToString("N2") + "</N>\n";
                    impressao += "</c><n> Diferença :            " + diferencaCHEQUEVISTA.ToString("N2") + "</N>\n";
                }
                string ocultacrdCaixaCego = pd.buscaParametroDinamico("OCULTA_CHP_CAIXA_CEGO", parametros.CodEmpresa, "CAIXA", "OCULTAR O CAMPO DE CHEQUE A PRAZO PARA NÃO PEDIR NO MOMENTO DO FECHAMENTO DO CAIXA CEGO. S=SIM N=NÃO PADRÃO=N", "N");
                if (ocultacrdCaixaCego == "N")
                {
                    impressao += "</ae></linha_simples>\n";
                    impressao += "</c><n> Cheque a Prazo</N>\n";
                    impressao += "</ae></linha_simples>\n";
                    impressao += "</c><n> Digitado :             " + digitadoChequePrazo.ToString("N2") + "</N>\n";
                    impressao += "</c><n> Real :                 " + TOTALCHP.ToString("N2") + "</N>\n";
                    impressao += "</c><n> Diferença :            " + diferencaCHEQUEPRAZO.ToString("N2") + "</N>\n";
                }
                impressao += "</ae></linha_simples>\n";
                impressao += "</c><n> Cartão</N>\n";
                impressao += "</ae></linha_simples>\n";
                impressao += "</c><n> Digitado :             " + digitadoCartaoCredito.ToString("N2") + "</N>\n";
                impressao += "</c><n> Real :                 " + TOTALCARTAOCRED.ToString("N2") + "</N>\n";
                impressao += "</c><n> Diferença :            " + diferencaCARTAOCREDITO.ToString("N2") + "</N>\n";
                string ocultaCRCCaixaCego = pd.buscaParametroDinamico("OCULTA_CRD_CAIXA_CEGO", parametros.CodEmpresa, "CAIXA", "OCULTAR O CAMPO DE CREDIÁRIO PARA NÃO PEDIR NO MOMENTO DO FECHAMENTO DO CAIXA CEGO. S=SIM N=NÃO PADRÃO=N", "N");
                if (ocultaCRCCaixaCego == "N")
                {
                    impressao += "</ae></linha_simples>\n";
                    impressao += "</c><n> Crediário</N>\n";
                    impressao += "</ae></linha_simples>\n";
                    impressao += "</c><n> Digitado :             " + digitadoCrediario.ToString("N2") + "</N>\n";
                    impressao += "</c><n> Real :                 " + TOTALCRD.ToString("N2") + "</N>\n";
                    impressao += "</c><n> Diferença :            " + diferencaCREDIARIO.ToString("N2") + "</N>\n";
                }
                impressao += "</ae></linha_simples>\n";
                impressao += "</c><n> PIX</N>\n";
                impressao += "</ae></linha_simples>\n";
                impressao += "</c><n> Digitado :             " + digitadoPIX.ToString("N2") + "</N>\n";
                impressao += "</c><n> Real :                 " + TOTALPIX.ToString("N2") + "</N>\n";
                impressao += "</c><n> Diferença :            " + diferencaPIX.ToString("N2") + "</N>\n";
                // The ticket comparison appears only when ticket control is enabled, using the
                // parameter read at the start with codigoEmpresa.
                if (utilizaControleVendaPorTicket == "S")
                {
                    impressao += "</ae></linha_simples>\n";
                    impressao += "</c><n> Ticket</N>\n";
                    impressao += "</ae></linha_simples>\n";
                    impressao += "</c><n> Digitado :             " + digitadoTicket.ToString("N2") + "</N>\n";
                    impressao += "</c><n> Real :                 " + TOTALTICKET.ToString("N2") + "</N>\n";
                    impressao += "</c><n> Diferença :            " + diferencaTICKET.ToString("N2") + "</N>\n";
                }
                impressao += "</ae></linha_simples>\n";
                // This total covers cash withdrawals only, while the list below shows each
                // withdrawal's cash and cheque parts.
                impressao += "</c><n> Retiradas:             " + retiradaEmDinheiro.ToString("N2") + "</N>\n";
                impressao += "</ae></linha_simples>\n";
                conn.desconectar();
                #region lista de retiradas
                // ISNULL on the three amount columns lets the float.Parse calls below run on rows
                // where a column is empty.
                var verificaCaixaDRetiradaQuery = @"
    SELECT isnull(DIN,0) DIN, isnull(CHV,0) CHV, isnull(CHP,0) CHP, NomeCli
    FROM CaixaD
    WHERE CodCaixaC = @codigoCaixaC
      AND Tipo = 'RETIRADA'";

                SqlCommand verificaCaixaDRetirada = new SqlCommand(verificaCaixaDRetiradaQuery, conn.conectar());
                verificaCaixaDRetirada.Parameters.AddWithValue("@codigoCaixaC", codigoCaixaC);
                SqlDataReader dataReaderverificaCaixaDRetirada = verificaCaixaDRetirada.ExecuteReader();

                if (dataReaderverificaCaixaDRetirada.HasRows)
                {
                    while (dataReaderverificaCaixaDRetirada.Read())
                    {
                        // NomeCli is printed beside each amount, so one row can produce up to
                        // three lines, one per column greater than zero.
                        string n = dataReaderverificaCaixaDRetirada["NomeCli"].ToString();

                        // DIN
                        if (float.Parse(dataReaderverificaCaixaDRetirada["DIN"].ToString()) > 0)
                        {
                            // A row whose cash, CHV and CHP are all zero prints nothing.
                            float DIN = float.Parse(dataReaderverificaCaixaDRetirada["DIN"].ToString());
                            impressao += "</c><n> DIN " + DIN.ToString("N2") + " - " + n + "</N>\n";
                        }

                        // CHV
                        if (float.Parse(dataReaderverificaCaixaDRetirada["CHV"].ToString()) > 0)
                        {
                            float CHV = float.Parse(dataReaderverificaCaixaDRetirada["CHV"].ToString());
                            impressao += "</c><n> CHV " + CHV.ToString("N2") + " - " + n + "</N>\n";
                        }

                        // CHP
                        if (float.Parse(dataReaderverificaCaixaDRetirada["CHP"].ToString()) > 0)
                        {
                            float CHP = float.Parse(dataReaderverificaCaixaDRetirada["CHP"].ToString());
                            impressao += "</c><n> CHP " + CHP.ToString("N2") + " - " + n + "</N>\n";
                        }
                    }
                }

                conn.desconectar();
                #endregion
                impressao += "</ae></linha_simples>\n";
                impressao += "</c><n> Acréscimos:            " + acrescimoEmDinheiro.ToString("N2") + "</N>\n";
                impressao += "</ae></linha_simples>\n";
                conn.desconectar();
                // Lists each cash addition with its NomeCli, whatever its amount, under the
                // additions total printed above.
                string verificaCaixaDAcrescimoQUERY = "SELECT DIN, NomeCli from CaixaD where CodCaixaC = @codigoCaixaC and Tipo = 'ACRESCIMO'";
                SqlCommand verificaCaixaDAcrescimTIPO = new SqlCommand(verificaCaixaDAcrescimoQUERY, conn.conectar());
                verificaCaixaDAcrescimTIPO.Parameters.AddWithValue("@codigoCaixaC", codigoCaixaC);
                conn.conectar();
                SqlDataReader DataReaderverificaCaixaDAcrescimTIPO = verificaCaixaDAcrescimTIPO.ExecuteReader();
                if (DataReaderverificaCaixaDAcrescimTIPO.HasRows)
                {
                    while (DataReaderverificaCaixaDAcrescimTIPO.Read())
                    {
                        float DIN = float.Parse(DataReaderverificaCaixaDAcrescimTIPO["DIN"].ToString());
                        string NomeCli = DataReaderverificaCaixaDAcrescimTIPO["NomeCli"].ToString();
                        impressao += "</c><n> " + DIN.ToString("N2") + " - " + NomeCli + "</N>\n";
                    }
                    conn.desconectar();
                }
                conn.desconectar();
                #region verifica quantidade de vendas
                // COUNT always returns exactly one row, so the "Qtd Vendas" line is printed once,
                // and it shows 0 when there were no sales.
                var buscavendasxcliente = "select count(Codigo) Codigo from caixad where Tipo = 'VENDA' and CodCaixaC = @codigoCaixaC";
                SqlCommand vendasxcliente = new SqlCommand(buscavendasxcliente, conn.conectar());
                vendasxcliente.Parameters.AddWithValue("@codigoCaixaC", codigoCaixaC);
                conn.conectar();
                SqlDataReader buscarelatorio86 = vendasxcliente.ExecuteReader();
                if (buscarelatorio86.HasRows)
                {
                    while (buscarelatorio86.Read())
                    {
                        int TotalDeVendasInt = int.Parse(buscarelatorio86["Codigo"].ToString());
                        impressao += "</ae></linha_simples>\n";
                        impressao += "</c><n> Qtd Vendas:            " + TotalDeVendasInt.ToString() + "</N>\n";
                        impressao += "</ae></linha_simples>\n";
                    }
                }
                conn.desconectar();
                #endregion
                impressao += "\n";
                // Signature line with the printing user's name below it.
                impressao += "</c><n>       _____________________________     </N>\n";
                impressao += "</c><n>                " + parametros.usuario + "</N>\n";
                // The loop runs from 0 to the count inclusive, so a value of 3 appends 4 blank
                // lines to move the text past the cutter.
                for (int i = 0; i <= quantidadeLinhasFinalImpressao; i++)
                {
                    impressao += "\n";
                }

                // The whole receipt is sent in one call after all queries have finished; any
                // failure before this point prints nothing.
                posPrinter.Imprimir(impressao, false, true, true, 1);
                // The full-cut tag is sent only when CORTA_PAPEL is exactly "S".
                if (cortaPapelImpressora == "S")
                    posPrinter.ImprimirLinha("</corte_total>");
                #endregion
                #region "Caso ocorra error na execução"
            }
            catch (Exception exi)
            {
                // Shows only the exception message; the register session and the database are not
                // changed by this method.
                System.Windows.Forms.MessageBox.Show(exi.Message);
            }
            #endregion

        }
        /// <summary>
        /// Loads a BaixaReceber settlement, the titles it lists and the client's CPF. It then opens
        /// frmComprovanteBaixa modally with the values already formatted as strings. There is no
        /// try/catch, so any error reaches the caller.
        /// </summary>
        public void impressaoBaixaGrafico(string codigoBaixa)
        {
            conn.desconectar();
            float valorBaixa = 0;
            float valorFormaPagamento = 0;
            float acrescimo = 0;
            float desconto = 0;
            string codigoCliente = "";
            string nomeCliente = "";
            string codigoTitulos = "";
            int codigoEmpresa = 0;
            string dataBaixa = "";
            
            //Busca os valores do recibo
            string query01 = "select isnull(ValorBaixa,0) ValorBaixa, FormaPagamento, convert(varchar, DataBaixa, 103) as DataBaixa, isnull(Acrescimo,0) Acrescimo, isnull(Desconto,0) Desconto, CodCliente, NomeCliente, CodCliente, Titulos, CodEmp from BaixaReceber where Codigo = @codigoBaixa";
            // The query reads one settlement by code; Acrescimo, Desconto and ValorBaixa default
            // to 0 through ISNULL.
            SqlCommand comando = new SqlCommand(query01, conn.conectar());
            comando.Parameters.AddWithValue("@codigoBaixa", codigoBaixa);
            conn.conectar();

            using (IDataReader dr1 = comando.ExecuteReader())
            {
                // Read is not checked, so a code with no row makes the field access below throw.
                dr1.Read();

                valorBaixa = float.Parse(dr1["ValorBaixa"].ToString());
                acrescimo = float.Parse(dr1["Acrescimo"].ToString());
                desconto = float.Parse(dr1["Desconto"].ToString());
                codigoCliente = dr1["CodCliente"].ToString();
                nomeCliente = dr1["NomeCliente"].ToString();
                codigoTitulos = dr1["Titulos"].ToString();
                codigoEmpresa = int.Parse(dr1["CodEmp"].ToString());
                dataBaixa = dr1["DataBaixa"].ToString();
                // Amount before adjustments. A settlement of 105 with an addition of 10 and a
                // discount of 5 gives 105 − 10 + 5 = 100.
                valorFormaPagamento = valorBaixa - acrescimo + desconto;
            } conn.desconectar();

            //Busca os titulos para o Relatório
            DataTable dt = buscaDadosImpressaoRecibo(codigoTitulos);
            // The title table is built before the CPF lookup; both use conn independently.
            conn.desconectar();

            string cpf = "";
            // CPF of the settlement's client, read by CodCliente. A client with no row here makes
            // the field access throw after the unchecked Read.
            string query02 = "SELECT Cpf FROM Cliente WHERE codigo = @codigoCliente";
            SqlCommand comando1 = new SqlCommand(query02, conn.conectar());
            comando1.Parameters.AddWithValue("@codigoCliente", codigoCliente);
            conn.conectar();
            using (IDataReader dr2 = comando1.ExecuteReader())
            {
                dr2.Read();

                cpf = dr2["Cpf"].ToString();
            } conn.desconectar();
            // Client code and name are joined with "-". All amounts go to the form as "N2"
            // strings; the using block disposes the form once its modal dialog closes.
            using (Principal.Relatorios.frmComprovanteBaixa frmComprovanteBaixa = new Principal.Relatorios.frmComprovanteBaixa(codigoCliente + "-" + nomeCliente, dt, parametros.empresa, dataBaixa, codigoEmpresa.ToString(), valorFormaPagamento.ToString("N2"), acrescimo.ToString("N2"), desconto.ToString("N2"), valorBaixa.ToString("N2"), cpf))
                    {
                        frmComprovanteBaixa.ShowDialog();
                    }
        }
        /// <summary>
        /// Builds a four-column string table (code, movement date, due date, amount) for the given
        /// comma-separated ContaReceber codes. Only codes found in the database produce rows.
        /// </summary>
        private DataTable buscaDadosImpressaoRecibo(string titulos)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Codigo");
            dt.Columns.Add("DataMovimento");
            dt.Columns.Add("DataVencimento");
            dt.Columns.Add("Valor");
            conn.desconectar();
            // "12, 15" becomes ["12","15"] with parameters @titulo0 and @titulo1. A null list
            // becomes one empty code, and a trailing comma adds an empty code.
            string[] codigosTitulos = (titulos ?? "").Split(',').Select(t => t.Trim()).ToArray();
            string[] nomesParametros = codigosTitulos.Select((t, i) => "@titulo" + i).ToArray();
            // Only parameter names enter the SQL text, and the codes are bound as values in the
            // loop below. The query has no ORDER BY, so row order is whatever the database
            // returns.
            string queryb01 = "SELECT Codigo, Valor, ValorPago, convert(varchar, DataMovimento, 103) as DataMovimento, convert(varchar, DataVencimento, 103) as DataVencimento from ContaReceber where Codigo in (" + string.Join(", ", nomesParametros) + ")";
            SqlCommand comandob01 = new SqlCommand(queryb01, conn.conectar());
            for (int i = 0; i < codigosTitulos.Length; i++)
            {
                comandob01.Parameters.AddWithValue(nomesParametros[i], codigosTitulos[i]);
            }
            conn.conectar();
            SqlDataReader drb01 = comandob01.ExecuteReader();
            if (drb01.HasRows)
            {
                while (drb01.Read()) 
                { 
                    float valor = float.Parse(drb01["Valor"].ToString());
                    float valorpago = float.Parse(drb01["ValorPago"].ToString());

                    // The Valor column is filled from ValorPago formatted with "N2". The dates are
                    // already dd/mm/yyyy strings from CONVERT style 103.
                    dt.Rows.Add(new Object[]
                    {
                        drb01["Codigo"].ToString(),
                        drb01["DataMovimento"].ToString(),
                        drb01["DataVencimento"].ToString(),
                        valorpago.ToString("N2"),
                    });
                }
            }
            conn.desconectar();

            return dt;
        }
        /// <summary>
        /// Prints an opening-of-register slip without touching the database. The amount is printed
        /// exactly as the caller passes it in valorRetirada, and the date comes from the local
        /// clock.
        /// </summary>
        public void impressaoAberturaCaixa(string terminal, string valorRetirada, ACBrLib.PosPrinter.ACBrPosPrinter posPrinter)
        {
            try
            {
                listaProdutos.Clear();
                if (iniCentralizador.IniReadValue("PDV", "LINHASFINALIMPRESSAO") != "")
                    quantidadeLinhasFinalImpressao = int.Parse(iniCentralizador.IniReadValue("PDV", "LINHASFINALIMPRESSAO"));
                cortaPapelImpressora = iniCentralizador.IniReadValue("PDV", "CORTA_PAPEL");

                var impressao = "</linha_dupla>\n";
                impressao += "</c><n> ABERTURA DE CAIXA</N>\n";
                impressao += "</linha_dupla>\n";
                impressao += "</c><n> " + parametros.empresa + "</N>\n";
                impressao += "</c><n> PDV : " + terminal + "</N>\n";
                impressao += "</c><n> Usuário: " + parametros.usuario + " </N>\n";
                // Time of printing, not a stored opening time, so a reprint shows the current
                // moment.
                impressao += "</c><n> Data Abertura: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " </N>\n";
                impressao += "</c><n> Valor Abertura: " + valorRetirada + " </N>\n\n";
                impressao += "</c><n> Ass:____________________________________</N>\n";
                for (int i = 0; i <= quantidadeLinhasFinalImpressao; i++)
                {
                    impressao += "\n";
                }

                posPrinter.Imprimir(impressao, false, true, true, 1);
                if (cortaPapelImpressora == "S")
                    posPrinter.ImprimirLinha("</corte_total>");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Prints a cash-addition slip with the caller's amount and reason text as given. Its
        /// layout, trailing lines and cut rule are the same as the opening slip.
        /// </summary>
        public void impressaoAcrescimo(string terminal, string valorAcrescimo, string motivo, ACBrLib.PosPrinter.ACBrPosPrinter posPrinter)
        {
            try
            {
                listaProdutos.Clear();
                if (iniCentralizador.IniReadValue("PDV", "LINHASFINALIMPRESSAO") != "")
                    quantidadeLinhasFinalImpressao = int.Parse(iniCentralizador.IniReadValue("PDV", "LINHASFINALIMPRESSAO"));
                cortaPapelImpressora = iniCentralizador.IniReadValue("PDV", "CORTA_PAPEL");

                var impressao = "</linha_dupla>\n";
                impressao += "</c><n> ACRÉSCIMO</N>\n";
                impressao += "</linha_dupla>\n";
                impressao += "</c><n> " + parametros.empresa + "</N>\n";
                impressao += "</c><n> PDV : " + terminal + "</N>\n";
                impressao += "</c><n> Usuário: " + parametros.usuario + " </N>\n";
                impressao += "</c><n> Data Acréscimo: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " </N>\n";
                impressao += "</c><n> Valor Acréscimo: " + valorAcrescimo + " </N>\n";
                impressao += "</c><n> Motivo: " + motivo + " </N>\n\n";
                impressao += "</c><n> Ass:____________________________________</N>\n";
                for (int i = 0; i <= quantidadeLinhasFinalImpressao; i++)
                {
                    impressao += "\n";
                }

                posPrinter.Imprimir(impressao, false, true, true, 1);
                if (cortaPapelImpressora == "S")
                    posPrinter.ImprimirLinha("</corte_total>");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Prints text already formatted by the TEF flow, adding trailing lines and a cut. It does
        /// not add a header or a signature.
        /// </summary>
        public void impressaoTEF(string impressao, ACBrLib.PosPrinter.ACBrPosPrinter posPrinter)
        {
            try
            {
                if (iniCentralizador.IniReadValue("PDV", "LINHASFINALIMPRESSAO") != "")
                    quantidadeLinhasFinalImpressao = int.Parse(iniCentralizador.IniReadValue("PDV", "LINHASFINALIMPRESSAO"));
                cortaPapelImpressora = iniCentralizador.IniReadValue("PDV", "CORTA_PAPEL");

                // Eight extra lines are added on top of the INI count and written back into the
                // shared field. When the INI key is empty, the stored count grows by 8 with each
                // call and carries over to the other receipts.
                quantidadeLinhasFinalImpressao = quantidadeLinhasFinalImpressao + 8;
                for (int i = 0; i <= quantidadeLinhasFinalImpressao; i++)
                {
                    impressao += Environment.NewLine;
                }
                // Here the cut comes from CortarPapel, issued on every call without the
                // CORTA_PAPEL check the other receipts use.
                posPrinter.Imprimir(impressao, true, true, true, 1);
                posPrinter.CortarPapel(false);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
    }
}
