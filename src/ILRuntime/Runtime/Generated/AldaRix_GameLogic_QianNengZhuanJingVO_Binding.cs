/*
 * Lets interpreted code call four QianNengZhuanJingVO members through direct delegates: two static
 * methods and the getters of ShuXingID and Value. Register resolves each member by name and
 * parameter types and registers one redirection for it. Each delegate reads its arguments off the
 * evaluation stack, calls the host member and writes the result back where the inputs began.
 * Integer results are written straight into a slot tagged Integer, while GetMasteryByList and
 * Value go through PushObject.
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
    unsafe partial class AldaRix_GameLogic_QianNengZhuanJingVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Same lookup flags as the other bindings: only members declared on this type, both
            // instance and static.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.QianNengZhuanJingVO);
            args = new Type[]{};
            method = type.GetMethod("GetMasteryByList", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetMasteryByList_0);
            // GetMaxLevel is matched by its single Int32 parameter, so an overload with other
            // parameter types is not picked.
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetMaxLevel", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetMaxLevel_1);
            args = new Type[]{};
            method = type.GetMethod("get_ShuXingID", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_ShuXingID_2);
            args = new Type[]{};
            method = type.GetMethod("get_Value", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Value_3);

        }


        /// <summary>
        /// Static call with no arguments: the result is pushed at esp and the returned pointer is
        /// one past it.
        /// </summary>
        static StackObject* GetMasteryByList_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var ptr_of_this_method = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::AldaRix.GameLogic.QianNengZhuanJingVO.GetMasteryByList();

            return ILIntepreter.PushObject(ptr_of_this_method, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The single int argument sits at esp-1, and the result overwrites that same slot. With
        /// shuXingID 5, the value of GetMaxLevel(5) replaces the 5 and esp is returned: one value
        /// in, one out.
        /// </summary>
        static StackObject* GetMaxLevel_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var ptr_of_this_method = ILIntepreter.Minus(__esp, 1);

            StackObject* ptr_of_this_method_4 = ILIntepreter.Minus(__esp, 1);
            // An Int32 argument is read directly from the slot's Value, and the slot is not freed,
            // unlike the slots holding objects in the getters.
            System.Int32 shuXingID = ptr_of_this_method_4->Value;

            var result_of_this_method = global::AldaRix.GameLogic.QianNengZhuanJingVO.GetMaxLevel(shuXingID);

            ptr_of_this_method->ObjectType = ObjectTypes.Integer;
            ptr_of_this_method->Value = result_of_this_method;
            return ptr_of_this_method + 1;
        }

        /// <summary>
        /// Instance getter with an int result: the object is taken from esp-1 and that slot freed.
        /// The int is then written into the same slot, tagged Integer, and the next slot is
        /// returned.
        /// </summary>
        static StackObject* get_ShuXingID_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            StackObject* ptr_of_this_method_4 = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.QianNengZhuanJingVO instance_of_this_method = (global::AldaRix.GameLogic.QianNengZhuanJingVO)typeof(global::AldaRix.GameLogic.QianNengZhuanJingVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method_4, __domain, __mStack));
            __intp.Free(ptr_of_this_method_4);

            var result_of_this_method = instance_of_this_method.ShuXingID;

            ptr_of_this_method->ObjectType = ObjectTypes.Integer;
            ptr_of_this_method->Value = result_of_this_method;
            return ptr_of_this_method + 1;
        }




        /// <summary>
        /// Same flow as get_ShuXingID_2, except the result goes through PushObject, which stores it
        /// according to its runtime type instead of fixing the tag as Integer.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_Value_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // __ret and ptr_of_this_method both point at esp-1, so the instance slot is reused for
            // the result.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.QianNengZhuanJingVO instance_of_this_method = (global::AldaRix.GameLogic.QianNengZhuanJingVO)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameLogic.QianNengZhuanJingVO), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Value;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
