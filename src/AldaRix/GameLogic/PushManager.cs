/*
 * Keeps the push-notification settings in static state, along with a push token and a flag for
 * one-time push registration. The closed setting IDs are held as strings and saved to PlayerPrefs
 * as one comma-separated value. initTuiSongSetting loads the list, SetCloseOrOpen edits it in
 * memory only, and SaveTuiSongSetting writes it back.
 */
using System;
using System.Collections.Generic;
using System.Text;

using ZalbeRia;
using Server.Data;

namespace AldaRix.GameLogic
{
    public class PushManager
    {

        public static string PushToken
        {
            get { return mPushToken; }
            set { mPushToken = value; }
        }

        //只需要调用一次
        static bool IsNeedinit = true;
        static string mPushToken = "";

        public static bool NeedRefresh = false;
        static List<string> CloseTuiSongSetting = new List<string>();


        /// <summary>
        /// Empty pieces are dropped, so "3,,5" loads as 3 and 5, and a missing key leaves the list
        /// empty.
        /// </summary>
        public static void initTuiSongSetting()
        {
            CloseTuiSongSetting.Clear();
            string s = PlayerPrefs.GetString("CloseTuiSongSetting", "");
            if (!string.IsNullOrEmpty(s))
            {
                string[] sArray = s.Split(',');
                for (int i = 0; i <  sArray.Length; i++)
                {
                    if (!string.IsNullOrEmpty(sArray[i]))
                    {
                        CloseTuiSongSetting.Add(sArray[i]);
                    }                    
                }
                   
            }
        }

        /// <summary>
        /// Closing adds the ID only if it is absent, so the list never holds duplicates; opening
        /// removes it.
        /// </summary>
        public static void SetCloseOrOpen(int id, bool open)
        {

            if (open)
            {
                if (CloseTuiSongSetting.Contains(id.ToString()))
                {
                    CloseTuiSongSetting.Remove(id.ToString());
                }
            }
            else
            {
                if (CloseTuiSongSetting.Contains(id.ToString()) == false)
                {
                    CloseTuiSongSetting.Add(id.ToString());
                }
            }
            
        }

        /// <summary>
        /// IDs default to open: this returns true unless the ID has been closed.
        /// </summary>
        public static bool GetCloseOrOpen(int id)
        {
            
           return !CloseTuiSongSetting.Contains(id.ToString());
        }


        public static void SaveTuiSongSetting()
        {
            if (CloseTuiSongSetting != null)
            {
                string s = string.Join(",",CloseTuiSongSetting.ToArray());
                PlayerPrefs.SetString("CloseTuiSongSetting", s);
            }      

        }

        public static void UpdatePushData()
        {
            Debug.Log("C# PushManager UpdatePushData RegisterPush 01");

            // The flag makes RegisterPush run once per process; later calls only log.
            if (IsNeedinit)
            {
                IsNeedinit = false;

                Debug.Log("C# PushManager UpdatePushData RegisterPush 02");
                SDKInterface.Instance.RegisterPush();
            }
        }
    }
}
