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
        static Func<string, object> createInstanceFunc;
        static Func<object, Type> getRealTypeFunc;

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

        public static void RegisterFunctionCreateInstance(Func<string, object> func)
        {
            createInstanceFunc = func;
        }

        public static void RegisterFunctionGetRealType(Func<object, Type> func)
        {
            getRealTypeFunc = func;
        }
    }
}
