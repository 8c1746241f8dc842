/*
 * Holds one row of the conf_Goods SQLite table in read-only fields and offers static lookups over
 * that table; it also forwards statue sprite load-completion callbacks to a hotfix class. Rows
 * become objects through GetConfByDic, which reads columns in fixed positional order into the
 * constructor. GetConfig by ID consults and fills the shared dic and remembers misses as null
 * entries, while the field and condition queries hit the database each time and cache nothing.
 * Reading the array property loads the whole table once into cacheArray and also fills dic.
 * resLoaded is set once a full load returns a result, and cacheLoaded, when true, makes ID lookups
 * rely on dic alone.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using SqliteDriver;
namespace AldaRix.TelnoRel
{
	/// <summary>
	/// Each instance is one goods row, and all lookup state is static and shared by every caller,
	/// so loads and caches are process-wide.
	/// </summary>
	public class ConfGoods
	{
		/// <summary>
		/// 物品编号 
		/// </summary>
		public readonly int ID;
		/// <summary>
		/// 物品名称 
		/// </summary>
		public readonly string Title;
		/// <summary>
		/// 描述信息 
		/// </summary>
		public readonly string Description;
		/// <summary>
		/// 物品等级 
		/// </summary>
		public readonly int GoodsQuality;
		/// <summary>
		/// 物品类型 
		/// </summary>
		public readonly int Categoriy;
        /// <summary>
        /// 显示描述，客户端小tips中显示的描述 
        /// </summary>
        public readonly string FunctionText;
        /// <summary>
        /// 是否显示头发 
        /// </summary>
        public readonly int IsShowHair;
        /// <summary>
        /// 未鉴定描述 
        /// </summary>
        public readonly string UnedrText;
        /// <summary>
        /// 物品颜色，仅掉落物品生效 
        /// </summary>
        public readonly string GoodsColor;
        /// <summary>
        /// 掉落物品颜色（废除） 
        /// </summary>
        public readonly string FallGoodsColor;
		/// <summary>
		/// 物品图标 
		/// </summary>
		public readonly int IconCode;
		/// <summary>
		/// 按钮配置 
		/// </summary>
		public readonly int[] ItemButton;
		/// <summary>
		/// 背包筛选，1装备 2时装 3其他  
		/// </summary>
		public readonly int BeiBaoType;
		/// <summary>
		/// 是否自动拾取0否 1拾取到无尽冒险背包 2拾取到背包3拾取到当前界面仓库 4拾取到公会仓库（注意此字段应该是无效的）9强行拾取到背包，已弃用勿用
		/// </summary>
		public readonly int PickUp;

		/// <summary>
		/// 资源路径 
		/// </summary>
		public readonly string ResName;
		/// <summary>
		/// 次资源 
		/// </summary>
		public readonly string ResName1;
		/// <summary>
		/// 附魔部位 
		/// </summary>
		public readonly int FumoPos;
		/// <summary>
		/// 手持类型 
		/// </summary>
		public readonly int HandType;
		/// <summary>
		/// 武器弹起动作类型，0不弹起 1弹起形态1 2弹起形态2 
		/// </summary>
		public readonly int ActionType;
		/// <summary>
		/// 装备套装组 
		/// </summary>
		public readonly int SuitGroup;
		/// <summary>
		/// 套装背景故事 
		/// </summary>
		public readonly string SuitStory;
		/// <summary>
		/// 战力加成 
		/// </summary>
		public readonly int ZhanLi;
		/// <summary>
		/// 装备缩放比例 
		/// </summary>
		public readonly int ScaleRate;
        /// <summary>
		/// 次资源 
		/// </summary>
        public readonly string CloakResName;
        /// <summary>
        /// 臂甲挂接点 
        /// </summary>
        public readonly string GuaJieDian;
        /// <summary>
        /// 臂甲挂接特效 
        /// </summary>
        public readonly string GuaJieTeXiao;
        /// <summary>
        /// ShaderID 
        /// </summary>
        public readonly string ShaderID;
        /// <summary>
        /// 格子占用数量 
        /// </summary>
        public readonly int GridNum;
		/// <summary>
		/// 出售 金币 
		/// </summary>
		public readonly int PriceOne;
		/// <summary>
		/// 出售 绑钻 
		/// </summary>
		public readonly int PriceTwo;
        /// <summary>
        /// 出售 钻石 
        /// </summary>
        public readonly int ZuanShiPrice;
		/// <summary>
		/// CD时间 
		/// </summary>
		public readonly int CDTime;
		/// <summary>
		/// 公共CD 
		/// </summary>
		public readonly int PubCDTime;
		/// <summary>
		/// 同类资源共享ID 
		/// </summary>
		public readonly int ShareGroupID;
		/// <summary>
		/// 套装id 
		/// </summary>
		public readonly int SuitID;
		/// <summary>
		/// 装备编号 
		/// </summary>
		public readonly int EquipCode;
		/// <summary>
		/// 守护套装id 
		/// </summary>
		public readonly int ShouShiSuitID;
		/// <summary>
		/// 品质层次 
		/// </summary>
		public readonly int QualityID;
        /// <summary>
        /// 怪物掉落图标 
        /// </summary>
        public readonly string FallGoodsIcon;
        /// <summary>
        /// 掉落动画概率 
        /// </summary>
        public readonly int FallProbability;
        /// <summary>
        /// 拾起去掉音效 
        /// </summary>
        public readonly string Sound;
        /// <summary>
        /// 写下音效 
        /// </summary>
        public readonly string XieXiaSound;
        /// <summary>
        /// 扔掉音效（低难） 
        /// </summary>
        public readonly string DropSound;
        /// <summary>
        /// 拾取音效（高难） 
        /// </summary>
        public readonly string GetSound;
		/// <summary>
		/// 使用等级(转） 
		/// </summary>
		public readonly int ToZhuanSheng;
		/// <summary>
		/// 使用等级(级） 
		/// </summary>
		public readonly int ToLevel;
		/// <summary>
		/// 使用职业 
		/// </summary>
		public readonly int ToOccupation;
		/// <summary>
		/// 使用性别 
		/// </summary>
		public readonly int ToSex;
		/// <summary>
		/// 使用时间类型 
		/// </summary>
		public readonly int ToType;
		/// <summary>
		/// 使用时间特性/星期配置 
		/// </summary>
		public readonly int ToTypeProperty;
		/// <summary>
		/// 力量值 
		/// </summary>
		public readonly int Strength;
		/// <summary>
		/// 敏捷值 
		/// </summary>
		public readonly int Dexterity;
		/// <summary>
		/// 智力值 
		/// </summary>
		public readonly int Intelligence;
		/// <summary>
		/// 体质值 
		/// </summary>
		public readonly int Constitution;
		/// <summary>
		/// 使用方式 
		/// </summary>
		public readonly int UsingMode;
		/// <summary>
		/// 能否批量使用 
		/// </summary>
		public readonly int PiLiangUse;
		/// <summary>
		/// 单次使用数量 
		/// </summary>
		public readonly int UsingNum;
		/// <summary>
		/// 每天限制 
		/// </summary>
		public readonly int DayLimit;
		/// <summary>
		/// 批量使用数量 
		/// </summary>
		public readonly int AutoUse;
		/// <summary>
		/// 脚本事件 
		/// </summary>
		public readonly int ExecScript;
		/// <summary>
		/// 脚本技能 
		/// </summary>
		public readonly string ExecMagic;
		/// <summary>
		/// 是否为角色扩展资源 
		/// </summary>
		public readonly int TuoZhan;
		/// <summary>
		/// 新进阶属性 
		/// </summary>
		public readonly int NewJinJie;
		/// <summary>
		/// 进阶属性 
		/// </summary>
		public readonly int JinJie;
		/// <summary>
		/// 洗练属性 
		/// </summary>
		public readonly int XiLian;
		/// <summary>
		/// 包裹id 
		/// </summary>
		public readonly int BaoguoID;
		/// <summary>
		/// 销毁提示 
		/// </summary>
		public readonly int GlUI;
		/// <summary>
		/// 使用时间 
		/// </summary>
		public readonly int Time;
		/// <summary>
		/// 猎杀商店价格 
		/// </summary>
		public readonly int LieShaPrice;
		/// <summary>
		/// 异域金元商店价格 
		/// </summary>
		public readonly int JinYuanPrice;
		/// <summary>
		/// 骑士团副本价格 
		/// </summary>
		public readonly int JunGongPrice;
		/// <summary>
		/// 积分商店价格 
		/// </summary>
		public readonly int JiFenPrice;
		/// <summary>
		/// 战魂商店价格 
		/// </summary>
		public readonly int ZhanHunPrice;
		/// <summary>
		/// 转职卷能否兑换 
		/// </summary>
		public readonly int ChangeJinYuan;
		/// <summary>
		/// 转职惩罚 
		/// </summary>
		public readonly int ChangeZaiZao;
		/// <summary>
		/// 资料卡分类 
		/// </summary>
		public readonly int InfoClass;
		/// <summary>
		/// 道具礼包的价格 
		/// </summary>
		public readonly int TouBao;
		/// <summary>
		/// 出售状态 
		/// </summary>
		public readonly int SaleStatus;
		/// <summary>
		/// 出售是否确认 
		/// </summary>
		public readonly int SaleConfirm;
		/// <summary>
		/// 使用是否记录到日志 
		/// </summary>
		public readonly int Log;
		/// <summary>
		/// 战功商店兑换价 
		/// </summary>
		public readonly int ZhanGongDuiHuan;
		/// <summary>
		/// 使用时间 
		/// </summary>
		public readonly int NeedTimeToUse;
		/// <summary>
		/// 道具兑换经验 
		/// </summary>
		public readonly int ElementExp;
		/// <summary>
		/// 精炼池id 
		/// </summary>
		public readonly int JingLianID;
		/// <summary>
		/// 表示该物品日志记录间隔，如果配置为0的话表示无限期记录，如果不为0则表示间隔的分钟数 
		/// </summary>
		public readonly int TlogRecords;
		/// <summary>
		/// 表示该物品日志记录间隔，如果配置为0的话表示无限期记录，如果不为0则表示间隔的分钟数（备份,用来日志中记录） 
		/// </summary>
		public readonly int GoodsBakRecords;
        /// <summary>
        /// 臂甲挂件点 
        /// </summary>
        public readonly string GuaDian;
        /// <summary>
        /// 臂甲挂件特效 
        /// </summary>
        public readonly string GuaDianTeXiao;
        /// <summary>
        /// (临时参数)一次最多能使用的次数 
        /// </summary>
        public readonly int BatchUseMaxValue;
        /// <summary>
        /// 流光ShaderID 
        /// </summary>
        public readonly string NewShaderID;
        /// <summary>
        /// 自定义提示信息描述 
        /// </summary>
        public readonly string UsingHint;
        /// <summary>
        /// 穿戴属性 
        /// </summary>
        public readonly string EquipProps;

        /// <summary>
        /// 缓存的数据 
        /// </summary>
        public static List<ConfGoods> array
        {
            // Each read calls GetArrrayList first, so the first access triggers a full table read
            // and later ones return the same list. Callers get the live cacheArray reference
            // rather than a copy, so any change to it is seen by every reader.
            get
            {
                GetArrrayList();
                return ConfGoods.cacheArray;
            }
        }



        /// <summary>
        /// Leaves every field at its default (0 or null), and the readonly fields cannot be set
        /// afterwards outside a constructor.
        /// </summary>
        public ConfGoods()
		{
		}

        /// <summary>
        /// Loads the full table only when cacheLoaded is already true; with cacheLoaded false this
        /// does nothing, and loading is left to the array property or to ID lookups.
        /// </summary>
        public static void Init()
        {
            if (cacheLoaded)
            {
                GetArrrayList();
            }
        }



	/// <summary>
	/// Parameter order is the column order GetConfByDic reads, param0 through param91, so adding,
	/// removing or reordering a field means changing the table layout, this signature and
	/// GetConfByDic together.
	/// </summary>
	public ConfGoods(int ID,string Title,string Description,int GoodsQuality,int Categoriy,string FunctionText,int IsShowHair,string UnedrText,string GoodsColor,string FallGoodsColor,int IconCode,int[] ItemButton,int BeiBaoType,int PickUp,string ResName,string ResName1,int FumoPos,int HandType,int ActionType,int SuitGroup,string SuitStory,int ZhanLi,int ScaleRate,string CloakResName,string GuaJieDian,string GuaJieTeXiao,string ShaderID,int GridNum,int PriceOne,int PriceTwo,int ZuanShiPrice,int CDTime,int PubCDTime,int ShareGroupID,int SuitID,int EquipCode,int ShouShiSuitID,int QualityID,string FallGoodsIcon,int FallProbability,string Sound,string XieXiaSound,string DropSound,string GetSound,int ToZhuanSheng,int ToLevel,int ToOccupation,int ToSex,int ToType,int ToTypeProperty,int Strength,int Dexterity,int Intelligence,int Constitution,int UsingMode,int PiLiangUse,int UsingNum,int DayLimit,int AutoUse,int ExecScript,string ExecMagic,int TuoZhan,int NewJinJie,int JinJie,int XiLian,int BaoguoID,int GlUI,int Time,int LieShaPrice,int JinYuanPrice,int JunGongPrice,int JiFenPrice,int ZhanHunPrice,int ChangeJinYuan,int ChangeZaiZao,int InfoClass,int TouBao,int SaleStatus,int SaleConfirm,int Log,int ZhanGongDuiHuan,int NeedTimeToUse,int ElementExp,int JingLianID,int TlogRecords,int GoodsBakRecords,string GuaDian,string GuaDianTeXiao,int BatchUseMaxValue,string NewShaderID,string UsingHint,string EquipProps)
	{
		this.ID=ID;
		this.Title=Title;
		this.Description=Description;
		this.GoodsQuality=GoodsQuality;
		this.Categoriy=Categoriy;
		this.FunctionText=FunctionText;
		this.IsShowHair=IsShowHair;
		this.UnedrText=UnedrText;
		this.GoodsColor=GoodsColor;
		this.FallGoodsColor=FallGoodsColor;
		this.IconCode=IconCode;
		// Stores the array reference as given, so the caller's array and this field share
		// contents.
		this.ItemButton=ItemButton;
		this.BeiBaoType=BeiBaoType;
		this.PickUp=PickUp;
		this.ResName=ResName;
		this.ResName1=ResName1;
		this.FumoPos=FumoPos;
		this.HandType=HandType;
		this.ActionType=ActionType;
		this.SuitGroup=SuitGroup;
		this.SuitStory=SuitStory;
		this.ZhanLi=ZhanLi;
		this.ScaleRate=ScaleRate;
		this.CloakResName=CloakResName;
		this.GuaJieDian=GuaJieDian;
		this.GuaJieTeXiao=GuaJieTeXiao;
		this.ShaderID=ShaderID;
		this.GridNum=GridNum;
		this.PriceOne=PriceOne;
		this.PriceTwo=PriceTwo;
		this.ZuanShiPrice=ZuanShiPrice;
		this.CDTime=CDTime;
		this.PubCDTime=PubCDTime;
		this.ShareGroupID=ShareGroupID;
		this.SuitID=SuitID;
		this.EquipCode=EquipCode;
		this.ShouShiSuitID=ShouShiSuitID;
		this.QualityID=QualityID;
		this.FallGoodsIcon=FallGoodsIcon;
		this.FallProbability=FallProbability;
		this.Sound=Sound;
		this.XieXiaSound=XieXiaSound;
		this.DropSound=DropSound;
		this.GetSound=GetSound;
		this.ToZhuanSheng=ToZhuanSheng;
		this.ToLevel=ToLevel;
		this.ToOccupation=ToOccupation;
		this.ToSex=ToSex;
		this.ToType=ToType;
		this.ToTypeProperty=ToTypeProperty;
		this.Strength=Strength;
		this.Dexterity=Dexterity;
		this.Intelligence=Intelligence;
		this.Constitution=Constitution;
		this.UsingMode=UsingMode;
		this.PiLiangUse=PiLiangUse;
		this.UsingNum=UsingNum;
		this.DayLimit=DayLimit;
		this.AutoUse=AutoUse;
		this.ExecScript=ExecScript;
		this.ExecMagic=ExecMagic;
		this.TuoZhan=TuoZhan;
		this.NewJinJie=NewJinJie;
		this.JinJie=JinJie;
		this.XiLian=XiLian;
		this.BaoguoID=BaoguoID;
		this.GlUI=GlUI;
		this.Time=Time;
		this.LieShaPrice=LieShaPrice;
		this.JinYuanPrice=JinYuanPrice;
		this.JunGongPrice=JunGongPrice;
		this.JiFenPrice=JiFenPrice;
		this.ZhanHunPrice=ZhanHunPrice;
		this.ChangeJinYuan=ChangeJinYuan;
		this.ChangeZaiZao=ChangeZaiZao;
		this.InfoClass=InfoClass;
		this.TouBao=TouBao;
		this.SaleStatus=SaleStatus;
		this.SaleConfirm=SaleConfirm;
		this.Log=Log;
		this.ZhanGongDuiHuan=ZhanGongDuiHuan;
		this.NeedTimeToUse=NeedTimeToUse;
		this.ElementExp=ElementExp;
		this.JingLianID=JingLianID;
		this.TlogRecords=TlogRecords;
		this.GoodsBakRecords=GoodsBakRecords;
		this.GuaDian=GuaDian;
		this.GuaDianTeXiao=GuaDianTeXiao;
		this.BatchUseMaxValue=BatchUseMaxValue;
		this.NewShaderID=NewShaderID;
		this.UsingHint=UsingHint;
		this.EquipProps=EquipProps;
	}



	/// <summary>
	/// ID cache shared by GetConfig(int) and GetArrrayList. A key mapped to null marks an ID
	/// already looked up and not found, so it is not queried again.
	/// </summary>
	public static Dictionary<int, ConfGoods> dic = new Dictionary<int, ConfGoods>();

	/// <summary>
	/// Three outcomes decide the path. A cached entry returns at once. An uncached ID returns false
	/// without a query when cacheLoaded is set. Otherwise the row is fetched by ID, and its result,
	/// hit or miss, is stored in dic.
	/// </summary>
	public static bool GetConfig(int id, out ConfGoods config)
	{
		if (dic.TryGetValue(id, out config))
		{
			// A cached null, which is a known miss, yields false with config null; any other
			// cached entry yields true.
			return config != null;
		}
		else
		{
			// When the whole table counts as loaded, an ID absent from dic is treated as
			// nonexistent, and no null entry is added here.
			if (cacheLoaded)
			{
				config = null;
				return false;
			}

			// The query filters the ID column on this id. A null result gives false without
			// reading any row and is not cached.
			DataTable rData = SQLiteHelper.Instance().GetSelectWhereCondition("conf_Goods", "ID", id);
			if (rData != null)
			{
				try
				{
					// Only the first row is read; if several rows share the ID, the rest are
					// ignored.
					rData.Read();
					if (rData.HasRows)
					{
						config = GetConfByDic(rData);
					}
					else
					{
						// Caching the miss as null makes the next lookup of this ID return false
						// straight from dic.
						dic[id] = null;
						config = null;
						return false;
					}
					dic[id] = config;
					return true;
				}
				catch (Exception ex)
				{
					// A read or parse error is logged and the method returns false without
					// touching dic, so the same ID is queried again on the next call.
					SQLiteHelper.OnError(string.Format("Goods 表找不到SN={0} 的数据\n{1}", id, ex));
				}
				config = null;
				return false;
			}
			else
			{
				config = null;
				return false;
			}
		}
	}
	/// <summary>
	/// Returns the row or null; callers cannot tell a missing ID from a failed read, since both
	/// give null.
	/// </summary>
	public static ConfGoods Get(int id)
	{
		ConfGoods config;
		bool isSucc = GetConfig(id, out config);
		return config;
	}
	/// <summary>
	/// Looks up the first row whose fieldName column equals fieldValue. Unlike the ID overload, it
	/// neither reads nor writes dic, so every call queries the database and a match found here is
	/// not cached.
	/// </summary>
	public static bool GetConfig(string fieldName, object fieldValue, out ConfGoods config)
	{
		DataTable rData = SQLiteHelper.Instance().GetSelectWhereCondition("conf_Goods", fieldName, fieldValue);
		if (rData != null)
		{
			try
			{
				// Only the first matching row is converted, even if several rows match.
				rData.Read();
				if (rData.HasRows)
				{
					config = GetConfByDic(rData);
				}
				else
				{
					config = null;
					return false;
				}
				return true;
			}
			catch (Exception ex)
			{
				// Errors are logged with the column and value and end in false, the same as a
				// missing row.
				SQLiteHelper.OnError(string.Format("Goods 表找不到列={0} 值={1}的数据\n{2}", fieldName, fieldValue, ex));
			}
			config = null;
			return false;
		}
		else
		{
			config = null;
			return false;
		}
	}


	/// <summary>
	/// Collects every matching row. The list is created before the query, so it is never null:
	/// after a null result or an exception it comes back empty, or holding the rows read before the
	/// failure.
	/// </summary>
	public static bool GetConfig(string fieldName, object fieldValue,out List<ConfGoods> list)
	{
		list = new List<ConfGoods>();
		DataTable rData = SQLiteHelper.Instance().GetSelectWhereCondition("conf_Goods", fieldName, fieldValue);
		if (rData != null)
		{
			try
			{
                ConfGoods config;
                // Reading stops when Read returns false. If that happens at once, the list is
                // empty and the method still returns true, so an empty match counts as success.
                while (rData.Read())
                {
                    if (rData.HasRows)
                    {
                        config = GetConfByDic(rData);
                        list.Add(config);
                    }
                    else
                    {
                        // This branch ends the whole call with false and keeps the rows already
                        // added to list.
                        config = null;
                        SQLiteHelper.OnError(string.Format("Goods not found key={0} value={1}", fieldName, fieldValue));
                        return false;
                    }
                }
                return true;
			}
			catch (Exception ex)
			{
				SQLiteHelper.OnError(string.Format("Goods key={0} value={1} \n {2}", fieldName, fieldValue, ex));
			}
		}
        return false;
	}

    /// <summary>
    /// Collects rows the same way as the field overload, but the filter is a whole condition string
    /// passed to GetSelectWhereConditionStr; the same list and return rules apply.
    /// </summary>
    public static bool GetConfigByCondition(string condition, out List<ConfGoods> list)
    {
        list = new List<ConfGoods>();
        DataTable rData = SQLiteHelper.Instance().GetSelectWhereConditionStr("conf_Goods", condition);
        if (rData != null)
        {
            try
            {
                ConfGoods config;
                while (rData.Read())
                {
                    if (rData.HasRows)
                    {
                        config = GetConfByDic(rData);
                        list.Add(config);
                    }
                    else
                    {
                        config = null;
                        // Logs the condition text and returns false, keeping the rows already
                        // added.
                        SQLiteHelper.OnError(string.Format("Goods not found condition={0}", condition));
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions from the reader or from GetConfByDic are logged with the condition
                // and lead to false.
                SQLiteHelper.OnError(string.Format("Goods condition={0} \n {1}", condition, ex));
            }
        }
        return false;
    }

	/// <summary>
	/// Set to true by GetArrrayList once the full table query returns a result, even if that result
	/// has no rows.
	/// </summary>
	public static bool resLoaded = false;

	/// <summary>
	/// When true, Init loads the table, and GetConfig(int) answers IDs missing from dic with false
	/// instead of querying.
	/// </summary>
	public static bool cacheLoaded = false;

	/// <summary>
	/// Full-table list filled by GetArrrayList; being non-empty is what GetArrrayList takes as the
	/// table being loaded.
	/// </summary>
	public static List<ConfGoods> cacheArray = new List<ConfGoods>();

	/// <summary>
	/// Empties only the list: dic keeps its entries and resLoaded stays true, so the next array
	/// read reloads the table and overwrites dic entries by ID.
	/// </summary>
	static public void Clear()
	{
		cacheArray.Clear();
	}

	/// <summary>
	/// Turns the reader's current row into a ConfGoods by reading 92 columns strictly by position,
	/// so the table's column order must match this sequence and the constructor's parameter order.
	/// </summary>
	static public ConfGoods GetConfByDic(DataTable reader)
	{
		int colIndex = 0;
		int param0 = reader.GetInt32(colIndex++);
		// Each row logs its ID, Title and Description through Debug.LogError, so a full table load
		// writes three error-level messages per row.
		ZalbeRia.Debug.LogError("read ID===>" + param0);
		string param1 = reader.GetString(colIndex++);
		ZalbeRia.Debug.LogError("read Title===>" + param1);
		string param2 = reader.GetString(colIndex++);
		ZalbeRia.Debug.LogError("read Description===>" + param2);
		int param3 = reader.GetInt32(colIndex++);
		int param4 = reader.GetInt32(colIndex++);
		string param5 = reader.GetString(colIndex++);
		int param6 = reader.GetInt32(colIndex++);
		string param7 = reader.GetString(colIndex++);
		string param8 = reader.GetString(colIndex++);
		string param9 = reader.GetString(colIndex++);
		int param10 = reader.GetInt32(colIndex++);
		// Column 11 is read as an int array through SqliteUtil. GetArrayData receives the index
		// without advancing it, so the next line moves colIndex on by hand.
		int[] param11 = (int[])SqliteUtil.GetArrayData(reader, colIndex, 11);
		colIndex++;
		int param12 = reader.GetInt32(colIndex++);
		int param13 = reader.GetInt32(colIndex++);
		string param14 = reader.GetString(colIndex++);
		string param15 = reader.GetString(colIndex++);
		int param16 = reader.GetInt32(colIndex++);
		int param17 = reader.GetInt32(colIndex++);
		int param18 = reader.GetInt32(colIndex++);
		int param19 = reader.GetInt32(colIndex++);
		string param20 = reader.GetString(colIndex++);
		int param21 = reader.GetInt32(colIndex++);
		int param22 = reader.GetInt32(colIndex++);
		string param23 = reader.GetString(colIndex++);
		string param24 = reader.GetString(colIndex++);
		string param25 = reader.GetString(colIndex++);
		string param26 = reader.GetString(colIndex++);
		int param27 = reader.GetInt32(colIndex++);
		int param28 = reader.GetInt32(colIndex++);
		int param29 = reader.GetInt32(colIndex++);
		int param30 = reader.GetInt32(colIndex++);
		int param31 = reader.GetInt32(colIndex++);
		int param32 = reader.GetInt32(colIndex++);
		int param33 = reader.GetInt32(colIndex++);
		int param34 = reader.GetInt32(colIndex++);
		int param35 = reader.GetInt32(colIndex++);
		int param36 = reader.GetInt32(colIndex++);
		int param37 = reader.GetInt32(colIndex++);
		string param38 = reader.GetString(colIndex++);
		int param39 = reader.GetInt32(colIndex++);
		string param40 = reader.GetString(colIndex++);
		string param41 = reader.GetString(colIndex++);
		string param42 = reader.GetString(colIndex++);
		string param43 = reader.GetString(colIndex++);
		int param44 = reader.GetInt32(colIndex++);
		int param45 = reader.GetInt32(colIndex++);
		int param46 = reader.GetInt32(colIndex++);
		int param47 = reader.GetInt32(colIndex++);
		int param48 = reader.GetInt32(colIndex++);
		int param49 = reader.GetInt32(colIndex++);
		int param50 = reader.GetInt32(colIndex++);
		int param51 = reader.GetInt32(colIndex++);
		int param52 = reader.GetInt32(colIndex++);
		int param53 = reader.GetInt32(colIndex++);
		int param54 = reader.GetInt32(colIndex++);
		int param55 = reader.GetInt32(colIndex++);
		int param56 = reader.GetInt32(colIndex++);
		int param57 = reader.GetInt32(colIndex++);
		int param58 = reader.GetInt32(colIndex++);
		int param59 = reader.GetInt32(colIndex++);
		string param60 = reader.GetString(colIndex++);
		int param61 = reader.GetInt32(colIndex++);
		int param62 = reader.GetInt32(colIndex++);
		int param63 = reader.GetInt32(colIndex++);
		int param64 = reader.GetInt32(colIndex++);
		int param65 = reader.GetInt32(colIndex++);
		int param66 = reader.GetInt32(colIndex++);
		int param67 = reader.GetInt32(colIndex++);
		int param68 = reader.GetInt32(colIndex++);
		int param69 = reader.GetInt32(colIndex++);
		int param70 = reader.GetInt32(colIndex++);
		int param71 = reader.GetInt32(colIndex++);
		int param72 = reader.GetInt32(colIndex++);
		int param73 = reader.GetInt32(colIndex++);
		int param74 = reader.GetInt32(colIndex++);
		int param75 = reader.GetInt32(colIndex++);
		int param76 = reader.GetInt32(colIndex++);
		int param77 = reader.GetInt32(colIndex++);
		int param78 = reader.GetInt32(colIndex++);
		int param79 = reader.GetInt32(colIndex++);
		int param80 = reader.GetInt32(colIndex++);
		int param81 = reader.GetInt32(colIndex++);
		int param82 = reader.GetInt32(colIndex++);
		int param83 = reader.GetInt32(colIndex++);
		int param84 = reader.GetInt32(colIndex++);
		int param85 = reader.GetInt32(colIndex++);
		string param86 = reader.GetString(colIndex++);
		string param87 = reader.GetString(colIndex++);
		int param88 = reader.GetInt32(colIndex++);
		string param89 = reader.GetString(colIndex++);
		string param90 = reader.GetString(colIndex++);
		string param91 = reader.GetString(colIndex++);

		// Passes the values positionally: param11 feeds ItemButton, and every other paramN lands
		// in the Nth constructor parameter.
		ConfGoods conf = new ConfGoods(param0, param1, param2, param3, param4, param5, param6, param7, param8, param9, param10, param11, param12, param13, param14, param15, param16, param17, param18, param19, param20, param21, param22, param23, param24, param25, param26, param27, param28, param29, param30, param31, param32, param33, param34, param35, param36, param37, param38, param39, param40, param41, param42, param43, param44, param45, param46, param47, param48, param49, param50, param51, param52, param53, param54, param55, param56, param57, param58, param59, param60, param61, param62, param63, param64, param65, param66, param67, param68, param69, param70, param71, param72, param73, param74, param75, param76, param77, param78, param79, param80, param81, param82, param83, param84, param85, param86, param87, param88, param89, param90, param91);
		return conf;
	}




	/// <summary>
	/// Loads the whole table once: a non-empty cacheArray returns early; otherwise every row is
	/// appended to cacheArray and written into dic by ID, where a later row with the same ID
	/// replaces the earlier dic entry while both stay in the list. If the table has no rows, the
	/// list stays empty, so each call queries again; a null result leaves resLoaded unchanged.
	/// </summary>
	static public void GetArrrayList()
	{
		if (cacheArray.Count > 0)
			return;
		DataTable rData = SQLiteHelper.Instance().GetReadFullTable("conf_Goods");
		if (rData != null)
		{
			// Rows are appended in the order the reader returns them.
			while (rData.Read())
			{
				ConfGoods conf = GetConfByDic(rData);
				cacheArray.Add(conf);
				// Filling dic here means later GetConfig(int) calls for these IDs need no query.
				dic[conf.ID] = conf;
			}
			resLoaded = true;
		}
	}

	}//end class
}//end namespace
namespace AldaRix.GameCore
{
    /// <summary>
    /// Each method passes its arguments unchanged to the static method of the same name on the
    /// class named in ClassType, via HotfixManager.Instance.InvokeStatic.
    /// </summary>
    public class StatueSpriteAwardGoodsViewHotfixInterface
    {
        /// <summary>
        /// Full type name handed to the hotfix manager; each call pairs it with a method name equal
        /// to the calling method's own name.
        /// </summary>
        private const string ClassType = "AldaRix.GameLogic.HotfixStatueSprite";

        public static void ProcessWingOnLoadCompleted(StatueSprite statueSprite, WingContainer wingContainer)
        {
            // InvokeStatic is given the class name, the method name and the arguments in the order
            // received.
            Framework.Hotfix.HotfixManager.Instance.InvokeStatic(ClassType, "ProcessWingOnLoadCompleted", statueSprite, wingContainer);
        }
        public static void ProcessHunQiOnLoadCompleted(StatueSprite statueSprite, GameObject hunQiObject)
        {
            Framework.Hotfix.HotfixManager.Instance.InvokeStatic(ClassType, "ProcessHunQiOnLoadCompleted", statueSprite, hunQiObject);
        }
        /// <summary>
        /// Both weapon components are forwarded in left-then-right order, which the target method's
        /// parameters need to follow.
        /// </summary>
        public static void ProcessWeaponOnLoadCompleted(StatueSprite statueSprite, MeshComponent LeftWeapon, MeshComponent RightWeapon)
        {
            Framework.Hotfix.HotfixManager.Instance.InvokeStatic(ClassType, "ProcessWeaponOnLoadCompleted", statueSprite, LeftWeapon, RightWeapon);
        }
        public static void ProcessBodyOnLoadCompleted(StatueSprite statueSprite, RoleBodyContainer mBodyContainer)
        {
            Framework.Hotfix.HotfixManager.Instance.InvokeStatic(ClassType, "ProcessBodyOnLoadCompleted", statueSprite, mBodyContainer);
        }

        public static void ProcessHorseOnLoadCompleted(StatueSprite statueSprite, HorseController mHorseController)
        {
            Framework.Hotfix.HotfixManager.Instance.InvokeStatic(ClassType, "ProcessHorseOnLoadCompleted", statueSprite, mHorseController);
        }
    }
}
