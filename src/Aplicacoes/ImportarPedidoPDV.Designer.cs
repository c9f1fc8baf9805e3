using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Principal.Classes;
using ACBrLib.PosPrinter;
using ACBrLib.NFe;

namespace Principal.Aplicacoes
{
    partial class ImportarPedidoPDV
    {
        private System.ComponentModel.IContainer components = null;
        private ACBrPosPrinter posPrinter;
        private ACBrNFe ACBrNFe;

        private System.Windows.Forms.Panel pnlTopo;
        private System.Windows.Forms.Label lblSubtitulo;
        private System.Windows.Forms.Label lblTerminal;
        private System.Windows.Forms.Button btnAtualizar;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.TableLayoutPanel tlpColunas;
        private System.Windows.Forms.Panel pnlPendentes;
        private System.Windows.Forms.DataGridView dgvPendentes;
        private System.Windows.Forms.Panel pnlHeaderPendentes;
        private System.Windows.Forms.Label lblQtdPendentes;
        private System.Windows.Forms.Label lblPendentes;
        private System.Windows.Forms.Panel pnlAprovados;
        private System.Windows.Forms.DataGridView dgvAprovados;
        private System.Windows.Forms.Panel pnlHeaderAprovados;
        private System.Windows.Forms.Label lblQtdAprovados;
        private System.Windows.Forms.Label lblAprovados;
        private System.Windows.Forms.Panel pnlSeparacao;
        private System.Windows.Forms.DataGridView dgvSeparacao;
        private System.Windows.Forms.Panel pnlHeaderSeparacao;
        private System.Windows.Forms.Label lblQtdSeparacao;
        private System.Windows.Forms.Label lblSeparacao;
        private System.Windows.Forms.Panel pnlPendenteFinalizacao;
        private System.Windows.Forms.DataGridView dgvPendenteFinalizacao;
        private System.Windows.Forms.Panel pnlHeaderPendenteFinalizacao;
        private System.Windows.Forms.Label lblQtdPendenteFinalizacao;
        private System.Windows.Forms.Label lblPendenteFinalizacao;
        private System.Windows.Forms.Button btnFechar;
        private System.Windows.Forms.Button btnNovoPedido;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(ImportarPedidoPDV));

            this.pnlTopo = new System.Windows.Forms.Panel();
            this.btnFechar = new System.Windows.Forms.Button();
            this.lblSubtitulo = new System.Windows.Forms.Label();
            this.lblTerminal = new System.Windows.Forms.Label();
            this.btnAtualizar = new System.Windows.Forms.Button();
            this.lblTitulo = new System.Windows.Forms.Label();

            this.tlpColunas = new System.Windows.Forms.TableLayoutPanel();

            this.pnlPendentes = new System.Windows.Forms.Panel();
            this.dgvPendentes = new System.Windows.Forms.DataGridView();
            this.pnlHeaderPendentes = new System.Windows.Forms.Panel();
            this.lblQtdPendentes = new System.Windows.Forms.Label();
            this.lblPendentes = new System.Windows.Forms.Label();

            this.pnlAprovados = new System.Windows.Forms.Panel();
            this.dgvAprovados = new System.Windows.Forms.DataGridView();
            this.pnlHeaderAprovados = new System.Windows.Forms.Panel();
            this.lblQtdAprovados = new System.Windows.Forms.Label();
            this.lblAprovados = new System.Windows.Forms.Label();

            this.pnlSeparacao = new System.Windows.Forms.Panel();
            this.dgvSeparacao = new System.Windows.Forms.DataGridView();
            this.pnlHeaderSeparacao = new System.Windows.Forms.Panel();
            this.lblQtdSeparacao = new System.Windows.Forms.Label();
            this.lblSeparacao = new System.Windows.Forms.Label();

            this.pnlPendenteFinalizacao = new System.Windows.Forms.Panel();
            this.dgvPendenteFinalizacao = new System.Windows.Forms.DataGridView();
            this.pnlHeaderPendenteFinalizacao = new System.Windows.Forms.Panel();
            this.lblQtdPendenteFinalizacao = new System.Windows.Forms.Label();
            this.lblPendenteFinalizacao = new System.Windows.Forms.Label();

            this.btnNovoPedido = new System.Windows.Forms.Button();

            this.pnlTopo.SuspendLayout();
            this.tlpColunas.SuspendLayout();
            this.pnlPendentes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPendentes)).BeginInit();
            this.pnlHeaderPendentes.SuspendLayout();
            this.pnlAprovados.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAprovados)).BeginInit();
            this.pnlHeaderAprovados.SuspendLayout();
            this.pnlSeparacao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSeparacao)).BeginInit();
            this.pnlHeaderSeparacao.SuspendLayout();
            this.pnlPendenteFinalizacao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPendenteFinalizacao)).BeginInit();
            this.pnlHeaderPendenteFinalizacao.SuspendLayout();
            this.SuspendLayout();

            // pnlTopo
            this.pnlTopo.BackColor = System.Drawing.Color.FromArgb(1, 150, 170);
            this.pnlTopo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopo.Location = new System.Drawing.Point(0, 0);
            this.pnlTopo.Name = "pnlTopo";
            this.pnlTopo.Size = new System.Drawing.Size(1280, 82);
            this.pnlTopo.TabIndex = 0;
            this.pnlTopo.Padding = new System.Windows.Forms.Padding(18, 12, 18, 12);
            this.pnlTopo.Controls.Add(this.btnNovoPedido);
            this.pnlTopo.Controls.Add(this.btnFechar);
            this.pnlTopo.Controls.Add(this.lblSubtitulo);
            this.pnlTopo.Controls.Add(this.lblTerminal);
            this.pnlTopo.Controls.Add(this.btnAtualizar);
            this.pnlTopo.Controls.Add(this.lblTitulo);

            // btnFechar
            this.btnFechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFechar.BackColor = System.Drawing.Color.FromArgb(46, 125, 95);
            this.btnFechar.FlatAppearance.BorderSize = 0;
            this.btnFechar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFechar.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.btnFechar.ForeColor = System.Drawing.Color.White;
            this.btnFechar.Location = new System.Drawing.Point(1106, 4);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(152, 38);
            this.btnFechar.TabIndex = 4;
            this.btnFechar.Text = "Fechar";
            this.btnFechar.UseVisualStyleBackColor = false;
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);

            // lblSubtitulo
            this.lblSubtitulo.AutoSize = true;
            this.lblSubtitulo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular);
            this.lblSubtitulo.ForeColor = System.Drawing.Color.FromArgb(190, 204, 219);
            this.lblSubtitulo.Location = new System.Drawing.Point(22, 49);
            this.lblSubtitulo.Name = "lblSubtitulo";
            this.lblSubtitulo.Size = new System.Drawing.Size(427, 17);
            this.lblSubtitulo.TabIndex = 3;
            this.lblSubtitulo.Text = "Pendentes aparecem para todos. Depois de aprovado, fica no terminal.";

            // lblTerminal
            this.lblTerminal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTerminal.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.lblTerminal.ForeColor = System.Drawing.Color.White;
            this.lblTerminal.Location = new System.Drawing.Point(812, 30);
            this.lblTerminal.Name = "lblTerminal";
            this.lblTerminal.Size = new System.Drawing.Size(278, 24);
            this.lblTerminal.TabIndex = 2;
            this.lblTerminal.Text = "Terminal";
            this.lblTerminal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // btnAtualizar
            this.btnAtualizar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAtualizar.BackColor = System.Drawing.Color.FromArgb(47, 95, 150);
            this.btnAtualizar.FlatAppearance.BorderSize = 0;
            this.btnAtualizar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAtualizar.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.btnAtualizar.ForeColor = System.Drawing.Color.White;
            this.btnAtualizar.Location = new System.Drawing.Point(1106, 41);
            this.btnAtualizar.Name = "btnAtualizar";
            this.btnAtualizar.Size = new System.Drawing.Size(152, 38);
            this.btnAtualizar.TabIndex = 1;
            this.btnAtualizar.Text = "Atualizar";
            this.btnAtualizar.UseVisualStyleBackColor = false;
            this.btnAtualizar.Click += new System.EventHandler(this.btnAtualizar_Click);

            // lblTitulo
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold);
            this.lblTitulo.ForeColor = System.Drawing.Color.White;
            this.lblTitulo.Location = new System.Drawing.Point(18, 12);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(277, 37);
            this.lblTitulo.TabIndex = 0;
            this.lblTitulo.Text = "Controle de Pedidos";

            // tlpColunas
            this.tlpColunas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpColunas.ColumnCount = 4;
            this.tlpColunas.RowCount = 1;
            this.tlpColunas.Location = new System.Drawing.Point(0, 82);
            this.tlpColunas.Name = "tlpColunas";
            this.tlpColunas.Size = new System.Drawing.Size(1280, 638);
            this.tlpColunas.TabIndex = 1;
            this.tlpColunas.Padding = new System.Windows.Forms.Padding(14);
            this.tlpColunas.BackColor = System.Drawing.Color.FromArgb(238, 243, 247);
            this.tlpColunas.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpColunas.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpColunas.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpColunas.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpColunas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpColunas.Controls.Add(this.pnlPendentes, 0, 0);
            this.tlpColunas.Controls.Add(this.pnlAprovados, 1, 0);
            this.tlpColunas.Controls.Add(this.pnlSeparacao, 2, 0);
            this.tlpColunas.Controls.Add(this.pnlPendenteFinalizacao, 3, 0);

            // pnlPendentes
            this.pnlPendentes.BackColor = System.Drawing.Color.White;
            this.pnlPendentes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPendentes.Location = new System.Drawing.Point(22, 22);
            this.pnlPendentes.Margin = new System.Windows.Forms.Padding(8);
            this.pnlPendentes.Name = "pnlPendentes";
            this.pnlPendentes.Padding = new System.Windows.Forms.Padding(1);
            this.pnlPendentes.Size = new System.Drawing.Size(297, 594);
            this.pnlPendentes.TabIndex = 0;
            this.pnlPendentes.Controls.Add(this.dgvPendentes);
            this.pnlPendentes.Controls.Add(this.pnlHeaderPendentes);

            // dgvPendentes
            this.dgvPendentes.AllowUserToAddRows = false;
            this.dgvPendentes.AllowUserToDeleteRows = false;
            this.dgvPendentes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPendentes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPendentes.Location = new System.Drawing.Point(1, 65);
            this.dgvPendentes.Name = "dgvPendentes";
            this.dgvPendentes.ReadOnly = true;
            this.dgvPendentes.Size = new System.Drawing.Size(295, 528);
            this.dgvPendentes.TabIndex = 1;
            this.dgvPendentes.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPedidos_CellDoubleClick);

            // pnlHeaderPendentes
            this.pnlHeaderPendentes.BackColor = System.Drawing.Color.FromArgb(255, 184, 77);
            this.pnlHeaderPendentes.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeaderPendentes.Location = new System.Drawing.Point(1, 1);
            this.pnlHeaderPendentes.Name = "pnlHeaderPendentes";
            this.pnlHeaderPendentes.Size = new System.Drawing.Size(295, 64);
            this.pnlHeaderPendentes.TabIndex = 0;
            this.pnlHeaderPendentes.Controls.Add(this.lblQtdPendentes);
            this.pnlHeaderPendentes.Controls.Add(this.lblPendentes);

            // lblQtdPendentes
            this.lblQtdPendentes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQtdPendentes.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
            this.lblQtdPendentes.ForeColor = System.Drawing.Color.FromArgb(66, 42, 0);
            this.lblQtdPendentes.Location = new System.Drawing.Point(221, 14);
            this.lblQtdPendentes.Name = "lblQtdPendentes";
            this.lblQtdPendentes.Size = new System.Drawing.Size(58, 34);
            this.lblQtdPendentes.TabIndex = 1;
            this.lblQtdPendentes.Text = "0";
            this.lblQtdPendentes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // lblPendentes
            this.lblPendentes.AutoSize = true;
            this.lblPendentes.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Bold);
            this.lblPendentes.ForeColor = System.Drawing.Color.FromArgb(66, 42, 0);
            this.lblPendentes.Location = new System.Drawing.Point(14, 19);
            this.lblPendentes.Name = "lblPendentes";
            this.lblPendentes.Size = new System.Drawing.Size(100, 25);
            this.lblPendentes.TabIndex = 0;
            this.lblPendentes.Text = "Pendentes";

            // pnlAprovados
            this.pnlAprovados.BackColor = System.Drawing.Color.White;
            this.pnlAprovados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAprovados.Location = new System.Drawing.Point(335, 22);
            this.pnlAprovados.Margin = new System.Windows.Forms.Padding(8);
            this.pnlAprovados.Name = "pnlAprovados";
            this.pnlAprovados.Padding = new System.Windows.Forms.Padding(1);
            this.pnlAprovados.Size = new System.Drawing.Size(297, 594);
            this.pnlAprovados.TabIndex = 1;
            this.pnlAprovados.Controls.Add(this.dgvAprovados);
            this.pnlAprovados.Controls.Add(this.pnlHeaderAprovados);

            // dgvAprovados
            this.dgvAprovados.AllowUserToAddRows = false;
            this.dgvAprovados.AllowUserToDeleteRows = false;
            this.dgvAprovados.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAprovados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAprovados.Location = new System.Drawing.Point(1, 65);
            this.dgvAprovados.Name = "dgvAprovados";
            this.dgvAprovados.ReadOnly = true;
            this.dgvAprovados.Size = new System.Drawing.Size(295, 528);
            this.dgvAprovados.TabIndex = 1;
            this.dgvAprovados.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPedidos_CellDoubleClick);

            // pnlHeaderAprovados
            this.pnlHeaderAprovados.BackColor = System.Drawing.Color.FromArgb(46, 125, 95);
            this.pnlHeaderAprovados.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeaderAprovados.Location = new System.Drawing.Point(1, 1);
            this.pnlHeaderAprovados.Name = "pnlHeaderAprovados";
            this.pnlHeaderAprovados.Size = new System.Drawing.Size(295, 64);
            this.pnlHeaderAprovados.TabIndex = 0;
            this.pnlHeaderAprovados.Controls.Add(this.lblQtdAprovados);
            this.pnlHeaderAprovados.Controls.Add(this.lblAprovados);

            // lblQtdAprovados
            this.lblQtdAprovados.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQtdAprovados.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
            this.lblQtdAprovados.ForeColor = System.Drawing.Color.White;
            this.lblQtdAprovados.Location = new System.Drawing.Point(221, 14);
            this.lblQtdAprovados.Name = "lblQtdAprovados";
            this.lblQtdAprovados.Size = new System.Drawing.Size(58, 34);
            this.lblQtdAprovados.TabIndex = 1;
            this.lblQtdAprovados.Text = "0";
            this.lblQtdAprovados.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // lblAprovados
            this.lblAprovados.AutoSize = true;
            this.lblAprovados.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Bold);
            this.lblAprovados.ForeColor = System.Drawing.Color.White;
            this.lblAprovados.Location = new System.Drawing.Point(14, 19);
            this.lblAprovados.Name = "lblAprovados";
            this.lblAprovados.Size = new System.Drawing.Size(96, 25);
            this.lblAprovados.TabIndex = 0;
            this.lblAprovados.Text = "Aprovado";

            // pnlSeparacao
            this.pnlSeparacao.BackColor = System.Drawing.Color.White;
            this.pnlSeparacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSeparacao.Location = new System.Drawing.Point(648, 22);
            this.pnlSeparacao.Margin = new System.Windows.Forms.Padding(8);
            this.pnlSeparacao.Name = "pnlSeparacao";
            this.pnlSeparacao.Padding = new System.Windows.Forms.Padding(1);
            this.pnlSeparacao.Size = new System.Drawing.Size(297, 594);
            this.pnlSeparacao.TabIndex = 2;
            this.pnlSeparacao.Controls.Add(this.dgvSeparacao);
            this.pnlSeparacao.Controls.Add(this.pnlHeaderSeparacao);

            // dgvSeparacao
            this.dgvSeparacao.AllowUserToAddRows = false;
            this.dgvSeparacao.AllowUserToDeleteRows = false;
            this.dgvSeparacao.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSeparacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSeparacao.Location = new System.Drawing.Point(1, 65);
            this.dgvSeparacao.Name = "dgvSeparacao";
            this.dgvSeparacao.ReadOnly = true;
            this.dgvSeparacao.Size = new System.Drawing.Size(295, 528);
            this.dgvSeparacao.TabIndex = 1;
            this.dgvSeparacao.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPedidos_CellDoubleClick);

            // pnlHeaderSeparacao
            this.pnlHeaderSeparacao.BackColor = System.Drawing.Color.FromArgb(47, 95, 150);
            this.pnlHeaderSeparacao.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeaderSeparacao.Location = new System.Drawing.Point(1, 1);
            this.pnlHeaderSeparacao.Name = "pnlHeaderSeparacao";
            this.pnlHeaderSeparacao.Size = new System.Drawing.Size(295, 64);
            this.pnlHeaderSeparacao.TabIndex = 0;
            this.pnlHeaderSeparacao.Controls.Add(this.lblQtdSeparacao);
            this.pnlHeaderSeparacao.Controls.Add(this.lblSeparacao);

            // lblQtdSeparacao
            this.lblQtdSeparacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQtdSeparacao.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
            this.lblQtdSeparacao.ForeColor = System.Drawing.Color.White;
            this.lblQtdSeparacao.Location = new System.Drawing.Point(221, 14);
            this.lblQtdSeparacao.Name = "lblQtdSeparacao";
            this.lblQtdSeparacao.Size = new System.Drawing.Size(58, 34);
            this.lblQtdSeparacao.TabIndex = 1;
            this.lblQtdSeparacao.Text = "0";
            this.lblQtdSeparacao.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // lblSeparacao
            this.lblSeparacao.AutoSize = true;
            this.lblSeparacao.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Bold);
            this.lblSeparacao.ForeColor = System.Drawing.Color.White;
            this.lblSeparacao.Location = new System.Drawing.Point(14, 19);
            this.lblSeparacao.Name = "lblSeparacao";
            this.lblSeparacao.Size = new System.Drawing.Size(100, 25);
            this.lblSeparacao.TabIndex = 0;
            this.lblSeparacao.Text = "Separação";

            // pnlPendenteFinalizacao
            this.pnlPendenteFinalizacao.BackColor = System.Drawing.Color.White;
            this.pnlPendenteFinalizacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPendenteFinalizacao.Location = new System.Drawing.Point(961, 22);
            this.pnlPendenteFinalizacao.Margin = new System.Windows.Forms.Padding(8);
            this.pnlPendenteFinalizacao.Name = "pnlPendenteFinalizacao";
            this.pnlPendenteFinalizacao.Padding = new System.Windows.Forms.Padding(1);
            this.pnlPendenteFinalizacao.Size = new System.Drawing.Size(297, 594);
            this.pnlPendenteFinalizacao.TabIndex = 3;
            this.pnlPendenteFinalizacao.Controls.Add(this.dgvPendenteFinalizacao);
            this.pnlPendenteFinalizacao.Controls.Add(this.pnlHeaderPendenteFinalizacao);

            // dgvPendenteFinalizacao
            this.dgvPendenteFinalizacao.AllowUserToAddRows = false;
            this.dgvPendenteFinalizacao.AllowUserToDeleteRows = false;
            this.dgvPendenteFinalizacao.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPendenteFinalizacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPendenteFinalizacao.Location = new System.Drawing.Point(1, 65);
            this.dgvPendenteFinalizacao.Name = "dgvPendenteFinalizacao";
            this.dgvPendenteFinalizacao.ReadOnly = true;
            this.dgvPendenteFinalizacao.Size = new System.Drawing.Size(295, 528);
            this.dgvPendenteFinalizacao.TabIndex = 1;
            this.dgvPendenteFinalizacao.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPedidos_CellDoubleClick);

            // pnlHeaderPendenteFinalizacao
            this.pnlHeaderPendenteFinalizacao.BackColor = System.Drawing.Color.FromArgb(111, 76, 145);
            this.pnlHeaderPendenteFinalizacao.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeaderPendenteFinalizacao.Location = new System.Drawing.Point(1, 1);
            this.pnlHeaderPendenteFinalizacao.Name = "pnlHeaderPendenteFinalizacao";
            this.pnlHeaderPendenteFinalizacao.Size = new System.Drawing.Size(295, 64);
            this.pnlHeaderPendenteFinalizacao.TabIndex = 0;
            this.pnlHeaderPendenteFinalizacao.Controls.Add(this.lblQtdPendenteFinalizacao);
            this.pnlHeaderPendenteFinalizacao.Controls.Add(this.lblPendenteFinalizacao);

            // lblQtdPendenteFinalizacao
            this.lblQtdPendenteFinalizacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQtdPendenteFinalizacao.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
            this.lblQtdPendenteFinalizacao.ForeColor = System.Drawing.Color.White;
            this.lblQtdPendenteFinalizacao.Location = new System.Drawing.Point(221, 14);
            this.lblQtdPendenteFinalizacao.Name = "lblQtdPendenteFinalizacao";
            this.lblQtdPendenteFinalizacao.Size = new System.Drawing.Size(58, 34);
            this.lblQtdPendenteFinalizacao.TabIndex = 1;
            this.lblQtdPendenteFinalizacao.Text = "0";
            this.lblQtdPendenteFinalizacao.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // lblPendenteFinalizacao
            this.lblPendenteFinalizacao.AutoSize = true;
            this.lblPendenteFinalizacao.Font = new System.Drawing.Font("Segoe UI", 11.5F, System.Drawing.FontStyle.Bold);
            this.lblPendenteFinalizacao.ForeColor = System.Drawing.Color.White;
            this.lblPendenteFinalizacao.Location = new System.Drawing.Point(14, 21);
            this.lblPendenteFinalizacao.Name = "lblPendenteFinalizacao";
            this.lblPendenteFinalizacao.Size = new System.Drawing.Size(173, 21);
            this.lblPendenteFinalizacao.TabIndex = 0;
            this.lblPendenteFinalizacao.Text = "Pendente Finalização";

            // btnNovoPedido
            this.btnNovoPedido.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNovoPedido.BackColor = System.Drawing.Color.FromArgb(255, 184, 77);
            this.btnNovoPedido.FlatAppearance.BorderSize = 0;
            this.btnNovoPedido.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNovoPedido.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold);
            this.btnNovoPedido.ForeColor = System.Drawing.Color.White;
            this.btnNovoPedido.Location = new System.Drawing.Point(793, 28);
            this.btnNovoPedido.Name = "btnNovoPedido";
            this.btnNovoPedido.Size = new System.Drawing.Size(152, 38);
            this.btnNovoPedido.TabIndex = 5;
            this.btnNovoPedido.Text = "Novo Pedido (F3)";
            this.btnNovoPedido.UseVisualStyleBackColor = false;
            this.btnNovoPedido.Click += new System.EventHandler(this.btnNovoPedido_Click);

            // ImportarPedidoPDV
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(238, 243, 247);
            this.ClientSize = new System.Drawing.Size(1280, 720);
            this.ControlBox = false;
            this.Controls.Add(this.tlpColunas);
            this.Controls.Add(this.pnlTopo);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ImportarPedidoPDV";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Controle Delivery";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ImportarPedidoPDV_Load);
            this.pnlTopo.ResumeLayout(false);
            this.pnlTopo.PerformLayout();
            this.tlpColunas.ResumeLayout(false);
            this.pnlPendentes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPendentes)).EndInit();
            this.pnlHeaderPendentes.ResumeLayout(false);
            this.pnlHeaderPendentes.PerformLayout();
            this.pnlAprovados.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAprovados)).EndInit();
            this.pnlHeaderAprovados.ResumeLayout(false);
            this.pnlHeaderAprovados.PerformLayout();
            this.pnlSeparacao.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSeparacao)).EndInit();
            this.pnlHeaderSeparacao.ResumeLayout(false);
            this.pnlHeaderSeparacao.PerformLayout();
            this.pnlPendenteFinalizacao.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPendenteFinalizacao)).EndInit();
            this.pnlHeaderPendenteFinalizacao.ResumeLayout(false);
            this.pnlHeaderPendenteFinalizacao.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
