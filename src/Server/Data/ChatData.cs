using System;
using System.Collections.Generic;

using Server.Data;
using FlatBuffers;
using Server.Tools;

namespace Server.Data
{
    #region 数值服数据类型
    // ChatMsgData as in ChatMsgData.cs, which holds the fuller class.
#if false
    /// <summary>
    /// One chat message as sent over the wire and as stored, Base64 encoded, in local history
    /// files.
    /// </summary>
    public class ChatMsgData
    {
        //长度
        public Int32 PackLen;

        //频道类型
        public Int32 ChatIndex;
        //广播类型
        public Int32 ChatType;
        //发送者角色ID
        public Int64 FromRoleID;
        //目标角色
        public Int64 ToRoleID;
        //目标群
        public Int64 ToGroupID;
        //发送者所在Zone
        public Int32 FromRoleZoneID;
        //目标角色所在Zone
        public Int32 ToRoleZoneID;
        //频道消息携带内容
        public string Content;
        //发送者角色名称
        public string FromRoleName;
        //目标角色名称
        public string ToRoleName;
        //发送者VIP等级
        public Int32 vipLevel;
        //发送者国家Id
        public Int32 KingdomId;
        //发送时间
        public Int64 ChatSendTime;
        // 角色所在队伍ID
        public Int64 TeamId;
        //状态，按位
        public Int32 State;
        //发言人的战斗力s
        public Int32 CombatForce;
        //职业
        public Int32 Occupation;
        //性别
        public Int32 RoleSex;
        //标记，是否Gm发言0不是1是
        public Int32 GmFlag;
        
        //等级
        public Int32 Level;
        //学识
        public Int32 Knowledge;
        //门派ID
        public Int32 SchoolId;

        //战盟ID
        public Int64 BHID;
        //战盟名
        public string FactionName;
        //战盟活跃度等级
        public Int32 BHHuoYueLv;
        //战盟职务
        public Int32 BHZhiWu;

        //聊天内容显示类型
        public Int32 MessageShowType;

        //QQ 合作方玩家唯一id
        public string OpenID;
        //QQ合作方玩家头像链接
        public string HeadIconURL;
        //QQSVip或者黄钻（按照平台有所区分，开启则为1）;
        public Int32 QQVip;

        //对应道具福袋中道具   存储 ConfigDataId_Count 例如 12081_10   // 12081_10_建议   12081_10_建议_建议
        public string LuckyText;

        //语音文件ID
        public string strVoiceFileID;
        /// <summary>
        /// Voice length in whole seconds, rounded up when sent.
        /// </summary>
        public Int32 nVoiceLength;

        //志道相关一起的数据
        public FashionInfo Fashion2Data;

        public Int32 LegionIndex;
        public Int32 LegionPosition;

        /// <summary>
        /// Fashion2Data is never null for a newly built message.
        /// </summary>
        public ChatMsgData()
        {
            Fashion2Data = new FashionInfo();
        }
        //以上是不需要压缩的数据              
        public string SourceLanguage;
    }
#endif
    #endregion

    #region 对应道具的战区杀戮榜数据
    public class CommonChatTopThree
    {
        public string RoleName = "";
        public Int32 Count = 0;
    }
    //单件战区杀戮信息 Server到client
    //因为Chatmsg的限制 通过文本来传送
    public class CommonChat_LianJie
    {
        public string RoleName;//持有人名字
        public Int32 TotalKillCount;//总杀戮


        public string RecentlyKilled;//最近杀死目标角色 Name 如果为空代表有名字
        public string PowerfulKilled;//最强杀死目标角色 Name
        public Int32 PowerfulKilledCombatForce;//最强杀死目标角色战斗力

        //最高n条杀戮信息
        public List<CommonChatTopThree> TopThree;
    }

    #endregion

    #region 聊天频道设置数据
    /// <summary>
    /// Each mask holds one bit per channel at the position of the channel's enum value.
    /// </summary>
    public class ChatConfigData
    {
        //语言允许 0 不允许 1 允许
        public Int32 voicenotify;
        //弹幕允许 0 不允许 1 允许
        public Int32 barragenotify;
        //聊天消息通知 0 关闭 1 开启
        public Int32 messagenotify;
        //@对象消息通知 0 关闭 1 开启
        public Int32 targetmessagenotify;
        //主聊天频道  按位 0 允许 1 不允许
        public Int32 mainchannel;
        //系统频道  按位 0 允许 1 不允许
        public Int16 systemnotify;
    };

    //聊天配置操作
    public enum ChatConfigOperate
    {
        // 发出修改聊天频道配置（ C —>  S  ）
        //允许0,不允许1，默认0
        Voice = 1,
        //允许0,不允许1默认0
        Barrage = 2,
        //关闭0,开启1默认1
        MessageNotify = 3,
        //关闭0,开启1默认1
        TargetMessageNotify = 4,
        //0允许，位元0 世界0使用文字表情,1使用图片表情,2使用动态表情,3使用文本
        //位元1 当地0使用文字表情,1使用图片表情,2使用动态表情,3使用文本
        //位元2 系统0使用文字表情,1使用图片表情,2使用动态表情,3使用文本
        //位元3 队伍0使用文字表情,1使用图片表情,2使用动态表情,3使用文本
        //位元4 战盟0使用文字表情,1使用图片表情,2使用动态表情,3使用文本
        //位元5 私聊0使用文字表情,1使用图片表情,2使用动态表情,3使用文本
        //位元6 正招0使用文字表情,1使用图片表情,2使用动态表情,3使用文本
        //位元7私聊天频道0使用文字表情,1使用图片表情,2使用动态表情,3使用文本
        //位元8杀戮数值0使用文字表情,1使用图片表情,2使用动态表情,3使用文本
        //位元9 邮件0使用文字表情,1使用图片表情,2使用动态表情,3使用文本
        //位元10 跨探0使用文字表情,1使用图片表情,2使用动态表情,3使用文本
        MainChannel = 5,

        //按位 0 允许 1 不允许
        System = 6,
    };

    //更新聊天配置
    public class UpdateChatConfig
    {
        //角色ID
        public Int64 roleId ;
        //更新操作参数 类型参数 
        public Int32 configOperate;
        //开启还是关闭（允许0，不允许1）
        public Int32 num;
    };

    /// <summary>
    /// Bit flags that can be combined; CreateChatMsg tests BarrageOnly for barrage-only messages.
    /// </summary>
    public enum ChatMessageShowTypes
    {
        None = 0,   
        /// <summary>
        /// 0x1:将消息仅屏幕中央显示
        /// </summary>
        CenterOnly = 1<<0,
        /// <summary>
        /// 0x2:将消息仅显示到主界面弹幕区域
        /// </summary>
        BarrageOnly = 1 << 1,
        /// <summary>
        /// 0x4:将消息仅显示到私聊信息列表中
        /// </summary>
        ShowPrivateList = 1 << 2,
        /// <summary>
        /// 0x8:将本条世界消息只显示到本服
        /// </summary>
        WorldInfoOnlyBenFu = 1 << 3,
        /// <summary>
        /// 0x10:将本条私聊消息只显示到本服
        /// </summary>
        KuaFuInfoOnlyBenFu = 1 << 4,

    }
    #endregion
}
