/*
 * Reads and writes four static fields of Global on behalf of the interpreter. Methods that share a
 * numeric suffix serve the same field. get_ and set_ move boxed values in and out. CopyToStack
 * pushes the field's value onto the interpreter's evaluation stack. AssignFromStack stores
 * whatever value sits at a given stack slot. The ref object o parameter is never read, because
 * every field here is reached through the type itself rather than through an instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    partial class AldaRix_GameFramework_Global_Binding
    {
        /// <summary>
        /// Stores the int taken straight from the slot's Value with no conversion. The slot pointer
        /// is returned unchanged because nothing is pushed.
        /// </summary>
        unsafe static StackObject* AssignFromStack_GoldGoodsId_5(ref System.Object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<System.Object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @GoldGoodsId = ptr_of_this_method->Value;
            AldaRix.GameFramework.Global.GoldGoodsId = @GoldGoodsId;
            return ptr_of_this_method;
        }

        static object get_NetVersionData_6(ref object o)
        {
            // Returns the current reference for reflection-style reads; the field is left
            // untouched.
            return AldaRix.GameFramework.Global.NetVersionData;
        }

        unsafe static StackObject* CopyToStack_NetVersionData_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameFramework.Global.NetVersionData;
            // PushObject writes the reference into the slot at __ret, keeping the object itself in
            // __mStack, and returns the next free slot.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_NetVersionData_6(ref object o, object v)
        {
            // The cast throws InvalidCastException when v is not a VersionData, while a null v
            // passes through and clears the field.
            AldaRix.GameFramework.Global.NetVersionData = (AldaRix.GameData.VersionData)v;
        }

        unsafe static StackObject* AssignFromStack_NetVersionData_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reference values are kept in the managed object list, so ToObject resolves the slot
            // through __mStack before CheckCLRTypes and the cast turn it into a VersionData.
            AldaRix.GameData.VersionData @NetVersionData = (AldaRix.GameData.VersionData)typeof(AldaRix.GameData.VersionData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            AldaRix.GameFramework.Global.NetVersionData = @NetVersionData;
            return ptr_of_this_method;
        }

        static object get_RefreshGoldenArmyInfo_Dgt_7(ref object o)
        {
            return AldaRix.GameFramework.Global.RefreshGoldenArmyInfo_Dgt;
        }

        unsafe static StackObject* CopyToStack_RefreshGoldenArmyInfo_Dgt_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameFramework.Global.RefreshGoldenArmyInfo_Dgt;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_RefreshGoldenArmyInfo_Dgt_7(ref object o, object v)
        {
            // Only a delegate of exactly this four-parameter Action type, or null, survives the
            // cast.
            AldaRix.GameFramework.Global.RefreshGoldenArmyInfo_Dgt = (System.Action<System.Int64, System.Single, System.Int32, System.Int32>)v;
        }

        unsafe static StackObject* AssignFromStack_RefreshGoldenArmyInfo_Dgt_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The delegate is resolved from the managed list the same way as NetVersionData, then
            // converted to the exact Action type before it is stored.
            System.Action<System.Int64, System.Single, System.Int32, System.Int32> @RefreshGoldenArmyInfo_Dgt = (System.Action<System.Int64, System.Single, System.Int32, System.Int32>)typeof(System.Action<System.Int64, System.Single, System.Int32, System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            AldaRix.GameFramework.Global.RefreshGoldenArmyInfo_Dgt = @RefreshGoldenArmyInfo_Dgt;
            return ptr_of_this_method;
        }

        static object get_ShowLoadingIsByKuaFu_8(ref object o)
        {
            return AldaRix.GameFramework.Global.ShowLoadingIsByKuaFu;
        }

        unsafe static StackObject* CopyToStack_ShowLoadingIsByKuaFu_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameFramework.Global.ShowLoadingIsByKuaFu;
            // Booleans travel as integers on the interpreter stack, so the slot is tagged as an
            // Integer rather than as an object.
            __ret->ObjectType = ObjectTypes.Integer;
            // true is written as 1 and false as 0, which is the encoding AssignFromStack below
            // decodes.
            __ret->Value = result_of_this_method ? 1 : 0;
            // Returns the slot after the one written, so the caller's stack top grows by exactly
            // one.
            return __ret + 1;
        }

        static void set_ShowLoadingIsByKuaFu_8(ref object o, object v)
        {
            // Unboxing requires a boxed bool; a null v throws NullReferenceException and any other
            // boxed type throws InvalidCastException.
            AldaRix.GameFramework.Global.ShowLoadingIsByKuaFu = (System.Boolean)v;
        }

        unsafe static StackObject* AssignFromStack_ShowLoadingIsByKuaFu_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only the exact value 1 reads as true. A slot holding 0, 2 or any other integer
            // stores false.
            System.Boolean @ShowLoadingIsByKuaFu = ptr_of_this_method->Value == 1;
            AldaRix.GameFramework.Global.ShowLoadingIsByKuaFu = @ShowLoadingIsByKuaFu;
            return ptr_of_this_method;
        }


    }
}
