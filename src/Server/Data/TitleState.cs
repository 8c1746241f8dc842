using System;

namespace Server.Data
{
    /// <summary>
    /// Bits of a title's titlestate.
    /// </summary>
    [Flags]
    public enum TitleState
    {
        NotGeted = 1,   // 未获得
        UseOn = 2,      // 佩戴中
        Cant = 4,
    }
}
