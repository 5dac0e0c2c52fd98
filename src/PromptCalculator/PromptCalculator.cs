/*
 * Scans pre-condition text with a small stack machine and, for each Prompt call whose first
 * argument names a prompt not yet listed, appends a PromptItem carrying this calculator's object,
 * connection and cube. Strings, bracketed member names, numbers and bare words become values on a
 * CalcStack. A function name or a bare '(' opens a frame on two parallel stacks, one of function
 * descriptors and one of start depths. A ',' or ')' moves the newest value into the open frame,
 * and a ')' replaces the frame with the call's result. Characters such as spaces and operators are
 * skipped. The list given to the constructor is the one filled, so prompts found by several CalcIt
 * calls gather in it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF;

namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime.PromptCalculator
{
    /// <summary>
    /// Reads a pre-condition and adds to the prompt list each Prompt(name[, memberExpression])
    /// call written in it.
    /// </summary>
    public class PromptCalculator
    {
        private List<PromptItem> PromptItems;
        private string ObjectId;
        private string ConnectionId;
        private string CubeName;
        /// <summary>
        /// The text of the latest CalcIt call. A Prompt with one argument uses this text as its
        /// MdxExpress.
        /// </summary>
        private string Expression;

        public PromptCalculator(List<PromptItem> pis, string objectId, string connectionId, string cubeName)
        {
            PromptItems = pis;
            ObjectId = objectId;
            ConnectionId = connectionId;
            CubeName = cubeName;
        }

        public void CalcIt(string expression)
        {
            Expression = expression;
            CalcStack stack = new CalcStack();
            Stack<FunctionDesc> functions = new Stack<FunctionDesc>();
            // The stack depth at which each open function began: only values pushed after it are
            // its arguments.
            Stack<int> depths = new Stack<int>();
            int i = 0;
            while (i < expression.Length)
            {
                char c = expression[i];
                if (c == '\'' || c == '"')
                {
                    // No quote escaping applies here. The string runs to the next quote of the
                    // same kind, or to the end of the text when none follows.
                    int end = expression.IndexOf(c, i + 1);
                    if (end < 0) end = expression.Length;
                    stack.Push(new Variant(expression.Substring(i + 1, end - i - 1)));
                    i = end + 1;
                }
                else if (c == '[')
                {
                    // A member name such as [Time].[Year] is one value.
                    int start = i;
                    do
                    {
                        int end = expression.IndexOf(']', i);
                        i = end < 0 ? expression.Length : end + 1;
                        // A '.' directly followed by '[' continues the name, so [Time].[Year] is
                        // pushed whole. An unclosed '[' takes the rest of the text.
                        if (i + 1 < expression.Length && expression[i] == '.' && expression[i + 1] == '[') i++;
                        else break;
                    } while (true);
                    stack.Push(new Variant(expression.Substring(start, i - start)));
                }
                else if (char.IsDigit(c))
                {
                    int start = i;
                    while (i < expression.Length && (char.IsDigit(expression[i]) || expression[i] == '.')) i++;
                    decimal number;
                    string text = expression.Substring(start, i - start);
                    // Digits and dots are read together. A run that is not a number, such as
                    // '1.2.3', is pushed as text.
                    if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
                        stack.Push(new Variant(number));
                    else
                        stack.Push(new Variant(text));
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    int start = i;
                    while (i < expression.Length && (char.IsLetterOrDigit(expression[i]) || expression[i] == '_')) i++;
                    string word = expression.Substring(start, i - start);
                    // A word is a function name only when '(' follows at once. In 'Prompt (' the
                    // space makes Prompt a plain value, and the '(' opens an unnamed group.
                    if (i < expression.Length && expression[i] == '(')
                    {
                        functions.Push(new FunctionDesc(word));
                        // The depth records how many values were on the stack before this call's
                        // arguments began.
                        depths.Push(stack.Count);
                        i++;
                    }
                    else
                        stack.Push(new Variant(word));
                }
                else if (c == '(')
                {
                    functions.Push(new FunctionDesc());
                    depths.Push(stack.Count);
                    i++;
                }
                else if (c == ',' || c == ')')
                {
                    // A ',' or ')' with no open frame is skipped.
                    if (functions.Count > 0)
                    {
                        // At most one value is taken per argument. With 'Prompt([A] [B])' the ')'
                        // moves [B] into the call and leaves [A] on the stack. An empty argument
                        // adds nothing, so 'Prompt(,x)' makes x the first argument.
                        if (stack.Count > depths.Peek())
                            functions.Peek().Add(stack.Pop());
                        if (c == ')')
                        {
                            depths.Pop();
                            // The result takes the call's place on the stack, so a Prompt nested
                            // inside another call's arguments is still recorded.
                            stack.Push(CallFunction(functions.Pop()));
                        }
                    }
                    i++;
                }
                else
                    i++;
            }
        }

        /// <summary>
        /// Prompt adds its prompt and gives its name; a group gives its last value; any other call
        /// gives nothing.
        /// </summary>
        private Variant CallFunction(FunctionDesc function)
        {
            if (function.functionName == string.Empty)
                return function.Count > 0 ? function[function.Count - 1] : new Variant();
            // A call to any function other than Prompt, or a Prompt with no arguments, adds
            // nothing and yields an empty Variant.
            if (!function.functionName.Equals("Prompt", StringComparison.OrdinalIgnoreCase) || function.Count == 0)
                return new Variant();

            string name = function[0].ToString();
            // Names are compared exactly, case included, so a later Prompt with the same name
            // keeps the first entry and its expression.
            if (!PromptItems.Exists(p => p.Name == name))
            {
                PromptItem pi = new PromptItem();
                pi.Name = name;
                // Without a second argument, the whole pre-condition text becomes the prompt's
                // expression.
                pi.MdxExpress = function.Count > 1 ? function[1].ToString() : Expression;
                pi.Operator = (int)FilterOperatorEnum.In;
                pi.ObjectId = ObjectId;
                pi.ConnectionId = ConnectionId;
                pi.CubeName = CubeName;
                PromptItems.Add(pi);
            }
            // The name is returned even when the prompt was already listed, so an enclosing call
            // still receives it as an argument.
            return new Variant(name);
        }
    }
}
