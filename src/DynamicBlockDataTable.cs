/*
 * Holds the rows and named properties of one report block and evaluates formulas over them through
 * a single shared ExpressionCalcEngine. AddPropertyItem registers each property and fixes its
 * column index. NewRow creates rows and Insert appends them and records their position. Calculate
 * then evaluates every expression property on each row and stores the results, while the
 * expression functions give formulas access to neighbouring rows, block and row aggregates,
 * dimension groups, percentages and running sums. Block and row aggregates are cached per
 * expression text for the life of the table, so they reflect the rows present at their first call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime
{
    public class DynamicBlockDataTable
    {
        // 保存块内求值计算结果，用于Sum，Avg，Min，Max，Count_InBlock函数
        private Dictionary<string, decimal> SumInBlockList;
        /// <summary>
        /// Each cache is keyed by the exact expression text, so two formulas that differ only in
        /// spacing or letter case are computed and stored separately.
        /// </summary>
        private Dictionary<string, decimal> MaxBlockList;
        private Dictionary<string, decimal> MinBlockList;
        private Dictionary<string, int> CountBlockList;
        private Dictionary<string, decimal> AvgBlockList;

        // 保存行内求值计算结果，用于Sum，Avg，Min，Max，Count_InRows函数
        private Dictionary<string, decimal> SumInRowsList;
        /// <summary>
        /// Unlike the block caches, these are filled from the Detail rows before the last row only.
        /// </summary>
        private Dictionary<string, decimal> MaxInRowsList;
        private Dictionary<string, decimal> MinInRowsList;
        private Dictionary<string, int> CountInRowsList;
        private Dictionary<string, decimal> AvgInRowsList;

        /// <summary>
        /// One engine serves every evaluation, so ExecExpress rebuilds its variable set on each
        /// call rather than keeping per-row state.
        /// </summary>
        private ExpressionCalcEngine CalcEngine;

        /// <summary>
        /// The keys of this dictionary are also the variable names loaded into the engine for every
        /// row in ExecExpress.
        /// </summary>
        private Dictionary<string, PropertyItem> m_PropertyList;
        /// <summary>
        /// Gives each property name its 0-based registration position; Calculate passes this index
        /// to AdditionalValue.
        /// </summary>
        private Dictionary<string, int> m_PropertyIndexList;
        /// <summary>
        /// Row order matters here: Next, Previous, SumInBlock, Percentage, RunningSum and the
        /// InRows functions all read rows by position.
        /// </summary>
        private List<DynamicBlockDataRow> m_Rows;
        /// <summary>
        /// Maps a prompt name to its answers; UserResponse reads only the first answer.
        /// </summary>
        private Dictionary<string, List<string>> m_PromptList;

        public Dictionary<string, PropertyItem> PropertyList
        {
            get { return m_PropertyList; }
            set { m_PropertyList = value; }
        }

        public Dictionary<string, int> PropertyIndexList
        {
            get { return m_PropertyIndexList; }
            set { m_PropertyIndexList = value; }
        }


        public List<DynamicBlockDataRow> Rows
        {
            get { return m_Rows; }
            set { m_Rows = value; }
        }

        public Dictionary<string, List<string>> PromptList
        {
            get { return m_PromptList; }
            set { m_PromptList = value; }
        }

        public DynamicBlockDataTable()
        {
            PropertyList = new Dictionary<string, PropertyItem>();
            PropertyIndexList = new Dictionary<string, int>();

            SumInBlockList = new Dictionary<string, decimal>();
            MaxBlockList = new Dictionary<string, decimal>();
            MinBlockList = new Dictionary<string, decimal>();
            CountBlockList = new Dictionary<string, int>();
            AvgBlockList = new Dictionary<string, decimal>();
            SumInRowsList = new Dictionary<string, decimal>();
            MaxInRowsList = new Dictionary<string, decimal>();
            MinInRowsList = new Dictionary<string, decimal>();
            CountInRowsList = new Dictionary<string, int>();
            AvgInRowsList = new Dictionary<string, decimal>();

            Rows = new List<DynamicBlockDataRow>();
            PromptList = new Dictionary<string, List<string>>();
            this.CalcEngine = new ExpressionCalcEngine();
            // At runtime an evaluation error gives an empty string instead of throwing.
            this.CalcEngine.IsRuntime = true;
        }
        /// <summary>
        /// Each expression property's formula is evaluated on every row whose type is not Common,
        /// and the result is handed to that row under the property's column index from
        /// PropertyIndexList.
        /// </summary>
        public void Calculate()
        {
            int propertyindex;
            foreach (PropertyItem item in PropertyList.Values)
            {
                if (!item.IsExpressPropertyItem) continue;
                // 求值类型属性表达式
                propertyindex = PropertyIndexList[item.Name];
                foreach (DynamicBlockDataRow row in this.Rows)
                {
                    if (row.RowType == RowTypeEnum.Common) continue;
                    row.AdditionalValue(propertyindex, row.ExecExpress(item.Express));
                }
            }
        }

        /// <summary>
        /// The row gets the count before it is added, so RowIndex equals its list position as long
        /// as rows are only appended through this method. RunningSum depends on that.
        /// </summary>
        public void Insert(DynamicBlockDataRow row)
        {
            row.RowIndex = Rows.Count;
            this.Rows.Add(row);
        }

        /// <summary>
        /// Creates a row tied to this table but does not add it; Insert must be called for it to
        /// become part of Rows.
        /// </summary>
        public DynamicBlockDataRow NewRow()
        {
            return new DynamicBlockDataRow(this);
        }

        /// <summary>
        /// A name that is already present is ignored, so the first definition and index are kept.
        /// Indexes follow registration order: the first item gets 0, the next 1, and so on.
        /// </summary>
        public void AddPropertyItem(PropertyItem item)
        {
            if (!PropertyList.ContainsKey(item.Name))
            {
                PropertyList.Add(item.Name, item);
                PropertyIndexList.Add(item.Name, PropertyIndexList.Count);
            }
        }

        #region 表达式函数定义
        /// <summary>
        /// Finds the row by a linear IndexOf, then evaluates the expression on the following row.
        /// The result is an empty string when the row is last or when the following row has a
        /// different RowType.
        /// </summary>
        public object Next(DynamicBlockDataRow row, string express)
        {
            int index = Rows.IndexOf(row);
            if (index == Rows.Count - 1) return string.Empty;
            if (row.RowType != Rows[index + 1].RowType) return string.Empty;
            return Rows[index + 1].ExecExpress(express);
        }

        /// <summary>
        /// Yields 1 for a Detail row whose expression gives a non-null, non-empty value and 0 in
        /// every other case, including any row that is not Detail.
        /// </summary>
        public object Count(DynamicBlockDataRow row, string express)
        {
            if (row.RowType != RowTypeEnum.Detail) return 0;
            object result = row.ExecExpress(express);
            if (result == null || string.IsNullOrEmpty(result.ToString())) return 0;
            return 1;
        }

        /// <summary>
        /// Evaluates the expression on the preceding row and gives an empty string on the first
        /// row. Unlike Next, it does not check that the preceding row has the same RowType.
        /// </summary>
        public object Previous(DynamicBlockDataRow row, string express)
        {
            int index = Rows.IndexOf(row);
            if (index == 0) return string.Empty;
            return Rows[index - 1].ExecExpress(express);
        }

        /// <summary>
        /// Gives a 1-based list position. A row that is not in Rows gives 0, because IndexOf
        /// returns -1.
        /// </summary>
        public object GetRowIndex(DynamicBlockDataRow row)
        {
            int index = Rows.IndexOf(row) + 1;
            return index;
        }

        /// <summary>
        /// The first and last characters of the prompt are dropped before lookup, so a 7-character
        /// prompt keeps its middle 5. An unknown prompt yields an empty string; otherwise the first
        /// stored answer is returned.
        /// </summary>
        public string UserResponse(DynamicBlockDataRow row, string prompt)
        {
            prompt = prompt.Substring(1, prompt.Length - 2);
            if (!PromptList.ContainsKey(prompt)) return string.Empty;
            List<string> strList = PromptList[prompt];
            return strList[0];
        }

        /// <summary>
        /// Counts Detail rows across the whole block without evaluating the expression. The
        /// expression serves only as the cache key, so every expression yields the same count.
        /// </summary>
        public int CountInBlock(string expression)
        {
            if (CountBlockList.ContainsKey(expression))
                return CountBlockList[expression];

            int count = 0;
            foreach (DynamicBlockDataRow row in Rows)
            {
                if (row.RowType != RowTypeEnum.Detail) continue;
                count++;
            }

            CountBlockList.Add(expression, count);
            return count;
        }

        /// <summary>
        /// A Detail row whose value is null adds nothing to the sum but still counts toward the
        /// divisor: the values 4, null and 8 give 12 / 3 = 4. With no Detail rows the method
        /// returns 0 and caches nothing, so the scan repeats on the next call.
        /// </summary>
        public decimal AvgInBlock(string expression)
        {
            if (AvgBlockList.ContainsKey(expression))
                return AvgBlockList[expression];

            int iCount = 0;
            decimal decSum = 0;
            object objValue;
            foreach (DynamicBlockDataRow row in Rows)
            {
                if (row.RowType != RowTypeEnum.Detail) continue;
                objValue = row.ExecExpress(expression);
                if (objValue != null) decSum += Convert.ToDecimal(objValue);
                iCount = iCount + 1;
            }

            if (iCount == 0) return 0;
            decimal avg = decSum / iCount;

            AvgBlockList.Add(expression, avg);
            return avg;
        }

        /// <summary>
        /// Scans all Detail rows and skips null values. The running maximum starts at
        /// decimal.MinValue, and that value is cached and returned when no Detail row has a value.
        /// </summary>
        public decimal MaxInBlock(string expression)
        {
            if (MaxBlockList.ContainsKey(expression))
                return MaxBlockList[expression];

            decimal dectemp = decimal.MinValue, newValue;
            object objTemp;
            foreach (DynamicBlockDataRow row in this.Rows)
            {
                if (row.RowType != RowTypeEnum.Detail) continue;

                objTemp = row.ExecExpress(expression);
                if (objTemp == null)
                {
                    continue;
                }
                newValue = Convert.ToDecimal(objTemp);
                if (dectemp < newValue) dectemp = newValue;
            }

            MaxBlockList.Add(expression, dectemp);
            return dectemp;
        }

        /// <summary>
        /// Mirrors MaxInBlock with the opposite comparison. When no Detail row has a non-null
        /// value, decimal.MaxValue is cached and returned.
        /// </summary>
        public decimal MinInBlock(string expression)
        {
            if (MinBlockList.ContainsKey(expression))
                return MinBlockList[expression];

            decimal dectemp = decimal.MaxValue, newValue;
            object objTemp;
            foreach (DynamicBlockDataRow row in this.Rows)
            {
                if (row.RowType != RowTypeEnum.Detail) continue;

                objTemp = row.ExecExpress(expression);
                if (objTemp == null)
                {
                    continue;
                }
                newValue = Convert.ToDecimal(objTemp);
                if (dectemp > newValue) dectemp = newValue;
            }

            MinBlockList.Add(expression, dectemp);
            return dectemp;
        }

        /// <summary>
        /// The value of the expression on the last row is taken as the block sum, and the Detail
        /// rows are not added up. A null result converts to 0 through Convert.ToDecimal.
        /// </summary>
        public decimal SumInBlock(string express)
        {
            if (SumInBlockList.ContainsKey(express))
                return SumInBlockList[express];

            decimal result = Convert.ToDecimal(Rows[Rows.Count - 1].ExecExpress(express));

            SumInBlockList.Add(express, result);
            return result;
        }

        /// <summary>
        /// Adds the expression over Detail rows and stops before the last row. Convert.ToDecimal
        /// turns a null result into 0. Example: Detail rows 10 and 20 followed by a last row of 30
        /// give 30, because the last row is left out.
        /// </summary>
        public decimal SumInRows(string express)
        {
            if (SumInRowsList.ContainsKey(express))
                return SumInRowsList[express];

            decimal result = 0;

            // 在块中求行的和，因此需要排除之前的明细数据项

            for (int i = 0; i < this.Rows.Count - 1; i++)
            {
                if (Rows[i].RowType != RowTypeEnum.Detail) continue;
                result += Convert.ToDecimal(Rows[i].ExecExpress(express));
            }

            SumInRowsList.Add(express, result);

            return result;
        }

        /// <summary>
        /// Gives the smallest value over the Detail rows before the last row. Nulls count as 0 here
        /// rather than being skipped as in MinInBlock. With no such rows, decimal.MaxValue is
        /// cached.
        /// </summary>
        public decimal MinInRows(string express)
        {
            if (MinInRowsList.ContainsKey(express))
                return MinInRowsList[express];

            decimal result = decimal.MaxValue;
            for (int i = 0; i < this.Rows.Count - 1; i++)
            {
                if (Rows[i].RowType != RowTypeEnum.Detail) continue;
                decimal NewResult = Convert.ToDecimal(Rows[i].ExecExpress(express));
                if (result > NewResult) result = NewResult;
            }

            MinInRowsList.Add(express, result);

            return result;
        }

        /// <summary>
        /// Gives the largest value over the Detail rows before the last row, with nulls counted as
        /// 0. With no such rows, decimal.MinValue is cached.
        /// </summary>
        public decimal MaxInRows(string express)
        {
            if (MaxInRowsList.ContainsKey(express))
                return MaxInRowsList[express];

            decimal result = decimal.MinValue;
            for (int i = 0; i < this.Rows.Count - 1; i++)
            {
                if (Rows[i].RowType != RowTypeEnum.Detail) continue;
                decimal NewResult = Convert.ToDecimal(Rows[i].ExecExpress(express));
                if (result < NewResult) result = NewResult;
            }

            MaxInRowsList.Add(express, result);

            return result;
        }

        /// <summary>
        /// Counts the Detail rows before the last row without evaluating the expression. The int
        /// count is widened to decimal on return and cached by expression text.
        /// </summary>
        public decimal CountInRows(string express)
        {
            if (CountInRowsList.ContainsKey(express))
                return CountInRowsList[express];

            int count = 0;

            for (int i = 0; i < this.Rows.Count - 1; i++)
            {
                if (Rows[i].RowType != RowTypeEnum.Detail) continue;
                count++;
            }

            CountInRowsList.Add(express, count);

            return count;
        }

        /// <summary>
        /// Averages over the Detail rows before the last row, with nulls counting as 0 while still
        /// raising the divisor. When there are no such rows it returns 0 without caching.
        /// </summary>
        public decimal AvgInRows(string express)
        {
            if (AvgInRowsList.ContainsKey(express))
                return AvgInRowsList[express];

            int count = 0;
            decimal result = 0;

            for (int i = 0; i < this.Rows.Count - 1; i++)
            {
                if (Rows[i].RowType != RowTypeEnum.Detail) continue;

                result += Convert.ToDecimal(Rows[i].ExecExpress(express));
                count += 1;
            }

            if (count == 0) return 0;
            decimal Avg = result / count;
            AvgInRowsList.Add(express, Avg);

            return Avg;
        }

        /// <summary>
        /// Counts the Detail rows whose dimension expressions all give the same text as on the
        /// given row; the express argument is not used. Nothing is cached, so each call evaluates
        /// every dimension on both rows for each Detail row. An empty dimensions array matches
        /// every Detail row.
        /// </summary>
        public object CountByDimension(DynamicBlockDataRow row, string express, string[] dimensions)
        {
            decimal result = 0;

            foreach (DynamicBlockDataRow datarow in this.Rows)
            {
                if (datarow.RowType != RowTypeEnum.Detail) continue;
                bool IsOK = true;
                foreach (string s in dimensions)
                {
                    // The comparison is on ToString text, so two values fall in the same group
                    // only when their texts are identical.
                    if (row.ExecExpress(s).ToString() != datarow.ExecExpress(s).ToString())
                    {
                        IsOK = false;
                        break;
                    }
                }

                if (IsOK) result = result + 1;
            }

            return result;
        }

        /// <summary>
        /// Averages the expression over the matching group. Null values convert to 0 but still
        /// raise the divisor, and an empty group returns 0.
        /// </summary>
        public object AvgByDimension(DynamicBlockDataRow row, string express, string[] dimensions)
        {
            decimal result = 0;
            int Count = 0;
            foreach (DynamicBlockDataRow datarow in this.Rows)
            {
                if (datarow.RowType != RowTypeEnum.Detail) continue;
                bool IsOK = true;
                foreach (string s in dimensions)
                {
                    if (row.ExecExpress(s).ToString() != datarow.ExecExpress(s).ToString())
                    {
                        IsOK = false;
                        break;
                    }
                }

                if (IsOK)
                {
                    result = result + Convert.ToDecimal(datarow.ExecExpress(express));
                    Count += 1;
                }
            }

            if (Count == 0) return 0;

            return result / Count;
        }

        /// <summary>
        /// Sums the expression over the Detail rows that share the given row's dimension values.
        /// The given row is part of its own group only if it is itself a Detail row.
        /// </summary>
        public object SumByDimension(DynamicBlockDataRow row, string express, string[] dimensions)
        {
            decimal result = 0;

            foreach (DynamicBlockDataRow datarow in this.Rows)
            {
                if (datarow.RowType != RowTypeEnum.Detail) continue;
                bool IsOK = true;

                foreach (string s in dimensions)
                {
                    if (row.ExecExpress(s).ToString() != datarow.ExecExpress(s).ToString())
                    {
                        IsOK = false;
                        break;
                    }
                }

               if (IsOK) result = result + Convert.ToDecimal(datarow.ExecExpress(express));
            }

            return result;
        }

        /// <summary>
        /// Gives the largest non-null value in the group. Nulls are skipped, and an empty group
        /// returns decimal.MinValue.
        /// </summary>
        public object MaxByDimension(DynamicBlockDataRow row, string express, string[] dimensions)
        {
            decimal result = decimal.MinValue;

            foreach (DynamicBlockDataRow datarow in this.Rows)
            {
                if (datarow.RowType != RowTypeEnum.Detail) continue;
                bool IsOK = true;
                foreach (string s in dimensions)
                {
                    if (row.ExecExpress(s).ToString() != datarow.ExecExpress(s).ToString())
                    {
                        IsOK = false;
                        break;
                    }
                }

                if (IsOK)
                {
                    object obj = datarow.ExecExpress(express);
                    if (obj == null)
                    {
                        continue;
                    }
                    decimal curresult = Convert.ToDecimal(obj);
                    if (result < curresult) result = curresult;
                }
            }

            return result;
        }

        /// <summary>
        /// Gives the smallest non-null value in the group. Nulls are skipped, and an empty group
        /// returns decimal.MaxValue.
        /// </summary>
        public object MinByDimension(DynamicBlockDataRow row, string express, string[] dimensions)
        {
            decimal result = decimal.MaxValue;

            foreach (DynamicBlockDataRow datarow in this.Rows)
            {
                if (datarow.RowType != RowTypeEnum.Detail) continue;
                bool IsOK = true;
                foreach (string s in dimensions)
                {
                    if (row.ExecExpress(s).ToString() != datarow.ExecExpress(s).ToString())
                    {
                        IsOK = false;
                        break;
                    }
                }

                if (IsOK)
                {
                    object obj = datarow.ExecExpress(express);
                    if (obj == null)
                    {
                        continue;
                    }
                    decimal curresult = Convert.ToDecimal(obj);
                    if (result > curresult) result = curresult;
                }
            }

            return result;
        }

        /// <summary>
        /// Divides the row's value by the last row's value for the same expression, which gives a
        /// fraction rather than a percent: 25 over 100 returns 0.25. A zero denominator returns 0.
        /// </summary>
        public decimal Percentage(DynamicBlockDataRow row, string expression)
        {
            decimal result = Convert.ToDecimal(row.ExecExpress(expression));

            decimal AllResult = Convert.ToDecimal(Rows[Rows.Count - 1].ExecExpress(expression));
            if (AllResult == 0) return 0;
            return result / AllResult;
        }

        public decimal PercentageInRows(DynamicBlockDataRow row, string expression)
        {
            // 获取本行的值
            decimal result = Convert.ToDecimal(row.ExecExpress(expression));

            // 获取块中明细行的和
            // The denominator comes from SumInRows, so it shares that cache and also leaves out
            // the last row.
            decimal AllResult = SumInRows(expression);

            // 求比例值
            if (AllResult == 0) return 0;
            return result / AllResult;
        }

        /// <summary>
        /// Builds the group sum the same way SumByDimension does, then divides the given row's own
        /// value by it. A zero group sum returns 0. Example: group values 30 and 70, with the row
        /// holding 30, give 0.3.
        /// </summary>
        public object PercentageByDimension(DynamicBlockDataRow row, string express, string[] dimensions)
        {
            decimal result = 0;

            // 计算键维度和的值
            foreach (DynamicBlockDataRow datarow in this.Rows)
            {
                if (datarow.RowType != RowTypeEnum.Detail) continue;
                bool IsOK = true;
                foreach (string s in dimensions)
                {
                    if (row.ExecExpress(s).ToString() != datarow.ExecExpress(s).ToString())
                    {
                        IsOK = false;
                        break;
                    }
                }

                if (IsOK) result = result + Convert.ToDecimal(datarow.ExecExpress(express));
            }

            if (result == 0) return 0;

            return Convert.ToDecimal(row.ExecExpress(express)) / result;
        }

        /// <summary>
        /// Adds this row's value to the running total stored on the row at RowIndex - 1, so the
        /// earlier rows must be evaluated first and RowIndex must match the list position. Rows of
        /// all types take part. The values 5, 7 and 3 give 5, 12 and 15. Each row stores only one
        /// running total, whatever expression produced it.
        /// </summary>
        public decimal RunningSum(DynamicBlockDataRow row, string express)
        {
            if (row.RowIndex == 0)
                row.RunningSumValue = Convert.ToDecimal(row.ExecExpress(express));
            else
                row.RunningSumValue = Rows[row.RowIndex - 1].RunningSumValue + Convert.ToDecimal(row.ExecExpress(express));
            return row.RunningSumValue;
        }
        #endregion

        /// <summary>
        /// 获取某行的计算结果
        /// </summary>
        /// <param name="row">行明细</param>
        /// <param name="express">计算表达式</param>
        public object ExecExpress(DynamicBlockDataRow row, string express)
        {
            // The shared engine's variables are cleared first, so values from the previously
            // evaluated row do not carry over. YEAR, QUARTER, MONTH and DAY are then bound to 1
            // through 4, followed by one variable per registered property holding this row's
            // value.
            try
            {
                this.CalcEngine.ClearVariable();
                this.CalcEngine.AddVariable("YEAR", 1);
                this.CalcEngine.AddVariable("QUARTER", 2);
                this.CalcEngine.AddVariable("MONTH", 3);
                this.CalcEngine.AddVariable("DAY", 4);
                foreach (string fieldName in this.PropertyList.Keys)
                {
                    object ob = row.GetValueByName(fieldName);
                    this.CalcEngine.AddVariable(fieldName,ob);
                }

                return CalcEngine.Evaluate(express);
            }
            catch
            {
            }

            // Any exception raised while loading variables or evaluating is swallowed, and callers
            // receive the text error instead.
            return "error";
        }
    }
}
