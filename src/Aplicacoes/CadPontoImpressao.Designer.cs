// Designer part of CadPontoImpressao.

namespace Principal.Aplicacoes
{
    partial class CadPontoImpressao
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolGravar = new System.Windows.Forms.ToolStripButton();
            this.toolExcluir = new System.Windows.Forms.ToolStripButton();
            this.toolLimpar = new System.Windows.Forms.ToolStripButton();
            this.lblCodigo = new System.Windows.Forms.Label();
            this.txbCodigo = new System.Windows.Forms.TextBox();
            this.lblDescricao = new System.Windows.Forms.Label();
            this.txbDescricao = new System.Windows.Forms.TextBox();
            this.dgvDados = new System.Windows.Forms.DataGridView();
            this.Codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Descricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblQuantidade = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDados)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolGravar,
            this.toolExcluir,
            this.toolLimpar});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Size = new System.Drawing.Size(300, 25);
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabIndex = 0;
            // 
            // toolGravar
            // 
            this.toolGravar.Text = "Gravar";
            this.toolGravar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolGravar.ToolTipText = "Gravar";
            this.toolGravar.Name = "toolGravar";
            this.toolGravar.Click += new System.EventHandler(this.toolGravar_Click);
            // 
            // toolExcluir
            // 
            this.toolExcluir.Text = "Excluir";
            this.toolExcluir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolExcluir.ToolTipText = "Excluir";
            this.toolExcluir.Name = "toolExcluir";
            this.toolExcluir.Click += new System.EventHandler(this.toolExcluir_Click);
            // 
            // toolLimpar
            // 
            this.toolLimpar.Text = "Limpar";
            this.toolLimpar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolLimpar.ToolTipText = "Limpar";
            this.toolLimpar.Name = "toolLimpar";
            this.toolLimpar.Click += new System.EventHandler(this.toolLimpar_Click);
            // 
            // lblCodigo
            // 
            this.lblCodigo.Location = new System.Drawing.Point(8, 32);
            this.lblCodigo.Text = "Código";
            this.lblCodigo.AutoSize = true;
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.TabIndex = 1;
            // 
            // txbCodigo
            // 
            this.txbCodigo.Location = new System.Drawing.Point(8, 48);
            this.txbCodigo.Size = new System.Drawing.Size(70, 20);
            this.txbCodigo.ReadOnly = true;
            this.txbCodigo.TabStop = false;
            this.txbCodigo.Name = "txbCodigo";
            this.txbCodigo.TabIndex = 2;
            // 
            // lblDescricao
            // 
            this.lblDescricao.Location = new System.Drawing.Point(84, 32);
            this.lblDescricao.Text = "Descrição";
            this.lblDescricao.AutoSize = true;
            this.lblDescricao.Name = "lblDescricao";
            this.lblDescricao.TabIndex = 3;
            // 
            // txbDescricao
            // 
            this.txbDescricao.Location = new System.Drawing.Point(84, 48);
            this.txbDescricao.Size = new System.Drawing.Size(428, 20);
            this.txbDescricao.MaxLength = 60;
            this.txbDescricao.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbDescricao.Name = "txbDescricao";
            this.txbDescricao.TabIndex = 4;
            // 
            // dgvDados
            // 
            this.dgvDados.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Codigo,
            this.Descricao});
            this.dgvDados.Location = new System.Drawing.Point(8, 78);
            this.dgvDados.Size = new System.Drawing.Size(504, 292);
            this.dgvDados.AllowUserToAddRows = false;
            this.dgvDados.AllowUserToDeleteRows = false;
            this.dgvDados.ReadOnly = true;
            this.dgvDados.RowHeadersVisible = false;
            this.dgvDados.MultiSelect = false;
            this.dgvDados.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDados.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDados.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDados.Name = "dgvDados";
            this.dgvDados.TabIndex = 5;
            this.dgvDados.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDados_CellClick);
            // 
            // Codigo
            // 
            this.Codigo.HeaderText = "Código";
            this.Codigo.Width = 70;
            this.Codigo.Name = "Codigo";
            // 
            // Descricao
            // 
            this.Descricao.HeaderText = "Descrição";
            this.Descricao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Descricao.Name = "Descricao";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblQuantidade});
            this.statusStrip1.Location = new System.Drawing.Point(0, 378);
            this.statusStrip1.Size = new System.Drawing.Size(520, 22);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 6;
            // 
            // lblQuantidade
            // 
            this.lblQuantidade.Text = "";
            this.lblQuantidade.Name = "lblQuantidade";
            // 
            // CadPontoImpressao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 400);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cadastro de Ponto de Impressão";
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.dgvDados);
            this.Controls.Add(this.txbDescricao);
            this.Controls.Add(this.lblDescricao);
            this.Controls.Add(this.txbCodigo);
            this.Controls.Add(this.lblCodigo);
            this.Controls.Add(this.toolStrip1);
            this.Name = "CadPontoImpressao";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CadPontoImpressao_KeyDown);
            this.Load += new System.EventHandler(this.CadPontoImpressao_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDados)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolGravar;
        private System.Windows.Forms.ToolStripButton toolExcluir;
        private System.Windows.Forms.ToolStripButton toolLimpar;
        private System.Windows.Forms.Label lblCodigo;
        private System.Windows.Forms.TextBox txbCodigo;
        private System.Windows.Forms.Label lblDescricao;
        private System.Windows.Forms.TextBox txbDescricao;
        private System.Windows.Forms.DataGridView dgvDados;
        private System.Windows.Forms.DataGridViewTextBoxColumn Codigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Descricao;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblQuantidade;
    }
}
