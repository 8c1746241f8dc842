/*
 * Connects interpreted script code to the host type PresetVO. Register redirects its two static
 * (int, int) lookups to wrappers that read from the stack, and hooks the string field preset for
 * both boxed access and direct stack access. Each method wrapper pops its two int arguments, calls
 * the host method and pushes the result into the first argument's slot. The field handlers cast
 * their object to PresetVO and then read or write preset.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_PresetVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members defined on PresetVO itself and excludes
            // inherited ones.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.PresetVO);
            args = new Type[]{typeof(System.Int32), typeof(System.Int32)};
            // The Type[] picks the overload by its exact parameter types, here (int, int).
            method = type.GetMethod("GetDeafultPresetByOcc", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetDeafultPresetByOcc_0);
            args = new Type[]{typeof(System.Int32), typeof(System.Int32)};
            method = type.GetMethod("GetPresetListByOcc", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetPresetListByOcc_1);

            field = type.GetField("preset", flag);
            app.RegisterCLRFieldGetter(field, get_preset_0);
            app.RegisterCLRFieldSetter(field, set_preset_0);
            // The getter and setter handle boxed access; CopyToStack and AssignFromStack move the
            // value directly between the field and an interpreter stack slot.
            app.RegisterCLRFieldBinding(field, CopyToStack_preset_0, AssignFromStack_preset_0);


        }

        static StackObject* GetDeafultPresetByOcc_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two arguments are consumed, so the result is written over the first argument's slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            // Arguments are pushed left to right, so the last parameter, gender, sits nearest the
            // top at __esp - 1, and occ is at __esp - 2.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @gender = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 @occ = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.PresetVO.GetDeafultPresetByOcc(@occ, @gender);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* GetPresetListByOcc_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            // Same layout as GetDeafultPresetByOcc_0: gender is at __esp - 1 and occ at __esp - 2.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @gender = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 @occ = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.PresetVO.GetPresetListByOcc(@occ, @gender);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        static object get_preset_0(ref object o)
        {
            return ((AldaRix.GameLogic.PresetVO)o).preset;
        }
        static StackObject* CopyToStack_preset_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.PresetVO)o).preset;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_preset_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.PresetVO)o).preset = (System.String)v;
        }
        static StackObject* AssignFromStack_preset_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot holds an object reference, so it is resolved through the managed stack and
            // checked against string before the field is assigned.
            System.String @preset = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.PresetVO)o).preset = @preset;
            return ptr_of_this_method;
        }




    }
}
