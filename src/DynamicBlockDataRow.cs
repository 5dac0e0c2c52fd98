/*
 * Holds one row of a dynamic report block. The row keeps a positional list of values, and the
 * names and types of those values live in the owning DynamicBlockDataTable. Values are read in
 * three ways: by position through the numbered DynamicProperty getters, by name through the
 * table's index map, or with a type-based conversion through the NotNull getters. ExecExpress is
 * the entry point for formulas. A plain property name returns the stored value; otherwise a chain
 * of regex rewrites replaces aggregate and navigation calls such as Sum, Count, Next or
 * UserResponse with literal values computed by the table, and the rewritten text goes to the
 * table's own ExecExpress. DataBlock must be set, as the constructor does, before any reader or
 * formula method runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.ServiceModel;




namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime
{
    /// <summary>
    /// The row holds no metadata of its own. Property names, type codes and the name-to-index map
    /// are all looked up through DataBlock, and they are matched to this row's values only by
    /// position in PropertyValueList.
    /// </summary>
    public class DynamicBlockDataRow
	{
        /// <summary>
        /// The first argument of an aggregate call. It may hold parentheses only in pairs, so a
        /// match never runs past the closing parenthesis of the call it starts in.
        /// </summary>
        private const string FirstArgument = "((?:[^()]|\\([^()]*\\))*?)";

        /// <summary>
        /// 子分级的父行号
        /// </summary>
        public int ParentGrouping { get; set; }
        /// <summary>
        /// 分级的分级行的行号，用来计数的。
        /// </summary>
        public int GroupingRowIndex { get; set; }
        /// <summary>
        /// 分级的分级行开始的行号，指的是体现这行的报表中的行
        /// </summary>
        public int BeginRowIndex { get; set; }
        /// <summary>
        /// 分级的总行数
        /// </summary>
        public int RowCount { get; set; }
        /// <summary>
        /// 数据行在表格中相对于表格模板的行索引
        /// </summary>
        public int RowIndex { get; set; }
        /// <summary>
        /// 当前行的类型
        /// </summary>
        public RowTypeEnum RowType { get; set; }
        /// <summary>
        /// 本行的子行的数量
        /// </summary>
        public int ChildrenCount { get; set; }
        /// <summary>
        /// 固定行的行索引
        /// </summary>
        public int FixRowIndex { get; set; }
        /// <summary>
        /// 属性值列表
        /// </summary>
        public List<object> PropertyValueList { get; set; }
        /// <summary>
        /// 数据行所属的数据集
        /// </summary>
        public DynamicBlockDataTable DataBlock { get; set; }
        /// <summary>
        /// 父行
        /// </summary>
        public DynamicBlockDataRow ParentRow { get; set; }
        /// <summary>
        /// 排序号，用来确定当前行的顺序
        /// </summary>
        public int OrderId { get; set; }
        /// <summary>
        /// 动态属性1
        /// </summary>
        public object DynamicProperty1
        {
            // Each DynamicPropertyN getter reads position N-1 through GetValueByIndex, so a row
            // holding fewer than N values returns null instead of throwing. There are 26 such
            // getters, so positions 26 and above can be read only through GetValueByIndex.
            get { return GetValueByIndex(0); }
        }
        /// <summary>
        /// 动态属性2
        /// </summary>
        public object DynamicProperty2
        {
            get { return GetValueByIndex(1); }
        }
        /// <summary>
        /// 动态属性3
        /// </summary>
        public object DynamicProperty3
        {
            get { return GetValueByIndex(2); }
        }
        /// <summary>
        /// 动态属性4
        /// </summary>
        public object DynamicProperty4
        {
            get { return GetValueByIndex(3); }
        }
        /// <summary>
        /// 动态属性5
        /// </summary>
        public object DynamicProperty5
        {
            get { return GetValueByIndex(4); }
        }
        /// <summary>
        /// 动态属性6
        /// </summary>
        public object DynamicProperty6
        {
            get { return GetValueByIndex(5); }
        }
        /// <summary>
        /// 动态属性7
        /// </summary>
        public object DynamicProperty7
        {
            get { return GetValueByIndex(6); }
        }
        /// <summary>
        /// 动态属性8
        /// </summary>
        public object DynamicProperty8
        {
            get { return GetValueByIndex(7); }
        }
        /// <summary>
        /// 动态属性9
        /// </summary>
        public object DynamicProperty9
        {
            get { return GetValueByIndex(8); }
        }
        /// <summary>
        /// 动态属性10
        /// </summary>
        public object DynamicProperty10
        {
            get { return GetValueByIndex(9); }
        }
        /// <summary>
        /// 动态属性11
        /// </summary>
        public object DynamicProperty11
        {
            get { return GetValueByIndex(10); }
        }
        /// <summary>
        /// 动态属性12
        /// </summary>
        public object DynamicProperty12
        {
            get { return GetValueByIndex(11); }
        }
        /// <summary>
        /// 动态属性13
        /// </summary>
        public object DynamicProperty13
        {
            get { return GetValueByIndex(12); }
        }
        /// <summary>
        /// 动态属性14
        /// </summary>
        public object DynamicProperty14
        {
            get { return GetValueByIndex(13); }
        }
        /// <summary>
        /// 动态属性15
        /// </summary>
        public object DynamicProperty15
        {
            get { return GetValueByIndex(14); }
        }
        /// <summary>
        /// 动态属性16
        /// </summary>
        public object DynamicProperty16
        {
            get { return GetValueByIndex(15); }
        }
        /// <summary>
        /// 动态属性17
        /// </summary>
        public object DynamicProperty17
        {
            get { return GetValueByIndex(16); }
        }
        /// <summary>
        /// 动态属性18
        /// </summary>
        public object DynamicProperty18
        {
            get { return GetValueByIndex(17); }
        }
        /// <summary>
        /// 动态属性19
        /// </summary>
        public object DynamicProperty19
        {
            get { return GetValueByIndex(18); }
        }
        /// <summary>
        /// 动态属性20
        /// </summary>
        public object DynamicProperty20
        {
            get { return GetValueByIndex(19); }
        }
        /// <summary>
        /// 动态属性21
        /// </summary>
        public object DynamicProperty21
        {
            get { return GetValueByIndex(20); }
        }
        /// <summary>
        /// 动态属性22
        /// </summary>
        public object DynamicProperty22
        {
            get { return GetValueByIndex(21); }
        }
        /// <summary>
        /// 动态属性23
        /// </summary>
        public object DynamicProperty23
        {
            get { return GetValueByIndex(22); }
        }
        /// <summary>
        /// 动态属性24
        /// </summary>
        public object DynamicProperty24
        {
            get { return GetValueByIndex(23); }
        }
        /// <summary>
        /// 动态属性25
        /// </summary>
        public object DynamicProperty25
        {
            get { return GetValueByIndex(24); }
        }
        /// <summary>
        /// 动态属性26
        /// </summary>
        public object DynamicProperty26
        {
            get { return GetValueByIndex(25); }
        }

        /// <summary>
        /// Finds the type code at a position by walking PropertyList.Keys in enumeration order and
        /// counting. The n-th key is taken to describe the n-th value in PropertyValueList. An
        /// index at or past the number of keys falls out of the loop and yields 0, which
        /// GetLinqPropertyValue treats like any code it does not convert.
        /// </summary>
        private int GetPropertyType(int index)
        {

            int i = 0;
            foreach (string key in DataBlock.PropertyList.Keys)
            {
                if (i == index) return DataBlock.PropertyList[key].Type;
                i++;
            }
            return 0;
        }

        /// <summary>
        /// Converts the stored value according to its type code. Code 2 goes through
        /// Convert.ToDateTime, 3 through Convert.ToBoolean and 4 through Convert.ToDecimal. A null
        /// value gives the same result as the fallback, because these Convert methods map null to
        /// DateTime.MinValue, false and 0. The catch blocks cover values the conversion rejects,
        /// such as the string "abc" for code 4, which becomes 0m.
        /// </summary>
        private object GetLinqPropertyValue(int index)
        {
            int type = GetPropertyType(index);
            if (type == 2)
            {
                try
                {
                    return Convert.ToDateTime(GetValueByIndex(index));
                }
                catch
                {
                    return DateTime.MinValue;
                }
            }
            else if (type == 3)
            {
                try
                {
                    return Convert.ToBoolean(GetValueByIndex(index));
                }
                catch
                {
                    return false;
                }
            }
            else if (type == 4)
            {
                try
                {
                    return Convert.ToDecimal(GetValueByIndex(index));
                }
                catch
                {
                    return 0m;
                }
            }
            // Codes other than 2, 3 and 4, including the 0 returned for positions without
            // metadata, pass the stored object through untouched, so a NotNull getter can still
            // return null for them.
            return GetValueByIndex(index);
        }
        /// <summary>
        /// 取指定索引的属性值，如果属性类型为值类型，则转换为该类型，转换失败时返回默认值
        /// </summary>
        public object NotNullDynamicProperty1
        {
            get
            {
                // Each NotNullDynamicPropertyN getter delegates to GetLinqPropertyValue with
                // position N-1, using the same numbering as DynamicPropertyN.
                // SetDynamicPropertyValue strips both name prefixes to arrive at that same
                // position.
                return GetLinqPropertyValue(0);
            }
        }
        /// <summary>
        /// 取指定索引的属性值，如果属性类型为值类型，则转换为该类型，转换失败时返回默认值
        /// </summary>
        public object NotNullDynamicProperty2
        {
            get
            {
                return GetLinqPropertyValue(1);
            }
        }
        /// <summary>
        /// 取指定索引的属性值，如果属性类型为值类型，则转换为该类型，转换失败时返回默认值
        /// </summary>
        public object NotNullDynamicProperty3
        {
            get
            {
                return GetLinqPropertyValue(2);
            }
        }
        /// <summary>
        /// 取指定索引的属性值，如果属性类型为值类型，则转换为该类型，转换失败时返回默认值
        /// </summary>
        public object NotNullDynamicProperty4
        {
            get
            {
                return GetLinqPropertyValue(3);
            }
        }
        /// <summary>
        /// 取指定索引的属性值，如果属性类型为值类型，则转换为该类型，转换失败时返回默认值
        /// </summary>
        public object NotNullDynamicProperty5
        {
            get
            {
                return GetLinqPropertyValue(4);
            }
        }
        /// <summary>
        /// 取指定索引的属性值，如果属性类型为值类型，则转换为该类型，转换失败时返回默认值
        /// </summary>
        public object NotNullDynamicProperty6
        {
            get
            {
                return GetLinqPropertyValue(5);
            }
        }
        /// <summary>
        /// 取指定索引的属性值，如果属性类型为值类型，则转换为该类型，转换失败时返回默认值
        /// </summary>
        public object NotNullDynamicProperty7
        {
            get
            {
                return GetLinqPropertyValue(6);
            }
        }
        /// <summary>
        /// 取指定索引的属性值，如果属性类型为值类型，则转换为该类型，转换失败时返回默认值
        /// </summary>
        public object NotNullDynamicProperty8
        {
            get
            {
                return GetLinqPropertyValue(7);
            }
        }
        /// <summary>
        /// 取指定索引的属性值，如果属性类型为值类型，则转换为该类型，转换失败时返回默认值
        /// </summary>
        public object NotNullDynamicProperty9
        {
            get
            {
                return GetLinqPropertyValue(8);
            }
        }
        /// <summary>
        /// 取指定索引的属性值，如果属性类型为值类型，则转换为该类型，转换失败时返回默认值
        /// </summary>
        public object NotNullDynamicProperty10
        {
            get
            {
                return GetLinqPropertyValue(9);
            }
        }
        /// <summary>
        /// 取指定索引的属性值，如果属性类型为值类型，则转换为该类型，转换失败时返回默认值
        /// </summary>
        public object NotNullDynamicProperty11
        {
            get
            {
                return GetLinqPropertyValue(10);
            }
        }
        /// <summary>
        /// 取指定索引的属性值，如果属性类型为值类型，则转换为该类型，转换失败时返回默认值
        /// </summary>
        public object NotNullDynamicProperty12
        {
            get
            {
                return GetLinqPropertyValue(11);
            }
        }
        /// <summary>
        /// 取指定索引的属性值，如果属性类型为值类型，则转换为该类型，转换失败时返回默认值
        /// </summary>
        public object NotNullDynamicProperty13
        {
            get
            {
                return GetLinqPropertyValue(12);
            }
        }
        /// <summary>
        /// 取指定索引的属性值，如果属性类型为值类型，则转换为该类型，转换失败时返回默认值
        /// </summary>
        public object NotNullDynamicProperty14
        {
            get
            {
                return GetLinqPropertyValue(13);
            }
        }
        /// <summary>
        /// 取指定索引的属性值，如果属性类型为值类型，则转换为该类型，转换失败时返回默认值
        /// </summary>
        public object NotNullDynamicProperty15
        {
            get
            {
                return GetLinqPropertyValue(14);
            }
        }
        /// <summary>
        /// 取指定索引的属性值，如果属性类型为值类型，则转换为该类型，转换失败时返回默认值
        /// </summary>
        public object NotNullDynamicProperty16
        {
            get
            {
                return GetLinqPropertyValue(15);
            }
        }
        /// <summary>
        /// 取指定索引的属性值，如果属性类型为值类型，则转换为该类型，转换失败时返回默认值
        /// </summary>
        public object NotNullDynamicProperty17
        {
            get
            {
                return GetLinqPropertyValue(16);
            }
        }
        /// <summary>
        /// 取指定索引的属性值，如果属性类型为值类型，则转换为该类型，转换失败时返回默认值
        /// </summary>
        public object NotNullDynamicProperty18
        {
            get
            {
                return GetLinqPropertyValue(17);
            }
        }
        /// <summary>
        /// 取指定索引的属性值，如果属性类型为值类型，则转换为该类型，转换失败时返回默认值
        /// </summary>
        public object NotNullDynamicProperty19
        {
            get
            {
                return GetLinqPropertyValue(18);
            }
        }
        /// <summary>
        /// 取指定索引的属性值，如果属性类型为值类型，则转换为该类型，转换失败时返回默认值
        /// </summary>
        public object NotNullDynamicProperty20
        {
            get
            {
                return GetLinqPropertyValue(19);
            }
        }
        /// <summary>
        /// 取指定索引的属性值，如果属性类型为值类型，则转换为该类型，转换失败时返回默认值
        /// </summary>
        public object NotNullDynamicProperty21
        {
            get
            {
                return GetLinqPropertyValue(20);
            }
        }
        /// <summary>
        /// 取指定索引的属性值，如果属性类型为值类型，则转换为该类型，转换失败时返回默认值
        /// </summary>
        public object NotNullDynamicProperty22
        {
            get
            {
                return GetLinqPropertyValue(21);
            }
        }
        /// <summary>
        /// 取指定索引的属性值，如果属性类型为值类型，则转换为该类型，转换失败时返回默认值
        /// </summary>
        public object NotNullDynamicProperty23
        {
            get
            {
                return GetLinqPropertyValue(22);
            }
        }
        /// <summary>
        /// 取指定索引的属性值，如果属性类型为值类型，则转换为该类型，转换失败时返回默认值
        /// </summary>
        public object NotNullDynamicProperty24
        {
            get
            {
                return GetLinqPropertyValue(23);
            }
        }
        /// <summary>
        /// 取指定索引的属性值，如果属性类型为值类型，则转换为该类型，转换失败时返回默认值
        /// </summary>
        public object NotNullDynamicProperty25
        {
            get
            {
                return GetLinqPropertyValue(24);
            }
        }
        /// <summary>
        /// 取指定索引的属性值，如果属性类型为值类型，则转换为该类型，转换失败时返回默认值
        /// </summary>
        public object NotNullDynamicProperty26
        {
            get
            {
                return GetLinqPropertyValue(25);
            }
        }
        /// <summary>
        /// 运行合计的值，在相关计算中会采用到，使用完的数据会马上清除
        /// </summary>
        public decimal RunningSumValue { get; set; }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="reportData"></param>
        public DynamicBlockDataRow(DynamicBlockDataTable reportData)
        {
            // Starts with an empty value list, so every DynamicPropertyN reads null until
            // SetValues, AdditionalValue or SetDynamicPropertyValue fills it.
            PropertyValueList = new List<object>();
            // Every reader, type lookup and formula method below reaches the table through this
            // reference.
            DataBlock = reportData;
        }
        /// <summary>
        /// 计算到当前行的合计
        /// </summary>
        /// <param name="express">需要进行合计的表达式</param>
        /// <returns>返回合计值</returns>
        public object RunningSum(string express)
        {
            // Passes this row along with the expression text to the table. RunningSumClient calls
            // this for each RunningSum(...) found in a formula and splices the returned object
            // into the text.
            return DataBlock.RunningSum(this, express);
        }

        public object A
        {
            // Unlike DynamicPropertyN, A to D index PropertyValueList directly, so a row with too
            // few values throws ArgumentOutOfRangeException instead of returning null. A reads
            // position 0, B position 1, C position 2 and D position 3.
            get { return this.PropertyValueList[0]; }
        }
        public object B
        {
            get { return this.PropertyValueList[1]; }
        }
        public object C
        {
            get { return this.PropertyValueList[2]; }
        }
        public object D
        {
            get { return this.PropertyValueList[3]; }
        }

        /// <summary>
        /// 验证预警是否满足条件
        /// </summary>
        /// <param name="express"></param>
        /// <returns></returns>
        public bool ExecAlertExpression(string express, string compareOperator, string value1, string value2)
        {
            try
            {
                // The formula is evaluated first through ExecExpress, so it may be a bare property
                // name or a full expression containing aggregates.
                object obj = this.ExecExpress(express);
                // The two null tests, 为空 (is empty) and 不为空 (is not empty), are decided before any
                // numeric conversion, so they also work for text results.
                if (compareOperator == "为空")
                    return obj == null;
                else if (compareOperator == "不为空")
                    return !(obj == null);
                // Every remaining operator compares numbers, so a null result fails them all. A
                // result or bound that Convert.ToDecimal rejects throws and lands in the catch,
                // which also returns false.
                if (obj == null) return false;
                decimal dec = Convert.ToDecimal(obj);
                // value1 is the single bound for the six plain comparisons. 介于 (between) uses
                // value1 as the lower bound and value2 as the upper bound, both inclusive, so 5
                // between "1" and "5" is true. 不介于 is its exact complement and gives false for the
                // same numbers.
                if (compareOperator == "大于")
                    return dec > Convert.ToDecimal(value1);
                else if (compareOperator == "大于等于")
                    return dec >= Convert.ToDecimal(value1);
                else if (compareOperator == "小于")
                    return dec < Convert.ToDecimal(value1);
                else if (compareOperator == "小于等于")
                    return dec <= Convert.ToDecimal(value1);
                else if (compareOperator == "等于")
                    return dec == Convert.ToDecimal(value1);
                else if (compareOperator == "不等于")
                    return dec != Convert.ToDecimal(value1);
                else if (compareOperator == "介于")
                    return (dec >= Convert.ToDecimal(value1) && dec <= Convert.ToDecimal(value2));
                else if (compareOperator == "不介于")
                    return (dec < Convert.ToDecimal(value1) || dec > Convert.ToDecimal(value2));
                // An operator string not listed above yields false rather than an error.
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 用于存储存储过程输入所用
        /// </summary>
        public object FreeValue1 { get; set; }

        /// <summary>
        /// Rewrites Percentage calls in three passes. "Percentage(exp,Rows)" goes to
        /// PercentageInRows, "Percentage(exp,dims)" goes to PercentageByDimension, and any
        /// remaining "Percentage(...)" goes to Percentage; each pass hands over this row. The Rows
        /// pass runs first because the dimension pass would otherwise take "Rows" as a dimension
        /// name. There is no Block form, so "Percentage(x,Block)" reaches PercentageByDimension
        /// with the dimension "Block".
        /// </summary>
        public string PercentageClient(string expression)
        {
            Regex rg = new Regex("Percentage\\(" + FirstArgument + ",Rows\\)", RegexOptions.IgnoreCase);
            Match mc = rg.Match(expression);
            while (mc.Success)
            {
                object obj = DataBlock.PercentageInRows(this, mc.Groups[1].Captures[0].ToString());
                // A string result is wrapped in single quotes without doubling any quote inside
                // it, unlike in NextClient; any other result is written with ToString().
                // string.Replace swaps every occurrence of the matched call text, so identical
                // calls in one formula are computed once.
                if (obj.GetType() == typeof(System.String))
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("'{0}'", obj.ToString()));
                else
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("{0}", obj.ToString()));
                // Matching restarts from the start of the rewritten text, so the loop ends only
                // when no call of this form is left.
                mc = rg.Match(expression);
            }
            // The dimension pass splits its second group on commas and passes the pieces, the
            // expression and this row to PercentageByDimension.
            rg = new Regex("Percentage\\(" + FirstArgument + ",(.*?)\\)", RegexOptions.IgnoreCase);
            mc = rg.Match(expression);
            while (mc.Success)
            {

                string exp = mc.Groups[1].Captures[0].ToString();
                string[] dimensions = mc.Groups[2].Captures[0].ToString().Split(new char[] { ',' });
                object obj = DataBlock.PercentageByDimension(this, exp, dimensions);
                if (obj.GetType() == typeof(System.String))
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("'{0}'", obj.ToString()));
                else
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("{0}", obj.ToString()));
                mc = rg.Match(expression);
            }
            // This catch-all pattern has no comma rule, and its lazy group stops at the first
            // closing parenthesis. The argument therefore can hold no ")" of its own: in
            // "Percentage(Round(x))" only "Percentage(Round(x)" is matched.
            rg = new Regex("Percentage\\((.*?)\\)", RegexOptions.IgnoreCase);
            mc = rg.Match(expression);
            while (mc.Success)
            {

                string exp = mc.Groups[1].Captures[0].ToString();
                // Percentage receives this row and the whole argument text, commas included if any
                // survived the earlier passes.
                object obj = DataBlock.Percentage(this, exp);

                if (obj.GetType() == typeof(System.String))
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("'{0}'", obj.ToString()));
                else
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("{0}", obj.ToString()));

                mc = rg.Match(expression);
            }
            return expression;
        }

        /// <summary>
        /// Uses the same Block, Rows and dimension passes as SumClient. MinInBlock and MinInRows
        /// are given only the expression, not this row, while MinByDimension also receives this
        /// row. A Min call with no comma is left in the text for DataBlock.ExecExpress.
        /// </summary>
        public string MinClient(string expression)
        {
            Regex rg = new Regex("Min\\(" + FirstArgument + ",Block\\)", RegexOptions.IgnoreCase);
            Match mc = rg.Match(expression);
            while (mc.Success)
            {
                object obj = DataBlock.MinInBlock(mc.Groups[1].Captures[0].ToString());
                if (obj.GetType() == typeof(System.String))
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("'{0}'", obj.ToString()));
                else
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("{0}", obj.ToString()));
                mc = rg.Match(expression);
            }
            // ",Rows\)" and ",Block\)" must follow the comma directly, so "Min(x, Rows)" with a
            // space misses both early passes and ends up in the dimension pass with " Rows" as its
            // dimension. Case does not matter, because of IgnoreCase.
            rg = new Regex("Min\\(" + FirstArgument + ",Rows\\)", RegexOptions.IgnoreCase);
            mc = rg.Match(expression);
            while (mc.Success)
            {
                object obj = DataBlock.MinInRows(mc.Groups[1].Captures[0].ToString());
                if (obj.GetType() == typeof(System.String))
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("'{0}'", obj.ToString()));
                else
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("{0}", obj.ToString()));
                mc = rg.Match(expression);
            }
            rg = new Regex("Min\\(" + FirstArgument + ",(.*?)\\)", RegexOptions.IgnoreCase);
            mc = rg.Match(expression);
            while (mc.Success)
            {

                string exp = mc.Groups[1].Captures[0].ToString();
                string[] dimensions = mc.Groups[2].Captures[0].ToString().Split(new char[] { ',' });
                object obj = DataBlock.MinByDimension(this, exp, dimensions);
                if (obj.GetType() == typeof(System.String))
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("'{0}'", obj.ToString()));
                else
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("{0}", obj.ToString()));
                mc = rg.Match(expression);
            }

            return expression;
        }

        public string SumClient(string expression)
        {

            // Patterns are tried from the most specific tail to the most general. The ",Block" and
            // ",Rows" forms must run first, because the general "Sum(exp,dimensions)" would also
            // match "Sum(x,Block)" and pass "Block" as a dimension. A Sum call with no comma is
            // not rewritten here; it reaches DataBlock.ExecExpress unchanged.
            Regex rg = new Regex("Sum\\(" + FirstArgument + ",Block\\)", RegexOptions.IgnoreCase);
            Match mc = rg.Match(expression);
            while (mc.Success)
            {
                // SumInBlock and SumInRows receive only the expression text, not this row.
                object obj = DataBlock.SumInBlock(mc.Groups[1].Captures[0].ToString());
                if (obj.GetType() == typeof(System.String))
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("'{0}'", obj.ToString()));
                else
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("{0}", obj.ToString()));
                mc = rg.Match(expression);
            }
            rg = new Regex("Sum\\(" + FirstArgument + ",Rows\\)", RegexOptions.IgnoreCase);
            mc = rg.Match(expression);
            while (mc.Success)
            {
                object obj = DataBlock.SumInRows(mc.Groups[1].Captures[0].ToString());
                if (obj.GetType() == typeof(System.String))
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("'{0}'", obj.ToString()));
                else
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("{0}", obj.ToString()));
                mc = rg.Match(expression);
            }
            // The lazy first group stops at the first comma outside a pair of parentheses and the
            // second group stops at the first closing parenthesis. So the aggregated expression
            // can hold a comma or a ")" only inside a pair, and the dimensions no ")". Example:
            // "Sum(Amount,Region,Year)" gives exp "Amount" and dimensions { "Region", "Year" }.
            rg = new Regex("Sum\\(" + FirstArgument + ",(.*?)\\)", RegexOptions.IgnoreCase);
            mc = rg.Match(expression);
            while (mc.Success)
            {

                string exp = mc.Groups[1].Captures[0].ToString();
                // The dimension text is split on every comma with no trimming, so
                // "Sum(Amount,Region, Year)" gives the dimensions "Region" and " Year", the second
                // with a leading space.
                string[] dimensions = mc.Groups[2].Captures[0].ToString().Split(new char[] { ',' });
                object obj = DataBlock.SumByDimension(this, exp, dimensions);
                if (obj.GetType() == typeof(System.String))
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("'{0}'", obj.ToString()));
                else
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("{0}", obj.ToString()));
                mc = rg.Match(expression);
            }

            return expression;
        }

        /// <summary>
        /// Mirrors MinClient, backed by MaxInBlock, MaxInRows and MaxByDimension. A Max call with
        /// no comma is not rewritten here.
        /// </summary>
        public string MaxClient(string expression)
        {

            Regex rg = new Regex("Max\\(" + FirstArgument + ",Block\\)", RegexOptions.IgnoreCase);
            Match mc = rg.Match(expression);
            while (mc.Success)
            {
                object obj = DataBlock.MaxInBlock(mc.Groups[1].Captures[0].ToString());
                if (obj.GetType() == typeof(System.String))
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("'{0}'", obj.ToString()));
                else
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("{0}", obj.ToString()));
                mc = rg.Match(expression);
            }
            rg = new Regex("Max\\(" + FirstArgument + ",Rows\\)", RegexOptions.IgnoreCase);
            mc = rg.Match(expression);
            while (mc.Success)
            {
                object obj = DataBlock.MaxInRows(mc.Groups[1].Captures[0].ToString());
                if (obj.GetType() == typeof(System.String))
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("'{0}'", obj.ToString()));
                else
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("{0}", obj.ToString()));
                mc = rg.Match(expression);
            }
            rg = new Regex("Max\\(" + FirstArgument + ",(.*?)\\)", RegexOptions.IgnoreCase);
            mc = rg.Match(expression);
            while (mc.Success)
            {

                string exp = mc.Groups[1].Captures[0].ToString();
                string[] dimensions = mc.Groups[2].Captures[0].ToString().Split(new char[] { ',' });
                object obj = DataBlock.MaxByDimension(this, exp, dimensions);
                if (obj.GetType() == typeof(System.String))
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("'{0}'", obj.ToString()));
                else
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("{0}", obj.ToString()));
                mc = rg.Match(expression);
            }

            return expression;
        }

        /// <summary>
        /// Unlike Sum, Min, Max and Avg, Count has a fourth catch-all pass, so every Count call
        /// whose argument holds no nested ")" is replaced here before the table's evaluator runs.
        /// </summary>
        public string CountClient(string expression)
        {

            Regex rg = new Regex("Count\\(" + FirstArgument + ",Block\\)", RegexOptions.IgnoreCase);
            Match mc = rg.Match(expression);
            while (mc.Success)
            {
                object obj = DataBlock.CountInBlock(mc.Groups[1].Captures[0].ToString());
                if (obj.GetType() == typeof(System.String))
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("'{0}'", obj.ToString()));
                else
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("{0}", obj.ToString()));
                mc = rg.Match(expression);
            }
            rg = new Regex("Count\\(" + FirstArgument + ",Rows\\)", RegexOptions.IgnoreCase);
            mc = rg.Match(expression);
            while (mc.Success)
            {
                object obj = DataBlock.CountInRows(mc.Groups[1].Captures[0].ToString());
                if (obj.GetType() == typeof(System.String))
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("'{0}'", obj.ToString()));
                else
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("{0}", obj.ToString()));
                mc = rg.Match(expression);
            }
            rg = new Regex("Count\\(" + FirstArgument + ",(.*?)\\)", RegexOptions.IgnoreCase);
            mc = rg.Match(expression);
            while (mc.Success)
            {

                string exp = mc.Groups[1].Captures[0].ToString();
                string[] dimensions = mc.Groups[2].Captures[0].ToString().Split(new char[] { ',' });
                object obj = DataBlock.CountByDimension(this, exp, dimensions);
                if (obj.GetType() == typeof(System.String))
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("'{0}'", obj.ToString()));
                else
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("{0}", obj.ToString()));
                mc = rg.Match(expression);
            }
            // Runs last, after the Block, Rows and dimension passes have taken every call with a
            // matching comma form. What remains, such as "Count(Id)", goes to DataBlock.Count with
            // this row, and its argument ends at the first ")".
            rg = new Regex("Count\\((.*?)\\)", RegexOptions.IgnoreCase);
            mc = rg.Match(expression);
            while (mc.Success)
            {

                string exp = mc.Groups[1].Captures[0].ToString();
                object obj = DataBlock.Count(this, exp);
                if (obj.GetType() == typeof(System.String))
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("'{0}'", obj.ToString()));
                else
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("{0}", obj.ToString()));
                mc = rg.Match(expression);
            }

            return expression;
        }

        /// <summary>
        /// Same Block, Rows and dimension passes as SumClient, backed by AvgInBlock, AvgInRows and
        /// AvgByDimension. A bare Avg(x) survives into the text given to DataBlock.ExecExpress.
        /// </summary>
        public string AvgClient(string expression)
        {

            Regex rg = new Regex("Avg\\(" + FirstArgument + ",Block\\)", RegexOptions.IgnoreCase);
            Match mc = rg.Match(expression);
            while (mc.Success)
            {
                object obj = DataBlock.AvgInBlock(mc.Groups[1].Captures[0].ToString());
                if (obj.GetType() == typeof(System.String))
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("'{0}'", obj.ToString()));
                else
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("{0}", obj.ToString()));
                mc = rg.Match(expression);
            }
            rg = new Regex("Avg\\(" + FirstArgument + ",Rows\\)", RegexOptions.IgnoreCase);
            mc = rg.Match(expression);
            while (mc.Success)
            {
                object obj = DataBlock.AvgInRows(mc.Groups[1].Captures[0].ToString());
                if (obj.GetType() == typeof(System.String))
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("'{0}'", obj.ToString()));
                else
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("{0}", obj.ToString()));
                mc = rg.Match(expression);
            }
            rg = new Regex("Avg\\(" + FirstArgument + ",(.*?)\\)", RegexOptions.IgnoreCase);
            mc = rg.Match(expression);
            while (mc.Success)
            {

                string exp = mc.Groups[1].Captures[0].ToString();
                string[] dimensions = mc.Groups[2].Captures[0].ToString().Split(new char[] { ',' });
                object obj = DataBlock.AvgByDimension(this, exp, dimensions);
                if (obj.GetType() == typeof(System.String))
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("'{0}'", obj.ToString()));
                else
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("{0}", obj.ToString()));
                mc = rg.Match(expression);
            }

            return expression;
        }
        /// <summary>
        /// Must run before SumClient. The pattern "Sum\(" has no word boundary, so it also matches
        /// inside "RunningSum(". With the order swapped, "RunningSum(x,Block)" would become
        /// "Running" followed by the SumInBlock value.
        /// </summary>
        public string RunningSumClient(string expression)
        {
            // The lazy group ends at the first ")", so the running-sum expression can hold no
            // parentheses of its own. The whole argument, commas included, goes to RunningSum.
            Regex rg = new Regex("RunningSum\\((.*?)\\)", RegexOptions.IgnoreCase);
            Match mc = rg.Match(expression);
            while (mc.Success)
            {
                string exp = mc.Groups[1].Captures[0].ToString();
                object obj = this.RunningSum(exp);
                if (obj.GetType() == typeof(System.String))
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("'{0}'", obj.ToString()));
                else
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("{0}", obj.ToString()));
                mc = rg.Match(expression);
            }
            return expression;
        }

        /// <summary>
        /// Replaces each Next(exp) with what DataBlock.Next returns for this row. A null result
        /// becomes an empty string and is therefore written as ''.
        /// </summary>
        public string NextClient(string expression)
        {
            Regex rg = new Regex("Next\\((.*?)\\)", RegexOptions.IgnoreCase);
            Match mc = rg.Match(expression);
            while (mc.Success)
            {
                string exp = mc.Groups[1].Captures[0].ToString();
                object obj = this.DataBlock.Next(this, exp);
                if (obj == null)
                {
                    obj = string.Empty;
                }
                // String results are quoted with each inner quote doubled, so it's becomes 'it''s'
                // and the surrounding expression stays well formed.
                if (obj.GetType() == typeof(System.String))
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("'{0}'", obj.ToString().Replace("'", "''")));
                else
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("{0}", obj.ToString()));
                mc = rg.Match(expression);
            }
            return expression;
        }
        /// <summary>
        /// Works like NextClient, fed by DataBlock.Previous. Both run after the aggregate passes,
        /// so "Next(Sum(x,Block))" already reads "Next(1200)", for example, when this pattern is
        /// matched.
        /// </summary>
        public string PreviousClient(string expression)
        {
            Regex rg = new Regex("Previous\\((.*?)\\)", RegexOptions.IgnoreCase);
            Match mc = rg.Match(expression);
            while (mc.Success)
            {
                string exp = mc.Groups[1].Captures[0].ToString();
                object obj = this.DataBlock.Previous(this, exp);
                if (obj == null)
                {
                    obj = string.Empty;
                }
                if (obj.GetType() == typeof(System.String))
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("'{0}'", obj.ToString().Replace("'", "''")));
                else
                    expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("{0}", obj.ToString()));
                mc = rg.Match(expression);
            }
            return expression;
        }

        /// <summary>
        /// The argument inside GetRowIndex(...) is matched but never read. Every call is replaced,
        /// unquoted, by DataBlock.GetRowIndex(this).
        /// </summary>
        public string GetRowIndexClient(string expression)
        {
            Regex rg = new Regex("GetRowIndex\\((.*?)\\)", RegexOptions.IgnoreCase);
            Match mc = rg.Match(expression);
            while (mc.Success)
            {
                object obj = this.DataBlock.GetRowIndex(this);
                expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("{0}", obj.ToString()));
                mc = rg.Match(expression);
            }
            return expression;
        }

        /// <summary>
        /// Each UserResponse(exp) is sent to DataBlock.UserResponse together with this row and the
        /// raw argument text.
        /// </summary>
        public string UserResponseClient(string expression)
        {
            Regex rg = new Regex("UserResponse\\((.*?)\\)", RegexOptions.IgnoreCase);
            Match mc = rg.Match(expression);
            while (mc.Success)
            {
                string exp = mc.Groups[1].Captures[0].ToString();
                string expResult = this.DataBlock.UserResponse(this, exp);
                // The response is always inserted as a quoted string, its quotes doubled.
                expression = expression.Replace(mc.Groups[0].Captures[0].ToString(), string.Format("'{0}'", expResult.Replace("'", "''")));
                mc = rg.Match(expression);
            }
            return expression;
        }

        /// <summary>
        /// 执行报表表达式
        /// </summary>
        /// <param name="express"></param>
        public object ExecExpress(string express)
        {
            // A formula that is exactly a property name skips all rewriting and returns the stored
            // object, possibly null, without reaching the table's evaluator. The name is checked
            // in PropertyList but read through PropertyIndexList, so it needs an entry in both.
            if (DataBlock.PropertyList.ContainsKey(express))
                return this.GetValueByName(express);
            else
            {
                // The rewrites run in a fixed order. RunningSum must precede Sum (see
                // RunningSumClient), and the aggregates precede Next, Previous and Percentage so
                // that any aggregate nested in those later calls is already a literal.
                express = this.RunningSumClient(express);
                express = this.SumClient(express);
                express = this.MaxClient(express);
                express = this.MinClient(express);
                express = this.CountClient(express);
                express = this.AvgClient(express);
                express = this.NextClient(express);
                express = this.PreviousClient(express);
                express = this.GetRowIndexClient(express);
                express = this.UserResponseClient(express);
                express = this.PercentageClient(express);
                // Example: "Sum(Amount,Block)*2" becomes "1200*2" if SumInBlock returns the
                // decimal 1200. Only that rewritten text, together with this row, reaches
                // DataBlock.ExecExpress for the final value.
                return this.DataBlock.ExecExpress(this, express);
            }

        }
        /// <summary>
        /// 根据属性名取属性值
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public object GetValueByName(string name)
        {
            // The position comes from the table's name map. A position past the end of this row's
            // values reads as null, so a short row does not throw here.
            int index = DataBlock.PropertyIndexList[name];
            if (index < PropertyValueList.Count) return PropertyValueList[index];
            else return null;

        }
        /// <summary>
        /// 根据属性索引取属性值
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public object GetValueByIndex(int index)
        {
            // Only the upper bound is checked. A negative index goes to the list indexer, which
            // throws ArgumentOutOfRangeException.
            if (index < PropertyValueList.Count) return PropertyValueList[index];
            else return null;
        }

        /// <summary>
        /// 初始化传入数据
        /// </summary>
        /// <param name="values"></param>
        public void SetValues(object[] values)
        {
            // Appends rather than replaces. A fresh row gets the values at positions 0 onward, and
            // a second call extends the row instead of overwriting it.
            foreach (object value in values)
            {
                PropertyValueList.Add(value);
            }
        }

        /// <summary>
        /// 设置当前
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public void SetDynamicPropertyValue(string name, object value)
        {
            // Strips "NotNullDynamicProperty" before "DynamicProperty" and subtracts one, so both
            // "DynamicProperty3" and "NotNullDynamicProperty3" map to position 2. The reverse
            // order would leave "NotNull3", which Convert.ToInt32 rejects with a FormatException,
            // as it does any other extra text.
            int index = Convert.ToInt32(name.Replace("NotNullDynamicProperty", string.Empty).Replace("DynamicProperty", string.Empty)) - 1;
            if (PropertyValueList.Count == 0) PropertyValueList = new List<object>();
            // Pads the list with one null per table property before writing. On an empty row with
            // five properties, the list becomes five nulls and "DynamicProperty3" then sets
            // position 2.
            for (int i = 0; i < DataBlock.PropertyList.Count; i++)
                PropertyValueList.Add(null);
            // A position beyond the padded list is ignored without error. On an empty
            // five-property row, for example, DynamicProperty9 sets nothing.
            if (index < PropertyValueList.Count)
                PropertyValueList[index] = value;
        }

        /// <summary>
        /// 根据外部增加数据列
        /// </summary>
        /// <param name="index"></param>
        /// <param name="value"></param>
        public void AdditionalValue(int index, object value)
        {
            // An index at or past the end appends at the end, not at that index. With three stored
            // values, AdditionalValue(7, x) places x at position 3.
            if (index < PropertyValueList.Count) PropertyValueList[index] = value;
            else PropertyValueList.Add(value);
        }

        /// <summary>
        /// 计算维度的合计
        /// </summary>
        /// <param name="express">用于计算的数据值</param>
        /// <param name=dimensions>维度集合</param>
        /// <returns></returns>
        public decimal Sum(string express, params string[] dimensions)
        {
            // Each dimension counts as one step up the ParentRow chain; only the number of
            // dimensions is used, never their names. A null or empty dimensions array keeps level
            // 0 and evaluates on this row.
            int level = 0;
            if (dimensions != null) level = dimensions.Length;

            #region 求整个区域的值
            DynamicBlockDataRow tempRow = this;
            // A single dimension of exactly "Block" climbs to the root row, the first one with no
            // ParentRow, and evaluates the expression there.
            if (dimensions != null && dimensions.Length == 1 && dimensions[0] == "Block")
            {
                while (tempRow.ParentRow != null)
                {
                    tempRow = tempRow.ParentRow;
                }
                return Convert.ToDecimal(tempRow.ExecExpress(express));
            }
            #endregion

            // Climbing stops at the root, so extra levels are ignored. With dimensions { "Region",
            // "Year" }, a row that has a grandparent evaluates on it, while a row with only a
            // parent evaluates on that parent.
            while (level > 0)
            {
                if (tempRow.ParentRow != null) tempRow = tempRow.ParentRow;
                level--;
            }
            // The expression runs through the chosen row's ExecExpress, and the result goes
            // through Convert.ToDecimal. A null result therefore gives 0, and a non-numeric string
            // throws.
            return Convert.ToDecimal(tempRow.ExecExpress(express));
        }

    }
}
