/*
 * Builds a choice window with five slots for a task. Init looks up each slot's widgets, fills one
 * slot per entry of vo.TaskChoose and hides the slots left over. Clicking a slot's icon highlights
 * that slot. Clicking its button checks that the player owns the shown item, then either marks a
 * wrong pick or starts a delayed submit of the chosen entry. Update must then be called every
 * frame: once the delay has passed it submits the choice through the guide module and removes the
 * NPC's bubble. While a submit is pending, isSubmitting blocks the close button and every choice
 * button.
 */
using System.Collections.Generic;
using PELLAREX;
using ZalbeRia;
using Server.Data;
using AldaRix.GameFramework;
using AldaRix.GameCore;

namespace AldaRix.GameLogic
{
public class FenZhiTaskView
{
    /// <summary>
    /// Guide module fetched in Init; Update hands it the chosen ID once the submit delay has
    /// passed.
    /// </summary>
    private GameGuideModule mLogic;
    /// <summary>
    /// Every per-slot array and list uses the same slot order, with index k matching
    /// vo.TaskChoose[k]. The widget names are not in numeric order: slot 0 is CanvasPanel_03, slot
    /// 4 is CanvasPanel_01.
    /// </summary>
    private CanvasPanel[] panels = new CanvasPanel[5];
    /// <summary>
    /// Filled in Init in the same slot order as panels, from Icon_C_2, _3, _1, _6 and _5.
    /// </summary>
    List<QuadGoodsIcon> icons = new List<QuadGoodsIcon>();
    private TMImage[] imgGrays = new TMImage[5];
    private PrefabWidget[] fxWrongs = new PrefabWidget[5];
    private List<CanvasPanel> bgs = new List<CanvasPanel>();
    private RichTextBlock[] titles = new RichTextBlock[5];
    private RichTextBlock[] bodies = new RichTextBlock[5];
    private TMButton[] buttons = new TMButton[5];
    /// <summary>
    /// Each panel's x position as laid out, recorded before any shifting. A selected slot sits at
    /// this x and an unselected one at this x + 325.
    /// </summary>
    public List<float> listOriginPositionX = new List<float>();
    public Dictionary<int, int> dic = new Dictionary<int, int>();
    public TMButton btnClose;
    public NpcSprite talkNPC;
    /// <summary>
    /// Set when an accepted choice is clicked. Update does not clear it, so close and the choice
    /// buttons stay locked after the submit.
    /// </summary>
    public bool isSubmitting = false;
    /// <summary>
    /// ID of the accepted TaskChooseVO, passed to OnNPCRewardSubmit.
    /// </summary>
    public int idChoose = 0;
    /// <summary>
    /// Time in milliseconds after which Update submits. int.MaxValue means no submit is due.
    /// </summary>
    public int timeSubmit = int.MaxValue;

    /// <summary>
    /// Must run before Update, because it creates mLogic and wires every slot. The vo.TaskChoose
    /// entries are looked up both now and again at click time.
    /// </summary>
    public void Init(PrefabWidget mMainWindow, TaskVO vo, NpcSprite talkNPC)
    {
        this.talkNPC = talkNPC;
        mLogic = ModuleManager.Instance.GetUILogic<GameGuideModule>();
        btnClose = mMainWindow.GetWidgetByName("TMButton_close") as TMButton;
        // Closing is ignored while a submit is pending, so the window stays open until Update has
        // sent the choice.
        btnClose.OnClick = () =>
        {
            if (!isSubmitting)
            {
                GameGuideModule.Instance.CloseUI(true);
                if (talkNPC != null)
                    SpriteBubbleManager.RemoveBubble(talkNPC.RoleID);
            }
        };
        panels[0] = mMainWindow.GetWidgetByName("CanvasPanel_03") as CanvasPanel;
        panels[1] = mMainWindow.GetWidgetByName("CanvasPanel_04") as CanvasPanel;
        panels[2] = mMainWindow.GetWidgetByName("CanvasPanel_02") as CanvasPanel;
        panels[3] = mMainWindow.GetWidgetByName("CanvasPanel_05") as CanvasPanel;
        panels[4] = mMainWindow.GetWidgetByName("CanvasPanel_01") as CanvasPanel;
        // Positions are captured here, before the loop below moves any panel, so
        // listOriginPositionX holds the unshifted layout.
        foreach (var panel in panels)
        {
            listOriginPositionX.Add(panel.slotPosition.x);
        }
        PrefabWidget iconPrefabWidget = mMainWindow.GetWidgetByName("Icon_C_2") as PrefabWidget;
        icons.Add(new QuadGoodsIcon(iconPrefabWidget, null));
        iconPrefabWidget = mMainWindow.GetWidgetByName("Icon_C_3") as PrefabWidget;
        icons.Add(new QuadGoodsIcon(iconPrefabWidget, null));
        iconPrefabWidget = mMainWindow.GetWidgetByName("Icon_C_1") as PrefabWidget;
        icons.Add(new QuadGoodsIcon(iconPrefabWidget, null));
        iconPrefabWidget = mMainWindow.GetWidgetByName("Icon_C_6") as PrefabWidget;
        icons.Add(new QuadGoodsIcon(iconPrefabWidget, null));
        iconPrefabWidget = mMainWindow.GetWidgetByName("Icon_C_5") as PrefabWidget;
        icons.Add(new QuadGoodsIcon(iconPrefabWidget, null));
        bgs.Add(mMainWindow.GetWidgetByName("CanvasPanel_33") as CanvasPanel);
        bgs.Add(mMainWindow.GetWidgetByName("CanvasPanel_44") as CanvasPanel);
        bgs.Add(mMainWindow.GetWidgetByName("CanvasPanel_22") as CanvasPanel);
        bgs.Add(mMainWindow.GetWidgetByName("CanvasPanel_55") as CanvasPanel);
        bgs.Add(mMainWindow.GetWidgetByName("CanvasPanel_11") as CanvasPanel);
        titles[0] = mMainWindow.GetWidgetByName("RichTextBlock_6") as RichTextBlock;
        titles[1] = mMainWindow.GetWidgetByName("RichTextBlock_8") as RichTextBlock;
        titles[2] = mMainWindow.GetWidgetByName("RichTextBlock_2") as RichTextBlock;
        titles[3] = mMainWindow.GetWidgetByName("RichTextBlock_14") as RichTextBlock;
        titles[4] = mMainWindow.GetWidgetByName("RichTextBlock_12") as RichTextBlock;
        bodies[0] = mMainWindow.GetWidgetByName("RichTextBlock_7") as RichTextBlock;
        bodies[1] = mMainWindow.GetWidgetByName("RichTextBlock_9") as RichTextBlock;
        bodies[2] = mMainWindow.GetWidgetByName("RichTextBlock_3") as RichTextBlock;
        bodies[3] = mMainWindow.GetWidgetByName("RichTextBlock_15") as RichTextBlock;
        bodies[4] = mMainWindow.GetWidgetByName("RichTextBlock_13") as RichTextBlock;
        buttons[0] = mMainWindow.GetWidgetByName("TMButton_3") as TMButton;
        buttons[1] = mMainWindow.GetWidgetByName("TMButton_4") as TMButton;
        buttons[2] = mMainWindow.GetWidgetByName("TMButton_1") as TMButton;
        buttons[3] = mMainWindow.GetWidgetByName("TMButton_7") as TMButton;
        buttons[4] = mMainWindow.GetWidgetByName("TMButton_6") as TMButton;
        imgGrays[0] = mMainWindow.GetWidgetByName("TMImage_Hei33") as TMImage;
        imgGrays[1] = mMainWindow.GetWidgetByName("TMImage_Hei44") as TMImage;
        imgGrays[2] = mMainWindow.GetWidgetByName("TMImage_Hei22") as TMImage;
        imgGrays[3] = mMainWindow.GetWidgetByName("TMImage_Hei55") as TMImage;
        imgGrays[4] = mMainWindow.GetWidgetByName("TMImage_Hei11") as TMImage;
        fxWrongs[0] = mMainWindow.GetWidgetByName("WrongEffect33") as PrefabWidget;
        fxWrongs[1] = mMainWindow.GetWidgetByName("WrongEffect44") as PrefabWidget;
        fxWrongs[2] = mMainWindow.GetWidgetByName("WrongEffect22") as PrefabWidget;
        fxWrongs[3] = mMainWindow.GetWidgetByName("WrongEffect55") as PrefabWidget;
        fxWrongs[4] = mMainWindow.GetWidgetByName("WrongEffect11") as PrefabWidget;
        // Slots beyond the number of choices are hidden. For example, with 3 choices, slots 3 and
        // 4 are hidden and slots 0 to 2 are filled.
        int k = 0;
        for (; k < 5; k++)
        {
            if (vo.TaskChoose.Length <= k)
            {
                //隐藏
                panels[k].SetVisibility(false);
            }
            else
            {
                TaskChooseVO eachTaskChoose = ConfigVO<TaskChooseVO>.Instance.GetData(vo.TaskChoose[k]);
                // Each shown slot starts unselected: moved 325 to the right, with its highlight
                // background, gray overlay and wrong effect hidden.
                panels[k].slotPosition = new Vector2(listOriginPositionX[k] + 325, panels[k].slotPosition.y);
                bgs[k].SetVisibility(false);
                imgGrays[k].SetVisibility(false);
                fxWrongs[k].SetVisibility(false);
                icons[k].SetGoodsDataByID(eachTaskChoose.ShowItems, 1);
                // The slot index is stored on the icon, and the click handler reads it back from
                // Tag.
                icons[k].Tag = k;
                // This local copy is what the lambda captures, so each handler reads its own
                // icon's Tag.
                QuadGoodsIcon icon = icons[k];
                icon.OnClick = () =>
                {
                    // Selecting slot index shows only that slot's background and returns that
                    // panel to its original x. All other panels, hidden ones included, go to
                    // original + 325.
                    int index = (int)icon.Tag;
                    for (int i = 0; i < bgs.Count; i++)
                    {
                        bgs[i].SetVisibility(i == index);
                        panels[i].slotPosition = new Vector2(i == index ? listOriginPositionX[i] : listOriginPositionX[i] + 325, panels[i].slotPosition.y);
                    }
                };
                //道具数量
                if (GoodsManager.GetTotalGoodsCountByIDIncludeWarehouse(eachTaskChoose.ShowItems) == 0)
                {
                    // The gray overlay marks a slot whose item the player does not own, counting
                    // the warehouse too. The slot stays clickable, and its button re-checks the
                    // count.
                    imgGrays[k].SetVisibility(true);
                }
                GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(eachTaskChoose.ShowItems);
                if (goodVO == null)
                {
                    Debug.LogError("task GOODS 配的不对");
                    // A missing goods entry skips the title, body and button setup for this slot,
                    // so this code attaches no click handler to its button.
                    continue;
                }
                titles[k].text = goodVO.Title_Language;
                bodies[k].text = goodVO.Description_Language;
                TMButton button = buttons[k];
                // The slot index is kept on the button; the handler uses it to pick the TaskChoose
                // entry and the slot's effect, background and panel.
                button.tag = k;
                button.OnClick = () =>
                {
                    if (isSubmitting)
                        return;
                    // The choice is read again at click time rather than reusing eachTaskChoose
                    // from the loop.
                    TaskChooseVO tcv = ConfigVO<TaskChooseVO>.Instance.GetData(vo.TaskChoose[button.tag]);
                    // Without the item, the player only sees a hint; nothing is selected or
                    // locked.
                    if (GoodsManager.GetTotalGoodsCountByIDIncludeWarehouse(tcv.ShowItems) == 0)
                    {
                        Super.HintMainText(Global.GetLang("STR_101900"));
                    }
                    else
                    {
                        // NextTask != -1 accepts the choice: the NPC speaks tcv.Info, input is
                        // locked and the submit is scheduled 2000 ms ahead. For example, a click
                        // at 10000 ms submits on the first Update after 12000.
                        if (tcv.NextTask != -1)
                        {
                            AldaRix.GameCore.SpriteBubbleManager.ShowBubbleChat(talkNPC, tcv.Info, 99999000);
                            isSubmitting = true;
                            idChoose = tcv.ID;
                            timeSubmit = Time.milliseconds + 2000;
                        }
                        else
                        {
                            // NextTask == -1 is a wrong pick: the slot plays the "FangCuo" effect
                            // and is deselected (background hidden, moved back to +325). The NPC
                            // then speaks tcv.Info if it is set; otherwise all bubbles are hidden.
                            fxWrongs[button.tag].SetVisibility(true);
                            fxWrongs[button.tag].PlayUMGAnimationByName("FangCuo", 0, 1, 0, 1, false);
                            bgs[button.tag].SetVisibility(false);
                            panels[button.tag].slotPosition = new Vector2(listOriginPositionX[button.tag] + 325, panels[button.tag].slotPosition.y);
                            if (!string.IsNullOrEmpty(tcv.Info))
                            {
                                AldaRix.GameCore.SpriteBubbleManager.ShowAllBubble(true);
                                AldaRix.GameCore.SpriteBubbleManager.ShowBubbleChat(talkNPC, tcv.Info, 99999000);
                            }
                            else
                            {
                                AldaRix.GameCore.SpriteBubbleManager.ShowAllBubble(false);
                            }
                        }
                    }
                };
            }
        }
    }

    /// <summary>
    /// Polled every frame; does nothing until a button has set isSubmitting.
    /// </summary>
    public void Update()
    {
        if (isSubmitting)
        {
            if (Time.milliseconds > timeSubmit)
            {
                // Resetting to int.MaxValue makes the submit fire once, because isSubmitting stays
                // true afterwards.
                timeSubmit = int.MaxValue;
                mLogic.OnNPCRewardSubmit(idChoose);
                if (talkNPC != null)
                    SpriteBubbleManager.RemoveBubble(talkNPC.RoleID);
            }
        }
    }
}
}
