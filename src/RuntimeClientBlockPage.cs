/*
 * Builds the row table of a report block. Fixed rows are appended directly. Detail rows arrive in
 * order, and group rows are held on a stack until a row at the same or a higher grouping level
 * arrives, so each group row is written after its members. CompleteDetail must run after the last
 * detail row: it writes the rows still held and marks the last row as the total. Child counts and
 * OrderId are worked out as rows are written.
 */
using System.Collections.Generic;
using UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF;

namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime
{
    /// <summary>
    /// 报表块数据
    /// </summary>
    public class RuntimeClientBlockPage
    {
        /// <summary>
        /// Counts rows added through AddFixRow; it also gives each fixed row its zero-based
        /// FixRowIndex.
        /// </summary>
        private int _fixRowCount;  //固定行区域的行数量。
        /// <summary>
        /// Group rows not yet written. Their GroupingRowIndex strictly decreases toward the top, so
        /// the top is the innermost group.
        /// </summary>
        private Stack<DynamicBlockDataRow> StackRow;

        /// <summary>
        /// 静态数据区域
        /// </summary>
        public DynamicBlockDataTable BlockDataTable { get; set; }

        /// <summary>
        /// 固定区域行数量
        /// </summary>
        public int FixRowCount
        {
            get { return _fixRowCount; }
        }

        /// <summary>
        /// 取当前数据块是否列方向显示度量
        /// </summary>
        public bool MeasureInColumn { get; set; }
        
        /// <summary>
        /// 列区域相关属性
        /// </summary>
        public CrossTableHierarchyItem ColumnArea { get; set; }

        /// <summary>
        /// 行区域相关属性
        /// </summary>
        public CrossTableHierarchyItem RowArea { get; set; }

        /// <summary>
        /// 最大行索引
        /// </summary>
        public int MaxGroupingRowIndex { get; set; }

        /// <summary>
        /// 数据块中各维度当前选择的项;
        /// </summary>
        public List<RuntimeFilterItem> FilterItems { get; set; }

        public string ExceptionMessage { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public RuntimeClientBlockPage()
        {
            this.BlockDataTable = new UFIDA.BI.ReportBuilder.ProxyReportRuntime.DynamicBlockDataTable();
            this.StackRow = new Stack<DynamicBlockDataRow>();
            this.ColumnArea = new CrossTableHierarchyItem();
            this.RowArea = new CrossTableHierarchyItem();
            this.FilterItems = new List<RuntimeFilterItem>();
            this.MeasureInColumn = true;
        }

        /// <summary>
        /// 数据表新增数据行
        /// </summary>
        /// <param name="row"></param>
        private void AddDetailRow(DynamicBlockDataRow row)
        {
            // OrderId starts at 1, stays the same while GroupingRowIndex matches the previous row,
            // and goes up by one when it changes. Example: rows with levels 0,0,1,0 get OrderIds
            // 1,1,2,3.
            if (this.BlockDataTable.Rows.Count == 0)
                 row.OrderId = 1;
            else if (this.BlockDataTable.Rows[(this.BlockDataTable.Rows.Count - 1)].GroupingRowIndex == row.GroupingRowIndex)
                 row.OrderId = this.BlockDataTable.Rows[(this.BlockDataTable.Rows.Count - 1)].OrderId;
            else
                 row.OrderId = this.BlockDataTable.Rows[(this.BlockDataTable.Rows.Count - 1)].OrderId + 1;

            row.RowIndex = this.BlockDataTable.Rows.Count;
            this.BlockDataTable.Insert(row);
        }

        /// <summary>
        /// 添加固定区域行
        /// </summary>
        public void AddFixRow(DynamicBlockDataRow row)
        {
            _fixRowCount++;
            // Fixed rows are added straight to Rows and get no OrderId.
            row.FixRowIndex = _fixRowCount - 1;
            row.RowIndex = this.BlockDataTable.Rows.Count;
            this.BlockDataTable.Rows.Add(row);
        }

        /// <summary>
        /// 添加行
        /// </summary>
        /// <param name="row"></param>
        /// <param name="totalInBottom"></param>
        public void AddDetailRow(DynamicBlockDataRow row, bool totalInBottom)
        {
            // Writes every pending group whose level is not above the new row's. Each popped group
            // adds its own ChildrenCount plus one for itself to its parent. Example: a level-1
            // group with two details has ChildrenCount 2, so its level-2 parent gains 3.
            while (this.StackRow.Count > 0 && row.GroupingRowIndex >= this.StackRow.Peek().GroupingRowIndex)
            {
                DynamicBlockDataRow tempRow = this.StackRow.Pop();
                if (tempRow.ParentRow != null)
                    tempRow.ParentRow.ChildrenCount = tempRow.ParentRow.ChildrenCount + tempRow.ChildrenCount + 1;
                AddDetailRow(tempRow);
            }

            // The remaining top, if any, has a higher level than the row and becomes its parent.
            if (this.StackRow.Count > 0)
                row.ParentRow = this.StackRow.Peek();

            // A nonzero level marks a group total that is held back until its members are written.
            // A level-0 detail row is written at once and counted as a child of the innermost
            // pending group.
            if (row.GroupingRowIndex != 0)
            {
                row.RowType = RowTypeEnum.GroupTotal;
                this.StackRow.Push(row);
            }
            else
            {
                if (this.StackRow.Count > 0)
                    this.StackRow.Peek().ChildrenCount += 1;
                AddDetailRow(row);
            }
        }

        /// <summary>
        /// 完成行添加时的相关处理
        /// </summary>
        public void CompleteDetail()
        {
            // Writes the remaining groups innermost first, so outer groups come last.
            while (this.StackRow.Count > 0)
            {
                DynamicBlockDataRow tempRow = this.StackRow.Pop();
                if (tempRow.ParentRow != null)
                    tempRow.ParentRow.ChildrenCount = tempRow.ParentRow.ChildrenCount + tempRow.ChildrenCount + 1;
                AddDetailRow(tempRow);
            }

            if (this.BlockDataTable.Rows.Count > 0)
            {
                //最后一行作为合计行
                DynamicBlockDataRow lastRow;

                // Whatever row ends up last, including a fixed row when there are no detail rows,
                // becomes the Total row, and its level is stored as MaxGroupingRowIndex.
                lastRow = this.BlockDataTable.Rows[(this.BlockDataTable.Rows.Count - 1)];
                lastRow.RowType = RowTypeEnum.Total;
                MaxGroupingRowIndex = lastRow.GroupingRowIndex;
            }
        }
    }
}
