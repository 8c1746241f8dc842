/*
 * Binds the two public fields of Server.Data.BossDamageTeamItemData, the Int64 damage and the
 * AssistWorldBoss reference assistWorldBoss, so ILRuntime script code can get and set them on host
 * objects. Register fetches each field by name and gives the app domain a boxed getter and setter
 * plus a CopyToStack/AssignFromStack pair for each field. Values going onto the stack pass through
 * PushObject for both fields. Values coming off the stack pass through StackObject.ToObject and
 * CheckCLRTypes before a cast to the field type.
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
    unsafe partial class Server_Data_BossDamageTeamItemData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.BossDamageTeamItemData);
            // These damage delegates share names with those in BossDamageItemData's binding but
            // are static members of this class, so this Register binds this type's own field.
            field = type.GetField("damage", flag);
            app.RegisterCLRFieldGetter(field, get_damage_0);
            app.RegisterCLRFieldSetter(field, set_damage_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_damage_0, AssignFromStack_damage_0);
            field = type.GetField("assistWorldBoss", flag);
            app.RegisterCLRFieldGetter(field, get_assistWorldBoss_1);
            app.RegisterCLRFieldSetter(field, set_assistWorldBoss_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_assistWorldBoss_1, AssignFromStack_assistWorldBoss_1);
        }
        static object get_damage_0(ref object o)
        {
            return ((global::Server.Data.BossDamageTeamItemData)o).damage;
        }
        /// <summary>
        /// damage is set from a boxed value that must be exactly Int64; any other numeric box
        /// throws InvalidCastException.
        /// </summary>
        static void set_damage_0(ref object o, object v)
        {
            ((global::Server.Data.BossDamageTeamItemData)o).damage = (System.Int64)v;
        }
        static object get_assistWorldBoss_1(ref object o)
        {
            return ((global::Server.Data.BossDamageTeamItemData)o).assistWorldBoss;
        }
        /// <summary>
        /// The assistWorldBoss reference is pushed exactly as stored, with no adaptor unwrapping
        /// before PushObject.
        /// </summary>
        static StackObject* CopyToStack_assistWorldBoss_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.BossDamageTeamItemData)o).assistWorldBoss;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, isBox: false);
        }
        /// <summary>
        /// Storing null is allowed. Any object that is not an AssistWorldBoss throws
        /// InvalidCastException.
        /// </summary>
        static void set_assistWorldBoss_1(ref object o, object v)
        {
            ((global::Server.Data.BossDamageTeamItemData)o).assistWorldBoss = (global::Server.Data.AssistWorldBoss)v;
        }
        static StackObject* AssignFromStack_assistWorldBoss_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject reads the slot with the domain and __mStack to recover the reference,
            // CheckCLRTypes matches it against AssistWorldBoss, and the cast stores it. The slot
            // pointer comes back unchanged.
            global::Server.Data.AssistWorldBoss @assistWorldBoss = (global::Server.Data.AssistWorldBoss)typeof(global::Server.Data.AssistWorldBoss).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.BossDamageTeamItemData)o).assistWorldBoss = @assistWorldBoss;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The long is boxed implicitly when it is passed to PushObject.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_damage_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.BossDamageTeamItemData)o).damage;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_damage_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // As with the other Int64 assignments, a value that CheckCLRTypes does not leave as a
            // boxed long fails at the (long) unbox.
            long @damage = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.BossDamageTeamItemData)o).damage = @damage;
            return ptr_of_this_method;
        }
    }
}
