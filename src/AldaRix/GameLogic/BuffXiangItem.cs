/*
 * Builds one row of a buff detail list: a prefab holding a name label, a description, a nested
 * icon widget and a remaining-time label. Either constructor binds the four named children. Init
 * then fills them from a BuffData through its config entry, picking the description text by buff
 * kind and the time text by duration type. The owning view reads EndTime and LastResTime and
 * pushes new countdown text through SetResTime.
 */
using Server.Data;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class BuffXiangItem
    {
        public TMTextBlock mTMText;
        public RichTextBlock mRichTextBlock_56;
        public PrefabWidget mBuffIcon;
        public RichTextBlock mRichTextBlock_Time;
        public PrefabWidget mMainWidget;
        public PrefabWidget MainWidget { get => mMainWidget; set => mMainWidget = value; }
        public BuffData mData;
        /// <summary>
        /// Absolute end time in milliseconds, truncated to int from EndMiliseconds; the owning view
        /// subtracts the current millisecond clock from it.
        /// </summary>
        public int mEndTime;
        public int EndTime { get => mEndTime; }
        public int mLastResTime;
        public int LastResTime { get => mLastResTime; set => mLastResTime = value; }
        public int mBuffID;
        public int BuffID { get => mBuffID; }
        public string SetResTime { set => mRichTextBlock_Time.text = value; }
        public BuffDurType mDurType;
        public BuffDurType DurType { get => mDurType; }
        public BuffXiangItem()
        {
            mMainWidget = PrefabWidget.LoadUI("/Game/UI/Buff/BuffXiangItem");
            mTMText = mMainWidget.GetWidgetByName("_TMText") as TMTextBlock;
            mRichTextBlock_56 = mMainWidget.GetWidgetByName("_RichTextBlock_56") as RichTextBlock;
            mBuffIcon = mMainWidget.GetWidgetByName("_BuffIcon") as PrefabWidget;
            mRichTextBlock_Time = mMainWidget.GetWidgetByName("_RichTextBlock_Time") as RichTextBlock;
        }
        /// <summary>
        /// Wraps an existing widget instead of loading the prefab; the widget must contain the same
        /// four named children.
        /// </summary>
        public BuffXiangItem(PrefabWidget ItemWidget)
        {
            mMainWidget = ItemWidget;
            mTMText = mMainWidget.GetWidgetByName("_TMText") as TMTextBlock;
            mRichTextBlock_56 = mMainWidget.GetWidgetByName("_RichTextBlock_56") as RichTextBlock;
            mBuffIcon = mMainWidget.GetWidgetByName("_BuffIcon") as PrefabWidget;
            mRichTextBlock_Time = mMainWidget.GetWidgetByName("_RichTextBlock_Time") as RichTextBlock;
        }
        public void Init(BuffData bData)
        {
            var bi = ConfigBuffInfo.GetBuffInfo(bData);
            // A buff with no config entry leaves every field and label as it was.
            if (bi != null)
            {
                mData = bData;
                mBuffID = mData.BuffID;
                mTMText.text = bi.GetName_language();
                // Experience buffs show a tooltip filled with level-limit data; all others show
                // the tip text for the buff's current level.
                if (IsExpBuff(mBuffID))
                    mRichTextBlock_56.text = GetExpBuffDes(bi);
                else
                    mRichTextBlock_56.text = bi.GetBuffTipStr(bData.BuffLevel);

                var biicon = new BuffIconItem(mBuffIcon);
                mDurType = UIBuffModule.GetBuffDurType(bData);
                biicon.Init(UIBuffModule.ICON_PATH + bi.GetBuffIcon(), mData.LayerCnt, mData.EndMiliseconds, mDurType);
                mEndTime = (int)mData.EndMiliseconds;
                // Seeded from RemainTime; the view later overwrites it with whole seconds left, so
                // it can skip label updates when the value has not changed.
                mLastResTime = (int)mData.RemainTime;
                // Only TimeDur buffs get a formatted countdown; other duration types show a fixed
                // localized string.
                mRichTextBlock_Time.text = (mDurType == BuffDurType.TimeDur) ? UIHelper.FormatDHMS(mLastResTime) : AldaRix.GameFramework.Global.GetLang("STR_101851");
            }
        }
        /// <summary>
        /// 判断是否是经验buff
        /// </summary>
        /// <param name="buffId">buffId</param>
        /// <returns>是否是经验buff</returns>
        public bool IsExpBuff(int buffId)
        {
            // Non-positive ids are rejected before config is read; otherwise a linear search, e.g.
            // id 3001 against {3001, 3002} matches on the first element.
            if (buffId <= 0) return false;
            var expBuffIds = UnifiedConfig.SpecialPara.GetIntArrData("ExpBuffID");
            for (int i = 0; i < expBuffIds.Length; i++)
            {
                if (buffId == expBuffIds[i])
                {
                    return true;
                }
            }
            return false;
        }        
        /// <summary>
        /// 创建经验buff描述
        /// </summary>
        /// <param name="bivo">buff数据</param>
        public string GetExpBuffDes(BuffInfoVO bivo)
        {
            var limitData = EraHotfixGameInterface.GetLevelLimitData();
            if (limitData != null)
            {                
                // The tooltip template takes the current level as {0} and the required day count
                // as {1}.
                return string.Format(bivo.GetBuffTooltips_language(), limitData.CurLevel, limitData.NeedDay);                
            }
            return "";
        }
        public void Clear()
        {
            // Only the data reference is dropped; widget references and cached times stay set.
            mData = null;
        }
    }
}
