/*
 * Fills the AppDomain's DelegateManager with the Action parameter lists that script callbacks may
 * have when compiled code receives them. The body is one flat run of RegisterMethodDelegate calls
 * with no branching and no state. The type arguments of each call make up the whole shape it
 * registers. The shapes range over single primitives, structs, arrays and closed generics, engine
 * widgets and data records, multi-argument lists and (sender, args) pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;
using System.Runtime.CompilerServices;

namespace GameIL
{
    public static partial class ILRegType
    {
        /// <summary>
        /// Registers every Action shape that script code hands to compiled engine code. ILRuntime
        /// must build a CLR delegate for each interpreted method passed to an engine API that takes
        /// a delegate. It can only do that for parameter lists registered here. A script callback
        /// whose shape is missing works inside the script layer. It fails only when it reaches the
        /// engine, at run time, with an error naming the missing registration. Call this once on
        /// the AppDomain, after it is created and before any script code that passes callbacks
        /// runs.
        /// </summary>
        public static void RegisterMethodDelegate(ILRuntime.Runtime.Enviorment.AppDomain appdomain)
        {
            // Each line covers exactly one Action<...> instantiation, matched by exact parameter
            // types. Action<Object> does not cover Action<String>, because there is no variance
            // when matching the type arguments. A script callback taking a derived type needs its
            // own line even when a base-type line exists. These lines cover only System.Action
            // shapes. Callbacks typed as custom delegate types, including EventHandler-style ones,
            // also need a delegate convertor registered with the DelegateManager. Those convertors
            // are set up outside this method.
            appdomain.DelegateManager.RegisterMethodDelegate<System.Object>();
            // Value-type parameters such as Int32 get their own instantiation. A script lambda
            // taking an int cannot be bound through the Object shape above.
            appdomain.DelegateManager.RegisterMethodDelegate<System.Int32>();
            // RegisterMethodDelegate covers only callbacks that return nothing. A callback that
            // returns a value is a Func shape, which is registered through
            // RegisterFunctionDelegate, and this method never calls that.
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.ExtPropData>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.RuneExtPropData>();
            // The three tween types each get their own line. Action<TweenPosition>,
            // Action<TweenAlpha> and Action<TweenScale> are unrelated closed types, so none of
            // them serves a callback for another tween kind.
            appdomain.DelegateManager.RegisterMethodDelegate<TweenPosition>();
            appdomain.DelegateManager.RegisterMethodDelegate<TweenAlpha>();
            appdomain.DelegateManager.RegisterMethodDelegate<TweenScale>();
            // GSprite here, and MonsterSprite, RoleSpriteBase, NpcSprite and MercenarySprite
            // further down, are separate shapes. A handler declared to take MonsterSprite binds
            // only through the MonsterSprite line.
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameCore.GSprite>();
            // XElement is the type the XmlManager helpers return, and a script callback handed
            // such an element binds here. XmlNode, on the next line, is a distinct type with its
            // own shape.
            appdomain.DelegateManager.RegisterMethodDelegate<Mellalia.Xml.XElement>();
            appdomain.DelegateManager.RegisterMethodDelegate<Mellalia.Xml.XmlNode>();
            // A single String is its own shape, apart from String[], (String, String), (String,
            // Int32) and (String, Single), which are all registered further down.
            appdomain.DelegateManager.RegisterMethodDelegate<System.String>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.BuffData>();
            // ANode here, and Point and PathFinderNode further down, come from the same Grid
            // namespace but are unrelated shapes.
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.Grid.ANode>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameCore.MonsterSprite>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.SkillData>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.GoodsData>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.SurfaceData>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.EquipDevelopInfo>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.PinchDataItem>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.TaskData>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.AwardsItemData>();
            // Int64 and Int32 do not stand in for each other. A lambda taking int is not bound
            // through Action<Int64>, even though int widens to long in ordinary calls.
            appdomain.DelegateManager.RegisterMethodDelegate<System.Int64>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.WingZhuLingData>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.NPCTaskState>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.FuBenData>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.FinishChapterData>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.RideItemData>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.ZhanHunData>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.GuruTalent_TalentSkillInfo>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.ClimbingTowerData>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.Ornament_HoleMiniInfo>();
            appdomain.DelegateManager.RegisterMethodDelegate<SoulBeastData>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.KnowledgeItemData>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.SysSkillSetItem>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.ShengQiItemData>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.ShengQiComponentItemData>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.ZhanMengBellDataItem>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.ZMKaoHuoBoxItem>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.AoYiSkillData>();
            // Multi-parameter shapes are keyed on the full ordered list. Widget, Vector2, Vector2,
            // Vector2 differs from the three-Vector2 shape below and from the Widget, Vector2,
            // Vector2 shape after it. Reordering or dropping a type argument makes a new shape
            // that needs its own line. Four type arguments is the widest shape registered here.
            appdomain.DelegateManager.RegisterMethodDelegate<PELLAREX.Widget, ZalbeRia.Vector2, ZalbeRia.Vector2, ZalbeRia.Vector2>();
            appdomain.DelegateManager.RegisterMethodDelegate<ZalbeRia.Vector2, ZalbeRia.Vector2, ZalbeRia.Vector2>();
            appdomain.DelegateManager.RegisterMethodDelegate<PELLAREX.Widget, ZalbeRia.Vector2, ZalbeRia.Vector2>();
            // Widget followed by a Single, and Widget alone on the next line, differ in arity, so
            // each one is registered.
            appdomain.DelegateManager.RegisterMethodDelegate<PELLAREX.Widget, System.Single>();
            appdomain.DelegateManager.RegisterMethodDelegate<PELLAREX.Widget>();
            // The first argument is part of the key as well. (TMImage, Vector2, Vector2) and
            // (Widget, Vector2, Vector2) are separate lines, whatever the relation between TMImage
            // and Widget.
            appdomain.DelegateManager.RegisterMethodDelegate<PELLAREX.TMImage, ZalbeRia.Vector2, ZalbeRia.Vector2>();
            appdomain.DelegateManager.RegisterMethodDelegate<System.Boolean>();
            // (Boolean, Vector3) adds a second parameter to the Boolean shape above it, and the
            // two are matched independently.
            appdomain.DelegateManager.RegisterMethodDelegate<System.Boolean, ZalbeRia.Vector3>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.RolePassiveSkillVO>();
            // Point is a struct, so a callback on this shape gets its own copy, and writing X or Y
            // there leaves the sender's value unchanged. Point's implicit conversion to Vector2
            // does not make Action<Point> and Action<Vector2> interchangeable; Vector2 has its own
            // line.
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.Grid.Point>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameCore.RoleSpriteBase>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.Grid.PathFinderNode>();
            // Array parameters are matched on the array type itself. Int32[] needs registering
            // apart from Int32, and Object[] apart from Object.
            appdomain.DelegateManager.RegisterMethodDelegate<System.Int32[]>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameCore.NpcSprite>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.GoodsDataMini>();
            // (Single, Single) is distinct from the one-argument Single shape registered later, so
            // a lambda taking one float does not bind here.
            appdomain.DelegateManager.RegisterMethodDelegate<System.Single, System.Single>();
            // This is the (sender, args) form. Together with the convertors, it lets a script
            // method be subscribed to an engine event whose handler has this parameter list. As a
            // plain Action<Object, SpriteNotifyEventArgs> it covers only that exact argument type.
            appdomain.DelegateManager.RegisterMethodDelegate<System.Object, AldaRix.GameCore.SpriteNotifyEventArgs>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameCore.BurstMonsterItem>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.FlyGame.TrackSample>();
            // KeyValuePair is a generic struct, so each closed pair is a distinct type. <Int32,
            // String> here does not cover <Int32, Int32>, <Int32, Single>, <Int32, Int64>,
            // <String, String> or <Int64, TeamDamData>. Each of those is registered on its own
            // further down. This shape fits callbacks run once per dictionary entry.
            appdomain.DelegateManager.RegisterMethodDelegate<System.Collections.Generic.KeyValuePair<System.Int32, System.String>>();
            appdomain.DelegateManager.RegisterMethodDelegate<TMPlatfromRecallFriend>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.RandEventItem>();
            // A callback declared with one object[] parameter gets the whole array as a single
            // argument; the elements are not spread across parameters. (Int32, Object[]) further
            // down is another shape.
            appdomain.DelegateManager.RegisterMethodDelegate<System.Object[]>();
            // ChatMsg paired with a Widget is separate from ChatMsg on its own, which is
            // registered further down.
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.ChatMsg, PELLAREX.Widget>();
            // This shape takes two Vector2 arguments. The one- and three-Vector2 forms and
            // (Vector2, Int64, Int32), elsewhere in this list, each need their own line.
            appdomain.DelegateManager.RegisterMethodDelegate<ZalbeRia.Vector2, ZalbeRia.Vector2>();
            appdomain.DelegateManager.RegisterMethodDelegate<PELLAREX.TMButton>();
            // Single is float. Double is a different type with its own line further down, so a
            // lambda taking double does not bind here.
            appdomain.DelegateManager.RegisterMethodDelegate<System.Single>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameFramework.LayerTypeEnum>();
            appdomain.DelegateManager.RegisterMethodDelegate<ZalbeRia.GameObject>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameFramework.UIView>();
            // Three Int32 arguments. (Int32, Int32) and Int32 alone are separate lines.
            appdomain.DelegateManager.RegisterMethodDelegate<System.Int32, System.Int32, System.Int32>();
            appdomain.DelegateManager.RegisterMethodDelegate<MapListItem>();
            appdomain.DelegateManager.RegisterMethodDelegate<GoodsInfo>();
            appdomain.DelegateManager.RegisterMethodDelegate<SCWingLingYuItem>();
            appdomain.DelegateManager.RegisterMethodDelegate<XmlNodeData>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.SplitInfo>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.BaseTask>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.SubTask>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.TaskItemView>();
            // Object, EventArgs covers only handlers declared with EventArgs itself. Handlers with
            // derived argument types are registered separately: the socket, protobuf-net,
            // assembly-load and unhandled-exception shapes below.
            appdomain.DelegateManager.RegisterMethodDelegate<System.Object, System.EventArgs>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.OccupationVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<ZalbeRia.Vector2>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.SkillActionsVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<System.Collections.Generic.KeyValuePair<System.Int32, System.Int32>>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.ActivityOpenInfo>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.ActivityVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.NeedGood>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.SkillJoystickItem>();
            // SkillJoystickItem alone, on the line above, and SkillJoystickItem with a Boolean,
            // here, are two shapes. A callback binds through the one that matches its full
            // parameter list.
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.SkillJoystickItem, System.Boolean>();
            // Order inside the list counts: (Vector2, Int64, Int32) does not cover a callback
            // declared as (Vector2, Int32, Int64).
            appdomain.DelegateManager.RegisterMethodDelegate<ZalbeRia.Vector2, System.Int64, System.Int32>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.SkillCoolDownUI>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.PakFileInfoVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.NewGoodsPackData>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameCore.GGoodsPack>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.MessageBoxView>();
            // The Boolean comes first here. A callback declared as (MessageBoxView, bool) would
            // need a line of its own.
            appdomain.DelegateManager.RegisterMethodDelegate<System.Boolean, AldaRix.GameLogic.MessageBoxView>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.MessageBoxIconInfoData>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.SystemUIVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameCore.BaseEffectDataVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<System.Collections.Generic.KeyValuePair<System.Int32, System.Single>>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.ExclusiveEquipAtt>();
            // The full dotted path GoodsManager.GoodsUseData names the type. A GoodsUseData
            // declared elsewhere would be another type with another shape.
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.GoodsManager.GoodsUseData>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.GoodsIcon>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.ZhuanShengAddPointVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.GoodsData_BatchSale>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.SaleGoodsDataInfo>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.TalkLineVO>();
            // (Int64, Int32) and the (Int32, Int64) registered further down are mirror images, and
            // both are needed. Neither one binds a callback declared the other way round.
            appdomain.DelegateManager.RegisterMethodDelegate<System.Int64, System.Int32>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.TotalServiceVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<NpcTask>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.KnowledgeLabelVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.YueLiEntryItemData>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.MonsterKnowledgeVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.CharacterKnowledgeVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.DiscoveryKnowledgeVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.BookKnowledgeVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.YueLiAttributeData>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.ChatMsgData>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.ChatMsg>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.FriendData>();
            appdomain.DelegateManager.RegisterMethodDelegate<System.Collections.Generic.KeyValuePair<System.Int32, System.Int64>>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.ZhanMengDaTiPaiHangBangData>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.RecordingData>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.UnLockInfo>();
            appdomain.DelegateManager.RegisterMethodDelegate<System.Int32, System.Int64>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.StoreItemData>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.StoreSubTabData>();
            // (Int32, RedDotItem) and RedDotItem alone, on the next line, are registered apart. So
            // are the two LetterItemView forms below, one with a Boolean and one without.
            appdomain.DelegateManager.RegisterMethodDelegate<System.Int32, AldaRix.GameLogic.RedDotItem>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.RedDotItem>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.StoreTabData>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.BossInfoConfigVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.WorldBossItemData>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.WorldMapItemData>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.XingHunBasicVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.BasicInfo>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.AdditionInfo>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.LetterListItemData>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.LetterListItemView>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.LetterListData>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.LetterListView>();
            // Two view types in one list, bound only in this order: (LetterListView,
            // LetterListItemView).
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.LetterListView, AldaRix.GameLogic.LetterListItemView>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.LetterItemView, System.Boolean>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.LetterItemView>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.YueLiCatalogItem>();
            // String[] is matched as the array type, so neither the String shape nor the Object[]
            // shape covers it.
            appdomain.DelegateManager.RegisterMethodDelegate<System.String[]>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.WardrobeVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.ThroneData>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.ThroneComponentData>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.ThroneComponentUpdateVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.PrestigeVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.PrestigePropertyData>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.ZongLanItemData>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.ProduceRecordData>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.CopyTeamMemberData>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.ActivationItemData>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.JiangLiListItemData>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.JiangLiIconView>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.AwardGoodsItemView>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.SystemViewVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.ActivityItemBaseData>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.AdvanceEquipItemData>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.QuickBuyTradeInfoItem>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.SCEquipJingLianInherit>();
            // (Int64, Int32, Int32) takes three arguments. The (Int64, Int32) shape above has two
            // and does not cover it.
            appdomain.DelegateManager.RegisterMethodDelegate<System.Int64, System.Int32, System.Int32>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.QuickBuyTradeRsp>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.Network.SocketConnectEventArgs>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.EventObject>();
            appdomain.DelegateManager.RegisterMethodDelegate<BuffGroupData>();
            // Vector3 alone. The (Boolean, Vector3) shape earlier does not cover a one-argument
            // Vector3 callback, and neither do the Vector2 shapes.
            appdomain.DelegateManager.RegisterMethodDelegate<ZalbeRia.Vector3>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.PetVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.FairySkillData>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.FairyData>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.RideAweakeVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.SchoolconditionVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.SchoolupVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.ShangChengFenYeVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.TeamTargetListVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.TeamTargetItem>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.ZMSkillUpgradeVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.AdvanceZhuoYuePropertyItemWidget, System.Boolean>();
            appdomain.DelegateManager.RegisterMethodDelegate<System.Collections.Generic.KeyValuePair<System.Int64, AldaRix.GameLogic.TeamDamData>>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.LoginEquipShowConfigVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.MilitaryRankVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.VoiceOverVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.QualityCheckButtonsVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.TaiLaShiLianMonsterPointsVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.AvatarVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.BaoShiVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.ENUM_ChatChannel>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.CQQiangHuaBuffVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.EraVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.FuBenVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.GoodVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<StartAddEnd>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.MActivityTabItem>();
            // Closed generic collections are distinct shapes too. List<Point> is unrelated to the
            // Point shape above. Each List<T> passed whole to a callback needs its own line, as
            // with the List shapes registered later in this method.
            appdomain.DelegateManager.RegisterMethodDelegate<System.Collections.Generic.List<AldaRix.Grid.Point>>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.ArenaAwardVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.BaoShiNameVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.EquipSuitConfigVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.TeleportsNPCVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<SkillIconData>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.AoYiActionsVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<System.Double>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameData.RoadItem>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.ForbidFunInfo>();
            // Shape for handlers receiving the framework's SocketAsyncEventArgs. It is separate
            // from the engine's own SocketConnectEventArgs shapes, one on its own and one with an
            // Object sender.
            appdomain.DelegateManager.RegisterMethodDelegate<System.Object, System.Net.Sockets.SocketAsyncEventArgs>();
            appdomain.DelegateManager.RegisterMethodDelegate<System.Object, AldaRix.Network.SocketConnectEventArgs>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameFramework.NetworkErrorEventArgs>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameCore.CameraParams>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.BuffServerInfo>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.BuffZhuanShuInfo>();
            // (Int32, Boolean) and the (Boolean, Int32) further down are the same two types in
            // opposite order, so each has its own line.
            appdomain.DelegateManager.RegisterMethodDelegate<System.Int32, System.Boolean>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.GemConfigData>();
            appdomain.DelegateManager.RegisterMethodDelegate<ZalbeRia.Texture2D>();
            // Int32 followed by a PrevUIViewData. The list is matched exactly, so an Int64 first
            // parameter would not bind here.
            appdomain.DelegateManager.RegisterMethodDelegate<System.Int32, AldaRix.GameFramework.PrevUIViewData>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.Fashion3DVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameData.PropertyCompareData>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameData.PropertyNormalData>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.SDKManagement.TMServerLeafInfo>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.SDKManagement.TMServerNodeInfo>();
            // A KeyValuePair<String, String> is one argument. A callback taking the key and the
            // value as two separate strings uses the (String, String) shape below instead.
            appdomain.DelegateManager.RegisterMethodDelegate<System.Collections.Generic.KeyValuePair<System.String, System.String>>();
            appdomain.DelegateManager.RegisterMethodDelegate<ZalbeRia.MSDK.SDKPayRet>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.SDKManagement.PlatFriendData>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.SDKManagement.SuperDataItem>();
            // A callback handed a System.Type object binds here. It receives the Type itself, not
            // an instance of that type.
            appdomain.DelegateManager.RegisterMethodDelegate<System.Type>();
            appdomain.DelegateManager.RegisterMethodDelegate<Mellalia.Contract.KuaFuServerLoginData>();
            appdomain.DelegateManager.RegisterMethodDelegate<Share.Protocol.FuBenSweepLayerResultData>();
            // protobuf-net raises these type-format and lock-contention events on its model.
            // Script code can subscribe to them only through these (Object, args) shapes.
            appdomain.DelegateManager.RegisterMethodDelegate<System.Object, global::ProtoBuf.Meta.TypeFormatEventArgs>();
            appdomain.DelegateManager.RegisterMethodDelegate<System.Object, global::ProtoBuf.Meta.LockContentedEventArgs>();
            // DateTime is a struct of its own, so a callback taking a date does not bind through
            // the Int64 shape.
            appdomain.DelegateManager.RegisterMethodDelegate<System.DateTime>();
            // UInt32 is unrelated to Int32 as a shape, so a lambda taking uint binds only here.
            appdomain.DelegateManager.RegisterMethodDelegate<System.UInt32>();
            // Action<Byte[]> is the type of HttpTask's response handler, so a script lambda passed
            // to that constructor binds here. On the last failed attempt it is called with null.
            appdomain.DelegateManager.RegisterMethodDelegate<System.Byte[]>();
            appdomain.DelegateManager.RegisterMethodDelegate<Game.AldaRix.NetTestTool.TCPSocketDataParmInfo>();
            appdomain.DelegateManager.RegisterMethodDelegate<PELLAREX.Button>();
            // Toggle with a Boolean, and Toggle alone on the next line, are two shapes.
            appdomain.DelegateManager.RegisterMethodDelegate<PELLAREX.Toggle, System.Boolean>();
            appdomain.DelegateManager.RegisterMethodDelegate<PELLAREX.Toggle>();
            // (Int32, PrefabWidget) is the two-argument form. PrefabWidget alone and (Int32,
            // PrefabWidget, Boolean) are registered elsewhere in this method.
            appdomain.DelegateManager.RegisterMethodDelegate<System.Int32, PELLAREX.PrefabWidget>();
            // DownloadState, then DownloadOperation, in that order: the state and operation types
            // that HttpTask polls, passed here together to one callback.
            appdomain.DelegateManager.RegisterMethodDelegate<ZalbeRia.DownloadState, ZalbeRia.DownloadOperation>();
            appdomain.DelegateManager.RegisterMethodDelegate<ZalbeRia.SDKFriendPersonInfoResult>();
            // SDKLoginResult here and SDKBaseResult on the next line are registered separately, so
            // a callback declared with either one binds only through its own line.
            appdomain.DelegateManager.RegisterMethodDelegate<ZalbeRia.SDKLoginResult>();
            appdomain.DelegateManager.RegisterMethodDelegate<ZalbeRia.SDKBaseResult>();
            appdomain.DelegateManager.RegisterMethodDelegate<ZalbeRia.MSDK.TNoticeResult>();
            appdomain.DelegateManager.RegisterMethodDelegate<ZalbeRia.SDKGroupDataResult>();
            // Two strings. A (String, Int32) or (String, Single) callback needs its own line, and
            // both have one further down.
            appdomain.DelegateManager.RegisterMethodDelegate<System.String, System.String>();
            appdomain.DelegateManager.RegisterMethodDelegate<ZalbeRia.MSDK.TDirResult>();
            // ulong is the C# alias for System.UInt64. Writing it as ulong or as UInt64 gives the
            // same registration. The (ulong, ulong) and (ulong, ulong, ulong) shapes are different
            // arities and both need lines.
            appdomain.DelegateManager.RegisterMethodDelegate<ulong, ulong>();
            // (ulong, Boolean, Int32) and (ulong, Boolean, UInt32), further down, differ only in
            // whether the last type is signed, and that is enough to make them separate shapes.
            appdomain.DelegateManager.RegisterMethodDelegate<ulong, System.Boolean, System.Int32>();
            appdomain.DelegateManager.RegisterMethodDelegate<System.Boolean, System.Int32>();
            appdomain.DelegateManager.RegisterMethodDelegate<ZalbeRia.MSDK.PufferInitStage, System.UInt32, System.UInt32>();
            appdomain.DelegateManager.RegisterMethodDelegate<ulong, ulong, ulong>();
            appdomain.DelegateManager.RegisterMethodDelegate<ulong, System.Boolean, System.UInt32>();
            // This line and the next two share some parameter types but not their lists. Each
            // binds only a callback whose full list, arity included, is the same.
            appdomain.DelegateManager.RegisterMethodDelegate<ZalbeRia.MSDK.SDKUpdateInfo, ZalbeRia.MSDK.DolphinUpdateType>();
            appdomain.DelegateManager.RegisterMethodDelegate<ZalbeRia.MSDK.DolphinUpdateStage, System.UInt32, ZalbeRia.MSDK.DolphinUpdateType>();
            appdomain.DelegateManager.RegisterMethodDelegate<ZalbeRia.MSDK.DolphinUpdateStage, ulong, ulong>();
            // Script handlers for AppDomain assembly-load and unhandled-exception events bind
            // through these shapes. A missing line here surfaces only when that event fires with a
            // script subscriber attached.
            appdomain.DelegateManager.RegisterMethodDelegate<System.Object, System.AssemblyLoadEventArgs>();
            appdomain.DelegateManager.RegisterMethodDelegate<System.Object, System.UnhandledExceptionEventArgs>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.CrystalPerRankData>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.RandomOutProp>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.JingJiChangChangerGroupData>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.PlayerJingJiMiniData>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.ArenaBattlefieldReportData>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.MActivityRankItem>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.MRoleActivity>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.ReturnAwardItem>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.DrawRecord>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.XMLDataOverviewItem>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.TencentCreditSceneLimit>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.TencentCreditLimitItem>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.GoodsDataCostConfig>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.SCJewelList>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.FairyLevelInfo>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.CopyTeamData>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.QuickBuyTradeData>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.SCSessionTimeStageSubState>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.TitlesData>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.AchievementInfo>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.MsgFashion3DItem>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.MsgFashion3DPropSlotTypeInfo>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.MsgF3dSuitColorItem>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.ParallelData>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.SignInfo>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.SignSumInfo>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.SendUnit>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.QWActivityFriend>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.QWUnit>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.ZhanQuPK_GloryreCord_Detail>();
            // The global:: prefix changes nothing about the type. It only forces lookup from the
            // root namespace, so these lines register the same kind of Server.Data types as the
            // unprefixed ones above.
            appdomain.DelegateManager.RegisterMethodDelegate<global::Server.Data.GS2GT_MatcherTeam>();
            appdomain.DelegateManager.RegisterMethodDelegate<global::Server.Data.SCReadyInfoItem>();
            appdomain.DelegateManager.RegisterMethodDelegate<global::Server.Data.SCGetEnterInfoItem>();
            appdomain.DelegateManager.RegisterMethodDelegate<global::Server.Data.SCTLSLRankItem>();
            appdomain.DelegateManager.RegisterMethodDelegate<global::Server.Data.SCDamageUIItem>();
            appdomain.DelegateManager.RegisterMethodDelegate<global::Server.Data.BangHuiChuanDaoMemberData>();
            appdomain.DelegateManager.RegisterMethodDelegate<global::Server.Data.MercenaryShiJianData>();
            appdomain.DelegateManager.RegisterMethodDelegate<global::Server.Data.WardrobeData>();
            appdomain.DelegateManager.RegisterMethodDelegate<global::Server.Data.NewTeamMemberChangeValus>();
            appdomain.DelegateManager.RegisterMethodDelegate<global::Server.Data.InteractionInfo>();
            appdomain.DelegateManager.RegisterMethodDelegate<global::Server.Data.MapPlayerPosData>();
            appdomain.DelegateManager.RegisterMethodDelegate<global::Server.Data.JieSuanRoleItem>();
            appdomain.DelegateManager.RegisterMethodDelegate<global::Server.Data.SceneJieSuanRankItem>();
            appdomain.DelegateManager.RegisterMethodDelegate<global::Server.Data.ResCostData>();
            appdomain.DelegateManager.RegisterMethodDelegate<global::Server.Data.PaiHangItemData>();

            // This is Server.Data.GoodsInfo. The unqualified GoodsInfo registered earlier resolves
            // from the global or GameIL namespace, not Server.Data, so the two are separate types
            // and each needs its own line.
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.GoodsInfo>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.BuildLog>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.ProduceFormulaActiveInfo>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.ProduceFormulaFirstInfo>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.SearchItem>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.ShopItemData>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.FenYeTableData>();
            appdomain.DelegateManager.RegisterMethodDelegate<Server.Data.ShopInfoData>();
            appdomain.DelegateManager.RegisterMethodDelegate<global::Server.Data.SCTLSLSceneRankItem>();
            appdomain.DelegateManager.RegisterMethodDelegate<global::Server.Data.SCSceneQiZhiReliveData>();
            appdomain.DelegateManager.RegisterMethodDelegate<global::Server.Data.TaiLaQiZhiPosInfoItem>();
            appdomain.DelegateManager.RegisterMethodDelegate<global::Server.Data.DamageItem>();
            appdomain.DelegateManager.RegisterMethodDelegate<global::Server.Data.BangHuiBossDamageItemData>();
            appdomain.DelegateManager.RegisterMethodDelegate<global::Server.Data.BangHuiEnemyData>();
            appdomain.DelegateManager.RegisterMethodDelegate<global::Server.Data.SpriteHitedInnerData>();
            appdomain.DelegateManager.RegisterMethodDelegate<global::Server.Data.SCAllSkillLevelItem>();
            appdomain.DelegateManager.RegisterMethodDelegate<global::Server.Data.FairyIconstate>();
            appdomain.DelegateManager.RegisterMethodDelegate<global::Server.Data.DailyTaskData>();
            appdomain.DelegateManager.RegisterMethodDelegate<global::AldaRix.GameLogic.UpdateGameStage>();
            appdomain.DelegateManager.RegisterMethodDelegate<global::AldaRix.SDKManagement.ServerListRespondArgs>();
            appdomain.DelegateManager.RegisterMethodDelegate<global::AldaRix.FlyGame.SCAirFightSkillData>();
            appdomain.DelegateManager.RegisterMethodDelegate<global::Server.Data.RoleData>();
            // The parameter here is itself a pair holding an Action<Texture2D>. Registering this
            // outer shape does not register Action<Texture2D> as a callback target. Texture2D on
            // its own is registered separately above for when script passes that inner action to
            // the engine.
            appdomain.DelegateManager.RegisterMethodDelegate<global::System.Collections.Generic.KeyValuePair<System.Int64, System.Action<ZalbeRia.Texture2D>>>();
            // Mixed value-type shape, Int64, Single, Int32, Int32. Types and order must match the
            // engine signature exactly; swapping Single and an Int32 gives an unregistered shape.
            appdomain.DelegateManager.RegisterMethodDelegate<global::System.Int64, System.Single, System.Int32, System.Int32>();
            appdomain.DelegateManager.RegisterMethodDelegate<System.Object, global::AldaRix.GameFramework.Logic.ExecWordsFilterEventArgs>();
            // (Int32, Int32) stands apart from (Int32, Int32, Int32) and (Int32, Int32, TMImage),
            // and each has its own line.
            appdomain.DelegateManager.RegisterMethodDelegate<System.Int32, System.Int32>();
            appdomain.DelegateManager.RegisterMethodDelegate<global::AldaRix.GameCore.HudWidgetAttachment>();
            // The string array is part of the shape. A callback taking only HudWidgetAttachment
            // and ProgressBar would need another line.
            appdomain.DelegateManager.RegisterMethodDelegate<global::AldaRix.GameCore.HudWidgetAttachment, PELLAREX.ProgressBar, System.String[]>();
            appdomain.DelegateManager.RegisterMethodDelegate<global::Server.Data.EnterFubenRsp>();
            appdomain.DelegateManager.RegisterMethodDelegate<global::Server.Data.GetFubenBeginInfoRsp>();
            appdomain.DelegateManager.RegisterMethodDelegate<global::Server.Data.FuBenTargetData>();
            appdomain.DelegateManager.RegisterMethodDelegate<global::Server.Data.FuBenTongGuanData>();
            appdomain.DelegateManager.RegisterMethodDelegate<global::Server.Data.StoryCopyMapinfo>();
            appdomain.DelegateManager.RegisterMethodDelegate<global::AldaRix.GameCore.AutoMoveError>();
            appdomain.DelegateManager.RegisterMethodDelegate<global::AldaRix.GameLogic.ActivityVO, System.Boolean>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.MagicInfoVO>();
            // HunQiLoadData, WingsLoadData and RoleLoaderData are each paired with a GameObject.
            // The shared second argument does not merge them, since the first type differs.
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameCore.HunQiLoadData, ZalbeRia.GameObject>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameCore.MercenarySprite>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameCore.WingsLoadData, ZalbeRia.GameObject>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameCore.MonsterInfoManager.MonsterAngerTipObj>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameCore.RoleLoaderData, ZalbeRia.GameObject>();
            // WeaponLoadData with a String[] second argument. The match is on the array type, so a
            // callback whose second parameter is a single String would not bind.
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameCore.WeaponLoadData, System.String[]>();
            // (BtnTypes, Boolean) is matched exactly in both positions. A callback taking BtnTypes
            // alone has no line in this method.
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.BtnTypes, System.Boolean>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.DemonFubenScoreVO>();
            // A List<EquipSuitConfigVO> callback is not served by the single EquipSuitConfigVO
            // shape registered earlier. The same holds for List<NeedGood> below and NeedGood.
            appdomain.DelegateManager.RegisterMethodDelegate<System.Collections.Generic.List<AldaRix.GameLogic.EquipSuitConfigVO>>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.SuitCuiLianVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.MapLegendVO>();
            // List<Int32> and the Int32[] shape are different types, so a callback declared with
            // one does not bind through the other.
            appdomain.DelegateManager.RegisterMethodDelegate<System.Collections.Generic.List<System.Int32>>();
            // Nesting counts at every level. List<KeyValuePair<Int32, Single>> needs this line
            // even though KeyValuePair<Int32, Single> is registered earlier.
            appdomain.DelegateManager.RegisterMethodDelegate<System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.Int32, System.Single>>>();
            appdomain.DelegateManager.RegisterMethodDelegate<System.Collections.Generic.List<AldaRix.GameLogic.NeedGood>>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.NpcMountVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.TitleAttribute>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.DaylyPrestigeNpcData>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.CostInfo>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.ZhanMengJuanXianStateVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.AdvanceZhuoYuePropertyItemWidget>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.RoleTipVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.MsgInfo>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.ResData>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.MoXiMainVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.EquipSuitItem>();
            // Each widget class from here on has its own line: HorizontalBox, TMImage,
            // RichTextBlock, Overlay, PrefabWidget, and later CanvasPanel and TextBlock. The
            // Widget shape near the top does not bind a callback declared with one of them.
            appdomain.DelegateManager.RegisterMethodDelegate<PELLAREX.HorizontalBox>();
            appdomain.DelegateManager.RegisterMethodDelegate<PELLAREX.TMImage>();
            appdomain.DelegateManager.RegisterMethodDelegate<PELLAREX.RichTextBlock>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.WardrobeSuitIcon>();
            appdomain.DelegateManager.RegisterMethodDelegate<PELLAREX.Overlay>();
            appdomain.DelegateManager.RegisterMethodDelegate<PELLAREX.PrefabWidget>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.WardrobeAttrItem>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.CampData>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.ShengQiShaiXuanItemData>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.GoodsGetWayItemWidget>();
            // This pairs the data type, not the widget type on the line above, with a Boolean.
            // GoodsGetWayItemData alone has no line.
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.GoodsGetWayItemData, System.Boolean>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.YueLiBackView>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.MainUIIconWidget>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameFramework.DispatcherTimer>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.MessageBoxTimerView>();
            // (Int32, Int32, TMImage) shares its first two types with (Int32, Int32) but is a
            // three-argument shape.
            appdomain.DelegateManager.RegisterMethodDelegate<System.Int32, System.Int32, PELLAREX.TMImage>();
            // (Int32, GoodsData) differs from the one-argument GoodsData shape registered near the
            // top.
            appdomain.DelegateManager.RegisterMethodDelegate<System.Int32, Server.Data.GoodsData>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.MapAreaState>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.AreaSettingVO>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.MiniMapDataItem>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.MenuBoxItemView>();
            // (Int32, StoreItemView). StoreItemView alone is not registered.
            appdomain.DelegateManager.RegisterMethodDelegate<System.Int32, AldaRix.GameLogic.StoreItemView>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.MenuButtonData>();
            // The array arrives as one second argument, so a callback declared as (int, object)
            // does not bind here.
            appdomain.DelegateManager.RegisterMethodDelegate<System.Int32, System.Object[]>();
            // Sender-args form keyed on DPSelectedItemEventArgs. As with the other (Object, args)
            // lines, only this exact argument type binds.
            appdomain.DelegateManager.RegisterMethodDelegate<System.Object, AldaRix.GameLogic.DPSelectedItemEventArgs>();
            appdomain.DelegateManager.RegisterMethodDelegate<global::Server.Data.ShopGoodsInfoMini>();
            // TMWidgetComponent comes from ZalbeRia, not PELLAREX, and is a separate shape from
            // the PELLAREX widgets above.
            appdomain.DelegateManager.RegisterMethodDelegate<ZalbeRia.TMWidgetComponent>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.ActivityTiShiItem>();
            // AwardData is reached through SweepResultView. The dotted path, not the simple name
            // AwardData, identifies the shape.
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.SweepResultView.AwardData>();
            appdomain.DelegateManager.RegisterMethodDelegate<PELLAREX.CanvasPanel>();
            appdomain.DelegateManager.RegisterMethodDelegate<PELLAREX.TextBlock>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.AreaMapTabItem>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.MapItemShowData>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.ParallelComboBoxItem>();
            // (AttributeTabItem, Int32) in that order. The order swapped would be another shape.
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.AttributeTabItem, System.Int32>();
            // (String, Int32) and (String, Single), on the next line, differ only in the second
            // type, and a callback taking an int does not bind through the Single one.
            appdomain.DelegateManager.RegisterMethodDelegate<System.String, System.Int32>();
            appdomain.DelegateManager.RegisterMethodDelegate<System.String, System.Single>();
            // List<AnimDanmuLine> and AnimDanmuLine alone, on the next line, are both registered:
            // one for callbacks taking the whole list, the other for callbacks taking one line at
            // a time.
            appdomain.DelegateManager.RegisterMethodDelegate<System.Collections.Generic.List<AldaRix.GameLogic.AnimDanmuLine>>();
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.AnimDanmuLine>();
            // (TouXian_YeQianItem, Boolean) only. TouXian_YeQianItem alone has no line.
            appdomain.DelegateManager.RegisterMethodDelegate<AldaRix.GameLogic.TouXian_YeQianItem, System.Boolean>();
            // New script callback shapes go in this method. Each line repeats the full Action
            // parameter list that the engine API receiving the callback expects.
            appdomain.DelegateManager.RegisterMethodDelegate<System.Int32, PELLAREX.PrefabWidget, System.Boolean>();
        }
    }
}
