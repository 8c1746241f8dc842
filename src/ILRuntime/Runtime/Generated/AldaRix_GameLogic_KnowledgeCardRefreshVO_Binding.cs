/*
 * Exposes the int field RefreshCost of KnowledgeCardRefreshVO to ILRuntime-interpreted code
 * without reflection. Register finds the field by name and attaches four accessors. A boxed getter
 * and setter handle object-level access, and a second pair copies the value into or out of an
 * interpreter stack slot.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_KnowledgeCardRefreshVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.KnowledgeCardRefreshVO);

            field = type.GetField("RefreshCost", flag);
            app.RegisterCLRFieldGetter(field, get_RefreshCost_0);
            app.RegisterCLRFieldSetter(field, set_RefreshCost_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_RefreshCost_0, AssignFromStack_RefreshCost_0);


        }



        static object get_RefreshCost_0(ref object o)
        {
            return ((AldaRix.GameLogic.KnowledgeCardRefreshVO)o).RefreshCost;
        }

        static StackObject* CopyToStack_RefreshCost_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // The int is written inline as an Integer slot, and __ret + 1 marks the one value
            // pushed. A cost of 50 becomes ObjectType Integer with Value 50.
            var result_of_this_method = ((AldaRix.GameLogic.KnowledgeCardRefreshVO)o).RefreshCost;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_RefreshCost_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.KnowledgeCardRefreshVO)o).RefreshCost = (System.Int32)v;
        }

        static StackObject* AssignFromStack_RefreshCost_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value is read straight from the slot as an integer. The pointer is returned
            // unchanged because nothing is pushed.
            System.Int32 @RefreshCost = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.KnowledgeCardRefreshVO)o).RefreshCost = @RefreshCost;
            return ptr_of_this_method;
        }


    }
}
