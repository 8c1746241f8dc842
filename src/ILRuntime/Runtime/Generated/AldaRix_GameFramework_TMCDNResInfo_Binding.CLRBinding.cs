/*
 * Exposes two string fields of one CLR type to interpreted code. Register gives each field two
 * kinds of access. A getter and setter pair handles boxed, reflection-style access. A CopyToStack
 * and AssignFromStack pair moves the value straight between the field and an interpreter stack
 * slot. Register must run on the AppDomain before script code touches either field.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameFramework_TMCDNResInfo_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameFramework.TMCDNResInfo);

            // With these flags GetField finds only public fields declared on this type itself, and
            // each field then gets its getter, setter and stack pair registered in turn.
            field = type.GetField("FileName", flag);
            app.RegisterCLRFieldGetter(field, get_FileName_0);
            app.RegisterCLRFieldSetter(field, set_FileName_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_FileName_0, AssignFromStack_FileName_0);
            field = type.GetField("RawName", flag);
            app.RegisterCLRFieldGetter(field, get_RawName_1);
            app.RegisterCLRFieldSetter(field, set_RawName_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_RawName_1, AssignFromStack_RawName_1);
        }



        static object get_FileName_0(ref object o)
        {
            return ((AldaRix.GameFramework.TMCDNResInfo)o).FileName;
        }

        static StackObject* CopyToStack_FileName_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameFramework.TMCDNResInfo)o).FileName;
            // PushObject places the string in the managed object list at slot __ret and returns
            // the slot after it, so reading the field pushes exactly one slot.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is a reference cast: a null v stores null, and any non-string v throws
        /// InvalidCastException.
        /// </summary>
        static void set_FileName_0(ref object o, object v)
        {
            ((AldaRix.GameFramework.TMCDNResInfo)o).FileName = (System.String)v;
        }

        static StackObject* AssignFromStack_FileName_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes turns the slot's object into the CLR string form before the cast. The
            // slot is not freed here, and the same pointer is returned.
            System.String @FileName = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameFramework.TMCDNResInfo)o).FileName = @FileName;
            return ptr_of_this_method;
        }

        /// <summary>
        /// RawName's four callbacks mirror FileName's and differ only in the field they read or
        /// write.
        /// </summary>
        static object get_RawName_1(ref object o)
        {
            return ((AldaRix.GameFramework.TMCDNResInfo)o).RawName;
        }

        static StackObject* CopyToStack_RawName_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameFramework.TMCDNResInfo)o).RawName;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_RawName_1(ref object o, object v)
        {
            ((AldaRix.GameFramework.TMCDNResInfo)o).RawName = (System.String)v;
        }

        static StackObject* AssignFromStack_RawName_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @RawName = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameFramework.TMCDNResInfo)o).RawName = @RawName;
            return ptr_of_this_method;
        }

    }
}
