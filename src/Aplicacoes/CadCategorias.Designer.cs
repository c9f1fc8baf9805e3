// Designer part of CadCategorias.

namespace Principal.Aplicacoes
{
    partial class CadCategorias
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolGravar = new System.Windows.Forms.ToolStripButton();
            this.toolExcluir = new System.Windows.Forms.ToolStripButton();
            this.toolLimpar = new System.Windows.Forms.ToolStripButton();
            this.treeCategorias = new System.Windows.Forms.TreeView();
            this.lblCodigo = new System.Windows.Forms.Label();
            this.txbCodigo = new System.Windows.Forms.TextBox();
            this.lblDescricao = new System.Windows.Forms.Label();
            this.txbDescricao = new System.Windows.Forms.TextBox();
            this.lblSuperior = new System.Windows.Forms.Label();
            this.txbSuperior = new System.Windows.Forms.TextBox();
            this.lblMargem = new System.Windows.Forms.Label();
            this.txbMargemLucro = new System.Windows.Forms.TextBox();
            this.chkInativo = new System.Windows.Forms.CheckBox();
            this.btnNovaCategoria = new System.Windows.Forms.Button();
            this.btnNovaSubcategoria = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblQuantidade = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip1.SuspendLayout();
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
            // treeCategorias
            // 
            this.treeCategorias.Location = new System.Drawing.Point(8, 32);
            this.treeCategorias.Size = new System.Drawing.Size(300, 398);
            this.treeCategorias.HideSelection = false;
            this.treeCategorias.Name = "treeCategorias";
            this.treeCategorias.TabIndex = 1;
            this.treeCategorias.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeCategorias_AfterSelect);
            // 
            // lblCodigo
            // 
            this.lblCodigo.Location = new System.Drawing.Point(320, 32);
            this.lblCodigo.Text = "Código";
            this.lblCodigo.AutoSize = true;
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.TabIndex = 2;
            // 
            // txbCodigo
            // 
            this.txbCodigo.Location = new System.Drawing.Point(320, 48);
            this.txbCodigo.Size = new System.Drawing.Size(70, 20);
            this.txbCodigo.ReadOnly = true;
            this.txbCodigo.TabStop = false;
            this.txbCodigo.Name = "txbCodigo";
            this.txbCodigo.TabIndex = 3;
            // 
            // lblDescricao
            // 
            this.lblDescricao.Location = new System.Drawing.Point(320, 76);
            this.lblDescricao.Text = "Descrição";
            this.lblDescricao.AutoSize = true;
            this.lblDescricao.Name = "lblDescricao";
            this.lblDescricao.TabIndex = 4;
            // 
            // txbDescricao
            // 
            this.txbDescricao.Location = new System.Drawing.Point(320, 92);
            this.txbDescricao.Size = new System.Drawing.Size(312, 20);
            this.txbDescricao.MaxLength = 60;
            this.txbDescricao.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbDescricao.Name = "txbDescricao";
            this.txbDescricao.TabIndex = 5;
            // 
            // lblSuperior
            // 
            this.lblSuperior.Location = new System.Drawing.Point(320, 120);
            this.lblSuperior.Text = "Categoria superior";
            this.lblSuperior.AutoSize = true;
            this.lblSuperior.Name = "lblSuperior";
            this.lblSuperior.TabIndex = 6;
            // 
            // txbSuperior
            // 
            this.txbSuperior.Location = new System.Drawing.Point(320, 136);
            this.txbSuperior.Size = new System.Drawing.Size(312, 20);
            this.txbSuperior.ReadOnly = true;
            this.txbSuperior.TabStop = false;
            this.txbSuperior.Name = "txbSuperior";
            this.txbSuperior.TabIndex = 7;
            // 
            // lblMargem
            // 
            this.lblMargem.Location = new System.Drawing.Point(320, 164);
            this.lblMargem.Text = "Margem de Lucro %";
            this.lblMargem.AutoSize = true;
            this.lblMargem.Name = "lblMargem";
            this.lblMargem.TabIndex = 8;
            // 
            // txbMargemLucro
            // 
            this.txbMargemLucro.Location = new System.Drawing.Point(320, 180);
            this.txbMargemLucro.Size = new System.Drawing.Size(90, 20);
            this.txbMargemLucro.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbMargemLucro.Name = "txbMargemLucro";
            this.txbMargemLucro.TabIndex = 9;
            // 
            // chkInativo
            // 
            this.chkInativo.Location = new System.Drawing.Point(420, 182);
            this.chkInativo.Size = new System.Drawing.Size(70, 17);
            this.chkInativo.Text = "Inativa";
            this.chkInativo.AutoSize = true;
            this.chkInativo.UseVisualStyleBackColor = true;
            this.chkInativo.Name = "chkInativo";
            this.chkInativo.TabIndex = 10;
            // 
            // btnNovaCategoria
            // 
            this.btnNovaCategoria.Location = new System.Drawing.Point(320, 214);
            this.btnNovaCategoria.Size = new System.Drawing.Size(140, 23);
            this.btnNovaCategoria.Text = "Nova Categoria";
            this.btnNovaCategoria.UseVisualStyleBackColor = true;
            this.btnNovaCategoria.Name = "btnNovaCategoria";
            this.btnNovaCategoria.TabIndex = 11;
            this.btnNovaCategoria.Click += new System.EventHandler(this.btnNovaCategoria_Click);
            // 
            // btnNovaSubcategoria
            // 
            this.btnNovaSubcategoria.Location = new System.Drawing.Point(466, 214);
            this.btnNovaSubcategoria.Size = new System.Drawing.Size(140, 23);
            this.btnNovaSubcategoria.Text = "Nova Subcategoria";
            this.btnNovaSubcategoria.UseVisualStyleBackColor = true;
            this.btnNovaSubcategoria.Name = "btnNovaSubcategoria";
            this.btnNovaSubcategoria.TabIndex = 12;
            this.btnNovaSubcategoria.Click += new System.EventHandler(this.btnNovaSubcategoria_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblQuantidade});
            this.statusStrip1.Location = new System.Drawing.Point(0, 438);
            this.statusStrip1.Size = new System.Drawing.Size(640, 22);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 13;
            // 
            // lblQuantidade
            // 
            this.lblQuantidade.Text = "";
            this.lblQuantidade.Name = "lblQuantidade";
            // 
            // CadCategorias
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 460);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cadastro de Categorias";
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnNovaSubcategoria);
            this.Controls.Add(this.btnNovaCategoria);
            this.Controls.Add(this.chkInativo);
            this.Controls.Add(this.txbMargemLucro);
            this.Controls.Add(this.lblMargem);
            this.Controls.Add(this.txbSuperior);
            this.Controls.Add(this.lblSuperior);
            this.Controls.Add(this.txbDescricao);
            this.Controls.Add(this.lblDescricao);
            this.Controls.Add(this.txbCodigo);
            this.Controls.Add(this.lblCodigo);
            this.Controls.Add(this.treeCategorias);
            this.Controls.Add(this.toolStrip1);
            this.Name = "CadCategorias";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CadCategorias_KeyDown);
            this.Load += new System.EventHandler(this.CadCategorias_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolGravar;
        private System.Windows.Forms.ToolStripButton toolExcluir;
        private System.Windows.Forms.ToolStripButton toolLimpar;
        private System.Windows.Forms.TreeView treeCategorias;
        private System.Windows.Forms.Label lblCodigo;
        private System.Windows.Forms.TextBox txbCodigo;
        private System.Windows.Forms.Label lblDescricao;
        private System.Windows.Forms.TextBox txbDescricao;
        private System.Windows.Forms.Label lblSuperior;
        private System.Windows.Forms.TextBox txbSuperior;
        private System.Windows.Forms.Label lblMargem;
        private System.Windows.Forms.TextBox txbMargemLucro;
        private System.Windows.Forms.CheckBox chkInativo;
        private System.Windows.Forms.Button btnNovaCategoria;
        private System.Windows.Forms.Button btnNovaSubcategoria;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblQuantidade;
    }
}
