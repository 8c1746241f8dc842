/*
 * Registers compiled accessors with an ILRuntime AppDomain so interpreted code can read and write
 * three public fields of Server.Data.GetSkillSchemeRsp: scheme, name and unlockList. Register
 * looks up each field and gives the runtime four delegates for it. Two are a boxed getter and
 * setter for object-level access. The other two move the value straight between the field and the
 * interpreter's evaluation stack. Register has to run on the domain before interpreted code uses
 * these bindings. The accessors hold no state of their own; each one casts the target object and
 * reads or writes a single field.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_GetSkillSchemeRsp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to fields declared on GetSkillSchemeRsp itself, so an
            // inherited field with one of these names would not be found here.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;

            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.GetSkillSchemeRsp);

            // Each field gets the same three registrations. The numeric suffix on the accessor
            // names (0, 1, 2) keeps each field's set of methods apart.
            field = type.GetField("scheme", flag);
            app.RegisterCLRFieldGetter(field, get_scheme_0);
            app.RegisterCLRFieldSetter(field, set_scheme_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_scheme_0, AssignFromStack_scheme_0);
            field = type.GetField("name", flag);
            app.RegisterCLRFieldGetter(field, get_name_1);
            app.RegisterCLRFieldSetter(field, set_name_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_name_1, AssignFromStack_name_1);
            field = type.GetField("unlockList", flag);
            app.RegisterCLRFieldGetter(field, get_unlockList_2);
            app.RegisterCLRFieldSetter(field, set_unlockList_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_unlockList_2, AssignFromStack_unlockList_2);
        }



        static object get_scheme_0(ref object o)
        {
            return ((global::Server.Data.GetSkillSchemeRsp)o).scheme;
        }

        /// <summary>
        /// The field holds a reference type, so the value goes onto the stack through PushObject
        /// rather than being written inline. PushObject writes into the slot at __ret, uses
        /// __mStack to hold the object, and returns the pointer the caller continues from.
        /// </summary>
        static StackObject* CopyToStack_scheme_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.GetSkillSchemeRsp)o).scheme;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast accepts null or any Dictionary&lt;int, string&gt;. Any other runtime type
        /// throws InvalidCastException.
        /// </summary>
        static void set_scheme_0(ref object o, object v)
        {
            ((global::Server.Data.GetSkillSchemeRsp)o).scheme = (System.Collections.Generic.Dictionary<System.Int32, System.String>)v;
        }

        static StackObject* AssignFromStack_scheme_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // StackObject.ToObject reads the value held at the slot, and CheckCLRTypes converts it
            // to the CLR dictionary type before the cast. The name and unlockList bindings below
            // follow the same pattern.
            System.Collections.Generic.Dictionary<System.Int32, System.String> @scheme = (System.Collections.Generic.Dictionary<System.Int32, System.String>)typeof(System.Collections.Generic.Dictionary<System.Int32, System.String>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::Server.Data.GetSkillSchemeRsp)o).scheme = @scheme;
            // The incoming pointer is returned unchanged, so this method does not itself pop the
            // slot it read.
            return ptr_of_this_method;
        }

        static object get_name_1(ref object o)
        {
            return ((global::Server.Data.GetSkillSchemeRsp)o).name;
        }

        static StackObject* CopyToStack_name_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.GetSkillSchemeRsp)o).name;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_name_1(ref object o, object v)
        {
            ((global::Server.Data.GetSkillSchemeRsp)o).name = (System.Collections.Generic.Dictionary<System.Int32, System.String>)v;
        }

        static StackObject* AssignFromStack_name_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The field is typed as Dictionary<int, string>, so the stack value has to convert to
            // that type, just as it does for scheme.
            System.Collections.Generic.Dictionary<System.Int32, System.String> @name = (System.Collections.Generic.Dictionary<System.Int32, System.String>)typeof(System.Collections.Generic.Dictionary<System.Int32, System.String>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::Server.Data.GetSkillSchemeRsp)o).name = @name;
            return ptr_of_this_method;
        }

        static object get_unlockList_2(ref object o)
        {
            return ((global::Server.Data.GetSkillSchemeRsp)o).unlockList;
        }

        static StackObject* CopyToStack_unlockList_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.GetSkillSchemeRsp)o).unlockList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_unlockList_2(ref object o, object v)
        {
            ((global::Server.Data.GetSkillSchemeRsp)o).unlockList = (System.Collections.Generic.List<System.Int32>)v;
        }

        static StackObject* AssignFromStack_unlockList_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The conversion works as it does for scheme, with List<int> as the target type, so
            // the stack value must convert to that CLR list.
            System.Collections.Generic.List<System.Int32> @unlockList = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::Server.Data.GetSkillSchemeRsp)o).unlockList = @unlockList;
            return ptr_of_this_method;
        }



    }
}
