/*
 * Shows the result of replacing an item's excellent properties. A grid lists each new property,
 * marks whether it was raised or newly added compared with the old set, and animates its number
 * from the old value to the new one. Show opens the view through UIViewManager with the item id
 * and the old and new dictionaries. OnOpen loads the prefab, binds widgets in InitComponent, then
 * Init builds one row per new property and collects a TweenPropertyRichTextUI for each animated
 * row. OnUpdate advances those tweens every frame until OnClose drops them.
 */
using System.Collections.Generic;
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;
using System;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 替换卓越属性界面
    /// </summary>
    public class AdvanceZhuoYuePropReplaceFinishUIView : UIView
    {
        private TMButton mbg_rect;
        private TMGridCanvasPanel mTMGridCanvasPanel_183;//TMGridCanvasPanel_183
        /// <summary>
        /// Init fills this with one entry per row whose number animates; OnUpdate steps each entry
        /// and OnClose clears the list.
        /// </summary>
        public List<TweenPropertyRichTextUI> listTweenNumber;

        /// <summary>
        /// Database id of the item whose properties were replaced. It is set from the first open
        /// parameter, and Init uses it to look up the goods data and suit id.
        /// </summary>
        public long main_dbid; 

        /// <summary>
        /// 界面打开时被调用
        /// </summary>
        /// <param name="parameters"></param>
        protected internal override void OnOpen(params object[] parameters)
        {
            // InitComponent looks widgets up by name, so the window must be loaded and added to
            // the viewport before it runs.
            mMainWindow = this.LoadUI(GetUIPath());
            AddToViewport();

            InitComponent();
            
            // The list is created before Init runs, because Init adds tweens to it.
            listTweenNumber = new List<TweenPropertyRichTextUI>();

            Dictionary<long, double> dictOldProperty = null ;
            Dictionary<long, double> dictNewProperty = null;
            // All three parameters are needed; with fewer, both dictionaries stay null and Init
            // only clears the grid. The first parameter must be a boxed long or the cast throws,
            // and either dictionary becomes null if it is passed as another type.
            if (parameters != null && parameters.Length > 2)
            {
                main_dbid = (long)parameters[0];
                dictOldProperty = parameters[1] as Dictionary<long, double>;
                dictNewProperty = parameters[2] as Dictionary<long, double>;
                
            }

            Init(dictOldProperty, dictNewProperty);

            AldaRix.GameFramework.Global.OpenEmptyBlockUIView();
        }

        //得到Path
        public override string GetUIPath()
        {
            return "/Game/UI/Advance/ShuXingTiHuanChengGong";
        }

        //初始化组件
        public void InitComponent()
        {
            mbg_rect = mMainWindow.GetWidgetByName("TMButton_Back") as TMButton;
            mbg_rect.OnClick = () => { CloseWindow(); };

            mTMGridCanvasPanel_183 = mMainWindow.GetWidgetByName("TMGridCanvasPanel_183") as TMGridCanvasPanel;//TMGridCanvasPanel_183
            mTMGridCanvasPanel_183.ClearChildren();
        }

        
        /// <summary>
        /// 初始化界面关联游戏逻辑数据
        /// </summary>
        public void Init(Dictionary<long, double> dictOldProperty, Dictionary<long, double> dictNewProperty)
        {
            // Clearing first means a second call to Init replaces the rows instead of appending to
            // them.
            mTMGridCanvasPanel_183.ClearChildren();

            // An empty new set or a null old set leaves the grid empty. An empty but non-null old
            // set is accepted, and then every new property counts as newly added.
            if (dictNewProperty == null || dictNewProperty.Count <= 0 || dictOldProperty == null)
            {
                return;
            }

            Server.Data.GoodsData goodsData = AdvanceModule.GetGoodsDataById(main_dbid);

            var goodVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);

            // The suit id is combined with each property key to find that property's config row.
            int suitId = goodVO.NewSuitID;

            //先拿所有的属性 看看哪些属性新旧不一样。记录下来
            //然后只取新的属性 数值在更新 继续更新 从老的更新到新的

            using (Dictionary<long, double>.Enumerator enumerator = dictNewProperty.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    long key = enumerator.Current.Key;
                    double value = enumerator.Current.Value;

                    ExcellentPropVO excellentPropVO = ExcellentPropVO.GetVoByGoodsDataExcellenceDicKey(key, suitId);
                    // This returns null when no config row matches the key; such entries are skipped.
                    if (excellentPropVO == null)
                    {
                        continue;
                    }
                    ShowPropertyItemData propertyData = ShowPropertyItemData.GetPropStrWithColor(excellentPropVO, value);

                    TMRichTextBlock textValue = null;
                    TweenPropertyData numberInTween = null;

                    // Example: old {5: 100} and new {5: 120, 7: 0.03} give key 5 state 1 with a
                    // tween from 100 to 120, and key 7 state 2 with a tween from 0 to 0.03. A
                    // value equal to or below the old one keeps state 0 and gets no tween, so its
                    // row shows the final value statically.
                    int effectNum = 0;//0,没有动画 1，数据更新 2：数据更新同时又新增
                    if (!dictOldProperty.ContainsKey(key))
                    {
                        effectNum = 2;
                        numberInTween = TweenPropertyData.CreateTweenNumber(0, (float)value, propertyData.IsInt);//新增属性
                    }
                    else
                    {
                        double oldValue;
                        dictOldProperty.TryGetValue(key, out oldValue);
                        if (value > oldValue)//数值大于原来的值才更新显示
                        {
                            effectNum = 1;
                            numberInTween = TweenPropertyData.CreateTweenNumber((float)oldValue, (float)value, propertyData.IsInt);
                        }
                    }


                    // The row is added before the tween is built because CreatePropertyItem hands
                    // back the value text block that the tween will rewrite.
                    mTMGridCanvasPanel_183.AddChildToReposition(CreatePropertyItem(propertyData, effectNum, out textValue), true); //增加的时候自动重排列

                    if (numberInTween != null)
                    {
                        // NameColor and ShowTag are passed so the animated text keeps the same
                        // colour markup as the static row and gains the tag once the tween
                        // finishes.
                        TweenPropertyRichTextUI tweenNumber = new TweenPropertyRichTextUI(numberInTween, textValue, propertyData.NameColor, propertyData.ShowTag);
                        listTweenNumber.Add(tweenNumber);
                    }
                }
            }
          
        }


        /// <summary>
        /// Builds one row from its prefab: state 1 shows the rise arrow, state 2 shows the new
        /// marker, and state 0 shows neither. The value text has the form
        /// &lt;NameColor&gt;ShowValue&lt;/&gt; followed by ShowTag, and that text block is returned
        /// through textValue so a tween can overwrite it later.
        /// </summary>
        public PrefabWidget CreatePropertyItem(ShowPropertyItemData item,int state,out TMRichTextBlock textValue)
        {
            PrefabWidget prefabWidget = PrefabWidget.LoadUI("/Game/UI/Advance/TiHuanChengGongNeiRong", false, false);
            TMImage imageWidget = prefabWidget.GetWidgetByName("Arrow_Image") as TMImage;
            imageWidget.SetVisibility(state == 1);//1 ,显示箭头提升
            TMTextBlock imageWidget_New = prefabWidget.GetWidgetByName("Arrow_Image_Xin1") as TMTextBlock;
            imageWidget_New.SetVisibility(state == 2);//2.显示加上新
            TMRichTextBlock textWidget1 = prefabWidget.GetWidgetByName("AttName_Text") as TMRichTextBlock;//名字
            textWidget1.text = string.Format("<{0}>{1}</>",item.NameColor,item.ShowName);


            TMRichTextBlock textWidget2 = prefabWidget.GetWidgetByName("AttFrontValue_Text") as TMRichTextBlock;//前后数值
            textWidget2.text = string.Format("<{0}>{1}</>{2}", item.NameColor, item.ShowValue, item.ShowTag);

            textValue = textWidget2;
            return prefabWidget;
        }

        /// <summary>
        /// 界面每帧更新时被调用
        /// </summary>
        protected override void OnUpdate()
        { 
            // Each tween stops writing its text by itself once finished, so entries are never
            // removed and the whole list is walked every frame.
            if (listTweenNumber != null && listTweenNumber.Count > 0)
            {
                for (int i = 0; i < listTweenNumber.Count; i++)
                {
                    listTweenNumber[i].OnUpdate();
                }
            }
        }

        /// <summary>
        /// 界面关闭时被调用
        /// </summary>
        protected override void OnClose()
        {
            // References are dropped so the closed view no longer holds its widgets or tweens.
            mbg_rect = null;
            mTMGridCanvasPanel_183 = null;//TMGridCanvasPanel_183
            if (listTweenNumber != null)
            {
                listTweenNumber.Clear();
                listTweenNumber = null;
            }
        }
        /// <summary>
        /// 显示卓越属性修改界面
        /// </summary>
        /// <param name="main_dbid"></param>
        /// <param name="oldDictProperty"></param>
        /// <param name="newDictProperty"></param>
        public static void Show(long main_dbid,Dictionary<long, double> oldDictProperty, Dictionary<long, double> newDictProperty)
        {
            // The parameters go in the order OnOpen reads them: id, old dictionary, new
            // dictionary.
            AldaRix.GameFramework.UIViewID viewId = AldaRix.GameFramework.UIViewID.AdvanceZhuoYuePropertyReplaceFinish;
            AldaRix.GameFramework.UIViewManager.Instance.OpenWindow(viewId, true, new object[] { main_dbid, oldDictProperty, newDictProperty });
        }
    }
}
