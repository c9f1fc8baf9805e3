using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Principal.AssistenteIA
{
    public static class GerenciadorTutorial
    {
        #region Variáveis Estáticas

        private static FrmAssistenteIA assistente;
        private static List<PassoTutorial> passosAtuais;
        private static int passoAtualIndex = 0;
        private static Form formularioAtual;
        private static Control ultimoControleDestacado;
        private static ToolStripMenuItem ultimoMenuDestacado;
        private static Action removerHandlerPendente;
        public static bool TutorialEmExecucao { get; private set; }

        public static string TutorialInternoAguardando { get; set; }

        // Pilha para gerenciar tutoriais internos
        private static Stack<EstadoTutorial> pilhaTutoriais = new Stack<EstadoTutorial>();

        // Dicionário para guardar cores originais dos controles
        private static Dictionary<Control, CoresOriginais> coresOriginaisControles = new Dictionary<Control, CoresOriginais>();

        // Dicionário para guardar cores originais dos menus
        private static Dictionary<ToolStripMenuItem, CoresOriginais> coresOriginaisMenus = new Dictionary<ToolStripMenuItem, CoresOriginais>();

        // Classe auxiliar para guardar cores
        private class CoresOriginais
        {
            public Color BackColor { get; set; }
            public Color ForeColor { get; set; }
        }

        #endregion

        #region Métodos Públicos

        public static void IniciarTutorial(string tutorialId, Form formulario)
        {
            // Se já existir um tutorial rodando, pausa o atual e guarda
            if (TutorialEmExecucao)
            {
                // Must run before passosAtuais and passoAtualIndex are overwritten below, since it
                // saves them on the stack. An unknown ID still leaves the parent paused on the
                // stack with its assistant hidden.
                PausarTutorialPai();
            }

            formularioAtual = formulario;

            // Escolhe qual tutorial iniciar baseado no ID
            switch (tutorialId)
            {
                case "tutorial-inicial":
                    passosAtuais = PassosTutorial.ObterTutorialInicial();
                    break;
                case "tutorial-cadastro-produto":
                    passosAtuais = PassosTutorial.ObterTutorialCadastroProduto();
                    break;
                case "tutorial-cadastro-cliente":
                    passosAtuais = PassosTutorial.ObterTutorialCadastroCliente();
                    break;
                case "tutorial-financeiro":
                    passosAtuais = PassosTutorial.ObterTutorialFinanceiro();
                    break;
                case "tutorial-pdv":
                    passosAtuais = PassosTutorial.ObterTutorialPDV();
                    break;
                default:
                    // Returns before passosAtuais is reassigned, so a running tutorial keeps its
                    // steps, but it was already pushed and hidden above.
                    MessageBox.Show("Tutorial '" + tutorialId + "' não encontrado!");
                    return;
            }

            passoAtualIndex = 0;
            TutorialEmExecucao = true;

            // Cria o assistente se necessário
            CriarAssistente(formulario);

            // Inicia o primeiro passo
            ExecutarPassoAtual();
        }

        #endregion

        #region Gerenciamento de Pilha

        private class EstadoTutorial
        {
            public List<PassoTutorial> Passos { get; set; }
            public int Indice { get; set; }
            public Form Formulario { get; set; }
        }

        private static void PausarTutorialPai()
        {
            // Guarda estado atual na pilha
            pilhaTutoriais.Push(new EstadoTutorial
            {
                Passos = passosAtuais,
                Indice = passoAtualIndex,
                Formulario = formularioAtual
            });

            // Remove destaque do passo atual
            RemoverUltimoDestaque();

            // Esconde o assistente
            if (assistente != null && !assistente.IsDisposed)
            {
                assistente.Hide();
            }
        }

        private static void RetomarTutorialPai()
        {
            // With an empty stack nothing changes; TutorialEmExecucao is left as it was.
            if (pilhaTutoriais.Count == 0) return;

            var estado = pilhaTutoriais.Pop();
            passosAtuais = estado.Passos;
            passoAtualIndex = estado.Indice;
            formularioAtual = estado.Formulario;
            TutorialEmExecucao = true;

            // Mostra o assistente novamente
            CriarAssistente(formularioAtual);

            // Continua do próximo passo
            ProximoPasso();
        }

        #endregion

        #region Métodos Privados - Assistente

        /// <summary>
        /// Always replaces the assistant with a new window rather than reusing it, so handlers on
        /// the old one do not accumulate. Requires passosAtuais to be set, as SetPasso reads its
        /// Count.
        /// </summary>
        private static void CriarAssistente(Form formulario)
        {
            if (assistente != null && !assistente.IsDisposed)
            {
                // Closing the old window may raise its own events; new handlers are attached only
                // after the new instance exists.
                assistente.Close();
            }

            assistente = new FrmAssistenteIA();
            assistente.StartPosition = FormStartPosition.Manual;

            // Posiciona no canto inferior direito
            Rectangle screen = Screen.PrimaryScreen.WorkingArea;
            // Bottom-right corner of the primary screen with a 20-pixel margin; e.g. a 1920x1040
            // work area and a 300x200 window put it at (1600, 820).
            assistente.Location = new Point(
                screen.Right - assistente.Width - 20,
                screen.Bottom - assistente.Height - 20
            );

            // Configurar progresso
            assistente.SetPasso(0, passosAtuais.Count);

            // Eventos - chamam avanço manual como fallback
            assistente.ProximoPasso += (s, ev) => ProximoPasso();
            assistente.PassoAnterior += (s, ev) => PassoAnterior();
            // Both concluding and skipping go through FinalizarTutorial, so a skipped nested
            // tutorial still resumes its parent.
            assistente.TutorialConcluido += (s, ev) => FinalizarTutorial();
            assistente.TutorialPulado += (s, ev) => FinalizarTutorial();

            assistente.Show();
        }

        #endregion

        #region Execução de Passos

        private static void ExecutarPassoAtual()
        {
            // Reached with an empty step list on start; the tutorial then ends immediately.
            if (passoAtualIndex >= passosAtuais.Count)
            {
                FinalizarTutorial();
                return;
            }

            // Remove destaque anterior
            RemoverUltimoDestaque();

            // Only the state of this one step is captured by the click handlers below, including
            // its TemTutorialInterno flag.
            var passo = passosAtuais[passoAtualIndex];

            Debug.WriteLine("[GERENCIADOR] Executando passo: " + passo.Id);

            // Atualiza assistente com texto E palavras destacadas
            assistente.SetMensagem(passo.Mensagem, true, passo.PalavrasDestaque);
            assistente.SetPasso(passoAtualIndex, passosAtuais.Count);

            // Garantir que o foco volta para o formulário principal
            DevolverFocoFormularioPrincipal();

            // Se tem controle alvo, tenta encontrar e destacar
            if (!string.IsNullOrEmpty(passo.NomeControleAlvo))
            {
                var controle = EncontrarControleOuMenu(formularioAtual, passo.NomeControleAlvo);

                // A name found as a Control wins over a menu item with the same name, since
                // EncontrarControleOuMenu searches controls first.
                if (controle is Control controleNormal)
                {
                    Debug.WriteLine("[GERENCIADOR] Controle encontrado: " + controleNormal.Name);
                    DestacarControle(controleNormal);
                    ultimoControleDestacado = controleNormal;

                    // Verificar AguardarClique antes de registrar evento
                    if (passo.AguardarClique)
                    {
                        EventHandler handler = null;
                        // The handler captures itself so it can unsubscribe on the first click; a
                        // second click on the same control then does not advance again. If the
                        // step is left another way (the assistant's next button), the handler
                        // is detached when the highlight is cleared.
                        handler = (s, e) =>
                        {
                            Debug.WriteLine("[GERENCIADOR] Controle clicado: " + controleNormal.Name);
                            controleNormal.Click -= handler;
                            RemoverDestaque(controleNormal);
                            ultimoControleDestacado = null;

                            // Se não tem tutorial interno, avança automaticamente; se tem, ele começa na
                            // tela que o clique abriu e, ao terminar, retoma este tutorial
                            if (!passo.TemTutorialInterno)
                            {
                                ProximoPasso();
                            }
                            else
                            {
                                TutorialInternoAguardando = passo.TutorialInternoId;
                                IniciarTutorialInternoAguardando();
                            }
                        };
                        controleNormal.Click += handler;
                        removerHandlerPendente = () => { controleNormal.Click -= handler; };
                    }
                }
                else if (controle is ToolStripMenuItem menuItem)
                {
                    Debug.WriteLine("[GERENCIADOR] Menu encontrado: " + menuItem.Name);
                    DestacarMenu(menuItem);
                    ultimoMenuDestacado = menuItem;

                    // Abrir menu automaticamente se configurado
                    if (passo.AbrirMenuAutomaticamente)
                    {
                        AbrirMenuAutomaticamente(menuItem);
                    }

                    // Verificar AguardarClique antes de registrar evento
                    if (passo.AguardarClique)
                    {
                        EventHandler handler = null;
                        // Same self-removing pattern as for controls; the handler fires once per
                        // subscription and is also removed when the step is left without clicking
                        // the menu.
                        handler = (s, e) =>
                        {
                            Debug.WriteLine("[GERENCIADOR] Menu clicado: " + menuItem.Name);
                            menuItem.Click -= handler;
                            RemoverDestaqueMenu(menuItem);
                            ultimoMenuDestacado = null;

                            // Se não tem tutorial interno, avança automaticamente; se tem, ele começa na
                            // tela que o clique abriu e, ao terminar, retoma este tutorial
                            if (!passo.TemTutorialInterno)
                            {
                                ProximoPasso();
                            }
                            else
                            {
                                TutorialInternoAguardando = passo.TutorialInternoId;
                                IniciarTutorialInternoAguardando();
                            }
                        };
                        menuItem.Click += handler;
                        removerHandlerPendente = () => { menuItem.Click -= handler; };
                    }
                }
            }
        }

        #endregion

        #region Métodos Auxiliares de Menu e Controles

        /// <summary>
        /// Abre o menu automaticamente após um delay
        /// </summary>
        private static void AbrirMenuAutomaticamente(ToolStripMenuItem menuItem)
        {
            try
            {
                // Cria um Timer para abrir o menu após 1.5 segundos
                var timerAbrir = new Timer();
                // 1500 ms delay before opening; the timer disposes itself on its first tick so it
                // fires once.
                timerAbrir.Interval = 1500;
                timerAbrir.Tick += (s, e) => {
                    timerAbrir.Stop();
                    timerAbrir.Dispose();

                    // Verifica se o menu ainda existe
                    if (menuItem != null && !menuItem.IsDisposed)
                    {
                        menuItem.ShowDropDown();
                        Debug.WriteLine("[GERENCIADOR] Menu aberto automaticamente: " + menuItem.Name);
                    }
                };
                timerAbrir.Start();
            }
            catch (Exception ex)
            {
                Debug.WriteLine("[GERENCIADOR] Erro ao abrir menu: " + ex.Message);
            }
        }

        /// <summary>
        /// Fecha o menu automaticamente
        /// </summary>
        private static void FecharMenuAutomaticamente(ToolStripMenuItem menuItem)
        {
            try
            {
                if (menuItem != null && !menuItem.IsDisposed)
                {
                    menuItem.HideDropDown();
                    Debug.WriteLine("[GERENCIADOR] Menu fechado: " + menuItem.Name);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("[GERENCIADOR] Erro ao fechar menu: " + ex.Message);
            }
        }

        private static void OnFalaTerminada(object sender, EventArgs e)
        {
            Debug.WriteLine("[GERENCIADOR] Fala terminou, avançando automaticamente...");

            // Desregistra o evento para não ficar chamando múltiplas vezes
            if (assistente != null && !assistente.IsDisposed)
            {
                // Unsubscribes before advancing so a repeated FalaTerminada does not skip several
                // steps.
                assistente.FalaTerminada -= OnFalaTerminada;
            }

            // Avança para o próximo passo
            ProximoPasso();
        }

        private static void ProximoPasso()
        {
            // Clears the highlight before incrementing so the restored colours belong to the step
            // being left.
            RemoverUltimoDestaque();
            passoAtualIndex++;

            if (passoAtualIndex >= passosAtuais.Count)
            {
                FinalizarTutorial();
            }
            else
            {
                ExecutarPassoAtual();
                // Garante que o foco volta para o formulário principal após atualizar o balão
                DevolverFocoFormularioPrincipal();
            }
        }

        private static void PassoAnterior()
        {
            RemoverUltimoDestaque();
            passoAtualIndex--;
            ExecutarPassoAtual();
            DevolverFocoFormularioPrincipal();
        }

        // A tela (Name do formulário) em que cada tutorial interno acontece
        private static readonly Dictionary<string, string> telasTutorialInterno = new Dictionary<string, string>
        {
            { "tutorial-cadastro-produto", "Produto" },
            { "tutorial-cadastro-cliente", "frmCliente" },
            { "tutorial-pdv", "PDV" }
        };

        private static void IniciarTutorialInternoAguardando()
        {
            Form tela = Application.OpenForms[telasTutorialInterno[TutorialInternoAguardando]];
            if (tela != null)
            {
                IniciarTutorial(TutorialInternoAguardando, tela);
            }
        }

        private static void DevolverFocoFormularioPrincipal()
        {
            try
            {
                if (formularioAtual != null && !formularioAtual.IsDisposed)
                {
                    formularioAtual.BringToFront();
                    formularioAtual.Activate();
                    formularioAtual.Focus();
                    Debug.WriteLine("[GERENCIADOR] Foco devolvido para: " + formularioAtual.Name);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("[GERENCIADOR] Erro ao devolver foco: " + ex.Message);
            }
        }

        private static void FinalizarTutorial()
        {
            // Remove qualquer destaque pendente
            RemoverUltimoDestaque();

            // Cleared on every finish, including when a parent is about to be resumed.
            TutorialInternoAguardando = null;

            // Fecha assistente do tutorial atual
            if (assistente != null && !assistente.IsDisposed)
            {
                // Close here and the Close in CriarAssistente during resume mean the parent always
                // gets a fresh window.
                assistente.Close();
            }

            // Verifica se tem tutorial pai na pilha
            if (pilhaTutoriais.Count > 0)
            {
                Debug.WriteLine("[GERENCIADOR] Retomando tutorial pai da pilha...");
                RetomarTutorialPai();
            }
            else
            {
                TutorialEmExecucao = false;
                Debug.WriteLine("[GERENCIADOR] Tutorial completamente finalizado!");
            }
        }

        #endregion

        #region Métodos Privados - Destaque e Busca

        /// <summary>
        /// Menus are closed before their colours are restored so the dropdown is not left open
        /// showing the old highlight.
        /// </summary>
        private static void RemoverUltimoDestaque()
        {
            // Desregistra o handler de clique do passo anterior, se ainda estiver ligado
            if (removerHandlerPendente != null)
            {
                removerHandlerPendente();
                removerHandlerPendente = null;
            }

            // Remove destaque de controle normal
            if (ultimoControleDestacado != null)
            {
                RemoverDestaque(ultimoControleDestacado);
                ultimoControleDestacado = null;
            }

            // Remove destaque de menu
            if (ultimoMenuDestacado != null)
            {
                // Fecha o menu primeiro
                FecharMenuAutomaticamente(ultimoMenuDestacado);

                // Remove o destaque
                RemoverDestaqueMenu(ultimoMenuDestacado);
                ultimoMenuDestacado = null;
            }
        }

        /// <summary>
        /// Depth-first, returning the first match by Name including the root itself; with duplicate
        /// names the earliest in Controls order wins. Returns null when nothing matches.
        /// </summary>
        private static Control BuscarControle(Control parent, string nome)
        {
            // Verifica o próprio controle
            if (parent.Name == nome)
                return parent;

            // Busca nos filhos
            foreach (Control controle in parent.Controls)
            {
                var encontrado = BuscarControle(controle, nome);
                if (encontrado != null)
                    return encontrado;
            }

            return null;
        }

        private static object EncontrarControleOuMenu(Form formulario, string nomeControle)
        {
            // 1. Buscar controle normal
            var controleEncontrado = BuscarControle(formulario, nomeControle);
            if (controleEncontrado != null)
                return controleEncontrado;

            // 2. Buscar em menus
            foreach (Control controle in formulario.Controls)
            {
                if (controle is MenuStrip menuStrip)
                {
                    var menuEncontrado = EncontrarMenuItemRecursivo(menuStrip.Items, nomeControle);
                    if (menuEncontrado != null)
                        return menuEncontrado;
                }
            }

            return null;
        }

        private static ToolStripMenuItem EncontrarMenuItemRecursivo(ToolStripItemCollection items, string nome)
        {
            foreach (ToolStripItem item in items)
            {
                // Only ToolStripMenuItem matches are returned; separators and other item types
                // with that name are ignored, and submenus are searched depth-first.
                if (item.Name == nome && item is ToolStripMenuItem menuItem)
                    return menuItem;

                if (item is ToolStripMenuItem subMenuItem)
                {
                    var encontrado = EncontrarMenuItemRecursivo(subMenuItem.DropDownItems, nome);
                    if (encontrado != null)
                        return encontrado;
                }
            }

            return null;
        }

        private static void DestacarControle(Control controle)
        {
            // Salva cores originais
            if (!coresOriginaisControles.ContainsKey(controle))
            {
                coresOriginaisControles[controle] = new CoresOriginais
                {
                    BackColor = controle.BackColor,
                    ForeColor = controle.ForeColor
                };

                // Log das cores originais capturadas
                Debug.WriteLine($"[GERENCIADOR] Cores originais ARMAZENADAS - {controle.Name} - Back: {controle.BackColor}, Fore: {controle.ForeColor}");
            }

            controle.BackColor = Color.Yellow;
            controle.ForeColor = Color.Black;
        }

        private static void RemoverDestaque(Control controle)
        {
            // Unknown controls are ignored; the entry is removed after restoring so the next
            // highlight captures fresh colours.
            if (coresOriginaisControles.ContainsKey(controle))
            {
                var cores = coresOriginaisControles[controle];
                controle.BackColor = cores.BackColor;
                controle.ForeColor = cores.ForeColor;

                // Log para debug das cores restauradas
                Debug.WriteLine($"[GERENCIADOR] Cores RESTAURADAS - {controle.Name} - Back: {cores.BackColor}, Fore: {cores.ForeColor}");

                coresOriginaisControles.Remove(controle);
            }
        }

        private static void DestacarMenu(ToolStripMenuItem menuItem)
        {
            // Salva cores originais do menu
            if (!coresOriginaisMenus.ContainsKey(menuItem))
            {
                coresOriginaisMenus[menuItem] = new CoresOriginais
                {
                    BackColor = menuItem.BackColor,
                    ForeColor = menuItem.ForeColor
                };

                Debug.WriteLine($"[GERENCIADOR] Cores originais MENU ARMAZENADAS - {menuItem.Name} - Back: {menuItem.BackColor}, Fore: {menuItem.ForeColor}");
            }

            menuItem.BackColor = Color.Yellow;
            menuItem.ForeColor = Color.Black;
        }

        private static void RemoverDestaqueMenu(ToolStripMenuItem menuItem)
        {
            if (coresOriginaisMenus.ContainsKey(menuItem))
            {
                var cores = coresOriginaisMenus[menuItem];
                menuItem.BackColor = cores.BackColor;
                menuItem.ForeColor = cores.ForeColor;

                Debug.WriteLine($"[GERENCIADOR] Cores MENU RESTAURADAS - {menuItem.Name} - Back: {cores.BackColor}, Fore: {cores.ForeColor}");

                coresOriginaisMenus.Remove(menuItem);
            }
        }

        #endregion
    }
}
