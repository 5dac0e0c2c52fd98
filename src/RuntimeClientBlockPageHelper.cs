/*
 * Converts a server block result into a client block page whose rows live in a
 * DynamicBlockDataTable, along with the report's prompt filter values. The public path walks the
 * request's rows in order: a dynamic row copies the rows of rp.Data with typed conversion, and any
 * other row takes one fixed row; the table is then calculated. The private cross-table path
 * mirrors the column and row header trees into hierarchy areas. It then flattens each header tree
 * into leaf paths and joins every row path with every column path and its measure cells into one
 * detail row. Both paths copy the filters onto the page before adding any rows.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF;

namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime
{
    public class RuntimeClientBlockPageHelper
    {
        /// <summary>
        /// Builds the page for a common block. Filters are copied before the error check, so a page
        /// that returns early still carries the prompt values. Each non-dynamic request row reads
        /// rp.FixedRows at the page's current FixRowCount.
        /// </summary>
        public static RuntimeClientBlockPage CreateRuntimeClientBlockPage(RuntimeReportDocument reportDocument, RuntimeBlockPage rp, DynamicBlockDataTable blockDataTable)
        {
            RuntimeClientBlockPage clientBlockPage = new RuntimeClientBlockPage();
            clientBlockPage.BlockDataTable = blockDataTable;
            CommonBlockRequest commonBlockReq = rp.Request as CommonBlockRequest;
            CreateRuntimeFilter(reportDocument, clientBlockPage);
            // A request that is not a CommonBlockRequest also returns early; the message copied
            // then may be null or empty.
            if (commonBlockReq == null || !string.IsNullOrEmpty(rp.ExceptionMessage))
            {
                clientBlockPage.ExceptionMessage = rp.ExceptionMessage;
                return clientBlockPage;
            }

            foreach (AbstractBlockQueryRow queryRow in commonBlockReq.Rows)
            {   
                if (queryRow is BlockQueryDynamicRow)
                {
                    BlockQueryDynamicRow dr = queryRow as BlockQueryDynamicRow;
                    // With no data this dynamic row adds nothing, and CompleteDetail is skipped
                    // for it too.
                    if (rp.Data == null)
                        continue;
                    int rpDataCount = rp.Data.Count;
                    for (int i = 0; i < rpDataCount; i++)
                    {
                        ObservableCollection<string> row = rp.Data[i];
                        if (row == null)
                        {
                            // A null row ends the copy for this dynamic row, so later entries of
                            // rp.Data are not read.
                            break;
                        }
                        DynamicBlockDataRow dataRow = blockDataTable.NewRow();
                        // The last string of each data row is the grouping index, e.g. a row
                        // ending in "3" gets GroupingRowIndex 3. Convert.ToInt32 throws on
                        // non-numeric text, and nothing here catches it.
                        dataRow.GroupingRowIndex = Convert.ToInt32(row[row.Count -1]);
                        // One slot per query item: cell j feeds item j, and cells past
                        // dr.Items.Count, such as the grouping index, are not copied.
                        object[] newrow = new object[dr.Items.Count];
                        for (int j = 0; j < dr.Items.Count; j++)
                        {
                            BlockQueryItem queryItem = dr.Items[j];
                            // Numeric cells become decimals; null or empty text leaves the slot
                            // null, and text that fails to parse is kept as the raw string.
                            if (queryItem.DataType == ClientDataType.FLOAT_DATE_TYPE)
                            {
                                try
                                {
                                    if (row[j] != null && !string.IsNullOrEmpty(row[j].ToString()))
                                        newrow[j] = Convert.ToDecimal(row[j]);
                                }
                                catch
                                {
                                    newrow[j] = row[j];
                                }
                            }
                            else
                                if (queryItem.DataType == ClientDataType.DATETIME)
                                {
                                    // Date-time cells follow the same rule: empty stays null,
                                    // unparsable text stays a string.
                                    try
                                    {
                                        if (row[j] != null && !string.IsNullOrEmpty(row[j].ToString()))
                                            newrow[j] = Convert.ToDateTime(row[j]);
                                    }
                                    catch
                                    {
                                        newrow[j] = row[j];
                                    }
                                }
                                else
                                    newrow[j] = row[j];
                        }
                        dataRow.SetValues(newrow);
                        clientBlockPage.AddDetailRow(dataRow, true);
                    }
                    // Runs once per dynamic request row, after all of its data rows are added.
                    clientBlockPage.CompleteDetail();
                }
                else
                {
                    // Skips the row when no fixed row exists at the current position, e.g. 2 fixed
                    // rows with FixRowCount already 2.
                    if (rp.FixedRows.Count == 0 || rp.FixedRows.Count <= clientBlockPage.FixRowCount)
                        continue;
                    DynamicBlockDataRow dataRow = blockDataTable.NewRow();
                    ObservableCollection<string> row = rp.FixedRows[clientBlockPage.FixRowCount];
                    dataRow.RowType = RowTypeEnum.Common;
                    dataRow.PropertyValueList.Clear();
                    // Exactly 26 cells are copied, so a fixed row with fewer than 26 strings
                    // throws.
                    for (int j = 0; j < 26; j++)
                    {
                        dataRow.PropertyValueList.Add(row[j]);
                    }
                    // Fixed rows always get grouping index 1 and the Common row type.
                    dataRow.GroupingRowIndex = 1;
                    clientBlockPage.AddFixRow(dataRow);
                }
            }

            // Not reached on the early return, so error pages are never calculated.
            clientBlockPage.BlockDataTable.Calculate();
            return clientBlockPage;
        }

        /// <summary>
        /// Builds the page for a cross table. Each data row becomes columnTemplateRows.Count detail
        /// rows, one per column leaf path.
        /// </summary>
        private static RuntimeClientBlockPage CreateRuntimeClientCrossBlockPage(RuntimeReportDocument reportDocument, RuntimeBlockPage rp, DynamicBlockDataTable blockDataTable)
        {
            RuntimeClientBlockPage clientBlockPage = new RuntimeClientBlockPage();
            clientBlockPage.BlockDataTable = blockDataTable;
            CreateRuntimeFilter(reportDocument, clientBlockPage);

            foreach (CrossHeaderTreeItem columnItem in rp.CrossColumnHeader.Children)
            {
                CreateColumnArea(clientBlockPage
                                        , clientBlockPage.ColumnArea
                                        , columnItem
                                        , rp.CrossColumnHeader.MeasuresCaption);
            }
            // The area's level comes from the header tree, not from the items just added.
            clientBlockPage.ColumnArea.Level = rp.CrossColumnHeader.Level;

            foreach (CrossHeaderTreeItem rowItem in rp.CrossRowHeader.Children)
            {
                CreateRowArea(clientBlockPage
                                , clientBlockPage.RowArea
                                , rowItem
                                , rp.CrossRowHeader.MeasuresCaption);
            }
            clientBlockPage.RowArea.Level = rp.CrossRowHeader.Level;

            // Each list is one root-to-leaf path of header values, in depth-first order.
            List<List<string>> rowTemplateRows = CreateTemplateRows(rp.CrossRowHeader);
            List<List<string>> columnTemplateRows = CreateTemplateRows(rp.CrossColumnHeader);

            // Measures sit in the columns unless the row header has captions; when both headers
            // have captions, the row captions win. With no captions at all, one value cell is
            // still read per row and column.
            clientBlockPage.MeasureInColumn = true;
            int measureCount = rp.CrossColumnHeader.MeasuresCaption.Count;
            if (rp.CrossRowHeader.MeasuresCaption.Count > 0)
            {
                clientBlockPage.MeasureInColumn = false;
                measureCount = rp.CrossRowHeader.MeasuresCaption.Count;
            }
            if (measureCount == 0)
                measureCount = 1;

            // Flattens the data area into one list; row path i reads rowsData[i], so it needs at
            // least as many entries as there are row paths.
            ObservableCollection<ObservableCollection<string>> rowsData = new ObservableCollection<ObservableCollection<string>>();
            foreach (ObservableCollection<ObservableCollection<string>> items in rp.CrossDataArea)
            {
                foreach (ObservableCollection<string> item in items)
                {
                    rowsData.Add(item);
                }
            }

            for (int i = 0; i < rowTemplateRows.Count; i++)
            {
                List<string> rowValues = rowTemplateRows[i];
                ObservableCollection<string> t_currentRow = rowsData[i];
                for (int j = 0; j < columnTemplateRows.Count; j++)
                {
                    List<string> columnValues = columnTemplateRows[j];

                    // Layout is row values, then column values, then measures. For example 2 row
                    // levels, 1 column level and 3 measures give 6 strings.
                    string[] rowValueArray = new string[rowValues.Count + columnValues.Count + measureCount];
                    rowValues.CopyTo(rowValueArray);
                    columnValues.CopyTo(rowValueArray, rowValues.Count);

                    for (int k = 0; k < measureCount; k++)
                    {
                        // With column measures, the measures for column j sit next to each other.
                        // For example, 3 measures at j = 2 read cells 6, 7 and 8. Otherwise,
                        // measure k reads cell (column count)*k + j; with 2 columns at j = 1 that
                        // is cells 1 and 3. With one measure, both forms read cell j.
                        if (clientBlockPage.MeasureInColumn && measureCount != 1)
                            rowValueArray[rowValues.Count + columnValues.Count + k] = t_currentRow[measureCount *j + k];
                        else rowValueArray[rowValues.Count + columnValues.Count + k] = t_currentRow[columnTemplateRows.Count * k +j];
                    }
                    // Detail rows are added row path by row path, with the column paths varying
                    // fastest.
                    DynamicBlockDataRow dataRow = blockDataTable.NewRow();
                    dataRow.SetValues(rowValueArray);
                    clientBlockPage.AddDetailRow(dataRow, true);
                }
            }


            return clientBlockPage;
        }

        /// <summary>
        /// Walks the tree depth-first, using row as one shared path buffer. At a leaf a copy of the
        /// path is stored, so later changes to the buffer do not alter it. For root A with children
        /// B and C this yields [A, B] and [A, C].
        /// </summary>
        private static void CreateTemplateRow(List<List<string>> rows, List<string> row, CrossHeaderTreeItem rowTreeItem)
        {
            row.Add(rowTreeItem.Value);
            if (rowTreeItem.Children.Count == 0)
            {
                rows.Add(row.ToList());
            }
            else
            {
                foreach (CrossHeaderTreeItem childrenTree in rowTreeItem.Children)
                {
                    CreateTemplateRow(rows, row, childrenTree);
                }
            }
            // Removing this item's value on the way back up restores the path for its siblings;
            // without it B's value would stay in C's path.
            row.RemoveAt(row.Count - 1);
        }

        /// <summary>
        /// Each top-level item starts a fresh buffer, and the paths keep tree order, which the data
        /// rows are expected to follow.
        /// </summary>
        private static List<List<string>> CreateTemplateRows(CrossHeaderTree headerTree)
        {
            List<List<string>> templateRows = new List<List<string>>();
            foreach (CrossHeaderTreeItem item in headerTree.Children)
            {
                List<string> row = new List<string>();
                CreateTemplateRow(templateRows, row, item);
            }
            return templateRows;
        }


        /// <summary>
        /// Only Prompt-type filters are copied. The first prompt is always added, even with an
        /// empty value; the second only when both its prompt and its display value are non-empty.
        /// </summary>
        private static void CreateRuntimeFilter(RuntimeReportDocument reportDocument, RuntimeClientBlockPage clientBlockPage)
        {
            foreach (FilterItemObject filterItem in reportDocument.FilterItems)
            {
                if (filterItem.FilterItemType == FilterItemTypeEnum.Prompt)
                {
                    RuntimeFilterItem item = new RuntimeFilterItem();
                    item.Prompt = filterItem.Prompt1;
                    item.Value = filterItem.DisplayValue1;
                    clientBlockPage.FilterItems.Add(item);

                    if (!string.IsNullOrEmpty(filterItem.Prompt2) && !string.IsNullOrEmpty(filterItem.DisplayValue2))
                    {
                        item = new RuntimeFilterItem();
                        item.Prompt = filterItem.Prompt2;
                        item.Value = filterItem.DisplayValue2;
                        clientBlockPage.FilterItems.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors one header item and its subtree into the column area, copying Level and
        /// ColumnName. Under a leaf it adds one child per measure caption, one level deeper and
        /// with the leaf's column name, so the measures become the bottom header level.
        /// </summary>
        private static void CreateColumnArea(RuntimeClientBlockPage clientBlockPage
                                                , CrossTableHierarchyItem hItem
                                                , CrossHeaderTreeItem item
                                                , ObservableCollection<string> measuresCaption)
        {
            CrossTableHierarchyItem tableHItem = new CrossTableHierarchyItem(item.Value);
            tableHItem.Level = item.Level;
            tableHItem.ColumnName = item.ColumnName;
            hItem.Items.Add(tableHItem);
            if (item.Children.Count == 0)
            {
                foreach (string caption in measuresCaption)
                {
                    CrossTableHierarchyItem newTableItem = new CrossTableHierarchyItem(caption);
                    newTableItem.Level = tableHItem.Level + 1;
                    newTableItem.ColumnName = tableHItem.ColumnName;
                    tableHItem.Items.Add(newTableItem);
                }
            }
            foreach (CrossHeaderTreeItem child in item.Children)
            {
                CreateColumnArea(clientBlockPage, tableHItem, child, measuresCaption);
            }
        }

        /// <summary>
        /// Same as the column version, except ColumnName is not copied from the header item, so
        /// measure children take whatever ColumnName the new hierarchy item holds.
        /// </summary>
        private static void CreateRowArea(RuntimeClientBlockPage clientBlockPage
                                            , CrossTableHierarchyItem hItem
                                            , CrossHeaderTreeItem item
                                            , ObservableCollection<string> measuresCaption)
        {
            CrossTableHierarchyItem tableHItem = new CrossTableHierarchyItem(item.Value);
            tableHItem.Level = item.Level;
            hItem.Items.Add(tableHItem);
            if (item.Children.Count == 0)
            {
                foreach (string caption in measuresCaption)
                {
                    CrossTableHierarchyItem newTableItem = new CrossTableHierarchyItem(caption);
                    newTableItem.Level = tableHItem.Level + 1;
                    newTableItem.ColumnName = tableHItem.ColumnName;
                    tableHItem.Items.Add(newTableItem);
                }
            }
            foreach (CrossHeaderTreeItem child in item.Children)
            {
                CreateRowArea(clientBlockPage, tableHItem, child, measuresCaption);
            }
        }
    }

    /// <summary>
    /// One prompt and display-value pair shown with a client page.
    /// </summary>
    public class RuntimeFilterItem
    {
        private string prompt;

        public string Prompt
        {
            get { return prompt; }
            set { prompt = value; }
        }
        private string value;

        public string Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        /// <summary>
        /// Not set by the helper above, so it keeps its default of 0 there.
        /// </summary>
        private int objectType;

        public int ObjectType
        {
            get { return objectType; }
            set { objectType = value; }
        }
    }

}
