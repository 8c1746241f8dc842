/*
 * Binds the four public fields of Server.Data.ReciveWorldBossAttackRsp so ILRuntime-interpreted
 * code can read and write them on host objects. Register fetches each field by reflection and
 * registers with the AppDomain a boxed getter/setter pair plus a StackObject copy/assign pair. The
 * fields split three ways on the stack path. The Int32 attackType is written straight into a slot
 * tagged Integer. The Int64 teamID and roleID are boxed and pushed, and the string enemyName is
 * pushed as a reference. Every accessor casts its object argument to the host type, so any other
 * object throws InvalidCastException.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.Runtime;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;
namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_ReciveWorldBossAttackRsp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Static is included alongside Instance, so each lookup matches the field whichever
            // way it is declared, but only on this type and not on its base types.
            BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Static;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.ReciveWorldBossAttackRsp);

            // Registration order fixes the suffixes 0 to 3 in the delegate names; teamID is index
            // 0 and attackType is 3.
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


        }



        /// <summary>
        /// Boxes teamID as an Int64; callers receive an object, not a long.
        /// </summary>
        static object get_teamID_0(ref object o)
        {
            return ((global::Server.Data.ReciveWorldBossAttackRsp)o).teamID;
        }

        /// <summary>
        /// v must be a boxed Int64; a boxed Int32 of the same number fails this unboxing cast.
        /// </summary>
        static void set_teamID_0(ref object o, object v)
        {
            ((global::Server.Data.ReciveWorldBossAttackRsp)o).teamID = (System.Int64)v;
        }

        static object get_roleID_1(ref object o)
        {
            return ((global::Server.Data.ReciveWorldBossAttackRsp)o).roleID;
        }

        /// <summary>
        /// Same rule as the teamID setter: only a boxed Int64 is accepted.
        /// </summary>
        static void set_roleID_1(ref object o, object v)
        {
            ((global::Server.Data.ReciveWorldBossAttackRsp)o).roleID = (System.Int64)v;
        }

        static object get_enemyName_2(ref object o)
        {
            return ((global::Server.Data.ReciveWorldBossAttackRsp)o).enemyName;
        }
        /// <summary>
        /// enemyName is a reference, so it goes through PushObject rather than being written into
        /// the slot's Value.
        /// </summary>
        static StackObject* CopyToStack_enemyName_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ReciveWorldBossAttackRsp)o).enemyName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// The string cast lets a null v through and clears the name; a non-string v throws.
        /// </summary>
        static void set_enemyName_2(ref object o, object v)
        {
            ((global::Server.Data.ReciveWorldBossAttackRsp)o).enemyName = (System.String)v;
        }
        static StackObject* AssignFromStack_enemyName_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // StackObject.ToObject reads the slot as a managed object using the domain and
            // __mStack, and the result goes through CheckCLRTypes for string before the cast.
            var @enemyName = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.ReciveWorldBossAttackRsp)o).enemyName = @enemyName;
            return ptr_of_this_method;
        }

        static object get_attackType_3(ref object o)
        {
            return ((global::Server.Data.ReciveWorldBossAttackRsp)o).attackType;
        }
        /// <summary>
        /// attackType is Int32, so the value itself fits in the slot. For example, attackType 2
        /// gives ObjectType Integer and Value 2, and the returned pointer is __ret + 1, ready for
        /// the next push.
        /// </summary>
        static StackObject* CopyToStack_attackType_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ReciveWorldBossAttackRsp)o).attackType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_attackType_3(ref object o, object v)
        {
            ((global::Server.Data.ReciveWorldBossAttackRsp)o).attackType = (System.Int32)v;
        }
        /// <summary>
        /// The slot's Value is assigned without looking at its ObjectType, so this relies on the
        /// interpreter having left an integer there; the pointer goes back unchanged.
        /// </summary>
        static StackObject* AssignFromStack_attackType_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            var @attackType = ptr_of_this_method->Value;
            ((global::Server.Data.ReciveWorldBossAttackRsp)o).attackType = @attackType;
            return ptr_of_this_method;
        }




        /// <summary>
        /// teamID takes the boxed route through PushObject because it is Int64, unlike attackType.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_teamID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ReciveWorldBossAttackRsp)o).teamID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The slot is converted to an object, run through CheckCLRTypes for long, then unboxed;
        /// the pointer is returned as it came in.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_teamID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @teamID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.ReciveWorldBossAttackRsp)o).teamID = @teamID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Same boxed push as teamID, applied to roleID.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_roleID_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ReciveWorldBossAttackRsp)o).roleID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same conversion as teamID's assign path; the (long) unbox throws if the converted object
        /// is not a boxed long.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_roleID_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @roleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.ReciveWorldBossAttackRsp)o).roleID = @roleID;
            return ptr_of_this_method;
        }
    }
}
