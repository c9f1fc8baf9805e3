namespace Principal.Aplicacoes
{
    partial class SelecionaCategoriaProduto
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelecionaCategoriaProduto));
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.btnCadastroSecao = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Location = new System.Drawing.Point(17, 12);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(352, 389);
            this.treeView1.TabIndex = 629;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeView1_KeyDown);
            // 
            // btnCadastroSecao
            // 
            this.btnCadastroSecao.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnCadastroSecao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCadastroSecao.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCadastroSecao.ForeColor = System.Drawing.Color.White;
            this.btnCadastroSecao.Location = new System.Drawing.Point(17, 407);
            this.btnCadastroSecao.Name = "btnCadastroSecao";
            this.btnCadastroSecao.Size = new System.Drawing.Size(352, 31);
            this.btnCadastroSecao.TabIndex = 630;
            this.btnCadastroSecao.Text = "Cadastrar Seção";
            this.btnCadastroSecao.UseVisualStyleBackColor = false;
            this.btnCadastroSecao.Click += new System.EventHandler(this.btnCadastroCategoria_Click);
            // 
            // SelecionaCategoriaProduto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            this.ClientSize = new System.Drawing.Size(394, 450);
            this.Controls.Add(this.btnCadastroSecao);
            this.Controls.Add(this.treeView1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelecionaCategoriaProduto";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Seleciona Seção Produto";
            this.Load += new System.EventHandler(this.SelecionaCategoriaProduto_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SelecionaCategoriaProduto_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SelecionaCategoriaProduto_KeyPress);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Button btnCadastroSecao;
    }
}
