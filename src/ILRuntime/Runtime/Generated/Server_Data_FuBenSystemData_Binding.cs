/*
 * Lets the interpreter reach the native type Server.Data.FuBenSystemData. Its instance method
 * IsShowInFuBenHelpUI(int) is redirected to a native wrapper. Its FuBenDataList field gets a boxed
 * getter and setter plus a stack pair. The list is a reference, so it moves through the managed
 * object stack __mStack instead of a slot's Value.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_FuBenSystemData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.Static;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.FuBenSystemData);
            // The argument array must match the parameter list exactly, a single int, or GetMethod
            // finds no method.
            args = new Type[]{typeof(int)};
            method = type.GetMethod("IsShowInFuBenHelpUI", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsShowInFuBenHelpUI_0);

            field = type.GetField("FuBenDataList", flag);
            app.RegisterCLRFieldGetter(field, get_FuBenDataList_0);
            app.RegisterCLRFieldSetter(field, set_FuBenDataList_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_FuBenDataList_0, AssignFromStack_FuBenDataList_0);
        }


        static StackObject* IsShowInFuBenHelpUI_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The call frame holds the instance at esp-2 and fubenId at esp-1. The result goes
            // back into the lower of these, the instance's slot, so two slots in become one slot
            // out.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The argument is read first, before the instance slot is freed and later overwritten
            // by the result.
            System.Int32 @fubenId = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::Server.Data.FuBenSystemData instance_of_this_method = (global::Server.Data.FuBenSystemData)typeof(global::Server.Data.FuBenSystemData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Freeing clears the instance slot. The instance stays reachable through the local
            // variable for the call below.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsShowInFuBenHelpUI(@fubenId);
            __ret->ObjectType = ObjectTypes.Integer;
            // bool has no stack type of its own, so true travels as Integer 1 and false as 0.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }


        static object get_FuBenDataList_0(ref object o)
        {
            return ((global::Server.Data.FuBenSystemData)o).FuBenDataList;
        }
        /// <summary>
        /// Pushes the list reference through PushObject and returns the slot after it.
        /// </summary>
        static StackObject* CopyToStack_FuBenDataList_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.FuBenSystemData)o).FuBenDataList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_FuBenDataList_0(ref object o, object v)
        {
            ((global::Server.Data.FuBenSystemData)o).FuBenDataList = (System.Collections.Generic.List<global::Server.Data.FuBenData>)v;
        }
        static StackObject* AssignFromStack_FuBenDataList_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's object is fetched via __mStack and adapted by CheckCLRTypes. It is then
            // cast to the list type, and an object of any other type makes that cast throw.
            System.Collections.Generic.List<global::Server.Data.FuBenData> @FuBenDataList = (System.Collections.Generic.List<global::Server.Data.FuBenData>)typeof(System.Collections.Generic.List<global::Server.Data.FuBenData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.FuBenSystemData)o).FuBenDataList = @FuBenDataList;
            return ptr_of_this_method;
        }


    }
}
