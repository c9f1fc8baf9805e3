using System.Windows.Forms.DataVisualization.Charting;

namespace Principal.Relatorios
{
    partial class RelVendasGrafico
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ChartArea chartArea1 = new ChartArea();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RelVendasGrafico));
            this.panelFiltros = new System.Windows.Forms.Panel();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.cmbAgrupamento = new System.Windows.Forms.ComboBox();
            this.lblAgrupamento = new System.Windows.Forms.Label();
            this.dateFim = new Principal.txtData();
            this.dateInicio = new Principal.txtData();
            this.lblAte = new System.Windows.Forms.Label();
            this.lblDe = new System.Windows.Forms.Label();
            this.lblPeriodo = new System.Windows.Forms.Label();
            this.panelResumo = new System.Windows.Forms.Panel();
            this.cardMaior = new System.Windows.Forms.Panel();
            this.lblMaiorValor = new System.Windows.Forms.Label();
            this.lblMaiorTitulo = new System.Windows.Forms.Label();
            this.cardMedia = new System.Windows.Forms.Panel();
            this.lblMediaValor = new System.Windows.Forms.Label();
            this.lblMediaTitulo = new System.Windows.Forms.Label();
            this.cardCrescimento = new System.Windows.Forms.Panel();
            this.lblCrescimentoValor = new System.Windows.Forms.Label();
            this.lblCrescimentoTitulo = new System.Windows.Forms.Label();
            this.cardTotal = new System.Windows.Forms.Panel();
            this.lblTotalValor = new System.Windows.Forms.Label();
            this.lblTotalTitulo = new System.Windows.Forms.Label();
            this.panelGrafico = new System.Windows.Forms.Panel();
            this.graficoVendas = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.panelFiltros.SuspendLayout();
            this.panelResumo.SuspendLayout();
            this.cardMaior.SuspendLayout();
            this.cardMedia.SuspendLayout();
            this.cardCrescimento.SuspendLayout();
            this.cardTotal.SuspendLayout();
            this.panelGrafico.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.graficoVendas)).BeginInit();
            this.SuspendLayout();
            // 
            // panelFiltros
            // 
            this.panelFiltros.BackColor = System.Drawing.Color.White;
            this.panelFiltros.Controls.Add(this.btnImprimir);
            this.panelFiltros.Controls.Add(this.btnBuscar);
            this.panelFiltros.Controls.Add(this.cmbAgrupamento);
            this.panelFiltros.Controls.Add(this.lblAgrupamento);
            this.panelFiltros.Controls.Add(this.dateFim);
            this.panelFiltros.Controls.Add(this.dateInicio);
            this.panelFiltros.Controls.Add(this.lblAte);
            this.panelFiltros.Controls.Add(this.lblDe);
            this.panelFiltros.Controls.Add(this.lblPeriodo);
            this.panelFiltros.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFiltros.Location = new System.Drawing.Point(0, 0);
            this.panelFiltros.Name = "panelFiltros";
            this.panelFiltros.Padding = new System.Windows.Forms.Padding(28, 16, 28, 16);
            this.panelFiltros.Size = new System.Drawing.Size(1184, 82);
            this.panelFiltros.TabIndex = 1;
            // 
            // btnImprimir
            // 
            this.btnImprimir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImprimir.BackColor = System.Drawing.Color.FromArgb(239, 247, 249);
            this.btnImprimir.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(194, 215, 220);
            this.btnImprimir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImprimir.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.btnImprimir.ForeColor = System.Drawing.Color.FromArgb(37, 62, 70);
            this.btnImprimir.Location = new System.Drawing.Point(1047, 28);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(102, 32);
            this.btnImprimir.TabIndex = 8;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = false;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnBuscar
            // 
            this.btnBuscar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBuscar.BackColor = System.Drawing.Color.FromArgb(0, 140, 160);
            this.btnBuscar.FlatAppearance.BorderSize = 0;
            this.btnBuscar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBuscar.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.btnBuscar.ForeColor = System.Drawing.Color.White;
            this.btnBuscar.Location = new System.Drawing.Point(939, 28);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(102, 32);
            this.btnBuscar.TabIndex = 7;
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.UseVisualStyleBackColor = false;
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // cmbAgrupamento
            // 
            this.cmbAgrupamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAgrupamento.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmbAgrupamento.FormattingEnabled = true;
            this.cmbAgrupamento.Items.AddRange(new object[] {
            "Mes",
            "Dia"});
            this.cmbAgrupamento.Location = new System.Drawing.Point(481, 36);
            this.cmbAgrupamento.Name = "cmbAgrupamento";
            this.cmbAgrupamento.Size = new System.Drawing.Size(130, 23);
            this.cmbAgrupamento.TabIndex = 6;
            // 
            // lblAgrupamento
            // 
            this.lblAgrupamento.AutoSize = true;
            this.lblAgrupamento.Font = new System.Drawing.Font("Segoe UI Semibold", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblAgrupamento.ForeColor = System.Drawing.Color.FromArgb(75, 93, 99);
            this.lblAgrupamento.Location = new System.Drawing.Point(478, 17);
            this.lblAgrupamento.Name = "lblAgrupamento";
            this.lblAgrupamento.Size = new System.Drawing.Size(71, 15);
            this.lblAgrupamento.TabIndex = 5;
            this.lblAgrupamento.Text = "Agrupar por";
            // 
            // dateFim
            // 
            this.dateFim.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.dateFim.Location = new System.Drawing.Point(326, 36);
            this.dateFim.Name = "dateFim";
            this.dateFim.Size = new System.Drawing.Size(104, 23);
            this.dateFim.TabIndex = 4;
            // 
            // dateInicio
            // 
            this.dateInicio.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.dateInicio.Location = new System.Drawing.Point(177, 36);
            this.dateInicio.Name = "dateInicio";
            this.dateInicio.Size = new System.Drawing.Size(104, 23);
            this.dateInicio.TabIndex = 3;
            // 
            // lblAte
            // 
            this.lblAte.AutoSize = true;
            this.lblAte.Font = new System.Drawing.Font("Segoe UI Semibold", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblAte.ForeColor = System.Drawing.Color.FromArgb(75, 93, 99);
            this.lblAte.Location = new System.Drawing.Point(323, 17);
            this.lblAte.Name = "lblAte";
            this.lblAte.Size = new System.Drawing.Size(25, 15);
            this.lblAte.TabIndex = 2;
            this.lblAte.Text = "Ate";
            // 
            // lblDe
            // 
            this.lblDe.AutoSize = true;
            this.lblDe.Font = new System.Drawing.Font("Segoe UI Semibold", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblDe.ForeColor = System.Drawing.Color.FromArgb(75, 93, 99);
            this.lblDe.Location = new System.Drawing.Point(174, 17);
            this.lblDe.Name = "lblDe";
            this.lblDe.Size = new System.Drawing.Size(22, 15);
            this.lblDe.TabIndex = 1;
            this.lblDe.Text = "De";
            // 
            // lblPeriodo
            // 
            this.lblPeriodo.AutoSize = true;
            this.lblPeriodo.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.lblPeriodo.ForeColor = System.Drawing.Color.FromArgb(33, 54, 62);
            this.lblPeriodo.Location = new System.Drawing.Point(30, 37);
            this.lblPeriodo.Name = "lblPeriodo";
            this.lblPeriodo.Size = new System.Drawing.Size(129, 20);
            this.lblPeriodo.TabIndex = 0;
            this.lblPeriodo.Text = "Periodo de venda";
            // 
            // panelResumo
            // 
            this.panelResumo.BackColor = System.Drawing.Color.FromArgb(0, 140, 160);
            this.panelResumo.Controls.Add(this.cardMaior);
            this.panelResumo.Controls.Add(this.cardMedia);
            this.panelResumo.Controls.Add(this.cardCrescimento);
            this.panelResumo.Controls.Add(this.cardTotal);
            this.panelResumo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelResumo.Location = new System.Drawing.Point(0, 82);
            this.panelResumo.Name = "panelResumo";
            this.panelResumo.Padding = new System.Windows.Forms.Padding(28, 18, 28, 10);
            this.panelResumo.Size = new System.Drawing.Size(1184, 118);
            this.panelResumo.TabIndex = 2;
            // 
            // cardMaior
            // 
            this.cardMaior.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cardMaior.BackColor = System.Drawing.Color.White;
            this.cardMaior.Controls.Add(this.lblMaiorValor);
            this.cardMaior.Controls.Add(this.lblMaiorTitulo);
            this.cardMaior.Location = new System.Drawing.Point(892, 18);
            this.cardMaior.Name = "cardMaior";
            this.cardMaior.Padding = new System.Windows.Forms.Padding(18, 14, 18, 12);
            this.cardMaior.Size = new System.Drawing.Size(257, 78);
            this.cardMaior.TabIndex = 3;
            // 
            // lblMaiorValor
            // 
            this.lblMaiorValor.AutoEllipsis = true;
            this.lblMaiorValor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMaiorValor.Font = new System.Drawing.Font("Segoe UI Semibold", 13F, System.Drawing.FontStyle.Bold);
            this.lblMaiorValor.ForeColor = System.Drawing.Color.FromArgb(22, 45, 54);
            this.lblMaiorValor.Location = new System.Drawing.Point(18, 34);
            this.lblMaiorValor.Name = "lblMaiorValor";
            this.lblMaiorValor.Size = new System.Drawing.Size(221, 32);
            this.lblMaiorValor.TabIndex = 1;
            this.lblMaiorValor.Text = "R$ 0,00";
            // 
            // lblMaiorTitulo
            // 
            this.lblMaiorTitulo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMaiorTitulo.Font = new System.Drawing.Font("Segoe UI", 8.5F);
            this.lblMaiorTitulo.ForeColor = System.Drawing.Color.FromArgb(92, 108, 114);
            this.lblMaiorTitulo.Location = new System.Drawing.Point(18, 14);
            this.lblMaiorTitulo.Name = "lblMaiorTitulo";
            this.lblMaiorTitulo.Size = new System.Drawing.Size(221, 20);
            this.lblMaiorTitulo.TabIndex = 0;
            this.lblMaiorTitulo.Text = "Maior periodo";
            // 
            // cardMedia
            // 
            this.cardMedia.BackColor = System.Drawing.Color.White;
            this.cardMedia.Controls.Add(this.lblMediaValor);
            this.cardMedia.Controls.Add(this.lblMediaTitulo);
            this.cardMedia.Location = new System.Drawing.Point(604, 18);
            this.cardMedia.Name = "cardMedia";
            this.cardMedia.Padding = new System.Windows.Forms.Padding(18, 14, 18, 12);
            this.cardMedia.Size = new System.Drawing.Size(260, 78);
            this.cardMedia.TabIndex = 2;
            // 
            // lblMediaValor
            // 
            this.lblMediaValor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMediaValor.Font = new System.Drawing.Font("Segoe UI Semibold", 15F, System.Drawing.FontStyle.Bold);
            this.lblMediaValor.ForeColor = System.Drawing.Color.FromArgb(22, 45, 54);
            this.lblMediaValor.Location = new System.Drawing.Point(18, 34);
            this.lblMediaValor.Name = "lblMediaValor";
            this.lblMediaValor.Size = new System.Drawing.Size(224, 32);
            this.lblMediaValor.TabIndex = 1;
            this.lblMediaValor.Text = "R$ 0,00";
            // 
            // lblMediaTitulo
            // 
            this.lblMediaTitulo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMediaTitulo.Font = new System.Drawing.Font("Segoe UI", 8.5F);
            this.lblMediaTitulo.ForeColor = System.Drawing.Color.FromArgb(92, 108, 114);
            this.lblMediaTitulo.Location = new System.Drawing.Point(18, 14);
            this.lblMediaTitulo.Name = "lblMediaTitulo";
            this.lblMediaTitulo.Size = new System.Drawing.Size(224, 20);
            this.lblMediaTitulo.TabIndex = 0;
            this.lblMediaTitulo.Text = "Media por periodo";
            // 
            // cardCrescimento
            // 
            this.cardCrescimento.BackColor = System.Drawing.Color.White;
            this.cardCrescimento.Controls.Add(this.lblCrescimentoValor);
            this.cardCrescimento.Controls.Add(this.lblCrescimentoTitulo);
            this.cardCrescimento.Location = new System.Drawing.Point(316, 18);
            this.cardCrescimento.Name = "cardCrescimento";
            this.cardCrescimento.Padding = new System.Windows.Forms.Padding(18, 14, 18, 12);
            this.cardCrescimento.Size = new System.Drawing.Size(260, 78);
            this.cardCrescimento.TabIndex = 1;
            // 
            // lblCrescimentoValor
            // 
            this.lblCrescimentoValor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCrescimentoValor.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Bold);
            this.lblCrescimentoValor.ForeColor = System.Drawing.Color.FromArgb(0, 128, 90);
            this.lblCrescimentoValor.Location = new System.Drawing.Point(18, 34);
            this.lblCrescimentoValor.Name = "lblCrescimentoValor";
            this.lblCrescimentoValor.Size = new System.Drawing.Size(224, 32);
            this.lblCrescimentoValor.TabIndex = 1;
            this.lblCrescimentoValor.Text = "0,0%";
            // 
            // lblCrescimentoTitulo
            // 
            this.lblCrescimentoTitulo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCrescimentoTitulo.Font = new System.Drawing.Font("Segoe UI", 8.5F);
            this.lblCrescimentoTitulo.ForeColor = System.Drawing.Color.FromArgb(92, 108, 114);
            this.lblCrescimentoTitulo.Location = new System.Drawing.Point(18, 14);
            this.lblCrescimentoTitulo.Name = "lblCrescimentoTitulo";
            this.lblCrescimentoTitulo.Size = new System.Drawing.Size(224, 20);
            this.lblCrescimentoTitulo.TabIndex = 0;
            this.lblCrescimentoTitulo.Text = "Crescimento no periodo";
            // 
            // cardTotal
            // 
            this.cardTotal.BackColor = System.Drawing.Color.White;
            this.cardTotal.Controls.Add(this.lblTotalValor);
            this.cardTotal.Controls.Add(this.lblTotalTitulo);
            this.cardTotal.Location = new System.Drawing.Point(28, 18);
            this.cardTotal.Name = "cardTotal";
            this.cardTotal.Padding = new System.Windows.Forms.Padding(18, 14, 18, 12);
            this.cardTotal.Size = new System.Drawing.Size(260, 78);
            this.cardTotal.TabIndex = 0;
            // 
            // lblTotalValor
            // 
            this.lblTotalValor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotalValor.Font = new System.Drawing.Font("Segoe UI Semibold", 15F, System.Drawing.FontStyle.Bold);
            this.lblTotalValor.ForeColor = System.Drawing.Color.FromArgb(22, 45, 54);
            this.lblTotalValor.Location = new System.Drawing.Point(18, 34);
            this.lblTotalValor.Name = "lblTotalValor";
            this.lblTotalValor.Size = new System.Drawing.Size(224, 32);
            this.lblTotalValor.TabIndex = 1;
            this.lblTotalValor.Text = "R$ 0,00";
            // 
            // lblTotalTitulo
            // 
            this.lblTotalTitulo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTotalTitulo.Font = new System.Drawing.Font("Segoe UI", 8.5F);
            this.lblTotalTitulo.ForeColor = System.Drawing.Color.FromArgb(92, 108, 114);
            this.lblTotalTitulo.Location = new System.Drawing.Point(18, 14);
            this.lblTotalTitulo.Name = "lblTotalTitulo";
            this.lblTotalTitulo.Size = new System.Drawing.Size(224, 20);
            this.lblTotalTitulo.TabIndex = 0;
            this.lblTotalTitulo.Text = "Total vendido";
            // 
            // panelGrafico
            // 
            this.panelGrafico.BackColor = System.Drawing.Color.White;
            this.panelGrafico.Controls.Add(this.graficoVendas);
            this.panelGrafico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGrafico.Location = new System.Drawing.Point(0, 200);
            this.panelGrafico.Name = "panelGrafico";
            this.panelGrafico.Padding = new System.Windows.Forms.Padding(28, 12, 28, 28);
            this.panelGrafico.Size = new System.Drawing.Size(1184, 561);
            this.panelGrafico.TabIndex = 3;
            // 
            // graficoVendas
            // 
            chartArea1.Name = "AreaVendas";
            this.graficoVendas.ChartAreas.Add(chartArea1);
            this.graficoVendas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graficoVendas.Location = new System.Drawing.Point(28, 12);
            this.graficoVendas.Name = "graficoVendas";
            this.graficoVendas.Size = new System.Drawing.Size(1128, 521);
            this.graficoVendas.TabIndex = 0;
            this.graficoVendas.Text = "graficoVendas";
            // 
            // RelVendasGrafico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 254, 253);
            this.ClientSize = new System.Drawing.Size(1184, 761);
            this.Controls.Add(this.panelGrafico);
            this.Controls.Add(this.panelResumo);
            this.Controls.Add(this.panelFiltros);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(1024, 650);
            this.Name = "RelVendasGrafico";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Relatorio de Vendas com Grafico";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.RelVendasGrafico_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RelVendasGrafico_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RelVendasGrafico_KeyPress);
            this.panelFiltros.ResumeLayout(false);
            this.panelFiltros.PerformLayout();
            this.panelResumo.ResumeLayout(false);
            this.cardMaior.ResumeLayout(false);
            this.cardMedia.ResumeLayout(false);
            this.cardCrescimento.ResumeLayout(false);
            this.cardTotal.ResumeLayout(false);
            this.panelGrafico.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.graficoVendas)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
