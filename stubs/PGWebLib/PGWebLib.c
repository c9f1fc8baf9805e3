/* Stand-in for the PayGo Web client library PGWebLib: PW_iInit, PW_iNewTransac, PW_iAddParam,
 * PW_iExecTransac, PW_iGetResult and PW_iConfirmation, as src/Aplicacoes/PagamentoPayGoTEF.cs and
 * src/Classes/TEFPayGo.cs import them (PWINFO codes as PagamentoPayGoTEF names them).
 * No PayGo host and no PIN pad: each answer is decided here from the request. PW_iInit tells whether
 * the capture point is installed in the working folder; the installation is refused without the
 * environment address, capture point or CNPJ; a sale of zero value is refused; an approved sale
 * returns brand (from the card type), NSU, authorisation and the customer's and the store's receipts
 * with the value, and stays pending until PW_iConfirmation confirms or undoes it; a void cancels the
 * last confirmed sale. Installation and transactions are kept in the working folder given to PW_iInit.
 * Built by ./start and tests/run: gcc -shared -fPIC -o libPGWebLib.so PGWebLib.c
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define PWRET_OK 0
#define PWRET_INVPARAM -2499
#define PWRET_NODATA -2491
#define PWRET_NOTINST -2481
#define PWRET_DLLNOTINIT -2469
#define PWRET_FROMHOST -2494
#define PWRET_TRNNOTINIT -2480

#define PWOPER_INSTALL 0x01
#define PWOPER_ADMIN 0x20
#define PWOPER_SALE 0x21
#define PWOPER_SALEVOID 0x22

#define PWINFO_POSID 0x11
#define PWINFO_DESTTCPIP 0x1B
#define PWINFO_MERCHCNPJCPF 0x1C
#define PWINFO_TOTAMNT 0x25
#define PWINFO_FISCALREF 0x28
#define PWINFO_CARDTYPE 0x29
#define PWINFO_REQNUM 0x32
#define PWINFO_AUTHSYST 0x35
#define PWINFO_VIRTMERCH 0x36
#define PWINFO_INSTALLMENTS 0x3C
#define PWINFO_RESULTMSG 0x42
#define PWINFO_AUTLOCREF 0x44
#define PWINFO_AUTEXTREF 0x45
#define PWINFO_AUTHCODE 0x46
#define PWINFO_CARDNAME 0x4B
#define PWINFO_RCPTMERCH 0x53
#define PWINFO_RCPTCHOLDER 0x54

#define MAXIMO 0x100

static char pasta[1024];
static int iniciada, operacao = -1;
static char *entrada[MAXIMO], *resultado[MAXIMO];

static void define(char **tabela, unsigned short chave, const char *valor)
{
    free(tabela[chave]);
    tabela[chave] = valor ? strdup(valor) : NULL;
}

static const char *param(unsigned short chave)
{
    return entrada[chave] ? entrada[chave] : "";
}

static void caminho(char *destino, size_t tamanho, const char *nome)
{
    snprintf(destino, tamanho, "%s/%s", pasta, nome);
}

static int instalado(void)
{
    char nome[1100];
    FILE *f;
    caminho(nome, sizeof nome, "instalacao.txt");
    f = fopen(nome, "r");
    if (f) fclose(f);
    return f != NULL;
}

short PW_iInit(const char *pastaTrabalho)
{
    if (!pastaTrabalho || !*pastaTrabalho) return PWRET_INVPARAM;
    snprintf(pasta, sizeof pasta, "%s", pastaTrabalho);
    iniciada = 1;
    operacao = -1;
    return instalado() ? PWRET_OK : PWRET_NOTINST;
}

short PW_iNewTransac(unsigned char oper)
{
    if (!iniciada) return PWRET_DLLNOTINIT;
    if (oper != PWOPER_INSTALL && oper != PWOPER_ADMIN && oper != PWOPER_SALE && oper != PWOPER_SALEVOID) return PWRET_INVPARAM;
    for (int i = 0; i < MAXIMO; i++) { define(entrada, i, NULL); define(resultado, i, NULL); }
    operacao = oper;
    return PWRET_OK;
}

short PW_iAddParam(unsigned short chave, const char *valor)
{
    if (operacao < 0) return PWRET_TRNNOTINIT;
    if (chave >= MAXIMO) return PWRET_INVPARAM;
    define(entrada, chave, valor);
    return PWRET_OK;
}

static short recusa(short retorno, const char *mensagem)
{
    define(resultado, PWINFO_RESULTMSG, mensagem);
    return retorno;
}

static short instala(void)
{
    char nome[1100];
    FILE *f;
    if (!*param(PWINFO_DESTTCPIP)) return recusa(PWRET_INVPARAM, "ENDERECO DO AMBIENTE PAYGO NAO INFORMADO");
    if (!*param(PWINFO_POSID)) return recusa(PWRET_INVPARAM, "PONTO DE CAPTURA NAO INFORMADO");
    if (!*param(PWINFO_MERCHCNPJCPF)) return recusa(PWRET_INVPARAM, "CNPJ DA INSTALACAO NAO INFORMADO");
    caminho(nome, sizeof nome, "instalacao.txt");
    f = fopen(nome, "w");
    if (!f) return recusa(PWRET_INVPARAM, "PASTA DE TRABALHO SEM ACESSO");
    fprintf(f, "POSID=%s\nDESTTCPIP=%s\nCNPJ=%s\n", param(PWINFO_POSID), param(PWINFO_DESTTCPIP), param(PWINFO_MERCHCNPJCPF));
    fclose(f);
    return recusa(PWRET_OK, "PONTO DE CAPTURA INSTALADO");
}

/* transacoes.txt: número;NSU local;NSU host;autorização;centavos;bandeira;data;hora;situação;número da venda cancelada
 * (situação: P pendente, C confirmada, D desfeita, X cancelada; o número da venda só num cancelamento, senão 0) */
typedef struct { long numero; char local[16], host[16], aut[16], bandeira[32], data[16], hora[16]; long centavos; char status; long origem; } Transacao;

static int le(Transacao *lista, int maximo)
{
    char nome[1100];
    int n = 0;
    FILE *f;
    caminho(nome, sizeof nome, "transacoes.txt");
    f = fopen(nome, "r");
    if (!f) return 0;
    while (n < maximo && fscanf(f, "%ld;%15[^;];%15[^;];%15[^;];%ld;%31[^;];%15[^;];%15[^;];%c;%ld\n", &lista[n].numero, lista[n].local,
            lista[n].host, lista[n].aut, &lista[n].centavos, lista[n].bandeira, lista[n].data, lista[n].hora, &lista[n].status, &lista[n].origem) == 10)
        n++;
    fclose(f);
    return n;
}

static void grava(Transacao *lista, int n)
{
    char nome[1100];
    FILE *f;
    caminho(nome, sizeof nome, "transacoes.txt");
    f = fopen(nome, "w");
    if (!f) return;
    for (int i = 0; i < n; i++)
        fprintf(f, "%ld;%s;%s;%s;%ld;%s;%s;%s;%c;%ld\n", lista[i].numero, lista[i].local, lista[i].host, lista[i].aut, lista[i].centavos,
            lista[i].bandeira, lista[i].data, lista[i].hora, lista[i].status, lista[i].origem);
    fclose(f);
}

static Transacao lista[5000];

static void comprovantes(const Transacao *t, const char *titulo)
{
    char texto[2048];
    const char *vias[2] = { "VIA DO CLIENTE", "VIA DO ESTABELECIMENTO" };
    for (int i = 0; i < 2; i++) {
        snprintf(texto, sizeof texto,
            "PAYGO\n%s\n%s\nPONTO DE CAPTURA %s\n%s\n%.2s/%.2s/%.4s %.2s:%.2s:%.2s\nNSU %s\nNSU HOST %s\nAUTORIZACAO %s\nVALOR R$ %ld,%02ld\n",
            titulo, vias[i], param(PWINFO_POSID), t->bandeira, t->data + 6, t->data + 4, t->data, t->hora, t->hora + 2, t->hora + 4,
            t->local, t->host, t->aut, t->centavos / 100, t->centavos % 100);
        define(resultado, i == 0 ? PWINFO_RCPTCHOLDER : PWINFO_RCPTMERCH, texto);
    }
}

/* Registra a transação (pendente) e devolve os seus dados. */
static short aprova(long centavos, const char *bandeira, const char *titulo, int n)
{
    Transacao *t = &lista[n];
    unsigned long h = 5381;
    time_t agora = time(NULL);
    char numero[32];
    memset(t, 0, sizeof *t);
    t->numero = n + 1;
    for (const char *c = param(PWINFO_POSID); *c; c++) h = h * 33 + (unsigned char)*c;
    for (const char *c = param(PWINFO_FISCALREF); *c; c++) h = h * 33 + (unsigned char)*c;
    h = h * 33 + (unsigned long)centavos;
    h = h * 33 + (unsigned long)t->numero;
    snprintf(t->local, sizeof t->local, "%06ld", t->numero);
    snprintf(t->host, sizeof t->host, "%09lu", (h / 7) % 1000000000UL);
    snprintf(t->aut, sizeof t->aut, "%06lu", h % 1000000UL);
    snprintf(t->bandeira, sizeof t->bandeira, "%s", bandeira);
    strftime(t->data, sizeof t->data, "%Y%m%d", localtime(&agora));
    strftime(t->hora, sizeof t->hora, "%H%M%S", localtime(&agora));
    t->centavos = centavos;
    t->status = 'P';
    grava(lista, n + 1);
    snprintf(numero, sizeof numero, "%ld", t->numero);
    define(resultado, PWINFO_REQNUM, numero);
    define(resultado, PWINFO_AUTLOCREF, t->local);
    define(resultado, PWINFO_AUTEXTREF, t->host);
    define(resultado, PWINFO_AUTHCODE, t->aut);
    define(resultado, PWINFO_CARDNAME, t->bandeira);
    define(resultado, PWINFO_VIRTMERCH, param(PWINFO_POSID));
    define(resultado, PWINFO_AUTHSYST, "PAYGO");
    comprovantes(t, titulo);
    return recusa(PWRET_OK, "TRANSACAO APROVADA");
}

short PW_iExecTransac(void *dadosPedidos, short *quantidadeDados)
{
    int n;
    (void)dadosPedidos;
    if (quantidadeDados) *quantidadeDados = 0;
    if (operacao < 0) return PWRET_TRNNOTINIT;
    if (operacao == PWOPER_INSTALL) return instala();
    if (operacao == PWOPER_ADMIN) {
        if (*param(PWINFO_DESTTCPIP) || !instalado()) return instala();
        return recusa(PWRET_OK, "OPERACAO ADMINISTRATIVA CONCLUIDA");
    }
    if (!instalado()) return recusa(PWRET_NOTINST, "PONTO DE CAPTURA NAO INSTALADO");
    n = le(lista, 4999);
    if (operacao == PWOPER_SALEVOID) {
        for (int i = n - 1; i >= 0; i--)
            if (lista[i].status == 'C' && lista[i].origem == 0) {
                short r = aprova(lista[i].centavos, lista[i].bandeira, "CANCELAMENTO DE VENDA", n);
                lista[n].origem = lista[i].numero;
                grava(lista, n + 1);
                return r;
            }
        return recusa(PWRET_FROMHOST, "NAO HA TRANSACAO PARA CANCELAR");
    }
    {
        const char *valor = param(PWINFO_TOTAMNT), *tipo = param(PWINFO_CARDTYPE);
        long centavos = atol(valor);
        if (centavos <= 0) return recusa(PWRET_FROMHOST, "VALOR INVALIDO");
        return aprova(centavos, *tipo == '1' ? "MASTERCARD" : *tipo == '2' ? "MAESTRO" : *tipo == '4' ? "TICKET" : "PIX",
            *tipo ? "COMPROVANTE DE VENDA" : "PAGAMENTO PIX", n);
    }
}

short PW_iGetResult(unsigned short informacao, char *valor, unsigned int tamanho)
{
    if (!valor || tamanho == 0) return PWRET_INVPARAM;
    valor[0] = 0;
    if (informacao >= MAXIMO || !resultado[informacao]) return PWRET_NODATA;
    snprintf(valor, tamanho, "%s", resultado[informacao]);
    return PWRET_OK;
}

/* ulResult: PWCNF_CNF_* (abaixo de 0x1000, como 0x121 PWCNF_CNF_AUTO) confirma; PWCNF_REV_* desfaz. */
short PW_iConfirmation(unsigned int ulResult, const char *reqNum, const char *locRef, const char *extRef, const char *virtMerch,
    const char *authSyst)
{
    int n;
    long numero = reqNum ? atol(reqNum) : 0;
    (void)locRef; (void)extRef; (void)virtMerch; (void)authSyst;
    if (!iniciada) return PWRET_DLLNOTINIT;
    n = le(lista, 5000);
    for (int i = 0; i < n; i++)
        if (lista[i].numero == numero && lista[i].status == 'P') {
            int confirma = ulResult < 0x1000;
            lista[i].status = confirma ? 'C' : 'D';
            if (confirma && lista[i].origem > 0) lista[lista[i].origem - 1].status = 'X';
            grava(lista, n);
            return PWRET_OK;
        }
    return PWRET_INVPARAM;
}
