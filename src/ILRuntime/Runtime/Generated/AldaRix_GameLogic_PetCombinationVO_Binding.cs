/*
 * Binds PetCombinationVO for ILRuntime: a method redirection for its parameterless
 * GetName_Language, plus field bindings for Attributes, a nested dictionary, and the int arrays
 * FairyID, SumStar and SumFairy. Register finds each member by reflection with public,
 * declared-only flags and registers the delegates with the AppDomain. All four fields are
 * reference types. Their copy delegates push the value onto the managed object stack through
 * PushObject, and their assign delegates read it back with ToObject and pass it through
 * CheckCLRTypes before casting. None of the bound fields is stored inline in a slot.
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
    unsafe class AldaRix_GameLogic_PetCombinationVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.PetCombinationVO);
            // An empty type array selects the GetName_Language overload that takes no parameters.
            args = new Type[]{};
            method = type.GetMethod("GetName_Language", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetName_Language_0);

            field = type.GetField("Attributes", flag);
            app.RegisterCLRFieldGetter(field, get_Attributes_0);
            app.RegisterCLRFieldSetter(field, set_Attributes_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Attributes_0, AssignFromStack_Attributes_0);
            field = type.GetField("FairyID", flag);
            app.RegisterCLRFieldGetter(field, get_FairyID_1);
            app.RegisterCLRFieldSetter(field, set_FairyID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_FairyID_1, AssignFromStack_FairyID_1);
            field = type.GetField("SumStar", flag);
            app.RegisterCLRFieldGetter(field, get_SumStar_2);
            app.RegisterCLRFieldSetter(field, set_SumStar_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_SumStar_2, AssignFromStack_SumStar_2);
            field = type.GetField("SumFairy", flag);
            app.RegisterCLRFieldGetter(field, get_SumFairy_3);
            app.RegisterCLRFieldSetter(field, set_SumFairy_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_SumFairy_3, AssignFromStack_SumFairy_3);


        }


        /// <summary>
        /// The instance is the only input on the stack, at esp minus 1, and the result is written
        /// back into that same slot, so the stack depth does not change. For example, with esp at
        /// slot 10 the instance is read from slot 9, the name is pushed into slot 9, and the
        /// pointer after it is returned.
        /// </summary>
        static StackObject* GetName_Language_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;


            StackObject* ptr_of_this_method;
            // The return slot and the instance slot are the same address, which is why the
            // instance must be read before anything is pushed.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            var instance_of_this_method = (AldaRix.GameLogic.PetCombinationVO)typeof(AldaRix.GameLogic.PetCombinationVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance slot is freed before the result is pushed, because the result takes
            // over that slot.
            __intp.Free(ptr_of_this_method);

            // If the slot held null, the cast above succeeds and this call throws
            // NullReferenceException.
            var result_of_this_method = instance_of_this_method.GetName_Language();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        static object get_Attributes_0(ref object o)
        {
            return ((AldaRix.GameLogic.PetCombinationVO)o).Attributes;
        }
        /// <summary>
        /// The whole nested dictionary is pushed as one reference; its entries never occupy stack
        /// slots.
        /// </summary>
        static StackObject* CopyToStack_Attributes_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.PetCombinationVO)o).Attributes;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// The cast needs exactly Dictionary&lt;int, Dictionary&lt;int, float&gt;&gt;; a dictionary
        /// with any other key or value types fails with InvalidCastException.
        /// </summary>
        static void set_Attributes_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.PetCombinationVO)o).Attributes = (System.Collections.Generic.Dictionary<System.Int32, System.Collections.Generic.Dictionary<System.Int32, System.Single>>)v;
        }
        /// <summary>
        /// Assign delegates only consume the slot's value, so they return the pointer they were
        /// given unchanged.
        /// </summary>
        static StackObject* AssignFromStack_Attributes_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var val_Attributes_0 = (System.Collections.Generic.Dictionary<System.Int32, System.Collections.Generic.Dictionary<System.Int32, System.Single>>)typeof(System.Collections.Generic.Dictionary<System.Int32, System.Collections.Generic.Dictionary<System.Int32, System.Single>>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.PetCombinationVO)o).Attributes = val_Attributes_0;
            return ptr_of_this_method;
        }
        static object get_FairyID_1(ref object o)
        {
            return ((AldaRix.GameLogic.PetCombinationVO)o).FairyID;
        }
        /// <summary>
        /// The int array goes onto the managed stack as a single reference, not element by element.
        /// </summary>
        static StackObject* CopyToStack_FairyID_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.PetCombinationVO)o).FairyID;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_FairyID_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.PetCombinationVO)o).FairyID = (System.Int32[])v;
        }
        static StackObject* AssignFromStack_FairyID_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes runs on the object read from the slot before the cast to int[].
            var val_FairyID_0 = (System.Int32[])typeof(System.Int32[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.PetCombinationVO)o).FairyID = val_FairyID_0;
            return ptr_of_this_method;
        }
        /// <summary>
        /// SumStar, and SumFairy after it, use the same int-array path as FairyID: reference push
        /// on copy, ToObject plus CheckCLRTypes on assign.
        /// </summary>
        static object get_SumStar_2(ref object o)
        {
            return ((AldaRix.GameLogic.PetCombinationVO)o).SumStar;
        }
        static StackObject* CopyToStack_SumStar_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.PetCombinationVO)o).SumStar;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_SumStar_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.PetCombinationVO)o).SumStar = (System.Int32[])v;
        }
        static StackObject* AssignFromStack_SumStar_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var val_SumStar_0 = (System.Int32[])typeof(System.Int32[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.PetCombinationVO)o).SumStar = val_SumStar_0;
            return ptr_of_this_method;
        }
        static object get_SumFairy_3(ref object o)
        {
            return ((AldaRix.GameLogic.PetCombinationVO)o).SumFairy;
        }
        static StackObject* CopyToStack_SumFairy_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.PetCombinationVO)o).SumFairy;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_SumFairy_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.PetCombinationVO)o).SumFairy = (System.Int32[])v;
        }
        /// <summary>
        /// As with the other array fields, the returned pointer is the input pointer, since the
        /// value is only consumed.
        /// </summary>
        static StackObject* AssignFromStack_SumFairy_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var val_SumFairy_0 = (System.Int32[])typeof(System.Int32[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.PetCombinationVO)o).SumFairy = val_SumFairy_0;
            return ptr_of_this_method;
        }

    }
}
