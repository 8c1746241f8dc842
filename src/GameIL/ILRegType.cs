/*
 * Registers Func delegate adapters with an ILRuntime AppDomain, so that lambdas and methods
 * written in interpreted script code can be converted into host Func delegates of exactly these
 * signatures when scripts hand them to host APIs. All the work is one static method, which the
 * host must call on the domain before any script code performs such a conversion. Each line adds
 * one adapter to appdomain.DelegateManager and relies on no other line. In every call the last
 * type argument is the return type and the ones before it are the parameters. Most lines come in
 * pairs per element type: a one-argument Boolean form and a two-argument Int32 form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;

namespace GameIL
{
    public static partial class ILRegType
    {
        /// <summary>
        /// Writes only into the DelegateManager of the domain passed in, so a second AppDomain gets
        /// none of these adapters unless this method is also run on it. The method reads no other
        /// state and returns nothing; its whole effect is the set of adapters the manager holds
        /// afterwards. Run it during setup, after the domain exists and before any script code
        /// passes a script method to host code as one of these Func types. A conversion attempted
        /// earlier finds no adapter and fails at runtime, just as one for a signature that never
        /// appears here does.
        /// </summary>
        public static void RegisterFunctionDelegate(ILRuntime.Runtime.Enviorment.AppDomain appdomain)
        {
            // This is Func<Int32, Boolean>: one Int32 parameter, Boolean result. A script lambda
            // such as x => x > 10, given to Enumerable.Where or Any on a host List<int>, is
            // converted to exactly this type. For the values 5, 12 and 20, Where keeps 12 and 20.
            // An adapter is only needed when the delegate crosses into host code. A lambda that
            // script code creates and calls itself stays inside the interpreter and uses no entry
            // here.
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Int32, System.Boolean>();
            // This is Func<Int32, Int32, Int32>: two Int32 parameters and an Int32 result. It has
            // the same shape as Comparison<int> but is a different delegate type. Host code taking
            // a Func<int, int, int> receives the script lambda through this adapter. One case is
            // the reducer that Enumerable.Aggregate takes over int values, where (a, b) => a + b
            // folds 1, 2, 3 into 3 and then 6. That is two separate interpreted calls, one per
            // crossing.
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Int32, System.Int32, System.Int32>();
            // The per-type pairs start here. Func<T, Boolean> fits predicate parameters such as
            // those of Where, Any, All, First or Count. Func<T, T, Int32> fits any host parameter
            // that takes two values of T and returns an Int32. Here T is Server.Data.ExtPropData,
            // and the next line supplies the two-argument half for the same type.
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ExtPropData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ExtPropData, Server.Data.ExtPropData, System.Int32>();
            // RuneExtPropData gets its own pair rather than sharing the ExtPropData pair above.
            // Adapters are looked up by the complete Func type, so two element types need two
            // pairs however alike their names look.
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.RuneExtPropData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.RuneExtPropData, Server.Data.RuneExtPropData, System.Int32>();
            // Both Mellalia.Xml.XElement and Mellalia.Xml.XmlNode are registered. A script filtering one
            // of them does not get an adapter from the other's registration, even if one type
            // derives from the other, because the match is by the exact type argument.
            appdomain.DelegateManager.RegisterFunctionDelegate<Mellalia.Xml.XElement, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Mellalia.Xml.XElement, Mellalia.Xml.XElement, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Mellalia.Xml.XmlNode, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Mellalia.Xml.XmlNode, Mellalia.Xml.XmlNode, System.Int32>();
            // Strings are reference types, so a null element in a host List<string> reaches the
            // script predicate as null. Nothing in this registration filters such elements out.
            // Any null check has to be written inside the script lambda itself, for example s => s
            // != null && s.Length > 0.
            appdomain.DelegateManager.RegisterFunctionDelegate<System.String, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<System.String, System.String, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.BuffData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.BuffData, Server.Data.BuffData, System.Int32>();
            // AldaRix.Grid.ANode and, further down, PathFinderNode each get their own pair.
            // The type argument must match the element type the host collection actually holds.
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.Grid.ANode, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.Grid.ANode, AldaRix.Grid.ANode, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SkillData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SkillData, Server.Data.SkillData, System.Int32>();
            // GoodsData appears again further down, in Func<GoodsData, GoodsData, GoodsData>. That
            // three-argument form with a GoodsData result is a different delegate type from the
            // Int32-returning one on the next line. Neither pair covers it, so it is registered
            // separately.
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.GoodsData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.GoodsData, Server.Data.GoodsData, System.Int32>();
            // The two adapters of a pair are independent of each other. Script code that only
            // filters SurfaceData values uses the Boolean one. Code that only passes a two-value
            // function returning Int32 uses the other. Deleting one line breaks only conversions
            // to that one Func type and leaves its partner working.
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SurfaceData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SurfaceData, Server.Data.SurfaceData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.EquipDevelopInfo, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.EquipDevelopInfo, Server.Data.EquipDevelopInfo, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.PinchDataItem, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.PinchDataItem, Server.Data.PinchDataItem, System.Int32>();
            // Type arguments here are resolved at compile time in the host assembly, so every T in
            // this method is a host type. A class declared inside the interpreted scripts cannot
            // be named in these calls. ILRuntime represents such script objects as ILTypeInstance,
            // so delegates over them do not match any of these host-typed signatures.
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.TaskData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.TaskData, Server.Data.TaskData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.AwardsItemData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.AwardsItemData, Server.Data.AwardsItemData, System.Int32>();
            // Int64 gets its own pair even though Int32 is registered at the top. A script
            // predicate over a List<long> becomes Func<long, bool>. Delegate variance never
            // applies to value-type arguments, so Func<int, bool> cannot take its place. The same
            // reasoning gives UInt32, Single and Double their own pairs further down.
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Int64, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Int64, System.Int64, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.WingZhuLingData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.WingZhuLingData, Server.Data.WingZhuLingData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.NPCTaskState, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.NPCTaskState, Server.Data.NPCTaskState, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.FuBenData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.FuBenData, Server.Data.FuBenData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.FinishChapterData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.FinishChapterData, Server.Data.FinishChapterData, System.Int32>();
            // Each line names its element type directly. If a type used here is renamed or moved
            // to another namespace, the matching lines must change with it or the host assembly
            // stops compiling. The adapter itself is keyed on the resolved type, so a rename that
            // still resolves to the same type changes nothing at runtime.
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.RideItemData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.RideItemData, Server.Data.RideItemData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ZhanHunData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ZhanHunData, Server.Data.ZhanHunData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.GuruTalent_TalentSkillInfo, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.GuruTalent_TalentSkillInfo, Server.Data.GuruTalent_TalentSkillInfo, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ClimbingTowerData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ClimbingTowerData, Server.Data.ClimbingTowerData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.Ornament_HoleMiniInfo, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.Ornament_HoleMiniInfo, Server.Data.Ornament_HoleMiniInfo, System.Int32>();
            // SoulBeastData is written without a namespace, as are TMPlatfromRecallFriend,
            // GoodsInfo, XmlNodeData, NpcTask, StartAddEnd and others below. Each is resolved by
            // C# name lookup from namespace GameIL outward through the usings at the top, so it
            // must be visible there under that simple name. Whether written short or qualified,
            // the adapter is keyed on the same resolved type.
            appdomain.DelegateManager.RegisterFunctionDelegate<SoulBeastData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<SoulBeastData, SoulBeastData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.KnowledgeItemData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.KnowledgeItemData, Server.Data.KnowledgeItemData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SysSkillSetItem, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SysSkillSetItem, Server.Data.SysSkillSetItem, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ShengQiItemData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ShengQiItemData, Server.Data.ShengQiItemData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ShengQiComponentItemData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ShengQiComponentItemData, Server.Data.ShengQiComponentItemData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ZhanMengBellDataItem, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ZhanMengBellDataItem, Server.Data.ZhanMengBellDataItem, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ZMKaoHuoBoxItem, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ZMKaoHuoBoxItem, Server.Data.ZMKaoHuoBoxItem, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.AoYiSkillData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.AoYiSkillData, Server.Data.AoYiSkillData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.RolePassiveSkillVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.RolePassiveSkillVO, AldaRix.GameLogic.RolePassiveSkillVO, System.Int32>();
            // This is Func<GSprite, Point, Boolean>: two parameters of different types, a GSprite
            // and then a Point, and a Boolean result. Argument order is part of the signature. A
            // script lambda declared as (Point p, GSprite s) => ... is a Func<Point, GSprite,
            // bool>, which this adapter does not cover.
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameCore.GSprite, AldaRix.Grid.Point, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameCore.GSprite, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameCore.GSprite, AldaRix.GameCore.GSprite, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.Grid.PathFinderNode, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.Grid.PathFinderNode, AldaRix.Grid.PathFinderNode, System.Int32>();
            // Here the element type is an int array. This pair serves collections whose items are
            // themselves arrays, such as a List<int[]> filtered with row => row.Length > 2; for
            // rows of lengths 1, 3 and 4 that keeps the last two. Array rank is part of the type,
            // so a predicate over int[,] would be a different Func.
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Int32[], System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Int32[], System.Int32[], System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.GoodsDataMini, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.GoodsDataMini, Server.Data.GoodsDataMini, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameCore.BurstMonsterItem, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameCore.BurstMonsterItem, AldaRix.GameCore.BurstMonsterItem, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.FlyGame.TrackSample, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.FlyGame.TrackSample, AldaRix.FlyGame.TrackSample, System.Int32>();
            // This is Func<Boolean, Int32, GSprite>: parameters Boolean and Int32, result GSprite.
            // The last type argument here is neither Boolean nor Int32, which shows the
            // return-type rule plainly. A script lambda (flag, id) => sprite converts to this
            // type. If the lambda returns null, the host caller receives null.
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Boolean, System.Int32, AldaRix.GameCore.GSprite>();
            // This is Func<GoodsData, GoodsData, GoodsData>, the shape Enumerable.Aggregate takes
            // when folding a sequence into one element of the same type. For three items a, b and
            // c, the reducer runs on (a, b) and then on that result with c. That is two script
            // calls through this adapter, and whatever GoodsData the last call returns is the
            // result.
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.GoodsData, Server.Data.GoodsData, Server.Data.GoodsData>();
            // KeyValuePair<Int32, String> is the element type produced by enumerating a
            // Dictionary<int, string>. Script code such as dict.Where(kv => kv.Key > 0) or
            // dict.First(kv => kv.Value == name) therefore converts its lambda to the Boolean form
            // on this line. Both the key type and the value type are part of the match.
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.KeyValuePair<System.Int32, System.String>, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.KeyValuePair<System.Int32, System.String>, System.Collections.Generic.KeyValuePair<System.Int32, System.String>, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.Grid.Point, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.Grid.Point, AldaRix.Grid.Point, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<TMPlatfromRecallFriend, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<TMPlatfromRecallFriend, TMPlatfromRecallFriend, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.RandEventItem, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.RandEventItem, Server.Data.RandEventItem, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameFramework.LayerTypeEnum, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameFramework.LayerTypeEnum, AldaRix.GameFramework.LayerTypeEnum, System.Int32>();
            // The unqualified GoodsInfo is resolved through name lookup from namespace GameIL.
            // This happens independently of the fully qualified Server.Data.GoodsInfo registered
            // further down. Each pair is keyed on whichever type its own name resolves to.
            appdomain.DelegateManager.RegisterFunctionDelegate<GoodsInfo, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<GoodsInfo, GoodsInfo, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<SCWingLingYuItem, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<SCWingLingYuItem, SCWingLingYuItem, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<XmlNodeData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<XmlNodeData, XmlNodeData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.SplitInfo, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.SplitInfo, AldaRix.GameLogic.SplitInfo, System.Int32>();
            // This is Func<Single, Single>, a float in and a float out, with no partner line. It
            // fits a mapping such as Select(v => v * 0.5f) over float values, which turns 4.0f
            // into 2.0f. It is a different type from Func<Single, Boolean> below, because the
            // result type differs.
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Single, System.Single>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.SubTask, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.SubTask, AldaRix.GameLogic.SubTask, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.OccupationVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.OccupationVO, AldaRix.GameLogic.OccupationVO, System.Int32>();
            // For Vector2, as for the other element types, the Boolean form is what a script
            // filter becomes. The Int32 form is what a two-value script function returning Int32
            // becomes. A script lambda that takes two Vector2 values and returns Single or Boolean
            // is a different Func and is not covered by this pair.
            appdomain.DelegateManager.RegisterFunctionDelegate<ZalbeRia.Vector2, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<ZalbeRia.Vector2, ZalbeRia.Vector2, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.SkillActionsVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.SkillActionsVO, AldaRix.GameLogic.SkillActionsVO, System.Int32>();
            // KeyValuePair<Int32, Int32> is the item type of a Dictionary<int, int>. Over entries
            // 1:5 and 2:2, the filter kv => kv.Value >= 3 keeps only the entry with key 1, and it
            // goes through the Boolean line. KeyValuePair is a struct, so each call hands the
            // script lambda its own copy of the entry.
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.KeyValuePair<System.Int32, System.Int32>, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.KeyValuePair<System.Int32, System.Int32>, System.Collections.Generic.KeyValuePair<System.Int32, System.Int32>, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ActivityOpenInfo, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ActivityOpenInfo, AldaRix.GameLogic.ActivityOpenInfo, System.Int32>();
            // ActivityVO gets the usual filter and comparison pair here. It also appears as the
            // first parameter of several other Func shapes further down. Each of those is a
            // separate delegate type with its own adapter, and none of them is reached through
            // this pair.
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ActivityVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ActivityVO, AldaRix.GameLogic.ActivityVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.NeedGood, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.NeedGood, AldaRix.GameLogic.NeedGood, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.SkillJoystickItem, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.SkillJoystickItem, AldaRix.GameLogic.SkillJoystickItem, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.SkillCoolDownUI, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.SkillCoolDownUI, AldaRix.GameLogic.SkillCoolDownUI, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.PakFileInfoVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.PakFileInfoVO, AldaRix.GameLogic.PakFileInfoVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.NewGoodsPackData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.NewGoodsPackData, Server.Data.NewGoodsPackData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameCore.GGoodsPack, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameCore.GGoodsPack, AldaRix.GameCore.GGoodsPack, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.MessageBoxIconInfoData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.MessageBoxIconInfoData, AldaRix.GameLogic.MessageBoxIconInfoData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.SystemUIVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.SystemUIVO, AldaRix.GameLogic.SystemUIVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameCore.BaseEffectDataVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameCore.BaseEffectDataVO, AldaRix.GameCore.BaseEffectDataVO, System.Int32>();
            // This differs from KeyValuePair<Int32, Int32> above only in the value type, Single
            // instead of Int32. That alone makes it a separate Func type and a separate adapter.
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.KeyValuePair<System.Int32, System.Single>, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.KeyValuePair<System.Int32, System.Single>, System.Collections.Generic.KeyValuePair<System.Int32, System.Single>, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ExclusiveEquipAtt, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ExclusiveEquipAtt, AldaRix.GameLogic.ExclusiveEquipAtt, System.Int32>();
            // A nested type is named through its containing type, as in GoodsManager.GoodsUseData.
            // The adapter is keyed on that nested type, so a top-level type with the same short
            // name would need its own pair.
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.GoodsManager.GoodsUseData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.GoodsManager.GoodsUseData, AldaRix.GameLogic.GoodsManager.GoodsUseData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ZhuanShengAddPointVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ZhuanShengAddPointVO, AldaRix.GameLogic.ZhuanShengAddPointVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<PELLAREX.TMButton, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<PELLAREX.TMButton, PELLAREX.TMButton, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.GoodsData_BatchSale, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.GoodsData_BatchSale, Server.Data.GoodsData_BatchSale, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SaleGoodsDataInfo, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SaleGoodsDataInfo, Server.Data.SaleGoodsDataInfo, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.TotalServiceVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.TotalServiceVO, AldaRix.GameLogic.TotalServiceVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<NpcTask, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<NpcTask, NpcTask, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.BaseTask, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.BaseTask, AldaRix.GameLogic.BaseTask, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.KnowledgeLabelVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.KnowledgeLabelVO, AldaRix.GameLogic.KnowledgeLabelVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.YueLiEntryItemData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.YueLiEntryItemData, AldaRix.GameLogic.YueLiEntryItemData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.MonsterKnowledgeVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.MonsterKnowledgeVO, AldaRix.GameLogic.MonsterKnowledgeVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.CharacterKnowledgeVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.CharacterKnowledgeVO, AldaRix.GameLogic.CharacterKnowledgeVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.DiscoveryKnowledgeVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.DiscoveryKnowledgeVO, AldaRix.GameLogic.DiscoveryKnowledgeVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.BookKnowledgeVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.BookKnowledgeVO, AldaRix.GameLogic.BookKnowledgeVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.YueLiAttributeData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.YueLiAttributeData, AldaRix.GameLogic.YueLiAttributeData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ChatMsgData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ChatMsgData, Server.Data.ChatMsgData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ChatMsg, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ChatMsg, AldaRix.GameLogic.ChatMsg, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.FriendData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.FriendData, Server.Data.FriendData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.KeyValuePair<System.Int32, System.Int64>, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.KeyValuePair<System.Int32, System.Int64>, System.Collections.Generic.KeyValuePair<System.Int32, System.Int64>, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ZhanMengDaTiPaiHangBangData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ZhanMengDaTiPaiHangBangData, Server.Data.ZhanMengDaTiPaiHangBangData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.RecordingData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.RecordingData, AldaRix.GameLogic.RecordingData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.UnLockInfo, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.UnLockInfo, AldaRix.GameLogic.UnLockInfo, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.StoreItemData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.StoreItemData, AldaRix.GameLogic.StoreItemData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.StoreSubTabData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.StoreSubTabData, AldaRix.GameLogic.StoreSubTabData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.RedDotItem, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.RedDotItem, AldaRix.GameLogic.RedDotItem, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.StoreTabData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.StoreTabData, AldaRix.GameLogic.StoreTabData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.BossInfoConfigVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.BossInfoConfigVO, AldaRix.GameLogic.BossInfoConfigVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.WorldBossItemData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.WorldBossItemData, AldaRix.GameLogic.WorldBossItemData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.WorldMapItemData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.WorldMapItemData, AldaRix.GameLogic.WorldMapItemData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.XingHunBasicVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.XingHunBasicVO, AldaRix.GameLogic.XingHunBasicVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.BasicInfo, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.BasicInfo, AldaRix.GameLogic.BasicInfo, System.Int32>();
            // These are Single elements: Func<Single, Boolean> and Func<Single, Single, Int32>. A
            // comparison over floats written as (a, b) => a.CompareTo(b) returns a negative number
            // for a = 1.5f, b = 2.5f, and that Int32 goes back to the host. For equal values it
            // returns zero.
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Single, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Single, System.Single, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.AdditionInfo, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.AdditionInfo, AldaRix.GameLogic.AdditionInfo, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.LetterListItemData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.LetterListItemData, AldaRix.GameLogic.LetterListItemData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.LetterListItemView, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.LetterListItemView, AldaRix.GameLogic.LetterListItemView, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.LetterListData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.LetterListData, AldaRix.GameLogic.LetterListData, System.Int32>();
            // Each item here is a string array. A predicate such as parts => parts.Length == 2
            // over a List<string[]> converts to the Boolean form. Each array passed in is the
            // host's own array object, so writes to its slots inside the lambda are seen by the
            // host afterwards.
            appdomain.DelegateManager.RegisterFunctionDelegate<System.String[], System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<System.String[], System.String[], System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.WardrobeVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.WardrobeVO, AldaRix.GameLogic.WardrobeVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ThroneData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ThroneData, AldaRix.GameLogic.ThroneData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ThroneComponentData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ThroneComponentData, AldaRix.GameLogic.ThroneComponentData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ThroneComponentUpdateVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ThroneComponentUpdateVO, AldaRix.GameLogic.ThroneComponentUpdateVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.PrestigeVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.PrestigeVO, AldaRix.GameLogic.PrestigeVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.PrestigePropertyData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.PrestigePropertyData, AldaRix.GameLogic.PrestigePropertyData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ZongLanItemData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ZongLanItemData, AldaRix.GameLogic.ZongLanItemData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ProduceRecordData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ProduceRecordData, AldaRix.GameLogic.ProduceRecordData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.CopyTeamMemberData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.CopyTeamMemberData, Server.Data.CopyTeamMemberData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ActivationItemData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ActivationItemData, Server.Data.ActivationItemData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.JiangLiListItemData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.JiangLiListItemData, AldaRix.GameLogic.JiangLiListItemData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.AwardGoodsItemView, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.AwardGoodsItemView, AldaRix.GameLogic.AwardGoodsItemView, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.SystemViewVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.SystemViewVO, AldaRix.GameLogic.SystemViewVO, System.Int32>();
            // This is Func<Boolean> with no parameters. A script lambda () => ready becomes a host
            // callback that answers true or false each time the host calls it. The captured
            // variable is read at each call, not when the delegate is created. So if ready changes
            // from false to true between two calls, the second call returns true.
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ActivityItemBaseData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ActivityItemBaseData, AldaRix.GameLogic.ActivityItemBaseData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.AdvanceEquipItemData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.AdvanceEquipItemData, AldaRix.GameLogic.AdvanceEquipItemData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.QuickBuyTradeInfoItem, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.QuickBuyTradeInfoItem, Server.Data.QuickBuyTradeInfoItem, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<BuffGroupData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<BuffGroupData, BuffGroupData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<ZalbeRia.Vector3, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<ZalbeRia.Vector3, ZalbeRia.Vector3, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.PetVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.PetVO, AldaRix.GameLogic.PetVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.FairySkillData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.FairySkillData, Server.Data.FairySkillData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.FairyData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.FairyData, Server.Data.FairyData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.RideAweakeVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.RideAweakeVO, AldaRix.GameLogic.RideAweakeVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.SchoolconditionVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.SchoolconditionVO, AldaRix.GameLogic.SchoolconditionVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.SchoolupVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.SchoolupVO, AldaRix.GameLogic.SchoolupVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ShangChengFenYeVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ShangChengFenYeVO, AldaRix.GameLogic.ShangChengFenYeVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.TeamTargetListVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.TeamTargetListVO, AldaRix.GameLogic.TeamTargetListVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.TeamTargetItem, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.TeamTargetItem, AldaRix.GameLogic.TeamTargetItem, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ZMSkillUpgradeVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ZMSkillUpgradeVO, AldaRix.GameLogic.ZMSkillUpgradeVO, System.Int32>();
            // The key type is Int64 and the value is AldaRix.GameLogic.TeamDamData. An entry
            // with the same value type under an Int32 key would need a separate registration.
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.KeyValuePair<System.Int64, AldaRix.GameLogic.TeamDamData>, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.KeyValuePair<System.Int64, AldaRix.GameLogic.TeamDamData>, System.Collections.Generic.KeyValuePair<System.Int64, AldaRix.GameLogic.TeamDamData>, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.LoginEquipShowConfigVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.LoginEquipShowConfigVO, AldaRix.GameLogic.LoginEquipShowConfigVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.MilitaryRankVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.MilitaryRankVO, AldaRix.GameLogic.MilitaryRankVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.VoiceOverVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.VoiceOverVO, AldaRix.GameLogic.VoiceOverVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.QualityCheckButtonsVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.QualityCheckButtonsVO, AldaRix.GameLogic.QualityCheckButtonsVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.TaiLaShiLianMonsterPointsVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.TaiLaShiLianMonsterPointsVO, AldaRix.GameLogic.TaiLaShiLianMonsterPointsVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.AvatarVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.AvatarVO, AldaRix.GameLogic.AvatarVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.BaoShiVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.BaoShiVO, AldaRix.GameLogic.BaoShiVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ENUM_ChatChannel, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ENUM_ChatChannel, AldaRix.GameLogic.ENUM_ChatChannel, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.CQQiangHuaBuffVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.CQQiangHuaBuffVO, AldaRix.GameLogic.CQQiangHuaBuffVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.EraVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.EraVO, AldaRix.GameLogic.EraVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.FuBenVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.FuBenVO, AldaRix.GameLogic.FuBenVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.GoodVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.GoodVO, AldaRix.GameLogic.GoodVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<StartAddEnd, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<StartAddEnd, StartAddEnd, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.MActivityTabItem, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.MActivityTabItem, Server.Data.MActivityTabItem, System.Int32>();
            // Here the element type is a list of Point, which serves a collection of lists. A
            // filter such as path => path.Count > 1 sees each inner List<Point> as one value. The
            // Point pair registered earlier is what handles the individual points inside those
            // lists.
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.List<AldaRix.Grid.Point>, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.List<AldaRix.Grid.Point>, System.Collections.Generic.List<AldaRix.Grid.Point>, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ArenaAwardVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ArenaAwardVO, AldaRix.GameLogic.ArenaAwardVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.BaoShiNameVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.BaoShiNameVO, AldaRix.GameLogic.BaoShiNameVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.EquipSuitConfigVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.EquipSuitConfigVO, AldaRix.GameLogic.EquipSuitConfigVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.TeleportsNPCVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.TeleportsNPCVO, AldaRix.GameLogic.TeleportsNPCVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<SkillIconData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<SkillIconData, SkillIconData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.AoYiActionsVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.AoYiActionsVO, AldaRix.GameLogic.AoYiActionsVO, System.Int32>();
            // Double gets a pair of its own beside Single. A lambda over double values converts to
            // Func<double, bool>, which is unrelated to Func<float, bool> even though both are
            // floating-point types.
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Double, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Double, System.Double, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameData.RoadItem, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameData.RoadItem, AldaRix.GameData.RoadItem, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ForbidFunInfo, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ForbidFunInfo, Server.Data.ForbidFunInfo, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.BuffServerInfo, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.BuffServerInfo, Server.Data.BuffServerInfo, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.BuffZhuanShuInfo, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.BuffZhuanShuInfo, Server.Data.BuffZhuanShuInfo, System.Int32>();
            // This Func takes four parameters and returns Int32: MapGameMode, RoleSpriteBase,
            // GSprite and Boolean, in that order. Every parameter position must line up with the
            // host-side Func type. Swapping the two sprite types, or dropping the Boolean, gives a
            // different delegate type that this adapter does not match.
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameCore.MapGameMode, AldaRix.GameCore.RoleSpriteBase, AldaRix.GameCore.GSprite, System.Boolean, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameFramework.UIView, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameFramework.UIView, AldaRix.GameFramework.UIView, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.GemConfigData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.GemConfigData, Server.Data.GemConfigData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.Fashion3DVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.Fashion3DVO, AldaRix.GameLogic.Fashion3DVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameData.PropertyCompareData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameData.PropertyCompareData, AldaRix.GameData.PropertyCompareData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameData.PropertyNormalData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameData.PropertyNormalData, AldaRix.GameData.PropertyNormalData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.SDKManagement.TMServerLeafInfo, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.SDKManagement.TMServerLeafInfo, AldaRix.SDKManagement.TMServerLeafInfo, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.SDKManagement.TMServerNodeInfo, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.SDKManagement.TMServerNodeInfo, AldaRix.SDKManagement.TMServerNodeInfo, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.KeyValuePair<System.String, System.String>, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.KeyValuePair<System.String, System.String>, System.Collections.Generic.KeyValuePair<System.String, System.String>, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.SDKManagement.PlatFriendData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.SDKManagement.PlatFriendData, AldaRix.SDKManagement.PlatFriendData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.SDKManagement.SuperDataItem, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.SDKManagement.SuperDataItem, AldaRix.SDKManagement.SuperDataItem, System.Int32>();
            // This is Func<Object>, a parameterless function whose result is typed Object. A
            // script lambda () => 5 returns the Int32 boxed into an Object when it crosses to the
            // host. A caller must unbox it as Int32, since casting it straight to Int64 fails.
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Object>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Mellalia.Contract.KuaFuServerLoginData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Mellalia.Contract.KuaFuServerLoginData, Mellalia.Contract.KuaFuServerLoginData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Share.Protocol.FuBenSweepLayerResultData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Share.Protocol.FuBenSweepLayerResultData, Share.Protocol.FuBenSweepLayerResultData, System.Int32>();
            // This is Func<IJsonWrapper>: no parameters, returning LitJson's IJsonWrapper
            // interface. The return is typed by the interface, so the host code calling it works
            // with whatever object comes back through IJsonWrapper members only.
            appdomain.DelegateManager.RegisterFunctionDelegate<LitJson.IJsonWrapper>();
            // This is Func<Int32, Type>, which maps an Int32 to a System.Type. Func<Object, Type>,
            // two lines down, maps any object to one. Both return reflection types, so a lambda id
            // => typeof(string) passes back the host Type for String.
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Int32, System.Type>();
            // This is Func<String, Object>: a String in, an Object out. The host sees only Object,
            // so a caller that needs a specific type must cast the result. A value-type result
            // such as an Int32 arrives boxed.
            appdomain.DelegateManager.RegisterFunctionDelegate<System.String, System.Object>();
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Object, System.Type>();
            // These are DateTime elements. For two DateTime values, a comparison (a, b) =>
            // a.CompareTo(b) returns a negative number when a is earlier, zero when they are equal
            // and a positive number when a is later. That Int32 is what the host gets back through
            // the second line.
            appdomain.DelegateManager.RegisterFunctionDelegate<System.DateTime, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<System.DateTime, System.DateTime, System.Int32>();
            // UInt32 needs its own pair beside Int32 at the top, because a filter over a
            // List<uint> becomes Func<uint, bool>. In the comparison form, a lambda computing
            // (int)(a - b) on uint values wraps when a < b. For example, 1u - 2u is 4294967295,
            // which casts to -1 under the default unchecked arithmetic. By contrast,
            // a.CompareTo(b) gives a negative number for that case directly.
            appdomain.DelegateManager.RegisterFunctionDelegate<System.UInt32, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<System.UInt32, System.UInt32, System.Int32>();
            // Byte arrays are reference types, so a script comparison over byte[] receives the
            // array references themselves. Two arrays holding equal bytes are still two different
            // objects, and a lambda using == on them sees them as unequal. Only a lambda that
            // compares their contents treats them as the same.
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Byte[], System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Byte[], System.Byte[], System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Game.AldaRix.NetTestTool.TCPSocketDataParmInfo, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Game.AldaRix.NetTestTool.TCPSocketDataParmInfo, Game.AldaRix.NetTestTool.TCPSocketDataParmInfo, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<ZalbeRia.SDKFriendPersonInfoResult, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<ZalbeRia.SDKFriendPersonInfoResult, ZalbeRia.SDKFriendPersonInfoResult, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.CrystalPerRankData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.CrystalPerRankData, Server.Data.CrystalPerRankData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.RandomOutProp, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.RandomOutProp, Server.Data.RandomOutProp, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.JingJiChangChangerGroupData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.JingJiChangChangerGroupData, Server.Data.JingJiChangChangerGroupData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.PlayerJingJiMiniData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.PlayerJingJiMiniData, Server.Data.PlayerJingJiMiniData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ArenaBattlefieldReportData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ArenaBattlefieldReportData, Server.Data.ArenaBattlefieldReportData, System.Int32>();
            // The Server.Data types from here down follow the same pattern. A Func<T, T, Int32>
            // adapter returns whatever Int32 the script lambda computes, and nothing in the
            // registration bounds it. A caller that expects only -1, 0 or 1 would get 7 from (a,
            // b) => 7.
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.MActivityRankItem, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.MActivityRankItem, Server.Data.MActivityRankItem, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.MRoleActivity, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.MRoleActivity, Server.Data.MRoleActivity, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ReturnAwardItem, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ReturnAwardItem, Server.Data.ReturnAwardItem, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.DrawRecord, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.DrawRecord, Server.Data.DrawRecord, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.XMLDataOverviewItem, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.XMLDataOverviewItem, Server.Data.XMLDataOverviewItem, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.TencentCreditSceneLimit, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.TencentCreditSceneLimit, Server.Data.TencentCreditSceneLimit, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.TencentCreditLimitItem, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.TencentCreditLimitItem, Server.Data.TencentCreditLimitItem, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.GoodsDataCostConfig, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.GoodsDataCostConfig, Server.Data.GoodsDataCostConfig, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SCJewelList, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SCJewelList, Server.Data.SCJewelList, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.FairyLevelInfo, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.FairyLevelInfo, Server.Data.FairyLevelInfo, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.CopyTeamData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.CopyTeamData, Server.Data.CopyTeamData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.QuickBuyTradeData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.QuickBuyTradeData, Server.Data.QuickBuyTradeData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SCSessionTimeStageSubState, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SCSessionTimeStageSubState, Server.Data.SCSessionTimeStageSubState, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.TitlesData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.TitlesData, Server.Data.TitlesData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.AchievementInfo, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.AchievementInfo, Server.Data.AchievementInfo, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.MsgFashion3DItem, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.MsgFashion3DItem, Server.Data.MsgFashion3DItem, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.MsgFashion3DPropSlotTypeInfo, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.MsgFashion3DPropSlotTypeInfo, Server.Data.MsgFashion3DPropSlotTypeInfo, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.MsgF3dSuitColorItem, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.MsgF3dSuitColorItem, Server.Data.MsgF3dSuitColorItem, System.Int32>();
            // This registration only makes the conversion possible; it does not decide when or how
            // often the host calls the delegate. Each host call runs the script method through the
            // interpreter of this AppDomain. A host routine that calls a comparison once per pair
            // of elements therefore makes one interpreted call per comparison.
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ParallelData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ParallelData, Server.Data.ParallelData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SignInfo, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SignInfo, Server.Data.SignInfo, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SignSumInfo, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SignSumInfo, Server.Data.SignSumInfo, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SendUnit, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SendUnit, Server.Data.SendUnit, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.QWActivityFriend, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.QWActivityFriend, Server.Data.QWActivityFriend, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.QWUnit, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.QWUnit, Server.Data.QWUnit, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ZhanQuPK_GloryreCord_Detail, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ZhanQuPK_GloryreCord_Detail, Server.Data.ZhanQuPK_GloryreCord_Detail, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.GS2GT_MatcherTeam, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.GS2GT_MatcherTeam, Server.Data.GS2GT_MatcherTeam, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SCReadyInfoItem, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SCReadyInfoItem, Server.Data.SCReadyInfoItem, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SCGetEnterInfoItem, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SCGetEnterInfoItem, Server.Data.SCGetEnterInfoItem, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SCTLSLRankItem, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SCTLSLRankItem, Server.Data.SCTLSLRankItem, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SCDamageUIItem, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SCDamageUIItem, Server.Data.SCDamageUIItem, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.BangHuiChuanDaoMemberData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.BangHuiChuanDaoMemberData, Server.Data.BangHuiChuanDaoMemberData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.MercenaryShiJianData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.MercenaryShiJianData, Server.Data.MercenaryShiJianData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.WardrobeData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.WardrobeData, Server.Data.WardrobeData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.NewTeamMemberChangeValus, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.NewTeamMemberChangeValus, Server.Data.NewTeamMemberChangeValus, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.InteractionInfo, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.InteractionInfo, Server.Data.InteractionInfo, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.MapPlayerPosData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.MapPlayerPosData, Server.Data.MapPlayerPosData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.JieSuanRoleItem, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.JieSuanRoleItem, Server.Data.JieSuanRoleItem, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SceneJieSuanRankItem, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SceneJieSuanRankItem, Server.Data.SceneJieSuanRankItem, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ResCostData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ResCostData, Server.Data.ResCostData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.PaiHangItemData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.PaiHangItemData, Server.Data.PaiHangItemData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.GoodsInfo, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.GoodsInfo, Server.Data.GoodsInfo, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.BuildLog, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.BuildLog, Server.Data.BuildLog, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ProduceFormulaActiveInfo, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ProduceFormulaActiveInfo, Server.Data.ProduceFormulaActiveInfo, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ProduceFormulaFirstInfo, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ProduceFormulaFirstInfo, Server.Data.ProduceFormulaFirstInfo, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SearchItem, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SearchItem, Server.Data.SearchItem, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ShopItemData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ShopItemData, Server.Data.ShopItemData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.FenYeTableData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.FenYeTableData, Server.Data.FenYeTableData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ShopInfoData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ShopInfoData, Server.Data.ShopInfoData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SCTLSLSceneRankItem, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SCTLSLSceneRankItem, Server.Data.SCTLSLSceneRankItem, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SCSceneQiZhiReliveData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SCSceneQiZhiReliveData, Server.Data.SCSceneQiZhiReliveData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.TaiLaQiZhiPosInfoItem, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.TaiLaQiZhiPosInfoItem, Server.Data.TaiLaQiZhiPosInfoItem, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.DamageItem, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.DamageItem, Server.Data.DamageItem, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.BangHuiBossDamageItemData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.BangHuiBossDamageItemData, Server.Data.BangHuiBossDamageItemData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.BangHuiEnemyData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.BangHuiEnemyData, Server.Data.BangHuiEnemyData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SpriteHitedInnerData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SpriteHitedInnerData, Server.Data.SpriteHitedInnerData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SCAllSkillLevelItem, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.SCAllSkillLevelItem, Server.Data.SCAllSkillLevelItem, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.FairyIconstate, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.FairyIconstate, Server.Data.FairyIconstate, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.DailyTaskData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.DailyTaskData, Server.Data.DailyTaskData, System.Int32>();
            // This is Func<Byte[], Int32, Int32, Object>: a byte array and two Int32 values in, an
            // Object out. A value-type result produced by the script lambda, such as an Int32, is
            // boxed into the Object the host receives. The two Int32 arguments are passed through
            // as given, and nothing in this registration checks them against the array's length.
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Byte[], System.Int32, System.Int32, System.Object>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.FlyGame.SCAirFightSkillData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.FlyGame.SCAirFightSkillData, AldaRix.FlyGame.SCAirFightSkillData, System.Int32>();
            // NetworkErrorEventArgs and, on the next line, SocketConnectEventArgs are registered
            // only in the one-argument Boolean form, with no Int32 partner. So a filter is the
            // only kind of function over these two types that this method prepares for conversion.
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameFramework.NetworkErrorEventArgs, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.Network.SocketConnectEventArgs, System.Boolean>();
            // The value type of the pair is itself a delegate type, Action<ZalbeRia.Texture2D>.
            // The registration names that full nested type, so a pair over a different Action or a
            // different key type needs its own line.
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.KeyValuePair<System.Int64, System.Action<ZalbeRia.Texture2D>>, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.KeyValuePair<System.Int64, System.Action<ZalbeRia.Texture2D>>, System.Collections.Generic.KeyValuePair<System.Int64, System.Action<ZalbeRia.Texture2D>>, System.Int32>();
            // This is Func<DateTime, Int64>: a DateTime in, an Int64 out. It fits a projection
            // such as Select(d => d.Ticks), which returns 0 for DateTime.MinValue.
            appdomain.DelegateManager.RegisterFunctionDelegate<System.DateTime, System.Int64>();
            // This is Func<ActivityVO, Int32>, which fits a key selector returning an int. So
            // activities.OrderBy(a => someIntKey) converts to it. A key selector returning String
            // matches the next line instead. One returning Int64 would be yet another Func type.
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ActivityVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ActivityVO, System.String>();
            // This is Func<ActivityVO, Boolean, Int32>. The Boolean is the second parameter, not
            // the result, and the function returns Int32. Compare Func<ActivityVO, Boolean,
            // Boolean> a few lines down, which differs only in the return type.
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ActivityVO, System.Boolean, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ActivityVO, System.String, System.String>();
            // This is Func<ActivityVO, Boolean, String, String>: three parameters ending in a
            // String, and a String result. Compared with Func<ActivityVO, String, String> just
            // above, the inserted Boolean parameter makes it a separate delegate type.
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ActivityVO, System.Boolean, System.String, System.String>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ActivityVO, System.Boolean, System.Boolean>();
            // This is Func<ActivityVO, DateTime, Boolean>. The DateTime argument is a struct
            // passed by value, so the script lambda gets its own copy. Changing that parameter
            // inside the lambda does not alter the caller's variable.
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ActivityVO, System.DateTime, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.MagicInfoVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.MagicInfoVO, AldaRix.GameLogic.MagicInfoVO, System.Int32>();
            // GSprite and, on the next line, RoleSpriteBase each get a Func returning
            // ColorRuleOverrideResult. The result type belongs to the signature just as the
            // parameter does, so both lines are needed for host parameters that differ only in the
            // argument type.
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameCore.GSprite, AldaRix.GameCore.ColorRuleOverrideResult>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameCore.RoleSpriteBase, AldaRix.GameCore.ColorRuleOverrideResult>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameCore.MonsterInfoManager.MonsterAngerTipObj, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameCore.MonsterInfoManager.MonsterAngerTipObj, AldaRix.GameCore.MonsterInfoManager.MonsterAngerTipObj, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<ZalbeRia.GameObject, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<ZalbeRia.GameObject, ZalbeRia.GameObject, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.DemonFubenScoreVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.DemonFubenScoreVO, AldaRix.GameLogic.DemonFubenScoreVO, System.Int32>();
            // This is a filter and comparison over whole List<EquipSuitConfigVO> values, such as
            // the inner lists of a List<List<EquipSuitConfigVO>>. It is separate from the
            // EquipSuitConfigVO pair registered earlier, which handles the items inside those
            // lists.
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.List<AldaRix.GameLogic.EquipSuitConfigVO>, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.List<AldaRix.GameLogic.EquipSuitConfigVO>, System.Collections.Generic.List<AldaRix.GameLogic.EquipSuitConfigVO>, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.SuitCuiLianVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.SuitCuiLianVO, AldaRix.GameLogic.SuitCuiLianVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.MapLegendVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.MapLegendVO, AldaRix.GameLogic.MapLegendVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.List<System.Int32>, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.List<System.Int32>, System.Collections.Generic.List<System.Int32>, System.Int32>();
            // Generic arguments must match at every level of nesting. List<KeyValuePair<Int32,
            // Single>> is matched as that whole type, so a list of KeyValuePair<Int32, Double>
            // would need a pair of its own.
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.Int32, System.Single>>, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.Int32, System.Single>>, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.Int32, System.Single>>, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.List<AldaRix.GameLogic.NeedGood>, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.List<AldaRix.GameLogic.NeedGood>, System.Collections.Generic.List<AldaRix.GameLogic.NeedGood>, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.NpcMountVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.NpcMountVO, AldaRix.GameLogic.NpcMountVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.TitleAttribute, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.TitleAttribute, AldaRix.GameLogic.TitleAttribute, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.DaylyPrestigeNpcData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.DaylyPrestigeNpcData, AldaRix.GameLogic.DaylyPrestigeNpcData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.CostInfo, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.CostInfo, AldaRix.GameLogic.CostInfo, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ZhanMengJuanXianStateVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ZhanMengJuanXianStateVO, AldaRix.GameLogic.ZhanMengJuanXianStateVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.AdvanceZhuoYuePropertyItemWidget, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.AdvanceZhuoYuePropertyItemWidget, AldaRix.GameLogic.AdvanceZhuoYuePropertyItemWidget, System.Int32>();
            // This is Func<SystemHelpModes, List<Int32>, Boolean>. The List is passed by
            // reference, so a script lambda that adds to it or removes from it changes the same
            // list the host holds once the call returns.
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.SystemHelpModes, System.Collections.Generic.List<System.Int32>, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Int32, System.Collections.Generic.List<System.Int32>, System.Boolean>();
            // This Func takes four parameters, an Int32 followed by three Booleans, and returns a
            // KeyValuePair<Boolean, Boolean>. Returning a pair gives the host two results from one
            // script call. A lambda returning new KeyValuePair<bool, bool>(true, false) hands back
            // Key = true and Value = false.
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Int32, System.Boolean, System.Boolean, System.Boolean, System.Collections.Generic.KeyValuePair<System.Boolean, System.Boolean>>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.SystemHelpModes, System.Int32, System.Boolean, System.Collections.Generic.KeyValuePair<System.Boolean, System.Boolean>>();
            // This is like the line above except for the first parameter and the result. Here the
            // pair's Value is a String, so the pair type, and therefore the Func type and its
            // adapter, are different.
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.SystemOpenVO, System.Int32, System.Boolean, System.Collections.Generic.KeyValuePair<System.Boolean, System.String>>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.RoleTipVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.RoleTipVO, AldaRix.GameLogic.RoleTipVO, System.Int32>();
            // Each item here is an Object array. Values inside each array are typed Object, so
            // value types stored in them are boxed. A script predicate must cast them back before
            // comparing them as numbers.
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Object[], System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Object[], System.Object[], System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.MsgInfo, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.MsgInfo, AldaRix.GameLogic.MsgInfo, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ResData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ResData, AldaRix.GameLogic.ResData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.MoXiMainVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.MoXiMainVO, AldaRix.GameLogic.MoXiMainVO, System.Int32>();
            // Zero-argument factories returning a GameNoviceGuideVO and a PELLAREX.Widget, one per
            // line.
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.GameNoviceGuideVO>();
            appdomain.DelegateManager.RegisterFunctionDelegate<PELLAREX.Widget>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.EquipSuitItem, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.EquipSuitItem, AldaRix.GameLogic.EquipSuitItem, System.Int32>();
            // PELLAREX widget subtypes are registered individually. A filter over PELLAREX.Widget would
            // not satisfy script code that passes the host a callback declared over HorizontalBox,
            // TMImage or another subtype.
            appdomain.DelegateManager.RegisterFunctionDelegate<PELLAREX.HorizontalBox, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<PELLAREX.HorizontalBox, PELLAREX.HorizontalBox, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<PELLAREX.TMImage, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<PELLAREX.TMImage, PELLAREX.TMImage, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<PELLAREX.RichTextBlock, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<PELLAREX.RichTextBlock, PELLAREX.RichTextBlock, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.WardrobeSuitIcon, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.WardrobeSuitIcon, AldaRix.GameLogic.WardrobeSuitIcon, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<PELLAREX.Overlay, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<PELLAREX.Overlay, PELLAREX.Overlay, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<PELLAREX.PrefabWidget, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<PELLAREX.PrefabWidget, PELLAREX.PrefabWidget, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.WardrobeAttrItem, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.WardrobeAttrItem, AldaRix.GameLogic.WardrobeAttrItem, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.CampData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.CampData, AldaRix.GameLogic.CampData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ShengQiShaiXuanItemData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.ShengQiShaiXuanItemData, AldaRix.GameLogic.ShengQiShaiXuanItemData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.GoodsGetWayItemWidget, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.GoodsGetWayItemWidget, AldaRix.GameLogic.GoodsGetWayItemWidget, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.MainUIIconWidget, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.MainUIIconWidget, AldaRix.GameLogic.MainUIIconWidget, System.Int32>();
            // A predicate over DispatcherTimer receives the live timer objects the host holds.
            // Reading their properties inside the script lambda sees their state at the moment of
            // each call.
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameFramework.DispatcherTimer, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameFramework.DispatcherTimer, AldaRix.GameFramework.DispatcherTimer, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.MapAreaState, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.MapAreaState, AldaRix.GameLogic.MapAreaState, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.AreaSettingVO, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.AreaSettingVO, AldaRix.GameLogic.AreaSettingVO, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.MiniMapDataItem, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.MiniMapDataItem, AldaRix.GameLogic.MiniMapDataItem, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.MenuButtonData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.MenuButtonData, AldaRix.GameLogic.MenuButtonData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ShopGoodsInfoMini, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<Server.Data.ShopGoodsInfoMini, Server.Data.ShopGoodsInfoMini, System.Int32>();
            // This is Func<Boolean, Boolean>, one Boolean in and one out, as in Select(b => !b),
            // which turns true into false. The Func<Boolean, Boolean, Int32> on the next line
            // compares two Booleans. With a.CompareTo(b), false orders before true, so (false,
            // true) returns a negative number.
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Boolean, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Boolean, System.Boolean, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<ZalbeRia.TMWidgetComponent, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<ZalbeRia.TMWidgetComponent, ZalbeRia.TMWidgetComponent, System.Int32>();
            // SweepResultView.AwardData is another nested type, named through its container. The
            // pair is keyed on that exact nested type.
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.SweepResultView.AwardData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.SweepResultView.AwardData, AldaRix.GameLogic.SweepResultView.AwardData, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<PELLAREX.CanvasPanel, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<PELLAREX.CanvasPanel, PELLAREX.CanvasPanel, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<PELLAREX.TextBlock, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<PELLAREX.TextBlock, PELLAREX.TextBlock, System.Int32>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.MapItemShowData, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.MapItemShowData, AldaRix.GameLogic.MapItemShowData, System.Int32>();
            // This pair is over whole List<AnimDanmuLine> values, and the next two lines are over
            // single AnimDanmuLine items. The list-level predicate sees each inner list as one
            // element, while the element-level pair sees individual items. Both are registered
            // because a Func over the list type and a Func over its element type are different
            // delegate types.
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.List<AldaRix.GameLogic.AnimDanmuLine>, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<System.Collections.Generic.List<AldaRix.GameLogic.AnimDanmuLine>, System.Collections.Generic.List<AldaRix.GameLogic.AnimDanmuLine>, System.Int32>();
            // This is the last registration of the method. Another signature is added the same
            // way, as a line here with its exact parameter types and the return type last. It
            // takes effect only for domains that this method runs on afterwards.
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.AnimDanmuLine, System.Boolean>();
            appdomain.DelegateManager.RegisterFunctionDelegate<AldaRix.GameLogic.AnimDanmuLine, AldaRix.GameLogic.AnimDanmuLine, System.Int32>();
        }
    }
}
