using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Principal.Tests
{
    /// <summary>
    /// What the report and admin tests share: the forms' private controls, seeding rows through the
    /// program's Conexao, waiting on the message loop for async handlers, the files the program
    /// writes under C:\ObvaNo (a folder under the current one with MONO_IOMAP) and the answers to its
    /// save dialogs and Yes/No questions.
    /// </summary>
    internal static class Apoio
    {
        public static T Campo<T>(object alvo, string nome)
        {
            for (Type t = alvo.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo campo = t.GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (campo != null)
                    return (T)campo.GetValue(alvo);
            }
            throw new MissingFieldException(alvo.GetType().Name, nome);
        }

        public static object Chamar(object alvo, string metodo, params object[] argumentos)
        {
            return alvo.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(alvo, argumentos);
        }

        /// <summary>Runs sql with @p0, @p1… bound to valores, through the program's Conexao; returns the first value read.</summary>
        public static object Consultar(string sql, params object[] valores)
        {
            var conn = new Conexao();
            try
            {
                var comando = new SqlCommand(sql, conn.conectar());
                for (int i = 0; i < valores.Length; i++)
                    comando.Parameters.AddWithValue("@p" + i, valores[i] ?? DBNull.Value);
                return comando.ExecuteScalar();
            }
            finally
            {
                conn.desconectar();
            }
        }

        /// <summary>Inserts a row (parameters @p0, @p1…) and returns its identity.</summary>
        public static int Inserir(string sql, params object[] valores)
        {
            return Convert.ToInt32(Consultar(sql + "; select cast(scope_identity() as int)", valores));
        }

        /// <summary>Pumps the message loop until condicao holds (async handlers, workers, timers).</summary>
        public static void Esperar(Func<bool> condicao, int limiteMs = 30000)
        {
            DateTime limite = DateTime.Now.AddMilliseconds(limiteMs);
            while (!condicao())
            {
                if (DateTime.Now > limite)
                    throw new TimeoutException("A condição esperada não ocorreu.");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>C:\ObvaNo as the program sees it from the current folder; created as an install has it.</summary>
        public static string PastaObvaNo()
        {
            string pasta = Path.Combine(Environment.CurrentDirectory, "C:", "ObvaNo");
            Directory.CreateDirectory(pasta);
            return pasta;
        }

        /// <summary>
        /// The company's certificate for a bank's API (banco.crt and banco.key in the current folder, CN nome; without extensions, as
        /// Mono's HttpClientHandler sends only a client certificate that has none) and the OpenSSL
        /// stand-in tests/run names (PRINCIPAL_OPENSSL) in the program's C:\ObvaNo\OpenSSL, as ./start puts them (see that file).
        /// Returns the crt and key paths.
        /// </summary>
        public static string[] CertificadoBanco(string nome)
        {
            PastaObvaNo();
            var processo = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("/bin/sh", "-c '" +
                "mkdir -p C:/ObvaNo/OpenSSL C:/ObvaNo/Certificados C:/ObvaNo/Boletos && cp \"$PRINCIPAL_OPENSSL\" C:/ObvaNo/OpenSSL/ && " +
                "ln -s C:/ObvaNo/OpenSSL/openssl.exe \"C:\\ObvaNo\\OpenSSL\\openssl.exe\" && for d in Certificados Boletos; do ln -s C:/ObvaNo/$d \"C:\\ObvaNo\\\\$d\"; done && ln -s C:/ObvaNo \"C:\\ObvaNo\" && " +
                "openssl genrsa -out banco.key 2048 && openssl req -new -key banco.key -subj \"/CN=$1\" | openssl x509 -req -signkey banco.key -days 30 -out banco.crt' sh '" + nome + "'")
                { UseShellExecute = false, RedirectStandardError = true });
            processo.StandardError.ReadToEnd();
            processo.WaitForExit();
            Assert.Equal(0, processo.ExitCode);
            return new[] { Path.Combine(Environment.CurrentDirectory, "banco.crt"), Path.Combine(Environment.CurrentDirectory, "banco.key") };
        }

        /// <summary>The file of that name the program wrote under the current folder, or null.</summary>
        public static string ArquivoGerado(string nome)
        {
            return Directory.GetFiles(Environment.CurrentDirectory, nome, SearchOption.AllDirectories).FirstOrDefault();
        }

        /// <summary>The page content streams of a PDF, where each text shown is a (literal) string.</summary>
        public static string TextoPdf(string arquivo)
        {
            var leitor = new iTextSharp.text.pdf.PdfReader(arquivo);
            try
            {
                var texto = new StringBuilder();
                for (int pagina = 1; pagina <= leitor.NumberOfPages; pagina++)
                    texto.Append(Encoding.GetEncoding(28591).GetString(leitor.GetPageContent(pagina)));
                return texto.ToString();
            }
            finally
            {
                leitor.Close();
            }
        }

        public static int Ocorrencias(string texto, string trecho)
        {
            int n = 0;
            for (int i = texto.IndexOf(trecho, StringComparison.Ordinal); i >= 0; i = texto.IndexOf(trecho, i + 1, StringComparison.Ordinal))
                n++;
            return n;
        }

        /// <summary>Answers a save (or open) file dialog with caminho; other windows are left to Dialogos.</summary>
        public static Func<Form, bool> SalvarComo(string caminho)
        {
            return f =>
            {
                FieldInfo dono = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
                if (!(dono?.GetValue(f) is FileDialog dialogo))
                    return false;
                // Mono's dialog first checks the folder it shows (the last one used, maybe gone)
                object vista = Campo<object>(dialogo, "mwfFileView");
                vista.GetType().GetMethod("ChangeDirectory", new[] { typeof(object), typeof(string) })
                    .Invoke(vista, new object[] { dialogo, System.IO.Path.GetDirectoryName(caminho) });
                Campo<ComboBox>(dialogo, "fileNameComboBox").Text = caminho;
                // clicked after the tick returns, so a message the dialog shows is answered by Dialogos too;
                // a dialog the click leaves open (the name refused) is cancelled
                f.BeginInvoke(new Action(() =>
                {
                    try
                    {
                        Campo<Button>(dialogo, "openSaveButton").PerformClick();
                    }
                    finally
                    {
                        if (f.Visible && f.DialogResult == DialogResult.None)
                            f.Close();
                    }
                }));
                return true;
            };
        }

        /// <summary>Presses Yes on a question box; other windows are left to Dialogos.</summary>
        public static bool ResponderSim(Form f)
        {
            Button sim = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes" || b.Text.Replace("&", "") == "Sim");
            if (sim == null)
                return false;
            sim.PerformClick();
            return true;
        }
    }
}
