namespace RALLARIO.ISqlLoadSave
{
    public partial class SqlSerializableAttribute
    {
        private int _order;

        /// <summary>
        /// Position of the column among the class's columns.
        /// </summary>
        public int Order { get { return _order; } }

        /// <summary>
        /// A column present from the first database version on, neither auto-increment, nullable
        /// nor unique; primaryKey makes it the table's key.
        /// </summary>
        public SqlSerializableAttribute(int order, bool primaryKey = false)
            : this(0, primaryKey, false, false, null, false)
        {
            _order = order;
        }
    }
}
