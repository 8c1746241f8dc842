/*
 * Exposes the public int fields SuitId and EquipType of Server.Data.MsgFashion3DSuitEquipReq to
 * ILRuntime-interpreted code, and takes over the type's public parameterless constructor. Register
 * installs a boxed getter and setter plus a pair of stack handlers for each field. It then
 * redirects the constructor so that an interpreted call to it runs Ctor_0, which builds the object
 * natively and pushes it onto the interpreter stack. Both fields travel as Integer slots.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_MsgFashion3DSuitEquipReq_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;

            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.MsgFashion3DSuitEquipReq);

            field = type.GetField("SuitId", flag);
            app.RegisterCLRFieldGetter(field, get_SuitId_0);
            app.RegisterCLRFieldSetter(field, set_SuitId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_SuitId_0, AssignFromStack_SuitId_0);

            field = type.GetField("EquipType", flag);
            app.RegisterCLRFieldGetter(field, get_EquipType_1);
            app.RegisterCLRFieldSetter(field, set_EquipType_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_EquipType_1, AssignFromStack_EquipType_1);


            // An empty Type array selects the constructor with no parameters; with these flags it
            // must be public and declared on this type.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            // After this registration, interpreted calls to that constructor run Ctor_0.
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }



        static object get_SuitId_0(ref object o)
        {
            return ((Server.Data.MsgFashion3DSuitEquipReq)o).SuitId;
        }

        static StackObject* CopyToStack_SuitId_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashion3DSuitEquipReq)o).SuitId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Example: SuitId 3 is written as an Integer slot holding 3, and the slot after it is
            // returned.
            return __ret + 1;
        }

        /// <summary>
        /// A null or non-int v fails the unboxing cast.
        /// </summary>
        static void set_SuitId_0(ref object o, object v)
        {
            ((Server.Data.MsgFashion3DSuitEquipReq)o).SuitId = (System.Int32)v;
        }

        static StackObject* AssignFromStack_SuitId_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @SuitId = ptr_of_this_method->Value;
            ((Server.Data.MsgFashion3DSuitEquipReq)o).SuitId = @SuitId;
            return ptr_of_this_method;
        }

        static object get_EquipType_1(ref object o)
        {
            return ((Server.Data.MsgFashion3DSuitEquipReq)o).EquipType;
        }

        static StackObject* CopyToStack_EquipType_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashion3DSuitEquipReq)o).EquipType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_EquipType_1(ref object o, object v)
        {
            ((Server.Data.MsgFashion3DSuitEquipReq)o).EquipType = (System.Int32)v;
        }

        static StackObject* AssignFromStack_EquipType_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // EquipType takes the slot's int as it stands; nothing here limits its range.
            System.Int32 @EquipType = ptr_of_this_method->Value;
            ((Server.Data.MsgFashion3DSuitEquipReq)o).EquipType = @EquipType;
            return ptr_of_this_method;
        }



        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr_of_this_method;
            // The constructor takes no arguments, so zero slots are popped and the result slot is
            // the current top __esp.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new Server.Data.MsgFashion3DSuitEquipReq();
            // PushObject stores the new instance through __mStack at __ret and returns the slot
            // after it, leaving one value on the stack for the caller.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
