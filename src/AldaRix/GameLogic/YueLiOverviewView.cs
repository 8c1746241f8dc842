/*
 * Shows two attribute totals in one popup. The first sums, per attribute id, the monster
 * attributes that YueLiEntryData calculates for every KnowledgeLabelVO entry. The second sums the
 * attribute pairs of every obtained type-2 reward, counting both the normal and the advanced
 * reward of each milestone. Each total is shown through a YueLi_ShuXingItem, which displays its
 * empty-state text when nothing was summed.
 */
using System.Collections.Generic;
using ZalbeRia;
using AldaRix.GameFramework;
using Server.Data;
using PELLAREX;

namespace AldaRix.GameLogic 
{
    public  class YueLiOverviewView : UIView
    {
        public const string UI_PATH = "/Game/UI/YueLi/JiangLi/YueLi_ShuXing";
        public TMGridCanvasPanel mPropertyGrid;
        public TMButton mCloseBtn;

        public YueLiEntryModule mEntryModule;
        public JiangLiModule mJLModlue;

        protected internal override void OnOpen(params object[] parameters)
        {
            // GetUILogic is used here, not OpenUILogic, so both modules are read as they already
            // are.
            mJLModlue = ModuleManager.Instance.GetUILogic<JiangLiModule>();
            mEntryModule = ModuleManager.Instance.GetUILogic<YueLiEntryModule>();
            mMainWindow = LoadUI(GetUIPath());
            AddToViewport();

            mPropertyGrid = mMainWindow.GetWidgetByName("TMGridCanvasPanel_199") as TMGridCanvasPanel;
            mCloseBtn     = mMainWindow.GetWidgetByName("CloseButton") as TMButton;

            // Pre-existing grid children are removed so the popup holds only the two blocks
            // InitPanel adds.
            mPropertyGrid.ClearChildren();
            mCloseBtn.OnClick = CloseWindow;
            InitPanel();
        }
        
        public override string GetUIPath()
        {
           return UI_PATH;
        }

        /// <summary>
        /// Collects both dictionaries completely before building the blocks, then adds the label
        /// totals first and the reward totals second.
        /// </summary>
        private void InitPanel()
        {
            YueLiEntryData entryData = mEntryModule.GetData();
            Dictionary<int, float> attributeDict = new Dictionary<int, float>();
            foreach (KeyValuePair<int, KnowledgeLabelVO> kvp in ConfigVO<KnowledgeLabelVO>.Instance.GetData())
            {
                KnowledgeLabelVO data = kvp.Value;
                List<YueLiAttributeData> attrList = entryData.CalculateLabelMonsterAttributeData(data.ID);
                Debug.LogWarning("KnowledgeLabelVO : " + data.ID);
                for (int i = 0; i < attrList.Count; i++)
                {
                    YueLiAttributeData attr = attrList[i];
                    AddToDict(attributeDict, attr.id, (float)attr.value);
                }
            }

            JiangLiData jlData = mJLModlue.GetData();
            Dictionary<int, float> overAttrDict = new Dictionary<int, float>();
            for (int i = 0; i < jlData.listItemDataList.Count; i++)
            {
                JiangLiListItemData data = jlData.listItemDataList[i];
                JiangLiItemData normalItem = data.normalItemData;
                // Only obtained rewards of type 2 contribute, and a reward with no paramPairArray
                // adds nothing.
                if (normalItem.type == 2 && normalItem.isObtained == true)
                {
                    if (normalItem.paramPairArray != null) {
                        for (int j = 0; j < normalItem.paramPairArray.Length; j++)
                        {
                            var kvp = normalItem.paramPairArray[j];
                            AddToDict(overAttrDict, kvp.Key, kvp.Value);
                        }
                    }
                }
                JiangLiItemData advanceItem = data.advanceItemData;
                if (advanceItem.type == 2 && advanceItem.isObtained == true)
                {
                    if (advanceItem.paramPairArray != null){
                        for (int j = 0; j < advanceItem.paramPairArray.Length; j++)
                        {
                            var kvp = advanceItem.paramPairArray[j];
                            AddToDict(overAttrDict, kvp.Key, kvp.Value);
                        }
                    }
                }
            }
            
            // Each block gets its title, description and empty-state text from language keys, plus
            // the matching dictionary.
            YueLi_ShuXingItem ShuXingItem = new YueLi_ShuXingItem();
            ShuXingItem.Init(Global.GetLang("Knowledge26") ,Global.GetLang("Knowledge27") , Global.GetLang("Knowledge30"), attributeDict);

            YueLi_ShuXingItem ShuXingItem2 = new YueLi_ShuXingItem();
            ShuXingItem2.Init(Global.GetLang("Knowledge28") ,Global.GetLang("Knowledge29") , Global.GetLang("Knowledge31"),overAttrDict);

            mPropertyGrid.AddChildToReposition(ShuXingItem.MainWidget,true);
            mPropertyGrid.AddChildToReposition(ShuXingItem2.MainWidget,true);
        }

        /// <summary>
        /// Accumulates per key: adding 10 and then 2.5 under key 5 leaves 12.5.
        /// </summary>
        public void AddToDict(Dictionary<int, float> dict, int key, float value)
        {
            if (dict.ContainsKey(key))
            {
                dict[key] += value;
            }
            else
            {
                dict.Add(key, value);
            }
        }

        protected override void OnClose()
        {
            
        }
    }
}
