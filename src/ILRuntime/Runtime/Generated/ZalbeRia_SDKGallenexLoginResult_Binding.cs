/*
 * Lets interpreted ILRuntime script code read and write the three public fields of the Gallenex
 * login result class. Register looks up each field by name and gives the AppDomain four delegates
 * for it: a boxed getter and setter for object-level access, and a CopyToStack/AssignFromStack
 * pair that moves the value between the field and an interpreter stack slot. The string field goes
 * through the managed object list that travels with the stack. The two int fields are written
 * straight into the slot. Register has to be called on the AppDomain for these delegates to be in
 * place.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Binds the three public fields of SDKGallenexLoginResult for script access. No constructor is
    /// registered, so a script creating this type is not redirected and goes through the
    /// interpreter's default handling.
    /// </summary>
    unsafe class ZalbeRia_SDKGallenexLoginResult_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits GetField to fields declared on this class itself, so a field
            // inherited from a base class would not be found by these lookups.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::ZalbeRia.SDKGallenexLoginResult);
            // The single field variable is reused for every lookup, and each field's getter,
            // setter and binding are registered before the variable is overwritten with the next
            // field.
            field = type.GetField("login_channel", flag);
            app.RegisterCLRFieldGetter(field, get_login_channel_0);
            app.RegisterCLRFieldSetter(field, set_login_channel_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_login_channel_0, AssignFromStack_login_channel_0);
            field = type.GetField("function_type", flag);
            app.RegisterCLRFieldGetter(field, get_function_type_1);
            app.RegisterCLRFieldSetter(field, set_function_type_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_function_type_1, AssignFromStack_function_type_1);
            field = type.GetField("retCode", flag);
            app.RegisterCLRFieldGetter(field, get_retCode_2);
            app.RegisterCLRFieldSetter(field, set_retCode_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_retCode_2, AssignFromStack_retCode_2);
        }



        /// <summary>
        /// Returns the field boxed as object; if o is not an instance of the login result class,
        /// the cast throws InvalidCastException.
        /// </summary>
        static object get_login_channel_0(ref object o)
        {
            return ((global::ZalbeRia.SDKGallenexLoginResult)o).login_channel;
        }
        static unsafe StackObject* CopyToStack_login_channel_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::ZalbeRia.SDKGallenexLoginResult)o).login_channel;

            // A string does not fit in a stack slot, so PushObject stores the reference in
            // __mStack and returns the pointer to the slot after the one it filled.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// A null v stores null; a value of any other type than string throws InvalidCastException.
        /// </summary>
        static void set_login_channel_0(ref object o, object v)
        {
            ((global::ZalbeRia.SDKGallenexLoginResult)o).login_channel = (System.String)v;
        }
        static unsafe StackObject* AssignFromStack_login_channel_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject reads the script value at ptr_of_this_method, resolving object references
            // through __mStack, and CheckCLRTypes turns it into a CLR string before the
            // assignment.
            System.String v = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::ZalbeRia.SDKGallenexLoginResult)o).login_channel = v;
            // The pointer comes back unchanged because this method only reads the slot.
            return ptr_of_this_method;
        }
        static object get_function_type_1(ref object o)
        {
            return ((global::ZalbeRia.SDKGallenexLoginResult)o).function_type;
        }
        static unsafe StackObject* CopyToStack_function_type_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::ZalbeRia.SDKGallenexLoginResult)o).function_type;

            // An int fits in the slot's Value, so it is stored inline and tagged Integer rather
            // than going through __mStack.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// (int)v unboxes, so v must be a boxed int: null throws NullReferenceException and any
        /// other boxed type, even a long, throws InvalidCastException.
        /// </summary>
        static void set_function_type_1(ref object o, object v)
        {
            ((global::ZalbeRia.SDKGallenexLoginResult)o).function_type = (int)v;
        }
        static unsafe StackObject* AssignFromStack_function_type_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The int is read straight from the slot's Value with no tag check, so the slot must
            // already hold an integer.
            int v = ptr_of_this_method->Value;
            ((global::ZalbeRia.SDKGallenexLoginResult)o).function_type = v;
            return ptr_of_this_method;
        }
        static object get_retCode_2(ref object o)
        {
            return ((global::ZalbeRia.SDKGallenexLoginResult)o).retCode;
        }
        static unsafe StackObject* CopyToStack_retCode_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::ZalbeRia.SDKGallenexLoginResult)o).retCode;

            // For example, retCode -1 leaves the slot tagged Integer with Value -1, and __ret + 1
            // is returned as the next free slot.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_retCode_2(ref object o, object v)
        {
            ((global::ZalbeRia.SDKGallenexLoginResult)o).retCode = (int)v;
        }
        static unsafe StackObject* AssignFromStack_retCode_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Same as function_type: the slot's Value is copied without checking its ObjectType.
            int v = ptr_of_this_method->Value;
            ((global::ZalbeRia.SDKGallenexLoginResult)o).retCode = v;
            return ptr_of_this_method;
        }



    }
}
