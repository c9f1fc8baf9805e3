/*
 * Reprints the fiscal receipt of the sale selected in this form from a menu click. It checks the
 * form's selected sale code and status, reads the stored XML and note model for that sale and
 * company from NotaFiscalC, then reads the printer name and receipt margins from the ini settings.
 * Before each print call, the ACBr NFe component is configured, its list cleared and the stored
 * XML loaded. The impressaonfce setting picks the "I" or "V" branch; these differ in the fourth
 * Imprimir argument and, for model NFE, in asking for a copy count.
 */
using ACBrLib.Core.NFe;
using Principal.Aplicacoes;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Principal
{
    public partial class BuscaVendas : Form
    {
        private void reimprimirNFCeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A code of 0 means no sale is selected, so the guards stop before any database
            // access.
            if (codigovenda == 0)
            {
                MessageBox.Show("Selecione uma venda para continuar!");
                return;
            }
            if (statusvenda == "PENDENTE")
            {
                MessageBox.Show("NFCE deve estar enviada para ser impresso!");
                return;
            }
            // Only ENVIADA together with SAT is rejected here; any other status that is not
            // PENDENTE goes on to the query.
            if (statusvenda == "ENVIADA" && tipofiscal == "SAT")
            {
                MessageBox.Show("SAT não pode ser impresso como NFCE!");
                return;
            }
            else
            {
                
                string nomenotaxml = "";
                string dataemissao = "";
                string xmlnfe = "";
                string xmlcancel = "";
                string modelonota = "";
                conn.desconectar();
                // isnull turns a NULL file name into 0, which reaches the string check below as
                // "0".
                string sqlreimprimir = "select isnull(NomeArquivoXML,0) as NomeArquivoXML, ModeloNota, DataEmissao, XMLNFE, XMLCancelamento from NotaFiscalC where CodVendaC = @codvenda and CodEmp = @codemp";
                SqlCommand comandoreimprimir = new SqlCommand(sqlreimprimir, conn.conectar());
                comandoreimprimir.Parameters.AddWithValue("@codvenda", codigovenda.ToString());
                comandoreimprimir.Parameters.AddWithValue("@codemp", codigoempresa.ToString());
                conn.conectar();
                SqlDataReader dtreimprimir = comandoreimprimir.ExecuteReader();
                // Only the first matching row is read; with no row every value stays empty, and
                // the empty file name is caught by the next check.
                if (dtreimprimir.Read())
                {
                    dataemissao = dtreimprimir["DataEmissao"].ToString();
                    nomenotaxml = dtreimprimir["NomeArquivoXML"].ToString();
                    xmlnfe = dtreimprimir["XMLNFE"].ToString();
                    xmlcancel = dtreimprimir["XMLCancelamento"].ToString();
                    modelonota = dtreimprimir["ModeloNota"].ToString();
                }
                conn.desconectar();
                
                // Covers both a NULL file name ("0") and no NotaFiscalC row ("").
                if (nomenotaxml == "0" || nomenotaxml=="")
                {
                    MessageBox.Show("XML não foi gerado para essa nota!");
                    return;
                }
                string impressora = ini.IniReadValue("IMPRESSORA", "IMPRESSORA");
                string margemdireita = ini.IniReadValue("IMPRESSORA", "MARGEMDIREITANFCE");
                string margemesquerda = ini.IniReadValue("IMPRESSORA", "MARGEMESQUERDANFCE");
                // Empty ini values fall back to a left margin of 0 and a right margin of 8; a
                // non-numeric value makes int.Parse throw when printing.
                if (margemesquerda == "") margemesquerda = "0";
                if (margemdireita == "") margemdireita = "8";
                
                // Only the NFE model also sets the general DANFe left margin to 10 and the NFCe
                // DANFe type; other models set only the NFCe margins and status flag.
                if (modelonota == "NFE")
                {
                    if (impressaonfce == "I")
                    {
                        ACBrNFe.Config.DANFe.NFCe.MargemDireita = int.Parse(margemdireita);
                        ACBrNFe.Config.DANFe.NFCe.MargemEsquerda = int.Parse(margemesquerda);
                        ACBrNFe.Config.DANFe.MargemEsquerda = 10;
                        ACBrNFe.Config.DANFe.TipoDANFE = TipoDANFE.danfeNFCe;
                        ACBrNFe.Config.DANFe.MostraStatus = false;
                        // Clearing the list before loading keeps the component holding just this
                        // note's XML when Imprimir runs.
                        ACBrNFe.LimparLista();
                        ACBrNFe.CarregarXML(xmlnfe);
                        ACBrNFe.Imprimir(impressora, 1, "", false, null, null, null);
                        return;
                    }
                    if (impressaonfce == "V")
                    {
                        // The dialog sets imprimir and copias; each pass prints one copy after
                        // reloading the XML, so copias 3 gives three Imprimir calls and copias 0
                        // gives none.
                        ImprimirNFCE fi = new ImprimirNFCE();
                        fi.ShowDialog();
                        if (fi.imprimir == true)
                        {
                            for (int i = 1; i <= fi.copias; i++)
                            {
                                ACBrNFe.Config.DANFe.NFCe.MargemDireita = int.Parse(margemdireita);
                                ACBrNFe.Config.DANFe.NFCe.MargemEsquerda = int.Parse(margemesquerda);
                                ACBrNFe.Config.DANFe.MargemEsquerda = 10;
                                ACBrNFe.Config.DANFe.TipoDANFE = TipoDANFE.danfeNFCe;
                                ACBrNFe.Config.DANFe.MostraStatus = false;
                                ACBrNFe.LimparLista();
                                ACBrNFe.CarregarXML(xmlnfe);
                                ACBrNFe.Imprimir(impressora, 1, "", true, null, null, null);
                            }
                        }
                    }
                }
                else
                {
                    // Any model other than NFE lands here, with the same "I"/"V" choice but no
                    // copy dialog.
                    if (impressaonfce == "I")
                    {
                        ACBrNFe.Config.DANFe.MostraStatus = false;
                        ACBrNFe.Config.DANFe.NFCe.MargemDireita = int.Parse(margemdireita);
                        ACBrNFe.Config.DANFe.NFCe.MargemEsquerda = int.Parse(margemesquerda);
                        ACBrNFe.LimparLista();
                        ACBrNFe.CarregarXML(xmlnfe);
                        ACBrNFe.Imprimir(impressora, 1, "", false, null, null, null);
                    }
                    else
                    if (impressaonfce == "V")
                    {
                        ACBrNFe.Config.DANFe.MostraStatus = false;
                        ACBrNFe.Config.DANFe.NFCe.MargemDireita = int.Parse(margemdireita);
                        ACBrNFe.Config.DANFe.NFCe.MargemEsquerda = int.Parse(margemesquerda);
                        ACBrNFe.LimparLista();
                        ACBrNFe.CarregarXML(xmlnfe);
                        ACBrNFe.Imprimir(impressora, 1, "", true, null, null, null);
                    }
                    
                }

            }
        }
    }
}
