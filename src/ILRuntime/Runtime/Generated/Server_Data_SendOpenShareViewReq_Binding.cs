/*
 * Exposes SendOpenShareViewReq to the ILRuntime interpreter: its string field ViewID and its
 * parameterless constructor. Register looks both up through reflection once and hands the
 * AppDomain four accessors for the field and one redirect for the constructor. The boxed get and
 * set delegates take and return plain objects. CopyToStack and AssignFromStack instead move the
 * value directly between the field and an interpreter stack slot.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_SendOpenShareViewReq_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits both lookups to members declared on SendOpenShareViewReq itself,
            // so a public field or constructor inherited from a base type is not found here.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;

            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SendOpenShareViewReq);

            field = type.GetField("ViewID", flag);
            app.RegisterCLRFieldGetter(field, get_ViewID_0);
            app.RegisterCLRFieldSetter(field, set_ViewID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ViewID_0, AssignFromStack_ViewID_0);

            args = new Type[]{};
            // The empty Type array selects the constructor that takes no parameters; Ctor_0 then
            // runs whenever interpreted code constructs this type through that constructor.
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }


        static object get_ViewID_0(ref object o)
        {
            return ((global::Server.Data.SendOpenShareViewReq)o).ViewID;
        }
        /// <summary>
        /// ViewID is a string, so it is not written into the slot's Value as the Int32 fields are;
        /// it goes through PushObject, which also receives the managed object list __mStack.
        /// </summary>
        static StackObject* CopyToStack_ViewID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SendOpenShareViewReq)o).ViewID;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_ViewID_0(ref object o, object v)
        {
            ((global::Server.Data.SendOpenShareViewReq)o).ViewID = (System.String)v;
        }
        static StackObject* AssignFromStack_ViewID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject reads the slot as an object and CheckCLRTypes adapts it to String before
            // the assignment; the returned pointer is the same slot that came in.
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SendOpenShareViewReq)o).ViewID = value;
            return ptr_of_this_method;
        }


        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr_of_this_method;
            // The constructor has no arguments, so Minus(__esp, 0) is __esp itself; nothing is
            // popped and the new instance goes into the current top slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.SendOpenShareViewReq();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
