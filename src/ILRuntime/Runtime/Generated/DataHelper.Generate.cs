/*
 * Lets interpreted script code call DataHelper's generic byte conversions for specific message
 * types: one decodes a byte range into a WingZhuLingEnableRsp, and each of the others encodes one
 * request type into a byte array. Every method follows the same steps. It finds its arguments on
 * the interpreter's StackObject stack by counting back from esp, where the last argument sits
 * nearest esp. It converts the argument to its CLR type, frees the argument slot, and runs the
 * conversion. It then pushes the result into the slot the first argument occupied, so the caller
 * sees one return value in place of its arguments.
 */
using Server.Data;
using Server.Tools;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace ILRuntime.Runtime.Generated
{
    internal partial class Server_Tools_DataHelper_Binding
    {
        /// <summary>
        /// 字节转换到结构体
        /// </summary>
        private static unsafe StackObject* BytesToObject_24(ILIntepreter intp, StackObject* esp, IList<object> mStack, CLRMethod method, bool isNewObj)
        {
            // The AppDomain is needed to turn a stack slot back into a managed object, because
            // StackObject.ToObject resolves object slots through the domain and mStack together.
            AppDomain domain = intp.AppDomain;
            // Three arguments were pushed, so the first one (bytes) sits three slots below esp.
            // Its slot is reused as the return slot, which leaves one value where three were.
            StackObject* retPtr = ILIntepreter.Minus(esp, 3);

            // Arguments are read starting from the last one. For a call with bytes, 4 and 16 and
            // esp at slot N, count (16) is at N-1, startIndex (4) at N-2 and bytes at N-3.
            StackObject* countPtr = ILIntepreter.Minus(esp, 1);
            // An int argument is held directly in the slot's Value field, so it needs no
            // conversion through mStack.
            int count = countPtr->Value;

            // startIndex sits one slot below count. Its value is read before anything is written
            // into the lower slots, because the result will later land at N-3 and the stack below
            // esp is being rewritten.
            StackObject* startIndexPtr = ILIntepreter.Minus(esp, 2);
            int startIndex = startIndexPtr->Value;

            // This is the same address as retPtr. The array must be read out of this slot before
            // PushObject overwrites it with the result.
            StackObject* bytesPtr = ILIntepreter.Minus(esp, 3);
            // The array itself lives in mStack and is located through the slot, not stored in the
            // slot. CheckCLRTypes adapts the value to byte[], and the explicit cast throws if the
            // object is some other type. A null reference passes through as null.
            byte[] bytes = (byte[])Extensions.CheckCLRTypes(typeof(byte[]), StackObject.ToObject(bytesPtr, domain, mStack));
            // The slot is freed before the result is pushed into the same address, so the old
            // array reference held for this slot is released rather than left behind when the slot
            // is reused.
            intp.Free(bytesPtr);

            // The byte range to decode is given by startIndex and count, for example bytes 4
            // through 19 when startIndex is 4 and count is 16. Whatever DataHelper does with a
            // range past the array's end is left to that method.
            WingZhuLingEnableRsp result = DataHelper.BytesToObject<WingZhuLingEnableRsp>(bytes, startIndex, count);
            // The decoded message is written at N-3. The returned pointer is the new top of stack,
            // so the three argument slots shrink to one return slot.
            return ILIntepreter.PushObject(retPtr, mStack, result, false);
        }

        /// <summary>
        /// 结构体转换到字节
        /// </summary>
        private static unsafe StackObject* ObjectToBytes_25(ILIntepreter intp, StackObject* esp, IList<object> mStack, CLRMethod method, bool isNewObj)
        {
            AppDomain domain = intp.AppDomain;
            // With a single argument, the return slot and the argument slot are the same address,
            // esp minus one, so the stack height is unchanged after the call.
            StackObject* retPtr = ILIntepreter.Minus(esp, 1);
            // This pointer equals retPtr. The message object must be extracted from this slot
            // before PushObject reuses it.
            StackObject* argPtr = ILIntepreter.Minus(esp, 1);
            // ToObject fetches the object the slot refers to in mStack, and CheckCLRTypes adapts
            // it for the CLR. The cast to MsgGoodsExchangF3DReq throws InvalidCastException if the
            // script passed an object of another type.
            MsgGoodsExchangF3DReq msgObject = (MsgGoodsExchangF3DReq)Extensions.CheckCLRTypes(typeof(MsgGoodsExchangF3DReq), StackObject.ToObject(argPtr, domain, mStack));
            // Freeing comes after the object is read and before the push. Reversing these steps
            // would either lose the argument or leave the old reference attached to the reused
            // slot.
            intp.Free(argPtr);
            // The generic argument is fixed to the concrete message type, so each message type
            // needs its own method like this one.
            byte[] result = DataHelper.ObjectToBytes<MsgGoodsExchangF3DReq>(msgObject);
            // The byte array is stored through mStack at the former argument slot. The pointer
            // returned marks where the caller's stack top now is.
            return ILIntepreter.PushObject(retPtr, mStack, result, false);
        }

        /// <summary>
        /// 结构体转换到字节
        /// </summary>
        private static unsafe StackObject* ObjectToBytes_26(ILIntepreter intp, StackObject* esp, IList<object> mStack, CLRMethod method, bool isNewObj)
        {
            AppDomain domain = intp.AppDomain;
            StackObject* retPtr = ILIntepreter.Minus(esp, 1);
            // The same one-argument pattern: the argument and the return value share the slot just
            // below esp.
            StackObject* argPtr = ILIntepreter.Minus(esp, 1);
            MsgFashion3DEquipReq msgObject = (MsgFashion3DEquipReq)Extensions.CheckCLRTypes(typeof(MsgFashion3DEquipReq), StackObject.ToObject(argPtr, domain, mStack));
            intp.Free(argPtr);
            // Encoding uses MsgFashion3DEquipReq as the type argument. It differs from
            // ObjectToBytes_25 only in this type and the cast above it.
            byte[] result = DataHelper.ObjectToBytes<MsgFashion3DEquipReq>(msgObject);
            return ILIntepreter.PushObject(retPtr, mStack, result, false);
        }

        /// <summary>
        /// 结构体转换到字节
        /// </summary>
        private static unsafe StackObject* ObjectToBytes_27(ILIntepreter intp, StackObject* esp, IList<object> mStack, CLRMethod method, bool isNewObj)
        {
            AppDomain domain = intp.AppDomain;
            StackObject* retPtr = ILIntepreter.Minus(esp, 1);
            StackObject* argPtr = ILIntepreter.Minus(esp, 1);
            // The cast target must match the type argument passed to ObjectToBytes below.
            // Otherwise the call would not compile, or the wrong layout would be encoded.
            MsgFashion3DSuitEquipReq msgObject = (MsgFashion3DSuitEquipReq)Extensions.CheckCLRTypes(typeof(MsgFashion3DSuitEquipReq), StackObject.ToObject(argPtr, domain, mStack));
            intp.Free(argPtr);
            // The returned array becomes the script-visible result once it is pushed into the
            // freed slot.
            byte[] result = DataHelper.ObjectToBytes<MsgFashion3DSuitEquipReq>(msgObject);
            return ILIntepreter.PushObject(retPtr, mStack, result, false);
        }

        /// <summary>
        /// 结构体转换到字节
        /// </summary>
        private static unsafe StackObject* ObjectToBytes_28(ILIntepreter intp, StackObject* esp, IList<object> mStack, CLRMethod method, bool isNewObj)
        {
            AppDomain domain = intp.AppDomain;
            StackObject* retPtr = ILIntepreter.Minus(esp, 1);
            StackObject* argPtr = ILIntepreter.Minus(esp, 1);
            MsgFashion3DSlotExtPropReq msgObject = (MsgFashion3DSlotExtPropReq)Extensions.CheckCLRTypes(typeof(MsgFashion3DSlotExtPropReq), StackObject.ToObject(argPtr, domain, mStack));
            // The argument slot is released here so that PushObject can take over the same
            // position for the byte array.
            intp.Free(argPtr);
            byte[] result = DataHelper.ObjectToBytes<MsgFashion3DSlotExtPropReq>(msgObject);
            return ILIntepreter.PushObject(retPtr, mStack, result, false);
        }

        /// <summary>
        /// 结构体转换到字节
        /// </summary>
        private static unsafe StackObject* ObjectToBytes_29(ILIntepreter intp, StackObject* esp, IList<object> mStack, CLRMethod method, bool isNewObj)
        {
            AppDomain domain = intp.AppDomain;
            StackObject* retPtr = ILIntepreter.Minus(esp, 1);
            StackObject* argPtr = ILIntepreter.Minus(esp, 1);
            // An argument that is not a MsgFashion3dSavePinchDataReq fails at this cast, before
            // any slot is freed or written.
            MsgFashion3dSavePinchDataReq msgObject = (MsgFashion3dSavePinchDataReq)Extensions.CheckCLRTypes(typeof(MsgFashion3dSavePinchDataReq), StackObject.ToObject(argPtr, domain, mStack));
            intp.Free(argPtr);
            byte[] result = DataHelper.ObjectToBytes<MsgFashion3dSavePinchDataReq>(msgObject);
            return ILIntepreter.PushObject(retPtr, mStack, result, false);
        }

        /// <summary>
        /// 结构体转换到字节
        /// </summary>
        private static unsafe StackObject* ObjectToBytes_30(ILIntepreter intp, StackObject* esp, IList<object> mStack, CLRMethod method, bool isNewObj)
        {
            AppDomain domain = intp.AppDomain;
            StackObject* retPtr = ILIntepreter.Minus(esp, 1);
            StackObject* argPtr = ILIntepreter.Minus(esp, 1);
            // The value is taken from the top argument slot, which is the only argument for this
            // conversion.
            MsgFashion3dColorReq msgObject = (MsgFashion3dColorReq)Extensions.CheckCLRTypes(typeof(MsgFashion3dColorReq), StackObject.ToObject(argPtr, domain, mStack));
            intp.Free(argPtr);
            byte[] result = DataHelper.ObjectToBytes<MsgFashion3dColorReq>(msgObject);
            // After this push the caller finds the encoded bytes exactly where it placed the
            // message.
            return ILIntepreter.PushObject(retPtr, mStack, result, false);
        }

        /// <summary>
        /// 结构体转换到字节
        /// </summary>
        private static unsafe StackObject* ObjectToBytes_31(ILIntepreter intp, StackObject* esp, IList<object> mStack, CLRMethod method, bool isNewObj)
        {
            AppDomain domain = intp.AppDomain;
            StackObject* retPtr = ILIntepreter.Minus(esp, 1);
            StackObject* argPtr = ILIntepreter.Minus(esp, 1);
            // The same extraction as the other encoders, with the cast targeting
            // MsgFashion3dSuitColorReq.
            MsgFashion3dSuitColorReq msgObject = (MsgFashion3dSuitColorReq)Extensions.CheckCLRTypes(typeof(MsgFashion3dSuitColorReq), StackObject.ToObject(argPtr, domain, mStack));
            intp.Free(argPtr);
            byte[] result = DataHelper.ObjectToBytes<MsgFashion3dSuitColorReq>(msgObject);
            return ILIntepreter.PushObject(retPtr, mStack, result, false);
        }

        /// <summary>
        /// 结构体转换到字节
        /// </summary>
        private static unsafe StackObject* ObjectToBytes_32(ILIntepreter intp, StackObject* esp, IList<object> mStack, CLRMethod method, bool isNewObj)
        {
            AppDomain domain = intp.AppDomain;
            StackObject* retPtr = ILIntepreter.Minus(esp, 1);
            StackObject* argPtr = ILIntepreter.Minus(esp, 1);
            // MsgFashion3dOtherRoleReq is read from the slot at esp minus one and cast. Its
            // encoding follows after the slot is freed.
            MsgFashion3dOtherRoleReq msgObject = (MsgFashion3dOtherRoleReq)Extensions.CheckCLRTypes(typeof(MsgFashion3dOtherRoleReq), StackObject.ToObject(argPtr, domain, mStack));
            intp.Free(argPtr);
            byte[] result = DataHelper.ObjectToBytes<MsgFashion3dOtherRoleReq>(msgObject);
            return ILIntepreter.PushObject(retPtr, mStack, result, false);
        }

        /// <summary>
        /// 结构体转换到字节
        /// </summary>
        private static unsafe StackObject* ObjectToBytes_33(ILIntepreter intp, StackObject* esp, IList<object> mStack, CLRMethod method, bool isNewObj)
        {
            AppDomain domain = intp.AppDomain;
            StackObject* retPtr = ILIntepreter.Minus(esp, 1);
            StackObject* argPtr = ILIntepreter.Minus(esp, 1);
            MsgFashion3DSendReq msgObject = (MsgFashion3DSendReq)Extensions.CheckCLRTypes(typeof(MsgFashion3DSendReq), StackObject.ToObject(argPtr, domain, mStack));
            intp.Free(argPtr);
            // The type argument selects which message layout ObjectToBytes serializes.
            byte[] result = DataHelper.ObjectToBytes<MsgFashion3DSendReq>(msgObject);
            return ILIntepreter.PushObject(retPtr, mStack, result, false);
        }

        /// <summary>
        /// 结构体转换到字节
        /// </summary>
        private static unsafe StackObject* ObjectToBytes_34(ILIntepreter intp, StackObject* esp, IList<object> mStack, CLRMethod method, bool isNewObj)
        {
            AppDomain domain = intp.AppDomain;
            StackObject* retPtr = ILIntepreter.Minus(esp, 1);
            StackObject* argPtr = ILIntepreter.Minus(esp, 1);
            // The read, cast, free and encode order matches every other encoder here. Keep that
            // order when adding new message types.
            MsgFashion3DUnLockPropSlotReq msgObject = (MsgFashion3DUnLockPropSlotReq)Extensions.CheckCLRTypes(typeof(MsgFashion3DUnLockPropSlotReq), StackObject.ToObject(argPtr, domain, mStack));
            intp.Free(argPtr);
            byte[] result = DataHelper.ObjectToBytes<MsgFashion3DUnLockPropSlotReq>(msgObject);
            return ILIntepreter.PushObject(retPtr, mStack, result, false);
        }

        /// <summary>
        /// 结构体转换到字节
        /// </summary>
        private static unsafe StackObject* ObjectToBytes_35(ILIntepreter intp, StackObject* esp, IList<object> mStack, CLRMethod method, bool isNewObj)
        {
            AppDomain domain = intp.AppDomain;
            StackObject* retPtr = ILIntepreter.Minus(esp, 1);
            StackObject* argPtr = ILIntepreter.Minus(esp, 1);
            // CSFashion3DSelectSuit is handled the same way as the Msg-prefixed types. The name
            // prefix does not change how its stack slots are used.
            CSFashion3DSelectSuit msgObject = (CSFashion3DSelectSuit)Extensions.CheckCLRTypes(typeof(CSFashion3DSelectSuit), StackObject.ToObject(argPtr, domain, mStack));
            intp.Free(argPtr);
            byte[] result = DataHelper.ObjectToBytes<CSFashion3DSelectSuit>(msgObject);
            return ILIntepreter.PushObject(retPtr, mStack, result, false);
        }

        /// <summary>
        /// 结构体转换到字节
        /// </summary>
        private static unsafe StackObject* ObjectToBytes_36(ILIntepreter intp, StackObject* esp, IList<object> mStack, CLRMethod method, bool isNewObj)
        {
            AppDomain domain = intp.AppDomain;
            StackObject* retPtr = ILIntepreter.Minus(esp, 1);
            StackObject* argPtr = ILIntepreter.Minus(esp, 1);
            // The slot at esp minus one holds the CSFashion3DAddStart argument and later the
            // resulting array.
            CSFashion3DAddStart msgObject = (CSFashion3DAddStart)Extensions.CheckCLRTypes(typeof(CSFashion3DAddStart), StackObject.ToObject(argPtr, domain, mStack));
            intp.Free(argPtr);
            byte[] result = DataHelper.ObjectToBytes<CSFashion3DAddStart>(msgObject);
            return ILIntepreter.PushObject(retPtr, mStack, result, false);
        }

        /// <summary>
        /// 结构体转换到字节
        /// </summary>
        private static unsafe StackObject* ObjectToBytes_37(ILIntepreter intp, StackObject* esp, IList<object> mStack, CLRMethod method, bool isNewObj)
        {
            AppDomain domain = intp.AppDomain;
            StackObject* retPtr = ILIntepreter.Minus(esp, 1);
            StackObject* argPtr = ILIntepreter.Minus(esp, 1);
            // A null argument survives the cast as null, and what ObjectToBytes returns for it is
            // decided there.
            CSSetFashionAwakeShow msgObject = (CSSetFashionAwakeShow)Extensions.CheckCLRTypes(typeof(CSSetFashionAwakeShow), StackObject.ToObject(argPtr, domain, mStack));
            intp.Free(argPtr);
            byte[] result = DataHelper.ObjectToBytes<CSSetFashionAwakeShow>(msgObject);
            return ILIntepreter.PushObject(retPtr, mStack, result, false);
        }

        /// <summary>
        /// 结构体转换到字节
        /// </summary>
        private static unsafe StackObject* ObjectToBytes_38(ILIntepreter intp, StackObject* esp, IList<object> mStack, CLRMethod method, bool isNewObj)
        {
            AppDomain domain = intp.AppDomain;
            StackObject* retPtr = ILIntepreter.Minus(esp, 1);
            StackObject* argPtr = ILIntepreter.Minus(esp, 1);
            // The argument is extracted before the free on the next line, because freeing first
            // would drop the reference this cast depends on.
            CSSetFashionEffectShow msgObject = (CSSetFashionEffectShow)Extensions.CheckCLRTypes(typeof(CSSetFashionEffectShow), StackObject.ToObject(argPtr, domain, mStack));
            intp.Free(argPtr);
            byte[] result = DataHelper.ObjectToBytes<CSSetFashionEffectShow>(msgObject);
            return ILIntepreter.PushObject(retPtr, mStack, result, false);
        }

        /// <summary>
        /// 结构体转换到字节
        /// </summary>
        private static unsafe StackObject* ObjectToBytes_39(ILIntepreter intp, StackObject* esp, IList<object> mStack, CLRMethod method, bool isNewObj)
        {
            AppDomain domain = intp.AppDomain;
            StackObject* retPtr = ILIntepreter.Minus(esp, 1);
            StackObject* argPtr = ILIntepreter.Minus(esp, 1);
            CSFashion3DItemResolve msgObject = (CSFashion3DItemResolve)Extensions.CheckCLRTypes(typeof(CSFashion3DItemResolve), StackObject.ToObject(argPtr, domain, mStack));
            intp.Free(argPtr);
            // Each encoder passes its message directly to the shared DataHelper routine. No state
            // is kept between calls.
            byte[] result = DataHelper.ObjectToBytes<CSFashion3DItemResolve>(msgObject);
            return ILIntepreter.PushObject(retPtr, mStack, result, false);
        }

        /// <summary>
        /// 结构体转换到字节
        /// </summary>
        private static unsafe StackObject* ObjectToBytes_40(ILIntepreter intp, StackObject* esp, IList<object> mStack, CLRMethod method, bool isNewObj)
        {
            AppDomain domain = intp.AppDomain;
            StackObject* retPtr = ILIntepreter.Minus(esp, 1);
            StackObject* argPtr = ILIntepreter.Minus(esp, 1);
            // The cast is to CSFashion3DSplit, matching the type argument of the ObjectToBytes
            // call two lines below.
            CSFashion3DSplit msgObject = (CSFashion3DSplit)Extensions.CheckCLRTypes(typeof(CSFashion3DSplit), StackObject.ToObject(argPtr, domain, mStack));
            intp.Free(argPtr);
            byte[] result = DataHelper.ObjectToBytes<CSFashion3DSplit>(msgObject);
            return ILIntepreter.PushObject(retPtr, mStack, result, false);
        }

        /// <summary>
        /// 结构体转换到字节
        /// </summary>
        private static unsafe StackObject* ObjectToBytes_41(ILIntepreter intp, StackObject* esp, IList<object> mStack, CLRMethod method, bool isNewObj)
        {
            AppDomain domain = intp.AppDomain;
            StackObject* retPtr = ILIntepreter.Minus(esp, 1);
            StackObject* argPtr = ILIntepreter.Minus(esp, 1);
            // MsgMActivityReq is taken from the single argument slot, which the result will reuse.
            MsgMActivityReq msgObject = (MsgMActivityReq)Extensions.CheckCLRTypes(typeof(MsgMActivityReq), StackObject.ToObject(argPtr, domain, mStack));
            intp.Free(argPtr);
            byte[] result = DataHelper.ObjectToBytes<MsgMActivityReq>(msgObject);
            return ILIntepreter.PushObject(retPtr, mStack, result, false);
        }

        /// <summary>
        /// 结构体转换到字节
        /// </summary>
        private static unsafe StackObject* ObjectToBytes_42(ILIntepreter intp, StackObject* esp, IList<object> mStack, CLRMethod method, bool isNewObj)
        {
            AppDomain domain = intp.AppDomain;
            StackObject* retPtr = ILIntepreter.Minus(esp, 1);
            StackObject* argPtr = ILIntepreter.Minus(esp, 1);
            MsgMActivityAwardReq msgObject = (MsgMActivityAwardReq)Extensions.CheckCLRTypes(typeof(MsgMActivityAwardReq), StackObject.ToObject(argPtr, domain, mStack));
            intp.Free(argPtr);
            // The award request is encoded with its own closed generic instance of ObjectToBytes.
            byte[] result = DataHelper.ObjectToBytes<MsgMActivityAwardReq>(msgObject);
            return ILIntepreter.PushObject(retPtr, mStack, result, false);
        }

        /// <summary>
        /// 结构体转换到字节
        /// </summary>
        private static unsafe StackObject* ObjectToBytes_43(ILIntepreter intp, StackObject* esp, IList<object> mStack, CLRMethod method, bool isNewObj)
        {
            AppDomain domain = intp.AppDomain;
            StackObject* retPtr = ILIntepreter.Minus(esp, 1);
            StackObject* argPtr = ILIntepreter.Minus(esp, 1);
            // Same slot handling as the other single-argument encoders, here for CSSendEquipShow.
            CSSendEquipShow msgObject = (CSSendEquipShow)Extensions.CheckCLRTypes(typeof(CSSendEquipShow), StackObject.ToObject(argPtr, domain, mStack));
            intp.Free(argPtr);
            byte[] result = DataHelper.ObjectToBytes<CSSendEquipShow>(msgObject);
            return ILIntepreter.PushObject(retPtr, mStack, result, false);
        }

        /// <summary>
        /// 结构体转换到字节
        /// </summary>
        private static unsafe StackObject* ObjectToBytes_44(ILIntepreter intp, StackObject* esp, IList<object> mStack, CLRMethod method, bool isNewObj)
        {
            AppDomain domain = intp.AppDomain;
            StackObject* retPtr = ILIntepreter.Minus(esp, 1);
            StackObject* argPtr = ILIntepreter.Minus(esp, 1);
            // An object of another type in this slot raises InvalidCastException at this cast.
            CSSuitActive msgObject = (CSSuitActive)Extensions.CheckCLRTypes(typeof(CSSuitActive), StackObject.ToObject(argPtr, domain, mStack));
            intp.Free(argPtr);
            byte[] result = DataHelper.ObjectToBytes<CSSuitActive>(msgObject);
            return ILIntepreter.PushObject(retPtr, mStack, result, false);
        }

        /// <summary>
        /// 结构体转换到字节
        /// </summary>
        private static unsafe StackObject* ObjectToBytes_45(ILIntepreter intp, StackObject* esp, IList<object> mStack, CLRMethod method, bool isNewObj)
        {
            AppDomain domain = intp.AppDomain;
            StackObject* retPtr = ILIntepreter.Minus(esp, 1);
            StackObject* argPtr = ILIntepreter.Minus(esp, 1);
            // The fully qualified name is spelled out in the typeof, the cast and the generic
            // argument alike, and all three must name the same type.
            AldaRix.GameLogic.CSHandChoicePack msgObject = (AldaRix.GameLogic.CSHandChoicePack)Extensions.CheckCLRTypes(typeof(AldaRix.GameLogic.CSHandChoicePack), StackObject.ToObject(argPtr, domain, mStack));
            intp.Free(argPtr);
            byte[] result = DataHelper.ObjectToBytes<AldaRix.GameLogic.CSHandChoicePack>(msgObject);
            return ILIntepreter.PushObject(retPtr, mStack, result, false);
        }

        /// <summary>
        /// 结构体转换到字节
        /// </summary>
        private static unsafe StackObject* ObjectToBytes_46(ILIntepreter intp, StackObject* esp, IList<object> mStack, CLRMethod method, bool isNewObj)
        {
            AppDomain domain = intp.AppDomain;
            StackObject* retPtr = ILIntepreter.Minus(esp, 1);
            StackObject* argPtr = ILIntepreter.Minus(esp, 1);
            // CSGetAchievementParentTabInfo follows the same steps: read from esp minus one, cast,
            // free, encode.
            CSGetAchievementParentTabInfo msgObject = (CSGetAchievementParentTabInfo)Extensions.CheckCLRTypes(typeof(CSGetAchievementParentTabInfo), StackObject.ToObject(argPtr, domain, mStack));
            intp.Free(argPtr);
            byte[] result = DataHelper.ObjectToBytes<CSGetAchievementParentTabInfo>(msgObject);
            // The result replaces the argument in place, leaving the interpreter's stack height
            // the same as before the call.
            return ILIntepreter.PushObject(retPtr, mStack, result, false);
        }
    }
}
