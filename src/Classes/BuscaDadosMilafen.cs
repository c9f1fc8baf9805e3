using System;
using System.Data;
using System.Net;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Principal;
using Principal.Aplicacoes;
using System.Data.SqlClient;
using System.Management;
using System.Linq;
using System.Security.AccessControl;
using System.Net.Mail;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json;

namespace Principal.Classes
{
    /// <summary>
    /// Startup licence check: reads the local company record, asks the remote API and the cloud
    /// database about the customer and this machine, then writes the resulting lock state into the
    /// local parameters.
    /// </summary>
    public class BuscaDadosMilafen
    {
        /// <summary>
        /// Every method closes and reopens these shared connections and reuses the shared commands,
        /// so two calls must not run at the same time on one instance.
        /// </summary>
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();

        ConexaoNuvem connNuvem = new ConexaoNuvem();
        SqlCommand comandoNumve = new SqlCommand();

        public string mensagem = "";

        DocumentosEletronicos doc = new DocumentosEletronicos();
        BuscaParametroDinamico pd = new BuscaParametroDinamico();

        ACBrLib.Mail.ACBrMail acBrMail;

        IniFile ini = new IniFile(Environment.CurrentDirectory.ToString() + @"\Parametros.ini");

        /// <summary>
        /// Returns false when the system must not be used; some paths also set mensagem for the
        /// caller to show. An exception escaping the inner blocks ends the remaining checks and the
        /// method returns true.
        /// </summary>
        public bool buscaInformacoesObvaNo()
        {
            comando.Connection = conn.conectar();
            string retornoNome = "";
            string retornoCodigo = "";
            string retornoCPF = "";
            string retornoBloqueiaCrediario = "";
            int retornoNivel = 0;
            string retornoClienteMensalista = "";
            string segmento = "";

            try
            {
                comandoNumve.Connection = connNuvem.conectar();

                try
                {
                    conn.desconectar();
                    // Only the first active company counts. Its Cnpj, stripped of punctuation,
                    // keys both the API lookup and the cloud receivables query;
                    // "12.345.678/0001-90" becomes "12345678000190".
                    string buscaEmpresa = "select top 1 Cnpj, isnull(Segmento, '') Segmento from Empresa where Inativo = 'N'";
                    SqlCommand cmd = new SqlCommand(buscaEmpresa, conn.conectar());
                    conn.conectar();
                    using (IDataReader rd = cmd.ExecuteReader())
                    {
                        // With no active company the indexer throws, the catch below swallows it,
                        // and retornoCPF and segmento stay empty.
                        rd.Read();
                        retornoCPF = rd["Cnpj"].ToString();
                        retornoCPF = rd["Cnpj"].ToString();
                        retornoCPF = retornoCPF.Replace(".", "");
                        retornoCPF = retornoCPF.Replace("-", "");
                        retornoCPF = retornoCPF.Replace("(", "");
                        retornoCPF = retornoCPF.Replace(")", "");
                        retornoCPF = retornoCPF.Replace(",", "");
                        retornoCPF = retornoCPF.Replace(" ", "");
                        retornoCPF = retornoCPF.Replace("/", "");

                        segmento = rd["Segmento"].ToString();
                    }
                    conn.desconectar();
                }
                catch (Exception)
                {

                }

                // The machine id is the processor id joined to the MAC address. If either changes,
                // the machine looks new and takes another seat on registration.
                string cpuId = buscaDadosMaquinaRegistro();
                parametros.cpuID = cpuId;

                try
                {
                    // This setting is process-wide and stays in force for every later connection
                    // in the process.
                    ServicePointManager.SecurityProtocol =
                        SecurityProtocolType.Tls |
                        SecurityProtocolType.Tls11 |
                        SecurityProtocolType.Tls12;

                    using (HttpClient client = new HttpClient())
                    {
                        string url = "https://api.obvano.example/api/cliente/buscar/" + Uri.EscapeDataString(retornoCPF);
                        var response = client.GetAsync(url).Result;

                        if (!response.IsSuccessStatusCode)
                        {
                            MessageBox.Show("Cliente não encontrado ou erro na API");
                        }
                        else
                        {
                            string json = response.Content.ReadAsStringAsync().Result;
                            var dto = System.Text.Json.JsonSerializer.Deserialize<ClienteInfo>(json,
                                      new System.Text.Json.JsonSerializerOptions { PropertyNameCaseInsensitive = true });

                            if (dto != null)
                            {
                                retornoCodigo = dto.Codigo;
                                retornoNome = dto.Nome;
                                retornoBloqueiaCrediario = dto.BloqueiaVendaCrediario;
                                retornoNivel = dto.Nivel;
                                retornoClienteMensalista = dto.ClienteMensalista;

                                // int.Parse throws on a non-numeric Codigo. The values read above
                                // are kept, the INI is not written, and the outer catch reports it
                                // as an API error.
                                parametros.codigoEmpresaObvaNo = int.Parse(dto.Codigo);
                                // SALVA NO .INI
                                ini.IniWriteValue("EMPRESA", "CODIGOEMPRESAOBVANO", dto.Codigo);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Erro na consulta da API: " + ex.Message);
                }

                // Only an explicit "N" blocks. An empty value, left by an API failure or a missing
                // field, lets the checks go on.
                if (retornoClienteMensalista == "N")
                {
                    MessageBox.Show("Cadastro não está marcado como mensalista!!!\nPor favor, fale com o suporte para verificar no cadastro!!!");
                    Application.Exit();
                    return false;
                }

                // Inserts a dot after the 2nd and the 4th character: 250301 becomes "25.03.01". A
                // version shorter than 5 digits throws here.
                string versaoSistema = parametros.versaoatual.ToString();
                versaoSistema = versaoSistema.Insert(2, ".");
                versaoSistema = versaoSistema.Insert(5, ".");

                // Also registers this machine in the cloud when it is new and a seat is free.
                bool verifica = verificaRegistroMaquinaCPUid(cpuId, retornoCodigo, versaoSistema, segmento, retornoNome);
                if (!verifica)
                {
                    MessageBox.Show("Este computador não está liberado para uso!!!\nPor favor, verifique com o suporte!\nComputador não regitrado!!!\nID: " + cpuId);
                    return false;
                }

                string bloqueiaSistemaFalta = pd.buscaParametroDinamico("BLOQUEIA_SISTEMA_FALTA_PAGAMENTO", 0, "GERAL", "BLOQUEIA SISTEMA DO CLIENTE POR FALTA DE PAGAMENTO S = SIM, N = NÃO, PADRÃO: S", "S");

                // True when an unpaid instalment is more than 5 days overdue. The method then
                // always returns false, whether or not the lock flag is written.
                var verificaParcelasVencidasValor = verificaParcelasVencidas(retornoCodigo);
                if (verificaParcelasVencidasValor)
                {
                    if (bloqueiaSistemaFalta == "S")
                    {
                        // The lock is kept in Parametros_tb and read back by verificaBloqueio on
                        // later runs.
                        conn.desconectar();
                        conn.conectar();
                        comando.CommandText = "update Parametros_tb set SistemaBloqueado = 'S'";
                        comando.ExecuteNonQuery();
                        conn.desconectar();
                        MessageBox.Show("Sistema bloqueado por valores em abertos à 5 dias!\nPara dúvidas, falar com o suporte!!!");
                    }

                    if (pd.buscaParametroDinamico("VERIFICA_MENSALIDADE_ABERTO", 1, "GERAL", "VERIFICA MENSALIDADES EM ABERTO NO SERVIDOR DA OBVANO S = SIM, N = NÃO, PADRÃO: S", "S") == "S")
                    {
                        if (conn.IsConnected())
                        {
                            MensalidadeProximoVencimento frm = new MensalidadeProximoVencimento();
                            frm.ShowDialog();
                        }
                    }
                    return false;
                }

                // A Nivel of 0, also the value when the field is missing, leaves the stored level
                // as it is.
                if (retornoNivel > 0)
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = "update ParametroDinamico set Valor = @valor where Parametro = 'NIVEL_UTILIZACAO_SISTEMA'";
                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@valor", retornoNivel.ToString());
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }

                // Empty leaves the lock flag untouched, "S" sets it, and any other value clears
                // it. A null from a missing JSON field is not "", so it also clears the lock.
                if (retornoBloqueiaCrediario != "")
                {
                    if (retornoBloqueiaCrediario == "S")
                    {
                        conn.desconectar();
                        conn.conectar();
                        comando.CommandText = "update Parametros_tb set SistemaBloqueado = 'S'";
                        comando.ExecuteNonQuery();
                        conn.desconectar();
                    }
                    else
                    {
                        conn.desconectar();
                        conn.conectar();
                        comando.CommandText = "update Parametros_tb set SistemaBloqueado = 'N'";
                        comando.ExecuteNonQuery();
                        conn.desconectar();
                    }
                }

                //VERSAO TRIAL
                if (pd.buscaParametroDinamico("VERSAO_TRIAL", 1, "GERAL", "UTILIZA VERSÃO TRIAL DO SISTEMA, SE SIM, SERÁ VÁLIDO POR SOMENTE 30 DIAS", "S") == "S")
                {
                    conn.desconectar();
                    string buscaDias = "select isnull(DiasTrial,0) as Dias from Parametros_tb";
                    SqlCommand cmd = new SqlCommand(buscaDias, conn.conectar());
                    conn.conectar();
                    using (IDataReader rd = cmd.ExecuteReader())
                    {
                        rd.Read();

                        // The trial ends once DiasTrial reaches 30.
                        if (int.Parse(rd["Dias"].ToString()) >= 30)
                        {
                            mensagem = "Sua avaliação na versão Trial terminou, entre em contato(00)90000 - 0000 para renovar sua chave!";
                            return false;
                        }
                    }

                    conn.desconectar();
                }

                // This query counts anything due up to today, with no 5-day grace. It only shows
                // the form and never blocks.
                if (pd.buscaParametroDinamico("VERIFICA_MENSALIDADE_ABERTO", 1, "GERAL", "VERIFICA MENSALIDADES EM ABERTO NO SERVIDOR DA OBVANO S = SIM, N = NÃO, PADRÃO: S", "S") == "S")
                {
                    if (conn.IsConnected())
                    {
                        bool existeReceber = false;

                        connNuvem.desconectar();
                        // The cloud side strips '/', ',', '-', '.' and ' ' from cpf to match the
                        // local key. Parentheses are removed only on the local side.
                        string buscaReceberObvaNo = "select rec.Codigo, cli.Nome, rec.Valor, convert(varchar, rec.DataVencimento, 103) as DataVencimento from ContaReceber as rec inner join Cliente as cli on cli.Codigo = rec.CodCliente where replace(replace(replace(replace(replace(cpf, '/', ''), ',', ''), '-', ''), '.', ''), ' ', '') = @cpf and rec.DataPagamento is null and rec.ValorPago is null and rec.DataVencimento <= GETDATE()";
                        SqlCommand cmdReceberNuvem = new SqlCommand(buscaReceberObvaNo, connNuvem.conectar());
                        cmdReceberNuvem.Parameters.AddWithValue("@cpf", retornoCPF);
                        connNuvem.conectar();

                        SqlDataReader drReceberNuvem = cmdReceberNuvem.ExecuteReader();
                        if (drReceberNuvem.HasRows)
                        {
                            while (drReceberNuvem.Read())
                            {
                                existeReceber = true;
                            }
                        }
                        connNuvem.desconectar();

                        if (existeReceber)
                        {
                            try
                            {
                                MensalidadeProximoVencimento frm = new MensalidadeProximoVencimento();
                                frm.ShowDialog();
                            }
                            catch
                            {

                            }
                        }
                    }
                }

                // Runs after the crediario update above, so a flag written there already takes
                // effect here.
                if (verificaBloqueio() == true)
                {
                    mensagem = "Sistema bloqueado, verifique com o suporte (00) 90000-0000";
                    return false;
                }
                else
                {
                    conn.desconectar();
                    string retornoValidade = "";
                    string buscaData = "SELECT ValidadeSistema FROM parametros_tb";
                    SqlCommand cmd = new SqlCommand(buscaData, conn.conectar());
                    conn.conectar();
                    using (IDataReader rd = cmd.ExecuteReader())
                    {
                        rd.Read();
                        retornoValidade = Convert.ToString(rd[0].ToString());
                    }

                    // First run with no expiry date: stamps today's date so later runs have one to
                    // compare.
                    if (retornoValidade == "")
                    {
                        string data = DateTime.Now.ToString("yyyy-MM-dd");
                        conn.desconectar();
                        conn.conectar();
                        comando.CommandText = "update parametros_tb set ValidadeSistema =  @data, Num1 = 1, Chave = 99951629  where ValidadeSistema is null";
                        comando.Parameters.Clear();
                        comando.Parameters.AddWithValue("@data", data);
                        comando.ExecuteNonQuery();
                        conn.desconectar();
                    }
                    else
                    {
                        DateTime hoje = DateTime.Now;
                        // Days truncates toward zero, so an expiry 2 days and 23 hours away gives
                        // 2.
                        int diferenca = DateTime.Parse(retornoValidade).Subtract(hoje).Days;

                        if (diferenca <= 2)
                        {
                            // Once the expiry is reached, the key form is shown only when today's
                            // name in the current culture matches a pt-BR weekday name. Otherwise
                            // no case matches and the method returns true.
                            if (DateTime.Compare(Convert.ToDateTime(retornoValidade), hoje) <= 0)
                            {
                                string dias = hoje.ToString("dddd");
                                switch (dias)
                                {
                                    case "segunda-feira":
                                    case "terça-feira":
                                    case "quarta-feira":
                                    case "quinta-feira":
                                    case "sexta-feira":
                                        ChaveSistema chave = new ChaveSistema();
                                        // Show does not wait for the form to close, and liberou is
                                        // read as soon as it returns.
                                        chave.Show();
                                        if (chave.liberou)
                                        {
                                            return true;
                                        }
                                        else
                                        {
                                            mensagem = "Sistema não validado!";
                                            return false;
                                        }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }

            return true;
        }

        /// <summary>
        /// True when this machine is found active, or has just been registered within the seat
        /// limit. False when it is inactive, when no seat is free, or on any error.
        /// </summary>
        private bool verificaRegistroMaquinaCPUid(string cpuID, string codigoEmpresaCadastro, string versaoSistema, string segmentoAtual, string nomeEmpresa)
        {
            bool retorno = false;

            string computerName = Environment.MachineName;

            try
            {
                string retornoAtivo = "";
                string retornoDataValidade = "";
                bool jaCadastrado = false;

                connNuvem.desconectar();
                // A machine is identified per customer by CodCliente together with CPUid.
                string buscaCPUid = "select Ativo, DataValidade from ControleMensalista where CodCliente = @codCliente and CPUid = @cpuId";
                SqlCommand cmdCPUid = new SqlCommand(buscaCPUid, connNuvem.conectar());
                cmdCPUid.Parameters.AddWithValue("@codCliente", codigoEmpresaCadastro);
                cmdCPUid.Parameters.AddWithValue("@cpuId", cpuID);
                connNuvem.conectar();
                using (IDataReader drCPUid = cmdCPUid.ExecuteReader())
                {
                    if (drCPUid.Read())
                    {
                        retornoAtivo = drCPUid["Ativo"].ToString();
                        retornoDataValidade = drCPUid["DataValidade"].ToString();
                        jaCadastrado = true;
                    }
                    else
                    {
                        jaCadastrado = false;
                    }
                }
                connNuvem.desconectar();

                if (!jaCadastrado)
                {
                    int QuantidadeComputadorEmpresa = 0;
                    //Buscar o total permitido pela empresa
                    connNuvem.desconectar();
                    string buscaTotalComputador = "select isnull(QuantidadeComputador, 0) QuantidadeComputador from Cliente where Codigo = @codigo";
                    SqlCommand cmdTotalComputador = new SqlCommand(buscaTotalComputador, connNuvem.conectar());
                    cmdTotalComputador.Parameters.AddWithValue("@codigo", codigoEmpresaCadastro);
                    connNuvem.conectar();
                    using (IDataReader drTotalComputador = cmdTotalComputador.ExecuteReader())
                    {
                        if (drTotalComputador.Read())
                        {
                            QuantidadeComputadorEmpresa = int.Parse(drTotalComputador["QuantidadeComputador"].ToString());
                        }
                    }
                    connNuvem.desconectar();

                    //Buscar os computadores já ativos na empresa
                    int QuantidadeComputadorAtivosEmpresa = 0;
                    connNuvem.desconectar();
                    string buscaTotalComputadorAtivo = "select Count(Codigo) Codigo from ControleMensalista where CodCliente = @codCliente and Ativo = 'S'";
                    SqlCommand cmdTotalComputadorAtivo = new SqlCommand(buscaTotalComputadorAtivo, connNuvem.conectar());
                    cmdTotalComputadorAtivo.Parameters.AddWithValue("@codCliente", codigoEmpresaCadastro);
                    connNuvem.conectar();
                    using (IDataReader drTotalComputadorAtivo = cmdTotalComputadorAtivo.ExecuteReader())
                    {
                        if (drTotalComputadorAtivo.Read())
                        {
                            QuantidadeComputadorAtivosEmpresa = int.Parse(drTotalComputadorAtivo["Codigo"].ToString());
                        }
                    }
                    connNuvem.desconectar();

                    bool habilitaComputadorNovo = false;
                    // A limit of 0, also used when the customer row is missing, means unlimited
                    // machines.
                    if (QuantidadeComputadorEmpresa == 0)
                    {
                        habilitaComputadorNovo = true;
                    }
                    else
                    {
                        // With a limit of 3 and 3 active machines, a fourth is refused.
                        if (QuantidadeComputadorAtivosEmpresa >= QuantidadeComputadorEmpresa)
                        {
                            retorno = false;
                            habilitaComputadorNovo = false;
                        }
                        else
                        {
                            habilitaComputadorNovo = true;
                        }
                    }

                    if (habilitaComputadorNovo)
                    {
                        connNuvem.desconectar();
                        connNuvem.conectar();
                        // The row is inserted without Versao or NomeComputador. Those are written
                        // by the update below once the machine is found registered.
                        comandoNumve.CommandText = "insert into ControleMensalista (CPUid, Ativo, CodCliente) Values (@cpuId, 'S', @codCliente)";
                        comandoNumve.Parameters.Clear();
                        comandoNumve.Parameters.AddWithValue("@cpuId", cpuID);
                        comandoNumve.Parameters.AddWithValue("@codCliente", codigoEmpresaCadastro);
                        comandoNumve.ExecuteNonQuery();
                        connNuvem.desconectar();

                        try
                        {
                            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                            string de = "nfe@obvano.example";
                            string senha = "<SMTP_PASSWORD>";

                            string MensagemEmail = "";
                            MensagemEmail += "Cadastro de novo computador:\n";
                            MensagemEmail += "Empresa: " + nomeEmpresa + "\n";
                            MensagemEmail += "Código: " + codigoEmpresaCadastro + "\n";
                            MensagemEmail += "Computador: " + computerName + "\n";

                            using (MailMessage mail = new MailMessage())
                            {
                                mail.From = new MailAddress(de, "ObvaNo");
                                mail.To.Add("sistemas@obvano.example");

                                mail.Subject = "Novo registro de computador da empresa: " + nomeEmpresa;
                                mail.Body = MensagemEmail;
                                mail.IsBodyHtml = false;

                                using (SmtpClient smtp = new SmtpClient("smtp.gmail.com", 587))
                                {
                                    smtp.EnableSsl = true;
                                    smtp.UseDefaultCredentials = false;
                                    smtp.Credentials = new System.Net.NetworkCredential(de, senha);
                                    smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
                                    smtp.Timeout = 30000;

                                    smtp.Send(mail);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.ToString());
                        }

                        // Re-runs the whole startup check, which now finds the new row and updates
                        // its access data. Its result is discarded and this call returns true.
                        buscaInformacoesObvaNo();
                        retorno = true;
                    }
                }

                // retornoAtivo stays empty for a machine inserted in this call, so these updates
                // run only for machines found registered at the start.
                if (retornoAtivo != "")
                {
                    // Any value other than "N" counts as active.
                    if (retornoAtivo == "N")
                        retorno = false;
                    else
                        retorno = true;

                    //atualiza a ultima vez que acessou o sistema
                    connNuvem.desconectar();
                    connNuvem.conectar();
                    comandoNumve.CommandText = "update ControleMensalista set DataHoraUltimoAcesso = getdate(), Versao = @versao, NomeComputador = @nomeComputador where CodCliente = @codCliente and CPUid = @cpuId";
                    comandoNumve.Parameters.Clear();
                    comandoNumve.Parameters.AddWithValue("@versao", versaoSistema);
                    comandoNumve.Parameters.AddWithValue("@nomeComputador", computerName);
                    comandoNumve.Parameters.AddWithValue("@codCliente", codigoEmpresaCadastro);
                    comandoNumve.Parameters.AddWithValue("@cpuId", cpuID);
                    comandoNumve.ExecuteNonQuery();
                    connNuvem.desconectar();

                    connNuvem.desconectar();
                    connNuvem.conectar();
                    // Overwrites the cloud segment with the local one on every access, even when
                    // the local value is empty.
                    comandoNumve.CommandText = "update Cliente set Segmento = @segmento where Codigo = @codigo";
                    comandoNumve.Parameters.Clear();
                    comandoNumve.Parameters.AddWithValue("@segmento", segmentoAtual);
                    comandoNumve.Parameters.AddWithValue("@codigo", codigoEmpresaCadastro);
                    comandoNumve.ExecuteNonQuery();
                    connNuvem.desconectar();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao verificar o registro do computador! " + ex.Message);
                retorno = false;
            }

            return retorno;
        }

        /// <summary>
        /// True when the cloud has an unpaid instalment for the customer more than 5 days past due.
        /// One due on the 1st is counted from the 7th. Any error returns false.
        /// </summary>
        private bool verificaParcelasVencidas(string codigoEmpresaCadastro)
        {
            bool retorno = false;

            try
            {
                int totalParcelas = 0;
                connNuvem.desconectar();
                string buscaTotal = "SELECT COUNT(Codigo) AS Codigo " +
                                   "FROM ContaReceber " +
                                   "WHERE DATEDIFF(DAY, DataVencimento, GETDATE()) > 5 " +
                                   "  AND CodCliente = @codCliente " +
                                   "  AND DataPagamento IS NULL " +
                                   "  AND ValorPago IS NULL";
                SqlCommand cmdTotal = new SqlCommand(buscaTotal, connNuvem.conectar());
                cmdTotal.Parameters.AddWithValue("@codCliente", codigoEmpresaCadastro);
                connNuvem.conectar();
                using (IDataReader drTotal = cmdTotal.ExecuteReader())
                {
                    if (drTotal.Read())
                    {
                        totalParcelas = int.Parse(drTotal["Codigo"].ToString());
                    }
                }
                connNuvem.desconectar();

                if (totalParcelas > 0)
                    retorno = true;
                else
                    retorno = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao verificar o registro do computador! " + ex.Message);
                retorno = false;
            }

            return retorno;
        }

        /// <summary>
        /// Returns the processor id and the MAC address joined by "-". The result must stay stable
        /// between runs because it is the machine's registration key.
        /// </summary>
        private static string buscaDadosMaquinaRegistro()
        {
            string cpuId = ""; // ID da CPU (Processador)
            string motherboardId = ""; // ID da placa mãe

            // CPU ID
            using (var searcher = new ManagementObjectSearcher("select ProcessorId from Win32_Processor"))
            {
                foreach (ManagementObject mo in searcher.Get())
                {
                    cpuId = mo["ProcessorId"].ToString();
                    break;
                }
            }

            // MotherBoard ID
            using (var searcher = new ManagementObjectSearcher("select SerialNumber from Win32_BaseBoard"))
            {
                foreach (ManagementObject mo in searcher.Get())
                {
                    motherboardId = mo["SerialNumber"].ToString();
                    break;
                }
            }

            // MAC Address
            string macId = GetMacAddress();

            // Combinação para uma identificação mais robusta
            return cpuId + "-" + macId;
        }

        /// <summary>
        /// Takes the first interface that is up, not loopback, and whose description contains
        /// neither "virtual" nor "pseudo", in the order the OS lists them. PhysicalAddress gives
        /// bare hex such as "001122AABBCC", while the fallback uses colons.
        /// </summary>
        public static string GetMacAddress()
        {
            // Busca a interface de rede ativa
            string macAddress = NetworkInterface.GetAllNetworkInterfaces()
                .Where(nic => nic.OperationalStatus == OperationalStatus.Up &&
                              nic.NetworkInterfaceType != NetworkInterfaceType.Loopback &&
                              !nic.Description.ToLower().Contains("virtual") &&
                              !nic.Description.ToLower().Contains("pseudo"))
                .Select(nic => nic.GetPhysicalAddress().ToString())
                .FirstOrDefault();

            return macAddress ?? "00:00:00:00:00:00"; // Retorno padrão caso não encontre o MAC
        }

        /// <summary>
        /// Only "S" counts as locked. Just the first row of parametros_tb is read.
        /// </summary>
        public bool verificaBloqueio()
        {
            string retorno = "N";

            conn.desconectar();
            string testexdata = "SELECT SistemaBloqueado FROM parametros_tb";
            SqlCommand cmd = new SqlCommand(testexdata, conn.conectar());
            conn.conectar();
            using (IDataReader rd = cmd.ExecuteReader())
            {
                rd.Read();
                retorno = rd["SistemaBloqueado"].ToString();
            }

            if (retorno == "S")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Applies the same expiry rule as the startup check but never shows the key form. False
        /// only when the expiry has been reached and today's culture-specific name is a pt-BR
        /// weekday. An empty date returns true.
        /// </summary>
        public bool verificaValidade()
        {
            conn.desconectar();
            string retorno;
            string testexdata = "SELECT ValidadeSistema FROM parametros_tb";
            SqlCommand cmd = new SqlCommand(testexdata, conn.conectar());
            conn.conectar();
            using (IDataReader rd = cmd.ExecuteReader())
            {
                rd.Read();
                retorno = Convert.ToString(rd[0].ToString());
            }

            if (retorno == "")
            {
                return true;
            }
            else
            {
                DateTime hoje = DateTime.Now;
                var diferenca = DateTime.Parse(retorno).Subtract(hoje).Days;
                if (diferenca <= 2)
                {
                    if (DateTime.Compare(Convert.ToDateTime(retorno), hoje) <= 0)
                    {
                        string dias = hoje.ToString("dddd");
                        switch (dias)
                        {
                            case "segunda-feira":
                            case "terça-feira":
                            case "quarta-feira":
                            case "quinta-feira":
                            case "sexta-feira":
                                return false;
                            default:
                                return true;
                        }
                    }
                    else
                        return true;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Target of case-insensitive JSON mapping. Missing string fields come back null and a
        /// missing Nivel comes back 0.
        /// </summary>
        public class ClienteInfo
        {
            public string Codigo { get; set; }
            public string Nome { get; set; }
            public string BloqueiaVendaCrediario { get; set; }
            public int Nivel { get; set; }
            public string ClienteMensalista { get; set; }
        }
    }
}
