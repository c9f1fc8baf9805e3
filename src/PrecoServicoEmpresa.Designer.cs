// Designer part of PrecoServicoEmpresa.

namespace Principal
{
    partial class PrecoServicoEmpresa
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.lblServico = new System.Windows.Forms.Label();
            this.dgvPrecos = new System.Windows.Forms.DataGridView();
            this.CodEmp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Empresa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrecoCusto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrecoVenda = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Margem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnGravar = new System.Windows.Forms.Button();
            this.btnFechar = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblQuantidade = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrecos)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblServico
            // 
            this.lblServico.Location = new System.Drawing.Point(8, 8);
            this.lblServico.Size = new System.Drawing.Size(600, 13);
            this.lblServico.Text = "";
            this.lblServico.AutoSize = true;
            this.lblServico.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblServico.Name = "lblServico";
            this.lblServico.TabIndex = 0;
            // 
            // dgvPrecos
            // 
            this.dgvPrecos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CodEmp,
            this.Empresa,
            this.PrecoCusto,
            this.PrecoVenda,
            this.Margem});
            this.dgvPrecos.Location = new System.Drawing.Point(8, 28);
            this.dgvPrecos.Size = new System.Drawing.Size(624, 250);
            this.dgvPrecos.AllowUserToAddRows = false;
            this.dgvPrecos.AllowUserToDeleteRows = false;
            this.dgvPrecos.ReadOnly = false;
            this.dgvPrecos.RowHeadersVisible = false;
            this.dgvPrecos.MultiSelect = false;
            this.dgvPrecos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvPrecos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPrecos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvPrecos.Name = "dgvPrecos";
            this.dgvPrecos.TabIndex = 1;
            this.dgvPrecos.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPrecos_CellEndEdit);
            // 
            // CodEmp
            // 
            this.CodEmp.HeaderText = "Emp.";
            this.CodEmp.Width = 50;
            this.CodEmp.Name = "CodEmp";
            // 
            // Empresa
            // 
            this.Empresa.HeaderText = "Empresa";
            this.Empresa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Empresa.Name = "Empresa";
            // 
            // PrecoCusto
            // 
            this.PrecoCusto.HeaderText = "Custo";
            this.PrecoCusto.Width = 90;
            this.PrecoCusto.Name = "PrecoCusto";
            // 
            // PrecoVenda
            // 
            this.PrecoVenda.HeaderText = "Preço de Venda";
            this.PrecoVenda.Width = 100;
            this.PrecoVenda.Name = "PrecoVenda";
            // 
            // Margem
            // 
            this.Margem.HeaderText = "Margem %";
            this.Margem.Width = 80;
            this.Margem.Name = "Margem";
            // 
            // btnGravar
            // 
            this.btnGravar.Location = new System.Drawing.Point(444, 284);
            this.btnGravar.Size = new System.Drawing.Size(90, 23);
            this.btnGravar.Text = "Gravar";
            this.btnGravar.UseVisualStyleBackColor = true;
            this.btnGravar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.TabIndex = 2;
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new System.Drawing.Point(540, 284);
            this.btnFechar.Size = new System.Drawing.Size(90, 23);
            this.btnFechar.Text = "Fechar";
            this.btnFechar.UseVisualStyleBackColor = true;
            this.btnFechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.TabIndex = 3;
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblQuantidade});
            this.statusStrip1.Location = new System.Drawing.Point(0, 318);
            this.statusStrip1.Size = new System.Drawing.Size(640, 22);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 4;
            // 
            // lblQuantidade
            // 
            this.lblQuantidade.Text = "";
            this.lblQuantidade.Name = "lblQuantidade";
            // 
            // PrecoServicoEmpresa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 340);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Preços do Serviço por Empresa";
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnFechar);
            this.Controls.Add(this.btnGravar);
            this.Controls.Add(this.dgvPrecos);
            this.Controls.Add(this.lblServico);
            this.Name = "PrecoServicoEmpresa";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PrecoServicoEmpresa_KeyDown);
            this.Load += new System.EventHandler(this.PrecoServicoEmpresa_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrecos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblServico;
        private System.Windows.Forms.DataGridView dgvPrecos;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodEmp;
        private System.Windows.Forms.DataGridViewTextBoxColumn Empresa;
        private System.Windows.Forms.DataGridViewTextBoxColumn PrecoCusto;
        private System.Windows.Forms.DataGridViewTextBoxColumn PrecoVenda;
        private System.Windows.Forms.DataGridViewTextBoxColumn Margem;
        private System.Windows.Forms.Button btnGravar;
        private System.Windows.Forms.Button btnFechar;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblQuantidade;
    }
}
