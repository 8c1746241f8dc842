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
        /// Makes an object of a hot-update message class by its full name.
        /// </summary>
        public static Func<string, object> CreateInstanceFunc { get; private set; }

        /// <summary>
        /// Names the real class of an object, a hot-update one included.
        /// </summary>
        public static Func<object, Type> GetRealTypeFunc { get; private set; }

        public static void RegisterFunctionCreateInstance(Func<string, object> func)
        {
            CreateInstanceFunc = func;
        }

        public static void RegisterFunctionGetRealType(Func<object, Type> func)
        {
            GetRealTypeFunc = func;
        }
    }
}
