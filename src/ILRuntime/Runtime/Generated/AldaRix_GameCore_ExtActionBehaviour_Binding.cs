/*
 * Binds ExtActionBehaviour for ILRuntime-interpreted code: the instance delegate field
 * OnMovingFinish, the static dictionary ExtActionBehaviours and the parameterless constructor.
 * Register pairs each field with a boxed getter and setter and with stack-based CopyToStack and
 * AssignFromStack functions, so the interpreter can read or write either field without reflection.
 * The static field's accessors ignore the object passed in and work on the one shared dictionary.
 * The instance field's accessors cast that object to ExtActionBehaviour.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameCore_ExtActionBehaviour_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Static is included alongside Instance so that GetField can find both the instance
            // field OnMovingFinish and the static ExtActionBehaviours with the same flags.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameCore.ExtActionBehaviour);
            field = type.GetField("OnMovingFinish", flag);
            app.RegisterCLRFieldGetter(field, get_OnMovingFinish_0);
            app.RegisterCLRFieldSetter(field, set_OnMovingFinish_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_OnMovingFinish_0, AssignFromStack_OnMovingFinish_0);
            field = type.GetField("ExtActionBehaviours", flag);
            app.RegisterCLRFieldGetter(field, get_ExtActionBehaviours_1);
            app.RegisterCLRFieldSetter(field, set_ExtActionBehaviours_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_ExtActionBehaviours_1, AssignFromStack_ExtActionBehaviours_1);


            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static object get_OnMovingFinish_0(ref object o)
        {
            // o must be an ExtActionBehaviour, or the cast throws. The delegate is returned as
            // stored, which may be null.
            return ((AldaRix.GameCore.ExtActionBehaviour)o).OnMovingFinish;
        }
        static StackObject* CopyToStack_OnMovingFinish_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameCore.ExtActionBehaviour)o).OnMovingFinish;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Assigning replaces any delegate already in the field rather than adding to it, and a
        /// null v clears the field.
        /// </summary>
        static void set_OnMovingFinish_0(ref object o, object v)
        {
            ((AldaRix.GameCore.ExtActionBehaviour)o).OnMovingFinish = (System.Action)v;
        }
        static StackObject* AssignFromStack_OnMovingFinish_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            AppDomain __domain = __intp.AppDomain;
            // The slot is turned into an object and coerced to System.Action before the cast. The
            // field then receives it, replacing the old delegate.
            System.Action @OnMovingFinish = (System.Action)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Action), StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameCore.ExtActionBehaviour)o).OnMovingFinish = @OnMovingFinish;
            return ptr_of_this_method;
        }
        /// <summary>
        /// ExtActionBehaviours is static, so o is not used and every call sees the same int-keyed
        /// dictionary.
        /// </summary>
        static object get_ExtActionBehaviours_1(ref object o)
        {
            return AldaRix.GameCore.ExtActionBehaviour.ExtActionBehaviours;
        }
        static StackObject* CopyToStack_ExtActionBehaviours_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameCore.ExtActionBehaviour.ExtActionBehaviours;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Assigning swaps the whole shared dictionary for all readers, and entries in the old one
        /// are not carried over.
        /// </summary>
        static void set_ExtActionBehaviours_1(ref object o, object v)
        {
            AldaRix.GameCore.ExtActionBehaviour.ExtActionBehaviours = (System.Collections.Generic.Dictionary<System.Int32, AldaRix.GameCore.ExtActionBehaviour>)v;
        }
        static StackObject* AssignFromStack_ExtActionBehaviours_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.Dictionary<System.Int32, AldaRix.GameCore.ExtActionBehaviour> @ExtActionBehaviours = (System.Collections.Generic.Dictionary<System.Int32, AldaRix.GameCore.ExtActionBehaviour>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Collections.Generic.Dictionary<System.Int32, AldaRix.GameCore.ExtActionBehaviour>), StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            AldaRix.GameCore.ExtActionBehaviour.ExtActionBehaviours = @ExtActionBehaviours;
            return ptr_of_this_method;
        }

        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The constructor takes no arguments, so the new object is pushed into the current top
            // slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new AldaRix.GameCore.ExtActionBehaviour();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
