// Stand-in for the pix_payload_generator.net library (namespace
// pix_payload_generator.net.Models.PayloadModels): Merchant and the payload whose
// GenerateStringToQrCode() gives the PIX "BR Code" text drawn as a QR code by
// Aplicacoes/FormaPagamentoPDV.cs. The text is built for real, following the Banco Central
// layout: EMV fields as ID (2 digits) + length (2 digits) + value, ending with field 63,
// the CRC16-CCITT (polynomial 0x1021, initial 0xFFFF) of everything before it plus "6304".
using System;
using System.Globalization;
using System.Text;

namespace pix_payload_generator.net.Models.PayloadModels
{
    /// <summary>Recebedor: nome e cidade (campos 59 e 60).</summary>
    public class Merchant
    {
        public Merchant(string nome, string cidade)
        {
            Nome = nome;
            Cidade = cidade;
        }

        public string Nome { get; }
        public string Cidade { get; }
    }

    public class Payload
    {
        private const string GuiPix = "br.gov.bcb.pix";

        private readonly string chave;
        private readonly string descricao;
        private readonly string valor;
        private readonly string txid;
        private readonly Merchant merchant;

        internal Payload(string chave, string descricao, string valor, string txid, Merchant merchant)
        {
            this.chave = chave;
            this.descricao = descricao;
            this.valor = valor;
            this.txid = txid;
            this.merchant = merchant;
        }

        /// <summary>Texto do BR Code, pronto para virar QR code ("copia e cola").</summary>
        public string GenerateStringToQrCode()
        {
            string chaveLimpa = (chave ?? "").Trim();
            if (chaveLimpa.Length == 0)
                throw new ArgumentException("Chave PIX não informada.");

            // Campo 26: GUI + chave + descrição. O campo inteiro cabe em 99 caracteres, então a
            // descrição fica com o que sobra.
            string conta = Campo("00", GuiPix) + Campo("01", chaveLimpa);
            string info = Texto(descricao, 99 - conta.Length - 4);
            if (info.Length > 0)
                conta += Campo("02", info);

            var sb = new StringBuilder();
            sb.Append(Campo("00", "01"));
            sb.Append(Campo("26", conta));
            sb.Append(Campo("52", "0000"));
            sb.Append(Campo("53", "986"));
            string valorTexto = ValorTexto(valor);
            if (valorTexto != null)
                sb.Append(Campo("54", valorTexto));
            sb.Append(Campo("58", "BR"));
            sb.Append(Campo("59", Texto(merchant?.Nome, 25)));
            sb.Append(Campo("60", Texto(merchant?.Cidade, 15)));
            sb.Append(Campo("62", Campo("05", Txid(txid))));
            sb.Append("6304");
            sb.Append(Crc16(sb.ToString()).ToString("X4"));
            return sb.ToString();
        }

        private static string Campo(string id, string conteudo)
        {
            if (conteudo.Length > 99)
                throw new ArgumentException("Campo " + id + " do PIX maior que 99 caracteres.");
            return id + conteudo.Length.ToString("00") + conteudo;
        }

        /// <summary>Valor com duas casas e ponto; null quando vazio ou zero (valor livre).</summary>
        private static string ValorTexto(string original)
        {
            if (string.IsNullOrWhiteSpace(original))
                return null;
            decimal v;
            if (!decimal.TryParse(original.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out v) || v < 0)
                throw new FormatException("Valor do PIX inválido: " + original);
            if (v == 0)
                return null;
            string texto = Math.Round(v, 2).ToString("0.00", CultureInfo.InvariantCulture);
            if (texto.Length > 13)
                throw new FormatException("Valor do PIX maior que o permitido: " + original);
            return texto;
        }

        /// <summary>Identificador: só letras e dígitos, até 25; "***" quando vazio.</summary>
        private static string Txid(string id)
        {
            var sb = new StringBuilder();
            foreach (char c in id ?? "")
                if (c < 128 && char.IsLetterOrDigit(c) && sb.Length < 25)
                    sb.Append(c);
            return sb.Length == 0 ? "***" : sb.ToString();
        }

        /// <summary>Sem acentos, só ASCII imprimível, cortado no tamanho máximo.</summary>
        private static string Texto(string s, int maximo)
        {
            if (string.IsNullOrEmpty(s) || maximo <= 0)
                return "";
            var sb = new StringBuilder();
            foreach (char c in s.Trim().Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) == UnicodeCategory.NonSpacingMark)
                    continue;
                if (c >= 32 && c < 127)
                    sb.Append(c);
            }
            string r = sb.ToString().Trim();
            return r.Length > maximo ? r.Substring(0, maximo).TrimEnd() : r;
        }

        /// <summary>CRC16-CCITT: polinômio 0x1021, valor inicial 0xFFFF, sem reflexão.</summary>
        private static ushort Crc16(string dados)
        {
            ushort crc = 0xFFFF;
            foreach (byte b in Encoding.ASCII.GetBytes(dados))
            {
                crc ^= (ushort)(b << 8);
                for (int i = 0; i < 8; i++)
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
            }
            return crc;
        }
    }
}
