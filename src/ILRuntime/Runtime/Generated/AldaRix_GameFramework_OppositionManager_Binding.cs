/*
 * Redirects interpreted access to OppositionManager's Instance getter and to its
 * SetMapModeDelegates and SetPKModeDelegates methods into direct native calls. The Instance stub
 * pushes an OppositionManager onto the stack. The two setter stubs take their receiver from the
 * stack, so it can come from that stub or from any other reference. Both setters take an int and a
 * Func over MapGameMode, RoleSpriteBase, GSprite and bool that returns an int. Both stubs drop all
 * three slots when they finish.
 */
namespace ILRuntime.Runtime.Generated {
    using System.Collections.Generic;
    using System.Reflection;
    using ILRuntime.CLR.TypeSystem;
    using ILRuntime.CLR.Method;
    using ILRuntime.Runtime.Enviorment;
    using ILRuntime.Runtime.Intepreter;
    using ILRuntime.Runtime.Stack;
    using ILRuntime.Reflection;
    using ILRuntime.CLR.Utils;
    
    internal class AldaRix_GameFramework_OppositionManager_Binding {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app) {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            System.Reflection.MethodBase method;
            System.Type[] args;
            System.Type type = typeof(AldaRix.GameFramework.OppositionManager);
            args = new System.Type[0];
            // The static property is bound through its get_Instance accessor method, which takes
            // no parameters.
            method = type.GetMethod("get_Instance", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Instance_0);
            // Both setters share this exact parameter list, so only the method name tells the two
            // lookups apart.
            args = new System.Type[] {typeof(int), typeof(System.Func<AldaRix.GameCore.MapGameMode, AldaRix.GameCore.RoleSpriteBase, AldaRix.GameCore.GSprite, bool, int>)};
            method = type.GetMethod("SetMapModeDelegates", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetMapModeDelegates_1);
            args = new System.Type[] {typeof(int), typeof(System.Func<AldaRix.GameCore.MapGameMode, AldaRix.GameCore.RoleSpriteBase, AldaRix.GameCore.GSprite, bool, int>)};
            method = type.GetMethod("SetPKModeDelegates", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetPKModeDelegates_2);
        }
        private static unsafe StackObject* get_Instance_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // With zero arguments the Instance value is written at the current top, and the stack
            // grows by one slot.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            
            
            AldaRix.GameFramework.OppositionManager result_of_this_method = AldaRix.GameFramework.OppositionManager.Instance;
            
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        private static unsafe StackObject* SetMapModeDelegates_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Three slots are in use: receiver, int and delegate. With the top at slot 10 they sit
            // in slots 7, 8 and 9. Returning slot 7 drops all three, as for a void call.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 3);
            
            // Arguments are read from the top downward, so the delegate is taken before the int
            // and the receiver.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Func<AldaRix.GameCore.MapGameMode, AldaRix.GameCore.RoleSpriteBase, AldaRix.GameCore.GSprite, bool, int> _3 = (System.Func<AldaRix.GameCore.MapGameMode, AldaRix.GameCore.RoleSpriteBase, AldaRix.GameCore.GSprite, bool, int>)typeof(System.Func<AldaRix.GameCore.MapGameMode, AldaRix.GameCore.RoleSpriteBase, AldaRix.GameCore.GSprite, bool, int>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The int is read inline from Value, and unlike the two object arguments its slot is
            // not passed to Free.
            int _2 = (int)ptr_of_this_method->Value;
            
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            AldaRix.GameFramework.OppositionManager instance_of_this_method = (AldaRix.GameFramework.OppositionManager)typeof(AldaRix.GameFramework.OppositionManager).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            
            // The native call receives the arguments in declaration order, int then delegate,
            // whatever order they were read in above.
            instance_of_this_method.SetMapModeDelegates(_2, _3);
            
            return __ret;
        }
        private static unsafe StackObject* SetPKModeDelegates_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Same three-slot layout and cleanup as SetMapModeDelegates; only the target method
            // differs.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 3);
            
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Func<AldaRix.GameCore.MapGameMode, AldaRix.GameCore.RoleSpriteBase, AldaRix.GameCore.GSprite, bool, int> _3 = (System.Func<AldaRix.GameCore.MapGameMode, AldaRix.GameCore.RoleSpriteBase, AldaRix.GameCore.GSprite, bool, int>)typeof(System.Func<AldaRix.GameCore.MapGameMode, AldaRix.GameCore.RoleSpriteBase, AldaRix.GameCore.GSprite, bool, int>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // As in SetMapModeDelegates, the int is read straight from the slot and its slot is
            // left unfreed.
            int _2 = (int)ptr_of_this_method->Value;
            
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            AldaRix.GameFramework.OppositionManager instance_of_this_method = (AldaRix.GameFramework.OppositionManager)typeof(AldaRix.GameFramework.OppositionManager).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            
            // The receiver was freed from its slot above but is still held in the local, so the
            // call uses that reference.
            instance_of_this_method.SetPKModeDelegates(_2, _3);
            
            return __ret;
        }
    }
}
