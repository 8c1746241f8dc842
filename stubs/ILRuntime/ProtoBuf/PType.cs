// Stands in for the PType class of the protobuf-net build that ILRuntime projects use (the served
// protobuf-net has none): the registry through which protobuf-net creates and identifies message
// classes of the hot-update assembly.
using System;
using System.Collections.Generic;

namespace ProtoBuf
{
    public static class PType
    {
        static Dictionary<string, Type> types = new Dictionary<string, Type>();

        public static void RegisterType(string typeName, Type type)
        {
            types[typeName] = type;
        }

        public static Type FindType(string typeName)
        {
            Type type;
            types.TryGetValue(typeName, out type);
            return type;
        }

        /// <summary>
        /// The function is not kept: protobuf-net creates no message through PType.
        /// </summary>
        public static void RegisterFunctionCreateInstance(Func<string, object> func)
        {
        }

        /// <summary>
        /// The function is not kept: protobuf-net never asks PType for the real type of an object.
        /// </summary>
        public static void RegisterFunctionGetRealType(Func<object, Type> func)
        {
        }
    }
}
