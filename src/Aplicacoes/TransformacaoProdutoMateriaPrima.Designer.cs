namespace Principal.Aplicacoes
{
    partial class TransformacaoProdutoMateriaPrima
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransformacaoProdutoMateriaPrima));
            this.groupVincular = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txbQuantidade = new txtQtd();
            this.txbBuscaProduto = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txbFatoraConversao = new txtQtd();
            this.label2 = new System.Windows.Forms.Label();
            this.txbCodProduto = new System.Windows.Forms.TextBox();
            this.txbNomeProduto = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txbBuscaProdutoMP = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txbCodProdutoMP = new System.Windows.Forms.TextBox();
            this.txbDescricaoProdutoMP = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salvarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sairToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolGravar = new System.Windows.Forms.ToolStripButton();
            this.btnGravar = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupVincular.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupVincular
            // 
            this.groupVincular.BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            this.groupVincular.Controls.Add(this.label1);
            this.groupVincular.Controls.Add(this.txbQuantidade);
            this.groupVincular.Controls.Add(this.txbBuscaProduto);
            this.groupVincular.Controls.Add(this.label4);
            this.groupVincular.Controls.Add(this.txbFatoraConversao);
            this.groupVincular.Controls.Add(this.label2);
            this.groupVincular.Controls.Add(this.txbCodProduto);
            this.groupVincular.Controls.Add(this.txbNomeProduto);
            this.groupVincular.ForeColor = System.Drawing.Color.Black;
            this.groupVincular.Location = new System.Drawing.Point(165, 39);
            this.groupVincular.Name = "groupVincular";
            this.groupVincular.Size = new System.Drawing.Size(497, 100);
            this.groupVincular.TabIndex = 0;
            this.groupVincular.TabStop = false;
            this.groupVincular.Text = "Transformar";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 108;
            this.label1.Text = "Quantidade";
            // 
            // txbQuantidade
            // 
            this.txbQuantidade.Location = new System.Drawing.Point(78, 71);
            this.txbQuantidade.Name = "txbQuantidade";
            this.txbQuantidade.Size = new System.Drawing.Size(100, 20);
            this.txbQuantidade.TabIndex = 4;
            this.txbQuantidade.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txbBuscaProduto
            // 
            this.txbBuscaProduto.BackColor = System.Drawing.SystemColors.Window;
            this.txbBuscaProduto.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbBuscaProduto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txbBuscaProduto.Location = new System.Drawing.Point(78, 23);
            this.txbBuscaProduto.Name = "txbBuscaProduto";
            this.txbBuscaProduto.Size = new System.Drawing.Size(233, 20);
            this.txbBuscaProduto.TabIndex = 3;
            this.txbBuscaProduto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbBuscaProduto_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(285, 74);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 13);
            this.label4.TabIndex = 106;
            this.label4.Text = "Fator de Conversão";
            // 
            // txbFatoraConversao
            // 
            this.txbFatoraConversao.Location = new System.Drawing.Point(391, 71);
            this.txbFatoraConversao.Name = "txbFatoraConversao";
            this.txbFatoraConversao.Size = new System.Drawing.Size(100, 20);
            this.txbFatoraConversao.TabIndex = 5;
            this.txbFatoraConversao.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(31, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 103;
            this.label2.Text = "Produto";
            // 
            // txbCodProduto
            // 
            this.txbCodProduto.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.txbCodProduto.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbCodProduto.Enabled = false;
            this.txbCodProduto.Location = new System.Drawing.Point(78, 45);
            this.txbCodProduto.Name = "txbCodProduto";
            this.txbCodProduto.Size = new System.Drawing.Size(53, 20);
            this.txbCodProduto.TabIndex = 101;
            // 
            // txbNomeProduto
            // 
            this.txbNomeProduto.BackColor = System.Drawing.Color.White;
            this.txbNomeProduto.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbNomeProduto.Enabled = false;
            this.txbNomeProduto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txbNomeProduto.Location = new System.Drawing.Point(131, 45);
            this.txbNomeProduto.Name = "txbNomeProduto";
            this.txbNomeProduto.Size = new System.Drawing.Size(360, 20);
            this.txbNomeProduto.TabIndex = 102;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            this.groupBox1.Controls.Add(this.txbBuscaProdutoMP);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txbCodProdutoMP);
            this.groupBox1.Controls.Add(this.txbDescricaoProdutoMP);
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(165, 147);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(497, 77);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Materia Prima";
            // 
            // txbBuscaProdutoMP
            // 
            this.txbBuscaProdutoMP.BackColor = System.Drawing.SystemColors.Window;
            this.txbBuscaProdutoMP.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbBuscaProdutoMP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txbBuscaProdutoMP.Location = new System.Drawing.Point(77, 23);
            this.txbBuscaProdutoMP.Name = "txbBuscaProdutoMP";
            this.txbBuscaProdutoMP.Size = new System.Drawing.Size(233, 20);
            this.txbBuscaProdutoMP.TabIndex = 1;
            this.txbBuscaProdutoMP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbBuscaProdutoMP_KeyDown);
            this.txbBuscaProdutoMP.Leave += new System.EventHandler(this.txbBuscaProdutoMP_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(12, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 13);
            this.label3.TabIndex = 103;
            this.label3.Text = "Produto MP";
            // 
            // txbCodProdutoMP
            // 
            this.txbCodProdutoMP.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.txbCodProdutoMP.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbCodProdutoMP.Enabled = false;
            this.txbCodProdutoMP.Location = new System.Drawing.Point(77, 45);
            this.txbCodProdutoMP.Name = "txbCodProdutoMP";
            this.txbCodProdutoMP.Size = new System.Drawing.Size(53, 20);
            this.txbCodProdutoMP.TabIndex = 101;
            // 
            // txbDescricaoProdutoMP
            // 
            this.txbDescricaoProdutoMP.BackColor = System.Drawing.Color.White;
            this.txbDescricaoProdutoMP.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbDescricaoProdutoMP.Enabled = false;
            this.txbDescricaoProdutoMP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txbDescricaoProdutoMP.Location = new System.Drawing.Point(130, 45);
            this.txbDescricaoProdutoMP.Name = "txbDescricaoProdutoMP";
            this.txbDescricaoProdutoMP.Size = new System.Drawing.Size(360, 20);
            this.txbDescricaoProdutoMP.TabIndex = 102;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Location = new System.Drawing.Point(41, -1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(632, 29);
            this.panel2.TabIndex = 119;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(246, 5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(168, 20);
            this.label6.TabIndex = 110;
            this.label6.Text = "TRANSFORMAÇÃO";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(674, 24);
            this.menuStrip1.TabIndex = 625;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            // 
            // menuToolStripMenuItem
            // 
            this.menuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.salvarToolStripMenuItem,
            this.sairToolStripMenuItem});
            this.menuToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.menuToolStripMenuItem.Name = "menuToolStripMenuItem";
            this.menuToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.menuToolStripMenuItem.Text = "Acesso";
            // 
            // salvarToolStripMenuItem
            // 
            this.salvarToolStripMenuItem.Name = "salvarToolStripMenuItem";
            this.salvarToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.salvarToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.salvarToolStripMenuItem.Text = "Salvar";
            this.salvarToolStripMenuItem.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // sairToolStripMenuItem
            // 
            this.sairToolStripMenuItem.Name = "sairToolStripMenuItem";
            this.sairToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.sairToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.sairToolStripMenuItem.Text = "Sair";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(16, 17);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolGravar});
            this.toolStrip1.Location = new System.Drawing.Point(1, -1);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(32, 25);
            this.toolStrip1.TabIndex = 626;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolGravar
            // 
            this.toolGravar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolGravar.BackgroundImage")));
            this.toolGravar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.toolGravar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.toolGravar.Image = ((System.Drawing.Image)(resources.GetObject("toolGravar.Image")));
            this.toolGravar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolGravar.Margin = new System.Windows.Forms.Padding(5, 1, 1, 1);
            this.toolGravar.Name = "toolGravar";
            this.toolGravar.Size = new System.Drawing.Size(23, 23);
            this.toolGravar.Text = "toolStripButton1";
            this.toolGravar.ToolTipText = "Gravar";
            this.toolGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // btnGravar
            // 
            this.btnGravar.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnGravar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGravar.ForeColor = System.Drawing.Color.White;
            this.btnGravar.Location = new System.Drawing.Point(495, 228);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new System.Drawing.Size(167, 37);
            this.btnGravar.TabIndex = 6;
            this.btnGravar.Text = "Gravar";
            this.btnGravar.UseVisualStyleBackColor = false;
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Location = new System.Drawing.Point(12, 45);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(137, 149);
            this.panel1.TabIndex = 120;
            // 
            // TransformacaoProdutoMateriaPrima
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            this.ClientSize = new System.Drawing.Size(674, 277);
            this.Controls.Add(this.btnGravar);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupVincular);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "TransformacaoProdutoMateriaPrima";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Transformação de Produtos em Matéria Prima";
            this.Load += new System.EventHandler(this.TransformacaoProdutoMateriaPrima_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TransformacaoProdutoMateriaPrima_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TransformacaoProdutoMateriaPrima_KeyPress);
            this.groupVincular.ResumeLayout(false);
            this.groupVincular.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupVincular;
        private System.Windows.Forms.TextBox txbBuscaProduto;
        private System.Windows.Forms.Label label4;
        private txtQtd txbFatoraConversao;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txbCodProduto;
        private System.Windows.Forms.TextBox txbNomeProduto;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txbBuscaProdutoMP;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txbCodProdutoMP;
        private System.Windows.Forms.TextBox txbDescricaoProdutoMP;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salvarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sairToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolGravar;
        private System.Windows.Forms.Button btnGravar;
        private System.Windows.Forms.Label label1;
        private txtQtd txbQuantidade;
    }
}
