/*
 * Lets interpreted script code create Server.Data.WorldBossCallAssistReq objects and read and
 * write their six public fields through registered delegates. Register, run on the AppDomain,
 * attaches a boxed getter and setter plus a stack copy/assign pair to each field, and redirects
 * the parameterless constructor to Ctor_0. The int fields bossid, mapInstID and confirmStep move
 * through a stack slot's Value directly. The long fields monsterRoleID, assistRoleID and bhID go
 * through PushObject when copied out and through StackObject.ToObject with CheckCLRTypes when
 * assigned. The handlers for those long fields sit at the end of the class, after the constructor,
 * and are written with fully qualified type names.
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
    unsafe partial class Server_Data_WorldBossCallAssistReq_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly restricts the lookup to fields declared on WorldBossCallAssistReq
            // itself; Instance plus Static allows either kind of public field.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.WorldBossCallAssistReq);

            // bossid, mapInstID and confirmStep are ints; monsterRoleID, assistRoleID and bhID are
            // longs, and their stack handlers are the PushObject/CheckCLRTypes versions further
            // down.
            field = type.GetField("bossid", flag);
            app.RegisterCLRFieldGetter(field, get_bossid_0);
            app.RegisterCLRFieldSetter(field, set_bossid_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_bossid_0, AssignFromStack_bossid_0);
            field = type.GetField("mapInstID", flag);
            app.RegisterCLRFieldGetter(field, get_mapInstID_1);
            app.RegisterCLRFieldSetter(field, set_mapInstID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_mapInstID_1, AssignFromStack_mapInstID_1);
            field = type.GetField("monsterRoleID", flag);
            app.RegisterCLRFieldGetter(field, get_monsterRoleID_2);
            app.RegisterCLRFieldSetter(field, set_monsterRoleID_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_monsterRoleID_2, AssignFromStack_monsterRoleID_2);
            field = type.GetField("assistRoleID", flag);
            app.RegisterCLRFieldGetter(field, get_assistRoleID_3);
            app.RegisterCLRFieldSetter(field, set_assistRoleID_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_assistRoleID_3, AssignFromStack_assistRoleID_3);
            field = type.GetField("bhID", flag);
            app.RegisterCLRFieldGetter(field, get_bhID_4);
            app.RegisterCLRFieldSetter(field, set_bhID_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_bhID_4, AssignFromStack_bhID_4);
            field = type.GetField("confirmStep", flag);
            app.RegisterCLRFieldGetter(field, get_confirmStep_5);
            app.RegisterCLRFieldSetter(field, set_confirmStep_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_confirmStep_5, AssignFromStack_confirmStep_5);

            // An empty argument type array selects the public parameterless constructor, whose
            // calls are then routed to Ctor_0.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }



        static object get_bossid_0(ref object o)
        {
            return ((global::Server.Data.WorldBossCallAssistReq)o).bossid;
        }

        static StackObject* CopyToStack_bossid_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.WorldBossCallAssistReq)o).bossid;
            // bossid is an int, so it goes straight into the slot tagged Integer; returning __ret
            // + 1 reports one slot pushed.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing cast: a boxed 42 sets bossid to 42, but a boxed long 42L throws
        /// InvalidCastException.
        /// </summary>
        static void set_bossid_0(ref object o, object v)
        {
            ((global::Server.Data.WorldBossCallAssistReq)o).bossid = (System.Int32)v;
        }

        static StackObject* AssignFromStack_bossid_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @bossid = (System.Int32)ptr_of_this_method->Value;
            ((global::Server.Data.WorldBossCallAssistReq)o).bossid = @bossid;
            // Returns the pointer it read from, unchanged.
            return ptr_of_this_method;
        }

        static object get_mapInstID_1(ref object o)
        {
            return ((global::Server.Data.WorldBossCallAssistReq)o).mapInstID;
        }

        static StackObject* CopyToStack_mapInstID_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.WorldBossCallAssistReq)o).mapInstID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_mapInstID_1(ref object o, object v)
        {
            ((global::Server.Data.WorldBossCallAssistReq)o).mapInstID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_mapInstID_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @mapInstID = (System.Int32)ptr_of_this_method->Value;
            ((global::Server.Data.WorldBossCallAssistReq)o).mapInstID = @mapInstID;
            return ptr_of_this_method;
        }

        static object get_monsterRoleID_2(ref object o)
        {
            return ((global::Server.Data.WorldBossCallAssistReq)o).monsterRoleID;
        }

        /// <summary>
        /// Unboxes v as long: a boxed 10L sets 10, but a boxed int 10 throws InvalidCastException,
        /// since unboxing needs the exact type.
        /// </summary>
        static void set_monsterRoleID_2(ref object o, object v)
        {
            ((global::Server.Data.WorldBossCallAssistReq)o).monsterRoleID = (System.Int64)v;
        }

        static object get_assistRoleID_3(ref object o)
        {
            return ((global::Server.Data.WorldBossCallAssistReq)o).assistRoleID;
        }

        static void set_assistRoleID_3(ref object o, object v)
        {
            ((global::Server.Data.WorldBossCallAssistReq)o).assistRoleID = (System.Int64)v;
        }

        static object get_bhID_4(ref object o)
        {
            return ((global::Server.Data.WorldBossCallAssistReq)o).bhID;
        }

        /// <summary>
        /// Same long unboxing rule as monsterRoleID; a null v throws NullReferenceException.
        /// </summary>
        static void set_bhID_4(ref object o, object v)
        {
            ((global::Server.Data.WorldBossCallAssistReq)o).bhID = (System.Int64)v;
        }

        static object get_confirmStep_5(ref object o)
        {
            return ((global::Server.Data.WorldBossCallAssistReq)o).confirmStep;
        }

        static StackObject* CopyToStack_confirmStep_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.WorldBossCallAssistReq)o).confirmStep;
            // confirmStep is an int like bossid and uses the same direct Integer slot write.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_confirmStep_5(ref object o, object v)
        {
            ((global::Server.Data.WorldBossCallAssistReq)o).confirmStep = (System.Int32)v;
        }

        static StackObject* AssignFromStack_confirmStep_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads the int from the slot's Value, where CopyToStack puts it, so copying 2 out and
            // assigning it back stores 2.
            System.Int32 @confirmStep = (System.Int32)ptr_of_this_method->Value;
            ((global::Server.Data.WorldBossCallAssistReq)o).confirmStep = @confirmStep;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Runs in place of the real constructor when script code creates a WorldBossCallAssistReq
        /// with no arguments.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // No arguments are popped: Minus(__esp, 0) leaves __ret equal to __esp, so the new
            // object is placed in the current top slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.WorldBossCallAssistReq();

            // PushObject stores the new reference through __mStack and returns the stack pointer
            // past the pushed result.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }




        /// <summary>
        /// Unlike the int fields, the long is passed to PushObject, which boxes it on the call
        /// because the parameter is object; PushObject then decides how the slot is filled and
        /// returns the pointer after it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_monsterRoleID_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.WorldBossCallAssistReq)o).monsterRoleID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_monsterRoleID_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject reads the slot as an object, CheckCLRTypes adapts it to long, and the
            // result is unboxed; if that does not yield a boxed long, the cast throws
            // InvalidCastException.
            long @monsterRoleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.WorldBossCallAssistReq)o).monsterRoleID = @monsterRoleID;
            // Returns the slot pointer unchanged; this method does not move the stack.
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_assistRoleID_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            // Same path as monsterRoleID: the boxed long is handed to PushObject.
            var result_of_this_method = ((global::Server.Data.WorldBossCallAssistReq)o).assistRoleID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_assistRoleID_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Same conversion as monsterRoleID: slot to object, adapted to long, then unboxed
            // before it is stored.
            long @assistRoleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.WorldBossCallAssistReq)o).assistRoleID = @assistRoleID;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_bhID_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            // bhID is a long, so it is copied out through PushObject rather than a direct Integer
            // slot write.
            var result_of_this_method = ((global::Server.Data.WorldBossCallAssistReq)o).bhID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_bhID_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Converts the slot to a long through ToObject and CheckCLRTypes, the same way as the
            // other two long fields.
            long @bhID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.WorldBossCallAssistReq)o).bhID = @bhID;
            // Returns the pointer it was given, unchanged.
            return ptr_of_this_method;
        }
    }
}
