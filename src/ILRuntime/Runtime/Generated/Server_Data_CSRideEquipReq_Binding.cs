/*
 * Binds the CSRideEquipReq type for ILRuntime scripts, giving them construction plus read and
 * write access to its long roleId and int equipID fields. Register runs once per AppDomain before
 * scripts use the type. It pairs each field with boxed-object accessors and with stack-slot
 * copy/assign routines, and it redirects the parameterless constructor to Ctor_0. The int field is
 * written straight into a slot's Value; the long field goes through PushObject and ToObject.
 */
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;
using System;
using System.Collections.Generic;
using System.Reflection;

#pragma warning disable 0219
#pragma warning disable 0105
namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_CSRideEquipReq_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly keeps GetField and GetConstructor from matching members inherited from
            // a base type.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            System.Type __type = typeof(global::Server.Data.CSRideEquipReq);
            field = __type.GetField("roleId", flag);
            app.RegisterCLRFieldGetter(field, get_roleId_0);
            app.RegisterCLRFieldSetter(field, set_roleId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_roleId_0, AssignFromStack_roleId_0);
            field = __type.GetField("equipID", flag);
            app.RegisterCLRFieldGetter(field, get_equipID_1);
            app.RegisterCLRFieldSetter(field, set_equipID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_equipID_1, AssignFromStack_equipID_1);


            // The zero-length Type array matches only a public constructor with no parameters.
            Type[] Ctor_0_Args = new Type[]{};
            method = __type.GetConstructor(flag, null, Ctor_0_Args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static object get_roleId_0(ref object o)
        {
            return ((global::Server.Data.CSRideEquipReq)o).roleId;
        }
        /// <summary>
        /// Unboxing needs v to be exactly a boxed long; a boxed int here throws
        /// InvalidCastException.
        /// </summary>
        static void set_roleId_0(ref object o, object v)
        {
            ((global::Server.Data.CSRideEquipReq)o).roleId = (long)v;
        }


        static object get_equipID_1(ref object o)
        {
            return ((global::Server.Data.CSRideEquipReq)o).equipID;
        }
        /// <summary>
        /// Puts equipID in the return slot with the Integer tag and hands back the next slot; for
        /// example, equipID 5 becomes {Integer, 5}.
        /// </summary>
        static StackObject* CopyToStack_equipID_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CSRideEquipReq)o).equipID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// v must be a boxed int for this unboxing cast to succeed.
        /// </summary>
        static void set_equipID_1(ref object o, object v)
        {
            ((global::Server.Data.CSRideEquipReq)o).equipID = (int)v;
        }
        /// <summary>
        /// Takes the int from the slot's Value and assigns it to equipID; the returned pointer is
        /// the one passed in.
        /// </summary>
        static StackObject* AssignFromStack_equipID_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @equipID = ptr_of_this_method->Value;
            ((global::Server.Data.CSRideEquipReq)o).equipID = equipID;
            return ptr_of_this_method;
        }



        /// <summary>
        /// The constructor has no parameters, so __ret equals __esp and the fresh object is pushed
        /// into that slot.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = new global::Server.Data.CSRideEquipReq();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }




        /// <summary>
        /// roleId is a long and is pushed through PushObject, not through the Integer slot write
        /// used for equipID.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_roleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CSRideEquipReq)o).roleId;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Reads the slot back as an object, normalizes it to long with CheckCLRTypes, and unboxes
        /// it into roleId; the pointer is left where it was.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_roleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @roleId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.CSRideEquipReq)o).roleId = @roleId;
            return ptr_of_this_method;
        }
    }
}
