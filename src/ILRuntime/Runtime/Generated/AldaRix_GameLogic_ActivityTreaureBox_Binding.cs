/*
 * Exposes ActivityTreaureBox to interpreted script code by mapping its four public methods, three
 * public fields and five-argument constructor to static handlers in Register. Those handlers work
 * directly on the interpreter's StackObject stack. Each method handler reads arguments from the
 * slots just below __esp, frees the instance slot, calls the real member and writes any result
 * back where the instance was. Fields get boxed get/set handlers plus stack copy/assign handlers.
 * Bools travel as integers 1 or 0, while the award VO and the ActivityPointAwardState value travel
 * as references held in __mStack. Register must run on the AppDomain before script code uses the
 * type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameLogic_ActivityTreaureBox_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on ActivityTreaureBox. Instance and
            // Static are both included so one flag set serves methods, fields and the constructor.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.ActivityTreaureBox);
            args = new Type[]{};
            method = type.GetMethod("IsShowAward", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsShowAward_0);
            args = new Type[]{};
            method = type.GetMethod("ShowAward", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ShowAward_1);
            args = new Type[]{};
            method = type.GetMethod("ShowRecived", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ShowRecived_2);
            // RefreshState is matched by its exact single-bool signature, so only that overload is
            // redirected.
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("RefreshState", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, RefreshState_3);

            // isShowReward is a bool, so its stack handlers convert to and from the 1/0 integer
            // encoding.
            field = type.GetField("isShowReward", flag);
            app.RegisterCLRFieldGetter(field, get_isShowReward_0);
            app.RegisterCLRFieldSetter(field, set_isShowReward_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_isShowReward_0, AssignFromStack_isShowReward_0);
            field = type.GetField("mActivityPointAwardVO", flag);
            app.RegisterCLRFieldGetter(field, get_mActivityPointAwardVO_1);
            app.RegisterCLRFieldSetter(field, set_mActivityPointAwardVO_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_mActivityPointAwardVO_1, AssignFromStack_mActivityPointAwardVO_1);
            field = type.GetField("state", flag);
            app.RegisterCLRFieldGetter(field, get_state_2);
            app.RegisterCLRFieldSetter(field, set_state_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_state_2, AssignFromStack_state_2);


            // The constructor is found by its exact parameter list in declaration order: widget,
            // award VO, two floats, then an int. Ctor_0 reads them from the stack in the reverse
            // order.
            args = new Type[]{typeof(PELLAREX.PrefabWidget), typeof(global::AldaRix.GameLogic.ActivityPointAwardVO), typeof(System.Single), typeof(System.Single), typeof(System.Int32)};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }


        /// <summary>
        /// Returns the result of IsShowAward as an Integer slot holding 1 for true and 0 for false,
        /// written where the instance was.
        /// </summary>
        static StackObject* IsShowAward_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            // The instance is the only argument, so __ret and the instance slot are both __esp -
            // 1.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.ActivityTreaureBox instance_of_this_method = (global::AldaRix.GameLogic.ActivityTreaureBox)typeof(global::AldaRix.GameLogic.ActivityTreaureBox).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            __intp.Free(ptr_of_this_method);


            var result_of_this_method = instance_of_this_method.IsShowAward();

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// ShowAward is void. After freeing the instance, the handler returns __ret without writing
        /// to it, so the stack loses the instance and gains nothing.
        /// </summary>
        static StackObject* ShowAward_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.ActivityTreaureBox instance_of_this_method = (global::AldaRix.GameLogic.ActivityTreaureBox)typeof(global::AldaRix.GameLogic.ActivityTreaureBox).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            __intp.Free(ptr_of_this_method);


            instance_of_this_method.ShowAward();

            return __ret;
        }

        /// <summary>
        /// Same shape as ShowAward_1, calling ShowRecived, with nothing pushed back.
        /// </summary>
        static StackObject* ShowRecived_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.ActivityTreaureBox instance_of_this_method = (global::AldaRix.GameLogic.ActivityTreaureBox)typeof(global::AldaRix.GameLogic.ActivityTreaureBox).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            __intp.Free(ptr_of_this_method);


            instance_of_this_method.ShowRecived();

            return __ret;
        }

        static StackObject* RefreshState_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr_of_this_method;
            // Two entries are consumed, the instance and the bool. The handler returns this base
            // position with nothing pushed.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Arguments sit above the instance, so the last argument is at __esp - 1. Because the
            // test is Value == 1, a slot holding 1 gives true, and 0 or any other value gives
            // false.
            System.Boolean vstate = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::AldaRix.GameLogic.ActivityTreaureBox instance_of_this_method = (global::AldaRix.GameLogic.ActivityTreaureBox)typeof(global::AldaRix.GameLogic.ActivityTreaureBox).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            // Only the instance slot is freed. The bool was read straight from Value.
            __intp.Free(ptr_of_this_method);


            instance_of_this_method.RefreshState(vstate);

            return __ret;
        }


        static object get_isShowReward_0(ref object o)
        {
            return ((global::AldaRix.GameLogic.ActivityTreaureBox)o).isShowReward;
        }

        /// <summary>
        /// Writes true as 1 and false as 0 with the Integer tag, matching the == 1 decoding in
        /// AssignFromStack_isShowReward_0.
        /// </summary>
        static StackObject* CopyToStack_isShowReward_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.ActivityTreaureBox)o).isShowReward;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// This is a direct unboxing cast, so v must be a boxed Boolean. Null or another boxed type
        /// throws.
        /// </summary>
        static void set_isShowReward_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.ActivityTreaureBox)o).isShowReward = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_isShowReward_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only an exact 1 counts as true, so a slot holding 2 assigns false.
            var result_of_this_method = ptr_of_this_method->Value == 1;
            ((global::AldaRix.GameLogic.ActivityTreaureBox)o).isShowReward = result_of_this_method;
            return ptr_of_this_method;
        }

        static object get_mActivityPointAwardVO_1(ref object o)
        {
            return ((global::AldaRix.GameLogic.ActivityTreaureBox)o).mActivityPointAwardVO;
        }

        static StackObject* CopyToStack_mActivityPointAwardVO_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.ActivityTreaureBox)o).mActivityPointAwardVO;
            // PushObject stores the reference through __mStack rather than in Value. Its return
            // value is the next free slot.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_mActivityPointAwardVO_1(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.ActivityTreaureBox)o).mActivityPointAwardVO = (global::AldaRix.GameLogic.ActivityPointAwardVO)v;
        }

        static StackObject* AssignFromStack_mActivityPointAwardVO_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject fetches the reference back from the slot, and CheckCLRTypes converts it to
            // the field's CLR type before the cast.
            var result_of_this_method = (global::AldaRix.GameLogic.ActivityPointAwardVO)typeof(global::AldaRix.GameLogic.ActivityPointAwardVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.ActivityTreaureBox)o).mActivityPointAwardVO = result_of_this_method;
            return ptr_of_this_method;
        }

        static object get_state_2(ref object o)
        {
            return ((global::AldaRix.GameLogic.ActivityTreaureBox)o).state;
        }

        static StackObject* CopyToStack_state_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.ActivityTreaureBox)o).state;
            // The enum value is pushed through PushObject, so AssignFromStack_state_2 reads it
            // back with ToObject and CheckCLRTypes rather than from Value.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is an unboxing cast, so v must be a boxed ActivityPointAwardState. Null throws.
        /// </summary>
        static void set_state_2(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.ActivityTreaureBox)o).state = (global::ActivityPointAwardState)v;
        }

        static StackObject* AssignFromStack_state_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = (global::ActivityPointAwardState)typeof(global::ActivityPointAwardState).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.ActivityTreaureBox)o).state = result_of_this_method;
            return ptr_of_this_method;
        }



        /// <summary>
        /// There is no receiver yet when the constructor runs, so no instance slot is read and all
        /// five stack entries are arguments.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* Ctor_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // __ret is the slot of the first argument, and the new object is pushed there. The
            // five popped arguments are replaced by one result.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 5);

            // Arguments are read last to first. __esp - 1 is inMaxPoint (the fifth parameter) and
            // __esp - 5 is inSetWidget (the first), the reverse of the Type[] order in Register.
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @inMaxPoint = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            // Even the float arguments go through ToObject and CheckCLRTypes here, unlike the
            // direct Value read of the bool in RefreshState_3.
            float @inPosY = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            float @inMaxBarLen = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            global::AldaRix.GameLogic.ActivityPointAwardVO @inVo = (global::AldaRix.GameLogic.ActivityPointAwardVO)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameLogic.ActivityPointAwardVO), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 5);
            global::PELLAREX.PrefabWidget @inSetWidget = (global::PELLAREX.PrefabWidget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.PrefabWidget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The locals are passed back in declaration order: widget, VO, inMaxBarLen, inPosY,
            // inMaxPoint.
            var result_of_this_method = new global::AldaRix.GameLogic.ActivityTreaureBox(@inSetWidget, @inVo, @inMaxBarLen, @inPosY, @inMaxPoint);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
