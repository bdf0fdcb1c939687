#pragma warning disable 436
namespace Borland.Vcl
{
    public enum TSimpleType : byte
    {
        /// <summary>
        /// Codes are positional, 0 for stErr through 12 for stObj; append new codes to keep
        /// existing values.
        /// </summary>
        stErr,
        stEmp,
        stNul,
        stBoo,
        stI32,
        stU32,
        stI64,
        stU64,
        stDec,
        stDtm,
        stDbl,
        stStr,
        stObj
    }
}
