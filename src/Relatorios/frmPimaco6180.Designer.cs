namespace Principal.Relatorios
{
    partial class frmPimaco6180
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmPimaco6180
            // 
            this.Name = "frmPimaco6180";
            this.Text = "Etiquetas Pimaco 6180";
            this.ResumeLayout(false);
        }
    }
}
