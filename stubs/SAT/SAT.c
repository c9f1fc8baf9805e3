/* Stand-in for the SAT-CF-e device library (SAT.dll): EnviarDadosVenda, as
 * src/Classes/DocumentosEletronicos.SAT.cs imports it. No device: the CF-e is made here from the sale's
 * XML. An empty activation code is refused (06001), a sale without items (06010); otherwise the CF-e
 * number follows the last one (kept in SAT.txt in the current folder), the 44-digit key is computed
 * (cUF 35, year and month, issuer CNPJ, model 59, device serial, CF-e number, a code from the session,
 * mod-11 check digit), and the answer is
 * sessão|06000|0000|Emitido com sucesso + conteudo notas.|||CF-e XML in base64|timestamp|CFe<key>|total|CPF/CNPJ|(no QR-code signature)
 * Built by ./start and tests/run: gcc -shared -fPIC -o libSAT.so SAT.c
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define SERIE_SAT "900004019"

static char *resposta;

/* Texto entre <nome> e </nome> a partir de inicio (vazio quando não há). */
static const char *valor(const char *inicio, const char *nome, char *destino, size_t tamanho)
{
    char abre[64], fecha[64];
    const char *a, *b;
    snprintf(abre, sizeof abre, "<%s>", nome);
    snprintf(fecha, sizeof fecha, "</%s>", nome);
    destino[0] = 0;
    if (!inicio || !(a = strstr(inicio, abre)) || !(b = strstr(a, fecha))) return NULL;
    a += strlen(abre);
    snprintf(destino, tamanho, "%.*s", (int)(b - a), a);
    return b;
}

static long centavos(const char *texto)
{
    return (long)(atof(texto) * 100 + 0.5);
}

static char *base64(const char *dados)
{
    static const char tabela[] = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";
    size_t n = strlen(dados), j = 0;
    char *saida = malloc(4 * ((n + 2) / 3) + 1);
    for (size_t i = 0; i < n; i += 3) {
        unsigned long v = (unsigned char)dados[i] << 16;
        if (i + 1 < n) v |= (unsigned char)dados[i + 1] << 8;
        if (i + 2 < n) v |= (unsigned char)dados[i + 2];
        saida[j++] = tabela[(v >> 18) & 63];
        saida[j++] = tabela[(v >> 12) & 63];
        saida[j++] = i + 1 < n ? tabela[(v >> 6) & 63] : '=';
        saida[j++] = i + 2 < n ? tabela[v & 63] : '=';
    }
    saida[j] = 0;
    return saida;
}

static const char *responde(int sessao, const char *codigo, const char *mensagem, const char *resto)
{
    free(resposta);
    resposta = malloc(strlen(resto) + 256);
    sprintf(resposta, "%d|%s|0000|%s|||%s", sessao, codigo, mensagem, resto);
    return resposta;
}

const char *EnviarDadosVenda(int numeroSessao, const char *codigoDeAtivacao, const char *dadosVenda)
{
    char cnpj[32], cnpjEmit[32], sign[512], caixa[16], versao[16], cpf[32], campo[64], chave[48], dEmi[16], hEmi[16], stamp[32];
    const char *p, *emit, *fim, *total, *pgto;
    long soma = 0, desconto = 0, acrescimo = 0, pago = 0, vCFe;
    int numero = 0, peso = 2, digito = 0, itens = 0;
    FILE *f;
    time_t agora = time(NULL);
    struct tm *tm = localtime(&agora);

    if (!codigoDeAtivacao || !*codigoDeAtivacao) return responde(numeroSessao, "06001", "Codigo de ativacao invalido", "");
    if (!dadosVenda || !(emit = strstr(dadosVenda, "<emit>")) || !(fim = strstr(dadosVenda, "</infCFe>")))
        return responde(numeroSessao, "06010", "Erro de validacao do conteudo", "");
    p = strstr(dadosVenda, "versaoDadosEnt=\"");
    snprintf(versao, sizeof versao, "%.4s", p ? p + 16 : "0.08");
    valor(dadosVenda, "CNPJ", cnpj, sizeof cnpj);
    valor(dadosVenda, "signAC", sign, sizeof sign);
    valor(dadosVenda, "numeroCaixa", caixa, sizeof caixa);
    valor(emit, "CNPJ", cnpjEmit, sizeof cnpjEmit);
    if (!valor(strstr(dadosVenda, "<dest>"), "CPF", cpf, sizeof cpf)) valor(strstr(dadosVenda, "<dest>"), "CNPJ", cpf, sizeof cpf);
    if (strlen(cnpjEmit) != 14) return responde(numeroSessao, "06010", "Erro de validacao do conteudo: CNPJ do emitente", "");
    for (p = strstr(dadosVenda, "<det "); p; p = strstr(p + 1, "<det ")) {
        char q[32], v[32];
        valor(p, "qCom", q, sizeof q);
        valor(p, "vUnCom", v, sizeof v);
        soma += (long)(atof(q) * atof(v) * 100 + 0.5);
        itens++;
    }
    if (itens == 0) return responde(numeroSessao, "06010", "Erro de validacao do conteudo: CF-e sem itens", "");
    total = strstr(dadosVenda, "<total");
    if (total) {
        if (valor(total, "vDescSubtot", campo, sizeof campo)) desconto = centavos(campo);
        if (valor(total, "vAcresSubtot", campo, sizeof campo)) acrescimo = centavos(campo);
    }
    vCFe = soma - desconto + acrescimo;
    pgto = strstr(dadosVenda, "<pgto>");
    for (p = pgto; p && (p = valor(p, "vMP", campo, sizeof campo)); ) pago += centavos(campo);
    if (pago < vCFe) return responde(numeroSessao, "06010", "Erro de validacao do conteudo: pagamento menor que o total", "");

    f = fopen("SAT.txt", "r");
    if (f) { if (fscanf(f, "%d", &numero) != 1) numero = 0; fclose(f); }
    numero = numero % 999999 + 1;
    f = fopen("SAT.txt", "w");
    if (f) { fprintf(f, "%d\n", numero); fclose(f); }

    strftime(dEmi, sizeof dEmi, "%Y%m%d", tm);
    strftime(hEmi, sizeof hEmi, "%H%M%S", tm);
    strftime(stamp, sizeof stamp, "%Y%m%d%H%M%S", tm);
    snprintf(chave, sizeof chave, "35%.2s%.2s%s59%s%06d%06d", dEmi + 2, dEmi + 4, cnpjEmit, SERIE_SAT, numero, (numeroSessao < 0 ? -numeroSessao : numeroSessao) % 1000000);
    for (int i = 42; i >= 0; i--) {
        digito += (chave[i] - '0') * peso;
        peso = peso == 9 ? 2 : peso + 1;
    }
    digito = 11 - digito % 11;
    if (digito >= 10) digito = 0;
    snprintf(chave + 43, 2, "%d", digito);

    {
        /* o CF-e: ide feito aqui, o resto como veio, com o total do cupom (vCFe) e o troco (vTroco) */
        size_t tamanho = strlen(dadosVenda) + strlen(sign) + 2048;
        char *xml = malloc(tamanho), *resto, *b64;
        const char *fimTotal = total ? strchr(total, '>') : NULL, *depois;
        int n = snprintf(xml, tamanho,
            "<CFe><infCFe Id=\"CFe%s\" versao=\"0.08\" versaoDadosEnt=\"%s\" versaoSB=\"010000\"><ide><cUF>35</cUF><cNF>%.6s</cNF>"
            "<mod>59</mod><nserieSAT>%s</nserieSAT><nCFe>%06d</nCFe><dEmi>%s</dEmi><hEmi>%s</hEmi><cDV>%d</cDV><tpAmb>2</tpAmb>"
            "<CNPJ>%s</CNPJ><signAC>%s</signAC><numeroCaixa>%s</numeroCaixa></ide>",
            chave, versao, chave + 37, SERIE_SAT, numero, dEmi, hEmi, digito, cnpj, sign, caixa);
        if (!fimTotal) { total = fim; fimTotal = fim - 1; }
        n += snprintf(xml + n, tamanho - n, "%.*s<total><vCFe>%ld.%02ld</vCFe>", (int)(total - emit), emit, vCFe / 100, vCFe % 100);
        if (fimTotal[-1] == '/' || fimTotal == fim - 1)  /* <total /> vazio, ou sem total */
            depois = fimTotal + 1;
        else {
            depois = strstr(fimTotal, "</total>");
            n += snprintf(xml + n, tamanho - n, "%.*s", (int)(depois - fimTotal - 1), fimTotal + 1);
            depois += 8;
        }
        n += snprintf(xml + n, tamanho - n, "</total>%.*s</infCFe></CFe>", (int)(fim - depois), depois);
        if ((p = strstr(xml, "</pgto>"))) {
            char troco[64];
            int t = snprintf(troco, sizeof troco, "<vTroco>%ld.%02ld</vTroco>", (pago - vCFe) / 100, (pago - vCFe) % 100);
            memmove((char *)p + t, p, strlen(p) + 1);
            memcpy((char *)p, troco, (size_t)t);
        }
        b64 = base64(xml);
        resto = malloc(strlen(b64) + 512);
        sprintf(resto, "%s|%s|CFe%s|%ld.%02ld|%s|", b64, stamp, chave, vCFe / 100, vCFe % 100, cpf);
        responde(numeroSessao, "06000", "Emitido com sucesso + conteudo notas.", resto);
        free(b64);
        free(resto);
        free(xml);
    }
    return resposta;
}
