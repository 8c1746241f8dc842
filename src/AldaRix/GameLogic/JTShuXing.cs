/*
 * Fills one attribute row inside a supplied prefab widget, showing an extended property's
 * attribute name, its value against the maximum and a progress bar, all coloured by quality band.
 * The constructor caches child widgets by name, plays the resting lock animation and fills the row
 * through SetValue. Later refreshes call SetValue again. The row's button raises a lock-toggle
 * event from the stored mindex and mlockData, which SetValue keeps current.
 */
using AldaRix.GameFramework;
using Server.Data;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class JTShuXing
    {
        public ProgressBar mProgressBar_Lucky;
        public RichTextBlock mTMText_Title;
        public RichTextBlock mTMTextBlock_Percent;
        public CanvasPanel mCanvasPanel_Lock;
        public TMImage mDi;
        public TMImage mSuo;
        public TMImage mKai;
        public TMImage mSelectImage;
        public TMButton mTMButton_DianJi;
        public PrefabWidget ShiLiJD_Effect;
        /// <summary>
        /// Last lock state applied, where 0 is unlocked and any other value is locked. The click
        /// handler sends its opposite, so it must match what is shown.
        /// </summary>
        public int mlockData;
        public int mindex;
        public PrefabWidget mJTShuXing;
        public PrefabWidget PrefabWidget_JTShuXing
        {
            get { return mJTShuXing; }
            set { mJTShuXing = value; }
        }

        public JTShuXing(PrefabWidget prefabWidget, ExtPropData extPropData, int lockData, int index,
            bool IsBtnClick = true, bool IsAnim = false)
        {
            mJTShuXing = prefabWidget;
            mProgressBar_Lucky = mJTShuXing.GetWidgetByName("_ProgressBar_Lucky") as ProgressBar;
            mTMText_Title = mJTShuXing.GetWidgetByName("_TMText_Title") as RichTextBlock;
            mTMTextBlock_Percent = mJTShuXing.GetWidgetByName("_TMTextBlock_Percent") as RichTextBlock;
            mCanvasPanel_Lock = mJTShuXing.GetWidgetByName("_CanvasPanel_Lock") as CanvasPanel;
            mDi = mJTShuXing.GetWidgetByName("_Di") as TMImage;
            mSuo = mJTShuXing.GetWidgetByName("_Suo") as TMImage;
            mKai = mJTShuXing.GetWidgetByName("_Kai") as TMImage;
            mSelectImage = mJTShuXing.GetWidgetByName("_SelectImage") as TMImage;
            mTMButton_DianJi = mJTShuXing.GetWidgetByName("_TMButton_DianJi") as TMButton;
            ShiLiJD_Effect = mJTShuXing.GetWidgetByName("ShiLiJD_Effect") as PrefabWidget;
            // mlockData gets this same lockData before SetValue runs. SetValue therefore sees no
            // change and skips the transition animation at construction.
            mJTShuXing.PlayUMGAnimationByName(lockData == 0 ? "Unlocked" : "Locked");
            mlockData = lockData;
            SetValue(extPropData, lockData, index, IsBtnClick, false);
            // mindex and mlockData are read at click time, so later SetValue calls retarget the
            // event. For example, mlockData 1 sends 0 and mlockData 0 sends 1.
            mTMButton_DianJi.OnClick = () =>
            {
                UIEventCenter.Instance.Execute(EventType.JingTongAttrLockChange, mindex, mlockData != 0 ? 0 : 1);
            };
            // SetValue above ran with IsAnim false and hid the effect. This block applies the
            // constructor's own IsAnim instead.
            if (mlockData == 0 && IsAnim)
            {
                ShiLiJD_Effect.SetVisibility(true);
                ShiLiJD_Effect.PlayUMGAnimationByName("EnterAnim");
            }
            else
            {
                ShiLiJD_Effect.SetVisibility(false);
            }
        }

        public void SetValue(ExtPropData extPropData, int lockData, int index, bool IsBtnClick = true,
            bool IsAnim = true)
        {
            // If either config lookup fails, the method returns before any widget changes and
            // before mlockData and mindex are updated.
            JingTongAttrVO vo = ConfigVO<JingTongAttrVO>.Instance.GetData(extPropData.PropID);
            if (vo == null)
                return;
            JingTongAttrVO realVO = JingTongAttrVO.GetRealVoByRoleZhuan(vo,
                Global.Data.roleData.Zhuan);
            if (realVO == null)
                return;
            double percentage = JingTongAttrVO.GetRealPercentage(vo, realVO, extPropData.PropValue);
            int quality = JingTongModule.GetAddAttrColor(realVO, (int) percentage);
            string titleText = string.Format(JingTongModule.GetRichTextStr(quality),
                JingTongModule.GetAttrNameByType(realVO.Attrid));
            // The current value uses the base vo and the maximum uses realVO's value at 100,
            // giving "current/max" in the quality's rich text format.
            string percentText = string.Format(JingTongModule.GetRichTextStr(quality),
                JingTongModule.GetShowAddValue(extPropData.PropValue, vo) + "/" +
                JingTongModule.GetShowAddValue(100d, realVO));
            mProgressBar_Lucky.value = (float) percentage/100f;
            mTMText_Title.text = titleText;
            mTMTextBlock_Percent.text = percentText;
            // The panel follows whether the lock feature is open. When the button is not
            // clickable, the branch below overrides this to show it only when lockData is 1.
            mCanvasPanel_Lock.SetVisibility(SystemOpen.IsGongNengOpend(JingTongModule.LockSysOpen), false);
            mSuo.SetVisibility(false);
            mKai.SetVisibility(false);
            // The transition animation plays only when the lock state differs from the stored one.
            if (lockData != mlockData)
            {
                mJTShuXing.PlayUMGAnimationByName(lockData == 0 ? "UnlockAnim" : "LockAnim");
            }
            mlockData = lockData;
            mindex = index;
            if (!IsBtnClick)
            {
                mCanvasPanel_Lock.SetVisibility(lockData == 1, false);
            }
            mTMButton_DianJi.enabled = IsBtnClick;
            if (mlockData == 0 && IsAnim)
            {
                ShiLiJD_Effect.SetVisibility(true);
                ShiLiJD_Effect.PlayUMGAnimationByName("EnterAnim");
            }
            else
            {
                ShiLiJD_Effect.SetVisibility(false);
            }
        }
    }
}
