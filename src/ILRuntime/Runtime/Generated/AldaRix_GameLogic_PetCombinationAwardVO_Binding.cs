/*
 * Exposes the two public fields of PetCombinationAwardVO, Vitality and Award, to
 * ILRuntime-interpreted code. Register finds each field by reflection and gives the AppDomain four
 * delegates for it: a boxed getter, a boxed setter, and a pair that move the value directly
 * between the field and an interpreter StackObject slot. The int and the list use different stack
 * paths: the int sits inside the slot itself, while the list is kept as a reference on the managed
 * object stack.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using AldaRix.GameLogic;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_PetCombinationAwardVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to fields declared on PetCombinationAwardVO itself,
            // so an inherited field of the same name is not matched.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.PetCombinationAwardVO);

            field = type.GetField("Vitality", flag);
            app.RegisterCLRFieldGetter(field, get_Vitality_0);
            app.RegisterCLRFieldSetter(field, set_Vitality_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Vitality_0, AssignFromStack_Vitality_0);
            field = type.GetField("Award", flag);
            app.RegisterCLRFieldGetter(field, get_Award_1);
            app.RegisterCLRFieldSetter(field, set_Award_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_Award_1, AssignFromStack_Award_1);


        }



        static object get_Vitality_0(ref object o)
        {
            return ((AldaRix.GameLogic.PetCombinationAwardVO)o).Vitality;
        }
        /// <summary>
        /// The int is written inline, with the Integer tag and the raw value in Value. For example,
        /// Vitality 5 becomes ObjectType Integer and Value 5, and the returned pointer is one slot
        /// further on.
        /// </summary>
        static StackObject* CopyToStack_Vitality_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.PetCombinationAwardVO)o).Vitality;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// This is an unboxing cast, so v must be a boxed Int32; a boxed long or short throws
        /// InvalidCastException instead of being converted.
        /// </summary>
        static void set_Vitality_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.PetCombinationAwardVO)o).Vitality = (System.Int32)v;
        }
        /// <summary>
        /// The int is read straight from Value, and the same pointer comes back because nothing is
        /// pushed.
        /// </summary>
        static StackObject* AssignFromStack_Vitality_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var val_Vitality_0 = (System.Int32)ptr_of_this_method->Value;
            ((AldaRix.GameLogic.PetCombinationAwardVO)o).Vitality = val_Vitality_0;
            return ptr_of_this_method;
        }
        static object get_Award_1(ref object o)
        {
            return ((AldaRix.GameLogic.PetCombinationAwardVO)o).Award;
        }
        /// <summary>
        /// A List is a reference, so PushObject stores it on the managed stack instead of in Value.
        /// </summary>
        static StackObject* CopyToStack_Award_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.PetCombinationAwardVO)o).Award;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_Award_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.PetCombinationAwardVO)o).Award = (System.Collections.Generic.List<AldaRix.GameLogic.NeedGood>)v;
        }
        /// <summary>
        /// ToObject rebuilds the object from the slot and the managed stack, then CheckCLRTypes
        /// runs before the cast to the list type.
        /// </summary>
        static StackObject* AssignFromStack_Award_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var val_Award_0 = (System.Collections.Generic.List<AldaRix.GameLogic.NeedGood>)typeof(System.Collections.Generic.List<AldaRix.GameLogic.NeedGood>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.PetCombinationAwardVO)o).Award = val_Award_0;
            return ptr_of_this_method;
        }

    }
}
