/*
 * Lets ILRuntime-interpreted code use Server.Data.PinchDataItem without reflection. Calls to its
 * parameterless constructor and to SetItem(int, string) are redirected to static handlers. These
 * handlers pop arguments from the interpreter stack, invoke the real member and leave any result
 * in their place. The key and value fields get boxed getters and setters plus stack copy and
 * assign handlers. The int key is carried inline in a stack slot and the string value through the
 * managed object stack __mStack.
 */
using System;
using System.Collections.Generic;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    class Server_Data_PinchDataItem_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            System.Reflection.MethodBase method;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            Type type = typeof(global::Server.Data.PinchDataItem);
            // The argument types must match SetItem's signature exactly and in order, int then
            // string, or GetMethod will not find the overload.
            args = new Type[]{typeof(System.Int32), typeof(global::System.String)};
            method = type.GetMethod("SetItem", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetItem_0);
            field = type.GetField("key", flag);
            app.RegisterCLRFieldGetter(field, get_key_0);
            app.RegisterCLRFieldSetter(field, set_key_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_key_0, AssignFromStack_key_0);
            field = type.GetField("value", flag);
            app.RegisterCLRFieldGetter(field, get_value_1);
            app.RegisterCLRFieldSetter(field, set_value_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_value_1, AssignFromStack_value_1);


            // An empty type array selects the parameterless constructor.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static unsafe StackObject* SetItem_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // The instance and two arguments occupy the three slots below __esp, and SetItem
            // returns nothing, so the result pointer is the lowest of them and the call leaves the
            // stack three slots shorter. For example, with __esp at slot 10 the instance is at 7,
            // key at 8 and value at 9, and 7 is returned.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            // Arguments are read from the top down, last parameter first, because the caller
            // pushed the instance and then each argument in order.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Releases the slot's hold on the managed object once the string has been taken out.
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The int key lives inline in its slot, so it is read directly and is not passed to
            // Free.
            System.Int32 @key = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            // The instance is taken last, from the bottom slot, and its slot is freed like the
            // string's.
            global::Server.Data.PinchDataItem instance_of_this_method = (global::Server.Data.PinchDataItem)typeof(global::Server.Data.PinchDataItem).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            instance_of_this_method.SetItem(key, value);

            return __ret;
        }

        static object get_key_0(ref object o)
        {
            return ((global::Server.Data.PinchDataItem)o).key;
        }

        static unsafe StackObject* CopyToStack_key_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.PinchDataItem)o).key;

            // The key is written inline as an Integer slot, and the pointer then moves one slot
            // up.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;

            __ret++;

            return __ret;
        }

        /// <summary>
        /// Unboxes v, so it must be a boxed Int32; any other boxed numeric type throws
        /// InvalidCastException.
        /// </summary>
        static void set_key_0(ref object o, object v)
        {
            ((global::Server.Data.PinchDataItem)o).key = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_key_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads the key straight from Value, the inverse of CopyToStack_key_0.
            System.Int32 @key = (System.Int32)ptr_of_this_method->Value;


            ((global::Server.Data.PinchDataItem)o).key = key;

            return ptr_of_this_method;
        }

        static object get_value_1(ref object o)
        {
            return ((global::Server.Data.PinchDataItem)o).value;
        }

        static unsafe StackObject* CopyToStack_value_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.PinchDataItem)o).value;

            // A string is a reference, so it goes through PushObject into __mStack rather than
            // inline in the slot.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_value_1(ref object o, object v)
        {
            ((global::Server.Data.PinchDataItem)o).value = (System.String)v;
        }

        static unsafe StackObject* AssignFromStack_value_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject fetches the object the slot refers to, and CheckCLRTypes adapts it to
            // string before the cast.
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));


            ((global::Server.Data.PinchDataItem)o).value = value;

            return ptr_of_this_method;
        }


        static unsafe StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // With no arguments there is nothing to pop: the new object is pushed at the current
            // top, so the stack grows by one slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.PinchDataItem();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
