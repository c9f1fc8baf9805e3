namespace Principal
{
    partial class ControleMensalista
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
            System.Windows.Forms.DataGridViewCellStyle estilocolCodCliente = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolAtivo = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolDataValidade = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estilocolUltimoAcesso = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupFiltros = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txbCodCliente = new txtInteiro();
            this.chkSomenteAtivos = new System.Windows.Forms.CheckBox();
            this.btnPesquisar = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.dgvComputadores = new System.Windows.Forms.DataGridView();
            this.colCodCliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNomeComputador = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCPUid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAtivo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataValidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUltimoAcesso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVersao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTotal = new System.Windows.Forms.Label();
            this.groupFiltros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComputadores)).BeginInit();
            this.SuspendLayout();
            // 
            // groupFiltros
            // 
            this.groupFiltros.Controls.Add(this.btnSair);
            this.groupFiltros.Controls.Add(this.btnPesquisar);
            this.groupFiltros.Controls.Add(this.chkSomenteAtivos);
            this.groupFiltros.Controls.Add(this.txbCodCliente);
            this.groupFiltros.Controls.Add(this.label1);
            this.groupFiltros.Location = new System.Drawing.Point(7, 7);
            this.groupFiltros.Name = "groupFiltros";
            this.groupFiltros.Size = new System.Drawing.Size(800, 58);
            this.groupFiltros.TabIndex = 1;
            this.groupFiltros.TabStop = false;
            this.groupFiltros.Text = "Filtros";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Cliente (código)";
            // 
            // txbCodCliente
            // 
            this.txbCodCliente.Location = new System.Drawing.Point(10, 30);
            this.txbCodCliente.Name = "txbCodCliente";
            this.txbCodCliente.Size = new System.Drawing.Size(100, 20);
            this.txbCodCliente.TabIndex = 2;
            // 
            // chkSomenteAtivos
            // 
            this.chkSomenteAtivos.Location = new System.Drawing.Point(125, 32);
            this.chkSomenteAtivos.Name = "chkSomenteAtivos";
            this.chkSomenteAtivos.Size = new System.Drawing.Size(110, 17);
            this.chkSomenteAtivos.TabIndex = 3;
            this.chkSomenteAtivos.Text = "Somente ativos";
            this.chkSomenteAtivos.UseVisualStyleBackColor = true;
            // 
            // btnPesquisar
            // 
            this.btnPesquisar.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnPesquisar.ForeColor = System.Drawing.Color.White;
            this.btnPesquisar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPesquisar.Location = new System.Drawing.Point(600, 26);
            this.btnPesquisar.Name = "btnPesquisar";
            this.btnPesquisar.Size = new System.Drawing.Size(90, 26);
            this.btnPesquisar.TabIndex = 4;
            this.btnPesquisar.Text = "Pesquisar";
            this.btnPesquisar.UseVisualStyleBackColor = false;
            this.btnPesquisar.Click += new System.EventHandler(this.btnPesquisar_Click);
            // 
            // btnSair
            // 
            this.btnSair.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.btnSair.ForeColor = System.Drawing.Color.White;
            this.btnSair.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSair.Location = new System.Drawing.Point(698, 26);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(90, 26);
            this.btnSair.TabIndex = 5;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = false;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // dgvComputadores
            // 
            this.dgvComputadores.AllowUserToAddRows = false;
            this.dgvComputadores.AllowUserToDeleteRows = false;
            this.dgvComputadores.AllowUserToResizeRows = false;
            this.dgvComputadores.BackgroundColor = System.Drawing.Color.White;
            this.dgvComputadores.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvComputadores.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCodCliente,
            this.colNomeComputador,
            this.colCPUid,
            this.colAtivo,
            this.colDataValidade,
            this.colUltimoAcesso,
            this.colVersao});
            this.dgvComputadores.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.dgvComputadores.Location = new System.Drawing.Point(7, 72);
            this.dgvComputadores.MultiSelect = false;
            this.dgvComputadores.Name = "dgvComputadores";
            this.dgvComputadores.ReadOnly = true;
            this.dgvComputadores.RowHeadersVisible = false;
            this.dgvComputadores.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvComputadores.Size = new System.Drawing.Size(800, 350);
            this.dgvComputadores.TabIndex = 6;
            // 
            // colCodCliente
            // 
            estilocolCodCliente.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colCodCliente.DefaultCellStyle = estilocolCodCliente;
            this.colCodCliente.HeaderText = "Cliente";
            this.colCodCliente.Name = "colCodCliente";
            this.colCodCliente.ReadOnly = true;
            this.colCodCliente.Width = 60;
            // 
            // colNomeComputador
            // 
            this.colNomeComputador.HeaderText = "Computador";
            this.colNomeComputador.Name = "colNomeComputador";
            this.colNomeComputador.ReadOnly = true;
            this.colNomeComputador.Width = 150;
            // 
            // colCPUid
            // 
            this.colCPUid.HeaderText = "Identificação";
            this.colCPUid.Name = "colCPUid";
            this.colCPUid.ReadOnly = true;
            this.colCPUid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // colAtivo
            // 
            estilocolAtivo.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colAtivo.DefaultCellStyle = estilocolAtivo;
            this.colAtivo.HeaderText = "Ativo";
            this.colAtivo.Name = "colAtivo";
            this.colAtivo.ReadOnly = true;
            this.colAtivo.Width = 45;
            // 
            // colDataValidade
            // 
            estilocolDataValidade.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colDataValidade.DefaultCellStyle = estilocolDataValidade;
            this.colDataValidade.HeaderText = "Validade";
            this.colDataValidade.Name = "colDataValidade";
            this.colDataValidade.ReadOnly = true;
            this.colDataValidade.Width = 80;
            // 
            // colUltimoAcesso
            // 
            estilocolUltimoAcesso.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colUltimoAcesso.DefaultCellStyle = estilocolUltimoAcesso;
            this.colUltimoAcesso.HeaderText = "Último acesso";
            this.colUltimoAcesso.Name = "colUltimoAcesso";
            this.colUltimoAcesso.ReadOnly = true;
            this.colUltimoAcesso.Width = 120;
            // 
            // colVersao
            // 
            this.colVersao.HeaderText = "Versão";
            this.colVersao.Name = "colVersao";
            this.colVersao.ReadOnly = true;
            this.colVersao.Width = 70;
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.lblTotal.Location = new System.Drawing.Point(7, 432);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Text = "Computadores: 0";
            // 
            // ControleMensalista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            this.ClientSize = new System.Drawing.Size(820, 470);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.dgvComputadores);
            this.Controls.Add(this.groupFiltros);
            this.KeyPreview = true;
            this.Name = "ControleMensalista";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Controle de Mensalistas";
            this.Load += new System.EventHandler(this.ControleMensalista_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ControleMensalista_KeyDown);
            this.groupFiltros.ResumeLayout(false);
            this.groupFiltros.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComputadores)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupFiltros;
        private System.Windows.Forms.Label label1;
        private txtInteiro txbCodCliente;
        private System.Windows.Forms.CheckBox chkSomenteAtivos;
        private System.Windows.Forms.Button btnPesquisar;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.DataGridView dgvComputadores;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodCliente;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNomeComputador;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCPUid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAtivo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataValidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUltimoAcesso;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVersao;
        private System.Windows.Forms.Label lblTotal;
    }
}
