/*
 * Makes ElementParaVO usable from interpreted code: its user-defined implicit conversion to bool
 * is redirected to a direct CLR call, and its three string fields get accessors. Each field has a
 * boxed getter and setter for reflection-style access. Each field also has a
 * CopyToStack/AssignFromStack pair that moves the string reference between the field and a
 * managed-stack slot. None of these are used until Register runs on the AppDomain.
 */
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_ElementParaVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookups to the type's own public members, static or
            // instance.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;

            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.ElementParaVO);

            // The lookup matches on the parameter list only, here a single ElementParaVO.
            args = new Type[]{typeof(AldaRix.GameLogic.ElementParaVO)};
            method = type.GetMethod("op_Implicit", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, op_Implicit_0);

            field = type.GetField("Effect", flag);
            app.RegisterCLRFieldGetter(field, get_Effect_0);
            app.RegisterCLRFieldSetter(field, set_Effect_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Effect_0, AssignFromStack_Effect_0);
            field = type.GetField("icon1", flag);
            app.RegisterCLRFieldGetter(field, get_icon1_1);
            app.RegisterCLRFieldSetter(field, set_icon1_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_icon1_1, AssignFromStack_icon1_1);
            field = type.GetField("icon2", flag);
            app.RegisterCLRFieldGetter(field, get_icon2_2);
            app.RegisterCLRFieldSetter(field, set_icon2_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_icon2_2, AssignFromStack_icon2_2);


        }


        /// <summary>
        /// Pops one ElementParaVO, applies its implicit bool conversion and pushes the answer into
        /// the argument's slot.
        /// </summary>
        static StackObject* op_Implicit_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ElementParaVO @value = (AldaRix.GameLogic.ElementParaVO)typeof(AldaRix.GameLogic.ElementParaVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The argument's managed-stack entry is freed once the value is held in a local, so
            // the slot can take the result.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = (System.Boolean)@value;

            // A bool is stored in an Integer slot: true becomes Value 1 and false becomes Value 0.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }



        static object get_Effect_0(ref object o)
        {
            return ((AldaRix.GameLogic.ElementParaVO)o).Effect;
        }

        static StackObject* CopyToStack_Effect_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ElementParaVO)o).Effect;
            // The string is stored in __mStack by reference, and PushObject returns the slot after
            // the one it wrote.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A non-string v throws InvalidCastException, while null passes the cast and is stored.
        /// </summary>
        static void set_Effect_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.ElementParaVO)o).Effect = (System.String)v;
        }


        static StackObject* AssignFromStack_Effect_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject fetches the string from the managed stack and CheckCLRTypes checks it
            // against String before the cast.
            System.String @result_of_this_method = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.ElementParaVO)o).Effect = result_of_this_method;
            // The same pointer is returned because the assignment consumes no slots.
            return ptr_of_this_method;
        }

        static object get_icon1_1(ref object o)
        {
            return ((AldaRix.GameLogic.ElementParaVO)o).icon1;
        }

        static StackObject* CopyToStack_icon1_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ElementParaVO)o).icon1;
            // icon1 is pushed by reference just as Effect is, so the returned pointer is one past
            // __ret.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_icon1_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.ElementParaVO)o).icon1 = (System.String)v;
        }


        static StackObject* AssignFromStack_icon1_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The string taken from the stack is checked against String and then stored in icon1.
            System.String @result_of_this_method = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.ElementParaVO)o).icon1 = result_of_this_method;
            return ptr_of_this_method;
        }

        static object get_icon2_2(ref object o)
        {
            return ((AldaRix.GameLogic.ElementParaVO)o).icon2;
        }

        static StackObject* CopyToStack_icon2_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ElementParaVO)o).icon2;
            // icon2 is pushed by reference in the same way, and the next free slot is returned.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_icon2_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.ElementParaVO)o).icon2 = (System.String)v;
        }


        static StackObject* AssignFromStack_icon2_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The string taken from the stack is checked against String and then stored in icon2;
            // the pointer is left unchanged.
            System.String @result_of_this_method = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.ElementParaVO)o).icon2 = result_of_this_method;
            return ptr_of_this_method;
        }


    }
}
