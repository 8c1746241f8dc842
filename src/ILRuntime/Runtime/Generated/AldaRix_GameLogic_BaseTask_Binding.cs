/*
 * Gives interpreted script code direct access to the CLR class BaseTask. It covers five instance
 * members, the TaskClass, TaskId and TaskVO getters and the methods DoTask and IsTargetType1, and
 * the static delegate field DoTaskAction. Register binds each method to a handler that takes the
 * instance and any argument off the interpreter stack, calls the real member and writes the result
 * where the instance sat. The field gets four handlers: a plain object getter and setter, and a
 * pair that copies the value straight to or from a stack slot. Register must run before any script
 * touches these members.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_BaseTask_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.BaseTask);
            args = new Type[]{};
            method = type.GetMethod("get_TaskClass", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_TaskClass_0);
            args = new Type[]{};
            method = type.GetMethod("get_TaskId", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_TaskId_1);
            args = new Type[]{};
            method = type.GetMethod("DoTask", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, DoTask_2);
            // IsTargetType1 is matched by its single Int32 parameter, so only that signature is
            // bound here.
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("IsTargetType1", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsTargetType1_3);
            args = new Type[]{};
            method = type.GetMethod("get_TaskVO", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_TaskVO_4);

            // DoTaskAction is static, so GetField finds it through the Static flag, and the four
            // handlers below ignore their object argument o.
            field = type.GetField("DoTaskAction", flag);
            app.RegisterCLRFieldGetter(field, get_DoTaskAction_0);
            app.RegisterCLRFieldSetter(field, set_DoTaskAction_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_DoTaskAction_0, AssignFromStack_DoTaskAction_0);


        }

        static StackObject* get_TaskClass_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.BaseTask instance_of_this_method = (global::AldaRix.GameLogic.BaseTask)typeof(global::AldaRix.GameLogic.BaseTask).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.TaskClass;

            // The property value goes straight into the slot's int Value, tagged Integer, so no
            // __mStack entry is needed; returning __ret + 1 leaves exactly that one value on the
            // stack.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static StackObject* get_TaskId_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.BaseTask instance_of_this_method = (global::AldaRix.GameLogic.BaseTask)typeof(global::AldaRix.GameLogic.BaseTask).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.TaskId;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static StackObject* DoTask_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.BaseTask instance_of_this_method = (global::AldaRix.GameLogic.BaseTask)typeof(global::AldaRix.GameLogic.BaseTask).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.DoTask();

            __ret->ObjectType = ObjectTypes.Integer;
            // A bool is carried as Integer 1 or 0; for example, DoTask returning true leaves Value
            // 1 at __ret.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static StackObject* IsTargetType1_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two slots are used up, the instance at __esp - 2 and the int argument at __esp - 1,
            // because the argument is pushed after the instance; the result lands at __esp - 2.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The int argument lives in the slot itself, so it is read from Value and is not
            // passed to Free.
            System.Int32 @type = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::AldaRix.GameLogic.BaseTask instance_of_this_method = (global::AldaRix.GameLogic.BaseTask)typeof(global::AldaRix.GameLogic.BaseTask).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsTargetType1(@type);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static StackObject* get_TaskVO_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.BaseTask instance_of_this_method = (global::AldaRix.GameLogic.BaseTask)typeof(global::AldaRix.GameLogic.BaseTask).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.TaskVO;

            // Unlike the int getters, TaskVO is returned through PushObject, which fills __ret and
            // returns the next free slot.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Used when the interpreter reads the field as a plain object; o is unused because
        /// DoTaskAction belongs to the type, not to an instance.
        /// </summary>
        static object get_DoTaskAction_0(ref object o)
        {
            return global::AldaRix.GameLogic.BaseTask.DoTaskAction;
        }

        /// <summary>
        /// Reads the static delegate and pushes it at __ret, returning the next free slot, so a
        /// field load can go straight onto the stack.
        /// </summary>
        static StackObject* CopyToStack_DoTaskAction_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameLogic.BaseTask.DoTaskAction;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_DoTaskAction_0(ref object o, object v)
        {
            // The cast throws InvalidCastException if v is not an Action<BaseTask>; a null v is
            // accepted and clears the field.
            global::AldaRix.GameLogic.BaseTask.DoTaskAction = (System.Action<global::AldaRix.GameLogic.BaseTask>)v;
        }

        static StackObject* AssignFromStack_DoTaskAction_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes converts the value read from the slot into its CLR form before the
            // cast.
            System.Action<global::AldaRix.GameLogic.BaseTask> @DoTaskAction = (System.Action<global::AldaRix.GameLogic.BaseTask>)typeof(System.Action<global::AldaRix.GameLogic.BaseTask>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            global::AldaRix.GameLogic.BaseTask.DoTaskAction = @DoTaskAction;
            // Returns the pointer unchanged, because this handler writes the field but puts no new
            // value on the stack.
            return ptr_of_this_method;
        }

    }
}
