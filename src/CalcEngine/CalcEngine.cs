/*
 * Turns formula text into a tree of Expression objects and evaluates that tree against the
 * Variables dictionary and the functions registered by name. Tokenize splits the whole text first.
 * ParseLevel then walks the tokens with a shared cursor, climbing through Levels from comparison
 * up to power before reaching ParseUnary and ParseAtom, so each level binds tighter than the one
 * before it. Parse keeps its tokens and position in fields, so one engine instance must not parse
 * two texts at the same time. Function names match regardless of case.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace CalcEngine
{
    /// <summary>
    /// Parses and evaluates formulas over the variables and functions registered with it.
    /// </summary>
    public class CalcEngine
    {
        /// <summary>
        /// Binary operator classes from the lowest precedence to the highest.
        /// </summary>
        static readonly TKTYPE[] Levels = { TKTYPE.Compare, TKTYPE.Concat, TKTYPE.AddSub, TKTYPE.MulDiv, TKTYPE.Power };

        /// <summary>
        /// Registering a name again replaces the earlier definition. Lookup ignores case, so 'sum'
        /// and 'SUM' are the same function.
        /// </summary>
        readonly Dictionary<string, FunctionDefinition> _functions =
            new Dictionary<string, FunctionDefinition>(StringComparer.OrdinalIgnoreCase);
        readonly ExpressionCache _cache;
        /// <summary>
        /// Tokens and cursor of the text being parsed; Parse resets both. Each token list ends with
        /// an End token, which stops every parsing loop.
        /// </summary>
        List<Token> _tokens;
        int _pos;

        public CalcEngine()
        {
            Variables = new Dictionary<string, object>();
            _cache = new ExpressionCache(this);
            Logical.Register(this);
        }

        /// <summary>
        /// Variable values, read each time an expression is evaluated.
        /// </summary>
        public Dictionary<string, object> Variables { get; private set; }

        public void RegisterFunction(string name, int parmCount, CalcEngineFunction fn)
        {
            // Fixed arity: the same count serves as both the minimum and the maximum.
            RegisterFunction(name, parmCount, parmCount, fn);
        }

        public void RegisterFunction(string name, int parmMin, int parmMax, CalcEngineFunction fn)
        {
            _functions[name] = new FunctionDefinition(parmMin, parmMax, fn);
        }

        /// <summary>
        /// Evaluates the expression, parsing it only when the cache does not hold it.
        /// </summary>
        public object Evaluate(string expression)
        {
            return _cache[expression].Evaluate();
        }

        /// <summary>
        /// Parses the expression; throws FormatException on bad syntax, an unknown function or
        /// a wrong argument count.
        /// </summary>
        public Expression Parse(string expression)
        {
            _tokens = Tokenize(expression);
            _pos = 0;
            // Level 0 is comparison, the loosest binding, so the whole text is parsed as one
            // comparison-level expression.
            Expression x = ParseLevel(0);
            // Anything left over after a complete expression is an error. '1 2' parses 1 and then
            // throws on the literal 2.
            if (Current.ID != TKID.End)
            {
                throw new FormatException("Unexpected token: " + Current.Value);
            }
            return x;
        }

        #region ** parser

        Token Current
        {
            get { return _tokens[_pos]; }
        }

        Token Take()
        {
            return _tokens[_pos++];
        }

        void Expect(TKID id, string what)
        {
            if (Take().ID != id)
            {
                throw new FormatException("Expected " + what + ".");
            }
        }

        Expression ParseLevel(int level)
        {
            // Below the last operator level come unary minus and atoms.
            if (level == Levels.Length)
            {
                return ParseUnary();
            }
            // Operators within one level are left-associative, because the loop folds each new
            // right operand into x. '8-3-2' builds (8-3)-2 = 3, and '2^3^2' builds (2^3)^2 = 64.
            Expression x = ParseLevel(level + 1);
            while (Current.Type == Levels[level])
            {
                TKID op = Take().ID;
                x = new BinaryExpression(op, x, ParseLevel(level + 1));
            }
            return x;
        }

        Expression ParseUnary()
        {
            // Unary minus binds tighter than every binary operator, power included. In '-2^2' the
            // operand is -2, so the result is 4.
            if (Current.ID == TKID.Minus)
            {
                Take();
                return new NegateExpression(ParseUnary());
            }
            return ParseAtom();
        }

        Expression ParseAtom()
        {
            Token t = Take();
            if (t.ID == TKID.Open)
            {
                // Parentheses restart at level 0, so any expression may sit inside them.
                Expression x = ParseLevel(0);
                Expect(TKID.Close, "')'");
                return x;
            }
            if (t.Type == TKTYPE.Literal)
            {
                return new LiteralExpression(t.Value);
            }
            if (t.Type != TKTYPE.Identifier)
            {
                throw new FormatException("Unexpected token: " + (t.Value ?? "end of expression"));
            }

            string name = (string)t.Value;
            // An identifier not followed by '(' is a variable. It is looked up only at evaluation
            // time, so an unknown variable is not a parse error.
            if (Current.ID != TKID.Open)
            {
                return new VariableExpression(this, name);
            }
            Take();
            FunctionDefinition definition;
            // Functions, unlike variables, must be registered before the text is parsed.
            if (!_functions.TryGetValue(name, out definition))
            {
                throw new FormatException("Unknown function: " + name);
            }
            var parms = new List<Expression>();
            // An empty list '()' gives no arguments. A trailing comma, as in 'f(1,)', fails in
            // ParseAtom on the ')'.
            if (Current.ID != TKID.Close)
            {
                parms.Add(ParseLevel(0));
                while (Current.ID == TKID.Comma)
                {
                    Take();
                    parms.Add(ParseLevel(0));
                }
            }
            Expect(TKID.Close, "')'");
            // The count is checked after the whole list is parsed, against the registered minimum
            // and maximum.
            if (parms.Count < definition.ParmMin || parms.Count > definition.ParmMax)
            {
                throw new FormatException("Wrong number of arguments for " + name + ".");
            }
            return new FunctionExpression(definition, parms);
        }

        #endregion

        #region ** tokenizer

        static List<Token> Tokenize(string text)
        {
            var tokens = new List<Token>();
            int i = 0;
            while (true)
            {
                while (i < text.Length && char.IsWhiteSpace(text[i]))
                {
                    i++;
                }
                if (i == text.Length)
                {
                    // The End token carries a null Value, which ParseAtom reports as 'end of
                    // expression'.
                    tokens.Add(new Token(null, TKID.End, TKTYPE.Group));
                    return tokens;
                }

                char c = text[i];
                int start = i;
                // A number may start with a dot when a digit follows, so '.5' reads as 0.5. A lone
                // '.' goes to ReadSymbol and fails.
                if (char.IsDigit(c) || (c == '.' && i + 1 < text.Length && char.IsDigit(text[i + 1])))
                {
                    while (i < text.Length && char.IsDigit(text[i])) i++;
                    // At most one decimal point is read. '1.2.3' gives 1.2 and then .3 as a second
                    // number, which Parse rejects as an unexpected token.
                    if (i < text.Length && text[i] == '.') i++;
                    while (i < text.Length && char.IsDigit(text[i])) i++;
                    // No sign or exponent is read, so '1e5' becomes the number 1 followed by the
                    // identifier e5.
                    decimal number = decimal.Parse(text.Substring(start, i - start), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture);
                    tokens.Add(new Token(number, TKID.Atom, TKTYPE.Literal));
                }
                else if (c == '\'' || c == '"')
                {
                    // A quote written twice inside the string stands for one quote.
                    int end = text.IndexOf(c, i + 1);
                    // A doubled quote is skipped over. In 'it''s' the first match is the first
                    // quote of the pair, so the search resumes after the pair and stops at the
                    // closing quote.
                    while (end >= 0 && end + 1 < text.Length && text[end + 1] == c)
                    {
                        end = text.IndexOf(c, end + 2);
                    }
                    if (end < 0)
                    {
                        throw new FormatException("Unclosed string.");
                    }
                    // Only the text between the outer quotes is kept, with each doubled quote
                    // reduced to one. The other kind of quote needs no doubling.
                    tokens.Add(new Token(text.Substring(i + 1, end - i - 1).Replace(new string(c, 2), c.ToString()), TKID.Atom, TKTYPE.Literal));
                    i = end + 1;
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_')) i++;
                    tokens.Add(new Token(text.Substring(start, i - start), TKID.Atom, TKTYPE.Identifier));
                }
                else
                {
                    tokens.Add(ReadSymbol(text, ref i));
                }
            }
        }

        static Token ReadSymbol(string text, ref int i)
        {
            // Two-character operators are tried first, so '<=' is not read as '<' followed by '='.
            string two = i + 1 < text.Length ? text.Substring(i, 2) : string.Empty;
            switch (two)
            {
                case "<>": i += 2; return new Token(two, TKID.NotEqual, TKTYPE.Compare);
                case "<=": i += 2; return new Token(two, TKID.LessOrEqual, TKTYPE.Compare);
                case ">=": i += 2; return new Token(two, TKID.GreaterOrEqual, TKTYPE.Compare);
            }

            char c = text[i++];
            switch (c)
            {
                case '=': return new Token(c, TKID.Equal, TKTYPE.Compare);
                case '<': return new Token(c, TKID.Less, TKTYPE.Compare);
                case '>': return new Token(c, TKID.Greater, TKTYPE.Compare);
                case '&': return new Token(c, TKID.Concat, TKTYPE.Concat);
                case '+': return new Token(c, TKID.Plus, TKTYPE.AddSub);
                case '-': return new Token(c, TKID.Minus, TKTYPE.AddSub);
                case '*': return new Token(c, TKID.Times, TKTYPE.MulDiv);
                case '/': return new Token(c, TKID.Divide, TKTYPE.MulDiv);
                case '^': return new Token(c, TKID.Power, TKTYPE.Power);
                case '(': return new Token(c, TKID.Open, TKTYPE.Group);
                case ')': return new Token(c, TKID.Close, TKTYPE.Group);
                case ',': return new Token(c, TKID.Comma, TKTYPE.Group);
            }
            // Any character with no meaning here, such as '%' or a lone '.', stops tokenizing with
            // a FormatException.
            throw new FormatException("Unexpected character: " + c);
        }

        #endregion
    }
}
