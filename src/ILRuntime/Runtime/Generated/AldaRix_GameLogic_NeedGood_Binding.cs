/*
 * Exposes NeedGood's two int fields, ID and Count, and its (int, int) constructor to interpreted
 * script code. Each field gets the usual four handlers. Because the values are ints, they live in
 * the stack slot's own Value word, tagged Integer, rather than in the managed object list. The
 * constructor handler builds a NeedGood from two stack integers and pushes the new object where
 * the first argument was.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_NeedGood_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.NeedGood);

            field = type.GetField("ID", flag);
            app.RegisterCLRFieldGetter(field, get_ID_0);
            app.RegisterCLRFieldSetter(field, set_ID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ID_0, AssignFromStack_ID_0);
            field = type.GetField("Count", flag);
            app.RegisterCLRFieldGetter(field, get_Count_1);
            app.RegisterCLRFieldSetter(field, set_Count_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_Count_1, AssignFromStack_Count_1);

            args = new Type[]{typeof(System.Int32), typeof(System.Int32)};
            // With these flags, only a public constructor taking exactly two ints is matched. Its
            // handler serves the script's new NeedGood(id, count).
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static object get_ID_0(ref object o)
        {
            return ((AldaRix.GameLogic.NeedGood)o).ID;
        }

        static StackObject* CopyToStack_ID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.NeedGood)o).ID;
            *(int*)&__ret->Value = result_of_this_method;
            // Tagging the slot Integer tells the interpreter how to read the raw value just
            // written. Returning one past it leaves one new entry on the stack.
            __ret->ObjectType = ObjectTypes.Integer;
            return __ret + 1;
        }

        static void set_ID_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.NeedGood)o).ID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_ID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The int is read straight from the slot's Value field, with no conversion or freeing,
            // because nothing was placed in the managed object list.
            System.Int32 @v = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.NeedGood)o).ID = v;
            return ptr_of_this_method;
        }

        static object get_Count_1(ref object o)
        {
            return ((AldaRix.GameLogic.NeedGood)o).Count;
        }

        static StackObject* CopyToStack_Count_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.NeedGood)o).Count;
            *(int*)&__ret->Value = result_of_this_method;
            __ret->ObjectType = ObjectTypes.Integer;
            return __ret + 1;
        }

        static void set_Count_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.NeedGood)o).Count = (System.Int32)v;
        }

        static StackObject* AssignFromStack_Count_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @v = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.NeedGood)o).Count = v;
            return ptr_of_this_method;
        }

        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // A constructor has no instance slot, so only the two int arguments lie below __esp.
            // The new object replaces the ID slot, and the stack shrinks from two entries to one.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Count was pushed last, so it sits at __esp - 1, and ID at __esp - 2. For new
            // NeedGood(5, 3), ID reads 5 and Count reads 3.
            System.Int32 @Count = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 @ID = ptr_of_this_method->Value;

            var result_of_this_method = new AldaRix.GameLogic.NeedGood(ID, Count);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
