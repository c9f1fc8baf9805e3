/*
 * Builds a modal chooser entirely in code: a colored header and a combo box bound to the given
 * list of connection parameters. It also has Entrar and Cancelar buttons. Entrar stores the chosen
 * item in ConexaoSelecionada and closes with DialogResult.OK, but only when an item is selected.
 * Cancelar, or Escape, closes with DialogResult.Cancel and leaves the property null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Principal.Classes;

namespace Principal.Aplicacoes
{
    public class SelecionaConexao : Form
    {
        private readonly Panel panelTopo;
        private readonly Panel panelConteudo;
        private readonly Label lblTitulo;
        private readonly Label lblSubtitulo;
        private readonly Label lblEmpresa;
        private readonly ComboBox cbConexoes;
        private readonly Button btnEntrar;
        private readonly Button btnCancelar;

        /// <summary>
        /// Null unless the dialog closed through a successful Entrar click.
        /// </summary>
        public ConexaoParametro ConexaoSelecionada { get; private set; }

        public SelecionaConexao(List<ConexaoParametro> conexoes)
        {
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(480, 270);
            BackColor = Color.White;
            Text = "Selecionar conexão";
            Font = new Font("Segoe UI", 9F);

            panelTopo = new Panel
            {
                Dock = DockStyle.Top,
                Height = 92,
                BackColor = Color.FromArgb(1, 150, 170),
                TabIndex = 0
            };

            lblTitulo = new Label
            {
                AutoSize = true,
                Location = new Point(24, 18),
                Text = "Selecionar conexão",
                ForeColor = Color.White,
                Font = new Font("Segoe UI", 15F, FontStyle.Bold),
                TabIndex = 0
            };

            lblSubtitulo = new Label
            {
                AutoSize = true,
                Location = new Point(26, 52),
                Text = "Escolha qual empresa será carregada antes de iniciar o login.",
                ForeColor = Color.FromArgb(209, 213, 219),
                Font = new Font("Segoe UI", 9.75F),
                TabIndex = 1
            };

            panelTopo.Controls.Add(lblSubtitulo);
            panelTopo.Controls.Add(lblTitulo);

            panelConteudo = new Panel
            {
                Dock = DockStyle.Fill,
                BackColor = Color.White,
                Padding = new Padding(24),
                TabIndex = 1
            };

            lblEmpresa = new Label
            {
                AutoSize = true,
                Location = new Point(26, 24),
                Text = "Empresa / conexão",
                ForeColor = Color.FromArgb(55, 65, 81),
                Font = new Font("Segoe UI", 9.75F, FontStyle.Bold),
                TabIndex = 0
            };

            // Binding the list through DataSource fills the items. Without a DisplayMember, each
            // item is shown by its ToString.
            cbConexoes = new ComboBox
            {
                DropDownStyle = ComboBoxStyle.DropDownList,
                FormattingEnabled = true,
                Location = new Point(29, 49),
                Size = new Size(422, 25),
                Font = new Font("Segoe UI", 10F),
                TabIndex = 1,
                DataSource = conexoes
            };

            // Its DialogResult property alone would close a modal dialog with Cancel; the Click
            // handler sets the same value and also calls Close.
            btnCancelar = new Button
            {
                Text = "Cancelar",
                Location = new Point(169, 111),
                Size = new Size(128, 36),
                FlatStyle = FlatStyle.Flat,
                BackColor = Color.White,
                ForeColor = Color.FromArgb(55, 65, 81),
                Font = new Font("Segoe UI", 9.75F),
                Cursor = Cursors.Hand,
                TabIndex = 3,
                DialogResult = DialogResult.Cancel
            };
            btnCancelar.FlatAppearance.BorderColor = Color.FromArgb(209, 213, 219);
            btnCancelar.Click += btnCancelar_Click;

            // No DialogResult is set here, so a click cannot close the dialog until
            // btnEntrar_Click has checked the selection.
            btnEntrar = new Button
            {
                Text = "Entrar",
                Location = new Point(313, 111),
                Size = new Size(138, 36),
                FlatStyle = FlatStyle.Flat,
                BackColor = Color.FromArgb(1, 150, 170),
                ForeColor = Color.White,
                Font = new Font("Segoe UI", 9.75F, FontStyle.Bold),
                Cursor = Cursors.Hand,
                TabIndex = 2
            };
            btnEntrar.FlatAppearance.BorderSize = 0;
            btnEntrar.Click += btnEntrar_Click;

            // Enter triggers Entrar and Escape triggers Cancelar anywhere in the form.
            AcceptButton = btnEntrar;
            CancelButton = btnCancelar;

            panelConteudo.Controls.Add(btnCancelar);
            panelConteudo.Controls.Add(btnEntrar);
            panelConteudo.Controls.Add(cbConexoes);
            panelConteudo.Controls.Add(lblEmpresa);

            // Docking runs from the last-added control to the first, so panelTopo claims its
            // 92-pixel strip first. The Fill panel then takes only the remaining space.
            Controls.Add(panelConteudo);
            Controls.Add(panelTopo);
        }

        private void btnEntrar_Click(object sender, EventArgs e)
        {
            // An empty list leaves SelectedItem null, which leads to the warning below.
            ConexaoSelecionada = cbConexoes.SelectedItem as ConexaoParametro;
            if (ConexaoSelecionada == null)
            {
                MessageBox.Show("Selecione uma empresa para continuar.", "Conexão", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
