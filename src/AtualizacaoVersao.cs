/*
 * Upgrades a SQL Server database step by step. Each step has an integer threshold, and the steps
 * are checked in ascending order. Every step whose threshold is above the starting value in
 * parametros.versaobanco runs in turn, and the form closes at the end. A step runs one or more
 * script files from the Sql folder under the process working directory (one step uses inline SQL)
 * through the shared comando object, with every statement placed between conn.conectar() and
 * conn.desconectar(). The step then writes its threshold into Parametros_tb.Versao. A script that
 * throws shows an error box and makes executa return at once, so later steps never run and Versao
 * keeps the last threshold that finished. Two steps do more than run scripts: 231104 loads a
 * default chart of accounts when PlanoContas is empty, and 240902 rebuilds user permissions and
 * copies each user's S/N flags from columns of Usuario into UsuarioPermissao.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;

namespace Principal
{
    public partial class AtualizacaoVersao : Form
    {
        /// <summary>
        /// Runs the whole upgrade chain in one call on the thread that invokes it. It takes no
        /// arguments, returns nothing and reports problems only through message boxes. The
        /// comparisons all use one fixed starting value. So a call that starts with versaobanco =
        /// 240902 skips every block up to and including 240902, begins at the 240903 block, and
        /// then enters each later block in textual order.
        /// </summary>
        void executa()
        {

            int versaoatual = parametros.versaoatual; ;

            // The starting version is copied once and nothing below assigns to this local, so
            // every if compares against the same number. Once one block runs, every later block
            // also runs, unless a failure returns early. The thresholds are compared as plain
            // integers, so all the chain needs is that each block's number is larger than the one
            // before it.
            int versaobanco = parametros.versaobanco;


                    // Lowest threshold. A starting value of 0, or anything below 220201, enters
                    // here and therefore runs every block in the method one after another. The
                    // script text is read from disk just before it is executed, so a missing
                    // Versao220201.sql throws inside this try and is reported the same way as a
                    // SQL error.
                    if (versaobanco < 220201)  {
                        try {
                            // Every statement in this method sits between its own conn.conectar()
                            // and conn.desconectar() calls. The one comando object is reused
                            // throughout, and mostly only its CommandText changes from one
                            // statement to the next.
                            conn.conectar();
                            // The path is the process working directory plus a relative Sql
                            // folder, so the scripts are found only when the program runs with
                            // that folder under its current directory. With any other working
                            // directory, File.ReadAllText throws and the chain stops at this first
                            // script.
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220201.sql");
                            // ExecuteNonQuery sends the whole file to SQL Server as one batch. GO
                            // separators belong to client tools, not to the server, so each file
                            // has to be a single valid batch for this call to succeed.
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            // The exception text is shown with the suffix appended directly, with
                            // no space or line break in between. The return then leaves executa,
                            // so no later block and not even the form close at the very end run
                            // after this point.
                            MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        // The stamp sits outside any try, so an exception here is not caught
                        // locally and propagates out of executa to its caller. It runs only after
                        // the script succeeded. That ordering lets a later run that starts at
                        // 220201 skip this block and not execute the script a second time.
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 220201"; comando.ExecuteNonQuery(); conn.desconectar();
                    }

                    // Unlike every other block, this one uses inline SQL in place of a file. It
                    // adds a varchar(5) BaixaCartao column to Usuario. Applying it to a table that
                    // already has that column makes SQL Server raise an error, which is caught
                    // below and ends the chain at this block.
                    if (versaobanco < 220202)  {
                        try {
                            conn.conectar();
                            comando.CommandText = "ALTER TABLE Usuario ADD BaixaCartao varchar(5);";
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        // Writes 220202 only after the ALTER succeeded. A run that starts at
                        // 220202 or higher therefore never issues the ALTER again.
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 220202"; comando.ExecuteNonQuery(); conn.desconectar();
                    }

                    // Two scripts run in a fixed order, each between its own conectar/desconectar
                    // pair: Versao220203.sql first, then Versao220203_2.sql. If the second one
                    // fails, the first is already applied but Versao is not raised to 220203. A
                    // later run that starts from the same value therefore executes the first file
                    // again.
                    if (versaobanco < 220203)  {
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220203.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        // The second file of this step gets the same error text as the first. The
                        // exception message is the only way to tell which of the two failed.
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220203_2.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // The stamp follows both scripts, so 220203 appears in Versao only when
                        // both files ran without an exception.
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 220203"; comando.ExecuteNonQuery(); conn.desconectar();
                    }

                    // Single-file step. If Versao220204.sql runs cleanly, Versao becomes 220204. A
                    // database already stamped at 220203 starts the chain with this block.
                    if (versaobanco < 220204)  {
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220204.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 220204"; comando.ExecuteNonQuery(); conn.desconectar();
                    }

                    // Two-file step, same order as the earlier pairs: the plain file, then the _2
                    // file, then the stamp. A starting value of 220204 skips everything above and
                    // enters the chain here.
                    if (versaobanco < 220301)  {
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220301.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220301_2.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 220301"; comando.ExecuteNonQuery(); conn.desconectar();
                    }

                    // Two-file step for 220302. Either file failing stops the chain and leaves
                    // Versao at 220301 or lower, depending on where the run started.
                    if (versaobanco < 220302)  {
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220302.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220302_2.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 220302"; comando.ExecuteNonQuery(); conn.desconectar();
                    }

                    // Two-file step for 220303. The plain script and the _2 script each get their
                    // own try, so a failure in the _2 script is caught only after the plain script
                    // has already run.
                    if (versaobanco < 220303)  {
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220303.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220303_2.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 220303"; comando.ExecuteNonQuery(); conn.desconectar();
                    }

                    // Single-file step. A database at 220303 runs Versao220401.sql next. A
                    // database at 220401 or above skips it.
                    if (versaobanco < 220401)  {
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220401.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 220401"; comando.ExecuteNonQuery(); conn.desconectar();
                    }

                    // Two-file step. Versao220402.sql runs before Versao220402_2.sql, and the
                    // stamp to 220402 happens only after both succeed.
                    if (versaobanco < 220402)  {
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220402.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220402_2.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 220402"; comando.ExecuteNonQuery(); conn.desconectar();
                    }

                    // Single-file step for 220403. Like the others, a missing file and a failing
                    // statement produce the same error box and the same early return.
                    if (versaobanco < 220403)  {
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220403.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 220403"; comando.ExecuteNonQuery(); conn.desconectar();
                    }

                    // Two-file step for 220501. If the first file fails, the second is never read,
                    // because the catch returns before the next try.
                    if (versaobanco < 220501)  {
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220501.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220501_2.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 220501"; comando.ExecuteNonQuery(); conn.desconectar();
                    }

                    // Two-file step. From here on, several second-script failures append "versão
                    // 2" to the message so the user can tell which file failed. In this block the
                    // first script's message stays unnumbered.
                    if (versaobanco < 220502)  {
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220502.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220502_2.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            // "versão 2" marks the failure of the _2 file; the plain file's catch
                            // above uses the unnumbered text.
                            MessageBox.Show(ex.Message + "Não Atualizou a versão 2", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 220502"; comando.ExecuteNonQuery(); conn.desconectar();
                    }

                    // Two-file step for 220503. Messages are unnumbered for the first file and
                    // numbered 2 for the second, as in the previous block.
                    if (versaobanco < 220503)  {
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220503.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220503_2.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão 2", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 220503"; comando.ExecuteNonQuery(); conn.desconectar();
                    }

                    // Two-file step for 220601. A database at 220503 enters the chain here, after
                    // every earlier block was skipped.
                    if (versaobanco < 220601)  {
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220601.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220601_2.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão 2", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 220601"; comando.ExecuteNonQuery(); conn.desconectar();
                    }

                    // Two-file step for 220602. Both files must succeed for Versao to move from
                    // 220601 to 220602.
                    if (versaobanco < 220602)  {
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220602.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220602_2.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão 2", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 220602"; comando.ExecuteNonQuery(); conn.desconectar();
                    }

                    // Two-file step for 220603. A failure in Versao220603_2.sql leaves the first
                    // file's changes in place and Versao below 220603.
                    if (versaobanco < 220603)  {
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220603.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220603_2.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão 2", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 220603"; comando.ExecuteNonQuery(); conn.desconectar();
                    }

                    // Two-file step for 220701. Each file is read just before it runs, so
                    // replacing a file on disk between runs changes what a retry executes.
                    if (versaobanco < 220701)  {
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220701.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220701_2.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão 2", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 220701"; comando.ExecuteNonQuery(); conn.desconectar();
                    }

                    // Two-file step for 220702. Its two catch blocks differ only in the trailing 2
                    // on the second message.
                    if (versaobanco < 220702)  {
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220702.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220702_2.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão 2", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 220702"; comando.ExecuteNonQuery(); conn.desconectar();
                    }

                    // Two-file step for 220801. A starting value of 220702 makes this the first
                    // block that runs.
                    if (versaobanco < 220801)  {
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220801.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220801_2.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão 2", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 220801"; comando.ExecuteNonQuery(); conn.desconectar();
                    }

                    // Single-file step for 220802. Its error text has no number, since the block
                    // has only one script.
                    if (versaobanco < 220802)  {
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220802.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 220802"; comando.ExecuteNonQuery(); conn.desconectar();
                    }

                    // Single-file step for 220803. The stamp to 220803 follows directly after the
                    // script's try block.
                    if (versaobanco < 220803)  {
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220803.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 220803"; comando.ExecuteNonQuery(); conn.desconectar();
                    }

                    // Two-file step for 220804. The second-file failure message ends in "versão
                    // 2".
                    if (versaobanco < 220804)  {
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220804.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220804_2.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão 2", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 220804"; comando.ExecuteNonQuery(); conn.desconectar();
                    }
                    
                    // Two-file step for 220901. A database stamped at 220804 resumes here.
                    if (versaobanco < 220901)  {
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220901.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220901_2.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão 2", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 220901"; comando.ExecuteNonQuery(); conn.desconectar();
                    }
                    
                    // Two-file step for 220902. It is the last two-file block before a run of
                    // stamp-only and single-file steps.
                    if (versaobanco < 220902)  {
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220902.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220902_2.sql");
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão 2", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 220902"; comando.ExecuteNonQuery(); conn.desconectar();
                    }

            // No script belongs to this threshold; the block only raises Versao to 220903. A
            // database at 220902 passes through with this one update, and the update has no try of
            // its own.
            if (versaobanco < 220903)  {
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 220903"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Single-file step for 220904. From here the indentation changes, but the block has
            // the same shape as the earlier single-file steps.
            if (versaobanco < 220904)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao220904.sql");
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 220904"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Single-file step for 221001. Starting at 220904 runs this block first.
            if (versaobanco < 221001)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao221001.sql");
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 221001"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Three-file step. The plain, _2 and _3 files run in that order. Their messages are
            // unnumbered, "versão 2" and "versão 3", so the box shows which file stopped the
            // chain.
            if (versaobanco < 221002)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao221002.sql");
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao221002_2.sql");
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 2", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The third file runs only if the first two succeeded. If it fails, both earlier
                // files are already applied, Versao stays below 221002, and a retry from the same
                // start runs all three again.
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao221002_3.sql");
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 3", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 221002"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Single-file step for 221003. A database at 221002 enters here.
            if (versaobanco < 221003)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao221003.sql");
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 221003"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Single-file step for 221004. The stamp and the script use the same shared comando,
            // so only the CommandText differs between them.
            if (versaobanco < 221004)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao221004.sql");
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 221004"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Two-file step for 221101, with the "versão 2" suffix on the second file's failure.
            if (versaobanco < 221101)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao221101.sql");
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao221101_2.sql");
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 2", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 221101"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Four-file step: the plain file, then _2, _3 and _4, in that order. All four catch
            // blocks show the same text, so only the exception message itself tells which file
            // failed.
            if (versaobanco < 221102)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao221102.sql");
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao221102_2.sql");
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao221102_3.sql");
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The fourth file runs only after the first three succeeded. If it fails, all
                // three are applied but Versao stays below 221102.
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao221102_4.sql");
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 221102"; comando.ExecuteNonQuery(); conn.desconectar();
            }
           
            // Single-file step for 221103. A database at 221102 resumes here.
            if (versaobanco < 221103)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao221103.sql");
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 221103"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Single-file step for 221201, the last threshold of this numeric series before
            // 230101.
            if (versaobanco < 221201)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao221201.sql");
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 221201"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Two-file step for 230101. The second message ends in "versão 2", and the stamp needs
            // both files to succeed.
            if (versaobanco < 230101)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230101.sql");
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230101_2.sql");
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 2", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 230101"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Single-file step for 230102. A database stamped 230101 begins here.
            if (versaobanco < 230102)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230102.sql");
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 230102"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Single-file step for 230103. Failure leaves Versao at 230102 when the run started at
            // or below 230102.
            if (versaobanco < 230103)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230103.sql");
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 230103"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Two-file step for 230104. Versao230104.sql runs, then Versao230104_2.sql. The second
            // failure is labelled "versão 2".
            if (versaobanco < 230104)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230104.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230104_2.sql");
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 2", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 230104"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Single-file step for 230105. The file is executed as one batch, like every other
            // script here.
            if (versaobanco < 230105)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230105.sql"); // atualiza
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 230105"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Stamp-only step. The block raises Versao to 230106 with no script, so a database at
            // 230105 passes through with this single update.
            if (versaobanco < 230106)  {
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 230106"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Stamp-only step for 230107. Together with the previous block, a database at 230105
            // goes to 230107 with two plain updates and no file reads.
            if (versaobanco < 230107)  {
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 230107"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Single-file step for 230108. It is the first script read after the two stamp-only
            // blocks above.
            if (versaobanco < 230108)  {
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230108.sql"); // atualiza ddl
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 230108"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Single-file step for 230201. A starting value of 230108 makes this block the first
            // to run.
            if (versaobanco < 230201)  {
                        try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230201.sql"); // atualiza ddl
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 230201"; comando.ExecuteNonQuery(); conn.desconectar();
            }
                
            // Stamp-only step for 230202. It has no try, so only an exception from the update
            // itself can stop here, and that exception leaves the method uncaught.
            if (versaobanco < 230202)  {
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 230202"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Two-file step for 230301. Both catch blocks use the same unnumbered text, unlike the
            // numbered pairs earlier.
            if (versaobanco < 230301)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230301.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230301_2.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 230301"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Single-file step for 230302. A database at 230301 resumes here.
            if (versaobanco < 230302)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230302.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 230302"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Stamp-only step for 230401. It moves Versao forward without touching any file under
            // Sql.
            if (versaobanco < 230401)  {
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 230401"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Three-file step whose messages are numbered "versão 1", "versão 2" and "versão 3",
            // so each of the three files has a distinct label in the error box.
            if (versaobanco < 230402)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230402.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230402_2.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 2", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The _3 file is the last of the three. Its failure leaves the first two applied
                // and Versao below 230402.
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230402_3.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 3", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 230402"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Single-file step for 230403. A database at 230402 enters here.
            if (versaobanco < 230403)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230403.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 230403"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Single-file step for 230404, stamped immediately after its script.
            if (versaobanco < 230404)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230404.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 230404"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Two-file step for 230501. Both failures show the same unnumbered message.
            if (versaobanco < 230501)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230501.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230501_2.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 230501"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Single-file step for 230502. Starting at 230501 runs this block first.
            if (versaobanco < 230502)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230502.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 230502"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Single-file step for 230503. Versao moves only after the file ran without an
            // exception.
            if (versaobanco < 230503)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230503.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 230503"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Three-file step for 230601 with identical unnumbered messages, so the exception text
            // is the only clue to which of the three files failed.
            if (versaobanco < 230601)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230601.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230601_2.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230601_3.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 230601"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Single-file step for 230602. A database at 230601 resumes here.
            if (versaobanco < 230602)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230602.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 230602"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Single-file step for 230603.
            if (versaobanco < 230603)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230603.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 230603"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Single-file step for 230604, the last of the 2306 thresholds.
            if (versaobanco < 230604)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230604.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 230604"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Two-file step for 230701. Messages are numbered 1 and 2; the second box's caption
            // carries a trailing space, which is its only visible difference from the other boxes.
            if (versaobanco < 230701)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230701.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230701_2.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 2", "Atualização ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 230701"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Two-file step for 230702, laid out like 230701 with "versão 1" and "versão 2"
            // labels.
            if (versaobanco < 230702)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230702.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230702_2.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 2", "Atualização ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 230702"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Two-file step for 230703, also labelled 1 and 2.
            if (versaobanco < 230703)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230703.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230703_2.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 2", "Atualização ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 230703"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Single-file step for 230704. Its one message still says "versão 1", the label used
            // by most later blocks whatever their file count.
            if (versaobanco < 230704)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230704.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 230704"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Single-file step for 230801. A database at 230704 resumes here.
            if (versaobanco < 230801)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230801.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 230801"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Single-file step for 230802.
            if (versaobanco < 230802)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230802.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 230802"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Single-file step for 230803.
            if (versaobanco < 230803)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230803.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 230803"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Single-file step for 230804, the last of the 2308 thresholds.
            if (versaobanco < 230804)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230804.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 230804"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Two-file step for 230901. Both catch blocks say "versão 1", so the label does not
            // tell the two files apart.
            if (versaobanco < 230901)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230901.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try
                {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230901_2.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // One more desconectar after both scripts finished, just before the stamp's own
                // conectar/desconectar pair. Many later blocks repeat this pattern.
                conn.desconectar();
                
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 230901"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Two-file step for 230902 with the same "versão 1" label on both files and the same
            // extra desconectar before the stamp.
            if (versaobanco < 230902)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230902.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try
                {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230902_2.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();

                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 230902"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Single-file step for 230903. A database at 230902 resumes here.
            if (versaobanco < 230903)  {
                try {
                            conn.conectar();
                            comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao230903.sql"); // atualiza ddl
                            comando.ExecuteNonQuery();
                            conn.desconectar();
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        conn.desconectar();

                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 230903"; comando.ExecuteNonQuery(); conn.desconectar();
            }


            // Single-file step for 231001. The shape used from here on is: the script's try, a
            // desconectar, then the one-line stamp.
            if (versaobanco < 231001)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao231001.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();

                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 231001"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Single-file step for 231002.
            if (versaobanco < 231002)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao231002.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();

                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 231002"; comando.ExecuteNonQuery(); conn.desconectar();
            }
                        
            // Single-file step for 231003. Starting at 231002 runs this block first.
            if (versaobanco < 231003)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao231003.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();

                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 231003"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 231004.
            if (versaobanco < 231004)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao231004.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();

                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 231004"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Single-file step for 231101.
            if (versaobanco < 231101)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao231101.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 231101"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 231102.
            if (versaobanco < 231102)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao231102.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 231102"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Single-file step for 231103. A database at 231103 skips it and enters at the next
            // block, which also seeds the chart of accounts.
            if (versaobanco < 231103)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao231103.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 231103"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Two version scripts, then a check of PlanoContas, then the stamp. The default chart
            // of accounts is loaded only here, and only when PlanoContas has no rows at the moment
            // this block runs.
            if (versaobanco < 231104)  {
                        try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao231104.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The second version script runs before the PlanoContas count. If it fails, the
                // count and the default chart are both skipped and Versao stays below 231104.
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao231104_2.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                
                conn.desconectar();

                        // The count starts at 0. If the reader yields no row, the value stays 0
                        // and the default chart is applied.
                        int qtdPlanoContas = 0;
                        String selecaoPlanoContas = "select COUNT(Codigo) Codigo from PlanoContas";
                        // This SqlCommand is built on the SqlConnection that conectar() returns.
                        // conectar() is then called once more on the next line, before the reader
                        // runs.
                        SqlCommand executasqlPlanoContas = new SqlCommand(selecaoPlanoContas, conn.conectar());
                        conn.conectar();
                        // The reader is used without a try. A failure of this query is not caught
                        // here and propagates out of executa before the stamp is written.
                        SqlDataReader dtrPlanoContas = executasqlPlanoContas.ExecuteReader();
                        if (dtrPlanoContas.HasRows)
                        {
                            while (dtrPlanoContas.Read())
                            {
                                // COUNT returns exactly one row, so this loop body runs once. The
                                // object value is converted through its string form. For example,
                                // an empty table gives 0 and the default script runs, while 42
                                // accounts give 42 and it is skipped.
                                qtdPlanoContas = Int32.Parse(dtrPlanoContas["Codigo"].ToString());
                            }
                        }
                        conn.desconectar();
                        if(qtdPlanoContas <= 0) // sem plano de contas cadastrado, aplica o plano padrão
                        {
                            try
                            {
                                conn.conectar();
                                // PlanoContasPadrao.sql is read from the same Sql folder. If it
                                // fails, the chain ends with its own message and Versao stays
                                // below 231104, even though both version scripts already ran.
                                comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\PlanoContasPadrao.sql"); // atualiza ddl
                                comando.ExecuteNonQuery();
                                conn.desconectar();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message + "Não Atualizou Plano de Contas", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        conn.desconectar();

                        // The stamp comes after the count check. A database that has passed 231104
                        // never reaches the default chart again, even if PlanoContas is emptied
                        // later.
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 231104"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 231105. A database at 231104 resumes here.
            if (versaobanco < 231105)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao231105.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 231105"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 231106.
            if (versaobanco < 231106)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao231106.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 231106"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Single-file step for 231107.
            if (versaobanco < 231107)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao231107.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 231107"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 231108.
            if (versaobanco < 231108)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao231108.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 231108"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 231109, the last of the 2311 thresholds.
            if (versaobanco < 231109)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao231109.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 231109"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Single-file step for 231201. Starting at 231109 runs this block first.
            if (versaobanco < 231201)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao231201.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 231201"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Single-file step for 231202.
            if (versaobanco < 231202)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao231202.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 231202"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Single-file step for 231203.
            if (versaobanco < 231203)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao231203.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 231203"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Single-file step for 231204.
            if (versaobanco < 231204)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao231204.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 231204"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Single-file step for 231205.
            if (versaobanco < 231205)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao231205.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 231205"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Single-file step for 231206, the last threshold below 240101.
            if (versaobanco < 231206)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao231206.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 231206"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Stamp-only step for 240101. It calls desconectar once and then runs the usual
            // one-line stamp, with no script.
            if (versaobanco < 240101)  {
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240101"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Single-file step for 240102. A database at 240101 resumes here.
            if (versaobanco < 240102)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240102.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240102"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Two-file step that runs Versao240103_2.sql before Versao240103.sql, the reverse of
            // the usual plain-then-suffixed order. The order follows the lines as written, not the
            // file names.
            if (versaobanco < 240103)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240103_2.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The plain file runs second in this block, so it runs only after the _2 file has
                // succeeded.
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240103.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240103"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Single-file step for 240104.
            if (versaobanco < 240104)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240104.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240104"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Single-file step for 240105.
            if (versaobanco < 240105)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240105.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240105"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Stamp-only step for 240106. A database at 240105 moves to 240106 without reading any
            // file.
            if (versaobanco < 240106)  {
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240106"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Two-file step for 240107. Both failures are labelled "versão 1".
            if (versaobanco < 240107)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240107.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240107_2.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240107"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Single-file step for 240108.
            if (versaobanco < 240108)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240108.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();

                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240108"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Single-file step for 240109. A database at 240108 resumes here.
            if (versaobanco < 240109)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240109.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();

                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240109"; comando.ExecuteNonQuery(); conn.desconectar();
            }
                        
            // Two-file step for 240201. Both scripts share the "versão 1" label.
            if (versaobanco < 240201)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240201.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240201_2.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();

                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240201"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Stamp-only step for 240202.
            if (versaobanco < 240202)  {
                conn.desconectar();

                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240202"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 240203.
            if (versaobanco < 240203)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240203.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240203"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Single-file step for 240204. Inside the try, desconectar is called before conectar,
            // so the script's conectar call always follows a desconectar call, whatever the
            // previous block did last.
            if (versaobanco < 240204)  {
                try {
                    // First place where a desconectar precedes the conectar inside the try. Most
                    // later script blocks use this same close-then-connect order.
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240204.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240204"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Two-file step for 240205. Both failures are labelled "versão 1".
            if (versaobanco < 240205)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240205.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240205_2.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240205"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Three-file step for 240301: plain, _2, _3. All three messages say "versão 1".
            if (versaobanco < 240301)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240301.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240301_2.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The third file runs only after the first two succeeded. A failure here leaves
                // both applied and Versao below 240301.
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240301_3.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
				conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240301"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Single-file step for 240302. A database at 240301 resumes here.
            if (versaobanco < 240302)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240302.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240302"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 240303.
            if (versaobanco < 240303)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240303.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240303"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 240304.
            if (versaobanco < 240304)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240304.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240304"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 240305.
            if (versaobanco < 240305)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240305.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240305"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Single-file step for 240306.
            if (versaobanco < 240306)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240306.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240306"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 240307, the last of the 2403 thresholds.
            if (versaobanco < 240307)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240307.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240307"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Single-file step for 240401. Starting at 240307 runs this block first.
            if (versaobanco < 240401)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240401.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240401"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 240402.
            if (versaobanco < 240402)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240402.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240402"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Single-file step for 240403.
            if (versaobanco < 240403)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240403.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240403"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 240404.
            if (versaobanco < 240404)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240404.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240404"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Single-file step for 240405.
            if (versaobanco < 240405)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240405.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240405"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Single-file step for 240406.
            if (versaobanco < 240406)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240406.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240406"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Single-file step for 240407.
            if (versaobanco < 240407)  {
                try {
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240407.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240407"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Stamp-only step for 240408. It closes out the 2404 thresholds without a script.
            if (versaobanco < 240408)  {
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240408"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Two-file step for 240501. Both tries call desconectar before conectar, and both
            // failures say "versão 1".
            if (versaobanco < 240501)  {
                try
                {
                    // From this block on, almost every script try begins with desconectar followed
                    // by conectar.
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240501.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240501_2.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240501"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Single-file step for 240502.
            if (versaobanco < 240502)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240502.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240502"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 240503.
            if (versaobanco < 240503)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240503.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240503"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Single-file step for 240504.
            if (versaobanco < 240504)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240504.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240504"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Stamp-only step for 240505.
            if (versaobanco < 240505)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240505"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 240601. A database at 240505 resumes here.
            if (versaobanco < 240601)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240601.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240601"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Two-file step for 240602. Failures are labelled "versão 1" and "versão 2".
            if (versaobanco < 240602)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240602.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240602_2.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 2", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240602"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 240603.
            if (versaobanco < 240603)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240603.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240603"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 240604.
            if (versaobanco < 240604)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240604.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240604"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 240605.
            if (versaobanco < 240605)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240605.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240605"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Stamp-only step for 240701.
            if (versaobanco < 240701)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240701"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 240702. A database at 240701 resumes here.
            if (versaobanco < 240702)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240702.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240702"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Single-file step for 240703.
            if (versaobanco < 240703)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240703.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240703"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Two-file step for 240704, labelled "versão 1" and "versão 2".
            if (versaobanco < 240704)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240704.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240704_2.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 2", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240704"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 240705.
            if (versaobanco < 240705)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240705.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240705"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 240801.
            if (versaobanco < 240801)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240801.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240801"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Single-file step for 240802.
            if (versaobanco < 240802)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240802.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240802"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 240803.
            if (versaobanco < 240803)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240803.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240803"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Two-file step for 240901, labelled "versão 1" and "versão 2". A database at 240803
            // resumes here.
            if (versaobanco < 240901)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240901.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240901_2.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 2", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240901"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Runs one script and then rebuilds permissions in two passes. The first pass calls
            // permissaoUsuario for a fixed list of entries for every Usuario row. The second sets
            // Valor in each UsuarioPermissao row from the S/N column of Usuario that the row
            // names. The stamp to 240902 comes only after both passes.
            if (versaobanco < 240902)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240902.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // One buscaPermissaoUsuario instance serves every permissaoUsuario call made in
                // the loop below.
                Principal.Classes.buscaPermissaoUsuario permissoes = new Classes.buscaPermissaoUsuario();
                // Binds the shared comando to the SqlConnection returned by conectar() before the
                // permission work. The parameterised update in the second pass executes through
                // this same comando.
                comando.Connection = conn.conectar();
                conn.desconectar();
                
                // Every login and password in Usuario is read, and the whole fixed list of calls
                // below runs once per row. With three users, each call is made three times.
                String selecao = "select Usuario, Senha from Usuario";
                SqlCommand executasql = new SqlCommand(selecao, conn.conectar());
                conn.conectar();
                // This reader is not inside a try. An exception from the query or from any
                // permissaoUsuario call propagates out of executa, and Versao stays below 240902.
                SqlDataReader dtr = executasql.ExecuteReader();
                if (dtr.HasRows)
                {
                    while (dtr.Read()) // realiza a leitura do banco para usuarios
                    {                        
                        // The user and password strings are taken from the current row and passed
                        // unchanged as the fourth and fifth arguments of every call below.
                        string usuario = dtr["Usuario"].ToString();
                        string senha = dtr["Senha"].ToString();                   

                        #region GERAL
                        // Every call has the same seven-argument shape: a distinct first name, the
                        // kind PERMISSAO or MODULO, a code, this row's login and password, a
                        // group, and a Portuguese description. Only the strings change from one
                        // call to the next. This region holds six PERMISSAO entries grouped as
                        // GERAIS.
                        permissoes.permissaoUsuario("VisualizaPainelInicial", "PERMISSAO", "VISUALIZA_DASHBOARD", usuario, senha, "GERAIS", "VISUALIZA O DASHBOARD INICIAL COM TODAS AS INFORMAÇÕES FINANCEIRAS DA EMPRESA");
                        permissoes.permissaoUsuario("PermAlterarUsuario", "PERMISSAO", "ALTERA_USUARIO", usuario, senha, "GERAIS", "PERMITE CADASTRAR E ALTERAR USUÁRIO NA APLICAÇÃO DE CADASTRO DE USUÁRIOS");                       
                        permissoes.permissaoUsuario("PermPainel", "PERMISSAO", "ACESSO_PAINEL", usuario, senha, "GERAIS", "PERMITE ACESSAR O MÓDULO PAINEL");
                        permissoes.permissaoUsuario("Consumer", "PERMISSAO", "ACESSO_CONSUMER", usuario, senha, "GERAIS", "PERMITE ACESSAR O MÓDULO CONSUMER");
                        permissoes.permissaoUsuario("AcessoCRM", "PERMISSAO", "ACESSO_CRM", usuario, senha, "GERAIS", "PERMITE ACESSAR O MÓDULO CRM");                      
                        permissoes.permissaoUsuario("PermConsultaCliente", "PERMISSAO", "CONSULTA_CLIENTE", usuario, senha, "GERAIS", "PERMITE ACESSAR O MÓDULO CONSULTA DE CLIENTE");
                        #endregion

                        #region ESTOQUE
                        // Two PERMISSAO entries grouped as ESTOQUE. The first argument differs
                        // from the MODULO entries with similar meaning further down.
                        permissoes.permissaoUsuario("PermAcertarEstoque", "PERMISSAO", "ACERTAR_ESTOQUE", usuario, senha, "ESTOQUE", "PERMITE ACERTAR ESTOQUE DE FORMA MANUAL");
                        permissoes.permissaoUsuario("PermiteCancelarEntradaMercadoria", "PERMISSAO", "CANCELA_ENTRADA_MERCADORIA", usuario, senha, "ESTOQUE", "PERMITE CANCELAR ENTRADA DE MERCADORIA");                       
                        #endregion
                        #region FINANCEIRO
                        // Five PERMISSAO entries grouped as FINANCEIRO.
                        permissoes.permissaoUsuario("AplicarCashback", "PERMISSAO", "APLICA_CASHBACK", usuario, senha, "FINANCEIRO", "PERMITE APLICAR CASHBACK PARA DAR DESCONTO NA VENDA");
                        permissoes.permissaoUsuario("PermBaixarReceber", "PERMISSAO", "BAIXAR_RECEBER", usuario, senha, "FINANCEIRO", "PERMITE BAIXAR CONTAS A RECEBER NA TELA DE BAIXA");
                        permissoes.permissaoUsuario("PermEstornarBaixa", "PERMISSAO", "ESTORNA_BAIXA", usuario, senha, "FINANCEIRO", "PERMITE ESTORNAR A BAIXA RECEBER REALIZADA");
                        permissoes.permissaoUsuario("PermBaixarCartao", "PERMISSAO", "BAIXAR_CARTAO", usuario, senha, "FINANCEIRO", "PERMITE BAIXAR CARTÃO (REALIZAR A CONCILIAÇÃO DOS CARTÕES)");
                        permissoes.permissaoUsuario("PermiteExcluirReceber", "PERMISSAO", "EXCLUIR_RECEBER", usuario, senha, "FINANCEIRO", "PERMITE EXCLUIR CONTAS A RECEBER");
                        #endregion
                        #region VENDAS
                        // Ten PERMISSAO entries grouped as VENDAS. Opening and closing the cash
                        // register are separate entries, with different first and third arguments.
                        permissoes.permissaoUsuario("PermAbrirFecharCaixa", "PERMISSAO", "ABRIR_CAIXA", usuario, senha, "VENDAS", "PERMITE ABRIR O CAIXA");
                        permissoes.permissaoUsuario("permFecharCaixa", "PERMISSAO", "FECHAR_CAIXA", usuario, senha, "VENDAS", "PERMITE FECHAR O CAIXA");
                        permissoes.permissaoUsuario("PermDescontoVenda", "PERMISSAO", "DESCONTO_VENDA", usuario, senha, "VENDAS", "PERMITE CONCEDER DESCONTO");
                        permissoes.permissaoUsuario("PermCancelarVenda", "PERMISSAO", "CANCELAR_VENDA", usuario, senha, "VENDAS", "PERMITE CANCELAR (EXCLUIR) DEFINITIVAMENTE UMA VENDA");
                        permissoes.permissaoUsuario("PermCancelarIten", "PERMISSAO", "CANCELA_ITEM", usuario, senha, "VENDAS", "PERMITE CANCELAR ITENS EM UMA VENDA");
                        permissoes.permissaoUsuario("AbrirGaveta", "PERMISSAO", "ABRIR_GAVETA", usuario, senha, "VENDAS", "PERMITE ABRIR GAVETA DE DINHEIRO");
                        permissoes.permissaoUsuario("LiberaCriticaVenda", "PERMISSAO", "LIBERA_CRITICA", usuario, senha, "VENDAS", "PERMITE LIBERAR CRÍTICA DE VENDAS");
                        permissoes.permissaoUsuario("LiberaInadiplencia", "PERMISSAO", "LIBERA_INADIPLENCIA", usuario, senha, "VENDAS", "PERMITE LIBERAR INADIPLÊNCIA QUANDO O CLIENTE ESTÁ DEVENDO");
                        permissoes.permissaoUsuario("VisualizaCustoMargemVenda", "PERMISSAO", "VISUALIZAR_CUSTO", usuario, senha, "VENDAS", "PERMITE VISUALIZAR O CUSTO DO PRODUTO NA TELA DE VENDAS");
                        permissoes.permissaoUsuario("permTrocaPDV", "PERMISSAO", "TROCA_MERCADORIA", usuario, senha, "VENDAS", "PERMITE CRIAR TROCA DE MERCADORIA");
                        #endregion
                        #region CADASTRO
                        // A single PERMISSAO entry. Its region is named CADASTRO, but its group
                        // argument is CLIENTE.
                        permissoes.permissaoUsuario("LiberaCadastroCrediario", "PERMISSAO", "BLOQUEIO_CREDIARIO", usuario, senha, "CLIENTE", "PERMITE ALTERAR A OPÇÃO DE BLOQUEIA VENDA CREDIÁRIO NO CADASTRO DE CLIENTE");                        
                        #endregion
                        #region PONTO
                        // A single PERMISSAO entry grouped as PONTO.
                        permissoes.permissaoUsuario("AcessoAdministracaoPonto", "PERMISSAO", "ADMINISTRACAO_PONTO", usuario, senha, "PONTO", "ACESSO AO PAINEL DE ADMINISTRAÇÃO DO PONTO");
                        #endregion
                        #region MESAS
                        // Two PERMISSAO entries grouped as CONSUMER, although the region is named
                        // MESAS.
                        permissoes.permissaoUsuario("PermTransferirMesa", "PERMISSAO", "TRANFERIR_MESA", usuario, senha, "CONSUMER", "PERMITE TRANSFERIR MESA NO CONSUMER");
                        permissoes.permissaoUsuario("PermExcluirMesa", "PERMISSAO", "EXCLUIR_MESA", usuario, senha, "CONSUMER", "PERMITE EXCLUIR MESA NO CONSUMER");
                        #endregion
                       

                        #region MODULOS
                        #region CADASTRO
                        // MODULO entries start here. The second argument switches from PERMISSAO
                        // to MODULO, and the sixth argument groups them as CADASTROS, FINANCEIRO,
                        // FISCAL, VENDER, ESTOQUE, BANCOS, CONFIGURACAO and PRECIFICACAO in the
                        // regions below. This region has twenty-one CADASTROS entries.
                        permissoes.permissaoUsuario("cliente", "MODULO", "CLIENTE", usuario, senha, "CADASTROS", "ACESSAR APLICAÇÃO DE CADASTRO DE CLIENTES");
                        permissoes.permissaoUsuario("Produtos", "MODULO", "PRODUTOS", usuario, senha, "CADASTROS", "ACESSAR APLICAÇÃO DE CADASTRO DE PRODUTOS");
                        permissoes.permissaoUsuario("Fornecedor", "MODULO", "FORNECEDOR", usuario, senha, "CADASTROS", "ACESSAR APLICAÇÃO DE CADASTRO DE FORNECEDORES");
                        permissoes.permissaoUsuario("Cartao", "MODULO", "CARTÃO", usuario, senha, "CADASTROS", "ACESSAR APLICAÇÃO DE CADASTRO DE CARTÕES");
                        permissoes.permissaoUsuario("usu", "MODULO", "USUÁRIO", usuario, senha, "CADASTROS", "ACESSAR APLICAÇÃO DE CADASTRO DE USUÁRIOS");
                        permissoes.permissaoUsuario("Vendedor", "MODULO", "VENDEDOR", usuario, senha, "CADASTROS", "ACESSAR APLICAÇÃO DE CADASTRO DE VENDEDORES");
                        permissoes.permissaoUsuario("Cidade", "MODULO", "CIDADE", usuario, senha, "CADASTROS", "ACESSAR APLICAÇÃO DE CADASTRO DE CIDADES");
                        permissoes.permissaoUsuario("CargaBalanca", "MODULO", "CARGA_BALANCA", usuario, senha, "CADASTROS", "ACESSAR APLICAÇÃO PARA ENVIO DE CARGA PARA AS BALANÇAS");
                        permissoes.permissaoUsuario("CadastroServico", "MODULO", "SERVICO", usuario, senha, "CADASTROS", "ACESSAR APLICAÇÃO DE CADASTRO DE SERVIÇOS");
                        permissoes.permissaoUsuario("PIX", "MODULO", "PIX", usuario, senha, "CADASTROS", "ACESSAR APLICAÇÃO DE CADASTRO DE PIX");
                        permissoes.permissaoUsuario("Transportadora", "MODULO", "TRANSPORTADORA", usuario, senha, "CADASTROS", "ACESSAR APLICAÇÃO DE CADASTRO DE TRANSPORTADORAS");
                        permissoes.permissaoUsuario("CadCentroCusto", "MODULO", "CENTRO_DE_CUSTOS", usuario, senha, "CADASTROS", "ACESSAR APLICAÇÃO DE CADASTRO DE CENTRO DE CUSTOS");
                        permissoes.permissaoUsuario("CadPlanoContas", "MODULO", "PLANO_DE_CONTAS", usuario, senha, "CADASTROS", "ACESSAR APLICAÇÃO DE CADASTRO DE PLANO DE CONTAS");
                        // RELATORIOS as the third argument appears here and again under ESTOQUE
                        // and BANCOS. Only the first argument and the group tell these three calls
                        // apart.
                        permissoes.permissaoUsuario("RelatorioCadastros", "MODULO", "RELATORIOS", usuario, senha, "CADASTROS", "ACESSAR APLICAÇÃO DE RELATÓRIOS DE CADASTROS");
                        permissoes.permissaoUsuario("CadastroCritica", "MODULO", "CRITICA", usuario, senha, "CADASTROS", "ACESSAR APLICAÇÃO DE CADASTRO DE CRÍTICA DE VENDAS");
                        permissoes.permissaoUsuario("BoletoBancario", "MODULO", "BOLETO_BANCARIO", usuario, senha, "CADASTROS", "ACESSAR APLICAÇÃO DE DE CADASTRO DE BOLETOS BANCÁRIOS");
                        permissoes.permissaoUsuario("EnvioRelatorio", "MODULO", "ENVIO_RELATORIOS", usuario, senha, "CADASTROS", "ACESSAR APLICAÇÃO PARA ENVIO DE RELATÓRIOS");
                        permissoes.permissaoUsuario("PontoImpressao", "MODULO", "PONTO_IMPRESSAO", usuario, senha, "CADASTROS", "ACESSAR APLICAÇÃO DE PONTO DE IMPRESSÃO PARA PRODUÇÃO");
                        permissoes.permissaoUsuario("Vasilhame", "MODULO", "VASILHAME", usuario, senha, "CADASTROS", "ACESSAR APLICAÇÃO DE CADASTRO DE VASILHAMES");
                        permissoes.permissaoUsuario("Feriado", "MODULO", "FERIADO", usuario, senha, "CADASTROS", "ACESSAR APLICAÇÃO DE CADASTRO DE FERIADOS");
                        permissoes.permissaoUsuario("AgenteVendedor", "MODULO", "AGENTE_VENDEDOR", usuario, senha, "CADASTROS", "ACESSAR APLICAÇÃO DE CADASTRO DE AGENTE VENDEDOR");
                        #endregion
                        #region FINANCEIRO
                        // Nineteen MODULO entries grouped as FINANCEIRO.
                        permissoes.permissaoUsuario("ContaPagar", "MODULO", "CONTAS_PAGAR", usuario, senha, "FINANCEIRO", "ACESSAR APLICAÇÃO DE CONTAS A PAGAR");
                        permissoes.permissaoUsuario("LancamentoRapidoContaPagar", "MODULO", "LANCAMENTO_RAPIDO_CONTAS_PAGAR", usuario, senha, "FINANCEIRO", "ACESSAR APLICAÇÃO DE LANÇAMENTO RÁPIDO DE CONTAS A PAGAR");
                        permissoes.permissaoUsuario("ListarContaPagar", "MODULO", "LISTAR_CONTAS_PAGAR", usuario, senha, "FINANCEIRO", "ACESSAR APLICAÇÃO DE LISTAR CONTAS A PAGAR");
                        permissoes.permissaoUsuario("BaixaPagar", "MODULO", "BAIXAR_PAGAR", usuario, senha, "FINANCEIRO", "ACESSAR APLICAÇÃO DE BAIXA DE CONTAS A PAGAR");
                        permissoes.permissaoUsuario("RelatorioPagar", "MODULO", "RELATORIOS_PAGAR", usuario, senha, "FINANCEIRO", "ACESSAR OS RELATÓRIOS DE CONTAS A PAGAR");
                        permissoes.permissaoUsuario("ContaReceber", "MODULO", "CONTAS_RECEBER", usuario, senha, "FINANCEIRO", "ACESSAR APLICAÇÃO DE CONTAS A RECEBER");
                        permissoes.permissaoUsuario("LancamentoRapidoContaReceber", "MODULO", "LANCAMENTO_RAPIDO_CONTAS_RECEBER", usuario, senha, "FINANCEIRO", "ACESSAR APLICAÇÃO DE LANÇAMENTO RÁPIDO DE CONTAS A RECEBER");
                        permissoes.permissaoUsuario("BaixaReceber", "MODULO", "BAIXA_RECEBER", usuario, senha, "FINANCEIRO", "ACESSAR APLICAÇÃO DE BAIXA A RECEBER");
                        permissoes.permissaoUsuario("EstornoBaixa", "MODULO", "ESTORNO_BAIXA", usuario, senha, "FINANCEIRO", "ACESSAR APLICAÇÃO DE ESTORNO DE BAIXA A RECEBER");
                        permissoes.permissaoUsuario("BaixaCartao", "MODULO", "BAIXA_CARTAO", usuario, senha, "FINANCEIRO", "ACESSAR APLICAÇÃO DE BAIXA DE CARTÕES");
                        permissoes.permissaoUsuario("DepositoCheque", "MODULO", "DEPOSITO_CHEQUE", usuario, senha, "FINANCEIRO", "ACESSAR APLICAÇÃO DE DEPÓSITO DE CHEQUES");
                        permissoes.permissaoUsuario("Boleto", "MODULO", "BOLETO", usuario, senha, "FINANCEIRO", "ACESSAR APLICAÇÃO DE BOLETOS");
                        permissoes.permissaoUsuario("RelatorioReceber", "MODULO", "RELATORIO_RECEBER", usuario, senha, "FINANCEIRO", "ACESSAR OS RELATÓRIOS DE CONTAS A RECEBER");
                        permissoes.permissaoUsuario("TipoConta", "MODULO", "TIPO_CONTA", usuario, senha, "FINANCEIRO", "ACESSAR APLICAÇÃO DE CADASTRO DE TIPO CONTA");
                        permissoes.permissaoUsuario("ControleMensalista", "MODULO", "CONTROLE_MENSALISTAS", usuario, senha, "FINANCEIRO", "ACESSAR APLICAÇÃO DE CONTROLE DE MENSALISTAS");
                        permissoes.permissaoUsuario("Cashback", "MODULO", "CASHBACK", usuario, senha, "FINANCEIRO", "ACESSAR APLICAÇÃO DE CONTROLE DE CASHBACK");
                        permissoes.permissaoUsuario("Comissao", "MODULO", "COMISSAO", usuario, senha, "FINANCEIRO", "ACESSAR APLICAÇÃO DE CONTROLE DE COMISSÕES");
                        permissoes.permissaoUsuario("MercadoPago", "MODULO", "MERCADO_PAGO", usuario, senha, "FINANCEIRO", "ACESSAR APLICAÇÃO DE CONTROLE DO MERCADO PAGO");
                        permissoes.permissaoUsuario("Cobranca", "MODULO", "COBRANCA", usuario, senha, "FINANCEIRO", "ACESSAR APLICAÇÃO DE COBRANÇA");
                        #endregion
                        #region FISCAL
                        // Twelve MODULO entries grouped as FISCAL.
                        permissoes.permissaoUsuario("NFE", "MODULO", "NFE", usuario, senha, "FISCAL", "ACESSAR APLICAÇÃO DE NOTA FISCAL");
                        permissoes.permissaoUsuario("SAT", "MODULO", "SAT", usuario, senha, "FISCAL", "ACESSAR APLICAÇÃO DE SAT");
                        permissoes.permissaoUsuario("NCM", "MODULO", "NCM", usuario, senha, "FISCAL", "ACESSAR CADASTRO DE NCM");
                        permissoes.permissaoUsuario("CFOP", "MODULO", "CFOP", usuario, senha, "FISCAL", "ACESSAR ACADASTRO DE CFOP");
                        permissoes.permissaoUsuario("Tributacao", "MODULO", "TRIBUTACAO", usuario, senha, "FISCAL", "ACESSAR CADASTRO DE TRIBUTAÇÃO");
                        permissoes.permissaoUsuario("TipoNotaFiscal", "MODULO", "TIPO_NOTA_FISCAL", usuario, senha, "FISCAL", "ACESSAR APLICAÇÃO DE CADASTRO DE TIPO DE NOTA FISCAL");
                        permissoes.permissaoUsuario("TipoContribuinte", "MODULO", "TIPO_CONTRIBUINTE", usuario, senha, "FISCAL", "ACESSAR APLICAÇÃO DE CADASTRO DE TIPO DE CONTRIBUINTE");
                        permissoes.permissaoUsuario("ExportarXML", "MODULO", "EXPORTAR_XML", usuario, senha, "FISCAL", "ACESSAR APLICAÇÃO DE EXPORTAÇÃO DE XML");
                        permissoes.permissaoUsuario("RelatoriosFiscais", "MODULO", "RELATORIOS_FISCAIS", usuario, senha, "FISCAL", "ACESSAR APLICAÇÃO DE RELATÓRIOS FISCAIS");
                        permissoes.permissaoUsuario("ManifestoDestinatario", "MODULO", "MANIFESTO_DESTINATARIO", usuario, senha, "FISCAL", "ACESSAR APLICAÇÃO DE MANIFESTO DO DESTINATÁRIO");
                        permissoes.permissaoUsuario("ExportaXMLFornecedor", "MODULO", "EXPORTAR_XML_FORNECEDOR", usuario, senha, "FISCAL", "ACESSAR APLICAÇÃO PARA EXPORTAR XML DE FORNECEDOR");
                        permissoes.permissaoUsuario("MDFe", "MODULO", "MDFE", usuario, senha, "FISCAL", "ACESSAR APLICAÇÃO DE MDFE");
                        #endregion
                        #region VENDER
                        // Seventeen MODULO entries grouped as VENDER.
                        permissoes.permissaoUsuario("PDV", "MODULO", "PDV", usuario, senha, "VENDER", "ACESSAR APLICAÇÃO DE PDV");
                        permissoes.permissaoUsuario("Vendas", "MODULO", "VENDAS", usuario, senha, "VENDER", "ACESSAR APLICAÇÃO DE VENDAS");
                        permissoes.permissaoUsuario("Condicional", "MODULO", "CONDICIONAL", usuario, senha, "VENDER", "ACESSAR APLICAÇÃO DE CONDICIONAL");
                        permissoes.permissaoUsuario("Orcamento", "MODULO", "ORÇAMENTO", usuario, senha, "VENDER", "ACESSAR APLICAÇÃO DE ORÇAMENTO");
                        permissoes.permissaoUsuario("RelatorioVendas", "MODULO", "RELATORIOS_VENDAS", usuario, senha, "VENDER", "ACESSAR APLICAÇÃO DE RELATÓRIOS DE VENDAS");
                        permissoes.permissaoUsuario("Caixa", "MODULO", "CAIXA", usuario, senha, "VENDER", "ACESSAR APLICAÇÃO DE ACESSO AOS CAIXAS");
                        permissoes.permissaoUsuario("OrdemServico", "MODULO", "ORDEM_SERVICO", usuario, senha, "VENDER", "ACESSAR APLICAÇÃO DE ORDEM DE SERVIÇO");
                        permissoes.permissaoUsuario("CriarNFEVendas", "MODULO", "FATURAMENTO", usuario, senha, "VENDER", "ACESSAR APLICAÇÃO DE FATURAMENTO");
                        permissoes.permissaoUsuario("Devolucao", "MODULO", "DEVOLUCAO", usuario, senha, "VENDER", "ACESSAR APLICAÇÃO DE DEVOLUÇÃO");
                        permissoes.permissaoUsuario("Troca", "MODULO", "TROCA", usuario, senha, "VENDER", "ACESSAR APLICAÇÃO DE TROCA");
                        permissoes.permissaoUsuario("FechamentoVendas", "MODULO", "FECHAMENTO_VENDAS", usuario, senha, "VENDER", "ACESSAR APLICAÇÃO DE FECHAMENTO DE VENDAS");
                        permissoes.permissaoUsuario("Convenio", "MODULO", "CONVENIO", usuario, senha, "VENDER", "ACESSAR APLICAÇÃO DE CONVÊNIO");
                        permissoes.permissaoUsuario("GerarVendas", "MODULO", "GERAR_VENDAS", usuario, senha, "VENDER", "ACESSAR APLICAÇÃO DE PARA GERAÇÃO DE VENDAS EM VÁRIAS QUANTIDADES");
                        permissoes.permissaoUsuario("RelatorioOrdemServico", "MODULO", "RELATORIOS_ORDEM_SERVICO", usuario, senha, "VENDER", "ACESSAR APLICAÇÃO DE RELATÓRIOS DE ORDEM DE SERVIÇOS");
                        permissoes.permissaoUsuario("ControleVasilhame", "MODULO", "CONTROLE_VASILHAME", usuario, senha, "VENDER", "ACESSAR APLICAÇÃO PARA CONTROLE DE VASILHAMES");
                        permissoes.permissaoUsuario("IntegracaoVendas", "MODULO", "INTEGRACAO_VENDAS", usuario, senha, "VENDER", "ACESSAR APLICAÇÃO DE INTEGRAÇÃO DE VENDAS");
                        permissoes.permissaoUsuario("Ticket", "MODULO", "TICKET", usuario, senha, "VENDER", "ACESSAR APLICAÇÃO DE TICKET");
                        #endregion
                        #region ESTOQUE
                        // Ten MODULO entries grouped as ESTOQUE.
                        permissoes.permissaoUsuario("EntradaMercadoria", "MODULO", "ENTRADA_MERCADORIA", usuario, senha, "ESTOQUE", "ACESSAR APLICAÇÃO DE ENTRADA DE MERCADORIA");
                        permissoes.permissaoUsuario("ConsultaEstoque", "MODULO", "CONSULTA_ESTOQUE", usuario, senha, "ESTOQUE", "ACESSAR APLICAÇÃO DE CONSULTA ESTOQUE");
                        permissoes.permissaoUsuario("AcertoEstoque", "MODULO", "ACERTO_ESTOQUE", usuario, senha, "ESTOQUE", "ACESSAR APLICAÇÃO DE ACERTO DE ESTOQUE");
                        permissoes.permissaoUsuario("EmissaoEtiqueta", "MODULO", "EMISSAO_ETIQUETA", usuario, senha, "ESTOQUE", "ACESSAR APLICAÇÃO DE EMISSÃO DE ETIQUETA");
                        // Same third argument, RELATORIOS, as the CADASTROS and BANCOS report
                        // entries. RelatorioEstoque in first place is what sets this call apart.
                        permissoes.permissaoUsuario("RelatorioEstoque", "MODULO", "RELATORIOS", usuario, senha, "ESTOQUE", "ACESSAR APLICAÇÃO DE RELATÓRIOS DE ESTOQUE");                       
                        permissoes.permissaoUsuario("Inventario", "MODULO", "INVENTARIO", usuario, senha, "ESTOQUE", "ACESSAR APLICAÇÃO DE INVENTÁRIO, MUITO CUIDADO COM ESSA OPÇÃO");
                        permissoes.permissaoUsuario("Compras", "MODULO", "COMPRAS", usuario, senha, "ESTOQUE", "ACESSAR APLICAÇÃO DE COMPRAS");
                        permissoes.permissaoUsuario("Cotacao", "MODULO", "COTACAO", usuario, senha, "ESTOQUE", "ACESSAR APLICAÇÃO DE COTAÇÃO");
                        permissoes.permissaoUsuario("Perdas", "MODULO", "PERDAS", usuario, senha, "ESTOQUE", "ACESSAR APLICAÇÃO DE CONTROLE DE PERDAS");
                        permissoes.permissaoUsuario("Receita", "MODULO", "RECEITA", usuario, senha, "ESTOQUE", "ACESSAR APLICAÇÃO DE RECEITAS");
                        #endregion
                        #region BANCOS
                        // Four MODULO entries grouped as BANCOS.
                        permissoes.permissaoUsuario("CadastroConta", "MODULO", "CADASTRO_CONTA", usuario, senha, "BANCOS", "ACESSAR APLICAÇÃO DE CADASTRO DE CONTAS BANCÁRIAS");
                        permissoes.permissaoUsuario("MovimentacaoBancaria", "MODULO", "MOVIMENTACAO_BANCARIA", usuario, senha, "BANCOS", "ACESSAR APLICAÇÃO DE MOVIMENTAÇÕES BANCÁRIAS");
                        permissoes.permissaoUsuario("Operacoes", "MODULO", "OPERACOES", usuario, senha, "BANCOS", "ACESSAR APLICAÇÃO DE CADASTRO DE OPERAÇÕES");
                        permissoes.permissaoUsuario("RelatorioBancario", "MODULO", "RELATORIOS", usuario, senha, "BANCOS", "ACESSAR APLICAÇÃO DE RELATÓRIOS");
                        #endregion
                        #region CONFIGURACAO
                        // Three MODULO entries grouped as CONFIGURACAO.
                        permissoes.permissaoUsuario("Logs", "MODULO", "LOGS", usuario, senha, "CONFIGURACAO", "ACESSAR APLICAÇÃO DE LOGS");
                        permissoes.permissaoUsuario("Backupp", "MODULO", "BACKUP", usuario, senha, "CONFIGURACAO", "ACESSAR APLICAÇÃO DE BACKUP");
                        permissoes.permissaoUsuario("Impressoras", "MODULO", "IMPRESSORAS", usuario, senha, "CONFIGURACAO", "ACESSAR APLICAÇÃO DE IMPRESSORAS");                        
                        #endregion
                        #region PRECIFICACAO
                        // Two MODULO entries grouped as PRECIFICACAO. This is the last call made
                        // for each user row.
                        permissoes.permissaoUsuario("Promocao", "MODULO", "PROMOCAO", usuario, senha, "PRECIFICACAO", "ACESSAR APLICAÇÃO DE PROMOÇÕES");
                        permissoes.permissaoUsuario("Precificacao", "MODULO", "PRECIFICAÇÃO", usuario, senha, "PRECIFICACAO", "ACESSAR APLICAÇÃO DE PRECIFICAÇÕES");                                                                       
                        #endregion
                        #endregion
                    }
                }
                conn.desconectar();

                // The second pass first loads every UsuarioPermissao row into memory. The reader
                // is finished before any update runs, so the update statements never touch a table
                // while this reader still has rows to return.
                List<usuarios> listaPermissao = new List<usuarios>();               
                conn.desconectar();
                String selecaoUsuario = "select Codigo, CodUsuario, Permissao, Valor from UsuarioPermissao";
                SqlCommand executasqlUsuario = new SqlCommand(selecaoUsuario, conn.conectar());
                conn.conectar();
                SqlDataReader dtrUsuario = executasqlUsuario.ExecuteReader();
                if (dtrUsuario.HasRows)
                {
                    while (dtrUsuario.Read()) // realiza a leitura do banco para usuarios
                    {
                        // Each row's Codigo, CodUsuario, Permissao and Valor are kept as strings
                        // in one usuarios object. Valor is read here but is recomputed below
                        // rather than reused.
                        usuarios usua = new usuarios();
                        usua.codigo = dtrUsuario["Codigo"].ToString();
                        usua.codigoUsuario = dtrUsuario["CodUsuario"].ToString();
                        usua.permissao = dtrUsuario["Permissao"].ToString();                       
                        usua.valor = dtrUsuario["Valor"].ToString();                       
                        listaPermissao.Add(usua);                       
                    }
                }
                conn.desconectar();
                // One lookup and one update per UsuarioPermissao row. With 115 rows, the loop
                // issues 115 selects and 115 updates, one at a time.
                for (int i = 0; i < listaPermissao.Count; i++)
                {
                    // Any exception for a single row is swallowed, and the loop goes on to the
                    // next row. When the failure comes before the update, that row keeps its old
                    // Valor. An example is a Permissao value that names no column in Usuario.
                    try
                    {
                        conn.desconectar();                        

                        // Valor defaults to N. It stays N when no Usuario row matches CodUsuario,
                        // or when the column holds anything other than exactly S.
                        String valor = "N";
                        // The column name comes from data, so it is wrapped in square brackets
                        // with every ] doubled, the SQL Server rule for a delimited identifier.
                        // For example, PermPainel gives select [PermPainel] from Usuario where
                        // Codigo = @codigo.
                        String selecaoPermissao = "select [" + listaPermissao[i].permissao.Replace("]", "]]") + "] from Usuario where Codigo = @codigo";
                        SqlCommand executasqlPermissao = new SqlCommand(selecaoPermissao, conn.conectar());
                        // The user is matched through the row's CodUsuario value, passed as a
                        // parameter. The column name is the only part spliced into the text.
                        executasqlPermissao.Parameters.AddWithValue("@codigo", listaPermissao[i].codigoUsuario);
                        conn.conectar();
                        SqlDataReader dtrPermissao = executasqlPermissao.ExecuteReader();
                        if (dtrPermissao.HasRows)
                        {
                            while (dtrPermissao.Read())
                            {
                                // The column is read back by the same name. The comparison is an
                                // exact, case-sensitive string match, so s, null (whose string
                                // form is empty) or N all leave valor at N.
                                if (dtrPermissao[listaPermissao[i].permissao].ToString() == "S")
                                    valor = "S";
                            }
                        }
                        conn.desconectar();

                                         
                        conn.desconectar();
                        conn.conectar();
                        // The update matches the UsuarioPermissao row's own Codigo together with
                        // its Permissao. The lookup above used CodUsuario, so each iteration
                        // touches only the row it was built from.
                        comando.CommandText = "update UsuarioPermissao set Valor = @valor where Permissao = @permissao and Codigo = @codigo";
                        // The parameters are cleared before they are added, so each iteration
                        // starts with exactly these three values in the shared comando. They are
                        // cleared again after the update so the next statement starts from an
                        // empty collection.
                        comando.Parameters.Clear();
                        comando.Parameters.AddWithValue("@valor", valor);
                        comando.Parameters.AddWithValue("@permissao", listaPermissao[i].permissao);
                        comando.Parameters.AddWithValue("@codigo", listaPermissao[i].codigo);
                        comando.ExecuteNonQuery();
                        comando.Parameters.Clear();
                        conn.desconectar();
                    }
                    catch (Exception)
                    {
                    }
                }
                // Clears the parameters once more after the loop, so the stamp line below runs on
                // comando with an empty parameter collection.
                comando.Parameters.Clear();
                conn.desconectar();

                // The stamp to 240902 comes after both passes. If the first pass throws, this line
                // is not reached. Rows that failed in the second pass do not stop it.
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240902"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Two-file step for 240903, labelled "versão 1" and "versão 2". A database at 240902
            // resumes here and skips the permission rebuild.
            if (versaobanco < 240903)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240903.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240903_2.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 2", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240903"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 240904.
            if (versaobanco < 240904)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240904.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240904"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 240905.
            if (versaobanco < 240905)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao240905.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 240905"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Stamp-only step for 241001.
            if (versaobanco < 241001)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 241001"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Single-file step for 241002. A database at 241001 resumes here.
            if (versaobanco < 241002)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao241002.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 241002"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Stamp-only step for 241003.
            if (versaobanco < 241003)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 241003"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 241004.
            if (versaobanco < 241004)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao241004.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 241004"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Stamp-only step for 241005.
            if (versaobanco < 241005)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 241005"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 241101.
            if (versaobanco < 241101)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao241101.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 241101"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Stamp-only step for 241102.
            if (versaobanco < 241102)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 241102"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Two-file step for 241103, labelled "versão 1" and "versão 2".
            if (versaobanco < 241103)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao241103.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao241103_2.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 2", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 241103"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Two-file step for 241201, labelled "versão 1" and "versão 2". Starting at 241103
            // runs this block first.
            if (versaobanco < 241201)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao241201.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao241201_2.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 2", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 241201"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Single-file step for 241202.
            if (versaobanco < 241202)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao241202.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 241202"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 241203.
            if (versaobanco < 241203)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao241203.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 241203"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 241204.
            if (versaobanco < 241204)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao241204.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 241204"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 241205, the last threshold below 250101.
            if (versaobanco < 241205)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao241205.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 241205"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 250101. A database at 241205 resumes here.
            if (versaobanco < 250101)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250101.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250101"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Single-file step for 250102.
            if (versaobanco < 250102)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250102.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250102"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 250103.
            if (versaobanco < 250103)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250103.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250103"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 250104.
            if (versaobanco < 250104)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250104.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250104"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Stamp-only step for 250201.
            if (versaobanco < 250201)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250201"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Stamp-only step for 250202. Together with 250201, it moves a database at 250104 up
            // two thresholds without any script.
            if (versaobanco < 250202)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250202"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Single-file step for 250203.
            if (versaobanco < 250203)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250203.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250203"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Single-file step for 250204.
            if (versaobanco < 250204)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250204.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();

                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250204"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Stamp-only step for 250205.
            if (versaobanco < 250205)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250205"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Single-file step for 250206.
            if (versaobanco < 250206)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250206.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250206"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Single-file step for 250301. A database at 250206 resumes here.
            if (versaobanco < 250301)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250301.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();

                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250301"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 250302.
            if (versaobanco < 250302)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250302.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250302"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Stamp-only step for 250303.
            if (versaobanco < 250303)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250303"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 250304.
            if (versaobanco < 250304)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250304.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250304"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 250305.
            if (versaobanco < 250305)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250305.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250305"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 250306.
            if (versaobanco < 250306)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250306.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250306"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 250307.
            if (versaobanco < 250307)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250307.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250307"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Single-file step for 250401.
            if (versaobanco < 250401)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250401.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250401"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 250402.
            if (versaobanco < 250402)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250402.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250402"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Single-file step for 250403.
            if (versaobanco < 250403)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250403.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250403"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Stamp-only step for 250404.
            if (versaobanco < 250404)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250404"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Stamp-only step for 250405.
            if (versaobanco < 250405)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250405"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 250406. A database at 250405 resumes here.
            if (versaobanco < 250406)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250406.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250406"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Stamp-only step for 250501.
            if (versaobanco < 250501)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250501"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 250502.
            if (versaobanco < 250502)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250502.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250502"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 250503.
            if (versaobanco < 250503)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250503.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250503"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 250504.
            if (versaobanco < 250504)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250504.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250504"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Stamp-only step for 250505.
            if (versaobanco < 250505)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250505"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Single-file step for 250506.
            if (versaobanco < 250506)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250506.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250506"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 250507.
            if (versaobanco < 250507)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250507.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250507"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 250508.
            if (versaobanco < 250508)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250508.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250508"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Two-file step for 250601, labelled "versão 1" and "versão 2".
            if (versaobanco < 250601)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250601.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250601_2.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 2", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250601"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 250602.
            if (versaobanco < 250602)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250602.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250602"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Stamp-only step for 250603.
            if (versaobanco < 250603)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250603"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 250604.
            if (versaobanco < 250604)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250604.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250604"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 250605.
            if (versaobanco < 250605)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250605.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250605"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 250606.
            if (versaobanco < 250606)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250606.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250606"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 250607.
            if (versaobanco < 250607)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250607.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250607"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 250608.
            if (versaobanco < 250608)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250608.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250608"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Single-file step for 250701. A database at 250608 resumes here.
            if (versaobanco < 250701)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250701.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250701"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 250702.
            if (versaobanco < 250702)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250702.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250702"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Stamp-only step for 250703.
            if (versaobanco < 250703)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250703"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 250704.
            if (versaobanco < 250704)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250704.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250704"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Stamp-only step for 250705.
            if (versaobanco < 250705)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250705"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Stamp-only step for 250801.
            if (versaobanco < 250801)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250801"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Stamp-only step for 250802. A database at 250704 passes 250705, 250801 and 250802
            // with three updates before the next script.
            if (versaobanco < 250802)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250802"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 250803.
            if (versaobanco < 250803)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250803.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250803"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 250804.
            if (versaobanco < 250804)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250804.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250804"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 250805.
            if (versaobanco < 250805)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250805.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250805"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Stamp-only step for 250806.
            if (versaobanco < 250806)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250806"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Stamp-only step for 250807.
            if (versaobanco < 250807)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250807"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 250901.
            if (versaobanco < 250901)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250901.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250901"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Stamp-only step for 250902.
            if (versaobanco < 250902)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250902"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 250903.
            if (versaobanco < 250903)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao250903.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250903"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Stamp-only step for 250904.
            if (versaobanco < 250904)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250904"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Stamp-only step for 250905.
            if (versaobanco < 250905)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250905"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Stamp-only step for 250906.
            if (versaobanco < 250906)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250906"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Stamp-only step for 250907.
            if (versaobanco < 250907)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 250907"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Stamp-only step for 251001. A database at 250903 passes five stamp-only blocks in a
            // row before reaching the next script.
            if (versaobanco < 251001)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 251001"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 251002.
            if (versaobanco < 251002)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao251002.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 251002"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 251003.
            if (versaobanco < 251003)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao251003.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 251003"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 251004.
            if (versaobanco < 251004)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao251004.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 251004"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 251005.
            if (versaobanco < 251005)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao251005.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 251005"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 251006.
            if (versaobanco < 251006)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao251006.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 251006"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 251007.
            if (versaobanco < 251007)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao251007.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 251007"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 251008.
            if (versaobanco < 251008)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao251008.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 251008"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 251009.
            if (versaobanco < 251009)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao251009.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 251009"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 251010. As integers, 251010 sits above 251009 and below 251011,
            // so it slots into the chain in textual order.
            if (versaobanco < 251010)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao251010.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();

                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 251010"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Stamp-only step for 251011.
            if (versaobanco < 251011)  {
                conn.desconectar();

                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 251011"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Single-file step for 251101. A database at 251011 resumes here.
            if (versaobanco < 251101)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao251101.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();

                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 251101"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 251102.
            if (versaobanco < 251102)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao251102.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 251102"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 251103.
            if (versaobanco < 251103)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao251103.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();

                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 251103"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 251104.
            if (versaobanco < 251104)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao251104.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();

                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 251104"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 251105.
            if (versaobanco < 251105)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao251105.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 251105"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 251106.
            if (versaobanco < 251106)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao251106.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 251106"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Stamp-only step for 251107.
            if (versaobanco < 251107)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 251107"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 251108.
            if (versaobanco < 251108)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao251108.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 251108"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Stamp-only step for 251109.
            if (versaobanco < 251109)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 251109"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Stamp-only step for 251201.
            if (versaobanco < 251201)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 251201"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Stamp-only step for 251202.
            if (versaobanco < 251202)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 251202"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Stamp-only step for 251203.
            if (versaobanco < 251203)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 251203"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 251204.
            if (versaobanco < 251204)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao251204.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 251204"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Single-file step for 260101. A database at 251204 resumes here.
            if (versaobanco < 260101)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao260101.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 260101"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Stamp-only step for 260102.
            if (versaobanco < 260102)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 260102"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Two-file step for 260103, labelled "versão 1" and "versão 2".
            if (versaobanco < 260103)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao260103.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao260103_2.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 2", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 260103"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 260104.
            if (versaobanco < 260104)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao260104.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 260104"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 260105.
            if (versaobanco < 260105)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao260105.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 260105"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Stamp-only step for 260201.
            if (versaobanco < 260201)  {
                        conn.desconectar();

                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 260201"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Stamp-only step for 260202.
            if (versaobanco < 260202)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 260202"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Stamp-only step for 260203.
            if (versaobanco < 260203)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 260203"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Stamp-only step for 260301. A database at 260105 passes four stamp-only blocks
            // before the next script.
            if (versaobanco < 260301)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 260301"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 260302.
            if (versaobanco < 260302)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao260302.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 260302"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 260303.
            if (versaobanco < 260303)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao260303.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 260303"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 260304.
            if (versaobanco < 260304)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao260304.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 260304"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 260401.
            if (versaobanco < 260401)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao260401.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 260401"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 260402.
            if (versaobanco < 260402)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao260402.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();

                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 260402"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Single-file step for 260501.
            if (versaobanco < 260501)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao260501.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 260501"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Stamp-only step for 260502.
            if (versaobanco < 260502)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 260502"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Two-file step for 260503, labelled "versão 1" and "versão 2".
            if (versaobanco < 260503)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao260503.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao260503_2.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 2", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 260503"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 260504.
            if (versaobanco < 260504)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao260504.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 260504"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 260505.
            if (versaobanco < 260505)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao260505.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 260505"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Stamp-only step for 260601.
            if (versaobanco < 260601)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 260601"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Stamp-only step for 260602.
            if (versaobanco < 260602)  {
                        conn.desconectar();

                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 260602"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Two-file step for 260603, labelled "versão 1" and "versão 2".
            if (versaobanco < 260603)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao260603.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao260603_2.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 2", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 260603"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 260604.
            if (versaobanco < 260604)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao260604.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 260604"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Stamp-only step for 260605.
            if (versaobanco < 260605)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 260605"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Single-file step for 260701.
            if (versaobanco < 260701)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao260701.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 260701"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Two-file step for 260702, labelled "versão 1" and "versão 2".
            if (versaobanco < 260702)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao260702.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao260702_2.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 2", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 260702"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Stamp-only step for 260703.
            if (versaobanco < 260703)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 260703"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Stamp-only step for 260801.
            if (versaobanco < 260801)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 260801"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Single-file step for 260802.
            if (versaobanco < 260802)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao260802.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 260802"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Stamp-only step for 260803.
            if (versaobanco < 260803)  {
                        conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 260803"; comando.ExecuteNonQuery(); conn.desconectar();
            }
             
            // Two-file step for 260804, labelled "versão 1" and "versão 2".
            if (versaobanco < 260804)  {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao260804.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao260804_2.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 2", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 260804"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Single-file step for 260901. From here the opening brace sits on its own line, but
            // the block has the same shape as the earlier single-file steps.
            if (versaobanco < 260901)
            {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao260901.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();

                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 260901"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Single-file step for 260902.
            if (versaobanco < 260902)
            {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao260902.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();

                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 260902"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Single-file step for 260903.
            if (versaobanco < 260903)
            {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao260903.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();

                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 260903"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Two-file step for 260904, labelled "versão 1" and "versão 2".
            if (versaobanco < 260904)
            {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao260904.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao260904_2.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 2", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();

                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 260904"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Single-file step for 260905.
            if (versaobanco < 260905)
            {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao260905.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();

                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 260905"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Single-file step for 261001. A database at 260905 resumes here.
            if (versaobanco < 261001)
            {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao261001.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();

                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 261001"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Two-file step for 261002, labelled "versão 1" and "versão 2".
            if (versaobanco < 261002)
            {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao261002.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao261002_2.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 2", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();

                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 261002"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Stamp-only step for 261003.
            if (versaobanco < 261003)
            {
                conn.desconectar();
                
                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 261003"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Two-file step for 261004, labelled "versão 1" and "versão 2".
            if (versaobanco < 261004)
            {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao261004.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao261004_2.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 2", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();

                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 261004"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Single-file step for 261005.
            if (versaobanco < 261005)
            {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao261005.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();

                conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 261005"; comando.ExecuteNonQuery(); conn.desconectar();
            }

            // Highest threshold. A database at 261005 runs only this block, and a starting value
            // of 261006 or more skips every block and goes straight to closing the form. A new
            // step has to be placed after this block with a larger threshold, because blocks run
            // in textual order.
            if (versaobanco < 261006)
            {
                try
                {
                    conn.desconectar();
                    conn.conectar();
                    comando.CommandText = File.ReadAllText(Environment.CurrentDirectory.ToString() + "\\Sql\\Versao261006.sql"); // atualiza ddl
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "Não Atualizou a versão 1", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                conn.desconectar();
                
                        conn.conectar(); comando.CommandText = "update Parametros_tb set Versao = 261006"; comando.ExecuteNonQuery(); conn.desconectar();
            }
            
            // Reached only when every block that applied finished. Any early return above skips
            // this section, so after a failed step this code does not close the form.
            try
                {
                    // Application.ExitThread exits the message loop of the calling thread and
                    // closes the windows that belong to that thread.
                    Application.ExitThread();
                    // Invoke runs Close on the thread that created the form and waits for it to
                    // finish. An exception from this, for example when the form's handle no longer
                    // exists, is shown in a plain message box by the catch below.
                    this.Invoke(new MethodInvoker(() => {
                        Close();
                    }));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
    }
