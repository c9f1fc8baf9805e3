using Principal.Classes;
namespace Principal.Aplicacoes
{
    partial class SelecionarItensDevolucao
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelecionarItensDevolucao));
            this.fonte = new System.Windows.Forms.BindingSource(this.components);
            this.grade = new System.Windows.Forms.DataGridView();
            this.resumo = new System.Windows.Forms.Label();
            this.detalhe = new System.Windows.Forms.Label();
            this.titulo = new System.Windows.Forms.Label();
            this.orientacao = new System.Windows.Forms.Label();
            this.adicionar = new System.Windows.Forms.Button();
            this.confirmar = new System.Windows.Forms.Button();
            this.remover = new System.Windows.Forms.Button();
            this.cancelar = new System.Windows.Forms.Button();
            this.revalidar = new System.Windows.Forms.Button();
            this.mostrarDetalhes = new System.Windows.Forms.CheckBox();
            this.topo = new System.Windows.Forms.FlowLayoutPanel();
            this.rodape = new System.Windows.Forms.FlowLayoutPanel();
            this.cabecalho = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.fonte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grade)).BeginInit();
            this.topo.SuspendLayout();
            this.rodape.SuspendLayout();
            this.cabecalho.SuspendLayout();
            this.SuspendLayout();
            // 
            // grade
            // 
            this.grade.AllowUserToAddRows = false;
            this.grade.AllowUserToDeleteRows = false;
            this.grade.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.grade.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grade.AutoGenerateColumns = false;
            this.grade.BackgroundColor = System.Drawing.Color.White;
            this.grade.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grade.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(150)))), ((int)(((byte)(170)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(4);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(150)))), ((int)(((byte)(170)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.grade.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grade.ColumnHeadersHeight = 42;
            this.grade.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grade.DataSource = this.fonte;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 10F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(65)))), ((int)(((byte)(70)))));
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(4);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(231)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(58)))), ((int)(((byte)(65)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grade.DefaultCellStyle = dataGridViewCellStyle3;
            this.grade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grade.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.grade.EnableHeadersVisualStyles = false;
            this.grade.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(236)))), ((int)(((byte)(237)))));
            this.grade.Location = new System.Drawing.Point(0, 106);
            this.grade.MultiSelect = false;
            this.grade.Name = "grade";
            this.grade.RowHeadersVisible = false;
            this.grade.RowTemplate.Height = 36;
            this.grade.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grade.Size = new System.Drawing.Size(1360, 436);
            this.grade.TabIndex = 0;
            this.grade.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.Grade_CellBeginEdit);
            this.grade.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.Grade_CellFormatting);
            this.grade.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.Grade_CellValidating);
            this.grade.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grade_CellValueChanged);
            this.grade.CurrentCellDirtyStateChanged += new System.EventHandler(this.Grade_CurrentCellDirtyStateChanged);
            this.grade.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.Grade_DataError);
            this.grade.SelectionChanged += new System.EventHandler(this.Grade_SelectionChanged);
            // 
            // resumo
            // 
            this.resumo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(246)))), ((int)(((byte)(244)))));
            this.resumo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.resumo.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.resumo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(81)))), ((int)(((byte)(87)))));
            this.resumo.Location = new System.Drawing.Point(0, 614);
            this.resumo.Name = "resumo";
            this.resumo.Padding = new System.Windows.Forms.Padding(18, 8, 18, 6);
            this.resumo.Size = new System.Drawing.Size(1360, 46);
            this.resumo.TabIndex = 4;
            this.resumo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // detalhe
            // 
            this.detalhe.BackColor = System.Drawing.Color.White;
            this.detalhe.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.detalhe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(81)))), ((int)(((byte)(87)))));
            this.detalhe.Location = new System.Drawing.Point(0, 542);
            this.detalhe.Name = "detalhe";
            this.detalhe.Padding = new System.Windows.Forms.Padding(18, 8, 18, 6);
            this.detalhe.Size = new System.Drawing.Size(1360, 72);
            this.detalhe.TabIndex = 3;
            this.detalhe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // titulo
            // 
            this.titulo.AutoSize = true;
            this.titulo.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
            this.titulo.ForeColor = System.Drawing.Color.White;
            this.titulo.Location = new System.Drawing.Point(20, 8);
            this.titulo.Name = "titulo";
            this.titulo.Size = new System.Drawing.Size(318, 32);
            this.titulo.TabIndex = 0;
            this.titulo.Text = "Devolução de mercadorias";
            // 
            // orientacao
            // 
            this.orientacao.AutoSize = true;
            this.orientacao.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.orientacao.ForeColor = System.Drawing.Color.White;
            this.orientacao.Location = new System.Drawing.Point(354, 15);
            this.orientacao.Name = "orientacao";
            this.orientacao.Size = new System.Drawing.Size(592, 19);
            this.orientacao.TabIndex = 1;
            this.orientacao.Text = "Busque as entradas, marque os produtos e confira quantidade e CFOP antes de inser" +
    "ir na NF-e.";
            // 
            // adicionar
            // 
            this.adicionar.BackColor = System.Drawing.Color.White;
            this.adicionar.CausesValidation = false;
            this.adicionar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.adicionar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(150)))), ((int)(((byte)(170)))));
            this.adicionar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.adicionar.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.adicionar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(105)))), ((int)(((byte)(121)))));
            this.adicionar.Location = new System.Drawing.Point(18, 12);
            this.adicionar.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.adicionar.Name = "adicionar";
            this.adicionar.Size = new System.Drawing.Size(170, 36);
            this.adicionar.TabIndex = 0;
            this.adicionar.Text = "Buscar entradas";
            this.adicionar.UseVisualStyleBackColor = false;
            this.adicionar.Click += new System.EventHandler(this.Adicionar_Click);
            // 
            // confirmar
            // 
            this.confirmar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(150)))), ((int)(((byte)(170)))));
            this.confirmar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.confirmar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(150)))), ((int)(((byte)(170)))));
            this.confirmar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.confirmar.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.confirmar.ForeColor = System.Drawing.Color.White;
            this.confirmar.Location = new System.Drawing.Point(991, 12);
            this.confirmar.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.confirmar.Name = "confirmar";
            this.confirmar.Size = new System.Drawing.Size(210, 36);
            this.confirmar.TabIndex = 1;
            this.confirmar.Text = "Inserir itens na NF-e";
            this.confirmar.UseVisualStyleBackColor = false;
            this.confirmar.Click += new System.EventHandler(this.Confirmar_Click);
            // 
            // remover
            // 
            this.remover.BackColor = System.Drawing.Color.White;
            this.remover.CausesValidation = false;
            this.remover.Cursor = System.Windows.Forms.Cursors.Hand;
            this.remover.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(150)))), ((int)(((byte)(170)))));
            this.remover.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.remover.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.remover.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(105)))), ((int)(((byte)(121)))));
            this.remover.Location = new System.Drawing.Point(388, 12);
            this.remover.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.remover.Name = "remover";
            this.remover.Size = new System.Drawing.Size(150, 36);
            this.remover.TabIndex = 2;
            this.remover.Text = "Remover nota";
            this.remover.UseVisualStyleBackColor = false;
            this.remover.Click += new System.EventHandler(this.Remover_Click);
            // 
            // cancelar
            // 
            this.cancelar.BackColor = System.Drawing.Color.White;
            this.cancelar.CausesValidation = false;
            this.cancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(150)))), ((int)(((byte)(170)))));
            this.cancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cancelar.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.cancelar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(105)))), ((int)(((byte)(121)))));
            this.cancelar.Location = new System.Drawing.Point(1211, 12);
            this.cancelar.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.cancelar.Name = "cancelar";
            this.cancelar.Size = new System.Drawing.Size(115, 36);
            this.cancelar.TabIndex = 0;
            this.cancelar.Text = "Cancelar";
            this.cancelar.UseVisualStyleBackColor = false;
            // 
            // revalidar
            // 
            this.revalidar.BackColor = System.Drawing.Color.White;
            this.revalidar.CausesValidation = false;
            this.revalidar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.revalidar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(150)))), ((int)(((byte)(170)))));
            this.revalidar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.revalidar.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.revalidar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(105)))), ((int)(((byte)(121)))));
            this.revalidar.Location = new System.Drawing.Point(198, 12);
            this.revalidar.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.revalidar.Name = "revalidar";
            this.revalidar.Size = new System.Drawing.Size(180, 36);
            this.revalidar.TabIndex = 1;
            this.revalidar.Text = "Atualizar tributação";
            this.revalidar.UseVisualStyleBackColor = false;
            this.revalidar.Click += new System.EventHandler(this.Revalidar_Click);
            // 
            // mostrarDetalhes
            // 
            this.mostrarDetalhes.AutoSize = true;
            this.mostrarDetalhes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(81)))), ((int)(((byte)(87)))));
            this.mostrarDetalhes.Location = new System.Drawing.Point(558, 20);
            this.mostrarDetalhes.Margin = new System.Windows.Forms.Padding(10, 8, 0, 0);
            this.mostrarDetalhes.Name = "mostrarDetalhes";
            this.mostrarDetalhes.Size = new System.Drawing.Size(235, 23);
            this.mostrarDetalhes.TabIndex = 3;
            this.mostrarDetalhes.Text = "Mostrar detalhes fiscais e estoque";
            this.mostrarDetalhes.CheckedChanged += new System.EventHandler(this.MostrarDetalhes_CheckedChanged);
            // 
            // topo
            // 
            this.topo.Controls.Add(this.adicionar);
            this.topo.Controls.Add(this.revalidar);
            this.topo.Controls.Add(this.remover);
            this.topo.Controls.Add(this.mostrarDetalhes);
            this.topo.Dock = System.Windows.Forms.DockStyle.Top;
            this.topo.Location = new System.Drawing.Point(0, 46);
            this.topo.Name = "topo";
            this.topo.Padding = new System.Windows.Forms.Padding(18, 12, 12, 10);
            this.topo.Size = new System.Drawing.Size(1360, 60);
            this.topo.TabIndex = 1;
            this.topo.WrapContents = false;
            // 
            // rodape
            // 
            this.rodape.BackColor = System.Drawing.Color.White;
            this.rodape.Controls.Add(this.cancelar);
            this.rodape.Controls.Add(this.confirmar);
            this.rodape.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rodape.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.rodape.Location = new System.Drawing.Point(0, 660);
            this.rodape.Name = "rodape";
            this.rodape.Padding = new System.Windows.Forms.Padding(12, 12, 12, 10);
            this.rodape.Size = new System.Drawing.Size(1360, 60);
            this.rodape.TabIndex = 5;
            // 
            // cabecalho
            // 
            this.cabecalho.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(150)))), ((int)(((byte)(170)))));
            this.cabecalho.Controls.Add(this.titulo);
            this.cabecalho.Controls.Add(this.orientacao);
            this.cabecalho.Dock = System.Windows.Forms.DockStyle.Top;
            this.cabecalho.Location = new System.Drawing.Point(0, 0);
            this.cabecalho.Name = "cabecalho";
            this.cabecalho.Size = new System.Drawing.Size(1360, 46);
            this.cabecalho.TabIndex = 2;
            // 
            // SelecionarItensDevolucao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(254)))), ((int)(((byte)(253)))));
            this.CancelButton = this.cancelar;
            this.ClientSize = new System.Drawing.Size(1360, 720);
            this.Controls.Add(this.grade);
            this.Controls.Add(this.topo);
            this.Controls.Add(this.cabecalho);
            this.Controls.Add(this.detalhe);
            this.Controls.Add(this.resumo);
            this.Controls.Add(this.rodape);
            this.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1100, 560);
            this.Name = "SelecionarItensDevolucao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Devolução de entrada - selecionar produtos";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.SelecionarItensDevolucao_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fonte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grade)).EndInit();
            this.topo.ResumeLayout(false);
            this.topo.PerformLayout();
            this.rodape.ResumeLayout(false);
            this.cabecalho.ResumeLayout(false);
            this.cabecalho.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.BindingSource fonte;
        private System.Windows.Forms.DataGridView grade;
        private System.Windows.Forms.Label resumo;
        private System.Windows.Forms.Label detalhe;
        private System.Windows.Forms.Label titulo;
        private System.Windows.Forms.Label orientacao;
        private System.Windows.Forms.Button adicionar;
        private System.Windows.Forms.Button confirmar;
        private System.Windows.Forms.Button remover;
        private System.Windows.Forms.Button cancelar;
        private System.Windows.Forms.Button revalidar;
        private System.Windows.Forms.CheckBox mostrarDetalhes;
        private System.Windows.Forms.FlowLayoutPanel topo;
        private System.Windows.Forms.FlowLayoutPanel rodape;
        private System.Windows.Forms.Panel cabecalho;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelecionado;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumeroNota;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemOriginal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigoProduto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuantidadeOriginal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSaldo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuantidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCfop;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigoTributacaoICMS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFatorEstoque;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuantidadeEstoque;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValorUnitario;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotalProdutos;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAliquotaIPIOrigem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValorIPIOrigem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPercentualMercadoriaDevolvida;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValorIPIDevolvido;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBloqueio;
    }
}
