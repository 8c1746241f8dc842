/*
 * Forwards each view call to a hotfix object created by type name when the wrapper is constructed,
 * so the view's actual behavior lives in the hotfix code. Every method passes its arguments to
 * Invoke under its own name and casts the returned object to bool. A null or non-boolean return
 * from the hotfix method therefore throws at that cast. The wrapper keeps no state beyond that
 * single object, which is shared by all calls.
 */
using Framework.Hotfix;
using Server.Data;
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;
using ProtoBuf.Serializers;
using AldaRix.Network;
using AldaRix;

namespace AldaRix.GameLogic
{
    public class YueLiEntranceUIViewExtend
    {
        private HotfixObject obj;
        public YueLiEntranceUIViewExtend()
        {
            // The string must match the hotfix type name exactly, and it differs from this class's
            // own name.
            obj = HotfixManager.Instance.Instantiate("AldaRix.GameLogic.YueLiEntranceExtend");
        }
        public bool UIOpen(PrefabWidget vPrefab)
        {
            return (bool)obj.Invoke("UIOpen", vPrefab);
        }
        public bool InitYueLiCatalogView(YueLiCatalogView vCatalogView)
        {
            return (bool)obj.Invoke("InitYueLiCatalogView", vCatalogView);
        }

        public bool SetViewState(YueLiViewState viewState)
        {
            return (bool)obj.Invoke("SetViewState", viewState);
        }
        public bool ShowYueLiCatalogView()
        {
            return (bool)obj.Invoke("ShowYueLiCatalogView");
         
        }

        public bool ShowStarAnimation()
        {

            return (bool)obj.Invoke("ShowStarAnimation");
         
        }
        public bool RedDotJiangLiHandler(int type, RedDotItem redDotItem)
        {
            return (bool)obj.Invoke("RedDotJiangLiHandler", type, redDotItem);
          
        }
        public bool OnEntranceUpdate()
        {
            return (bool)obj.Invoke("OnEntranceUpdate");
        }
        public bool OnClickLeftPageButton()
        {
            return (bool)obj.Invoke("OnClickLeftPageButton"); ;
        }
        public bool OnClickRightPageButton()
        {
            return (bool)obj.Invoke("OnClickRightPageButton");
        }

        public bool OnMonsterItemChanged()
        {
            return (bool)obj.Invoke("OnMonsterItemChanged");
        }
        
        public bool SetData(int knowledgeLabelId)
        {
            return (bool)obj.Invoke("SetData", knowledgeLabelId);
           
        }

        public bool UpdateView()
        {
            return (bool)obj.Invoke("UpdateView");
        }
    }

}
