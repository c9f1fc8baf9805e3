/*
 * Builds the data for an NFC-e, SAT or NF-e from a sale, in a partial of DocumentosEletronicos.
 * Each loader reads the database and fills the class's shared fields: buscaDadosEmpresa fills the
 * issuer, environment, series and e-mail fields; buscaVendaC fills the sale totals; buscaProduto
 * fills listaProdutos; buscaPagamento fills listaPagamento. buscaDadosEmpresa has to run first,
 * because buscaAmbiente, CriarDestinatarioNFCE, buscaNumeroNotaNFCE and InsereNotaFiscalD read
 * what it stores. The writers then record the note header (insereNotaFiscalC) and its items
 * (InsereNotaFiscalD). Every query closes the shared connection before it starts and again when it
 * finishes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Security.Cryptography.X509Certificates;
using Unimake.Business.DFe.Servicos;
using Unimake.Business.DFe.Xml.NFe;
using Unimake.Unidanfe;

namespace Principal.Classes
{
    public partial class DocumentosEletronicos
    {
        // Ambiente da NF-e (modelo 55); o das NFC-e fica em ambienteemitente.
        private string ambienteNFeEmitente = "";

        /// <summary>
        /// Qualquer valor diferente de "HOMOLOGAÇÃO", inclusive vazio, é produção (como a tela de
        /// emissão faz).
        /// </summary>
        private TipoAmbiente buscaAmbiente()
        {
            // The comparison is exact and case- and accent-sensitive, so "Homologação" or
            // "HOMOLOGACAO" in Empresa.AmbienteNFCE gives production. This reads the NFC-e field,
            // not ambienteNFeEmitente.
            return ambienteemitente == "HOMOLOGAÇÃO" ? TipoAmbiente.Homologacao : TipoAmbiente.Producao;
        }

        private UFBrasil UFEmitente(string uf)
        {
            // Null is passed on as an empty string, so UF never receives null.
            return UF(uf ?? "");
        }

        /// <summary>Arredonda para 2 casas, metade para longe do zero (2,345 vira 2,35).</summary>
        private double ArredondarValor(double valor)
        {
            // AwayFromZero differs from the default banker's rounding: 0.125 becomes 0.13 here,
            // where the default would give 0.12.
            return Math.Round(valor, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Carrega os dados do emitente, do SAT e do e-mail da empresa. Falso quando a empresa não
        /// existe.
        /// </summary>
        private bool buscaDadosEmpresa(int codigoempresa)
        {
            // Stays false when no Empresa row matches, and then every issuer field keeps its
            // previous value.
            bool achou = false;
            conn.desconectar();
            // The query uses select *, so every column named below must exist in Empresa or the
            // reader indexer throws.
            SqlCommand cmd = new SqlCommand("select * from Empresa where Codigo = @Codigo", conn.conectar());
            cmd.Parameters.AddWithValue("@Codigo", codigoempresa);
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                achou = true;
                razaoemitente = dr["Razao"].ToString();
                fantasiaemitente = dr["Fantasia"].ToString();
                // Document, postal-code, phone and CNAE values keep only their digits, so stored
                // punctuation never reaches the XML.
                cnpjemitentenfce = Digitos(dr["Cnpj"].ToString());
                ieemitentenfce = Digitos(dr["IE"].ToString());
                regimeemitente = dr["RegimeEmpresa"].ToString();
                enderecoemitente = dr["Endereco"].ToString();
                numeroenderecoemitente = dr["NumeroEndereco"].ToString();
                bairroemitente = dr["Bairro"].ToString();
                ibgeemitente = dr["IBGE"].ToString().Trim();
                cepemitente = Digitos(dr["CEP"].ToString());
                telefoneemitente = Digitos(dr["Telefone"].ToString());
                cnaemitente = Digitos(dr["CNAE"].ToString());
                // Trimmed and uppercased because InsereNotaFiscalD later uses this value as the UF
                // filter on TributacaoD.
                ufemitente = dr["Estado"].ToString().Trim().ToUpper();
                ambienteemitente = dr["AmbienteNFCE"].ToString();
                // The MDF-e environment is taken from the same AmbienteNFE column as the NF-e
                // environment, so the two always match.
                ambienteNFeEmitente = dr["AmbienteNFE"].ToString();
                ambienteMDFe = dr["AmbienteNFE"].ToString();
                // Falls back to "1" only when the column is NULL; an empty string is kept as it
                // is.
                serieNF = dr["SerieNFe"] == DBNull.Value ? "1" : dr["SerieNFe"].ToString();
                versaoxmlsat = dr["VersaoXMLSAT"].ToString();
                cnpjsoftwarehouse = Digitos(dr["CNPJSoftwareHouse"].ToString());
                assinaturasoftwarehouse = dr["AssinaturaSoftwareHouse"].ToString();
                cnpjemitentesat = Digitos(dr["CNPJEmitenteSAT"].ToString());
                ieemitentesat = Digitos(dr["IEEmitenteSAT"].ToString());
                emailDANFE = dr["EmailDANFE"].ToString();
                SMTPDanfe = dr["SMTPEmail"].ToString();
                portaEmail = dr["PortaEmail"].ToString();
                SSLEmail = dr["SSLEmail"].ToString();
                TSLEmail = dr["TSLEmail"].ToString();
                usuarioEmail = dr["UsuarioEmail"].ToString();
                senhaEmail = dr["SenhaEmail"].ToString();
                assuntoEmail = dr["AssuntoEmail"].ToString();
                mensagemEmail = dr["MensagemEmail"].ToString();
                nomeEmail = dr["NomeEmail"].ToString();
            }
            dr.Close();
            conn.desconectar();

            // Série e terminal da NFC-e vêm do Parametros.ini do caixa.
            serieNFCe = ini.IniReadValue("NFCE", "Serie");
            // A missing or blank series becomes "1", which is also the series buscaNumeroNotaNFCE
            // and insereNotaFiscalC assume when parsing fails.
            if (string.IsNullOrWhiteSpace(serieNFCe)) serieNFCe = "1";
            terminal = ini.IniReadValue("CAIXA", "Terminal");
            return achou;
        }

        private static string Digitos(string texto)
        {
            // Non-digits are dropped and null gives "", so "(11) 4321-0000" becomes "1143210000".
            return new string((texto ?? "").Where(char.IsDigit).ToArray());
        }

        /// <summary>
        /// Destinatário da NFC-e: nulo sem CPF/CNPJ, senão só o documento (11 dígitos CPF, 14
        /// CNPJ), não contribuinte.
        /// </summary>
        private Dest CriarDestinatarioNFCE(string cpfcnpj)
        {
            string documento = Digitos(cpfcnpj);
            // Any length other than 11 or 14, including an empty input, gives a note with no
            // recipient.
            if (documento.Length != 11 && documento.Length != 14) return null;
            Dest dest = new Dest { IndIEDest = IndicadorIEDestinatario.NaoContribuinte };
            if (documento.Length == 11) dest.CPF = documento; else dest.CNPJ = documento;
            // In the test environment the fixed name replaces the recipient name, which the
            // homologation rules require.
            if (buscaAmbiente() == TipoAmbiente.Homologacao)
                dest.XNome = "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL";
            return dest;
        }

        /// <summary>
        /// CNPJs/CPFs autorizados a baixar o XML (parâmetro dinâmico da empresa, separados por ";").
        /// Nulo quando não há nenhum.
        /// </summary>
        private List<AutXML> buscaXmlAutorizacao(int codigoempresa)
        {
            // The first call for a company creates the parameter with an empty default, so the
            // list starts empty.
            string lista = pd.buscaParametroDinamico("CNPJ_AUTORIZADO_XML", codigoempresa, "NOTA_FISCAL", "CNPJ/CPF AUTORIZADOS A BAIXAR O XML DA NOTA (SEPARADOS POR ;)", "");
            List<AutXML> autorizados = new List<AutXML>();
            // Entries are split on ";" and reduced to digits. "12.345.678/0001-90; 123.456.789-09;
            // x" gives one CNPJ and one CPF, and "x" is dropped because it has no digits.
            foreach (string item in (lista ?? "").Split(';'))
            {
                string documento = Digitos(item);
                if (documento.Length == 14) autorizados.Add(new AutXML { CNPJ = documento });
                else if (documento.Length == 11) autorizados.Add(new AutXML { CPF = documento });
            }
            // Null instead of an empty list, so the XML gets no autXML element at all.
            return autorizados.Count > 0 ? autorizados : null;
        }

        /// <summary>NF-e pendentes (PENDENTE ou PROCESSANDO) da empresa, por número.</summary>
        public List<listagemNota> buscaNFEPendente(int codigoempresa)
        {
            List<listagemNota> notas = new List<listagemNota>();
            conn.desconectar();
            // Only model NFE with status PENDENTE or PROCESSANDO is listed; NFC-e and SAT rows are
            // left out.
            SqlCommand cmd = new SqlCommand("select NumeroNota from NotaFiscalC where CodEmp = @CodEmp and ModeloNota = 'NFE' and Status in ('PENDENTE', 'PROCESSANDO') order by NumeroNota", conn.conectar());
            cmd.Parameters.AddWithValue("@CodEmp", codigoempresa);
            SqlDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
                notas.Add(new listagemNota { numeroNota = dr["NumeroNota"].ToString() });
            dr.Close();
            conn.desconectar();
            return notas;
        }

        /// <summary>Dados da venda para a NFC-e/SAT. Falso quando a venda não existe.</summary>
        private bool buscaVendaC(string codigovenda)
        {
            bool achou = false;
            conn.desconectar();
            // isnull defaults the totals and the customer to 0, so the Convert calls below do not
            // meet DBNull.
            SqlCommand cmd = new SqlCommand("select isnull(TotalVenda,0) TotalVenda, isnull(SubTotal,0) SubTotal, isnull(Desconto,0) Desconto, isnull(Acrescimo,0) Acrescimo, isnull(Troco,0) Troco, DataHora, isnull(CodCliente,0) CodCliente, NomeCliente, isnull(StatusSAT,'') StatusSAT, isnull(Terminal,0) Terminal from VendaC where Codigo = @Codigo", conn.conectar());
            cmd.Parameters.AddWithValue("@Codigo", codigovenda ?? "");
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                achou = true;
                // F2 uses the current culture, so 12.5 becomes "12,50" under pt-BR.
                // insereNotaFiscalC parses these strings back with the same culture.
                valorvenda = Convert.ToDecimal(dr["TotalVenda"]).ToString("F2");
                subtotal = Convert.ToDecimal(dr["SubTotal"]).ToString("F2");
                desconto = Convert.ToDecimal(dr["Desconto"]).ToString("F2");
                acrescimo = Convert.ToDecimal(dr["Acrescimo"]).ToString("F2");
                trocoVenda = Convert.ToDecimal(dr["Troco"]).ToString("F2");
                // A NULL sale time is replaced by the current time instead of failing.
                dataHoraVenda = (dr["DataHora"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(dr["DataHora"])).ToString("dd/MM/yyyy HH:mm:ss");
                codigocliente = Convert.ToInt32(dr["CodCliente"]);
                nomecliente = dr["NomeCliente"].ToString();
                statusfiscal = dr["StatusSAT"].ToString();
            }
            dr.Close();
            conn.desconectar();

            if (achou)
            {
                // Uma nova tentativa da mesma venda reaproveita a nota já gravada.
                SqlCommand cmdNota = new SqlCommand("select count(*) from NotaFiscalC where CodVendaC = @Codigo and ModeloNota = 'NFCE'", conn.conectar());
                cmdNota.Parameters.AddWithValue("@Codigo", codigovenda ?? "");
                japossuinota = Convert.ToInt32(cmdNota.ExecuteScalar()) > 0;
                conn.desconectar();
            }
            return achou;
        }

        /// <summary>Itens da venda, com valores no formato da cultura atual (N2/N3).</summary>
        private bool buscaProduto(string codigovenda)
        {
            // Clearing first keeps a second call for another sale from mixing the two sales'
            // items.
            listaProdutos.Clear();
            conn.desconectar();
            // Sorting by Iten, then Codigo, keeps the items in the order they were entered.
            SqlCommand cmd = new SqlCommand("select CodProduto, NomeProduto, Unidade, isnull(Quantidade,0) Quantidade, isnull(PrecoVenda,0) PrecoVenda, isnull(PrecoTotal,0) PrecoTotal, isnull(DescontoTotal,0) DescontoTotal, isnull(AcrescimoTotal,0) AcrescimoTotal from VendaD where CodigoVendaC = @Codigo order by Iten, Codigo", conn.conectar());
            cmd.Parameters.AddWithValue("@Codigo", codigovenda ?? "");
            SqlDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                listaProdutos.Add(new Produtos
                {
                    codigoProduto = dr["CodProduto"].ToString(),
                    descricaoProduto = dr["NomeProduto"].ToString(),
                    unidadeProduto = string.IsNullOrWhiteSpace(dr["Unidade"].ToString()) ? "UN" : dr["Unidade"].ToString(),
                    quantidadeProduto = Convert.ToDecimal(dr["Quantidade"]).ToString("N3"),
                    precoUnitarioProduto = Convert.ToDecimal(dr["PrecoVenda"]).ToString("N2"),
                    precoTotalProduto = Convert.ToDecimal(dr["PrecoTotal"]).ToString("N2"),
                    descontoProduto = Convert.ToDecimal(dr["DescontoTotal"]).ToString("N2"),
                    acrescimoProduto = Convert.ToDecimal(dr["AcrescimoTotal"]).ToString("N2")
                });
            }
            dr.Close();
            conn.desconectar();
            // A sale with no items returns false, even though buscaVendaC found its header.
            return listaProdutos.Count > 0;
        }

        /// <summary>Pagamentos da venda (ContaReceber), com o código de meio de pagamento do SAT.</summary>
        private bool buscaPagamento(string codigovenda)
        {
            // Cleared for the same reason as listaProdutos, so payments from an earlier sale do
            // not stay.
            listaPagamento.Clear();
            conn.desconectar();
            SqlCommand cmd = new SqlCommand("select TipoPagamento, isnull(Valor,0) Valor, isnull(Troco,0) Troco, DebitoCredito, CodCliente, NSUHost, NSUPos, Bandeira from ContaReceber where CodVendaC = @Codigo", conn.conectar());
            cmd.Parameters.AddWithValue("@Codigo", codigovenda ?? "");
            SqlDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                // Trimmed and uppercased because CodigoMeioPagamento matches exact uppercase
                // codes.
                string tipo = dr["TipoPagamento"].ToString().Trim().ToUpper();
                string creditoDebito = dr["DebitoCredito"].ToString();
                listaPagamento.Add(new Pagamento
                {
                    formaPagamento = tipo,
                    valorPagamento = Convert.ToDecimal(dr["Valor"]).ToString("F2"),
                    codigoPagamentoSAT = CodigoMeioPagamento(tipo, creditoDebito),
                    creditoDebito = creditoDebito,
                    codigoCliente = dr["CodCliente"].ToString(),
                    troco = Convert.ToDecimal(dr["Troco"]).ToString("F2"),
                    nsuHost = dr["NSUHost"].ToString(),
                    nsuTef = dr["NSUPos"].ToString(),
                    bandeira = dr["Bandeira"].ToString()
                });
            }
            dr.Close();
            conn.desconectar();
            // False when the sale has no ContaReceber rows.
            return listaPagamento.Count > 0;
        }

        /// <summary>Código tPag/cMP do leiaute para a forma de pagamento da venda.</summary>
        private static string CodigoMeioPagamento(string forma, string creditoDebito)
        {
            // The codes follow the NF-e tPag table, for example 01 cash, 17 PIX and 99 other. Any
            // form not listed, such as "BOL", falls to "99".
            switch (forma)
            {
                case "DIN": return "01";
                case "CHV":
                case "CHP": return "02";
                // Card sales split on DebitoCredito: a value starting with "D" (for example "
                // deb") gives 04, debit card, and anything else, including null, gives 03, credit
                // card.
                case "CRC": return (creditoDebito ?? "").Trim().ToUpper().StartsWith("D") ? "04" : "03";
                case "CRD": return "05";
                case "TKT": return "10";
                case "PIX": return "17";
                default: return "99";
            }
        }

        /// <summary>
        /// Próximo número de NFC-e: o maior número já usado na série da empresa mais um, ou o
        /// contador da empresa se for maior; numa nova tentativa da venda, o número que ela já tem.
        /// </summary>
        private int buscaNumeroNotaNFCE(int codigoempresa, string codigovenda)
        {
            // The first query looks only for an NFC-e already recorded for this sale and company;
            // a retry reuses its number.
            int numero = 0;
            conn.desconectar();
            SqlCommand cmd = new SqlCommand("select isnull(max(NumeroNota),0) from NotaFiscalC where CodEmp = @CodEmp and CodVendaC = @Venda and ModeloNota = 'NFCE'", conn.conectar());
            cmd.Parameters.AddWithValue("@CodEmp", codigoempresa);
            cmd.Parameters.AddWithValue("@Venda", codigovenda ?? "");
            numero = Convert.ToInt32(cmd.ExecuteScalar());
            conn.desconectar();
            if (numero > 0) return numero;

            // The series number comes from serieNFCe, with 1 when it does not parse. Rows with a
            // NULL Serie count as series 1.
            SqlCommand cmdMax = new SqlCommand("select isnull(max(NumeroNota),0) from NotaFiscalC where CodEmp = @CodEmp and ModeloNota = 'NFCE' and isnull(Serie,1) = @Serie", conn.conectar());
            cmdMax.Parameters.AddWithValue("@CodEmp", codigoempresa);
            cmdMax.Parameters.AddWithValue("@Serie", int.TryParse(serieNFCe, out int serie) ? serie : 1);
            int maior = Convert.ToInt32(cmdMax.ExecuteScalar());
            conn.desconectar();

            SqlCommand cmdEmp = new SqlCommand("select isnull(ProximoNFCE,'0') from Empresa where Codigo = @CodEmp", conn.conectar());
            cmdEmp.Parameters.AddWithValue("@CodEmp", codigoempresa);
            // A counter that does not parse leaves proximo at 0, so only the series maximum
            // counts.
            int.TryParse(Convert.ToString(cmdEmp.ExecuteScalar()), out int proximo);
            conn.desconectar();
            // With a maximum of 120 and a counter of 100 the result is 121; with a counter of 200
            // it is 200; with both at 0 it is 1.
            return Math.Max(maior + 1, Math.Max(proximo, 1));
        }

        /// <summary>Grava o cabeçalho da nota (NFC-e ou SAT) da venda como PENDENTE.</summary>
        private bool insereNotaFiscalC(int numeroNota, string modelo, int codigoCliente, string nomeCliente, string valorVenda, string subTotal, string descontoVenda, string codigovenda, int codigoempresa, string usuario, string cpfCliente, string entradaSaida, string serie, out int codigonota)
        {
            // Set before the try so the out value is 0 whenever false is returned.
            codigonota = 0;
            try
            {
                conn.desconectar();
                // The row starts as PENDENTE, and SCOPE_IDENTITY in the same batch returns the new
                // row's identity as codigonota.
                SqlCommand cmd = new SqlCommand("insert into NotaFiscalC (NumeroNota, ModeloNota, CodCliente, NomeCliente, TotalNota, TotalProdutos, Desconto, CodVendaC, CodEmp, Usuario, CPF, EntradaSaida, Serie, Status, ClienteFornecedor, Finalidade, DataHora, DataEmissao, DataHoraEmissao) values (@NumeroNota, @ModeloNota, @CodCliente, @NomeCliente, @TotalNota, @TotalProdutos, @Desconto, @CodVendaC, @CodEmp, @Usuario, @CPF, @EntradaSaida, @Serie, 'PENDENTE', 'C', 'NORMAL', getdate(), getdate(), getdate()); select cast(SCOPE_IDENTITY() as int)", conn.conectar());
                cmd.Parameters.AddWithValue("@NumeroNota", numeroNota);
                cmd.Parameters.AddWithValue("@ModeloNota", modelo ?? "");
                cmd.Parameters.AddWithValue("@CodCliente", codigoCliente);
                cmd.Parameters.AddWithValue("@NomeCliente", nomeCliente ?? "");
                // These strings come from buscaVendaC's F2 formatting and are parsed in the
                // current culture. A bad value throws here and is handled by the catch.
                cmd.Parameters.AddWithValue("@TotalNota", decimal.Parse(valorVenda));
                cmd.Parameters.AddWithValue("@TotalProdutos", decimal.Parse(subTotal));
                cmd.Parameters.AddWithValue("@Desconto", decimal.Parse(descontoVenda));
                cmd.Parameters.AddWithValue("@CodVendaC", codigovenda ?? "");
                cmd.Parameters.AddWithValue("@CodEmp", codigoempresa);
                cmd.Parameters.AddWithValue("@Usuario", usuario ?? "");
                cmd.Parameters.AddWithValue("@CPF", cpfCliente ?? "");
                cmd.Parameters.AddWithValue("@EntradaSaida", entradaSaida ?? "S");
                // A series that is not a number is stored as 1, matching the default used in
                // buscaNumeroNotaNFCE.
                cmd.Parameters.AddWithValue("@Serie", int.TryParse(serie, out int s) ? s : 1);
                codigonota = Convert.ToInt32(cmd.ExecuteScalar());
                conn.desconectar();
                return true;
            }
            catch (Exception ex)
            {
                conn.desconectar();
                // Any failure is shown to the user here and reported as false, so callers do not
                // need their own message.
                MessageBox.Show(ex.Message, "Nota fiscal", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Grava os itens da venda na nota, com NCM, CFOP, CSOSN, CEST e EAN da regra fiscal do
        /// produto, e guarda em cada item o código da linha gravada.
        /// </summary>
        private bool InsereNotaFiscalD(List<Produtos> produtos, int codigonota, int codigoempresa, string codigovenda)
        {
            try
            {
                // Each item costs two round trips: one tax lookup and one insert.
                foreach (Produtos produto in produtos)
                {
                    string ncm = "", cfop = "", csosn = "", cstPisCofins = "", cest = "", ean = "";
                    conn.desconectar();
                    // The first TributacaoD row for the issuer's state, contributor type 1 and
                    // note type 1 is used. The left join to NCM keeps products whose NCM is not
                    // registered, with a null CEST.
                    SqlCommand trib = new SqlCommand("select a.NCM, b.CFOP, b.CSOSN, a.CSTPisCofins, n.CEST, a.EAN from Produto a inner join TributacaoD b on a.CodTributacao = b.CodTributacaoC left join NCM n on a.NCM = n.NCM where b.UF = @UF and b.CodTipoContribuinte = 1 and b.CodTipoNotaFiscal = 1 and a.Codigo = @Produto", conn.conectar());
                    trib.Parameters.AddWithValue("@UF", ufemitente ?? "");
                    trib.Parameters.AddWithValue("@Produto", produto.codigoProduto ?? "");
                    SqlDataReader dr = trib.ExecuteReader();
                    // Without a matching rule the item is still written, with empty NCM, CFOP,
                    // CSOSN, CST, CEST and EAN.
                    if (dr.Read())
                    {
                        ncm = dr["NCM"].ToString(); cfop = dr["CFOP"].ToString(); csosn = dr["CSOSN"].ToString();
                        cstPisCofins = dr["CSTPisCofins"].ToString(); cest = dr["CEST"].ToString(); ean = dr["EAN"].ToString();
                    }
                    dr.Close();
                    conn.desconectar();

                    SqlCommand cmd = new SqlCommand("insert into NotaFiscalD (CodNotaFiscalC, CodProduto, NomeProduto, Quantidade, PrecoUnitario, PrecoTotal, Unidade, CodEmp, CodVendaC, NCM, CFOP, CSOSN, CSTPisCofins, CEST, EAN) values (@CodNotaFiscalC, @CodProduto, @NomeProduto, @Quantidade, @PrecoUnitario, @PrecoTotal, @Unidade, @CodEmp, @CodVendaC, @NCM, @CFOP, @CSOSN, @CSTPisCofins, @CEST, @EAN); select cast(scope_identity() as int)", conn.conectar());
                    cmd.Parameters.AddWithValue("@CodNotaFiscalC", codigonota);
                    cmd.Parameters.AddWithValue("@CodProduto", produto.codigoProduto ?? "");
                    cmd.Parameters.AddWithValue("@NomeProduto", produto.descricaoProduto ?? "");
                    // Parses the N3/N2 strings made by buscaProduto, which the current culture
                    // accepts with their group separators.
                    cmd.Parameters.AddWithValue("@Quantidade", decimal.Parse(produto.quantidadeProduto));
                    cmd.Parameters.AddWithValue("@PrecoUnitario", decimal.Parse(produto.precoUnitarioProduto));
                    cmd.Parameters.AddWithValue("@PrecoTotal", decimal.Parse(produto.precoTotalProduto));
                    cmd.Parameters.AddWithValue("@Unidade", produto.unidadeProduto ?? "");
                    cmd.Parameters.AddWithValue("@CodEmp", codigoempresa);
                    cmd.Parameters.AddWithValue("@CodVendaC", codigovenda ?? "");
                    cmd.Parameters.AddWithValue("@NCM", ncm);
                    cmd.Parameters.AddWithValue("@CFOP", cfop);
                    cmd.Parameters.AddWithValue("@CSOSN", csosn);
                    cmd.Parameters.AddWithValue("@CSTPisCofins", cstPisCofins);
                    cmd.Parameters.AddWithValue("@CEST", cest);
                    cmd.Parameters.AddWithValue("@EAN", ean);
                    object codigoItem = cmd.ExecuteScalar();
                    // The new item id is written back onto the Produtos object in the list, so
                    // later steps can link to the NotaFiscalD row; a null result stores 0.
                    produto.codigoNotaFiscalD = codigoItem == null || codigoItem == DBNull.Value ? 0 : Convert.ToInt32(codigoItem);
                    conn.desconectar();
                }
                return true;
            }
            catch (Exception ex)
            {
                conn.desconectar();
                MessageBox.Show(ex.Message, "Nota fiscal", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>Confere o dígito do EAN-13 (pesos 1 e 3 alternados, módulo 10).</summary>
        private bool validarEan13(string ean13)
        {
            // Rejects null, any length other than 13 and any non-digit before the arithmetic.
            if (string.IsNullOrEmpty(ean13) || ean13.Length != 13 || !ean13.All(char.IsDigit)) return false;
            int soma = 0;
            // The weights run 1, 3, 1, 3 and so on over the first 12 digits. For 4006381333931 the
            // sum is 89.
            for (int i = 0; i < 12; i++)
                soma += (ean13[i] - '0') * (i % 2 == 0 ? 1 : 3);
            // The outer % 10 turns a sum that is a multiple of 10 into check digit 0 instead of
            // 10. For a sum of 89, (10 - 9) % 10 = 1, which matches the last digit.
            int digito = (10 - soma % 10) % 10;
            return digito == ean13[12] - '0';
        }
    }
}
