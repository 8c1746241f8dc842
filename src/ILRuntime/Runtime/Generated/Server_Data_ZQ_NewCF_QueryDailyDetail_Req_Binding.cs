/*
 * Lets interpreted scripts read, write and construct the host type
 * Server.Data.ZQ_NewCF_QueryDailyDetail_Req without reflection on each access. Register looks up
 * the type's RoleID, LegionID and ZoneID fields and its parameterless constructor, then hands the
 * static accessors below to the AppDomain. Each field gets a boxed getter and setter plus a
 * CopyToStack/AssignFromStack pair that moves the value directly between the object and an
 * interpreter stack slot. Register must run on the AppDomain before scripts touch this type, or
 * these hooks are not used.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_ZQ_NewCF_QueryDailyDetail_Req_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on this type itself, so public
            // fields inherited from a base type are not found here.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.ZQ_NewCF_QueryDailyDetail_Req);
            // Each field gets two kinds of access: the getter and setter work with boxed objects,
            // while the binding pair reads and writes a raw stack slot.
            field = type.GetField("RoleID", flag);
            app.RegisterCLRFieldGetter(field, get_RoleID_0);
            app.RegisterCLRFieldSetter(field, set_RoleID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleID_0, AssignFromStack_RoleID_0);
            field = type.GetField("LegionID", flag);
            app.RegisterCLRFieldGetter(field, get_LegionID_1);
            app.RegisterCLRFieldSetter(field, set_LegionID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_LegionID_1, AssignFromStack_LegionID_1);
            field = type.GetField("ZoneID", flag);
            app.RegisterCLRFieldGetter(field, get_ZoneID_2);
            app.RegisterCLRFieldSetter(field, set_ZoneID_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_ZoneID_2, AssignFromStack_ZoneID_2);


            // An empty Type array selects the parameterless constructor, so an interpreted `new`
            // of this type is routed to Ctor_0.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static object get_RoleID_0(ref object o)
        {
            return ((global::Server.Data.ZQ_NewCF_QueryDailyDetail_Req)o).RoleID;
        }

        /// <summary>
        /// Writes the field into the slot at __ret and tags it as Long, then returns __ret + 1 so
        /// the caller sees one slot filled.
        /// </summary>
        static StackObject* CopyToStack_RoleID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ZQ_NewCF_QueryDailyDetail_Req)o).RoleID;
            __ret->ObjectType = ObjectTypes.Long;
            *(long*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing needs an exact Int64, so a boxed int such as 5 throws InvalidCastException
        /// instead of widening.
        /// </summary>
        static void set_RoleID_0(ref object o, object v)
        {
            ((global::Server.Data.ZQ_NewCF_QueryDailyDetail_Req)o).RoleID = (System.Int64)v;
        }

        /// <summary>
        /// Reads the new value from the slot at ptr_of_this_method and returns that same pointer,
        /// because assigning consumes no extra slots here.
        /// </summary>
        static StackObject* AssignFromStack_RoleID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The eight bytes are read through a long pointer at Value's address, matching how
            // CopyToStack_RoleID_0 writes them.
            global::System.Int64 @RoleID = *(long*)&ptr_of_this_method->Value;
            ((global::Server.Data.ZQ_NewCF_QueryDailyDetail_Req)o).RoleID = RoleID;
            return ptr_of_this_method;
        }

        static object get_LegionID_1(ref object o)
        {
            return ((global::Server.Data.ZQ_NewCF_QueryDailyDetail_Req)o).LegionID;
        }

        static StackObject* CopyToStack_LegionID_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ZQ_NewCF_QueryDailyDetail_Req)o).LegionID;
            __ret->ObjectType = ObjectTypes.Long;
            *(long*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_LegionID_1(ref object o, object v)
        {
            ((global::Server.Data.ZQ_NewCF_QueryDailyDetail_Req)o).LegionID = (System.Int64)v;
        }

        static StackObject* AssignFromStack_LegionID_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::System.Int64 @LegionID = *(long*)&ptr_of_this_method->Value;
            ((global::Server.Data.ZQ_NewCF_QueryDailyDetail_Req)o).LegionID = LegionID;
            return ptr_of_this_method;
        }

        static object get_ZoneID_2(ref object o)
        {
            return ((global::Server.Data.ZQ_NewCF_QueryDailyDetail_Req)o).ZoneID;
         }

        static StackObject* CopyToStack_ZoneID_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ZQ_NewCF_QueryDailyDetail_Req)o).ZoneID;
            // The Integer tag goes with an int field, so the value is assigned directly to Value
            // instead of through a long pointer.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// As with RoleID, a boxed value must be exactly Int32, so a boxed long throws
        /// InvalidCastException.
        /// </summary>
        static void set_ZoneID_2(ref object o, object v)
        {
            ((global::Server.Data.ZQ_NewCF_QueryDailyDetail_Req)o).ZoneID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_ZoneID_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::System.Int32 @ZoneID = ptr_of_this_method->Value;
            ((global::Server.Data.ZQ_NewCF_QueryDailyDetail_Req)o).ZoneID = ZoneID;
            return ptr_of_this_method;
        }



        /// <summary>
        /// The constructor takes no arguments, so Minus(__esp, 0) leaves __ret at __esp, and the
        /// new object is pushed into that slot; isNewObj is not read.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.ZQ_NewCF_QueryDailyDetail_Req();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
