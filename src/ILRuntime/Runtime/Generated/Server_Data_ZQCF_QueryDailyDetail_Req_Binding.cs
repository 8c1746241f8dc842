/*
 * Exposes a server request's RoleID, BHID and ZoneID fields and its parameterless constructor to
 * interpreted script code. Register looks up each public field and the constructor on the request
 * type and registers hooks for them with the AppDomain. The int ZoneID is copied between the field
 * and a stack slot directly as an Integer. The long RoleID and BHID go out through PushObject and
 * come back through ToObject with a CheckCLRTypes conversion. The boxed getters and setters serve
 * the object-based access path.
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
    unsafe partial class Server_Data_ZQCF_QueryDailyDetail_Req_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The same flags drive both the field lookups and GetConstructor below; DeclaredOnly
            // keeps inherited fields from matching.
            BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;

            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.ZQCF_QueryDailyDetail_Req);

            // Each field gets a boxed getter and setter plus a stack copy-out and assign-in pair;
            // the pair is what lets interpreted code read and write the field through stack slots.
            field = type.GetField("RoleID", flag);
            app.RegisterCLRFieldGetter(field, get_RoleID_0);
            app.RegisterCLRFieldSetter(field, set_RoleID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleID_0, AssignFromStack_RoleID_0);
            field = type.GetField("BHID", flag);
            app.RegisterCLRFieldGetter(field, get_BHID_1);
            app.RegisterCLRFieldSetter(field, set_BHID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_BHID_1, AssignFromStack_BHID_1);
            field = type.GetField("ZoneID", flag);
            app.RegisterCLRFieldGetter(field, get_ZoneID_2);
            app.RegisterCLRFieldSetter(field, set_ZoneID_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_ZoneID_2, AssignFromStack_ZoneID_2);


            args = new Type[]{};
            // An empty argument array selects the public parameterless constructor, so interpreted
            // creation of the request runs Ctor_0 instead.
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }



        static object get_RoleID_0(ref object o)
        {
            return ((Server.Data.ZQCF_QueryDailyDetail_Req)o).RoleID;
        }

        /// <summary>
        /// v must be a boxed Int64. A boxed int fails the unboxing cast with InvalidCastException
        /// even though it holds a number, and null throws NullReferenceException.
        /// </summary>
        static void set_RoleID_0(ref object o, object v)
        {
            ((Server.Data.ZQCF_QueryDailyDetail_Req)o).RoleID = (System.Int64)v;
        }

        static object get_BHID_1(ref object o)
        {
            return ((Server.Data.ZQCF_QueryDailyDetail_Req)o).BHID;
        }

        /// <summary>
        /// As with RoleID, only a boxed Int64 passes this cast.
        /// </summary>
        static void set_BHID_1(ref object o, object v)
        {
            ((Server.Data.ZQCF_QueryDailyDetail_Req)o).BHID = (System.Int64)v;
        }

        static object get_ZoneID_2(ref object o)
        {
            return ((Server.Data.ZQCF_QueryDailyDetail_Req)o).ZoneID;
        }
        /// <summary>
        /// ZoneID is an int, so it is written into the slot directly as Integer. A ZoneID of 5
        /// gives ObjectType Integer and Value 5 at __ret, and the returned __ret + 1 points past
        /// that slot.
        /// </summary>
        static StackObject* CopyToStack_ZoneID_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.ZQCF_QueryDailyDetail_Req)o).ZoneID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Needs a boxed Int32, unlike the setters of the two long fields.
        /// </summary>
        static void set_ZoneID_2(ref object o, object v)
        {
            ((Server.Data.ZQCF_QueryDailyDetail_Req)o).ZoneID = (System.Int32)v;
        }
        /// <summary>
        /// Reads the slot's Value as an int, stores it in ZoneID, and returns ptr_of_this_method
        /// unchanged.
        /// </summary>
        static StackObject* AssignFromStack_ZoneID_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ZoneID = (Int32)ptr_of_this_method->Value;
            ((Server.Data.ZQCF_QueryDailyDetail_Req)o).ZoneID = @ZoneID;
            return ptr_of_this_method;
        }



        /// <summary>
        /// The constructor takes no arguments, so __ret is __esp itself: nothing is popped, and the
        /// new request is pushed into the next free slot, raising the depth by one.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            Server.Data.ZQCF_QueryDailyDetail_Req instance_of_this_method = new Server.Data.ZQCF_QueryDailyDetail_Req();

            return ILIntepreter.PushObject(__ret, __mStack, instance_of_this_method);
        }



        /// <summary>
        /// The long goes through the general PushObject path rather than the direct Integer write
        /// used for ZoneID.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_RoleID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ZQCF_QueryDailyDetail_Req)o).RoleID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_RoleID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is read back as an object and converted to long by CheckCLRTypes before the
            // cast; a result that is not a boxed long makes the cast throw InvalidCastException.
            long @RoleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.ZQCF_QueryDailyDetail_Req)o).RoleID = @RoleID;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_BHID_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            // BHID is pushed through PushObject the same way as RoleID.
            var result_of_this_method = ((global::Server.Data.ZQCF_QueryDailyDetail_Req)o).BHID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_BHID_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Same object read, CheckCLRTypes conversion and long cast as RoleID, storing into
            // BHID.
            long @BHID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.ZQCF_QueryDailyDetail_Req)o).BHID = @BHID;
            return ptr_of_this_method;
        }
    }
}
