/*
 * A mutable tree node for a cross table hierarchy that holds a display name, a level, a column
 * name and a list of child nodes of the same type.
 */
using System.Collections.Generic;

namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime
{
    public class CrossTableHierarchyItem
    {
        private string _Name;
        private int _Level;
        private string _ColumnName;
        private System.Collections.Generic.List<CrossTableHierarchyItem> _Items;
        //显示值
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }
        //树的级数
        public int Level
        {
            get
            {
                return _Level;
            }
            set
            {
                _Level = value;
            }
        }

        public string ColumnName
        {
            get { return _ColumnName; }
            set { _ColumnName = value; }
        }

        public List<CrossTableHierarchyItem> Items
        {
            get
            {
                return _Items;
            }
            set
            {
                // Assigning here replaces the whole child list, and any value is accepted, so
                // Items is non-null only until a caller sets it otherwise.
                _Items = value;
            }
        }

        public CrossTableHierarchyItem()
        {
            // Every new node starts with an empty child list, so callers can add children at once.
            Items = new List<CrossTableHierarchyItem>();
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the child list exists before Name is set.
        /// </summary>
        public CrossTableHierarchyItem(string name) : this()
        {
            Name = name;
        }
    }
}
