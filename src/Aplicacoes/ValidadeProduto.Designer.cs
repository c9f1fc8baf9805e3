// Designer part of ValidadeProduto.

namespace Principal.Aplicacoes
{
    partial class ValidadeProduto
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.lblProduto = new System.Windows.Forms.Label();
            this.lblLote = new System.Windows.Forms.Label();
            this.txbLote = new System.Windows.Forms.TextBox();
            this.lblValidade = new System.Windows.Forms.Label();
            this.dtpValidade = new System.Windows.Forms.DateTimePicker();
            this.btnInserir = new System.Windows.Forms.Button();
            this.btnExcluir = new System.Windows.Forms.Button();
            this.dgvDados = new System.Windows.Forms.DataGridView();
            this.Lote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataValidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dias = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataLancamento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblQuantidade = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDados)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblProduto
            // 
            this.lblProduto.Location = new System.Drawing.Point(8, 8);
            this.lblProduto.Size = new System.Drawing.Size(560, 13);
            this.lblProduto.Text = "";
            this.lblProduto.AutoSize = true;
            this.lblProduto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblProduto.Name = "lblProduto";
            this.lblProduto.TabIndex = 0;
            // 
            // lblLote
            // 
            this.lblLote.Location = new System.Drawing.Point(8, 28);
            this.lblLote.Text = "Lote";
            this.lblLote.AutoSize = true;
            this.lblLote.Name = "lblLote";
            this.lblLote.TabIndex = 1;
            // 
            // txbLote
            // 
            this.txbLote.Location = new System.Drawing.Point(8, 44);
            this.txbLote.Size = new System.Drawing.Size(150, 20);
            this.txbLote.MaxLength = 30;
            this.txbLote.Name = "txbLote";
            this.txbLote.TabIndex = 2;
            // 
            // lblValidade
            // 
            this.lblValidade.Location = new System.Drawing.Point(166, 28);
            this.lblValidade.Text = "Validade";
            this.lblValidade.AutoSize = true;
            this.lblValidade.Name = "lblValidade";
            this.lblValidade.TabIndex = 3;
            // 
            // dtpValidade
            // 
            this.dtpValidade.Location = new System.Drawing.Point(166, 44);
            this.dtpValidade.Size = new System.Drawing.Size(100, 20);
            this.dtpValidade.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpValidade.Name = "dtpValidade";
            this.dtpValidade.TabIndex = 4;
            // 
            // btnInserir
            // 
            this.btnInserir.Location = new System.Drawing.Point(274, 43);
            this.btnInserir.Size = new System.Drawing.Size(90, 23);
            this.btnInserir.Text = "Inserir";
            this.btnInserir.UseVisualStyleBackColor = true;
            this.btnInserir.Name = "btnInserir";
            this.btnInserir.TabIndex = 5;
            this.btnInserir.Click += new System.EventHandler(this.btnInserir_Click);
            // 
            // btnExcluir
            // 
            this.btnExcluir.Location = new System.Drawing.Point(370, 43);
            this.btnExcluir.Size = new System.Drawing.Size(90, 23);
            this.btnExcluir.Text = "Excluir";
            this.btnExcluir.UseVisualStyleBackColor = true;
            this.btnExcluir.Name = "btnExcluir";
            this.btnExcluir.TabIndex = 6;
            this.btnExcluir.Click += new System.EventHandler(this.btnExcluir_Click);
            // 
            // dgvDados
            // 
            this.dgvDados.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Lote,
            this.DataValidade,
            this.Dias,
            this.DataLancamento});
            this.dgvDados.Location = new System.Drawing.Point(8, 72);
            this.dgvDados.Size = new System.Drawing.Size(584, 298);
            this.dgvDados.AllowUserToAddRows = false;
            this.dgvDados.AllowUserToDeleteRows = false;
            this.dgvDados.ReadOnly = true;
            this.dgvDados.RowHeadersVisible = false;
            this.dgvDados.MultiSelect = false;
            this.dgvDados.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDados.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDados.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDados.Name = "dgvDados";
            this.dgvDados.TabIndex = 7;
            // 
            // Lote
            // 
            this.Lote.HeaderText = "Lote";
            this.Lote.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Lote.Name = "Lote";
            // 
            // DataValidade
            // 
            this.DataValidade.HeaderText = "Validade";
            this.DataValidade.Width = 90;
            this.DataValidade.Name = "DataValidade";
            // 
            // Dias
            // 
            this.Dias.HeaderText = "Dias p/ Vencer";
            this.Dias.Width = 100;
            this.Dias.Name = "Dias";
            // 
            // DataLancamento
            // 
            this.DataLancamento.HeaderText = "Lançamento";
            this.DataLancamento.Width = 120;
            this.DataLancamento.Name = "DataLancamento";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblQuantidade});
            this.statusStrip1.Location = new System.Drawing.Point(0, 378);
            this.statusStrip1.Size = new System.Drawing.Size(600, 22);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 8;
            // 
            // lblQuantidade
            // 
            this.lblQuantidade.Text = "";
            this.lblQuantidade.Name = "lblQuantidade";
            // 
            // ValidadeProduto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Validade do Produto";
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.dgvDados);
            this.Controls.Add(this.btnExcluir);
            this.Controls.Add(this.btnInserir);
            this.Controls.Add(this.dtpValidade);
            this.Controls.Add(this.lblValidade);
            this.Controls.Add(this.txbLote);
            this.Controls.Add(this.lblLote);
            this.Controls.Add(this.lblProduto);
            this.Name = "ValidadeProduto";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ValidadeProduto_KeyDown);
            this.Load += new System.EventHandler(this.ValidadeProduto_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDados)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblProduto;
        private System.Windows.Forms.Label lblLote;
        private System.Windows.Forms.TextBox txbLote;
        private System.Windows.Forms.Label lblValidade;
        private System.Windows.Forms.DateTimePicker dtpValidade;
        private System.Windows.Forms.Button btnInserir;
        private System.Windows.Forms.Button btnExcluir;
        private System.Windows.Forms.DataGridView dgvDados;
        private System.Windows.Forms.DataGridViewTextBoxColumn Lote;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataValidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dias;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataLancamento;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblQuantidade;
    }
}
