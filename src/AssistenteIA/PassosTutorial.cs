/*
 * Defines the data for one step of a guided tutorial and a static catalog of step sequences, with
 * one method per flow: the first-run tour, the point of sale, product registration, client
 * registration, a financial pair and an advanced pair. Each method builds a fresh list of fresh
 * PassoTutorial objects on every call, so a caller may reorder or edit what it receives without
 * affecting later calls. A step's position in its list is the only ordering information, and no
 * step links to the next one. Steps of the initial tour point to nested flows only through the
 * TutorialInternoId string, and this class never resolves those strings to a method.
 */
using System;
using System.Collections.Generic;

namespace Principal.AssistenteIA
{
    /// <summary>
    /// Mutable data holder for one step, with no logic or validation, so every rule about its
    /// fields comes from the catalog values below. Properties without an initializer start as null
    /// for strings and false for bools. That is why steps without a nested flow leave
    /// TutorialInternoId null.
    /// </summary>
    public class PassoTutorial
    {
        /// <summary>
        /// Step identifier. Within each list shown, no two steps share an Id, but nothing here
        /// enforces that. A repeated value, in the same list or across lists, would raise no error
        /// in this class.
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// User-facing text, in Portuguese. It names keys and on-screen elements such as F3, F5,
        /// F8, Enter, the CAD button and the diskette icon. Renaming a shortcut or control in the
        /// application therefore means editing these strings too, since nothing ties them to the
        /// real controls.
        /// </summary>
        public string Mensagem { get; set; }
        /// <summary>
        /// Name of the control tied to the step. Steps with nothing to point at set it to an empty
        /// string rather than leaving it null. It is not a unique key: txbProduto appears three
        /// times in the PDV list and txbCEP twice in the client list.
        /// </summary>
        public string NomeControleAlvo { get; set; }
        /// <summary>
        /// Set on steps whose message asks the user to click or save. In the initial tour, only the
        /// three steps that hand over to nested flows set it. In the PDV list no step sets it. In
        /// the financial and advanced lists every step sets it.
        /// </summary>
        public bool AguardarClique { get; set; }
        /// <summary>
        /// Identifier of a nested flow. It is assigned only on the three initial-tour steps that
        /// also set TemTutorialInterno to true, and stays null everywhere else because it has no
        /// initializer.
        /// </summary>
        public string TutorialInternoId { get; set; }
        /// <summary>
        /// The 500 default applies only when an initializer omits this property, but every step in
        /// this file assigns it explicitly. The first thirteen steps of the initial tour use 1000
        /// and all others use 500, so changing this default would alter none of the shown steps.
        /// </summary>
        public int DelayAntesFalar { get; set; } = 500;
        /// <summary>
        /// Marks steps that carry a nested flow. It and TutorialInternoId are separate properties,
        /// so a step could set one without the other. The three steps that use them set both, and
        /// every other step leaves this at the false default.
        /// </summary>
        public bool TemTutorialInterno { get; set; } = false;
        /// <summary>
        /// Starts as a new empty list for each instance, so steps never share a list and readers
        /// get an empty collection rather than null unless an initializer assigns null. Only the
        /// first step of the initial tour fills it, with two entries.
        /// </summary>
        public List<string> PalavrasDestaque { get; set; } = new List<string>();

        /// <summary>
        /// Set to true only on steps whose target is a menu item: the seven menu steps of the
        /// initial tour and the Acesso and Caixa steps of the PDV list. The PDV top-menu step and
        /// several others assign false explicitly, which equals the default.
        /// </summary>
        public bool AbrirMenuAutomaticamente { get; set; } = false;
    }

    /// <summary>
    /// Static catalog with no fields and no shared state. Each method only builds and returns a new
    /// list, so calls do not depend on each other and may happen in any order or concurrently.
    /// </summary>
    public static class PassosTutorial
    {
        /// <summary>
        /// Builds the 18-step first-run tour in this order: three introductory steps and one for
        /// the top menu strip (menuStrip1). Then seven steps, one per top-level menu, each with
        /// AbrirMenuAutomaticamente set. Then one step for the side panel (panel1) and one for the
        /// dashboard. The last five are click-waiting steps for the product, client and PDV buttons
        /// that hand over to nested flows, one confirmation after the product step and a closing
        /// step.
        /// </summary>
        public static List<PassoTutorial> ObterTutorialInicial()
        {
            // Created anew on each call with a collection initializer, so element order is the
            // step order. Inserting or removing a step shifts the index of every later step. The
            // switch from delay 1000 to delay 500 happens at the cadastrar-produto step, the
            // fourteenth element.
            return new List<PassoTutorial>
            {
               new PassoTutorial {
                    // Opening step with no target control and the 1000 delay shared by the first
                    // thirteen steps. It is the only step in the whole file that fills
                    // PalavrasDestaque, here with two words.
                    Id = "boas-vindas",
                   Mensagem = "Olá! Bem-vindo ao sistema ObvaNo. Eu vou te guiar passo a passo pelas principais funcionalidades do sistema. Vamos começar?",
                   NomeControleAlvo = "",
                   AguardarClique= false,
                   DelayAntesFalar = 1000,
                   PalavrasDestaque = new List<string> { "Bem-vindo", "ObvaNo!" }
                },

                new PassoTutorial {
                    Id = "boas-vindas2",
                    Mensagem = "Para facilitar sua navegação, eu vou destacar os campos ou opções em amarelo para que você consiga localizá-los com mais facilidade.",
                    NomeControleAlvo = "",
                    AguardarClique = false,
                    DelayAntesFalar = 1000,
                },

                 new PassoTutorial {
                    Id = "boas-vindas3",
                    Mensagem = "Para começar, vou apresentar o menu Comercial. Nele você poderá navegar e conhecer como as opções do sistema estão organizadas.",
                    NomeControleAlvo = "",
                    AguardarClique = false,
                    DelayAntesFalar = 1000,
                },

                 new PassoTutorial {
                    Id = "menu_superior",
                    Mensagem = "Na parte superior do módulo Comercial ficam os menus principais. Neles você encontra diversas opções organizadas em submenus.",
                    NomeControleAlvo = "menuStrip1",
                    AguardarClique = false,
                    DelayAntesFalar = 1000,
                },

                  new PassoTutorial {
                    Id = "menu_castrados2",
                    Mensagem = "No menu cadastros você encontra todos os cadastros necessários para utilizar o sistema, como clientes, produtos e outras informações importantes.",
                    NomeControleAlvo = "cadastrosToolStripMenuItem",
                    AguardarClique = false,
                    DelayAntesFalar = 1000,
                    AbrirMenuAutomaticamente = true
               },

                   new PassoTutorial {
                    Id = "menu_financeiro2",
                    Mensagem = "Neste menu Financeiro você encontra todas as funções financeiras do sistema, organizadas entre pagamentos e recebimentos.",
                    NomeControleAlvo = "financeiroToolStripMenuItem",
                    AguardarClique = false,
                    DelayAntesFalar = 1000,
                    AbrirMenuAutomaticamente = true
                },

                    new PassoTutorial {
                    Id = "menu_fiscal2",
                    Mensagem = "Neste menu Fiscal, você encontra as funções fiscais, como emissão de nota fiscal eletrônica, relatórios fiscais e também a exportação de arquivos XML para envio ao contador.",
                    NomeControleAlvo = "fiscalToolStripMenuItem",
                    AguardarClique = false,
                    DelayAntesFalar = 1000,
                    AbrirMenuAutomaticamente = true
                },

                   new PassoTutorial {
                    Id = "menu_vender2",
                    Mensagem = "No menu Vender, você encontrará funções relacionadas às vendas, como relatórios de vendas, controle de caixa, devolução de produtos e outras ferramentas importantes.",
                    NomeControleAlvo = "VenderToolStripMenuItem",
                    AguardarClique = false,
                    DelayAntesFalar = 1000,
                    AbrirMenuAutomaticamente = true
                },

                    new PassoTutorial {
                    Id = "menu_estoque2",
                    Mensagem = "O menu Estoque é muito importante, pois nele você pode controlar todo o estoque da empresa, incluindo entrada de mercadorias, emissão de etiquetas, inventários e outros controles.",
                    NomeControleAlvo = "estoqueToolStripMenuItem",
                    AguardarClique = false,
                    DelayAntesFalar = 1000,
                    AbrirMenuAutomaticamente = true
                },

                   new PassoTutorial {
                    Id = "menu_bancos2",
                    Mensagem = "No menu Bancos você encontra o controle de contas bancárias, extratos e também a conciliação bancária.",
                    NomeControleAlvo = "bancosToolStripMenuItem",
                    AguardarClique = false,
                    DelayAntesFalar = 1000,
                    AbrirMenuAutomaticamente = true
                },

                    new PassoTutorial {
                    Id = "menu_configuracao2",
                    Mensagem = "No menu Configuração existem algumas configurações que podem ser ajustadas pelo cliente, além de opções utilizadas exclusivamente pela equipe da ObvaNo.",
                    NomeControleAlvo = "configuraçãoToolStripMenuItem",
                    AguardarClique = false,
                    DelayAntesFalar = 1000,
                    AbrirMenuAutomaticamente = true
                },

               new PassoTutorial {
                    Id = "atalho_lateral",
                    Mensagem = "Na lateral esquerda do sistema, você encontrará atalhos para acessar rapidamente as principais funcionalidades, como por exemplo: Cadastro de Produto, Cadastro de Cliente, PDV e mais...",
                    NomeControleAlvo = "panel1",
                    AguardarClique = false,
                    DelayAntesFalar = 1000,
               },

                new PassoTutorial {
                    Id = "aplicacao_dashboard",
                    Mensagem = "No centro da aplicação, temos o painel principal do sistema, seu dashboard. Aqui você visualiza informações importantes como vendas do dia, contas a pagar e receber, além de gráficos e estatísticas.",
                    NomeControleAlvo = "",
                    AguardarClique = false,
                    DelayAntesFalar = 1000,
               },

                new PassoTutorial {
                    Id = "cadastrar-produto",
                    Mensagem = "Agora vamos cadastrar o seu primeiro produto. Clique no botão Produto no menu.",
                    NomeControleAlvo = "btnProduto",
                    AguardarClique = true,
                    DelayAntesFalar = 500,
                    TemTutorialInterno = true,
                    TutorialInternoId = "tutorial-cadastro-produto"
                },

                new PassoTutorial {
                    Id = "produto-cadastrado",
                    Mensagem = "Muito bem! Agora você já sabe como cadastrar produtos no sistema. Vamos continuar.",
                    NomeControleAlvo = "",
                    AguardarClique = false,
                    DelayAntesFalar = 500
                },

                 new PassoTutorial {
                    Id = "cadastrar-cliente",
                    Mensagem = "Agora vamos cadastrar um cliente. Clique no botão Cliente.",
                    NomeControleAlvo = "btnCliente",
                    AguardarClique = true,
                    DelayAntesFalar = 500,
                    TemTutorialInterno = true,
                    TutorialInternoId = "tutorial-cadastro-cliente"
                },

                 new PassoTutorial {
                    Id = "abrir-pdv",
                    Mensagem = "Perfeito! Agora vamos realizar uma venda. Clique no botão PDV para abrir o ponto de venda.",
                    NomeControleAlvo = "btnPDV",
                    AguardarClique = true,
                    DelayAntesFalar = 500,
                    TemTutorialInterno = true,
                    TutorialInternoId = "tutorial-pdv"
                },

                new PassoTutorial {
                    Id = "tutorial-concluido",
                    Mensagem = "Parabéns! Você concluiu o tutorial inicial. Agora você já conhece as principais funcionalidades do sistema ObvaNo. Sempre que precisar, estarei aqui para ajudar.",
                    NomeControleAlvo = "",
                    AguardarClique = false,
                    DelayAntesFalar = 500
                }
            };
        }

        /// <summary>
        /// Builds the 11-step point-of-sale flow. No step waits for a click, and only two steps
        /// open menus automatically: toolStripMenuItem1 and caixaToolStripMenuItem. The sale itself
        /// is taught through key presses (Enter, F5 for cash, F8 for card) described only in the
        /// message text. These steps only point at fields such as txbProduto, so completing a sale
        /// is never checked by anything in this class.
        /// </summary>
        public static List<PassoTutorial> ObterTutorialPDV()
        {
            // The trailing comma after the last element is legal in a C# collection initializer
            // and adds no empty entry. The list still ends with pdv-primeira_venda5, and every
            // step uses delay 500.
            return new List<PassoTutorial>
            {
                new PassoTutorial {
                    // Two text-only steps with no target open the flow before the screen tour
                    // starts with menuStrip2. Ids are handled as opaque strings, so the gap in
                    // numbering between pdv-primeira_venda and pdv-primeira_venda3 has no effect
                    // on order, which comes only from list position.
                    Id = "pdv-intro",
                    Mensagem = "Vamos aprender a realizar vendas no PDV, e muito mais!!!",
                    NomeControleAlvo = "",
                    AguardarClique = false,
                    DelayAntesFalar = 500
                },
                new PassoTutorial {
                    Id = "pdv-intro2",
                    Mensagem = "Antes de iniciar, vamos analisar alguns campos aqui no PDV.",
                    NomeControleAlvo = "",
                    AguardarClique = false,
                    DelayAntesFalar = 500
                },
                new PassoTutorial {
                    Id = "pdv-menusuperior",
                    Mensagem = "Na parte superior do PDV, temos o menu principal, onde você pode acessar diversas funcionalidades do sistema. O menu Acesso é o mais utilizado, pois nele você encontra as principais funcões do PDV.",
                    NomeControleAlvo = "menuStrip2",
                    AguardarClique = false,
                    DelayAntesFalar = 500,
                    AbrirMenuAutomaticamente= false
                },

                 new PassoTutorial {
                    Id = "pdv-menuAcesso",
                    Mensagem = "No menu Acesso, você encontra os atalhos para as funções, como forma de pagamento, consultar vendas e outras opções.",
                    NomeControleAlvo = "toolStripMenuItem1",
                    AguardarClique = false,
                    DelayAntesFalar = 500,
                    AbrirMenuAutomaticamente= true
                },

                 new PassoTutorial {
                    Id = "pdv-menuCaixa",
                    Mensagem = "No menu Caixa, você encontra as funções de caixa, como por exemplo: Fechar Caixa (para realizar o fechamento do caixa diário), Retirada (para realizar a retirada do caixa), Acréscimo (Para realizar o acréscimo de dinheiro no caixa).",
                    NomeControleAlvo = "caixaToolStripMenuItem",
                    AguardarClique = false,
                    DelayAntesFalar = 500,
                    AbrirMenuAutomaticamente= true
                },

                new PassoTutorial {
                    Id = "pdv-busca_produto",
                    Mensagem = "Neste campo, você vai buscar o produto que deseja vender. Você pode buscar o produto pelo código interno, por código de barras e até mesmo pela descrição do produto, digitando e apertando enter no teclado.",
                    NomeControleAlvo = "txbProduto",
                    AguardarClique = false,
                    DelayAntesFalar = 500,
                    AbrirMenuAutomaticamente= false
                },

                 new PassoTutorial {
                    Id = "pdv-busca_rodape",
                    Mensagem = "No rodapé do PDV você encontra os atalhos mais utilizados, sempre que precisar você pode verificar qual tecla de atalho utilizar para cada função",
                    NomeControleAlvo = "statusStrip1",
                    AguardarClique = false,
                    DelayAntesFalar = 500,
                    AbrirMenuAutomaticamente= false
                },

                new PassoTutorial {
                    Id = "pdv-primeira_venda",
                    Mensagem = "Vamos fazer a primeira venda, no campo do produto, passe o código de barras do produto que você cadastrou, pode passar no leitor ou até mesmo digitar o código e apertar ENTER",
                    NomeControleAlvo = "txbProduto",
                    AguardarClique = false,
                    DelayAntesFalar = 500,
                    AbrirMenuAutomaticamente= false
                },

                  new PassoTutorial {
                    Id = "pdv-primeira_venda3",
                    Mensagem = "Após lançar o produto no PDV, você vai apertar a tecla F5 para finalizar a venda em dinheiro",
                    NomeControleAlvo = "",
                    AguardarClique = false,
                    DelayAntesFalar = 500,
                    AbrirMenuAutomaticamente= false
                },
                  new PassoTutorial {
                    Id = "pdv-primeira_venda4",
                    Mensagem = "Se você finalizou a venda em dinheiro, insira novamente o produto, e dessa vez vamos finalizar a venda no cartão apertando F8 no seu teclado",
                    NomeControleAlvo = "txbProduto",
                    AguardarClique = false,
                    DelayAntesFalar = 500,
                    AbrirMenuAutomaticamente= false
                },

                    new PassoTutorial {
                    Id = "pdv-primeira_venda5",
                    Mensagem = "Pronto, desse forma você já consegue realizar as vendas, lançando os produtos e finalizando com a tecla de atalho da forma de pagamento",
                    NomeControleAlvo = "",
                    AguardarClique = false,
                    DelayAntesFalar = 500,
                    AbrirMenuAutomaticamente= false
                },


            };
        }
        /// <summary>
        /// Builds the 17-step product registration flow. It walks the form fields from code and EAN
        /// through description, section, unit, stock and prices to NCM and tax data, then saves and
        /// closes. Only two steps wait for a click: the section picker on txbSecao and the save
        /// button toolGravar. All others just point at a field.
        /// </summary>
        public static List<PassoTutorial> ObterTutorialCadastroProduto()
        {
            // Fields appear in the order the messages describe. The margin step comes right before
            // the sale price step because the txbPrecoVenda message says that price is derived
            // from the margin. This class only describes that calculation in text and performs no
            // arithmetic itself.
            return new List<PassoTutorial>
            {
                new PassoTutorial {
                    // Intro step with no target. Control names used later in this list, such as
                    // txbCodigo and toolGravar, recur in the client flow. A name alone therefore
                    // does not say which screen a step belongs to; only the list it came from
                    // does.
                    Id = "produto-intro",
                    Mensagem = "Vamos aprender a cadastrar um produto. Vou te guiar passo a passo durante todo o processo. Vamos começar!",
                    NomeControleAlvo = "",
                    AguardarClique = false,
                    DelayAntesFalar = 500
                },
                new PassoTutorial {
                    Id = "produto-codigo",
                    Mensagem = "O campo Código deve ser deixado em branco, pois ele será gerado automaticamente pelo sistema após salvar o produto.",
                    NomeControleAlvo = "txbCodigo",
                    AguardarClique = false,
                    DelayAntesFalar = 500
                },
                new PassoTutorial {
                    Id = "produto-ean",
                    Mensagem = "Se o produto possuir código EAN (código de barras), digite-o neste campo. Caso não possua, você pode deixá-lo em branco.",
                    NomeControleAlvo = "txbEAN",
                    AguardarClique = false,
                    DelayAntesFalar = 500
                },
                new PassoTutorial {
                    Id = "produto-descricao",
                    Mensagem = "Digite a descrição do produto. Por exemplo: Refrigerante Coca-Cola 2 Litros.",
                    NomeControleAlvo = "txbDescricao",
                    AguardarClique = false,
                    DelayAntesFalar = 500
                },
                new PassoTutorial {
                    Id = "produto-secao",
                    Mensagem = "Agora escolha a seção do produto, por exemplo: Bebidas. Clique no botão ao lado para selecionar. Caso a seção ainda não esteja cadastrada, utilize o botão CAD ao lado para realizar o cadastro.",
                    NomeControleAlvo = "txbSecao",
                    AguardarClique = true,
                    DelayAntesFalar = 500
                },
                new PassoTutorial {
                    Id = "produto-unidade",
                    Mensagem = "Informe a unidade de medida do produto. Geralmente utiliza-se UN para unidade.",
                    NomeControleAlvo = "txbUnidade",
                    AguardarClique = false,
                    DelayAntesFalar = 500
                },
                new PassoTutorial {
                    Id = "produto-decimal",
                    Mensagem = "A opção Permite Decimal deve ser marcada apenas se o produto puder ser vendido de forma fracionada. Caso contrário, deixe desmarcada.",
                    NomeControleAlvo = "chkPermiteDecimal",
                    AguardarClique = false,
                    DelayAntesFalar = 500
                },
                new PassoTutorial {
                    Id = "produto-estoque",
                    Mensagem = "Informe a quantidade inicial em estoque. Caso não saiba, você pode deixar o valor zero.",
                    NomeControleAlvo = "txbEstoque",
                    AguardarClique = false,
                    DelayAntesFalar = 500
                },
                new PassoTutorial {
                    Id = "produto-preco-custo",
                    Mensagem = "Digite o preço de custo do produto, ou seja, o valor pago na compra.",
                    NomeControleAlvo = "txbPrecoCusto",
                    AguardarClique = false,
                    DelayAntesFalar = 500
                },
                new PassoTutorial {
                    Id = "produto-margem",
                    Mensagem = "Agora informe a margem de lucro em percentual. Por exemplo: 30 significa 30% de lucro.",
                    NomeControleAlvo = "txbMargem",
                    AguardarClique = false,
                    DelayAntesFalar = 500
                },
                new PassoTutorial {
                    Id = "produto-preco-venda",
                    Mensagem = "O preço de venda será calculado automaticamente com base na margem informada. Caso queira, você pode ajustá-lo manualmente.",
                    NomeControleAlvo = "txbPrecoVenda",
                    AguardarClique = false,
                    DelayAntesFalar = 500
                },
                new PassoTutorial {
                    Id = "produto-estoqueMinimo",
                    Mensagem = "Informe a quantidade mínima em estoque. Quando o estoque atingir esse valor, o sistema poderá avisar que é necessário repor o produto. Caso não saiba, pode deixar zero.",
                    NomeControleAlvo = "txbEstoqueMinimo",
                    AguardarClique = false,
                    DelayAntesFalar = 500
                },
                new PassoTutorial {
                    Id = "produto-estoqueMaximo",
                    Mensagem = "Informe a quantidade máxima desejada em estoque. Caso não saiba, você pode deixar o valor zero.",
                    NomeControleAlvo = "txbEstoqueMaximo",
                    AguardarClique = false,
                    DelayAntesFalar = 500
                },
               

                 new PassoTutorial {
                    Id = "produto-ncm",
                    Mensagem = "Se você emite nota fiscal, é necessário informar o NCM. O NCM é a classificação fiscal do produto e possui 8 dígitos. Essa informação normalmente está na nota fiscal de compra.",
                    NomeControleAlvo = "txbNCM",
                    AguardarClique = false,
                    DelayAntesFalar = 500
                },

                 new PassoTutorial {
                    Id = "produto-tributacao",
                    Mensagem = "Se você emite nota fiscal, também é necessário informar a tributação do produto, como por exemplo 5102 ou 5405. Essa informação geralmente está na coluna CFOP da nota fiscal de compra.",
                    NomeControleAlvo = "txbNomeTributacao",
                    AguardarClique = false,
                    DelayAntesFalar = 500
                },
               

                  new PassoTutorial {
                    Id = "produto-salvar",
                    Mensagem = "Perfeito! Agora vamos salvar o cadastro do produto. Você pode pressionar a tecla F3 indicada no rodapé da tela ou clicar no ícone de disquete na parte superior da aplicação.",
                    NomeControleAlvo = "toolGravar",
                    AguardarClique = true,
                    DelayAntesFalar = 500
                },
               
             

                 new PassoTutorial {
                    Id = "produto-concluido",
                    Mensagem = "Parabéns! Você cadastrou seu primeiro produto com sucesso. Agora pode fechar esta tela.",
                    NomeControleAlvo = "",
                    AguardarClique = false,
                    DelayAntesFalar = 500
                }
            };
        }
        /// <summary>
        /// Builds the 10-step client registration flow, and only the save step waits for a click.
        /// The step asking for the remaining data (phone, mobile, e-mail) still targets txbCEP, the
        /// same control as the CEP step before it, because no separate control is named for those
        /// fields.
        /// </summary>
        public static List<PassoTutorial> ObterTutorialCadastroCliente()
        {
            // A fresh list on each call, like the other builders. The radioFisica step points only
            // at the individual-person option, even though its message also tells the user when to
            // pick the company option instead.
            return new List<PassoTutorial>
            {
                new PassoTutorial {
                    // Opening step with no target. Like the product flow, this flow ends with a
                    // text-only step that tells the user to close the screen. That final step has
                    // AguardarClique false, so it does not itself ask for any input.
                    Id = "cliente-intro",
                    Mensagem = "Vamos aprender a cadastrar um cliente. Eu vou te guiar passo a passo. Vamos começar!",
                    NomeControleAlvo = "",
                    AguardarClique = false,
                    DelayAntesFalar = 500
                },

                new PassoTutorial {
                    Id = "cliente-codigo",
                    Mensagem = "O campo código deve permanecer em branco. Ele será criado automaticamente quando você salvar o cliente.",
                    NomeControleAlvo = "txbCodigo",
                    AguardarClique = false,
                    DelayAntesFalar = 500
                },

                new PassoTutorial {
                    Id = "cliente-nome",
                    Mensagem = "Agora informe o nome do cliente ou a razão social, caso seja uma empresa.",
                    NomeControleAlvo = "txbNome",
                    AguardarClique = false,
                    DelayAntesFalar = 500
                },

                new PassoTutorial {
                    Id = "cliente-apelido",
                    Mensagem = "Digite o apelido ou nome fantasia do cliente. Esse campo ajuda a localizar o cliente mais facilmente no sistema.",
                    NomeControleAlvo = "txbApelido",
                    AguardarClique = false,
                    DelayAntesFalar = 500
                },

                new PassoTutorial {
                    Id = "cliente-fisica",
                    Mensagem = "Agora escolha se o cliente é pessoa física ou pessoa jurídica. Se for pessoa física marque esta opção, caso contrário marque a opção de pessoa jurídica.",
                    NomeControleAlvo = "radioFisica",
                    AguardarClique = false,
                    DelayAntesFalar = 500
                },

                new PassoTutorial {
                    Id = "cliente-cpf",
                    Mensagem = "Digite o CPF ou CNPJ do cliente. Se for CNPJ, aparecerá um botão que permite consultar automaticamente os dados da empresa.",
                    NomeControleAlvo = "txbCpf",
                    AguardarClique = false,
                    DelayAntesFalar = 500
                },

                new PassoTutorial {
                    Id = "cliente-cep",
                    Mensagem = "Digite o CEP do endereço do cliente. Se o CEP estiver correto, o sistema irá buscar automaticamente os dados do endereço.",
                    NomeControleAlvo = "txbCEP",
                    AguardarClique = false,
                    DelayAntesFalar = 500
                },

                new PassoTutorial {
                    Id = "cliente-total",
                    Mensagem = "Agora preencha os demais dados conforme a sua necessidade, como telefone, celular e e-mail.",
                    NomeControleAlvo = "txbCEP",
                    AguardarClique = false,
                    DelayAntesFalar = 500
                },

                new PassoTutorial {
                    Id = "cliente-salvar",
                    Mensagem = "Perfeito! Agora vamos salvar o cadastro do cliente. Você pode pressionar a tecla F3, indicada no rodapé da tela, ou clicar no ícone de disquete na parte superior do sistema.",
                    NomeControleAlvo = "toolGravar",
                    AguardarClique = true,
                    DelayAntesFalar = 500
                },

                new PassoTutorial {
                    Id = "cliente-concluido",
                    Mensagem = "Parabéns! Você cadastrou seu primeiro cliente com sucesso. Agora você já pode fechar esta tela.",
                    NomeControleAlvo = "",
                    AguardarClique = false,
                    DelayAntesFalar = 500
                }
            };
        }
        /// <summary>
        /// Builds a two-step financial flow in which both steps target buttons, btnBaixaPagar and
        /// btnBaixaReceber, and wait for a click. There is no text-only introduction, so the very
        /// first step already expects an action.
        /// </summary>
        public static List<PassoTutorial> ObterTutorialFinanceiro()
        {
            // A new list on each call. None of the three TutorialInternoId values in the initial
            // tour names this flow, so no step in the initial tour points to it.
            return new List<PassoTutorial>
            {
                new PassoTutorial {
                    // Both steps here assign delay 500 explicitly and leave TemTutorialInterno
                    // false and TutorialInternoId null, so neither button hands over to a nested
                    // flow.
                    Id = "financeiro-intro",
                    Mensagem = "Vamos aprender sobre o módulo financeiro. Primeiro, vamos cadastrar uma conta a pagar.",
                    NomeControleAlvo = "btnBaixaPagar",
                    AguardarClique = true,
                    DelayAntesFalar = 500
                },
                new PassoTutorial {
                    Id = "financeiro-receber",
                    Mensagem = "Agora vamos ver as contas a receber. Clique no botão Baixa Receber.",
                    NomeControleAlvo = "btnBaixaReceber",
                    AguardarClique = true,
                    DelayAntesFalar = 500
                }
            };
        }

        /// <summary>
        /// Builds a two-step flow covering invoice issuing and goods receipt. Both steps wait for a
        /// click, one on btnNotaFiscal and one on btnEntradaMercadoria, and like the financial list
        /// it has no intro step.
        /// </summary>
        public static List<PassoTutorial> ObterTutorialAvancado()
        {
            // Same fresh-list pattern as the other builders. Like the financial list, it is not
            // named by any TutorialInternoId in the initial tour.
            return new List<PassoTutorial>
            {
                new PassoTutorial {
                    // Neither step in this list sets PalavrasDestaque or AbrirMenuAutomaticamente.
                    // The highlight list therefore stays the empty per-instance default, and the
                    // menu flag stays false.
                    Id = "nfe-intro",
                    Mensagem = "Vamos aprender sobre emissão de Nota Fiscal. Clique no botão Nota Fiscal.",
                    NomeControleAlvo = "btnNotaFiscal",
                    AguardarClique = true,
                    DelayAntesFalar = 500
                },
                new PassoTutorial {
                    Id = "estoque-intro",
                    Mensagem = "Agora vamos ver como gerenciar o estoque. Clique em Entrada de Mercadoria.",
                    NomeControleAlvo = "btnEntradaMercadoria",
                    AguardarClique = true,
                    DelayAntesFalar = 500
                }
            };
        }
    }
}
