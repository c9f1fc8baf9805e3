namespace Principal.Aplicacoes
{
    partial class Reindexar
    {
        private System.Windows.Forms.TextBox txtLog;
        private System.Windows.Forms.Button btnIniciar;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.CheckBox chkTabelasPDV;
        private System.Windows.Forms.CheckBox chkCriarIndices;
        private System.Windows.Forms.CheckBox chkReconstruirIndices;
        private System.Windows.Forms.CheckBox chkAtualizarEstatisticas;
        private System.Windows.Forms.NumericUpDown nudPageCount;
        private System.Windows.Forms.NumericUpDown nudFragmentacaoReorganize;
        private System.Windows.Forms.NumericUpDown nudFragmentacaoRebuild;
        private System.Windows.Forms.Label lblPageCount;
        private System.Windows.Forms.Label lblReorganize;
        private System.Windows.Forms.Label lblRebuild;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.Label lblAviso;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Panel pnlTopo;
        private System.Windows.Forms.Panel pnlOpcoes;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtLog = new System.Windows.Forms.TextBox();
            this.btnIniciar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.chkTabelasPDV = new System.Windows.Forms.CheckBox();
            this.chkCriarIndices = new System.Windows.Forms.CheckBox();
            this.chkReconstruirIndices = new System.Windows.Forms.CheckBox();
            this.chkAtualizarEstatisticas = new System.Windows.Forms.CheckBox();
            this.nudPageCount = new System.Windows.Forms.NumericUpDown();
            this.nudFragmentacaoReorganize = new System.Windows.Forms.NumericUpDown();
            this.nudFragmentacaoRebuild = new System.Windows.Forms.NumericUpDown();
            this.lblPageCount = new System.Windows.Forms.Label();
            this.lblReorganize = new System.Windows.Forms.Label();
            this.lblRebuild = new System.Windows.Forms.Label();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.lblAviso = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.pnlTopo = new System.Windows.Forms.Panel();
            this.pnlOpcoes = new System.Windows.Forms.Panel();

            ((System.ComponentModel.ISupportInitialize)this.nudPageCount).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nudFragmentacaoReorganize).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nudFragmentacaoRebuild).BeginInit();
            this.pnlTopo.SuspendLayout();
            this.pnlOpcoes.SuspendLayout();
            this.SuspendLayout();

            // txtLog
            this.txtLog.BackColor = System.Drawing.Color.White;
            this.txtLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLog.Font = new System.Drawing.Font("Consolas", 9F);
            this.txtLog.Location = new System.Drawing.Point(0, 202);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLog.Size = new System.Drawing.Size(884, 359);
            this.txtLog.TabIndex = 2;

            // btnIniciar
            this.btnIniciar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnIniciar.BackColor = System.Drawing.Color.FromArgb(35, 122, 87);
            this.btnIniciar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIniciar.ForeColor = System.Drawing.Color.White;
            this.btnIniciar.Location = new System.Drawing.Point(644, 23);
            this.btnIniciar.Name = "btnIniciar";
            this.btnIniciar.Size = new System.Drawing.Size(106, 34);
            this.btnIniciar.TabIndex = 2;
            this.btnIniciar.Text = "Iniciar";
            this.btnIniciar.UseVisualStyleBackColor = false;
            this.btnIniciar.Click += new System.EventHandler(this.btnIniciar_Click);

            // btnCancelar
            this.btnCancelar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancelar.Enabled = false;
            this.btnCancelar.Location = new System.Drawing.Point(756, 23);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(106, 34);
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);

            // chkTabelasPDV
            this.chkTabelasPDV.AutoSize = true;
            this.chkTabelasPDV.Location = new System.Drawing.Point(18, 17);
            this.chkTabelasPDV.Name = "chkTabelasPDV";
            this.chkTabelasPDV.Size = new System.Drawing.Size(239, 17);
            this.chkTabelasPDV.TabIndex = 0;
            this.chkTabelasPDV.Text = "Executar somente nas principais tabelas do PDV";
            this.chkTabelasPDV.UseVisualStyleBackColor = true;

            // chkCriarIndices
            this.chkCriarIndices.AutoSize = true;
            this.chkCriarIndices.Location = new System.Drawing.Point(18, 43);
            this.chkCriarIndices.Name = "chkCriarIndices";
            this.chkCriarIndices.Size = new System.Drawing.Size(195, 17);
            this.chkCriarIndices.TabIndex = 1;
            this.chkCriarIndices.Text = "Criar indices recomendados do PDV";
            this.chkCriarIndices.UseVisualStyleBackColor = true;

            // chkReconstruirIndices
            this.chkReconstruirIndices.AutoSize = true;
            this.chkReconstruirIndices.Location = new System.Drawing.Point(18, 69);
            this.chkReconstruirIndices.Name = "chkReconstruirIndices";
            this.chkReconstruirIndices.Size = new System.Drawing.Size(276, 17);
            this.chkReconstruirIndices.TabIndex = 2;
            this.chkReconstruirIndices.Text = "Permitir REBUILD em indices muito fragmentados";
            this.chkReconstruirIndices.UseVisualStyleBackColor = true;

            // chkAtualizarEstatisticas
            this.chkAtualizarEstatisticas.AutoSize = true;
            this.chkAtualizarEstatisticas.Location = new System.Drawing.Point(18, 95);
            this.chkAtualizarEstatisticas.Name = "chkAtualizarEstatisticas";
            this.chkAtualizarEstatisticas.Size = new System.Drawing.Size(127, 17);
            this.chkAtualizarEstatisticas.TabIndex = 3;
            this.chkAtualizarEstatisticas.Text = "Atualizar estatisticas";
            this.chkAtualizarEstatisticas.UseVisualStyleBackColor = true;

            // nudPageCount
            this.nudPageCount.Location = new System.Drawing.Point(505, 15);
            this.nudPageCount.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudPageCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudPageCount.Name = "nudPageCount";
            this.nudPageCount.Size = new System.Drawing.Size(90, 20);
            this.nudPageCount.TabIndex = 4;
            this.nudPageCount.Value = new decimal(new int[] { 100, 0, 0, 0 });

            // nudFragmentacaoReorganize
            this.nudFragmentacaoReorganize.DecimalPlaces = 2;
            this.nudFragmentacaoReorganize.Location = new System.Drawing.Point(505, 42);
            this.nudFragmentacaoReorganize.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudFragmentacaoReorganize.Name = "nudFragmentacaoReorganize";
            this.nudFragmentacaoReorganize.Size = new System.Drawing.Size(90, 20);
            this.nudFragmentacaoReorganize.TabIndex = 6;
            this.nudFragmentacaoReorganize.Value = new decimal(new int[] { 5, 0, 0, 0 });

            // nudFragmentacaoRebuild
            this.nudFragmentacaoRebuild.DecimalPlaces = 2;
            this.nudFragmentacaoRebuild.Location = new System.Drawing.Point(505, 69);
            this.nudFragmentacaoRebuild.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudFragmentacaoRebuild.Name = "nudFragmentacaoRebuild";
            this.nudFragmentacaoRebuild.Size = new System.Drawing.Size(90, 20);
            this.nudFragmentacaoRebuild.TabIndex = 8;
            this.nudFragmentacaoRebuild.Value = new decimal(new int[] { 30, 0, 0, 0 });

            // lblPageCount
            this.lblPageCount.AutoSize = true;
            this.lblPageCount.Location = new System.Drawing.Point(354, 17);
            this.lblPageCount.Name = "lblPageCount";
            this.lblPageCount.Size = new System.Drawing.Size(145, 13);
            this.lblPageCount.TabIndex = 3;
            this.lblPageCount.Text = "Minimo de paginas do indice";

            // lblReorganize
            this.lblReorganize.AutoSize = true;
            this.lblReorganize.Location = new System.Drawing.Point(354, 44);
            this.lblReorganize.Name = "lblReorganize";
            this.lblReorganize.Size = new System.Drawing.Size(132, 13);
            this.lblReorganize.TabIndex = 5;
            this.lblReorganize.Text = "REORGANIZE a partir de %";

            // lblRebuild
            this.lblRebuild.AutoSize = true;
            this.lblRebuild.Location = new System.Drawing.Point(354, 71);
            this.lblRebuild.Name = "lblRebuild";
            this.lblRebuild.Size = new System.Drawing.Size(104, 13);
            this.lblRebuild.TabIndex = 7;
            this.lblRebuild.Text = "REBUILD a partir de %";

            // lblTitulo
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Bold);
            this.lblTitulo.Location = new System.Drawing.Point(14, 18);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(250, 25);
            this.lblTitulo.TabIndex = 0;
            this.lblTitulo.Text = "Manutencao de indices SQL";

            // lblAviso
            this.lblAviso.AutoSize = true;
            this.lblAviso.ForeColor = System.Drawing.Color.FromArgb(140, 80, 0);
            this.lblAviso.Location = new System.Drawing.Point(17, 48);
            this.lblAviso.Name = "lblAviso";
            this.lblAviso.Size = new System.Drawing.Size(481, 13);
            this.lblAviso.TabIndex = 1;
            this.lblAviso.Text = "Execute fora do horario de venda. A rotina evita apagar indices e registra tudo em LogReindexacao.";

            // progressBar
            this.progressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar.Location = new System.Drawing.Point(0, 561);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(884, 20);
            this.progressBar.TabIndex = 3;

            // pnlTopo
            this.pnlTopo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlTopo.Controls.Add(this.lblTitulo);
            this.pnlTopo.Controls.Add(this.lblAviso);
            this.pnlTopo.Controls.Add(this.btnIniciar);
            this.pnlTopo.Controls.Add(this.btnCancelar);
            this.pnlTopo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopo.Location = new System.Drawing.Point(0, 0);
            this.pnlTopo.Name = "pnlTopo";
            this.pnlTopo.Size = new System.Drawing.Size(884, 76);
            this.pnlTopo.TabIndex = 0;

            // pnlOpcoes
            this.pnlOpcoes.Controls.Add(this.chkTabelasPDV);
            this.pnlOpcoes.Controls.Add(this.chkCriarIndices);
            this.pnlOpcoes.Controls.Add(this.chkReconstruirIndices);
            this.pnlOpcoes.Controls.Add(this.chkAtualizarEstatisticas);
            this.pnlOpcoes.Controls.Add(this.lblPageCount);
            this.pnlOpcoes.Controls.Add(this.nudPageCount);
            this.pnlOpcoes.Controls.Add(this.lblReorganize);
            this.pnlOpcoes.Controls.Add(this.nudFragmentacaoReorganize);
            this.pnlOpcoes.Controls.Add(this.lblRebuild);
            this.pnlOpcoes.Controls.Add(this.nudFragmentacaoRebuild);
            this.pnlOpcoes.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOpcoes.Location = new System.Drawing.Point(0, 76);
            this.pnlOpcoes.Name = "pnlOpcoes";
            this.pnlOpcoes.Size = new System.Drawing.Size(884, 126);
            this.pnlOpcoes.TabIndex = 1;

            // Reindexar
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 581);
            this.Controls.Add(this.txtLog);
            this.Controls.Add(this.pnlOpcoes);
            this.Controls.Add(this.pnlTopo);
            this.Controls.Add(this.progressBar);
            this.MinimumSize = new System.Drawing.Size(820, 520);
            this.Name = "Reindexar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reindexar Banco de Dados";
            this.Load += new System.EventHandler(this.Reindexar_Load);

            ((System.ComponentModel.ISupportInitialize)this.nudPageCount).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.nudFragmentacaoReorganize).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.nudFragmentacaoRebuild).EndInit();
            this.pnlTopo.ResumeLayout(false);
            this.pnlTopo.PerformLayout();
            this.pnlOpcoes.ResumeLayout(false);
            this.pnlOpcoes.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
