// The generated crmDataSetTableAdapters.TableAdapterManager: holds the data set's
// table adapters as the designer of AcertoEstoque sets them. The forms only read, so nothing is
// written back through it.
using System.ComponentModel;

namespace Principal.crmDataSetTableAdapters
{
    public class TableAdapterManager : Component
    {
        public enum UpdateOrderOption
        {
            InsertUpdateDelete = 0,
            UpdateInsertDelete = 1
        }

        public UpdateOrderOption UpdateOrder { get; set; }

        public bool BackupDataSetBeforeUpdate { get; set; }

        public TipoTableAdapter TipoTableAdapter { get; set; }

        // Adaptadores das outras tabelas do conjunto original; esta cópia não os tem.
        public Component AcompanhamentocTableAdapter { get; set; }
        public Component AcompanhamentodTableAdapter { get; set; }
        public Component ClienteTableAdapter { get; set; }
        public Component EmpresaTableAdapter { get; set; }
        public Component SituacaoTableAdapter { get; set; }
    }
}
