/*
 * Runtime requests and state queries go to the AldaRix.GameLogic.ParallelModule instance through
 * InvokeModuleMethod. Per-map configuration questions go to ParallelVO through InvokeModuleStatic.
 * Several members default mapInstID or mapCode to 0 when the caller omits it.
 */
using Server.Data;
namespace AldaRix.GameLogic
{
	public class ParallelGameInterface
	{
		public static void RequestCMD_PARALLEL_CHANGE(int mapInstID)
		{
			HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.ParallelModule", "RequestCMD_PARALLEL_CHANGE", new object[]
			{
				mapInstID
			});
		}
		public static void RequestCMD_PARALLEL_INFO(int mapCode = 0)
		{
			HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.ParallelModule", "RequestCMD_PARALLEL_INFO", new object[]
			{
				mapCode
			});
		}
		public static bool GetIsNeedShowParallerUI(int mapCode)
		{
			return (bool)HotfixGameInterface.InvokeModuleStatic("ParallelVO", "GetIsNeedShowParallerUI", new object[]
			{
				mapCode
			});
		}
		public static void SetIsShowLoadingBar(bool isShow, int mapInstID)
		{
			HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.ParallelModule", "SetIsShowLoadingBar", new object[]
			{
				isShow,
				mapInstID
			});
		}
		public static void SetMapCodeAndInstID(int mapcod, int instId)
		{
			HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.ParallelModule", "SetMapCodeAndInstID", new object[]
			{
				mapcod,
				instId
			});
		}
		public static bool IsPVPParallel(int mapInstID = 0)
		{
			return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.ParallelModule", "IsPVPParallel", new object[]
			{
				mapInstID
			});
		}
		public static int GetPVPParallelCount()
		{
			// The int cast unboxes, so the module must return a boxed int. A boxed long or null
			// throws.
			return (int)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.ParallelModule", "GetPVPParallelCount");
		}
		public static string GetParallelName(int mapInstID = 0)
		{
			// ToString is called on the result, so a null result throws a NullReferenceException.
			// A non-string result yields its own text form.
			return HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.ParallelModule", "GetParallelName", new object[]
			{
				mapInstID
			}).ToString();
		}
		public static ParallelData GetParallelData(int mapInstID = 0)
		{
			// Casts the result to ParallelData from Server.Data, and a null result comes back as
			// null.
			return (ParallelData)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.ParallelModule", "GetParallelData", new object[]
			{
				mapInstID
			});
		}
		public static bool MapHavePVPLine(int mapCode)
		{
			return (bool)HotfixGameInterface.InvokeModuleStatic("ParallelVO", "MapHavePVPLine", new object[]
			{
				mapCode
			});
		}
		public static int GetOneNormalLine()
		{
			return (int)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.ParallelModule", "GetOneNormalLine");
		}
		public static int GetPVPLine(string mapInstID)
		{
			// Unlike the other members, this takes mapInstID as a string and sends it as a string.
			return (int)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.ParallelModule", "GetPVPLine", new object[]
			{
				mapInstID
			});
		}
	}
}
