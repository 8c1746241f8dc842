/*
 * Lets interpreted script code create Server.Data.WingZhuLingStarUpReq objects and read and write
 * their ZhuLingID and AutoBuy fields through registered delegates. Register, run on the AppDomain,
 * attaches a boxed getter and setter and a stack copy/assign pair to each field. It also redirects
 * the parameterless constructor to Ctor_0, so a script `new` builds the CLR object and pushes it
 * as the result. Both fields are ints, so every stack transfer reads or writes the slot's Value
 * directly.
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
    unsafe class Server_Data_WingZhuLingStarUpReq_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.WingZhuLingStarUpReq);

            field = type.GetField("ZhuLingID", flag);
            app.RegisterCLRFieldGetter(field, get_ZhuLingID_0);
            app.RegisterCLRFieldSetter(field, set_ZhuLingID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ZhuLingID_0, AssignFromStack_ZhuLingID_0);
            field = type.GetField("AutoBuy", flag);
            app.RegisterCLRFieldGetter(field, get_AutoBuy_1);
            app.RegisterCLRFieldSetter(field, set_AutoBuy_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_AutoBuy_1, AssignFromStack_AutoBuy_1);

            // An empty argument type array selects the public parameterless constructor, whose
            // calls are then routed to Ctor_0.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }



        static object get_ZhuLingID_0(ref object o)
        {
            return ((global::Server.Data.WingZhuLingStarUpReq)o).ZhuLingID;
        }

        static StackObject* CopyToStack_ZhuLingID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.WingZhuLingStarUpReq)o).ZhuLingID;
            // ZhuLingID is an int, so it is stored directly in the slot tagged Integer, and the
            // returned __ret + 1 marks one slot pushed.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing cast: v must be a boxed int; a boxed 1 sets 1, but a boxed long 1L throws
        /// InvalidCastException.
        /// </summary>
        static void set_ZhuLingID_0(ref object o, object v)
        {
            ((global::Server.Data.WingZhuLingStarUpReq)o).ZhuLingID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_ZhuLingID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ZhuLingID = (System.Int32)ptr_of_this_method->Value;
            ((global::Server.Data.WingZhuLingStarUpReq)o).ZhuLingID = @ZhuLingID;
            // Returns the slot pointer unchanged; this method does not move the stack.
            return ptr_of_this_method;
        }

        static object get_AutoBuy_1(ref object o)
        {
            return ((global::Server.Data.WingZhuLingStarUpReq)o).AutoBuy;
        }

        static StackObject* CopyToStack_AutoBuy_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.WingZhuLingStarUpReq)o).AutoBuy;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Same unboxing rule as ZhuLingID: a boxed int is required, and a null v throws
        /// NullReferenceException.
        /// </summary>
        static void set_AutoBuy_1(ref object o, object v)
        {
            ((global::Server.Data.WingZhuLingStarUpReq)o).AutoBuy = (System.Int32)v;
        }

        static StackObject* AssignFromStack_AutoBuy_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @AutoBuy = (System.Int32)ptr_of_this_method->Value;
            ((global::Server.Data.WingZhuLingStarUpReq)o).AutoBuy = @AutoBuy;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Runs in place of the real constructor when script code creates a WingZhuLingStarUpReq
        /// with no arguments.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The constructor takes zero arguments, so nothing is popped: Minus(__esp, 0) leaves
            // __ret equal to __esp, and the new object goes into the current top slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.WingZhuLingStarUpReq();

            // PushObject stores the new reference through __mStack and returns the stack pointer
            // past the pushed result.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
