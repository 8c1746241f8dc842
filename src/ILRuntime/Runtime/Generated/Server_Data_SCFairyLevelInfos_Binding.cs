/*
 * Exposes the single FairyLevelInfo field of Server.Data.SCFairyLevelInfos, a list of
 * Server.Data.FairyLevelInfo, to ILRuntime-interpreted code. Register gives the AppDomain a boxed
 * getter and setter for it, along with a stack pair that pushes the list reference through the
 * managed stack list or assigns it back from a slot.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_SCFairyLevelInfos_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCFairyLevelInfos);

            // GetField only matches a public field declared on SCFairyLevelInfos itself, and that
            // FieldInfo is the key for all three registrations.
            field = type.GetField("FairyLevelInfo", flag);
            app.RegisterCLRFieldGetter(field, get_FairyLevelInfo_0);
            app.RegisterCLRFieldSetter(field, set_FairyLevelInfo_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_FairyLevelInfo_0, AssignFromStack_FairyLevelInfo_0);


        }



        static object get_FairyLevelInfo_0(ref object o)
        {
            return ((global::Server.Data.SCFairyLevelInfos)o).FairyLevelInfo;
        }
        static StackObject* CopyToStack_FairyLevelInfo_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // The list is pushed as a reference kept in __mStack, and the returned pointer is the
            // next free slot.
            global::System.Collections.Generic.List<global::Server.Data.FairyLevelInfo> FairyLevelInfo = ((global::Server.Data.SCFairyLevelInfos)o).FairyLevelInfo;
            return ILIntepreter.PushObject(__ret, __mStack, FairyLevelInfo);
        }
        /// <summary>
        /// A null v clears the list, while an object of another type throws InvalidCastException.
        /// </summary>
        static void set_FairyLevelInfo_0(ref object o, object v)
        {
            ((global::Server.Data.SCFairyLevelInfos)o).FairyLevelInfo = (global::System.Collections.Generic.List<global::Server.Data.FairyLevelInfo>)v;
        }
        static StackObject* AssignFromStack_FairyLevelInfo_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is converted back into an object and checked against the list type before
            // the cast and the field write; the pointer is returned without advancing.
            global::System.Collections.Generic.List<global::Server.Data.FairyLevelInfo> @FairyLevelInfo = (global::System.Collections.Generic.List<global::Server.Data.FairyLevelInfo>)typeof(global::System.Collections.Generic.List<global::Server.Data.FairyLevelInfo>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::Server.Data.SCFairyLevelInfos)o).FairyLevelInfo = @FairyLevelInfo;
            return ptr_of_this_method;
        }


    }
}
