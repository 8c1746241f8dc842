/*
 * Binds PetFormationTabVO for ILRuntime: a method redirection for its parameterless
 * GetName_Language, plus field bindings for FairyArrayID, an int array, and FairyArrayLv, an int.
 * Register finds each member by reflection with public, declared-only flags and registers the
 * delegates with the AppDomain. The two fields use different stack paths. The array is pushed as a
 * reference onto the managed object stack and read back through ToObject and CheckCLRTypes. The
 * int is written straight into the slot's Value with an Integer tag and read back from Value
 * without any conversion.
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
    unsafe class AldaRix_GameLogic_PetFormationTabVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.PetFormationTabVO);
            // The empty type array makes GetMethod match only the overload of GetName_Language
            // with no parameters.
            args = new Type[]{};
            method = type.GetMethod("GetName_Language", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetName_Language_0);

            field = type.GetField("FairyArrayID", flag);
            app.RegisterCLRFieldGetter(field, get_FairyArrayID_0);
            app.RegisterCLRFieldSetter(field, set_FairyArrayID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_FairyArrayID_0, AssignFromStack_FairyArrayID_0);
            field = type.GetField("FairyArrayLv", flag);
            app.RegisterCLRFieldGetter(field, get_FairyArrayLv_1);
            app.RegisterCLRFieldSetter(field, set_FairyArrayLv_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_FairyArrayLv_1, AssignFromStack_FairyArrayLv_1);


        }


        /// <summary>
        /// The instance occupies the only input slot, at esp minus 1, which is also the return
        /// slot. It is read and freed before the result is pushed there, so a call consumes one
        /// slot and produces one, leaving the depth unchanged.
        /// </summary>
        static StackObject* GetName_Language_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;


            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // A null instance passes this cast, and the GetName_Language call below then throws
            // NullReferenceException.
            var instance_of_this_method = (AldaRix.GameLogic.PetFormationTabVO)typeof(AldaRix.GameLogic.PetFormationTabVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetName_Language();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        static object get_FairyArrayID_0(ref object o)
        {
            return ((AldaRix.GameLogic.PetFormationTabVO)o).FairyArrayID;
        }
        /// <summary>
        /// The array is pushed as one reference through PushObject; its elements are not spread
        /// over stack slots.
        /// </summary>
        static StackObject* CopyToStack_FairyArrayID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.PetFormationTabVO)o).FairyArrayID;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_FairyArrayID_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.PetFormationTabVO)o).FairyArrayID = (System.Int32[])v;
        }
        static StackObject* AssignFromStack_FairyArrayID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's object is rebuilt with ToObject and checked by CheckCLRTypes before the
            // cast to int[].
            var val_FairyArrayID_0 = (System.Int32[])typeof(System.Int32[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.PetFormationTabVO)o).FairyArrayID = val_FairyArrayID_0;
            return ptr_of_this_method;
        }
        static object get_FairyArrayLv_1(ref object o)
        {
            return ((AldaRix.GameLogic.PetFormationTabVO)o).FairyArrayLv;
        }
        /// <summary>
        /// The int goes inline into the slot. For example, FairyArrayLv 3 becomes ObjectType
        /// Integer and Value 3, and the returned pointer is one past that slot.
        /// </summary>
        static StackObject* CopyToStack_FairyArrayLv_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.PetFormationTabVO)o).FairyArrayLv;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Unboxing requires v to be a boxed Int32 exactly; any other boxed numeric type throws
        /// InvalidCastException.
        /// </summary>
        static void set_FairyArrayLv_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.PetFormationTabVO)o).FairyArrayLv = (System.Int32)v;
        }
        /// <summary>
        /// The level is read directly from Value, and the input pointer is returned unchanged
        /// because nothing is pushed.
        /// </summary>
        static StackObject* AssignFromStack_FairyArrayLv_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var val_FairyArrayLv_0 = (System.Int32)ptr_of_this_method->Value;
            ((AldaRix.GameLogic.PetFormationTabVO)o).FairyArrayLv = val_FairyArrayLv_0;
            return ptr_of_this_method;
        }

    }
}
