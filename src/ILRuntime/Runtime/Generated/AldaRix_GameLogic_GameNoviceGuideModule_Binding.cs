/*
 * Lets scripts run by the ILRuntime interpreter call GameNoviceGuideModule's methods and read or
 * write its two bool fields through direct wrappers instead of reflection. Register looks up each
 * member by name and exact parameter types and gives the AppDomain one wrapper per member, which
 * the interpreter then calls in place of the real member. Each method wrapper takes its arguments,
 * and for instance methods the target object, off the interpreter's stack, releases those slots,
 * calls the real member and returns the new stack top. Field wrappers move the bools between the
 * field and the stack as the integers 1 or 0.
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
    /// <summary>
    /// Every member is static. The class is unsafe because the wrappers read and write StackObject
    /// slots through raw pointers.
    /// </summary>
    unsafe class AldaRix_GameLogic_GameNoviceGuideModule_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on GameNoviceGuideModule itself, not
            // inherited ones. Both Static and Instance are set because the list below mixes the
            // two kinds.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.GameNoviceGuideModule);
            // Each lookup passes the exact parameter types, so an overload with a different
            // signature is not matched.
            args = new Type[]{typeof(GuideCustomTriggerEventID)};
            method = type.GetMethod("SetCustomTrrigerEventId", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetCustomTrrigerEventId_0);
            args = new Type[]{typeof(AldaRix.GameLogic.GamePlayZone)};
            method = type.GetMethod("OnRegisterCmd", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, OnRegisterCmd_1);
            args = new Type[]{};
            method = type.GetMethod("OnRegisterData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, OnRegisterData_2);
            args = new Type[]{};
            method = type.GetMethod("GMFinishedAllGuide", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GMFinishedAllGuide_3);
            // TriggerAutoBuyMedicine and CloseTriggerAutoBuyMedicine are instance methods. The
            // empty array lists only declared parameters, and the target object is taken off the
            // stack in the wrapper.
            args = new Type[]{};
            method = type.GetMethod("TriggerAutoBuyMedicine", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, TriggerAutoBuyMedicine_4);
            args = new Type[]{};
            method = type.GetMethod("CloseTriggerAutoBuyMedicine", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CloseTriggerAutoBuyMedicine_5);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("SetSpecialGuide", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetSpecialGuide_6);

            // Each field gets two pairs of accessors. Getter and setter work on boxed objects,
            // while CopyToStack and AssignFromStack move the value straight between the field and
            // a stack slot.
            field = type.GetField("IS_ENABLE_LOG", flag);
            app.RegisterCLRFieldGetter(field, get_IS_ENABLE_LOG_0);
            app.RegisterCLRFieldSetter(field, set_IS_ENABLE_LOG_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_IS_ENABLE_LOG_0, AssignFromStack_IS_ENABLE_LOG_0);
            field = type.GetField("IS_ENABLE", flag);
            app.RegisterCLRFieldGetter(field, get_IS_ENABLE_1);
            app.RegisterCLRFieldSetter(field, set_IS_ENABLE_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_IS_ENABLE_1, AssignFromStack_IS_ENABLE_1);


        }


        /// <summary>
        /// This is a static method with one argument. The argument sits in the top slot at esp - 1.
        /// The call returns nothing, so that same slot becomes the new stack top, which drops the
        /// argument.
        /// </summary>
        static StackObject* SetCustomTrrigerEventId_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The slot is turned into an object with ToObject and passed through CheckCLRTypes for
            // GuideCustomTriggerEventID before the cast.
            GuideCustomTriggerEventID @evtId = (GuideCustomTriggerEventID)typeof(GuideCustomTriggerEventID).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is released before the call, and the local evtId still holds the value.
            __intp.Free(ptr_of_this_method);

            AldaRix.GameLogic.GameNoviceGuideModule.SetCustomTrrigerEventId(@evtId);
            return __ret;
        }

        /// <summary>
        /// This follows the same one-argument static pattern, with a GamePlayZone in place of the
        /// event id.
        /// </summary>
        static StackObject* OnRegisterCmd_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.GamePlayZone zone = (AldaRix.GameLogic.GamePlayZone)typeof(AldaRix.GameLogic.GamePlayZone).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            AldaRix.GameLogic.GameNoviceGuideModule.OnRegisterCmd(zone);
            return __ret;
        }

        /// <summary>
        /// The method is static and has no parameters, so Minus(esp, 0) leaves the stack top where
        /// it was.
        /// </summary>
        static StackObject* OnRegisterData_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            AldaRix.GameLogic.GameNoviceGuideModule.OnRegisterData();
            return __ret;
        }

        static StackObject* GMFinishedAllGuide_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            AldaRix.GameLogic.GameNoviceGuideModule.GMFinishedAllGuide();
            return __ret;
        }

        /// <summary>
        /// This is an instance method with no parameters. The only stacked value is the target
        /// object at esp - 1, which is popped and becomes the return position.
        /// </summary>
        static StackObject* TriggerAutoBuyMedicine_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.GameNoviceGuideModule instance_of_this_method = (AldaRix.GameLogic.GameNoviceGuideModule)typeof(AldaRix.GameLogic.GameNoviceGuideModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.TriggerAutoBuyMedicine();

            return __ret;
        }

        /// <summary>
        /// This uses the same layout as TriggerAutoBuyMedicine: a single instance slot that is
        /// freed and then dropped.
        /// </summary>
        static StackObject* CloseTriggerAutoBuyMedicine_5(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.GameNoviceGuideModule instance_of_this_method = (AldaRix.GameLogic.GameNoviceGuideModule)typeof(AldaRix.GameLogic.GameNoviceGuideModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.CloseTriggerAutoBuyMedicine();

            return __ret;
        }

        /// <summary>
        /// The wrapper uses two slots: guideId on top at esp - 1 and the target object below it at
        /// esp - 2, so __ret is esp - 2 and both are dropped. For example, with esp at slot 10,
        /// guideId is read from slot 9, the instance from slot 8, and slot 8 is returned.
        /// </summary>
        static StackObject* SetSpecialGuide_6(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // An Int32 is stored inline in the slot's Value, so it is read directly and only the
            // object slot below it is freed.
            System.Int32 guideId = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.GameNoviceGuideModule instance_of_this_method = (AldaRix.GameLogic.GameNoviceGuideModule)typeof(AldaRix.GameLogic.GameNoviceGuideModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetSpecialGuide(guideId);

            return __ret;
        }


        /// <summary>
        /// The field is static, so o is not used. The bool is boxed on return.
        /// </summary>
        static object get_IS_ENABLE_LOG_0(ref object o)
        {
            return AldaRix.GameLogic.GameNoviceGuideModule.IS_ENABLE_LOG;
        }

        static StackObject* CopyToStack_IS_ENABLE_LOG_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameLogic.GameNoviceGuideModule.IS_ENABLE_LOG;
            // Bools travel on the stack as Integer slots, with true as 1 and false as 0.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            // One value was written, so the slot after it is returned as the new top.
            return __ret + 1;
        }

        static void set_IS_ENABLE_LOG_0(ref object o, object v)
        {
            // Unboxing throws if v is null or is not a boxed bool.
            AldaRix.GameLogic.GameNoviceGuideModule.IS_ENABLE_LOG = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_IS_ENABLE_LOG_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only exactly 1 counts as true, and any other integer becomes false.
            System.Boolean @IS_ENABLE_LOG = ptr_of_this_method->Value == 1;
            AldaRix.GameLogic.GameNoviceGuideModule.IS_ENABLE_LOG = @IS_ENABLE_LOG;
            // No slot is consumed here, so the pointer comes back unchanged.
            return ptr_of_this_method;
        }
        /// <summary>
        /// The IS_ENABLE accessors mirror the IS_ENABLE_LOG ones but target the other static bool.
        /// </summary>
        static object get_IS_ENABLE_1(ref object o)
        {
            return AldaRix.GameLogic.GameNoviceGuideModule.IS_ENABLE;
        }

        static StackObject* CopyToStack_IS_ENABLE_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameLogic.GameNoviceGuideModule.IS_ENABLE;
            __ret->ObjectType = ObjectTypes.Integer;
            // The field is written as Integer 1 or 0, the same encoding that
            // AssignFromStack_IS_ENABLE_1 reads back.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_IS_ENABLE_1(ref object o, object v)
        {
            // As with IS_ENABLE_LOG, the unboxing cast throws on null or on a non-bool value.
            AldaRix.GameLogic.GameNoviceGuideModule.IS_ENABLE = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_IS_ENABLE_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // A stored value of 1 gives true, and every other value, including 2 or -1, gives
            // false.
            System.Boolean @IS_ENABLE = ptr_of_this_method->Value == 1;
            AldaRix.GameLogic.GameNoviceGuideModule.IS_ENABLE = @IS_ENABLE;
            return ptr_of_this_method;
        }
    }
}
