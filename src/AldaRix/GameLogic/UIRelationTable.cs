/*
 * Keeps a static map from each MainUI to its relation row, filled from the ConfigVO table on the
 * first lookup. IsRelation uses it to check whether a UI appears in a main UI's RelateUI list.
 */
using System.Collections.Generic;

namespace AldaRix.GameLogic
{
    public class UIRelationTable
    {
        public static bool initialized = false;
        public static Dictionary<int, UIRelationVO> dataDictionary = new Dictionary<int, UIRelationVO>();

        public static void Initialize() {
            Dictionary<int, UIRelationVO> data = ConfigVO<UIRelationVO>.Instance.GetData();
            foreach (KeyValuePair<int, UIRelationVO> item in data) {
                if (item.Value != null) {
                    // Dictionary.Add throws if two rows share a MainUI. Null rows are skipped.
                    dataDictionary.Add(item.Value.MainUI, item.Value);
                }
            }
            initialized = true;
        }

        public static UIRelationVO GetData(int mainUI) {
            // The first query triggers the load, so callers need not call Initialize themselves.
            if (initialized == false) {
                Initialize();
            }
            if (dataDictionary.ContainsKey(mainUI)) {
                return dataDictionary[mainUI];
            }
            // An unknown main UI yields null, which IsRelation reads as no relation.
            return null;
        }

        //根来判断关联界面是否需要保留
        public static bool IsRelation(int mainUI, int relationUI) {
            UIRelationVO vo = GetData(mainUI);
            if (vo != null) {
                int count = vo.RelateUI.Length;
                for (int i = 0; i < count; i++) {
                    if (vo.RelateUI[i] == relationUI) {
                        return true;
                    }
                }
            }
            return false;
        }
    }

}
