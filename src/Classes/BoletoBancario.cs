// BoletoBancario: prints, saves as PDF and e-mails the bank slips (boletos) of a sale or service
// order. Slips of the banks served by BoletoAPI (Inter, Mercado Pago under "cobBancoSafra",
// Sicredi) go through BoletoAPI; for any other bank the slip is drawn from what the bank returned
// at emission and the title holds (ContaReceber NossoNumero, LinhaDigitavel, CodigoBarras): one
// page per CRD title with the payer's receipt and the compensation form with its ITF barcode.
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Net;

namespace Principal.Classes
{
    /// <summary>
    /// Turns the CRD (crediário) receivable titles of a sale or service order into bank slips that
    /// can be opened, saved as PDF or e-mailed. Each public method first asks buscaBancoVenda which
    /// bank the titles' boleto configuration names; three bank values are handed to BoletoAPI, and
    /// the rest go to montaPDF, which calls buscaDados and then desenhaBoleto once per title.
    /// buscaDados fills the instance fields (company, customer, SMTP settings, title list, boleto
    /// configuration), so those fields only describe a sale after it ran in the same object.
    /// enviarBoletoEmail depends on that order: it reads the e-mail fields that geraPDFCliente
    /// loaded. Every public method returns "OK" or an error message instead of throwing.
    /// </summary>
    public class BoletoBancario
    {
        /// <summary>
        /// One connection helper shared by every query in the class; each query is followed by
        /// desconectar before the next one calls conectar.
        /// </summary>
        private Conexao conn = new Conexao();

        /// <summary>
        /// One ContaReceber row. The dates arrive as text already formatted by SQL convert style
        /// 103 (dd/mm/yyyy), and codigoBoleto is "0" when the title has no boleto configuration,
        /// because of the isnull in the query.
        /// </summary>
        private class TituloBoleto
        {
            public string codigo = "";
            public decimal valor = 0;
            public string dataMovimento = "";
            public string dataVencimento = "";
            public string nossoNumero = "";
            public string linhaDigitavel = "";
            public string codigoBarras = "";
            public string codigoBoleto = "";
        }

        /// <summary>
        /// Cleared and refilled by each buscaDados call; its order (due date, then code) is the
        /// page order of the PDF.
        /// </summary>
        private List<TituloBoleto> titulos = new List<TituloBoleto>();

        /// <summary>
        /// Taken from the BoletoBancario row of the first title and reset to "" on every
        /// buscaDados, so a sale without a configuration does not show the values of the previous
        /// one.
        /// </summary>
        private string banco = "", instrucao = "", multa = "", mora = "", agencia = "", conta = "";
        private string razaoEmpresa = "", fantasiaEmpresa = "", cnpjEmpresa = "", enderecoEmpresa = "";
        /// <summary>
        /// Raw text from the Empresa row; they are only interpreted when the e-mail is sent.
        /// </summary>
        private string smtpEmail = "", portaEmail = "", sslEmail = "", usuarioEmail = "", senhaEmail = "", nomeEmail = "";
        private string nomeCliente = "", cpfCliente = "", enderecoCliente = "", emailCliente = "";

        /// <summary>
        /// Imprime (abre o PDF) os boletos da venda/OS. Devolve "OK" ou a mensagem de erro.
        /// </summary>
        public string imprimirBoletoVenda(string codigoVendaC, int codigoEmpresa, string codigoOrdemC)
        {
            // Any exception from the database, BoletoAPI or file access ends up as the returned
            // message.
            try
            {
                // The bank is decided before any other data is loaded, by exact comparison with
                // the stored Banco text.
                string bancoVenda = buscaBancoVenda(codigoVendaC, codigoOrdemC);
                BoletoAPI api = new BoletoAPI();
                // These three API calls receive only the sale code and the company; here
                // codigoOrdemC only influences which bank is found.
                if (bancoVenda == "cobBancoInter")
                    return api.ImprimirBoletoVenda(codigoVendaC, codigoEmpresa);
                if (bancoVenda == "cobBancoSafra")
                    return api.ImprimirBoletoMercadoPagoVenda(codigoVendaC, codigoEmpresa);
                if (bancoVenda == "cobSicred")
                    return api.ImprimirBoletoSicrediVenda(codigoVendaC, codigoEmpresa);

                string caminho = "";
                // Printing writes to the Boletos subfolder, so the file that gerarPDFBoletoVenda
                // keeps in C:\ObvaNo under the same customer name is not replaced.
                string retorno = montaPDF(codigoVendaC, codigoEmpresa, codigoOrdemC, @"C:\ObvaNo\Boletos", ref caminho);
                if (retorno != "OK")
                    return retorno;
                // Starting a process with a file path opens it with the program the shell
                // associates with PDF files.
                System.Diagnostics.Process.Start(caminho);
                return "OK";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Grava o PDF dos boletos em C:\ObvaNo\ com o nome do cliente (onde a tela de boletos o
        /// procura). Devolve "OK" ou a mensagem de erro.
        /// </summary>
        public string gerarPDFBoletoVenda(string codigoVendaC, int codigoEmpresa, string codigoOrdemC)
        {
            try
            {
                string caminho = "";
                // The path is not needed by this caller; only the file written to disk matters.
                return geraPDFCliente(codigoVendaC, codigoEmpresa, codigoOrdemC, ref caminho);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Envia os boletos por e-mail ao cliente pelo SMTP do cadastro da empresa. Devolve "OK" ou
        /// a mensagem de erro.
        /// </summary>
        public string enviarBoletoEmail(string codigoVendaC, int codigoEmpresa, string codigoOrdemC)
        {
            try
            {
                // An Inter sale (not an OS) is e-mailed entirely by BoletoAPI and the company SMTP
                // below is not used; Sicredi sales go on to geraPDFCliente and are sent through
                // the company SMTP.
                if (buscaBancoVenda(codigoVendaC, codigoOrdemC) == "cobBancoInter" && string.IsNullOrWhiteSpace(codigoOrdemC))
                    return new BoletoAPI().GerarPdfEEnviarEmailBoletoVenda(codigoVendaC, codigoEmpresa);

                string caminho = "";
                // Besides writing the file, this runs buscaDados, which fills emailCliente and the
                // SMTP fields checked below, so those checks must come after it.
                string retorno = geraPDFCliente(codigoVendaC, codigoEmpresa, codigoOrdemC, ref caminho);
                if (retorno != "OK")
                    return retorno;

                // Checked only after the PDF exists, so the file is written even when the message
                // cannot be sent.
                if (string.IsNullOrWhiteSpace(emailCliente))
                    return "Cliente não possui e-mail cadastrado.";
                if (string.IsNullOrWhiteSpace(smtpEmail) || string.IsNullOrWhiteSpace(usuarioEmail))
                    return "SMTP não configurado no cadastro da empresa.";

                int porta = 587;
                int.TryParse(portaEmail, out porta);
                // Disposing the message also releases the attachment, which holds the PDF file
                // open.
                using (System.Net.Mail.MailMessage email = new System.Net.Mail.MailMessage())
                {
                    email.From = new System.Net.Mail.MailAddress(usuarioEmail, string.IsNullOrWhiteSpace(nomeEmail) ? fantasiaEmpresa : nomeEmail);
                    email.To.Add(emailCliente);
                    email.Subject = "Boleto Bancário - " + fantasiaEmpresa;
                    email.Body = "Olá " + nomeCliente + ",\n\nSegue em anexo o boleto para pagamento.\n\nAtenciosamente,\n" + fantasiaEmpresa;
                    email.Attachments.Add(new System.Net.Mail.Attachment(caminho));
                    using (System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient(smtpEmail, porta))
                    {
                        smtp.Credentials = new NetworkCredential(usuarioEmail, senhaEmail);
                        // SSL is on for "S", "1" or "true" in any case; any other text, including
                        // empty, leaves it off.
                        smtp.EnableSsl = sslEmail == "S" || sslEmail == "1" || sslEmail.ToUpper() == "TRUE";
                        smtp.Send(email);
                    }
                }
                return "OK";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// PDF em C:\ObvaNo\[nome do cliente].pdf: dos bancos da BoletoAPI quando ela gera o
        /// arquivo (Inter, Sicredi), senão desenhado aqui.
        /// </summary>
        private string geraPDFCliente(string codigoVendaC, int codigoEmpresa, string codigoOrdemC, ref string caminho)
        {
            // The bank is looked up again here rather than taken from the caller.
            string bancoVenda = buscaBancoVenda(codigoVendaC, codigoOrdemC);
            // For Mercado Pago this text comes back in place of "OK", so gerarPDFBoletoVenda and
            // enviarBoletoEmail report it as the result.
            if (bancoVenda == "cobBancoSafra")
                return "Boleto Mercado Pago não gera PDF: use o link do boleto.";
            // The API produces the PDF only for sales; a service order with these banks is drawn
            // locally by montaPDF.
            if ((bancoVenda == "cobBancoInter" || bancoVenda == "cobSicred") && string.IsNullOrWhiteSpace(codigoOrdemC))
            {
                BoletoAPI api = new BoletoAPI();
                string arquivo = bancoVenda == "cobBancoInter" ? api.GerarPdfBoletoVenda(codigoVendaC, codigoEmpresa) : api.GerarPdfBoletoSicrediVenda(codigoVendaC, codigoEmpresa);
                // The API returns either a file path or a message; whether the file exists decides
                // which one it was.
                if (!File.Exists(arquivo.Replace('\\', Path.DirectorySeparatorChar)))   // o Sicredi devolve C:\ObvaNo\nome.pdf; no Mono a barra invertida só vale ao abrir o arquivo
                    return arquivo;
                // Loads the customer e-mail and SMTP settings that enviarBoletoEmail reads after
                // this returns; without it those fields would be empty or left from an earlier
                // call.
                buscaDados(codigoVendaC, codigoEmpresa, codigoOrdemC);
                caminho = arquivo;
                return "OK";
            }
            return montaPDF(codigoVendaC, codigoEmpresa, codigoOrdemC, @"C:\ObvaNo", ref caminho);
        }

        /// <summary>
        /// Banco da configuração de boleto dos títulos da venda/OS (ou da venda), "" se não houver.
        /// </summary>
        private string buscaBancoVenda(string codigoVendaC, string codigoOrdemC)
        {
            string bancoVenda = "";
            conn.desconectar();
            // top 1 by cr.Codigo: only the configuration of the lowest-coded title of the sale or
            // order is consulted.
            string sql = "select top 1 bb.Banco from ContaReceber cr inner join BoletoBancario bb on bb.Codigo = cr.CodBoletoBancario where " +
                         (string.IsNullOrWhiteSpace(codigoOrdemC) ? "cr.CodVendaC = @Codigo" : "cr.CodOrdemServicoC = @Codigo") + " order by cr.Codigo";
            SqlCommand comando = new SqlCommand(sql, conn.conectar());
            // A null sale code becomes "", which matches no row.
            comando.Parameters.AddWithValue("@Codigo", string.IsNullOrWhiteSpace(codigoOrdemC) ? codigoVendaC ?? "" : codigoOrdemC);
            SqlDataReader dr = comando.ExecuteReader();
            if (dr.Read())
                bancoVenda = dr["Banco"].ToString();
            conn.desconectar();

            // Only for sales: when no title carries a configuration, the boleto configuration
            // stored on the VendaC row itself is used.
            if (bancoVenda == "" && string.IsNullOrWhiteSpace(codigoOrdemC))
            {
                SqlCommand comandoVenda = new SqlCommand("select bb.Banco from VendaC vc inner join BoletoBancario bb on bb.Codigo = vc.CodBoletoBancario where vc.Codigo = @Codigo", conn.conectar());
                comandoVenda.Parameters.AddWithValue("@Codigo", codigoVendaC ?? "");
                SqlDataReader drVenda = comandoVenda.ExecuteReader();
                if (drVenda.Read())
                    bancoVenda = drVenda["Banco"].ToString();
                conn.desconectar();
            }
            return bancoVenda;
        }

        /// <summary>
        /// Lê empresa, cliente e os títulos CRD da venda/OS com a configuração do boleto.
        /// </summary>
        private void buscaDados(string codigoVendaC, int codigoEmpresa, string codigoOrdemC)
        {
            conn.desconectar();
            SqlCommand cmdEmpresa = new SqlCommand("select Razao, Fantasia, Cnpj, Endereco, NumeroEndereco, Bairro, Cidade, Estado, SMTPEmail, PortaEmail, SSLEmail, UsuarioEmail, SenhaEmail, NomeEmail from Empresa where Codigo = @Codigo", conn.conectar());
            cmdEmpresa.Parameters.AddWithValue("@Codigo", codigoEmpresa);
            SqlDataReader drEmpresa = cmdEmpresa.ExecuteReader();
            // This and the other thrown exceptions are caught by the public method that called in,
            // which returns their message.
            if (!drEmpresa.Read())
            {
                conn.desconectar();
                throw new Exception("Empresa não encontrada.");
            }
            razaoEmpresa = drEmpresa["Razao"].ToString();
            fantasiaEmpresa = drEmpresa["Fantasia"].ToString();
            cnpjEmpresa = drEmpresa["Cnpj"].ToString();
            // Joined as "street, number - district - city/state"; empty columns leave their
            // separators in place.
            enderecoEmpresa = drEmpresa["Endereco"].ToString() + ", " + drEmpresa["NumeroEndereco"].ToString() + " - " + drEmpresa["Bairro"].ToString() + " - " + drEmpresa["Cidade"].ToString() + "/" + drEmpresa["Estado"].ToString();
            smtpEmail = drEmpresa["SMTPEmail"].ToString();
            portaEmail = drEmpresa["PortaEmail"].ToString();
            sslEmail = drEmpresa["SSLEmail"].ToString();
            usuarioEmail = drEmpresa["UsuarioEmail"].ToString();
            senhaEmail = drEmpresa["SenhaEmail"].ToString();
            nomeEmail = drEmpresa["NomeEmail"].ToString();
            conn.desconectar();

            bool porOrdem = !string.IsNullOrWhiteSpace(codigoOrdemC);
            // Reads as porOrdem ? codigoOrdemC : (codigoVendaC ?? ""), so a null sale code only
            // matters when there is no order.
            string codigo = porOrdem ? codigoOrdemC : codigoVendaC ?? "";

            SqlCommand cmdCliente = new SqlCommand("select cli.Nome, cli.CPF, cli.Endereco, cli.NumeroEndereco, cli.Bairro, cli.NomeCidade, cli.UF, cli.CEP, cli.Email from " +
                (porOrdem ? "OrdemServicoC" : "VendaC") + " v inner join Cliente cli on cli.Codigo = v.CodCliente where v.Codigo = @Codigo", conn.conectar());
            cmdCliente.Parameters.AddWithValue("@Codigo", codigo);
            SqlDataReader drCliente = cmdCliente.ExecuteReader();
            if (!drCliente.Read())
            {
                conn.desconectar();
                throw new Exception("Cliente não encontrado na venda/ordem.");
            }
            nomeCliente = drCliente["Nome"].ToString();
            cpfCliente = drCliente["CPF"].ToString();
            enderecoCliente = drCliente["Endereco"].ToString() + ", " + drCliente["NumeroEndereco"].ToString() + " - " + drCliente["Bairro"].ToString() + " - " +
                              drCliente["NomeCidade"].ToString() + "/" + drCliente["UF"].ToString() + " - CEP " + drCliente["CEP"].ToString();
            emailCliente = drCliente["Email"].ToString();
            conn.desconectar();

            titulos.Clear();
            // Only CRD titles are read. The isnull wrappers turn missing bank data into "" and a
            // missing configuration into 0, which the check on codigoBoleto below relies on.
            SqlCommand cmdTitulos = new SqlCommand("select Codigo, isnull(Valor,0) Valor, convert(varchar, DataMovimento, 103) DataMovimento, convert(varchar, DataVencimento, 103) DataVencimento, " +
                "isnull(NossoNumero,'') NossoNumero, isnull(LinhaDigitavel,'') LinhaDigitavel, isnull(CodigoBarras,'') CodigoBarras, isnull(CodBoletoBancario,0) CodBoletoBancario " +
                "from ContaReceber where " + (porOrdem ? "CodOrdemServicoC" : "CodVendaC") + " = @Codigo and TipoPagamento = 'CRD' order by DataVencimento, Codigo", conn.conectar());
            cmdTitulos.Parameters.AddWithValue("@Codigo", codigo);
            SqlDataReader drTitulos = cmdTitulos.ExecuteReader();
            while (drTitulos.Read())
            {
                TituloBoleto t = new TituloBoleto();
                t.codigo = drTitulos["Codigo"].ToString();
                t.valor = Convert.ToDecimal(drTitulos["Valor"]);
                t.dataMovimento = drTitulos["DataMovimento"].ToString();
                t.dataVencimento = drTitulos["DataVencimento"].ToString();
                t.nossoNumero = drTitulos["NossoNumero"].ToString();
                t.linhaDigitavel = drTitulos["LinhaDigitavel"].ToString();
                t.codigoBarras = drTitulos["CodigoBarras"].ToString();
                t.codigoBoleto = drTitulos["CodBoletoBancario"].ToString();
                titulos.Add(t);
            }
            conn.desconectar();

            banco = ""; instrucao = ""; multa = ""; mora = ""; agencia = ""; conta = "";
            // The configuration of the first title stands for all of them; when that title has
            // none, agency, account and instructions stay empty on every slip.
            if (titulos.Count > 0 && titulos[0].codigoBoleto != "0")
            {
                SqlCommand cmdBoleto = new SqlCommand("select bb.Banco, bb.Instrucao, isnull(bb.Multa,0) Multa, bb.Mora, cb.Agencia, cb.DigitoAgencia, cb.Conta from BoletoBancario bb left join ContaBancaria cb on cb.Codigo = bb.CodConta where bb.Codigo = @Codigo", conn.conectar());
                cmdBoleto.Parameters.AddWithValue("@Codigo", titulos[0].codigoBoleto);
                SqlDataReader drBoleto = cmdBoleto.ExecuteReader();
                if (drBoleto.Read())
                {
                    banco = drBoleto["Banco"].ToString();
                    instrucao = drBoleto["Instrucao"].ToString();
                    // Formatted with two decimals by the current culture, e.g. 2 becomes "2,00" or
                    // "2.00"; desenhaBoleto tests both zero forms.
                    multa = Convert.ToDecimal(drBoleto["Multa"]).ToString("N2");
                    mora = drBoleto["Mora"].ToString();
                    // The agency digit is appended with a dash when present, e.g. agency "1234"
                    // and digit "5" give "1234-5".
                    agencia = drBoleto["Agencia"].ToString() + (drBoleto["DigitoAgencia"].ToString() != "" ? "-" + drBoleto["DigitoAgencia"].ToString() : "");
                    conta = drBoleto["Conta"].ToString();
                }
                conn.desconectar();
            }
        }

        /// <summary>
        /// Desenha o PDF dos boletos (uma página por título) em pasta\[nome do cliente].pdf.
        /// Só títulos já registrados no banco (com linha digitável e código de barras) têm boleto.
        /// </summary>
        private string montaPDF(string codigoVendaC, int codigoEmpresa, string codigoOrdemC, string pasta, ref string caminho)
        {
            buscaDados(codigoVendaC, codigoEmpresa, codigoOrdemC);

            // All checks run before the folder or file is touched, so a failing title leaves no
            // partial PDF.
            if (titulos.Count == 0)
                return "Nenhum título em crediário (CRD) encontrado para o boleto.";
            foreach (TituloBoleto t in titulos)
            {
                // Every title needs a 44-digit barcode after stripping non-digits plus a linha
                // digitável; a single unregistered title stops the whole document.
                if (somenteNumeros(t.codigoBarras).Length != 44 || t.linhaDigitavel == "")
                    return "O título " + t.codigo + " ainda não foi registrado no banco. Emita o boleto antes de imprimir.";
            }

            Directory.CreateDirectory(pasta);
            string nomeArquivo = nomeCliente;
            foreach (char c in Path.GetInvalidFileNameChars())
                nomeArquivo = nomeArquivo.Replace(c.ToString(), "");
            // Path.GetInvalidFileNameChars on non-Windows systems lists only a few characters, so
            // the characters Windows rejects are removed here as well.
            foreach (string c in new[] { "/", "\\", ":", "*", "?", "\"", "<", ">", "|" })
                nomeArquivo = nomeArquivo.Replace(c, "");
            // A customer name made only of removed characters gives "boleto.pdf".
            if (nomeArquivo.Trim() == "") nomeArquivo = "boleto";
            caminho = pasta + "\\" + nomeArquivo + ".pdf";

            Document doc = new Document(PageSize.A4, 30, 30, 30, 30);
            // FileMode.Create overwrites an existing file, so two sales of the same customer end
            // up in the same path, holding the last one generated.
            using (FileStream fs = new FileStream(caminho, FileMode.Create))
            {
                PdfWriter writer = PdfWriter.GetInstance(doc, fs);
                doc.Open();
                foreach (TituloBoleto t in titulos)
                {
                    desenhaBoleto(doc, writer, t);
                    // Each title gets its own page: the payer's receipt, the cut line and the
                    // compensation form.
                    doc.NewPage();
                }
                // Closing the document writes the end of the PDF, so it has to happen while the
                // FileStream is still open, inside the using.
                doc.Close();
            }
            return "OK";
        }

        private void desenhaBoleto(Document doc, PdfWriter writer, TituloBoleto t)
        {
            Font rotulo = FontFactory.GetFont("Helvetica", 6);
            Font valor = FontFactory.GetFont("Helvetica-Bold", 9);
            Font grande = FontFactory.GetFont("Helvetica-Bold", 12);
            // In the 44-digit slip barcode the first three digits are the bank code; montaPDF
            // guarantees there are 44 digits before this runs.
            string codigoBanco = somenteNumeros(t.codigoBarras).Substring(0, 3);
            string valorTitulo = t.valor.ToString("N2");
            // The fine line is left out when multa is "", "0,00" or "0.00" and the interest line
            // when mora is "" or "0". Example: multa "2,00", mora "1", title 57 gives the
            // instruction text, then the 2,00% fine line, then 1% interest per month, then
            // "Referente ao título 57.".
            string instrucoes = (instrucao ?? "") +
                (multa != "" && multa != "0,00" && multa != "0.00" ? "\nApós o vencimento cobrar multa de " + multa + "%." : "") +
                (mora != "" && mora != "0" ? "\nJuros de mora: " + mora + "% ao mês." : "") +
                "\nReferente ao título " + t.codigo + ".";

            // Recibo do pagador
            PdfPTable recibo = new PdfPTable(4) { WidthPercentage = 100 };
            // Four columns; the colspans of each row add up to 4 (2+1+1, 2+1+1, 4), which keeps
            // the cells aligned.
            recibo.AddCell(celulaTitulo(codigoBanco, "RECIBO DO PAGADOR", grande, 4));
            recibo.AddCell(celula("Beneficiário", razaoEmpresa + " - CNPJ " + cnpjEmpresa, rotulo, valor, 2));
            recibo.AddCell(celula("Agência / Código do Beneficiário", agencia + " / " + conta, rotulo, valor, 1));
            recibo.AddCell(celula("Vencimento", t.dataVencimento, rotulo, valor, 1));
            recibo.AddCell(celula("Pagador", nomeCliente + " - " + cpfCliente, rotulo, valor, 2));
            recibo.AddCell(celula("Nosso Número", t.nossoNumero, rotulo, valor, 1));
            recibo.AddCell(celula("Valor do Documento", valorTitulo, rotulo, valor, 1));
            recibo.AddCell(celula("Linha Digitável", t.linhaDigitavel, rotulo, valor, 4));
            doc.Add(recibo);

            Paragraph corte = new Paragraph("- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -  Corte na linha pontilhada", rotulo);
            corte.SpacingBefore = 12;
            corte.SpacingAfter = 12;
            doc.Add(corte);

            // Ficha de compensação
            PdfPTable ficha = new PdfPTable(new float[] { 25f, 25f, 25f, 25f }) { WidthPercentage = 100 };
            // The form's header repeats the linha digitável next to the bank code; the rows below
            // span 3+1, 3+1, 1+1+1+1, 3+1 and 4 columns.
            ficha.AddCell(celulaTitulo(codigoBanco, t.linhaDigitavel, grande, 4));
            ficha.AddCell(celula("Local de Pagamento", "Pagável em qualquer banco até o vencimento", rotulo, valor, 3));
            ficha.AddCell(celula("Vencimento", t.dataVencimento, rotulo, valor, 1));
            ficha.AddCell(celula("Beneficiário", razaoEmpresa + " - CNPJ " + cnpjEmpresa + "\n" + enderecoEmpresa, rotulo, valor, 3));
            ficha.AddCell(celula("Agência / Código do Beneficiário", agencia + " / " + conta, rotulo, valor, 1));
            ficha.AddCell(celula("Data do Documento", t.dataMovimento, rotulo, valor, 1));
            ficha.AddCell(celula("Nº do Documento", t.codigo, rotulo, valor, 1));
            ficha.AddCell(celula("Espécie", "R$", rotulo, valor, 1));
            ficha.AddCell(celula("Nosso Número", t.nossoNumero, rotulo, valor, 1));
            ficha.AddCell(celula("Instruções (texto de responsabilidade do beneficiário)", instrucoes, rotulo, FontFactory.GetFont("Helvetica", 8), 3));
            ficha.AddCell(celula("(=) Valor do Documento", valorTitulo, rotulo, valor, 1));
            ficha.AddCell(celula("Pagador", nomeCliente + " - CPF/CNPJ " + cpfCliente + "\n" + enderecoCliente, rotulo, valor, 4));
            doc.Add(ficha);

            // Código de barras ITF (intercalado 2 de 5) com os 44 dígitos do título
            BarcodeInter25 barras = new BarcodeInter25();
            // Interleaved 2 of 5 encodes digit pairs, so it needs an even count; the 44 digits
            // validated in montaPDF meet that.
            barras.Code = somenteNumeros(t.codigoBarras);
            // Without a font no readable digits are printed under the bars; X is the narrow bar
            // width and N the wide-to-narrow ratio.
            barras.Font = null;
            barras.BarHeight = 40f;
            barras.X = 0.9f;
            barras.N = 3f;
            // Null colours make the bars and the background use the default colours.
            Image imagem = barras.CreateImageWithBarcode(writer.DirectContent, null, null);
            imagem.SpacingBefore = 8;
            doc.Add(imagem);
            doc.Add(new Paragraph("Autenticação mecânica - Ficha de Compensação", rotulo));
        }

        private static PdfPCell celulaTitulo(string codigoBanco, string texto, Font fonte, int colunas)
        {
            // Shows the bank code, a spaced vertical bar and then the text in a single cell across
            // the given columns.
            PdfPCell cell = new PdfPCell(new Phrase(codigoBanco + "   |   " + texto, fonte));
            cell.Colspan = colunas;
            cell.Padding = 4;
            cell.BorderWidthBottom = 1.5f;
            return cell;
        }

        private static PdfPCell celula(string titulo, string conteudo, Font fonteTitulo, Font fonteConteudo, int colunas)
        {
            PdfPCell cell = new PdfPCell();
            cell.Colspan = colunas;
            cell.Padding = 3;
            cell.AddElement(new Phrase(titulo, fonteTitulo));
            // A null content still produces an empty line, so the cell keeps its label and its
            // height.
            cell.AddElement(new Phrase(conteudo ?? "", fonteConteudo));
            return cell;
        }

        /// <summary>
        /// Keeps only the characters char.IsDigit accepts, e.g. "12.3-4" gives "1234"; null gives
        /// "".
        /// </summary>
        private static string somenteNumeros(string texto)
        {
            string numeros = "";
            foreach (char c in texto ?? "")
                if (char.IsDigit(c)) numeros += c;
            return numeros;
        }
    }
}
