    /// <summary>
    /// Plain string record holding a code, a user code, a permission and its value.
    /// </summary>
    public class usuarios
    {
        public string codigo { get; set; }
        public string codigoUsuario { get; set; }
        public string permissao { get; set; }
        public string valor { get; set; }
    }
