/*
 * Binds GoodsTipsButtonVO for interpreted script code. Register redirects the ButtonName property
 * getter and the static GetVoByFunctionId lookup to stack wrappers. It also gives the int field
 * FunctionID both boxed and stack-level accessors. The wrappers pop their arguments from the
 * interpreter stack, call the real CLR members, and place the result back into the first
 * argument's slot.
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
    unsafe class AldaRix_GameLogic_GoodsTipsButtonVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.GoodsTipsButtonVO);

            args = new Type[]{};
            method = type.GetMethod("get_ButtonName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_ButtonName_0);

            // Only the overload that takes a single Int32 is looked up and redirected here.
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetVoByFunctionId", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetVoByFunctionId_1);

            field = type.GetField("FunctionID", flag);
            app.RegisterCLRFieldGetter(field, get_FunctionID_0);
            app.RegisterCLRFieldSetter(field, set_FunctionID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_FunctionID_0, AssignFromStack_FunctionID_0);


        }


        static StackObject* get_ButtonName_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The instance occupies __esp-1 and is freed before the ButtonName string is pushed
            // into that same slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.GoodsTipsButtonVO instance_of_this_method = (AldaRix.GameLogic.GoodsTipsButtonVO)typeof(AldaRix.GameLogic.GoodsTipsButtonVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.ButtonName;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* GetVoByFunctionId_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Because GetVoByFunctionId is static, its only stack entry is the int argument. __ret
            // equals that slot, so the returned object replaces the function id.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The int is held inline in Value, so there is nothing to Free, unlike the object
            // instance in get_ButtonName_0.
            System.Int32 funcID = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.GoodsTipsButtonVO.GetVoByFunctionId(funcID);

            // The result goes out through PushObject because it is an object reference, not a
            // value stored inline.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        static object get_FunctionID_0(ref object o)
        {
            return ((AldaRix.GameLogic.GoodsTipsButtonVO)o).FunctionID;
        }

        /// <summary>
        /// FunctionID is written inline, tagged ObjectTypes.Integer with the number in Value; for
        /// example, a FunctionID of 5 gives Value 5. The method returns __ret+1 as the next free
        /// slot.
        /// </summary>
        static StackObject* CopyToStack_FunctionID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.GoodsTipsButtonVO)o).FunctionID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Int32; any other boxed numeric type throws InvalidCastException.
        /// </summary>
        static void set_FunctionID_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.GoodsTipsButtonVO)o).FunctionID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_FunctionID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.GoodsTipsButtonVO)o).FunctionID = v;
            return ptr_of_this_method;
        }
    }
}
