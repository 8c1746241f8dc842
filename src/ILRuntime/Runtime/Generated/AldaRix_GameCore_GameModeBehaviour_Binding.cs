/*
 * Exposes the host class GameModeBehaviour to the ILRuntime interpreter through static stubs.
 * Register looks up two parameterless static bool methods, a static dictionary field, two instance
 * Action fields and the parameterless constructor, and registers a stub for each on the AppDomain.
 * Method stubs take no arguments from the interpreter stack, call the real member and write its
 * result into the slot at the stack top. Field stubs either exchange boxed objects with the field
 * or move values directly between a stack slot and the field. Register has to run on the AppDomain
 * before interpreted code uses these members so that the calls resolve to the stubs.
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
    unsafe class AldaRix_GameCore_GameModeBehaviour_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly leaves inherited members out. Static and Instance together let this one
            // flag find the static methods, the static dictionary field and the instance event
            // fields alike.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameCore.GameModeBehaviour);
            args = new Type[]{};
            // The empty argument array picks the parameterless overload; GetMethod returns null
            // when no public declared method matches that signature.
            method = type.GetMethod("ForbidUsingMedicine", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ForbidUsingMedicine_0);
            args = new Type[]{};
            method = type.GetMethod("HideRoleDetailInfo", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, HideRoleDetailInfo_1);

            // Each field gets two kinds of access: the getter and setter exchange boxed objects,
            // while the binding pair copies values straight between interpreter stack slots and
            // the field.
            field = type.GetField("GameModeBehaviours", flag);
            app.RegisterCLRFieldGetter(field, get_GameModeBehaviours_0);
            app.RegisterCLRFieldSetter(field, set_GameModeBehaviours_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_GameModeBehaviours_0, AssignFromStack_GameModeBehaviours_0);
            field = type.GetField("OnMapChangeEvent", flag);
            app.RegisterCLRFieldGetter(field, get_OnMapChangeEvent_1);
            app.RegisterCLRFieldSetter(field, set_OnMapChangeEvent_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_OnMapChangeEvent_1, AssignFromStack_OnMapChangeEvent_1);
            field = type.GetField("OnSetMainUIForScene", flag);
            app.RegisterCLRFieldGetter(field, get_OnSetMainUIForScene_2);
            app.RegisterCLRFieldSetter(field, set_OnSetMainUIForScene_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_OnSetMainUIForScene_2, AssignFromStack_OnSetMainUIForScene_2);


            args = new Type[]{};
            // The same flag also finds the constructor because it includes Instance; the empty
            // argument array picks the parameterless one.
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);


        }


        static StackObject* ForbidUsingMedicine_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // With zero arguments, the return slot is the current stack top, so subtracting 0
            // leaves __esp unchanged.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = AldaRix.GameCore.GameModeBehaviour.ForbidUsingMedicine();

            // The interpreter stores a bool as an Integer slot: true becomes 1 and false becomes
            // 0.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            // Returning __ret + 1 tells the interpreter that exactly one value slot was pushed.
            return __ret + 1;
        }

        static StackObject* HideRoleDetailInfo_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = AldaRix.GameCore.GameModeBehaviour.HideRoleDetailInfo();

            // This uses the same bool-to-integer encoding as ForbidUsingMedicine_0: 1 for true, 0
            // for false.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }


        /// <summary>
        /// The field is static, so the instance reference o is ignored.
        /// </summary>
        static object get_GameModeBehaviours_0(ref object o)
        {
            return AldaRix.GameCore.GameModeBehaviour.GameModeBehaviours;
        }

        static StackObject* CopyToStack_GameModeBehaviours_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameCore.GameModeBehaviour.GameModeBehaviours;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_GameModeBehaviours_0(ref object o, object v)
        {
            // A value of any other type throws InvalidCastException here; null passes the cast and
            // clears the dictionary.
            AldaRix.GameCore.GameModeBehaviour.GameModeBehaviours = (System.Collections.Generic.Dictionary<System.Int32, AldaRix.GameCore.GameModeBehaviour>)v;
        }

        static StackObject* AssignFromStack_GameModeBehaviours_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject reads the slot as an object, and CheckCLRTypes turns an interpreter-side
            // representation into the CLR type before the cast.
            System.Collections.Generic.Dictionary<System.Int32, AldaRix.GameCore.GameModeBehaviour> @GameModeBehaviours = (System.Collections.Generic.Dictionary<System.Int32, AldaRix.GameCore.GameModeBehaviour>)typeof(System.Collections.Generic.Dictionary<System.Int32, AldaRix.GameCore.GameModeBehaviour>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            AldaRix.GameCore.GameModeBehaviour.GameModeBehaviours = @GameModeBehaviours;
            // Assigning does not move the stack, so the same pointer is handed back.
            return ptr_of_this_method;
        }

        static object get_OnMapChangeEvent_1(ref object o)
        {
            // The field is per instance, so o must hold a GameModeBehaviour; any other object
            // makes the cast throw.
            return ((AldaRix.GameCore.GameModeBehaviour)o).OnMapChangeEvent;
        }

        static StackObject* CopyToStack_OnMapChangeEvent_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // The delegate may be null; PushObject pushes whatever value the field holds.
            var result_of_this_method = ((AldaRix.GameCore.GameModeBehaviour)o).OnMapChangeEvent;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_OnMapChangeEvent_1(ref object o, object v)
        {
            ((AldaRix.GameCore.GameModeBehaviour)o).OnMapChangeEvent = (System.Action)v;
        }

        static StackObject* AssignFromStack_OnMapChangeEvent_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // This conversion follows the dictionary case. An interpreted delegate must come out
            // of CheckCLRTypes as a real System.Action, or the cast throws.
            System.Action @OnMapChangeEvent = (System.Action)typeof(System.Action).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameCore.GameModeBehaviour)o).OnMapChangeEvent = @OnMapChangeEvent;
            return ptr_of_this_method;
        }

        static object get_OnSetMainUIForScene_2(ref object o)
        {
            // This is the same instance access as OnMapChangeEvent, so o must be a
            // GameModeBehaviour.
            return ((AldaRix.GameCore.GameModeBehaviour)o).OnSetMainUIForScene;
        }

        static StackObject* CopyToStack_OnSetMainUIForScene_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameCore.GameModeBehaviour)o).OnSetMainUIForScene;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_OnSetMainUIForScene_2(ref object o, object v)
        {
            ((AldaRix.GameCore.GameModeBehaviour)o).OnSetMainUIForScene = (System.Action)v;
        }

        static StackObject* AssignFromStack_OnSetMainUIForScene_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Same conversion and cast as OnMapChangeEvent.
            System.Action @OnSetMainUIForScene = (System.Action)typeof(System.Action).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameCore.GameModeBehaviour)o).OnSetMainUIForScene = @OnSetMainUIForScene;
            return ptr_of_this_method;
        }


        /// <summary>
        /// isNewObj is not checked here, and every call builds a fresh instance.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            AldaRix.GameCore.GameModeBehaviour result_of_this_method = new AldaRix.GameCore.GameModeBehaviour();
            // The new object goes into the return slot at the unchanged stack top, just as the
            // method results do.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
