/*
 * Registers interpreter field bindings for three fields of Server.Data.SCCheckPayLock: errorCode
 * and operType, both int, and zhigouID, a long. Register looks up each field by its exact name. It
 * then gives the app domain a boxed getter and setter and a stack copy and assign pair for that
 * field. The int fields move through a single Integer stack slot directly. zhigouID travels
 * through the interpreter's general object path instead, because its 64 bits do not fit the int
 * Value the other two use. Every accessor casts its target to SCCheckPayLock, so any other object
 * type throws.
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
    unsafe partial class Server_Data_SCCheckPayLock_Binding
    {
       public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // With DeclaredOnly and Public, only public fields declared directly on SCCheckPayLock
            // are found. A name that differs, even in case, leaves field null for the calls below
            // it.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCCheckPayLock);
            field = type.GetField("errorCode", flag);
            app.RegisterCLRFieldGetter(field, get_errorCode_0);
            app.RegisterCLRFieldSetter(field, set_errorCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_errorCode_0, AssignFromStack_errorCode_0);
            field = type.GetField("operType", flag);
            app.RegisterCLRFieldGetter(field, get_operType_1);
            app.RegisterCLRFieldSetter(field, set_operType_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_operType_1, AssignFromStack_operType_1);
            // zhigouID's copy and assign delegates are the long variants at the end of the class,
            // not the direct Integer-slot pattern used for the two fields above.
            field = type.GetField("zhigouID", flag);
            app.RegisterCLRFieldGetter(field, get_zhigouID_2);
            app.RegisterCLRFieldSetter(field, set_zhigouID_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_zhigouID_2, AssignFromStack_zhigouID_2);


        }


        static object get_errorCode_0(ref object o)
        {
            return ((global::Server.Data.SCCheckPayLock)o).errorCode;
        }

        /// <summary>
        /// For example, errorCode 3 fills the slot at __ret with type Integer and value 3, and
        /// __ret + 1 is returned as the next slot.
        /// </summary>
        static StackObject* CopyToStack_errorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             int result_of_this_method = ((global::Server.Data.SCCheckPayLock)o).errorCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The exact Int32 unbox means the boxed argument must be an int. A boxed long or short
        /// fails with InvalidCastException.
        /// </summary>
        static void set_errorCode_0(ref object o, object v)
        {
            ((global::Server.Data.SCCheckPayLock)o).errorCode = (System.Int32)v;
        }

        /// <summary>
        /// Reads the slot's int Value as it is and returns the pointer it was given, without
        /// advancing it.
        /// </summary>
        static StackObject* AssignFromStack_errorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @errorCode = ptr_of_this_method->Value;
            ((global::Server.Data.SCCheckPayLock)o).errorCode = @errorCode;
            return ptr_of_this_method;
        }

        static object get_operType_1(ref object o)
        {
            return ((global::Server.Data.SCCheckPayLock)o).operType;
        }

        /// <summary>
        /// Uses the same one-slot Integer write as errorCode: the value goes into __ret, and the
        /// method returns one slot further on.
        /// </summary>
        static StackObject* CopyToStack_operType_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             int result_of_this_method = ((global::Server.Data.SCCheckPayLock)o).operType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Follows the same exact Int32 unbox rule as set_errorCode_0.
        /// </summary>
        static void set_operType_1(ref object o, object v)
        {
            ((global::Server.Data.SCCheckPayLock)o).operType = (System.Int32)v;
        }

        static StackObject* AssignFromStack_operType_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @operType = ptr_of_this_method->Value;
            ((global::Server.Data.SCCheckPayLock)o).operType = @operType;
            return ptr_of_this_method;
        }

        static object get_zhigouID_2(ref object o)
        {
            return ((global::Server.Data.SCCheckPayLock)o).zhigouID;
        }

        /// <summary>
        /// Needs a boxed Int64. A boxed int holding the same number would still fail the unbox.
        /// </summary>
        static void set_zhigouID_2(ref object o, object v)
        {
            ((global::Server.Data.SCCheckPayLock)o).zhigouID = (System.Int64)v;
        }




        

        /// <summary>
        /// Pushes the long through PushObject rather than writing Value, because Value holds only
        /// an int.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_zhigouID_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCCheckPayLock)o).zhigouID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_zhigouID_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject reads the slot as an object, and CheckCLRTypes converts it toward long. The
            // cast then unboxes the result before it is stored in zhigouID.
            long @zhigouID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCCheckPayLock)o).zhigouID = @zhigouID;
            return ptr_of_this_method;
        }
    }
}
