/*
 * Exposes SendWorldBossAttackReq to the ILRuntime interpreter: the Int64 fields teamID and roleID,
 * the string enemyName, the Int32 attackType, and its parameterless constructor. Register resolves
 * each field by name and gives the AppDomain a boxed getter and setter plus a stack copy and
 * assign pair; it then redirects the constructor to Ctor_0. The stack pairs follow three patterns
 * by field type. The Int32 pair writes and reads the slot's Value in place. The string pair goes
 * through PushObject and ToObject with CheckCLRTypes. The Int64 pairs, placed at the end of the
 * class, push through PushObject and read back through ToObject plus an unboxing cast. Every
 * assign method returns the slot pointer it received.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_SendWorldBossAttackReq_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;

            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SendWorldBossAttackReq);

            // Suffixes 0 to 3 pair each field with its own delegates; each field gets getter,
            // setter and stack binding in that order.
            field = type.GetField("teamID", flag);
            app.RegisterCLRFieldGetter(field, get_teamID_0);
            app.RegisterCLRFieldSetter(field, set_teamID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_teamID_0, AssignFromStack_teamID_0);
            field = type.GetField("roleID", flag);
            app.RegisterCLRFieldGetter(field, get_roleID_1);
            app.RegisterCLRFieldSetter(field, set_roleID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_roleID_1, AssignFromStack_roleID_1);
            field = type.GetField("enemyName", flag);
            app.RegisterCLRFieldGetter(field, get_enemyName_2);
            app.RegisterCLRFieldSetter(field, set_enemyName_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_enemyName_2, AssignFromStack_enemyName_2);
            field = type.GetField("attackType", flag);
            app.RegisterCLRFieldGetter(field, get_attackType_3);
            app.RegisterCLRFieldSetter(field, set_attackType_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_attackType_3, AssignFromStack_attackType_3);

            // The empty argument list makes GetConstructor return the parameterless constructor,
            // which Ctor_0 replaces.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }


        static object get_teamID_0(ref object o)
        {
            return ((global::Server.Data.SendWorldBossAttackReq)o).teamID;
        }
        /// <summary>
        /// (System.Int64)v unboxes, so only a boxed long is accepted; a boxed int throws
        /// InvalidCastException.
        /// </summary>
        static void set_teamID_0(ref object o, object v)
        {
            ((global::Server.Data.SendWorldBossAttackReq)o).teamID = (System.Int64)v;
        }
        static object get_roleID_1(ref object o)
        {
            return ((global::Server.Data.SendWorldBossAttackReq)o).roleID;
        }
        static void set_roleID_1(ref object o, object v)
        {
            ((global::Server.Data.SendWorldBossAttackReq)o).roleID = (System.Int64)v;
        }
        static object get_enemyName_2(ref object o)
        {
            return ((global::Server.Data.SendWorldBossAttackReq)o).enemyName;
        }
        /// <summary>
        /// enemyName is a string reference and is pushed with the managed list __mStack instead of
        /// being stored in the slot's Value.
        /// </summary>
        static StackObject* CopyToStack_enemyName_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SendWorldBossAttackReq)o).enemyName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_enemyName_2(ref object o, object v)
        {
            ((global::Server.Data.SendWorldBossAttackReq)o).enemyName = (System.String)v;
        }
        static StackObject* AssignFromStack_enemyName_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject reads the slot as an object and CheckCLRTypes adapts it to String before
            // assignment to enemyName.
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SendWorldBossAttackReq)o).enemyName = value;
            return ptr_of_this_method;
        }
        static object get_attackType_3(ref object o)
        {
            return ((global::Server.Data.SendWorldBossAttackReq)o).attackType;
        }
        static StackObject* CopyToStack_attackType_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SendWorldBossAttackReq)o).attackType;
            // attackType is written straight into the slot: with attackType 2 the slot becomes
            // Integer/2, and __ret + 1 is returned as the next slot.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_attackType_3(ref object o, object v)
        {
            ((global::Server.Data.SendWorldBossAttackReq)o).attackType = (System.Int32)v;
        }
        static StackObject* AssignFromStack_attackType_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's Value is taken as the Int32 without checking ObjectType, so the slot must
            // already hold an integer.
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.SendWorldBossAttackReq)o).attackType = value;
            return ptr_of_this_method;
        }


        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr_of_this_method;
            // No constructor arguments, so Minus(__esp, 0) is __esp and the new instance is
            // written at the current top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.SendWorldBossAttackReq();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }




        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_teamID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            // The long teamID is passed to PushObject together with __mStack, rather than being
            // written into Value as attackType is.
            var result_of_this_method = ((global::Server.Data.SendWorldBossAttackReq)o).teamID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_teamID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject converts the slot to an object and CheckCLRTypes coerces it to long; the
            // (long) cast then unboxes it into teamID.
            long @teamID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SendWorldBossAttackReq)o).teamID = @teamID;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_roleID_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            // roleID follows the same PushObject path as teamID.
            var result_of_this_method = ((global::Server.Data.SendWorldBossAttackReq)o).roleID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_roleID_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Same read as teamID: ToObject, CheckCLRTypes with typeof(long), then an unboxing
            // cast before storing into roleID.
            long @roleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SendWorldBossAttackReq)o).roleID = @roleID;
            return ptr_of_this_method;
        }
    }
}
