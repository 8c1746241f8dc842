/*
 * Exposes the four int fields of ProduceChildrenFormulaVO, ParentFormulaID and MaterialItemID1 to
 * MaterialItemID3, to interpreted code without reflection. Register finds each public field and
 * registers four accessors for it. A getter and setter work on boxed objects, and a CopyToStack
 * and AssignFromStack pair read and write the interpreter's stack slots directly. The four field
 * groups follow one pattern and differ only in the field they touch. The target arrives by ref as
 * object and is cast to ProduceChildrenFormulaVO, so an object of any other type throws
 * InvalidCastException.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Method;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_ProduceChildrenFormulaVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Instance and Static are both included, so a field is found whether it is static or
            // not. DeclaredOnly excludes fields inherited from a base type.
            BindingFlags flag = System.Reflection.BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly | BindingFlags.Static;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.ProduceChildrenFormulaVO);

            // GetField matches the exact name. If the field on ProduceChildrenFormulaVO is renamed
            // and this string is not updated, the lookup returns null.
            field = type.GetField("ParentFormulaID", flag);
            app.RegisterCLRFieldGetter(field, get_ParentFormulaID_0);
            app.RegisterCLRFieldSetter(field, set_ParentFormulaID_0);
            // The binding pair lets the interpreter move the value between the field and its stack
            // without boxing. The getter and setter registered above serve callers that hold boxed
            // values.
            app.RegisterCLRFieldBinding(field, CopyToStack_ParentFormulaID_0, AssignFromStack_ParentFormulaID_0);
            field = type.GetField("MaterialItemID1", flag);
            app.RegisterCLRFieldGetter(field, get_MaterialItemID1_1);
            app.RegisterCLRFieldSetter(field, set_MaterialItemID1_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_MaterialItemID1_1, AssignFromStack_MaterialItemID1_1);
            field = type.GetField("MaterialItemID2", flag);
            app.RegisterCLRFieldGetter(field, get_MaterialItemID2_2);
            app.RegisterCLRFieldSetter(field, set_MaterialItemID2_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_MaterialItemID2_2, AssignFromStack_MaterialItemID2_2);
            field = type.GetField("MaterialItemID3", flag);
            app.RegisterCLRFieldGetter(field, get_MaterialItemID3_3);
            app.RegisterCLRFieldSetter(field, set_MaterialItemID3_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_MaterialItemID3_3, AssignFromStack_MaterialItemID3_3);


        }



        /// <summary>
        /// Boxed getter: the int comes back boxed as object, so a ParentFormulaID of 7 is returned
        /// as a boxed 7.
        /// </summary>
        static object get_ParentFormulaID_0(ref object o)
        {
            return ((global::AldaRix.GameLogic.ProduceChildrenFormulaVO)o).ParentFormulaID;
        }

        /// <summary>
        /// Writes the int straight into the slot at __ret, tagged Integer, instead of going through
        /// the managed object list. It returns the slot after it, so the caller sees exactly one
        /// value pushed.
        /// </summary>
        static StackObject* CopyToStack_ParentFormulaID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((global::AldaRix.GameLogic.ProduceChildrenFormulaVO)o).ParentFormulaID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The cast unboxes, so v must be a boxed int. A boxed long or short throws instead of
        /// converting, and so does null.
        /// </summary>
        static void set_ParentFormulaID_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.ProduceChildrenFormulaVO)o).ParentFormulaID = (int)v;
        }

        static StackObject* AssignFromStack_ParentFormulaID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads the raw Value of the slot as the new field value without checking the slot's
            // type tag, so the slot must already hold an Integer.
            int @ParentFormulaID = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.ProduceChildrenFormulaVO)o).ParentFormulaID = @ParentFormulaID;
            // Returns the same slot pointer. The value is read but not popped, and any stack
            // adjustment is left to the caller.
            return ptr_of_this_method;
        }

        static object get_MaterialItemID1_1(ref object o)
        {
            return ((global::AldaRix.GameLogic.ProduceChildrenFormulaVO)o).MaterialItemID1;
        }

        /// <summary>
        /// Same direct Integer write as for ParentFormulaID. A MaterialItemID1 of 12 leaves Value
        /// 12 in the slot at __ret, and __ret + 1 becomes the new top.
        /// </summary>
        static StackObject* CopyToStack_MaterialItemID1_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((global::AldaRix.GameLogic.ProduceChildrenFormulaVO)o).MaterialItemID1;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing cast: only a boxed int is accepted.
        /// </summary>
        static void set_MaterialItemID1_1(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.ProduceChildrenFormulaVO)o).MaterialItemID1 = (int)v;
        }

        static StackObject* AssignFromStack_MaterialItemID1_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // As with ParentFormulaID, the slot's tag is not checked before its Value is taken.
            int @MaterialItemID1 = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.ProduceChildrenFormulaVO)o).MaterialItemID1 = @MaterialItemID1;
            return ptr_of_this_method;
        }

        static object get_MaterialItemID2_2(ref object o)
        {
            return ((global::AldaRix.GameLogic.ProduceChildrenFormulaVO)o).MaterialItemID2;
        }

        /// <summary>
        /// One slot is written and the pointer past it is returned, as in the other int fields.
        /// </summary>
        static StackObject* CopyToStack_MaterialItemID2_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((global::AldaRix.GameLogic.ProduceChildrenFormulaVO)o).MaterialItemID2;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing cast: only a boxed int is accepted.
        /// </summary>
        static void set_MaterialItemID2_2(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.ProduceChildrenFormulaVO)o).MaterialItemID2 = (int)v;
        }

        static StackObject* AssignFromStack_MaterialItemID2_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Takes the slot's Value untagged, so the slot must hold an Integer.
            int @MaterialItemID2 = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.ProduceChildrenFormulaVO)o).MaterialItemID2 = @MaterialItemID2;
            return ptr_of_this_method;
        }

        static object get_MaterialItemID3_3(ref object o)
        {
            return ((global::AldaRix.GameLogic.ProduceChildrenFormulaVO)o).MaterialItemID3;
        }

        /// <summary>
        /// One slot is written and the pointer past it is returned, as in the other int fields.
        /// </summary>
        static StackObject* CopyToStack_MaterialItemID3_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((global::AldaRix.GameLogic.ProduceChildrenFormulaVO)o).MaterialItemID3;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_MaterialItemID3_3(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.ProduceChildrenFormulaVO)o).MaterialItemID3 = (int)v;
        }

        static StackObject* AssignFromStack_MaterialItemID3_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Takes the slot's Value untagged and leaves the pointer unchanged for the caller.
            int @MaterialItemID3 = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.ProduceChildrenFormulaVO)o).MaterialItemID3 = @MaterialItemID3;
            return ptr_of_this_method;
        }



    }
}
