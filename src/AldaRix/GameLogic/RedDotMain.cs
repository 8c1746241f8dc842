/*
 * Builds a tree of red-dot items inside the UI-logic RedDotModule and gives static wrappers for
 * setting and reading them by id. Each AddRedDotItem call pairs an id with a second id it is
 * registered under. Init looks up the module, returns early if it is missing or if the static
 * isRegisted flag is already set, and otherwise sets the flag and runs initAll once. initAll makes
 * every built-in registration and then hands off to a hotfix type by name. Each wrapper fetches
 * the module again on every call and returns null or false when it is absent, so callers get a
 * neutral result before the module exists.
 */
using AldaRix.GameFramework;
using Framework.Hotfix;


namespace AldaRix.GameLogic
{
    public class RedDotMain
    {
        /// <summary>
        /// Static, process-wide guard that stops the tree from being built twice. Init sets it only
        /// after the module lookup succeeds. Nothing in this class resets it, but it is public, so
        /// outside code can change it.
        /// </summary>
        public static bool isRegisted = false;
        /// <summary>
        /// Safe to call repeatedly. The first call that finds the module builds the tree, and every
        /// call after that returns at the flag check.
        /// </summary>
        public static void Init()
        {
            // The module is checked before the flag on purpose. If Init runs before RedDotModule
            // exists, it returns without setting isRegisted, so a later Init call can still
            // register. Example: a first call sees null and the flag stays false; a second call
            // finds the module, sets the flag and runs initAll.
            RedDotModule redMdl = ModuleManager.Instance.GetUILogic<RedDotModule>();
            if (redMdl == null)
            {
                return;
            }
            if (isRegisted)
            {
                return;
            }
            // The flag is set before initAll runs. A re-entrant Init call during registration
            // therefore returns instead of registering everything a second time.
            isRegisted = true;
            initAll();
        }
        /// <summary>
        /// Enum-keyed setter. The active and force values pass through to the module unchanged, and
        /// the module's returned item comes back to the caller. The result is null when the module
        /// is not available.
        /// </summary>
        public static RedDotItem SetRedDotActive(RedDotId type, bool active, bool force = false)
        {
            RedDotModule redMdl = ModuleManager.Instance.GetUILogic<RedDotModule>();
            if (redMdl == null)
            {
                return null;
            }
            return redMdl.SetRedDotActive(type, active, force);
        }
        /// <summary>
        /// Integer-keyed setter for ids that are used as plain numbers, such as the 6100–6200 range
        /// that initAll registers with int keys. Otherwise it behaves the same as the enum
        /// overload.
        /// </summary>
        public static RedDotItem SetRedDotActive(int type, bool active, bool force = false)
        {
            RedDotModule redMdl = ModuleManager.Instance.GetUILogic<RedDotModule>();
            if (redMdl == null)
            {
                return null;
            }
            return redMdl.SetRedDotActive(type, active, force);
        }
        /// <summary>
        /// Returns false, not an error, when the module is missing. A caller cannot tell "not
        /// active" apart from "module not loaded yet".
        /// </summary>
        public static bool GetRedDotIsActive(int type)
        {
            RedDotModule redMdl = ModuleManager.Instance.GetUILogic<RedDotModule>();
            if (redMdl == null)
            {
                return false;
            }
            return redMdl.GetRedDotIsActive(type);
        }
        /// <summary>
        /// Enum overload of the active check. It has the same false fallback when RedDotModule
        /// cannot be found.
        /// </summary>
        public static bool GetRedDotIsActive(RedDotId type)
        {
            RedDotModule redMdl = ModuleManager.Instance.GetUILogic<RedDotModule>();
            if (redMdl == null)
            {
                return false;
            }
            return redMdl.GetRedDotIsActive(type);
        }
        // 获取红点
        public static RedDotItem GetRedDotItem(RedDotId type)
        {
            // Both GetRedDotItem overloads return null when the module is absent, so callers must
            // null-check the result before using the item.
            RedDotModule redMdl = ModuleManager.Instance.GetUILogic<RedDotModule>();
            if (redMdl == null)
            {
                return null;
            }
            // The enum overload forwards to the module's GetRedItem, while the int overload below
            // forwards to GetRedDotItem. These are two different module methods.
            return redMdl.GetRedItem(type);
        }
        public static RedDotItem GetRedDotItem(int type)
        {
            RedDotModule redMdl = ModuleManager.Instance.GetUILogic<RedDotModule>();
            if (redMdl == null)
            {
                return null;
            }
            // Integer lookup, matching the int-keyed registrations made in initAll.
            return redMdl.GetRedDotItem(type);
        }



        /// <summary>
        /// Reached through Init after Init has confirmed the module exists. The module is fetched
        /// again here and is not checked for null. It is public, so a direct call skips the
        /// isRegisted guard and repeats every registration.
        /// </summary>
        public static void initAll()
        {
            RedDotModule redMdl = ModuleManager.Instance.GetUILogic<RedDotModule>();
            // The first argument is the id being registered and the second is the id it is placed
            // under. Root and ShouSuoFuHao are used as parents throughout the method but are not
            // registered here themselves.
            redMdl.AddRedDotItem(RedDotId.MainTip,RedDotId.Root);
            redMdl.AddRedDotItem(RedDotId.ShouSuoFuHao,RedDotId.Root);

            //技能
            redMdl.AddRedDotItem(RedDotId.SkillTip,RedDotId.MainTip);
            redMdl.AddRedDotItem(RedDotId.SkillJiHuoTip, RedDotId.SkillTip);
            redMdl.AddRedDotItem(RedDotId.SkillUpgradeTip, RedDotId.SkillTip);
            redMdl.AddRedDotItem(RedDotId.SkillUseTip, RedDotId.SkillTip);
            redMdl.AddRedDotItem(RedDotId.QianNengExchangeTip, RedDotId.SkillTip);
            redMdl.AddRedDotItem(RedDotId.QianNengZhuanJing, RedDotId.SkillTip);
            // Some branches go more than two levels deep. QianNengShegnJi sits under
            // QianNengZhuanJing, which sits under SkillTip, which sits under MainTip.
            redMdl.AddRedDotItem(RedDotId.QianNengShegnJi, RedDotId.QianNengZhuanJing);
            redMdl.AddRedDotItem(RedDotId.ZhuanJingFenPei, RedDotId.QianNengZhuanJing);
            //坐骑
            redMdl.AddRedDotItem(RedDotId.HorseMain, RedDotId.MainTip);
            redMdl.AddRedDotItem(RedDotId.HorseJiHuo, RedDotId.HorseMain);
            redMdl.AddRedDotItem(RedDotId.HorseJueXing, RedDotId.HorseMain);
            redMdl.AddRedDotItem(RedDotId.HorseJieSuoFashion, RedDotId.HorseMain);
            redMdl.AddRedDotItem(RedDotId.HorseShuoLan, RedDotId.HorseMain);

            //好友
            redMdl.AddRedDotItem(RedDotId.FriendTip, RedDotId.Root);
            redMdl.AddRedDotItem(RedDotId.FriendPrivateTab, RedDotId.FriendTip);
            redMdl.AddRedDotItem(RedDotId.FriendPrivateGameFriend, RedDotId.FriendPrivateTab);
            // The four private-list ids all share FriendPrivateGameFriend as parent, which is one
            // level below FriendPrivateTab.
            redMdl.AddRedDotItem(RedDotId.FriendPrivateListFriend, RedDotId.FriendPrivateGameFriend);
            redMdl.AddRedDotItem(RedDotId.FriendPrivateListStranger, RedDotId.FriendPrivateGameFriend);
            redMdl.AddRedDotItem(RedDotId.FriendPrivateListZhanQuStranger, RedDotId.FriendPrivateGameFriend);
            redMdl.AddRedDotItem(RedDotId.FriendPrivateListBlackList, RedDotId.FriendPrivateGameFriend);
            redMdl.AddRedDotItem(RedDotId.FriendPlatfromFriend, RedDotId.FriendPrivateTab);
            redMdl.AddRedDotItem(RedDotId.FriendAddFriendBtnTip, RedDotId.FriendPrivateTab);
            // FriendApplyTabTip is nested under the add-friend button id, not directly under a
            // tab.
            redMdl.AddRedDotItem(RedDotId.FriendApplyTabTip, RedDotId.FriendAddFriendBtnTip);
            redMdl.AddRedDotItem(RedDotId.FriendGroupTab, RedDotId.FriendTip);

            //翅膀
            redMdl.AddRedDotItem(RedDotId.WingAll, RedDotId.MainTip);
            redMdl.AddRedDotItem(RedDotId.WingUpStar, RedDotId.WingAll);
            redMdl.AddRedDotItem(RedDotId.WingMoHua, RedDotId.WingAll);
            redMdl.AddRedDotItem(RedDotId.WingZhuLing, RedDotId.WingAll);
            redMdl.AddRedDotItem(RedDotId.WingJinJie, RedDotId.WingAll);
            // Each wing sub-branch gets its own parent: the MoHua level-up item under WingMoHua,
            // and five items under WingZhuLing.
            redMdl.AddRedDotItem(RedDotId.WingMoHuaShengJi, RedDotId.WingMoHua);
            redMdl.AddRedDotItem(RedDotId.WingDuiHuan, RedDotId.WingZhuLing);
            redMdl.AddRedDotItem(RedDotId.ZhuLingJiHuo, RedDotId.WingZhuLing);
            redMdl.AddRedDotItem(RedDotId.ZhuLingShengJi, RedDotId.WingZhuLing);
            redMdl.AddRedDotItem(RedDotId.LingYuShengJi, RedDotId.WingZhuLing);
            redMdl.AddRedDotItem(RedDotId.LingYuZhuangBei, RedDotId.WingZhuLing);

            //约郎
            redMdl.AddRedDotItem(RedDotId.YueLi, RedDotId.MainTip);
            redMdl.AddRedDotItem(RedDotId.YueLiJiangLi, RedDotId.YueLi);
            redMdl.AddRedDotItem(RedDotId.YueLiLabelUpdate, RedDotId.YueLi);
            redMdl.AddRedDotItem(RedDotId.YueLiLetter, RedDotId.YueLi);
            redMdl.AddRedDotItem(RedDotId.MoxiLetter, RedDotId.YueLiLetter);

            //商城
            redMdl.AddRedDotItem(RedDotId.Store, RedDotId.ShouSuoFuHao);
            redMdl.AddRedDotItem(RedDotId.PaiMaiHangMainIcon, RedDotId.ShouSuoFuHao);
            redMdl.AddRedDotItem(RedDotId.PaiMaiHangEffect, RedDotId.ShouSuoFuHao);
            redMdl.AddRedDotItem(RedDotId.StoreNew, RedDotId.Store);
            redMdl.AddRedDotItem(RedDotId.StoreMenu, RedDotId.StoreNew);


            //纪元
            redMdl.AddRedDotItem(RedDotId.EpochMain, RedDotId.JiYuan);
            // The bounds are inclusive, so the loop registers 101 integer ids, from 6100 through
            // 6200, each directly under EpochMain using the int overload of AddRedDotItem.
            for (int i = 6100; i <= 6200; i++)
            {
                redMdl.AddRedDotItem(i, RedDotId.EpochMain);
            }

            //战盟
            #region 战盟
            redMdl.AddRedDotItem(RedDotId.ZhanMeng, RedDotId.MainTip);
            redMdl.AddRedDotItem(RedDotId.ZMMemberTab, RedDotId.ZhanMeng);
            redMdl.AddRedDotItem(RedDotId.ZMFuLiTab, RedDotId.ZhanMeng);
            redMdl.AddRedDotItem(RedDotId.ZMMainTab, RedDotId.ZhanMeng);
            redMdl.AddRedDotItem(RedDotId.ZMActivityTab, RedDotId.ZhanMeng);
            redMdl.AddRedDotItem(RedDotId.ZMGroupActivityTab, RedDotId.ZhanMeng);
            redMdl.AddRedDotItem(RedDotId.ZMSkillTab, RedDotId.ZhanMeng);
            redMdl.AddRedDotItem(RedDotId.ZMJuanXian, RedDotId.ZMFuLiTab);
            redMdl.AddRedDotItem(RedDotId.ZMFenHong, RedDotId.ZMFuLiTab);
            redMdl.AddRedDotItem(RedDotId.ZMYongBing, RedDotId.ZMFuLiTab);
            redMdl.AddRedDotItem(RedDotId.ZMRedPacket, RedDotId.ZMFuLiTab);
            redMdl.AddRedDotItem(RedDotId.ZMManagement, RedDotId.ZMMemberTab);
            redMdl.AddRedDotItem(RedDotId.ZMApply, RedDotId.ZMManagement);
            redMdl.AddRedDotItem(RedDotId.BangHuiFenHong_WeekFanRongGift, RedDotId.ZMMainTab);
            redMdl.AddRedDotItem(RedDotId.ZMFenHongRuKou, RedDotId.ZMMainTab);
            // Dividend items split into two sub-branches under ZMFenHongRuKou: one item directly,
            // and two more through FenHongMainView.
            redMdl.AddRedDotItem(RedDotId.BangHuiFenHong_MyFenHong, RedDotId.ZMFenHongRuKou);
            redMdl.AddRedDotItem(RedDotId.FenHongMainView, RedDotId.ZMFenHongRuKou);
            redMdl.AddRedDotItem(RedDotId.BangHuiFenHong_GuideGift, RedDotId.FenHongMainView);
            redMdl.AddRedDotItem(RedDotId.ZMFenHongShuJuTab, RedDotId.FenHongMainView);
            redMdl.AddRedDotItem(RedDotId.ZMHaveCanPickRedPacket, RedDotId.ZMRedPacket);
            redMdl.AddRedDotItem(RedDotId.ZMFaHongBao, RedDotId.ZMRedPacket);
            redMdl.AddRedDotItem(RedDotId.ZMYongBingAward, RedDotId.ZMYongBing);
            #endregion
            /***
             * 激活界面
             */
            redMdl.AddRedDotItem(RedDotId.Activation, RedDotId.Era);

            // A run of ids registered straight under Root, with no intermediate parent.
            redMdl.AddRedDotItem(RedDotId.ZMYaoQing, RedDotId.Root);
            redMdl.AddRedDotItem(RedDotId.ZMBossBox, RedDotId.Root);
            redMdl.AddRedDotItem(RedDotId.ServerDayLevelLimitIcon, RedDotId.Root);
            redMdl.AddRedDotItem(RedDotId.TransferLevelLimitIcon, RedDotId.Root);
            redMdl.AddRedDotItem(RedDotId.ZiYuanZhaoHuiZuanshi, RedDotId.Root);
            redMdl.AddRedDotItem(RedDotId.ZiYuanZhaoHuiIcon, RedDotId.Root);
            redMdl.AddRedDotItem(RedDotId.FullBag, RedDotId.Root);
            redMdl.AddRedDotItem(RedDotId.RedPacket, RedDotId.Root);
            redMdl.AddRedDotItem(RedDotId.SuperRedPacket, RedDotId.Root);
            redMdl.AddRedDotItem(RedDotId.ArenaPromote, RedDotId.Root);
            redMdl.AddRedDotItem(RedDotId.BangHuiSelectLegion, RedDotId.Root);
            // JingJiChang, the parent of this award id, is also not registered here.
            redMdl.AddRedDotItem(RedDotId.JingJiChangAward, RedDotId.JingJiChang);
            #region  实力界面
            redMdl.AddRedDotItem(RedDotId.ShiLiMenu, RedDotId.MainTip);
            redMdl.AddRedDotItem(RedDotId.ShiLiSubMenu, RedDotId.ShiLiMenu);
            redMdl.AddRedDotItem(RedDotId.ShengQiSubMenu, RedDotId.ShiLiMenu);
            #endregion
            #region 人物攻防

            redMdl.AddRedDotItem(RedDotId.RoleAttr, RedDotId.MainTip);
            redMdl.AddRedDotItem(RedDotId.RoleAttrTab, RedDotId.RoleAttr);
            redMdl.AddRedDotItem(RedDotId.RoleFruitSystem, RedDotId.RoleAttrTab);
            redMdl.AddRedDotItem(RedDotId.RoleAttrAddPoint, RedDotId.RoleAttrTab);
            redMdl.AddRedDotItem(RedDotId.RoleAttrGuoShi, RedDotId.RoleAttrTab);
            #endregion
            #region 装备子功能
            redMdl.AddRedDotItem(RedDotId.EquipmnetMenu, RedDotId.MainTip);
            redMdl.AddRedDotItem(RedDotId.EquipmnetMenu_ZhuiJia, RedDotId.EquipmnetMenu);
            redMdl.AddRedDotItem(RedDotId.EquipmnetMenu_QiangHua, RedDotId.EquipmnetMenu);
            redMdl.AddRedDotItem(RedDotId.EquipmnetMenu_XiangQian, RedDotId.EquipmnetMenu);
            redMdl.AddRedDotItem(RedDotId.EquipmnetMenu_ElementGem, RedDotId.EquipmnetMenu);
            redMdl.AddRedDotItem(RedDotId.EquipmnetMenu_LevelUp, RedDotId.EquipmnetMenu);
            redMdl.AddRedDotItem(RedDotId.EquipmnetMenu_ArchangelRisingStar, RedDotId.EquipmnetMenu);
            redMdl.AddRedDotItem(RedDotId.EquipmnetMenu_CuiLian, RedDotId.EquipmnetMenu);
            // Unlike its neighbours, EquipmnetMenu_JinJie is placed under Root instead of
            // EquipmnetMenu. EquipmnetMenu_DaTianShi is then nested under it, while NormalJinJie
            // stays under EquipmnetMenu.
            redMdl.AddRedDotItem(RedDotId.EquipmnetMenu_JinJie, RedDotId.Root);

            redMdl.AddRedDotItem(RedDotId.EquipmnetMenu_NormalJinJie, RedDotId.EquipmnetMenu);
            redMdl.AddRedDotItem(RedDotId.EquipmnetMenu_DaTianShi, RedDotId.EquipmnetMenu_JinJie);
            redMdl.AddRedDotItem(RedDotId.EquipmnetMenu_JingTong, RedDotId.EquipmnetMenu);
            #endregion

            redMdl.AddRedDotItem(RedDotId.HeCheng, RedDotId.MainTip);

            // EmailPartIcon reuses the friend branch's FriendTip as its parent, not a
            // mail-specific node.
            redMdl.AddRedDotItem(RedDotId.EmailPartIcon, RedDotId.FriendTip);
            redMdl.AddRedDotItem(RedDotId.Wardrobe, RedDotId.Root);
            redMdl.AddRedDotItem(RedDotId.WardrobeBetter, RedDotId.Wardrobe);
            redMdl.AddRedDotItem(RedDotId.WardrobeSuit, RedDotId.Wardrobe);
            redMdl.AddRedDotItem(RedDotId.WardrobeUnlock, RedDotId.Wardrobe);
            redMdl.AddRedDotItem(RedDotId.WardrobeAngel, RedDotId.Wardrobe);

            redMdl.AddRedDotItem(RedDotId.Moxi, RedDotId.ShouSuoFuHao);
            redMdl.AddRedDotItem(RedDotId.TouXian, RedDotId.ShouSuoFuHao);
            redMdl.AddRedDotItem(RedDotId.ChouJiangMain, RedDotId.ShouSuoFuHao);
            redMdl.AddRedDotItem(RedDotId.PetZhaoHuan, RedDotId.ChouJiangMain);
            redMdl.AddRedDotItem(RedDotId.ChouJiangDTS, RedDotId.ChouJiangMain);
            // Title and, further down, ZB2DMain both hang under RoleAttr, which was registered
            // earlier in the method, so RoleAttr gains children from three separate places.
            redMdl.AddRedDotItem(RedDotId.Title, RedDotId.RoleAttr);
            redMdl.AddRedDotItem(RedDotId.TitleCanUse, RedDotId.Title);
            redMdl.AddRedDotItem(RedDotId.TitleGoods, RedDotId.Title);
            redMdl.AddRedDotItem(RedDotId.ZMDaTiPaiHang, RedDotId.Root);
            redMdl.AddRedDotItem(RedDotId.ZMQiShengShi, RedDotId.Root);
            redMdl.AddRedDotItem(RedDotId.LuoLanShengYan, RedDotId.Root);
            redMdl.AddRedDotItem(RedDotId.MailWorldBossBelong, RedDotId.Root);
            redMdl.AddRedDotItem(RedDotId.MailWorldBossAssist, RedDotId.Root);
            redMdl.AddRedDotItem(RedDotId.BenefitActivity, RedDotId.ShouSuoFuHao);
            redMdl.AddRedDotItem(RedDotId.PassiveSkillEffect, RedDotId.Root);
            redMdl.AddRedDotItem(RedDotId.UnderCity, RedDotId.Root);
            redMdl.AddRedDotItem(RedDotId.NeedAutoBuyMedicine, RedDotId.Root);
            redMdl.AddRedDotItem(RedDotId.ShouChong, RedDotId.ShouSuoFuHao);/** 首充 */;
            // ShouChong goes under ShouSuoFuHao, while its effect id goes under Root, so the two
            // are registered on different branches. SuperTeHui and its gift effect follow the same
            // split.
            redMdl.AddRedDotItem(RedDotId.ShouChongEffect, RedDotId.Root);
            redMdl.AddRedDotItem(RedDotId.SuperTeHui, RedDotId.ShouSuoFuHao);
            redMdl.AddRedDotItem(RedDotId.SuperTeHuiGiftEffect, RedDotId.Root);
            redMdl.AddRedDotItem(RedDotId.ServerFunctionYugao, RedDotId.Root);

            // HuiLiu has four direct children. The ChongJuHaoLi child carries three more items
            // beneath it.
            redMdl.AddRedDotItem(RedDotId.HuiLiu, RedDotId.Root);
            redMdl.AddRedDotItem(RedDotId.HuiLiu_ChongJuHaoLi, RedDotId.HuiLiu);
            redMdl.AddRedDotItem(RedDotId.HuiLiu_ChongJuHaoLiQianDao, RedDotId.HuiLiu_ChongJuHaoLi);
            redMdl.AddRedDotItem(RedDotId.HuiLiu_ChongJuHaoLiFriend, RedDotId.HuiLiu_ChongJuHaoLi);
            redMdl.AddRedDotItem(RedDotId.HuiLiu_ChongJuHaoLiZhanMeng, RedDotId.HuiLiu_ChongJuHaoLi);
            redMdl.AddRedDotItem(RedDotId.HuiLiu_FengMangZaiXian, RedDotId.HuiLiu);
            redMdl.AddRedDotItem(RedDotId.HuiLiu_BackStore, RedDotId.HuiLiu);
            redMdl.AddRedDotItem(RedDotId.HuiLiu_JingYanFuLi, RedDotId.HuiLiu);
            redMdl.AddRedDotItem(RedDotId.HuiLiu_HuiGuiZhuanXiang, RedDotId.HuiLiu);

            redMdl.AddRedDotItem(RedDotId.ZB2DMain, RedDotId.RoleAttr);

            redMdl.AddRedDotItem(RedDotId.ZB2D_Head, RedDotId.ZB2DMain);
            redMdl.AddRedDotItem(RedDotId.ZB2D_HeadBack, RedDotId.ZB2DMain);
            redMdl.AddRedDotItem(RedDotId.ZB2D_ChatPop, RedDotId.ZB2DMain);
            redMdl.AddRedDotItem(RedDotId.ZB2D_NameSymbol, RedDotId.ZB2DMain);
            redMdl.AddRedDotItem(RedDotId.EmpireTask, RedDotId.Root);
            redMdl.AddRedDotItem(RedDotId.EscortRob, RedDotId.Root);

            // BenefitMeiRiLogin and TenDay are grouped under the new-server view, which itself
            // sits under ShouSuoFuHao.
            redMdl.AddRedDotItem(RedDotId.NewServerRevelryMainUIView, RedDotId.ShouSuoFuHao);
            redMdl.AddRedDotItem(RedDotId.BenefitMeiRiLogin, RedDotId.NewServerRevelryMainUIView);
            redMdl.AddRedDotItem(RedDotId.TenDay, RedDotId.NewServerRevelryMainUIView);
            redMdl.AddRedDotItem(RedDotId.SuperR, RedDotId.Root);
            // The rune tree has three page ids under RunePageRedPointRoot and button-level ids
            // under two of those pages. RuneJueXingPageRedPoint has no children registered here.
            redMdl.AddRedDotItem(RedDotId.RunePageRedPointRoot, RedDotId.Root);
            redMdl.AddRedDotItem(RedDotId.RuneLevelUpPageRedPoint, RedDotId.RunePageRedPointRoot);
            redMdl.AddRedDotItem(RedDotId.RuneXiLianPageRedPoint, RedDotId.RunePageRedPointRoot);
            redMdl.AddRedDotItem(RedDotId.RuneJueXingPageRedPoint, RedDotId.RunePageRedPointRoot);
            redMdl.AddRedDotItem(RedDotId.RuneLevelUpBtnRedPoint, RedDotId.RuneLevelUpPageRedPoint);
            redMdl.AddRedDotItem(RedDotId.RuneXiLianChangeRedPoint, RedDotId.RuneXiLianPageRedPoint);
            redMdl.AddRedDotItem(RedDotId.RuneXiLianBtnRedPoint, RedDotId.RuneXiLianPageRedPoint);

            redMdl.AddRedDotItem(RedDotId.PetZhaoHuanJuanZhou, RedDotId.Root);
            redMdl.AddRedDotItem(RedDotId.More, RedDotId.Root);//更多按钮相关的红点
            // Two ids are grouped under More, which is registered directly under Root.
            redMdl.AddRedDotItem(RedDotId.TencentAiWan, RedDotId.More);
            redMdl.AddRedDotItem(RedDotId.FaceBookMore, RedDotId.More);
            redMdl.AddRedDotItem(RedDotId.TencentFriendInvite, RedDotId.Root);
            redMdl.AddRedDotItem(RedDotId.ApplyFriends, RedDotId.TencentFriendInvite);
            redMdl.AddRedDotItem(RedDotId.GrowthFriends, RedDotId.TencentFriendInvite);
            redMdl.AddRedDotItem(RedDotId.ChongZhiFanLi, RedDotId.Root);
            // Runs last, after every registration above. It calls a static InitAll on a hotfix
            // type found by its full name string, so renaming either string separates this call
            // from that type.
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.HotfixRedDotMain", "InitAll");
        }
    }
}
