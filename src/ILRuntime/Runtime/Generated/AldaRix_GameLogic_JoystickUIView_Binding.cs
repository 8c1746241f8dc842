/*
 * Lets interpreted code call four members of the native JoystickUIView and read or write four of
 * its fields without reflection invoke. Register looks each member up by name and exact parameter
 * list, then gives the AppDomain one static wrapper per method and four accessor delegates per
 * field. Method wrappers take the receiver and arguments off the interpreter's evaluation stack,
 * call the real member, and return the slot that becomes the new stack top. Field accessors come
 * in two kinds: a getter and setter that pass boxed values through object, and
 * CopyToStack/AssignFromStack that work on stack slots directly. None of the wrappers is used
 * until Register has run on the AppDomain.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Marked unsafe because every wrapper here works on raw StackObject pointers into the
    /// interpreter's stack.
    /// </summary>
    unsafe class AldaRix_GameLogic_JoystickUIView_Binding
    {
        /// <summary>
        /// Pairs each reflected method or field with its wrapper; each args array must list
        /// parameter types in declaration order, and an empty array picks the parameterless
        /// overload.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly keeps inherited members out of the lookup, and including both Instance
            // and Static lets one flag set find the static IsOpenProcTest next to the instance
            // members.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;

            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.JoystickUIView);
            args = new Type[]{};
            method = type.GetMethod("SetHideGoodUseBtn", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetHideGoodUseBtn_0);
            // The single bool parameter selects the SetTeQuanIconIsShow(bool) overload; a
            // different parameter list on the class would not match.
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("SetTeQuanIconIsShow", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetTeQuanIconIsShow_1);
            args = new Type[]{};
            method = type.GetMethod("ChangeFlyStateBtn", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ChangeFlyStateBtn_2);
            args = new Type[]{};
            method = type.GetMethod("UpdateFlyPanelHWSwitch", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, UpdateFlyPanelHWSwitch_3);


            // Each field gets two pairs: the getter and setter work with boxed values, while
            // CopyToStack and AssignFromStack move the value between the field and an interpreter
            // stack slot.
            field = type.GetField("mNeedHideGoodUseOfMap", flag);
            app.RegisterCLRFieldGetter(field, get_mNeedHideGoodUseOfMap_0);
            app.RegisterCLRFieldSetter(field, set_mNeedHideGoodUseOfMap_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_mNeedHideGoodUseOfMap_0, AssignFromStack_mNeedHideGoodUseOfMap_0);
            field = type.GetField("mNPCVoiceoverView", flag);
            app.RegisterCLRFieldGetter(field, get_mNPCVoiceoverView_1);
            app.RegisterCLRFieldSetter(field, set_mNPCVoiceoverView_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_mNPCVoiceoverView_1, AssignFromStack_mNPCVoiceoverView_1);
            field = type.GetField("IsOpenProcTest", flag);
            app.RegisterCLRFieldGetter(field, get_IsOpenProcTest_2);
            app.RegisterCLRFieldSetter(field, set_IsOpenProcTest_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsOpenProcTest_2, AssignFromStack_IsOpenProcTest_2);
            field = type.GetField("SkillJoystick", flag);
            app.RegisterCLRFieldGetter(field, get_SkillJoystick_3);
            app.RegisterCLRFieldSetter(field, set_SkillJoystick_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_SkillJoystick_3, AssignFromStack_SkillJoystick_3);


        }


        /// <summary>
        /// Void instance call with no parameters: the receiver is the only slot, at esp-1, and
        /// __ret is that same slot, so returning it pops the receiver and pushes nothing.
        /// </summary>
        static StackObject* SetHideGoodUseBtn_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject resolves the slot to its managed object through __mStack, and CheckCLRTypes
            // coerces it to the CLR type before the cast; a value that is not a JoystickUIView
            // makes the cast throw.
            AldaRix.GameLogic.JoystickUIView instance_of_this_method = (AldaRix.GameLogic.JoystickUIView)typeof(AldaRix.GameLogic.JoystickUIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed as soon as it is read, before the call, so its managed-stack entry
            // is released.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetHideGoodUseBtn();

            return __ret;
        }

        /// <summary>
        /// Two slots: the last argument sits on top, so isShow is at esp-1 and the receiver at
        /// esp-2; __ret is esp-2, so both are consumed and nothing is pushed.
        /// </summary>
        static StackObject* SetTeQuanIconIsShow_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Bools travel as Integer slots, and only a Value of exactly 1 reads as true; this
            // slot is not freed because it holds a primitive, not a managed reference.
            System.Boolean @isShow = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.JoystickUIView instance_of_this_method = (AldaRix.GameLogic.JoystickUIView)typeof(AldaRix.GameLogic.JoystickUIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetTeQuanIconIsShow(@isShow);

            return __ret;
        }

        /// <summary>
        /// Same stack layout as SetHideGoodUseBtn_0: the receiver alone at esp-1, popped on return.
        /// </summary>
        static StackObject* ChangeFlyStateBtn_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.JoystickUIView instance_of_this_method = (AldaRix.GameLogic.JoystickUIView)typeof(AldaRix.GameLogic.JoystickUIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ChangeFlyStateBtn();

            return __ret;
        }

        /// <summary>
        /// Same layout again: one receiver slot at esp-1, freed before the call and popped on
        /// return.
        /// </summary>
        static StackObject* UpdateFlyPanelHWSwitch_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.JoystickUIView instance_of_this_method = (AldaRix.GameLogic.JoystickUIView)typeof(AldaRix.GameLogic.JoystickUIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.UpdateFlyPanelHWSwitch();

            return __ret;
        }


        /// <summary>
        /// Boxed getter; o must hold a JoystickUIView or the cast throws, and the List&lt;int&gt;
        /// comes back as the same reference, not a copy.
        /// </summary>
        static object get_mNeedHideGoodUseOfMap_0(ref object o)
        {
            return ((AldaRix.GameLogic.JoystickUIView)o).mNeedHideGoodUseOfMap;
        }
        /// <summary>
        /// Writes the list reference into __ret through PushObject, which returns the slot above it
        /// as the new top.
        /// </summary>
        static StackObject* CopyToStack_mNeedHideGoodUseOfMap_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.JoystickUIView)o).mNeedHideGoodUseOfMap;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_mNeedHideGoodUseOfMap_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.JoystickUIView)o).mNeedHideGoodUseOfMap = (System.Collections.Generic.List<System.Int32>)v;
        }
        /// <summary>
        /// Reads the new value from the given slot and stores it in the field; the slot pointer
        /// comes back unchanged, so any stack movement is left to the caller.
        /// </summary>
        static StackObject* AssignFromStack_mNeedHideGoodUseOfMap_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<System.Int32> @mNeedHideGoodUseOfMap = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.JoystickUIView)o).mNeedHideGoodUseOfMap = @mNeedHideGoodUseOfMap;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Same pattern as the mNeedHideGoodUseOfMap accessors, applied to the NPCVoiceoverView
        /// reference.
        /// </summary>
        static object get_mNPCVoiceoverView_1(ref object o)
        {
            return ((AldaRix.GameLogic.JoystickUIView)o).mNPCVoiceoverView;
        }
        static StackObject* CopyToStack_mNPCVoiceoverView_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.JoystickUIView)o).mNPCVoiceoverView;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_mNPCVoiceoverView_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.JoystickUIView)o).mNPCVoiceoverView = (AldaRix.GameLogic.NPCVoiceoverView)v;
        }
        static StackObject* AssignFromStack_mNPCVoiceoverView_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            AldaRix.GameLogic.NPCVoiceoverView @mNPCVoiceoverView = (AldaRix.GameLogic.NPCVoiceoverView)typeof(AldaRix.GameLogic.NPCVoiceoverView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.JoystickUIView)o).mNPCVoiceoverView = @mNPCVoiceoverView;
            return ptr_of_this_method;
        }
        /// <summary>
        /// IsOpenProcTest is static, so o is ignored here and in its other three accessors.
        /// </summary>
        static object get_IsOpenProcTest_2(ref object o)
        {
            return AldaRix.GameLogic.JoystickUIView.IsOpenProcTest;
        }
        static StackObject* CopyToStack_IsOpenProcTest_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameLogic.JoystickUIView.IsOpenProcTest;
            // A bool is not pushed as an object: the slot is typed Integer with Value 1 for true
            // and 0 for false, and the new top is __ret + 1.
            __ret->ObjectType = ObjectTypes.Integer;
                __ret->Value = result_of_this_method ? 1 : 0;

            return __ret + 1;
        }
        static void set_IsOpenProcTest_2(ref object o, object v)
        {
            // Unboxes directly, so v must be a boxed bool; null or any other type throws.
            AldaRix.GameLogic.JoystickUIView.IsOpenProcTest = (System.Boolean)v;
        }
        static StackObject* AssignFromStack_IsOpenProcTest_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Same bool rule as the method arguments: only Value 1 gives true.
            System.Boolean @IsOpenProcTest = ptr_of_this_method->Value == 1;

            AldaRix.GameLogic.JoystickUIView.IsOpenProcTest = @IsOpenProcTest;
            return ptr_of_this_method;
        }
        static object get_SkillJoystick_3(ref object o)
        {
            return ((AldaRix.GameLogic.JoystickUIView)o).SkillJoystick;
        }
        static StackObject* CopyToStack_SkillJoystick_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.JoystickUIView)o).SkillJoystick;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_SkillJoystick_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.JoystickUIView)o).SkillJoystick = (AldaRix.GameLogic.SkillJoystick)v;
        }
        static StackObject* AssignFromStack_SkillJoystick_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            AldaRix.GameLogic.SkillJoystick @SkillJoystick = (AldaRix.GameLogic.SkillJoystick)typeof(AldaRix.GameLogic.SkillJoystick).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.JoystickUIView)o).SkillJoystick = @SkillJoystick;
            return ptr_of_this_method;
        }

    }
}
