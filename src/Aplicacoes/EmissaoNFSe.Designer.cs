namespace Principal.Aplicacoes
{
    partial class EmissaoNFSe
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolNovo = new System.Windows.Forms.ToolStripButton();
            this.toolGravar = new System.Windows.Forms.ToolStripButton();
            this.toolEmitir = new System.Windows.Forms.ToolStripButton();
            this.toolConsultar = new System.Windows.Forms.ToolStripButton();
            this.toolCancelar = new System.Windows.Forms.ToolStripButton();
            this.toolPdf = new System.Windows.Forms.ToolStripButton();
            this.toolExcluir = new System.Windows.Forms.ToolStripButton();
            this.grpNota = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txbBuscaCliente = new System.Windows.Forms.TextBox();
            this.btnBuscarCliente = new System.Windows.Forms.Button();
            this.cmbCliente = new System.Windows.Forms.ComboBox();
            this.lblTomador = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txbBuscaServico = new System.Windows.Forms.TextBox();
            this.btnBuscarServico = new System.Windows.Forms.Button();
            this.cmbServico = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txbQuantidade = new System.Windows.Forms.TextBox();
            this.btnAdicionar = new System.Windows.Forms.Button();
            this.dgvItens = new System.Windows.Forms.DataGridView();
            this.colDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnitario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label4 = new System.Windows.Forms.Label();
            this.txbDiscriminacao = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txbTributosSN = new System.Windows.Forms.TextBox();
            this.lblSituacao = new System.Windows.Forms.Label();
            this.grpCancelamento = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbMotivo = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txbJustificativa = new System.Windows.Forms.TextBox();
            this.grpNotas = new System.Windows.Forms.GroupBox();
            this.txbPesquisa = new System.Windows.Forms.TextBox();
            this.btnPesquisar = new System.Windows.Forms.Button();
            this.dgvNotas = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            this.grpNota.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItens)).BeginInit();
            this.grpCancelamento.SuspendLayout();
            this.grpNotas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNotas)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolNovo,
            this.toolGravar,
            this.toolEmitir,
            this.toolConsultar,
            this.toolCancelar,
            this.toolPdf,
            this.toolExcluir});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip1.Size = new System.Drawing.Size(984, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // toolNovo
            // 
            this.toolNovo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolNovo.Name = "toolNovo";
            this.toolNovo.Text = "Novo";
            this.toolNovo.Click += new System.EventHandler(this.toolNovo_Click);
            // 
            // toolGravar
            // 
            this.toolGravar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolGravar.Name = "toolGravar";
            this.toolGravar.Text = "Gravar";
            this.toolGravar.Click += new System.EventHandler(this.toolGravar_Click);
            // 
            // toolEmitir
            // 
            this.toolEmitir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolEmitir.Name = "toolEmitir";
            this.toolEmitir.Text = "Emitir";
            this.toolEmitir.Click += new System.EventHandler(this.toolEmitir_Click);
            // 
            // toolConsultar
            // 
            this.toolConsultar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolConsultar.Name = "toolConsultar";
            this.toolConsultar.Text = "Consultar";
            this.toolConsultar.Click += new System.EventHandler(this.toolConsultar_Click);
            // 
            // toolCancelar
            // 
            this.toolCancelar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolCancelar.Name = "toolCancelar";
            this.toolCancelar.Text = "Cancelar";
            this.toolCancelar.Click += new System.EventHandler(this.toolCancelar_Click);
            // 
            // toolPdf
            // 
            this.toolPdf.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolPdf.Name = "toolPdf";
            this.toolPdf.Text = "DANFSe (PDF)";
            this.toolPdf.Click += new System.EventHandler(this.toolPdf_Click);
            // 
            // toolExcluir
            // 
            this.toolExcluir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolExcluir.Name = "toolExcluir";
            this.toolExcluir.Text = "Excluir rascunho";
            this.toolExcluir.Click += new System.EventHandler(this.toolExcluir_Click);
            // 
            // grpNota
            // 
            this.grpNota.Controls.Add(this.label1);
            this.grpNota.Controls.Add(this.txbBuscaCliente);
            this.grpNota.Controls.Add(this.btnBuscarCliente);
            this.grpNota.Controls.Add(this.cmbCliente);
            this.grpNota.Controls.Add(this.lblTomador);
            this.grpNota.Controls.Add(this.label2);
            this.grpNota.Controls.Add(this.txbBuscaServico);
            this.grpNota.Controls.Add(this.btnBuscarServico);
            this.grpNota.Controls.Add(this.cmbServico);
            this.grpNota.Controls.Add(this.label3);
            this.grpNota.Controls.Add(this.txbQuantidade);
            this.grpNota.Controls.Add(this.btnAdicionar);
            this.grpNota.Controls.Add(this.dgvItens);
            this.grpNota.Controls.Add(this.label4);
            this.grpNota.Controls.Add(this.txbDiscriminacao);
            this.grpNota.Controls.Add(this.label5);
            this.grpNota.Controls.Add(this.txbTributosSN);
            this.grpNota.Controls.Add(this.lblSituacao);
            this.grpNota.Location = new System.Drawing.Point(12, 32);
            this.grpNota.Name = "grpNota";
            this.grpNota.Size = new System.Drawing.Size(560, 440);
            this.grpNota.TabIndex = 1;
            this.grpNota.TabStop = false;
            this.grpNota.Text = "Nota";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 24);
            this.label1.Name = "label1";
            this.label1.Text = "Cliente:";
            // 
            // txbBuscaCliente
            // 
            this.txbBuscaCliente.Location = new System.Drawing.Point(70, 20);
            this.txbBuscaCliente.Name = "txbBuscaCliente";
            this.txbBuscaCliente.Size = new System.Drawing.Size(150, 20);
            this.txbBuscaCliente.TabIndex = 0;
            // 
            // btnBuscarCliente
            // 
            this.btnBuscarCliente.Location = new System.Drawing.Point(225, 19);
            this.btnBuscarCliente.Name = "btnBuscarCliente";
            this.btnBuscarCliente.Size = new System.Drawing.Size(60, 22);
            this.btnBuscarCliente.TabIndex = 1;
            this.btnBuscarCliente.Text = "Buscar";
            this.btnBuscarCliente.Click += new System.EventHandler(this.btnBuscarCliente_Click);
            // 
            // cmbCliente
            // 
            this.cmbCliente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCliente.Location = new System.Drawing.Point(290, 20);
            this.cmbCliente.Name = "cmbCliente";
            this.cmbCliente.Size = new System.Drawing.Size(260, 21);
            this.cmbCliente.TabIndex = 2;
            // 
            // lblTomador
            // 
            this.lblTomador.AutoSize = true;
            this.lblTomador.Location = new System.Drawing.Point(70, 46);
            this.lblTomador.Name = "lblTomador";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 72);
            this.label2.Name = "label2";
            this.label2.Text = "Serviço:";
            // 
            // txbBuscaServico
            // 
            this.txbBuscaServico.Location = new System.Drawing.Point(70, 68);
            this.txbBuscaServico.Name = "txbBuscaServico";
            this.txbBuscaServico.Size = new System.Drawing.Size(150, 20);
            this.txbBuscaServico.TabIndex = 3;
            // 
            // btnBuscarServico
            // 
            this.btnBuscarServico.Location = new System.Drawing.Point(225, 67);
            this.btnBuscarServico.Name = "btnBuscarServico";
            this.btnBuscarServico.Size = new System.Drawing.Size(60, 22);
            this.btnBuscarServico.TabIndex = 4;
            this.btnBuscarServico.Text = "Buscar";
            this.btnBuscarServico.Click += new System.EventHandler(this.btnBuscarServico_Click);
            // 
            // cmbServico
            // 
            this.cmbServico.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbServico.Location = new System.Drawing.Point(290, 68);
            this.cmbServico.Name = "cmbServico";
            this.cmbServico.Size = new System.Drawing.Size(260, 21);
            this.cmbServico.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 100);
            this.label3.Name = "label3";
            this.label3.Text = "Qtde:";
            // 
            // txbQuantidade
            // 
            this.txbQuantidade.Location = new System.Drawing.Point(70, 96);
            this.txbQuantidade.Name = "txbQuantidade";
            this.txbQuantidade.Size = new System.Drawing.Size(60, 20);
            this.txbQuantidade.TabIndex = 6;
            this.txbQuantidade.Text = "1";
            // 
            // btnAdicionar
            // 
            this.btnAdicionar.Location = new System.Drawing.Point(135, 95);
            this.btnAdicionar.Name = "btnAdicionar";
            this.btnAdicionar.Size = new System.Drawing.Size(80, 22);
            this.btnAdicionar.TabIndex = 7;
            this.btnAdicionar.Text = "Adicionar";
            this.btnAdicionar.Click += new System.EventHandler(this.btnAdicionar_Click);
            // 
            // dgvItens
            // 
            this.dgvItens.AllowUserToAddRows = false;
            this.dgvItens.AllowUserToDeleteRows = false;
            this.dgvItens.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvItens.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDescricao,
            this.colQuantidade,
            this.colUnitario,
            this.colTotal});
            this.dgvItens.Location = new System.Drawing.Point(10, 124);
            this.dgvItens.Name = "dgvItens";
            this.dgvItens.ReadOnly = true;
            this.dgvItens.RowHeadersVisible = false;
            this.dgvItens.Size = new System.Drawing.Size(540, 130);
            this.dgvItens.TabIndex = 8;
            // 
            // colDescricao
            // 
            this.colDescricao.FillWeight = 250F;
            this.colDescricao.HeaderText = "Descrição";
            this.colDescricao.Name = "colDescricao";
            // 
            // colQuantidade
            // 
            this.colQuantidade.HeaderText = "Qtde";
            this.colQuantidade.Name = "colQuantidade";
            // 
            // colUnitario
            // 
            this.colUnitario.HeaderText = "Unitário";
            this.colUnitario.Name = "colUnitario";
            // 
            // colTotal
            // 
            this.colTotal.HeaderText = "Total";
            this.colTotal.Name = "colTotal";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 262);
            this.label4.Name = "label4";
            this.label4.Text = "Discriminação dos serviços:";
            // 
            // txbDiscriminacao
            // 
            this.txbDiscriminacao.Location = new System.Drawing.Point(10, 280);
            this.txbDiscriminacao.Multiline = true;
            this.txbDiscriminacao.Name = "txbDiscriminacao";
            this.txbDiscriminacao.Size = new System.Drawing.Size(540, 90);
            this.txbDiscriminacao.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 382);
            this.label5.Name = "label5";
            this.label5.Text = "% aprox. tributos do Simples:";
            // 
            // txbTributosSN
            // 
            this.txbTributosSN.Location = new System.Drawing.Point(170, 378);
            this.txbTributosSN.Name = "txbTributosSN";
            this.txbTributosSN.Size = new System.Drawing.Size(60, 20);
            this.txbTributosSN.TabIndex = 10;
            // 
            // lblSituacao
            // 
            this.lblSituacao.AutoSize = true;
            this.lblSituacao.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblSituacao.Location = new System.Drawing.Point(10, 412);
            this.lblSituacao.Name = "lblSituacao";
            // 
            // grpCancelamento
            // 
            this.grpCancelamento.Controls.Add(this.label6);
            this.grpCancelamento.Controls.Add(this.cmbMotivo);
            this.grpCancelamento.Controls.Add(this.label7);
            this.grpCancelamento.Controls.Add(this.txbJustificativa);
            this.grpCancelamento.Location = new System.Drawing.Point(12, 478);
            this.grpCancelamento.Name = "grpCancelamento";
            this.grpCancelamento.Size = new System.Drawing.Size(560, 80);
            this.grpCancelamento.TabIndex = 2;
            this.grpCancelamento.TabStop = false;
            this.grpCancelamento.Text = "Cancelamento";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 24);
            this.label6.Name = "label6";
            this.label6.Text = "Motivo:";
            // 
            // cmbMotivo
            // 
            this.cmbMotivo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMotivo.Items.AddRange(new object[] {
            "1 - Erro na emissão",
            "2 - Serviço não prestado",
            "9 - Outros"});
            this.cmbMotivo.Location = new System.Drawing.Point(90, 20);
            this.cmbMotivo.Name = "cmbMotivo";
            this.cmbMotivo.Size = new System.Drawing.Size(200, 21);
            this.cmbMotivo.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 52);
            this.label7.Name = "label7";
            this.label7.Text = "Justificativa:";
            // 
            // txbJustificativa
            // 
            this.txbJustificativa.Location = new System.Drawing.Point(90, 48);
            this.txbJustificativa.MaxLength = 255;
            this.txbJustificativa.Name = "txbJustificativa";
            this.txbJustificativa.Size = new System.Drawing.Size(460, 20);
            this.txbJustificativa.TabIndex = 1;
            // 
            // grpNotas
            // 
            this.grpNotas.Controls.Add(this.txbPesquisa);
            this.grpNotas.Controls.Add(this.btnPesquisar);
            this.grpNotas.Controls.Add(this.dgvNotas);
            this.grpNotas.Location = new System.Drawing.Point(580, 32);
            this.grpNotas.Name = "grpNotas";
            this.grpNotas.Size = new System.Drawing.Size(392, 526);
            this.grpNotas.TabIndex = 3;
            this.grpNotas.TabStop = false;
            this.grpNotas.Text = "Notas";
            // 
            // txbPesquisa
            // 
            this.txbPesquisa.Location = new System.Drawing.Point(10, 20);
            this.txbPesquisa.Name = "txbPesquisa";
            this.txbPesquisa.Size = new System.Drawing.Size(290, 20);
            this.txbPesquisa.TabIndex = 0;
            // 
            // btnPesquisar
            // 
            this.btnPesquisar.Location = new System.Drawing.Point(305, 19);
            this.btnPesquisar.Name = "btnPesquisar";
            this.btnPesquisar.Size = new System.Drawing.Size(77, 22);
            this.btnPesquisar.TabIndex = 1;
            this.btnPesquisar.Text = "Pesquisar";
            this.btnPesquisar.Click += new System.EventHandler(this.btnPesquisar_Click);
            // 
            // dgvNotas
            // 
            this.dgvNotas.AllowUserToAddRows = false;
            this.dgvNotas.AllowUserToDeleteRows = false;
            this.dgvNotas.Location = new System.Drawing.Point(10, 48);
            this.dgvNotas.MultiSelect = false;
            this.dgvNotas.Name = "dgvNotas";
            this.dgvNotas.ReadOnly = true;
            this.dgvNotas.RowHeadersVisible = false;
            this.dgvNotas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvNotas.Size = new System.Drawing.Size(372, 468);
            this.dgvNotas.TabIndex = 2;
            this.dgvNotas.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvNotas_CellDoubleClick);
            // 
            // EmissaoNFSe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 570);
            this.Controls.Add(this.grpNotas);
            this.Controls.Add(this.grpCancelamento);
            this.Controls.Add(this.grpNota);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "EmissaoNFSe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Emissão de NFS-e";
            this.Load += new System.EventHandler(this.EmissaoNFSe_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.grpNota.ResumeLayout(false);
            this.grpNota.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItens)).EndInit();
            this.grpCancelamento.ResumeLayout(false);
            this.grpCancelamento.PerformLayout();
            this.grpNotas.ResumeLayout(false);
            this.grpNotas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNotas)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolNovo;
        private System.Windows.Forms.ToolStripButton toolGravar;
        private System.Windows.Forms.ToolStripButton toolEmitir;
        private System.Windows.Forms.ToolStripButton toolConsultar;
        private System.Windows.Forms.ToolStripButton toolCancelar;
        private System.Windows.Forms.ToolStripButton toolPdf;
        private System.Windows.Forms.ToolStripButton toolExcluir;
        private System.Windows.Forms.GroupBox grpNota;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbBuscaCliente;
        private System.Windows.Forms.Button btnBuscarCliente;
        private System.Windows.Forms.ComboBox cmbCliente;
        private System.Windows.Forms.Label lblTomador;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txbBuscaServico;
        private System.Windows.Forms.Button btnBuscarServico;
        private System.Windows.Forms.ComboBox cmbServico;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txbQuantidade;
        private System.Windows.Forms.Button btnAdicionar;
        private System.Windows.Forms.DataGridView dgvItens;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuantidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnitario;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotal;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txbDiscriminacao;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txbTributosSN;
        private System.Windows.Forms.Label lblSituacao;
        private System.Windows.Forms.GroupBox grpCancelamento;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbMotivo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txbJustificativa;
        private System.Windows.Forms.GroupBox grpNotas;
        private System.Windows.Forms.TextBox txbPesquisa;
        private System.Windows.Forms.Button btnPesquisar;
        private System.Windows.Forms.DataGridView dgvNotas;
    }
}
