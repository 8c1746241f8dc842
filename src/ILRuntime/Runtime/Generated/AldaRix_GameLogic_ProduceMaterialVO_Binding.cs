/*
 * Gives interpreted code reflection-free access to the two int fields of ProduceMaterialVO,
 * MergeType and AdditionalDrop. For each field, Register adds a boxed getter and setter plus a
 * pair of functions that copy the value onto an interpreter stack slot or assign it from one. Both
 * groups follow the same pattern and touch only their own field.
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
    unsafe class AldaRix_GameLogic_ProduceMaterialVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = System.Reflection.BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly | BindingFlags.Static;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.ProduceMaterialVO);

            // Field names are matched exactly and, because of DeclaredOnly, only on
            // ProduceMaterialVO itself.
            field = type.GetField("MergeType", flag);
            app.RegisterCLRFieldGetter(field, get_MergeType_0);
            app.RegisterCLRFieldSetter(field, set_MergeType_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_MergeType_0, AssignFromStack_MergeType_0);
            field = type.GetField("AdditionalDrop", flag);
            app.RegisterCLRFieldGetter(field, get_AdditionalDrop_1);
            app.RegisterCLRFieldSetter(field, set_AdditionalDrop_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_AdditionalDrop_1, AssignFromStack_AdditionalDrop_1);


        }



        static object get_MergeType_0(ref object o)
        {
            return ((global::AldaRix.GameLogic.ProduceMaterialVO)o).MergeType;
        }

        /// <summary>
        /// An int fits in the slot itself: the slot is tagged Integer and given the value, and the
        /// next slot is returned as the new top. A MergeType of 3 leaves Value 3 at __ret and the
        /// top at __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_MergeType_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((global::AldaRix.GameLogic.ProduceMaterialVO)o).MergeType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing cast: only a boxed int is accepted, and any other type throws.
        /// </summary>
        static void set_MergeType_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.ProduceMaterialVO)o).MergeType = (int)v;
        }

        static StackObject* AssignFromStack_MergeType_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Takes the slot's Value as it is, without checking its tag, so the caller must pass a
            // slot holding an Integer.
            int @MergeType = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.ProduceMaterialVO)o).MergeType = @MergeType;
            // The pointer comes back unchanged, because the slot is only read here, not freed or
            // popped.
            return ptr_of_this_method;
        }

        static object get_AdditionalDrop_1(ref object o)
        {
            return ((global::AldaRix.GameLogic.ProduceMaterialVO)o).AdditionalDrop;
        }

        /// <summary>
        /// Same direct Integer write as for MergeType, advancing the top by one slot.
        /// </summary>
        static StackObject* CopyToStack_AdditionalDrop_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((global::AldaRix.GameLogic.ProduceMaterialVO)o).AdditionalDrop;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing cast: only a boxed int is accepted.
        /// </summary>
        static void set_AdditionalDrop_1(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.ProduceMaterialVO)o).AdditionalDrop = (int)v;
        }

        static StackObject* AssignFromStack_AdditionalDrop_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The Value is taken untagged, as for MergeType.
            int @AdditionalDrop = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.ProduceMaterialVO)o).AdditionalDrop = @AdditionalDrop;
            return ptr_of_this_method;
        }



    }
}
