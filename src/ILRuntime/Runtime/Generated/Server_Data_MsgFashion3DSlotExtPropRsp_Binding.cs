/*
 * Lets ILRuntime-interpreted code read and write five public fields of the CLR class
 * Server.Data.MsgFashion3DSlotExtPropRsp through direct delegates instead of looking each field up
 * on every access. Register must run against the AppDomain before interpreted code touches these
 * fields. For each field it looks up the FieldInfo and hands the interpreter four static
 * delegates. The get_/set_ pair trades in boxed objects, while the CopyToStack_/AssignFromStack_
 * pair moves values straight between the field and an interpreter StackObject slot. Four fields
 * are int and travel as Integer slots, while MsgSlotTypeInfo is an object reference and travels
 * through the managed object list __mStack.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds only static delegates and the registration routine; unsafe is required because the
    /// stack handlers take and return StackObject pointers.
    /// </summary>
    unsafe class Server_Data_MsgFashion3DSlotExtPropRsp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly with Public limits lookups to public members declared on this exact
            // type, so an inherited field of the same name would not match.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;

            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.MsgFashion3DSlotExtPropRsp);

            // Every field gets the same four-delegate registration, and the name string must match
            // the field exactly because GetField is case-sensitive with these flags.
            field = type.GetField("OperCode", flag);
            app.RegisterCLRFieldGetter(field, get_OperCode_0);
            app.RegisterCLRFieldSetter(field, set_OperCode_0);
            // The binding pair works on the interpreter stack directly, avoiding the boxing that
            // the object-based getter and setter imply.
            app.RegisterCLRFieldBinding(field, CopyToStack_OperCode_0, AssignFromStack_OperCode_0);

            // MsgSlotTypeInfo is typed Server.Data.MsgFashion3DPropSlotTypeInfo, so its stack
            // handlers use the object path rather than Integer slots.
            field = type.GetField("MsgSlotTypeInfo", flag);
            app.RegisterCLRFieldGetter(field, get_MsgSlotTypeInfo_1);
            app.RegisterCLRFieldSetter(field, set_MsgSlotTypeInfo_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_MsgSlotTypeInfo_1, AssignFromStack_MsgSlotTypeInfo_1);

            field = type.GetField("OperType", flag);
            app.RegisterCLRFieldGetter(field, get_OperType_2);
            app.RegisterCLRFieldSetter(field, set_OperType_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_OperType_2, AssignFromStack_OperType_2);

            field = type.GetField("FashionId", flag);
            app.RegisterCLRFieldGetter(field, get_FashionId_3);
            app.RegisterCLRFieldSetter(field, set_FashionId_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_FashionId_3, AssignFromStack_FashionId_3);

            field = type.GetField("AutoEnable", flag);
            app.RegisterCLRFieldGetter(field, get_AutoEnable_4);
            app.RegisterCLRFieldSetter(field, set_AutoEnable_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_AutoEnable_4, AssignFromStack_AutoEnable_4);


        }



        /// <summary>
        /// Returns the int field boxed; o must be a MsgFashion3DSlotExtPropRsp or the cast throws
        /// InvalidCastException.
        /// </summary>
        static object get_OperCode_0(ref object o)
        {
            return ((Server.Data.MsgFashion3DSlotExtPropRsp)o).OperCode;
        }

        /// <summary>
        /// Writes the field into the slot at __ret and returns the next free slot, so exactly one
        /// value is pushed.
        /// </summary>
        static StackObject* CopyToStack_OperCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashion3DSlotExtPropRsp)o).OperCode;
            __ret->ObjectType = ObjectTypes.Integer;
            // Example: with OperCode 404 the slot becomes ObjectType Integer, Value 404, and the
            // result points one StackObject past __ret.
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed int: a boxed long fails the unboxing cast with InvalidCastException,
        /// and null fails with NullReferenceException.
        /// </summary>
        static void set_OperCode_0(ref object o, object v)
        {
            ((Server.Data.MsgFashion3DSlotExtPropRsp)o).OperCode = (System.Int32)v;
        }

        /// <summary>
        /// Reads the int straight from the slot's Value and returns the pointer unchanged, so this
        /// handler neither pops nor pushes.
        /// </summary>
        static StackObject* AssignFromStack_OperCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @OperCode = ptr_of_this_method->Value;
            ((Server.Data.MsgFashion3DSlotExtPropRsp)o).OperCode = @OperCode;
            return ptr_of_this_method;
        }

        static object get_MsgSlotTypeInfo_1(ref object o)
        {
            return ((Server.Data.MsgFashion3DSlotExtPropRsp)o).MsgSlotTypeInfo;
        }

        /// <summary>
        /// A reference value is not stored in the slot itself; PushObject places it in __mStack,
        /// records its position in the slot and returns the slot after it.
        /// </summary>
        static StackObject* CopyToStack_MsgSlotTypeInfo_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashion3DSlotExtPropRsp)o).MsgSlotTypeInfo;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v passes this cast and clears the field; an object of any other type throws
        /// InvalidCastException.
        /// </summary>
        static void set_MsgSlotTypeInfo_1(ref object o, object v)
        {
            ((Server.Data.MsgFashion3DSlotExtPropRsp)o).MsgSlotTypeInfo = (Server.Data.MsgFashion3DPropSlotTypeInfo)v;
        }

        static StackObject* AssignFromStack_MsgSlotTypeInfo_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject resolves the slot back to an object through __mStack, and CheckCLRTypes
            // adjusts it for the declared CLR type before the explicit cast, which still throws
            // for a non-null object of another type.
            Server.Data.MsgFashion3DPropSlotTypeInfo @MsgSlotTypeInfo = (Server.Data.MsgFashion3DPropSlotTypeInfo)typeof(Server.Data.MsgFashion3DPropSlotTypeInfo).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.MsgFashion3DSlotExtPropRsp)o).MsgSlotTypeInfo = @MsgSlotTypeInfo;
            return ptr_of_this_method;
        }

        static object get_OperType_2(ref object o)
        {
            return ((Server.Data.MsgFashion3DSlotExtPropRsp)o).OperType;
        }

        static StackObject* CopyToStack_OperType_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashion3DSlotExtPropRsp)o).OperType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_OperType_2(ref object o, object v)
        {
            ((Server.Data.MsgFashion3DSlotExtPropRsp)o).OperType = (System.Int32)v;
        }

        static StackObject* AssignFromStack_OperType_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // OperType takes whatever int the slot holds; no range check is made here.
            System.Int32 @OperType = ptr_of_this_method->Value;
            ((Server.Data.MsgFashion3DSlotExtPropRsp)o).OperType = @OperType;
            return ptr_of_this_method;
        }

        static object get_FashionId_3(ref object o)
        {
            return ((Server.Data.MsgFashion3DSlotExtPropRsp)o).FashionId;
        }

        /// <summary>
        /// Example: FashionId 12 is written as Integer 12 and the returned pointer is __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_FashionId_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashion3DSlotExtPropRsp)o).FashionId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_FashionId_3(ref object o, object v)
        {
            ((Server.Data.MsgFashion3DSlotExtPropRsp)o).FashionId = (System.Int32)v;
        }

        static StackObject* AssignFromStack_FashionId_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reading Value assumes the slot holds an Integer; its ObjectType is not checked
            // first.
            System.Int32 @FashionId = ptr_of_this_method->Value;
            ((Server.Data.MsgFashion3DSlotExtPropRsp)o).FashionId = @FashionId;
            return ptr_of_this_method;
        }

        static object get_AutoEnable_4(ref object o)
        {
            return ((Server.Data.MsgFashion3DSlotExtPropRsp)o).AutoEnable;
        }

        /// <summary>
        /// AutoEnable is an int, so it is pushed as an Integer slot with its value unchanged.
        /// </summary>
        static StackObject* CopyToStack_AutoEnable_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashion3DSlotExtPropRsp)o).AutoEnable;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_AutoEnable_4(ref object o, object v)
        {
            ((Server.Data.MsgFashion3DSlotExtPropRsp)o).AutoEnable = (System.Int32)v;
        }

        static StackObject* AssignFromStack_AutoEnable_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // A slot value such as 2 is stored as 2, with no narrowing or check.
            System.Int32 @AutoEnable = ptr_of_this_method->Value;
            ((Server.Data.MsgFashion3DSlotExtPropRsp)o).AutoEnable = @AutoEnable;
            return ptr_of_this_method;
        }



    }
}
