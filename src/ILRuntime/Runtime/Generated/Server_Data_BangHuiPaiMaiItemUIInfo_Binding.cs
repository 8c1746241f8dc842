/*
 * Exposes the twelve public fields of Server.Data.BangHuiPaiMaiItemUIInfo to ILRuntime script
 * code, so scripts can read and write them on host objects. Register looks up each field by name
 * and gives the app domain four delegates per field: a getter and a setter that pass boxed
 * objects, and a CopyToStack/AssignFromStack pair that moves the value between the field and an
 * interpreter stack slot. The stack code takes three shapes. The six Int32 fields read or write
 * the slot's Value directly. The five Int64 fields go through PushObject, and through ToObject
 * with CheckCLRTypes. The GoodsData field takes the object path and checks for a cross-binding
 * adaptor. Register must run on the app domain before these delegates can be used for field
 * access.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_BangHuiPaiMaiItemUIInfo_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to fields declared on BangHuiPaiMaiItemUIInfo itself,
            // so a public field inherited from a base type is not found by these names. Instance
            // and Static together let either kind match, and Public excludes non-public fields.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.BangHuiPaiMaiItemUIInfo);
            // The one field variable is reused for every lookup, so each group of three register
            // calls must come after its own GetField. The numeric suffix on each delegate name (_0
            // to _11) pairs the four delegates that belong to one field.
            field = type.GetField("GoodId", flag);
            app.RegisterCLRFieldGetter(field, get_GoodId_0);
            app.RegisterCLRFieldSetter(field, set_GoodId_0);
            // The stack pair is registered apart from the getter and setter. Those two trade boxed
            // values, while CopyToStack and AssignFromStack work on raw StackObject slots and the
            // interpreter's managed object list.
            app.RegisterCLRFieldBinding(field, CopyToStack_GoodId_0, AssignFromStack_GoodId_0);
            field = type.GetField("State", flag);
            app.RegisterCLRFieldGetter(field, get_State_1);
            app.RegisterCLRFieldSetter(field, set_State_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_State_1, AssignFromStack_State_1);
            field = type.GetField("RoleID", flag);
            app.RegisterCLRFieldGetter(field, get_RoleID_2);
            app.RegisterCLRFieldSetter(field, set_RoleID_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleID_2, AssignFromStack_RoleID_2);
            field = type.GetField("ID", flag);
            app.RegisterCLRFieldGetter(field, get_ID_3);
            app.RegisterCLRFieldSetter(field, set_ID_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_ID_3, AssignFromStack_ID_3);
            field = type.GetField("BHID", flag);
            app.RegisterCLRFieldGetter(field, get_BHID_4);
            app.RegisterCLRFieldSetter(field, set_BHID_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_BHID_4, AssignFromStack_BHID_4);
            field = type.GetField("BuyPrice", flag);
            app.RegisterCLRFieldGetter(field, get_BuyPrice_5);
            app.RegisterCLRFieldSetter(field, set_BuyPrice_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_BuyPrice_5, AssignFromStack_BuyPrice_5);
            field = type.GetField("Goods", flag);
            app.RegisterCLRFieldGetter(field, get_Goods_6);
            app.RegisterCLRFieldSetter(field, set_Goods_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_Goods_6, AssignFromStack_Goods_6);
            field = type.GetField("ReadyEndTime", flag);
            app.RegisterCLRFieldGetter(field, get_ReadyEndTime_7);
            app.RegisterCLRFieldSetter(field, set_ReadyEndTime_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_ReadyEndTime_7, AssignFromStack_ReadyEndTime_7);
            field = type.GetField("EndTime", flag);
            app.RegisterCLRFieldGetter(field, get_EndTime_8);
            app.RegisterCLRFieldSetter(field, set_EndTime_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_EndTime_8, AssignFromStack_EndTime_8);
            field = type.GetField("CurPrice", flag);
            app.RegisterCLRFieldGetter(field, get_CurPrice_9);
            app.RegisterCLRFieldSetter(field, set_CurPrice_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_CurPrice_9, AssignFromStack_CurPrice_9);
            field = type.GetField("MyPrice", flag);
            app.RegisterCLRFieldGetter(field, get_MyPrice_10);
            app.RegisterCLRFieldSetter(field, set_MyPrice_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_MyPrice_10, AssignFromStack_MyPrice_10);
            field = type.GetField("StartPrice", flag);
            app.RegisterCLRFieldGetter(field, get_StartPrice_11);
            app.RegisterCLRFieldSetter(field, set_StartPrice_11);
            app.RegisterCLRFieldBinding(field, CopyToStack_StartPrice_11, AssignFromStack_StartPrice_11);
        }
        /// <summary>
        /// Casts o to the host type and returns GoodId boxed as object. If o refers to any other
        /// type, the cast throws InvalidCastException.
        /// </summary>
        static object get_GoodId_0(ref object o)
        {
            return ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).GoodId;
        }
        /// <summary>
        /// Writes GoodId into the slot at __ret and returns the next slot, so a following push
        /// lands just past it. For example, GoodId 5 leaves __ret tagged Integer with Value 5, and
        /// the result is __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_GoodId_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).GoodId;
            // The type tag is set as well as the value so that the slot reads as an Int32;
            // otherwise the slot's earlier tag would remain.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Unboxes v straight to Int32, so v must be a boxed Int32 exactly. A boxed long or short
        /// throws InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        static void set_GoodId_0(ref object o, object v)
        {
            ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).GoodId = (System.Int32)v;
        }
        /// <summary>
        /// Reads the slot's Value as an Int32 without checking its ObjectType tag and stores it in
        /// GoodId. It returns ptr_of_this_method unmoved, so this method never advances or pops the
        /// stack.
        /// </summary>
        static StackObject* AssignFromStack_GoodId_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @GoodId = ptr_of_this_method->Value;
            ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).GoodId = @GoodId;
            return ptr_of_this_method;
        }
        static object get_State_1(ref object o)
        {
            return ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).State;
        }
        /// <summary>
        /// State uses the same direct Integer slot write as GoodId; State 2 leaves Value 2 at
        /// __ret.
        /// </summary>
        static StackObject* CopyToStack_State_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).State;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_State_1(ref object o, object v)
        {
            ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).State = (System.Int32)v;
        }
        /// <summary>
        /// As with GoodId, the slot's Value is taken as-is and the pointer is returned unchanged.
        /// </summary>
        static StackObject* AssignFromStack_State_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @State = ptr_of_this_method->Value;
            ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).State = @State;
            return ptr_of_this_method;
        }
        /// <summary>
        /// RoleID is an Int64, so this getter returns a boxed long, and callers must unbox it to
        /// long rather than int.
        /// </summary>
        static object get_RoleID_2(ref object o)
        {
            return ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).RoleID;
        }
        /// <summary>
        /// v must be a boxed Int64. A boxed Int32 throws InvalidCastException here even though its
        /// value would fit.
        /// </summary>
        static void set_RoleID_2(ref object o, object v)
        {
            ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).RoleID = (System.Int64)v;
        }
        /// <summary>
        /// ID, BHID, ReadyEndTime and EndTime follow RoleID's Int64 pattern for both the boxed
        /// getter and the exact-unbox setter.
        /// </summary>
        static object get_ID_3(ref object o)
        {
            return ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).ID;
        }
        static void set_ID_3(ref object o, object v)
        {
            ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).ID = (System.Int64)v;
        }
        static object get_BHID_4(ref object o)
        {
            return ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).BHID;
        }
        static void set_BHID_4(ref object o, object v)
        {
            ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).BHID = (System.Int64)v;
        }
        static object get_BuyPrice_5(ref object o)
        {
            return ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).BuyPrice;
        }
        /// <summary>
        /// BuyPrice is one of the Int32 fields and uses GoodId's direct slot layout in both stack
        /// methods.
        /// </summary>
        static StackObject* CopyToStack_BuyPrice_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).BuyPrice;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_BuyPrice_5(ref object o, object v)
        {
            ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).BuyPrice = (System.Int32)v;
        }
        static StackObject* AssignFromStack_BuyPrice_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @BuyPrice = ptr_of_this_method->Value;
            ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).BuyPrice = @BuyPrice;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Returns the GoodsData reference itself, which may be null. No copy of the object is
        /// made.
        /// </summary>
        static object get_Goods_6(ref object o)
        {
            return ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).Goods;
        }
        /// <summary>
        /// Pushes the GoodsData reference through PushObject together with __mStack and returns the
        /// new stack position that PushObject reports.
        /// </summary>
        static StackObject* CopyToStack_Goods_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).Goods;
            object obj_result_of_this_method = result_of_this_method;
            // When the stored object is a CrossBindingAdaptorType, its ILInstance is pushed
            // instead of the adaptor, so script code gets back the interpreted instance rather
            // than the host-side wrapper. Any other value, null included, takes the plain push
            // below.
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance, isBox: false);
            }
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, isBox: false);
        }
        /// <summary>
        /// A null v is stored as null. A v that is not a GoodsData, or a type derived from it,
        /// throws InvalidCastException.
        /// </summary>
        static void set_Goods_6(ref object o, object v)
        {
            ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).Goods = (global::Server.Data.GoodsData)v;
        }
        static StackObject* AssignFromStack_Goods_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Converts the slot to an object with StackObject.ToObject, passes it through
            // CheckCLRTypes against GoodsData, then casts. If the result is neither null nor a
            // GoodsData, the cast throws InvalidCastException.
            global::Server.Data.GoodsData @Goods = (global::Server.Data.GoodsData)typeof(global::Server.Data.GoodsData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).Goods = @Goods;
            return ptr_of_this_method;
        }
        static object get_ReadyEndTime_7(ref object o)
        {
            return ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).ReadyEndTime;
        }
        static void set_ReadyEndTime_7(ref object o, object v)
        {
            ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).ReadyEndTime = (System.Int64)v;
        }
        static object get_EndTime_8(ref object o)
        {
            return ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).EndTime;
        }
        static void set_EndTime_8(ref object o, object v)
        {
            ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).EndTime = (System.Int64)v;
        }
        static object get_CurPrice_9(ref object o)
        {
            return ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).CurPrice;
        }
        /// <summary>
        /// CurPrice, MyPrice and StartPrice are Int32 fields too, and they share GoodId's slot
        /// handling.
        /// </summary>
        static StackObject* CopyToStack_CurPrice_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).CurPrice;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_CurPrice_9(ref object o, object v)
        {
            ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).CurPrice = (System.Int32)v;
        }
        static StackObject* AssignFromStack_CurPrice_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @CurPrice = ptr_of_this_method->Value;
            ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).CurPrice = @CurPrice;
            return ptr_of_this_method;
        }
        static object get_MyPrice_10(ref object o)
        {
            return ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).MyPrice;
        }
        static StackObject* CopyToStack_MyPrice_10(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).MyPrice;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_MyPrice_10(ref object o, object v)
        {
            ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).MyPrice = (System.Int32)v;
        }
        /// <summary>
        /// MyPrice is written with no range check: any Int32 on the slot, negative or zero
        /// included, is stored.
        /// </summary>
        static StackObject* AssignFromStack_MyPrice_10(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @MyPrice = ptr_of_this_method->Value;
            ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).MyPrice = @MyPrice;
            return ptr_of_this_method;
        }
        static object get_StartPrice_11(ref object o)
        {
            return ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).StartPrice;
        }
        static StackObject* CopyToStack_StartPrice_11(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).StartPrice;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_StartPrice_11(ref object o, object v)
        {
            ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).StartPrice = (System.Int32)v;
        }
        /// <summary>
        /// StartPrice likewise accepts whatever Int32 the slot holds and leaves the stack pointer
        /// where it was.
        /// </summary>
        static StackObject* AssignFromStack_StartPrice_11(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @StartPrice = ptr_of_this_method->Value;
            ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).StartPrice = @StartPrice;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Int64 fields are pushed through PushObject rather than by a direct slot write. The long
        /// is boxed when it is passed in as object, and whatever stack position PushObject returns
        /// is handed back.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_RoleID_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).RoleID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Reads the slot back into RoleID through the object path and returns the slot pointer
        /// unchanged.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_RoleID_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // StackObject.ToObject turns the slot into an object, CheckCLRTypes converts it for
            // typeof(long), and then it is unboxed. If the result is not a boxed long, the (long)
            // cast throws InvalidCastException.
            long @RoleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).RoleID = @RoleID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// ID is pushed exactly as RoleID is.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_ID_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).ID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_ID_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @ID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).ID = @ID;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_BHID_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).BHID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// BHID goes through the same conversion as RoleID. A slot that holds an Int32 depends on
        /// CheckCLRTypes turning it into a long before the unbox.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_BHID_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @BHID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).BHID = @BHID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// ReadyEndTime and EndTime are longs pushed through PushObject like the other Int64
        /// fields.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_ReadyEndTime_7(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).ReadyEndTime;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_ReadyEndTime_7(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @ReadyEndTime = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).ReadyEndTime = @ReadyEndTime;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_EndTime_8(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).EndTime;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// EndTime is assigned without being compared to ReadyEndTime, and nothing here keeps the
        /// two in any order.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_EndTime_8(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @EndTime = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.BangHuiPaiMaiItemUIInfo)o).EndTime = @EndTime;
            return ptr_of_this_method;
        }
    }
}
