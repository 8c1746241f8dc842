/*
 * Exposes the public fields of Server.Data.SCStartBangHuiChuanDao to ILRuntime-interpreted code.
 * These are LearnRole and TeachRole, both long, and type, an int. Register finds each field by
 * name and gives the AppDomain two pairs of delegates. One pair is a boxed getter and setter for
 * object-based access. The other is CopyToStack and AssignFromStack, which read and write
 * interpreter stack slots directly. The int field moves as a raw Integer slot, while the long
 * fields go through PushObject and StackObject.ToObject with CheckCLRTypes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_SCStartBangHuiChuanDao_Binding
    {
        /// <summary>
        /// Must run on the AppDomain before interpreted code reads or writes these fields, so that
        /// the runtime has the delegates to route those accesses through.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Public members declared on this type itself, both static and instance, so GetField
            // matches each field by its exact name.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCStartBangHuiChuanDao);
            field = type.GetField("LearnRole", flag);
            app.RegisterCLRFieldGetter(field, get_LearnRole_0);
            app.RegisterCLRFieldSetter(field, set_LearnRole_0);
            // Registers the stack-level pair that the interpreter can use in place of the boxed
            // getter and setter when it moves the value between a stack slot and the field.
            app.RegisterCLRFieldBinding(field, CopyToStack_LearnRole_0, AssignFromStack_LearnRole_0);

            field = type.GetField("TeachRole", flag);
            app.RegisterCLRFieldGetter(field, get_TeachRole_1);
            app.RegisterCLRFieldSetter(field, set_TeachRole_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_TeachRole_1, AssignFromStack_TeachRole_1);

            field = type.GetField("type", flag);
            app.RegisterCLRFieldGetter(field, get_type_2);
            app.RegisterCLRFieldSetter(field, set_type_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_type_2, AssignFromStack_type_2);


        }



        /// <summary>
        /// Returns the long boxed as object, for callers that work through the boxed getter.
        /// </summary>
        static object get_LearnRole_0(ref object o)
        {
            return ((global::Server.Data.SCStartBangHuiChuanDao)o).LearnRole;
        }
        /// <summary>
        /// The unboxing cast needs v to be a boxed long exactly; a boxed int, for example, would
        /// throw InvalidCastException.
        /// </summary>
        static void set_LearnRole_0(ref object o, object v)
        {
            ((global::Server.Data.SCStartBangHuiChuanDao)o).LearnRole = (System.Int64)v;
        }

        static object get_TeachRole_1(ref object o)
        {
            return ((global::Server.Data.SCStartBangHuiChuanDao)o).TeachRole;
        }
        static void set_TeachRole_1(ref object o, object v)
        {
            ((global::Server.Data.SCStartBangHuiChuanDao)o).TeachRole = (System.Int64)v;
        }

        static object get_type_2(ref object o)
        {
            return ((global::Server.Data.SCStartBangHuiChuanDao)o).type;
        }

        /// <summary>
        /// Writes the int straight into the return slot as an Integer, with no boxing. For a type
        /// of 3, the slot becomes ObjectType Integer with Value 3, and the method returns __ret +
        /// 1, the next free slot.
        /// </summary>
        static unsafe StackObject* CopyToStack_type_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
                var result_of_this_method = ((global::Server.Data.SCStartBangHuiChuanDao)o).type;
                __ret->ObjectType = ObjectTypes.Integer;
                __ret->Value = result_of_this_method;
                return __ret + 1;
        }

        static void set_type_2(ref object o, object v)
        {
            ((global::Server.Data.SCStartBangHuiChuanDao)o).type = (System.Int32)v;
        }

        /// <summary>
        /// Reads the slot in place and returns the same pointer, leaving the stack unchanged.
        /// </summary>
        static unsafe StackObject* AssignFromStack_type_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
                    // Takes the raw Value with no type check, so the slot is expected to already
                    // hold an Integer.
                    System.Int32 @type = ptr_of_this_method->Value;
            ((global::Server.Data.SCStartBangHuiChuanDao)o).type = type;
            return ptr_of_this_method;
        }




        /// <summary>
        /// A long does not go in the raw path used for type; PushObject writes the value into the
        /// __ret slot and returns the slot that follows it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_LearnRole_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCStartBangHuiChuanDao)o).LearnRole;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_LearnRole_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject turns the slot into a CLR object, and CheckCLRTypes coerces it to long so
            // that the cast to long that follows unboxes a long.
            long @LearnRole = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCStartBangHuiChuanDao)o).LearnRole = @LearnRole;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_TeachRole_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCStartBangHuiChuanDao)o).TeachRole;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_TeachRole_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @TeachRole = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCStartBangHuiChuanDao)o).TeachRole = @TeachRole;
            return ptr_of_this_method;
        }
    }
}
