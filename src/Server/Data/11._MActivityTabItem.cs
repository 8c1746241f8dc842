/*
 * Holds one activity tab entry as a protobuf-net contract with tags 1 through 29, mostly plain
 * public fields with defaults. Name and Exclamation are the exceptions: their setters pass every
 * assigned value through MultiLangModule.FormatServerInfoMsg. The stored text is therefore the
 * formatted result, whether it was set in code or filled in by protobuf-net during
 * deserialization.
 */
using AldaRix.GameLogic;
using System;

namespace Server.Data
{
    /// <summary>
    /// Only members marked ProtoMember are serialized, and the wire identifies them by tag number,
    /// not by name. Renaming a field is harmless, but changing or reusing a tag breaks reading of
    /// data written with the old numbering.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class MActivityTabItem
    {
        /// <summary>
        /// 活动ID
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public int ActID = 0;

        /// <summary>
        /// 类型
        /// </summary>
        [ProtoBuf.ProtoMember(2)]
        public int Type = 0;

        /// <summary>
        /// 开关
        /// </summary>
        [ProtoBuf.ProtoMember(3)]
        public bool Switch = false;

        /// <summary>
        /// 开始日期
        /// </summary>
        [ProtoBuf.ProtoMember(4)]
        public DateTime FromDate;

        /// <summary>
        /// 结束日期
        /// </summary>
        [ProtoBuf.ProtoMember(5)]
        public DateTime ToDate;

        [ProtoBuf.ProtoMember(6)]
        public string Param;

        /// <summary>
        /// 列表排序
        /// </summary>
        [ProtoBuf.ProtoMember(7)]
        public int Index = 0;

        /// <summary>
        /// 标识界面
        /// </summary>
        [ProtoBuf.ProtoMember(8)]
        public int UIID = 0;

        /// <summary>
        /// The backing field has no tag, so serialization reads and writes through the Name
        /// property and always passes through the setter.
        /// </summary>
        private string _Name;
        [ProtoBuf.ProtoMember(9)]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // The formatted value is what gets stored and returned, so assigning one item's
                // Name to another's runs the formatter again on already formatted text.
                _Name = MultiLangModule.FormatServerInfoMsg(value);
            }
        }

        /// <summary>
        /// 说明
        /// </summary>
        private string _Exclamation;
        [ProtoBuf.ProtoMember(10)]
        public string Exclamation
        {
            get
            {
                return _Exclamation;
            }
            set
            {
                // Follows the same rule as Name: the getter returns the formatted text, not the
                // raw input.
                _Exclamation = MultiLangModule.FormatServerInfoMsg(value);
            }
        }

        /// <summary>
        /// 用于打开UI界面的参数
        /// </summary>
        [ProtoBuf.ProtoMember(11)]
		public string StringParam;

        /// <summary>
        /// 背景图
        /// </summary>
        [ProtoBuf.ProtoMember(12)]
		public string Background;

        /// <summary>
        /// 图标
        /// </summary>
        [ProtoBuf.ProtoMember(13)]
		public string Image;

        /// <summary>
        /// 小红点
        /// </summary>
        [ProtoBuf.ProtoMember(14)]
		public int RedPoint = 0;

        /// <summary>
        /// 是否推荐
        /// </summary>
        [ProtoBuf.ProtoMember(15)]
		public bool Recommand = false;

        /// <summary>
        /// 排序
        /// </summary>
        [ProtoBuf.ProtoMember(16)]
		public int Sort = 0;
        /// <summary>
        /// 未选中icon
        /// </summary>
        [ProtoBuf.ProtoMember(17)]
        public string NormalIcon;
        /// <summary>
        /// 选中icon
        /// </summary>
        [ProtoBuf.ProtoMember(18)]
        public string ClickIcon;
        /// <summary>
        /// ShowPic
        /// </summary>
        [ProtoBuf.ProtoMember(19)]
        public string ShowPic;

        /// <summary>
        /// The tags continue the unbroken sequence, so any new field should take an unused number
        /// above 29.
        /// </summary>
        [ProtoBuf.ProtoMember(20)]
        public int TimeType = 0;

        [ProtoBuf.ProtoMember(21)]
        public int MinLv = 0;

        [ProtoBuf.ProtoMember(22)]
        public int MaxLv = 0;

         /// <summary>
        /// 开服时间
        /// </summary>
        [ProtoBuf.ProtoMember(23)]
        public int OpenServerMinDay = 0;

        [ProtoBuf.ProtoMember(24)]
        public int OpenServerMaxDay = 0;

        /// <summary>
        /// 区服显示限制（0.不区分  1.显示为跨服模式 2.显示为区服模式）
        /// </summary>
        [ProtoBuf.ProtoMember(25)]
        public int IsCrossServerShow = 0;

        /// <summary>
        /// 付费入口
        /// </summary>
        [ProtoBuf.ProtoMember(26)]
        public double PayToOpen;

        /// <summary>
        /// Kept as a string rather than a DateTime like FromDate and ToDate, so nothing here parses
        /// or checks its format.
        /// </summary>
        [ProtoBuf.ProtoMember(27)]
        public string UICloseTime;

        [ProtoBuf.ProtoMember(28)]
        public int SystemOpenId;
        /// <summary>
        /// 开启剩余时间
        /// </summary>
        [ProtoBuf.ProtoMember(29)]
        public long SurplusTime = 0;
    }
}
