/*
 * Keeps one HUD head widget per RoleID in a static dictionary, plus a static pool of detached
 * widgets for reuse. AddHeadInfo reuses or creates a widget and attaches it to the sprite,
 * RemoveHeadInfo returns it to the pool or destroys it, and Clear destroys everything. Most other
 * methods look up the widget by RoleID and forward one call to it, doing nothing when the ID has
 * no entry. Update hides chat text whose hide time has passed.
 */
namespace AldaRix.GameCore
{
    using AldaRix.GameFramework;
    using AldaRix.GameLogic;
    using System;
    using System.Collections.Generic;
    using ZalbeRia;

    public class SpriteHeadInfoManager
    {
        /// <summary>
        /// Live widgets by RoleID; an entry can still hold a widget whose GameObject has gone, and
        /// AddHeadInfo replaces such entries.
        /// </summary>
        public static Dictionary<long, HudWidgetAttachment> mActiveHeadInfos = new Dictionary<long, HudWidgetAttachment>();
        /// <summary>
        /// Detached, reset and hidden widgets; RemoveHeadInfo adds to it only while it holds fewer
        /// than 32.
        /// </summary>
        public static List<HudWidgetAttachment> mHeadInfoPool = new List<HudWidgetAttachment>();
        public SpriteHeadInfoManager()
        {
        }

        /// <summary>
        /// Null sprites are ignored. An existing entry is reused only if its GameObject and
        /// WidgetComponent both still exist.
        /// </summary>
        public static void AddHeadInfo(RoleSpriteBase sprite)
        {
            if (sprite != null)
            {
                HudWidgetAttachment attachment;
                if (!mActiveHeadInfos.TryGetValue(sprite.RoleID, out attachment) || (attachment.gameObject == null) || (attachment.WidgetComponent == null))
                {
                    attachment = null;
                    // Pops pooled widgets from the end and discards any whose GameObject or
                    // WidgetComponent is gone, until a live one is found. The live one is made
                    // visible again, because pooling hid it.
                    while (mHeadInfoPool.Count > 0)
                    {
                        attachment = mHeadInfoPool[mHeadInfoPool.Count - 1];
                        mHeadInfoPool.RemoveAt(mHeadInfoPool.Count - 1);
                        if ((attachment.gameObject != null) && (attachment.WidgetComponent != null))
                        {
                            attachment.SetVisiblty(true);
                            break;
                        }
                        attachment = null;
                    }
                    // With an empty or all-dead pool, a new HudWidgetAttachment is constructed.
                    if (attachment == null)
                    {
                        attachment = new HudWidgetAttachment();
                    }
                    mActiveHeadInfos[sprite.RoleID] = attachment;
                }
                // Re-attached and re-initialized on every call, even when an existing entry was
                // reused, so calling again refreshes the displayed names.
                attachment.gameObject.cachedTransform.AttachTo(sprite.RootTrans, EAttachMethod.SnapToTarget, null);
                // The last argument is whether NamedTask reports the name task finished for this
                // role's name and ID.
                attachment.Initialize(sprite, sprite.VSName, sprite.ZMName, sprite.ZMJobName, 1f, NamedTask.IsFinishNameTask(sprite.CurRoleData.RoleName, sprite.RoleID));
                // With global name visibility off, the widget is hidden right after
                // initialization.
                if (!GameInstance.Game.GameScene.IsAllNameVisible)
                {
                    attachment.SetVisiblty(false);
                }
                MapGameMode mapSceneUIClass = MapGameModeUtil.GetMapSceneUIClass(-1);
                // Relies on the enum's numeric order: every mode from WuShengRu through
                // YongZheZhanChang inclusive qualifies.
                if ((mapSceneUIClass >= MapGameMode.WuShengRu) && (mapSceneUIClass <= MapGameMode.YongZheZhanChang))
                {
                    attachment.UpdateZMNameColor();
                    // A positive UnderCityStage shows the icon path from the DXCScoreAwardVO row
                    // for that stage at scale 0.5; if there is no row, no icon is shown.
                    if (sprite.CurRoleData.UnderCityStage > 0)
                    {
                        DXCScoreAwardVO data = ConfigVO<DXCScoreAwardVO>.Instance.GetData(sprite.CurRoleData.UnderCityStage);
                        if (data != null)
                        {
                            attachment.ShowHeadIcon(data.Path, true, false, 0.5f);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Destroys every active widget and every pooled widget whose GameObject still exists, then
        /// empties both collections.
        /// </summary>
        public static void Clear()
        {
            using (Dictionary<long, HudWidgetAttachment>.Enumerator enumerator = mActiveHeadInfos.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    enumerator.Current.Value.Destroy();
                }
            }
            mActiveHeadInfos.Clear();
            // Pooled widgets with a missing GameObject are skipped rather than destroyed.
            for (int i = 0; i < mHeadInfoPool.Count; i++)
            {
                if (mHeadInfoPool[i].gameObject != null)
                {
                    mHeadInfoPool[i].Destroy();
                }
            }
            mHeadInfoPool.Clear();
        }

        /// <summary>
        /// Like the forwarders that follow, this does nothing for an unknown RoleID. It calls
        /// ForseProgressBarVisiblty, whereas SetHPBarVisibility calls SetProgressBarVisiblty.
        /// </summary>
        public static void FocusSetHPBarVisibility(long rid, bool bVisible)
        {
            HudWidgetAttachment attachment;
            if (mActiveHeadInfos.TryGetValue(rid, out attachment) && (attachment != null))
            {
                attachment.ForseProgressBarVisiblty(bVisible);
            }
        }

        /// <summary>
        /// Returns null when the RoleID has no entry, because TryGetValue leaves the out value at
        /// its default.
        /// </summary>
        public static HudWidgetAttachment GetHeadInfo(long RID)
        {
            HudWidgetAttachment attachment;
            mActiveHeadInfos.TryGetValue(RID, out attachment);
            return attachment;
        }

        public static void HiddenChatContent(long rid)
        {
            HudWidgetAttachment attachment;
            if (mActiveHeadInfos.TryGetValue(rid, out attachment) && (attachment != null))
            {
                attachment.HiddenChatContent();
            }
        }

        public static void RefreshMoWangJunTuanTag(long rid, bool isMoWang)
        {
            HudWidgetAttachment attachment;
            if (mActiveHeadInfos.TryGetValue(rid, out attachment) && (attachment != null))
            {
                attachment.RefreshMoWangJunTuanTag(isMoWang);
            }
        }

        public static void RefreshName(long rid, string name)
        {
            HudWidgetAttachment attachment;
            if (mActiveHeadInfos.TryGetValue(rid, out attachment) && (attachment != null))
            {
                attachment.RefreshName(name);
            }
        }

        public static void RefreshSuDiFlag(long rid)
        {
            HudWidgetAttachment attachment;
            if (mActiveHeadInfos.TryGetValue(rid, out attachment) && (attachment != null))
            {
                attachment.RefreshSuDiFlag(rid);
            }
        }

        public static void RefreshTouXianName(long rid, int id)
        {
            HudWidgetAttachment attachment;
            if (mActiveHeadInfos.TryGetValue(rid, out attachment) && (attachment != null))
            {
                attachment.RefreshTouXianName(id);
            }
        }

        /// <summary>
        /// The job name is computed from CurRoleData by Global.GetZhanMengZhiWuName, not read from
        /// the sprite's ZMJobName, which AddHeadInfo passes.
        /// </summary>
        public static void RefreshZMJobName(RoleSpriteBase sprite)
        {
            if (sprite != null)
            {
                HudWidgetAttachment attachment;
                if (mActiveHeadInfos.TryGetValue(sprite.RoleID, out attachment) && (attachment != null))
                {
                    attachment.RefreshZMJobName(Global.GetZhanMengZhiWuName(sprite.CurRoleData, 0, true));
                }
            }
        }

        /// <summary>
        /// Reads the name from CurRoleData.ZMData.BHName.
        /// </summary>
        public static void RefreshZMName(RoleSpriteBase sprite)
        {
            if (sprite != null)
            {
                HudWidgetAttachment attachment;
                if (mActiveHeadInfos.TryGetValue(sprite.RoleID, out attachment) && (attachment != null))
                {
                    attachment.RefreshZMName(sprite.CurRoleData.ZMData.BHName);
                }
            }
        }

        /// <summary>
        /// roleSprite must not be null. The entry is removed only when its widget currently belongs
        /// to this sprite, so an older sprite sharing the RoleID cannot take a newer sprite's
        /// widget.
        /// </summary>
        public static void RemoveHeadInfo(RoleSpriteBase roleSprite)
        {
            long roleID = roleSprite.RoleID;
            HudWidgetAttachment attachment = null;
            if (mActiveHeadInfos.TryGetValue(roleSprite.RoleID, out attachment) && (attachment.currentSprite == roleSprite))
            {
                mActiveHeadInfos.Remove(roleID);
                // Pools the widget while the pool holds fewer than 32 and the GameObject exists;
                // otherwise destroys it.
                if ((mHeadInfoPool.Count < 0x20) && (attachment.gameObject != null))
                {
                    // Detached first, so the pooled widget no longer follows the old sprite's
                    // root.
                    attachment.gameObject.cachedTransform.Detach();
                    attachment.Reset();
                    attachment.SetVisiblty(false);
                    mHeadInfoPool.Add(attachment);
                }
                else
                {
                    attachment.Destroy();
                }
            }
        }

        public static void SetChatContent(long rid, string content)
        {
            HudWidgetAttachment attachment;
            if (mActiveHeadInfos.TryGetValue(rid, out attachment) && (attachment != null))
            {
                attachment.SetChatContent(content);
            }
        }

        public static void SetDefaultHeightOffset(long rid, float offset)
        {
            HudWidgetAttachment attachment;
            if (mActiveHeadInfos.TryGetValue(rid, out attachment) && (attachment != null))
            {
                attachment.SetDefaultHeightOffset(offset);
            }
        }

        public static void SetGuiShuVisibility(long rid, bool bGuiShu)
        {
            HudWidgetAttachment attachment;
            if (mActiveHeadInfos.TryGetValue(rid, out attachment) && (attachment != null))
            {
                attachment.SetIsShow_TMImage_GuiSu(bGuiShu);
            }
        }

        public static void SetHPBarVisibility(long rid, bool bVisible)
        {
            HudWidgetAttachment attachment;
            if (mActiveHeadInfos.TryGetValue(rid, out attachment) && (attachment != null))
            {
                attachment.SetProgressBarVisiblty(bVisible);
            }
        }

        /// <summary>
        /// Passes state before quality, the reverse of this method's parameter order.
        /// </summary>
        public static void SetLegionCarryInfo(long rid, int quality, int state, bool anim)
        {
            HudWidgetAttachment attachment;
            if (mActiveHeadInfos.TryGetValue(rid, out attachment) && (attachment != null))
            {
                attachment.SetLegionCarryInfo(state, quality, anim);
            }
        }

        public static void SetRootHeightOffset(long rid, float offset)
        {
            HudWidgetAttachment attachment;
            if (mActiveHeadInfos.TryGetValue(rid, out attachment) && (attachment != null))
            {
                attachment.SetRootHeightOffset(offset);
            }
        }

        public static void SetTitleUI(long rid, bool bVisible, int id)
        {
            HudWidgetAttachment attachment;
            if (mActiveHeadInfos.TryGetValue(rid, out attachment) && (attachment != null))
            {
                attachment.ShowTitleUI(bVisible, id);
            }
        }

        public static void SetTouXianVisibility(long rid, bool bVisible)
        {
            HudWidgetAttachment attachment;
            if (mActiveHeadInfos.TryGetValue(rid, out attachment) && (attachment != null))
            {
                attachment.SetTouXianVisibility(bVisible);
            }
        }

        public static void SetTransferIcon(long rid, int schoolID)
        {
            HudWidgetAttachment attachment;
            if (mActiveHeadInfos.TryGetValue(rid, out attachment) && (attachment != null))
            {
                attachment.SetTransferIcon(schoolID);
            }
        }

        public static void SetYuanZhuVisibility(long rid, bool bYuanZhu)
        {
            HudWidgetAttachment attachment;
            if (mActiveHeadInfos.TryGetValue(rid, out attachment) && (attachment != null))
            {
                attachment.SetIsShow_TMImage_YuanZhu(bYuanZhu);
            }
        }

        /// <summary>
        /// The defaults here (isTexture true, scale 0) differ from the values AddHeadInfo passes
        /// for its icon.
        /// </summary>
        public static void ShowHeadIcon(long rid, string path, bool matchSize = true, bool isTexture = true, float scale = 0f)
        {
            HudWidgetAttachment attachment;
            if (mActiveHeadInfos.TryGetValue(rid, out attachment) && (attachment != null))
            {
                attachment.ShowHeadIcon(path, matchSize, isTexture, scale);
            }
        }

        public static void ShowHeadInfo(long rid, bool bVisible)
        {
            HudWidgetAttachment attachment;
            if (mActiveHeadInfos.TryGetValue(rid, out attachment) && (attachment != null))
            {
                attachment.SetVisiblty(bVisible);
            }
        }

        /// <summary>
        /// Changes only the Canvas_Root visibility, whereas ShowHeadInfo calls SetVisiblty on the
        /// widget.
        /// </summary>
        public static void ShowHeadInfoRootVis(long rid, bool bVisible)
        {
            HudWidgetAttachment attachment;
            if (mActiveHeadInfos.TryGetValue(rid, out attachment) && (attachment != null))
            {
                attachment.Canvas_Root.SetVisibility(bVisible, false, false);
            }
        }

        public static void ShowName(long rid, bool bVisible)
        {
            HudWidgetAttachment attachment;
            if (mActiveHeadInfos.TryGetValue(rid, out attachment) && (attachment != null))
            {
                attachment.ShowName(bVisible);
            }
        }

        public static void ShowPhoto(long rid, bool bShow)
        {
            HudWidgetAttachment attachment;
            if (mActiveHeadInfos.TryGetValue(rid, out attachment) && (attachment != null))
            {
                attachment.ShowPhoto(bShow);
            }
        }

        public static void ShowTeamFollowFightFlag(long rid, bool bShow)
        {
            HudWidgetAttachment attachment;
            if (mActiveHeadInfos.TryGetValue(rid, out attachment) && (attachment != null))
            {
                attachment.ShowTeamFollowFightFlag(bShow);
            }
        }

        public static void ShowTitleIconViewScale(long rid)
        {
            HudWidgetAttachment attachment;
            if (mActiveHeadInfos.TryGetValue(rid, out attachment) && (attachment != null))
            {
                attachment.ShowmTitleIconViewScale();
            }
        }

        public static void ShowZhanMengInfo(long rid, bool bVisible)
        {
            HudWidgetAttachment attachment;
            if (mActiveHeadInfos.TryGetValue(rid, out attachment) && (attachment != null))
            {
                attachment.ShowZhanMengInfo(bVisible);
            }
        }

        public static void UpdateBarColor(long rid)
        {
            HudWidgetAttachment attachment;
            if (mActiveHeadInfos.TryGetValue(rid, out attachment) && (attachment != null))
            {
                attachment.UpdateBarColor();
            }
        }

        public static void UpdateJunTuanTag(long rid)
        {
            HudWidgetAttachment attachment;
            if (mActiveHeadInfos.TryGetValue(rid, out attachment) && (attachment != null))
            {
                attachment.UpdateJunTuanTag();
            }
        }

        /// <summary>
        /// Passes max life, current life, normal shield, and whether the sprite is the leader.
        /// </summary>
        public static void UpdateLifeBar(RoleSpriteBase sprite)
        {
            if (sprite != null)
            {
                HudWidgetAttachment attachment;
                if (mActiveHeadInfos.TryGetValue(sprite.RoleID, out attachment) && (attachment != null))
                {
                    attachment.SetPercent(sprite.VLifeMax, sprite.VLife, sprite.VNormalShield, sprite.SpriteType == GSpriteTypes.Leader);
                }
            }
        }

        public static void UpdateLLCZZMCamp(long rid, bool isAttack)
        {
            HudWidgetAttachment attachment;
            if (mActiveHeadInfos.TryGetValue(rid, out attachment) && (attachment != null))
            {
                attachment.SetLLCZZMCamp(isAttack);
            }
        }

        public static void UpdateNameColor(long rid)
        {
            HudWidgetAttachment attachment;
            if (mActiveHeadInfos.TryGetValue(rid, out attachment) && (attachment != null))
            {
                attachment.UpdateNameColor();
            }
        }

        public static void UpdateSide3V3(long rid, int side)
        {
            HudWidgetAttachment attachment;
            if (mActiveHeadInfos.TryGetValue(rid, out attachment) && (attachment != null))
            {
                attachment.Set3V3Info(side);
            }
        }

        /// <summary>
        /// Passes TaiTanShiLianScore and BattleWhichSide from CurRoleData.
        /// </summary>
        public static void UpdateTaiLaShiLianJunXianLevel(RoleSpriteBase sprite)
        {
            if (sprite != null)
            {
                HudWidgetAttachment attachment;
                if (mActiveHeadInfos.TryGetValue(sprite.RoleID, out attachment) && (attachment != null))
                {
                    attachment.SetTaiLaShiLianJunXianLevel(sprite.CurRoleData.TaiTanShiLianScore, sprite.CurRoleData.BattleWhichSide);
                }
            }
        }

        public static void UpdateWidgetLocalHeight(long rid)
        {
            HudWidgetAttachment attachment;
            if (mActiveHeadInfos.TryGetValue(rid, out attachment) && (attachment != null))
            {
                attachment.UpdateWidgetLocalHeight();
            }
        }

        /// <summary>
        /// Writes WidgetComponent.position directly instead of going through a widget method.
        /// </summary>
        public static void UpdateWidgetPosition(long rid, Vector3 pos)
        {
            HudWidgetAttachment attachment;
            if (mActiveHeadInfos.TryGetValue(rid, out attachment) && (attachment != null))
            {
                attachment.WidgetComponent.position = pos;
            }
        }

        public static void UpdateZBhead(long rid)
        {
            HudWidgetAttachment attachment;
            if (mActiveHeadInfos.TryGetValue(rid, out attachment) && (attachment != null))
            {
                attachment.SetZBhead();
            }
        }

        public static void UpdateZMNameColor(long rid)
        {
            HudWidgetAttachment attachment;
            if (mActiveHeadInfos.TryGetValue(rid, out attachment) && (attachment != null))
            {
                attachment.UpdateZMNameColor();
            }
        }

        /// <summary>
        /// A positive HiddenChatTime is a pending hide time in Time.milliseconds; once it is
        /// reached, the chat text is hidden. Calls made from this loop must not add or remove
        /// dictionary entries, because that breaks the foreach enumeration.
        /// </summary>
        public static void Update()
        {
            foreach (KeyValuePair<long, HudWidgetAttachment> pair in mActiveHeadInfos)
            {
                HudWidgetAttachment attachment = pair.Value;
                if (((attachment != null) && (attachment.HiddenChatTime > 0L)) && (Time.milliseconds >= attachment.HiddenChatTime))
                {
                    attachment.HiddenChatContent();
                }
            }
        }
    }
}
