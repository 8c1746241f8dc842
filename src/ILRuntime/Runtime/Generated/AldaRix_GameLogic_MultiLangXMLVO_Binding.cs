/*
 * Lets interpreted script code read and write MultiLangXMLVO's two string fields, Key and Content,
 * without going through reflection. Register looks up each public field and gives the AppDomain
 * four handlers for it. A boxed getter and setter cover object-based access, and a copy/assign
 * pair works directly on the interpreter's evaluation stack. The handlers keep no state, and each
 * call casts the incoming object to MultiLangXMLVO.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_MultiLangXMLVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookups to members declared on MultiLangXMLVO itself. A
            // field moved to a base class would no longer be found by GetField, which would then
            // return null.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.MultiLangXMLVO);

            field = type.GetField("Key", flag);
            app.RegisterCLRFieldGetter(field, get_Key_0);
            app.RegisterCLRFieldSetter(field, set_Key_0);
            // The copy/assign pair serves field loads and stores done straight on the interpreter
            // stack. The getter and setter registered above serve boxed access.
            app.RegisterCLRFieldBinding(field, CopyToStack_Key_0, AssignFromStack_Key_0);
            field = type.GetField("Content", flag);
            app.RegisterCLRFieldGetter(field, get_Content_1);
            app.RegisterCLRFieldSetter(field, set_Content_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_Content_1, AssignFromStack_Content_1);


        }



        static object get_Key_0(ref object o)
        {
            return ((AldaRix.GameLogic.MultiLangXMLVO)o).Key;
        }

        static StackObject* CopyToStack_Key_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.MultiLangXMLVO)o).Key;
            // A string is a reference type, so the value is pushed into the managed object list.
            // The pointer returned is the slot after it, so the stack grows by one entry.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_Key_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.MultiLangXMLVO)o).Key = (System.String)v;
        }

        static StackObject* AssignFromStack_Key_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject resolves what the slot refers to, and CheckCLRTypes converts it to the CLR
            // string type before the cast and assignment.
            System.String @v = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.MultiLangXMLVO)o).Key = v;
            return ptr_of_this_method;
        }

        static object get_Content_1(ref object o)
        {
            return ((AldaRix.GameLogic.MultiLangXMLVO)o).Content;
        }

        static StackObject* CopyToStack_Content_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.MultiLangXMLVO)o).Content;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_Content_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.MultiLangXMLVO)o).Content = (System.String)v;
        }

        static StackObject* AssignFromStack_Content_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @v = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.MultiLangXMLVO)o).Content = v;
            return ptr_of_this_method;
        }



    }
}
