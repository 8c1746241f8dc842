/*
 * Shows a temporary banner naming the current map. OnOpen loads the window, takes an optional
 * override name from the first parameter and calls init. init adds one ChangeMapName entry to the
 * vertical box and shows or hides the entry's side decorations. It fills the text and icon from
 * the SettingMapVO of the role's map, then plays the entry's animation. Last, it schedules the
 * window to close after a 5 second delay and asks LeaderAreaModule to recheck the map area.
 */
using AldaRix.GameFramework;
using PELLAREX;
using ZalbeRia;
using AldaRix.GameCore;

namespace AldaRix.GameLogic
{
    public class ChangeMapNameUIView : UIView
    {
        protected internal override void OnOpen(params object[] parameters)
        {
            {
                mMainWindow = PrefabWidget.LoadUI("/Game/UI/MainUI/ChangeMapNameUI");

                AddToViewport();

                string name=null;
                if (parameters != null && parameters.Length !=0)
                {                    
                    // Null or empty parameters leave name null, which later falls back to the
                    // map's own localized name.
                    name = (string)(parameters[0]);
                }

                init(name);
            }
        }

        public void init(string name)
        {
            VerticalBox vertical = mMainWindow.GetWidgetByName("VerticalBox_181") as VerticalBox;

            PrefabWidget btn = PrefabWidget.LoadUI("/Game/UI/MainUI/ChangeMapName");
            vertical.AddChildToVerticalBox(btn, ESlateSizeRule.Automatic, EHorizontalAlignment.HAlign_Fill, EVerticalAlignment.VAlign_Fill);

            TextBlock sideText = btn.GetWidgetByName("TextBlock_1") as TextBlock;
            TMImage midPNval = btn.GetWidgetByName("TMImage_Left") as TMImage;
            TMImage midNVal = btn.GetWidgetByName("TMImage_Right") as TMImage;
            TextBlock mapNameText = btn.GetWidgetByName("Text_ChangeMapName") as TextBlock;
            TMImage mTMImage_MiddleP = btn.GetWidgetByName("_TMImage_MiddleP") as TMImage;
            // Without role data no map lookup happens and the entry keeps its prefab defaults, but
            // the animation, timed close and area check below still run.
            if (Global.Data != null && Global.Data.roleData != null)
            {
                var mapVO = FlatBufferVO<SettingMapVO>.Instance.GetData(Global.Data.roleData.MapCode);
                LeaderSprite Leader = GameInstance.Game.GameScene.Leader;
                // Decorations are hidden only when the map is found, its type is public and the
                // leader is inside a safe region; any other case shows them.
                if (mapVO != null && mapVO.MapType == (int)EM_LINE_MAP_TYPE.ELMT_PUBLIC && Leader.IsInSafeRegion == true)
                {
                    sideText.SetVisibility(false,false);
                    midPNval.SetVisibility(false, false);
                    midNVal.SetVisibility(false, false);
                }
                else
                {
                    sideText.SetVisibility(true, false);
                    midPNval.SetVisibility(true, false);
                    midNVal.SetVisibility(true, false);
                }

                if (mapVO != null)
                {
                    // An empty override is treated like a missing one.
                    if (string.IsNullOrEmpty(name))
                    {
                        mapNameText.text = mapVO.GetName_Language();
                    }
                    else
                    {
                        mapNameText.text = name;
                    }
                    
                    mTMImage_MiddleP.spriteName = mapVO.Icon;
                } 
            }

            btn.PlayUMGAnimationByName("ChangeMapAnim2222", 0f, 1);
      
            // The delay is counted from init, so the close does not wait on the animation's
            // length.
            UIHelper.DelayInvoke(5f, (s, e) =>
            {
                this.CloseWindow();
            });
            ModuleManager.Instance.GetUILogic<LeaderAreaModule>().CheckMapArea();
        }
   

    }
}
