/*
 * Exposes five public static fields of FlySprintState to ILRuntime-interpreted code: four int
 * arrays (EffectGroupID_ZS, _FS, _GS and _MJS) and the bool TestOpen. Register binds each field to
 * a boxed getter and setter and to a CopyToStack and AssignFromStack pair that move the value
 * between the field and an interpreter stack slot. Every field is static, so the object argument
 * passed to these accessors is never read. No constructor or method is redirected here.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameCore_FlySprintState_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Static must be in the flags for GetField to find these static fields, and
            // DeclaredOnly excludes any inherited ones.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameCore.FlySprintState);
            // Each field is registered three times (getter, setter and stack binding), and the
            // numeric suffix on the function names ties each set to its field.
            field = type.GetField("EffectGroupID_ZS", flag);
            app.RegisterCLRFieldGetter(field, get_EffectGroupID_ZS_0);
            app.RegisterCLRFieldSetter(field, set_EffectGroupID_ZS_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_EffectGroupID_ZS_0, AssignFromStack_EffectGroupID_ZS_0);
            field = type.GetField("EffectGroupID_FS", flag);
            app.RegisterCLRFieldGetter(field, get_EffectGroupID_FS_1);
            app.RegisterCLRFieldSetter(field, set_EffectGroupID_FS_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_EffectGroupID_FS_1, AssignFromStack_EffectGroupID_FS_1);
            field = type.GetField("EffectGroupID_GS", flag);
            app.RegisterCLRFieldGetter(field, get_EffectGroupID_GS_2);
            app.RegisterCLRFieldSetter(field, set_EffectGroupID_GS_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_EffectGroupID_GS_2, AssignFromStack_EffectGroupID_GS_2);
            field = type.GetField("EffectGroupID_MJS", flag);
            app.RegisterCLRFieldGetter(field, get_EffectGroupID_MJS_3);
            app.RegisterCLRFieldSetter(field, set_EffectGroupID_MJS_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_EffectGroupID_MJS_3, AssignFromStack_EffectGroupID_MJS_3);
            field = type.GetField("TestOpen", flag);
            app.RegisterCLRFieldGetter(field, get_TestOpen_4);
            app.RegisterCLRFieldSetter(field, set_TestOpen_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_TestOpen_4, AssignFromStack_TestOpen_4);


        }


        /// <summary>
        /// Returns the shared array reference itself, so element changes made through it are seen
        /// by every reader of the field.
        /// </summary>
        static object get_EffectGroupID_ZS_0(ref object o)
        {
            return AldaRix.GameCore.FlySprintState.EffectGroupID_ZS;
        }
        static StackObject* CopyToStack_EffectGroupID_ZS_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameCore.FlySprintState.EffectGroupID_ZS;
            // PushObject puts the array reference into __mStack and returns the slot after the one
            // it filled.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_EffectGroupID_ZS_0(ref object o, object v)
        {
            // Assigning swaps the whole array for all readers, and a null v stores null.
            AldaRix.GameCore.FlySprintState.EffectGroupID_ZS = (System.Int32[])v;
        }
        /// <summary>
        /// Reads the new value from the slot that ptr_of_this_method points at and stores it in the
        /// static field.
        /// </summary>
        static StackObject* AssignFromStack_EffectGroupID_ZS_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            AppDomain __domain = __intp.AppDomain;
            // The slot is turned into an object and coerced to int[] by CheckCLRTypes before the
            // cast.
            System.Int32[] EffectGroupID_ZS = (System.Int32[])ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Int32[]), StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            AldaRix.GameCore.FlySprintState.EffectGroupID_ZS = EffectGroupID_ZS;
            return ptr_of_this_method;
        }
        /// <summary>
        /// The FS, GS and MJS accessors repeat the ZS pattern, each bound to its own static int
        /// array.
        /// </summary>
        static object get_EffectGroupID_FS_1(ref object o)
        {
            return AldaRix.GameCore.FlySprintState.EffectGroupID_FS;
        }
        static StackObject* CopyToStack_EffectGroupID_FS_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameCore.FlySprintState.EffectGroupID_FS;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_EffectGroupID_FS_1(ref object o, object v)
        {
            AldaRix.GameCore.FlySprintState.EffectGroupID_FS = (System.Int32[])v;
        }
        static StackObject* AssignFromStack_EffectGroupID_FS_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            AppDomain __domain = __intp.AppDomain;
            System.Int32[] EffectGroupID_FS = (System.Int32[])ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Int32[]), StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            AldaRix.GameCore.FlySprintState.EffectGroupID_FS = EffectGroupID_FS;
            return ptr_of_this_method;
        }
        static object get_EffectGroupID_GS_2(ref object o)
        {
            return AldaRix.GameCore.FlySprintState.EffectGroupID_GS;
        }
        static StackObject* CopyToStack_EffectGroupID_GS_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameCore.FlySprintState.EffectGroupID_GS;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_EffectGroupID_GS_2(ref object o, object v)
        {
            AldaRix.GameCore.FlySprintState.EffectGroupID_GS = (System.Int32[])v;
        }
        static StackObject* AssignFromStack_EffectGroupID_GS_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            AppDomain __domain = __intp.AppDomain;
            System.Int32[] EffectGroupID_GS = (System.Int32[])ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Int32[]), StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            AldaRix.GameCore.FlySprintState.EffectGroupID_GS = EffectGroupID_GS;
            return ptr_of_this_method;
        }
        static object get_EffectGroupID_MJS_3(ref object o)
        {
            return AldaRix.GameCore.FlySprintState.EffectGroupID_MJS;
        }
        static StackObject* CopyToStack_EffectGroupID_MJS_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameCore.FlySprintState.EffectGroupID_MJS;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_EffectGroupID_MJS_3(ref object o, object v)
        {
            AldaRix.GameCore.FlySprintState.EffectGroupID_MJS = (System.Int32[])v;
        }
        static StackObject* AssignFromStack_EffectGroupID_MJS_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            AppDomain __domain = __intp.AppDomain;
            System.Int32[] EffectGroupID_MJS = (System.Int32[])ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Int32[]), StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            AldaRix.GameCore.FlySprintState.EffectGroupID_MJS = EffectGroupID_MJS;
            return ptr_of_this_method;
        }
        /// <summary>
        /// TestOpen comes back boxed from this getter, unlike CopyToStack, which writes it straight
        /// into the slot as an integer.
        /// </summary>
        static object get_TestOpen_4(ref object o)
        {
            return AldaRix.GameCore.FlySprintState.TestOpen;
        }
        static StackObject* CopyToStack_TestOpen_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameCore.FlySprintState.TestOpen;
            // The interpreter represents bools as integers, so true becomes 1 and false becomes 0
            // in the slot with no object stored. Returning __ret + 1 reports one slot filled.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_TestOpen_4(ref object o, object v)
        {
            // The boxed value must be a bool, or the unboxing cast throws.
            AldaRix.GameCore.FlySprintState.TestOpen = (System.Boolean)v;
        }
        static StackObject* AssignFromStack_TestOpen_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            AppDomain __domain = __intp.AppDomain;
            // Only a slot value of exactly 1 gives true. For example, CopyToStack writes 1 for
            // true, and reading that slot back here restores true, while 0 gives false.
            System.Boolean TestOpen = ptr_of_this_method->Value == 1;
            AldaRix.GameCore.FlySprintState.TestOpen = TestOpen;
            // As in the other AssignFromStack functions, the same slot pointer is handed back
            // after the store.
            return ptr_of_this_method;
        }


    }
}
