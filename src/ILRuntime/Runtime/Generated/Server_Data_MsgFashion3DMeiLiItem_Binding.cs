/*
 * Lets ILRuntime's interpreter read and write the two public int fields of
 * Server.Data.MsgFashion3DMeiLiItem, through boxed getter/setter calls or directly on stack slots.
 * Register must run before interpreted code uses these fields; unlike the MsgFashion3DItem
 * binding, it installs no constructor redirection.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_MsgFashion3DMeiLiItem_Binding
    {
        /// <summary>
        /// Level and Value are each looked up by name and given their getter, setter and stack
        /// binding pair.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.MsgFashion3DMeiLiItem);

            field = type.GetField("Level", flag);
            app.RegisterCLRFieldGetter(field, get_Level_0);
            app.RegisterCLRFieldSetter(field, set_Level_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Level_0, AssignFromStack_Level_0);
            field = type.GetField("Value", flag);
            app.RegisterCLRFieldGetter(field, get_Value_1);
            app.RegisterCLRFieldSetter(field, set_Value_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_Value_1, AssignFromStack_Value_1);

        }

        static object get_Level_0(ref object o)
        {
            return ((Server.Data.MsgFashion3DMeiLiItem)o).Level;
        }

        /// <summary>
        /// Tags the slot at __ret as Integer, stores the value and returns the next slot; Level 4
        /// yields {Integer, 4} and __ret + 1.
        /// </summary>
        static unsafe StackObject* CopyToStack_Level_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashion3DMeiLiItem)o).Level;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast accepts only a boxed Int32; other boxed numeric types throw
        /// InvalidCastException.
        /// </summary>
        static void set_Level_0(ref object o, object v)
        {
            ((Server.Data.MsgFashion3DMeiLiItem)o).Level = (System.Int32)v;
        }

        /// <summary>
        /// Reads the slot's Value without checking its tag and returns the same pointer.
        /// </summary>
        static unsafe StackObject* AssignFromStack_Level_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Level = ptr_of_this_method->Value;
            ((Server.Data.MsgFashion3DMeiLiItem)o).Level = Level;
            return ptr_of_this_method;
        }

        static object get_Value_1(ref object o)
        {
            return ((Server.Data.MsgFashion3DMeiLiItem)o).Value;
        }

        /// <summary>
        /// Value uses the same Integer-tagged slot write as Level.
        /// </summary>
        static unsafe StackObject* CopyToStack_Value_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashion3DMeiLiItem)o).Value;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Value_1(ref object o, object v)
        {
            ((Server.Data.MsgFashion3DMeiLiItem)o).Value = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_Value_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Value = ptr_of_this_method->Value;
            ((Server.Data.MsgFashion3DMeiLiItem)o).Value = Value;
            return ptr_of_this_method;
        }


    }
}
