/*
 * Runs a WinForms dialog that takes a .pfx file and its password, checks the certificate, and
 * writes the file bytes, password, file name and expiry into the Empresa row for one company code.
 * On load it reads that row and reports whether an A1 certificate is stored and how close it is to
 * expiry. Picking a file clears the cached bytes and certificate, and ValidarCertificado fills
 * them again. Import runs validation silently before the UPDATE, so the stored bytes and expiry
 * come from a check that has just passed. Each database use calls desconectar before conectar and
 * again afterwards.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Drawing;

namespace Principal.Aplicacoes
{
    public class FrmImportarCertificadoA1 : Form
    {
        /// <summary>
        /// Connection helper used by both the load query and the import UPDATE.
        /// </summary>
        private readonly Conexao conn;
        /// <summary>
        /// Key of the Empresa row that is read on load and updated on import.
        /// </summary>
        private readonly int codigoempresa;

        /// <summary>
        /// Stays empty until a file is chosen, and ValidarCertificado treats empty as no selection.
        /// </summary>
        private string caminhoCertificadoSelecionado = "";
        /// <summary>
        /// File contents and the certificate built from them by the last validation run. They are
        /// reset to null when a new file is picked or when loading throws.
        /// </summary>
        private byte[] certificadoBytes;
        private X509Certificate2 certificadoTeste;

        private Panel pnlHeader;
        private Panel pnlContent;
        private Panel pnlFooter;

        private Label lblTitulo;
        private Label lblSubtitulo;
        private Label lblArquivo;

        private TextBox txtArquivoCertificado;
        private Button btnSelecionarCertificado;

        private Label lblSenha;
        private TextBox txtSenhaCertificado;

        private Label lblConfirmarSenha;
        private TextBox txtConfirmarSenhaCertificado;

        private Button btnValidar;

        private Label lblInformacoesTitulo;
        private Label lblInformacoesCertificado;

        private Button btnImportar;
        private Button btnCancelar;

        private IContainer components = null;

        /// <summary>
        /// The Load event fires only when the form is shown, so conn and codigoempresa are set
        /// before CarregarCertificadoImportado uses them.
        /// </summary>
        public FrmImportarCertificadoA1(Conexao conexao, int codigoEmpresa)
        {
            InitializeComponent();
            conn = conexao;
            codigoempresa = codigoEmpresa;
        }

        private void btnSelecionarCertificado_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "Certificado A1 (*.pfx)|*.pfx";
                ofd.Title = "Selecionar certificado digital A1";

                // If the dialog is cancelled, the previous selection and cached certificate stay
                // as they were.
                if (ofd.ShowDialog() != DialogResult.OK)
                    return;

                caminhoCertificadoSelecionado = ofd.FileName;
                txtArquivoCertificado.Text = caminhoCertificadoSelecionado;
                lblInformacoesCertificado.Text = "Arquivo selecionado. Informe a senha e clique em Validar.";

                // Drops data from any earlier file so nothing is imported until the new file is
                // validated.
                certificadoBytes = null;
                certificadoTeste = null;
            }
        }

        private void btnValidar_Click(object sender, EventArgs e)
        {
            ValidarCertificado(true);
        }

        /// <summary>
        /// Checks run in order: a path exists, the password is not blank, the confirmation matches,
        /// then the file loads with a private key and is not expired. The first failure shows a
        /// warning and returns false. mostrarMensagem only suppresses the success box; warnings and
        /// errors always appear.
        /// </summary>
        private bool ValidarCertificado(bool mostrarMensagem)
        {
            if (string.IsNullOrWhiteSpace(caminhoCertificadoSelecionado))
            {
                MessageBox.Show(
                    "Selecione o arquivo .pfx do certificado.",
                    "Certificado A1",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );

                return false;
            }

            // A password of only spaces counts as missing.
            if (string.IsNullOrWhiteSpace(txtSenhaCertificado.Text))
            {
                MessageBox.Show(
                    "Informe a senha do certificado.",
                    "Certificado A1",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );

                txtSenhaCertificado.Focus();
                return false;
            }

            // Exact, case-sensitive comparison of the two boxes.
            if (txtSenhaCertificado.Text != txtConfirmarSenhaCertificado.Text)
            {
                MessageBox.Show(
                    "A senha e a confirmação não conferem.",
                    "Certificado A1",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );

                txtConfirmarSenhaCertificado.Focus();
                return false;
            }

            try
            {
                // The file is read again on each call, so a file changed on disk after selection
                // is picked up.
                certificadoBytes = File.ReadAllBytes(caminhoCertificadoSelecionado);

                // A wrong password or a file that is not PKCS#12 throws here and goes to the
                // catch. MachineKeySet puts the key in the machine store, Exportable allows
                // export, and PersistKeySet keeps the key after the object is released.
                certificadoTeste = new X509Certificate2(
                    certificadoBytes,
                    txtSenhaCertificado.Text,
                    X509KeyStorageFlags.MachineKeySet |
                    X509KeyStorageFlags.Exportable |
                    X509KeyStorageFlags.PersistKeySet
                );

                if (!certificadoTeste.HasPrivateKey)
                {
                    MessageBox.Show(
                        "Este arquivo PFX não possui chave privada.",
                        "Certificado A1",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning
                    );

                    return false;
                }

                // Compares local time with NotAfter. Example: if NotAfter is 10/05 at 23:59,
                // validation passes until that moment and fails after it.
                if (DateTime.Now > certificadoTeste.NotAfter)
                {
                    MessageBox.Show(
                        "Certificado vencido em " + certificadoTeste.NotAfter.ToString("dd/MM/yyyy") + ".",
                        "Certificado A1",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning
                    );

                    return false;
                }

                lblInformacoesCertificado.Text =
                    "Titular: " + certificadoTeste.GetNameInfo(X509NameType.SimpleName, false) + "\r\n" +
                    "Validade: " + certificadoTeste.NotAfter.ToString("dd/MM/yyyy") + "\r\n" +
                    "Thumbprint: " + certificadoTeste.Thumbprint;

                // Import passes false, so a successful import shows one message instead of two.
                if (mostrarMensagem)
                {
                    MessageBox.Show(
                        "Certificado validado com sucesso.",
                        "Certificado A1",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information
                    );
                }

                return true;
            }
            catch (Exception ex)
            {
                // Clears state so a failed attempt leaves no half-loaded certificate behind.
                certificadoBytes = null;
                certificadoTeste = null;

                MessageBox.Show(
                    "Não foi possível validar o certificado.\r\n\r\n" +
                    "Verifique se o arquivo é um certificado A1 válido e se a senha está correta.\r\n\r\n" +
                    "Erro: " + ex.Message,
                    "Certificado A1",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );

                return false;
            }
        }

        private void btnImportar_Click(object sender, EventArgs e)
        {
            // Validation runs again here, so edits to the password boxes after pressing Validar
            // are checked before anything is saved.
            if (!ValidarCertificado(false))
                return;

            try
            {
                string sql = @"
UPDATE Empresa SET
    TipoCertificado = 'A1',
    CertificadoPFX = @CertificadoPFX,
    SenhaCertificadoPFX = @SenhaCertificadoPFX,
    NomeCertificadoPFX = @NomeCertificadoPFX,
    ValidadeCertificadoPFX = @ValidadeCertificadoPFX
WHERE Codigo = @CodigoEmpresa";

                // Disconnects first, as CarregarCertificadoImportado does, so conectar starts from
                // a closed connection.
                conn.desconectar();

                SqlCommand cmd = new SqlCommand(sql, conn.conectar());

                cmd.Parameters.Add("@CertificadoPFX", SqlDbType.VarBinary).Value = certificadoBytes;
                cmd.Parameters.Add("@SenhaCertificadoPFX", SqlDbType.VarChar).Value = txtSenhaCertificado.Text;
                cmd.Parameters.Add("@NomeCertificadoPFX", SqlDbType.VarChar).Value = Path.GetFileName(caminhoCertificadoSelecionado);
                // Expiry is stored as given by the certificate, so the load screen can judge
                // status without opening the PFX.
                cmd.Parameters.Add("@ValidadeCertificadoPFX", SqlDbType.DateTime).Value = certificadoTeste.NotAfter;
                cmd.Parameters.Add("@CodigoEmpresa", SqlDbType.Int).Value = codigoempresa;

                // The affected row count is not read, so the success message appears even if no
                // row matches codigoempresa.
                cmd.ExecuteNonQuery();
                conn.desconectar();

                MessageBox.Show(
                    "Certificado A1 importado com sucesso.\r\n\r\n" +
                    "Validade: " + certificadoTeste.NotAfter.ToString("dd/MM/yyyy"),
                    "Certificado A1",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information
                );

                // Tells the caller that a certificate was saved.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // The form stays open with its values, so the user can retry.
                MessageBox.Show(
                    "Não foi possível salvar o certificado no banco.\r\n\r\n" +
                    "Erro: " + ex.Message,
                    "Certificado A1",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Tells the caller that nothing was saved.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void FrmImportarCertificadoA1_Load(object sender, EventArgs e)
        {
            CarregarCertificadoImportado();
        }

        /// <summary>
        /// Shows the stored certificate's state from database columns only, without loading the
        /// PFX. Every path, including errors, calls desconectar.
        /// </summary>
        private void CarregarCertificadoImportado()
        {
            try
            {
                conn.desconectar();

                // isnull turns NULL into an empty string, so the ToString results below compare
                // cleanly against "A1".
                string sql = @"
SELECT
    isnull(TipoCertificado, '') as TipoCertificado,
    isnull(NomeCertificadoPFX, '') as NomeCertificadoPFX,
    ValidadeCertificadoPFX,
    CertificadoPFX
FROM Empresa
WHERE Codigo = @CodigoEmpresa";

                SqlCommand cmd = new SqlCommand(sql, conn.conectar());
                cmd.Parameters.Add("@CodigoEmpresa", SqlDbType.Int).Value = codigoempresa;

                SqlDataReader dr = cmd.ExecuteReader();

                // No row for codigoempresa: it reports this and stops.
                if (!dr.Read())
                {
                    lblInformacoesCertificado.Text = "Empresa não encontrada.";
                    conn.desconectar();
                    return;
                }

                string tipoCertificado = dr["TipoCertificado"].ToString();
                string nomeCertificado = dr["NomeCertificadoPFX"].ToString();
                bool possuiCertificado = dr["CertificadoPFX"] != DBNull.Value;

                // A certificate counts as present only when the type is "A1" and the binary column
                // is not NULL.
                if (tipoCertificado != "A1" || !possuiCertificado)
                {
                    lblInformacoesCertificado.Text =
                        "Nenhum certificado A1 importado para esta empresa.\r\n" +
                        "Selecione um arquivo .pfx para importar.";

                    conn.desconectar();
                    return;
                }

                DateTime? validade = null;

                // Converted only when not NULL, because Convert.ToDateTime on DBNull throws.
                if (dr["ValidadeCertificadoPFX"] != DBNull.Value)
                {
                    validade = Convert.ToDateTime(dr["ValidadeCertificadoPFX"]);
                }

                // Every field needed has been read from dr, so the connection can close before the
                // label text is built.
                conn.desconectar();

                string status = "Validade não informada.";

                // With NotAfter 20 days away, the first test is false and the second is true,
                // giving "próximo do vencimento". Exactly 30 days also gives that status because
                // the test is >=. 45 days gives "válido".
                if (validade.HasValue)
                {
                    if (DateTime.Now > validade.Value)
                        status = "Status: VENCIDO";
                    else if (DateTime.Now.AddDays(30) >= validade.Value)
                        status = "Status: próximo do vencimento";
                    else
                        status = "Status: válido";
                }

                lblInformacoesCertificado.Text =
                    "Certificado A1 já importado.\r\n" +
                    "Arquivo: " + nomeCertificado + "\r\n" +
                    "Validade: " + (validade.HasValue ? validade.Value.ToString("dd/MM/yyyy") : "não informada") + "\r\n" +
                    status;
            }
            catch (Exception ex)
            {
                // Closes the connection on failure too, so the next use of conn starts clean.
                conn.desconectar();

                lblInformacoesCertificado.Text =
                    "Não foi possível carregar o certificado importado.\r\n" +
                    "Erro: " + ex.Message;
            }
        }

        /// <summary>
        /// Frees the components container when one exists, then disposes the form and its controls
        /// through the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a Top header, a Fill content panel and a Bottom footer. pnlContent is added to
        /// Controls before the footer and header so Fill gets the space left after they dock. The
        /// path box is read-only, so a path can only come from the file dialog. Both password boxes
        /// mask their input with '*'.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlHeader = new Panel();
            this.lblTitulo = new Label();
            this.lblSubtitulo = new Label();

            this.pnlContent = new Panel();
            this.lblArquivo = new Label();
            this.txtArquivoCertificado = new TextBox();
            this.btnSelecionarCertificado = new Button();

            this.lblSenha = new Label();
            this.txtSenhaCertificado = new TextBox();

            this.lblConfirmarSenha = new Label();
            this.txtConfirmarSenhaCertificado = new TextBox();

            this.btnValidar = new Button();

            this.lblInformacoesTitulo = new Label();
            this.lblInformacoesCertificado = new Label();

            this.pnlFooter = new Panel();
            this.btnImportar = new Button();
            this.btnCancelar = new Button();

            this.pnlHeader.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();

            // pnlHeader
            this.pnlHeader.BackColor = Color.FromArgb(1, 150, 170);
            this.pnlHeader.Controls.Add(this.lblTitulo);
            this.pnlHeader.Controls.Add(this.lblSubtitulo);
            this.pnlHeader.Dock = DockStyle.Top;
            this.pnlHeader.Location = new Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new Size(720, 105);
            this.pnlHeader.TabIndex = 0;

            // lblTitulo
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Font = new Font("Segoe UI Semibold", 18F, FontStyle.Bold);
            this.lblTitulo.ForeColor = Color.White;
            this.lblTitulo.Location = new Point(28, 22);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new Size(266, 32);
            this.lblTitulo.TabIndex = 0;
            this.lblTitulo.Text = "Importar certificado A1";

            // lblSubtitulo
            this.lblSubtitulo.AutoSize = true;
            this.lblSubtitulo.Font = new Font("Segoe UI", 9.75F);
            this.lblSubtitulo.ForeColor = Color.FromArgb(215, 225, 240);
            this.lblSubtitulo.Location = new Point(31, 62);
            this.lblSubtitulo.Name = "lblSubtitulo";
            this.lblSubtitulo.Size = new Size(464, 17);
            this.lblSubtitulo.TabIndex = 1;
            this.lblSubtitulo.Text = "Selecione o arquivo .pfx, informe a senha e valide antes de gravar no sistema.";

            // pnlContent
            this.pnlContent.BackColor = Color.FromArgb(246, 248, 252);
            this.pnlContent.Controls.Add(this.lblArquivo);
            this.pnlContent.Controls.Add(this.txtArquivoCertificado);
            this.pnlContent.Controls.Add(this.btnSelecionarCertificado);
            this.pnlContent.Controls.Add(this.lblSenha);
            this.pnlContent.Controls.Add(this.txtSenhaCertificado);
            this.pnlContent.Controls.Add(this.lblConfirmarSenha);
            this.pnlContent.Controls.Add(this.txtConfirmarSenhaCertificado);
            this.pnlContent.Controls.Add(this.btnValidar);
            this.pnlContent.Controls.Add(this.lblInformacoesTitulo);
            this.pnlContent.Controls.Add(this.lblInformacoesCertificado);
            this.pnlContent.Dock = DockStyle.Fill;
            this.pnlContent.Location = new Point(0, 105);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Padding = new Padding(28, 24, 28, 24);
            this.pnlContent.Size = new Size(720, 305);
            this.pnlContent.TabIndex = 1;

            // lblArquivo
            this.lblArquivo.AutoSize = true;
            this.lblArquivo.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            this.lblArquivo.ForeColor = Color.FromArgb(40, 47, 58);
            this.lblArquivo.Location = new Point(31, 24);
            this.lblArquivo.Name = "lblArquivo";
            this.lblArquivo.Size = new Size(176, 17);
            this.lblArquivo.TabIndex = 0;
            this.lblArquivo.Text = "Arquivo do certificado (.pfx)";

            // txtArquivoCertificado
            this.txtArquivoCertificado.BackColor = Color.White;
            this.txtArquivoCertificado.BorderStyle = BorderStyle.FixedSingle;
            this.txtArquivoCertificado.Font = new Font("Segoe UI", 10F);
            this.txtArquivoCertificado.Location = new Point(34, 49);
            this.txtArquivoCertificado.Name = "txtArquivoCertificado";
            this.txtArquivoCertificado.Size = new Size(492, 25);
            this.txtArquivoCertificado.ReadOnly = true;
            this.txtArquivoCertificado.TabIndex = 1;

            // btnSelecionarCertificado
            this.btnSelecionarCertificado.BackColor = Color.FromArgb(1, 150, 170);
            this.btnSelecionarCertificado.FlatStyle = FlatStyle.Flat;
            this.btnSelecionarCertificado.FlatAppearance.BorderSize = 0;
            this.btnSelecionarCertificado.Font = new Font("Segoe UI Semibold", 9.5F, FontStyle.Bold);
            this.btnSelecionarCertificado.ForeColor = Color.White;
            this.btnSelecionarCertificado.Location = new Point(539, 47);
            this.btnSelecionarCertificado.Name = "btnSelecionarCertificado";
            this.btnSelecionarCertificado.Size = new Size(142, 30);
            this.btnSelecionarCertificado.TabIndex = 2;
            this.btnSelecionarCertificado.Text = "Selecionar arquivo";
            this.btnSelecionarCertificado.UseVisualStyleBackColor = false;
            this.btnSelecionarCertificado.Click += new EventHandler(this.btnSelecionarCertificado_Click);

            // lblSenha
            this.lblSenha.AutoSize = true;
            this.lblSenha.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            this.lblSenha.ForeColor = Color.FromArgb(40, 47, 58);
            this.lblSenha.Location = new Point(31, 99);
            this.lblSenha.Name = "lblSenha";
            this.lblSenha.Size = new Size(131, 17);
            this.lblSenha.TabIndex = 3;
            this.lblSenha.Text = "Senha do certificado";

            // txtSenhaCertificado
            this.txtSenhaCertificado.BackColor = Color.White;
            this.txtSenhaCertificado.BorderStyle = BorderStyle.FixedSingle;
            this.txtSenhaCertificado.Font = new Font("Segoe UI", 10F);
            this.txtSenhaCertificado.Location = new Point(34, 124);
            this.txtSenhaCertificado.Name = "txtSenhaCertificado";
            this.txtSenhaCertificado.PasswordChar = '*';
            this.txtSenhaCertificado.Size = new Size(230, 25);
            this.txtSenhaCertificado.TabIndex = 4;

            // lblConfirmarSenha
            this.lblConfirmarSenha.AutoSize = true;
            this.lblConfirmarSenha.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            this.lblConfirmarSenha.ForeColor = Color.FromArgb(40, 47, 58);
            this.lblConfirmarSenha.Location = new Point(288, 99);
            this.lblConfirmarSenha.Name = "lblConfirmarSenha";
            this.lblConfirmarSenha.Size = new Size(108, 17);
            this.lblConfirmarSenha.TabIndex = 5;
            this.lblConfirmarSenha.Text = "Confirmar senha";

            // txtConfirmarSenhaCertificado
            this.txtConfirmarSenhaCertificado.BackColor = Color.White;
            this.txtConfirmarSenhaCertificado.BorderStyle = BorderStyle.FixedSingle;
            this.txtConfirmarSenhaCertificado.Font = new Font("Segoe UI", 10F);
            this.txtConfirmarSenhaCertificado.Location = new Point(291, 124);
            this.txtConfirmarSenhaCertificado.Name = "txtConfirmarSenhaCertificado";
            this.txtConfirmarSenhaCertificado.PasswordChar = '*';
            this.txtConfirmarSenhaCertificado.Size = new Size(235, 25);
            this.txtConfirmarSenhaCertificado.TabIndex = 6;

            // btnValidar
            this.btnValidar.BackColor = Color.FromArgb(18, 132, 92);
            this.btnValidar.FlatStyle = FlatStyle.Flat;
            this.btnValidar.FlatAppearance.BorderSize = 0;
            this.btnValidar.Font = new Font("Segoe UI Semibold", 9.5F, FontStyle.Bold);
            this.btnValidar.ForeColor = Color.White;
            this.btnValidar.Location = new Point(539, 121);
            this.btnValidar.Name = "btnValidar";
            this.btnValidar.Size = new Size(142, 31);
            this.btnValidar.TabIndex = 7;
            this.btnValidar.Text = "Validar certificado";
            this.btnValidar.UseVisualStyleBackColor = false;
            this.btnValidar.Click += new EventHandler(this.btnValidar_Click);

            // lblInformacoesTitulo
            this.lblInformacoesTitulo.AutoSize = true;
            this.lblInformacoesTitulo.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            this.lblInformacoesTitulo.ForeColor = Color.FromArgb(40, 47, 58);
            this.lblInformacoesTitulo.Location = new Point(31, 180);
            this.lblInformacoesTitulo.Name = "lblInformacoesTitulo";
            this.lblInformacoesTitulo.Size = new Size(169, 17);
            this.lblInformacoesTitulo.TabIndex = 8;
            this.lblInformacoesTitulo.Text = "Informações do certificado";

            // lblInformacoesCertificado
            this.lblInformacoesCertificado.BackColor = Color.White;
            this.lblInformacoesCertificado.BorderStyle = BorderStyle.FixedSingle;
            this.lblInformacoesCertificado.Font = new Font("Segoe UI", 9.5F);
            this.lblInformacoesCertificado.ForeColor = Color.FromArgb(52, 61, 74);
            this.lblInformacoesCertificado.Location = new Point(34, 205);
            this.lblInformacoesCertificado.Name = "lblInformacoesCertificado";
            this.lblInformacoesCertificado.Padding = new Padding(12, 10, 12, 10);
            this.lblInformacoesCertificado.Size = new Size(647, 75);
            this.lblInformacoesCertificado.TabIndex = 9;
            this.lblInformacoesCertificado.Text = "Nenhum certificado selecionado.";

            // pnlFooter
            this.pnlFooter.BackColor = Color.White;
            this.pnlFooter.Controls.Add(this.btnImportar);
            this.pnlFooter.Controls.Add(this.btnCancelar);
            this.pnlFooter.Dock = DockStyle.Bottom;
            this.pnlFooter.Location = new Point(0, 410);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new Size(720, 74);
            this.pnlFooter.TabIndex = 2;

            // btnImportar
            this.btnImportar.BackColor = Color.FromArgb(1, 150, 170);
            this.btnImportar.FlatStyle = FlatStyle.Flat;
            this.btnImportar.FlatAppearance.BorderSize = 0;
            this.btnImportar.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
            this.btnImportar.ForeColor = Color.White;
            this.btnImportar.Location = new Point(462, 18);
            this.btnImportar.Name = "btnImportar";
            this.btnImportar.Size = new Size(104, 36);
            this.btnImportar.TabIndex = 0;
            this.btnImportar.Text = "Importar";
            this.btnImportar.UseVisualStyleBackColor = false;
            this.btnImportar.Click += new EventHandler(this.btnImportar_Click);

            // btnCancelar
            this.btnCancelar.BackColor = Color.FromArgb(236, 239, 244);
            this.btnCancelar.FlatStyle = FlatStyle.Flat;
            this.btnCancelar.FlatAppearance.BorderSize = 0;
            this.btnCancelar.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
            this.btnCancelar.ForeColor = Color.FromArgb(55, 65, 81);
            this.btnCancelar.Location = new Point(579, 18);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(104, 36);
            this.btnCancelar.TabIndex = 1;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);

            // FrmImportarCertificadoA1
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(246, 248, 252);
            this.ClientSize = new Size(720, 484);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlHeader);
            this.Font = new Font("Segoe UI", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmImportarCertificadoA1";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Importar certificado A1";
            this.Load += new EventHandler(this.FrmImportarCertificadoA1_Load);

            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.pnlFooter.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
