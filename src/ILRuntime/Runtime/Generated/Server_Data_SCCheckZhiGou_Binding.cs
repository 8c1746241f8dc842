/*
 * Binds the int errorCode and long zhigouID fields of Server.Data.SCCheckZhiGou so the interpreter
 * can get and set them through registered delegates. Register looks up both fields by name. For
 * each, it registers a boxed getter and setter and a pair that copies the value onto or off an
 * interpreter stack slot. errorCode uses a direct Integer slot. zhigouID, being 64-bit, goes
 * through PushObject on the way out and through CheckCLRTypes on the way in.
 */
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

using System;
using System.Collections.Generic;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_SCCheckZhiGou_Binding
    {
       public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Only public fields declared on SCCheckZhiGou itself match. An unmatched name leaves
            // field null when it is registered.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCCheckZhiGou);
            field = type.GetField("errorCode", flag);
            app.RegisterCLRFieldGetter(field, get_errorCode_0);
            app.RegisterCLRFieldSetter(field, set_errorCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_errorCode_0, AssignFromStack_errorCode_0);
            field = type.GetField("zhigouID", flag);
            app.RegisterCLRFieldGetter(field, get_zhigouID_1);
            app.RegisterCLRFieldSetter(field, set_zhigouID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_zhigouID_1, AssignFromStack_zhigouID_1);


        }


        static object get_errorCode_0(ref object o)
        {
            return ((global::Server.Data.SCCheckZhiGou)o).errorCode;
        }

        /// <summary>
        /// Stores errorCode in place as an Integer slot. A value of 12 gives type Integer, value
        /// 12, and the method returns __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_errorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             int result_of_this_method = ((global::Server.Data.SCCheckZhiGou)o).errorCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The cast unboxes exactly, so only a boxed Int32 is accepted.
        /// </summary>
        static void set_errorCode_0(ref object o, object v)
        {
            ((global::Server.Data.SCCheckZhiGou)o).errorCode = (System.Int32)v;
        }

        /// <summary>
        /// Takes the int directly from Value and returns the same pointer.
        /// </summary>
        static StackObject* AssignFromStack_errorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @errorCode = ptr_of_this_method->Value;
            ((global::Server.Data.SCCheckZhiGou)o).errorCode = @errorCode;
            return ptr_of_this_method;
        }

        static object get_zhigouID_1(ref object o)
        {
            return ((global::Server.Data.SCCheckZhiGou)o).zhigouID;
        }

        /// <summary>
        /// Requires a boxed long. Any other boxed numeric type throws InvalidCastException.
        /// </summary>
        static void set_zhigouID_1(ref object o, object v)
        {
            ((global::Server.Data.SCCheckZhiGou)o).zhigouID = (System.Int64)v;
        }




        

        /// <summary>
        /// The 64-bit value cannot go into the int Value used for errorCode, so it is pushed as an
        /// object and the next pointer comes from PushObject.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_zhigouID_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCCheckZhiGou)o).zhigouID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_zhigouID_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Converts whatever the slot holds to an object, coerces it to long with
            // CheckCLRTypes, and unboxes it for the store.
            long @zhigouID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCCheckZhiGou)o).zhigouID = @zhigouID;
            return ptr_of_this_method;
        }
    }
}
