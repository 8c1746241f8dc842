/*
 * Makes the three public fields of Server.Data.BroadRoleLegionData readable and writable from
 * ILRuntime-interpreted code. Register looks each field up once by name. It gives the AppDomain
 * two kinds of accessors for each field: boxed get/set delegates that work on object, and a
 * CopyToStack/AssignFromStack pair that reads and writes the interpreter's StackObject slots. The
 * int fields LegionID and LegionZhiWu are written into the slot by hand. The long RoleID goes
 * through PushObject on the way out and through ToObject plus CheckCLRTypes on the way in.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_BroadRoleLegionData_Binding
    {
        /// <summary>
        /// The strings passed to GetField must match the declared field names exactly, because
        /// GetField returns null for a name it cannot find.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to public members declared on BroadRoleLegionData
            // itself, so an inherited field of the same name would not be found.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.BroadRoleLegionData);
            field = type.GetField("RoleID", flag);
            app.RegisterCLRFieldGetter(field, get_RoleID_0);
            app.RegisterCLRFieldSetter(field, set_RoleID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleID_0, AssignFromStack_RoleID_0);
            field = type.GetField("LegionID", flag);
            app.RegisterCLRFieldGetter(field, get_LegionID_1);
            app.RegisterCLRFieldSetter(field, set_LegionID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_LegionID_1, AssignFromStack_LegionID_1);
            field = type.GetField("LegionZhiWu", flag);
            app.RegisterCLRFieldGetter(field, get_LegionZhiWu_2);
            app.RegisterCLRFieldSetter(field, set_LegionZhiWu_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_LegionZhiWu_2, AssignFromStack_LegionZhiWu_2);
        }

        private static object get_RoleID_0(ref object o)
        {
            return ((global::Server.Data.BroadRoleLegionData)o).RoleID;
        }

        /// <summary>
        /// Unboxing to Int64 needs a boxed long exactly: a boxed int such as 5 throws
        /// InvalidCastException instead of widening.
        /// </summary>
        private static void set_RoleID_0(ref object o, object v)
        {
            ((global::Server.Data.BroadRoleLegionData)o).RoleID = (System.Int64)v;
        }
        private static object get_LegionID_1(ref object o)
        {
            return ((global::Server.Data.BroadRoleLegionData)o).LegionID;
        }
        /// <summary>
        /// Writes the int straight into the slot the caller points at and tags it Integer. It
        /// returns __ret + 1, the slot after the one it filled.
        /// </summary>
        static StackObject* CopyToStack_LegionID_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.BroadRoleLegionData)o).LegionID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        private static void set_LegionID_1(ref object o, object v)
        {
            ((global::Server.Data.BroadRoleLegionData)o).LegionID = (System.Int32)v;
        }
        /// <summary>
        /// Takes the slot's Value as the int without checking its ObjectType tag. It returns the
        /// same pointer it was given, so nothing is popped here.
        /// </summary>
        static StackObject* AssignFromStack_LegionID_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @LegionID = ptr_of_this_method->Value;
            ((global::Server.Data.BroadRoleLegionData)o).LegionID = @LegionID;
            return ptr_of_this_method;
        }
        private static object get_LegionZhiWu_2(ref object o)
        {
            return ((global::Server.Data.BroadRoleLegionData)o).LegionZhiWu;
        }
        static StackObject* CopyToStack_LegionZhiWu_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.BroadRoleLegionData)o).LegionZhiWu;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        private static void set_LegionZhiWu_2(ref object o, object v)
        {
            ((global::Server.Data.BroadRoleLegionData)o).LegionZhiWu = (System.Int32)v;
        }
        static StackObject* AssignFromStack_LegionZhiWu_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @LegionZhiWu = ptr_of_this_method->Value;
            ((global::Server.Data.BroadRoleLegionData)o).LegionZhiWu = @LegionZhiWu;
            return ptr_of_this_method;
        }


        /// <summary>
        /// A long is not written in place like the int fields; PushObject stores it and returns the
        /// pointer past what it wrote.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_RoleID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.BroadRoleLegionData)o).RoleID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_RoleID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject turns the slot back into an object, and CheckCLRTypes adapts it to
            // typeof(long) before the unboxing cast.
            long @RoleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.BroadRoleLegionData)o).RoleID = @RoleID;
            return ptr_of_this_method;
        }
    }
}
