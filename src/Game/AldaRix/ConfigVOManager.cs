/*
 * Reads and writes tables of records in a count-prefixed binary layout: an int record count
 * followed by each record's own serialized data. ParseBinaryToVO loads the bytes from a file and
 * hands them to PreLoadConfig, which fills the caller's dictionary keyed by each record's ID.
 * SaveConfig writes the same layout. GetData looks only in the static dataDict, so it finds
 * records only after that dictionary has been passed to a loader.
 */
using System;
using System.Collections.Generic;
using System.Text;
using AldaRix.GameLogic;
using ZalbeRia;

namespace Game.AldaRix
{
    public class ConfigVOManager<T> where T : TableVO, new()
    {
        public static Dictionary<int, T> dataDict = new Dictionary<int, T>();

        public static void ParseBinaryToVO(string xmlName, string resName, Dictionary<int, T> dict)
        {
            // Parts are joined with no separator added, so resName must supply one, e.g. root +
            // "/Config/" + "Item.bin".
            StringBuilder filePath = new StringBuilder(Application.streamingAssetsPath).Append(resName).Append(xmlName);

            byte[] source = AssetManager.LoadBinaryDataFromFile(filePath.ToString());

            ConfigVOManager<T>.PreLoadConfig(new ConfigStreamReader(source), dict);
        }
    
        public static void PreLoadConfig(ConfigStreamReader sr, Dictionary<int, T> dict)
        {
            int recordCount = sr.ReadInt();
            for (int i = 0; i < recordCount; i++)
            {
                T value = new T();
                value.ReadStream(sr);
                // Add throws on a duplicate ID and leaves the records read so far in the
                // dictionary.
                dict.Add(value.ID, value);
            }
        }

        public static ConfigStreamWriter SaveConfig(List<T> dataList)
        {
            ConfigStreamWriter configStreamWriter = new ConfigStreamWriter();
            configStreamWriter.WriteInt(dataList.Count);
            for (int i = 0; i < dataList.Count; i++)
            {
                dataList[i].WriterStream(configStreamWriter);
            }
            return configStreamWriter;
        }

        public static T GetData(int ID)
        {
            T result;

            if (ConfigVOManager<T>.dataDict.TryGetValue(ID, out result))
            {
                return result;
            }

            // T is constrained to a class, so a missing ID returns null.
            return default(T);
        }
    }
}
