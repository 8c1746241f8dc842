/*
 * Lets interpreted script code read and write the four public fields of the
 * MsgFashion3DUnLockPropSlotRsp message directly on the host object. Register looks each field up
 * by name and gives the AppDomain two kinds of accessor for it. One is a boxed get/set pair that
 * works on plain object values. The other is a CopyToStack/AssignFromStack pair that moves the
 * value straight between the field and an interpreter stack slot. The two int fields travel inline
 * in the slot, while the slot-type info object and the id list go through the interpreter's
 * managed object list. No accessor keeps state between calls.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_MsgFashion3DUnLockPropSlotRsp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Because of DeclaredOnly, a field inherited from a base class is not found here.
            // GetField returns null for any name that doesn't match a public field declared on
            // this type.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;

            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.MsgFashion3DUnLockPropSlotRsp);
            // Each field gets the same three registrations. The numeric suffix on the accessor
            // names ties every get, set, copy and assign method to its field in registration
            // order.
            field = type.GetField("OperCode", flag);
            app.RegisterCLRFieldGetter(field, get_OperCode_0);
            app.RegisterCLRFieldSetter(field, set_OperCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_OperCode_0, AssignFromStack_OperCode_0);
            field = type.GetField("SlotType", flag);
            app.RegisterCLRFieldGetter(field, get_SlotType_1);
            app.RegisterCLRFieldSetter(field, set_SlotType_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_SlotType_1, AssignFromStack_SlotType_1);
            field = type.GetField("MsgSlotTypeInfo", flag);
            app.RegisterCLRFieldGetter(field, get_MsgSlotTypeInfo_2);
            app.RegisterCLRFieldSetter(field, set_MsgSlotTypeInfo_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_MsgSlotTypeInfo_2, AssignFromStack_MsgSlotTypeInfo_2);
            field = type.GetField("SlotIds", flag);
            app.RegisterCLRFieldGetter(field, get_SlotIds_3);
            app.RegisterCLRFieldSetter(field, set_SlotIds_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_SlotIds_3, AssignFromStack_SlotIds_3);


        }



        static object get_OperCode_0(ref object o)
        {
            return ((Server.Data.MsgFashion3DUnLockPropSlotRsp)o).OperCode;
        }
        /// <summary>
        /// Writes the int into the slot at __ret and tags it as Integer, so the interpreter reads
        /// Value as the number. It returns the next free slot, so the stack grows by exactly one.
        /// </summary>
        static StackObject* CopyToStack_OperCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashion3DUnLockPropSlotRsp)o).OperCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Unboxes v, so v must be a boxed int: a boxed long or a null throws instead of
        /// converting.
        /// </summary>
        static void set_OperCode_0(ref object o, object v)
        {
            ((Server.Data.MsgFashion3DUnLockPropSlotRsp)o).OperCode = (System.Int32)v;
        }
        /// <summary>
        /// Reads the int stored inline in the slot with no type check. The pointer is returned
        /// unchanged, so this method consumes no slot itself.
        /// </summary>
        static StackObject* AssignFromStack_OperCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @OperCode = ptr_of_this_method->Value;
            ((Server.Data.MsgFashion3DUnLockPropSlotRsp)o).OperCode = @OperCode;
            return ptr_of_this_method;
        }
        static object get_SlotType_1(ref object o)
        {
            return ((Server.Data.MsgFashion3DUnLockPropSlotRsp)o).SlotType;
        }
        static StackObject* CopyToStack_SlotType_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashion3DUnLockPropSlotRsp)o).SlotType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_SlotType_1(ref object o, object v)
        {
            ((Server.Data.MsgFashion3DUnLockPropSlotRsp)o).SlotType = (System.Int32)v;
        }
        static StackObject* AssignFromStack_SlotType_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @SlotType = ptr_of_this_method->Value;
            ((Server.Data.MsgFashion3DUnLockPropSlotRsp)o).SlotType = @SlotType;
            return ptr_of_this_method;
        }
        static object get_MsgSlotTypeInfo_2(ref object o)
        {
            return ((Server.Data.MsgFashion3DUnLockPropSlotRsp)o).MsgSlotTypeInfo;
        }
        /// <summary>
        /// A reference field cannot live inline in a slot, so PushObject stores it in __mStack,
        /// writes its position into the slot and returns the slot after it.
        /// </summary>
        static StackObject* CopyToStack_MsgSlotTypeInfo_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashion3DUnLockPropSlotRsp)o).MsgSlotTypeInfo;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_MsgSlotTypeInfo_2(ref object o, object v)
        {
            ((Server.Data.MsgFashion3DUnLockPropSlotRsp)o).MsgSlotTypeInfo = (Server.Data.MsgFashion3DPropSlotTypeInfo)v;
        }
        /// <summary>
        /// ToObject fetches the object the slot refers to, and CheckCLRTypes reconciles it with the
        /// declared CLR type before the cast. A value of an unrelated type fails at the cast
        /// instead of being stored.
        /// </summary>
        static StackObject* AssignFromStack_MsgSlotTypeInfo_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            Server.Data.MsgFashion3DPropSlotTypeInfo @MsgSlotTypeInfo = (Server.Data.MsgFashion3DPropSlotTypeInfo)typeof(Server.Data.MsgFashion3DPropSlotTypeInfo).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((Server.Data.MsgFashion3DUnLockPropSlotRsp)o).MsgSlotTypeInfo = @MsgSlotTypeInfo;
            return ptr_of_this_method;
        }
        static object get_SlotIds_3(ref object o)
        {
            return ((Server.Data.MsgFashion3DUnLockPropSlotRsp)o).SlotIds;
        }
        static StackObject* CopyToStack_SlotIds_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashion3DUnLockPropSlotRsp)o).SlotIds;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// The cast lets null through, so the id list can be set to null; any other object that is
        /// not a List&lt;int&gt; throws InvalidCastException.
        /// </summary>
        static void set_SlotIds_3(ref object o, object v)
        {
            ((Server.Data.MsgFashion3DUnLockPropSlotRsp)o).SlotIds = (System.Collections.Generic.List<System.Int32>)v;
        }
        /// <summary>
        /// Uses the same resolve, check and cast sequence as the slot-type info, with
        /// List&lt;int&gt; as the target type.
        /// </summary>
        static StackObject* AssignFromStack_SlotIds_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<System.Int32> @SlotIds = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((Server.Data.MsgFashion3DUnLockPropSlotRsp)o).SlotIds = @SlotIds;
            return ptr_of_this_method;
        }
    }
}
