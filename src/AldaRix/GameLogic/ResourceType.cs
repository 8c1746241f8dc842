/*
 * Declares a resource kind enum with gapped explicit values: 3, 4, then 6 to 8, so 5 has no name.
 */
#pragma warning disable 1591
#pragma warning disable 612

using System.IO.Compression;
using System.Security.Cryptography;
using ICSharpCode.SharpZipLib.Zip;

namespace AldaRix.GameLogic
{
    public enum ResourceType
    {
        Transparency = 3,   // 透明度？
        HairTransparency = 4,
        Color = 6,
        Bone = 7,
        FairColor = 8,
    }
}
