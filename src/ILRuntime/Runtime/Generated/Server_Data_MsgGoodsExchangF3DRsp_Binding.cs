/*
 * Lets ILRuntime-interpreted scripts read and write the four public fields of
 * Server.Data.MsgGoodsExchangF3DRsp through delegates registered with the AppDomain. Register must
 * run before scripts use the type. Three of the fields are ints and are copied straight into a
 * stack slot's Value. F3dItem holds a Server.Data.MsgFashion3DItem, so it travels through the
 * managed list __mStack and is converted when assigned. No constructor is redirected here, so
 * creating this type from script is left to whatever handles unregistered constructors.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_MsgGoodsExchangF3DRsp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Only fields declared directly on the response type are found. No constructor is
            // looked up, so Instance and Static matter only to GetField.
            BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.FieldInfo field;
            Type type = typeof(global::Server.Data.MsgGoodsExchangF3DRsp);

            // OperCode, MeiLiValue and TimeLimit follow the int pattern. F3dItem is registered the
            // same way, but its handlers move an object instead of a slot value.
            field = type.GetField("OperCode", flag);
            app.RegisterCLRFieldGetter(field, get_OperCode_0);
            app.RegisterCLRFieldSetter(field, set_OperCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_OperCode_0, AssignFromStack_OperCode_0);
            field = type.GetField("F3dItem", flag);
            app.RegisterCLRFieldGetter(field, get_F3dItem_1);
            app.RegisterCLRFieldSetter(field, set_F3dItem_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_F3dItem_1, AssignFromStack_F3dItem_1);
            field = type.GetField("MeiLiValue", flag);
            app.RegisterCLRFieldGetter(field, get_MeiLiValue_2);
            app.RegisterCLRFieldSetter(field, set_MeiLiValue_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_MeiLiValue_2, AssignFromStack_MeiLiValue_2);
            field = type.GetField("TimeLimit", flag);
            app.RegisterCLRFieldGetter(field, get_TimeLimit_3);
            app.RegisterCLRFieldSetter(field, set_TimeLimit_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_TimeLimit_3, AssignFromStack_TimeLimit_3);


        }


        /// <summary>
        /// Boxes the int for reflective callers. It throws InvalidCastException if o is not the
        /// response type.
        /// </summary>
        static object get_OperCode_0(ref object o)
        {
            return ((global::Server.Data.MsgGoodsExchangF3DRsp)o).OperCode;
        }

        /// <summary>
        /// Marks the slot at __ret as Integer, stores the value and returns the next free slot.
        /// </summary>
        static StackObject* CopyToStack_OperCode_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgGoodsExchangF3DRsp)o).OperCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast requires exactly a boxed Int32; it never widens or narrows another
        /// numeric type.
        /// </summary>
        static void set_OperCode_0(ref object o, object v)
        {
            ((global::Server.Data.MsgGoodsExchangF3DRsp)o).OperCode = (System.Int32)v;
        }

        /// <summary>
        /// Stores the slot's Value into OperCode and returns the same pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_OperCode_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @OperCode = ptr_of_this_method->Value;
            ((global::Server.Data.MsgGoodsExchangF3DRsp)o).OperCode = @OperCode;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns whatever the field holds, typed as object, for reflective access.
        /// </summary>
        static object get_F3dItem_1(ref object o)
        {
            return ((global::Server.Data.MsgGoodsExchangF3DRsp)o).F3dItem;
        }

        /// <summary>
        /// Unlike the int fields, this value is an object and cannot sit in Value. PushObject
        /// stores it in __mStack and returns the pointer after the slot it filled.
        /// </summary>
        static StackObject* CopyToStack_F3dItem_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgGoodsExchangF3DRsp)o).F3dItem;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A v of any type other than MsgFashion3DItem makes the cast throw InvalidCastException.
        /// </summary>
        static void set_F3dItem_1(ref object o, object v)
        {
            ((global::Server.Data.MsgGoodsExchangF3DRsp)o).F3dItem = (global::Server.Data.MsgFashion3DItem)v;
        }

        /// <summary>
        /// StackObject.ToObject rebuilds the object the slot refers to, using __domain and
        /// __mStack. CheckCLRTypes then converts it to the CLR form expected for MsgFashion3DItem
        /// before the cast. The slot pointer comes back unchanged.
        /// </summary>
        static StackObject* AssignFromStack_F3dItem_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::Server.Data.MsgFashion3DItem @F3dItem = (global::Server.Data.MsgFashion3DItem)typeof(global::Server.Data.MsgFashion3DItem).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.MsgGoodsExchangF3DRsp)o).F3dItem = @F3dItem;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Reflective read of MeiLiValue, boxed as an int.
        /// </summary>
        static object get_MeiLiValue_2(ref object o)
        {
            return ((global::Server.Data.MsgGoodsExchangF3DRsp)o).MeiLiValue;
        }

        /// <summary>
        /// Same one-slot Integer push as OperCode, returning __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_MeiLiValue_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgGoodsExchangF3DRsp)o).MeiLiValue;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_MeiLiValue_2(ref object o, object v)
        {
            ((global::Server.Data.MsgGoodsExchangF3DRsp)o).MeiLiValue = (System.Int32)v;
        }

        /// <summary>
        /// Writes the slot's Value into MeiLiValue and returns the pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_MeiLiValue_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @MeiLiValue = ptr_of_this_method->Value;
            ((global::Server.Data.MsgGoodsExchangF3DRsp)o).MeiLiValue = @MeiLiValue;
            return ptr_of_this_method;
        }

        static object get_TimeLimit_3(ref object o)
        {
            return ((global::Server.Data.MsgGoodsExchangF3DRsp)o).TimeLimit;
        }

        /// <summary>
        /// Pushes TimeLimit as one Integer slot.
        /// </summary>
        static StackObject* CopyToStack_TimeLimit_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgGoodsExchangF3DRsp)o).TimeLimit;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Int32.
        /// </summary>
        static void set_TimeLimit_3(ref object o, object v)
        {
            ((global::Server.Data.MsgGoodsExchangF3DRsp)o).TimeLimit = (System.Int32)v;
        }

        /// <summary>
        /// Assigns TimeLimit from the slot's Value and hands back the same slot pointer.
        /// </summary>
        static StackObject* AssignFromStack_TimeLimit_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @TimeLimit = ptr_of_this_method->Value;
            ((global::Server.Data.MsgGoodsExchangF3DRsp)o).TimeLimit = @TimeLimit;
            return ptr_of_this_method;
        }


    }
}
