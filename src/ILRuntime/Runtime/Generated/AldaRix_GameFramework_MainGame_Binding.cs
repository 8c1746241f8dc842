/*
 * Lets interpreted code call MainGame's static QueueOnMainThread and AddFrameLogic methods and
 * read or write its two static bool fields, by registering method redirections and field accessors
 * with an ILRuntime AppDomain. Each redirection takes the single Action argument off the
 * interpreter stack, frees its slot and then calls the real method. The bool fields travel on the
 * stack as Integer slots that hold 1 or 0.
 */
using System;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameFramework_MainGame_Binding
    {
        /// <summary>
        /// Each method is looked up by name and by an exact parameter list of one System.Action, so
        /// an overload with other parameters is not matched.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            System.Reflection.MethodBase method;
            System.Type[] args;
            System.Type type = typeof(AldaRix.GameFramework.MainGame);
            args = new Type[] { typeof(System.Action) };
            method = type.GetMethod("QueueOnMainThread", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, QueueOnMainThread_0);
            args = new Type[] { typeof(System.Action) };
            method = type.GetMethod("AddFrameLogic", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, AddFrameLogic_1);
            System.Reflection.FieldInfo field;
            field = type.GetField("IsRunHotfixUpdate", flag);
            app.RegisterCLRFieldGetter(field, get_IsRunHotfixUpdate_0);
            app.RegisterCLRFieldSetter(field, set_IsRunHotfixUpdate_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsRunHotfixUpdate_0, AssignFromStack_IsRunHotfixUpdate_0);
            field = type.GetField("DisableUpdate", flag);
            app.RegisterCLRFieldGetter(field, get_DisableUpdate_1);
            app.RegisterCLRFieldSetter(field, set_DisableUpdate_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_DisableUpdate_1, AssignFromStack_DisableUpdate_1);
        }

        /// <summary>
        /// With one argument and a void result, the argument slot at __esp - 1 is also the return
        /// position, so returning __ret leaves the stack as it was before the argument was pushed.
        /// </summary>
        static StackObject* QueueOnMainThread_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The Action is converted before Free runs, so the slot still holds it while it is
            // read.
            System.Action act = (System.Action)typeof(System.Action).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            AldaRix.GameFramework.MainGame.QueueOnMainThread(act);
            return __ret;
        }

        /// <summary>
        /// Same stack handling as QueueOnMainThread_0, except that the Action is passed to
        /// AddFrameLogic.
        /// </summary>
        static StackObject* AddFrameLogic_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Action act = (System.Action)typeof(System.Action).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            AldaRix.GameFramework.MainGame.AddFrameLogic(act);
            return __ret;
        }

        /// <summary>
        /// The field is static, so o is ignored here and in the other three IsRunHotfixUpdate
        /// methods.
        /// </summary>
        private static object get_IsRunHotfixUpdate_0(ref object o)
        {
            return AldaRix.GameFramework.MainGame.IsRunHotfixUpdate;
        }

        private static StackObject* CopyToStack_IsRunHotfixUpdate_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameFramework.MainGame.IsRunHotfixUpdate;
            __ret->ObjectType = ObjectTypes.Integer;
            // true is written as 1 and false as 0, the encoding the AssignFromStack methods below
            // read back.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        private static void set_IsRunHotfixUpdate_0(ref object o, object v)
        {
            // The unboxing cast needs v to be a boxed Boolean; a boxed int 1, for example, throws
            // InvalidCastException rather than being converted.
            AldaRix.GameFramework.MainGame.IsRunHotfixUpdate = (System.Boolean)v;
        }

        private static StackObject* AssignFromStack_IsRunHotfixUpdate_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a Value of exactly 1 reads as true; 0, and any other number such as 2, reads as
            // false.
            System.Boolean @IsRunHotfixUpdate = ptr_of_this_method->Value == 1;
            AldaRix.GameFramework.MainGame.IsRunHotfixUpdate = IsRunHotfixUpdate;
            return ptr_of_this_method;
        }

        private static object get_DisableUpdate_1(ref object o)
        {
            // DisableUpdate is static as well, so its four methods ignore o in the same way.
            return AldaRix.GameFramework.MainGame.DisableUpdate;
        }

        private static StackObject* CopyToStack_DisableUpdate_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameFramework.MainGame.DisableUpdate;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        private static void set_DisableUpdate_1(ref object o, object v)
        {
            AldaRix.GameFramework.MainGame.DisableUpdate = (System.Boolean)v;
        }

        private static StackObject* AssignFromStack_DisableUpdate_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Uses the same 1-means-true rule as IsRunHotfixUpdate, so a slot holding 2 sets
            // DisableUpdate to false.
            System.Boolean @DisableUpdate = ptr_of_this_method->Value == 1;
            AldaRix.GameFramework.MainGame.DisableUpdate = DisableUpdate;
            return ptr_of_this_method;
        }
    }
}
