/*
 * Binds three public fields of the host type Server.Data.BangHuiBossDamageItemData to the
 * ILRuntime interpreter: two Int64 fields, damage and bhID, and the string bhName. Register gives
 * the AppDomain a boxed getter and setter plus a CopyToStack and AssignFromStack pair for each
 * field. All three stack pairs push through ILIntepreter.PushObject and read back through
 * StackObject.ToObject and CheckCLRTypes, instead of writing slot values directly as the Int32
 * bindings do. The Int64 stack handlers come after the string ones and spell out their types with
 * full namespaces, but they follow the same contract.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_BangHuiBossDamageItemData_Binding
    {
        /// <summary>
        /// Registers the handlers for all three fields; the lookups match only public fields
        /// declared on this type, and a name that does not match makes GetField return null.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.BangHuiBossDamageItemData);

            field = type.GetField("damage", flag);
            app.RegisterCLRFieldGetter(field, get_damage_0);
            app.RegisterCLRFieldSetter(field, set_damage_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_damage_0, AssignFromStack_damage_0);
            field = type.GetField("bhID", flag);
            app.RegisterCLRFieldGetter(field, get_bhID_1);
            app.RegisterCLRFieldSetter(field, set_bhID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_bhID_1, AssignFromStack_bhID_1);
            field = type.GetField("bhName", flag);
            app.RegisterCLRFieldGetter(field, get_bhName_2);
            app.RegisterCLRFieldSetter(field, set_bhName_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_bhName_2, AssignFromStack_bhName_2);


        }



        /// <summary>
        /// Returns damage boxed as a long object; o must be a BangHuiBossDamageItemData, or the
        /// cast throws InvalidCastException.
        /// </summary>
        static object get_damage_0(ref object o)
        {
            return ((global::Server.Data.BangHuiBossDamageItemData)o).damage;
        }

        /// <summary>
        /// The cast unboxes, so v must be a boxed Int64; a boxed Int32 with the same value throws
        /// InvalidCastException.
        /// </summary>
        static void set_damage_0(ref object o, object v)
        {
            ((global::Server.Data.BangHuiBossDamageItemData)o).damage = (System.Int64)v;
        }

        static object get_bhID_1(ref object o)
        {
            return ((global::Server.Data.BangHuiBossDamageItemData)o).bhID;
        }

        /// <summary>
        /// bhID carries the same rule as damage: only a boxed Int64 is accepted.
        /// </summary>
        static void set_bhID_1(ref object o, object v)
        {
            ((global::Server.Data.BangHuiBossDamageItemData)o).bhID = (System.Int64)v;
        }

        static object get_bhName_2(ref object o)
        {
            return ((global::Server.Data.BangHuiBossDamageItemData)o).bhName;
        }

        /// <summary>
        /// bhName is a string reference, so it is handed to PushObject, which writes it at __ret
        /// and returns the position after it.
        /// </summary>
        static StackObject* CopyToStack_bhName_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.BangHuiBossDamageItemData)o).bhName;
             return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_bhName_2(ref object o, object v)
        {
            ((global::Server.Data.BangHuiBossDamageItemData)o).bhName = (System.String)v;
        }

        /// <summary>
        /// ToObject rebuilds the value from the slot and __mStack, CheckCLRTypes adapts it to
        /// System.String, and the pointer is returned unchanged for the caller.
        /// </summary>
        static StackObject* AssignFromStack_bhName_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @bhName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.BangHuiBossDamageItemData)o).bhName = @bhName;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The Int64 value is boxed and handed to PushObject, and the position it returns becomes
        /// the next free slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_damage_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.BangHuiBossDamageItemData)o).damage;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Reads the slot back as an object, passes it through CheckCLRTypes with typeof(long), and
        /// then unboxes it into damage; the pointer is returned unchanged.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_damage_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @damage = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.BangHuiBossDamageItemData)o).damage = @damage;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Same push path as CopyToStack_damage_0, applied to bhID.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_bhID_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.BangHuiBossDamageItemData)o).bhID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same read, convert and unbox steps as AssignFromStack_damage_0, storing the result in
        /// bhID.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_bhID_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @bhID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.BangHuiBossDamageItemData)o).bhID = @bhID;
            return ptr_of_this_method;
        }
    }
}
