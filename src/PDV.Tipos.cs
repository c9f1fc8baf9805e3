/*
 * Nested property-bag types for the PDV form plus a background loop that watches for pending
 * integration orders. Every 15 seconds `busca_integracao` counts the `VendaIntegracaoC` rows with
 * `Situacao = 'P'` for the current company. It then updates `btnIntegracao` on the UI thread,
 * showing a red "Delivery (n)" button while orders are pending and hiding it otherwise. The
 * `alertaIntegracao` field, shared across passes, makes the sound play only once each time the
 * count rises from zero.
 */
using ACBrLib.Core.Integrador;
using MetroFramework;
using Newtonsoft.Json;
using pix_payload_generator.net.MerchantAccount;
using pix_payload_generator.net.MerchantAccountInfo;
using pix_payload_generator.net.PaymentPayload;
using Principal;
using Principal.Classes;
using QRCoder;
using RestSharp;
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.IO.Compression;
using System.Linq;
using System.Management;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows.Forms;
using Unimake.Business.DFe.Servicos;
using Unimake.Business.DFe.Servicos.MDFe;
using Unimake.Business.DFe.Servicos.NFCe;
using Unimake.Unidanfe;
using ZXing.QrCode;

namespace Principal
{
    public partial class PDV : Form
    {
        /// <summary>
        /// Per-item discount record; quantidadeDescontada starts at 0 rather than being left unset
        /// by callers.
        /// </summary>
        private class produtosVendaDesconto
        {
            public int iten { get; set; }

            public int codigoProduto { get; set; }

            public decimal quantidade { get; set; }

            public decimal descontoAplicado { get; set; }

            public decimal quantidadeDescontada { get; set; } = 0;
        }
        private class produtosDesconto
        {
            public int codigoProduto { get; set; }

            public int multiplo { get; set; }

            public decimal descontoMultiplo { get; set; }
        }

        /// <summary>
        /// Public, unlike the discount and bonus records, so these Scanntech and sale types can
        /// appear in members visible outside the form.
        /// </summary>
        public class produtosPromocaoScanntech
        {
            public string EAN { get; set; }

            public decimal quantidade { get; set; }
        }

        public class produtosPresente
        {
            public string EAN { get; set; }
        }

        /// <summary>
        /// Only the prices, quantity and desconto are decimals; codes, item and descontoScanntech
        /// are kept as text.
        /// </summary>
        public class produtosVenda
        {
            public string codigoVendaD { get; set; }

            public decimal precounitario { get; set; }

            public decimal qtd { get; set; }

            public decimal precototal { get; set; }

            public string item { get; set; }

            public string codigoBarras { get; set; }

            public decimal desconto { get; set; }

            public string codigoProduto { get; set; }

            public string codigoPromocaoScanntechC { get; set; }

            public string descontoScanntech { get; set; }
        }

        /// <summary>
        /// limite and paga are integers, while preco and desconto are decimal amounts.
        /// </summary>
        public class promocaoScanntech
        {
            public string codigo { get; set; }

            public string id { get; set; }

            public string tipo { get; set; }

            public int limite { get; set; }

            public decimal preco { get; set; }

            public decimal desconto { get; set; }

            public int paga { get; set; }
        }

        private class bonificacaoC
        {
            public string codigo { get; set; }

            public string tipo { get; set; }

            public string descricao { get; set; }

            public string codProduto { get; set; }

            public decimal quantidade { get; set; }
        }

        /// <summary>
        /// bateuQuantidade is a plain flag that defaults to false until code sets it.
        /// </summary>
        private class bonificacaoProduto
        {
            public string codProduto { get; set; }

            public decimal quantidade { get; set; }

            public bool bateuQuantidade { get; set; }
        }

        /// <summary>
        /// Never returns, because the loop has no exit. Being async void, it resumes after each
        /// delay on the caller's synchronization context. It catches every exception inside the
        /// loop, so a failed pass only logs and waits for the next one.
        /// </summary>
        private async void busca_integracao()
        {
            while (true)
            {
                {
                    try
                    {
                        // Closes any connection still held so each pass starts from a fresh open.
                        conn.desconectar();
                        // COUNT returns exactly one row even when nothing matches, so the read
                        // loop runs once per pass with 0 or more.
                        string sql = "select COUNT(Codigo) as Codigo from VendaIntegracaoC where Situacao = 'P' and CodEmp = @CodEmp";
                        conn.conectar();
                        SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                        // The company code is bound as a string parameter, so it is never
                        // concatenated into the SQL text.
                        cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa.ToString());
                        SqlDataReader rd = cmd.ExecuteReader();
                        if (rd.HasRows)
                        {
                            while (rd.Read())
                            {
                                // The count comes back under the alias Codigo, which is reused
                                // from the column name.
                                int qtd = int.Parse(rd["Codigo"].ToString());
                                // Invoke runs the block on the button's UI thread and waits for
                                // it, since controls must not be changed from another thread.
                                btnIntegracao.Invoke(new MethodInvoker(delegate
                                {
                                    if (qtd > 0)
                                    {
                                        btnIntegracao.Visible = true;
                                        btnIntegracao.BackColor = Color.FromArgb(220, 53, 69);
                                        btnIntegracao.ForeColor = Color.White;
                                        btnIntegracao.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
                                        btnIntegracao.Text = string.Format("Delivery ({0})", qtd);
                                        // Latch so the sound plays only on the transition to a
                                        // positive count. For counts 2, 3, 0, 1 over four passes,
                                        // it plays at 2, stays silent at 3, resets at 0 and plays
                                        // again at 1.
                                        if (!alertaIntegracao)
                                        {
                                            alertaIntegracao = true;
                                            reproduzirsom();
                                        }
                                    }
                                    else
                                    {
                                        // Re-arms the latch so the next pending order triggers the
                                        // sound again.
                                        alertaIntegracao = false;
                                        btnIntegracao.BackColor = Color.FromArgb(52, 152, 219);
                                        btnIntegracao.ForeColor = Color.White;
                                        btnIntegracao.Text = "Delivery";
                                        btnIntegracao.Visible = false;
                                    }
                                }));
                            }
                        }
                        else
                        {
                            btnIntegracao.Invoke(new MethodInvoker(delegate
                            {
                                btnIntegracao.BackColor = Color.LightCyan;
                                btnIntegracao.Text = "Integração";
                                btnIntegracao.Visible = false;
                            }));
                        }
                        // Only reached when the query succeeds; an exception jumps straight to the
                        // catch.
                        conn.desconectar();
                    }
                    catch (Exception ex)
                    {
                        // Errors go only to the console, with no message shown to the operator.
                        Console.WriteLine("Erro na busca de integração: " + ex.Message);
                    }
                }
                // The delay sits outside the try, so the 15-second interval holds after failures
                // too and the loop never spins.
                await Task.Delay(TimeSpan.FromSeconds(15.0));
            }
        }

        /// <summary>
        /// Holds a recipe line with quantity, raw-material cost, total cost and a percentage.
        /// </summary>
        private class ProdutoReceitaPdv
        {
            public string CodProduto { get; set; }
            public decimal Quantidade { get; set; }
            public decimal CustoMP { get; set; }
            public decimal CustoTotal { get; set; }
            public decimal Percentual { get; set; }
        }

        /// <summary>
        /// Raw-material line of a recipe, carrying unit and total cost next to the sale price.
        /// </summary>
        private class MateriaPrimaReceitaPdv
        {
            public string CodProduto { get; set; }
            public decimal Quantidade { get; set; }
            public decimal Percentual { get; set; }
            public decimal CustoUnitario { get; set; }
            public decimal CustoTotal { get; set; }
            public decimal PrecoVenda { get; set; }
        }
    }
}
