using System.ComponentModel;
using System.Data;

namespace PrivoRio.EmptyBaseDataSetTableAdapters
{
    /// <summary>
    /// The table adapters of EmptyBase.accdb that MainForm's designer sets; nothing fills or updates through them.
    /// </summary>
    public partial class TableAdapterManager : Component
    {
        public enum UpdateOrderOption { InsertUpdateDelete = 0, UpdateInsertDelete = 1 }

        public bool BackupDataSetBeforeUpdate { get; set; }
        public IDbConnection Connection { get; set; }
        public UpdateOrderOption UpdateOrder { get; set; }
        public CalculationTableAdapter CalculationTableAdapter { get; set; }
        public ColumnsTableAdapter ColumnsTableAdapter { get; set; }
        public DeliveryTableAdapter DeliveryTableAdapter { get; set; }
        public DictionaryTableAdapter DictionaryTableAdapter { get; set; }
        public ObjectsTableAdapter ObjectsTableAdapter { get; set; }
        public OperationsTableAdapter OperationsTableAdapter { get; set; }
        public ParametersTableAdapter ParametersTableAdapter { get; set; }
    }

    public partial class CalculationTableAdapter : Component { }
    public partial class ColumnsTableAdapter : Component { }
    public partial class DeliveryTableAdapter : Component { }
    public partial class DictionaryTableAdapter : Component { }
    public partial class ObjectsTableAdapter : Component { }
    public partial class OperationsTableAdapter : Component { }
    public partial class ParametersTableAdapter : Component { }
}

namespace PrivoRio.BaseDataSetTableAdapters { }
namespace PrivoRio.BackDataSetTableAdapters { }
namespace PrivoRio.RegisterDataSetTableAdapters { }
