/*
 * Lets ILRuntime-interpreted code read and write the public Error, DbId and Cnt fields of the CLR
 * type Server.Data.SC_SprUseGoods without going through reflection on each access. Register pairs
 * each FieldInfo with two kinds of accessors. A boxed getter and setter work on plain object
 * values. A copy-to-stack and assign-from-stack pair works directly on interpreter StackObject
 * slots. Register must run on the AppDomain before the interpreter touches these fields. Only then
 * does the interpreter use these delegates in place of its reflection fallback.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_SC_SprUseGoods_Binding
    {
        /// <summary>
        /// Each field gets three registrations: the getter, the setter, and the stack pair. The
        /// trailing number in each accessor name only keeps the names of different fields apart.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly plus Public means GetField only finds public fields declared on
            // SC_SprUseGoods itself, not inherited ones.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SC_SprUseGoods);
            field = type.GetField("Error", flag);
            app.RegisterCLRFieldGetter(field, get_Error_0);
            app.RegisterCLRFieldSetter(field, set_Error_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Error_0, AssignFromStack_Error_0);
            field = type.GetField("DbId", flag);
            app.RegisterCLRFieldGetter(field, get_DbId_1);
            app.RegisterCLRFieldSetter(field, set_DbId_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_DbId_1, AssignFromStack_DbId_1);
            field = type.GetField("Cnt", flag);
            app.RegisterCLRFieldGetter(field, get_Cnt_2);
            app.RegisterCLRFieldSetter(field, set_Cnt_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_Cnt_2, AssignFromStack_Cnt_2);


        }



        /// <summary>
        /// Returns the int boxed as object; this is the path used when the caller works with object
        /// values rather than stack slots.
        /// </summary>
        static object get_Error_0(ref object o)
        {
            return ((global::Server.Data.SC_SprUseGoods)o).Error;
        }

        /// <summary>
        /// The int is written straight into the slot's Value and tagged Integer. The method returns
        /// __ret + 1, which is the next free slot after this one pushed value.
        /// </summary>
        static StackObject* CopyToStack_Error_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SC_SprUseGoods)o).Error;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast needs v to be a boxed Int32 exactly. A boxed long or short would throw
        /// InvalidCastException rather than convert.
        /// </summary>
        static void set_Error_0(ref object o, object v)
        {
            ((global::Server.Data.SC_SprUseGoods)o).Error = (System.Int32)v;
        }

        /// <summary>
        /// Reads the new value from the slot the interpreter already holds. An Integer slot keeps
        /// its number in Value, so no conversion step is needed.
        /// </summary>
        static StackObject* AssignFromStack_Error_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Error = ptr_of_this_method->Value;
            ((global::Server.Data.SC_SprUseGoods)o).Error = @Error;
            // Returns the pointer unchanged, unlike the copy methods, which advance it by one
            // slot.
            return ptr_of_this_method;
        }

        static object get_DbId_1(ref object o)
        {
            return ((global::Server.Data.SC_SprUseGoods)o).DbId;
        }

        static void set_DbId_1(ref object o, object v)
        {
            ((global::Server.Data.SC_SprUseGoods)o).DbId = (System.Int64)v;
        }

        static object get_Cnt_2(ref object o)
        {
            return ((global::Server.Data.SC_SprUseGoods)o).Cnt;
        }

        static StackObject* CopyToStack_Cnt_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SC_SprUseGoods)o).Cnt;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Cnt_2(ref object o, object v)
        {
            ((global::Server.Data.SC_SprUseGoods)o).Cnt = (System.Int32)v;
        }

        static StackObject* AssignFromStack_Cnt_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Cnt = ptr_of_this_method->Value;
            ((global::Server.Data.SC_SprUseGoods)o).Cnt = @Cnt;
            return ptr_of_this_method;
        }



        /// <summary>
        /// Unlike the int fields, the 64-bit DbId is not written into Value by hand; PushObject
        /// chooses how the long is laid out in the slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_DbId_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SC_SprUseGoods)o).DbId;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_DbId_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject rebuilds the slot's contents as a boxed object, and CheckCLRTypes converts
            // it to a CLR long before the cast, mirroring how CopyToStack_DbId_1 stored it.
            long @DbId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SC_SprUseGoods)o).DbId = @DbId;
            return ptr_of_this_method;
        }
    }
}
