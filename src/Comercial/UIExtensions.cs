// Written from its caller (EmissaoEtiqueta.cs): binds the label printer's enums
// (ACBrLib.Core.ETQ) to the combo boxes of the printer settings and reads them back.
using System;
using System.Windows.Forms;

namespace Comercial
{
    public static class UIExtensions
    {
        /// <summary>
        /// Liga a combo a todos os valores do enum, na ordem em que foram declarados (o texto de
        /// cada item é o nome do valor, o que a configuração gravada em EtiquetaConfiguracao usa), e
        /// seleciona o valor padrão.
        /// </summary>
        public static void EnumDataSource<T>(this ComboBox combo, T valorPadrao) where T : struct
        {
            combo.DataSource = Enum.GetValues(typeof(T));
            combo.SelectedItem = valorPadrao;
        }

        /// <summary>Seleciona o item do valor; um valor que não está na lista deixa a seleção como está.</summary>
        public static void SetSelectedValue<T>(this ComboBox combo, T valor) where T : struct
        {
            int indice = combo.Items.IndexOf(valor);
            if (indice >= 0)
                combo.SelectedIndex = indice;
        }

        /// <summary>O valor selecionado; sem seleção, o primeiro valor do enum.</summary>
        public static T GetSelectedValue<T>(this ComboBox combo) where T : struct
        {
            if (combo.SelectedItem is T valor)
                return valor;
            return default(T);
        }
    }
}
