/*
 * Exposes seven public fields of Server.Data.WorldBossData to ILRuntime-interpreted code: the int
 * assistTimes, the byte array HotfixBytes, the string focusmaps, three List<int> fields and the
 * List<long> lastGotBelongTicks. Register must be called on the AppDomain first. It resolves each
 * field by reflection and installs a boxed getter and setter plus a stack pair for each one.
 * assistTimes moves through a slot's Value. All other fields are pushed as objects via PushObject
 * and __mStack, and they are read back through StackObject.ToObject and CheckCLRTypes before a
 * cast to the field's type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds only static members with no state of its own, so each delegate acts solely on the
    /// instance passed in as o.
    /// </summary>
    unsafe class Server_Data_WorldBossData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Includes Static as well as Instance, so a static field with one of these names would
            // also match. DeclaredOnly excludes inherited fields.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.WorldBossData);

            // assistTimes has index 0, and the suffix on each delegate name, 0 to 6, follows the
            // order of these blocks.
            field = type.GetField("assistTimes", flag);
            app.RegisterCLRFieldGetter(field, get_assistTimes_0);
            app.RegisterCLRFieldSetter(field, set_assistTimes_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_assistTimes_0, AssignFromStack_assistTimes_0);
            // HotfixBytes is handled as a single object by its getter, setter and stack pair,
            // never element by element.
            field = type.GetField("HotfixBytes", flag);
            app.RegisterCLRFieldGetter(field, get_HotfixBytes_1);
            app.RegisterCLRFieldSetter(field, set_HotfixBytes_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_HotfixBytes_1, AssignFromStack_HotfixBytes_1);
            field = type.GetField("multiAwardTimes", flag);
            app.RegisterCLRFieldGetter(field, get_multiAwardTimes_2);
            app.RegisterCLRFieldSetter(field, set_multiAwardTimes_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_multiAwardTimes_2, AssignFromStack_multiAwardTimes_2);
            field = type.GetField("belongkilltimes", flag);
            app.RegisterCLRFieldGetter(field, get_belongkilltimes_3);
            app.RegisterCLRFieldSetter(field, set_belongkilltimes_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_belongkilltimes_3, AssignFromStack_belongkilltimes_3);
            field = type.GetField("lastGotBelongTicks", flag);
            app.RegisterCLRFieldGetter(field, get_lastGotBelongTicks_4);
            app.RegisterCLRFieldSetter(field, set_lastGotBelongTicks_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_lastGotBelongTicks_4, AssignFromStack_lastGotBelongTicks_4);
            field = type.GetField("focusmaps", flag);
            app.RegisterCLRFieldGetter(field, get_focusmaps_5);
            app.RegisterCLRFieldSetter(field, set_focusmaps_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_focusmaps_5, AssignFromStack_focusmaps_5);
            field = type.GetField("todayCDGotBelongTimes", flag);
            app.RegisterCLRFieldGetter(field, get_todayCDGotBelongTimes_6);
            app.RegisterCLRFieldSetter(field, set_todayCDGotBelongTimes_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_todayCDGotBelongTimes_6, AssignFromStack_todayCDGotBelongTimes_6);


        }



        /// <summary>
        /// Boxes the int into a new object on each call.
        /// </summary>
        static object get_assistTimes_0(ref object o)
        {
            return ((global::Server.Data.WorldBossData)o).assistTimes;
        }

        static StackObject* CopyToStack_assistTimes_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Tags the slot ObjectTypes.Integer and places the int in Value, then returns __ret +
            // 1 as the next free slot. For example, a field holding 3 leaves the slot as Integer 3
            // and hands back the address one slot higher.
            int result_of_this_method = ((global::Server.Data.WorldBossData)o).assistTimes;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// (System.Int32)v requires a boxed int. A boxed short or long throws InvalidCastException
        /// even when the value would fit.
        /// </summary>
        static void set_assistTimes_0(ref object o, object v)
        {
            ((global::Server.Data.WorldBossData)o).assistTimes = (System.Int32)v;
        }

        static StackObject* AssignFromStack_assistTimes_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads Value directly without checking the slot's type, and returns the pointer it
            // was given.
            System.Int32 @assistTimes = ptr_of_this_method->Value;
            ((global::Server.Data.WorldBossData)o).assistTimes = assistTimes;
            return ptr_of_this_method;
        }

        static object get_HotfixBytes_1(ref object o)
        {
            return ((global::Server.Data.WorldBossData)o).HotfixBytes;
        }

        static StackObject* CopyToStack_HotfixBytes_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // A byte array goes through PushObject and __mStack like any reference, and the
            // returned pointer is what the caller continues from.
            byte[] result_of_this_method = ((global::Server.Data.WorldBossData)o).HotfixBytes;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Accepts a byte[] or null; a value of any other type throws InvalidCastException.
        /// </summary>
        static void set_HotfixBytes_1(ref object o, object v)
        {
            ((global::Server.Data.WorldBossData)o).HotfixBytes = (global::System.Byte[])v;
        }

        static StackObject* AssignFromStack_HotfixBytes_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject rebuilds the object from the slot and the managed stack, CheckCLRTypes
            // adapts it to byte[], and the cast then enforces that type.
            global::System.Byte[] @HotfixBytes = (byte[])typeof(byte[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.WorldBossData)o).HotfixBytes = HotfixBytes;
            return ptr_of_this_method;
        }

        static object get_multiAwardTimes_2(ref object o)
        {
            return ((global::Server.Data.WorldBossData)o).multiAwardTimes;
        }

        static StackObject* CopyToStack_multiAwardTimes_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // The whole List<int> is pushed as one object through __mStack, in the same way as
            // HotfixBytes.
            System.Collections.Generic.List<System.Int32> result_of_this_method = ((global::Server.Data.WorldBossData)o).multiAwardTimes;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_multiAwardTimes_2(ref object o, object v)
        {
            ((global::Server.Data.WorldBossData)o).multiAwardTimes = (global::System.Collections.Generic.List<global::System.Int32>)v;
        }

        static StackObject* AssignFromStack_multiAwardTimes_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Uses the same conversion as HotfixBytes, with List<int> as the target type.
            global::System.Collections.Generic.List<global::System.Int32> @multiAwardTimes = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.WorldBossData)o).multiAwardTimes = multiAwardTimes;
            return ptr_of_this_method;
        }

        static object get_belongkilltimes_3(ref object o)
        {
            return ((global::Server.Data.WorldBossData)o).belongkilltimes;
        }

        static StackObject* CopyToStack_belongkilltimes_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Uses the same push path as multiAwardTimes.
            System.Collections.Generic.List<System.Int32> result_of_this_method = ((global::Server.Data.WorldBossData)o).belongkilltimes;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast allows a null v, which leaves the field null.
        /// </summary>
        static void set_belongkilltimes_3(ref object o, object v)
        {
            ((global::Server.Data.WorldBossData)o).belongkilltimes = (global::System.Collections.Generic.List<global::System.Int32>)v;
        }

        static StackObject* AssignFromStack_belongkilltimes_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::System.Collections.Generic.List<global::System.Int32> @belongkilltimes = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.WorldBossData)o).belongkilltimes = belongkilltimes;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the field's current List&lt;long&gt; reference, or null if the field holds none.
        /// </summary>
        static object get_lastGotBelongTicks_4(ref object o)
        {
            return ((global::Server.Data.WorldBossData)o).lastGotBelongTicks;
        }

        static StackObject* CopyToStack_lastGotBelongTicks_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            System.Collections.Generic.List<System.Int64> result_of_this_method = ((global::Server.Data.WorldBossData)o).lastGotBelongTicks;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_lastGotBelongTicks_4(ref object o, object v)
        {
            ((global::Server.Data.WorldBossData)o).lastGotBelongTicks = (global::System.Collections.Generic.List<global::System.Int64>)v;
        }

        static StackObject* AssignFromStack_lastGotBelongTicks_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The target type here is List<long>, not List<int>, so an object that converts to a
            // List<int> makes the cast throw InvalidCastException.
            global::System.Collections.Generic.List<global::System.Int64> @lastGotBelongTicks = (System.Collections.Generic.List<System.Int64>)typeof(System.Collections.Generic.List<System.Int64>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.WorldBossData)o).lastGotBelongTicks = lastGotBelongTicks;
            return ptr_of_this_method;
        }

        static object get_focusmaps_5(ref object o)
        {
            return ((global::Server.Data.WorldBossData)o).focusmaps;
        }

        static StackObject* CopyToStack_focusmaps_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // A string is also a reference, so it takes the PushObject path instead of being
            // stored in the slot like assistTimes.
            System.String result_of_this_method = ((global::Server.Data.WorldBossData)o).focusmaps;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_focusmaps_5(ref object o, object v)
        {
            ((global::Server.Data.WorldBossData)o).focusmaps = (System.String)v;
        }

        static StackObject* AssignFromStack_focusmaps_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The converted object must be a string or null for the cast to succeed.
            System.String @focusmaps = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.WorldBossData)o).focusmaps = @focusmaps;
            return ptr_of_this_method;
        }

        static object get_todayCDGotBelongTimes_6(ref object o)
        {
            return ((global::Server.Data.WorldBossData)o).todayCDGotBelongTimes;
        }

        static StackObject* CopyToStack_todayCDGotBelongTimes_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Uses the same object push as the other List<int> fields.
            System.Collections.Generic.List<System.Int32> result_of_this_method = ((global::Server.Data.WorldBossData)o).todayCDGotBelongTimes;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_todayCDGotBelongTimes_6(ref object o, object v)
        {
            ((global::Server.Data.WorldBossData)o).todayCDGotBelongTimes = (global::System.Collections.Generic.List<global::System.Int32>)v;
        }

        static StackObject* AssignFromStack_todayCDGotBelongTimes_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Uses the same ToObject and CheckCLRTypes steps as multiAwardTimes, with the result
            // cast to List<int>.
            global::System.Collections.Generic.List<global::System.Int32> @todayCDGotBelongTimes = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.WorldBossData)o).todayCDGotBelongTimes = todayCDGotBelongTimes;
            return ptr_of_this_method;
        }


    }
}
