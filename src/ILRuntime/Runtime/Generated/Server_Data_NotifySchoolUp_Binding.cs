/*
 * Binds the three public fields of Server.Data.NotifySchoolUp so that ILRuntime-interpreted code
 * can read and write them. Register gives the AppDomain a boxed getter and setter plus a
 * CopyToStack/AssignFromStack pair for each field. The two int fields use raw Integer stack slots.
 * The long roleId is instead pushed and read as an object through the managed stack, by the pair
 * defined at the end of the class. Register redirects no methods, so only field access is bound
 * here.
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
    unsafe partial class Server_Data_NotifySchoolUp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly with Public restricts the lookups to public fields declared on
            // NotifySchoolUp itself.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.NotifySchoolUp);
            // roleId's stack pair is defined at the bottom of the class but is registered here in
            // the same way as the other fields.
            field = type.GetField("roleId", flag);
            app.RegisterCLRFieldGetter(field, get_roleId_0);
            app.RegisterCLRFieldSetter(field, set_roleId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_roleId_0, AssignFromStack_roleId_0);
            field = type.GetField("nextSchoolId", flag);
            app.RegisterCLRFieldGetter(field, get_nextSchoolId_1);
            app.RegisterCLRFieldSetter(field, set_nextSchoolId_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_nextSchoolId_1, AssignFromStack_nextSchoolId_1);
            field = type.GetField("OccupationID", flag);
            app.RegisterCLRFieldGetter(field, get_OccupationID_2);
            app.RegisterCLRFieldSetter(field, set_OccupationID_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_OccupationID_2, AssignFromStack_OccupationID_2);


        }



        static object get_roleId_0(ref object o)
        {
            return ((global::Server.Data.NotifySchoolUp)o).roleId;
        }

        /// <summary>
        /// Unboxes to Int64, so v must be a boxed long. A boxed int throws InvalidCastException
        /// here rather than widening.
        /// </summary>
        static void set_roleId_0(ref object o, object v)
        {
            ((global::Server.Data.NotifySchoolUp)o).roleId = (System.Int64)v;
        }

        static object get_nextSchoolId_1(ref object o)
        {
            return ((global::Server.Data.NotifySchoolUp)o).nextSchoolId;
        }

        /// <summary>
        /// Puts the int into the slot at __ret as an Integer and returns the slot after it. For
        /// example, __ret at slot 2 yields slot 3.
        /// </summary>
        static StackObject* CopyToStack_nextSchoolId_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.NotifySchoolUp)o).nextSchoolId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_nextSchoolId_1(ref object o, object v)
        {
            ((global::Server.Data.NotifySchoolUp)o).nextSchoolId = (System.Int32)v;
        }

        /// <summary>
        /// Takes the int from the slot's Value and leaves the stack pointer where it was.
        /// </summary>
        static StackObject* AssignFromStack_nextSchoolId_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @nextSchoolId = ptr_of_this_method->Value;
            ((global::Server.Data.NotifySchoolUp)o).nextSchoolId = nextSchoolId;
            return ptr_of_this_method;
        }

        static object get_OccupationID_2(ref object o)
        {
            return ((global::Server.Data.NotifySchoolUp)o).OccupationID;
        }

        static StackObject* CopyToStack_OccupationID_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.NotifySchoolUp)o).OccupationID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Like the other int setters, this cast needs a boxed Int32.
        /// </summary>
        static void set_OccupationID_2(ref object o, object v)
        {
            ((global::Server.Data.NotifySchoolUp)o).OccupationID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_OccupationID_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @OccupationID = ptr_of_this_method->Value;
            ((global::Server.Data.NotifySchoolUp)o).OccupationID = OccupationID;
            return ptr_of_this_method;
        }




        /// <summary>
        /// Pushes the long as an object through PushObject onto __mStack instead of writing an
        /// Integer slot. It returns the slot that follows the pushed one.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_roleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.NotifySchoolUp)o).roleId;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_roleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject recovers the value from the slot. CheckCLRTypes with typeof(long) then
            // converts it to the CLR type expected by the long cast.
            long @roleId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.NotifySchoolUp)o).roleId = @roleId;
            return ptr_of_this_method;
        }
    }
}
