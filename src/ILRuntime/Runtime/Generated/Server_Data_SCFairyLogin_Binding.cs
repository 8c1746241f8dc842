/*
 * Binds the three public fields of global::Server.Data.SCFairyLogin for interpreted script code,
 * each taking the stack path its type needs. hasReaward is an int and is copied straight into and
 * out of StackObject.Value. NextFreeTime, a long, and FairyDataList, a List of FairyData, both go
 * out through PushObject and come back in through StackObject.ToObject plus CheckCLRTypes. The
 * stack pair for NextFreeTime sits at the end of the class, apart from the other fields'
 * delegates.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_SCFairyLogin_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCFairyLogin);

            // FairyDataList is a reference type, so its stack pair uses the object-based route
            // rather than Value.
            field = type.GetField("FairyDataList", flag);
            app.RegisterCLRFieldGetter(field, get_FairyDataList_0);
            app.RegisterCLRFieldSetter(field, set_FairyDataList_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_FairyDataList_0, AssignFromStack_FairyDataList_0);
            field = type.GetField("NextFreeTime", flag);
            app.RegisterCLRFieldGetter(field, get_NextFreeTime_1);
            app.RegisterCLRFieldSetter(field, set_NextFreeTime_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_NextFreeTime_1, AssignFromStack_NextFreeTime_1);
            field = type.GetField("hasReaward", flag);
            app.RegisterCLRFieldGetter(field, get_hasReaward_2);
            app.RegisterCLRFieldSetter(field, set_hasReaward_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_hasReaward_2, AssignFromStack_hasReaward_2);


        }



        static object get_FairyDataList_0(ref object o)
        {
            return ((global::Server.Data.SCFairyLogin)o).FairyDataList;
        }
        static StackObject* CopyToStack_FairyDataList_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCFairyLogin)o).FairyDataList;
// A list cannot be stored in a slot's Value, so it is handed to PushObject along with __mStack,
// and the slot after the pushed value is returned.
return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v simply clears the field, since casting null to a reference type succeeds; an
        /// object of any other type makes the cast throw.
        /// </summary>
        static void set_FairyDataList_0(ref object o, object v)
        {
            ((global::Server.Data.SCFairyLogin)o).FairyDataList = (System.Collections.Generic.List<global::Server.Data.FairyData>)v;
        }
        static StackObject* AssignFromStack_FairyDataList_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes converts the object taken from the slot to the List type before the
            // cast, so the field is given a CLR List of FairyData.
            var @FairyDataList = (System.Collections.Generic.List<global::Server.Data.FairyData>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Collections.Generic.List<global::Server.Data.FairyData>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::Server.Data.SCFairyLogin)o).FairyDataList = @FairyDataList;
            return ptr_of_this_method;
        }

        static object get_NextFreeTime_1(ref object o)
        {
            return ((global::Server.Data.SCFairyLogin)o).NextFreeTime;
        }

        /// <summary>
        /// v must be a boxed long; a boxed int or null fails to unbox and throws.
        /// </summary>
        static void set_NextFreeTime_1(ref object o, object v)
        {
            ((global::Server.Data.SCFairyLogin)o).NextFreeTime = (System.Int64)v;
        }

        static object get_hasReaward_2(ref object o)
        {
            return ((global::Server.Data.SCFairyLogin)o).hasReaward;
        }
        static StackObject* CopyToStack_hasReaward_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCFairyLogin)o).hasReaward;
            // A hasReaward of 1 leaves one Integer slot with Value 1, and __ret + 1 is returned as
            // the next free slot.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed int, otherwise unboxing throws.
        /// </summary>
        static void set_hasReaward_2(ref object o, object v)
        {
            ((global::Server.Data.SCFairyLogin)o).hasReaward = (System.Int32)v;
        }
        static StackObject* AssignFromStack_hasReaward_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads Value as an int without checking the slot's ObjectType, and returns the
            // pointer unchanged after the store.
            var @hasReaward = (int)ptr_of_this_method->Value;

            ((global::Server.Data.SCFairyLogin)o).hasReaward = @hasReaward;
            return ptr_of_this_method;
        }






        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_NextFreeTime_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCFairyLogin)o).NextFreeTime;
            // The long goes through PushObject, which returns the slot past the one it wrote, just
            // as the int path does by hand.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_NextFreeTime_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is turned back into an object and converted to the CLR long type before it
            // is unboxed into NextFreeTime.
            long @NextFreeTime = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCFairyLogin)o).NextFreeTime = @NextFreeTime;
            return ptr_of_this_method;
        }
    }
}
