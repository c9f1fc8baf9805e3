// Stand-in for MetroFramework.dll (MetroFramework.Controls): only the three controls the
// program names, each a plain WinForms control, so WinForms draws them under Mono.
// Used by PDV.cs (MetroGrid, MetroButton) and Relatorios/RelReceberClienteBoleto.cs (MetroComboBox).
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    /// <summary>Grade do PDV: usada só pelos membros de DataGridView.</summary>
    public class MetroGrid : DataGridView
    {
    }

    /// <summary>Botões de janela do PDV (minimizar, maximizar, fechar).</summary>
    public class MetroButton : Button
    {
    }

    /// <summary>ComboBox dos filtros do relatório de boletos.</summary>
    public class MetroComboBox : ComboBox
    {
        /// <summary>Definida pelo designer; sem efeito no desenho.</summary>
        public bool UseSelectable { get; set; }
    }
}
