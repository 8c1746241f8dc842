/*
 * Exposes TMServerLeafInfo to interpreted code. It binds the instance method HasFlag and five
 * public fields, roleCollection, maintainText, url, port and openTime. HasFlag_0 reads the flag
 * from the top slot and the instance from the slot below it, frees both, and writes the bool
 * result into the lower slot as an integer. Each field has a boxed getter and setter plus a
 * stack-level CopyToStack and AssignFromStack pair. Only port is stored inline as an Integer slot.
 * The array, the strings and the DateTime go through PushObject and the __mStack object list.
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
    unsafe class AldaRix_SDKManagement_TMServerLeafInfo_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.SDKManagement.TMServerLeafInfo);
            // The argument type must be ServerFlagMask exactly, or GetMethod returns null for this
            // overload.
            args = new Type[]{typeof(AldaRix.SDKManagement.ServerFlagMask)};
            method = type.GetMethod("HasFlag", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, HasFlag_0);

            field = type.GetField("roleCollection", flag);
            app.RegisterCLRFieldGetter(field, get_roleCollection_0);
            app.RegisterCLRFieldSetter(field, set_roleCollection_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_roleCollection_0, AssignFromStack_roleCollection_0);
            field = type.GetField("maintainText", flag);
            app.RegisterCLRFieldGetter(field, get_maintainText_1);
            app.RegisterCLRFieldSetter(field, set_maintainText_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_maintainText_1, AssignFromStack_maintainText_1);
            field = type.GetField("url", flag);
            app.RegisterCLRFieldGetter(field, get_url_2);
            app.RegisterCLRFieldSetter(field, set_url_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_url_2, AssignFromStack_url_2);
            field = type.GetField("port", flag);
            app.RegisterCLRFieldGetter(field, get_port_3);
            app.RegisterCLRFieldSetter(field, set_port_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_port_3, AssignFromStack_port_3);
            field = type.GetField("openTime", flag);
            app.RegisterCLRFieldGetter(field, get_openTime_4);
            app.RegisterCLRFieldSetter(field, set_openTime_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_openTime_4, AssignFromStack_openTime_4);
        }

        /// <summary>
        /// An instance call takes two slots: the instance sits below and the flag argument sits on
        /// top.
        /// </summary>
        static StackObject* HasFlag_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The result goes into the lowest of the two slots, the one holding the instance, so
            // the call leaves one slot where there were two.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            // Arguments are read from the top down, so the last argument comes off first.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.SDKManagement.ServerFlagMask @flag = (AldaRix.SDKManagement.ServerFlagMask)typeof(AldaRix.SDKManagement.ServerFlagMask).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The instance is resolved after the argument and freed before the call. From then on
            // the local reference keeps it alive.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.SDKManagement.TMServerLeafInfo instance_of_this_method = (AldaRix.SDKManagement.TMServerLeafInfo)typeof(AldaRix.SDKManagement.TMServerLeafInfo).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // If the resolved instance is null, this call throws NullReferenceException.
            var result_of_this_method = instance_of_this_method.HasFlag(@flag);

            __ret->ObjectType = ObjectTypes.Integer;
            // The bool is stored as an Integer slot, true as 1 and false as 0, because the slot
            // has no separate boolean tag.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }


        static object get_roleCollection_0(ref object o)
        {
            return ((AldaRix.SDKManagement.TMServerLeafInfo)o).roleCollection;
        }

        /// <summary>
        /// Arrays are references, so the same array object is pushed and no copy is made here.
        /// </summary>
        static StackObject* CopyToStack_roleCollection_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.SDKManagement.TMServerLeafInfo)o).roleCollection;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_roleCollection_0(ref object o, object v)
        {
            ((AldaRix.SDKManagement.TMServerLeafInfo)o).roleCollection = (AldaRix.SDKManagement.TMServerRoleInfo[])v;
        }

        static StackObject* AssignFromStack_roleCollection_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The assigned array must be, or be adaptable to, TMServerRoleInfo[]. A null array is
            // assigned as null.
            AldaRix.SDKManagement.TMServerRoleInfo[] @roleCollection = (AldaRix.SDKManagement.TMServerRoleInfo[])typeof(AldaRix.SDKManagement.TMServerRoleInfo[]).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.SDKManagement.TMServerLeafInfo)o).roleCollection = @roleCollection;
            return ptr_of_this_method;
        }

        static object get_maintainText_1(ref object o)
        {
            return ((AldaRix.SDKManagement.TMServerLeafInfo)o).maintainText;
        }

        static StackObject* CopyToStack_maintainText_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.SDKManagement.TMServerLeafInfo)o).maintainText;
            // Strings go through __mStack like the other reference fields.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_maintainText_1(ref object o, object v)
        {
            ((AldaRix.SDKManagement.TMServerLeafInfo)o).maintainText = (System.String)v;
        }

        static StackObject* AssignFromStack_maintainText_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @maintainText = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.SDKManagement.TMServerLeafInfo)o).maintainText = @maintainText;
            return ptr_of_this_method;
        }

        static object get_url_2(ref object o)
        {
            return ((AldaRix.SDKManagement.TMServerLeafInfo)o).url;
        }

        static StackObject* CopyToStack_url_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.SDKManagement.TMServerLeafInfo)o).url;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_url_2(ref object o, object v)
        {
            ((AldaRix.SDKManagement.TMServerLeafInfo)o).url = (System.String)v;
        }

        static StackObject* AssignFromStack_url_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @url = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.SDKManagement.TMServerLeafInfo)o).url = @url;
            return ptr_of_this_method;
        }

        static object get_port_3(ref object o)
        {
            return ((AldaRix.SDKManagement.TMServerLeafInfo)o).port;
        }

        /// <summary>
        /// port is the only field of this type stored inline in the slot's Value.
        /// </summary>
        static StackObject* CopyToStack_port_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.SDKManagement.TMServerLeafInfo)o).port;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// A boxed value other than Int32, such as a boxed short, makes this unboxing cast throw.
        /// </summary>
        static void set_port_3(ref object o, object v)
        {
            ((AldaRix.SDKManagement.TMServerLeafInfo)o).port = (System.Int32)v;
        }

        static StackObject* AssignFromStack_port_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @port = (System.Int32)ptr_of_this_method->Value;
            ((AldaRix.SDKManagement.TMServerLeafInfo)o).port = @port;
            return ptr_of_this_method;
        }

        static object get_openTime_4(ref object o)
        {
            return ((AldaRix.SDKManagement.TMServerLeafInfo)o).openTime;
        }

        static StackObject* CopyToStack_openTime_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.SDKManagement.TMServerLeafInfo)o).openTime;
            // DateTime is a struct, yet it is pushed through PushObject as a boxed object rather
            // than written as an inline Integer slot.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_openTime_4(ref object o, object v)
        {
            ((AldaRix.SDKManagement.TMServerLeafInfo)o).openTime = (System.DateTime)v;
        }

        static StackObject* AssignFromStack_openTime_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject yields the boxed DateTime from the slot, and CheckCLRTypes adapts it before
            // it is unboxed into the field.
            System.DateTime @openTime = (System.DateTime)typeof(System.DateTime).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.SDKManagement.TMServerLeafInfo)o).openTime = @openTime;
            return ptr_of_this_method;
        }



    }
}
