/*
 * Checks for and installs two prerequisites on the local machine, SQL Server LocalDB and .NET
 * Framework 4.8, and prepares a LocalDB instance. The detection methods return a bool and show
 * nothing. The install methods run an installer from a fixed folder, wait for it to finish, and
 * report the result in a message box. ConfigureSAUserPassword runs SQL against the default LocalDB
 * instance, then passes sqllocaldb commands through ExecutarComando. Errors are caught and shown
 * rather than rethrown, except in VerificarNetFramework48, so callers learn of a failure only
 * through a return value.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Principal.Classes
{
    public class InstalacaoInicial
    {
        /// <summary>
        /// Runs "sqllocaldb i" and treats exit code 0 as installed; any exception, such as the
        /// executable not being found, gives false.
        /// </summary>
        public bool IsLocalDBInstalled()
        {
            try
            {
                // RedirectStandardOutput only works with UseShellExecute set to false, so both
                // settings must change together.
                ProcessStartInfo processStartInfo = new ProcessStartInfo
                {
                    FileName = "sqllocaldb",
                    Arguments = "i",
                    RedirectStandardOutput = true,
                    UseShellExecute = false,
                    CreateNoWindow = true
                };

                using (Process process = Process.Start(processStartInfo))
                {
                    process.WaitForExit();
                    return process.ExitCode == 0;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool InstallLocalDB()
        {

            string instalador = @"C:\ObvaNo\SQLServerLocalDB.msi";

            if (File.Exists(instalador))
            {
                try
                {
                    // The runas verb needs UseShellExecute true and brings up the elevation
                    // prompt; if the user declines, Process.Start throws and the catch below
                    // returns false.
                    ProcessStartInfo processStartInfo = new ProcessStartInfo
                    {
                        FileName = "msiexec",
                        Arguments = $"/i \"{instalador}\"",
                        UseShellExecute = true,
                        Verb = "runas" // Requer privilégios elevados
                    };

                    Process process = Process.Start(processStartInfo);
                    process.WaitForExit();
                    // Only exit code 0 counts as success; any other code is shown to the user.
                    if (process.ExitCode == 0)
                    {
                        MessageBox.Show("Instalação do LocalDB concluída com sucesso!", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return true;
                    }
                    else
                    {
                        MessageBox.Show($"A instalação falhou com o código de erro {process.ExitCode}.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Erro ao iniciar a instalação: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {
                MessageBox.Show($"O instalador do LocalDB não foi encontrado. Por favor, verifique o caminho do arquivo.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// The order matters. The password is changed on the default instance while it is reachable
        /// with Windows authentication. Only after that is it stopped and the OBVANO instance
        /// created and started.
        /// </summary>
        public void ConfigureSAUserPassword()
        {
            try
            {
                // Integrated Security connects as the Windows account running this process, so
                // that account must be allowed to alter the sa login.
                string connectionString = "Server=(localdb)\\MSSQLLocalDB;Integrated Security=true;";
                string query = "ALTER LOGIN sa WITH PASSWORD = '<SA_PASSWORD>';";

                using (var connection = new System.Data.SqlClient.SqlConnection(connectionString))
                {
                    connection.Open();
                    using (var command = new System.Data.SqlClient.SqlCommand(query, connection))
                    {
                        command.ExecuteNonQuery();
                    }
                }

                // Each step goes through ExecutarComando, which catches its own errors and ignores
                // exit codes, so a failed stop or create does not keep the next step from running.
                ExecutarComando("sqllocaldb stop MSSQLLocalDB");
                ExecutarComando("sqllocaldb create OBVANO");
                ExecutarComando("sqllocaldb start OBVANO");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao configurar a senha ou instância: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The text is run through cmd /C, so the shell parses it; the method waits for the command
        /// to exit but does not read its exit code.
        /// </summary>
        private void ExecutarComando(string comando)
        {
            try
            {
                ProcessStartInfo processStartInfo = new ProcessStartInfo
                {
                    FileName = "cmd.exe",
                    Arguments = "/C " + comando,
                    UseShellExecute = true,
                    CreateNoWindow = true
                };

                Process.Start(processStartInfo).WaitForExit();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao executar o comando: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the Release value under the .NET 4.x Full setup key in HKLM; a missing key or a
        /// missing value gives false.
        /// </summary>
        public bool VerificarNetFramework48()
        {
            string chave = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\";

            // Abre a chave do registro
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(chave))
            {
                if (key != null)
                {
                    // Verifica o valor 'Release' na chave
                    object release = key.GetValue("Release");
                    if (release != null)
                    {
                        // Valor 528040 representa .NET Framework 4.8
                        int releaseInt = (int)release;
                        // The test uses >=, so later releases also count as installed.
                        if (releaseInt >= 528040)
                        {
                            return true; // .NET 4.8 está instalado
                        }
                    }
                }
            }

            return false; // .NET 4.8 não está instalado
        }

        public void InstalarNetFramework48()
        {
            string instalador = @"C:\ObvaNo\net.exe"; // Caminho do instalador

            if (!File.Exists(instalador))
            {
                MessageBox.Show("Instalador do .NET Framework 4.8 não encontrado. Por favor, verifique o caminho.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                ProcessStartInfo processStartInfo = new ProcessStartInfo
                {
                    FileName = instalador,
                    Arguments = "/quiet /norestart", // Instalação silenciosa
                    UseShellExecute = true,
                    CreateNoWindow = true
                };

                Process process = Process.Start(processStartInfo);
                process.WaitForExit();

                // Only exit code 0 counts as success; any other code is shown in the error
                // message.
                if (process.ExitCode == 0) // Código de saída bem-sucedido
                {
                    MessageBox.Show(".NET Framework 4.8 instalado com sucesso. O sistema pode ser reiniciado.", "Instalação Completa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show($"Falha ao instalar o .NET Framework 4.8. Código de erro: {process.ExitCode}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao iniciar a instalação do .NET Framework 4.8: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
