/*
 * Evaluates formula text with ExpressionCalcEngine and checks operator precedence, text joining
 * and comparisons. It also covers the IF, AND, OR, Percentage, Dateadd and Datediff functions and
 * how bad formulas fail. Each test gets a fresh engine from Engine, bound to the same variables.
 * IsRuntime decides whether a bad formula returns empty text or throws.
 */
using System;
using Xunit;

namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime.Tests
{
    public class ExpressionCalcEngineTests
    {
        /// <summary>
        /// Binds variables as DynamicBlockDataTable.ExecExpress does.
        /// </summary>
        static ExpressionCalcEngine Engine(bool runtime = true)
        {
            var engine = new ExpressionCalcEngine { IsRuntime = runtime };
            // Dateadd and Datediff take their part names as these numbered variables.
            engine.AddVariable("YEAR", 1);
            engine.AddVariable("QUARTER", 2);
            engine.AddVariable("MONTH", 3);
            engine.AddVariable("DAY", 4);
            engine.AddVariable("[Amount]", 120m);
            engine.AddVariable("[Cost]", 3m);
            engine.AddVariable("[Region]", "North");
            // A null [Note] counts as 0 in arithmetic and as nothing in a join.
            engine.AddVariable("[Note]", null);
            engine.AddVariable("[Start]", new DateTime(2024, 1, 31));
            engine.AddVariable("[End]", new DateTime(2024, 3, 1));
            return engine;
        }

        /// <summary>
        /// ^ binds tighter than * and /, which bind tighter than + and -. So 120*2 + 3^2 = 249, and
        /// 2*3^2 = 18 rather than 36. The - and / operators group left to right, giving 120/4/3 =
        /// 10. The leading minus applies before ^, so -3^2 is 9. A null adds as 0, so 0.125 * 120 =
        /// 15.
        /// </summary>
        [Theory]
        [InlineData("[Amount]*2+[Cost]^2", 249)]
        [InlineData("[Amount]-[Cost]*2", 114)]
        [InlineData("([Amount]-[Cost])*2", 234)]
        [InlineData("2*[Cost]^2", 18)]
        [InlineData("[Amount]/4/[Cost]", 10)]
        [InlineData("[Amount]-[Cost]-1", 116)]
        [InlineData("-[Cost]^2", 9)]
        [InlineData(" 0.125 * ( [Amount] + [Note] ) ", 15)]
        public void ArithmeticFollowsPrecedenceAndLeftAssociativity(string formula, double expected)
        {
            // Every result is a decimal.
            Assert.Equal((decimal)expected, Assert.IsType<decimal>(Engine().Evaluate(formula)));
        }

        [Fact]
        public void CachedFormulaReadsTheCurrentVariableValues()
        {
            var engine = new ExpressionCalcEngine();
            engine.AddVariable("[Amount]", 120m);
            Assert.Equal(240m, engine.Evaluate("[Amount]*2"));

            // The same text evaluated again gives 5*2, so it reads the variables bound now, not
            // the values from its first evaluation.
            engine.ClearVariable();
            engine.AddVariable("[Amount]", 5m);
            Assert.Equal(10m, engine.Evaluate("[Amount]*2"));
        }

        /// <summary>
        /// Text compares ordinally, so lower-case 'a' sorts after upper-case 'B' and that
        /// comparison is false. The last case compares dates: the end moved back one year falls
        /// before the start.
        /// </summary>
        [Theory]
        [InlineData("IF([Amount] > 100, 'big', 'small')", "big")]
        [InlineData("IF([Amount] > 1000, 'big', 'small')", "small")]
        [InlineData("IF([Amount] < 20, 'less', 'not less')", "not less")]
        [InlineData("IF([Amount] >= 120, 'yes', 'no')", "yes")]
        [InlineData("IF([Amount] <= 119.5, 'yes', 'no')", "no")]
        [InlineData("IF([Region] = 'North', 'yes', 'no')", "yes")]
        [InlineData("IF([Region] <> 'North', 'yes', 'no')", "no")]
        [InlineData("IF([Region] < 'South', 'yes', 'no')", "yes")]
        [InlineData("IF('a' < 'B', 'yes', 'no')", "no")]
        [InlineData("IF([Start] > Dateadd(YEAR, -1, [End]), 'yes', 'no')", "yes")]
        public void IfChoosesByNumericDateOrOrdinalTextComparison(string formula, string expected)
        {
            Assert.Equal(expected, Engine().Evaluate(formula));
        }

        [Fact]
        public void DateaddAndDatediffTakeThePartNames()
        {
            // Adding a month to a month's last day lands on the next month's last day when that
            // month is shorter. Datediff by MONTH returns an int and by DAY a double, and adding 1
            // to the month count gives the decimal 3.
            var engine = Engine();
            Assert.Equal(new DateTime(2024, 2, 29), engine.Evaluate("Dateadd(MONTH, 1, [Start])"));
            Assert.Equal(new DateTime(2023, 1, 31), engine.Evaluate("dateadd(YEAR, -1, [Start])"));
            Assert.Equal(new DateTime(2024, 2, 3), engine.Evaluate("Dateadd(DAY, 3, [Start])"));
            Assert.Equal(2, engine.Evaluate("Datediff(MONTH, [Start], [End])"));
            Assert.Equal(30d, engine.Evaluate("Datediff(DAY, [Start], [End])"));
            Assert.Equal(3m, engine.Evaluate("Datediff(MONTH, [Start], [End]) + 1"));
        }

        /// <summary>
        /// &amp; binds looser than +, so [Cost] + 1 gives 4 before the join: "120" &amp; "4". A
        /// null joins as nothing, and double-quoted text is a literal too.
        /// </summary>
        [Theory]
        [InlineData("[Region] & '-' & [Amount]", "North-120")]
        [InlineData("[Region] & [Note] & \"!\"", "North!")]
        [InlineData("[Amount] & [Cost] + 1", "1204")]
        public void AmpersandJoinsText(string formula, string expected)
        {
            Assert.Equal(expected, Engine().Evaluate(formula));
        }

        [Theory]
        [InlineData("AND([Amount] > 1, [Cost] < 5)", true)]
        [InlineData("AND([Amount] > 1, [Cost] > 5)", false)]
        [InlineData("OR([Amount] < 1, [Cost] < 5)", true)]
        [InlineData("OR([Amount] < 1, [Cost] > 5)", false)]
        [InlineData("IF(AND([Amount], OR([Region] = 'South', [Cost] = 3)), 1, 0) = 1", true)]
        public void AndOrCombineConditions(string formula, bool expected)
        {
            Assert.Equal(expected, Engine().Evaluate(formula));
        }

        [Fact]
        public void PercentageSumsOnlyItsNumericArguments()
        {
            // Percentage adds 120 and 3 and skips the text and null arguments, giving 123.
            Assert.Equal(123m, Engine().Evaluate("Percentage([Amount], [Region], [Note], [Cost])"));
        }

        /// <summary>
        /// The cases cover a wrong argument count, an unknown function, an unclosed bracket, two
        /// operands with no operator, and an unbound name. The two IF cases fail even though their
        /// bad branch is never chosen.
        /// </summary>
        [Theory]
        [InlineData("NOT([Amount] > 1, 2)")]
        [InlineData("AND()")]
        [InlineData("IF([Amount] < 0, NOT(1, 2), 'x')")]
        [InlineData("Nosuch([Amount])")]
        [InlineData("IF([Amount] < 0, Nosuch(1), 'x')")]
        [InlineData("([Amount] * 2")]
        [InlineData("[Amount] 2")]
        [InlineData("Missing + 1")]
        public void BadFormulaGivesEmptyAtRuntimeAndThrowsOtherwise(string formula)
        {
            Assert.Equal(string.Empty, Engine().Evaluate(formula));
            Assert.ThrowsAny<Exception>(() => Engine(runtime: false).Evaluate(formula));
        }
    }
}
