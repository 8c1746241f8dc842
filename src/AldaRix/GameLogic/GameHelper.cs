/*
 * Declares a struct holding three Range fields, one per axis, plus two small enums for batch sale
 * and produce modes.
 */
using System;

namespace AldaRix.GameLogic
{
    public struct LocalRange
    {
        public Range XRange;
        public Range YRange;
        public Range ZRange;
    }

    public enum OneKeyOTypes
    {
        None = 0,
        BatchSaleOut,
        BatchSaleBack,
        BatchSaleDamon,
        BatchSaleStoreDamon,
    }

    public enum ProduceMode
    {
        None_Formula=0,
        Formula=1,
    }
}
