// Stands in for the platform SDK's directory service (TDir), which hands the server list tree to
// the client. With no SDK behind it the directory answers at once with no servers and no categories.
using System;
using ZalbeRia.MSDK;

namespace AldaRix.SDKManagement
{
    public class TDirService : IServerListService
    {
        public override void Update()
        {
        }

        public override void StopService()
        {
        }

        public override bool QueryAllServerData(int treeId, Action<ServerListRespondArgs> respondCallback, bool needRecommend)
        {
            if (respondCallback != null)
                respondCallback(new ServerListRespondArgs());
            return true;
        }

        public override bool QuerySingleServerData(int treeId, int serverId, Action<ServerListRespondArgs> respondCallback)
        {
            if (respondCallback != null)
                respondCallback(new ServerListRespondArgs());
            return true;
        }

        public static TMServerNodeInfo InternalTDirNodeToTMCategory(TDirBaseNode node)
        {
            return new TMServerNodeInfo();
        }

        public static TMServerLeafInfo InternalTDirNodeToTMServer(TDirServerNode node)
        {
            return new TMServerLeafInfo();
        }
    }
}
