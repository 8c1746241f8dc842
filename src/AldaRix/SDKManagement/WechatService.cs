/*
 * Keeps one shared list of platform friends and fills it from an HTTP query. QueryPlatformFriends
 * clears the list and posts a signed JSON request through an HttpTask. OnFriendsDataRespond parses
 * the reply, adds one entry per platform friend, then merges role data into those entries by
 * openid, and finally raises RefreshPlatfromFriendUI. Update must be called regularly: it drives
 * the pending task and re-runs the query once a failure's 40-second retry time has passed, but
 * only in the PreLogin stage. The remaining classes are plain data holders for other responses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using ZalbeRia;
using MSDK = ZalbeRia.MSDK;
using Server.Tools;
using System.Linq;
using Random = ZalbeRia.Random;

namespace AldaRix.SDKManagement
{
    public class PlatFriendService
    {
		public PlatFriendService()
		{
		}

		public static PlatFriendService Instance { get { return mInstance; } }
		private static PlatFriendService mInstance = new PlatFriendService();

		public List<PlatFriendData> PlatFriends = new List<PlatFriendData>();

		/// <summary>
		/// 多平台的好友数据请求：
		/// 1.向平台后台请求好友openid列表
		/// 2.平台正确响应返回给客户端好友openid列表
		/// 3.客户端把好友openid列表和自己的openid&token加密请求立杆服务器后台，放回游戏昵称、区服列表
		/// 4.办事处后台返回好友昵称、区服列表
		/// 5.客户端拿到昵称和区服列表后，客户端再根据自己的区服列表一起请求game-svr拿这些用户的昵称、等级、战斗力返回客户端。
		/// </summary>
		public void QueryPlatformFriends()
		{
			// Only one query may be in flight at a time, and a query needs a login result whose
			// retCode is 0.
			if (mFriendQueryTask != null || SDKInterface.Instance.Result.retCode != 0)
			{
				return;
			}

			// The list is emptied and the UI refreshed before sending, because the response
			// appends to the list rather than replacing it.
			PlatFriends.Clear();
			UIEventCenter.Instance.Execute(EventType.RefreshPlatfromFriendUI);

			var loginResult = SDKInterface.Instance.Result;
			// The os field is "1" only when the platform id is "1"; every other platform sends
			// "2".
			string osType = PlatSDKMgr.MSDKPlatId() == "1" ? "1" : "2";
			var requestObj = new Hashtable();
			requestObj["openid"] = loginResult.openID;
			requestObj["token"] = loginResult.token;
			requestObj["channelid"] = loginResult.channelID;
			requestObj["os"] = osType;
			// The sign is the MD5 of the same four field values concatenated in field order,
			// followed by a fixed key string.
			requestObj["sign"] = MD5Helper.get_md5_string(loginResult.openID + loginResult.token + loginResult.channelID + osType + "YOUR_POST_KEY");
			var jsonString = MUJson.jsonEncode(requestObj);

			// The suffix is appended to every friend avatar URL in the response: "46" for channel
			// 1, "40" for channel 2, and nothing for any other channel.
			mIconUrlPostFix = loginResult.channelID == 1 ? "46" : loginResult.channelID == 2 ? "40" : "";

			Debug.Log("PlatFriendService post friend request : " + jsonString);
			// Cancels any scheduled retry, so Update does not start a second query while this one
			// is pending.
			mNextQueryTime = 0;
			mFriendQueryTask = new HttpTask(PlatformConfigs.GetFriendListUrl + "gettxfriendlist.php",
				jsonString, OnFriendsDataRespond, 8000, 0);
		}

		/// <summary>
		/// Returns true if any friend's zoneID equals serverId. zoneID holds the remapped server
		/// id, and friends without merged game data keep the default value.
		/// </summary>
		public bool IFriendsServer(int serverId)
		{
			int friendCount = PlatFriends.Count;
			for (int i = 0; i < friendCount; i++)
			{
				PlatFriendData friend = PlatFriends[i];
				if (friend.zoneID == serverId)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Matches on userID, which holds the openid, and returns the first match or null.
		/// </summary>
		public PlatFriendData GetPlatFriendDataByRoleId(string openId)
		{
			int friendCount = PlatFriends.Count;
			for (int i = 0; i < friendCount; i++)
			{
				PlatFriendData friend = PlatFriends[i];
				if (friend.userID == openId)
				{
					return friend;
				}
			}

			return null;
		}

		/// <summary>
		/// Appends random friends without clearing the list first, then sorts and refreshes the UI
		/// like a real response.
		/// </summary>
		public void CreateTestData()
		{
			Debug.Log("Create Test Data");
			int count = Random.Range(10, 20);
			var s = new int[] { 100, 200, 300, 410, 420, 101, 201, 511, 102, 302, 512 };
			var z = new int[] { 1, 8, 10, 12, 15, 16, 17, 19, 21, 22, 23, 25, 27, 86, 100, 101 };
			for (int i = 0; i < count; i++)
			{
				PlatFriendData friend = new PlatFriendData();
				PlatFriends.Add(friend);
				friend.userID = "100" + i;
				friend.userName = Global.GetLang("STR_111093") + i;
				friend.picture_url = "http://avatars.example/secure/useravatar?ownerId=tester&avatarId=13505";
				friend.zoneID = z[Random.Range(0, z.Length - 1)];
				friend.level = Random.Range(50, 300);
				friend.roleID = 1000 + i;
				friend.roleName = Global.GetLang("STR_117163") + i;
				friend.combatForce = 1000 + Random.Range(1000, 2000);
				friend.SchoolID = s[Random.Range(0, s.Length)];
				friend.FightTitleID = Random.Range(101, 106);
			}

			// B minus A orders friends by combat force, highest first.
			PlatFriends.Sort((A, B) => { return (int)(B.combatForce - A.combatForce); });
			UIEventCenter.Instance.Execute(EventType.RefreshPlatfromFriendUI);
		}
		
		public void Update()
		{
			if(mFriendQueryTask != null)
				mFriendQueryTask.Update();

			// A value of 0 means no retry is scheduled. For example, a failure at 10000 ms sets
			// 50000, and the first Update after that time while in PreLogin runs the query again.
			if (mNextQueryTime != 0 && Time.milliseconds > mNextQueryTime
			    && GameConnectionManager.Stage == GameStage.PreLogin)
			{
				mNextQueryTime = 0;
				this.QueryPlatformFriends();
			}
		}

		/// <summary>
		/// Stops any pending request, empties the list and cancels any scheduled retry.
		/// </summary>
		public void ClearData()
		{
			if(mFriendQueryTask != null)
			{
				mFriendQueryTask.Stop();
				mFriendQueryTask = null;
			}
			PlatFriends.Clear();
			mNextQueryTime = 0;
		}

		/// <summary>
		/// Time.milliseconds value at which Update retries the query; 0 means none.
		/// </summary>
		private int mNextQueryTime = 0;
		private HttpTask mFriendQueryTask = null;
		private string mIconUrlPostFix = "";

		/// <summary>
		/// 解析平台服务器返回的数据,合并服务器数据生成平台好友列表
		/// </summary>
		public void OnFriendsDataRespond(byte[] bytesData)
		{
			// A null payload is treated as a failed request: the task slot is freed and a retry is
			// scheduled 40 seconds later.
			if (bytesData == null)
			{
				Debug.LogError("PlatFriendService OnFriendsDataRespond respond null");
				mFriendQueryTask = null;
				mNextQueryTime = Time.milliseconds + 40000;
				return;
			}

			// Frees the task slot before parsing, so a later parse failure does not block the
			// scheduled retry.
			mFriendQueryTask = null;
			Debug.Log("PlatFriendService OnFriendsDataRespond " + bytesData.Length);
			var platRespondData = DataHelper.BytesToObject<PlatFriendsRespondData>(bytesData, 0, bytesData.Length);
			if (platRespondData == null)
			{
				Debug.LogError("PlatFriendService OnFriendsDataRespond deserialize failed");
				mNextQueryTime = Time.milliseconds + 40000;
				return;
			}

			Debug.LogError("PlatFriendService PlatFriendsRespondData : " + platRespondData.retCode + "|" + platRespondData.retMsg + "|"
				+ platRespondData.isLost + "|" + platRespondData.gameDataJson + platRespondData.gameDataJson);

			Debug.Log("PlatFriendService decode plat data " + platRespondData.platDataJson);
			var loginPlatformFriends = LitJson.JsonMapper.ToObject <List<LoginPlatformFriend>>(platRespondData.platDataJson);
			if(loginPlatformFriends == null)
			{
				Debug.LogError("PlatFriendService platDataJson decode failed");
				mNextQueryTime = Time.milliseconds + 40000;
				return;
			}
			Debug.Log("PlatFriendService decode platFriends " + loginPlatformFriends.Count);
			for (int i = 0; i < loginPlatformFriends.Count; ++i)
			{
				var platJson = loginPlatformFriends[i] ;
				var friend = new PlatFriendData();
				// Each entry is added before it is filled. If a later step returns early, these
				// platform-only entries stay in the list with no role data and no UI refresh.
				PlatFriends.Add(friend);

				friend.userID = platJson.openid;
				friend.userName = platJson.user_name;
				friend.gender = platJson.gender;
				string imgUrl = platJson.picture_url;
				if (!imgUrl.EndsWith("/"))
				{
					imgUrl += "/";
				}
				imgUrl += mIconUrlPostFix;
				friend.picture_url = imgUrl;

				Debug.Log("PlatFriendService decode PlatFriendData " + friend.userID + " | " + friend.userName + " | " + friend.picture_url);
			}

			Debug.Log("PlatFriendService decode game data " + platRespondData.gameDataJson);
			var gameFriends = MUJson.jsonDecode(platRespondData.gameDataJson) as ArrayList;
			if(gameFriends == null)
			{
				Debug.LogError("PlatFriendService gameDataJson decode failed");
				mNextQueryTime = Time.milliseconds + 40000;
				return;
			}

			int appid = 10000;
			int channelId = SDKInterface.Instance.Result.channelID;
			if (SDKInterface.Instance.IsSupportCrossPlatLogin)
			{
				switch (SDKInterface.Instance.LoginSectionID)
				{
					case MSDK.SimulatorChanleType.Ios_WX:
						appid = 10000;
						break;
					case MSDK.SimulatorChanleType.Android_WX:
						appid = 20000;
						break;
					case MSDK.SimulatorChanleType.Ios_QQ:
						appid = 30000;
						break;
					case MSDK.SimulatorChanleType.Android_QQ:
						appid = 40000;
						break;
				}
			}
			else if (channelId < 3)
			{
				if (Application.platform == "iOS")
				{
					switch (channelId)
					{
						case 1://wechat
							appid = 10000;
							break;
						case 2://qq
							appid = 30000;
							break;
						default:
							appid = 50000;
							break;
					}
				}
				else
				{
					appid = channelId == 1 ? 20000 : 40000;
				}
			}

			Debug.Log("PlatFriendService decode gameFriends " + gameFriends.Count);
			// Each game record updates only the first platform friend with the same openid.
			// Records whose uid matches no platform friend are ignored.
			for (int i = 0; i < gameFriends.Count; ++i)
			{
				var friendJson = gameFriends[i] as Hashtable;
				string openId = (string)friendJson["uid"];
				for (int iFriend = 0; iFriend < PlatFriends.Count; ++iFriend)
				{
					PlatFriendData friend = PlatFriends[iFriend];
					if (friend.userID != openId)
					{
						continue;
					}

					// The casts unbox to double first, so each numeric field must arrive as a
					// boxed double; the value is then narrowed.
					int serverId = (int)(double)friendJson["zoneID"];
					// The stored zone is the remapped id, which is what IFriendsServer compares
					// against.
					friend.zoneID = PlatformConfigs.RemappingMixedServerID(serverId);
					friend.roleID = (long)(double)friendJson["rid"];
					friend.roleName = (string)friendJson["roleName"];
					friend.level = (int)(double)friendJson["level"];
					friend.combatForce = (long)(double)friendJson["combatForce"];
					// Optional fields keep their previous values when they are absent from the
					// record.
					if (friendJson.ContainsKey("SchoolID"))
						friend.SchoolID = (int)(double)friendJson["SchoolID"];
					if (friendJson.ContainsKey("Sex"))
						friend.Sex = (int)(double)friendJson["Sex"];
					if (friendJson.ContainsKey("FightTitleID"))
						friend.FightTitleID = (int) (double)friendJson["FightTitleID"];
					Debug.Log("PlatFriendService decode PlatGameData " + friend.userID + " | " + friend.roleName + " | " + friend.level);
					break;
				}
			}

			// The UI is refreshed only when both payloads have been decoded.
			UIEventCenter.Instance.Execute(EventType.RefreshPlatfromFriendUI);
		}

		/// <summary>
		/// 获得自己是否在好友排行榜中
		/// </summary>
		public bool GetIsMyQQFriend(string openId)
		{
			for (int iPlatFriend = 0; iPlatFriend < PlatFriends.Count; ++iPlatFriend)
			{
				PlatFriendData friend = PlatFriends[iPlatFriend];
				if (friend.userID != openId)
				{
					continue;
				}
				return true;
			}

			return false;
		}
    }

	public class SuperRData
	{
		public int code;
		public string msg;
		public Data data;
		public string trace_id;
		public string extends;

		/// <summary>
		/// Always returns an empty string, whatever the field values are.
		/// </summary>
		public override string ToString()
		{
			return "";
		}
	}

	public class Data
	{
		public List<SuperDataItem> list;
	}
	public class SuperDataItem
	{
		public int type;
		public string msg;
		public int game_id;
        public int strategy_id;
    }
	public class AccountData
	{
	    public int ret;
	    public string msg;
	    public string openid;
	    public string uid;
	    public string seq;
	}
}
