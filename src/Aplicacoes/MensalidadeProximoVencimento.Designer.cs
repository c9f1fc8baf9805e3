namespace Principal.Aplicacoes
{
    partial class MensalidadeProximoVencimento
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MensalidadeProximoVencimento));
            this.pnlCard = new System.Windows.Forms.Panel();
            this.lblQuantidadeTitulos = new System.Windows.Forms.Label();
            this.lblIconeAlerta = new System.Windows.Forms.Label();
            this.lblValorTotal = new System.Windows.Forms.Label();
            this.lblTituloValor = new System.Windows.Forms.Label();
            this.btnPagarAgora = new ServicosWin.RJButton();
            this.lblAtencao = new System.Windows.Forms.Label();
            this.lblVencimento = new System.Windows.Forms.Label();
            this.txbCliente = new System.Windows.Forms.TextBox();
            this.lblTituloCliente = new System.Windows.Forms.Label();
            this.btnFechar = new ServicosWin.RJButton();
            this.lblInfoPix = new System.Windows.Forms.Label();
            this.pnlCard.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlCard
            // 
            this.pnlCard.BackColor = System.Drawing.Color.White;
            this.pnlCard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCard.Controls.Add(this.lblQuantidadeTitulos);
            this.pnlCard.Controls.Add(this.lblIconeAlerta);
            this.pnlCard.Controls.Add(this.lblValorTotal);
            this.pnlCard.Controls.Add(this.lblTituloValor);
            this.pnlCard.Location = new System.Drawing.Point(30, 80);
            this.pnlCard.Name = "pnlCard";
            this.pnlCard.Size = new System.Drawing.Size(470, 150);
            this.pnlCard.TabIndex = 0;
            this.pnlCard.Visible = false;
            // 
            // lblQuantidadeTitulos
            // 
            this.lblQuantidadeTitulos.AutoSize = true;
            this.lblQuantidadeTitulos.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblQuantidadeTitulos.ForeColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.lblQuantidadeTitulos.Location = new System.Drawing.Point(130, 110);
            this.lblQuantidadeTitulos.Name = "lblQuantidadeTitulos";
            this.lblQuantidadeTitulos.Size = new System.Drawing.Size(148, 19);
            this.lblQuantidadeTitulos.TabIndex = 3;
            this.lblQuantidadeTitulos.Text = "1 título(s) em aberto(s)";
            this.lblQuantidadeTitulos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIconeAlerta
            // 
            this.lblIconeAlerta.Font = new System.Drawing.Font("Segoe UI", 36F, System.Drawing.FontStyle.Bold);
            this.lblIconeAlerta.ForeColor = System.Drawing.Color.FromArgb(255, 87, 34);
            this.lblIconeAlerta.Location = new System.Drawing.Point(14, 33);
            this.lblIconeAlerta.Name = "lblIconeAlerta";
            this.lblIconeAlerta.Size = new System.Drawing.Size(100, 90);
            this.lblIconeAlerta.TabIndex = 2;
            this.lblIconeAlerta.Text = "⚠";
            this.lblIconeAlerta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblValorTotal
            // 
            this.lblValorTotal.Font = new System.Drawing.Font("Segoe UI", 32F, System.Drawing.FontStyle.Bold);
            this.lblValorTotal.ForeColor = System.Drawing.Color.FromArgb(211, 47, 47);
            this.lblValorTotal.Location = new System.Drawing.Point(120, 50);
            this.lblValorTotal.Name = "lblValorTotal";
            this.lblValorTotal.Size = new System.Drawing.Size(330, 60);
            this.lblValorTotal.TabIndex = 1;
            this.lblValorTotal.Text = "R$ 0,00";
            this.lblValorTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTituloValor
            // 
            this.lblTituloValor.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblTituloValor.ForeColor = System.Drawing.Color.FromArgb(33, 33, 33);
            this.lblTituloValor.Location = new System.Drawing.Point(120, 20);
            this.lblTituloValor.Name = "lblTituloValor";
            this.lblTituloValor.Size = new System.Drawing.Size(330, 25);
            this.lblTituloValor.TabIndex = 0;
            this.lblTituloValor.Text = "💰 VALOR TOTAL EM ABERTO";
            this.lblTituloValor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnPagarAgora
            // 
            this.btnPagarAgora.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.btnPagarAgora.BackgroundColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.btnPagarAgora.BorderColor = System.Drawing.Color.PaleVioletRed;
            this.btnPagarAgora.BorderRadius = 25;
            this.btnPagarAgora.BorderSize = 0;
            this.btnPagarAgora.FlatAppearance.BorderSize = 0;
            this.btnPagarAgora.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPagarAgora.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.btnPagarAgora.ForeColor = System.Drawing.Color.White;
            this.btnPagarAgora.Location = new System.Drawing.Point(30, 250);
            this.btnPagarAgora.Name = "btnPagarAgora";
            this.btnPagarAgora.Size = new System.Drawing.Size(470, 50);
            this.btnPagarAgora.TabIndex = 1;
            this.btnPagarAgora.Text = "💳 PAGAR AGORA VIA PIX";
            this.btnPagarAgora.TextColor = System.Drawing.Color.White;
            this.btnPagarAgora.UseVisualStyleBackColor = false;
            this.btnPagarAgora.Visible = false;
            this.btnPagarAgora.Click += new System.EventHandler(this.btnPagarAgora_Click);
            // 
            // lblAtencao
            // 
            this.lblAtencao.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Bold);
            this.lblAtencao.ForeColor = System.Drawing.Color.FromArgb(211, 47, 47);
            this.lblAtencao.Location = new System.Drawing.Point(30, 320);
            this.lblAtencao.Name = "lblAtencao";
            this.lblAtencao.Size = new System.Drawing.Size(470, 30);
            this.lblAtencao.TabIndex = 2;
            this.lblAtencao.Text = "⚠ ATENÇÃO";
            this.lblAtencao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAtencao.Visible = false;
            // 
            // lblVencimento
            // 
            this.lblVencimento.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblVencimento.ForeColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lblVencimento.Location = new System.Drawing.Point(30, 355);
            this.lblVencimento.Name = "lblVencimento";
            this.lblVencimento.Size = new System.Drawing.Size(470, 70);
            this.lblVencimento.TabIndex = 3;
            this.lblVencimento.Text = "Após 5 dias de atraso no vencimento,\r\no sistema será temporariamente suspenso.\r\nPor favor, regularize sua situação.";
            this.lblVencimento.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblVencimento.Visible = false;
            // 
            // txbCliente
            // 
            this.txbCliente.BackColor = System.Drawing.Color.White;
            this.txbCliente.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txbCliente.Enabled = false;
            this.txbCliente.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.txbCliente.ForeColor = System.Drawing.Color.FromArgb(33, 33, 33);
            this.txbCliente.Location = new System.Drawing.Point(30, 45);
            this.txbCliente.Name = "txbCliente";
            this.txbCliente.ReadOnly = true;
            this.txbCliente.Size = new System.Drawing.Size(470, 22);
            this.txbCliente.TabIndex = 4;
            this.txbCliente.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbCliente.Visible = false;
            // 
            // lblTituloCliente
            // 
            this.lblTituloCliente.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblTituloCliente.ForeColor = System.Drawing.Color.FromArgb(21, 100, 148);
            this.lblTituloCliente.Location = new System.Drawing.Point(30, 20);
            this.lblTituloCliente.Name = "lblTituloCliente";
            this.lblTituloCliente.Size = new System.Drawing.Size(470, 20);
            this.lblTituloCliente.TabIndex = 5;
            this.lblTituloCliente.Text = "👤 CLIENTE";
            this.lblTituloCliente.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTituloCliente.Visible = false;
            // 
            // btnFechar
            // 
            this.btnFechar.BackColor = System.Drawing.Color.FromArgb(158, 158, 158);
            this.btnFechar.BackgroundColor = System.Drawing.Color.FromArgb(158, 158, 158);
            this.btnFechar.BorderColor = System.Drawing.Color.PaleVioletRed;
            this.btnFechar.BorderRadius = 20;
            this.btnFechar.BorderSize = 0;
            this.btnFechar.FlatAppearance.BorderSize = 0;
            this.btnFechar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFechar.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnFechar.ForeColor = System.Drawing.Color.White;
            this.btnFechar.Location = new System.Drawing.Point(190, 480);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(150, 40);
            this.btnFechar.TabIndex = 6;
            this.btnFechar.Text = "✖ Fechar";
            this.btnFechar.TextColor = System.Drawing.Color.White;
            this.btnFechar.UseVisualStyleBackColor = false;
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // lblInfoPix
            // 
            this.lblInfoPix.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Italic);
            this.lblInfoPix.ForeColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.lblInfoPix.Location = new System.Drawing.Point(30, 435);
            this.lblInfoPix.Name = "lblInfoPix";
            this.lblInfoPix.Size = new System.Drawing.Size(470, 35);
            this.lblInfoPix.TabIndex = 7;
            this.lblInfoPix.Text = "✓ Pagamento instantâneo via PIX\r\n✓ Confirmação automática após pagamento";
            this.lblInfoPix.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblInfoPix.Visible = false;
            // 
            // MensalidadeProximoVencimento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.ClientSize = new System.Drawing.Size(530, 535);
            this.Controls.Add(this.lblInfoPix);
            this.Controls.Add(this.btnFechar);
            this.Controls.Add(this.lblTituloCliente);
            this.Controls.Add(this.txbCliente);
            this.Controls.Add(this.lblVencimento);
            this.Controls.Add(this.lblAtencao);
            this.Controls.Add(this.btnPagarAgora);
            this.Controls.Add(this.pnlCard);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MensalidadeProximoVencimento";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "💳 Pagamento de Mensalidades - ObvaNo";
            this.Load += new System.EventHandler(this.MensalidadeProximoVencimento_Load);
            this.pnlCard.ResumeLayout(false);
            this.pnlCard.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel pnlCard;
        private System.Windows.Forms.Label lblValorTotal;
        private System.Windows.Forms.Label lblTituloValor;
        private System.Windows.Forms.Label lblIconeAlerta;
        private System.Windows.Forms.Label lblQuantidadeTitulos;
        private ServicosWin.RJButton btnPagarAgora;
        private System.Windows.Forms.Label lblAtencao;
        private System.Windows.Forms.Label lblVencimento;
        private System.Windows.Forms.TextBox txbCliente;
        private System.Windows.Forms.Label lblTituloCliente;
        private ServicosWin.RJButton btnFechar;
        private System.Windows.Forms.Label lblInfoPix;
    }
}
