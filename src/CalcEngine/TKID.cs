namespace CalcEngine
{
    /// <summary>
    /// Identifies a token: an operator, a parenthesis, the comma, an atom or the end of the text.
    /// </summary>
    enum TKID
    {
        Equal,
        NotEqual,
        Less,
        Greater,
        LessOrEqual,
        GreaterOrEqual,
        Concat,
        Plus,
        Minus,
        Times,
        Divide,
        Power,
        Open,
        Close,
        Comma,
        Atom,
        End
    }
}
