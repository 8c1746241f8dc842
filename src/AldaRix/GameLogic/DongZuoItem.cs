/*
 * One slot in the interaction action list, bound to a SceneActionVO id. Its main button acts by
 * mode: Normal checks the leader's state and plays the action, EditAlways toggles the id in
 * CanUseActionsFirstTen (capped at 10 entries), and EditTalk opens the text editor for the action.
 * The owner binds the slot with SetActionID first, since that resets every visual and the
 * IsWeiHuoDe flag, and then layers SetWeiHuoDe, SetDelete, SetAlways and SetSelect on top. Changes
 * to CanUseActionsFirstTen are announced through the JiaoHuDongZuoAddMove event.
 */
using System;
using System.Collections.Generic;
using PELLAREX;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class DongZuoItem
    {
        /// <summary>
        /// Set through SetActionID or SetCurType and read when the main button is clicked.
        /// </summary>
        private OpType CurOpType = OpType.Normal;
        /// <summary>
        /// Set by SetWeiHuoDe and cleared by SetActionID. SetDelete reads it to decide between
        /// showing the delete button and hiding the whole slot.
        /// </summary>
        public bool IsWeiHuoDe = false;
        /// <summary>
        /// In Normal mode, true plays the interaction, sends the request and sends the chat
        /// message; false only plays the photo animation locally.
        /// </summary>
        public bool SentMessage = true;

        public TMImage mTMImage_0;
        public TMImage mTMImage_Normal;
        public TMTextBlock mTMText;
        public CanvasPanel mCanvasPanel_WeiHuoDe;
        public TMImage mTMImage_WeiHuoDe;
        public TMButton mTMButton_Add;
        public TMImage mRedFriendDot;
        public TMImage mTMImage_ChangYong;
        public TMImage mTMImage_Select;
        public TMButton mTMButton_Click;
        public TMButton mTMButton_ShanChu;
        public PrefabWidget mCommomShengJi_Effect;

        public PrefabWidget mDongZuoItem;
        public PrefabWidget PrefabWidget_DongZuoItem
        {
            get { return mDongZuoItem; }
            set { mDongZuoItem = value; }
        }
        public HuDongAnimModule mLogic;
        public int CurVoId;

        public DongZuoItem()
        {
            mDongZuoItem = PrefabWidget.LoadUI("/Game/UI/JiaoHuDongZuo/DongZuoItem");
            InitItem();
        }
        public DongZuoItem(PrefabWidget ItemWidget)
        {
            mDongZuoItem = ItemWidget;
            InitItem();
        }
        public void InitItem()
        {
            // The module is fetched once per item and shared by all the click handlers below.
            mLogic = ModuleManager.Instance.GetUILogic<HuDongAnimModule>();
            mTMImage_0 = mDongZuoItem.GetWidgetByName("_TMImage_0") as TMImage;
            mTMImage_Normal = mDongZuoItem.GetWidgetByName("_TMImage_Normal") as TMImage;
            mTMText = mDongZuoItem.GetWidgetByName("_TMText") as TMTextBlock;
            mCanvasPanel_WeiHuoDe = mDongZuoItem.GetWidgetByName("_CanvasPanel_WeiHuoDe") as CanvasPanel;
            mTMImage_WeiHuoDe = mDongZuoItem.GetWidgetByName("_TMImage_WeiHuoDe") as TMImage;
            mTMButton_Add = mDongZuoItem.GetWidgetByName("_TMButton_Add") as TMButton;
            mRedFriendDot = mDongZuoItem.GetWidgetByName("_RedFriendDot") as TMImage;
            mTMImage_ChangYong = mDongZuoItem.GetWidgetByName("_TMImage_ChangYong") as TMImage;
            mTMImage_Select = mDongZuoItem.GetWidgetByName("_TMImage_Select") as TMImage;
            mTMButton_Click = mDongZuoItem.GetWidgetByName("_TMButton_Click") as TMButton;
            mTMButton_ShanChu = mDongZuoItem.GetWidgetByName("_TMButton_ShanChu") as TMButton;
            mCommomShengJi_Effect = mDongZuoItem.GetWidgetByName("_CommomShengJi_Effect") as PrefabWidget;
            // All overlays start hidden; SetActionID repeats the same resets when the slot is
            // reused.
            mTMButton_ShanChu.SetVisibility(false,false,true);
            mTMImage_Select.SetVisibility(false,false,false);
            mCommomShengJi_Effect.SetVisibility(false, false, false);
            mCanvasPanel_WeiHuoDe.SetVisibility(false, false, false);
            mTMImage_ChangYong.SetVisibility(false, false, false);
            // Removes this id from CanUseActionsFirstTen and raises the event with the id, which
            // matches the removal branch of EditAlways mode.
            mTMButton_ShanChu.OnClick = () =>
            {
                mLogic.CanUseActionsFirstTen.Remove(CurVoId);
                UIEventCenter.Instance.Execute(EventType.JiaoHuDongZuoAddMove, CurVoId);
            };
            mTMButton_Click.OnClick = () =>
            {
                switch (CurOpType)
                {
                    case OpType.Normal:
                        // The checks run in this order, and the first one that fails shows its
                        // hint and returns, which also skips ClickAnim at the end.
                        LeaderSprite mLeaderSprite = GameInstance.Game.GameScene.Leader;
                        if (!mLeaderSprite.RoleAction.IsOnGround || mLeaderSprite.OnHorse || mLeaderSprite.IsInWater || 
                            mLeaderSprite.IsMoving || mLeaderSprite.RoleAction.ActiveState == GActions.MapTravel 
                            || mLeaderSprite.IsBianShen || Global.Data.roleData.BindNpcID > 0)
                        {
                            Super.HintMainText("SceneAction991");
                            return;
                        }
                        if (GameInstance.LocalData.FollowTeamRoleID > 0)
                        {
                            Super.HintMainText("SceneAction989");
                            return;
                        }
                        if (mLeaderSprite.IsGuarding)
                        {
                            Super.HintMainText("SceneAction999");
                            return;
                        }
                        if (GameInstance.LocalData.AutoFightData.Fighting)
                        {
                            Super.HintMainText("SceneAction992");
                            return;
                        }
                        if (SentMessage)
                        {
                            mLeaderSprite.RoleAction.Vars.InteractionAnimID = CurVoId;
                            mLeaderSprite.RoleAction.SetAction(GActions.InteractionAnim);
                            HuDongAnimModule.RequestCMD_SPR_USE_INTERACTION(CurVoId);
                            HuDongAnimModule.PlaySendChat(CurVoId);
                        }
                        else
                        {
                            mLeaderSprite.RoleAction.Vars.PhotoInteractionAnimID = CurVoId;
                            mLeaderSprite.RoleAction.SetAction(GActions.PhotoAnim);
                        }
                        break;
                    case OpType.EditAlways:
                        // Adds the id if it is absent and removes it if it is present. Adding is
                        // refused with a hint once the list holds 10 entries.
                        if (!mLogic.CanUseActionsFirstTen.Contains(CurVoId))
                        {
                            if (mLogic.CanUseActionsFirstTen.Count == 10)
                            {
                                Super.HintMainText("SceneAction994");
                            }
                            else
                            {
                                mLogic.CanUseActionsFirstTen.Add(CurVoId);
                                // The add event carries no id, while the remove events carry the
                                // removed id.
                                UIEventCenter.Instance.Execute(EventType.JiaoHuDongZuoAddMove);
                            }
                        }
                        else
                        {
                            mLogic.CanUseActionsFirstTen.Remove(CurVoId);
                            UIEventCenter.Instance.Execute(EventType.JiaoHuDongZuoAddMove, CurVoId);
                        }
                        break;
                    case OpType.EditTalk:
                        // The editor's Init runs in the open callback, so the editor's widgets are
                        // already bound when the id is applied.
                        UIViewManager.Instance.SafeOpenWindow(UIViewID.BianJiXianHua, (UIView args) =>
                         {
                             BianJiXianHuaView mBianJiXianHuaView = args as BianJiXianHuaView;
                             mBianJiXianHuaView.Init(CurVoId);
                         });
                        break;
                    default:
                        break;
                }
                // Plays after every mode, except when a Normal-mode check has returned early.
                PrefabWidget_DongZuoItem.PlayUMGAnimationByName("ClickAnim");
            };
            mTMButton_Add.OnClick = () =>
            {
                // Sends an unlock request when at least one of the action's item is held;
                // otherwise it calls Global.ShowGoodsWayView for that item.
                SceneActionVO mAction = ConfigVO<SceneActionVO>.Instance.GetData(CurVoId);
                if (GoodsManager.GetTotalGoodsCountByID(mAction.Item) > 0)
                {
                    HuDongAnimModule.RequestCMD_SPR_UNLOCK_ACTION(CurVoId);
                }
                else
                {
                    Global.ShowGoodsWayView(mAction.Item);
                }
            };
        }
        /// <summary>
        /// Rebinds the slot to an id and mode and restores the default look. It clears IsWeiHuoDe,
        /// so SetWeiHuoDe must be called after this, not before. If the id has no config entry, the
        /// name and icon keep their previous values.
        /// </summary>
        public void SetActionID(int voID, OpType opType = OpType.Normal)
        {
            CurVoId = voID;
            SceneActionVO mAction = ConfigVO<SceneActionVO>.Instance.GetData(voID);
            if (mAction != null)
            {
                mTMText.text = mAction.Name;
                // The icon number fills both parts of the asset path: Icon 7 gives
                // ".../JiaoHuDZIcon/7.7".
                mTMImage_Normal.textureName = string.Format("/Game/UI/Atlas/0_20/JiaoHuDZIcon/{0}.{0}", mAction.Icon.ToString());
            }
            IsWeiHuoDe = false;
            CurOpType = opType;
            mTMButton_ShanChu.SetVisibility(false,false,true);
            mTMImage_Select.SetVisibility(false, false, false);
            mCommomShengJi_Effect.SetVisibility(false, false, false);
            mCanvasPanel_WeiHuoDe.SetVisibility(false, false, false);
            mTMImage_ChangYong.SetVisibility(false, false, false);
            mTMButton_Click.SetVisibility(true,false,true);
        }

        /// <summary>
        /// Shows the WeiHuoDe panel, shows the red dot only when IsRed is true, hides the main
        /// button, and sets IsWeiHuoDe for SetDelete to read.
        /// </summary>
        public void SetWeiHuoDe(bool IsRed)
        {
            mCanvasPanel_WeiHuoDe.SetVisibility(true, false, false);
            mRedFriendDot.SetVisibility(IsRed, false, false);
            mTMButton_Click.SetVisibility(false, false, true);
            IsWeiHuoDe = true;
        }

        /// <summary>
        /// Applies delete mode. An id of 0 hides the slot in every case. A regular slot stays
        /// visible, with its delete button shown according to IsDelete. A WeiHuoDe slot never shows
        /// the delete button and is hidden while delete mode is on.
        /// </summary>
        public void SetDelete(bool IsDelete)
        {
            if (CurVoId == 0)
            {
                PrefabWidget_DongZuoItem.SetVisibility(false, false, false);
            }
            else
            {
                if (!IsWeiHuoDe)
                {
                    mTMButton_ShanChu.SetVisibility(IsDelete, false, true);
                    PrefabWidget_DongZuoItem.SetVisibility(true, false, false);
                }
                else
                {
                    mTMButton_ShanChu.SetVisibility(false, false, true);
                    PrefabWidget_DongZuoItem.SetVisibility(!IsDelete, false, false);
                }
            }
        }

        /// <summary>
        /// Shows or hides the ChangYong image; the caller decides which slots get it.
        /// </summary>
        public void SetAlways(bool IsAlways)
        {
            mTMImage_ChangYong.SetVisibility(IsAlways, false, false);
        }

        /// <summary>
        /// Changes only the mode, leaving the id and visuals as they are.
        /// </summary>
        public void SetCurType(OpType opType = OpType.Normal)
        {
            CurOpType = opType;
        }

        /// <summary>
        /// Shows the select image only when SelectID matches this slot's id; every other slot turns
        /// it off.
        /// </summary>
        public void SetSelect(int SelectID)
        {
            mTMImage_Select.SetVisibility(SelectID == CurVoId, false, false);
        }
    }
}
