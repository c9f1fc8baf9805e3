// Designer part of AgendamentoEtiquetas.

namespace Principal
{
    partial class AgendamentoEtiquetas
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.lblProduto = new System.Windows.Forms.Label();
            this.lblPrecos = new System.Windows.Forms.Label();
            this.lblUsuario = new System.Windows.Forms.Label();
            this.cmbUsuario = new System.Windows.Forms.ComboBox();
            this.lblQuantidadeEtiquetas = new System.Windows.Forms.Label();
            this.nudQuantidade = new System.Windows.Forms.NumericUpDown();
            this.btnAgendar = new System.Windows.Forms.Button();
            this.btnNaoAgendar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudQuantidade)).BeginInit();
            this.SuspendLayout();
            // 
            // lblProduto
            // 
            this.lblProduto.Location = new System.Drawing.Point(12, 10);
            this.lblProduto.Size = new System.Drawing.Size(436, 13);
            this.lblProduto.Text = "";
            this.lblProduto.AutoSize = true;
            this.lblProduto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblProduto.Name = "lblProduto";
            this.lblProduto.TabIndex = 0;
            // 
            // lblPrecos
            // 
            this.lblPrecos.Location = new System.Drawing.Point(12, 30);
            this.lblPrecos.Size = new System.Drawing.Size(436, 13);
            this.lblPrecos.Text = "";
            this.lblPrecos.AutoSize = true;
            this.lblPrecos.Name = "lblPrecos";
            this.lblPrecos.TabIndex = 1;
            // 
            // lblUsuario
            // 
            this.lblUsuario.Location = new System.Drawing.Point(12, 56);
            this.lblUsuario.Text = "Agendar a etiqueta na fila do usuário";
            this.lblUsuario.AutoSize = true;
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.TabIndex = 2;
            // 
            // cmbUsuario
            // 
            this.cmbUsuario.Location = new System.Drawing.Point(12, 72);
            this.cmbUsuario.Size = new System.Drawing.Size(200, 21);
            this.cmbUsuario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUsuario.FormattingEnabled = true;
            this.cmbUsuario.Name = "cmbUsuario";
            this.cmbUsuario.TabIndex = 3;
            // 
            // lblQuantidadeEtiquetas
            // 
            this.lblQuantidadeEtiquetas.Location = new System.Drawing.Point(220, 56);
            this.lblQuantidadeEtiquetas.Text = "Quantidade de etiquetas";
            this.lblQuantidadeEtiquetas.AutoSize = true;
            this.lblQuantidadeEtiquetas.Name = "lblQuantidadeEtiquetas";
            this.lblQuantidadeEtiquetas.TabIndex = 4;
            // 
            // nudQuantidade
            // 
            this.nudQuantidade.Location = new System.Drawing.Point(220, 72);
            this.nudQuantidade.Size = new System.Drawing.Size(80, 20);
            this.nudQuantidade.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudQuantidade.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.nudQuantidade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudQuantidade.Name = "nudQuantidade";
            this.nudQuantidade.TabIndex = 5;
            // 
            // btnAgendar
            // 
            this.btnAgendar.Location = new System.Drawing.Point(244, 180);
            this.btnAgendar.Size = new System.Drawing.Size(100, 23);
            this.btnAgendar.Text = "Agendar";
            this.btnAgendar.UseVisualStyleBackColor = true;
            this.btnAgendar.Name = "btnAgendar";
            this.btnAgendar.TabIndex = 6;
            this.btnAgendar.Click += new System.EventHandler(this.btnAgendar_Click);
            // 
            // btnNaoAgendar
            // 
            this.btnNaoAgendar.Location = new System.Drawing.Point(350, 180);
            this.btnNaoAgendar.Size = new System.Drawing.Size(100, 23);
            this.btnNaoAgendar.Text = "Não Agendar";
            this.btnNaoAgendar.UseVisualStyleBackColor = true;
            this.btnNaoAgendar.Name = "btnNaoAgendar";
            this.btnNaoAgendar.TabIndex = 7;
            this.btnNaoAgendar.Click += new System.EventHandler(this.btnNaoAgendar_Click);
            // 
            // AgendamentoEtiquetas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 220);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Agendamento de Etiquetas";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.AcceptButton = this.btnAgendar;
            this.CancelButton = this.btnNaoAgendar;
            this.Controls.Add(this.btnNaoAgendar);
            this.Controls.Add(this.btnAgendar);
            this.Controls.Add(this.nudQuantidade);
            this.Controls.Add(this.lblQuantidadeEtiquetas);
            this.Controls.Add(this.cmbUsuario);
            this.Controls.Add(this.lblUsuario);
            this.Controls.Add(this.lblPrecos);
            this.Controls.Add(this.lblProduto);
            this.Name = "AgendamentoEtiquetas";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AgendamentoEtiquetas_KeyDown);
            this.Load += new System.EventHandler(this.AgendamentoEtiquetas_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudQuantidade)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblProduto;
        private System.Windows.Forms.Label lblPrecos;
        private System.Windows.Forms.Label lblUsuario;
        private System.Windows.Forms.ComboBox cmbUsuario;
        private System.Windows.Forms.Label lblQuantidadeEtiquetas;
        private System.Windows.Forms.NumericUpDown nudQuantidade;
        private System.Windows.Forms.Button btnAgendar;
        private System.Windows.Forms.Button btnNaoAgendar;
    }
}
