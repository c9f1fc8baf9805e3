// Stand-in for Unimake.Security.Platform.CertificadoDigital (and its older home
// Unimake.Business.Security.CertificadoDigital) of Unimake.DFe: finds a certificate in the
// certificate stores (or a PFX file) and lets the user pick one from the personal store.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Unimake.Exceptions;

namespace Unimake.Security.Platform
{
    public class CertificadoDigital
    {
        /// <summary>
        /// The certificate with this thumbprint (or serial number) in CurrentUser\My or LocalMachine\My;
        /// a path to a PFX/CER file without password is read from the file. Null when none is found.
        /// </summary>
        public X509Certificate2 BuscarCertificadoDigital(string thumbprint)
        {
            if (string.IsNullOrWhiteSpace(thumbprint)) return null;
            try
            {
                if (File.Exists(thumbprint)) return new X509Certificate2(thumbprint, "", X509KeyStorageFlags.Exportable);
                var procurado = new string(thumbprint.Where(char.IsLetterOrDigit).ToArray()).ToUpperInvariant();
                foreach (var local in new[] { StoreLocation.CurrentUser, StoreLocation.LocalMachine })
                {
                    var store = new X509Store(StoreName.My, local);
                    try
                    {
                        store.Open(OpenFlags.ReadOnly | OpenFlags.OpenExistingOnly);
                        var achado = store.Certificates.Find(X509FindType.FindByThumbprint, procurado, false).OfType<X509Certificate2>().FirstOrDefault()
                            ?? store.Certificates.Find(X509FindType.FindBySerialNumber, procurado, false).OfType<X509Certificate2>().FirstOrDefault();
                        if (achado != null) return achado;
                    }
                    catch (System.Security.Cryptography.CryptographicException) { }
                    finally { store.Close(); }
                }
                return null;
            }
            catch (Exception ex)
            {
                throw new CertificadoDigitalException("Não foi possível ler o certificado digital: " + ex.Message, ex);
            }
        }

        /// <summary>Lists the certificates of CurrentUser\My; returns the one chosen, or null when the user cancels.</summary>
        public X509Certificate2 AbrirTelaSelecao()
        {
            var certificados = new X509Certificate2Collection();
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            try
            {
                store.Open(OpenFlags.ReadOnly);
                certificados.AddRange(store.Certificates);
            }
            catch (System.Security.Cryptography.CryptographicException) { }
            finally { store.Close(); }

            using (var tela = new Form { Text = "Selecione o certificado digital", Width = 640, Height = 360, StartPosition = FormStartPosition.CenterScreen, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false })
            {
                var lista = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
                lista.Columns.Add("Emitido para", 260);
                lista.Columns.Add("Emitido por", 200);
                lista.Columns.Add("Válido até", 120);
                foreach (X509Certificate2 c in certificados)
                    lista.Items.Add(new ListViewItem(new[] { c.GetNameInfo(X509NameType.SimpleName, false), c.GetNameInfo(X509NameType.SimpleName, true), c.NotAfter.ToString("dd/MM/yyyy") }) { Tag = c });
                var botoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 40 };
                var cancelar = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                botoes.Controls.Add(cancelar);
                botoes.Controls.Add(ok);
                tela.Controls.Add(lista);
                tela.Controls.Add(botoes);
                tela.AcceptButton = ok;
                tela.CancelButton = cancelar;
                lista.DoubleClick += (s, e) => { if (lista.SelectedItems.Count > 0) tela.DialogResult = DialogResult.OK; };
                if (tela.ShowDialog() != DialogResult.OK || lista.SelectedItems.Count == 0) return null;
                return (X509Certificate2)lista.SelectedItems[0].Tag;
            }
        }
    }
}

namespace Unimake.Business.Security
{
    /// <summary>The same certificate helper under its older namespace.</summary>
    public class CertificadoDigital : Unimake.Security.Platform.CertificadoDigital { }
}
