/*
 * Exposes five public instance fields of Server.Data.SCUnderCityAwardShowKillInfo to
 * ILRuntime-interpreted code: two strings (factionName, lastKillPlayer) and three ints (qizhi,
 * killerOcc, sceneIndex). Register must run on the AppDomain before interpreted code touches these
 * fields. It pairs each field with a boxed getter/setter and with a stack-level copy/assign pair.
 * The stack pair moves values directly between the field and interpreter StackObject slots: ints
 * are written inline into the slot, and strings go through the managed object list __mStack. Every
 * accessor casts its object argument to the concrete type, so passing any other instance throws
 * InvalidCastException.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_SCUnderCityAwardShowKillInfo_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to fields declared on SCUnderCityAwardShowKillInfo
            // itself, so an inherited field of the same name is not found; Public with both
            // Instance and Static accepts any public field.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCUnderCityAwardShowKillInfo);
            // GetField matches the exact, case-sensitive name, so renaming the field on the data
            // class makes this return null; the string has to be kept in step with the field.
            field = type.GetField("factionName", flag);
            app.RegisterCLRFieldGetter(field, get_factionName_0);
            app.RegisterCLRFieldSetter(field, set_factionName_0);
            // Besides the boxed getter/setter, this pair lets the interpreter read and write the
            // field straight from its evaluation stack without going through object.
            app.RegisterCLRFieldBinding(field, CopyToStack_factionName_0, AssignFromStack_factionName_0);
            field = type.GetField("qizhi", flag);
            app.RegisterCLRFieldGetter(field, get_qizhi_1);
            app.RegisterCLRFieldSetter(field, set_qizhi_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_qizhi_1, AssignFromStack_qizhi_1);
            field = type.GetField("killerOcc", flag);
            app.RegisterCLRFieldGetter(field, get_killerOcc_2);
            app.RegisterCLRFieldSetter(field, set_killerOcc_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_killerOcc_2, AssignFromStack_killerOcc_2);
            field = type.GetField("lastKillPlayer", flag);
            app.RegisterCLRFieldGetter(field, get_lastKillPlayer_3);
            app.RegisterCLRFieldSetter(field, set_lastKillPlayer_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_lastKillPlayer_3, AssignFromStack_lastKillPlayer_3);
            field = type.GetField("sceneIndex", flag);
            app.RegisterCLRFieldGetter(field, get_sceneIndex_4);
            app.RegisterCLRFieldSetter(field, set_sceneIndex_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_sceneIndex_4, AssignFromStack_sceneIndex_4);


        }



        /// <summary>
        /// Boxed getter: an int field comes back boxed, while a string field comes back as the same
        /// reference, possibly null.
        /// </summary>
        static object get_factionName_0(ref object o)
        {
            return ((global::Server.Data.SCUnderCityAwardShowKillInfo)o).factionName;
        }

        /// <summary>
        /// Reference-type path: PushObject records the string, or a null marker, in the slot at
        /// __ret with the object kept in __mStack, and returns the slot after it.
        /// </summary>
        static StackObject* CopyToStack_factionName_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCUnderCityAwardShowKillInfo)o).factionName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// v must be a string or null; any other type throws InvalidCastException.
        /// </summary>
        static void set_factionName_0(ref object o, object v)
        {
            ((global::Server.Data.SCUnderCityAwardShowKillInfo)o).factionName = (System.String)v;
        }

        static StackObject* AssignFromStack_factionName_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject reads the slot and resolves a managed-list entry to its object, and
            // CheckCLRTypes converts an interpreter-side value to the CLR type before the cast; a
            // null slot yields a null string.
            System.String @factionName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCUnderCityAwardShowKillInfo)o).factionName = @factionName;
            // The pointer comes back unchanged, so popping the value stays with the interpreter
            // that called this.
            return ptr_of_this_method;
        }

        static object get_qizhi_1(ref object o)
        {
            return ((global::Server.Data.SCUnderCityAwardShowKillInfo)o).qizhi;
        }

        static StackObject* CopyToStack_qizhi_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCUnderCityAwardShowKillInfo)o).qizhi;
            // Int fields need no managed-list entry: the slot is tagged Integer and the 32-bit
            // value is stored inline in Value.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Exactly one slot is consumed, so the next free slot is __ret + 1.
            return __ret + 1;
        }

        /// <summary>
        /// The (System.Int32) unbox needs v to be exactly a boxed int: a boxed long or short throws
        /// InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        static void set_qizhi_1(ref object o, object v)
        {
            ((global::Server.Data.SCUnderCityAwardShowKillInfo)o).qizhi = (System.Int32)v;
        }

        static StackObject* AssignFromStack_qizhi_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads the raw Value word without looking at ObjectType.
            Int32 @qizhi = ptr_of_this_method->Value;
            ((global::Server.Data.SCUnderCityAwardShowKillInfo)o).qizhi = @qizhi;
            return ptr_of_this_method;
        }

        static object get_killerOcc_2(ref object o)
        {
            return ((global::Server.Data.SCUnderCityAwardShowKillInfo)o).killerOcc;
        }

        static StackObject* CopyToStack_killerOcc_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCUnderCityAwardShowKillInfo)o).killerOcc;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_killerOcc_2(ref object o, object v)
        {
            ((global::Server.Data.SCUnderCityAwardShowKillInfo)o).killerOcc = (System.Int32)v;
        }

        static StackObject* AssignFromStack_killerOcc_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // killerOcc takes the same inline read as qizhi: the slot's Value is stored as is.
            Int32 @killerOcc = ptr_of_this_method->Value;
            ((global::Server.Data.SCUnderCityAwardShowKillInfo)o).killerOcc = @killerOcc;
            return ptr_of_this_method;
        }

        static object get_lastKillPlayer_3(ref object o)
        {
            return ((global::Server.Data.SCUnderCityAwardShowKillInfo)o).lastKillPlayer;
        }

        static StackObject* CopyToStack_lastKillPlayer_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCUnderCityAwardShowKillInfo)o).lastKillPlayer;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_lastKillPlayer_3(ref object o, object v)
        {
            ((global::Server.Data.SCUnderCityAwardShowKillInfo)o).lastKillPlayer = (System.String)v;
        }

        static StackObject* AssignFromStack_lastKillPlayer_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Uses the same string path as factionName, and an empty string and null stay distinct
            // when assigned.
            System.String @lastKillPlayer = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCUnderCityAwardShowKillInfo)o).lastKillPlayer = @lastKillPlayer;
            return ptr_of_this_method;
        }

        static object get_sceneIndex_4(ref object o)
        {
            return ((global::Server.Data.SCUnderCityAwardShowKillInfo)o).sceneIndex;
        }

        static StackObject* CopyToStack_sceneIndex_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCUnderCityAwardShowKillInfo)o).sceneIndex;
            // Example: sceneIndex 3 leaves the slot with ObjectType Integer and Value 3, and __ret
            // + 1 is returned as the next free slot.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_sceneIndex_4(ref object o, object v)
        {
            ((global::Server.Data.SCUnderCityAwardShowKillInfo)o).sceneIndex = (System.Int32)v;
        }

        static StackObject* AssignFromStack_sceneIndex_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The int is copied straight from the slot, and the returned pointer is the same one
            // passed in.
            Int32 @sceneIndex = ptr_of_this_method->Value;
            ((global::Server.Data.SCUnderCityAwardShowKillInfo)o).sceneIndex = @sceneIndex;
            return ptr_of_this_method;
        }



    }
}
