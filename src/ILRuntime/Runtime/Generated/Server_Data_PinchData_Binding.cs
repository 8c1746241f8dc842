/*
 * Binds Server.Data.PinchData for the ILRuntime interpreter. Its parameterless constructor and its
 * Equals(PinchData) overload are redirected to static handlers. The int field high and the two
 * List<PinchDataItem> fields data and stripData each get a boxed getter, a boxed setter and a pair
 * of handlers that copy to or assign from an interpreter stack slot. Every field handler casts o
 * to PinchData, so each expects a real PinchData instance. Integers sit inline in a stack slot,
 * and lists travel through the managed object stack __mStack.
 */
using System;
using System.Collections.Generic;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    class Server_Data_PinchData_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            System.Reflection.MethodBase method;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            Type type = typeof(global::Server.Data.PinchData);
            // With this single-type array and DeclaredOnly, GetMethod selects the Equals overload
            // taking PinchData that is declared on PinchData itself; only that overload is
            // redirected to Equals_0.
            args = new Type[]{typeof(global::Server.Data.PinchData)};
            method = type.GetMethod("Equals", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Equals_0);
            field = type.GetField("high", flag);
            app.RegisterCLRFieldGetter(field, get_high_0);
            app.RegisterCLRFieldSetter(field, set_high_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_high_0, AssignFromStack_high_0);
            field = type.GetField("data", flag);
            app.RegisterCLRFieldGetter(field, get_data_1);
            app.RegisterCLRFieldSetter(field, set_data_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_data_1, AssignFromStack_data_1);
            field = type.GetField("stripData", flag);
            app.RegisterCLRFieldGetter(field, get_stripData_2);
            app.RegisterCLRFieldSetter(field, set_stripData_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_stripData_2, AssignFromStack_stripData_2);


            // An empty type array selects the parameterless constructor.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }

        static unsafe StackObject* Equals_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // The instance sits at __esp-2 and obj at __esp-1; the boolean result overwrites the
            // instance's slot, so two slots become one. For example, with __esp at 10, obj is read
            // from 9 and the instance from 8, the result is written to 8, and 9 is returned.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            // obj is popped first because it was pushed after the instance.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::Server.Data.PinchData @obj = (global::Server.Data.PinchData)typeof(global::Server.Data.PinchData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Frees the argument's slot once its object has been extracted, as is done for the
            // instance just below.
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::Server.Data.PinchData instance_of_this_method = (global::Server.Data.PinchData)typeof(global::Server.Data.PinchData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Calls PinchData's own Equals(PinchData), so equality follows whatever that method
            // compares.
            var result_of_this_method = instance_of_this_method.Equals(obj);

            // The bool is stored as an Integer slot, with 1 for true and 0 for false.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            // Returning one past __ret makes the result slot the new top of the stack.
            return __ret + 1;
        }

        static object get_high_0(ref object o)
        {
            return ((global::Server.Data.PinchData)o).high;
        }

        static unsafe StackObject* CopyToStack_high_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.PinchData)o).high;

            // high is written inline as an Integer slot, and the pointer then moves one slot up.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;

            __ret++;

            return __ret;
        }

        /// <summary>
        /// Unboxes v, so it must be a boxed Int32; a boxed long, short or other type throws
        /// InvalidCastException.
        /// </summary>
        static void set_high_0(ref object o, object v)
        {
            ((global::Server.Data.PinchData)o).high = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_high_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads high straight from the slot's Value, the inverse of CopyToStack_high_0.
            System.Int32 @high = (System.Int32)ptr_of_this_method->Value;


            ((global::Server.Data.PinchData)o).high = high;

            return ptr_of_this_method;
        }

        static object get_data_1(ref object o)
        {
            return ((global::Server.Data.PinchData)o).data;
        }

        static unsafe StackObject* CopyToStack_data_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.PinchData)o).data;

            // The list is a reference, so PushObject stores it in __mStack and returns the slot
            // after the one it filled.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast requires v to be a List&lt;PinchDataItem&gt; or null; any other type throws
        /// InvalidCastException.
        /// </summary>
        static void set_data_1(ref object o, object v)
        {
            ((global::Server.Data.PinchData)o).data = (System.Collections.Generic.List<global::Server.Data.PinchDataItem>)v;
        }

        static unsafe StackObject* AssignFromStack_data_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject resolves the slot to the object held in __mStack, and CheckCLRTypes adapts
            // it to List<PinchDataItem> before the cast.
            System.Collections.Generic.List<global::Server.Data.PinchDataItem> @data = (System.Collections.Generic.List<global::Server.Data.PinchDataItem>)typeof(System.Collections.Generic.List<global::Server.Data.PinchDataItem>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));


            ((global::Server.Data.PinchData)o).data = data;

            return ptr_of_this_method;
        }

        static object get_stripData_2(ref object o)
        {
            return ((global::Server.Data.PinchData)o).stripData;
        }

        static unsafe StackObject* CopyToStack_stripData_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.PinchData)o).stripData;

            // Follows the same path as data: the list goes onto __mStack through PushObject.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast requires v to be a List&lt;PinchDataItem&gt; or null, matching the data setter.
        /// </summary>
        static void set_stripData_2(ref object o, object v)
        {
            ((global::Server.Data.PinchData)o).stripData = (System.Collections.Generic.List<global::Server.Data.PinchDataItem>)v;
        }

        static unsafe StackObject* AssignFromStack_stripData_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Resolved and converted exactly as in AssignFromStack_data_1, then stored in
            // stripData.
            System.Collections.Generic.List<global::Server.Data.PinchDataItem> @stripData = (System.Collections.Generic.List<global::Server.Data.PinchDataItem>)typeof(System.Collections.Generic.List<global::Server.Data.PinchDataItem>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));


            ((global::Server.Data.PinchData)o).stripData = stripData;

            return ptr_of_this_method;
        }


        static unsafe StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // With no arguments there is nothing to pop: the new PinchData is pushed at the
            // current top, so the stack grows by one slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.PinchData();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
