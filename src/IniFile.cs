using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Principal
{
    /// <summary>
    /// Reads and writes Windows-style ini files ([SECAO] / CHAVE=valor) with plain file code.
    /// Sections and keys are compared without regard to case, as the Windows profile API does.
    /// </summary>
    public class IniFile
    {
        public string path;

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        public string IniReadValue(string Section, string Key)
        {
            // A missing file returns "", the same as a missing key, so callers cannot tell an
            // empty value from an absent one.
            if (!File.Exists(path))
                return "";

            string secao = null;
            foreach (string bruta in File.ReadAllLines(path, Encoding.Default))
            {
                string linha = bruta.Trim();
                if (linha.StartsWith("[") && linha.EndsWith("]"))
                {
                    secao = linha.Substring(1, linha.Length - 2).Trim();
                    continue;
                }

                int igual = linha.IndexOf('=');
                // Skips comments, lines with no '=' or a leading '=', and lines before the first
                // section header. The first matching key wins.
                if (igual <= 0 || linha.StartsWith(";") || !string.Equals(secao, Section, StringComparison.OrdinalIgnoreCase))
                    continue;

                if (string.Equals(linha.Substring(0, igual).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                    return linha.Substring(igual + 1).Trim();
            }
            return "";
        }

        public void IniWriteValue(string Section, string Key, string Value)
        {
            var linhas = File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.Default)) : new List<string>();
            string secao = null;
            // fimSecao ends up just after the last non-blank line of the section. With "[A]",
            // "X=1", "" and "[B]", a new key goes in at index 2, ahead of the blank line.
            int fimSecao = -1;

            for (int i = 0; i < linhas.Count; i++)
            {
                string linha = linhas[i].Trim();
                if (linha.StartsWith("[") && linha.EndsWith("]"))
                {
                    secao = linha.Substring(1, linha.Length - 2).Trim();
                    if (string.Equals(secao, Section, StringComparison.OrdinalIgnoreCase))
                        fimSecao = i + 1;
                    continue;
                }

                if (!string.Equals(secao, Section, StringComparison.OrdinalIgnoreCase))
                    continue;

                if (linha.Length > 0)
                    fimSecao = i + 1;

                int igual = linha.IndexOf('=');
                if (igual > 0 && string.Equals(linha.Substring(0, igual).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                {
                    // The whole line becomes Key=Value with the caller's casing, and only the
                    // first match is replaced.
                    linhas[i] = Key + "=" + Value;
                    File.WriteAllLines(path, linhas, Encoding.Default);
                    return;
                }
            }

            if (fimSecao < 0)
            {
                // If the section is absent, it and the key are appended at the end of the file.
                linhas.Add("[" + Section + "]");
                fimSecao = linhas.Count;
            }
            linhas.Insert(fimSecao, Key + "=" + Value);
            File.WriteAllLines(path, linhas, Encoding.Default);
        }
    }
}
