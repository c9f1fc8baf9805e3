/*
 * Builds the main MDI window's startup state. abreMenu reads company-level dynamic parameters
 * through pd and uses them to hide menu items and alert buttons, fill the status labels, and set
 * up the POS printer or the serial scale. It also counts pending alerts with SQL queries and opens
 * the dialogs that need attention. Most queries share the conn/comando pair, disconnecting and
 * reconnecting around each step, while the alert counters open their own ConexaoNova connection in
 * using blocks. Long-running work runs off the UI thread: contingency sending loops on a pool
 * task, and the Liberacao window gets its own STA thread. The firewall helpers add an allow rule
 * for a port only when no enabled rule with the same protocol and direction already lists it.
 */
using ACBrLib.Core;
using ACBrLib.Mail.ConfigMail;
using ACBrLib.PosPrinter;
using ACBrLib.PosPrinter.BobinaCost;
using BarcodeLib;
using BarcodeStandard;
using ComboBox = System.Windows.Forms.ComboBox;
using RadioButton = System.Windows.Forms.RadioButton;
using Encoding = System.Text.Encoding;
using Font = System.Drawing.Font;
using Image = System.Drawing.Image;
using MessageBox = System.Windows.Forms.MessageBox;
using Point = System.Drawing.Point;
using Principal.Aplicacoes;
using Principal.Classes;
using RestSharp.Serializers;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using Unimake.DFe.Utility;

namespace Principal
{
    public partial class frmPrincipal : Form
    {

        /// <summary>
        /// Abre o menu da aplicação, com botões/barras de acesso aos sistemas, opções 

        /// </summary>
        private void abreMenu()
        {

            #region BackGroundFundo

            // Paints the MDI client area, the container behind child forms, with the form's own
            // color; only the first MdiClient found is changed.
            foreach (Control c in this.Controls)
            {
                if (c is MdiClient)
                {
                    MdiClient mdiClient = (MdiClient)c;
                    mdiClient.BackColor = this.BackColor;
                    break;
                }
            }
            #endregion

            #region PortasFirewall

            try
            {
                // Each port is checked before it is added, so repeated startups do not stack
                // duplicate rules. Any COM or permission failure from either helper is caught
                // below and only shown as a message, and the rest of the startup continues.
                if (!IsPortOpen(1433, "TCP", NetFwTypeLib.NET_FW_RULE_DIRECTION_.NET_FW_RULE_DIR_IN))
                    OpenPort(1433, "TCP", NetFwTypeLib.NET_FW_RULE_DIRECTION_.NET_FW_RULE_DIR_IN);

                if (!IsPortOpen(1434, "UDP", NetFwTypeLib.NET_FW_RULE_DIRECTION_.NET_FW_RULE_DIR_IN))
                    OpenPort(1434, "UDP", NetFwTypeLib.NET_FW_RULE_DIRECTION_.NET_FW_RULE_DIR_IN);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }

            #endregion

            lblServidor.Text = ini.IniReadValue("CONEXAO", "Servidor");
            lblBanco.Text = ini.IniReadValue("CONEXAO", "Banco");

            // comando keeps this connection object; later steps reuse comando after calling
            // conn.conectar() again.
            comando.Connection = conn.conectar();

            fechamento_venda_separado = pd.buscaParametroDinamico("FECHAMENTO_VENDA_SEPARADO", parametros.CodEmpresa, "VENDA", "UTILIZA FECHAMENTO DE VENDAS SEPARADO (MÓDULO DE FECHAMENTO DE VENDA) AO FINALIZAR O PEDIDO A VENDA É REGISTRADA NO FECHAMENTO S=SIM, N=NÃO, PADRÃO=N", "N");

            if (parametros.usuario != "MILAFEN")
                obvaNoToolStripMenuItem.Visible = false;

            // int.Parse throws if the stored value is not numeric, and that exception is not
            // caught here.
            parametros.nivelSecao = int.Parse(pd.buscaParametroDinamico("NIVEIS_SECAO", parametros.CodEmpresa, "PRODUTO", "QUANTIDADE DE NIVEIS UTILIZADOS NA SEÇÃO DO PRODUTO, 1, 2 OU 3. PADRÃO: 1", "1"));

            #region DiasSemGiroPS

            string pdUtilizaOS = pd.buscaParametroDinamico("UTILIZA_ORDEM_SERVICO", parametros.CodEmpresa, "OS", "UTILIZA A APLICAÇÃO DE ORDEM DE SERVIÇO. S=SIM, N=NÃO, PADRÃO=N", "N");
            string pdUtilizacCaixaCego = pd.buscaParametroDinamico("UTILIZA_CAIXA_CEGO", parametros.CodEmpresa, "CAIXA", "UTILIZA MODALIDADE DE CAIXA CEGO, O CAIXA QUE NÃO APARECEM OS VALORES PARA O USUÁRIO QUE ESTÁ FECHANDO. S=SIM, N=NÃO, PADRÃO:N", "N");
            // Only the literal "N" hides the menu entry; any other stored value leaves it visible.
            if (pdUtilizacCaixaCego == "N")
                conferênciaCaixaCegoToolStripMenuItem.Visible = false;
            string pdDiasSemGiroPS = pd.buscaParametroDinamico("DIAS_ALERTA_PRODUTOS_SEM_GIRO", parametros.CodEmpresa, "PRODUTO", "QUANTIDADE DE DIAS PARA ALERTA DE PRODUTOS SEM GIRO (SEM VENDAS), PADRÃO: 0=NÃO TEM ALERTA", "0");
            string pdProduzirReceitaAutomaticamente = pd.buscaParametroDinamico("PRODUZIR_RECEITA_AUTOMATICAMENTE", parametros.CodEmpresa, "RECEITA", "PRODUZIR RECEITA AUTOMATICAMENTE QUANDO O PRODUTO SAIR POR VENDAS: S=SIM, N=NÃO PADRÃO: N", "N");
            // Any value other than "0" is parsed as a day count, so a non-numeric value throws in
            // int.Parse. With "30", buscaProdutosSemGiro(30) counts stocked products with no sale
            // in the last 30 days.
            if (pdDiasSemGiroPS != "0")
                buscaProdutosSemGiro(int.Parse(pdDiasSemGiroPS));
            // With OS turned off, the button stays hidden and no OS query runs; otherwise
            // buscaAlertaOS decides visibility from today's count.
            if (pdUtilizaOS == "N")
            {
                btnOS.Visible = false;
            }
            else
                buscaAlertaOS();
            #endregion

            #region DashPS
            string pdDashPS = pd.buscaParametroDinamico("DIAS_ALERTA_PRODUTO_PROXIMO_VENCIMENTO", parametros.CodEmpresa, "PRODUTO", "DIAS PARA ALERTA DE PRODUTO PRÓXIMO AO VENCIMENTO, EXEMPLO 3 DIAS, NESSE CASO SERÁ GERADO UM ALERTA QUANDO FALTAR 3 DIAS PARA O PRODUTO VENCER, PADRÃO: 0=NÃO TEM ALERTA", "0");
            // The raw string is passed on unparsed; "0" skips the query and hides the button.
            if (pdDashPS == "0")
            {
                btnAlertaValidade.Visible = false;
            }
            else
                buscaAlertaProdutoProximoVencimento(pdDashPS);
            #endregion

            exibirpainelinicioaplicacao = pd.buscaParametroDinamico("EXIBIR_PAINEL_RESULTADOS_ABERTURA_APLICACAO", parametros.CodEmpresa, "GERAL", "EXIBIR O PAINEL DE RESULTADOS FINANCEIROS QUANDO A APLICAÇÃO (COMERCIAL) É ABERTA. S=SIM N=NÃO PADRÃO:S", "S");

            string pdFechamentoPedidoCliente = pd.buscaParametroDinamico("UTILIZA_APLICACAO_FECHAMENTO_PEDIDO_CLIENTE", parametros.CodEmpresa, "GERAL", "UTILIZA A APLICAÇÃO DE FECHAMENTO DE PEDIDO DE CLIENTE, UMA APLICAÇÃO CRIADA ESPECÍFICA PARA UM CLIENTE QUE REALIZA ESSE FECHAMENTO. S=SIM N=NÃO PADRÃO:N", "N");
            // One parameter controls three menu entries together.
            if (pdFechamentoPedidoCliente == "N")
            {
                fechamentoPedidoClienteToolStripMenuItem.Visible = false;
                controleDePagamentoToolStripMenuItem.Visible = false;
                controleDeTranspoToolStripMenuItem.Visible = false;
            }

            impressaocentralizador = pd.buscaParametroDinamico("UTILIZA_IMPRESSAO_CENTRALIZADOR", parametros.CodEmpresa, "PDV", "UTILIZA IMPRESSÃO E ABERTURA DE GAVETA PELO ARQUIVO CENTRALIZADOR. S = SIM, N = NÃO. PADRÃO = N", "N");
            string pdUtilizaBalancaSomenteConsumer = pd.buscaParametroDinamico("UTILIZA_BALANCA_SOMENTE_CONSUMER", parametros.CodEmpresa, "PDV", "UTILIZA BALANÇA DE CHECKOUT SOMENTE NO CONSUMER, QUANDO ABRIR O COMERCIAL, NÃO SERÁ INICIADO A BALANÇA. S = SIM, N = NÃO. PADRÃO = N", "N");
            // The printer object is created only in centralizer mode, with empty strings as the
            // two constructor arguments. Its configuration is written right away through
            // acbr.salvarConfiguracaoImpressora.
            if (impressaocentralizador == "S")
            {
                posPrinter = new ACBrPosPrinter("", "");
                acbr.salvarConfiguracaoImpressora(posPrinter);
            }

            pdUtilizaBalancaPDV = pd.buscaParametroDinamico("UTILIZA_BALANCA_PDV", parametros.CodEmpresa, "PDV", "UTILIZA BALANÇA LIGADA DIRETAMENTE NO PDV (BALANÇA DE CHECKOUT). S = SIM, N = NÃO. PADRÃO = N", "N");
            // The scale is started here only when it is attached to the PDV and not reserved for
            // the consumer side. For example, S and N starts it, while S and S leaves it off.
            if (pdUtilizaBalancaPDV == "S")
            {
                if (pdUtilizaBalancaSomenteConsumer == "N")
                {
                    configuraBalanca();
                }
            }

            // Formats the numeric version by inserting dots at positions 2 and 5. For example,
            // 123456 becomes "12.3456" after the first insert and "12.34.56" after the second.
            string version = versaoatual.ToString();
            version = version.Insert(2, ".");
            version = version.Insert(5, ".");
            toolVersao.Text = version;
            conn.desconectar();
            lbUsuario.Text = parametros.usuario.ToString();
            lblUsuario.Text = parametros.usuario.ToString();
            lbEmpresa.Text = parametros.empresa.ToString();
            lblEmpresaReduzido.Text = parametros.nomeempresaresumido;
            lblEmpresaReduzido.Multiline = true;
            lblEmpresaReduzido.WordWrap = true;
            lblEmpresaReduzido.ScrollBars = ScrollBars.None;
            lblEmpresaReduzido.ReadOnly = true;
            lblEmpresaReduzido.BorderStyle = BorderStyle.None;
            lblEmpresaReduzido.TextAlign = HorizontalAlignment.Center;

            if (mes == Date)
            {
            }
            mes = Date;

            #region ModalidadePagamentoCartao

            BuscaParametrosEmpresa bpr = new BuscaParametrosEmpresa();

            BuscaParametros parametro = new BuscaParametros();

            #endregion

            string segmentoEmpresa = "";
            conn.desconectar();
            // ISNULL turns a NULL Segmento into an empty string, so a NULL value and a blank value
            // both open the segment dialog below. With several rows, the last one read wins.
            string sqlSegmentoEmpresa = "select isnull(Segmento, '') Segmento from Empresa where Codigo = '" + parametros.CodEmpresa.ToString() + "'";
            SqlCommand cmdSegmentoEmpresa = new SqlCommand(sqlSegmentoEmpresa, conn.conectar());
            conn.conectar();
            SqlDataReader drSegmentoEmpresa = cmdSegmentoEmpresa.ExecuteReader();
            if (drSegmentoEmpresa.HasRows)
            {
                while (drSegmentoEmpresa.Read())
                {
                    segmentoEmpresa = drSegmentoEmpresa["Segmento"].ToString();
                }
            }
            conn.desconectar();

            if (segmentoEmpresa == "")
            {
                SegmentoEmpresa frm = new SegmentoEmpresa();
                frm.ShowDialog();
                // Only a non-empty choice is saved. Closing the dialog without choosing leaves
                // Segmento empty, so the dialog appears again on the next startup.
                if (frm.segmentoEscolhido != "")
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = "update Empresa set Segmento = @Segmento where Codigo = '" + parametros.CodEmpresa.ToString() + "'";
                    // The shared comando may still hold parameters from earlier use; clearing
                    // before and after keeps @Segmento from colliding with them.
                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@Segmento", (object)frm.segmentoEscolhido ?? "");
                    comando.ExecuteNonQuery();
                    comando.Parameters.Clear();
                    conn.desconectar();
                }
            }

            string controlaAberturaECaixaPorUsuario = pd.buscaParametroDinamico("UTILIZA_CONTROLE_ABERTURA_CAIXA_POR_USUARIO", parametros.CodEmpresa, "CAIXA", "UTILIZA CONTROLE DE ABERTURA E FECHAMENTO DE CAIXA POR USUARIO, CADA USUÁRIO QUE LOGAR VAI TER SEU PROPRIO CAIXA PARA ABERTURA E FECHAMENTO S=SIM, N=NÃO, PADRÃO=N", "N");
            // In per-user cash mode, the logged user's Codigo is written as the Terminal in the
            // INI CAIXA section, so each user opens and closes their own cash register. If the
            // user row is not found, an empty string is written.
            if (controlaAberturaECaixaPorUsuario == "S")
            {
                string codigoUsuario2 = "";
                conn.desconectar();
                string sqlUsuario2 = "select Codigo from Usuario where Usuario = @Usuario";
                SqlCommand cmdUsuario2 = new SqlCommand(sqlUsuario2, conn.conectar());
                cmdUsuario2.Parameters.AddWithValue("@Usuario", (object)parametros.usuario ?? "");
                conn.conectar();
                SqlDataReader drUsuario2 = cmdUsuario2.ExecuteReader();
                if (drUsuario2.HasRows)
                {
                    while (drUsuario2.Read())
                    {
                        codigoUsuario2 = drUsuario2["Codigo"].ToString();
                    }
                }
                conn.desconectar();
                ini.IniWriteValue("CAIXA", "Terminal", codigoUsuario2);
            }

            string pdLiberacaoPDVPorLogado = pd.buscaParametroDinamico("LIBERACAO_AUTOMATICA_POR_USUARIO", parametros.CodEmpresa, "PDV", "UTILIZA LIBERAÇÃO DE USUÁRIO AUTOMATICAMENTE PELO USUÁRIO LOGADO NO COMERCIAL, EX: SE NO PDV DER MENSAGEM DE BLOQUEIO POR INADIMPLÊNCIA, APARECE PARA O USUÁRIO QUE TEM PERMISSÃO LIBERAR. S=SIM N=NÃO PADRÃO=N", "N");
            if (pdLiberacaoPDVPorLogado == "S")
            {
                // Runs on its own STA thread with its own message loop, so the Liberacao window
                // leaves the main window usable.
                Thread threadLiberacao = new Thread(() => { _ = LiberacaoAutomaticaAsync(); });
                threadLiberacao.SetApartmentState(ApartmentState.STA);
                threadLiberacao.IsBackground = true;
                threadLiberacao.Start();
            }

            // Fire-and-forget. enviaNFCEContingencia never leaves its loop, so this task lives as
            // long as the process.
            Task.Run(() => enviaNFCEContingencia());

            // A result of 0 means no Usuario row matched; that 0 is then passed to both permission
            // checks.
            int codigoUsuario = buscaCodigoUsuario(parametros.usuario);
            buscaPermissaoUsuario buscaPem = new buscaPermissaoUsuario();
            if (buscaPem.permissaoAplicacao(codigoUsuario, 1, "ALERTA VENCIMENTO", parametros.CodEmpresa) == "S")
            {
                Principal.Aplicacoes.AlertaVencimentoFechamentoPedidoCliente frm = new Principal.Aplicacoes.AlertaVencimentoFechamentoPedidoCliente();
                frm.ShowDialog();
            }
            if (buscaPem.permissaoAplicacao(codigoUsuario, 1, "EXCLUIR", parametros.CodEmpresa) == "S")
            {
                conn.desconectar();
                int excluirPedidoPendente = 0;
                // Counts FechamentoPedidoC rows left in status EXCLUINDO by a different user in
                // this company. COUNT returns an int, which is why the direct (int) cast works.
                string sqlPendente = "select count(Codigo) Codigo from FechamentoPedidoC where status = 'EXCLUINDO' and UsuarioExclusao1 != @Usuario and CodEmp = '" + parametros.CodEmpresa.ToString() + "'";
                SqlCommand cmdPendente = new SqlCommand(sqlPendente, conn.conectar());
                cmdPendente.Parameters.AddWithValue("@Usuario", (object)parametros.usuario ?? "");
                conn.conectar();
                SqlDataReader drPendente = cmdPendente.ExecuteReader();
                if (drPendente.HasRows)
                {
                    while (drPendente.Read())
                    {
                        excluirPedidoPendente = (int)drPendente["Codigo"];
                    }
                }
                conn.desconectar();

                // Any pending deletion from another user opens the deletion dialog modally before
                // the startup continues.
                if (excluirPedidoPendente > 0)
                {
                    Principal.Aplicacoes.ExcluirFechamentoPedidoCliente frm = new Principal.Aplicacoes.ExcluirFechamentoPedidoCliente();
                    frm.ShowDialog();
                }
            }

            #region PainelInicial
            // The user permission and the company parameter must both be S for the Dashboard to
            // load.
            if (buscaPem.permissaoUsuario("VisualizaPainelInicial", "PERMISSAO", "VISUALIZA_DASHBOARD", parametros.usuario, parametros.senhausuario, "GERAIS", "VISUALIZA O DASHBOARD INICIAL COM TODAS AS INFORMAÇÕES FINANCEIRAS DA EMPRESA") == "S")
            {

                if (exibirpainelinicioaplicacao == "S")
                {
                    loadingPanel.Start(1);
                    loadingPanel.UpdateProgress("Carregando Dashboard...");

                    // The short sleep lets the loading panel paint first. The Dashboard is then
                    // created inside Invoke, because an MDI child has to be built on the UI thread
                    // that owns this form.
                    Task.Run(() =>
                    {
                        System.Threading.Thread.Sleep(100);

                        this.Invoke((MethodInvoker)(() =>


                        {

                            Dashboard frm = new Dashboard();
                            frm.MdiParent = this;
                            frm.Show();


                            loadingPanel.Finish(); // Finaliza o loading após carregar o Dashboard
                        }));
                    });
                }
            }

            #endregion

            // The release-notes check is skipped for one specific user name, the same one that
            // alone sees obvaNoToolStripMenuItem.
            if (parametros.usuario != "MILAFEN")
            {
                #region NovidadeVersao
                ConexaoNova c = new ConexaoNova();
                string versao = "";
                string mostrar = "S";
                // Reads the user's last-seen release version, with ISNULL supplying '260101' when
                // the column is NULL.
                using (SqlConnection cn2 = c.Abrir())
                using (SqlCommand cmdNovidade = new SqlCommand(@"
            select isnull(NaoMostrarNovidades, 'N') NaoMostrarNovidades, isnull(VersaoNovidade,'260101') VersaoNovidade from Usuario where Usuario = @Usuario", cn2))
                {
                    cmdNovidade.Parameters.Add("@Usuario", parametros.usuario);
                    using (SqlDataReader drNovidade = cmdNovidade.ExecuteReader())
                    {
                        if (drNovidade.Read())
                        {
                            // versao is only filled when a row exists and column 0,
                            // NaoMostrarNovidades, is not NULL. Otherwise it stays empty for the
                            // int.Parse below.
                            if (drNovidade.IsDBNull(0) == false)
                            {
                                versao = drNovidade["VersaoNovidade"].ToString();
                                mostrar = drNovidade["NaoMostrarNovidades"].ToString();

                            }

                        }


                    }
                }
                // The release-notes dialog opens whenever the stored version differs from the
                // running one, in either direction. mostrar is read above but does not take part
                // in this test.
                if (parametros.versaoatual != int.Parse(versao))
                {
                    Principal.Aplicacoes.NovidadesVersao frm = new Principal.Aplicacoes.NovidadesVersao(parametros.codigoEmpresaObvaNo);
                    frm.ShowDialog();
                }
                #endregion



            }


        }
        /// <summary>
        /// Returns the Codigo of the first Usuario row whose name matches, converted with
        /// Convert.ToInt32, or 0 when no row exists. A null name is sent as an empty string.
        /// </summary>
        private int buscaCodigoUsuario(string usuario)
        {
            conn.desconectar();
            string sqlusuario = "select Codigo from Usuario where Usuario = @Usuario";
            SqlCommand cmdusuario = new SqlCommand(sqlusuario, conn.conectar());
            cmdusuario.Parameters.AddWithValue("@Usuario", (object)usuario ?? "");
            conn.conectar();
            SqlDataReader drusuario = cmdusuario.ExecuteReader();
            if (drusuario.HasRows)
            {
                while (drusuario.Read())
                {
                    return Convert.ToInt32(drusuario["Codigo"]);
                }
            }
            conn.desconectar();
            return 0;
        }
        /// <summary>
        /// paraTask is never changed, so the loop runs for the life of the process. Each pass
        /// creates a new DocumentosEletronicos, sends pending contingency documents for the
        /// company, and then sleeps 3,600,000 ms, which is one hour. The erro result does not
        /// change the flow.
        /// </summary>
        private void enviaNFCEContingencia()
        {
            int paraTask = 0;
            while (paraTask == 0)
            {

                string erro = "";
                DocumentosEletronicos nfe = new DocumentosEletronicos();
                nfe.enviaNFCEContingencia(parametros.CodEmpresa, out erro);
                if (erro != "OK")
                {

                }
                System.Threading.Thread.Sleep(3600000);
            }

        }
        /// <summary>
        /// Starts the serial scale under _balancaLock, so that concurrent calls do not configure or
        /// activate the same bal at once. bal is created only once and reused on later calls.
        /// </summary>
        private void configuraBalanca()
        {
            try
            {
                lock (_balancaLock)
                {
                    if (bal == null)
                        bal = new ACBrLib.BAL.ACBrBAL("", "");

                    // Log settings are written and saved before the device settings, with logs
                    // going to a Logs folder under the startup path. CreateDirectory does nothing
                    // when the folder already exists.
                    bal.ConfigGravarValor(ACBrSessao.Principal, "LogNivel", 4);
                    string logPath = System.IO.Path.Combine(
                        System.Windows.Forms.Application.StartupPath,
                        "Logs");
                    System.IO.Directory.CreateDirectory(logPath);
                    bal.ConfigGravarValor(ACBrSessao.Principal, "LogPath", logPath);
                    bal.ConfigGravar();

                    // The order matters: SalvarConfig fills the port settings from the INI and
                    // saves them, and only then does Ativar open the device.
                    SalvarConfig();
                    bal.Ativar();

                    // Any exception from configuring or activating lands in the catch, which sets
                    // the flag to false, traces the error and shows a message instead of
                    // rethrowing.
                    balancaPDVIniciada = true; // ✅ só marca como pronta depois de ativar
                }
            }
            catch (Exception ex)
            {
                balancaPDVIniciada = false;
                Trace.TraceError(ex.ToString());
                MessageBox.Show("Não foi possível iniciar a balança!\n" + ex.Message);
            }
        }
        /// <summary>
        /// Copies the BALANCA section of the centralizer INI into bal.Config. Each enum value goes
        /// through Enum.TryParse, so an empty or unknown text leaves that setting as it was. For
        /// example, a MODELO value that names no ACBrBALModelo member keeps the previous model.
        /// </summary>
        private void SalvarConfig()
        {
            string modeloString = iniCentralizador.IniReadValue("BALANCA", "MODELO");
            if (Enum.TryParse(modeloString, out ACBrLib.Core.BAL.ACBrBALModelo modelo))
                bal.Config.Modelo = modelo;

            // The port is copied as read, with no validation; an empty key gives an empty port.
            bal.Config.Porta = iniCentralizador.IniReadValue("BALANCA", "PORTA");

            string baudString = iniCentralizador.IniReadValue("BALANCA", "BAUND");
            if (Enum.TryParse(baudString, out ACBrLib.Core.Serial.SerialBaud baud))
                bal.Config.Device.Baud = baud;

            string dataBitsString = iniCentralizador.IniReadValue("BALANCA", "DATABITS");
            if (Enum.TryParse(dataBitsString, out ACBrLib.Core.Serial.SerialDataBits data))
                bal.Config.Device.Data = data;

            string parityString = iniCentralizador.IniReadValue("BALANCA", "PARITY");
            if (Enum.TryParse(parityString, out ACBrLib.Core.Serial.SerialParity parity))
                bal.Config.Device.Parity = parity;

            string stopBitsString = iniCentralizador.IniReadValue("BALANCA", "STOPBITS");
            if (Enum.TryParse(stopBitsString, out ACBrLib.Core.Serial.SerialStopBytes stop))
                bal.Config.Device.Stop = stop;

            // Handshake, bandwidth limits, byte pacing and both flow controls are always reset to
            // defaults, whatever was configured before.
            bal.Config.Device.HandShake = default(ACBrLib.Core.Serial.SerialHandShake);
            bal.Config.Device.MaxBandwidth = 0;
            bal.Config.Device.SendBytesCount = 0;
            bal.Config.Device.SendBytesInterval = 0;
            bal.Config.Device.SoftFlow = false;
            bal.Config.Device.HardFlow = false;

            // Saves the settings to the library's configuration; configuraBalanca relies on this
            // running before Ativar.
            bal.ConfigGravar();
        }
        /// <summary>
        /// Adds an enabled allow rule for one local port through the HNetCfg COM objects. Any
        /// protocol text other than exactly "TCP" becomes protocol 17; IsPortOpen, by contrast,
        /// compares "TCP" ignoring case. Exceptions from COM creation or Rules.Add reach the
        /// caller.
        /// </summary>
        private static void OpenPort(int portNumber, string protocol, NetFwTypeLib.NET_FW_RULE_DIRECTION_ direction)
        {
            Type FwPolicy2 = Type.GetTypeFromProgID("HNetCfg.FwPolicy2");
            NetFwTypeLib.INetFwPolicy2 mgr = (NetFwTypeLib.INetFwPolicy2)Activator.CreateInstance(FwPolicy2);

            NetFwTypeLib.INetFwRule firewallRule = (NetFwTypeLib.INetFwRule)Activator.CreateInstance(
                Type.GetTypeFromProgID("HNetCfg.FWRule"));

            firewallRule.Action = NetFwTypeLib.NET_FW_ACTION_.NET_FW_ACTION_ALLOW;
            firewallRule.Description =
                $"Allow port {portNumber} {protocol} for {(direction == NetFwTypeLib.NET_FW_RULE_DIRECTION_.NET_FW_RULE_DIR_IN ? "inbound" : "outbound")} traffic";
            firewallRule.Direction = direction;
            firewallRule.Enabled = true;
            firewallRule.InterfaceTypes = "All";
            firewallRule.Name =
                $"Allow Port {portNumber} {protocol} {(direction == NetFwTypeLib.NET_FW_RULE_DIRECTION_.NET_FW_RULE_DIR_IN ? "Inbound" : "Outbound")}";
            firewallRule.Protocol = protocol == "TCP" ? 6 : 17;
            firewallRule.LocalPorts = portNumber.ToString();
            // This replaces the Name given a few lines above, so the rule is stored as "MILAFEN
            // <port>". The descriptive name survives only in Description.
            firewallRule.Name = "MILAFEN " + portNumber.ToString();

            mgr.Rules.Add(firewallRule);
        }
        /// <summary>
        /// Walks every firewall rule and returns true at the first enabled rule whose protocol
        /// number, direction and local ports all match. Disabled rules are skipped, so a disabled
        /// matching rule still leads abreMenu to add a new one.
        /// </summary>
        private static bool IsPortOpen(int portNumber, string protocol, NetFwTypeLib.NET_FW_RULE_DIRECTION_ direction)
        {
            Type FwPolicy2 = Type.GetTypeFromProgID("HNetCfg.FwPolicy2");
            NetFwTypeLib.INetFwPolicy2 mgr =
                (NetFwTypeLib.INetFwPolicy2)Activator.CreateInstance(FwPolicy2);

            int protocolNumber =
                protocol.Equals("TCP", StringComparison.OrdinalIgnoreCase) ? 6 : 17;

            foreach (NetFwTypeLib.INetFwRule rule in mgr.Rules)
            {
                if (!rule.Enabled)
                    continue;

                // Protocolo
                if (rule.Protocol != protocolNumber)
                    continue;

                // Direção (INBOUND / OUTBOUND)
                if (rule.Direction != direction)
                    continue;

                // Portas locais
                if (PortMatches(rule.LocalPorts, portNumber))
                    return true;
            }

            return false;
        }
        /// <summary>
        /// Matches a rule's LocalPorts text against one port. Blank text never matches and "*"
        /// matches any port; otherwise each comma-separated item is trimmed and compared. For
        /// example, "80, 1433" matches 1433 on its second item.
        /// </summary>
        private static bool PortMatches(string localPorts, int portNumber)
        {
            if (string.IsNullOrWhiteSpace(localPorts))
                return false;

            // Regra para qualquer porta
            if (localPorts == "*")
                return true;

            foreach (string part in localPorts.Split(','))
            {
                string p = part.Trim();

                // Porta única
                if (p == portNumber.ToString())
                    return true;

                // Range de portas (ex: 1433-1434)
                if (p.Contains("-"))
                {
                    string[] range = p.Split('-');
                    if (range.Length == 2 &&
                        int.TryParse(range[0], out int start) &&
                        int.TryParse(range[1], out int end))
                    {
                        if (portNumber >= start && portNumber <= end)
                            return true;
                    }
                }
            }

            return false;
        }
        private void buscaProdutosTransferencia()
        {
            // This parameter is looked up with company 0, unlike the company-specific lookups
            // elsewhere in this file. Only "R", the receiving side, runs the check.
            string enviaRecebeProdutosTransferencia = pd.buscaParametroDinamico("ENVIA_RECEBE_TRANSFERENCIA_PRODUTOS", 0, "TRANSFERENCIA_PRODUTOS", "ENVIA PRODUTOS PARA OUTRA EMPRESA OU RECEBE INFORMAÇÕES DOS PRODUTOS. E=ENVIA R=RECEBE N=NÃO ENVIA E NEM RECEBE. PADRÃO=N", "N");
            if (enviaRecebeProdutosTransferencia == "R")
            {
                try
                {
                    ConexaoTransferencia tran = new ConexaoTransferencia();

                    SqlCommand comando = new SqlCommand();
                    comando.Connection = tran.conectar();
                    // The identifier is placed into the SQL as a column name of Produto. Each
                    // receiving company uses its own column to flag products it has already taken.
                    string controlId = pd.buscaParametroDinamico("INDENTIFICADORA_EMPRESA_RECEBEDORA_CONTROLE", parametros.CodEmpresa, "TRANSFERENCIA_PRODUTOS", "IDENTIFICADOR PARA CADA EMPRESA RECEBEDORA DA TRANSFERÊNCIA (ESSA INFORMAÇÃO É DE EXTREMA IMPORTÂNCIA). EXEMPLO: EMPRESA1 EXEMPLO2: EMPRESA2 E ASSIM POR DIANTE, PADRÃO: EMPRESA1", "EMPRESA1");
                    int qtdProdutos = 0;
                    tran.desconectar();
                    // Counts products not yet marked as transferred, either globally or for this
                    // receiver's column; NULL in either column counts as 'N'.
                    string sqlProdutos = @"select Count(Codigo) Codigo from Produto Where isnull(ProdutoTransferido,'N') = 'N' and isnull(" + controlId + @",'N') = 'N'";


                    SqlCommand cmdProdutos = new SqlCommand(sqlProdutos, tran.conectar());
                    tran.conectar();
                    SqlDataReader drProdutos = cmdProdutos.ExecuteReader();
                    if (drProdutos.HasRows)
                    {
                        while (drProdutos.Read())
                        {
                            qtdProdutos = int.Parse(drProdutos["Codigo"].ToString());
                        }
                    }
                    tran.desconectar();

                    if (qtdProdutos > 0)
                    {
                        ListaProdutosTransferencia frmProdutos = new ListaProdutosTransferencia();
                        frmProdutos.ShowDialog();
                    }
                }
                catch (Exception e)
                {
                }
            }

        }

        /// <summary>
        /// Although it is declared async, the body has no await. It runs synchronously on the
        /// calling STA thread, and Application.Run blocks there until the Liberacao window closes.
        /// </summary>
        private async Task LiberacaoAutomaticaAsync()
        {
            liberacaoAberta = true;

            // When a Liberacao window is already open, it is only brought forward and the method
            // returns with liberacaoAberta still true.
            if (Application.OpenForms.OfType<Liberacao>().Any())
            {
                Application.OpenForms["Liberacao"]?.BringToFront();
                return;
            }

            Liberacao frm = new Liberacao();
            Application.Run(frm);

            liberacaoAberta = false;
            return;
        }

        /// <summary>
        /// Returns true when an existing Liberacao window was brought forward. Returns false after
        /// a newly opened modal Liberacao window has been closed.
        /// </summary>
        private bool abreLiberacao()
        {
            liberacaoAberta = true;

            if (Application.OpenForms.OfType<Liberacao>().Any())
            {
                Application.OpenForms["Liberacao"]?.BringToFront();
            }
            else
            {
                Liberacao frm = new Liberacao();
                frm.ShowDialog();

                liberacaoAberta = false;
            }

            return liberacaoAberta;
        }

        private void buscaSugestaoCompra()
        {
            int qtd = 0;
            // With display turned off, the button is hidden and no query runs.
            string sugestaoCompra = pd.buscaParametroDinamico("EXIBE_SUGESTAO_COMPRA_MENU", parametros.CodEmpresa, "GERAL", "EXIBE SUGESTÃO DE COMPRA NA ABERTURA DO SISTEMA, S=SIM, N=NÃO, PADRÃO=S", "S");
            if (sugestaoCompra == "N")
            {
                btnSugestaoCompra.Visible = false;
                return;
            }
            ConexaoNova c = new ConexaoNova();
            using (SqlConnection cn2 = c.Abrir())
            using (SqlCommand cmd = new SqlCommand(@"
SELECT COUNT(*) AS Qtd
FROM (
    SELECT prd.Codigo
    FROM Produto prd
    INNER JOIN ProdutoEstoque est
        ON est.CodProduto = prd.Codigo
       AND est.CodEmp = @CodEmp
    WHERE est.EstoqueAtual < ISNULL(est.MediaVendas, 0)
      AND ISNULL(est.MediaVendas, 0) > 0
    GROUP BY prd.Codigo
) X;
", cn2))
            {
                cmd.Parameters.Add("@CodEmp", System.Data.SqlDbType.Int).Value = parametros.CodEmpresa;

                object o = cmd.ExecuteScalar();
                // ExecuteScalar can return null or DBNull, and both are read as 0.
                qtd = (o == null || o == DBNull.Value) ? 0 : Convert.ToInt32(o);
            }
            // A positive count shows both the button and the notification panel. A zero count
            // hides only the button, so the panel stays as earlier checks left it.
            if (qtd > 0)
            {
                btnSugestaoCompra.Visible = true;
                btnSugestaoCompra.Text = qtd.ToString() + " produtos em falta!";
                panelNotificacoes.Visible = true;
            }
            else
            {
                btnSugestaoCompra.Visible = false;
                btnSugestaoCompra.Text = qtd.ToString() + " produtos em falta!";
            }
        }
        private void buscaAlertaOS()
        {
            int qtd = 0;
            ConexaoNova c = new ConexaoNova();
            using (SqlConnection cn2 = c.Abrir())
            using (SqlCommand cmd = new SqlCommand(@"
SELECT COUNT(DISTINCT c.Codigo)
FROM OrdemServicoS s
INNER JOIN OrdemServicoC c
    ON c.Codigo = s.CodOrdemServicoC
WHERE ISNULL(s.DiasAlerta, 0) > 0
  AND c.Status = 'F'
  AND CAST(s.DataAlerta AS DATE) = CAST(GETDATE() AS DATE)
  AND c.CodEmp = @CodEmp;
", cn2))
            {
                cmd.Parameters.Add("@CodEmp", System.Data.SqlDbType.Int).Value = parametros.CodEmpresa;
                object o = cmd.ExecuteScalar();
                qtd = (o == null || o == DBNull.Value) ? 0 : Convert.ToInt32(o);
            }
            if (qtd > 0)
            {
                btnAlertaOS.Visible = true;
                btnAlertaOS.Text = qtd.ToString() + " alertas OS!";
                panelNotificacoes.Visible = true;

            }
            else
            {
                btnAlertaOS.Visible = false;
                btnAlertaOS.Text = qtd.ToString() + " alertas OS!";
            }
        }
        /// <summary>
        /// Counts products with stock above zero in this company that have no sale within the last
        /// diasSemGiro days and are not the base of any ProdutoComponentes entry. Like the other
        /// counters, it updates its button and panel from the result.
        /// </summary>
        private void buscaProdutosSemGiro(int diasSemGiro)
        {
            int qtd = 0;
            ConexaoNova c = new ConexaoNova();
            using (SqlConnection cn2 = c.Abrir())
            using (SqlCommand cmd = new SqlCommand(@"
SELECT COUNT(*) AS Qtd
FROM (
    SELECT p.Codigo
    FROM Produto p
    INNER JOIN ProdutoEstoque est
        ON est.CodProduto = p.Codigo
       AND est.CodEmp = @CodEmp
    WHERE est.EstoqueAtual > 0
      AND NOT EXISTS (
          SELECT 1
          FROM VendaC c
          INNER JOIN VendaD d ON d.CodigoVendaC = c.Codigo
          WHERE c.CodEmp = @CodEmp
            AND d.CodProduto = p.Codigo
            AND c.DataMovimento >= DATEADD(DAY, -@DiasSemGiro, GETDATE())
      )
      AND NOT EXISTS (
          SELECT 1
          FROM ProdutoComponentes pc
          WHERE pc.CodProdutoBase = p.Codigo
      )
    GROUP BY p.Codigo
) x;
", cn2))
            {
                // The query uses correlated NOT EXISTS over the sales tables, so it gets 120
                // seconds instead of the default command timeout.
                cmd.CommandTimeout = 120;
                cmd.Parameters.Add("@CodEmp", System.Data.SqlDbType.Int).Value = parametros.CodEmpresa;
                // The day count is negated inside DATEADD. For example, 30 gives a cutoff 30 days
                // before GETDATE(), and any sale on or after that moment removes the product from
                // the count.
                cmd.Parameters.Add("@DiasSemGiro", System.Data.SqlDbType.Int).Value = diasSemGiro;
                object o = cmd.ExecuteScalar();
                qtd = (o == null || o == DBNull.Value) ? 0 : Convert.ToInt32(o);
            }
            if (qtd > 0)
            {
                btnProdutoSemGiro.Visible = true;
                btnProdutoSemGiro.Text = qtd.ToString() + " produtos sem giro!";
                panelNotificacoes.Visible = true;

            }
            else
            {
                btnProdutoSemGiro.Visible = false;
                btnProdutoSemGiro.Text = qtd.ToString() + " produtos sem giro!";
            }
        }
    }
}
