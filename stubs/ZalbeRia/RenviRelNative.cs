// Stands in for the engine's native side of RenviRel (src/ZalbeRia/SaveData.cs): the save slots
// that PlayerPrefs and RoleSaveData hand their keys to. stubs/Host registers these methods for
// RenviRel's InternalCalls of the same names; a save is kept in the file
// Application.persistentDataPath/<save name>.sav.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ZalbeRia
{
    public static class RenviRelNative
    {
        private class Slot
        {
            public string path;
            public Dictionary<string, object> values = new Dictionary<string, object>();
        }

        private static readonly Dictionary<IntPtr, Slot> mSlots = new Dictionary<IntPtr, Slot>();

        internal static RenviRel CreateSaveGame(int uniqueId)
        {
            var save = (RenviRel)Activator.CreateInstance(typeof(RenviRel), true);
            save.m_CachedPtr = (IntPtr)(uniqueId + 1);
            if (!mSlots.ContainsKey(save.m_CachedPtr))
                mSlots[save.m_CachedPtr] = new Slot();
            return save;
        }

        private static void Internal_LoadData(IntPtr self, string perfName)
        {
            var slot = mSlots[self];
            slot.path = Path.Combine(Application.persistentDataPath, perfName + ".sav");
            slot.values.Clear();
            if (!File.Exists(slot.path))
                return;
            using (var reader = new BinaryReader(File.OpenRead(slot.path)))
            {
                for (int count = reader.ReadInt32(); count > 0; count--)
                {
                    string key = reader.ReadString();
                    switch (reader.ReadByte())
                    {
                        case 0: slot.values[key] = reader.ReadInt32(); break;
                        case 1: slot.values[key] = reader.ReadSingle(); break;
                        default: slot.values[key] = reader.ReadString(); break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the slot's keys to its file and logs them with their values.
        /// </summary>
        private static void Internal_Save(IntPtr self)
        {
            var slot = mSlots[self];
            if (slot.path == null)
                return;
            Directory.CreateDirectory(Path.GetDirectoryName(slot.path));
            using (var writer = new BinaryWriter(File.Create(slot.path)))
            {
                writer.Write(slot.values.Count);
                foreach (var pair in slot.values)
                {
                    writer.Write(pair.Key);
                    if (pair.Value is int)
                    {
                        writer.Write((byte)0);
                        writer.Write((int)pair.Value);
                    }
                    else if (pair.Value is float)
                    {
                        writer.Write((byte)1);
                        writer.Write((float)pair.Value);
                    }
                    else
                    {
                        writer.Write((byte)2);
                        writer.Write((string)pair.Value ?? "");
                    }
                }
            }
            Console.WriteLine("[Save] {0}: {1}", Path.GetFileName(slot.path), string.Join(", ", slot.values.Select(pair => pair.Key + " " + pair.Value)));
        }

        /// <summary>
        /// False when the key holds a value of another type; the value is then not written.
        /// </summary>
        private static bool TrySet(IntPtr self, string key, object value)
        {
            var values = mSlots[self].values;
            object old;
            if (values.TryGetValue(key, out old) && old != null && value != null && old.GetType() != value.GetType())
                return false;
            values[key] = value;
            return true;
        }

        private static bool Internal_TrySetInt(IntPtr self, string key, int value)
        {
            return TrySet(self, key, value);
        }

        private static bool Internal_TrySetString(IntPtr self, string key, string value)
        {
            return TrySet(self, key, value);
        }

        private static bool Internal_TrySetFloat(IntPtr self, string key, float value)
        {
            return TrySet(self, key, value);
        }

        private static int Internal_GetInt(IntPtr self, string key, int defaultVal)
        {
            object value;
            return mSlots[self].values.TryGetValue(key, out value) && value is int ? (int)value : defaultVal;
        }

        private static string Internal_GetString(IntPtr self, string key, string defaultVal)
        {
            object value;
            return mSlots[self].values.TryGetValue(key, out value) && value is string ? (string)value : defaultVal;
        }

        private static float Internal_GetFloat(IntPtr self, string key, float defaultVal)
        {
            object value;
            return mSlots[self].values.TryGetValue(key, out value) && value is float ? (float)value : defaultVal;
        }

        private static bool Internal_HasKey(IntPtr self, string key)
        {
            return mSlots[self].values.ContainsKey(key);
        }

        private static void Internal_DeleteKey(IntPtr self, string key)
        {
            mSlots[self].values.Remove(key);
        }

        private static void Internal_DeleteAll(IntPtr self)
        {
            mSlots[self].values.Clear();
        }
    }
}
