/*
 * Connects the interpreter to six public fields of AldaRix.GameLogic.SuitCuiLianVO so that script
 * code can read and write them. Register looks up each field by name and gives the domain three
 * things per field: a getter and a setter that pass boxed objects, and a pair of stack routines
 * that copy the field onto an interpreter stack slot or assign it from one. The array and string
 * fields, and also the float Return, go through the managed object list that backs the stack,
 * while the integer EquipLv is written straight into the slot. No routine keeps state; each one
 * casts the incoming object to SuitCuiLianVO and touches one field.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameLogic_SuitCuiLianVO_Binding
    {
        /// <summary>
        /// Each field's getter, setter and stack pair are registered against the same FieldInfo, so
        /// all three routes reach the same member.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to fields declared on SuitCuiLianVO itself, so a
            // field inherited from a base class would not be found; Instance and Static together
            // let either kind match.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.SuitCuiLianVO);

            // GetField matches the exact, case-sensitive name, so renaming the field on the class
            // without changing this string makes GetField return null here.
            field = type.GetField("Expend", flag);
            app.RegisterCLRFieldGetter(field, get_Expend_0);
            app.RegisterCLRFieldSetter(field, set_Expend_0);
            // Unlike the getter and setter above, which take and return boxed objects, this pair
            // reads and writes interpreter stack slots directly.
            app.RegisterCLRFieldBinding(field, CopyToStack_Expend_0, AssignFromStack_Expend_0);
            field = type.GetField("TotalExpend", flag);
            app.RegisterCLRFieldGetter(field, get_TotalExpend_1);
            app.RegisterCLRFieldSetter(field, set_TotalExpend_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_TotalExpend_1, AssignFromStack_TotalExpend_1);
            field = type.GetField("Return", flag);
            app.RegisterCLRFieldGetter(field, get_Return_2);
            app.RegisterCLRFieldSetter(field, set_Return_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_Return_2, AssignFromStack_Return_2);
            field = type.GetField("EquipLv", flag);
            app.RegisterCLRFieldGetter(field, get_EquipLv_3);
            app.RegisterCLRFieldSetter(field, set_EquipLv_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_EquipLv_3, AssignFromStack_EquipLv_3);
            field = type.GetField("ExpendMoney", flag);
            app.RegisterCLRFieldGetter(field, get_ExpendMoney_4);
            app.RegisterCLRFieldSetter(field, set_ExpendMoney_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_ExpendMoney_4, AssignFromStack_ExpendMoney_4);
            field = type.GetField("SkillIcons", flag);
            app.RegisterCLRFieldGetter(field, get_SkillIcons_5);
            app.RegisterCLRFieldSetter(field, set_SkillIcons_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_SkillIcons_5, AssignFromStack_SkillIcons_5);


        }



        /// <summary>
        /// The cast to SuitCuiLianVO throws InvalidCastException for an object of any other type,
        /// and the same holds for every accessor below.
        /// </summary>
        static object get_Expend_0(ref object o)
        {
            return ((AldaRix.GameLogic.SuitCuiLianVO)o).Expend;
        }
        /// <summary>
        /// The array is a reference, so it goes through ILIntepreter.PushObject together with
        /// __mStack rather than being written into the slot by hand as EquipLv is.
        /// </summary>
        static StackObject* CopyToStack_Expend_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SuitCuiLianVO)o).Expend;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The (System.String[]) cast stores null as null and throws for any value that is not a
        /// string array.
        /// </summary>
        static void set_Expend_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.SuitCuiLianVO)o).Expend = (System.String[])v;
        }
        /// <summary>
        /// Turns the slot at ptr_of_this_method back into an object, normalises it with
        /// CheckCLRTypes for string[], writes it to the field and returns the same pointer
        /// unchanged.
        /// </summary>
        static StackObject* AssignFromStack_Expend_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String[] @value = (System.String[])typeof(System.String[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.SuitCuiLianVO)o).Expend = value;
            return ptr_of_this_method;
        }

        static object get_TotalExpend_1(ref object o)
        {
            return ((AldaRix.GameLogic.SuitCuiLianVO)o).TotalExpend;
        }
        static StackObject* CopyToStack_TotalExpend_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SuitCuiLianVO)o).TotalExpend;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_TotalExpend_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.SuitCuiLianVO)o).TotalExpend = (System.String)v;
        }
        static StackObject* AssignFromStack_TotalExpend_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.SuitCuiLianVO)o).TotalExpend = value;
            return ptr_of_this_method;
        }

        static object get_Return_2(ref object o)
        {
            return ((AldaRix.GameLogic.SuitCuiLianVO)o).Return;
        }

        /// <summary>
        /// The unboxing cast needs a boxed float exactly; a boxed double or int in v throws
        /// InvalidCastException instead of being converted.
        /// </summary>
        static void set_Return_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.SuitCuiLianVO)o).Return = (System.Single)v;
        }

        static object get_EquipLv_3(ref object o)
        {
            return ((AldaRix.GameLogic.SuitCuiLianVO)o).EquipLv;
        }
        /// <summary>
        /// An int needs no managed object, so it is written into the slot itself. For EquipLv 5,
        /// the slot gets ObjectType Integer and Value 5, and the pointer one past that slot is
        /// returned.
        /// </summary>
        static StackObject* CopyToStack_EquipLv_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SuitCuiLianVO)o).EquipLv;
            // The type tag tells the interpreter how to read Value; without it the slot would keep
            // whatever tag it held before.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed int; a boxed long or short throws InvalidCastException.
        /// </summary>
        static void set_EquipLv_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.SuitCuiLianVO)o).EquipLv = (System.Int32)v;
        }
        static StackObject* AssignFromStack_EquipLv_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value is read straight from the slot, with no ToObject or CheckCLRTypes step, which
            // matches the way CopyToStack_EquipLv_3 stores it.
            System.Int32 @value = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.SuitCuiLianVO)o).EquipLv = value;
            return ptr_of_this_method;
        }

        static object get_ExpendMoney_4(ref object o)
        {
            return ((AldaRix.GameLogic.SuitCuiLianVO)o).ExpendMoney;
        }
        /// <summary>
        /// ExpendMoney is a string, so it takes the same managed-list route as Expend and
        /// TotalExpend.
        /// </summary>
        static StackObject* CopyToStack_ExpendMoney_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SuitCuiLianVO)o).ExpendMoney;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_ExpendMoney_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.SuitCuiLianVO)o).ExpendMoney = (System.String)v;
        }
        static StackObject* AssignFromStack_ExpendMoney_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.SuitCuiLianVO)o).ExpendMoney = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// SkillIcons is a single string here, not an array like Expend, and its setter casts to
        /// String to match.
        /// </summary>
        static object get_SkillIcons_5(ref object o)
        {
            return ((AldaRix.GameLogic.SuitCuiLianVO)o).SkillIcons;
        }
        static StackObject* CopyToStack_SkillIcons_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SuitCuiLianVO)o).SkillIcons;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_SkillIcons_5(ref object o, object v)
        {
            ((AldaRix.GameLogic.SuitCuiLianVO)o).SkillIcons = (System.String)v;
        }
        static StackObject* AssignFromStack_SkillIcons_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.SuitCuiLianVO)o).SkillIcons = value;
            return ptr_of_this_method;
        }



        /// <summary>
        /// Return is a float, yet it goes through PushObject like the reference fields. Passing it
        /// as an object boxes the value, instead of writing it into the slot the way EquipLv is.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_Return_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.SuitCuiLianVO)o).Return;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_Return_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // This mirrors the copy above: StackObject.ToObject turns the slot back into an
            // object, CheckCLRTypes normalises it for float, and the float cast unboxes it,
            // throwing if the result is not a boxed float.
            float @Return = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.SuitCuiLianVO)o).Return = @Return;
            return ptr_of_this_method;
        }
    }
}
