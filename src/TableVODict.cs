/*
 * Maps configuration-data types to a data-file path and a tag name, kept in two parallel static
 * string dictionaries keyed by each type's full name. The static constructor fills both
 * dictionaries once, before any static member is first used, so callers never see a partly built
 * table. GetTagAndXMLName is the read side. It looks up one key in each dictionary separately and
 * returns both strings, with null for whichever dictionary has no entry. Adding a type means
 * writing one line into each dictionary with the identical key, because nothing else links the
 * two.
 */
using System.Collections.Generic;
using AldaRix.GameLogic;
/// <summary>
/// Has only static members, so an instance of it carries no state. Both dictionaries are public,
/// mutable fields. Any code can add, change or remove entries after the constructor has run, and
/// GetTagAndXMLName reads whatever they hold at the moment it is called.
/// </summary>
public class TableVODict
{
    
	/// <summary>
	/// Relative path of the data file for each type, keyed by typeof(T).ToString(). Despite the
	/// field name, values end in either .xml or .flat, and the .flat ones all sit under
	/// Config/flatbuffer/. Each path is stored exactly as written, and its extension is the only
	/// mark of file format in this class. The default string comparer is ordinal and
	/// case-sensitive, so a key matches only the exact full type name.
	/// </summary>
	public static Dictionary<string, string> xmlDict;
    
    /// <summary>
    /// Tag name for each type, under the same key as xmlDict. The tag is often the file's base name
    /// but need not be. Some tags differ from the base name in letter case or wording, so a tag
    /// cannot be derived from its path and has to be stored as its own entry.
    /// </summary>
    public static Dictionary<string, string> tagDict;
    /// <summary>
    /// Runs once per application domain, before the first access to xmlDict, tagDict or
    /// GetTagAndXMLName. The runtime lets it finish before any thread uses the class, even when
    /// several threads touch the class at the same time. If any Add below throws, for example on a
    /// key that is already present, the runtime wraps the error in TypeInitializationException.
    /// Every later access to the class then throws again, so one duplicate line disables all
    /// lookups, not only the lookup for that type.
    /// </summary>
    static TableVODict()
	{
        // Created here rather than in the field declarations. Both dictionaries use the default
        // comparer, so keys compare ordinally and "a.B" and "a.b" count as different keys.
        xmlDict = new Dictionary<string, string>();
        // Starts empty and is filled step by step alongside xmlDict. No check keeps the two key
        // sets equal. An entry added to only one dictionary makes GetTagAndXMLName return a path
        // with a null tag, or a tag with a null path.
        tagDict = new Dictionary<string, string>();
        
        //UIConfigVO
        xmlDict.Add(typeof(UIConfigVO).ToString(), "Config/UIConfig.xml");
        // The key is typeof(UIConfigVO).ToString(), which is the namespace-qualified full name,
        // not the short name. Example: GetTagAndXMLName(typeof(UIConfigVO).ToString(), out x, out
        // g) sets x to "Config/UIConfig.xml" and g to "UIConfig". Passing just "UIConfigVO"
        // matches nothing unless the type is in the global namespace, and then both out values
        // come back null.
        tagDict.Add(typeof(UIConfigVO).ToString(), "UIConfig");
        
        //CQQiangHuaVO
        xmlDict.Add(typeof(CQQiangHuaVO).ToString(), "Config/QiangHua.xml");
        // The key comes from the type, not from the file. CQQiangHuaVO maps to QiangHua.xml, so
        // searching either dictionary for the file or tag text finds nothing. Only the type's full
        // name, as a key, reaches this entry.
        tagDict.Add(typeof(CQQiangHuaVO).ToString(), "QiangHua");
        
        //WingVO
        xmlDict.Add(typeof(WingVO).ToString(), "Config/Wingsregister.xml");
        // The order of entries has no effect on lookups, because TryGetValue does not depend on
        // insertion order. New pairs can go anywhere in the constructor as long as every key added
        // with Add is unique.
        tagDict.Add(typeof(WingVO).ToString(), "Wingsregister");
        
        //WingStarVO
        xmlDict.Add(typeof(WingStarVO).ToString(), "Config/flatbuffer/Wingstar.flat");
        // This pair points into Config/flatbuffer/ with a .flat extension, yet the tag is still
        // the bare base name "Wingstar". A .flat entry is therefore written the same way as an
        // .xml one. Which reader opens the file is not decided here; only the path string records
        // the difference.
        tagDict.Add(typeof(WingStarVO).ToString(), "Wingstar");
        
        //WingUpVO
        xmlDict.Add(typeof(WingUpVO).ToString(), "Config/Wingstaradvance.xml");
        // The type name, file name and tag name do not have to share wording. WingUpVO is stored
        // with a file and tag named differently from the type, and only the type's name serves as
        // the key.
        tagDict.Add(typeof(WingUpVO).ToString(), "Wingstaradvance");
        
        //WingUnlockVO
        xmlDict.Add(typeof(WingUnlockVO).ToString(), "Config/Wingunlock.xml");
        tagDict.Add(typeof(WingUnlockVO).ToString(), "Wingunlock");
        
        //ZhuLingRegisterVO
        xmlDict.Add(typeof(ZhuLingRegisterVO).ToString(), "Config/ZhuLingRegister.xml");
        // The blank lines and the // TypeName labels between pairs are layout only. Each pair is
        // two independent statements, and lookups would behave the same if the two lines of a pair
        // were far apart.
        tagDict.Add(typeof(ZhuLingRegisterVO).ToString(), "ZhuLingRegister");
        
        //ZhuLingExcellentPropVO
        xmlDict.Add(typeof(ZhuLingExcellentPropVO).ToString(), "Config/ZhuLingExcellentProp.xml");
        tagDict.Add(typeof(ZhuLingExcellentPropVO).ToString(), "ZhuLingExcellentProp");
        
        //ZhuLingAdvanceVO
        xmlDict.Add(typeof(ZhuLingAdvanceVO).ToString(), "Config/Zhulingadvance.xml");
        tagDict.Add(typeof(ZhuLingAdvanceVO).ToString(), "Zhulingadvance");
        
        //ZhuLingInfoVO
        xmlDict.Add(typeof(ZhuLingInfoVO).ToString(), "Config/Zhulinginfo.xml");
        tagDict.Add(typeof(ZhuLingInfoVO).ToString(), "Zhulinginfo");
        
        //ZhuLingPicVO
        xmlDict.Add(typeof(ZhuLingPicVO).ToString(), "Config/Zhulingpic.xml");
        tagDict.Add(typeof(ZhuLingPicVO).ToString(), "Zhulingpic");
        
        //WingSkillAttribute
        xmlDict.Add(typeof(WingSkillAttribute).ToString(), "Config/flatbuffer/Skillattribute.flat");
        // A key does not need a VO suffix, because any type works: only typeof(...).ToString() is
        // stored. Renaming WingSkillAttribute or moving it to another namespace changes its key.
        // Callers that build the key from the type keep matching, while a caller holding a
        // typed-in name string would not.
        tagDict.Add(typeof(WingSkillAttribute).ToString(), "Skillattribute");
        
        //WingSkillEffect
        xmlDict.Add(typeof(WingSkillEffect).ToString(), "Config/Skilleffect.xml");
        // The tag keeps the lower-case "e" of the file name exactly. Tags are plain strings and
        // are never normalized here, so any code comparing them later sees this same casing.
        tagDict.Add(typeof(WingSkillEffect).ToString(), "Skilleffect");
        
        //FeaItemVO
        xmlDict.Add(typeof(FeaItemVO).ToString(), "Config/flatbuffer/FeaItem.flat");
        // Another .flat entry. Entries in flatbuffer/ and plain Config/ are mixed throughout the
        // constructor rather than grouped, so a path's format has to be read per entry.
        tagDict.Add(typeof(FeaItemVO).ToString(), "FeaItem");
        
        //EquipSkillRegister
        xmlDict.Add(typeof(EquipSkillRegister).ToString(), "Config/EquipSkillregister.xml");
        tagDict.Add(typeof(EquipSkillRegister).ToString(), "EquipSkillregister");
        
        //WingSkillfield
        xmlDict.Add(typeof(WingSkillfield).ToString(), "Config/Skillfield.xml");
        tagDict.Add(typeof(WingSkillfield).ToString(), "Skillfield");
        
        //BossInfoConfigVO
        xmlDict.Add(typeof(BossInfoConfigVO).ToString(), "Config/BossInfoConfig.xml");
        tagDict.Add(typeof(BossInfoConfigVO).ToString(), "BossInfoConfig");
        
        //EquipShowItem
        xmlDict.Add(typeof(EquipShowItem).ToString(), "Config/EquipShowItem.xml");
        tagDict.Add(typeof(EquipShowItem).ToString(), "EquipShowItem");
        
        //EquipShowItemGroup
        xmlDict.Add(typeof(EquipShowItemGroup).ToString(), "Config/EquipShowItemGroup.xml");
        tagDict.Add(typeof(EquipShowItemGroup).ToString(), "EquipShowItemGroup");
        
        //SkilltriggerVO
        xmlDict.Add(typeof(SkilltriggerVO).ToString(), "Config/Skilltrigger.xml");
        tagDict.Add(typeof(SkilltriggerVO).ToString(), "Skilltrigger");
        
        //ActiveSkillTriggerVO
        xmlDict.Add(typeof(ActiveSkillTriggerVO).ToString(), "Config/ActiveSkillTrigger.xml");
        tagDict.Add(typeof(ActiveSkillTriggerVO).ToString(), "ActiveSkillTrigger");
        
        //BuffTriggerVO
        xmlDict.Add(typeof(BuffTriggerVO).ToString(), "Config/BuffTrigger.xml");
        tagDict.Add(typeof(BuffTriggerVO).ToString(), "BuffTrigger");
        
        //DemonFubenconfigVO
        xmlDict.Add(typeof(DemonFubenconfigVO).ToString(), "Config/DemonFubenconfig.xml");
        tagDict.Add(typeof(DemonFubenconfigVO).ToString(), "DemonFubenconfig");
        
        //DemonFubenRegisterVO
        xmlDict.Add(typeof(DemonFubenRegisterVO).ToString(), "Config/DemonFubenRegister.xml");
        tagDict.Add(typeof(DemonFubenRegisterVO).ToString(), "DemonFubenRegister");
        
        //FuBenUIVO
        xmlDict.Add(typeof(FuBenUIVO).ToString(), "Config/FuBenUI.xml");
        tagDict.Add(typeof(FuBenUIVO).ToString(), "FuBenUI");
        
        //CreditTypesVO
        xmlDict.Add(typeof(CreditTypesVO).ToString(), "Config/CreditTypes.xml");
        tagDict.Add(typeof(CreditTypesVO).ToString(), "CreditTypes");
        
        //CreditRelationsVO
        xmlDict.Add(typeof(CreditRelationsVO).ToString(), "Config/CreditRelations.xml");
        tagDict.Add(typeof(CreditRelationsVO).ToString(), "CreditRelations");
        
        //CQQiangHuaBuffVO
        xmlDict.Add(typeof(CQQiangHuaBuffVO).ToString(), "Config/QiangHuaBuff.xml");
        tagDict.Add(typeof(CQQiangHuaBuffVO).ToString(), "QiangHuaBuff");
        
        //ZhuiJiaBuffVO
        xmlDict.Add(typeof(ZhuiJiaBuffVO).ToString(), "Config/ZhuiJiaBuff.xml");
        tagDict.Add(typeof(ZhuiJiaBuffVO).ToString(), "ZhuiJiaBuff");
        
        //SystemUIVO
        xmlDict.Add(typeof(SystemUIVO).ToString(), "Config/SystemUI.xml");
        tagDict.Add(typeof(SystemUIVO).ToString(), "SystemUI");
        
        //SystemViewVO
        xmlDict.Add(typeof(SystemViewVO).ToString(), "Config/SystemView.xml");
        tagDict.Add(typeof(SystemViewVO).ToString(), "SystemView");
        
        //DecorationVO
        xmlDict.Add(typeof(DecorationVO).ToString(), "Config/Decorations.Xml");
        // The extension is written ".Xml" with a capital X and is stored as is. Nothing here
        // lowercases paths, so any code that compares the extension as an exact string, or opens
        // the file on a case-sensitive file system, gets this casing.
        tagDict.Add(typeof(DecorationVO).ToString(), "Decorations");
        
        //LevelUpVO
        xmlDict.Add(typeof(LevelUpVO).ToString(), "Config/LevelUp.Xml");
        tagDict.Add(typeof(LevelUpVO).ToString(), "LevelUp");
        
        //MagicInfoVO
        xmlDict.Add(typeof(MagicInfoVO).ToString(), "Config/flatbuffer/Magics.flat");
        // Here the file and tag are plural while the type name is not. The key is always the type,
        // so this difference does not affect lookup.
        tagDict.Add(typeof(MagicInfoVO).ToString(), "Magics");
        
        //FairySkillVO
        xmlDict.Add(typeof(FairySkillVO).ToString(), "Config/FairySkill.xml");
        tagDict.Add(typeof(FairySkillVO).ToString(), "FairySkill");
        
        //DXCScoreAwardVO
        xmlDict.Add(typeof(DXCScoreAwardVO).ToString(), "Config/DXCScoreAward.xml");
        tagDict.Add(typeof(DXCScoreAwardVO).ToString(), "DXCScoreAward");
        
        //DXCActivityConfigVO
        xmlDict.Add(typeof(DXCActivityConfigVO).ToString(), "Config/DXCActivityConfig.xml");
        tagDict.Add(typeof(DXCActivityConfigVO).ToString(), "DXCActivityConfig");
        
        //AuctionDXCConfigVO
        xmlDict.Add(typeof(AuctionDXCConfigVO).ToString(), "Config/AuctionDXCConfig.xml");
        tagDict.Add(typeof(AuctionDXCConfigVO).ToString(), "AuctionDXCConfig");
        
        //SkillRockerVO
        xmlDict.Add(typeof(SkillRockerVO).ToString(), "Config/SkillRocker.xml");
        tagDict.Add(typeof(SkillRockerVO).ToString(), "SkillRocker");
        
        //AoYiActionsVO
        xmlDict.Add(typeof(AoYiActionsVO).ToString(), "Config/AoYiActions.xml");
        tagDict.Add(typeof(AoYiActionsVO).ToString(), "AoYiActions");
        
        //SkillRelateVO
        xmlDict.Add(typeof(SkillRelateVO).ToString(), "Config/SkillRelate.xml");
        tagDict.Add(typeof(SkillRelateVO).ToString(), "SkillRelate");
        
        //AIHintVO
        xmlDict.Add(typeof(AIHintVO).ToString(), "Config/AIHint.xml");
        tagDict.Add(typeof(AIHintVO).ToString(), "AIHint");
        
        //SchoolAnimReplaceVO
        xmlDict.Add(typeof(SchoolAnimReplaceVO).ToString(), "Config/SchoolAnimReplace.xml");
        tagDict.Add(typeof(SchoolAnimReplaceVO).ToString(), "SchoolAnimReplace");
        
        //HorseUnlockVO
        xmlDict.Add(typeof(HorseUnlockVO).ToString(), "Config/HorseUnlock.xml");
        tagDict.Add(typeof(HorseUnlockVO).ToString(), "HorseUnlock");
        
        //SecondPageSkillListVO
        xmlDict.Add(typeof(SecondPageSkillListVO).ToString(), "Config/SecondPageSkillList.xml");
        tagDict.Add(typeof(SecondPageSkillListVO).ToString(), "SecondPageSkillList");
        
        //RolePassiveSkillVO
        xmlDict.Add(typeof(RolePassiveSkillVO).ToString(), "Config/RolePassiveSkill.xml");
        tagDict.Add(typeof(RolePassiveSkillVO).ToString(), "RolePassiveSkill");
        
        //MonsterVO
        xmlDict.Add(typeof(MonsterVO).ToString(), "Config/flatbuffer/Monsters.flat");
        tagDict.Add(typeof(MonsterVO).ToString(), "Monsters");
        
        //CrystalMonster
        xmlDict.Add(typeof(CrystalMonster).ToString(), "Config/CrystalMonster.xml");
        tagDict.Add(typeof(CrystalMonster).ToString(), "CrystalMonster");
        
        //NPCInfoVO
        xmlDict.Add(typeof(NPCInfoVO).ToString(), "Config/flatbuffer/npcs.flat");
        // The tag and the file base name are both all lower case here. GetTagAndXMLName returns
        // "npcs" for this key, which shows that a tag need not resemble its type name in form or
        // case.
        tagDict.Add(typeof(NPCInfoVO).ToString(), "npcs");
        
        //InterActVO
        xmlDict.Add(typeof(InterActVO).ToString(), "Config/flatbuffer/interact.flat");
        // The file base name is "interact" but the tag is "Interact". The two strings are
        // independent, so renaming the file does not change the tag, or the other way round. Under
        // an ordinal comparer these two spellings would be different keys wherever they are later
        // used as keys.
        tagDict.Add(typeof(InterActVO).ToString(), "Interact");
        
        //TaskVO
        xmlDict.Add(typeof(TaskVO).ToString(), "Config/flatbuffer/SystemTasks.flat");
        // The file and tag are "SystemTasks" while the type is TaskVO. A lookup by the type's full
        // name returns "Config/flatbuffer/SystemTasks.flat" and "SystemTasks".
        tagDict.Add(typeof(TaskVO).ToString(), "SystemTasks");
        
        //RoleSkillIDsVO
        xmlDict.Add(typeof(RoleSkillIDsVO).ToString(), "Config/RoleSkillIDs.xml");
        tagDict.Add(typeof(RoleSkillIDsVO).ToString(), "RoleSkillIDs");
        
        //RideRegisterVO
        xmlDict.Add(typeof(RideRegisterVO).ToString(), "Config/RideRegister.xml");
        tagDict.Add(typeof(RideRegisterVO).ToString(), "RideRegister");
        
        //RideTimeLimitVO
        xmlDict.Add(typeof(RideTimeLimitVO).ToString(), "Config/RideTimeLimit.xml");
        tagDict.Add(typeof(RideTimeLimitVO).ToString(), "RideTimeLimit");
        
        //RideAweakeVO
        xmlDict.Add(typeof(RideAweakeVO).ToString(), "Config/RideAweake.xml");
        tagDict.Add(typeof(RideAweakeVO).ToString(), "RideAweake");
        
        //FairySlotVO
        xmlDict.Add(typeof(FairySlotVO).ToString(), "Config/FairySlot.xml");
        tagDict.Add(typeof(FairySlotVO).ToString(), "FairySlot");
        
        //EnvSettingVO
        xmlDict.Add(typeof(EnvSettingVO).ToString(), "Config/WeatherSchemeDataConfig.xml");
        // The file and tag share a base name that is unrelated to the type name. The three Env
        // entries here all follow this pattern, so searching the Config folder for a type name
        // will not turn up their files; this table is the only link.
        tagDict.Add(typeof(EnvSettingVO).ToString(), "WeatherSchemeDataConfig");
        
        //EnvRainSettingVO
        xmlDict.Add(typeof(EnvRainSettingVO).ToString(), "Config/WeatherRainParams.xml");
        tagDict.Add(typeof(EnvRainSettingVO).ToString(), "WeatherRainParams");
        
        //EnvMaterialSettingVO
        xmlDict.Add(typeof(EnvMaterialSettingVO).ToString(), "Config/WeatherMaterial.xml");
        tagDict.Add(typeof(EnvMaterialSettingVO).ToString(), "WeatherMaterial");
        
        //ErrorCodeVO
        xmlDict.Add(typeof(ErrorCodeVO).ToString(), "Config/flatbuffer/ErrorCode.flat");
        tagDict.Add(typeof(ErrorCodeVO).ToString(), "ErrorCode");
        
        //SettingMapVO
        xmlDict.Add(typeof(SettingMapVO).ToString(), "Config/flatbuffer/Settings.flat");
        tagDict.Add(typeof(SettingMapVO).ToString(), "Settings");
        
        //SystemOpenVO
        xmlDict.Add(typeof(SystemOpenVO).ToString(), "Config/SystemOpen.xml");
        tagDict.Add(typeof(SystemOpenVO).ToString(), "SystemOpen");
        
        //GoodVO
        xmlDict.Add(typeof(GoodVO).ToString(), "Config/flatbuffer/Goods.flat");
        tagDict.Add(typeof(GoodVO).ToString(), "Goods");
        
        //PlayerNameVO
        xmlDict.Add(typeof(PlayerNameVO).ToString(), "Config/flatbuffer/name.flat");
        // Both the tag and the file base name are the single lowercase word "name". Tags are not
        // required to be unique across the dictionary; only keys are.
        tagDict.Add(typeof(PlayerNameVO).ToString(), "name");

        //DropColorVO
        xmlDict.Add(typeof(DropColorVO).ToString(), "Config/Dropcolor.xml");
        // The tag "DropColor" differs in case from the file base name "Dropcolor". The tag comes
        // only from tagDict, so a caller receives "DropColor" even though the path ends in
        // Dropcolor.xml.
        tagDict.Add(typeof(DropColorVO).ToString(), "DropColor");
        //ExcellentPropVO
        xmlDict.Add(typeof(ExcellentPropVO).ToString(), "Config/flatbuffer/ExcellentProp.flat");
        // This pair follows the one above with no blank line between them. Layout does not matter,
        // but each entry still needs both its lines with the same key.
        tagDict.Add(typeof(ExcellentPropVO).ToString(), "ExcellentProp");
        
        //GoodsTipsButtonVO
        xmlDict.Add(typeof(GoodsTipsButtonVO).ToString(), "Config/GoodsTipsButton.xml");
        tagDict.Add(typeof(GoodsTipsButtonVO).ToString(), "GoodsTipsButton");
        
        //QualityCheckButtonsVO
        xmlDict.Add(typeof(QualityCheckButtonsVO).ToString(), "Config/QualityCheckButtons.xml");
        tagDict.Add(typeof(QualityCheckButtonsVO).ToString(), "QualityCheckButtons");
        
        //RoleTipVO
        xmlDict.Add(typeof(RoleTipVO).ToString(), "Config/roleTips.xml");
        tagDict.Add(typeof(RoleTipVO).ToString(), "roleTips");
        
        //DXCPointConfigVO
        xmlDict.Add(typeof(DXCPointConfigVO).ToString(), "Config/DXCPointConfig.xml");
        tagDict.Add(typeof(DXCPointConfigVO).ToString(), "DXCPointConfig");
        
        //BaoShiVO
        xmlDict.Add(typeof(BaoShiVO).ToString(), "Config/BaoShi.xml");
        tagDict.Add(typeof(BaoShiVO).ToString(), "BaoShi");
        
        //OccupationVO
        xmlDict.Add(typeof(OccupationVO).ToString(), "Config/flatbuffer/Occupation.flat");
        tagDict.Add(typeof(OccupationVO).ToString(), "Occupation");
        
        //PakPartListVO
        xmlDict.Add(typeof(PakPartListVO).ToString(), "Config/PakPartList.xml");
        tagDict.Add(typeof(PakPartListVO).ToString(), "PakPartList");
        
        //AvatarVO
        xmlDict.Add(typeof(AvatarVO).ToString(), "Config/Avatar.xml");
        tagDict.Add(typeof(AvatarVO).ToString(), "Avatar");
        
        //MapLegendVO
        xmlDict.Add(typeof(MapLegendVO).ToString(), "Config/MapLegend.xml");
        tagDict.Add(typeof(MapLegendVO).ToString(), "MapLegend");
        
        //ShowItemFirstVO
        xmlDict.Add(typeof(ShowItemFirstVO).ToString(), "Config/ShowItemFirst.xml");
        tagDict.Add(typeof(ShowItemFirstVO).ToString(), "ShowItemFirst");
        
        //AwardShowConfigVO
        xmlDict.Add(typeof(AwardShowConfigVO).ToString(), "Config/AwardShowConfig.xml");
        tagDict.Add(typeof(AwardShowConfigVO).ToString(), "AwardShowConfig");
        
        //TaskGatherNPCVO
        xmlDict.Add(typeof(TaskGatherNPCVO).ToString(), "Config/TaskGatherNPC.xml");
        tagDict.Add(typeof(TaskGatherNPCVO).ToString(), "TaskGatherNPC");
        
        //BagSystemVO
        xmlDict.Add(typeof(BagSystemVO).ToString(), "Config/BagSystem.xml");
        tagDict.Add(typeof(BagSystemVO).ToString(), "BagSystem");

        //ExcellentExchangeVO
        xmlDict.Add(typeof(ExcellentExchangeVO).ToString(), "Config/ExcellentExchange.xml");
        tagDict.Add(typeof(ExcellentExchangeVO).ToString(), "ExcellentExchange");
        
        //ColorListVO
        xmlDict.Add(typeof(ColorListVO).ToString(), "Config/color.xml");
        tagDict.Add(typeof(ColorListVO).ToString(), "color");
        
        //ColourResourceVO
        xmlDict.Add(typeof(ColourResourceVO).ToString(), "Config/ColourResource.xml");
        tagDict.Add(typeof(ColourResourceVO).ToString(), "ColourResource");
        
        //AvatarControlVO
        xmlDict.Add(typeof(AvatarControlVO).ToString(), "Config/AvatarControl.xml");
        // The file is AvatarControl.xml but the tag is "Avatarcontrol". As with DropColorVO above,
        // the returned tag is the stored string, not one built from the path.
        tagDict.Add(typeof(AvatarControlVO).ToString(), "Avatarcontrol");
        
        //AvatarColorVO
        xmlDict.Add(typeof(AvatarColorVO).ToString(), "Config/Avatarcolor.xml");
        // Here the file base name and the tag do match in case ("Avatarcolor"). Matching is a
        // per-entry choice and is not enforced anywhere in this class.
        tagDict.Add(typeof(AvatarColorVO).ToString(), "Avatarcolor");
        
        //PresetVO
        xmlDict.Add(typeof(PresetVO).ToString(), "Config/Preset.xml");
        tagDict.Add(typeof(PresetVO).ToString(), "Preset");
        
        //ResourceVO
        xmlDict.Add(typeof(ResourceVO).ToString(), "Config/Resource.xml");
        tagDict.Add(typeof(ResourceVO).ToString(), "Resource");
        
        //WeaponAdornVO
        xmlDict.Add(typeof(WeaponAdornVO).ToString(), "Config/WeaponAdorn.xml");
        tagDict.Add(typeof(WeaponAdornVO).ToString(), "WeaponAdorn");
        
        //MaterialVO
        xmlDict.Add(typeof(MaterialVO).ToString(), "Config/Shaders.xml");
        // MaterialVO is stored against Shaders.xml with tag "Shaders". The key does not need to
        // share any wording with the file it points to.
        tagDict.Add(typeof(MaterialVO).ToString(), "Shaders");
        
        //GeRenYunShiVO
        xmlDict.Add(typeof(GeRenYunShiVO).ToString(), "Config/GeRenYunShi.xml");
        tagDict.Add(typeof(GeRenYunShiVO).ToString(), "GeRenYunShi");
        
        //ZhuanZhiVO
        xmlDict.Add(typeof(ZhuanZhiVO).ToString(), "Config/NewZhuanZhi.xml");
        // The tag drops the prefix that the file name carries. Stripping the folder and extension
        // from this path gives "NewZhuanZhi", which differs from the stored tag "ZhuanZhi", so
        // tags must never be computed from paths.
        tagDict.Add(typeof(ZhuanZhiVO).ToString(), "ZhuanZhi");
        
        //EquipZhuiJiaVO
        xmlDict.Add(typeof(EquipZhuiJiaVO).ToString(), "Config/EquipZhuiJia.xml");
        tagDict.Add(typeof(EquipZhuiJiaVO).ToString(), "EquipZhuiJia");
        
        //TaskPlotVO
        xmlDict.Add(typeof(TaskPlotVO).ToString(), "Config/TaskPlot.xml");
        tagDict.Add(typeof(TaskPlotVO).ToString(), "TaskPlot");
        
        //GoodsMergeItemsVO
        xmlDict.Add(typeof(GoodsMergeItemsVO).ToString(), "Config/GoodsMergeItems.xml");
        tagDict.Add(typeof(GoodsMergeItemsVO).ToString(), "GoodsMergeItems");
        
        //GoodsMergeTypeVO
        xmlDict.Add(typeof(GoodsMergeTypeVO).ToString(), "Config/GoodsMergeType.xml");
        tagDict.Add(typeof(GoodsMergeTypeVO).ToString(), "GoodsMergeType");
        
        //EquipSuitConfigVO
        xmlDict.Add(typeof(EquipSuitConfigVO).ToString(), "Config/flatbuffer/EquipSuitConfig.flat");
        tagDict.Add(typeof(EquipSuitConfigVO).ToString(), "EquipSuitConfig");
        
        //EquipUpgradeVO
        xmlDict.Add(typeof(EquipUpgradeVO).ToString(), "Config/EquipAdvance.xml");
        tagDict.Add(typeof(EquipUpgradeVO).ToString(), "EquipAdvance");
        
        //EquipeAdvanceNewVO
        xmlDict.Add(typeof(EquipeAdvanceNewVO).ToString(), "Config/EquipeAdvanceNew.xml");
        tagDict.Add(typeof(EquipeAdvanceNewVO).ToString(), "EquipeAdvanceNew");
        
        //GMEquipAwardVO
        xmlDict.Add(typeof(GMEquipAwardVO).ToString(), "Config/EquipAward.xml");
        // The key type's prefix appears in neither the file nor the tag. GetTagAndXMLName returns
        // "Config/EquipAward.xml" and "EquipAward" for typeof(GMEquipAwardVO).ToString().
        tagDict.Add(typeof(GMEquipAwardVO).ToString(), "EquipAward");
        
        //ZoneDevilVO
        xmlDict.Add(typeof(ZoneDevilVO).ToString(), "Config/ZoneDevil.xml");
        tagDict.Add(typeof(ZoneDevilVO).ToString(), "ZoneDevil");
        //GemStoneAttributeVO
        xmlDict.Add(typeof(GemStoneAttributeVO).ToString(), "Config/GemStoneAttribute.xml");
        tagDict.Add(typeof(GemStoneAttributeVO).ToString(), "GemStoneAttribute");
        
        //GemStonePointVO
        xmlDict.Add(typeof(GemStonePointVO).ToString(), "Config/GemStonePoint.xml");
        tagDict.Add(typeof(GemStonePointVO).ToString(), "GemStonePoint");
        
        //FuBenTabVO
        xmlDict.Add(typeof(FuBenTabVO).ToString(), "Config/FuBenTab.xml");
        tagDict.Add(typeof(FuBenTabVO).ToString(), "FuBenTab");
        
        //FuBenVO
        xmlDict.Add(typeof(FuBenVO).ToString(), "Config/flatbuffer/FuBen.flat");
        tagDict.Add(typeof(FuBenVO).ToString(), "FuBen");
        
        //FuBenMapVO
        xmlDict.Add(typeof(FuBenMapVO).ToString(), "Config/flatbuffer/FuBenMap.flat");
        tagDict.Add(typeof(FuBenMapVO).ToString(), "FuBenMap");
        
        //BuffInfoVO
        xmlDict.Add(typeof(BuffInfoVO).ToString(), "Config/flatbuffer/BuffInfos.flat");
        tagDict.Add(typeof(BuffInfoVO).ToString(), "BuffInfos");
        
        //FuBenMubiaoVO
        xmlDict.Add(typeof(FuBenMubiaoVO).ToString(), "Config/FuBenMuBiao.xml");
        tagDict.Add(typeof(FuBenMubiaoVO).ToString(), "FuBenMuBiao");
        
        //FuBenPingFenVO
        xmlDict.Add(typeof(FuBenPingFenVO).ToString(), "Config/FuBenPingFen.xml");
        tagDict.Add(typeof(FuBenPingFenVO).ToString(), "FuBenPingFen");
        
        //FuBenTargetVO
        xmlDict.Add(typeof(FuBenTargetVO).ToString(), "Config/FuBenTarget.xml");
        tagDict.Add(typeof(FuBenTargetVO).ToString(), "FuBenTarget");

        //FubenBoxVO
        xmlDict.Add(typeof(FubenBoxVO).ToString(), "Config/FubenBox.xml");
        tagDict.Add(typeof(FubenBoxVO).ToString(), "FubenBox");

        //ZhuanShengAddPointVO
        xmlDict.Add(typeof(ZhuanShengAddPointVO).ToString(), "Config/ZhuanShengAddPoint.xml");
        tagDict.Add(typeof(ZhuanShengAddPointVO).ToString(), "ZhuanShengAddPoint");
        
        //SkillActVO
        xmlDict.Add(typeof(SkillActVO).ToString(), "Config/SkillAct.xml");
        tagDict.Add(typeof(SkillActVO).ToString(), "SkillAct");
        
        //BianShenVO
        xmlDict.Add(typeof(BianShenVO).ToString(), "Config/Transform.xml");
        // Another pair whose file and tag share one base name that is unrelated to the type. The
        // type name is used only through typeof, so the compiler checks that it exists, while the
        // path and tag are unchecked strings.
        tagDict.Add(typeof(BianShenVO).ToString(), "Transform");
        
        //Map_ConfigVO
        xmlDict.Add(typeof(Map_ConfigVO).ToString(), "Config/Map_Config.xml");
        tagDict.Add(typeof(Map_ConfigVO).ToString(), "Map_Config");
        
        //PrestigeCampVO
        xmlDict.Add(typeof(PrestigeCampVO).ToString(), "Config/PrestigeCamp.xml");
        tagDict.Add(typeof(PrestigeCampVO).ToString(), "PrestigeCamp");        

        //PrestigeVO
        xmlDict.Add(typeof(PrestigeVO).ToString(), "Config/Prestige.xml");
        tagDict.Add(typeof(PrestigeVO).ToString(), "Prestige");
        
        //PointToShuXingVO
        xmlDict.Add(typeof(PointToShuXingVO).ToString(), "Config/PointsToProperty.xml");
        tagDict.Add(typeof(PointToShuXingVO).ToString(), "PointsToProperty");
        
        //SchoolupVO
        xmlDict.Add(typeof(SchoolupVO).ToString(), "Config/flatbuffer/Schoolup.flat");
        tagDict.Add(typeof(SchoolupVO).ToString(), "Schoolup");
        
        //SchoolconditionVO
        xmlDict.Add(typeof(SchoolconditionVO).ToString(), "Config/flatbuffer/Schoolcondition.flat");
        tagDict.Add(typeof(SchoolconditionVO).ToString(), "Schoolcondition");
        
        //SchoolUpShowVO
        xmlDict.Add(typeof(SchoolUpShowVO).ToString(), "Config/SchoolUpShow.xml");
        tagDict.Add(typeof(SchoolUpShowVO).ToString(), "SchoolUpShow");
        
        //SkillShowVO
        xmlDict.Add(typeof(SkillShowVO).ToString(), "Config/SkillShow.xml");
        tagDict.Add(typeof(SkillShowVO).ToString(), "SkillShow");
        
        //BattleEntityVO
        xmlDict.Add(typeof(BattleEntityVO).ToString(), "Config/flatbuffer/BattleEntity.flat");
        tagDict.Add(typeof(BattleEntityVO).ToString(), "BattleEntity");
        
        //CoinVO
        xmlDict.Add(typeof(CoinVO).ToString(), "Config/Coin.xml");
        tagDict.Add(typeof(CoinVO).ToString(), "Coin");
        
        //XingHunBasicVO
        xmlDict.Add(typeof(XingHunBasicVO).ToString(), "Config/StarBasicInfo.xml");
        tagDict.Add(typeof(XingHunBasicVO).ToString(), "StarBasicInfo");
        
        //XingHunUnlockVO
        xmlDict.Add(typeof(XingHunUnlockVO).ToString(), "Config/StarPosUnlock.xml");
        tagDict.Add(typeof(XingHunUnlockVO).ToString(), "StarPosUnlock");
        
        //XingHunAddPropertyVO
        xmlDict.Add(typeof(XingHunAddPropertyVO).ToString(), "Config/AddAttrConfig.xml");
        tagDict.Add(typeof(XingHunAddPropertyVO).ToString(), "AddAttrConfig");
        
        //XingHunLevUpVO
        xmlDict.Add(typeof(XingHunLevUpVO).ToString(), "Config/LvlupCostConfig.xml");
        tagDict.Add(typeof(XingHunLevUpVO).ToString(), "LvlupCostConfig");
        
        //DayPrestigeNpcVO
        xmlDict.Add(typeof(DayPrestigeNpcVO).ToString(), "Config/DayPrestigeNpc.xml");
        tagDict.Add(typeof(DayPrestigeNpcVO).ToString(), "DayPrestigeNpc");
        
        //GameNoviceGuideVO
        xmlDict.Add(typeof(GameNoviceGuideVO).ToString(), "Config/Guide.xml");
        tagDict.Add(typeof(GameNoviceGuideVO).ToString(), "Guide");
        
        //ExpLimitVO
        xmlDict.Add(typeof(ExpLimitVO).ToString(), "Config/Explimit.xml");
        tagDict.Add(typeof(ExpLimitVO).ToString(), "Explimit");
        
        //AngelsWeaponVO
        xmlDict.Add(typeof(AngelsWeaponVO).ToString(), "Config/AngelsWeapon.xml");
        tagDict.Add(typeof(AngelsWeaponVO).ToString(), "AngelsWeapon");
        
        //SkillLevelUpVO
        xmlDict.Add(typeof(SkillLevelUpVO).ToString(), "Config/flatbuffer/SkillLevelUp.flat");
        tagDict.Add(typeof(SkillLevelUpVO).ToString(), "SkillLevelUp");
        
        //EraVO
        xmlDict.Add(typeof(EraVO).ToString(), "Config/Era.xml");
        tagDict.Add(typeof(EraVO).ToString(), "Era");
        
        //EraTargetVO
        xmlDict.Add(typeof(EraTargetVO).ToString(), "Config/EraTarget.xml");
        tagDict.Add(typeof(EraTargetVO).ToString(), "EraTarget");
        
        //EraFunctionVO
        xmlDict.Add(typeof(EraFunctionVO).ToString(), "Config/EraFunction.xml");
        tagDict.Add(typeof(EraFunctionVO).ToString(), "EraFunction");
        
        //NpcServiceVO
        xmlDict.Add(typeof(NpcServiceVO).ToString(), "Config/NpcService.xml");
        tagDict.Add(typeof(NpcServiceVO).ToString(), "NpcService");
        
        //TotalServiceVO
        xmlDict.Add(typeof(TotalServiceVO).ToString(), "Config/TotalService.xml");
        tagDict.Add(typeof(TotalServiceVO).ToString(), "TotalService");
        
        //TaskTypeVO
        xmlDict.Add(typeof(TaskTypeVO).ToString(), "Config/flatbuffer/TaskType.flat");
        tagDict.Add(typeof(TaskTypeVO).ToString(), "TaskType");
        
        //ActivityVO
        xmlDict.Add(typeof(ActivityVO).ToString(), "Config/Activity.xml");
        tagDict.Add(typeof(ActivityVO).ToString(), "Activity");
        
        //ActivityPointVO
        xmlDict.Add(typeof(ActivityPointVO).ToString(), "Config/ActivityPoint.xml");
        tagDict.Add(typeof(ActivityPointVO).ToString(), "ActivityPoint");
        
        //MedicineVO
        xmlDict.Add(typeof(MedicineVO).ToString(), "Config/Medicine.xml");
        tagDict.Add(typeof(MedicineVO).ToString(), "Medicine");
        
        //SkillUiWarningVO
        xmlDict.Add(typeof(SkillUiWarningVO).ToString(), "Config/SkillUiWarning.xml");
        tagDict.Add(typeof(SkillUiWarningVO).ToString(), "SkillUiWarning");
        
        //JumpSettingVO
        xmlDict.Add(typeof(JumpSettingVO).ToString(), "Config/Jump.xml");
        tagDict.Add(typeof(JumpSettingVO).ToString(), "Jump");
        
        //ChongZhiVO
        xmlDict.Add(typeof(ChongZhiVO).ToString(), "Config/Charge.xml");
        tagDict.Add(typeof(ChongZhiVO).ToString(), "Charge");
        
        //KFEntranceVO
        xmlDict.Add(typeof(KFEntranceVO).ToString(), "Config/KFEntrance.xml");
        tagDict.Add(typeof(KFEntranceVO).ToString(), "KFEntrance");
        
        //ShangChengTabVO
        xmlDict.Add(typeof(ShangChengTabVO).ToString(), "Config/ShangChengTab.xml");
        tagDict.Add(typeof(ShangChengTabVO).ToString(), "ShangChengTab");
        
        //StoryAnimationVO
        xmlDict.Add(typeof(StoryAnimationVO).ToString(), "Config/Animations.xml");
        tagDict.Add(typeof(StoryAnimationVO).ToString(), "Animations");
        
        //StoryAnimationResVO
        xmlDict.Add(typeof(StoryAnimationResVO).ToString(), "Config/AnimationRes.xml");
        tagDict.Add(typeof(StoryAnimationResVO).ToString(), "AnimationRes");
        
        //AnimationsQTEVO
        xmlDict.Add(typeof(AnimationsQTEVO).ToString(), "Config/AnimationsQTE.xml");
        tagDict.Add(typeof(AnimationsQTEVO).ToString(), "AnimationsQTE");
        
        //TaskRankVO
        xmlDict.Add(typeof(TaskRankVO).ToString(), "Config/TaskRank.xml");
        tagDict.Add(typeof(TaskRankVO).ToString(), "TaskRank");
        
        //ScreenTipsRankVO
        xmlDict.Add(typeof(ScreenTipsRankVO).ToString(), "Config/ScreenTipsRank.xml");
        tagDict.Add(typeof(ScreenTipsRankVO).ToString(), "ScreenTipsRank");
        
        //StayEventVO
        xmlDict.Add(typeof(StayEventVO).ToString(), "Config/StayingPeriod.xml");
        tagDict.Add(typeof(StayEventVO).ToString(), "StayingPeriod");
        
        //MoveEventVO
        xmlDict.Add(typeof(MoveEventVO).ToString(), "Config/flatbuffer/DoingPeriod.flat");
        // Related types need not share a format. StayEventVO above maps to an .xml file while this
        // type maps to a .flat file, so the format is fixed per entry, not per group of related
        // types.
        tagDict.Add(typeof(MoveEventVO).ToString(), "DoingPeriod");
        
        //TeamTargetListVO
        xmlDict.Add(typeof(TeamTargetListVO).ToString(), "Config/TeamTargetList.xml");
        tagDict.Add(typeof(TeamTargetListVO).ToString(), "TeamTargetList");
        
        //DreamFuBenDetailVO
        xmlDict.Add(typeof(DreamFuBenDetailVO).ToString(), "Config/DreamFuBenDetail.xml");
        tagDict.Add(typeof(DreamFuBenDetailVO).ToString(), "DreamFuBenDetail");
        
        //AreaSettingVO
        xmlDict.Add(typeof(AreaSettingVO).ToString(), "Config/AreaSetting.xml");
        tagDict.Add(typeof(AreaSettingVO).ToString(), "AreaSetting");
        
        //ChatVO
        xmlDict.Add(typeof(ChatVO).ToString(), "Config/Chat.xml");
        tagDict.Add(typeof(ChatVO).ToString(), "Chat");
        
        //NpcBubbleConversionVO
        xmlDict.Add(typeof(NpcBubbleConversionVO).ToString(), "Config/NpcTalk.xml");
        tagDict.Add(typeof(NpcBubbleConversionVO).ToString(), "NpcTalk");
        
        //CharacterKnowledgeVO
        xmlDict.Add(typeof(CharacterKnowledgeVO).ToString(), "Config/CharacterKnowledge.xml");
        tagDict.Add(typeof(CharacterKnowledgeVO).ToString(), "CharacterKnowledge");
        
        //DiscoveryKnowledgeVO
        xmlDict.Add(typeof(DiscoveryKnowledgeVO).ToString(), "Config/DiscoveryKnowledge.xml");
        tagDict.Add(typeof(DiscoveryKnowledgeVO).ToString(), "DiscoveryKnowledge");
        
        //KnowledgeLabelVO
        xmlDict.Add(typeof(KnowledgeLabelVO).ToString(), "Config/KnowledgeLabel.xml");
        tagDict.Add(typeof(KnowledgeLabelVO).ToString(), "KnowledgeLabel");
        
        //MonsterKnowledgeVO
        xmlDict.Add(typeof(MonsterKnowledgeVO).ToString(), "Config/MonsterKnowledge.xml");
        tagDict.Add(typeof(MonsterKnowledgeVO).ToString(), "MonsterKnowledge");
        
        //UnlockPeriodVO
        xmlDict.Add(typeof(UnlockPeriodVO).ToString(), "Config/UnlockPeriod.xml");
        tagDict.Add(typeof(UnlockPeriodVO).ToString(), "UnlockPeriod");
        
        //TaskGuideNPCVO
        xmlDict.Add(typeof(TaskGuideNPCVO).ToString(), "Config/TaskNpc.xml");
        tagDict.Add(typeof(TaskGuideNPCVO).ToString(), "TaskNpc");
        
        //BloodCastleInfoVO
        xmlDict.Add(typeof(BloodCastleInfoVO).ToString(), "Config/BloodCastleInfo.xml");
        tagDict.Add(typeof(BloodCastleInfoVO).ToString(), "BloodCastleInfo");
        
        //BloodCastleRankVO
        xmlDict.Add(typeof(BloodCastleRankVO).ToString(), "Config/Integral.xml");
        tagDict.Add(typeof(BloodCastleRankVO).ToString(), "Integral");
        
        //BloodEventVO
        xmlDict.Add(typeof(BloodEventVO).ToString(), "Config/BloodEvent.xml");
        tagDict.Add(typeof(BloodEventVO).ToString(), "BloodEvent");
        
        //BookKnowledgeVO
        xmlDict.Add(typeof(BookKnowledgeVO).ToString(), "Config/BookKnowledge.xml");
        tagDict.Add(typeof(BookKnowledgeVO).ToString(), "BookKnowledge");
        
        //TitleActivationVO
        xmlDict.Add(typeof(TitleActivationVO).ToString(), "Config/TitleActivation.xml");
        tagDict.Add(typeof(TitleActivationVO).ToString(), "TitleActivation");
        
        //TitleRegisterVO
        xmlDict.Add(typeof(TitleRegisterVO).ToString(), "Config/TitleRegister.xml");
        tagDict.Add(typeof(TitleRegisterVO).ToString(), "TitleRegister");
        
        //TitleTabVO
        xmlDict.Add(typeof(TitleTabVO).ToString(), "Config/TitleTab.xml");
        tagDict.Add(typeof(TitleTabVO).ToString(), "TitleTab");
        
        //ChatChannelVO
        xmlDict.Add(typeof(ChatChannelVO).ToString(), "Config/ChatChannel.xml");
        tagDict.Add(typeof(ChatChannelVO).ToString(), "ChatChannel");
        
        //HeadInfoVO
        xmlDict.Add(typeof(HeadInfoVO).ToString(), "Config/PlayerInteractMenu.xml");
        tagDict.Add(typeof(HeadInfoVO).ToString(), "PlayerInteractMenu");
        
        //HeadInfoBtnConfgVO
        xmlDict.Add(typeof(HeadInfoBtnConfgVO).ToString(), "Config/PlayerInteractButton.xml");
        tagDict.Add(typeof(HeadInfoBtnConfgVO).ToString(), "PlayerInteractButton");
        
        //ZhanMengConfigVO
        xmlDict.Add(typeof(ZhanMengConfigVO).ToString(), "Config/ZhanMengJiBie.xml");
        tagDict.Add(typeof(ZhanMengConfigVO).ToString(), "ZhanMengJiBie");
        
        //ZhanMengQiZhiVO
        xmlDict.Add(typeof(ZhanMengQiZhiVO).ToString(), "Config/ZhanMengQiZhi.xml");
        tagDict.Add(typeof(ZhanMengQiZhiVO).ToString(), "ZhanMengQiZhi");
        
        //ZhanMengEventVO
        xmlDict.Add(typeof(ZhanMengEventVO).ToString(), "Config/ZhanMengShiJian.xml");
        tagDict.Add(typeof(ZhanMengEventVO).ToString(), "ZhanMengShiJian");
        
        //ZhanMengHuoYueVO
        xmlDict.Add(typeof(ZhanMengHuoYueVO).ToString(), "Config/ZhanMengHuoYue.xml");
        tagDict.Add(typeof(ZhanMengHuoYueVO).ToString(), "ZhanMengHuoYue");
        
        //ZhanMengJuanXianStateVO
        xmlDict.Add(typeof(ZhanMengJuanXianStateVO).ToString(), "Config/ZhanMengZiJin.xml");
        tagDict.Add(typeof(ZhanMengJuanXianStateVO).ToString(), "ZhanMengZiJin");
        
        //ZhanMengJuanXianVO
        xmlDict.Add(typeof(ZhanMengJuanXianVO).ToString(), "Config/ZhanMengJuanXian.xml");
        tagDict.Add(typeof(ZhanMengJuanXianVO).ToString(), "ZhanMengJuanXian");
        
        //ZhanMengQuanXianVO
        xmlDict.Add(typeof(ZhanMengQuanXianVO).ToString(), "Config/ZhanMengQuanXian.xml");
        tagDict.Add(typeof(ZhanMengQuanXianVO).ToString(), "ZhanMengQuanXian");
        
        //PaiHangTypeVO
        xmlDict.Add(typeof(PaiHangTypeVO).ToString(), "Config/RankType.xml");
        tagDict.Add(typeof(PaiHangTypeVO).ToString(), "RankType");
        
        //PaiHangVO
        xmlDict.Add(typeof(PaiHangVO).ToString(), "Config/RankConfig.xml");
        tagDict.Add(typeof(PaiHangVO).ToString(), "RankConfig");
        
        //SensibilityVO
        xmlDict.Add(typeof(SensibilityVO).ToString(), "Config/Sensibility.xml");
        tagDict.Add(typeof(SensibilityVO).ToString(), "Sensibility");
        
        //ProduceFormulaVO
        xmlDict.Add(typeof(ProduceFormulaVO).ToString(), "Config/ProduceFormula.xml");
        tagDict.Add(typeof(ProduceFormulaVO).ToString(), "ProduceFormula");
        
        //ProduceMaterialVO
        xmlDict.Add(typeof(ProduceMaterialVO).ToString(), "Config/ProduceMaterial.xml");
        tagDict.Add(typeof(ProduceMaterialVO).ToString(), "ProduceMaterial");
        
        //ProduceChildrenFormulaVO
        xmlDict.Add(typeof(ProduceChildrenFormulaVO).ToString(), "Config/ProduceChildrenFormula.xml");
        tagDict.Add(typeof(ProduceChildrenFormulaVO).ToString(), "ProduceChildrenFormula");

        //ChatEmojiVO
        xmlDict.Add(typeof(ChatEmojiVO).ToString(), "Config/ChatEmoji.xml");
        tagDict.Add(typeof(ChatEmojiVO).ToString(), "ChatEmoji");
        
        //JingTongAttrVO
        xmlDict.Add(typeof(JingTongAttrVO).ToString(), "Config/JingTongAttr.xml");
        tagDict.Add(typeof(JingTongAttrVO).ToString(), "JingTongAttr");
        
        //JingTongCostVO
        xmlDict.Add(typeof(JingTongCostVO).ToString(), "Config/JingTongCost.xml");
        tagDict.Add(typeof(JingTongCostVO).ToString(), "JingTongCost");
        
        //JingTongAttrChangeTipVO
        xmlDict.Add(typeof(JingTongAttrChangeTipVO).ToString(), "Config/JingTongAttrChangeTip.xml");
        tagDict.Add(typeof(JingTongAttrChangeTipVO).ToString(), "JingTongAttrChangeTip");

        //BuffStatusEffectVO
        xmlDict.Add(typeof(BuffStatusEffectVO).ToString(), "Config/BuffStatusEffect.xml");
        tagDict.Add(typeof(BuffStatusEffectVO).ToString(), "BuffStatusEffect");

        //DropDeviationVO
        xmlDict.Add(typeof(DropDeviationVO).ToString(), "Config/DropDeviation.xml");
        tagDict.Add(typeof(DropDeviationVO).ToString(), "DropDeviation");

        //UIRelationVO
        xmlDict.Add(typeof(UIRelationVO).ToString(), "Config/UIRelation.xml");
        tagDict.Add(typeof(UIRelationVO).ToString(), "UIRelation");

        //GoodsGetWayVO
        xmlDict.Add(typeof(GoodsGetWayVO).ToString(), "Config/GoodsGetWay.xml");
        tagDict.Add(typeof(GoodsGetWayVO).ToString(), "GoodsGetWay");

        //TaskNPCCamVO
        xmlDict.Add(typeof(TaskNPCCamVO).ToString(), "Config/TaskNpcCam.xml");
        tagDict.Add(typeof(TaskNPCCamVO).ToString(), "TaskNpcCam");

        //NpcMountVO
        xmlDict.Add(typeof(NpcMountVO).ToString(), "Config/NpcMount.xml");
        tagDict.Add(typeof(NpcMountVO).ToString(), "NpcMount");

        //InstructionVO
        xmlDict.Add(typeof(InstructionVO).ToString(), "Config/Instruction.xml");
        tagDict.Add(typeof(InstructionVO).ToString(), "Instruction");

        //HeChengNpcChatVO
        xmlDict.Add(typeof(HeChengNpcChatVO).ToString(), "Config/HeChengNpcChat.xml");
        tagDict.Add(typeof(HeChengNpcChatVO).ToString(), "HeChengNpcChat");

        //CrystalMessageVO
        xmlDict.Add(typeof(CrystalMessageVO).ToString(), "Config/CrystalMessage.xml");
        tagDict.Add(typeof(CrystalMessageVO).ToString(), "CrystalMessage");

        //CrystalRankRewardVO
        xmlDict.Add(typeof(CrystalRankRewardVO).ToString(), "Config/CrystalRankReward.xml");
        tagDict.Add(typeof(CrystalRankRewardVO).ToString(), "CrystalRankReward");

        //LoginRewardVO
        xmlDict.Add(typeof(LoginRewardVO).ToString(), "Config/loginreward.xml");
        // The reverse of the casing cases above: the file name is all lower case ("loginreward")
        // while the tag is "LoginReward". The stored strings are returned unchanged.
        tagDict.Add(typeof(LoginRewardVO).ToString(), "LoginReward");

        //OptionalPackageVO
        xmlDict.Add(typeof(OptionalPackageVO).ToString(), "Config/FreeGift.xml");
        tagDict.Add(typeof(OptionalPackageVO).ToString(), "FreeGift");

        //ProduceKnowledgeVO
        xmlDict.Add(typeof(ProduceKnowledgeVO).ToString(), "Config/ProduceKnowledge.xml");
        tagDict.Add(typeof(ProduceKnowledgeVO).ToString(), "ProduceKnowledge");

        //ProduceCreateLvVO
        xmlDict.Add(typeof(ProduceCreateLvVO).ToString(), "Config/ProduceCreateLvCofig.xml");
        tagDict.Add(typeof(ProduceCreateLvVO).ToString(), "ProduceCreateLvCofig");

        //ThroneVO
        xmlDict.Add(typeof(ThroneVO).ToString(), "Config/flatbuffer/Throne.flat");
        // The Throne-related entries from here all point into Config/flatbuffer/, with
        // TeleportsNPCVO, an .xml entry, between them. Grouping in the source implies nothing
        // about format.
        tagDict.Add(typeof(ThroneVO).ToString(), "Throne");
        
        //TeleportsNPCVO
        xmlDict.Add(typeof(TeleportsNPCVO).ToString(), "Config/TeleportsNPC.xml");
        tagDict.Add(typeof(TeleportsNPCVO).ToString(), "TeleportsNPC");

        //ThroneUpdateVO
        xmlDict.Add(typeof(ThroneUpdateVO).ToString(), "Config/flatbuffer/ThroneUpdate.flat");
        tagDict.Add(typeof(ThroneUpdateVO).ToString(), "ThroneUpdate");

        //ThroneComponentUpdateVO
        xmlDict.Add(typeof(ThroneComponentUpdateVO).ToString(), "Config/flatbuffer/ThroneComponentUpdate.flat");
        tagDict.Add(typeof(ThroneComponentUpdateVO).ToString(), "ThroneComponentUpdate");

        //ThroneComponentStarVO
        xmlDict.Add(typeof(ThroneComponentStarVO).ToString(), "Config/flatbuffer/ThroneComponentStar.flat");
        tagDict.Add(typeof(ThroneComponentStarVO).ToString(), "ThroneComponentStar");

        //ThroneComponentAddVO
        xmlDict.Add(typeof(ThroneComponentAddVO).ToString(), "Config/flatbuffer/ThroneComponentAdd.flat");
        tagDict.Add(typeof(ThroneComponentAddVO).ToString(), "ThroneComponentAdd");

        //ActivityPointAwardVO
        xmlDict.Add(typeof(ActivityPointAwardVO).ToString(), "Config/flatbuffer/ActivityPointAward.flat");
        // A .flat entry placed among .xml ones. The path string is the only place the format is
        // recorded, so changing a type's format means editing only its xmlDict line, while its tag
        // can stay.
        tagDict.Add(typeof(ActivityPointAwardVO).ToString(), "ActivityPointAward");

        //EquipSuitAddConfigVO
        xmlDict.Add(typeof(EquipSuitAddConfigVO).ToString(), "Config/flatbuffer/EquipSuitAddConfig.flat");
        tagDict.Add(typeof(EquipSuitAddConfigVO).ToString(), "EquipSuitAddConfig");

        //ThroneComponentlimitVO
        xmlDict.Add(typeof(ThroneComponentlimitVO).ToString(), "Config/flatbuffer/ThroneComponentlimit.flat");
        tagDict.Add(typeof(ThroneComponentlimitVO).ToString(), "ThroneComponentlimit");

        //DamageTipsAnimationVO
        xmlDict.Add(typeof(DamageTipsAnimationVO).ToString(), "Config/flatbuffer/DamageTipsAnimation.flat");
        tagDict.Add(typeof(DamageTipsAnimationVO).ToString(), "DamageTipsAnimation");

        //KnowledgeAwardVO
        xmlDict.Add(typeof(KnowledgeAwardVO).ToString(), "Config/flatbuffer/KnowledgeAward.flat");
        tagDict.Add(typeof(KnowledgeAwardVO).ToString(), "KnowledgeAward");

        //SkillActionsVO
        xmlDict.Add(typeof(SkillActionsVO).ToString(), "Config/flatbuffer/SkillActions.flat");
        tagDict.Add(typeof(SkillActionsVO).ToString(), "SkillActions");

        //KnowledgeItemContentVO
        xmlDict.Add(typeof(KnowledgeItemContentVO).ToString(), "Config/flatbuffer/KnowledgeItemContent.flat");
        tagDict.Add(typeof(KnowledgeItemContentVO).ToString(), "KnowledgeItemContent");
        
        // 3DFashionVO
        xmlDict[typeof(Fashion3DVO).ToString()] = "Config/Fashion3D.xml";
        // This entry and a few below use the indexer instead of Add. The indexer inserts when the
        // key is new and silently replaces the value when the key already exists, so a repeated
        // key here never throws during type initialization; the later line simply wins. Both
        // dictionaries use the indexer for this type, which keeps them in step.
        tagDict[typeof(Fashion3DVO).ToString()] = "Fashion3D";
        
        // FootEffectConfVO
        xmlDict[typeof(FashionFootEffectVO).ToString()] = "Config/FashionFootPrint.xml";
        // As with the line above, both dictionaries are written through the indexer for
        // FashionFootEffectVO. If only one of them were switched to Add and the key already
        // existed, only that write would throw, yet the exception would still stop the whole
        // static constructor.
        tagDict[typeof(FashionFootEffectVO).ToString()] = "FashionFootPrint";
        
        //FashionStarVO
        xmlDict.Add(typeof(FashionStarVO).ToString(), "Config/FashionStar.xml");
        // Back to Add. FashionStarVO must not already be a key, or the static constructor fails.
        // With Add and the indexer mixed in one block, the duplicate check applies only to the Add
        // lines.
        tagDict.Add(typeof(FashionStarVO).ToString(), "FashionStar");
        
        //FashionSellVO
        xmlDict.Add(typeof(FashionSellVO).ToString(), "Config/FashionSplit.xml");
        tagDict.Add(typeof(FashionSellVO).ToString(), "FashionSplit");
        
        //FashionAwakeVO
        xmlDict[typeof(FashionAwakeVO).ToString()] = "Config/FashionAwake.xml";
        // Indexer again. If FashionAwakeVO had been added earlier with different strings, these
        // values would replace them in both dictionaries without any error.
        tagDict[typeof(FashionAwakeVO).ToString()] = "FashionAwake";

        // BuffSpecialData
        xmlDict[typeof(SpecialBuffActVO).ToString()] = "Config/BuffSpecialpara.xml";
        // The key and the tag share no wording: the type is SpecialBuffActVO while the file and
        // tag are "BuffSpecialpara". Lookup uses only the key, so the label above this line has no
        // effect on anything.
        tagDict[typeof(SpecialBuffActVO).ToString()] = "BuffSpecialpara";

        //ArenaLeagueVO
        xmlDict.Add(typeof(ArenaLeagueVO).ToString(), "Config/ArenaLeague.xml");
        tagDict.Add(typeof(ArenaLeagueVO).ToString(), "ArenaLeague");

        //ArenaAwardVO
        xmlDict.Add(typeof(ArenaAwardVO).ToString(), "Config/ArenaAward.xml");
        tagDict.Add(typeof(ArenaAwardVO).ToString(), "ArenaAward");

        //ZiYuanZhaoHuiVO
        xmlDict.Add(typeof(ZiYuanZhaoHuiVO).ToString(), "Config/JiangLiZhaoHui.xml");
        tagDict.Add(typeof(ZiYuanZhaoHuiVO).ToString(), "JiangLiZhaoHui");

        //FightTitleVO
        xmlDict.Add(typeof(FightTitleVO).ToString(), "Config/FightTitle.xml");
        tagDict.Add(typeof(FightTitleVO).ToString(), "FightTitle");

        //FlyShowVO
        xmlDict.Add(typeof(FlyShowVO).ToString(), "Config/FlyShow.xml");
        tagDict.Add(typeof(FlyShowVO).ToString(), "FlyShow");

        //CangbaoTypeItemVO
        xmlDict.Add(typeof(CangbaoTypeItemVO).ToString(), "Config/CangbaoTypeItem.xml");
        tagDict.Add(typeof(CangbaoTypeItemVO).ToString(), "CangbaoTypeItem");

        //CangbaoRewardVO
        xmlDict.Add(typeof(CangbaoRewardVO).ToString(), "Config/CangbaoReward.xml");
        tagDict.Add(typeof(CangbaoRewardVO).ToString(), "CangbaoReward");

        //CangbaoAgentTimeVO
        xmlDict.Add(typeof(CangbaoAgentTimeVO).ToString(), "Config/CangbaoAgentTime.xml");
        tagDict.Add(typeof(CangbaoAgentTimeVO).ToString(), "CangbaoAgentTime");

        //TaskRewardShowVO
        xmlDict.Add(typeof(TaskRewardShowVO).ToString(), "Config/TaskRewardShow.xml");
        tagDict.Add(typeof(TaskRewardShowVO).ToString(), "TaskRewardShow");

        //TaskActivityScoreVO
        xmlDict.Add(typeof(TaskActivityScoreVO).ToString(), "Config/TaskActivityScore.xml");
        tagDict.Add(typeof(TaskActivityScoreVO).ToString(), "TaskActivityScore");
        //TaskChooseVO
        xmlDict.Add(typeof(TaskChooseVO).ToString(), "Config/TaskChoose.xml");
        tagDict.Add(typeof(TaskChooseVO).ToString(), "TaskChoose");

        //ZhanMengRobberVO
        xmlDict.Add(typeof(ZhanMengRobberVO).ToString(), "Config/Zhanmengrobberpos.xml");
        tagDict.Add(typeof(ZhanMengRobberVO).ToString(), "Zhanmengrobberpos");

        //MoXiMainVO
        xmlDict.Add(typeof(MoXiMainVO).ToString(), "Config/MXClueKnowledge.xml");
        tagDict.Add(typeof(MoXiMainVO).ToString(), "MXClueKnowledge");

        //MoveFootEffectVO
        xmlDict.Add(typeof(MoveFootEffectVO).ToString(), "Config/MoveFootEffect.xml");
        tagDict.Add(typeof(MoveFootEffectVO).ToString(), "MoveFootEffect");

        //MilitaryRankVO
        xmlDict.Add(typeof(MilitaryRankVO).ToString(), "Config/MilitaryRank.xml");
        tagDict.Add(typeof(MilitaryRankVO).ToString(), "MilitaryRank");

        //TaiLaShiLianMonsterPointsVO
        xmlDict.Add(typeof(TaiLaShiLianMonsterPointsVO).ToString(), "Config/MonsterPoints.xml");
        tagDict.Add(typeof(TaiLaShiLianMonsterPointsVO).ToString(), "MonsterPoints");

        //SceneActionVO
        xmlDict.Add(typeof(SceneActionVO).ToString(), "Config/SceneAction.xml");
        tagDict.Add(typeof(SceneActionVO).ToString(), "SceneAction");

        //ZhanmengbellVO
        xmlDict.Add(typeof(ZhanmengbellVO).ToString(), "Config/Zhanmengbell.xml");
        tagDict.Add(typeof(ZhanmengbellVO).ToString(), "Zhanmengbell");

        //NpcFirstShowVO
        xmlDict.Add(typeof(NpcFirstShowVO).ToString(), "Config/NpcFirstShow.xml");
        tagDict.Add(typeof(NpcFirstShowVO).ToString(), "NpcFirstShow");

        //LoginEquipShowConfigVO
        xmlDict.Add(typeof(LoginEquipShowConfigVO).ToString(), "Config/LoginEquipShowConfig.xml");
        tagDict.Add(typeof(LoginEquipShowConfigVO).ToString(), "LoginEquipShowConfig");

        //CrystalLevelVO
        xmlDict.Add(typeof(CrystalLevelVO).ToString(), "Config/CrystalLevel.xml");
        tagDict.Add(typeof(CrystalLevelVO).ToString(), "CrystalLevel");

        //ZM_QuestionVO
        xmlDict.Add(typeof(ZM_QuestionVO).ToString(), "Config/ZM_Question.xml");
        tagDict.Add(typeof(ZM_QuestionVO).ToString(), "ZM_Question");

        //VoiceOverVO
        xmlDict.Add(typeof(VoiceOverVO).ToString(), "Config/FubenSpeak.xml");
        tagDict.Add(typeof(VoiceOverVO).ToString(), "FubenSpeak");

        //WardrobeVO
        xmlDict.Add(typeof(WardrobeVO).ToString(), "Config/WardrobeConfig.xml");
        tagDict.Add(typeof(WardrobeVO).ToString(), "WardrobeConfig");

        //GoodsBagTabVO
        xmlDict.Add(typeof(GoodsBagTabVO).ToString(), "Config/GoodsBagTab.xml");
        tagDict.Add(typeof(GoodsBagTabVO).ToString(), "GoodsBagTab");
        
        //InterfaceModelVo
        xmlDict.Add(typeof(InterfaceModelVO).ToString(), "Config/InterfaceModel.xml");
        tagDict.Add(typeof(InterfaceModelVO).ToString(), "InterfaceModel");
        
        //EquipModleConfigVO
        xmlDict.Add(typeof(EquipModleConfigVO).ToString(), "Config/EquipModleConfig.xml");
        tagDict.Add(typeof(EquipModleConfigVO).ToString(), "EquipModleConfig");

        //CommonNoticeVO
        xmlDict.Add(typeof(CommonNoticeVO).ToString(), "Config/CommonNotice.xml");
        tagDict.Add(typeof(CommonNoticeVO).ToString(), "CommonNotice");

        //ExpShowVO
        xmlDict.Add(typeof(ExpShowVO).ToString(), "Config/ExpShow.xml");
        tagDict.Add(typeof(ExpShowVO).ToString(), "ExpShow");

        //ExclusiveEquipVO
        xmlDict.Add(typeof(ExclusiveEquipVO).ToString(), "Config/ExclusiveEquip.xml");
        tagDict.Add(typeof(ExclusiveEquipVO).ToString(), "ExclusiveEquip");

        //ExcellentAttrLvVO
        xmlDict.Add(typeof(ExcellentAttrLvVO).ToString(), "Config/ExcellentAttrLv.xml");
        tagDict.Add(typeof(ExcellentAttrLvVO).ToString(), "ExcellentAttrLv");

        //ExcellentSuitVO
        xmlDict.Add(typeof(ExcellentSuitVO).ToString(), "Config/ExcellentSuit.xml");
        tagDict.Add(typeof(ExcellentSuitVO).ToString(), "ExcellentSuit");

        //  PetVO
        xmlDict.Add(typeof(PetVO).ToString(), "Config/Fairy.xml");
        // Starts a run of Pet-named types whose files and tags are named with "Fairy". Only the
        // type is used as the key, so file names can follow a different naming scheme from the
        // types.
        tagDict.Add(typeof(PetVO).ToString(), "Fairy");
        // The next pairs have no separating labels. Each is still one xmlDict line followed by the
        // matching tagDict line with the same key, which is the form to keep when inserting
        // between them.
        xmlDict.Add(typeof(PetStarVO).ToString(), "Config/FairyStar.xml");
        tagDict.Add(typeof(PetStarVO).ToString(), "FairyStar");
        xmlDict.Add(typeof(PetStarProgressVO).ToString(), "Config/FairyStarProgress.xml");
        tagDict.Add(typeof(PetStarProgressVO).ToString(), "FairyStarProgress");
        xmlDict.Add(typeof(PetLinkVO).ToString(), "Config/Fairylink.xml");
        tagDict.Add(typeof(PetLinkVO).ToString(), "Fairylink");
        xmlDict.Add(typeof(PetRelationVO).ToString(), "Config/FairyGroup.xml");
        tagDict.Add(typeof(PetRelationVO).ToString(), "FairyGroup");
        // The key is exactly typeof(PetRelationRecommandVO).ToString(), spelled as the type is. A
        // caller has to go through the type, not through any spelling taken from the file name, to
        // reach this entry.
        xmlDict.Add(typeof(PetRelationRecommandVO).ToString(), "Config/FairyGroupRecommend.xml");
        tagDict.Add(typeof(PetRelationRecommandVO).ToString(), "FairyGroupRecommend");

        //  PetLevelExp
        xmlDict.Add(typeof(PetLevelExpVO).ToString(), "Config/FairyLv.xml");
        tagDict.Add(typeof(PetLevelExpVO).ToString(), "FairyLv");

        //  PetAttribute
        xmlDict.Add(typeof(PetAttributeVO).ToString(), "Config/FairyLvAtt.xml");
        tagDict.Add(typeof(PetAttributeVO).ToString(), "FairyLvAtt");

        //  PetFormationVO
        xmlDict.Add(typeof(PetFormationVO).ToString(), "Config/FairyArray.xml");
        tagDict.Add(typeof(PetFormationVO).ToString(), "FairyArray");

        //  PetFormationTabVO
        xmlDict.Add(typeof(PetFormationTabVO).ToString(), "Config/FairyArrayTime.xml");
        tagDict.Add(typeof(PetFormationTabVO).ToString(), "FairyArrayTime");

        //  PetCombinationVO
        xmlDict.Add(typeof(PetCombinationVO).ToString(), "Config/FairyTeam.xml");
        tagDict.Add(typeof(PetCombinationVO).ToString(), "FairyTeam");

        //  PetCombinationAwardVO
        xmlDict.Add(typeof(PetCombinationAwardVO).ToString(), "Config/FairyTeamAward.xml");
        tagDict.Add(typeof(PetCombinationAwardVO).ToString(), "FairyTeamAward");
        
        //LegionCarryVO
        xmlDict.Add(typeof(LegionCarryVO).ToString(), "Config/IntelligenceInfo.xml");
        tagDict.Add(typeof(LegionCarryVO).ToString(), "IntelligenceInfo");
        
        //押运车配置
        xmlDict.Add(typeof(EscortVehiclesVO).ToString(), "Config/EscortVehicles.xml");
        tagDict.Add(typeof(EscortVehiclesVO).ToString(), "EscortVehicles");
        
        //押运路线
        xmlDict.Add(typeof(EscortRouteVO).ToString(), "Config/EscortRoute.xml");
        tagDict.Add(typeof(EscortRouteVO).ToString(), "EscortRoute");
        
        //押镖掠夺奖励
        xmlDict.Add(typeof(EscortRobRewardsVO).ToString(), "Config/EscortRobRewards.xml");
        tagDict.Add(typeof(EscortRobRewardsVO).ToString(), "EscortRobRewards");
        
        //拍照地点
        xmlDict.Add(typeof(PhotoLocationVO).ToString(), "Config/PhotoLocation.xml");
        tagDict.Add(typeof(PhotoLocationVO).ToString(), "PhotoLocation");
        
        //拍照信息
        xmlDict.Add(typeof(PhotoInfoVO).ToString(), "Config/PhotoInfo.xml");
        tagDict.Add(typeof(PhotoInfoVO).ToString(), "PhotoInfo");

        //AnimationsChat
        xmlDict.Add(typeof(AnimationsChatVO).ToString(), "Config/AnimationsChat.xml");
        tagDict.Add(typeof(AnimationsChatVO).ToString(), "AnimationsChat");
        
        //周历
        xmlDict.Add(typeof(CalendarVO).ToString(), "Config/ActivityWeekly.xml");
        tagDict.Add(typeof(CalendarVO).ToString(), "ActivityWeekly");

        //ConditionGifts
        xmlDict.Add(typeof(ConditionGiftsVO).ToString(), "Config/ConditionGifts.xml");
        tagDict.Add(typeof(ConditionGiftsVO).ToString(), "ConditionGifts");
        
        //ClientPush
        xmlDict.Add(typeof(ClientPushVO).ToString(), "Config/ClientPush.xml");
        tagDict.Add(typeof(ClientPushVO).ToString(), "ClientPush");
        
        //BaoShiName
        xmlDict.Add(typeof(BaoShiNameVO).ToString(), "Config/BaoShiName.xml");
        tagDict.Add(typeof(BaoShiNameVO).ToString(), "BaoShiName");
        
        //Fashion2DVO
        xmlDict.Add(typeof(Fashion2DVO).ToString(), "Config/Fashion2D.xml");
        tagDict.Add(typeof(Fashion2DVO).ToString(), "Fashion2D");
        
        //PVPAreaVO
        xmlDict.Add(typeof(PVPAreaVO).ToString(), "Config/PVPArea.xml");
        tagDict.Add(typeof(PVPAreaVO).ToString(), "PVPArea");

        //ClientPushSettingVO
        xmlDict.Add(typeof(ClientPushSettingVO).ToString(), "Config/ClientPushSetting.xml");
        tagDict.Add(typeof(ClientPushSettingVO).ToString(), "ClientPushSetting");

        //KFForbiddenUIVO
        xmlDict.Add(typeof(KFForbiddenUIVO).ToString(), "Config/KFForbiddenUI.xml");
        tagDict.Add(typeof(KFForbiddenUIVO).ToString(), "KFForbiddenUI");

        // QianNengLevel
        xmlDict.Add(typeof(QianNengLevelVO).ToString(), "Config/QianNengLevel.xml");
        tagDict.Add(typeof(QianNengLevelVO).ToString(), "QianNengLevel");
        
        // QianNengZhuanJing
        xmlDict.Add(typeof(QianNengZhuanJingVO).ToString(), "Config/QianNengZhuanJing.xml");
        tagDict.Add(typeof(QianNengZhuanJingVO).ToString(), "QianNengZhuanJing");

        // An unlabeled pair. The two statements with the same key are all that lookups depend on.
        xmlDict.Add(typeof(AngelDevelopVO).ToString(), "Config/AngelDevelop.xml");
        tagDict.Add(typeof(AngelDevelopVO).ToString(), "AngelDevelop");

        //RuneSuitVO
        xmlDict.Add(typeof(RuneSuitVO).ToString(), "Config/RuneSuit.xml");
        tagDict.Add(typeof(RuneSuitVO).ToString(), "RuneSuit");

        // The key type and the file name use different wording. As everywhere, GetTagAndXMLName
        // finds the entry only through the type's full name.
        xmlDict.Add(typeof(SuitCuiLianVO).ToString(), "Config/SuitQuenching.xml");
        tagDict.Add(typeof(SuitCuiLianVO).ToString(), "SuitQuenching");

        xmlDict.Add(typeof(DemonFubenScoreVO).ToString(), "Config/DemonFubenScore.xml");
        tagDict.Add(typeof(DemonFubenScoreVO).ToString(), "DemonFubenScore");

        xmlDict.Add(typeof(BloodChatVO).ToString(), "Config/BloodChat.xml");
        tagDict.Add(typeof(BloodChatVO).ToString(), "BloodChat");

        // Added with Add like most entries, so if another Add anywhere in this constructor used
        // the same type, type initialization would fail and every lookup in the class would throw.
        xmlDict.Add(typeof(ChannelPackageVO).ToString(), "Config/ChannelPackage.xml");
        tagDict.Add(typeof(ChannelPackageVO).ToString(), "ChannelPackage");

        //KnowledgeCardRefreshVO
        xmlDict.Add(typeof(KnowledgeCardRefreshVO).ToString(), "Config/KnowledgeCardRefresh.xml");
        // The file and tag share the base name "KnowledgeCardRefresh", the common pattern, which
        // makes this entry a direct model for new pairs.
        tagDict.Add(typeof(KnowledgeCardRefreshVO).ToString(), "KnowledgeCardRefresh");


        // ElementGemStoneVO
        xmlDict.Add(typeof(ElementGemStoneAttributeVO).ToString(), "Config/EleGemStoneAttribute.xml");
        tagDict.Add(typeof(ElementGemStoneAttributeVO).ToString(), "EleGemStoneAttribute");

        xmlDict.Add(typeof(BuffsUIConfigVO).ToString(), "Config/BuffsUIConfig.xml");
        tagDict.Add(typeof(BuffsUIConfigVO).ToString(), "BuffsUIConfig");

        //元素系统参数配置表
        xmlDict.Add(typeof(ElementParaVO).ToString(), "Config/ElementPara.xml");
        // A labeled pair; the label, in any language, is only a comment and has no bearing on the
        // key, path or tag.
        tagDict.Add(typeof(ElementParaVO).ToString(), "ElementPara");

        xmlDict.Add(typeof(AreaPriceVO).ToString(), "Config/AreaPrice.xml");
        tagDict.Add(typeof(AreaPriceVO).ToString(), "AreaPrice");

        //职业参数配置表
        xmlDict.Add(typeof(OccupationParamConfigVO).ToString(), "Config/OccupationParam.xml");
        // The key type name and the file base name differ here. The tag "OccupationParam" follows
        // the file, not the type.
        tagDict.Add(typeof(OccupationParamConfigVO).ToString(), "OccupationParam");

        // 竹灵升星表
        xmlDict.Add(typeof(ZhuLingShengXingVO).ToString(), "Config/ZhulingUpgrade.xml");
        tagDict.Add(typeof(ZhuLingShengXingVO).ToString(), "ZhulingUpgrade"); 
        
        // The three Rune entries close the constructor and use the indexer, so they take effect
        // last. If an earlier line had already stored one of these keys, these values would
        // replace it in both dictionaries instead of throwing.
        xmlDict[typeof(RuneRegisterVO).ToString()] = "Config/RuneRegister.xml";
        tagDict[typeof(RuneRegisterVO).ToString()] = "RuneRegister";
        
        // RuneRegisterVO, RuneLevelUpVO and RuneAttrLibraryVO are distinct types, so their keys
        // differ and none of these writes replaces another. An Add for any of them placed after
        // this point would throw, because the key would already exist.
        xmlDict[typeof(RuneLevelUpVO).ToString()] = "Config/RuneLevelUp.xml";
        tagDict[typeof(RuneLevelUpVO).ToString()] = "RuneLevelUp";
        
        xmlDict[typeof(RuneAttrLibraryVO).ToString()] = "Config/RuneAttrLibrary.xml";
        tagDict[typeof(RuneAttrLibraryVO).ToString()] = "RuneAttrLibrary";
		
    }
	
	/// <summary>
	/// Looks up t in both dictionaries independently and returns the two results through the out
	/// parameters. t is expected to be a type's full name as given by Type.ToString. For example,
	/// typeof(WingVO).ToString() yields "Config/Wingsregister.xml" and "Wingsregister". An unknown
	/// key throws nothing; both outs come back null and the caller must check for that. A null t
	/// makes TryGetValue throw ArgumentNullException, and the first call to this method also
	/// triggers the static constructor.
	/// </summary>
	public static void GetTagAndXMLName(string t, out string xmlName, out string tagName)
	{
		// TryGetValue always assigns its out argument: the stored path on a hit, or null on a
		// miss. This satisfies the compiler's rule that xmlName be assigned before the method
		// returns. The bool result only chooses an empty block, so it has no effect.
		if(xmlDict.TryGetValue(t, out xmlName))
        {
        }
        // Runs even when the first lookup missed, so the two results are independent. If only
        // tagDict holds t, tagName is set while xmlName stays null. Example: with an unknown key
        // "X" both outs are null. With typeof(MonsterVO).ToString(), xmlName is
        // "Config/flatbuffer/Monsters.flat" and tagName is "Monsters".
        if(tagDict.TryGetValue(t, out tagName))
        {
        }
	}
	
}
