/*
 * Registers ILRuntime accessors for the four public fields of Server.Data.SCZhiGouResult so that
 * interpreted code can get and set them. Register looks each field up by name and attaches a boxed
 * getter and setter plus stack-level copy and assign delegates. The two Int64 fields, ZhiGouID and
 * NextGiftID, use the interpreter's PushObject and ToObject/CheckCLRTypes helpers. The two Int32
 * fields, ErrorCode and CurrTimes, are copied straight into and out of a slot's Value with an
 * Integer tag. Every accessor casts its object argument to SCZhiGouResult, so any other type
 * throws InvalidCastException.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_SCZhiGouResult_Binding
    {
        /// <summary>
        /// Needs to be called once per AppDomain before these fields are touched from interpreted
        /// code. The numeric suffix on each helper only keeps the names distinct and follows the
        /// registration order.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.SCZhiGouResult);
            // With DeclaredOnly plus Public, only public fields declared on SCZhiGouResult itself
            // are found. A name that does not match yields a null FieldInfo.
            field = type.GetField("ZhiGouID", flag);
            app.RegisterCLRFieldGetter(field, get_ZhiGouID_0);
            app.RegisterCLRFieldSetter(field, set_ZhiGouID_0);
            // ZhiGouID is an Int64, so its stack pair is the generic PushObject-based one further
            // down, not the direct Integer write used for ErrorCode and CurrTimes.
            app.RegisterCLRFieldBinding(field, CopyToStack_ZhiGouID_0, AssignFromStack_ZhiGouID_0);
            field = type.GetField("ErrorCode", flag);
            app.RegisterCLRFieldGetter(field, get_ErrorCode_1);
            app.RegisterCLRFieldSetter(field, set_ErrorCode_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_ErrorCode_1, AssignFromStack_ErrorCode_1);
            field = type.GetField("CurrTimes", flag);
            app.RegisterCLRFieldGetter(field, get_CurrTimes_2);
            app.RegisterCLRFieldSetter(field, set_CurrTimes_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_CurrTimes_2, AssignFromStack_CurrTimes_2);
            field = type.GetField("NextGiftID", flag);
            app.RegisterCLRFieldGetter(field, get_NextGiftID_3);
            app.RegisterCLRFieldSetter(field, set_NextGiftID_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_NextGiftID_3, AssignFromStack_NextGiftID_3);


        }



        static object get_ZhiGouID_0(ref object o)
        {
            return ((Server.Data.SCZhiGouResult)o).ZhiGouID;
        }
        /// <summary>
        /// Unboxing requires v to be exactly a boxed long. Passing a boxed int, even a small one,
        /// throws InvalidCastException.
        /// </summary>
        static void set_ZhiGouID_0(ref object o, object v)
        {
            ((Server.Data.SCZhiGouResult)o).ZhiGouID = (System.Int64)v;
        }



        static object get_ErrorCode_1(ref object o)
        {
            return ((Server.Data.SCZhiGouResult)o).ErrorCode;
        }
        /// <summary>
        /// Tags the slot at __ret as Integer, stores the value, and returns the following slot.
        /// Example: CurrTimes or ErrorCode 3 gives Integer/3 at __ret, with __ret + 1 returned.
        /// </summary>
        static StackObject* CopyToStack_ErrorCode_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((Server.Data.SCZhiGouResult)o).ErrorCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_ErrorCode_1(ref object o, object v)
        {
            ((Server.Data.SCZhiGouResult)o).ErrorCode = (System.Int32)v;
        }
        /// <summary>
        /// Assumes the slot already holds an integer and reads Value as Int32. It returns
        /// ptr_of_this_method itself, so this method consumes no stack space.
        /// </summary>
        static StackObject* AssignFromStack_ErrorCode_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ErrorCode = (Int32)ptr_of_this_method->Value;
            ((Server.Data.SCZhiGouResult)o).ErrorCode = @ErrorCode;
            return ptr_of_this_method;
        }




        static object get_CurrTimes_2(ref object o)
        {
            return ((Server.Data.SCZhiGouResult)o).CurrTimes;
        }
        static StackObject* CopyToStack_CurrTimes_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((Server.Data.SCZhiGouResult)o).CurrTimes;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_CurrTimes_2(ref object o, object v)
        {
            ((Server.Data.SCZhiGouResult)o).CurrTimes = (System.Int32)v;
        }
        static StackObject* AssignFromStack_CurrTimes_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @CurrTimes = (Int32)ptr_of_this_method->Value;
            ((Server.Data.SCZhiGouResult)o).CurrTimes = @CurrTimes;
            return ptr_of_this_method;
        }




        static object get_NextGiftID_3(ref object o)
        {
            return ((Server.Data.SCZhiGouResult)o).NextGiftID;
        }


        /// <summary>
        /// Like ZhiGouID, NextGiftID is set through an Int64 unboxing cast, so only a boxed long is
        /// accepted.
        /// </summary>
        static void set_NextGiftID_3(ref object o, object v)
        {
            ((Server.Data.SCZhiGouResult)o).NextGiftID = (System.Int64)v;
        }





        /// <summary>
        /// The long is boxed and passed to PushObject, which chooses its stack representation and
        /// returns the slot after the pushed value.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_ZhiGouID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCZhiGouResult)o).ZhiGouID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_ZhiGouID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject reads the slot back into an object, and CheckCLRTypes converts it to long
            // so the unboxing cast matches the field type.
            long @ZhiGouID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCZhiGouResult)o).ZhiGouID = @ZhiGouID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Same path as ZhiGouID: PushObject stores the long and returns the next free slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_NextGiftID_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCZhiGouResult)o).NextGiftID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_NextGiftID_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Converts the slot to a long with the same ToObject/CheckCLRTypes pair, then assigns
            // it. The unchanged pointer is returned, so popping stays with the caller.
            long @NextGiftID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCZhiGouResult)o).NextGiftID = @NextGiftID;
            return ptr_of_this_method;
        }
    }
}
