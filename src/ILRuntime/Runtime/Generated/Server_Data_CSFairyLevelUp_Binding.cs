/*
 * Makes Server.Data.CSFairyLevelUp usable from interpreted code: scripts can construct it and read
 * or write its three int fields FairyID, OperType and CostMoney. Register repeats one pattern per
 * field, pairing a boxed getter and setter with CopyToStack and AssignFromStack delegates that
 * exchange the value with an interpreter StackObject slot. It then redirects the parameterless
 * constructor to Ctor_0. All three fields are ints, so every stack accessor keeps the value inline
 * in the slot and never touches __mStack. The numeric suffixes tie each delegate set to the
 * field's registration position, 0 to 2.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_CSFairyLevelUp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly together with Public limits every lookup below to public members
            // declared on CSFairyLevelUp, so inherited fields would not be found.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.CSFairyLevelUp);
            field = type.GetField("FairyID", flag);
            app.RegisterCLRFieldGetter(field, get_FairyID_0);
            app.RegisterCLRFieldSetter(field, set_FairyID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_FairyID_0, AssignFromStack_FairyID_0);
            // OperType gets the same triple of registrations as FairyID, with suffix _1 keeping
            // its delegates apart from the other fields'.
            field = type.GetField("OperType", flag);
            app.RegisterCLRFieldGetter(field, get_OperType_1);
            app.RegisterCLRFieldSetter(field, set_OperType_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_OperType_1, AssignFromStack_OperType_1);
            // CostMoney is the third field, so its delegates carry suffix _2.
            field = type.GetField("CostMoney", flag);
            app.RegisterCLRFieldGetter(field, get_CostMoney_2);
            app.RegisterCLRFieldSetter(field, set_CostMoney_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_CostMoney_2, AssignFromStack_CostMoney_2);

            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }


        static object get_FairyID_0(ref object o)
        {
            return ((Server.Data.CSFairyLevelUp)o).FairyID;
        }
        static StackObject* CopyToStack_FairyID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.CSFairyLevelUp)o).FairyID;
            // FairyID 4 leaves ObjectType Integer and Value 4 in this slot, and the caller resumes
            // one slot further on.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_FairyID_0(ref object o, object v)
        {
            ((Server.Data.CSFairyLevelUp)o).FairyID = (int)v;
        }
        static StackObject* AssignFromStack_FairyID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            var domain = __intp.AppDomain;
            var __v1 = ptr_of_this_method->Value;
            ((Server.Data.CSFairyLevelUp)o).FairyID = __v1;
            return ptr_of_this_method;
        }
        static object get_OperType_1(ref object o)
        {
            return ((Server.Data.CSFairyLevelUp)o).OperType;
        }
        static StackObject* CopyToStack_OperType_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.CSFairyLevelUp)o).OperType;
            // Same inline int handling as FairyID; an OperType of 2 is stored as Value 2.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_OperType_1(ref object o, object v)
        {
            ((Server.Data.CSFairyLevelUp)o).OperType = (int)v;
        }
        static StackObject* AssignFromStack_OperType_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            var domain = __intp.AppDomain;
            var __v1 = ptr_of_this_method->Value;
            ((Server.Data.CSFairyLevelUp)o).OperType = __v1;
            return ptr_of_this_method;
        }
        static object get_CostMoney_2(ref object o)
        {
            return ((Server.Data.CSFairyLevelUp)o).CostMoney;
        }
        static StackObject* CopyToStack_CostMoney_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.CSFairyLevelUp)o).CostMoney;
            // CostMoney is copied as a plain int, so a value of 500 becomes Value 500 tagged
            // Integer.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Returning __ret + 1 tells the interpreter exactly one slot was filled.
            return __ret + 1;
        }
        /// <summary>
        /// The unboxing cast accepts only a boxed int; a boxed long, even a small one, throws
        /// InvalidCastException.
        /// </summary>
        static void set_CostMoney_2(ref object o, object v)
        {
            ((Server.Data.CSFairyLevelUp)o).CostMoney = (int)v;
        }
        static StackObject* AssignFromStack_CostMoney_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            var domain = __intp.AppDomain;
            var __v1 = ptr_of_this_method->Value;
            ((Server.Data.CSFairyLevelUp)o).CostMoney = __v1;
            // The value is only read from the slot, so the pointer is returned as given.
            return ptr_of_this_method;
        }


        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // No constructor arguments exist, so nothing is popped and the new instance goes at
            // the current top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            var result_of_this_method = new Server.Data.CSFairyLevelUp();
            // PushObject stores the reference in __mStack and returns the slot after the one it
            // used.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }




    }
}
