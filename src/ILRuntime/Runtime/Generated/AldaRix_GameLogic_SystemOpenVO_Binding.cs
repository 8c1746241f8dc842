/*
 * Connects the interpreter's AppDomain to the native class AldaRix.GameLogic.SystemOpenVO, so that
 * script code calling four of its methods, its Name getter and three of its public fields runs
 * static delegates instead of reflection. Register looks up each member by name and exact
 * signature and hands the AppDomain a delegate for it. Each method delegate reads its argument and
 * the instance off the interpreter's evaluation stack, frees the instance slot, calls the real
 * member and writes the result where the instance was. Each field gets a boxed get/set pair plus a
 * stack-based copy/assign pair. Register has to run before scripts touch these members.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    internal unsafe class AldaRix_GameLogic_SystemOpenVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookup to members declared on SystemOpenVO itself, so inherited
            // members with the same name are not matched. Instance and Static are both included
            // because without either, reflection finds nothing.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.SystemOpenVO);
            args = new Type[]{typeof(System.Boolean)};
            // Passing exact parameter types picks the overload taking a bool; GetMethod returns
            // null when no such method exists.
            method = type.GetMethod("FixedTriggerCondition", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, FixedTriggerCondition_0);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("CheckOccIsValid", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CheckOccIsValid_1);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("FixedTimeParameters", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, FixedTimeParameters_2);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("FixedShowLevel", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, FixedShowLevel_3);
            args = new Type[]{};
            // get_Name is the accessor method behind the Name property, so redirecting it covers
            // property reads from script.
            method = type.GetMethod("get_Name", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Name_4);

            // The same flags apply to fields. Each field is registered twice: a boxed getter and
            // setter that work through object, and a stack binding that reads and writes
            // interpreter slots directly.
            field = type.GetField("logic", flag);
            app.RegisterCLRFieldGetter(field, get_logic_0);
            app.RegisterCLRFieldSetter(field, set_logic_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_logic_0, AssignFromStack_logic_0);
            field = type.GetField("occupationId", flag);
            app.RegisterCLRFieldGetter(field, get_occupationId_1);
            app.RegisterCLRFieldSetter(field, set_occupationId_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_occupationId_1, AssignFromStack_occupationId_1);
            field = type.GetField("SystemIcon", flag);
            app.RegisterCLRFieldGetter(field, get_SystemIcon_2);
            app.RegisterCLRFieldSetter(field, set_SystemIcon_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_SystemIcon_2, AssignFromStack_SystemIcon_2);


        }


        /// <summary>
        /// With one argument the stack holds the instance at esp-2 and the bool at esp-1. __ret is
        /// set to esp-2, so the result overwrites the instance slot and both inputs are consumed.
        /// </summary>
        static StackObject* FixedTriggerCondition_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Booleans travel as integers in Value. Only exactly 1 reads as true, so a Value of 2
            // would become false.
            System.Boolean @congfu = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.SystemOpenVO instance_of_this_method = (AldaRix.GameLogic.SystemOpenVO)typeof(AldaRix.GameLogic.SystemOpenVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance is freed only after ToObject has read it out; reversing these two steps
            // would read a released slot.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.FixedTriggerCondition(@congfu);

            // PushObject writes the return value into __ret and returns the slot after it, which
            // becomes the new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same layout as above, but the int argument is taken straight from the slot's Value with
        /// no conversion.
        /// </summary>
        static StackObject* CheckOccIsValid_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @occupation = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.SystemOpenVO instance_of_this_method = (AldaRix.GameLogic.SystemOpenVO)typeof(AldaRix.GameLogic.SystemOpenVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.CheckOccIsValid(@occupation);

            // The bool result is written as an Integer slot holding 1 or 0, the same encoding that
            // the bool arguments above are read with.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            // Returning __ret + 1 leaves exactly one slot, the result, in place of the two inputs.
            return __ret + 1;
        }

        /// <summary>
        /// Unlike CheckOccIsValid_1, the result here is passed through PushObject, so it is handled
        /// as an object rather than written into Value.
        /// </summary>
        static StackObject* FixedTimeParameters_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @congfu = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.SystemOpenVO instance_of_this_method = (AldaRix.GameLogic.SystemOpenVO)typeof(AldaRix.GameLogic.SystemOpenVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.FixedTimeParameters(@congfu);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The result is stored directly into an Integer slot, so FixedShowLevel must return a
        /// value that assigns implicitly to the slot's Value.
        /// </summary>
        static StackObject* FixedShowLevel_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @congfu = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.SystemOpenVO instance_of_this_method = (AldaRix.GameLogic.SystemOpenVO)typeof(AldaRix.GameLogic.SystemOpenVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.FixedShowLevel(@congfu);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// A getter has no arguments, so the instance sits at esp-1 and __ret is that same slot.
        /// After the push, the stack depth is unchanged.
        /// </summary>
        static StackObject* get_Name_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.SystemOpenVO instance_of_this_method = (AldaRix.GameLogic.SystemOpenVO)typeof(AldaRix.GameLogic.SystemOpenVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Name;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Boxed getter, used when the interpreter needs the field's value as an object.
        /// </summary>
        static object get_logic_0(ref object o)
        {
            return ((AldaRix.GameLogic.SystemOpenVO)o).logic;
        }

        /// <summary>
        /// Writes logic straight into the slot as an Integer and returns the next slot, which
        /// avoids boxing.
        /// </summary>
        static StackObject* CopyToStack_logic_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SystemOpenVO)o).logic;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast needs v to be a boxed Int32. A boxed long throws InvalidCastException,
        /// and null throws NullReferenceException.
        /// </summary>
        static void set_logic_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.SystemOpenVO)o).logic = (System.Int32)v;
        }

        /// <summary>
        /// Reads the slot's raw Value as an int, stores it in the field, and returns the same
        /// pointer it was given.
        /// </summary>
        static StackObject* AssignFromStack_logic_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @logic = (System.Int32)ptr_of_this_method->Value;
            ((AldaRix.GameLogic.SystemOpenVO)o).logic = @logic;
            return ptr_of_this_method;
        }

        /// <summary>
        /// occupationId follows the same four-delegate pattern as logic.
        /// </summary>
        static object get_occupationId_1(ref object o)
        {
            return ((AldaRix.GameLogic.SystemOpenVO)o).occupationId;
        }

        /// <summary>
        /// Like CopyToStack_logic_0, the int goes into Value with ObjectType Integer.
        /// </summary>
        static StackObject* CopyToStack_occupationId_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SystemOpenVO)o).occupationId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Same unboxing rule as set_logic_0: only a boxed Int32 is accepted.
        /// </summary>
        static void set_occupationId_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.SystemOpenVO)o).occupationId = (System.Int32)v;
        }

        /// <summary>
        /// Reads the int directly from the slot, as the logic binding does.
        /// </summary>
        static StackObject* AssignFromStack_occupationId_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @occupationId = (System.Int32)ptr_of_this_method->Value;
            ((AldaRix.GameLogic.SystemOpenVO)o).occupationId = @occupationId;
            return ptr_of_this_method;
        }

        /// <summary>
        /// SystemIcon is a string, a reference type, so its stack forms go through __mStack instead
        /// of the slot's Value.
        /// </summary>
        static object get_SystemIcon_2(ref object o)
        {
            return ((AldaRix.GameLogic.SystemOpenVO)o).SystemIcon;
        }

        /// <summary>
        /// PushObject places the string reference for the slot rather than storing it inline.
        /// </summary>
        static StackObject* CopyToStack_SystemIcon_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SystemOpenVO)o).SystemIcon;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast lets null through as a null string; any other non-string value throws
        /// InvalidCastException.
        /// </summary>
        static void set_SystemIcon_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.SystemOpenVO)o).SystemIcon = (System.String)v;
        }

        /// <summary>
        /// Returns the incoming pointer unchanged, as the int bindings do.
        /// </summary>
        static StackObject* AssignFromStack_SystemIcon_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject fetches the slot's object, and CheckCLRTypes converts it to the CLR type
            // before the cast to string.
            System.String @SystemIcon = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.SystemOpenVO)o).SystemIcon = @SystemIcon;
            return ptr_of_this_method;
        }



    }
}
