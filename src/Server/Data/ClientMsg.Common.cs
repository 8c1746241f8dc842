/*
 * Declares protobuf-net message contracts exchanged with the client for 3D fashion features, plus
 * an NPC teleport request and reply. These features include slot properties, colour unlocking and
 * colouring, sending, suits, awakening and effect display, and item resolve and split. Every type
 * is fields only, with no behaviour or shared state. A request (Req or CS prefix) carries the
 * player's choice, and its reply (Rsp or SC prefix) returns a result code, often echoing the
 * request's key fields. Fields are bound to the wire by their ProtoMember numbers, so renaming a
 * field is harmless, but changing or reusing a number breaks decoding on the other side.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// Request to change one extended-property slot of a 3D fashion item; the reply below repeats
    /// OperType and FashionId so the client can match a result to the request that caused it.
    /// </summary>
    [ProtoContract]
    public class MsgFashion3DSlotExtPropReq
    {
        [ProtoMember(1)]
        public int SlotId = 0; //位置槽ID

        [ProtoMember(2)]
        public int OperType = 0; //操作类型 0删除 1添加 2直接激活槽属性
        [ProtoMember(3)]
        public int FashionId = 0;
    }

    [ProtoContract]
    public class MsgFashion3DSlotExtPropRsp
    {
        [ProtoMember(1)]
        public int OperCode = 0; //操作码 0成功 其他失败
        /// <summary>
        /// Slot state after the operation; as a reference field with no initialiser it is left off
        /// the wire when unset and reads as null after decoding, so a receiver must check it.
        /// </summary>
        [ProtoMember(2)]
        public MsgFashion3DPropSlotTypeInfo MsgSlotTypeInfo;
        [ProtoMember(3)]
        public int FashionId = 0;
        [ProtoMember(4)]
        public int OperType = 0; //操作类型 0删除 1添加 2直接激活槽属性

        [ProtoMember(5)]
        public int AutoEnable = 0; //是否自动解锁 1自动激活 0手动激活
    }

    [ProtoContract]
    public class MsgFashion3DAllTypePropSlotData
    {
        /// <summary>
        /// Initialised here so a message with no entries decodes to an empty map rather than null;
        /// protobuf-net writes the dictionary as repeated key/value entries.
        /// </summary>
        [ProtoMember(1)]
        public Dictionary<int, MsgFashion3DPropSlotTypeInfo> SlotTypeDatas = new Dictionary<int, MsgFashion3DPropSlotTypeInfo>();
    }
    //解锁时装3D 颜色
    [ProtoContract]
    public class MsgFashion3DUnLockColorReq
    {
        [ProtoMember(1)]
        public int FashionId;
        [ProtoMember(2)]
        public int ColorType;//1-主颜色ID 2-副颜色ID
        [ProtoMember(3)]
        public int ColorID;
    }

    // 通知客户端操作结果
    [ProtoContract]
    public class MsgFashion3DUnLockColorRsp
    {
        [ProtoMember(1)]
        public int OperCode = 0; //操作码 0成功 其他失败
        [ProtoMember(2)]
        public MsgFashion3DItem MsgF3d;
    }


    //对象3D3DItem已经过期
    [ProtoContract]
    public class MsgFashion3DOutTimeRsp
    {
        /// <summary>
        /// Both lists start as null, unlike the lists created up front elsewhere in these files, so
        /// a receiver must treat a null list as having no entries.
        /// </summary>
        [ProtoMember(1)]
        public List<MsgFashion3DItem> F3Ds = null;
        [ProtoMember(2)]
        public List<MsgFashion3DPropSlotTypeInfo> F3DSlots = null;
    }

    [ProtoContract]
    public class MsgFashion3DSendReq
    {
        [ProtoMember(1)]
        public Int64 ReceiveRid = 0;  //接受发送人的ID

        /// <summary>
        /// Holds a suit id when SendType is 2 or 3 and a single fashion id when it is 0 or 1;
        /// ReceiveRid only names another role in the friend cases 1 and 3.
        /// </summary>
        [ProtoMember(2)]
        public int F3dIdOrSuitId = 0; //发送Fashion3Did或者SuitId
        [ProtoMember(3)]
        public int TimeLimit = 0; //如果时间 0 代表永久 过期后时装自动消失
        //0: 发送非一整套的服饰给自己 1:发送非一整套的服饰给好友 2:发送一整套服饰给自己 3:发送一整套服饰给好友
        [ProtoMember(4)]
        public int SendType = 0;
    }

    //以下为协议定义
    [ProtoContract]
    public class MsgFashion3DSendRsp
    {
        /// <summary>
        /// Repeats every request field after OperCode so the sender can tell which gift the result
        /// belongs to; the member numbers are shifted by one against the request, so the two types
        /// cannot be decoded as each other.
        /// </summary>
        [ProtoMember(1)]
        public int OperCode = 0; //返回码

        [ProtoMember(2)]
        public Int64 ReceiveRid = 0;  //接受发送人的ID

        [ProtoMember(3)]
        public int F3dIdOrSuitId = 0; //发送Fashion3Did

        [ProtoMember(4)]
        public int TimeLimit = 0; //如果时间 0 代表永久 过期后时装自动消失

        //0: 发送非一整套的服饰给自己 1:发送非一整套的服饰给好友 2:发送一整套服饰给自己 3:发送一整套服饰给好友
        [ProtoMember(5)]
        public int SendType = 0;
    }

    [ProtoContract]
    public class MsgFashion3dMeiliUpLvRsp
    {
        [ProtoMember(1)]
        public int OperCode = 0;

        [ProtoMember(2)]
        public int MeiliValue;

        [ProtoMember(3)]
        public int MeiliLv;
    }

    [ProtoContract]
    public class MsgFashion3dSavePinchDataReq
    {
        /// <summary>
        /// Carries a whole PinchData, including its high value and both item lists, not just the
        /// items compared by PinchData.Equals.
        /// </summary>
        [ProtoMember(1)]
        public PinchData PinchData;
    }

    [ProtoContract]
    public class MsgFashion3dSavePinchDataRsp
    {
        [ProtoMember(1)]
        public int OperCode;
    }

    /// <summary>
    /// Sets both colours of one fashion item in a single request; the reply returns the resulting
    /// item rather than echoing the ids.
    /// </summary>
    [ProtoContract]
    public class MsgFashion3dColorReq
    {
        [ProtoMember(1)]
        public int FashionId;

        [ProtoMember(2)]
        public int PrimaryColorId;

        [ProtoMember(3)]
        public int SecondColorId;
    }

    [ProtoContract]
    public class MsgFashion3dColorRsp
    {
        [ProtoMember(1)]
        public int OperCode = 0;

        [ProtoMember(2)]
        public MsgFashion3DItem MsgF3dItem;
    }

    /// <summary>
    /// Colours several items of one suit at once; ItemList has one entry per fashion with the same
    /// three fields as the single-item request, starts null, and the reply lists the resulting
    /// items.
    /// </summary>
    [ProtoContract]
    public class MsgFashion3dSuitColorReq
    {
        [ProtoMember(1)]
        public int SuitId;

        [ProtoMember(2)]
        public List<MsgF3dSuitColorItem> ItemList;
    }

    [ProtoContract]
    public class MsgF3dSuitColorItem
    {
        [ProtoMember(1)]
        public int FashionId;

        [ProtoMember(2)]
        public int PrimaryColorId;

        [ProtoMember(3)]
        public int SecondColorId;
    }

    [ProtoContract]
    public class MsgFashion3dSuitColorRsp
    {
        [ProtoMember(1)]
        public int OperCode = 0;

        [ProtoMember(2)]
        public List<MsgFashion3DItem> F3dItemList;
    }

    [ProtoContract]
    public class MsgFashion3dFriendsRsp
    {
        [ProtoMember(1)]
        public int OperCode = 0;

        [ProtoMember(2)]
        public List<FriendData> friendList;
    }

    [ProtoContract]
    public class MsgFashion3dOtherRoleReq
    {
        [ProtoMember(1)]
        public Int64 RoleId = 0;
    }

    [ProtoContract]
    public class MsgFashion3dOtherRoleRsp
    {
        [ProtoMember(1)]
        public int OPerCode = 0; //操作码 0成功 其他失败

        [ProtoMember(2)]
        public Int64 RoleId = 0;

        [ProtoMember(3)]
        public RoleDataMini MiniData = null;

    }

    [ProtoContract]
    public class MsgF3dAround
    {
        [ProtoMember(1)]
        public Int64 RoleId = 0;


        /// <summary>
        /// Initialised so a role with no items decodes to an empty map; each int key maps to one
        /// item record.
        /// </summary>
        [ProtoMember(2)]
        public Dictionary<int, MsgFashion3DItem> F3dItems = new Dictionary<int, MsgFashion3DItem>();

        [ProtoMember(3)]
        public int HideEffect = 0; // 隐藏动态特效，UI使用
    }

    /// <summary>
    /// Select request for a suit; the reply echoes Fashion3DSuitid and Use alongside errorCode.
    /// </summary>
    [ProtoContract]
    public class CSFashion3DSelectSuit /* tag  FDID_CS_SELECT_SUPER_AVATAR */
    {
        [ProtoMember(1)]
        public int Fashion3DSuitid = 0;
        [ProtoMember(2)]
        public int Use = 0;
    }

    [ProtoContract]
    public class SCFashion3DSelectSuit /* tag  FDID_SC_SELECT_SUPER_AVATAR */
    {
        [ProtoMember(1)]
        public int errorCode = 0;
        [ProtoMember(2)]
        public int Fashion3DSuitid = 0;
        [ProtoMember(3)]
        public int Use = 0;
    }
    [ProtoContract]
    public class SCRefreshFashion3DItem /* tag  FDID_SC_REFRESH_SUPER_AVATAR */
    {
        /// <summary>
        /// Pre-created so the message always holds an item object, even when the sender fills in
        /// nothing.
        /// </summary>
        [ProtoMember(1)]
        public MsgFashion3DItem F3dItem = new MsgFashion3DItem();
        [ProtoMember(2)]
        public int NewColor = 0;
    }
    [ProtoContract]
    public class SCFashion3DAwake /* tag  FDID_SC_SUPER_AVATAR_AWAKE */
    {
        [ProtoMember(1)]
        public int fashionId = 0;
    }

    [ProtoContract]
    public class CSFashion3DAddStart /* tag  FDID_CS_SUPER_AVATAR_ADD_START */
    {
        [ProtoMember(1)]
        public int Fashion3DID = 0;
    }

    [ProtoContract]
    public class SCFashion3DAddStart /* tag  FDID_SC_SUPER_AVATAR_ADD_START */
    {
        [ProtoMember(1)]
        public int errorCode = 0;
        [ProtoMember(2)]
        public MsgFashion3DItem msgFashion3DItem = null;
    }

    [ProtoContract]
    public class CSSetFashionAwakeShow /* tag  FDID_CS_SET_FASHION_AWAKE_SHOW */
    {
        [ProtoMember(1)]
        public int fashionId = 0;
        [ProtoMember(2)]
        public int UseAwakeState = 0;
    }

    /// <summary>
    /// Besides echoing fashionId and UseAwakeState, the reply names the role in roleId, which the
    /// request does not carry.
    /// </summary>
    [ProtoContract]
    public class SCSetFashionAwakeShow /* tag  FDID_SC_SET_FASHION_AWAKE_SHOW */
    {
        [ProtoMember(1)]
        public Int64 roleId = 0;
        [ProtoMember(2)]
        public int errorCode = 0;
        [ProtoMember(3)]
        public int UseAwakeState = 0;
        [ProtoMember(4)]
        public int fashionId = 0;
    }

    [ProtoContract]
    public class CSSetFashionEffectShow /* tag  FDID_CS_SET_FASHION_EFFECT_SHOW */
    {
        [ProtoMember(1)]
        public Int64 roleId = 0;
        [ProtoMember(2)]
        public int HideEffect = 0; //1:显示 0：隐藏
    }

    [ProtoContract]
    public class SCSetFashionEffectShow /* tag  FDID_SC_SET_FASHION_EFFECT_SHOW */
    {
        [ProtoMember(1)]
        public Int64 roleId = 0;
        [ProtoMember(2)]
        public int errorCode = 0;
        [ProtoMember(3)]
        public int HideEffect = 0; //1:显示 0：隐藏
    }

    [ProtoContract]
    public class CSFashion3DItemResolve
    {
        /// <summary>
        /// Identifies the item by its Int64 dbid rather than by a fashion id; the reply echoes the
        /// same dbid with its error code.
        /// </summary>
        [ProtoMember(1)]
        public Int64 dbid = 0;
    }

    [ProtoContract]
    public class SCFashion3DItemResolve
    {
        [ProtoMember(1)]
        public Int64 dbid = 0;
        [ProtoMember(2)]
        public int errorCode = 0;
    }
    [ProtoContract]
    public class CSFashion3DSplit
    {
        [ProtoMember(1)]
        public Int64 roleId = 0;
        [ProtoMember(2)]
        public int Fashion3dID = 0;
    }
    [ProtoContract]
    public class SCFashon3DSplit
    {
        [ProtoMember(1)]
        public int ErrorCode = 0;
    }
    /// <summary>
    /// Teleport request naming a source and a target NPC together with ToX, ToY and Dir; the reply
    /// carries only an error code.
    /// </summary>
    [ProtoContract]
    public class CS_NpcTeleportData
    {
        [ProtoMember(1)]
        public int FormNpcID = 0;

        [ProtoMember(2)]
        public int ToNpcID = 0;

        [ProtoMember(3)]
        public int ToX = 0;

        [ProtoMember(4)]
        public int ToY = 0;

        [ProtoMember(5)]
        public int Dir = 0;
    }

    [ProtoContract]
    public class SC_NpcTeleportData
    {
        [ProtoMember(1)]
        public int ErrorCode = 0;
    }
}
