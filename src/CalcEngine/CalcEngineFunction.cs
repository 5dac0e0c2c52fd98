using System.Collections.Generic;

namespace CalcEngine
{
    /// <summary>
    /// A function the engine can call; it receives its arguments unevaluated.
    /// </summary>
    public delegate object CalcEngineFunction(List<Expression> parms);
}
