/*
 * Previews a QianNeng level-up from the role's current PotentialLevel to a target level passed in.
 * It lists every property of the two levels with its before and after values. The window closes
 * itself if the parameters, the target's config or the target level are invalid. The one-key
 * button closes the window and asks SkillUIModule to raise the level by the difference.
 */
using System;
using AldaRix.GameFramework;
using PELLAREX;
using Server.Data;
using System.Collections.Generic;

namespace AldaRix.GameLogic
{
    public class QianNengLevelUpTipsView : UIView
    {
        protected internal override void OnOpen(params object[] parameters)
        {
            base.OnOpen(parameters);

            // parameters[0] must be a boxed int target level and parameters[1] a boxed long cost;
            // other boxed types make the casts throw.
            if (parameters == null || parameters.Length < 2)
            {//参数不合法
                CloseWindow();
                return;
            }

            int tragetLevel = (int)parameters[0];
            long costMoney = (long)parameters[1];

            mMainWindow = LoadUI("/Game/UI/Skill/QianNneng_TiSheng");
            AddToViewport();

            var targetLevelData = ConfigVO<QianNengLevelVO>.Instance.GetData(tragetLevel);
            int preLevel = Global.Data.roleData.PotentialLevel;
            // The target must exist in the level table and be above the current level.
            if (targetLevelData == null || tragetLevel <= preLevel)
            {//等级数据不合法
                CloseWindow();
                return;
            }

            // May be null when the current level has no table entry; each previous value then
            // counts as 0.
            var preLevelData = ConfigVO<QianNengLevelVO>.Instance.GetData(preLevel);

            TMButton Close_Btn = mMainWindow.GetWidgetByName("Close_Btn") as TMButton;
            TMButton QuXiao_Btn = mMainWindow.GetWidgetByName("QuXiao_Btn") as TMButton;
            Close_Btn.OnClick = CloseWindow;
            QuXiao_Btn.OnClick = CloseWindow;

            TMButton OneKey_Btn = mMainWindow.GetWidgetByName("OneKey_Btn") as TMButton;
            OneKey_Btn.OnClick = () =>
            {
                CloseWindow();
                // Sends the number of levels to gain, not the target: going from 3 to 7 sends 4.
                ModuleManager.Instance.GetUILogic<SkillUIModule>().SendPotentialLvUp(tragetLevel - preLevel);
            };

            (mMainWindow.GetWidgetByName("DangQianDengJi") as TMTextBlock).text = Global.ToString_Region(preLevel);
            (mMainWindow.GetWidgetByName("ShengJiHouDengJi") as TMTextBlock).text = Global.ToString_Region(tragetLevel);

            VerticalBox VerticalBox_275 = mMainWindow.GetWidgetByName("VerticalBox_275") as VerticalBox;
            VerticalBox_275.ClearChildren();

            // Starts from the current level's properties and appends only IDs that are new at the
            // target, so each ID appears once.
            List<int> propIdsList = new List<int>();
            if (preLevelData != null)
                propIdsList.AddRange(preLevelData.PropertyIDList);

            for (int i = 0; i < targetLevelData.PropertyIDList.Count; i++)
            {//只有新属性加入
                if (!propIdsList.Contains(targetLevelData.PropertyIDList[i]))
                    propIdsList.Add(targetLevelData.PropertyIDList[i]);
            }

            if (propIdsList.Count > 1)
            {//按属性自然顺序排序
                propIdsList.Sort(delegate (int a, int b)
                {
                    // Comparing by a - b sorts the IDs in ascending order.
                    return a - b;
                });
            }

            for (int propIndex = 0; propIndex < propIdsList.Count; propIndex++)
            {
                var item = new ZhuanJingLieBiaoItem();
                VerticalBox_275.AddChild(item.widget);

                double preValue;
                if (preLevelData == null || !preLevelData.PropertyDic.TryGetValue(propIdsList[propIndex], out preValue))
                    preValue = 0;
                double newValue;
                if (!targetLevelData.PropertyDic.TryGetValue(propIdsList[propIndex], out newValue))
                    newValue = 0;

                // A property absent at the target, or unchanged, shows only its current value;
                // otherwise the row shows both values.
                if (newValue == 0 || newValue == preValue)
                    item.SetShuXing(propIdsList[propIndex], preValue);
                else
                    item.SetShuXing(propIdsList[propIndex], preValue, newValue);
            }
        }
    }
}
