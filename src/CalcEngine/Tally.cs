namespace CalcEngine
{
    /// <summary>
    /// Sums the numeric values of the expressions added to it; other values are left out.
    /// </summary>
    class Tally
    {
        decimal _sum;

        public void Add(Expression e)
        {
            object value = e.Evaluate();
            if (Expression.IsNumber(value))
            {
                _sum += Expression.ToDecimal(value);
            }
        }

        public decimal Sum()
        {
            return _sum;
        }
    }
}
