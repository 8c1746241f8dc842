/*
 * Lets interpreted ILRuntime script code use the host type RideAweakeVO directly instead of
 * through reflection. Register looks up the static GetVoById(int) method and three public fields.
 * It gives the interpreter a redirection handler for the method. For each field it also gives a
 * getter and setter that work on boxed objects, plus a pair of handlers that read and write
 * interpreter stack slots. Register has to be run on an AppDomain for these handlers to be used.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using ILRuntime.Other;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_RideAweakeVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on RideAweakeVO itself, not
            // inherited ones; Static and Instance together let one flag set find both the static
            // method and the instance fields.
            BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.RideAweakeVO);
            args = new Type[] { typeof(System.Int32) };
            // Passing the exact argument types selects the overload taking a single Int32.
            method = type.GetMethod("GetVoById", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetVoById_0);
            field = type.GetField("zhanli", flag);
            app.RegisterCLRFieldGetter(field, get_zhanli_0);
            app.RegisterCLRFieldSetter(field, set_zhanli_0);
            // The field binding is the stack-level path, used alongside the boxed getter and
            // setter registered just above.
            app.RegisterCLRFieldBinding(field, CopyToStack_zhanli_0, AssignFromStack_zhanli_0);
            field = type.GetField("Attribute", flag);
            app.RegisterCLRFieldGetter(field, get_Attribute_1);
            app.RegisterCLRFieldSetter(field, set_Attribute_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_Attribute_1, AssignFromStack_Attribute_1);
            field = type.GetField("MaterialItem", flag);
            app.RegisterCLRFieldGetter(field, get_MaterialItem_2);
            app.RegisterCLRFieldSetter(field, set_MaterialItem_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_MaterialItem_2, AssignFromStack_MaterialItem_2);
        }

        /// <summary>
        /// The one int argument sits at the top slot, esp minus 1, and the result is written back
        /// into that same slot. The returned pointer is the new stack top, just past the result.
        /// </summary>
        private static StackObject* GetVoById_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // One argument is consumed and one value produced, so the result slot and the argument
            // slot are the same.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // An Int32 argument is stored inline in the slot's Value, so it is read without
            // unboxing.
            System.Int32 @id = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.RideAweakeVO.GetVoById(@id);

            // The returned object is a reference, so PushObject keeps it in __mStack and records
            // it in the slot, rather than storing it inline.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// The int field is returned boxed as object.
        /// </summary>
        static object get_zhanli_0(ref object o)
        {
            return ((AldaRix.GameLogic.RideAweakeVO)o).zhanli;
        }

        /// <summary>
        /// An int fits inline in a slot, so it is written to Value and tagged Integer; returning
        /// __ret + 1 moves the top past the new value.
        /// </summary>
        static StackObject* CopyToStack_zhanli_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.RideAweakeVO)o).zhanli;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Casting object to Int32 unboxes, so v must hold a boxed int.
        /// </summary>
        static void set_zhanli_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.RideAweakeVO)o).zhanli = (System.Int32)v;
        }

        /// <summary>
        /// Returns the same pointer it read from; the assigned slot is not pushed or popped here.
        /// </summary>
        static StackObject* AssignFromStack_zhanli_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @zhanli = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.RideAweakeVO)o).zhanli = @zhanli;
            return ptr_of_this_method;
        }

        static object get_Attribute_1(ref object o)
        {
            return ((AldaRix.GameLogic.RideAweakeVO)o).Attribute;
        }

        /// <summary>
        /// Strings are references, so they go through PushObject and __mStack instead of the slot's
        /// Value.
        /// </summary>
        static StackObject* CopyToStack_Attribute_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.RideAweakeVO)o).Attribute;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_Attribute_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.RideAweakeVO)o).Attribute = (System.String)v;
        }

        static StackObject* AssignFromStack_Attribute_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject fetches the reference the slot points to in __mStack, and CheckCLRTypes
            // converts it to its CLR form before the cast to string.
            System.String @Attribute = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.RideAweakeVO)o).Attribute = @Attribute;
            return ptr_of_this_method;
        }

        static object get_MaterialItem_2(ref object o)
        {
            return ((AldaRix.GameLogic.RideAweakeVO)o).MaterialItem;
        }

        static StackObject* CopyToStack_MaterialItem_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.RideAweakeVO)o).MaterialItem;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_MaterialItem_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.RideAweakeVO)o).MaterialItem = (System.String)v;
        }

        static StackObject* AssignFromStack_MaterialItem_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads the string the same way as for Attribute.
            System.String @MaterialItem = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.RideAweakeVO)o).MaterialItem = @MaterialItem;
            return ptr_of_this_method;
        }


    }
}
