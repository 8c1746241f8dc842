/*
 * Holds one movement update, with role ids, map, action, start and target coordinates, a tick
 * stamp, a role type and an int path list. It implements IProtoBuffData by hand. fromBytes walks
 * tags 1 to 12 and assigns each field it meets. toBytes sums per-field sizes and then writes every
 * field into a buffer of that size. Both methods must agree on each field's tag and type.
 */
using System;
using System.Collections.Generic;
using Mellalia.Contract;
using ProtoBuf;

namespace Server.Data
{
    public class SpriteMove2Data : IProtoBuffData { 
	    public long roleID					= 0;
	    public long petRoleID					= 0;
	    public int mapCode					= 0;
	    public int action						= 0;
	    public int toX							= 0;
	    public int toY							= 0;
	    public int extAction					= 0;
	    public int fromX						= 0;
	    public int fromY						= 0;
	    public long ticks						= 0;
	    /// <summary>
	    /// roleType and pathString have no initializer, so they start at 0 and null.
	    /// </summary>
	    public int roleType					 ;
	    public List<int> pathString		 ;
            /// <summary>
            /// Only the matched case assigns, so a field whose tag is absent from the input keeps
            /// its current value. Decoding into a reused object can therefore leave values from an
            /// earlier message.
            /// </summary>
            public int fromBytes(byte[] data, int offset, int count) {
 			    int endOffset = 0;
 			    // count bounds the bytes read from offset. endOffset grows with each field read
 			    // through ProtoUtil's ref parameters, and the final offset is returned so the
 			    // caller can continue past this message.
 			    while (endOffset < count) {
 				    int field = 0;
 				    int type = 0;
 				    ProtoUtil.GetTag(data, ref offset, ref field, ref type, ref endOffset);
 				    switch (field) {
 					    case 1:
						      roleID = ProtoUtil.LongMemberFromBytes(data, type, ref offset, ref endOffset); 
 						    break;
 					    case 2:
						      petRoleID = ProtoUtil.LongMemberFromBytes(data, type, ref offset, ref endOffset); 
 						    break;
 					    case 3:
						      mapCode = ProtoUtil.IntMemberFromBytes(data, type, ref offset, ref endOffset); 
 						    break;
 					    case 4:
						      action = ProtoUtil.IntMemberFromBytes(data, type, ref offset, ref endOffset); 
 						    break;
 					    case 5:
						      toX = ProtoUtil.IntMemberFromBytes(data, type, ref offset, ref endOffset); 
 						    break;
 					    case 6:
						      toY = ProtoUtil.IntMemberFromBytes(data, type, ref offset, ref endOffset); 
 						    break;
 					    case 7:
						      extAction = ProtoUtil.IntMemberFromBytes(data, type, ref offset, ref endOffset); 
 						    break;
 					    case 8:
						      fromX = ProtoUtil.IntMemberFromBytes(data, type, ref offset, ref endOffset); 
 						    break;
 					    case 9:
						      fromY = ProtoUtil.IntMemberFromBytes(data, type, ref offset, ref endOffset); 
 						    break;
 					    case 10:
						      ticks = ProtoUtil.LongMemberFromBytes(data, type, ref offset, ref endOffset); 
 						    break;
 					    case 11:
						      roleType = ProtoUtil.IntMemberFromBytes(data, type, ref offset, ref endOffset); 
 						    break;
 					    case 12:
						      ProtoUtil.ListMemberFromBytes<int>(ref pathString, data, type, ref offset, ref endOffset); 
 						    break;
 					    default:
 						    // An unknown tag, such as 13, throws instead of being skipped, so both
 						    // sides need the same set of fields.
 						    throw new System.ArgumentException("error!!!");
 				    }
 			    }
  			    return offset;
 		    }
 		    public byte[] toBytes() {
 			    int fullsize = 0;
			    // Each size call passes the field's tag and value. The matching write below must
			    // pass the same tag and value, because data is allocated to exactly the summed
			    // size.
			    fullsize = fullsize + ProtoUtil.GetLongSize(roleID, true, 1, true,0); 
			    fullsize = fullsize + ProtoUtil.GetLongSize(petRoleID, true, 2, true,0); 
			    fullsize = fullsize + ProtoUtil.GetIntSize(mapCode, true, 3, true,0); 
			    fullsize = fullsize + ProtoUtil.GetIntSize(action, true, 4, true,0); 
			    fullsize = fullsize + ProtoUtil.GetIntSize(toX, true, 5, true,0); 
			    fullsize = fullsize + ProtoUtil.GetIntSize(toY, true, 6, true,0); 
			    fullsize = fullsize + ProtoUtil.GetIntSize(extAction, true, 7, true,0); 
			    fullsize = fullsize + ProtoUtil.GetIntSize(fromX, true, 8, true,0); 
			    fullsize = fullsize + ProtoUtil.GetIntSize(fromY, true, 9, true,0); 
			    fullsize = fullsize + ProtoUtil.GetLongSize(ticks, true, 10, true,0); 
			    fullsize = fullsize + ProtoUtil.GetIntSize(roleType, true, 11, true,0); 
 						    fullsize = fullsize + ProtoUtil.GetListBytesSize(pathString, true, 12); 
 			    int offset = 0;
 			    // Writes go in tag order 1 to 12, matching the size terms. Changing a field's
 			    // type, such as ticks from long to int, needs the size, write and read calls
 			    // changed together.
 			    byte[] data = new byte[fullsize];
							    // 写入 roleID
				    ProtoUtil.LongMemberToBytes(data, 1, ref offset, roleID, true, 0); 
							    // 写入 petRoleID
				    ProtoUtil.LongMemberToBytes(data, 2, ref offset, petRoleID, true, 0); 
							    // 写入 mapCode
				    ProtoUtil.IntMemberToBytes(data, 3, ref offset, mapCode, true, 0); 
							    // 写入 action
				    ProtoUtil.IntMemberToBytes(data, 4, ref offset, action, true, 0); 
							    // 写入 toX
				    ProtoUtil.IntMemberToBytes(data, 5, ref offset, toX, true, 0); 
							    // 写入 toY
				    ProtoUtil.IntMemberToBytes(data, 6, ref offset, toY, true, 0); 
							    // 写入 extAction
				    ProtoUtil.IntMemberToBytes(data, 7, ref offset, extAction, true, 0); 
							    // 写入 fromX
				    ProtoUtil.IntMemberToBytes(data, 8, ref offset, fromX, true, 0); 
							    // 写入 fromY
				    ProtoUtil.IntMemberToBytes(data, 9, ref offset, fromY, true, 0); 
							    // 写入 ticks
				    ProtoUtil.LongMemberToBytes(data, 10, ref offset, ticks, true, 0); 
							    // 写入 roleType
				    ProtoUtil.IntMemberToBytes(data, 11, ref offset, roleType, true, 0); 
	 						    // 写入 pathString
				    ProtoUtil.ListToBytes(pathString, 12, ref offset, data); 
 			    return data;
 		    } 
 	    }
}
