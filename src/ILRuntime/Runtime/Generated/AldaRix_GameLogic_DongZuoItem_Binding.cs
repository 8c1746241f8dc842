/*
 * Exposes DongZuoItem to interpreted script code by binding three instance methods, the
 * SentMessage bool field and the parameterless constructor, so calls reach the host object
 * directly. Method redirects pop their arguments off the interpreter stack in reverse order. The
 * last argument sits just below __esp and the instance sits below all arguments. Each redirect
 * then calls the real method and returns __ret, the slot the instance occupied, because these
 * methods return nothing. The field follows the getter/setter plus stack copy/assign pattern with
 * the bool carried as an Integer slot, and the constructor redirect creates the object and pushes
 * it as its result.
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
    unsafe class AldaRix_GameLogic_DongZuoItem_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = System.Reflection.BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.DongZuoItem);
            // The parameter types must match SetActionID's signature exactly, int then OpType, in
            // that order, or GetMethod finds nothing.
            args = new Type[]{typeof(System.Int32), typeof(AldaRix.GameLogic.OpType)};
            method = type.GetMethod("SetActionID", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetActionID_0);

            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("SetWeiHuoDe", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetWeiHuoDe_1);

            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("SetSelect", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetSelect_2);

            field = type.GetField("SentMessage", flag);
            app.RegisterCLRFieldGetter(field, get_SentMessage_0);
            app.RegisterCLRFieldSetter(field, set_SentMessage_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_SentMessage_0, AssignFromStack_SentMessage_0);


            // GetConstructor with an empty type array picks the public parameterless constructor.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static StackObject* SetActionID_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Three slots are involved: the instance at __esp - 3, actionID at __esp - 2 and
            // opType at __esp - 1. The void call consumes all three, so __ret points at the
            // instance slot and becomes the new stack top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The enum argument is read as an object through ToObject and CheckCLRTypes to become
            // an OpType, and its slot is then freed.
            AldaRix.GameLogic.OpType @opType = (AldaRix.GameLogic.OpType)typeof(AldaRix.GameLogic.OpType).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The int is held inline in its slot, so it is read directly and needs no Free.
            System.Int32 @actionID = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            AldaRix.GameLogic.DongZuoItem instance_of_this_method = (AldaRix.GameLogic.DongZuoItem)typeof(AldaRix.GameLogic.DongZuoItem).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance slot is freed before the call, so the consumed slots are cleared
            // whatever the call does.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetActionID(@actionID, @opType);

            return __ret;
        }

        static StackObject* SetWeiHuoDe_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two slots: the instance at __esp - 2 and the bool at __esp - 1; both are consumed
            // and nothing is pushed back.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Only a slot value of exactly 1 reads as true; 0, or any other number such as 2,
            // reads as false.
            System.Boolean @value = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.DongZuoItem instance_of_this_method = (AldaRix.GameLogic.DongZuoItem)typeof(AldaRix.GameLogic.DongZuoItem).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetWeiHuoDe(@value);

            return __ret;
        }

        static StackObject* SetSelect_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The int is read inline from the top slot, and only the instance slot below it needs
            // Free.
            System.Int32 @value = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.DongZuoItem instance_of_this_method = (AldaRix.GameLogic.DongZuoItem)typeof(AldaRix.GameLogic.DongZuoItem).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetSelect(@value);

            return __ret;
        }


        static object get_SentMessage_0(ref object o)
        {
            return ((AldaRix.GameLogic.DongZuoItem)o).SentMessage;
        }

        static StackObject* CopyToStack_SentMessage_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.DongZuoItem)o).SentMessage;
            __ret->ObjectType = ObjectTypes.Integer;
            // SentMessage = true becomes Value 1 and false becomes 0, matching how AssignFromStack
            // reads it back with == 1.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// The unbox needs a boxed bool; a boxed int such as 1 throws InvalidCastException.
        /// </summary>
        static void set_SentMessage_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.DongZuoItem)o).SentMessage = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_SentMessage_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @SentMessage = ptr_of_this_method->Value == 1;
            ((AldaRix.GameLogic.DongZuoItem)o).SentMessage = @SentMessage;
            return ptr_of_this_method;
        }


        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The constructor takes no arguments, so the new object goes into the current top
            // slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new AldaRix.GameLogic.DongZuoItem();

            // PushObject stores the reference in __mStack and returns the slot after it, leaving
            // exactly one value as the result.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }



    }
}
