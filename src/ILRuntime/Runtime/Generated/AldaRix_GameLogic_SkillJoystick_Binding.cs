/*
 * Lets scripts run by the ILRuntime interpreter call one method on the host type SkillJoystick and
 * read or write four of its fields by direct delegates instead of reflection. Register must run on
 * the AppDomain before scripts touch these members. It looks each member up once and pairs it with
 * the static handlers below. Each field gets a boxed getter and setter plus a pair of handlers
 * that work on interpreter stack slots. AutoFightUniqueSkillList is a static field, so its
 * handlers never read the object argument.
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
    /// Marked unsafe because every stack handler reads and returns raw StackObject pointers into
    /// the interpreter's evaluation stack.
    /// </summary>
    unsafe class AldaRix_GameLogic_SkillJoystick_Binding
    {
        /// <summary>
        /// Looks up each member by name. The DeclaredOnly flag means members inherited from a base
        /// class of SkillJoystick are not matched.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Static is included with Instance so that the static AutoFightUniqueSkillList is
            // found by the same flag set as the instance fields.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.SkillJoystick);

            args = new Type[]{};
            // The empty args array selects the parameterless overload of UpdateSkillIconDisable.
            method = type.GetMethod("UpdateSkillIconDisable", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, UpdateSkillIconDisable_0);

            field = type.GetField("PetJoyStick", flag);
            app.RegisterCLRFieldGetter(field, get_PetJoyStick_0);
            app.RegisterCLRFieldSetter(field, set_PetJoyStick_0);
            // The binding pair lets the interpreter move the value straight between the field and
            // a stack slot, in addition to the boxed getter and setter registered just above.
            app.RegisterCLRFieldBinding(field, CopyToStack_PetJoyStick_0, AssignFromStack_PetJoyStick_0);
            field = type.GetField("SkillJoystickList", flag);
            app.RegisterCLRFieldGetter(field, get_SkillJoystickList_1);
            app.RegisterCLRFieldSetter(field, set_SkillJoystickList_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_SkillJoystickList_1, AssignFromStack_SkillJoystickList_1);
            field = type.GetField("TMButton_SkillCancel", flag);
            app.RegisterCLRFieldGetter(field, get_TMButton_SkillCancel_2);
            app.RegisterCLRFieldSetter(field, set_TMButton_SkillCancel_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_TMButton_SkillCancel_2, AssignFromStack_TMButton_SkillCancel_2);
            field = type.GetField("AutoFightUniqueSkillList", flag);
            app.RegisterCLRFieldGetter(field, get_AutoFightUniqueSkillList_3);
            app.RegisterCLRFieldSetter(field, set_AutoFightUniqueSkillList_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_AutoFightUniqueSkillList_3, AssignFromStack_AutoFightUniqueSkillList_3);

        }

        /// <summary>
        /// Consumes one stack slot, the instance, and pushes nothing because the method returns
        /// void. For example, if __esp points one past the instance slot, then __ret is that slot,
        /// and the stack shrinks by one.
        /// </summary>
        static StackObject* UpdateSkillIconDisable_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes converts the value read from the slot into the CLR type before the
            // cast. A slot holding another type makes the cast throw.
            AldaRix.GameLogic.SkillJoystick instance_of_this_method = (AldaRix.GameLogic.SkillJoystick)typeof(AldaRix.GameLogic.SkillJoystick).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed before the call. The instance is already held in a local, and
            // __ret reuses this same slot afterwards.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.UpdateSkillIconDisable();

            return __ret;
        }


        /// <summary>
        /// Boxed getter. o is the SkillJoystick instance whose field is read.
        /// </summary>
        static object get_PetJoyStick_0(ref object o)
        {
            return ((AldaRix.GameLogic.SkillJoystick)o).PetJoyStick;
        }
        /// <summary>
        /// Writes the field's value into the slot at __ret, with the object reference kept in
        /// __mStack. It returns the stack pointer that PushObject gives back.
        /// </summary>
        static StackObject* CopyToStack_PetJoyStick_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SkillJoystick)o).PetJoyStick;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A value that is not a JoyStickPetSkill makes the cast throw. A null value is stored as
        /// is.
        /// </summary>
        static void set_PetJoyStick_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.SkillJoystick)o).PetJoyStick = (AldaRix.GameLogic.JoyStickPetSkill)v;
        }
        /// <summary>
        /// Reads the new value from the slot at ptr_of_this_method and returns that pointer
        /// unchanged. The slot is not freed here.
        /// </summary>
        static StackObject* AssignFromStack_PetJoyStick_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            AldaRix.GameLogic.JoyStickPetSkill v;
            v = (AldaRix.GameLogic.JoyStickPetSkill)typeof(AldaRix.GameLogic.JoyStickPetSkill).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.SkillJoystick)o).PetJoyStick = v;
            return ptr_of_this_method;
        }

        static object get_SkillJoystickList_1(ref object o)
        {
            return ((AldaRix.GameLogic.SkillJoystick)o).SkillJoystickList;
        }
        /// <summary>
        /// Pushes the list reference itself, so script code that changes the list changes the host
        /// object's list.
        /// </summary>
        static StackObject* CopyToStack_SkillJoystickList_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SkillJoystick)o).SkillJoystickList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_SkillJoystickList_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.SkillJoystick)o).SkillJoystickList = (System.Collections.Generic.List<AldaRix.GameLogic.SkillJoystickItem>)v;
        }
        /// <summary>
        /// The value goes through CheckCLRTypes before the cast to List&lt;SkillJoystickItem&gt;,
        /// as in the other assign handlers.
        /// </summary>
        static StackObject* AssignFromStack_SkillJoystickList_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<AldaRix.GameLogic.SkillJoystickItem> v;
            v = (System.Collections.Generic.List<AldaRix.GameLogic.SkillJoystickItem>)typeof(System.Collections.Generic.List<AldaRix.GameLogic.SkillJoystickItem>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.SkillJoystick)o).SkillJoystickList = v;
            return ptr_of_this_method;
        }

        static object get_TMButton_SkillCancel_2(ref object o)
        {
            return ((AldaRix.GameLogic.SkillJoystick)o).TMButton_SkillCancel;
        }
        /// <summary>
        /// Same push pattern as the other fields, for the TMButton reference.
        /// </summary>
        static StackObject* CopyToStack_TMButton_SkillCancel_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SkillJoystick)o).TMButton_SkillCancel;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_TMButton_SkillCancel_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.SkillJoystick)o).TMButton_SkillCancel = (PELLAREX.TMButton)v;
        }
        /// <summary>
        /// Casting to PELLAREX.TMButton throws if the slot holds an object of another type.
        /// </summary>
        static StackObject* AssignFromStack_TMButton_SkillCancel_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            PELLAREX.TMButton v;
            v = (PELLAREX.TMButton)typeof(PELLAREX.TMButton).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.SkillJoystick)o).TMButton_SkillCancel = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// For the static field, o is ignored and may be null, since there is no instance to read
        /// from.
        /// </summary>
        static object get_AutoFightUniqueSkillList_3(ref object o)
        {
            return AldaRix.GameLogic.SkillJoystick.AutoFightUniqueSkillList;
        }
        /// <summary>
        /// Pushes the shared static list, so every caller sees the same list object.
        /// </summary>
        static StackObject* CopyToStack_AutoFightUniqueSkillList_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameLogic.SkillJoystick.AutoFightUniqueSkillList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_AutoFightUniqueSkillList_3(ref object o, object v)
        {
            // Replaces the static list for all SkillJoystick instances at once.
            AldaRix.GameLogic.SkillJoystick.AutoFightUniqueSkillList = (System.Collections.Generic.List<System.Int32>)v;
        }
        /// <summary>
        /// Assigns the static field from the slot. As with the other setters, it returns
        /// ptr_of_this_method unchanged.
        /// </summary>
        static StackObject* AssignFromStack_AutoFightUniqueSkillList_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<System.Int32> v;
            v = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            AldaRix.GameLogic.SkillJoystick.AutoFightUniqueSkillList = v;
            return ptr_of_this_method;
        }


    }
}
