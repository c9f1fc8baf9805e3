/* Stand-in for the SiTef client library CliSiTef32I (Software Express), interactive mode:
 * ConfiguraIntSiTefInterativo, IniciaFuncaoSiTefInterativo, ContinuaFuncaoSiTefInterativo and
 * FinalizaFuncaoSiTefInterativo, as src/Classes/TEF.cs and src/Aplicacoes/PagamentoTEF.cs import them.
 * No SiTef server and no PIN pad: the transaction is decided here from the request. Configuration is
 * refused without an address, store or terminal; a payment of zero value is refused; an approved
 * payment returns its brand (from the function), SiTef and host NSU, authorisation and the customer's
 * and the store's receipts with the value; it is kept pending until FinalizaFuncao confirms or undoes
 * it. Transactions are kept in CliSiTef.txt in the current folder, for the reprint (113, asks the NSU),
 * the cancellation ({NSU=...} in the additional parameters) and the administrative menu (110).
 * Built by ./start and tests/run: gcc -shared -fPIC -o libCliSiTef32I.so CliSiTef.c
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define CONTINUA 10000
#define ARQUIVO "CliSiTef.txt"

typedef struct {
    char nsu[16], host[16], data[16], hora[16], bandeira[32], aut[16], loja[16], terminal[16];
    long centavos;
    int funcao;
    char status; /* P pendente, C confirmada, D desfeita, X cancelada, E estorno (o próprio cancelamento) */
} Transacao;

static char ip[128], loja[16], terminal[16];
static int configurado;
static int funcao, fase, modalidade;
static long centavos;
static char cupom[32], dataFiscal[16], horaFiscal[16], nsuPedido[32];
static Transacao atual, original;
static int temAtual, temOriginal;

static int le(Transacao *lista, int maximo)
{
    FILE *f = fopen(ARQUIVO, "r");
    int n = 0;
    if (!f) return 0;
    while (n < maximo && fscanf(f, "%15[^;];%15[^;];%15[^;];%15[^;];%ld;%d;%31[^;];%15[^;];%15[^;];%15[^;];%c\n",
            lista[n].nsu, lista[n].host, lista[n].data, lista[n].hora, &lista[n].centavos, &lista[n].funcao,
            lista[n].bandeira, lista[n].aut, lista[n].loja, lista[n].terminal, &lista[n].status) == 11)
        n++;
    fclose(f);
    return n;
}

static void grava(Transacao *lista, int n)
{
    FILE *f = fopen(ARQUIVO, "w");
    if (!f) return;
    for (int i = 0; i < n; i++)
        fprintf(f, "%s;%s;%s;%s;%ld;%d;%s;%s;%s;%s;%c\n", lista[i].nsu, lista[i].host, lista[i].data, lista[i].hora,
            lista[i].centavos, lista[i].funcao, lista[i].bandeira, lista[i].aut, lista[i].loja, lista[i].terminal, lista[i].status);
    fclose(f);
}

/* Muda a situação da transação de NSU nsu (e acrescenta nova, quando dada). */
static void atualiza(const char *nsu, char status, Transacao *nova)
{
    static Transacao lista[5000];
    int n = le(lista, 4999);
    for (int i = 0; i < n; i++)
        if (nsu && strcmp(lista[i].nsu, nsu) == 0) lista[i].status = status;
    if (nova) lista[n++] = *nova;
    grava(lista, n);
}

/* Transação confirmada cujo NSU SiTef ou do host é nsu; nsu vazio: a última confirmada. */
static int busca(const char *nsu, Transacao *achada)
{
    static Transacao lista[5000];
    int n = le(lista, 5000);
    for (int i = n - 1; i >= 0; i--)
        if (lista[i].status == 'C' && lista[i].funcao != 200 && (*nsu == 0 || strcmp(lista[i].nsu, nsu) == 0 || strcmp(lista[i].host, nsu) == 0)) {
            *achada = lista[i];
            return 1;
        }
    return 0;
}

static long leValor(const char *texto)
{
    long digitos = 0;
    int depois = -1;                             /* dígitos depois da última vírgula ou ponto */
    for (const char *c = texto ? texto : ""; *c; c++) {
        if (*c >= '0' && *c <= '9') { digitos = digitos * 10 + (*c - '0'); if (depois >= 0) depois++; }
        else if (*c == ',' || *c == '.') depois = 0;
    }
    if (depois < 0 || depois > 2) return digitos * 100;
    return depois == 1 ? digitos * 10 : depois == 0 ? digitos * 100 : digitos;
}

static void copia(char *destino, size_t tamanho, const char *origem)
{
    snprintf(destino, tamanho, "%s", origem ? origem : "");
}

static void saida(char *buffer, int tamanho, const char *texto)
{
    if (!buffer || tamanho <= 0) return;
    memset(buffer, 0, (size_t)tamanho);
    strncpy(buffer, texto, (size_t)tamanho - 1);
}

static const char *nomeBandeira(int m)
{
    return m == 2 ? "MAESTRO" : m == 3 ? "MASTERCARD" : m == 4 ? "TICKET" : "PIX";
}

static void comprovante(char *texto, size_t tamanho, const Transacao *t, int cliente, const char *titulo)
{
    snprintf(texto, tamanho,
        "%s\n%s\nLOJA %s TERMINAL %s\n%s\n%.2s/%.2s/%.4s %.2s:%.2s:%.2s\nNSU SITEF %s\nNSU HOST %s\nAUTORIZACAO %s\nVALOR R$ %ld,%02ld\n",
        titulo, cliente ? "VIA DO CLIENTE" : "VIA DO ESTABELECIMENTO", t->loja, t->terminal, t->bandeira,
        t->data + 6, t->data + 4, t->data, t->hora, t->hora + 2, t->hora + 4, t->nsu, t->host, t->aut,
        t->centavos / 100, t->centavos % 100);
}

/* Nova transação (venda ou estorno) com NSU seguinte ao último do arquivo. */
static void novaTransacao(Transacao *t, long valor, const char *bandeira, int codigoFuncao)
{
    static Transacao lista[5000];
    int n = le(lista, 5000);
    long nsu = n + 1;
    unsigned long h = 5381;
    time_t agora = time(NULL);
    struct tm *tm = localtime(&agora);
    memset(t, 0, sizeof *t);
    snprintf(t->nsu, sizeof t->nsu, "%06ld", nsu);
    for (const char *c = loja; *c; c++) h = h * 33 + (unsigned char)*c;
    for (const char *c = terminal; *c; c++) h = h * 33 + (unsigned char)*c;
    h = h * 33 + (unsigned long)valor;
    h = h * 33 + (unsigned long)nsu;
    snprintf(t->host, sizeof t->host, "%09lu", (h / 7) % 1000000000UL);
    snprintf(t->aut, sizeof t->aut, "%06lu", h % 1000000UL);
    strftime(t->data, sizeof t->data, "%Y%m%d", tm);
    strftime(t->hora, sizeof t->hora, "%H%M%S", tm);
    copia(t->bandeira, sizeof t->bandeira, bandeira);
    copia(t->loja, sizeof t->loja, loja);
    copia(t->terminal, sizeof t->terminal, terminal);
    t->centavos = valor;
    t->funcao = codigoFuncao;
    t->status = 'P';
}

int ConfiguraIntSiTefInterativo(const char *enderecoIP, const char *codigoLoja, const char *numeroTerminal, short reservado)
{
    (void)reservado;
    configurado = 0;
    if (!enderecoIP || !*enderecoIP) return 1;   /* endereço IP inválido */
    if (!codigoLoja || !*codigoLoja) return 2;   /* código da loja inválido */
    if (!numeroTerminal || !*numeroTerminal) return 3; /* número do terminal inválido */
    copia(ip, sizeof ip, enderecoIP);
    copia(loja, sizeof loja, codigoLoja);
    copia(terminal, sizeof terminal, numeroTerminal);
    configurado = 1;
    return 0;
}

int IniciaFuncaoSiTefInterativo(int codigoFuncao, const char *valor, const char *cupomFiscal, const char *data, const char *hora,
    const char *operador, const char *parametros)
{
    const char *nsu;
    (void)operador;
    if (!configurado) return -1;                 /* módulo não inicializado */
    if (temAtual && atual.status == 'P') atualiza(atual.nsu, 'D', NULL); /* a pendente não finalizada é desfeita */
    temAtual = temOriginal = 0;
    funcao = codigoFuncao;
    centavos = leValor(valor);
    copia(cupom, sizeof cupom, cupomFiscal);
    copia(dataFiscal, sizeof dataFiscal, data);
    copia(horaFiscal, sizeof horaFiscal, hora);
    nsuPedido[0] = 0;
    nsu = parametros ? strstr(parametros, "{NSU=") : NULL;
    if (nsu) sscanf(nsu + 5, "%31[^}]", nsuPedido);
    fase = 0;
    modalidade = funcao == 2 || funcao == 3 ? funcao : funcao == 122 ? 122 : 0;
    if (nsu) funcao = 200;                       /* cancelamento da transação do NSU dado */
    else if (funcao == 0 || funcao == 2 || funcao == 3 || funcao == 122) {
        if (centavos <= 0) return -20;           /* valor inválido */
    } else if (funcao != 110 && funcao != 113)
        return -3;                               /* função não disponível */
    return CONTINUA;
}

/* Devolve um campo (comando 0) e avança a fase. */
static int campo(int *comando, int *tipoCampo, char *buffer, int tamanho, int tipo, const char *texto)
{
    *comando = 0;
    *tipoCampo = tipo;
    saida(buffer, tamanho, texto);
    fase++;
    return CONTINUA;
}

/* Os campos da transação aprovada (fase a partir de 10), e o fim com 0. */
static int devolveTransacao(int *comando, int *tipoCampo, char *buffer, int tamanho, const char *titulo)
{
    char texto[2048];
    Transacao *t = &atual;
    switch (fase) {
    case 10: return campo(comando, tipoCampo, buffer, tamanho, 156, t->bandeira);
    case 11: return campo(comando, tipoCampo, buffer, tamanho, 133, t->nsu);
    case 12: return campo(comando, tipoCampo, buffer, tamanho, 134, t->host);
    case 13: return campo(comando, tipoCampo, buffer, tamanho, 135, t->aut);
    case 14:
        comprovante(texto, sizeof texto, t, 1, titulo);
        return campo(comando, tipoCampo, buffer, tamanho, 121, texto);
    case 15:
        comprovante(texto, sizeof texto, t, 0, titulo);
        return campo(comando, tipoCampo, buffer, tamanho, 122, texto);
    default:
        return 0;
    }
}

int ContinuaFuncaoSiTefInterativo(int *comando, int *tipoCampo, short *tamanhoMinimo, short *tamanhoMaximo, char *buffer,
    int tamanhoBuffer, int continuaNavegacao)
{
    char resposta[256];
    copia(resposta, sizeof resposta, buffer);
    *tipoCampo = -1;
    *tamanhoMinimo = 0;
    *tamanhoMaximo = 0;
    if (continuaNavegacao == -1) {               /* interrompida pelo operador */
        if (temAtual && atual.status == 'P') { atualiza(atual.nsu, 'D', NULL); temAtual = 0; }
        return -2;
    }
    if (funcao == 110) {                         /* menu administrativo */
        if (fase == 0) {
            *comando = 21;
            *tamanhoMinimo = *tamanhoMaximo = 1;
            saida(buffer, tamanhoBuffer, "1:Teste de comunicacao;2:Reimpressao do ultimo comprovante;");
            fase = 1;
            return CONTINUA;
        }
        if (fase == 1) {
            if (strcmp(resposta, "1") == 0) {
                *comando = 22;
                snprintf(resposta, sizeof resposta, "Comunicacao com o SiTef %s OK", ip);
                saida(buffer, tamanhoBuffer, resposta);
                fase = 2;
                return CONTINUA;
            }
            if (strcmp(resposta, "2") != 0 || !busca("", &atual)) return -40;
            temAtual = 1;
            atual.status = 'C';
            fase = 14;
        }
        if (fase == 2) return 0;
        return devolveTransacao(comando, tipoCampo, buffer, tamanhoBuffer, "REIMPRESSAO");
    }
    if (funcao == 113) {                         /* reimpressão de um comprovante: pede o NSU */
        if (fase == 0) {
            *comando = 30;
            *tipoCampo = 516;
            *tamanhoMinimo = 1;
            *tamanhoMaximo = 12;
            saida(buffer, tamanhoBuffer, "Forneca o NSU da transacao");
            fase = 1;
            return CONTINUA;
        }
        if (fase == 1) {
            if (!*resposta || !busca(resposta, &atual)) return -40; /* transação não encontrada */
            temAtual = 1;
            fase = 10;
        }
        return devolveTransacao(comando, tipoCampo, buffer, tamanhoBuffer, "REIMPRESSAO");
    }
    if (funcao == 200) {                         /* cancelamento */
        if (fase == 0) {
            if (!busca(nsuPedido, &original) || original.centavos != centavos) return -40;
            temOriginal = 1;
            *comando = 1;
            saida(buffer, tamanhoBuffer, "Cancelamento da transacao");
            novaTransacao(&atual, original.centavos, original.bandeira, 200);
            atualiza(NULL, 0, &atual);
            temAtual = 1;
            fase = 10;
            return CONTINUA;
        }
        return devolveTransacao(comando, tipoCampo, buffer, tamanhoBuffer, "CANCELAMENTO DE VENDA");
    }
    /* venda: débito (2), crédito (3), PIX (122) ou a escolher no menu (0) */
    if (fase == 0 && modalidade == 0) {
        *comando = 21;
        *tamanhoMinimo = *tamanhoMaximo = 1;
        saida(buffer, tamanhoBuffer, "1:Cartao de Debito;2:Cartao de Credito;3:Voucher;");
        fase = 1;
        return CONTINUA;
    }
    if (fase == 1) {
        modalidade = strcmp(resposta, "1") == 0 ? 2 : strcmp(resposta, "2") == 0 ? 3 : strcmp(resposta, "3") == 0 ? 4 : -1;
        if (modalidade < 0) return -2;
        fase = 0;
    }
    if (fase == 0) {
        *comando = 1;
        saida(buffer, tamanhoBuffer, modalidade == 122 ? "Aguardando o pagamento PIX" : "Insira ou passe o cartao");
        novaTransacao(&atual, centavos, nomeBandeira(modalidade), modalidade);
        atualiza(NULL, 0, &atual);
        temAtual = 1;
        fase = 10;
        return CONTINUA;
    }
    return devolveTransacao(comando, tipoCampo, buffer, tamanhoBuffer, modalidade == 122 ? "PAGAMENTO PIX" : "COMPROVANTE DE VENDA");
}

void FinalizaFuncaoSiTefInterativo(short confirma, const char *cupomFiscal, const char *data, const char *hora, const char *parametros)
{
    (void)cupomFiscal; (void)data; (void)hora; (void)parametros;
    if (!temAtual || atual.status != 'P') return;
    atualiza(atual.nsu, confirma ? 'C' : 'D', NULL);
    if (confirma && temOriginal) atualiza(original.nsu, 'X', NULL);
    temAtual = temOriginal = 0;
}
