using System;
using System.Collections.Generic;
using System.Globalization;

namespace CalcEngine
{
    /// <summary>
    /// A parsed expression that can be evaluated any number of times.
    /// </summary>
    public abstract class Expression
    {
        public abstract object Evaluate();

        /// <summary>
        /// Truth of the value: a bool is itself, a number is true when non-zero, a string is
        /// "true"/"false" (any case) or else true when non-empty, null is false, anything else true.
        /// </summary>
        public static explicit operator bool(Expression x)
        {
            object value = x.Evaluate();
            if (value == null) return false;
            if (value is bool) return (bool)value;
            if (IsNumber(value)) return ToDecimal(value) != 0;
            string text = value as string;
            if (text != null)
            {
                bool b;
                return bool.TryParse(text, out b) ? b : text.Length > 0;
            }
            return true;
        }

        internal static bool IsNumber(object value)
        {
            TypeCode code = Convert.GetTypeCode(value);
            return code >= TypeCode.SByte && code <= TypeCode.Decimal;
        }

        /// <summary>
        /// Converts with the invariant culture; null gives 0.
        /// </summary>
        internal static decimal ToDecimal(object value)
        {
            return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Formats with the invariant culture; null gives ''.
        /// </summary>
        internal static string ToText(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// A number or string written in the text.
    /// </summary>
    sealed class LiteralExpression : Expression
    {
        readonly object _value;

        public LiteralExpression(object value)
        {
            _value = value;
        }

        public override object Evaluate()
        {
            return _value;
        }
    }

    /// <summary>
    /// A variable, read from the engine's Variables each time it is evaluated.
    /// </summary>
    sealed class VariableExpression : Expression
    {
        readonly CalcEngine _engine;
        readonly string _name;

        public VariableExpression(CalcEngine engine, string name)
        {
            _engine = engine;
            _name = name;
        }

        public override object Evaluate()
        {
            object value;
            if (!_engine.Variables.TryGetValue(_name, out value))
            {
                throw new InvalidOperationException("Unknown variable: " + _name);
            }
            return value;
        }
    }

    /// <summary>
    /// Unary minus.
    /// </summary>
    sealed class NegateExpression : Expression
    {
        readonly Expression _operand;

        public NegateExpression(Expression operand)
        {
            _operand = operand;
        }

        public override object Evaluate()
        {
            return -ToDecimal(_operand.Evaluate());
        }
    }

    /// <summary>
    /// A binary operator applied to two operands.
    /// </summary>
    sealed class BinaryExpression : Expression
    {
        readonly TKID _op;
        readonly Expression _left;
        readonly Expression _right;

        public BinaryExpression(TKID op, Expression left, Expression right)
        {
            _op = op;
            _left = left;
            _right = right;
        }

        public override object Evaluate()
        {
            object a = _left.Evaluate();
            object b = _right.Evaluate();
            switch (_op)
            {
                case TKID.Concat:
                    return ToText(a) + ToText(b);
                case TKID.Plus:
                    return ToDecimal(a) + ToDecimal(b);
                case TKID.Minus:
                    return ToDecimal(a) - ToDecimal(b);
                case TKID.Times:
                    return ToDecimal(a) * ToDecimal(b);
                case TKID.Divide:
                    return ToDecimal(a) / ToDecimal(b);
                case TKID.Power:
                    return (decimal)Math.Pow((double)ToDecimal(a), (double)ToDecimal(b));
            }

            int c = Compare(a, b);
            switch (_op)
            {
                case TKID.Equal: return c == 0;
                case TKID.NotEqual: return c != 0;
                case TKID.Less: return c < 0;
                case TKID.Greater: return c > 0;
                case TKID.LessOrEqual: return c <= 0;
                default: return c >= 0;
            }
        }

        /// <summary>
        /// Numbers compare as numbers, dates as dates, anything else as ordinal text.
        /// </summary>
        static int Compare(object a, object b)
        {
            if (IsNumber(a) && IsNumber(b)) return ToDecimal(a).CompareTo(ToDecimal(b));
            if (a is DateTime && b is DateTime) return ((DateTime)a).CompareTo((DateTime)b);
            return string.CompareOrdinal(ToText(a), ToText(b));
        }
    }

    /// <summary>
    /// A call of a registered function; the arguments are handed over unevaluated.
    /// </summary>
    sealed class FunctionExpression : Expression
    {
        readonly FunctionDefinition _definition;
        readonly List<Expression> _parms;

        public FunctionExpression(FunctionDefinition definition, List<Expression> parms)
        {
            _definition = definition;
            _parms = parms;
        }

        public override object Evaluate()
        {
            return _definition.Function(_parms);
        }
    }
}
