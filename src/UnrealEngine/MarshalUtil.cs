/*
 * Builds an object or a typed array from a type name resolved by Type.GetType, and returns null
 * when the name does not resolve.
 */
using System;

namespace UnrealEngine
{

	public class MarshalUtil
	{
        public static object CreateInstance(string typeName)
        {
            var type = Type.GetType(typeName);
            if(type == null)
                return null;

            // The type needs a public parameterless constructor.
            var instance = Activator.CreateInstance(type);
            return instance;
        }

        public static object CreateArray(string typeName, int len)
        {
            var type = Type.GetType(typeName);
            if(type == null)
                return null;

            var instance = Array.CreateInstance(type, len);
            return instance;
        }
	}
}
