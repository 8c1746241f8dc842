/*
 * Exposes four static fields of the game-data Context type to scripts run by the ILRuntime
 * interpreter: two integer-like values (an int and a bool) and two strings. Register looks up each
 * field by name and gives the app domain three routes to it. One route is a boxed getter and
 * setter. The other is a stack pair that writes the value onto the interpreter's evaluation stack
 * or reads it back from there. Integer and boolean values sit directly in a stack slot's Value,
 * while strings go through the managed object list __mStack.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameData_Context_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to fields declared on Context itself, and including
            // both Static and Instance lets one flag set find either kind; GetField returns null
            // when no field matches the name.
            BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameData.Context);
            field = type.GetField("CodeRevision", flag);
            app.RegisterCLRFieldGetter(field, get_CodeRevision_0);
            app.RegisterCLRFieldSetter(field, set_CodeRevision_0);
            // The numeric suffix on each helper ties its getter, setter and stack pair to one
            // field, so all three registrations for a field must name helpers with the same
            // suffix.
            app.RegisterCLRFieldBinding(field, CopyToStack_CodeRevision_0, AssignFromStack_CodeRevision_0);
            field = type.GetField("MainExeVer", flag);
            app.RegisterCLRFieldGetter(field, get_MainExeVer_1);
            app.RegisterCLRFieldSetter(field, set_MainExeVer_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_MainExeVer_1, AssignFromStack_MainExeVer_1);
            field = type.GetField("ResSwfVer", flag);
            app.RegisterCLRFieldGetter(field, get_ResSwfVer_2);
            app.RegisterCLRFieldSetter(field, set_ResSwfVer_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_ResSwfVer_2, AssignFromStack_ResSwfVer_2);
            field = type.GetField("DownloadAllComplete", flag);
            app.RegisterCLRFieldGetter(field, get_DownloadAllComplete_3);
            app.RegisterCLRFieldSetter(field, set_DownloadAllComplete_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_DownloadAllComplete_3, AssignFromStack_DownloadAllComplete_3);


        }



        /// <summary>
        /// The instance argument o is ignored because the field is static; the int is returned
        /// boxed as object.
        /// </summary>
        static object get_CodeRevision_0(ref object o)
        {
            return AldaRix.GameData.Context.CodeRevision;
        }

        static StackObject* CopyToStack_CodeRevision_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameData.Context.CodeRevision;
            // The int is stored inline in the slot tagged Integer, and returning __ret + 1 hands
            // back the slot just past the one written.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_CodeRevision_0(ref object o, object v)
        {
            AldaRix.GameData.Context.CodeRevision = (System.Int32)v;
        }

        static StackObject* AssignFromStack_CodeRevision_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The raw Value is read without checking ObjectType, so this relies on the slot
            // already holding an Integer.
            System.Int32 @value = ptr_of_this_method->Value;
            AldaRix.GameData.Context.CodeRevision = @value;
            return ptr_of_this_method;
        }

        static object get_MainExeVer_1(ref object o)
        {
            return AldaRix.GameData.Context.MainExeVer;
        }

        static StackObject* CopyToStack_MainExeVer_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameData.Context.MainExeVer;
            // Strings are reference values, so PushObject records the object in __mStack and the
            // slot refers to it, instead of holding the value inline.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_MainExeVer_1(ref object o, object v)
        {
            AldaRix.GameData.Context.MainExeVer = (System.String)v;
        }

        static StackObject* AssignFromStack_MainExeVer_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject turns the slot back into an object, looking it up in __mStack for reference
            // slots, and CheckCLRTypes converts it to its CLR form before the string cast.
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            AldaRix.GameData.Context.MainExeVer = @value;
            return ptr_of_this_method;
        }

        static object get_ResSwfVer_2(ref object o)
        {
            return AldaRix.GameData.Context.ResSwfVer;
        }

        static StackObject* CopyToStack_ResSwfVer_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameData.Context.ResSwfVer;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_ResSwfVer_2(ref object o, object v)
        {
            AldaRix.GameData.Context.ResSwfVer = (System.String)v;
        }

        static StackObject* AssignFromStack_ResSwfVer_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            AldaRix.GameData.Context.ResSwfVer = @value;
            return ptr_of_this_method;
        }

        static object get_DownloadAllComplete_3(ref object o)
        {
            return AldaRix.GameData.Context.DownloadAllComplete;
        }

        static StackObject* CopyToStack_DownloadAllComplete_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameData.Context.DownloadAllComplete;
            __ret->ObjectType = ObjectTypes.Integer;
            // The bool is encoded as an interpreter integer: true becomes 1 and false becomes 0.
            __ret->Value = (result_of_this_method ? 1 : 0);
            return __ret + 1;
        }

        static void set_DownloadAllComplete_3(ref object o, object v)
        {
            // Unboxing requires v to be a boxed bool; a boxed int such as 1 throws
            // InvalidCastException.
            AldaRix.GameData.Context.DownloadAllComplete = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_DownloadAllComplete_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a Value of exactly 1 decodes as true, so a slot holding 2 sets the field to
            // false.
            System.Boolean @value = ptr_of_this_method->Value == 1;
            AldaRix.GameData.Context.DownloadAllComplete = @value;
            return ptr_of_this_method;
        }




    }
}
