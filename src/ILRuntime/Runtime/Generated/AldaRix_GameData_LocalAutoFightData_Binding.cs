/*
 * Lets scripts in the ILRuntime interpreter read the FightRange property of LocalAutoFightData and
 * read or write its nine bool fields directly, without going through reflection. Register must run
 * on the AppDomain before any interpreted code uses these members. It maps the getter to one
 * redirection handler and gives each field four handlers. Two of those four work on boxed objects.
 * The other two move the value between the field and an interpreter stack slot, where a bool is an
 * Integer slot holding 1 for true and 0 for false. The handlers share no state; each one works
 * only on the object and slot passed to it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Every member is static and there are no fields, so nothing is kept between calls.
    /// </summary>
    unsafe class AldaRix_GameData_LocalAutoFightData_Binding
    {
        /// <summary>
        /// Looks up each member by reflection once and hands it to the AppDomain with its handlers;
        /// handlers that share a suffix number belong to the same member.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookups to members declared on LocalAutoFightData itself, so
            // GetMethod and GetField would not find a member inherited from a base class.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameData.LocalAutoFightData);

            // An empty argument-type array selects the parameterless overload, which is the getter
            // behind the FightRange property.
            args = new Type[]{};
            method = type.GetMethod("get_FightRange", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_FightRange_0);

            // The getter and setter exchange boxed objects, while the CopyToStack and
            // AssignFromStack pair moves the value straight between the field and a stack slot.
            field = type.GetField("Fighting", flag);
            app.RegisterCLRFieldGetter(field, get_Fighting_0);
            app.RegisterCLRFieldSetter(field, set_Fighting_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Fighting_0, AssignFromStack_Fighting_0);
            // The same four registrations repeat for each remaining field, each with its own
            // numbered set of handlers.
            field = type.GetField("IsCancelWaitingAttack", flag);
            app.RegisterCLRFieldGetter(field, get_IsCancelWaitingAttack_1);
            app.RegisterCLRFieldSetter(field, set_IsCancelWaitingAttack_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsCancelWaitingAttack_1, AssignFromStack_IsCancelWaitingAttack_1);
            field = type.GetField("Color_Bai", flag);
            app.RegisterCLRFieldGetter(field, get_Color_Bai_2);
            app.RegisterCLRFieldSetter(field, set_Color_Bai_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_Color_Bai_2, AssignFromStack_Color_Bai_2);
            field = type.GetField("Color_Lv", flag);
            app.RegisterCLRFieldGetter(field, get_Color_Lv_3);
            app.RegisterCLRFieldSetter(field, set_Color_Lv_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_Color_Lv_3, AssignFromStack_Color_Lv_3);
            field = type.GetField("Color_Lan", flag);
            app.RegisterCLRFieldGetter(field, get_Color_Lan_4);
            app.RegisterCLRFieldSetter(field, set_Color_Lan_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_Color_Lan_4, AssignFromStack_Color_Lan_4);
            field = type.GetField("Color_Zi", flag);
            app.RegisterCLRFieldGetter(field, get_Color_Zi_5);
            app.RegisterCLRFieldSetter(field, set_Color_Zi_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_Color_Zi_5, AssignFromStack_Color_Zi_5);
            field = type.GetField("Color_Cheng", flag);
            app.RegisterCLRFieldGetter(field, get_Color_Cheng_6);
            app.RegisterCLRFieldSetter(field, set_Color_Cheng_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_Color_Cheng_6, AssignFromStack_Color_Cheng_6);
            field = type.GetField("Color_JadeGreen", flag);
            app.RegisterCLRFieldGetter(field, get_Color_JadeGreen_7);
            app.RegisterCLRFieldSetter(field, set_Color_JadeGreen_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_Color_JadeGreen_7, AssignFromStack_Color_JadeGreen_7);
            field = type.GetField("Color_Hong", flag);
            app.RegisterCLRFieldGetter(field, get_Color_Hong_8);
            app.RegisterCLRFieldSetter(field, set_Color_Hong_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_Color_Hong_8, AssignFromStack_Color_Hong_8);
        }


        /// <summary>
        /// Takes the instance from the top of the stack and leaves FightRange in its place. With
        /// the instance at esp-1, __ret also points at esp-1, so the stack height does not change:
        /// one argument is consumed, one result is written, and __ret + 1 is the new top.
        /// </summary>
        static StackObject* get_FightRange_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The result overwrites the slot the instance occupied, which is why the instance is
            // read and freed before anything is written here.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The object is read out of the slot and cast. A slot holding another type makes the
            // cast throw, and a null instance passes the cast but fails at the property read
            // below.
            AldaRix.GameData.LocalAutoFightData instance_of_this_method = (AldaRix.GameData.LocalAutoFightData)typeof(AldaRix.GameData.LocalAutoFightData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Frees the argument slot before it is reused for the return value.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.FightRange;

            // This assignment compiles only because FightRange converts implicitly to the slot's
            // integer Value.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Boxed read, used when the interpreter needs the field as an object; the bool is returned
        /// boxed.
        /// </summary>
        static object get_Fighting_0(ref object o)
        {
            return ((AldaRix.GameData.LocalAutoFightData)o).Fighting;
        }

        /// <summary>
        /// Writes the field into the slot at __ret and returns the next free slot, so the caller's
        /// stack grows by one.
        /// </summary>
        static StackObject* CopyToStack_Fighting_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.LocalAutoFightData)o).Fighting;
            __ret->ObjectType = ObjectTypes.Integer;
            // All the bool handlers here use this encoding: true is stored as 1 and false as 0.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes v. A null v, or a boxed value of any type other than bool, throws instead of
        /// setting the field.
        /// </summary>
        static void set_Fighting_0(ref object o, object v)
        {
            ((AldaRix.GameData.LocalAutoFightData)o).Fighting = (System.Boolean)v;
        }

        /// <summary>
        /// Reads the new value from the slot and stores it into the object referred to by o. It
        /// returns the same pointer, so any stack adjustment is left to the caller.
        /// </summary>
        static StackObject* AssignFromStack_Fighting_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only exactly 1 counts as true. A slot holding 0, 2 or -1 all give false, which
            // matches the 1/0 encoding that CopyToStack writes.
            System.Boolean @Fighting = ptr_of_this_method->Value == 1;
            ((AldaRix.GameData.LocalAutoFightData)o).Fighting = @Fighting;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of IsCancelWaitingAttack, following the same pattern as get_Fighting_0.
        /// </summary>
        static object get_IsCancelWaitingAttack_1(ref object o)
        {
            return ((AldaRix.GameData.LocalAutoFightData)o).IsCancelWaitingAttack;
        }

        static StackObject* CopyToStack_IsCancelWaitingAttack_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.LocalAutoFightData)o).IsCancelWaitingAttack;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_IsCancelWaitingAttack_1(ref object o, object v)
        {
            ((AldaRix.GameData.LocalAutoFightData)o).IsCancelWaitingAttack = (System.Boolean)v;
        }

        /// <summary>
        /// As with Fighting, any slot value other than 1 stores false into IsCancelWaitingAttack.
        /// </summary>
        static StackObject* AssignFromStack_IsCancelWaitingAttack_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @IsCancelWaitingAttack = ptr_of_this_method->Value == 1;
            ((AldaRix.GameData.LocalAutoFightData)o).IsCancelWaitingAttack = @IsCancelWaitingAttack;
            return ptr_of_this_method;
        }

        static object get_Color_Bai_2(ref object o)
        {
            return ((AldaRix.GameData.LocalAutoFightData)o).Color_Bai;
        }

        static StackObject* CopyToStack_Color_Bai_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.LocalAutoFightData)o).Color_Bai;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_Color_Bai_2(ref object o, object v)
        {
            ((AldaRix.GameData.LocalAutoFightData)o).Color_Bai = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_Color_Bai_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // A script that assigns true pushes 1, so Color_Bai becomes true; a script that
            // assigns false pushes 0 and clears it.
            System.Boolean @Color_Bai = ptr_of_this_method->Value == 1;
            ((AldaRix.GameData.LocalAutoFightData)o).Color_Bai = @Color_Bai;
            return ptr_of_this_method;
        }

        static object get_Color_Lv_3(ref object o)
        {
            return ((AldaRix.GameData.LocalAutoFightData)o).Color_Lv;
        }

        static StackObject* CopyToStack_Color_Lv_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.LocalAutoFightData)o).Color_Lv;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Like the other setters, a null v or a non-bool v throws before Color_Lv changes.
        /// </summary>
        static void set_Color_Lv_3(ref object o, object v)
        {
            ((AldaRix.GameData.LocalAutoFightData)o).Color_Lv = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_Color_Lv_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @Color_Lv = ptr_of_this_method->Value == 1;
            ((AldaRix.GameData.LocalAutoFightData)o).Color_Lv = @Color_Lv;
            return ptr_of_this_method;
        }

        static object get_Color_Lan_4(ref object o)
        {
            return ((AldaRix.GameData.LocalAutoFightData)o).Color_Lan;
        }

        static StackObject* CopyToStack_Color_Lan_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.LocalAutoFightData)o).Color_Lan;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_Color_Lan_4(ref object o, object v)
        {
            ((AldaRix.GameData.LocalAutoFightData)o).Color_Lan = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_Color_Lan_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @Color_Lan = ptr_of_this_method->Value == 1;
            ((AldaRix.GameData.LocalAutoFightData)o).Color_Lan = @Color_Lan;
            return ptr_of_this_method;
        }

        static object get_Color_Zi_5(ref object o)
        {
            return ((AldaRix.GameData.LocalAutoFightData)o).Color_Zi;
        }

        /// <summary>
        /// Pushes Color_Zi as 1 or 0 and returns __ret + 1 as the new top of the stack.
        /// </summary>
        static StackObject* CopyToStack_Color_Zi_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.LocalAutoFightData)o).Color_Zi;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_Color_Zi_5(ref object o, object v)
        {
            ((AldaRix.GameData.LocalAutoFightData)o).Color_Zi = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_Color_Zi_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @Color_Zi = ptr_of_this_method->Value == 1;
            ((AldaRix.GameData.LocalAutoFightData)o).Color_Zi = @Color_Zi;
            return ptr_of_this_method;
        }

        static object get_Color_Cheng_6(ref object o)
        {
            return ((AldaRix.GameData.LocalAutoFightData)o).Color_Cheng;
        }

        static StackObject* CopyToStack_Color_Cheng_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.LocalAutoFightData)o).Color_Cheng;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_Color_Cheng_6(ref object o, object v)
        {
            ((AldaRix.GameData.LocalAutoFightData)o).Color_Cheng = (System.Boolean)v;
        }

        /// <summary>
        /// Stores into the same object o that the boxed setter casts, so both paths change the same
        /// field.
        /// </summary>
        static StackObject* AssignFromStack_Color_Cheng_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @Color_Cheng = ptr_of_this_method->Value == 1;
            ((AldaRix.GameData.LocalAutoFightData)o).Color_Cheng = @Color_Cheng;
            return ptr_of_this_method;
        }

        static object get_Color_JadeGreen_7(ref object o)
        {
            return ((AldaRix.GameData.LocalAutoFightData)o).Color_JadeGreen;
        }

        static StackObject* CopyToStack_Color_JadeGreen_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.LocalAutoFightData)o).Color_JadeGreen;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_Color_JadeGreen_7(ref object o, object v)
        {
            ((AldaRix.GameData.LocalAutoFightData)o).Color_JadeGreen = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_Color_JadeGreen_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @Color_JadeGreen = ptr_of_this_method->Value == 1;
            ((AldaRix.GameData.LocalAutoFightData)o).Color_JadeGreen = @Color_JadeGreen;
            return ptr_of_this_method;
        }

        static object get_Color_Hong_8(ref object o)
        {
            return ((AldaRix.GameData.LocalAutoFightData)o).Color_Hong;
        }

        /// <summary>
        /// Last of the CopyToStack handlers, encoding Color_Hong as 1 or 0.
        /// </summary>
        static StackObject* CopyToStack_Color_Hong_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameData.LocalAutoFightData)o).Color_Hong;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_Color_Hong_8(ref object o, object v)
        {
            ((AldaRix.GameData.LocalAutoFightData)o).Color_Hong = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_Color_Hong_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reading Value == 1 here pairs with the 1/0 written by CopyToStack_Color_Hong_8, so
            // copying the value to the stack and assigning it back leaves the field unchanged.
            System.Boolean @Color_Hong = ptr_of_this_method->Value == 1;
            ((AldaRix.GameData.LocalAutoFightData)o).Color_Hong = @Color_Hong;
            return ptr_of_this_method;
        }
    }
}
