/*
 * Declares an empty class with no fields or serialization attributes.
 */
using Mellalia.Contract;

namespace Server.Data
{
    public class MagicData
    {
    }
}
