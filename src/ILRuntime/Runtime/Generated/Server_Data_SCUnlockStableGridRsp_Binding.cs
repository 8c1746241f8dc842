/*
 * Lets ILRuntime-interpreted code read and write the public int field ErrorCode of
 * Server.Data.SCUnlockStableGridRsp. It also lets that code create instances through the
 * parameterless constructor. Register installs the field accessors and redirects constructor calls
 * to Ctor_0. Ctor_0 builds the object natively and pushes it onto the interpreter stack.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_SCUnlockStableGridRsp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCUnlockStableGridRsp);
            // The lookup is exact and case-sensitive, and only public fields declared on
            // SCUnlockStableGridRsp are considered.
            field = type.GetField("ErrorCode", flag);
            app.RegisterCLRFieldGetter(field, get_ErrorCode_0);
            app.RegisterCLRFieldSetter(field, set_ErrorCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ErrorCode_0, AssignFromStack_ErrorCode_0);
            args = new Type[]{};
            // An empty Type[] selects the public constructor that takes no parameters.
            method = type.GetConstructor(flag, null, args, null);
            // After this call, the interpreter runs Ctor_0 for `new SCUnlockStableGridRsp()`
            // instead of calling the constructor by reflection.
            app.RegisterCLRMethodRedirection(method, Ctor_0);


        }



        static object get_ErrorCode_0(ref object o)
        {
            return ((global::Server.Data.SCUnlockStableGridRsp)o).ErrorCode;
        }

        static StackObject* CopyToStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCUnlockStableGridRsp)o).ErrorCode;
            // ErrorCode is stored inline as an Integer slot, so a code of 5 gives Value 5, and
            // __ret + 1 is returned.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_ErrorCode_0(ref object o, object v)
        {
            ((global::Server.Data.SCUnlockStableGridRsp)o).ErrorCode = (System.Int32)v;
        }

        static StackObject* AssignFromStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's Value word is copied into ErrorCode without a type check.
            Int32 @ErrorCode = ptr_of_this_method->Value;
            ((global::Server.Data.SCUnlockStableGridRsp)o).ErrorCode = @ErrorCode;
            return ptr_of_this_method;
        }


        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The constructor has no arguments, so subtracting 0 leaves __ret equal to __esp, and
            // the new object lands where arguments would have begun.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.SCUnlockStableGridRsp();

            // PushObject stores the instance through __mStack and returns the slot after it as the
            // new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
