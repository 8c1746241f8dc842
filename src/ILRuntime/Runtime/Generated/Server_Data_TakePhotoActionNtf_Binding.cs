/*
 * Exposes the public fields and parameterless constructor of Server.Data.TakePhotoActionNtf to
 * interpreted ILRuntime code, so that code can reach them without reflection at call time.
 * Register looks up each field with the same BindingFlags and gives the app domain three things
 * per field: a boxed getter, a boxed setter, and a pair of routines that copy the value onto an
 * interpreter stack slot or assign it from one. The int field ActionID moves straight through the
 * slot's Value. The long RoleID and the float Percent go through boxing and CheckCLRTypes instead.
 * Register must run on the app domain before interpreted code uses these members.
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
    unsafe partial class Server_Data_TakePhotoActionNtf_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to members declared on this type, so GetField would
            // not find a field inherited from a base class.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.TakePhotoActionNtf);
            field = type.GetField("RoleID", flag);
            app.RegisterCLRFieldGetter(field, get_RoleID_0);
            app.RegisterCLRFieldSetter(field, set_RoleID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleID_0, AssignFromStack_RoleID_0);
            field = type.GetField("ActionID", flag);
            app.RegisterCLRFieldGetter(field, get_ActionID_1);
            app.RegisterCLRFieldSetter(field, set_ActionID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_ActionID_1, AssignFromStack_ActionID_1);
            field = type.GetField("Percent", flag);
            app.RegisterCLRFieldGetter(field, get_Percent_2);
            app.RegisterCLRFieldSetter(field, set_Percent_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_Percent_2, AssignFromStack_Percent_2);

            // An empty argument array selects the public parameterless constructor, and calls to
            // it from interpreted code are redirected to Ctor_0.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }



        static object get_RoleID_0(ref object o)
        {
            return ((global::Server.Data.TakePhotoActionNtf)o).RoleID;
        }
        /// <summary>
        /// The unboxing cast accepts only a boxed long; a boxed int such as 5 throws
        /// InvalidCastException rather than widening.
        /// </summary>
        static void set_RoleID_0(ref object o, object v)
        {
            ((global::Server.Data.TakePhotoActionNtf)o).RoleID = (System.Int64)v;
        }
        static object get_ActionID_1(ref object o)
        {
            return ((global::Server.Data.TakePhotoActionNtf)o).ActionID;
        }
        /// <summary>
        /// Marks the slot as Integer and stores the int in it. The returned pointer, __ret + 1, is
        /// where the next value goes, so the result uses exactly one slot.
        /// </summary>
        static StackObject* CopyToStack_ActionID_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.TakePhotoActionNtf)o).ActionID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// v must be a boxed int; a boxed long such as 3L fails the unboxing cast.
        /// </summary>
        static void set_ActionID_1(ref object o, object v)
        {
            ((global::Server.Data.TakePhotoActionNtf)o).ActionID = (System.Int32)v;
        }
        /// <summary>
        /// Takes the int straight from the slot's Value with no conversion, so the slot must
        /// already hold a 32-bit integer. The pointer comes back unchanged.
        /// </summary>
        static StackObject* AssignFromStack_ActionID_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ActionID = ptr_of_this_method->Value;
            ((global::Server.Data.TakePhotoActionNtf)o).ActionID = @ActionID;
            return ptr_of_this_method;
        }
        static object get_Percent_2(ref object o)
        {
            return ((global::Server.Data.TakePhotoActionNtf)o).Percent;
        }
        /// <summary>
        /// Only a boxed float passes this unboxing cast; a boxed double such as 0.5 throws
        /// InvalidCastException.
        /// </summary>
        static void set_Percent_2(ref object o, object v)
        {
            ((global::Server.Data.TakePhotoActionNtf)o).Percent = (System.Single)v;
        }

        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Subtracting zero slots matches the constructor's zero arguments, so the new object
            // is written at the current stack top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.TakePhotoActionNtf();

            // PushObject stores the new reference and returns the stack position just past it.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



        /// <summary>
        /// RoleID is a long, so it is boxed and pushed through the general PushObject path instead
        /// of being written into the slot's Value as ActionID is.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_RoleID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.TakePhotoActionNtf)o).RoleID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_RoleID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject reads the slot back as an object, and CheckCLRTypes is asked for a value of
            // type long before the unboxing cast. The pointer is returned unchanged.
            long @RoleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.TakePhotoActionNtf)o).RoleID = @RoleID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Percent is boxed and pushed through PushObject, like RoleID, rather than being written
        /// directly into the slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_Percent_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.TakePhotoActionNtf)o).Percent;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_Percent_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Same conversion path as RoleID, with float as the target type.
            float @Percent = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.TakePhotoActionNtf)o).Percent = @Percent;
            return ptr_of_this_method;
        }
    }
}
