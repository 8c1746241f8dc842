/*
 * Lets interpreted script code use Server.Data.DamageUI: reading its SortedItems property and
 * reading or writing its Int32 field Type. Register redirects the property's getter method to
 * get_SortedItems_0, which takes the instance off the interpreter stack and pushes the property
 * value in its place. Type gets a boxed getter/setter and a stack pair that read and write a
 * StackObject's Value slot directly.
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
    unsafe class Server_Data_DamageUI_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.DamageUI);

            args = new Type[]{};
            // A property getter is looked up by its method name, get_SortedItems, with no
            // parameters.
            method = type.GetMethod("get_SortedItems", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_SortedItems_0);
            field = type.GetField("Type", flag);
            app.RegisterCLRFieldGetter(field, get_Type_0);
            app.RegisterCLRFieldSetter(field, set_Type_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Type_0, AssignFromStack_Type_0);


        }


        /// <summary>
        /// The instance sits one slot below __esp, and __ret points at that same slot. The result
        /// therefore replaces the instance, so calling the getter leaves the stack depth unchanged.
        /// A null instance makes the SortedItems access throw NullReferenceException.
        /// </summary>
        static StackObject* get_SortedItems_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::Server.Data.DamageUI instance_of_this_method = (global::Server.Data.DamageUI)typeof(global::Server.Data.DamageUI).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance slot is freed before PushObject reuses it for the result.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.SortedItems;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static object get_Type_0(ref object o)
        {
            return ((global::Server.Data.DamageUI)o).Type;
        }
        /// <summary>
        /// This writes Type as an Integer into the slot at __ret and returns __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_Type_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.DamageUI)o).Type;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// This setter accepts only a boxed Int32.
        /// </summary>
        static void set_Type_0(ref object o, object v)
        {
            ((global::Server.Data.DamageUI)o).Type = (System.Int32)v;
        }
        /// <summary>
        /// This reads the 32-bit slot Value into Type and returns the same pointer.
        /// </summary>
        static StackObject* AssignFromStack_Type_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Type = ptr_of_this_method->Value;
            ((global::Server.Data.DamageUI)o).Type = @Type;
            return ptr_of_this_method;
        }



    }
}
