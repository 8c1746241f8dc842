/*
 * Lets ILRuntime-interpreted scripts call FuBenTargetVO's static GetVOById and read or write its
 * priority field without going through reflection on each access. Register finds the method and
 * field by reflection once and hands the AppDomain delegates for them. Those delegates take
 * arguments from the interpreter's evaluation stack and put results back onto it. Register has to
 * run on the AppDomain before scripts touch these members.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
namespace ILRuntime.Runtime.Generated
{
    internal class AldaRix_GameLogic_FuBenTargetVO_Binding
    {
        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits both lookups to members declared on FuBenTargetVO itself, so
            // inherited members are not matched.
            BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.FuBenTargetVO);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetVOById", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetVOById_0);

            field = type.GetField("priority", flag);
            app.RegisterCLRFieldGetter(field, get_priority_0);
            app.RegisterCLRFieldSetter(field, set_priority_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_priority_0, AssignFromStack_priority_0);


        }


        static unsafe StackObject* GetVOById_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The call takes one argument and yields one value, so the result overwrites the
            // argument's slot at esp minus one.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // An Int32 argument is held inline in the slot's Value, so it is read without touching
            // the managed stack.
            System.Int32 @id = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.FuBenTargetVO.GetVOById(@id);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }


        static object get_priority_0(ref object o)
        {
            return ((AldaRix.GameLogic.FuBenTargetVO)o).priority;
        }

        static unsafe StackObject* CopyToStack_priority_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.FuBenTargetVO)o).priority;
            // The int is written inline and tagged Integer, and returning __ret + 1 marks this
            // slot as filled.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The boxed value is unboxed, so a value that is not a boxed Int32 throws
        /// InvalidCastException.
        /// </summary>
        static void set_priority_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.FuBenTargetVO)o).priority = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_priority_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The int is read straight from the slot's Value, and the slot pointer is returned
            // unchanged.
            System.Int32 @priority = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.FuBenTargetVO)o).priority = @priority;
            return ptr_of_this_method;
        }



    }
}
