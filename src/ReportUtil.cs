/*
 * Turns report filter definitions into prompt items, writes chosen prompt values back into
 * filters, and fills SQL templates with those values. GetPromptItem(ReportDefinition) walks every
 * query request, takes a context suffix from its business model id, gathers prompts from each
 * filter group, and keeps one item per prompt name. UpdatePromptValue copies each prompt's
 * CaptionValues into matching filter items. CreateSQLSelectExpress replaces @[name] placeholders
 * with quoted values from GetPromptSQLValue, or rewrites a whole condition to "1 = 1" when a
 * prompt has no values. The other methods copy report objects or encode them as Base64 text by
 * round-tripping them through DataContractSerializer.
 */
using System.Collections.Generic;
using UFIDA.BI.ReportBuilder.ProxyReportRuntime.PromptCalculator;
using UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF;
using System;
using System.IO;
using System.Runtime.Serialization;

namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime
{
    /// <summary>
    /// 报表客户端工具类
    /// </summary>
    public class ReportUtil
    {
        /// <summary>
        /// Get prompt item collection from report filter item group
        /// </summary>
        /// <param name="filterItemGroup"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        public static List<PromptItem> GetPromptItem(FilterItemGroup filterItemGroup, string context)
        {
            List<PromptItem> pis = new List<PromptItem>();
            foreach (FilterItemObject fi in filterItemGroup.FilterItems)
            {
                // Keeps the first 36 characters of the connection id and appends the context
                // suffix, so an id shorter than 36 characters throws here. The new id is written
                // back onto the caller's filter item, so the change stays after this method
                // returns.
                fi.ConnectionId = fi.ConnectionId.Substring(0, 36) + context;
                // A Prompt filter item yields up to two prompt items, one for each non-empty
                // Prompt1 and Prompt2 name. Both share the operator, expression, connection, cube
                // and object id, and differ only in name and display value.
                if (fi.FilterItemType == FilterItemTypeEnum.Prompt)
                {
                    if (!string.IsNullOrEmpty(fi.Prompt1))
                    {
                        PromptItem pi = new PromptItem();
                        pi.Name = fi.Prompt1;
                        pi.Operator = fi.Operator;
                        pi.MdxExpress = fi.MDXExpress;
                        pi.ConnectionId = fi.ConnectionId;
                        pi.CubeName = fi.CubeName;
                        pi.ObjectId = fi.Id;
                        pi.ObjectType = fi.ObjectType;
                        pi.DisplayValue = fi.DisplayValue1;
  
                        pis.Add(pi);
                    }

                    if (!string.IsNullOrEmpty(fi.Prompt2))
                    {
                        PromptItem pi = new PromptItem();
                        pi.Name = fi.Prompt2;
                        pi.Operator = fi.Operator;
                        pi.MdxExpress = fi.MDXExpress;
                        pi.ConnectionId = fi.ConnectionId;
                        pi.CubeName = fi.CubeName;
                        pi.ObjectId = fi.Id;
                        pi.ObjectType = fi.ObjectType;
                        pi.DisplayValue = fi.DisplayValue2;
                        pis.Add(pi);
                    }
                }

                // The calculator gets the same list being built, so only prompts from filter items
                // earlier in the loop are in it when CalcIt runs; the order of filter items
                // therefore matters.
                if (fi.FilterItemType == FilterItemTypeEnum.PreCondition)
                {
                    string exp = fi.MDXExpress;
                    PromptCalculator.PromptCalculator pc = new PromptCalculator.PromptCalculator(pis, fi.Id, fi.ConnectionId, fi.CubeName);
                    pc.CalcIt(exp);
                }
            }
            return pis;
        }

        /// <summary>
        /// Get prompt items from report definition
        /// </summary>
        /// <param name="reportDefinition"></param>
        /// <returns></returns>
        public static List<PromptItem> GetPromptItem(ReportDefinition reportDefinition)
        {
            List<PromptItem> pis = new List<PromptItem>();
            Dictionary<string, PromptItem> collationPis = new Dictionary<string, PromptItem>();
            foreach (QueryRequest qr in reportDefinition.ReportQueryRequest.QueryRequests)
            {
                string context = string.Empty;
                // The characters after the first 36 form the context suffix. An id of 36
                // characters or fewer gives an empty suffix, so connection ids are just cut to 36
                // characters.
                if (qr.BusinessModelId.Length > 36)
                    context = qr.BusinessModelId.Substring(36);
                pis.AddRange(GetPromptItem(qr.Filter, context));
            }

            // Removes duplicates by prompt name: the first item for a name wins, and later items
            // with that name from other query requests are dropped.
            foreach (PromptItem pi in pis)
            {
                if (collationPis.ContainsKey(pi.Name))
                {
                    continue;
                }
                collationPis.Add(pi.Name, pi);
            }

            return new List<PromptItem>(collationPis.Values);
        }

        public static void UpdatePromptValue(FilterItemGroup filterItemGroup, List<PromptItem> prompt)
        {
            // Only Prompt filter items get values. A matching prompt's CaptionValues replace
            // Value1 or Value2. Because of the else-if, a prompt whose name equals both Prompt1
            // and Prompt2 fills only Value1. If several prompts share a name, the last one wins.
            // Filter items with no matching prompt keep their old values.
            foreach (FilterItemObject fi in filterItemGroup.FilterItems)
            {
                if (fi.FilterItemType != FilterItemTypeEnum.Prompt)
                    continue;

                foreach (PromptItem pi in prompt)
                {
                    if (pi.Name == fi.Prompt1)
                    {
                        fi.Value1.Clear();
                        foreach (string v in pi.CaptionValues)
                        {
                            fi.Value1.Add(v);
                        }
                    }
                    else if (pi.Name == fi.Prompt2)
                    {
                        fi.Value2.Clear();
                        foreach (string v in pi.CaptionValues)
                        {
                            fi.Value2.Add(v);
                        }
                    }
                }
            }
        }

        private static string SQLKeywordFilter(string value)
        {
            // Doubles single quotes so the value can sit inside a SQL string literal, e.g. it's
            // becomes it''s.
            return value.Replace("'", "''");
        }

        public static string GetPromptSQLValue(PromptItem pi)
        {
            // In and NotIn build a list in parentheses of quoted, escaped values, e.g.
            // CaptionValues ["a","b"] gives ('a','b'); an empty list gives (''). Other operators
            // return only the first value, escaped but not quoted, because the template holds the
            // quotes around '@[name]'; with no values they return an empty string.
            if (pi.Operator == (int)FilterOperatorEnum.In || pi.Operator == (int)FilterOperatorEnum.NotIn)
            {
                if (pi.CaptionValues.Count == 0)
                    return "('')";

                string value = "(";
                foreach (string v in pi.CaptionValues)
                {
                    // The first value is found by the text still being "(", so only later values
                    // get a leading comma.
                    if (value == "(")
                        value += string.Format("'{0}'", SQLKeywordFilter(v));
                    else
                        value += string.Format(",'{0}'", SQLKeywordFilter(v));
                }
                value += ")";
                // Runs after escaping over the whole list, so a single caption "a;b" becomes
                // ('a','b'). Semicolons are split into separate items only in this overload.
                value = value.Replace(";", "','");
                return value;
            }
            else
            {
                if (pi.CaptionValues.Count == 0)
                    return string.Empty;

                return string.Format("{0}", SQLKeywordFilter(pi.CaptionValues[0]));
            }
        }

        /// <summary>
        /// Same output as the overload above, but the caller picks list or single-value form
        /// instead of the operator, and semicolons are not split.
        /// </summary>
        public static string GetPromptSQLValue(PromptItem pi, bool multiValue)
        {
            if (multiValue)
            {
                if (pi.CaptionValues.Count == 0)
                    return "('')";

                string value = "(";
                foreach (string v in pi.CaptionValues)
                {
                    if (value == "(")
                        value += string.Format("'{0}'", SQLKeywordFilter(v));
                    else
                        value += string.Format(",'{0}'", SQLKeywordFilter(v));
                }
                value += ")";
                return value;
            }
            else
            {
                if (pi.CaptionValues.Count == 0)
                    return string.Empty;

                return string.Format("{0}", SQLKeywordFilter(pi.CaptionValues[0]));
            }
        }

        public static string CreateSQLSelectExpress(List<PromptItem> prompt, string templateSQL)
        {
            // Prompts with no values have their whole condition replaced by
            // IgnoreNullValueFilterItem. In and NotIn replace "(@[name])" including the
            // parentheses, because GetPromptSQLValue adds its own. Other operators replace the
            // bare "@[name]". Example: "x in (@[P])" with values a and b becomes "x in ('a','b')".
            // String.Replace changes every occurrence.
            foreach (PromptItem pi in prompt)
            {
                if (pi.CaptionValues.Count == 0)
                {
                    IgnoreNullValueFilterItem(pi, ref templateSQL);
                    continue;
                }
                    
                if (pi.Operator == (int)FilterOperatorEnum.In || pi.Operator == (int)FilterOperatorEnum.NotIn)
                    templateSQL = templateSQL.Replace(string.Format("(@[{0}])", pi.Name),
                        GetPromptSQLValue(pi));
                else
                    templateSQL = templateSQL.Replace(string.Format("@[{0}]", pi.Name),
                        GetPromptSQLValue(pi));
            }

            return templateSQL;
        }

        //如果值为空,则忽略该条件
        public static void IgnoreNullValueFilterItem(PromptItem pi, ref string templateSQL)
        {
            // Looks for the exact condition text "{MdxExpress} {operator} ..." with single spaces
            // and lowercase keywords and replaces it with "1 = 1", so the condition is always
            // true. Example: MdxExpress d.code, operator Equal, name P turns "d.code = '@[P]'"
            // into "1 = 1". Any difference in spacing or case, or an operator not listed here,
            // leaves the template unchanged.
            if (pi.Operator == (int)FilterOperatorEnum.In)           
                templateSQL = templateSQL.Replace(string.Format("{1} in (@[{0}])", pi.Name, pi.MdxExpress), "1 = 1");                            
            else if (pi.Operator == (int)FilterOperatorEnum.NotIn)            
                templateSQL = templateSQL.Replace(string.Format("{1} not in (@[{0}])", pi.Name, pi.MdxExpress), "1 = 1");
            else if (pi.Operator == (int)FilterOperatorEnum.Equal)
                templateSQL = templateSQL.Replace(string.Format("{1} = '@[{0}]'", pi.Name, pi.MdxExpress), "1 = 1");
            else if (pi.Operator == (int)FilterOperatorEnum.NotEqual)
                templateSQL = templateSQL.Replace(string.Format("{1} <> '@[{0}]'", pi.Name, pi.MdxExpress), "1 = 1");
            else if (pi.Operator == (int)FilterOperatorEnum.Begins)
                templateSQL = templateSQL.Replace(string.Format("{1} like '@[{0}]'", pi.Name, pi.MdxExpress), "1 = 1");
            else if (pi.Operator == (int)FilterOperatorEnum.NotBegins)
                templateSQL = templateSQL.Replace(string.Format("{1} not like '@[{0}]'", pi.Name, pi.MdxExpress), "1 = 1");
            else if (pi.Operator == (int)FilterOperatorEnum.Greater)
                templateSQL = templateSQL.Replace(string.Format("{1} > '@[{0}]'", pi.Name, pi.MdxExpress), "1 = 1");
            else if (pi.Operator == (int)FilterOperatorEnum.GreaterOrEqual)
                templateSQL = templateSQL.Replace(string.Format("{1} >= '@[{0}]'", pi.Name, pi.MdxExpress), "1 = 1");
            else if (pi.Operator == (int)FilterOperatorEnum.Less)
                templateSQL = templateSQL.Replace(string.Format("{1} < '@[{0}]'", pi.Name, pi.MdxExpress), "1 = 1");
            else if (pi.Operator == (int)FilterOperatorEnum.LessOrEqual)
                templateSQL = templateSQL.Replace(string.Format("{1} <= '@[{0}]'", pi.Name, pi.MdxExpress), "1 = 1");
        }


        /// <summary>
        /// 利用序列化克隆报表工作表对象
        /// </summary>
        /// <param name="sheetDefinition"></param>
        /// <returns></returns>
        public static ReportSheetDefinition Clone(ReportSheetDefinition sheetDefinition)
        {
            // Makes a deep copy by writing the sheet to XML with DataContractSerializer and
            // reading it back. Only members the data contract serializes carry over to the copy.
            byte[] buffer = null;
            DataContractSerializer formatter = new DataContractSerializer(typeof(ReportSheetDefinition));
            using (MemoryStream stream = new MemoryStream())
            {
                formatter.WriteObject(stream, sheetDefinition);
                buffer = new byte[stream.Length];
                // The stream must be rewound before Read; otherwise Read starts at the end and the
                // buffer stays zero-filled.
                stream.Position = 0;
                stream.Read(buffer, 0, buffer.Length);
            }

            formatter = new DataContractSerializer(typeof(ReportSheetDefinition));
            using (MemoryStream stream = new MemoryStream(buffer))
            {
                stream.Seek(0, SeekOrigin.Begin);
                return (ReportSheetDefinition)formatter.ReadObject(stream);
            }
        }

        /// <summary>
        /// 利用序列化克隆运行时对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static T Clone<T>(object obj) where T : class
        {
            // The serializer is built for T, so obj must be a T or a type known to the serializer
            // for T; otherwise WriteObject throws.
            byte[] buffer = null;
            DataContractSerializer formatter = new DataContractSerializer(typeof(T));
            using (MemoryStream stream = new MemoryStream())
            {
                formatter.WriteObject(stream, obj);
                buffer = new byte[stream.Length];
                stream.Position = 0;
                stream.Read(buffer, 0, buffer.Length);
            }

            formatter = new DataContractSerializer(typeof(T));
            using (MemoryStream stream = new MemoryStream(buffer))
            {
                stream.Seek(0, SeekOrigin.Begin);
                return (T)formatter.ReadObject(stream);
            }
        }

        /// <summary>
        /// Get xml serialized string of reportBlockDefinition
        /// </summary>
        /// <param name="reportBlockDefinition"></param>
        /// <returns></returns>
        public static string GetObjectString(ReportBlockDefinition reportBlockDefinition)
        {
            // Returns the serialized XML bytes as Base64 text, not readable XML. Any exception is
            // caught and gives string.Empty instead.
            try
            {
                byte[] buffer = null;
                DataContractSerializer formatter = new DataContractSerializer(typeof(ReportBlockDefinition));
                using (MemoryStream stream = new MemoryStream())
                {
                    formatter.WriteObject(stream, reportBlockDefinition);
                    buffer = new byte[stream.Length];
                    stream.Position = 0;
                    stream.Read(buffer, 0, buffer.Length);
                }
                return Convert.ToBase64String(buffer);
            }
            catch
            {

            }
            return string.Empty;
        }

        /// <summary>
        /// Get xml serialized string of reportDefinition
        /// </summary>
        /// <param name="reportDefinition"></param>
        /// <returns></returns>
        public static string GetObjectString(ReportDefinition reportDefinition)
        {
            // Same as the ReportBlockDefinition overload: Base64 of the serialized XML, or
            // string.Empty if anything throws.
            try
            {
                byte[] buffer = null;
                DataContractSerializer formatter = new DataContractSerializer(typeof(ReportDefinition));
                using (MemoryStream stream = new MemoryStream())
                {
                    formatter.WriteObject(stream, reportDefinition);
                    buffer = new byte[stream.Length];
                    stream.Position = 0;
                    stream.Read(buffer, 0, buffer.Length);
                }
                return Convert.ToBase64String(buffer);
            }
            catch
            {

            }
            return string.Empty;
        }

        public static ReportBlockDefinition GetReportBlockDefinitionFromString(string objectString)
        {
            try
            {
                // Reverses GetObjectString(ReportBlockDefinition). Null input, bad Base64 or XML
                // that does not deserialize all return null instead of throwing.
                byte[] buffer = Convert.FromBase64String(objectString);
                DataContractSerializer formatter = new DataContractSerializer(typeof(ReportBlockDefinition));
                using (MemoryStream stream = new MemoryStream(buffer))
                {
                    stream.Seek(0, SeekOrigin.Begin);
                    return (ReportBlockDefinition)formatter.ReadObject(stream);
                }
            }
            catch
            {

            }
            return null;
        }
    }
}
