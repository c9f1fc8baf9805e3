namespace Principal.Relatorios
{
    partial class RelRetiradasSangrias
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
            System.Windows.Forms.DataGridViewCellStyle estiloValor = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estiloTerminal = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RelRetiradasSangrias));
            this.groupFiltros = new System.Windows.Forms.GroupBox();
            this.dateFim = new txtData();
            this.label2 = new System.Windows.Forms.Label();
            this.dateInicio = new txtData();
            this.btnSair = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnPesquisar = new System.Windows.Forms.Button();
            this.txbTerminal = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dgvRetiradas = new System.Windows.Forms.DataGridView();
            this.lblTotal = new System.Windows.Forms.Label();
            this.colValor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNomeCli = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTerminal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsuarioAutorizacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupFiltros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRetiradas)).BeginInit();
            this.SuspendLayout();
            // 
            // groupFiltros
            // 
            this.groupFiltros.Controls.Add(this.dateFim);
            this.groupFiltros.Controls.Add(this.label2);
            this.groupFiltros.Controls.Add(this.dateInicio);
            this.groupFiltros.Controls.Add(this.btnSair);
            this.groupFiltros.Controls.Add(this.label1);
            this.groupFiltros.Controls.Add(this.btnImprimir);
            this.groupFiltros.Controls.Add(this.btnPesquisar);
            this.groupFiltros.Controls.Add(this.txbTerminal);
            this.groupFiltros.Controls.Add(this.label3);
            this.groupFiltros.Location = new System.Drawing.Point(12, 12);
            this.groupFiltros.Name = "groupFiltros";
            this.groupFiltros.Size = new System.Drawing.Size(768, 72);
            this.groupFiltros.TabIndex = 0;
            this.groupFiltros.TabStop = false;
            this.groupFiltros.Text = "Filtros";
            // 
            // dateFim
            // 
            this.dateFim.Location = new System.Drawing.Point(186, 29);
            this.dateFim.Name = "dateFim";
            this.dateFim.Size = new System.Drawing.Size(84, 20);
            this.dateFim.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(162, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 13);
            this.label2.TabIndex = 89;
            this.label2.Text = "Até";
            // 
            // dateInicio
            // 
            this.dateInicio.Location = new System.Drawing.Point(57, 29);
            this.dateInicio.Name = "dateInicio";
            this.dateInicio.Size = new System.Drawing.Size(84, 20);
            this.dateInicio.TabIndex = 2;
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(674, 27);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(75, 25);
            this.btnSair.TabIndex = 7;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(35, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 13);
            this.label1.TabIndex = 89;
            this.label1.Text = "De";
            // 
            // btnImprimir
            // 
            this.btnImprimir.Location = new System.Drawing.Point(593, 27);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(75, 25);
            this.btnImprimir.TabIndex = 6;
            this.btnImprimir.Text = "PDF";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnPesquisar
            // 
            this.btnPesquisar.Location = new System.Drawing.Point(512, 27);
            this.btnPesquisar.Name = "btnPesquisar";
            this.btnPesquisar.Size = new System.Drawing.Size(75, 25);
            this.btnPesquisar.TabIndex = 5;
            this.btnPesquisar.Text = "Pesquisar";
            this.btnPesquisar.UseVisualStyleBackColor = true;
            this.btnPesquisar.Click += new System.EventHandler(this.btnPesquisar_Click);
            // 
            // txbTerminal
            // 
            this.txbTerminal.Location = new System.Drawing.Point(409, 29);
            this.txbTerminal.Name = "txbTerminal";
            this.txbTerminal.Size = new System.Drawing.Size(80, 20);
            this.txbTerminal.TabIndex = 4;
            this.txbTerminal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbTerminal_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(356, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Terminal";
            // 
            // dgvRetiradas
            // 
            this.dgvRetiradas.AllowUserToAddRows = false;
            this.dgvRetiradas.AllowUserToDeleteRows = false;
            this.dgvRetiradas.AllowUserToResizeRows = false;
            this.dgvRetiradas.BackgroundColor = System.Drawing.Color.White;
            this.dgvRetiradas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRetiradas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colValor,
            this.Tipo,
            this.colNomeCli,
            this.colTerminal,
            this.colUsuario,
            this.colUsuarioAutorizacao,
            this.colData});
            this.dgvRetiradas.Location = new System.Drawing.Point(12, 92);
            this.dgvRetiradas.MultiSelect = false;
            this.dgvRetiradas.Name = "dgvRetiradas";
            this.dgvRetiradas.ReadOnly = true;
            this.dgvRetiradas.RowHeadersVisible = false;
            this.dgvRetiradas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRetiradas.Size = new System.Drawing.Size(768, 326);
            this.dgvRetiradas.TabIndex = 1;
            // 
            // lblTotal
            // 
            this.lblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblTotal.Location = new System.Drawing.Point(12, 427);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(768, 23);
            this.lblTotal.TabIndex = 2;
            this.lblTotal.Text = "Total: R$ 0,00";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // colValor
            // 
            estiloValor.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colValor.DefaultCellStyle = estiloValor;
            this.colValor.HeaderText = "Valor";
            this.colValor.Name = "colValor";
            this.colValor.ReadOnly = true;
            this.colValor.Width = 80;
            // 
            // Tipo
            // 
            this.Tipo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Tipo.HeaderText = "Tipo";
            this.Tipo.Name = "Tipo";
            this.Tipo.ReadOnly = true;
            this.Tipo.Width = 40;
            // 
            // colNomeCli
            // 
            this.colNomeCli.HeaderText = "Histórico";
            this.colNomeCli.Name = "colNomeCli";
            this.colNomeCli.ReadOnly = true;
            this.colNomeCli.Width = 240;
            // 
            // colTerminal
            // 
            estiloTerminal.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colTerminal.DefaultCellStyle = estiloTerminal;
            this.colTerminal.HeaderText = "Terminal";
            this.colTerminal.Name = "colTerminal";
            this.colTerminal.ReadOnly = true;
            this.colTerminal.Width = 70;
            // 
            // colUsuario
            // 
            this.colUsuario.HeaderText = "Usuario";
            this.colUsuario.Name = "colUsuario";
            this.colUsuario.ReadOnly = true;
            this.colUsuario.Width = 110;
            // 
            // colUsuarioAutorizacao
            // 
            this.colUsuarioAutorizacao.HeaderText = "UsuarioAutorizacao";
            this.colUsuarioAutorizacao.Name = "colUsuarioAutorizacao";
            this.colUsuarioAutorizacao.ReadOnly = true;
            this.colUsuarioAutorizacao.Width = 150;
            // 
            // colData
            // 
            this.colData.HeaderText = "Data";
            this.colData.Name = "colData";
            this.colData.ReadOnly = true;
            this.colData.Width = 90;
            // 
            // RelRetiradasSangrias
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            this.ClientSize = new System.Drawing.Size(792, 459);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.dgvRetiradas);
            this.Controls.Add(this.groupFiltros);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "RelRetiradasSangrias";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Retiradas (Sangrias)";
            this.Load += new System.EventHandler(this.RelRetiradasSangrias_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RelRetiradasSangrias_KeyDown);
            this.groupFiltros.ResumeLayout(false);
            this.groupFiltros.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRetiradas)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupFiltros;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.Button btnPesquisar;
        private System.Windows.Forms.TextBox txbTerminal;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridView dgvRetiradas;
        private System.Windows.Forms.Label lblTotal;
        private txtData dateFim;
        private System.Windows.Forms.Label label2;
        private txtData dateInicio;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValor;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNomeCli;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTerminal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsuario;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsuarioAutorizacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colData;
    }
}
