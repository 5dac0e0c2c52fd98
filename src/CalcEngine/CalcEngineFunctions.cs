#region ** imports

using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.Linq;
#endregion

#region ** Expression class & cache

namespace CalcEngine
{
    #region ** expression cache - used to improve performance on bound applications

    internal class ExpressionCache
    {
        Dictionary<string, WeakReference> _dct;
        CalcEngine _ce;
        int _hitCount;

        public ExpressionCache(CalcEngine ce)
        {
            _ce = ce;
            _dct = new Dictionary<string, WeakReference>();
        }
        public Expression this[string expression]
        {
            get
            {
                // look in cache
                WeakReference wr;
                if (_dct.TryGetValue(expression, out wr) && wr.IsAlive)
                {
                    return wr.Target as Expression; // got one
                }

                // prune cache from time to time
                if (wr != null )
                {
                    if (_dct.Count > 100)
                    {
                        if (_hitCount++ > 100)
                        {
                            RemoveDeadReferences();
                            _hitCount = 0;
                        }
                    }
                }

                // parse and create reference
                var x = _ce.Parse(expression);
                _dct[expression] = new WeakReference(x);
                return x;
            }
        }
        void RemoveDeadReferences()
        {
            var done = false;
            while (!done)
            {
                done = true;
                foreach (var key in _dct.Keys)
                {
                    var wr = _dct[key];
                    if (!wr.IsAlive)
                    {
                        _dct.Remove(key);
                        done = false;
                        break;
                    }
                }
            }
        }
    }

    #endregion
}
#endregion

namespace CalcEngine
{
    #region ** FunctionDefinition

    /// <summary>
    /// Defines an <see cref="CalcEngine"/> function.
    /// </summary>
    public class FunctionDefinition
    {
        /// <summary>
        /// Minimum parameter count.
        /// </summary>
        public int ParmMin;
        /// <summary>
        /// Maximum parameter count.
        /// </summary>
        public int ParmMax;
        /// <summary>
        /// Function instance.
        /// </summary>
        public CalcEngineFunction Function;

        /// <summary>
        /// Initializes a new instance of the <see cref="FunctionDefinition"/> class.
        /// </summary>
        /// <param name="parmMin">Minimum parameter count.</param>
        /// <param name="parmMax">Maximum parameter count.</param>
        /// <param name="function">Function instance.</param>
        public FunctionDefinition(int parmMin, int parmMax, CalcEngineFunction function)
        {
            ParmMin = parmMin;
            ParmMax = parmMax;
            Function = function;
        }
    }

    #endregion

    #region ** Logical

    static class Logical
    {
        // register functions
        public static void Register(CalcEngine ce)
        {
            // logical functions
            ce.RegisterFunction("AND", 1, int.MaxValue, new CalcEngineFunction(And));
            ce.RegisterFunction("OR", 1, int.MaxValue, new CalcEngineFunction(Or));
            ce.RegisterFunction("NOT", 1, new CalcEngineFunction(Not));
            ce.RegisterFunction("IF", 3, new CalcEngineFunction(If));
            ce.RegisterFunction("TRUE", 0, new CalcEngineFunction(True));
            ce.RegisterFunction("FALSE", 0, new CalcEngineFunction(False));
            ce.RegisterFunction("GetDate", 0, new CalcEngineFunction(GetDate));
            ce.RegisterFunction("Year", 1, new CalcEngineFunction(Year));
            ce.RegisterFunction("Month", 1, new CalcEngineFunction(Month));
            ce.RegisterFunction("Day", 1, new CalcEngineFunction(Day));
            ce.RegisterFunction("Dateadd", 3, new CalcEngineFunction(Dateadd));
            ce.RegisterFunction("Datepart", 2, new CalcEngineFunction(Datepart));
            ce.RegisterFunction("Datediff", 3, new CalcEngineFunction(Datediff));
            ce.RegisterFunction("DateToStr", 1, new CalcEngineFunction(DateToStr));
            ce.RegisterFunction("NumToStr", 1, new CalcEngineFunction(NumToStr));
            ce.RegisterFunction("StrToDate", 1, new CalcEngineFunction(StrToDate));
            ce.RegisterFunction("StrToNum", 1, new CalcEngineFunction(StrToNum));
            ce.RegisterFunction("StrToTime", 1, new CalcEngineFunction(StrToTime));
            ce.RegisterFunction("TimeToStr", 1, new CalcEngineFunction(TimeToStr));
            ce.RegisterFunction("IsDate", 1, new CalcEngineFunction(IsDate));
            ce.RegisterFunction("IsNull", 2, new CalcEngineFunction(IsNull));
            ce.RegisterFunction("IsNumeric", 1, new CalcEngineFunction(IsNumeric));
            ce.RegisterFunction("Rank", 1, new CalcEngineFunction(Rank));
            ce.RegisterFunction("RunningSum", 1, new CalcEngineFunction(RunningSum));
            ce.RegisterFunction("Next", 1, new CalcEngineFunction(Next));
            ce.RegisterFunction("Previous", 1, new CalcEngineFunction(Previous));
            ce.RegisterFunction("UserResponse", 1, new CalcEngineFunction(UserResponse));
            ce.RegisterFunction("GetRowIndex", 0, new CalcEngineFunction(GetRowIndex));
            ce.RegisterFunction("Concat", 1, int.MaxValue, new CalcEngineFunction(Concat));
            ce.RegisterFunction("Percentage", 1, int.MaxValue, new CalcEngineFunction(Percentage));
        }

        #region ** CalcEngine function implementations

        // AND
        static object And(List<Expression> p)
        {
            bool b = true;
            foreach (Expression e in p)
            {
                b = b && (bool)e;
            }
            return b;
        }
        // OR
        static object Or(List<Expression> p)
        {
            bool b = false;
            foreach (Expression e in p)
            {
                b = b || (bool)e;
            }
            return b;
        }
        // NOT
        static object Not(List<Expression> p)
        {
            return !(bool)p[0];
        }
        // IF
        static object If(List<Expression> p)
        {
            return (bool)p[0] ? p[1].Evaluate() : p[2].Evaluate();
        }
        // GETDATE
        static object GetDate(List<Expression> p)
        {
            return DateTime.Now;
        }
        // YEAR
        static object Year(List<Expression> p)
        {
            return ((DateTime)p[0].Evaluate()).Year;
        }
        // MONTH
        static object Month(List<Expression> p)
        {
            return ((DateTime)p[0].Evaluate()).Month;
        }
        // DAY
        static object Day(List<Expression> p)
        {
            return ((DateTime)p[0].Evaluate()).Day;
        }
        // DATEPART
        static object Datepart(List<Expression> p)
        {
            int partType = Convert.ToInt32(p[0].Evaluate());
            DateTime date = Convert.ToDateTime(p[1].Evaluate());
            switch (partType)
            {
                case 1://Year
                    return date.Year;
                case 2://Quarter
                    int month = date.Month - 1;
                    return month / 3 + 1;
                case 3: //Month
                    return date.Month;
                case 4://Day
                    return date.Day;
                default://Week
                    DateTimeFormatInfo local = DateTimeFormatInfo.CurrentInfo;
                    Calendar calendar = local.Calendar;
                    return calendar.GetWeekOfYear(date, local.CalendarWeekRule, local.FirstDayOfWeek);
            }
        }
        // DATEADD
        static object Dateadd(List<Expression> p)
        {
            int partType = Convert.ToInt32(p[0].Evaluate());
            int number = Convert.ToInt32(p[1].Evaluate());
            DateTime date = Convert.ToDateTime(p[2].Evaluate());
            switch (partType)
            {
                case 1://Year
                    return date.AddYears(number);
                case 2://Quarter
                    return date.AddMonths(3 * number);
                case 3: //Month
                    return date.AddMonths(number);
                case 4://Day
                    return date.AddDays(number);
                default://Week
                    return date.AddDays(7 * number);
            }
        }
        // DATEDIFF
        static object Datediff(List<Expression> p)
        {
            int partType = Convert.ToInt32(p[0].Evaluate());
            DateTime startTime = Convert.ToDateTime(p[1].Evaluate());
            DateTime endTime = Convert.ToDateTime(p[2].Evaluate());
            switch (partType)
            {
                case 1://Year
                    return endTime.Year - startTime.Year;
                case 2://Quarter
                    int years = endTime.Year - startTime.Year;
                    int months = 12 * years + (endTime.Month - startTime.Month);
                    return months / 3;
                case 3: //Month
                    years = endTime.Year - startTime.Year;
                    return 12 * years + (endTime.Month - startTime.Month);
                case 4://Day
                    TimeSpan timeSpan = endTime - startTime;
                    return timeSpan.TotalDays;
                default://Week
                    timeSpan = endTime - startTime;
                    return timeSpan.TotalDays / 7;
            }
        }

        // DATETOSTR
        static object DateToStr(List<Expression> p)
        {
            DateTime date = Convert.ToDateTime(p[0].Evaluate());
            return date.ToString("yyyy-MM-dd");
        }

        // NUMTOSTR
        static object NumToStr(List<Expression> p)
        {
            return Convert.ToString(p[0].Evaluate());
        }

        // STRTODATE
        static object StrToDate(List<Expression> p)
        {
            return Convert.ToDateTime(p[0].Evaluate());
        }

        // STRTONUM
        static object StrToNum(List<Expression> p)
        {
            try
            {
                return Convert.ToDouble(p[0].Evaluate());
            }
            catch
            {
                return 0;
            }
        }

        // STRTOTIME
        static object StrToTime(List<Expression> p)
        {
            return Convert.ToDateTime(p[0].Evaluate());
        }

        // TIMETOSTR
        static object TimeToStr(List<Expression> p)
        {
            return Convert.ToString(p[0].Evaluate());
        }

        // Isdate
        static object IsDate(List<Expression> p)
        {
            DateTime dDate;

            return DateTime.TryParse(p[0].Evaluate().ToString(), out dDate);
        }

        // ISNULL
        static object IsNull(List<Expression> p)
        {
            var param_value = p[0].Evaluate();

            if (param_value == null || string.IsNullOrEmpty(param_value.ToString()))
                return p[1].Evaluate();
            return param_value;
        }

        // IsNumeric
        static object IsNumeric(List<Expression> p)
        {
            decimal x;
            return decimal.TryParse(p[0].Evaluate().ToString(), out x);
        }

        // Rank
        static object Rank(List<Expression> p)
        {
            decimal x;
            decimal.TryParse(p[0].Evaluate().ToString(), out x);
            return x;
        }

        // Running Sum
        static object RunningSum(List<Expression> p)
        {
            decimal x;
            decimal.TryParse(p[0].Evaluate().ToString(), out x);
            return x;
        }

        // Next
        static object Next(List<Expression> p)
        {
            return p[0].Evaluate();
        }

        // Previous
        static object Previous(List<Expression> p)
        {
            return p[0].Evaluate();
        }

        // User Response
        static object UserResponse(List<Expression> p)
        {
            return DateTime.Now.ToString("yyyy-MM-dd");
        }

        // GetRowIndex
        static object GetRowIndex(List<Expression> p)
        {
            return 0;
        }

        // Concat
        static string Concat(List<Expression> p)
        {
            StringBuilder result = new StringBuilder();
            foreach (Expression e in p)
            {
                result.Append(e.Evaluate().ToString());
            }
            return result.ToString();
        }

        // Percentage
        static object Percentage(List<Expression> p)
        {
            Tally tally = new Tally();
            foreach (Expression e in p)
            {
                tally.Add(e);
            }
            return tally.Sum();
        }

        // True
        static object True(List<Expression> p)
        {
            return true;
        }

        // False
        static object False(List<Expression> p)
        {
            return false;
        }
        #endregion
    }
    #endregion
}
namespace CalcEngine.Functions
{
    class OtherFunction
    {
    }
}
