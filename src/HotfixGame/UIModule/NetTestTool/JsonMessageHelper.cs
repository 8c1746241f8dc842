using System;
using System.Reflection;
using LitJson;

namespace HotfixGame.UIModule.NetTestTool
{
    /// <summary>
    /// Builds a message object from its JSON text for the net test tool; the message type may live
    /// in any loaded assembly (the hotfix assembly included).
    /// </summary>
    public static class JsonMessageHelper
    {
        /// <summary>
        /// typeName is the type's full name, or its name within nameSpace when nameSpace is not
        /// empty. Null when no loaded assembly holds the type.
        /// </summary>
        public static object GetMessageFromJson(string json, string typeName, string nameSpace)
        {
            string fullName = string.IsNullOrEmpty(nameSpace) ? typeName : nameSpace + "." + typeName;
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(fullName);
                if (type != null)
                {
                    return JsonMapper.ToObject(json, type);
                }
            }
            return null;
        }
    }
}
