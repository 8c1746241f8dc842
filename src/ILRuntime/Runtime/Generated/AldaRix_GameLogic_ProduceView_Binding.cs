/*
 * Connects the ILRuntime interpreter directly to the compiled ProduceView class so hosted scripts
 * can call it through static handlers instead of reflection. Register looks up four instance
 * members, two delegate fields and one constructor by exact name and parameter types, and hands a
 * handler for each to the AppDomain. Each method handler reads the target instance and any
 * arguments from the slots below __esp, calls the real member, and returns the new stack top, with
 * any result written where the first consumed slot was. Register must run on the AppDomain before
 * hosted code calls these members for the handlers to be used.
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
    unsafe class AldaRix_GameLogic_ProduceView_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits every lookup to members declared on ProduceView itself, so
            // inherited members of the same name are not matched, while both static and instance
            // members are searched.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.ProduceView);
            // An empty argument array selects the parameterless overload of OnClose.
            args = new Type[]{};
            method = type.GetMethod("OnClose", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, OnClose_0);
            args = new Type[]{};
            method = type.GetMethod("OnUpdate", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, OnUpdate_1);
            args = new Type[]{};
            // The MainWindow property is bound through its compiled getter name get_MainWindow, so
            // reads of the property are redirected like a method call.
            method = type.GetMethod("get_MainWindow", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_MainWindow_2);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("SetFunctionButtonEnable", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetFunctionButtonEnable_3);

            // Each field gets two access paths: a boxed getter and setter that pass the value as
            // object, and CopyToStack/AssignFromStack handlers that read and write interpreter
            // stack slots directly.
            field = type.GetField("OnSetItemEvent", flag);
            app.RegisterCLRFieldGetter(field, get_OnSetItemEvent_0);
            app.RegisterCLRFieldSetter(field, set_OnSetItemEvent_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_OnSetItemEvent_0, AssignFromStack_OnSetItemEvent_0);
            field = type.GetField("OnProduceEvent", flag);
            app.RegisterCLRFieldGetter(field, get_OnProduceEvent_1);
            app.RegisterCLRFieldSetter(field, set_OnProduceEvent_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_OnProduceEvent_1, AssignFromStack_OnProduceEvent_1);


            // The constructor goes through the same method-redirection call, because
            // ConstructorInfo is a MethodBase.
            args = new Type[]{typeof(PELLAREX.PrefabWidget)};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static StackObject* OnClose_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The only consumed slot is the this reference, so the result pointer is esp minus
            // one, and returning it pops the instance with nothing pushed.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ProduceView instance_of_this_method = (AldaRix.GameLogic.ProduceView)typeof(AldaRix.GameLogic.ProduceView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is released before the call, which is fine because the instance is already
            // held in a local.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.OnClose();

            return __ret;
        }

        static StackObject* OnUpdate_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ProduceView instance_of_this_method = (AldaRix.GameLogic.ProduceView)typeof(AldaRix.GameLogic.ProduceView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.OnUpdate();

            return __ret;
        }

        static StackObject* get_MainWindow_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ProduceView instance_of_this_method = (AldaRix.GameLogic.ProduceView)typeof(AldaRix.GameLogic.ProduceView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.MainWindow;

            // PushObject writes the property value into the slot that held the instance and
            // returns the pointer past it, so one slot is consumed and one produced.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* SetFunctionButtonEnable_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two slots are consumed, the instance and the bool, so the result pointer is esp
            // minus two and nothing is pushed back.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            // Arguments sit in reverse order: the last parameter is at esp minus one and the
            // instance below it at esp minus two.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // A bool travels as an integer slot; only the value 1 reads as true, so 0 and any
            // other number give false.
            System.Boolean @bValue = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.ProduceView instance_of_this_method = (AldaRix.GameLogic.ProduceView)typeof(AldaRix.GameLogic.ProduceView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Only the instance slot is freed; the bool was taken straight from the slot's Value.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetFunctionButtonEnable(bValue);

            return __ret;
        }


        /// <summary>
        /// Boxed accessor: o is the ProduceView instance, and the delegate is returned as object.
        /// </summary>
        static object get_OnSetItemEvent_0(ref object o)
        {
            return ((AldaRix.GameLogic.ProduceView)o).OnSetItemEvent;
        }

        static StackObject* CopyToStack_OnSetItemEvent_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ProduceView)o).OnSetItemEvent;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast throws InvalidCastException if v is a non-null object that is not an
        /// Action&lt;bool&gt;; a null v clears the field.
        /// </summary>
        static void set_OnSetItemEvent_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.ProduceView)o).OnSetItemEvent = (System.Action<System.Boolean>)v;
        }

        /// <summary>
        /// Stack-based setter: the value at ptr_of_this_method is converted by CheckCLRTypes to
        /// Action&lt;bool&gt; before being stored, and the same pointer is returned.
        /// </summary>
        static StackObject* AssignFromStack_OnSetItemEvent_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Action<System.Boolean> @OnSetItemEvent = (System.Action<System.Boolean>)typeof(System.Action<System.Boolean>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ProduceView)o).OnSetItemEvent = @OnSetItemEvent;
            return ptr_of_this_method;
        }

        static object get_OnProduceEvent_1(ref object o)
        {
            return ((AldaRix.GameLogic.ProduceView)o).OnProduceEvent;
        }

        /// <summary>
        /// Pushes the current OnProduceEvent delegate, possibly null, at __ret and returns the next
        /// free slot.
        /// </summary>
        static StackObject* CopyToStack_OnProduceEvent_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ProduceView)o).OnProduceEvent;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_OnProduceEvent_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.ProduceView)o).OnProduceEvent = (System.Action)v;
        }

        static StackObject* AssignFromStack_OnProduceEvent_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Same path as OnSetItemEvent, but the target type is the parameterless Action.
            System.Action @OnProduceEvent = (System.Action)typeof(System.Action).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ProduceView)o).OnProduceEvent = @OnProduceEvent;
            return ptr_of_this_method;
        }




        /// <summary>
        /// The single PrefabWidget argument is read from esp minus one, and its slot is reused for
        /// the new ProduceView, so the stack height is unchanged.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Whatever the script passed, including null, is handed to the constructor after
            // conversion.
            PELLAREX.PrefabWidget wnd = (PELLAREX.PrefabWidget)typeof(PELLAREX.PrefabWidget).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = new AldaRix.GameLogic.ProduceView(wnd);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
