/*
 * Lets interpreted script code read the Content property and read or write the integer Show and
 * Time fields of AIHintVO without reflection at call time. Register looks up each member once and
 * gives the interpreter one handler for Content. For each field it also registers a boxed getter
 * and setter, plus a pair that copies the value straight between the field and an evaluation-stack
 * slot. Register has to run on the AppDomain before script code uses these members, because the
 * handlers are only reached through those registrations.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILR = ILRuntime.Runtime;
using ILRuntime.CLR.Utils;
namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_AIHintVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits every lookup to members declared on AIHintVO itself, so an
            // inherited Content, Show or Time would not be found here.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.AIHintVO);
            // An empty parameter-type array selects the parameterless get_Content accessor.
            args = new Type[]{};
            method = type.GetMethod("get_Content", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Content_0);

            field = type.GetField("Show", flag);
            app.RegisterCLRFieldGetter(field, get_Show_0);
            app.RegisterCLRFieldSetter(field, set_Show_0);
            // The stack-level pair lets the interpreter move the field value between slots without
            // boxing, alongside the object-based getter and setter registered just above.
            app.RegisterCLRFieldBinding(field, CopyToStack_Show_0, AssignFromStack_Show_0);

            field = type.GetField("Time", flag);
            app.RegisterCLRFieldGetter(field, get_Time_1);
            app.RegisterCLRFieldSetter(field, set_Time_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_Time_1, AssignFromStack_Time_1);


        }



        static StackObject* get_Content_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Content takes only the instance, so the single slot below the stack top holds this
            // and is reused for the return value.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.AIHintVO instance_of_this_method = (AldaRix.GameLogic.AIHintVO)typeof(AldaRix.GameLogic.AIHintVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Content;
            // PushObject writes the property value into the slot that held the instance and
            // returns the next slot as the new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        static object get_Show_0(ref object o)
        {
            return ((AldaRix.GameLogic.AIHintVO)o).Show;
        }
        static unsafe StackObject* CopyToStack_Show_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.AIHintVO)o).Show;
            // The field goes out as an Integer slot, and returning __ret + 1 marks exactly one
            // slot as pushed.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Show_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.AIHintVO)o).Show = (System.Int32)v;
        }
        static unsafe StackObject* AssignFromStack_Show_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The new value is read as a 32-bit int from the slot's Value, which matches how
            // CopyToStack_Show_0 writes it.
            System.Int32 @Show = *(int*)&ptr_of_this_method->Value;
            ((AldaRix.GameLogic.AIHintVO)o).Show = @Show;
            return ptr_of_this_method;
        }

        static object get_Time_1(ref object o)
        {
            return ((AldaRix.GameLogic.AIHintVO)o).Time;
        }
        static unsafe StackObject* CopyToStack_Time_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.AIHintVO)o).Time;
            __ret->ObjectType = ObjectTypes.Integer;
            // Time uses the same layout as Show: one Integer slot holding the field's int value.
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Time_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.AIHintVO)o).Time = (System.Int32)v;
        }
        static unsafe StackObject* AssignFromStack_Time_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Time = *(int*)&ptr_of_this_method->Value;
            ((AldaRix.GameLogic.AIHintVO)o).Time = @Time;
            return ptr_of_this_method;
        }


    }
}
