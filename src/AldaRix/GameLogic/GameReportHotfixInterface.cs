/// GameReport
using PELLAREX;
using ZalbeRia;
using AldaRix.GameFramework;


namespace AldaRix.GameLogic
{
    public class GameReportHotfixInterface
    {
        public static void Open(int sceneID, long roleID, string name, int serverID, string content = "", string picList = "")
        {
            // content and picList defaults are filled in at the call site and forwarded with the
            // other four values in parameter order.
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.GameReportModule", "Open", sceneID, roleID, name, serverID, content, picList);
        }
    }
}
