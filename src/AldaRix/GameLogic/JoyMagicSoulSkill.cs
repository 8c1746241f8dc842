/*
 * Drives one pet skill button on a prefab, with a timed switch cooldown. The constructor binds the
 * button, the cooldown overlay and three switch slots. It also hides the drag and stick widgets
 * and the whole prefab, then wires the click. A click opens the pet formation window when no pet
 * is fighting; otherwise it requests a switch through SkillUIModule unless a cooldown is running.
 * A positive SwitchEndTime marks a running cooldown, and Update turns the time left into the
 * overlay alpha and countdown text, then clears SwitchEndTime when it runs out.
 */
using AldaRix.GameFramework;
using Server.Data;
using System.Collections.Generic;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class JoyMagicSoulSkill
    {
        public PrefabWidget MainPrefab;

        public TMImage TMImage_DiKuang;
        public TMImage TMImage_DiKuang2;
        public TMImage TMImage_Add;
        public TMImage TMImage_Icon;
        public TMButton mButton;
        public Image Image_CD;
        public TMTextBlock TMText_CDText;
        public Widget TMImage_DianDi;
        public Widget HBox_Sel;

        public List<PrefabWidget> Prefab_S = new List<PrefabWidget>();
        public List<TMImage> TMImage_S = new List<TMImage>();
        public List<TMImage> TMImage_SBG = new List<TMImage>();
        public List<Widget> Widget_S_Sel = new List<Widget>();

        /// <summary>
        /// End of the switch cooldown in the time base of Global.GetCorrectLocalTime; 0 means no
        /// cooldown, and both the click handler and Update test for a positive value.
        /// </summary>
        public long SwitchEndTime = 0;

        /// <summary>
        /// Loaded lazily from the FairySkillCD config entry on first read. The -1 in mSwitchCD
        /// marks it as not yet loaded, so a configured value below 0 would be read again on every
        /// access.
        /// </summary>
        public int SwitchCD
        {
            get
            {
                if (mSwitchCD < 0)
                    mSwitchCD = UnifiedConfig.SpecialPara.GetIntData("FairySkillCD");
                return mSwitchCD;
            }
        }
        public int mSwitchCD = -1;
        public int CurrentIndex = 0;
        public int[] MagicSoulCD = new int[3];
        public int[] CurMagicSoulID = new int[3];

        public JoyMagicSoulSkill(PrefabWidget prefab)
        {
            MainPrefab = prefab;
            TMImage_DiKuang2 = prefab.GetWidgetByName("DiKuang_1") as TMImage;
            TMImage_DiKuang = prefab.GetWidgetByName("DiKuang") as TMImage;
            TMImage_Add = prefab.GetWidgetByName("TianJia") as TMImage;
            TMImage_Icon = prefab.GetWidgetByName("TMImage_PetIcon") as TMImage;

            mButton = prefab.GetWidgetByName("TMButton_Button") as TMButton;
            Image_CD = prefab.GetWidgetByName("Image_CD") as Image;
            Image_CD.SetMaterialProperty("isCircle", 0);
            TMText_CDText = prefab.GetWidgetByName("Text_CD") as TMTextBlock;
            TMText_CDText.SetVisibility(true);
            TMText_CDText.text = "";
            TMImage_DianDi = prefab.GetWidgetByName("TMImage_DianDi");
            HBox_Sel = prefab.GetWidgetByName("HBox_Sel");

            // Three switch slots are expected; a missing PetSkillIconQieHuan_ prefab leaves one
            // null and the lookup inside it throws.
            for (int i = 0; i < 3; i++)
            {
                var one = prefab.GetWidgetByName("PetSkillIconQieHuan_" + i) as PrefabWidget;
                Prefab_S.Add(one);
                TMImage_S.Add(one.GetWidgetByName("Dou") as TMImage);
                TMImage_SBG.Add(one.GetWidgetByName("Di") as TMImage);
                Widget_S_Sel.Add(one.GetWidgetByName("T_KeQieHuan"));
            }

            var ppp = prefab.GetWidgetByName("TMImage_Drag");
            ppp.SetVisibility(false);
            ppp = prefab.GetWidgetByName("TMImage_Stick");
            ppp.SetVisibility(false);
            ppp = prefab.GetWidgetByName("TMImage_StickBG");
            ppp.SetVisibility(false);
            ppp = prefab.GetWidgetByName("TMImage_StickRedBG");
            ppp.SetVisibility(false);
            // DiKuang_1 is the same widget stored in TMImage_DiKuang2, so it also starts hidden.
            ppp = prefab.GetWidgetByName("DiKuang_1");
            ppp.SetVisibility(false);

            MainPrefab.SetVisibility(false);

            mButton.SetVisibility(true, false, true);
            mButton.OnClick = () =>
            {
                // With the pet system not open, the click does nothing.
                if (SystemOpen.IsGongNengOpend(SystemOpenID.Pet, false))
                {
                    if (Global.Data.FightingPetList == null || Global.Data.FightingPetList.Count == 0)
                        UIViewManager.Instance.OpenWindow(UIViewID.PetFormation, true);
                    else
                    {
                        // A click during a running cooldown is dropped, not queued.
                        if (SwitchEndTime > 0)
                            return;
                        SkillUIModule.PetSkillSwitch();
                    }
                }
            };

            Init();
        }

        public void Init()
        {

        }

        public void SetEmpty()
        {
            SwitchEndTime = 0;
            Image_CD.SetVisibility(false);
            TMImage_DiKuang.SetVisibility(false);
            Image_CD.SetVisibility(false);
            TMImage_DiKuang.SetVisibility(false);
            TMImage_DiKuang2.SetVisibility(false);
            TMImage_Icon.SetVisibility(false);
            TMImage_Add.SetVisibility(true);
            MainPrefab.SetVisibility(false);
            HBox_Sel.SetVisibility(false);
            TMImage_DianDi.SetVisibility(false);
        }

        public void Update()
        {
            if (SwitchEndTime > 0)
            {
                // The countdown treats dur as milliseconds, and per is the share of SwitchCD still
                // left. With SwitchCD 30000 and 15000 left, the alpha is 0.5 and the text shows
                // 15. With 4200 left, the text shows 4.2, using one decimal below ten seconds.
                var dur = (SwitchEndTime - Global.GetCorrectLocalTime());
                var per = dur * 1.0f / SwitchCD;
                // Once the end time passes, the overlay alpha becomes 0 and SwitchEndTime is
                // cleared, so later calls skip this block.
                if (per <= 0)
                {
                    per = 0;
                    SwitchEndTime = 0;
                    TMText_CDText.text = "";
                }
                else
                {
                    if (dur < 10 * 1000)
                        TMText_CDText.text = (dur / 1000f).ToString("0.0");
                    else
                        TMText_CDText.text = (dur / 1000).ToString();
                }
                Image_CD.SetMaterialProperty("Alpha", per);
            }
        }
    }
}
