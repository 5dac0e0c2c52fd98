namespace CalcEngine
{
    /// <summary>
    /// Classifies a token; the operator classes also give the precedence levels.
    /// </summary>
    enum TKTYPE
    {
        Compare,
        Concat,
        AddSub,
        MulDiv,
        Power,
        /// <summary>
        /// Parentheses, the comma and the end of the text.
        /// </summary>
        Group,
        Literal,
        Identifier
    }
}
