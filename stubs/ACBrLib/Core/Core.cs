// Stand-in for the ACBrLib.Core types the program names: the config section enum, the
// enums of the DFe, NF-e, e-mail, POS printer, scale, serial and label settings, and the
// settings objects behind each component's Config property. Values are kept in memory only;
// ConfigGravar keeps them, nothing is written to an ACBrLib.ini.
// Also holds Saida, which says where the stand-in components write their files.
using System;
using System.IO;

namespace ACBrLib.Core
{
    public enum ACBrSessao { Principal }

    /// <summary>
    /// Where the stand-ins write. A setting (Porta, impressora) that names a path is used as it is:
    /// a path with an extension is the file itself, any other path is the folder. Any other value
    /// (COM1, LPT1, TCP:..., a printer name, empty) gives the folder "ACBrLib" under the current
    /// directory.
    /// </summary>
    internal static class Saida
    {
        internal static string Arquivo(string configuracao, string nomePadrao)
        {
            string pasta = Path.Combine(Directory.GetCurrentDirectory(), "ACBrLib");
            string arquivo = null;
            if (NomeiaCaminho(configuracao))
            {
                if (Directory.Exists(configuracao) || !Path.HasExtension(configuracao))
                    pasta = Path.GetFullPath(configuracao);
                else
                    arquivo = Path.GetFullPath(configuracao);
            }
            arquivo = arquivo ?? Path.Combine(pasta, nomePadrao);
            Directory.CreateDirectory(Path.GetDirectoryName(arquivo));
            return arquivo;
        }

        internal static string Pasta(string subpasta)
        {
            string pasta = Path.Combine(Directory.GetCurrentDirectory(), "ACBrLib", subpasta);
            Directory.CreateDirectory(pasta);
            return pasta;
        }

        static bool NomeiaCaminho(string valor)
        {
            return !string.IsNullOrWhiteSpace(valor)
                && (valor.IndexOf(Path.DirectorySeparatorChar) >= 0 || Path.IsPathRooted(valor));
        }
    }
}

namespace ACBrLib.Core.DFe
{
    public enum SSLCryptLib { cryWinCrypt }
    public enum SSLHttpLib { httpWinHttp }
    public enum SSLXmlSignLib { xsLibXml2 }

    /// <summary>Certificate and SSL settings (kept, not used: nothing is signed or sent).</summary>
    public sealed class ACBrDFeConfig
    {
        public string ArquivoPFX { get; set; } = "";
        public string DadosPFX { get; set; } = "";
        public string NumeroSerie { get; set; } = "";
        public string Senha { get; set; } = "";
        public SSLCryptLib SSLCryptLib { get; set; }
        public SSLHttpLib SSLHttpLib { get; set; }
        public SSLXmlSignLib SSLXmlSignLib { get; set; }
    }
}

namespace ACBrLib.Core.Mail
{
    public enum MailAttachmentDisposition { Attachment, Inline }

    /// <summary>SMTP account. No message is sent: Servidor must be filled, the message is written as .eml.</summary>
    public sealed class ACBrEmailConfig
    {
        public string Nome { get; set; } = "";
        public string Conta { get; set; } = "";
        public string Usuario { get; set; } = "";
        public string Senha { get; set; } = "";
        public string Servidor { get; set; } = "";
        public string Porta { get; set; } = "";
        public bool SSL { get; set; }
        public bool TLS { get; set; }
    }
}

namespace ACBrLib.Core.NFe
{
    using ACBrLib.Core.DFe;
    using ACBrLib.Core.Mail;

    public enum TipoDANFE { tiRetrato, tiPaisagem, danfeNFCe }
    public enum TipoRelatorioBobina { tpFortes }

    public sealed class ACBrNFeConfig
    {
        public string CSC { get; set; } = "";
        public string IdCSC { get; set; } = "";
        public ACBrDFeConfig DFe { get; } = new ACBrDFeConfig();
        public ACBrDANFeConfig DANFe { get; } = new ACBrDANFeConfig();
        public ACBrEmailConfig Email { get; } = new ACBrEmailConfig();
    }

    public sealed class ACBrDANFeConfig
    {
        public int MargemEsquerda { get; set; } = 7;
        public bool MostraStatus { get; set; } = true;
        public TipoDANFE TipoDANFE { get; set; }
        public ACBrNFCeConfig NFCe { get; } = new ACBrNFCeConfig();
    }

    public sealed class ACBrNFCeConfig
    {
        public int MargemDireita { get; set; } = 7;
        public int MargemEsquerda { get; set; } = 2;
        public TipoRelatorioBobina TipoRelatorioBobina { get; set; }
    }
}

namespace ACBrLib.Core.MDFe
{
    using ACBrLib.Core.Mail;

    public sealed class ACBrMDFeConfig
    {
        public ACBrEmailConfig Email { get; } = new ACBrEmailConfig();
    }
}

namespace ACBrLib.Core.PosPrinter
{
    public enum ACBrPosPrinterModelo
    {
        ppTexto, ppEscPosEpson, ppEscBematech, ppEscDaruma, ppEscVox, ppEscDiebold,
        ppEscEpsonP2, ppCustomPos, ppEscPosStar, ppEscZJiang, ppEscGPrinter, ppEscDatecs
    }

    public enum PosPaginaCodigo { pc850 }

    /// <summary>Named by a "using static" only; no member of it is used.</summary>
    public static class PosConst { }

    /// <summary>Printer settings. Porta names the spool file or folder when it is a path.</summary>
    public sealed class ACBrPosPrinterConfig
    {
        public ACBrPosPrinterModelo Modelo { get; set; }
        public string Porta { get; set; } = "";
        public PosPaginaCodigo PaginaDeCodigo { get; set; }
        public bool ControlePorta { get; set; }
        public bool CortaPapel { get; set; } = true;
        public int EspacoEntreLinhas { get; set; }
        public int LinhasBuffer { get; set; }
        public int LinhasEntreCupons { get; set; }
    }
}

namespace ACBrLib.Core.Serial
{
    // Member names are what Centralizador.ini [BALANCA] BAUND/DATABITS/PARITY/STOPBITS must hold
    // (Enum.TryParse also takes the number: "9600", "8").
    public enum SerialBaud
    {
        bd110 = 110, bd300 = 300, bd600 = 600, bd1200 = 1200, bd2400 = 2400, bd4800 = 4800,
        bd9600 = 9600, bd14400 = 14400, bd19200 = 19200, bd38400 = 38400, bd56000 = 56000,
        bd57600 = 57600, bd115200 = 115200
    }
    public enum SerialDataBits { db5 = 5, db6 = 6, db7 = 7, db8 = 8 }
    public enum SerialParity { pNone, pOdd, pEven, pMark, pSpace }
    public enum SerialStopBytes { s1, s1eMeio, s2 }
    public enum SerialHandShake { Nenhum, XON_XOFF, RTS_CTS, DTR_DSR }

    public sealed class ACBrDeviceConfig
    {
        public SerialBaud Baud { get; set; } = SerialBaud.bd9600;
        public SerialDataBits Data { get; set; } = SerialDataBits.db8;
        public SerialParity Parity { get; set; }
        public SerialStopBytes Stop { get; set; }
        public SerialHandShake HandShake { get; set; }
        public bool HardFlow { get; set; }
        public bool SoftFlow { get; set; }
        public int MaxBandwidth { get; set; }
        public int SendBytesCount { get; set; }
        public int SendBytesInterval { get; set; }
    }
}

namespace ACBrLib.Core.BAL
{
    using ACBrLib.Core.Serial;

    // Read from Centralizador.ini [BALANCA] MODELO by name (or number).
    public enum ACBrBALModelo
    {
        balNenhum, balFilizola, balToledo, balToledo2090, balToledo2180, balUrano,
        balMagna, balDigitron, balLider, balGenerica
    }

    /// <summary>Scale settings. Porta names the weight file or its folder when it is a path.</summary>
    public sealed class ACBrBALConfig
    {
        public ACBrBALModelo Modelo { get; set; }
        public string Porta { get; set; } = "";
        public ACBrDeviceConfig Device { get; } = new ACBrDeviceConfig();
    }
}

namespace ACBrLib.Core.ETQ
{
    // Shown in the label screen's combo boxes through their member names (index 1 and 2 of
    // ETQModelo select the program's first layouts).
    public enum ETQModelo { etqNenhum, etqPpla, etqPplb, etqZPLII, etqEpl2 }
    public enum ETQDPI { dpi203, dpi300, dpi600 }
    public enum ETQBackFeed { bfNone, bfOn, bfOff }
    public enum ETQPageCode { pceNone, pce437, pce850, pce852, pce860, pce1250, pce1252 }
    public enum ETQOrientacao { orNormal, or270, or180, or90 }
    public enum ETQBarraExibeCodigo { becPadrao, becSIM, becNAO }
    public enum TipoCodBarra { barEAN13, barEAN8, barSTANDARD, barINTERLEAVED, barCODE128, barCODE39, barCODE93, barUPCA, barCODABAR }

    /// <summary>Label printer settings. Porta names the command file or its folder when it is a path.</summary>
    public sealed class ACBrETQConfig
    {
        public ETQModelo Modelo { get; set; }
        public ETQDPI DPI { get; set; } = ETQDPI.dpi203;
        public ETQBackFeed BackFeed { get; set; }
        public ETQPageCode PaginaDeCodigo { get; set; }
        public string Porta { get; set; } = "";
        public int Temperatura { get; set; } = 10;
        public int Velocidade { get; set; }
        public int Avanco { get; set; }
        public bool LimparMemoria { get; set; } = true;
    }
}
