/*
 * PlayerPrefs and RoleSaveData are static facades that each own one native save object. Each
 * object is created by RenviRel.CreateSaveGame with its own id, 0 or 1, and receives every read,
 * write, delete and save. Init must run first because GameSave starts null. PlayerPrefs loads its
 * data in Init, while RoleSaveData waits for LoadData with a role id. RenviRel ignores null or
 * empty keys and returns the default on reads. It logs an error when native code refuses a write
 * because the key belongs to other save data.
 */
using System.Runtime.CompilerServices;

namespace ZalbeRia
{
    public static class PlayerPrefs
    {
        /// <summary>
        /// Null until Init; any other member called earlier throws NullReferenceException.
        /// </summary>
        private static RenviRel GameSave = null;

        public static void Init()
        {
            GameSave = RenviRel.CreateSaveGame(0);
            // Loads under the fixed name "PlayerPerf" right after creation, so PlayerPrefs needs
            // no separate load step.
            GameSave.LoadData("PlayerPerf");         
        }

        public static void Save()
        {
            GameSave.Save();
        }

        public static void SetInt(string key, int val)
        {
            GameSave.SetInt(key, val);
        }

        public static void SetFloat(string key, float val)
        {
            GameSave.SetFloat(key, val);
        }

        public static void SetString(string key, string val)
        {
            GameSave.SetString(key, val);
        }

        public static int GetInt(string key, int defaultVal = 0)
        {
            return GameSave.GetInt(key, defaultVal);
        }

        public static float GetFloat(string key, float defaultVal = 0.0f)
        {
            return GameSave.GetFloat(key, defaultVal);
        }

        public static string GetString(string key, string defaultVal = "")
        {
            return GameSave.GetString(key, defaultVal);
        }

        public static bool HasKey(string key)
        {
            return GameSave.HasKey(key);
        }

        public static void DeleteKey(string key)
        {
            GameSave.DeleteKey(key);
        }

        public static void DeleteAll()
        {
            GameSave.DeleteAll();
        }

    }


    public static class RoleSaveData
    {
        private static RenviRel GameSave = null;

        public static void Init()
        {
            // Only creates the save object; role data is loaded later by LoadData.
            GameSave = RenviRel.CreateSaveGame(1);
        }

        /// <summary>
        /// The role id's decimal string is used as the save name, so 42 loads "42". Calling again
        /// loads another name into the same object.
        /// </summary>
        public static void LoadData(long roleID)
        {
            GameSave.LoadData(roleID.ToString());
        }

        public static void Save()
        {
            GameSave.Save();
        }

        public static void SetInt(string key, int val)
        {
            GameSave.SetInt(key, val);
        }

        public static void SetFloat(string key, float val)
        {
            GameSave.SetFloat(key, val);
        }

        public static void SetString(string key, string val)
        {
            GameSave.SetString(key, val);
        }

        public static int GetInt(string key, int defaultVal = 0)
        {
            return GameSave.GetInt(key, defaultVal);
        }

        public static float GetFloat(string key, float defaultVal = 0.0f)
        {
            return GameSave.GetFloat(key, defaultVal);
        }

        public static string GetString(string key, string defaultVal = "")
        {
            return GameSave.GetString(key, defaultVal);
        }

        public static bool HasKey(string key)
        {
            return GameSave.HasKey(key);
        }

        public static void DeleteKey(string key)
        {
            GameSave.DeleteKey(key);
        }

        public static void DeleteAll()
        {
            GameSave.DeleteAll();
        }
    }


    /// <summary>
    /// A managed handle for one native save object; every method passes m_CachedPtr to native code.
    /// </summary>
    public class RenviRel : Object
    {
        //-内部接口
        [MethodImpl(MethodImplOptions.InternalCall)]
        internal extern static RenviRel CreateSaveGame(int uniqueId);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void Internal_LoadData(System.IntPtr self, string perfName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static bool Internal_TrySetInt(System.IntPtr self, string key, int value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static bool Internal_TrySetString(System.IntPtr self, string key, string value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static bool Internal_TrySetFloat(System.IntPtr self, string key, float value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static int Internal_GetInt(System.IntPtr self, string key, int defaultVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static string Internal_GetString(System.IntPtr self, string key, string defaultVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static float Internal_GetFloat(System.IntPtr self, string key, float defaultVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static bool Internal_HasKey(System.IntPtr self, string key);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void Internal_DeleteKey(System.IntPtr self, string key);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void Internal_DeleteAll(System.IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void Internal_Save(System.IntPtr self);

        /// <summary>
        /// Private, so managed code obtains instances only through CreateSaveGame.
        /// </summary>
        private RenviRel()
        {
        }

        internal void LoadData(string perfName)
        {
            Internal_LoadData(m_CachedPtr, perfName);
        }

        internal void Save()
        {
            Internal_Save(m_CachedPtr);
        }

        /// <summary>
        /// A null or empty key is ignored without a native call. A false result from the native
        /// try-set means the key is held by other save data; the error is logged and nothing else
        /// happens here.
        /// </summary>
        internal void SetInt(string key, int value)
        {
            if (string.IsNullOrEmpty(key))
                return;
            if (!Internal_TrySetInt(m_CachedPtr, key, value))
                Debug.LogError("RenviRel SetInt Failed due to the key '" + key + "' is taken by other save data", false, false);
        }

        internal void SetFloat(string key, float value)
        {
            if (string.IsNullOrEmpty(key))
                return;
            if (!Internal_TrySetFloat(m_CachedPtr, key, value))
                Debug.LogError("RenviRel SetFloat Failed due to the key '" + key + "' is taken by other save data", false, false);
        }

        internal void SetString(string key, string value)
        {
            if (string.IsNullOrEmpty(key))
                return;
            if (!Internal_TrySetString(m_CachedPtr, key, value))
                Debug.LogError("RenviRel SetString Failed due to the key '" + key + "' is taken by other save data", false, false);
        }

        /// <summary>
        /// A null or empty key returns defaultVal without reaching native code; for any other key,
        /// native code chooses the fallback.
        /// </summary>
        internal int GetInt(string key, int defaultVal = 0)
        {
            if (string.IsNullOrEmpty(key))
                return defaultVal;
            return Internal_GetInt(m_CachedPtr, key, defaultVal);
        }

        internal float GetFloat(string key, float defaultVal = 0.0f)
        {
            if (string.IsNullOrEmpty(key))
                return defaultVal;
            return Internal_GetFloat(m_CachedPtr, key, defaultVal);
        }

        internal string GetString(string key, string defaultVal = "")
        {
            if (string.IsNullOrEmpty(key))
                return defaultVal;
            return Internal_GetString(m_CachedPtr, key, defaultVal);
        }

        /// <summary>
        /// Returns false for a null or empty key.
        /// </summary>
        internal bool HasKey(string key)
        {
            if (string.IsNullOrEmpty(key))
                return false;
            return Internal_HasKey(m_CachedPtr, key);
        }

        internal void DeleteKey(string key)
        {
            if (string.IsNullOrEmpty(key))
                return;
            Internal_DeleteKey(m_CachedPtr, key);
        }

        /// <summary>
        /// Has no key check and clears whatever native code holds for this save object.
        /// </summary>
        internal void DeleteAll()
        {
            Internal_DeleteAll(m_CachedPtr);
        }
    }
}
