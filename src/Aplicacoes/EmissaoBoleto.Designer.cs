namespace Principal.Aplicacoes
{
    partial class EmissaoBoleto
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            panel1 = new System.Windows.Forms.Panel();
            label2 = new System.Windows.Forms.Label();
            lblVenda = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            cmbBoleto = new System.Windows.Forms.ComboBox();
            dgvTitulos = new System.Windows.Forms.DataGridView();
            Titulo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Vencimento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Valor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            NossoNumero = new System.Windows.Forms.DataGridViewTextBoxColumn();
            btnEmitir = new System.Windows.Forms.Button();
            btnSair = new System.Windows.Forms.Button();
            lblStatus = new System.Windows.Forms.Label();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvTitulos).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            panel1.Controls.Add(label2);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(520, 35);
            panel1.TabIndex = 0;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label2.ForeColor = System.Drawing.Color.White;
            label2.Location = new System.Drawing.Point(12, 8);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(200, 21);
            label2.TabIndex = 0;
            label2.Text = "EMISSÃO DE BOLETO";
            // 
            // lblVenda
            // 
            lblVenda.AutoSize = true;
            lblVenda.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblVenda.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            lblVenda.Location = new System.Drawing.Point(12, 45);
            lblVenda.Name = "lblVenda";
            lblVenda.Size = new System.Drawing.Size(50, 17);
            lblVenda.TabIndex = 1;
            lblVenda.Text = "Venda:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            label1.Location = new System.Drawing.Point(12, 72);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(150, 17);
            label1.TabIndex = 2;
            label1.Text = "Configuração do boleto:";
            // 
            // cmbBoleto
            // 
            cmbBoleto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbBoleto.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmbBoleto.FormattingEnabled = true;
            cmbBoleto.Location = new System.Drawing.Point(15, 92);
            cmbBoleto.Name = "cmbBoleto";
            cmbBoleto.Size = new System.Drawing.Size(490, 25);
            cmbBoleto.TabIndex = 0;
            // 
            // dgvTitulos
            // 
            dgvTitulos.AllowUserToAddRows = false;
            dgvTitulos.AllowUserToDeleteRows = false;
            dgvTitulos.AllowUserToResizeRows = false;
            dgvTitulos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dgvTitulos.BackgroundColor = System.Drawing.Color.White;
            dgvTitulos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvTitulos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { Titulo, Vencimento, Valor, NossoNumero });
            dgvTitulos.Location = new System.Drawing.Point(15, 128);
            dgvTitulos.MultiSelect = false;
            dgvTitulos.Name = "dgvTitulos";
            dgvTitulos.ReadOnly = true;
            dgvTitulos.RowHeadersVisible = false;
            dgvTitulos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgvTitulos.Size = new System.Drawing.Size(490, 160);
            dgvTitulos.TabIndex = 1;
            // 
            // Titulo
            // 
            Titulo.HeaderText = "Título";
            Titulo.Name = "Titulo";
            Titulo.ReadOnly = true;
            // 
            // Vencimento
            // 
            Vencimento.HeaderText = "Vencimento";
            Vencimento.Name = "Vencimento";
            Vencimento.ReadOnly = true;
            // 
            // Valor
            // 
            Valor.HeaderText = "Valor";
            Valor.Name = "Valor";
            Valor.ReadOnly = true;
            // 
            // NossoNumero
            // 
            NossoNumero.HeaderText = "Nosso Número";
            NossoNumero.Name = "NossoNumero";
            NossoNumero.ReadOnly = true;
            // 
            // btnEmitir
            // 
            btnEmitir.BackColor = System.Drawing.Color.FromArgb(46, 204, 113);
            btnEmitir.Cursor = System.Windows.Forms.Cursors.Hand;
            btnEmitir.FlatAppearance.BorderSize = 0;
            btnEmitir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnEmitir.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnEmitir.ForeColor = System.Drawing.Color.White;
            btnEmitir.Location = new System.Drawing.Point(15, 300);
            btnEmitir.Name = "btnEmitir";
            btnEmitir.Size = new System.Drawing.Size(120, 50);
            btnEmitir.TabIndex = 2;
            btnEmitir.Text = "✔ Emitir\r\n(F3)";
            btnEmitir.UseVisualStyleBackColor = false;
            btnEmitir.Click += btnEmitir_Click;
            // 
            // btnSair
            // 
            btnSair.BackColor = System.Drawing.Color.FromArgb(149, 165, 166);
            btnSair.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSair.FlatAppearance.BorderSize = 0;
            btnSair.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSair.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnSair.ForeColor = System.Drawing.Color.White;
            btnSair.Location = new System.Drawing.Point(405, 300);
            btnSair.Name = "btnSair";
            btnSair.Size = new System.Drawing.Size(100, 50);
            btnSair.TabIndex = 3;
            btnSair.Text = "✖ Sair\r\n(ESC)";
            btnSair.UseVisualStyleBackColor = false;
            btnSair.Click += btnSair_Click;
            // 
            // lblStatus
            // 
            lblStatus.AutoSize = true;
            lblStatus.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblStatus.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            lblStatus.Location = new System.Drawing.Point(145, 317);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new System.Drawing.Size(0, 17);
            lblStatus.TabIndex = 4;
            // 
            // EmissaoBoleto
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            ClientSize = new System.Drawing.Size(520, 365);
            ControlBox = false;
            Controls.Add(lblStatus);
            Controls.Add(btnSair);
            Controls.Add(btnEmitir);
            Controls.Add(dgvTitulos);
            Controls.Add(cmbBoleto);
            Controls.Add(label1);
            Controls.Add(lblVenda);
            Controls.Add(panel1);
            KeyPreview = true;
            Name = "EmissaoBoleto";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Emissão de Boleto";
            Load += EmissaoBoleto_Load;
            KeyDown += EmissaoBoleto_KeyDown;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgvTitulos).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblVenda;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbBoleto;
        private System.Windows.Forms.DataGridView dgvTitulos;
        private System.Windows.Forms.DataGridViewTextBoxColumn Titulo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Vencimento;
        private System.Windows.Forms.DataGridViewTextBoxColumn Valor;
        private System.Windows.Forms.DataGridViewTextBoxColumn NossoNumero;
        private System.Windows.Forms.Button btnEmitir;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.Label lblStatus;
    }
}
