/*
 * Runs a one-click Scanntech synchronization for the current company and writes each step, with a
 * timestamp, to the window's log. The click handler reads the SCANNTECH parameters and then works
 * in a fixed order. Resend requests first reset sales to pending, and pending finalized sales go
 * out in one lot per terminal and are marked as sent. Closings go out per terminal and date after
 * their cancellations, and promotions are fetched last. Resetting before the pending query lets
 * reset sales go out in the same run. Sending sales before choosing closings lets yesterday's
 * newly sent terminals get a closing.
 */
using Principal.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace Principal.Aplicacoes
{
    /// <summary>
    /// Integração Scanntech da empresa pela classe Scanntech, com o seu LogIntegracao na tela: atende
    /// os pedidos de reenvio (vendas voltam a pendentes, fechamentos são reenviados), envia as vendas
    /// finalizadas ainda não enviadas em um lote por caixa, envia o fechamento do dia anterior de cada
    /// caixa, precedido em um lote dos cancelamentos de vendas já enviadas que ele conta, e grava as
    /// promoções aceitas (PromocoesScanntechC/D e Beneficios, que o PDV aplica),
    /// desativando as rejeitadas. Endereço e credenciais nos parâmetros dinâmicos do grupo SCANNTECH.
    /// </summary>
    public partial class IntegracaoScanntech : Form
    {
        /// <summary>
        /// Shared by every executa call, which reconnects and clears parameters each time, so
        /// nothing from one statement carries into the next.
        /// </summary>
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();
        BuscaParametroDinamico pd = new BuscaParametroDinamico();

        public IntegracaoScanntech()
        {
            InitializeComponent();
        }

        private void IntegracaoScanntech_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>
        /// Also subscribed to Scanntech.LogIntegracao, so messages raised by that class land in the
        /// same log box.
        /// </summary>
        private void registra(string mensagem)
        {
            txbLog.AppendText(DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " " + mensagem + Environment.NewLine);
        }

        private void btnSincronizar_Click(object sender, EventArgs e)
        {
            int codigoEmpresa = parametros.CodEmpresa;
            string url = pd.buscaParametroDinamico("SCANNTECH_URL", codigoEmpresa, "SCANNTECH", "ENDEREÇO DA API DA SCANNTECH (EXEMPLO: https://servidor:porta)", "");
            string empresa = pd.buscaParametroDinamico("SCANNTECH_ID_EMPRESA", codigoEmpresa, "SCANNTECH", "CÓDIGO DA EMPRESA NA SCANNTECH", "");
            // The store code defaults to "1" and is parsed with int.Parse at each call; a
            // non-numeric value throws inside the try and ends the run at the error log.
            string loja = pd.buscaParametroDinamico("SCANNTECH_LOJA", codigoEmpresa, "SCANNTECH", "CÓDIGO DO LOCAL (LOJA) NA SCANNTECH", "1");
            string usuario = pd.buscaParametroDinamico("SCANNTECH_USUARIO", codigoEmpresa, "SCANNTECH", "USUÁRIO DA API DA SCANNTECH", "");
            string senha = pd.buscaParametroDinamico("SCANNTECH_SENHA", codigoEmpresa, "SCANNTECH", "SENHA DA API DA SCANNTECH", "");
            // Only the URL and company code are required; an empty user or password is passed on
            // as is.
            if (url == "" || empresa == "")
            {
                MessageBox.Show("Informe os parâmetros SCANNTECH_URL e SCANNTECH_ID_EMPRESA nos parâmetros dinâmicos!", "Scanntech", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            Scanntech scanntech = new Scanntech();
            scanntech.LogIntegracao += registra;
            // Disabled for the whole run so a second click cannot start an overlapping sync;
            // finally re-enables it even after an error.
            btnSincronizar.Enabled = false;
            try
            {
                var reenvioVendas = scanntech.solicitacaoReenvioVendas(url, empresa, int.Parse(loja), usuario, senha);
                if (reenvioVendas.Success)
                    foreach (var pedido in reenvioVendas.Result)
                    {
                        // A null terminal in the request maps to terminal 0, and only the date
                        // part of Fecha is compared with DataMovimento.
                        executa("UPDATE VendaC SET EnviadoScanntech = 'N' WHERE CodEmp = @CodEmp AND Terminal = @Terminal AND DataMovimento = @Data",
                            "@CodEmp", codigoEmpresa, "@Terminal", pedido.CodigoCaja ?? 0, "@Data", pedido.Fecha.Date);
                        registra("Reenvio de vendas solicitado: caixa " + pedido.CodigoCaja + " em " + pedido.Fecha.ToShortDateString());
                    }

                // ISNULL counts never-marked sales as pending. Ordering by Terminal then Codigo
                // keeps codes ascending inside each group: rows (1,10), (1,11), (2,5) give lot 1
                // with sales 10 and 11 and lot 2 with sale 5.
                DataTable vendas = SelecaoRegistro.Consultar("SELECT Codigo, Terminal FROM VendaC WHERE CodEmp = @CodEmp AND Status = 'F' AND ISNULL(EnviadoScanntech, 'N') <> 'S' ORDER BY Terminal, Codigo",
                    "@CodEmp", codigoEmpresa);
                foreach (var caixa in vendas.Rows.Cast<DataRow>().GroupBy(v => Convert.ToInt32(v["Terminal"])))
                {
                    List<Scanntech.VendaJson> lote = caixa.Select(v => scanntech.criarVendas(v["Codigo"].ToString())).ToList();
                    // A failed lot is skipped without marking, so its sales stay pending and are
                    // picked up again on the next run.
                    if (!scanntech.enviaLoteVendasScanntech(url, empresa, int.Parse(loja), usuario, senha, lote, caixa.Key).Success)
                        continue;
                    foreach (DataRow venda in caixa)
                        executa("UPDATE VendaC SET EnviadoScanntech = 'S' WHERE Codigo = @Codigo", "@Codigo", venda["Codigo"]);
                    registra("Lote enviado: caixa " + caixa.Key + ", " + lote.Count + " venda(s)");
                }

                var reenvioFechamentos = scanntech.solicitacaoReenvioMovimentos(url, empresa, int.Parse(loja), usuario, senha);
                // A failed resend query contributes no closings, but yesterday's terminals are
                // still added below.
                List<Scanntech.retornoReenvio> fechamentos = reenvioFechamentos.Success ? reenvioFechamentos.Result : new List<Scanntech.retornoReenvio>();
                foreach (DataRow caixa in SelecaoRegistro.Consultar("SELECT DISTINCT Terminal FROM VendaC WHERE CodEmp = @CodEmp AND DataMovimento = @Data AND EnviadoScanntech = 'S'",
                    "@CodEmp", codigoEmpresa, "@Data", DateTime.Today.AddDays(-1)).Rows)
                    fechamentos.Add(new Scanntech.retornoReenvio { CodigoCaja = Convert.ToInt32(caixa["Terminal"]), Fecha = DateTime.Today.AddDays(-1) });
                // Keeps the first entry per terminal and date, so a resend request for yesterday's
                // terminal 2 and the terminal 2 found by the query yield a single closing.
                fechamentos = fechamentos.GroupBy(f => new { f.CodigoCaja, f.Fecha.Date }).Select(f => f.First()).ToList();
                foreach (var fechamento in fechamentos)
                {
                    // Cancellations travel through the same lot call as sales, built by
                    // criarCancelamentoVendas, and only those flagged as belonging to previously
                    // sent sales count for this terminal and date.
                    List<Scanntech.VendaJson> cancelamentos = SelecaoRegistro.Consultar("SELECT CodVendaC FROM VendaCancelamentoC WHERE CodEmp = @CodEmp AND Terminal = @Terminal AND DataMovimento = @Data " +
                        "AND Status = 'F' AND VendaEnviadaScanntechAnteriormente = 'S' ORDER BY CodVendaC", "@CodEmp", codigoEmpresa, "@Terminal", fechamento.CodigoCaja ?? 0, "@Data", fechamento.Fecha.Date)
                        .Rows.Cast<DataRow>().Select(c => scanntech.criarCancelamentoVendas(c["CodVendaC"].ToString())).ToList();
                    if (cancelamentos.Count > 0)
                    {
                        // If the cancellation lot fails, the closing for that terminal and date is
                        // skipped as well, so a closing is never sent after its cancellations
                        // failed.
                        if (!scanntech.enviaLoteVendasScanntech(url, empresa, int.Parse(loja), usuario, senha, cancelamentos, fechamento.CodigoCaja ?? 0).Success)
                            continue;
                        registra("Cancelamentos enviados: caixa " + fechamento.CodigoCaja + ", " + cancelamentos.Count + " cancelamento(s)");
                    }
                    // Only a successful closing is logged here; a failure just moves on to the
                    // next terminal.
                    if (scanntech.enviaFechamento(url, empresa, int.Parse(loja), usuario, senha, fechamento.CodigoCaja ?? 0, fechamento.Fecha.ToString("yyyy-MM-dd"), codigoEmpresa, "").Success)
                        registra("Fechamento enviado: caixa " + fechamento.CodigoCaja + " em " + fechamento.Fecha.ToShortDateString());
                }

                var aceitas = scanntech.ConsultaPromocao(url, empresa, loja, usuario, senha);
                if (aceitas.Success && aceitas.Result.results != null)
                    foreach (Scanntech.Result promocao in aceitas.Result.results)
                        gravaPromocao(promocao);
                var rejeitadas = scanntech.ConsultaPromocaoRejeitadas(url, empresa, loja, usuario, senha);
                // Rejected promotions are matched by their Scanntech ID and set to status I; an ID
                // never stored changes no rows.
                if (rejeitadas.Success && rejeitadas.Result.results != null)
                    foreach (Scanntech.Result promocao in rejeitadas.Result.results)
                        executa("UPDATE PromocoesScanntechC SET Status = 'I' WHERE ID = @ID", "@ID", promocao.id);
                // A failed query counts as zero, and the counts come from the reported total, not
                // from the rows written.
                registra("Promoções: " + (aceitas.Success ? aceitas.Result.total : 0) + " aceita(s), " + (rejeitadas.Success ? rejeitadas.Result.total : 0) + " rejeitada(s)");
            }
            catch (Exception erro)
            {
                // Any exception ends the remaining steps of this run; statements already executed
                // stay applied.
                registra("ERRO SCANNTECH | " + erro.Message);
            }
            finally
            {
                btnSincronizar.Enabled = true;
            }
        }

        // Promoção aceita ainda não gravada: cabeçalho, produtos das condições (EAN e quantidade) e
        // produtos dos benefícios.
        private void gravaPromocao(Scanntech.Result promocao)
        {
            // An ID already stored is skipped, so a promotion that Scanntech later changes keeps
            // its first stored version.
            if (SelecaoRegistro.Consultar("SELECT Codigo FROM PromocoesScanntechC WHERE ID = @ID", "@ID", promocao.id).Rows.Count > 0)
                return;

            // Missing details become an empty object, so payment, price and discount are stored as
            // 0 and no product rows are written.
            Scanntech.Detalles detalhes = promocao.detalles ?? new Scanntech.Detalles();
            executa("INSERT INTO PromocoesScanntechC (ID, TipoFinal, LimitePromocional, Paga, Preco, Desconto, Status, VigenciaDesde, VigenciaAte) " +
                "VALUES (@ID, @TipoFinal, @LimitePromocional, @Paga, @Preco, @Desconto, 'A', @VigenciaDesde, @VigenciaAte)",
                "@ID", promocao.id, "@TipoFinal", promocao.tipo ?? "", "@LimitePromocional", promocao.limitePromocionesPorTicket, "@Paga", detalhes.paga ?? 0,
                "@Preco", detalhes.precio ?? 0, "@Desconto", detalhes.descuento ?? 0, "@VigenciaDesde", promocao.vigenciaDesde, "@VigenciaAte", promocao.vigenciaHasta);
            // The existence check found no row with this ID, so the row just inserted is the only
            // one and MAX returns its Codigo, the key for the detail rows.
            object codigo = SelecaoRegistro.Consultar("SELECT MAX(Codigo) FROM PromocoesScanntechC WHERE ID = @ID", "@ID", promocao.id).Rows[0][0];

            // Each article of each condition item gets its own row carrying the item's quantity:
            // an item with cantidad 3 and two barcodes gives two rows with Quantidade 3.
            foreach (Scanntech.Item item in detalhes.condiciones?.items ?? new List<Scanntech.Item>())
                foreach (Scanntech.Articulo artigo in item.articulos ?? new List<Scanntech.Articulo>())
                    executa("INSERT INTO PromocoesscanntechD (CodPromocoesScanntechC, EAN, Quantidade) VALUES (@Codigo, @EAN, @Quantidade)",
                        "@Codigo", codigo, "@EAN", artigo.codigoBarras ?? "", "@Quantidade", item.cantidad);
            // Benefit articles are stored by barcode only, without a quantity.
            foreach (Scanntech.Item item in detalhes.beneficios?.items ?? new List<Scanntech.Item>())
                foreach (Scanntech.Articulo artigo in item.articulos ?? new List<Scanntech.Articulo>())
                    executa("INSERT INTO PromocoesscanntechBeneficios (CodPromocoesScanntechC, EAN) VALUES (@Codigo, @EAN)",
                        "@Codigo", codigo, "@EAN", artigo.codigoBarras ?? "");
        }

        private void executa(string sql, params object[] valores)
        {
            try
            {
                conn.desconectar();
                comando.Connection = conn.conectar();
                // Cleared because the command is shared; otherwise parameters from earlier
                // statements would accumulate.
                comando.Parameters.Clear();
                comando.CommandText = sql;
                for (int i = 0; i + 1 < valores.Length; i += 2)
                    comando.Parameters.AddWithValue(valores[i].ToString(), valores[i + 1]);
                comando.ExecuteNonQuery();
            }
            finally
            {
                // Runs even when ExecuteNonQuery throws, and the exception still reaches the
                // caller's catch.
                conn.desconectar();
            }
        }
    }
}
