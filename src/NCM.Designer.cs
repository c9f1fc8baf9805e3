// Designer part of NCM.

namespace Principal
{
    partial class NCM
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolGravar = new System.Windows.Forms.ToolStripButton();
            this.toolExcluir = new System.Windows.Forms.ToolStripButton();
            this.toolLimpar = new System.Windows.Forms.ToolStripButton();
            this.lblNCM = new System.Windows.Forms.Label();
            this.txbNCM = new System.Windows.Forms.TextBox();
            this.lblCEST = new System.Windows.Forms.Label();
            this.txbCEST = new System.Windows.Forms.TextBox();
            this.lblDescricao = new System.Windows.Forms.Label();
            this.txbDescricao = new System.Windows.Forms.TextBox();
            this.lblNac = new System.Windows.Forms.Label();
            this.txbAliqNac = new System.Windows.Forms.TextBox();
            this.lblImp = new System.Windows.Forms.Label();
            this.txbAliqImp = new System.Windows.Forms.TextBox();
            this.lblEst = new System.Windows.Forms.Label();
            this.txbAliqEst = new System.Windows.Forms.TextBox();
            this.lblPesquisa = new System.Windows.Forms.Label();
            this.txbPesquisa = new System.Windows.Forms.TextBox();
            this.dgvDados = new System.Windows.Forms.DataGridView();
            this.NCMCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Descricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CESTCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            // lblNCM
            // 
            this.lblNCM.Location = new System.Drawing.Point(8, 32);
            this.lblNCM.Text = "NCM";
            this.lblNCM.AutoSize = true;
            this.lblNCM.Name = "lblNCM";
            this.lblNCM.TabIndex = 1;
            // 
            // txbNCM
            // 
            this.txbNCM.Location = new System.Drawing.Point(8, 48);
            this.txbNCM.Size = new System.Drawing.Size(90, 20);
            this.txbNCM.MaxLength = 8;
            this.txbNCM.Name = "txbNCM";
            this.txbNCM.TabIndex = 2;
            this.txbNCM.Leave += new System.EventHandler(this.txbNCM_Leave);
            // 
            // lblCEST
            // 
            this.lblCEST.Location = new System.Drawing.Point(104, 32);
            this.lblCEST.Text = "CEST";
            this.lblCEST.AutoSize = true;
            this.lblCEST.Name = "lblCEST";
            this.lblCEST.TabIndex = 3;
            // 
            // txbCEST
            // 
            this.txbCEST.Location = new System.Drawing.Point(104, 48);
            this.txbCEST.Size = new System.Drawing.Size(80, 20);
            this.txbCEST.MaxLength = 7;
            this.txbCEST.Name = "txbCEST";
            this.txbCEST.TabIndex = 4;
            // 
            // lblDescricao
            // 
            this.lblDescricao.Location = new System.Drawing.Point(8, 76);
            this.lblDescricao.Text = "Descrição";
            this.lblDescricao.AutoSize = true;
            this.lblDescricao.Name = "lblDescricao";
            this.lblDescricao.TabIndex = 5;
            // 
            // txbDescricao
            // 
            this.txbDescricao.Location = new System.Drawing.Point(8, 92);
            this.txbDescricao.Size = new System.Drawing.Size(604, 20);
            this.txbDescricao.MaxLength = 900;
            this.txbDescricao.Name = "txbDescricao";
            this.txbDescricao.TabIndex = 6;
            // 
            // lblNac
            // 
            this.lblNac.Location = new System.Drawing.Point(8, 120);
            this.lblNac.Text = "Alíquota Nacional % (IBPT)";
            this.lblNac.AutoSize = true;
            this.lblNac.Name = "lblNac";
            this.lblNac.TabIndex = 7;
            // 
            // txbAliqNac
            // 
            this.txbAliqNac.Location = new System.Drawing.Point(8, 136);
            this.txbAliqNac.Size = new System.Drawing.Size(100, 20);
            this.txbAliqNac.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbAliqNac.Name = "txbAliqNac";
            this.txbAliqNac.TabIndex = 8;
            // 
            // lblImp
            // 
            this.lblImp.Location = new System.Drawing.Point(180, 120);
            this.lblImp.Text = "Alíquota Importado %";
            this.lblImp.AutoSize = true;
            this.lblImp.Name = "lblImp";
            this.lblImp.TabIndex = 9;
            // 
            // txbAliqImp
            // 
            this.txbAliqImp.Location = new System.Drawing.Point(180, 136);
            this.txbAliqImp.Size = new System.Drawing.Size(100, 20);
            this.txbAliqImp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbAliqImp.Name = "txbAliqImp";
            this.txbAliqImp.TabIndex = 10;
            // 
            // lblEst
            // 
            this.lblEst.Location = new System.Drawing.Point(340, 120);
            this.lblEst.Text = "Alíquota Estadual %";
            this.lblEst.AutoSize = true;
            this.lblEst.Name = "lblEst";
            this.lblEst.TabIndex = 11;
            // 
            // txbAliqEst
            // 
            this.txbAliqEst.Location = new System.Drawing.Point(340, 136);
            this.txbAliqEst.Size = new System.Drawing.Size(100, 20);
            this.txbAliqEst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbAliqEst.Name = "txbAliqEst";
            this.txbAliqEst.TabIndex = 12;
            // 
            // lblPesquisa
            // 
            this.lblPesquisa.Location = new System.Drawing.Point(8, 164);
            this.lblPesquisa.Text = "Pesquisa (Enter)";
            this.lblPesquisa.AutoSize = true;
            this.lblPesquisa.Name = "lblPesquisa";
            this.lblPesquisa.TabIndex = 13;
            // 
            // txbPesquisa
            // 
            this.txbPesquisa.Location = new System.Drawing.Point(100, 161);
            this.txbPesquisa.Size = new System.Drawing.Size(512, 20);
            this.txbPesquisa.Name = "txbPesquisa";
            this.txbPesquisa.TabIndex = 14;
            this.txbPesquisa.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbPesquisa_KeyDown);
            // 
            // dgvDados
            // 
            this.dgvDados.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NCMCol,
            this.Descricao,
            this.CESTCol});
            this.dgvDados.Location = new System.Drawing.Point(8, 188);
            this.dgvDados.Size = new System.Drawing.Size(604, 222);
            this.dgvDados.AllowUserToAddRows = false;
            this.dgvDados.AllowUserToDeleteRows = false;
            this.dgvDados.ReadOnly = true;
            this.dgvDados.RowHeadersVisible = false;
            this.dgvDados.MultiSelect = false;
            this.dgvDados.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDados.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDados.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDados.Name = "dgvDados";
            this.dgvDados.TabIndex = 15;
            this.dgvDados.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDados_CellClick);
            // 
            // NCMCol
            // 
            this.NCMCol.HeaderText = "NCM";
            this.NCMCol.Width = 90;
            this.NCMCol.Name = "NCMCol";
            // 
            // Descricao
            // 
            this.Descricao.HeaderText = "Descrição";
            this.Descricao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Descricao.Name = "Descricao";
            // 
            // CESTCol
            // 
            this.CESTCol.HeaderText = "CEST";
            this.CESTCol.Width = 70;
            this.CESTCol.Name = "CESTCol";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblQuantidade});
            this.statusStrip1.Location = new System.Drawing.Point(0, 418);
            this.statusStrip1.Size = new System.Drawing.Size(620, 22);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 16;
            // 
            // lblQuantidade
            // 
            this.lblQuantidade.Text = "";
            this.lblQuantidade.Name = "lblQuantidade";
            // 
            // NCM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 440);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cadastro de NCM";
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.dgvDados);
            this.Controls.Add(this.txbPesquisa);
            this.Controls.Add(this.lblPesquisa);
            this.Controls.Add(this.txbAliqEst);
            this.Controls.Add(this.lblEst);
            this.Controls.Add(this.txbAliqImp);
            this.Controls.Add(this.lblImp);
            this.Controls.Add(this.txbAliqNac);
            this.Controls.Add(this.lblNac);
            this.Controls.Add(this.txbDescricao);
            this.Controls.Add(this.lblDescricao);
            this.Controls.Add(this.txbCEST);
            this.Controls.Add(this.lblCEST);
            this.Controls.Add(this.txbNCM);
            this.Controls.Add(this.lblNCM);
            this.Controls.Add(this.toolStrip1);
            this.Name = "NCM";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NCM_KeyDown);
            this.Load += new System.EventHandler(this.NCM_Load);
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
        private System.Windows.Forms.Label lblNCM;
        private System.Windows.Forms.TextBox txbNCM;
        private System.Windows.Forms.Label lblCEST;
        private System.Windows.Forms.TextBox txbCEST;
        private System.Windows.Forms.Label lblDescricao;
        private System.Windows.Forms.TextBox txbDescricao;
        private System.Windows.Forms.Label lblNac;
        private System.Windows.Forms.TextBox txbAliqNac;
        private System.Windows.Forms.Label lblImp;
        private System.Windows.Forms.TextBox txbAliqImp;
        private System.Windows.Forms.Label lblEst;
        private System.Windows.Forms.TextBox txbAliqEst;
        private System.Windows.Forms.Label lblPesquisa;
        private System.Windows.Forms.TextBox txbPesquisa;
        private System.Windows.Forms.DataGridView dgvDados;
        private System.Windows.Forms.DataGridViewTextBoxColumn NCMCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn Descricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn CESTCol;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblQuantidade;
    }
}
