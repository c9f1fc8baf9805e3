namespace Principal.Aplicacoes
{
    partial class SegmentoEmpresa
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SegmentoEmpresa));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbSegmento = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnGravar = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.panel1.Controls.Add(this.label6);
            this.panel1.ForeColor = System.Drawing.Color.White;
            this.panel1.Location = new System.Drawing.Point(-3, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(556, 85);
            this.panel1.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(24, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(498, 40);
            this.label6.TabIndex = 121;
            this.label6.Text = "Para melhorar a experiência com a ELI (Inteligência Artificial)\r\nEscolha o segmento da sua empresa!!!";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbSegmento
            // 
            this.cmbSegmento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSegmento.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSegmento.FormattingEnabled = true;
            this.cmbSegmento.Items.AddRange(new object[] {
            "",
            "Artigos para bebês",
            "",
            "Assistência técnica com vendas",
            "",
            "Auto centers e oficinas",
            "",
            "Açougues",
            "",
            "Borracharias",
            "",
            "Conveniência",
            "",
            "Cosméticos",
            "",
            "Distribuidoras de bebidas",
            "",
            "Distribuidoras de Gás",
            "",
            "Farmácias",
            "",
            "Frios",
            "",
            "Hortifrutis",
            "",
            "Informática e suprimentos",
            "",
            "Lanchonetes",
            "",
            "Livrarias e papelarias",
            "",
            "Lojas de acessórios",
            "",
            "Lojas de autopeças",
            "",
            "Lojas de brinquedos",
            "",
            "Lojas de calçados",
            "",
            "Lojas de celulares e acessórios",
            "",
            "Lojas de decoração",
            "",
            "Lojas de eletrodomésticos",
            "",
            "Lojas de iluminação",
            "",
            "Lojas de material de construção",
            "",
            "Lojas de material escolar",
            "",
            "Lojas de móveis",
            "",
            "Lojas de presentes",
            "",
            "Lojas de ração e acessórios Pet",
            "",
            "Lojas de roupas",
            "",
            "Lojas de som e acessórios automotivos",
            "",
            "Lojas de utensílios domésticos",
            "",
            "Lojas de artigos de limpeza",
            "",
            "Padarias",
            "",
            "Pizzarias",
            "",
            "Papelarias",
            "",
            "Perfumarias",
            "",
            "Produtos Naturais",
            "",
            "Roupas infantis",
            "",
            "Restaurantes",
            "",
            "Serviços de banho, tosa e veterinária",
            "",
            "Supermercados",
            "",
            "Vidraçarias",
            "",
            "Outros"});
            this.cmbSegmento.Location = new System.Drawing.Point(203, 123);
            this.cmbSegmento.Name = "cmbSegmento";
            this.cmbSegmento.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbSegmento.Size = new System.Drawing.Size(316, 32);
            this.cmbSegmento.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(92, 126);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(105, 24);
            this.label7.TabIndex = 609;
            this.label7.Text = "Segmento";
            // 
            // btnGravar
            // 
            this.btnGravar.Location = new System.Drawing.Point(203, 169);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new System.Drawing.Size(316, 23);
            this.btnGravar.TabIndex = 2;
            this.btnGravar.Text = "Gravar";
            this.btnGravar.UseVisualStyleBackColor = true;
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel3.BackgroundImage")));
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Location = new System.Drawing.Point(12, 90);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(74, 102);
            this.panel3.TabIndex = 671;
            // 
            // SegmentoEmpresa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            this.ClientSize = new System.Drawing.Size(549, 209);
            this.ControlBox = false;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.btnGravar);
            this.Controls.Add(this.cmbSegmento);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "SegmentoEmpresa";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Segmento Empresa";
            this.Load += new System.EventHandler(this.SegmentoEmpresa_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SegmentoEmpresa_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SegmentoEmpresa_KeyPress);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbSegmento;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnGravar;
        private System.Windows.Forms.Panel panel3;
    }
}
