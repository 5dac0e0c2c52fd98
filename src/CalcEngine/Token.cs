/*
 * Holds one parsed token: its value object along with its identifier and type category.
 */
using System;

namespace CalcEngine
{
    class Token
    {
        public TKID ID;
        public TKTYPE Type;
        public Object Value;
        public Token(Object value, TKID id, TKTYPE type)
        {
            Value = value;
            ID = id;
            Type = type;
        }
    }
}
