/*
 * Lets interpreted script code call members of the host-side FlyGameScene type without going
 * through reflection. Register looks up the singleton getter, CheckCanCollideCaiJi,
 * OnServerCollectTreasure and FinishGame by exact parameter types and maps each one to a static
 * handler. It also wires the Contex field to boxed getter and setter delegates and to a pair of
 * direct stack copy handlers. Every method handler follows the same steps: find the base slot,
 * read arguments from the top down, read the instance last, make the real call, then write any
 * result into the base slot.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
namespace ILRuntime.Runtime.Generated
{
    internal partial class AldaRix_FlyGame_FlyGameScene_Binding
    {
        /// <summary>
        /// Has to run against the AppDomain before script code touches these members, because a
        /// member is only redirected once its handler has been registered here.
        /// </summary>
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits each lookup to members declared on FlyGameScene itself, so a
            // member that exists only on a base class is not matched here.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.FlyGame.FlyGameScene);
            args = new Type[] { };
            // get_Instance is the compiler name of the Instance property getter, so this redirects
            // reads of FlyGameScene.Instance.
            method = type.GetMethod("get_Instance", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Instance_0);
            args = new Type[] { typeof(AldaRix.GameCore.GSprite) };
            method = type.GetMethod("CheckCanCollideCaiJi", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CheckCanCollideCaiJi_1);
            args = new Type[] { typeof(Int64), typeof(Int64) };
            method = type.GetMethod("OnServerCollectTreasure", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, OnServerCollectTreasure_2);
            args = new Type[] { typeof(Boolean) };
            method = type.GetMethod("FinishGame", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, FinishGame_3);

            // The same FieldInfo is registered three ways: boxed get and set for reflection-style
            // access, plus direct stack copy and assign for interpreted field loads and stores.
            field = type.GetField("Contex", flag);
            app.RegisterCLRFieldGetter(field, get_Contex_0);
            app.RegisterCLRFieldSetter(field, set_Contex_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Contex_0, AssignFromStack_Contex_0);
        }

        static unsafe StackObject* get_Instance_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // A static getter takes no arguments, so the base slot is __esp itself and the result
            // is pushed at the current top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = AldaRix.FlyGame.FlyGameScene.Instance;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe StackObject* CheckCanCollideCaiJi_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The instance and one argument take two slots. The result overwrites the instance
            // slot at __esp - 2, so the caller ends up with one slot where it pushed two.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameCore.GSprite @sprite = (AldaRix.GameCore.GSprite)typeof(AldaRix.GameCore.GSprite).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Each object slot is freed once its value has been read, so the slot no longer holds
            // a reference into the managed stack list.
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.FlyGame.FlyGameScene instance_of_this_method = (AldaRix.FlyGame.FlyGameScene)typeof(AldaRix.FlyGame.FlyGameScene).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.CheckCanCollideCaiJi(@sprite);

            // A bool result is stored as an Integer slot holding 1 or 0, and returning __ret + 1
            // leaves exactly that one value on the stack.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static unsafe StackObject* FinishGame_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // A bool argument is read as Value == 1. It is a primitive slot with no managed
            // reference, so no Free follows.
            System.Boolean @success = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.FlyGame.FlyGameScene instance_of_this_method = (AldaRix.FlyGame.FlyGameScene)typeof(AldaRix.FlyGame.FlyGameScene).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.FinishGame(@success);

            // FinishGame returns nothing, so handing back __ret pops both the argument and the
            // instance.
            return __ret;
        }

        /// <summary>
        /// The object comes in boxed as object and is cast to FlyGameScene. A null or foreign
        /// object fails at the cast.
        /// </summary>
        static object get_Contex_0(ref object o)
        {
            return ((AldaRix.FlyGame.FlyGameScene)o).Contex;
        }
        static unsafe StackObject* CopyToStack_Contex_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.FlyGame.FlyGameScene)o).Contex;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_Contex_0(ref object o, object v)
        {
            ((AldaRix.FlyGame.FlyGameScene)o).Contex = (AldaRix.FlyGame.FlyGameContex)v;
        }
        /// <summary>
        /// Reads the new value from the given slot, stores it into the instance field, and returns
        /// the same pointer unchanged.
        /// </summary>
        static unsafe StackObject* AssignFromStack_Contex_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            AldaRix.FlyGame.FlyGameContex @Contex = (AldaRix.FlyGame.FlyGameContex)typeof(AldaRix.FlyGame.FlyGameContex).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.FlyGame.FlyGameScene)o).Contex = @Contex;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* OnServerCollectTreasure_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Two long arguments plus the instance give three slots. The void call leaves the
            // stack at __esp - 3.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The last parameter sits on top, so __esp - 1 holds roleID, the second declared
            // argument, and __esp - 2 holds boxID.
            long @roleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            long @boxID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            global::AldaRix.FlyGame.FlyGameScene instance_of_this_method = (global::AldaRix.FlyGame.FlyGameScene)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.FlyGame.FlyGameScene), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Arguments are passed back in declared order. For example, a script call
            // OnServerCollectTreasure(7, 42) pushes 7 then 42, so boxID is 7 and roleID is 42.
            instance_of_this_method.OnServerCollectTreasure(@boxID, @roleID);
            return __ret;
        }
    }
}
