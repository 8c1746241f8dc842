/*
 * Exposes the fields of MsgFashion3DSuitEquipRsp to ILRuntime-interpreted code, so reads and
 * writes run through typed code instead of reflection. Register looks up each of the four fields
 * and gives the runtime two pairs of delegates per field. One pair is a boxed getter and setter
 * that pass values as object. The other pair copies and assigns values through the interpreter's
 * StackObject slots. Int fields travel as values inside the slot, while list fields sit in the
 * managed object list and are referenced from the slot. No constructor redirection is registered
 * for this type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_MsgFashion3DSuitEquipRsp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits each GetField lookup to fields declared on
            // MsgFashion3DSuitEquipRsp itself, so inherited fields are not found. Public leaves
            // out non-public fields.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.MsgFashion3DSuitEquipRsp);

            // The field variable is reused, so each group of three registrations must stay right
            // after its own GetField call. The numeric suffix on each helper, 0 to 3, follows this
            // order.
            field = type.GetField("OperCode", flag);
            app.RegisterCLRFieldGetter(field, get_OperCode_0);
            app.RegisterCLRFieldSetter(field, set_OperCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_OperCode_0, AssignFromStack_OperCode_0);
            field = type.GetField("F3dList", flag);
            app.RegisterCLRFieldGetter(field, get_F3dList_1);
            app.RegisterCLRFieldSetter(field, set_F3dList_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_F3dList_1, AssignFromStack_F3dList_1);
            field = type.GetField("F3dSlotList", flag);
            app.RegisterCLRFieldGetter(field, get_F3dSlotList_2);
            app.RegisterCLRFieldSetter(field, set_F3dSlotList_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_F3dSlotList_2, AssignFromStack_F3dSlotList_2);
            field = type.GetField("EquipType", flag);
            app.RegisterCLRFieldGetter(field, get_EquipType_3);
            app.RegisterCLRFieldSetter(field, set_EquipType_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_EquipType_3, AssignFromStack_EquipType_3);


        }



        static object get_OperCode_0(ref object o)
        {
            return ((global::Server.Data.MsgFashion3DSuitEquipRsp)o).OperCode;
        }

        /// <summary>
        /// Pushes OperCode as a primitive. The slot at __ret gets the Integer tag and the int
        /// value, and the returned __ret + 1 is the new stack top, one slot higher.
        /// </summary>
        static StackObject* CopyToStack_OperCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgFashion3DSuitEquipRsp)o).OperCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The boxed value must be an Int32, because unboxing any other boxed type throws
        /// InvalidCastException.
        /// </summary>
        static void set_OperCode_0(ref object o, object v)
        {
            ((global::Server.Data.MsgFashion3DSuitEquipRsp)o).OperCode = (System.Int32)v;
        }

        /// <summary>
        /// Takes the int held in the slot's Value and writes it into the field. The pointer comes
        /// back unchanged, so this routine does not pop the slot.
        /// </summary>
        static StackObject* AssignFromStack_OperCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @OperCode = ptr_of_this_method->Value;
            ((global::Server.Data.MsgFashion3DSuitEquipRsp)o).OperCode = OperCode;
            return ptr_of_this_method;
        }

        static object get_F3dList_1(ref object o)
        {
            return ((global::Server.Data.MsgFashion3DSuitEquipRsp)o).F3dList;
        }

        /// <summary>
        /// A list is a reference type, so PushObject stores it in __mStack and the slot at __ret
        /// refers to that entry. The returned pointer is the slot above it.
        /// </summary>
        static StackObject* CopyToStack_F3dList_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgFashion3DSuitEquipRsp)o).F3dList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_F3dList_1(ref object o, object v)
        {
            ((global::Server.Data.MsgFashion3DSuitEquipRsp)o).F3dList = (System.Collections.Generic.List<global::Server.Data.MsgFashion3DItem>)v;
        }

        /// <summary>
        /// ToObject rebuilds the object the slot refers to, and CheckCLRTypes adapts it for the
        /// declared List of MsgFashion3DItem. A result of any other type fails the cast with
        /// InvalidCastException before the field is touched.
        /// </summary>
        static StackObject* AssignFromStack_F3dList_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<global::Server.Data.MsgFashion3DItem> @F3dList = (System.Collections.Generic.List<global::Server.Data.MsgFashion3DItem>)typeof(System.Collections.Generic.List<global::Server.Data.MsgFashion3DItem>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.MsgFashion3DSuitEquipRsp)o).F3dList = @F3dList;
            return ptr_of_this_method;
        }

        static object get_F3dSlotList_2(ref object o)
        {
            return ((global::Server.Data.MsgFashion3DSuitEquipRsp)o).F3dSlotList;
        }

        /// <summary>
        /// Pushed like F3dList: the list goes into __mStack, not into the slot's own value.
        /// </summary>
        static StackObject* CopyToStack_F3dSlotList_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgFashion3DSuitEquipRsp)o).F3dSlotList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_F3dSlotList_2(ref object o, object v)
        {
            ((global::Server.Data.MsgFashion3DSuitEquipRsp)o).F3dSlotList = (System.Collections.Generic.List<global::Server.Data.MsgFashion3DPropSlotTypeInfo>)v;
        }

        /// <summary>
        /// Same conversion path as F3dList, with MsgFashion3DPropSlotTypeInfo as the element type
        /// of the target list.
        /// </summary>
        static StackObject* AssignFromStack_F3dSlotList_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<global::Server.Data.MsgFashion3DPropSlotTypeInfo> @F3dSlotList = (System.Collections.Generic.List<global::Server.Data.MsgFashion3DPropSlotTypeInfo>)typeof(System.Collections.Generic.List<global::Server.Data.MsgFashion3DPropSlotTypeInfo>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.MsgFashion3DSuitEquipRsp)o).F3dSlotList = @F3dSlotList;
            return ptr_of_this_method;
        }

        static object get_EquipType_3(ref object o)
        {
            return ((global::Server.Data.MsgFashion3DSuitEquipRsp)o).EquipType;
        }

        /// <summary>
        /// EquipType is pushed like OperCode, as one slot with the Integer tag and the int value.
        /// The caller's stack top moves up by exactly one.
        /// </summary>
        static StackObject* CopyToStack_EquipType_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgFashion3DSuitEquipRsp)o).EquipType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_EquipType_3(ref object o, object v)
        {
            ((global::Server.Data.MsgFashion3DSuitEquipRsp)o).EquipType = (System.Int32)v;
        }

        /// <summary>
        /// Reads the raw int from Value and stores it. The same pointer is returned, so stack
        /// adjustment stays with the caller.
        /// </summary>
        static StackObject* AssignFromStack_EquipType_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @EquipType = ptr_of_this_method->Value;
            ((global::Server.Data.MsgFashion3DSuitEquipRsp)o).EquipType = EquipType;
            return ptr_of_this_method;
        }
    }
}
