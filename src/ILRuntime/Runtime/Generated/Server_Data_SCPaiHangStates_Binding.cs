/*
 * Lets ILRuntime scripts read and write the List<int> field rankTypes of
 * Server.Data.SCPaiHangStates, and create instances through its parameterless constructor.
 * Register binds the field through getter, setter and stack copy/assign delegates. It also
 * redirects the constructor to Ctor_0, so a script's new builds the CLR object natively. Because
 * the field is a reference type, its stack helpers go through the managed object list rather than
 * a slot's Value.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_SCPaiHangStates_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.SCPaiHangStates);

            field = type.GetField("rankTypes", flag);
            app.RegisterCLRFieldGetter(field, get_rankTypes_0);
            app.RegisterCLRFieldSetter(field, set_rankTypes_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_rankTypes_0, AssignFromStack_rankTypes_0);

            // An empty Type array selects the constructor that takes no parameters.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);


        }



        static object get_rankTypes_0(ref object o)
        {
            return ((Server.Data.SCPaiHangStates)o).rankTypes;
        }

        static StackObject* CopyToStack_rankTypes_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.SCPaiHangStates)o).rankTypes;
            // The list is a reference, so it goes through PushObject and the managed stack list
            // __mStack instead of the slot's int Value.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_rankTypes_0(ref object o, object v)
        {
            ((Server.Data.SCPaiHangStates)o).rankTypes = (System.Collections.Generic.List<System.Int32>)v;
        }

        static StackObject* AssignFromStack_rankTypes_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject fetches the object the slot refers to, and CheckCLRTypes adapts it to
            // List<int> before the cast.
            System.Collections.Generic.List<System.Int32> @rankTypes = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.SCPaiHangStates)o).rankTypes = @rankTypes;
            return ptr_of_this_method;
        }

        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // With zero arguments, Minus(__esp, 0) leaves the result slot at the current top. The
            // new instance is therefore pushed where arguments would otherwise have been.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new Server.Data.SCPaiHangStates();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
