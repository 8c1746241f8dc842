/*
 * Data holders for a server list: tree nodes carrying a bitmask tag, leaf servers with address,
 * version, state flag and role info, recommendation entries, and the event arguments of a list
 * response. The set/clear helpers change only the bits in the given mask.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using AldaRix.GameLogic;

namespace AldaRix.SDKManagement
{
    public class RecommendServerInfo
    {
        public int serverId;
        public int number;
        public int type;
    }
    public class TMServerNodeInfo
    {
        public int id;                                                  // 节点ID
        public int parentId;                                            // 父节点ID
        public string name;                                             // 节点名
        public int tag;                                                 // 节点类型（采用ServerTagMask按位掩码的方式），供程序滤删或高亮显示服务器使用
        public int customAttr1;                                         // 自定义属性1
        public int customAttr2;                                         // 自定义属性2
        public string userData;                                         // 自定义数据
        /// <summary>
        /// Children are typed as leaves.
        /// </summary>
        public List<TMServerLeafInfo> children = null;                  // 子节点列表
        public void SetTag(ServerTagMask tagMask, bool set)
        {
            // Clearing ORs the mask in and then XORs it out, so other bits survive; for example,
            // tag 0110 with mask 0010 gives 0110 and then 0100.
            if (set)
                tag |= (int)tagMask;
            else
                tag = ((tag | (int)tagMask) ^ (int)tagMask);
        }
        public bool HasTag(ServerTagMask tagMask)
        {
            // True when the tag and the mask share any bit, with the AND tested as a signed int
            // greater than zero.
            return ((tag & (int)tagMask) > 0);
        }
    }

    // 叶子节点（具体服务器的信息）
    public class TMServerLeafInfo : TMServerNodeInfo 
    {                                              
        public string url;                                              // 服务器IP
        public int port;                                                // 端口
        public string targetVersion;                                    // 目标版本
        public string maintainText;                                     // 如果进入维护，服务器返回的维护信息
        /// <summary>
        /// Unsigned, and tested with != 0, unlike tag.
        /// </summary>
        public uint flag = 0;                                           // 节点当前状态标志，采用ServerFlagMask按位掩码表示
        public TMServerRoleInfo[] roleCollection = null;                // 角色信息列表
        public Roleid[] roleinfos = null;                               // 后台返回的角色完整信息
        public DateTime openTime;                                       // 开服时间

        public void SetFlag(ServerFlagMask flagMask, bool set)
        {
            if (set)
                flag |= (uint)flagMask;
            else
                flag = ((flag | (uint)flagMask) ^ (uint)flagMask);
        }
        public bool HasFlag(ServerFlagMask flagMask)
        {
            return ((flag & (uint)flagMask) != 0);
        }
    }
    public class ServerListRespondArgs : EventObject
    {
        public int respondType;
        public int errorCode;
        public string reason;
        /// <summary>
        /// Carried through unchanged from the request so the handler knows which list group was
        /// set.
        /// </summary>
        public int extend;       // 透传字段，用来记录当前设置的是第几组服务器列表
        public int extend2;      // 透传字段，用来记录当前设置的是什么类型的推荐服务器列表
    }
}
