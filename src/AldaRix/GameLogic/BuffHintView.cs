/*
 * Popup shown for a reached equipment suit bonus. OnOpen loads the tips layout, caches its widgets
 * and wires the close and go-to buttons. It then takes parameters[0] as a forge type and
 * parameters[1] as an id. SetForgeSuitInfo switches on that type to one of five setters. Each
 * setter sets an icon sprite and a localized title, and fills the achievement text only when the
 * id resolves to a record. GoToSuitUI_Evt switches on the same type to open the matching forge
 * screen, then closes this popup.
 */
using ZalbeRia;
using AldaRix.GameFramework;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class BuffHintView : UIView
    {
        private TMImage imgClose; //黑布遮照
        private VerticalBox box;
        private TextBlock mCondition_Text; // 前往追加相关技能
        private TMButton mCloseBtn; // 关闭事件
        private int mCloseCd = 0;
        private float mUIInitTime = 0;
        private CanvasPanel mZhuiJiaSkillCanvas; // 追加技能UI显示
        private TMButton mTMButton_GoTo; // 前往UI
        private TMImage mSuitIcon_Image;
        private RichTextBlock mDaChengTiShi_Text;//达成提示文本
        private TMTextBlock mSuitTitle;
        protected internal override void OnOpen(params object[] parameters)
        {
            mCloseCd = UnifiedConfig.SpecialPara.GetIntData("EquipSuitCloseCD");
            mUIInitTime = Time.milliseconds;
            mMainWindow = LoadUI("/Game/UI/Equip/TiaoZaoZhuangJiaCheng_Tips", true,false);
            box = mMainWindow.GetWidgetByName("VerticalBox_MaxBaseAttribute") as VerticalBox;
            imgClose = mMainWindow.GetWidgetByName("TMImage_Close") as TMImage;
            mCondition_Text = mMainWindow.GetWidgetByName("Condition_Text") as TextBlock;
            mCloseBtn = mMainWindow.GetWidgetByName("TMButton_Close") as TMButton;
            mZhuiJiaSkillCanvas = mMainWindow.GetWidgetByName("CanvasPanel_318") as CanvasPanel;
            mTMButton_GoTo = mMainWindow.GetWidgetByName("TMButton_GoTo") as TMButton;
            mSuitIcon_Image = mMainWindow.GetWidgetByName("TMImage_166") as TMImage;
            // The canvas is used without a null check, so the layout must contain a widget of this
            // name and type.
            mZhuiJiaSkillCanvas.SetVisibility(false, false, false);
            mSuitTitle = mMainWindow.GetWidgetByName("TMTextBlock_251") as TMTextBlock;
            mDaChengTiShi_Text = mMainWindow.GetWidgetByName("DaChengTiShi_Text") as RichTextBlock;
            AddToViewport();
            mCloseBtn.OnClick = () => {
                CloseWindow();
            };
            // An empty handler is attached to the backdrop, so clicking it does not close the
            // popup.
            imgClose.OnClick = (Widget s) =>
            {
            };
            // Both parameters are unboxed to int. Callers must pass at least two boxed ints, or
            // these lines throw. Both values are captured by the go-to handler below.
            int type = (int)parameters[0];
            int buffID = (int)parameters[1];
            mTMButton_GoTo.OnClick = () => {

                GoToSuitUI_Evt(type, buffID);
            };
            SetForgeSuitInfo(type,buffID);
        }

        /// <summary>
        /// 设置套装信息
        /// </summary>
        /// <param name="vType">类型</param>
        /// <param name="vBuffID">buff ID</param>
        private void SetForgeSuitInfo(int vType, int vBuffID)
        {
            // The int is cast straight to EForgeType. A value matching none of the five cases sets
            // nothing, so the icon, title and text keep the layout's contents.
            switch ((EForgeType)vType)
            {
                case EForgeType.EQiangHua:
                    {
                        SetQiangHuaInfo(vBuffID);                        
                    }
                    break;
                case EForgeType.EZhuiJia:
                    {
                        SetZhuiJiaInfo(vBuffID);
                    }
                    break;
                case EForgeType.EGem:
                    {
                        SetGemInfo(vBuffID);
                    }
                    break;
                case EForgeType.EExcellent:
                    {
                        SetExcellentInfo(vBuffID);
                    }
                    break;
                case EForgeType.EElementGem:
                    {
                        SetElementGemInfo(vBuffID);
                    }
                    break; 
            }
        }

        /// <summary>
        /// 跳转至套装界面
        /// </summary>
        /// <param name="vType"></param>
        /// <param name="vBuffID"></param>
        public void GoToSuitUI_Evt(int vType, int vBuffID)
        {
            // Uses the same type mapping as SetForgeSuitInfo. An unmatched type opens nothing, but
            // the popup still closes below.
            switch ((EForgeType)vType)
            {
                case EForgeType.EQiangHua:
                    {
                        EquipForgeHotfixGameInterface.OpenQiangHua(vBuffID);
                    }
                    break;
                case EForgeType.EZhuiJia:
                    {
                        EquipForgeHotfixGameInterface.OpenZhuiJiaUiView(vBuffID);
                    }
                    break;
                case EForgeType.EGem:
                    {
                        EquipForgeHotfixGameInterface.OpenGemUiView(vBuffID);
                    }
                    break;
                case EForgeType.EExcellent:
                    {
                        // The excellent type is opened through AdvanceModule, unlike the other
                        // four, which go through EquipForgeHotfixGameInterface.
                        AdvanceModule.OpenExcellentUiView(vBuffID);
                    }
                    break;
                case EForgeType.EElementGem:
                {
                    EquipForgeHotfixGameInterface.OpenElementGemUiView(vBuffID);
                }
                    break;    
            }
            // Runs after the target screen is opened, so this popup closes whether or not a case
            // matched.
            CloseWindow();
        }
        
        /// <summary>
        /// 设置强化信息
        /// </summary>
        /// <param name="vBuffID"></param>
        private void SetQiangHuaInfo(int vBuffID)
        {
            // Each setter uses its own pair of keys: the image key EquipSuitImage1 to 4 and the
            // title key EquipSuitText6 to 10. The element gem setter is the exception and reuses
            // EquipSuitImage3.
            mSuitIcon_Image.SetSprite( UnifiedConfig.SpecialPara.GetStringData("EquipSuitImage1"), true, false, 1);
            mSuitTitle.text = Global.GetLang("EquipSuitText6");
            var vQiangHuaBuffVO = ConfigVO<CQQiangHuaBuffVO>.Instance.GetData(vBuffID);
            if (vQiangHuaBuffVO != null)
            {
                // The EquipSuitText1 pattern is shared by all five setters, and only its argument
                // differs per type. If no record exists for the id, the text is left as loaded.
                mDaChengTiShi_Text.text = string.Format(Global.GetLang("EquipSuitText1"),vQiangHuaBuffVO.Show_Value);
            }
        }

        /// <summary>
        /// 设置追加信息
        /// </summary>
        /// <param name="vBuffID"></param>
        private void SetZhuiJiaInfo(int vBuffID)
        {
            mSuitIcon_Image.SetSprite( UnifiedConfig.SpecialPara.GetStringData("EquipSuitImage2"), true, false, 1);

            mSuitTitle.text = Global.GetLang("EquipSuitText7");
            var vZhuiJiaBuffVO = ConfigVO<ZhuiJiaBuffVO>.Instance.GetData(vBuffID);
            if (vZhuiJiaBuffVO != null)
            {
                mDaChengTiShi_Text.text = string.Format(Global.GetLang("EquipSuitText1"), vZhuiJiaBuffVO.GetText_Language());
            }
        }

        /// <summary>
        /// 设置宝石信息
        /// </summary>
        /// <param name="vBuffID"></param>
        private void SetGemInfo(int vBuffID)
        {
            mSuitIcon_Image.SetSprite( UnifiedConfig.SpecialPara.GetStringData("EquipSuitImage3"), true, false, 1);

            mSuitTitle.text = Global.GetLang("EquipSuitText8");
            var vGemStoneAttributeVO = ConfigVO<GemStoneAttributeVO>.Instance.GetData(vBuffID);
            if (vGemStoneAttributeVO != null)
            {
                mDaChengTiShi_Text.text = string.Format(Global.GetLang("EquipSuitText1"), vGemStoneAttributeVO.Text);
            }
        }

        /// <summary>
        /// 设置卓越进阶信息
        /// </summary>
        /// <param name="vBuffID"></param>
        private void SetExcellentInfo(int vBuffID)
        {
            mSuitIcon_Image.SetSprite(UnifiedConfig.SpecialPara.GetStringData("EquipSuitImage4"), true, false, 1);
            mSuitTitle.text = Global.GetLang("EquipSuitText9");
            // For this type the id is looked up as an excellent level through ExcellentSuitVO, not
            // through a ConfigVO table.
            var vExcellentSuitVO = ExcellentSuitVO.GeSuitVoByExcellentLv(vBuffID);
            if (vExcellentSuitVO != null)
            {
                mDaChengTiShi_Text.text = string.Format(Global.GetLang("EquipSuitText1"),
                vExcellentSuitVO.GetDescribeText_Language());
            }
        }
        /// <summary>
        /// 设置元素宝石信息
        /// </summary>
        /// <param name="vBuffID"></param>
        private void SetElementGemInfo(int vBuffID)
        {
            // Same icon key as the gem setter, but a different title key (EquipSuitText10).
            mSuitIcon_Image.SetSprite( UnifiedConfig.SpecialPara.GetStringData("EquipSuitImage3"), true, false, 1);

            mSuitTitle.text = Global.GetLang("EquipSuitText10");
            var vElementGemVO = ConfigVO<ElementGemStoneAttributeVO>.Instance.GetData(vBuffID);
            if (vElementGemVO != null)
            {
                mDaChengTiShi_Text.text = string.Format(Global.GetLang("EquipSuitText1"), vElementGemVO.Text);
            }
        }

    }
}
