/*
 * Lets scripts run by the ILRuntime interpreter read TalkLineVO.Content and read or write its
 * Voice field by calling the CLR members directly through static adapters. Register looks up the
 * getter method and the field, then hands those adapters to the AppDomain. The interpreter later
 * calls them with its own evaluation stack, so each adapter must read and write slots in the
 * layout it expects.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_TalkLineVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly means members that TalkLineVO only inherits from a base type are not
            // matched.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.TalkLineVO);
            // An empty argument list selects the parameterless get_Content.
            args = new Type[]{};
            method = type.GetMethod("get_Content", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Content_0);
            field = type.GetField("Voice", flag);
            app.RegisterCLRFieldGetter(field, get_Voice_0);
            app.RegisterCLRFieldSetter(field, set_Voice_0);
            // Voice is registered twice: with object-based getter and setter delegates, and with
            // stack-based copy and assign delegates.
            app.RegisterCLRFieldBinding(field, CopyToStack_Voice_0, AssignFromStack_Voice_0);


        }


        static StackObject* get_Content_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The result goes into the same slot that held the instance (esp minus 1). The
            // instance is popped and replaced by the return value, so the stack depth ends
            // unchanged.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.TalkLineVO instance_of_this_method = (AldaRix.GameLogic.TalkLineVO)typeof(AldaRix.GameLogic.TalkLineVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed before the result is written back into it.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Content;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        private static object get_Voice_0(ref object o)
        {
            return ((AldaRix.GameLogic.TalkLineVO)o).Voice;
        }

        static StackObject* CopyToStack_Voice_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.TalkLineVO)o).Voice;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        private static void set_Voice_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.TalkLineVO)o).Voice = (System.String)v;
        }

        static StackObject* AssignFromStack_Voice_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @Voice = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.TalkLineVO)o).Voice = @Voice;
            // The pointer is returned unchanged after the assignment.
            return ptr_of_this_method;
        }


    }
}
