namespace Principal
{
    partial class Backup
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(Backup));

            this.panelHeader = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblSubtitulo = new System.Windows.Forms.Label();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.pnlInformacoes = new System.Windows.Forms.Panel();
            this.lblValorData = new System.Windows.Forms.Label();
            this.lblData = new System.Windows.Forms.Label();
            this.separador2 = new System.Windows.Forms.Panel();
            this.lblValorBanco = new System.Windows.Forms.Label();
            this.lblBanco = new System.Windows.Forms.Label();
            this.separador1 = new System.Windows.Forms.Panel();
            this.lblValorServidor = new System.Windows.Forms.Label();
            this.lblServidor = new System.Windows.Forms.Label();
            this.txbDataAtual = new System.Windows.Forms.TextBox();
            this.txbBanco = new System.Windows.Forms.TextBox();
            this.txbServidor = new System.Windows.Forms.TextBox();
            this.pnlDestino = new System.Windows.Forms.Panel();
            this.btnLocalbkp = new System.Windows.Forms.Button();
            this.txbPastabkp = new System.Windows.Forms.TextBox();
            this.lblDestinoDescricao = new System.Windows.Forms.Label();
            this.lblDestinoTitulo = new System.Windows.Forms.Label();
            this.pnlProgresso = new System.Windows.Forms.Panel();
            this.lblTamanho = new System.Windows.Forms.Label();
            this.lblTamanhoTitulo = new System.Windows.Forms.Label();
            this.lblTempoRestante = new System.Windows.Forms.Label();
            this.lblRestanteTitulo = new System.Windows.Forms.Label();
            this.lblTempoDecorrido = new System.Windows.Forms.Label();
            this.lblDecorridoTitulo = new System.Windows.Forms.Label();
            this.lblDetalhe = new System.Windows.Forms.Label();
            this.progressBackup = new System.Windows.Forms.ProgressBar();
            this.lblPercentual = new System.Windows.Forms.Label();
            this.lblEtapa = new System.Windows.Forms.Label();
            this.lblProgressoTitulo = new System.Windows.Forms.Label();
            this.lblEventosTitulo = new System.Windows.Forms.Label();
            this.rtbEventos = new System.Windows.Forms.RichTextBox();
            this.btnEfetuarbkp = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.lblRodape = new System.Windows.Forms.Label();
            this.timerProgresso = new System.Windows.Forms.Timer(this.components);
            this.panelHeader.SuspendLayout();
            this.pnlInformacoes.SuspendLayout();
            this.pnlDestino.SuspendLayout();
            this.pnlProgresso.SuspendLayout();
            this.SuspendLayout();

            // panelHeader
            this.panelHeader.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.panelHeader.Controls.Add(this.lblStatus);
            this.panelHeader.Controls.Add(this.lblSubtitulo);
            this.panelHeader.Controls.Add(this.lblTitulo);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(720, 72);
            this.panelHeader.TabIndex = 0;

            // lblStatus
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.BackColor = System.Drawing.Color.FromArgb(36, 111, 92);
            this.lblStatus.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblStatus.ForeColor = System.Drawing.Color.White;
            this.lblStatus.Location = new System.Drawing.Point(603, 20);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(96, 30);
            this.lblStatus.TabIndex = 2;
            this.lblStatus.Text = "Pronto";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // lblSubtitulo
            this.lblSubtitulo.AutoSize = true;
            this.lblSubtitulo.Font = new System.Drawing.Font("Segoe UI", 8.5F);
            this.lblSubtitulo.ForeColor = System.Drawing.Color.FromArgb(188, 207, 216);
            this.lblSubtitulo.Location = new System.Drawing.Point(22, 45);
            this.lblSubtitulo.Name = "lblSubtitulo";
            this.lblSubtitulo.Size = new System.Drawing.Size(262, 15);
            this.lblSubtitulo.TabIndex = 1;
            this.lblSubtitulo.Text = "Acompanhe a criação do arquivo em tempo real";

            // lblTitulo
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Font = new System.Drawing.Font("Segoe UI Semibold", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitulo.ForeColor = System.Drawing.Color.White;
            this.lblTitulo.Location = new System.Drawing.Point(19, 9);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(246, 32);
            this.lblTitulo.TabIndex = 0;
            this.lblTitulo.Text = "Backup de segurança";

            // pnlInformacoes
            this.pnlInformacoes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlInformacoes.BackColor = System.Drawing.Color.White;
            this.pnlInformacoes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlInformacoes.Controls.Add(this.lblValorData);
            this.pnlInformacoes.Controls.Add(this.lblData);
            this.pnlInformacoes.Controls.Add(this.separador2);
            this.pnlInformacoes.Controls.Add(this.lblValorBanco);
            this.pnlInformacoes.Controls.Add(this.lblBanco);
            this.pnlInformacoes.Controls.Add(this.separador1);
            this.pnlInformacoes.Controls.Add(this.lblValorServidor);
            this.pnlInformacoes.Controls.Add(this.lblServidor);
            this.pnlInformacoes.Location = new System.Drawing.Point(20, 88);
            this.pnlInformacoes.Name = "pnlInformacoes";
            this.pnlInformacoes.Size = new System.Drawing.Size(680, 62);
            this.pnlInformacoes.TabIndex = 1;

            // lblValorData
            this.lblValorData.AutoEllipsis = true;
            this.lblValorData.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.lblValorData.ForeColor = System.Drawing.Color.FromArgb(31, 46, 54);
            this.lblValorData.Location = new System.Drawing.Point(500, 31);
            this.lblValorData.Name = "lblValorData";
            this.lblValorData.Size = new System.Drawing.Size(155, 20);
            this.lblValorData.TabIndex = 7;

            // lblData
            this.lblData.AutoSize = true;
            this.lblData.Font = new System.Drawing.Font("Segoe UI", 8.5F);
            this.lblData.ForeColor = System.Drawing.Color.FromArgb(103, 117, 124);
            this.lblData.Location = new System.Drawing.Point(500, 12);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(84, 15);
            this.lblData.TabIndex = 6;
            this.lblData.Text = "DATA DE HOJE";

            // separador2
            this.separador2.BackColor = System.Drawing.Color.FromArgb(225, 230, 233);
            this.separador2.Location = new System.Drawing.Point(470, 10);
            this.separador2.Name = "separador2";
            this.separador2.Size = new System.Drawing.Size(1, 40);
            this.separador2.TabIndex = 5;

            // lblValorBanco
            this.lblValorBanco.AutoEllipsis = true;
            this.lblValorBanco.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.lblValorBanco.ForeColor = System.Drawing.Color.FromArgb(31, 46, 54);
            this.lblValorBanco.Location = new System.Drawing.Point(255, 31);
            this.lblValorBanco.Name = "lblValorBanco";
            this.lblValorBanco.Size = new System.Drawing.Size(190, 20);
            this.lblValorBanco.TabIndex = 4;

            // lblBanco
            this.lblBanco.AutoSize = true;
            this.lblBanco.Font = new System.Drawing.Font("Segoe UI", 8.5F);
            this.lblBanco.ForeColor = System.Drawing.Color.FromArgb(103, 117, 124);
            this.lblBanco.Location = new System.Drawing.Point(255, 12);
            this.lblBanco.Name = "lblBanco";
            this.lblBanco.Size = new System.Drawing.Size(107, 15);
            this.lblBanco.TabIndex = 3;
            this.lblBanco.Text = "BANCO DE DADOS";

            // separador1
            this.separador1.BackColor = System.Drawing.Color.FromArgb(225, 230, 233);
            this.separador1.Location = new System.Drawing.Point(225, 10);
            this.separador1.Name = "separador1";
            this.separador1.Size = new System.Drawing.Size(1, 40);
            this.separador1.TabIndex = 2;

            // lblValorServidor
            this.lblValorServidor.AutoEllipsis = true;
            this.lblValorServidor.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.lblValorServidor.ForeColor = System.Drawing.Color.FromArgb(31, 46, 54);
            this.lblValorServidor.Location = new System.Drawing.Point(20, 31);
            this.lblValorServidor.Name = "lblValorServidor";
            this.lblValorServidor.Size = new System.Drawing.Size(185, 20);
            this.lblValorServidor.TabIndex = 1;

            // lblServidor
            this.lblServidor.AutoSize = true;
            this.lblServidor.Font = new System.Drawing.Font("Segoe UI", 8.5F);
            this.lblServidor.ForeColor = System.Drawing.Color.FromArgb(103, 117, 124);
            this.lblServidor.Location = new System.Drawing.Point(20, 12);
            this.lblServidor.Name = "lblServidor";
            this.lblServidor.Size = new System.Drawing.Size(60, 15);
            this.lblServidor.TabIndex = 0;
            this.lblServidor.Text = "SERVIDOR";

            // Campos de compatibilidade
            this.txbDataAtual.Location = new System.Drawing.Point(-200, -200);
            this.txbDataAtual.Name = "txbDataAtual";
            this.txbDataAtual.Size = new System.Drawing.Size(1, 23);
            this.txbDataAtual.TabIndex = 9;

            this.txbBanco.Location = new System.Drawing.Point(-200, -200);
            this.txbBanco.Name = "txbBanco";
            this.txbBanco.Size = new System.Drawing.Size(1, 23);
            this.txbBanco.TabIndex = 10;

            this.txbServidor.Location = new System.Drawing.Point(-200, -200);
            this.txbServidor.Name = "txbServidor";
            this.txbServidor.Size = new System.Drawing.Size(1, 23);
            this.txbServidor.TabIndex = 11;

            // pnlDestino
            this.pnlDestino.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDestino.BackColor = System.Drawing.Color.White;
            this.pnlDestino.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDestino.Controls.Add(this.btnLocalbkp);
            this.pnlDestino.Controls.Add(this.txbPastabkp);
            this.pnlDestino.Controls.Add(this.lblDestinoDescricao);
            this.pnlDestino.Controls.Add(this.lblDestinoTitulo);
            this.pnlDestino.Location = new System.Drawing.Point(20, 162);
            this.pnlDestino.Name = "pnlDestino";
            this.pnlDestino.Size = new System.Drawing.Size(680, 70);
            this.pnlDestino.TabIndex = 2;

            // btnLocalbkp
            this.btnLocalbkp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLocalbkp.BackColor = System.Drawing.Color.FromArgb(231, 238, 241);
            this.btnLocalbkp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLocalbkp.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(194, 207, 213);
            this.btnLocalbkp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLocalbkp.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.btnLocalbkp.ForeColor = System.Drawing.Color.FromArgb(22, 71, 94);
            this.btnLocalbkp.Location = new System.Drawing.Point(579, 31);
            this.btnLocalbkp.Name = "btnLocalbkp";
            this.btnLocalbkp.Size = new System.Drawing.Size(78, 28);
            this.btnLocalbkp.TabIndex = 3;
            this.btnLocalbkp.Text = "Procurar...";
            this.btnLocalbkp.UseVisualStyleBackColor = false;
            this.btnLocalbkp.Click += new System.EventHandler(this.btnLocalbkp_Click);

            // txbPastabkp
            this.txbPastabkp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txbPastabkp.BackColor = System.Drawing.Color.White;
            this.txbPastabkp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbPastabkp.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.txbPastabkp.Location = new System.Drawing.Point(20, 34);
            this.txbPastabkp.Name = "txbPastabkp";
            this.txbPastabkp.Size = new System.Drawing.Size(550, 25);
            this.txbPastabkp.TabIndex = 2;

            // lblDestinoDescricao
            this.lblDestinoDescricao.AutoSize = true;
            this.lblDestinoDescricao.Font = new System.Drawing.Font("Segoe UI", 8.5F);
            this.lblDestinoDescricao.ForeColor = System.Drawing.Color.FromArgb(103, 117, 124);
            this.lblDestinoDescricao.Location = new System.Drawing.Point(141, 10);
            this.lblDestinoDescricao.Name = "lblDestinoDescricao";
            this.lblDestinoDescricao.Size = new System.Drawing.Size(321, 15);
            this.lblDestinoDescricao.TabIndex = 1;
            this.lblDestinoDescricao.Text = "Use uma unidade externa ou pasta segura com espaço livre.";

            // lblDestinoTitulo
            this.lblDestinoTitulo.AutoSize = true;
            this.lblDestinoTitulo.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.lblDestinoTitulo.ForeColor = System.Drawing.Color.FromArgb(31, 46, 54);
            this.lblDestinoTitulo.Location = new System.Drawing.Point(20, 8);
            this.lblDestinoTitulo.Name = "lblDestinoTitulo";
            this.lblDestinoTitulo.Size = new System.Drawing.Size(128, 19);
            this.lblDestinoTitulo.TabIndex = 0;
            this.lblDestinoTitulo.Text = "Destino do arquivo";

            // pnlProgresso
            this.pnlProgresso.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlProgresso.BackColor = System.Drawing.Color.White;
            this.pnlProgresso.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlProgresso.Controls.Add(this.lblTamanho);
            this.pnlProgresso.Controls.Add(this.lblTamanhoTitulo);
            this.pnlProgresso.Controls.Add(this.lblTempoRestante);
            this.pnlProgresso.Controls.Add(this.lblRestanteTitulo);
            this.pnlProgresso.Controls.Add(this.lblTempoDecorrido);
            this.pnlProgresso.Controls.Add(this.lblDecorridoTitulo);
            this.pnlProgresso.Controls.Add(this.lblDetalhe);
            this.pnlProgresso.Controls.Add(this.progressBackup);
            this.pnlProgresso.Controls.Add(this.lblPercentual);
            this.pnlProgresso.Controls.Add(this.lblEtapa);
            this.pnlProgresso.Controls.Add(this.lblProgressoTitulo);
            this.pnlProgresso.Location = new System.Drawing.Point(20, 244);
            this.pnlProgresso.Name = "pnlProgresso";
            this.pnlProgresso.Size = new System.Drawing.Size(680, 142);
            this.pnlProgresso.TabIndex = 3;

            // lblTamanho
            this.lblTamanho.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.lblTamanho.ForeColor = System.Drawing.Color.FromArgb(31, 46, 54);
            this.lblTamanho.Location = new System.Drawing.Point(493, 113);
            this.lblTamanho.Name = "lblTamanho";
            this.lblTamanho.Size = new System.Drawing.Size(150, 20);
            this.lblTamanho.TabIndex = 10;
            this.lblTamanho.Text = "0 MB";

            // lblTamanhoTitulo
            this.lblTamanhoTitulo.AutoSize = true;
            this.lblTamanhoTitulo.Font = new System.Drawing.Font("Segoe UI", 8.5F);
            this.lblTamanhoTitulo.ForeColor = System.Drawing.Color.FromArgb(103, 117, 124);
            this.lblTamanhoTitulo.Location = new System.Drawing.Point(493, 96);
            this.lblTamanhoTitulo.Name = "lblTamanhoTitulo";
            this.lblTamanhoTitulo.Size = new System.Drawing.Size(104, 15);
            this.lblTamanhoTitulo.TabIndex = 9;
            this.lblTamanhoTitulo.Text = "ARQUIVO CRIADO";

            // lblTempoRestante
            this.lblTempoRestante.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.lblTempoRestante.ForeColor = System.Drawing.Color.FromArgb(31, 46, 54);
            this.lblTempoRestante.Location = new System.Drawing.Point(255, 113);
            this.lblTempoRestante.Name = "lblTempoRestante";
            this.lblTempoRestante.Size = new System.Drawing.Size(180, 20);
            this.lblTempoRestante.TabIndex = 8;
            this.lblTempoRestante.Text = "--:--";

            // lblRestanteTitulo
            this.lblRestanteTitulo.AutoSize = true;
            this.lblRestanteTitulo.Font = new System.Drawing.Font("Segoe UI", 8.5F);
            this.lblRestanteTitulo.ForeColor = System.Drawing.Color.FromArgb(103, 117, 124);
            this.lblRestanteTitulo.Location = new System.Drawing.Point(255, 96);
            this.lblRestanteTitulo.Name = "lblRestanteTitulo";
            this.lblRestanteTitulo.Size = new System.Drawing.Size(129, 15);
            this.lblRestanteTitulo.TabIndex = 7;
            this.lblRestanteTitulo.Text = "ESTIMATIVA RESTANTE";

            // lblTempoDecorrido
            this.lblTempoDecorrido.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.lblTempoDecorrido.ForeColor = System.Drawing.Color.FromArgb(31, 46, 54);
            this.lblTempoDecorrido.Location = new System.Drawing.Point(20, 113);
            this.lblTempoDecorrido.Name = "lblTempoDecorrido";
            this.lblTempoDecorrido.Size = new System.Drawing.Size(180, 20);
            this.lblTempoDecorrido.TabIndex = 6;
            this.lblTempoDecorrido.Text = "00:00";

            // lblDecorridoTitulo
            this.lblDecorridoTitulo.AutoSize = true;
            this.lblDecorridoTitulo.Font = new System.Drawing.Font("Segoe UI", 8.5F);
            this.lblDecorridoTitulo.ForeColor = System.Drawing.Color.FromArgb(103, 117, 124);
            this.lblDecorridoTitulo.Location = new System.Drawing.Point(20, 96);
            this.lblDecorridoTitulo.Name = "lblDecorridoTitulo";
            this.lblDecorridoTitulo.Size = new System.Drawing.Size(115, 15);
            this.lblDecorridoTitulo.TabIndex = 5;
            this.lblDecorridoTitulo.Text = "TEMPO DECORRIDO";

            // lblDetalhe
            this.lblDetalhe.AutoEllipsis = true;
            this.lblDetalhe.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblDetalhe.ForeColor = System.Drawing.Color.FromArgb(103, 117, 124);
            this.lblDetalhe.Location = new System.Drawing.Point(20, 72);
            this.lblDetalhe.Name = "lblDetalhe";
            this.lblDetalhe.Size = new System.Drawing.Size(623, 18);
            this.lblDetalhe.TabIndex = 4;
            this.lblDetalhe.Text = "Aguardando início";

            // progressBackup
            this.progressBackup.Location = new System.Drawing.Point(20, 50);
            this.progressBackup.Name = "progressBackup";
            this.progressBackup.Size = new System.Drawing.Size(623, 13);
            this.progressBackup.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBackup.TabIndex = 3;

            // lblPercentual
            this.lblPercentual.Font = new System.Drawing.Font("Segoe UI Semibold", 15F, System.Drawing.FontStyle.Bold);
            this.lblPercentual.ForeColor = System.Drawing.Color.FromArgb(22, 101, 148);
            this.lblPercentual.Location = new System.Drawing.Point(583, 10);
            this.lblPercentual.Name = "lblPercentual";
            this.lblPercentual.Size = new System.Drawing.Size(60, 31);
            this.lblPercentual.TabIndex = 2;
            this.lblPercentual.Text = "0%";
            this.lblPercentual.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // lblEtapa
            this.lblEtapa.AutoEllipsis = true;
            this.lblEtapa.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.lblEtapa.ForeColor = System.Drawing.Color.FromArgb(31, 46, 54);
            this.lblEtapa.Location = new System.Drawing.Point(164, 17);
            this.lblEtapa.Name = "lblEtapa";
            this.lblEtapa.Size = new System.Drawing.Size(400, 22);
            this.lblEtapa.TabIndex = 1;
            this.lblEtapa.Text = "Aguardando início";

            // lblProgressoTitulo
            this.lblProgressoTitulo.AutoSize = true;
            this.lblProgressoTitulo.Font = new System.Drawing.Font("Segoe UI", 8.5F);
            this.lblProgressoTitulo.ForeColor = System.Drawing.Color.FromArgb(103, 117, 124);
            this.lblProgressoTitulo.Location = new System.Drawing.Point(20, 20);
            this.lblProgressoTitulo.Name = "lblProgressoTitulo";
            this.lblProgressoTitulo.Size = new System.Drawing.Size(140, 15);
            this.lblProgressoTitulo.TabIndex = 0;
            this.lblProgressoTitulo.Text = "PROGRESSO DO BACKUP";

            // lblEventosTitulo
            this.lblEventosTitulo.AutoSize = true;
            this.lblEventosTitulo.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblEventosTitulo.ForeColor = System.Drawing.Color.FromArgb(63, 78, 86);
            this.lblEventosTitulo.Location = new System.Drawing.Point(20, 397);
            this.lblEventosTitulo.Name = "lblEventosTitulo";
            this.lblEventosTitulo.Size = new System.Drawing.Size(126, 15);
            this.lblEventosTitulo.TabIndex = 4;
            this.lblEventosTitulo.Text = "Atividade da execução";

            // rtbEventos
            this.rtbEventos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbEventos.BackColor = System.Drawing.Color.FromArgb(245, 248, 249);
            this.rtbEventos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtbEventos.Font = new System.Drawing.Font("Consolas", 8.5F);
            this.rtbEventos.ForeColor = System.Drawing.Color.FromArgb(63, 78, 86);
            this.rtbEventos.Location = new System.Drawing.Point(20, 416);
            this.rtbEventos.Name = "rtbEventos";
            this.rtbEventos.ReadOnly = true;
            this.rtbEventos.Size = new System.Drawing.Size(680, 56);
            this.rtbEventos.TabIndex = 5;
            this.rtbEventos.Text = "";

            // btnEfetuarbkp
            this.btnEfetuarbkp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEfetuarbkp.BackColor = System.Drawing.Color.FromArgb(22, 101, 148);
            this.btnEfetuarbkp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEfetuarbkp.FlatAppearance.BorderSize = 0;
            this.btnEfetuarbkp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEfetuarbkp.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.btnEfetuarbkp.ForeColor = System.Drawing.Color.White;
            this.btnEfetuarbkp.Location = new System.Drawing.Point(537, 487);
            this.btnEfetuarbkp.Name = "btnEfetuarbkp";
            this.btnEfetuarbkp.Size = new System.Drawing.Size(163, 36);
            this.btnEfetuarbkp.TabIndex = 7;
            this.btnEfetuarbkp.Text = "Iniciar backup";
            this.btnEfetuarbkp.UseVisualStyleBackColor = false;
            this.btnEfetuarbkp.Click += new System.EventHandler(this.btnEfetuarbkp_Click);

            // btnCancelar
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.BackColor = System.Drawing.Color.White;
            this.btnCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelar.Enabled = false;
            this.btnCancelar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(181, 61, 61);
            this.btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelar.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.btnCancelar.ForeColor = System.Drawing.Color.FromArgb(181, 61, 61);
            this.btnCancelar.Location = new System.Drawing.Point(429, 487);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(96, 36);
            this.btnCancelar.TabIndex = 6;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);

            // lblRodape
            this.lblRodape.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRodape.AutoSize = true;
            this.lblRodape.Font = new System.Drawing.Font("Segoe UI", 8.5F);
            this.lblRodape.ForeColor = System.Drawing.Color.FromArgb(103, 117, 124);
            this.lblRodape.Location = new System.Drawing.Point(20, 498);
            this.lblRodape.Name = "lblRodape";
            this.lblRodape.Size = new System.Drawing.Size(329, 15);
            this.lblRodape.TabIndex = 8;
            this.lblRodape.Text = "Mantenha esta janela aberta até a confirmação de conclusão.";

            // timerProgresso
            this.timerProgresso.Interval = 500;
            this.timerProgresso.Tick += new System.EventHandler(this.timerProgresso_Tick);

            // Backup
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(238, 243, 245);
            this.ClientSize = new System.Drawing.Size(720, 540);
            this.Controls.Add(this.lblRodape);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnEfetuarbkp);
            this.Controls.Add(this.rtbEventos);
            this.Controls.Add(this.lblEventosTitulo);
            this.Controls.Add(this.pnlProgresso);
            this.Controls.Add(this.pnlDestino);
            this.Controls.Add(this.pnlInformacoes);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.txbDataAtual);
            this.Controls.Add(this.txbBanco);
            this.Controls.Add(this.txbServidor);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Backup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Backup de segurança";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Backup_FormClosing);
            this.Load += new System.EventHandler(this.Backup_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Backup_KeyDown);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.pnlInformacoes.ResumeLayout(false);
            this.pnlInformacoes.PerformLayout();
            this.pnlDestino.ResumeLayout(false);
            this.pnlDestino.PerformLayout();
            this.pnlProgresso.ResumeLayout(false);
            this.pnlProgresso.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.Label lblSubtitulo;
        private System.Windows.Forms.Label lblStatus;

        private System.Windows.Forms.Panel pnlInformacoes;
        private System.Windows.Forms.Label lblServidor;
        private System.Windows.Forms.Label lblValorServidor;
        private System.Windows.Forms.Panel separador1;
        private System.Windows.Forms.Label lblBanco;
        private System.Windows.Forms.Label lblValorBanco;
        private System.Windows.Forms.Panel separador2;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.Label lblValorData;

        private System.Windows.Forms.TextBox txbServidor;
        private System.Windows.Forms.TextBox txbBanco;
        private System.Windows.Forms.TextBox txbDataAtual;

        private System.Windows.Forms.Panel pnlDestino;
        private System.Windows.Forms.Label lblDestinoTitulo;
        private System.Windows.Forms.Label lblDestinoDescricao;
        private System.Windows.Forms.TextBox txbPastabkp;
        private System.Windows.Forms.Button btnLocalbkp;

        private System.Windows.Forms.Panel pnlProgresso;
        private System.Windows.Forms.Label lblProgressoTitulo;
        private System.Windows.Forms.Label lblEtapa;
        private System.Windows.Forms.Label lblPercentual;
        private System.Windows.Forms.ProgressBar progressBackup;
        private System.Windows.Forms.Label lblDetalhe;
        private System.Windows.Forms.Label lblDecorridoTitulo;
        private System.Windows.Forms.Label lblTempoDecorrido;
        private System.Windows.Forms.Label lblRestanteTitulo;
        private System.Windows.Forms.Label lblTempoRestante;
        private System.Windows.Forms.Label lblTamanhoTitulo;
        private System.Windows.Forms.Label lblTamanho;

        private System.Windows.Forms.Label lblEventosTitulo;
        private System.Windows.Forms.RichTextBox rtbEventos;
        private System.Windows.Forms.Button btnEfetuarbkp;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Label lblRodape;
        private System.Windows.Forms.Timer timerProgresso;
    }
}
