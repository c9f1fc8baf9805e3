namespace Principal.Etiquetas
{
    partial class ConfiguracaoEtiqueta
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.lblModelo = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbTipoPreco = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txbPeso = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txbDataFabricacao = new Principal.txtDataBranco();
            this.label4 = new System.Windows.Forms.Label();
            this.txbDataValidade = new Principal.txtDataBranco();
            this.btnGravar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(384, 34);
            this.panel1.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(8, 7);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(190, 20);
            this.label6.TabIndex = 0;
            this.label6.Text = "Configuração da Etiqueta";
            // 
            // lblModelo
            // 
            this.lblModelo.AutoSize = true;
            this.lblModelo.Location = new System.Drawing.Point(12, 44);
            this.lblModelo.Name = "lblModelo";
            this.lblModelo.Size = new System.Drawing.Size(45, 13);
            this.lblModelo.TabIndex = 11;
            this.lblModelo.Text = "Modelo:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Tipo de Preço";
            // 
            // cmbTipoPreco
            // 
            this.cmbTipoPreco.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoPreco.FormattingEnabled = true;
            this.cmbTipoPreco.Items.AddRange(new object[] { "VENDA", "PROMOCAO", "GELADO" });
            this.cmbTipoPreco.Location = new System.Drawing.Point(130, 69);
            this.cmbTipoPreco.Name = "cmbTipoPreco";
            this.cmbTipoPreco.Size = new System.Drawing.Size(150, 21);
            this.cmbTipoPreco.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 102);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Peso";
            // 
            // txbPeso
            // 
            this.txbPeso.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbPeso.Location = new System.Drawing.Point(130, 99);
            this.txbPeso.MaxLength = 20;
            this.txbPeso.Name = "txbPeso";
            this.txbPeso.Size = new System.Drawing.Size(150, 20);
            this.txbPeso.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 131);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Data Fabricação";
            // 
            // txbDataFabricacao
            // 
            this.txbDataFabricacao.Location = new System.Drawing.Point(130, 128);
            this.txbDataFabricacao.MaxLength = 10;
            this.txbDataFabricacao.Name = "txbDataFabricacao";
            this.txbDataFabricacao.Size = new System.Drawing.Size(100, 20);
            this.txbDataFabricacao.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 160);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "Data Validade";
            // 
            // txbDataValidade
            // 
            this.txbDataValidade.Location = new System.Drawing.Point(130, 157);
            this.txbDataValidade.MaxLength = 10;
            this.txbDataValidade.Name = "txbDataValidade";
            this.txbDataValidade.Size = new System.Drawing.Size(100, 20);
            this.txbDataValidade.TabIndex = 3;
            // 
            // btnGravar
            // 
            this.btnGravar.BackColor = System.Drawing.Color.Navy;
            this.btnGravar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGravar.ForeColor = System.Drawing.Color.White;
            this.btnGravar.Location = new System.Drawing.Point(130, 196);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new System.Drawing.Size(120, 25);
            this.btnGravar.TabIndex = 4;
            this.btnGravar.Text = "Gravar (F3)";
            this.btnGravar.UseVisualStyleBackColor = false;
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(256, 196);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(110, 25);
            this.btnCancelar.TabIndex = 5;
            this.btnCancelar.Text = "Cancelar (ESC)";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // ConfiguracaoEtiqueta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            this.ClientSize = new System.Drawing.Size(384, 236);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnGravar);
            this.Controls.Add(this.txbDataValidade);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txbDataFabricacao);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txbPeso);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbTipoPreco);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblModelo);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfiguracaoEtiqueta";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuração da Etiqueta";
            this.Load += new System.EventHandler(this.ConfiguracaoEtiqueta_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConfiguracaoEtiqueta_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblModelo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbTipoPreco;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txbPeso;
        private System.Windows.Forms.Label label3;
        private Principal.txtDataBranco txbDataFabricacao;
        private System.Windows.Forms.Label label4;
        private Principal.txtDataBranco txbDataValidade;
        private System.Windows.Forms.Button btnGravar;
        private System.Windows.Forms.Button btnCancelar;
    }
}
