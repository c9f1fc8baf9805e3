// Stands in for the Scanntech retail platform's REST API (api-minoristas: sale batches, daily closings and their resend
// requests; pmkt-rest-api: promotions with a limit per receipt), served on the stand-in itself under /scanntech/
// (SCANNTECH_URL = http://127.0.0.1:<port>/scanntech).
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace ServicosStandIn;

/// <summary>
/// Basic credentials: a user of a company (minorista) is bound to the password it first came with (another is refused 401).
/// Under scanntech/{minorista}/{local} of the data folder it keeps each accepted batch (caja{n}/lotes/{idLote}.json), each
/// movement by its number (caja{n}/movimientos/{numero}.json, a resent one replaces it) and each daily closing
/// (caja{n}/cierres/{fecha}.json). A batch with a malformed movement, or with a cancellation (cancelacion, numero "-N") of a
/// sale N it doesn't hold, is refused whole (400, with the movement's error); a sale with its cancellation counts no more
/// as a sale. The resend requests come from what it holds: a closing that counts more movements, cancellations, sales or
/// cancelled amount than it holds asks for the movements of that day, a past day with movements and no closing, or fewer
/// than it holds, asks for the closing.
/// Promotions are its own register, promociones/{id}.json, put in by POST /_scanntech/{minorista}/{local}/promociones
/// (the promotion as the API gives it, with "estado" ACEPTADA, the default, or RECHAZADA; an id is given when missing).
/// </summary>
public class Scanntech : IServico
{
    public string[] Prefixos => ["/scanntech/", "/_scanntech/"];

    private static readonly object trava = new();

    public Resposta Responder(Requisicao r)
    {
        lock (trava)
        {
            var registro = Regex.Match(r.Caminho, @"^/_scanntech/(\d+)/(\d+)/promociones/?$");
            if (registro.Success)
                return r.Metodo == "POST" ? RegistraPromocao(Pasta(registro), r.Json.AsObject()) : Resposta.Texto(405, "use POST");

            var m = Regex.Match(r.Caminho, @"^/scanntech/(?:api-minoristas/api/v2|pmkt-rest-api)/minoristas/(\d+)/locales/(\d+)/(.+?)/?$");
            if (!m.Success)
                return Erro(404, "NOT_FOUND", r.Caminho, "Recurso não encontrado");
            var negado = Autentica(m.Groups[1].Value, r.Cabecalho("Authorization"), r.Caminho);
            if (negado != null)
                return negado;
            string pasta = Pasta(m), recurso = m.Groups[3].Value;
            var caja = Regex.Match(recurso, @"^cajas/(\d+)/(movimientos/lotes|cierresDiarios)$");
            if (caja.Success && r.Metodo == "POST")
            {
                string pastaCaja = Path.Combine(pasta, "caja" + int.Parse(caja.Groups[1].Value));
                JsonNode corpo;
                try { corpo = r.Json; }
                catch (Exception e) { return Erro(400, "INVALID_JSON", r.Caminho, e.Message); }
                return caja.Groups[2].Value == "cierresDiarios" ? Fechamento(pastaCaja, corpo, r.Caminho) : Lote(pastaCaja, corpo, r.Caminho);
            }
            if (r.Metodo == "GET" && recurso == "solicitudes/movimientos")
                return Resposta.Json(200, new JsonArray(Solicitacoes(pasta, true).ToArray()));
            if (r.Metodo == "GET" && recurso == "solicitudes/cierresDiarios")
                return Resposta.Json(200, new JsonArray(Solicitacoes(pasta, false).ToArray()));
            if (r.Metodo == "GET" && recurso == "promocionesConLimitePorTicket")
            {
                string estado = r.Consulta.GetValueOrDefault("estado", "ACEPTADA");
                string pastaPromocoes = Path.Combine(pasta, "promociones");
                var promocoes = Directory.Exists(pastaPromocoes)
                    ? Directory.GetFiles(pastaPromocoes, "*.json").Select(a => JsonNode.Parse(File.ReadAllText(a)).AsObject())
                        .Where(p => (string)p["estado"] == estado).OrderBy(p => (int)p["id"]).ToList()
                    : [];
                return Resposta.Json(200, new JsonObject { ["total"] = promocoes.Count, ["results"] = new JsonArray(promocoes.ToArray()) });
            }
            return Erro(404, "NOT_FOUND", r.Caminho, "Recurso não encontrado");
        }
    }

    private static string Pasta(Match m) => Path.Combine(Program.Pasta("scanntech"), m.Groups[1].Value, int.Parse(m.Groups[2].Value).ToString());

    private static Resposta Erro(int status, string codigo, string url, string mensagem) =>
        Resposta.Json(status, new { appErrorCode = codigo, url, message = mensagem });

    private static Resposta Autentica(string minorista, string autorizacao, string url)
    {
        string usuario = null, senha = null;
        if (autorizacao != null && autorizacao.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            try
            {
                string par = Encoding.UTF8.GetString(Convert.FromBase64String(autorizacao[6..].Trim()));
                int i = par.IndexOf(':');
                if (i > 0) { usuario = par[..i]; senha = par[(i + 1)..]; }
            }
            catch (FormatException) { }
        if (usuario == null)
            return Erro(401, "UNAUTHORIZED", url, "Credenciais ausentes");
        string hash = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(senha)));
        // Any user and password of a company pass the first time and are then bound to it. The
        // real service accepts only users it has set up.
        if (!Credenciais.Confere(Path.Combine(Program.Pasta("scanntech"), minorista, "usuarios.json"), usuario, hash))
            return Erro(401, "UNAUTHORIZED", url, "Usuário ou senha inválidos");
        return null;
    }

    /// <summary>The error of a movement, or null when it is well formed: its number, date, items and payments that add up to its total.</summary>
    private static string ErroMovimento(JsonNode v)
    {
        if (v is not JsonObject) return "Movimento não é um objeto";
        string numero = v["numero"]?.ToString() ?? "";
        if (numero.Trim('-') == "") return "numero obrigatório";
        if ((bool?)v["cancelacion"] != numero.StartsWith('-')) return "cancelacion não corresponde ao numero";
        string fecha = (string)v["fecha"] ?? "";
        if (!Regex.IsMatch(fecha, @"^\d{4}-\d{2}-\d{2}T\d{2}:\d{2}:\d{2}\.\d{3}[+-]\d{4}$") ||
            !DateTime.TryParseExact(fecha[..19], "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out _))
            return "fecha inválida: " + fecha;
        if (!Regex.IsMatch((string)v["codigoMoneda"] ?? "", @"^\d{3}$") || !(Numero(v["cotizacion"]) > 0)) return "moeda ou cotização inválida";
        if (v["detalles"] is not JsonArray detalhes || detalhes.Count == 0) return "detalles obrigatório";
        foreach (var d in detalhes)
            if (string.IsNullOrWhiteSpace((string)d?["codigoArticulo"]) && string.IsNullOrWhiteSpace((string)d?["codigoBarras"]) || !(Numero(d?["cantidad"]) > 0) || !(Numero(d?["importe"]) >= 0))
                return "detalle inválido: " + d?.ToJsonString();
        decimal? total = Numero(v["total"]);
        if (!(total >= 0)) return "total inválido";
        if (v["pagos"] is not JsonArray pagos) return "pagos obrigatório";
        decimal soma = pagos.Sum(p => Numero(p?["importe"]) ?? 0);
        if (Math.Abs(soma - total.Value) >= 0.005m) return $"soma dos pagos ({soma}) diferente do total ({total})";
        return null;
    }

    private static decimal? Numero(JsonNode n) => n is JsonValue valor && valor.TryGetValue(out decimal d) ? d : null;

    private static Resposta Lote(string pastaCaja, JsonNode corpo, string url)
    {
        if (corpo is not JsonArray movimentos || movimentos.Count == 0)
            return Erro(400, "INVALID_BATCH", url, "O lote deve ser uma lista de movimentos");
        var erros = new JsonArray();
        foreach (var v in movimentos)
        {
            string erro = ErroMovimento(v);
            if (erro == null && movimentos.Count(o => o?["numero"]?.ToString() == v["numero"].ToString()) > 1)
                erro = "numero repetido no lote";
            if (erro == null && (bool)v["cancelacion"] && !File.Exists(Path.Combine(pastaCaja, "movimientos", v["numero"].ToString()[1..] + ".json")))
                erro = "venda " + v["numero"].ToString()[1..] + " não recebida";
            if (erro != null)
                erros.Add(new JsonObject { ["fecha"] = v?["fecha"]?.DeepClone(), ["numero"] = v?["numero"]?.DeepClone(), ["error"] = new JsonObject { ["appErrorCode"] = "INVALID_MOVEMENT", ["url"] = url, ["message"] = erro } });
        }
        if (erros.Count > 0)
            return Resposta.Json(400, new JsonObject { ["idLote"] = null, ["errores"] = erros });
        string idLote = Guid.NewGuid().ToString();
        Directory.CreateDirectory(Path.Combine(pastaCaja, "lotes"));
        Directory.CreateDirectory(Path.Combine(pastaCaja, "movimientos"));
        File.WriteAllText(Path.Combine(pastaCaja, "lotes", idLote + ".json"), corpo.ToJsonString());
        foreach (var v in movimentos)
            File.WriteAllText(Path.Combine(pastaCaja, "movimientos", v["numero"].ToString() + ".json"), v.ToJsonString());
        return Resposta.Json(200, new JsonObject { ["idLote"] = idLote, ["errores"] = new JsonArray() });
    }

    private static Resposta Fechamento(string pastaCaja, JsonNode f, string url)
    {
        if (f is not JsonObject)
            return Erro(400, "INVALID_CLOSING", url, "O fechamento deve ser um objeto");
        if (!DateTime.TryParseExact((string)f["fechaVentas"] ?? "", "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var dia) || dia > DateTime.Today)
            return Erro(400, "INVALID_CLOSING", url, "fechaVentas inválida: " + f["fechaVentas"]);
        if (!(Numero(f["montoVentaLiquida"]) >= 0) || !(Numero(f["montoCancelaciones"]) >= 0) || !(Numero(f["cantidadMovimientos"]) >= 0) || !(Numero(f["cantidadCancelationes"]) >= 0))
            return Erro(400, "INVALID_CLOSING", url, "Valores do fechamento ausentes ou negativos");
        Directory.CreateDirectory(Path.Combine(pastaCaja, "cierres"));
        File.WriteAllText(Path.Combine(pastaCaja, "cierres", dia.ToString("yyyy-MM-dd") + ".json"), f.ToJsonString());
        return Resposta.Texto(200, "", "application/json");
    }

    /// <summary>Days of each register (caja) whose movements (pedirMovimentos) or closing must be sent again.</summary>
    private static IEnumerable<JsonNode> Solicitacoes(string pasta, bool pedirMovimentos)
    {
        if (!Directory.Exists(pasta))
            yield break;
        foreach (string pastaCaja in Directory.GetDirectories(pasta, "caja*").OrderBy(p => p))
        {
            int caixa = int.Parse(Path.GetFileName(pastaCaja)[4..]);
            string pastaMovimentos = Path.Combine(pastaCaja, "movimientos"), pastaCierres = Path.Combine(pastaCaja, "cierres");
            var porDia = (Directory.Exists(pastaMovimentos) ? Directory.GetFiles(pastaMovimentos, "*.json") : [])
                .Select(a => JsonNode.Parse(File.ReadAllText(a))).GroupBy(v => ((string)v["fecha"])[..10]).ToDictionary(g => g.Key, g => g.ToList());
            var fechamentos = (Directory.Exists(pastaCierres) ? Directory.GetFiles(pastaCierres, "*.json") : [])
                .ToDictionary(a => Path.GetFileNameWithoutExtension(a), a => JsonNode.Parse(File.ReadAllText(a)));
            foreach (string dia in porDia.Keys.Union(fechamentos.Keys).OrderBy(d => d))
            {
                var movimentos = porDia.GetValueOrDefault(dia, []);
                var cancelamentos = movimentos.Where(v => (bool)v["cancelacion"]).ToList();
                var validas = movimentos.Where(v => !(bool)v["cancelacion"] && !cancelamentos.Any(c => c["numero"].ToString() == "-" + v["numero"])).ToList();
                int quantidade = validas.Count + cancelamentos.Count;
                decimal vendas = validas.Sum(v => Numero(v["total"]) ?? 0), cancelado = cancelamentos.Sum(v => Numero(v["total"]) ?? 0);
                bool pede;
                if (!fechamentos.TryGetValue(dia, out var f))
                    pede = !pedirMovimentos && string.CompareOrdinal(dia, DateTime.Today.ToString("yyyy-MM-dd")) < 0;
                else
                {
                    int diferenca = quantidade.CompareTo((int)Numero(f["cantidadMovimientos"]));
                    if (diferenca == 0)
                        diferenca = cancelamentos.Count.CompareTo((int)Numero(f["cantidadCancelationes"]));
                    if (diferenca == 0)
                        diferenca = Compara(vendas, Numero(f["montoVentaLiquida"]).Value, quantidade);
                    if (diferenca == 0)
                        diferenca = Compara(cancelado, Numero(f["montoCancelaciones"]).Value, cancelamentos.Count);
                    pede = pedirMovimentos ? diferenca < 0 : diferenca > 0;
                }
                if (pede)
                    yield return new JsonObject { ["fecha"] = dia, ["codigoCaja"] = caixa, ["tipo"] = pedirMovimentos ? "MOVIMIENTOS" : "CIERRE_DIARIO" };
            }
        }
    }

    /// <summary>An amount held against the closing's, equal within a cent a movement.</summary>
    private static int Compara(decimal tido, decimal contado, int quantidade) =>
        Math.Abs(tido - contado) < 0.01m * Math.Max(quantidade, 1) ? 0 : tido.CompareTo(contado);

    private static Resposta RegistraPromocao(string pasta, JsonObject promocao)
    {
        string erro = string.IsNullOrWhiteSpace((string)promocao["tipo"]) ? "tipo obrigatório"
            : !DateTime.TryParse((string)promocao["vigenciaDesde"], CultureInfo.InvariantCulture, DateTimeStyles.None, out var desde) ||
              !DateTime.TryParse((string)promocao["vigenciaHasta"], CultureInfo.InvariantCulture, DateTimeStyles.None, out var ate) || ate < desde ? "vigência inválida"
            : promocao["detalles"]?["condiciones"]?["items"] is not JsonArray { Count: > 0 } ? "detalles.condiciones.items obrigatório"
            : null;
        string estado = (string)promocao["estado"] ?? "ACEPTADA";
        if (erro == null && estado != "ACEPTADA" && estado != "RECHAZADA")
            erro = "estado deve ser ACEPTADA ou RECHAZADA";
        if (erro != null)
            return Erro(400, "INVALID_PROMOTION", "/_scanntech", erro);
        string pastaPromocoes = Path.Combine(pasta, "promociones");
        Directory.CreateDirectory(pastaPromocoes);
        if (promocao["id"] == null)
            promocao["id"] = Directory.GetFiles(pastaPromocoes, "*.json").Select(a => int.Parse(Path.GetFileNameWithoutExtension(a))).DefaultIfEmpty(0).Max() + 1;
        promocao["estado"] = estado;
        File.WriteAllText(Path.Combine(pastaPromocoes, (int)promocao["id"] + ".json"), promocao.ToJsonString());
        return Resposta.Json(201, promocao);
    }
}
