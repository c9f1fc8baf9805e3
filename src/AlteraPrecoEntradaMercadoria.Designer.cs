// Designer part of AlteraPrecoEntradaMercadoria.

namespace Principal
{
    partial class AlteraPrecoEntradaMercadoria
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.lblProduto = new System.Windows.Forms.Label();
            this.lblQtd = new System.Windows.Forms.Label();
            this.txbQuantidade = new System.Windows.Forms.TextBox();
            this.lblNcmCad = new System.Windows.Forms.Label();
            this.txbNCM = new System.Windows.Forms.TextBox();
            this.lblNcmNota = new System.Windows.Forms.Label();
            this.txbNCMXML = new System.Windows.Forms.TextBox();
            this.lblTrib = new System.Windows.Forms.Label();
            this.txbTributacao = new System.Windows.Forms.TextBox();
            this.lblAvisoNCM = new System.Windows.Forms.Label();
            this.lblCusto = new System.Windows.Forms.Label();
            this.txbCusto = new System.Windows.Forms.TextBox();
            this.lblMargem = new System.Windows.Forms.Label();
            this.txbMargem = new System.Windows.Forms.TextBox();
            this.lblVenda = new System.Windows.Forms.Label();
            this.txbPrecoVenda = new System.Windows.Forms.TextBox();
            this.lblPrazo = new System.Windows.Forms.Label();
            this.txbPrecoPrazo = new System.Windows.Forms.TextBox();
            this.grpValidade = new System.Windows.Forms.GroupBox();
            this.lblLote = new System.Windows.Forms.Label();
            this.txbLote = new System.Windows.Forms.TextBox();
            this.lblValidade = new System.Windows.Forms.Label();
            this.dtpValidade = new System.Windows.Forms.DateTimePicker();
            this.btnConfirmar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.grpValidade.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblProduto
            // 
            this.lblProduto.Location = new System.Drawing.Point(12, 10);
            this.lblProduto.Size = new System.Drawing.Size(536, 13);
            this.lblProduto.Text = "";
            this.lblProduto.AutoSize = true;
            this.lblProduto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblProduto.Name = "lblProduto";
            this.lblProduto.TabIndex = 0;
            // 
            // lblQtd
            // 
            this.lblQtd.Location = new System.Drawing.Point(12, 32);
            this.lblQtd.Text = "Quantidade";
            this.lblQtd.AutoSize = true;
            this.lblQtd.Name = "lblQtd";
            this.lblQtd.TabIndex = 1;
            // 
            // txbQuantidade
            // 
            this.txbQuantidade.Location = new System.Drawing.Point(12, 48);
            this.txbQuantidade.Size = new System.Drawing.Size(90, 20);
            this.txbQuantidade.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbQuantidade.ReadOnly = true;
            this.txbQuantidade.TabStop = false;
            this.txbQuantidade.Name = "txbQuantidade";
            this.txbQuantidade.TabIndex = 2;
            // 
            // lblNcmCad
            // 
            this.lblNcmCad.Location = new System.Drawing.Point(110, 32);
            this.lblNcmCad.Text = "NCM do cadastro";
            this.lblNcmCad.AutoSize = true;
            this.lblNcmCad.Name = "lblNcmCad";
            this.lblNcmCad.TabIndex = 3;
            // 
            // txbNCM
            // 
            this.txbNCM.Location = new System.Drawing.Point(110, 48);
            this.txbNCM.Size = new System.Drawing.Size(100, 20);
            this.txbNCM.ReadOnly = true;
            this.txbNCM.TabStop = false;
            this.txbNCM.Name = "txbNCM";
            this.txbNCM.TabIndex = 4;
            // 
            // lblNcmNota
            // 
            this.lblNcmNota.Location = new System.Drawing.Point(218, 32);
            this.lblNcmNota.Text = "NCM da nota";
            this.lblNcmNota.AutoSize = true;
            this.lblNcmNota.Name = "lblNcmNota";
            this.lblNcmNota.TabIndex = 5;
            // 
            // txbNCMXML
            // 
            this.txbNCMXML.Location = new System.Drawing.Point(218, 48);
            this.txbNCMXML.Size = new System.Drawing.Size(100, 20);
            this.txbNCMXML.ReadOnly = true;
            this.txbNCMXML.TabStop = false;
            this.txbNCMXML.Name = "txbNCMXML";
            this.txbNCMXML.TabIndex = 6;
            // 
            // lblTrib
            // 
            this.lblTrib.Location = new System.Drawing.Point(326, 32);
            this.lblTrib.Text = "Tributação";
            this.lblTrib.AutoSize = true;
            this.lblTrib.Name = "lblTrib";
            this.lblTrib.TabIndex = 7;
            // 
            // txbTributacao
            // 
            this.txbTributacao.Location = new System.Drawing.Point(326, 48);
            this.txbTributacao.Size = new System.Drawing.Size(222, 20);
            this.txbTributacao.ReadOnly = true;
            this.txbTributacao.TabStop = false;
            this.txbTributacao.Name = "txbTributacao";
            this.txbTributacao.TabIndex = 8;
            // 
            // lblAvisoNCM
            // 
            this.lblAvisoNCM.Location = new System.Drawing.Point(12, 72);
            this.lblAvisoNCM.Size = new System.Drawing.Size(536, 13);
            this.lblAvisoNCM.Text = "O NCM da nota é diferente do NCM do cadastro.";
            this.lblAvisoNCM.AutoSize = true;
            this.lblAvisoNCM.ForeColor = System.Drawing.Color.Red;
            this.lblAvisoNCM.Visible = false;
            this.lblAvisoNCM.Name = "lblAvisoNCM";
            this.lblAvisoNCM.TabIndex = 9;
            // 
            // lblCusto
            // 
            this.lblCusto.Location = new System.Drawing.Point(12, 94);
            this.lblCusto.Text = "Custo Unitário";
            this.lblCusto.AutoSize = true;
            this.lblCusto.Name = "lblCusto";
            this.lblCusto.TabIndex = 10;
            // 
            // txbCusto
            // 
            this.txbCusto.Location = new System.Drawing.Point(12, 110);
            this.txbCusto.Size = new System.Drawing.Size(100, 20);
            this.txbCusto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbCusto.Name = "txbCusto";
            this.txbCusto.TabIndex = 11;
            this.txbCusto.Leave += new System.EventHandler(this.txbCusto_Leave);
            // 
            // lblMargem
            // 
            this.lblMargem.Location = new System.Drawing.Point(120, 94);
            this.lblMargem.Text = "Markup %";
            this.lblMargem.AutoSize = true;
            this.lblMargem.Name = "lblMargem";
            this.lblMargem.TabIndex = 12;
            // 
            // txbMargem
            // 
            this.txbMargem.Location = new System.Drawing.Point(120, 110);
            this.txbMargem.Size = new System.Drawing.Size(80, 20);
            this.txbMargem.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbMargem.Name = "txbMargem";
            this.txbMargem.TabIndex = 13;
            this.txbMargem.Leave += new System.EventHandler(this.txbMargem_Leave);
            // 
            // lblVenda
            // 
            this.lblVenda.Location = new System.Drawing.Point(208, 94);
            this.lblVenda.Text = "Novo Preço à Vista";
            this.lblVenda.AutoSize = true;
            this.lblVenda.Name = "lblVenda";
            this.lblVenda.TabIndex = 14;
            // 
            // txbPrecoVenda
            // 
            this.txbPrecoVenda.Location = new System.Drawing.Point(208, 110);
            this.txbPrecoVenda.Size = new System.Drawing.Size(110, 20);
            this.txbPrecoVenda.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbPrecoVenda.Name = "txbPrecoVenda";
            this.txbPrecoVenda.TabIndex = 15;
            this.txbPrecoVenda.Leave += new System.EventHandler(this.txbPrecoVenda_Leave);
            // 
            // lblPrazo
            // 
            this.lblPrazo.Location = new System.Drawing.Point(326, 94);
            this.lblPrazo.Text = "Novo Preço a Prazo";
            this.lblPrazo.AutoSize = true;
            this.lblPrazo.Name = "lblPrazo";
            this.lblPrazo.TabIndex = 16;
            // 
            // txbPrecoPrazo
            // 
            this.txbPrecoPrazo.Location = new System.Drawing.Point(326, 110);
            this.txbPrecoPrazo.Size = new System.Drawing.Size(110, 20);
            this.txbPrecoPrazo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbPrecoPrazo.Name = "txbPrecoPrazo";
            this.txbPrecoPrazo.TabIndex = 17;
            // 
            // grpValidade
            // 
            this.grpValidade.Controls.Add(this.dtpValidade);
            this.grpValidade.Controls.Add(this.lblValidade);
            this.grpValidade.Controls.Add(this.txbLote);
            this.grpValidade.Controls.Add(this.lblLote);
            this.grpValidade.Location = new System.Drawing.Point(12, 140);
            this.grpValidade.Size = new System.Drawing.Size(536, 60);
            this.grpValidade.Text = "Lote e Validade";
            this.grpValidade.Name = "grpValidade";
            this.grpValidade.TabIndex = 18;
            // 
            // lblLote
            // 
            this.lblLote.Location = new System.Drawing.Point(8, 18);
            this.lblLote.Text = "Lote";
            this.lblLote.AutoSize = true;
            this.lblLote.Name = "lblLote";
            this.lblLote.TabIndex = 19;
            // 
            // txbLote
            // 
            this.txbLote.Location = new System.Drawing.Point(8, 32);
            this.txbLote.Size = new System.Drawing.Size(150, 20);
            this.txbLote.MaxLength = 30;
            this.txbLote.Name = "txbLote";
            this.txbLote.TabIndex = 20;
            // 
            // lblValidade
            // 
            this.lblValidade.Location = new System.Drawing.Point(166, 18);
            this.lblValidade.Text = "Validade";
            this.lblValidade.AutoSize = true;
            this.lblValidade.Name = "lblValidade";
            this.lblValidade.TabIndex = 21;
            // 
            // dtpValidade
            // 
            this.dtpValidade.Location = new System.Drawing.Point(166, 32);
            this.dtpValidade.Size = new System.Drawing.Size(120, 20);
            this.dtpValidade.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpValidade.ShowCheckBox = true;
            this.dtpValidade.Checked = false;
            this.dtpValidade.Name = "dtpValidade";
            this.dtpValidade.TabIndex = 22;
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.Location = new System.Drawing.Point(344, 260);
            this.btnConfirmar.Size = new System.Drawing.Size(100, 23);
            this.btnConfirmar.Text = "Confirmar";
            this.btnConfirmar.UseVisualStyleBackColor = true;
            this.btnConfirmar.Name = "btnConfirmar";
            this.btnConfirmar.TabIndex = 23;
            this.btnConfirmar.Click += new System.EventHandler(this.btnConfirmar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(450, 260);
            this.btnCancelar.Size = new System.Drawing.Size(100, 23);
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.TabIndex = 24;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // AlteraPrecoEntradaMercadoria
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 300);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Preço do Item da Entrada";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.CancelButton = this.btnCancelar;
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnConfirmar);
            this.Controls.Add(this.grpValidade);
            this.Controls.Add(this.txbPrecoPrazo);
            this.Controls.Add(this.lblPrazo);
            this.Controls.Add(this.txbPrecoVenda);
            this.Controls.Add(this.lblVenda);
            this.Controls.Add(this.txbMargem);
            this.Controls.Add(this.lblMargem);
            this.Controls.Add(this.txbCusto);
            this.Controls.Add(this.lblCusto);
            this.Controls.Add(this.lblAvisoNCM);
            this.Controls.Add(this.txbTributacao);
            this.Controls.Add(this.lblTrib);
            this.Controls.Add(this.txbNCMXML);
            this.Controls.Add(this.lblNcmNota);
            this.Controls.Add(this.txbNCM);
            this.Controls.Add(this.lblNcmCad);
            this.Controls.Add(this.txbQuantidade);
            this.Controls.Add(this.lblQtd);
            this.Controls.Add(this.lblProduto);
            this.Name = "AlteraPrecoEntradaMercadoria";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AlteraPrecoEntradaMercadoria_KeyDown);
            this.Load += new System.EventHandler(this.AlteraPrecoEntradaMercadoria_Load);
            this.grpValidade.ResumeLayout(false);
            this.grpValidade.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblProduto;
        private System.Windows.Forms.Label lblQtd;
        private System.Windows.Forms.TextBox txbQuantidade;
        private System.Windows.Forms.Label lblNcmCad;
        private System.Windows.Forms.TextBox txbNCM;
        private System.Windows.Forms.Label lblNcmNota;
        private System.Windows.Forms.TextBox txbNCMXML;
        private System.Windows.Forms.Label lblTrib;
        private System.Windows.Forms.TextBox txbTributacao;
        private System.Windows.Forms.Label lblAvisoNCM;
        private System.Windows.Forms.Label lblCusto;
        private System.Windows.Forms.TextBox txbCusto;
        private System.Windows.Forms.Label lblMargem;
        private System.Windows.Forms.TextBox txbMargem;
        private System.Windows.Forms.Label lblVenda;
        private System.Windows.Forms.TextBox txbPrecoVenda;
        private System.Windows.Forms.Label lblPrazo;
        private System.Windows.Forms.TextBox txbPrecoPrazo;
        private System.Windows.Forms.GroupBox grpValidade;
        private System.Windows.Forms.Label lblLote;
        private System.Windows.Forms.TextBox txbLote;
        private System.Windows.Forms.Label lblValidade;
        private System.Windows.Forms.DateTimePicker dtpValidade;
        private System.Windows.Forms.Button btnConfirmar;
        private System.Windows.Forms.Button btnCancelar;
    }
}
