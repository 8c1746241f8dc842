using System;
using System.Collections.Generic;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Base of every config row. A row fills itself from its XML element in CopyFrom; ID is the
    /// key its table (ConfigVO) stores it under. The names of the record types whose tables were
    /// created are kept so a config reload can rebuild just those.
    /// </summary>
    public class TableVO
    {
        public int ID;

        private static List<string> loadedXmlVoTypes = new List<string>();
        private static List<string> loadedFlatVoTypes = new List<string>();

        public virtual void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
        }

        // Binary form of a row, as ConfigVOManager reads and writes it; the base holds only ID.
        public virtual void ReadStream(ConfigStreamReader sr)
        {
            ID = sr.ReadInt();
        }

        public virtual void WriterStream(ConfigStreamWriter sw)
        {
            sw.WriteInt(ID);
        }

        public virtual void OnSwitchLangue()
        {
        }

        public static void PostXmlVoType(string typeName)
        {
            if (!loadedXmlVoTypes.Contains(typeName))
            {
                loadedXmlVoTypes.Add(typeName);
            }
        }

        public static void PostFlatVoType(string typeName)
        {
            if (!loadedFlatVoTypes.Contains(typeName))
            {
                loadedFlatVoTypes.Add(typeName);
            }
        }

        public static void ReloadAllLoadedXMLVo()
        {
            ReloadAll(loadedXmlVoTypes, typeof(ConfigVO<>));
        }

        public static void ReloadAllLoadedFlatVo()
        {
            ReloadAll(loadedFlatVoTypes, typeof(FlatBufferVO<>));
        }

        // Calls the table's static Reload(true) for each posted type; a reload posts its type again.
        private static void ReloadAll(List<string> typeNames, Type tableType)
        {
            string[] names = typeNames.ToArray();
            for (int i = 0; i < names.Length; i++)
            {
                Type voType = Type.GetType(names[i]);
                if (voType == null)
                {
                    continue;
                }
                tableType.MakeGenericType(voType).GetMethod("Reload").Invoke(null, new object[] { true });
            }
        }
    }
}
