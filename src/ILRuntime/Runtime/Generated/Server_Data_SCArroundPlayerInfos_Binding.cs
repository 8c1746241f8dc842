/*
 * Exposes the three public fields of Server.Data.SCArroundPlayerInfos to ILRuntime-interpreted
 * code, so that script reads and writes reach the CLR object itself. For each field, Register
 * hands the runtime two pairs of delegates. The first is a boxed getter and setter that work on
 * object values. The second is a CopyToStack/AssignFromStack pair that moves the value between the
 * field and an interpreter stack slot. The two int fields are written into the slot directly as
 * integers, while the list field travels as a reference through PushObject and __mStack.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_SCArroundPlayerInfos_Binding
    {
        /// <summary>
        /// Field names passed to GetField must match the type's public fields exactly, since
        /// GetField returns null for a name it cannot find.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly excludes fields inherited from a base type, so only fields declared on
            // the data type itself are found.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCArroundPlayerInfos);
            
            // The numeric suffix on each helper ties its getter, setter and stack pair to one
            // field: _0 is PosX, _1 is PosY and _2 is posDatas, in registration order.
            field = type.GetField("PosX", flag);
            app.RegisterCLRFieldGetter(field, get_PosX_0);
            app.RegisterCLRFieldSetter(field, set_PosX_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_PosX_0, AssignFromStack_PosX_0);
            field = type.GetField("PosY", flag);
            app.RegisterCLRFieldGetter(field, get_PosY_1);
            app.RegisterCLRFieldSetter(field, set_PosY_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_PosY_1, AssignFromStack_PosY_1);
            field = type.GetField("posDatas", flag);
            app.RegisterCLRFieldGetter(field, get_posDatas_2);
            app.RegisterCLRFieldSetter(field, set_posDatas_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_posDatas_2, AssignFromStack_posDatas_2);

        }

        static object get_PosX_0(ref object o)
        {
            return ((global::Server.Data.SCArroundPlayerInfos)o).PosX;
        }
        /// <summary>
        /// Writes the int into the slot at __ret, tags it Integer and returns __ret + 1 so the
        /// caller's next push lands in the following slot; a PosX of 37 leaves one Integer slot
        /// holding 37.
        /// </summary>
        static StackObject* CopyToStack_PosX_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCArroundPlayerInfos)o).PosX;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Unboxing with (System.Int32) requires v to be a boxed int; a boxed long or a null v
        /// throws instead of converting.
        /// </summary>
        static void set_PosX_0(ref object o, object v)
        {
            ((global::Server.Data.SCArroundPlayerInfos)o).PosX = (System.Int32)v;
        }
        /// <summary>
        /// Reads the slot's Value as an int and returns the same pointer it was given, leaving any
        /// stack adjustment to the caller.
        /// </summary>
        static StackObject* AssignFromStack_PosX_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @PosX = ptr_of_this_method->Value;
            
            ((global::Server.Data.SCArroundPlayerInfos)o).PosX = PosX;
            return ptr_of_this_method;
        }

        static object get_PosY_1(ref object o)
        {
            return ((global::Server.Data.SCArroundPlayerInfos)o).PosY;
        }
        static StackObject* CopyToStack_PosY_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCArroundPlayerInfos)o).PosY;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_PosY_1(ref object o, object v)
        {
            ((global::Server.Data.SCArroundPlayerInfos)o).PosY = (System.Int32)v;
        }
        static StackObject* AssignFromStack_PosY_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @PosY = ptr_of_this_method->Value;
            
            ((global::Server.Data.SCArroundPlayerInfos)o).PosY = PosY;
            return ptr_of_this_method;
        }

        static object get_posDatas_2(ref object o)
        {
            return ((global::Server.Data.SCArroundPlayerInfos)o).posDatas;
        }
        /// <summary>
        /// The list is a reference, so instead of filling the slot by hand it is handed to
        /// PushObject together with __mStack.
        /// </summary>
        static StackObject* CopyToStack_posDatas_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCArroundPlayerInfos)o).posDatas;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_posDatas_2(ref object o, object v)
        {
            ((global::Server.Data.SCArroundPlayerInfos)o).posDatas = (System.Collections.Generic.List<global::Server.Data.MapPlayerPosData>)v;
        }
        /// <summary>
        /// ToObject recovers the object the slot refers to, and CheckCLRTypes converts it to the
        /// CLR list type before the cast; the field then points at that list, replacing the old
        /// reference.
        /// </summary>
        static StackObject* AssignFromStack_posDatas_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<global::Server.Data.MapPlayerPosData> @posDatas = (System.Collections.Generic.List<global::Server.Data.MapPlayerPosData>)typeof(System.Collections.Generic.List<global::Server.Data.MapPlayerPosData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            
            
            ((global::Server.Data.SCArroundPlayerInfos)o).posDatas = posDatas;
            return ptr_of_this_method;
        }


    }
}
