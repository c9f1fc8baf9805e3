namespace Principal
{
    partial class Liberacao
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
            this.components = new System.ComponentModel.Container();
            this.lblQuantidade = new System.Windows.Forms.Label();
            this.dgvLiberacoes = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnLiberar = new System.Windows.Forms.Button();
            this.btnNegar = new System.Windows.Forms.Button();
            this.timerAtualiza = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLiberacoes)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblQuantidade
            // 
            this.lblQuantidade.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblQuantidade.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblQuantidade.Name = "lblQuantidade";
            this.lblQuantidade.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.lblQuantidade.Size = new System.Drawing.Size(640, 32);
            this.lblQuantidade.TabIndex = 0;
            this.lblQuantidade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgvLiberacoes
            // 
            this.dgvLiberacoes.AllowUserToAddRows = false;
            this.dgvLiberacoes.AllowUserToDeleteRows = false;
            this.dgvLiberacoes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvLiberacoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLiberacoes.MultiSelect = false;
            this.dgvLiberacoes.Name = "dgvLiberacoes";
            this.dgvLiberacoes.ReadOnly = true;
            this.dgvLiberacoes.RowHeadersVisible = false;
            this.dgvLiberacoes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLiberacoes.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnLiberar);
            this.panel1.Controls.Add(this.btnNegar);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(640, 48);
            this.panel1.TabIndex = 2;
            // 
            // btnLiberar
            // 
            this.btnLiberar.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnLiberar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLiberar.ForeColor = System.Drawing.Color.White;
            this.btnLiberar.Location = new System.Drawing.Point(12, 9);
            this.btnLiberar.Name = "btnLiberar";
            this.btnLiberar.Size = new System.Drawing.Size(130, 30);
            this.btnLiberar.TabIndex = 0;
            this.btnLiberar.Text = "Liberar";
            this.btnLiberar.UseVisualStyleBackColor = false;
            this.btnLiberar.Click += new System.EventHandler(this.btnLiberar_Click);
            // 
            // btnNegar
            // 
            this.btnNegar.Location = new System.Drawing.Point(150, 9);
            this.btnNegar.Name = "btnNegar";
            this.btnNegar.Size = new System.Drawing.Size(130, 30);
            this.btnNegar.TabIndex = 1;
            this.btnNegar.Text = "Negar";
            this.btnNegar.UseVisualStyleBackColor = true;
            this.btnNegar.Click += new System.EventHandler(this.btnNegar_Click);
            // 
            // timerAtualiza
            // 
            this.timerAtualiza.Interval = 5000;
            this.timerAtualiza.Tick += new System.EventHandler(this.timerAtualiza_Tick);
            // 
            // Liberacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 300);
            this.Controls.Add(this.dgvLiberacoes);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblQuantidade);
            this.Name = "Liberacao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Liberações";
            this.Load += new System.EventHandler(this.Liberacao_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Liberacao_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLiberacoes)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblQuantidade;
        private System.Windows.Forms.DataGridView dgvLiberacoes;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnLiberar;
        private System.Windows.Forms.Button btnNegar;
        private System.Windows.Forms.Timer timerAtualiza;
    }
}
