/*
 * Exposes the static members of AldaRix.GameCore.WeaponResLoader to interpreted code: the
 * GetResPath method, which takes two strings, and the static string-array fields NakePartNames and
 * HighLevelNakePartNames. Each field gets four hooks: a getter and a setter that work on plain
 * objects, and a copy-to-stack and assign-from-stack pair that the interpreter uses to read or
 * write the field straight from its evaluation stack. Because the fields are static, every hook
 * ignores the instance reference o, and the method handler needs no instance slot.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameCore_WeaponResLoader_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameCore.WeaponResLoader);
            args = new Type[]{typeof(System.String), typeof(System.String)};
            method = type.GetMethod("GetResPath", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetResPath_0);

            // The same FieldInfo is passed to all three registrations, so the object-based path
            // and the stack-based path both read and write one static field.
            field = type.GetField("NakePartNames", flag);
            app.RegisterCLRFieldGetter(field, get_NakePartNames_0);
            app.RegisterCLRFieldSetter(field, set_NakePartNames_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_NakePartNames_0, AssignFromStack_NakePartNames_0);

            field = type.GetField("HighLevelNakePartNames", flag);
            app.RegisterCLRFieldGetter(field, get_HighLevelNakePartNames_1);
            app.RegisterCLRFieldSetter(field, set_HighLevelNakePartNames_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_HighLevelNakePartNames_1, AssignFromStack_HighLevelNakePartNames_1);


        }


        static StackObject* GetResPath_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two string parameters and no instance give __ret = esp - 2, where the returned path
            // replaces the skeleton argument once both slots are freed.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            // The top slot holds the last parameter, tag, with skeleton beneath it; the call below
            // passes them back in declared order, skeleton first, then tag.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String @tag = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.String @skeleton = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = AldaRix.GameCore.WeaponResLoader.GetResPath(@skeleton, @tag);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



        static object get_NakePartNames_0(ref object o)
        {
            return AldaRix.GameCore.WeaponResLoader.NakePartNames;
        }
        /// <summary>
        /// Pushes the current array reference into the __ret slot and returns the pointer just past
        /// it.
        /// </summary>
        static StackObject* CopyToStack_NakePartNames_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameCore.WeaponResLoader.NakePartNames;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_NakePartNames_0(ref object o, object v)
        {
            // This is a plain cast: null clears the field, and a value that is not a string[]
            // throws InvalidCastException.
            AldaRix.GameCore.WeaponResLoader.NakePartNames = (System.String[])v;
        }
        static StackObject* AssignFromStack_NakePartNames_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes converts the stack value to the CLR array type before it is stored;
            // the same slot pointer is returned because nothing is pushed.
            System.String[] @v = (System.String[])typeof(System.String[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            AldaRix.GameCore.WeaponResLoader.NakePartNames = v;
            return ptr_of_this_method;
        }

        static object get_HighLevelNakePartNames_1(ref object o)
        {
            return AldaRix.GameCore.WeaponResLoader.HighLevelNakePartNames;
        }
        static StackObject* CopyToStack_HighLevelNakePartNames_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameCore.WeaponResLoader.HighLevelNakePartNames;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_HighLevelNakePartNames_1(ref object o, object v)
        {
            // The cast needs an exact jagged String[][], an array of string arrays; a
            // two-dimensional string array throws InvalidCastException here.
            AldaRix.GameCore.WeaponResLoader.HighLevelNakePartNames = (System.String[][])v;
        }
        static StackObject* AssignFromStack_HighLevelNakePartNames_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String[][] @v = (System.String[][])typeof(System.String[][]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            AldaRix.GameCore.WeaponResLoader.HighLevelNakePartNames = v;
            return ptr_of_this_method;
        }



    }
}
