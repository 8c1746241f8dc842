/*
 * Exposes RedDotItem's instance fields IsActive (Boolean) and Data (Object) to interpreted code.
 * Register attaches getter, setter and stack copy/assign callbacks for each field. IsActive
 * crosses the interpreter stack as an integer 1 or 0, while Data is pushed as an object. When Data
 * holds an adaptor wrapping an interpreted object, the wrapped interpreted instance is pushed
 * instead of the adaptor.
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
    unsafe class AldaRix_GameLogic_RedDotItem_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;

            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.RedDotItem);

            field = type.GetField("IsActive", flag);
            app.RegisterCLRFieldGetter(field, get_IsActive_0);
            app.RegisterCLRFieldSetter(field, set_IsActive_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsActive_0, AssignFromStack_IsActive_0);
            field = type.GetField("Data", flag);
            app.RegisterCLRFieldGetter(field, get_Data_1);
            app.RegisterCLRFieldSetter(field, set_Data_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_Data_1, AssignFromStack_Data_1);


        }


        static object get_IsActive_0(ref object o)
        {
            // o must be a RedDotItem, and the Boolean is boxed for the object getter.
            return ((global::AldaRix.GameLogic.RedDotItem)o).IsActive;
        }

        static StackObject* CopyToStack_IsActive_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.RedDotItem)o).IsActive;
            // The value is stored inline as Integer 1 or 0 in a single slot, hence __ret + 1.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_IsActive_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.RedDotItem)o).IsActive = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_IsActive_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a stored 1 reads as true, matching what CopyToStack_IsActive_0 writes.
            System.Boolean @IsActive = ptr_of_this_method->Value == 1;
            ((global::AldaRix.GameLogic.RedDotItem)o).IsActive = @IsActive;
            return ptr_of_this_method;
        }

        static object get_Data_1(ref object o)
        {
            return ((global::AldaRix.GameLogic.RedDotItem)o).Data;
        }

        static StackObject* CopyToStack_Data_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.RedDotItem)o).Data;
            object obj_result_of_this_method = result_of_this_method;
            // A cross-binding adaptor wraps an interpreted object, so pushing its ILInstance hands
            // script code the interpreted instance rather than the CLR wrapper. A null Data fails
            // the is test and takes the else branch.
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance, true);
            }
            else
                return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, true);
        }

        static void set_Data_1(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.RedDotItem)o).Data = (System.Object)v;
        }

        static StackObject* AssignFromStack_Data_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Data is typed Object, so CheckCLRTypes is asked for System.Object, and whatever
            // object the conversion returns is stored.
            System.Object @Data = (System.Object)typeof(System.Object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.RedDotItem)o).Data = @Data;
            return ptr_of_this_method;
        }


    }
}
