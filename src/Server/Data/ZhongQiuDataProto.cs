/*
 * Messages for a role's interaction actions: the server sends the full action list plus the
 * frequently used IDs. Clients ask to unlock, reorder, edit the text of and perform an action, and
 * each request is answered by a matching SC message with an error code. Some response strings go
 * through MultiLangModule.FormatServerInfoMsg in their setters, so the stored text can differ from
 * what was assigned.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    #region 新的动作处理
    [ProtoContract]
    public class SCSendInteraction
    {
        [ProtoMember(1)]
        public long roleID = 0;//角色自己的ID 暂时使用

        [ProtoMember(2)]
        public List<InteractionInfo> actions = null;//角色的所有动作列表

        /// <summary>
        /// Frequently used action IDs, sent separately from actions; both lists stay null until
        /// they are filled.
        /// </summary>
        [ProtoMember(3)]
        public List<int> FirstTenActions = null;//角色的常用动作列表
    }

    [ProtoContract]
    public class InteractionInfo //动作列表中的一个元素
    {
        [ProtoMember(1)]
        public int id = 0;//动作ID

        /// <summary>
        /// Backing field; its initializer skips the setter, so only assigned values get formatted.
        /// </summary>
        private string _actionstr = null;//原来的内容
        [ProtoMember(2)]
        public string actionstr
        {
            get {return _actionstr;}
            // Every assignment, including one made during deserialization, stores
            // FormatServerInfoMsg's result, so the getter returns the formatted text rather than
            // the raw input.
            set {  _actionstr = AldaRix.GameLogic.MultiLangModule.FormatServerInfoMsg(value); }
        }//中心广播的语言
        private string _interactstr = null;//原来的内容
        [ProtoMember(3)]
        public string interactstr {
            get { return _interactstr; }
            set { _interactstr = AldaRix.GameLogic.MultiLangModule.FormatServerInfoMsg(value); }
        }//发送给对方的语言
    }

    [ProtoContract]
    public class CSUnlockAction
    {
        [ProtoMember(1)]
        public long roleID = 0;//角色ID

        [ProtoMember(2)]
        public int actionid = 0;//想要解锁的动作ID
    }

    [ProtoContract]
    public class SCUnlockAction
    {
        [ProtoMember(1)]
        public long roleID = 0;//角色ID

        [ProtoMember(2)]
        public int actionid = 0;//解锁后的动作ID

        [ProtoMember(3)]
        public int errorCode = 0;//错误码
    }

    [ProtoContract]
    public class CSChangeActionIndex
    {
        [ProtoMember(1)]
        public long roleID = 0;//角色ID

        /// <summary>
        /// The new action order, submitted as a whole list of IDs; null when unset.
        /// </summary>
        [ProtoMember(2)]
        public List<int> actionids = null;//要变动的动作列表
    }

    [ProtoContract]
    public class SCChangeActionIndex
    {
        [ProtoMember(1)]
        public long roleID = 0;//角色ID

        [ProtoMember(2)]
        public int  errorCode = 0;//错误码
    }

    [ProtoContract]
    public class CSChangeActionContent
    {
        [ProtoMember(1)]
        public long roleID = 0;//角色ID

        [ProtoMember(2)]
        public int actionid = 0;//想要修改内容的动作ID

        /// <summary>
        /// Plain fields here, so request text is kept as sent, unlike the formatted response
        /// properties.
        /// </summary>
        [ProtoMember(3)]
        public string actionstr = null;//中心广播的语言

        [ProtoMember(4)]
        public string interactstr = null;//发送给对方的语言
    }


    [ProtoContract]
    public class SCChangeActionContent
    {
        [ProtoMember(1)]
        public long roleID = 0;//角色ID

        [ProtoMember(2)]
        public int actionid = 0;//修改内容成功的动作ID

        /// <summary>
        /// Starts as an empty string rather than null, so an unassigned actionstr reads as "".
        /// </summary>
        private string _actionstr = "";//原来的内容
        [ProtoMember(3)]
        public string actionstr
        {
            get { return _actionstr; }
            set { _actionstr = AldaRix.GameLogic.MultiLangModule.FormatServerInfoMsg(value); }
        }//中心广播的语言

        /// <summary>
        /// A plain field, so unlike actionstr this text does not go through FormatServerInfoMsg.
        /// </summary>
        [ProtoMember(4)]
        public string interactstr = null;//发送给对方的语言

        [ProtoMember(5)]
        public int errorCode = 0;//错误码
    }

    [ProtoContract]
    public class CSUseInteraction
    {
        [ProtoMember(1)]
        public long roleID = 0;//角色自己的ID 暂时使用

        [ProtoMember(2)]
        public int actionid = 0;//要执行的动作ID

        [ProtoMember(3)]
        public long otherRoleid = 0;//对方的ID
    }

    [ProtoContract]
    public class SCUseInteraction
    {
        [ProtoMember(1)]
        public long roleID = 0;//角色自己的ID 暂时使用

        [ProtoMember(2)]
        public int errorCode = 0;//错误码

        [ProtoMember(3)]
        public int actionid = 0;//实际执行的动作ID
    }
    #endregion
}
