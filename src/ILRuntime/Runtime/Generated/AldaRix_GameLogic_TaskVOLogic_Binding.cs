/*
 * Lets scripts run by the ILRuntime interpreter call five static methods of
 * AldaRix.GameLogic.TaskVOLogic directly, without going through reflection. Register binds each
 * method to a wrapper below. When a script makes such a call, its wrapper reads the arguments from
 * the interpreter's stack, calls the real method and writes the result back into the slot where
 * the first argument sat. Every wrapper relies on arguments being pushed in declaration order, so
 * the last argument is always at __esp - 1.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Stack;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime;
using System.Runtime.CompilerServices;

using Object = System.Object;
using RType = ILRuntime.CLR.TypeSystem.IType;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_TaskVOLogic_Binding
    {
        /// <summary>
        /// Must run on the AppDomain before scripts call these methods. Each lookup uses the exact
        /// parameter-type array, so the args array order must match the method's declared parameter
        /// order for the right overload to be found.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly leaves inherited members out of the lookup. Because the flags accept
            // both static and instance members, only the name and parameter types select the
            // method.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.Static;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.TaskVOLogic);
            args = new Type[]{typeof(TaskClasses)};
            method = type.GetMethod("GetMainTaskVO", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetMainTaskVO_0);
            args = new Type[]{typeof(AldaRix.GameLogic.TaskVO), typeof(System.Int32), typeof(System.Int32)};
            method = type.GetMethod("JugeTaskTargetComplete", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, JugeTaskTargetComplete_1);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("FindTaskIdByFuBenIdDiGuoXunFang", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, FindTaskIdByFuBenIdDiGuoXunFang_2);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("FindTaskIdByNPCIdDiGuoXunFang", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, FindTaskIdByNPCIdDiGuoXunFang_3);
            args = new Type[]{typeof(AldaRix.GameLogic.TaskVO), typeof(System.Int32), typeof(System.Int32)};
            method = type.GetMethod("JugeTaskComplete", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, JugeTaskComplete_4);

        }


        static StackObject* GetMainTaskVO_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // With one argument, the result goes into the argument's own slot, so the stack
            // shrinks by zero slots net.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            TaskClasses @src = (TaskClasses)typeof(TaskClasses).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Object arguments hold a reference in __mStack, so the slot is released once the
            // value has been read into a local.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = AldaRix.GameLogic.TaskVOLogic.GetMainTaskVO(@src);
            // PushObject stores the returned object at __ret and returns the slot above it, which
            // becomes the new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* JugeTaskTargetComplete_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // With three arguments, the result overwrites the first argument's slot. For a call
            // (echo, 2, 7), echo sits at __esp - 3, 2 sits at __esp - 2 and 7 sits at __esp - 1.
            // The result lands at __esp - 3, and __esp - 2 is returned.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            // Arguments are read last-first, which is the reverse of the call's parameter order.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Integer arguments live inline in the slot's Value, so they need no Free.
            System.Int32 dr_task_id = ptr_of_this_method->Value;


            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 target_index = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            AldaRix.GameLogic.TaskVO echo = (AldaRix.GameLogic.TaskVO)typeof(AldaRix.GameLogic.TaskVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = AldaRix.GameLogic.TaskVOLogic.JugeTaskTargetComplete(echo, target_index, dr_task_id);
            __ret->ObjectType = ObjectTypes.Integer;
            // The interpreter has no separate bool slot type, so true and false are written as
            // integers 1 and 0.
            __ret->Value = result_of_this_method ? 1 : 0;
            // Returning the slot just above the result tells the interpreter where the stack now
            // ends.
            return __ret + 1;
        }

        static StackObject* FindTaskIdByFuBenIdDiGuoXunFang_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The integer is read inline, and the result reuses the same slot.
            System.Int32 FuBenId = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.TaskVOLogic.FindTaskIdByFuBenIdDiGuoXunFang(FuBenId);
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static StackObject* FindTaskIdByNPCIdDiGuoXunFang_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 NPCiD = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.TaskVOLogic.FindTaskIdByNPCIdDiGuoXunFang(NPCiD);
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static StackObject* JugeTaskComplete_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Uses the same three-slot layout and bool-as-integer return as
            // JugeTaskTargetComplete_1. Only the method that gets called differs.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 dr_task_id = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 target_index = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            AldaRix.GameLogic.TaskVO echo = (AldaRix.GameLogic.TaskVO)typeof(AldaRix.GameLogic.TaskVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = AldaRix.GameLogic.TaskVOLogic.JugeTaskComplete(echo, target_index, dr_task_id);
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }



    }
}
