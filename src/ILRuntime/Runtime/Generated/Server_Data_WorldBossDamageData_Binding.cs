/*
 * Exposes five public fields of Server.Data.WorldBossDamageData to ILRuntime-interpreted code: the
 * int m_errorCode, the long roleID, a Dictionary of long to BossDamageTeamItemData, a Dictionary
 * of long to int, and a List of long. Register resolves each field once by reflection and gives
 * the AppDomain a boxed getter, a boxed setter and a stack read/write pair for it. Only
 * m_errorCode is written straight into a slot's Value. The collections and roleID are pushed as
 * objects through ILIntepreter.PushObject and the managed stack __mStack, and they are read back
 * with StackObject.ToObject plus CheckCLRTypes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_WorldBossDamageData_Binding
    {
        /// <summary>
        /// Each block looks up one field and registers four delegates with app. The numeric suffix
        /// on every delegate name follows the block order, from 0 through 4.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.WorldBossDamageData);

            // m_errorCode is the only field here whose stack pair keeps the value in the slot
            // itself; every other field is handled as an object.
            field = type.GetField("m_errorCode", flag);
            app.RegisterCLRFieldGetter(field, get_m_errorCode_0);
            app.RegisterCLRFieldSetter(field, set_m_errorCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_errorCode_0, AssignFromStack_m_errorCode_0);
            field = type.GetField("data", flag);
            app.RegisterCLRFieldGetter(field, get_data_1);
            app.RegisterCLRFieldSetter(field, set_data_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_data_1, AssignFromStack_data_1);
            field = type.GetField("roleID", flag);
            app.RegisterCLRFieldGetter(field, get_roleID_2);
            app.RegisterCLRFieldSetter(field, set_roleID_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_roleID_2, AssignFromStack_roleID_2);
            field = type.GetField("roleAssistedCount", flag);
            app.RegisterCLRFieldGetter(field, get_roleAssistedCount_3);
            app.RegisterCLRFieldSetter(field, set_roleAssistedCount_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_roleAssistedCount_3, AssignFromStack_roleAssistedCount_3);
            field = type.GetField("listBeLongBossTimeIsFull", flag);
            app.RegisterCLRFieldGetter(field, get_listBeLongBossTimeIsFull_4);
            app.RegisterCLRFieldSetter(field, set_listBeLongBossTimeIsFull_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_listBeLongBossTimeIsFull_4, AssignFromStack_listBeLongBossTimeIsFull_4);


        }



        /// <summary>
        /// The int field is boxed into a new object on each call, because the return type is
        /// object.
        /// </summary>
        static object get_m_errorCode_0(ref object o)
        {
            return ((global::Server.Data.WorldBossDamageData)o).m_errorCode;
        }

        static StackObject* CopyToStack_m_errorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Tags the slot Integer and writes the int into Value. Returning __ret + 1 marks
            // exactly one slot as filled.
            int result_of_this_method = ((global::Server.Data.WorldBossDamageData)o).m_errorCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_m_errorCode_0(ref object o, object v)
        {
            ((global::Server.Data.WorldBossDamageData)o).m_errorCode = (System.Int32)v;
        }

        static StackObject* AssignFromStack_m_errorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Uses Value as it is, without checking the slot's ObjectType, and leaves the pointer
            // where it was.
            System.Int32 @m_errorCode = ptr_of_this_method->Value;
            ((global::Server.Data.WorldBossDamageData)o).m_errorCode = m_errorCode;
            return ptr_of_this_method;
        }

        static object get_data_1(ref object o)
        {
            return ((global::Server.Data.WorldBossDamageData)o).data;
        }

        /// <summary>
        /// A dictionary reference cannot be stored in a slot's Value, so PushObject places it
        /// through __mStack. Its returned pointer is what the caller continues from, and the
        /// field's current reference, even null, is handed over unchanged.
        /// </summary>
        static StackObject* CopyToStack_data_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            System.Collections.Generic.Dictionary<System.Int64, global::Server.Data.BossDamageTeamItemData> result_of_this_method = ((global::Server.Data.WorldBossDamageData)o).data;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast checks only the runtime type. v must be this Dictionary type, a subclass of it,
        /// or null, and null clears the field.
        /// </summary>
        static void set_data_1(ref object o, object v)
        {
            ((global::Server.Data.WorldBossDamageData)o).data = (global::System.Collections.Generic.Dictionary<global::System.Int64, global::Server.Data.BossDamageTeamItemData>)v;
        }

        static StackObject* AssignFromStack_data_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject rebuilds the object from the slot using __domain and __mStack, and
            // CheckCLRTypes adapts it to the Dictionary type. A result of any other type makes the
            // cast throw InvalidCastException.
            global::System.Collections.Generic.Dictionary<global::System.Int64, global::Server.Data.BossDamageTeamItemData> @data = (System.Collections.Generic.Dictionary<System.Int64, global::Server.Data.BossDamageTeamItemData>)typeof(System.Collections.Generic.Dictionary<System.Int64, global::Server.Data.BossDamageTeamItemData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.WorldBossDamageData)o).data = data;
            return ptr_of_this_method;
        }

        /// <summary>
        /// roleID is a long, and the getter boxes it. set_roleID_2 needs v to be a boxed Int64
        /// exactly, because unboxing a boxed int as Int64 throws InvalidCastException.
        /// </summary>
        static object get_roleID_2(ref object o)
        {
            return ((global::Server.Data.WorldBossDamageData)o).roleID;
        }

        static void set_roleID_2(ref object o, object v)
        {
            ((global::Server.Data.WorldBossDamageData)o).roleID = (System.Int64)v;
        }

        static object get_roleAssistedCount_3(ref object o)
        {
            return ((global::Server.Data.WorldBossDamageData)o).roleAssistedCount;
        }

        static StackObject* CopyToStack_roleAssistedCount_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Uses the same object-push path as data, here for the long-to-int dictionary.
            System.Collections.Generic.Dictionary<System.Int64, System.Int32> result_of_this_method = ((global::Server.Data.WorldBossDamageData)o).roleAssistedCount;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_roleAssistedCount_3(ref object o, object v)
        {
            ((global::Server.Data.WorldBossDamageData)o).roleAssistedCount = (global::System.Collections.Generic.Dictionary<global::System.Int64, global::System.Int32>)v;
        }

        static StackObject* AssignFromStack_roleAssistedCount_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Converts the slot and checks it against Dictionary<long, int>, in the same way as
            // the data field.
            global::System.Collections.Generic.Dictionary<global::System.Int64, global::System.Int32> @roleAssistedCount = (System.Collections.Generic.Dictionary<System.Int64, System.Int32>)typeof(System.Collections.Generic.Dictionary<System.Int64, System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.WorldBossDamageData)o).roleAssistedCount = roleAssistedCount;
            return ptr_of_this_method;
        }

        static object get_listBeLongBossTimeIsFull_4(ref object o)
        {
            return ((global::Server.Data.WorldBossDamageData)o).listBeLongBossTimeIsFull;
        }

        static StackObject* CopyToStack_listBeLongBossTimeIsFull_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // The whole List<long> is pushed as one object, not element by element.
            System.Collections.Generic.List<System.Int64> result_of_this_method = ((global::Server.Data.WorldBossDamageData)o).listBeLongBossTimeIsFull;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_listBeLongBossTimeIsFull_4(ref object o, object v)
        {
            ((global::Server.Data.WorldBossDamageData)o).listBeLongBossTimeIsFull = (global::System.Collections.Generic.List<global::System.Int64>)v;
        }

        static StackObject* AssignFromStack_listBeLongBossTimeIsFull_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The cast succeeds only for a List<long> or null after CheckCLRTypes; any other list
            // type throws InvalidCastException.
            global::System.Collections.Generic.List<global::System.Int64> @listBeLongBossTimeIsFull = (System.Collections.Generic.List<System.Int64>)typeof(System.Collections.Generic.List<System.Int64>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.WorldBossDamageData)o).listBeLongBossTimeIsFull = listBeLongBossTimeIsFull;
            return ptr_of_this_method;
        }



        /// <summary>
        /// Although roleID is a value type, it is boxed to object here and pushed with PushObject,
        /// unlike m_errorCode, which is written straight into the slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_roleID_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.WorldBossDamageData)o).roleID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_roleID_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is first turned into an object and passed through CheckCLRTypes with
            // typeof(long). The (long) unbox then succeeds only if that result is a boxed long.
            long @roleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.WorldBossDamageData)o).roleID = @roleID;
            return ptr_of_this_method;
        }
    }
}
