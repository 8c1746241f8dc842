/*
 * Binds all eight public fields of Server.Data.SCAdmireResult for ILRuntime-interpreted code.
 * Register fetches each field once and registers, for each one, a boxed getter and setter plus a
 * stack copy and stack assign pair. Interpreted access then calls these static methods instead of
 * reflecting. Four fields are int and four are long, and the two groups travel differently: int
 * values sit directly in a slot's Value, while long values leave through PushObject and return
 * through ToObject and CheckCLRTypes. The stack pairs for the long fields are grouped at the end
 * of the class, away from their getters and setters.
 */
using System;
using System.Collections.Generic;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_SCAdmireResult_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Public, Instance, Static and DeclaredOnly together let GetField match public fields
            // declared on SCAdmireResult itself, whether static or not, but not fields inherited
            // from a base type.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            System.Type type = typeof(global::Server.Data.SCAdmireResult);
            // Each field is matched by its exact name string. If a field is renamed on
            // SCAdmireResult without changing the string here, GetField returns null for it. The
            // numeric suffix on each delegate name only keeps the methods for different fields
            // apart.
            field = type.GetField("ErrorCode", flag);
            app.RegisterCLRFieldGetter(field, get_ErrorCode_0);
            app.RegisterCLRFieldSetter(field, set_ErrorCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ErrorCode_0, AssignFromStack_ErrorCode_0);
            // MyRoleID is the first of the four long fields. Its stack copy and assign methods
            // come after the int fields' methods, further down the class.
            field = type.GetField("MyRoleID", flag);
            app.RegisterCLRFieldGetter(field, get_MyRoleID_1);
            app.RegisterCLRFieldSetter(field, set_MyRoleID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_MyRoleID_1, AssignFromStack_MyRoleID_1);
            field = type.GetField("TargetRoleID", flag);
            app.RegisterCLRFieldGetter(field, get_TargetRoleID_2);
            app.RegisterCLRFieldSetter(field, set_TargetRoleID_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_TargetRoleID_2, AssignFromStack_TargetRoleID_2);
            field = type.GetField("TodayAdmireCount", flag);
            app.RegisterCLRFieldGetter(field, get_TodayAdmireCount_3);
            app.RegisterCLRFieldSetter(field, set_TodayAdmireCount_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_TodayAdmireCount_3, AssignFromStack_TodayAdmireCount_3);
            field = type.GetField("TargetTotalRenQi", flag);
            app.RegisterCLRFieldGetter(field, get_TargetTotalRenQi_4);
            app.RegisterCLRFieldSetter(field, set_TargetTotalRenQi_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_TargetTotalRenQi_4, AssignFromStack_TargetTotalRenQi_4);
            field = type.GetField("AddMoney", flag);
            app.RegisterCLRFieldGetter(field, get_AddMoney_5);
            app.RegisterCLRFieldSetter(field, set_AddMoney_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_AddMoney_5, AssignFromStack_AddMoney_5);
            field = type.GetField("AddMoneyBySameBH", flag);
            app.RegisterCLRFieldGetter(field, get_AddMoneyBySameBH_6);
            app.RegisterCLRFieldSetter(field, set_AddMoneyBySameBH_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_AddMoneyBySameBH_6, AssignFromStack_AddMoneyBySameBH_6);
            field = type.GetField("MoneyType", flag);
            app.RegisterCLRFieldGetter(field, get_MoneyType_7);
            app.RegisterCLRFieldSetter(field, set_MoneyType_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_MoneyType_7, AssignFromStack_MoneyType_7);


        }


        /// <summary>
        /// Returns the int boxed as object; the boxed setter expects that same boxed-int shape
        /// back.
        /// </summary>
        static object get_ErrorCode_0(ref object o)
        {
            return ((global::Server.Data.SCAdmireResult)o).ErrorCode;
        }
        static StackObject* CopyToStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.SCAdmireResult)o).ErrorCode;
            // Writes the int straight into the slot and marks it Integer. An ErrorCode of 3 leaves
            // the slot holding 3, and __ret + 1 becomes the next free slot.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// The unboxing cast throws InvalidCastException unless v is a boxed int; a boxed long
        /// holding 3 would still fail.
        /// </summary>
        static void set_ErrorCode_0(ref object o, object v)
        {
            ((global::Server.Data.SCAdmireResult)o).ErrorCode = (System.Int32)v;
        }
        static StackObject* AssignFromStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value already holds an int, so no conversion step is needed. The pointer goes back
            // unchanged because nothing is pushed.
            System.Int32 @ErrorCode = ptr_of_this_method->Value;
            ((global::Server.Data.SCAdmireResult)o).ErrorCode = @ErrorCode;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes the long value for callers that use the object-based getter rather than the stack
        /// path.
        /// </summary>
        static object get_MyRoleID_1(ref object o)
        {
            return ((global::Server.Data.SCAdmireResult)o).MyRoleID;
        }
        /// <summary>
        /// Requires a boxed long; a boxed int such as 7 throws here even though 7 fits in a long.
        /// </summary>
        static void set_MyRoleID_1(ref object o, object v)
        {
            ((global::Server.Data.SCAdmireResult)o).MyRoleID = (System.Int64)v;
        }

        /// <summary>
        /// The second long field follows the same boxed getter and setter shape as MyRoleID.
        /// </summary>
        static object get_TargetRoleID_2(ref object o)
        {
            return ((global::Server.Data.SCAdmireResult)o).TargetRoleID;
        }
        /// <summary>
        /// Like the other long setters, this unboxes with (System.Int64), so only a boxed long is
        /// accepted.
        /// </summary>
        static void set_TargetRoleID_2(ref object o, object v)
        {
            ((global::Server.Data.SCAdmireResult)o).TargetRoleID = (System.Int64)v;
        }

        static object get_TodayAdmireCount_3(ref object o)
        {
            return ((global::Server.Data.SCAdmireResult)o).TodayAdmireCount;
        }
        static StackObject* CopyToStack_TodayAdmireCount_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             // Same inline layout as ErrorCode. A count of 10 becomes an Integer slot with Value
             // 10, followed by a return of the next slot.
             var result_of_this_method = ((global::Server.Data.SCAdmireResult)o).TodayAdmireCount;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// The unboxing cast accepts only a boxed int.
        /// </summary>
        static void set_TodayAdmireCount_3(ref object o, object v)
        {
            ((global::Server.Data.SCAdmireResult)o).TodayAdmireCount = (System.Int32)v;
        }
        static StackObject* AssignFromStack_TodayAdmireCount_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The count is read from Value without conversion and written to the field.
            System.Int32 @TodayAdmireCount = ptr_of_this_method->Value;
            ((global::Server.Data.SCAdmireResult)o).TodayAdmireCount = @TodayAdmireCount;
            return ptr_of_this_method;
        }

        static object get_TargetTotalRenQi_4(ref object o)
        {
            return ((global::Server.Data.SCAdmireResult)o).TargetTotalRenQi;
        }
        static StackObject* CopyToStack_TargetTotalRenQi_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             // TargetTotalRenQi is an int, so it uses the inline Integer slot path rather than
             // PushObject.
             var result_of_this_method = ((global::Server.Data.SCAdmireResult)o).TargetTotalRenQi;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// A boxed int is required; any other boxed type throws on the cast.
        /// </summary>
        static void set_TargetTotalRenQi_4(ref object o, object v)
        {
            ((global::Server.Data.SCAdmireResult)o).TargetTotalRenQi = (System.Int32)v;
        }
        static StackObject* AssignFromStack_TargetTotalRenQi_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads the slot's int and stores it, returning the pointer untouched.
            System.Int32 @TargetTotalRenQi = ptr_of_this_method->Value;
            ((global::Server.Data.SCAdmireResult)o).TargetTotalRenQi = @TargetTotalRenQi;
            return ptr_of_this_method;
        }

        /// <summary>
        /// AddMoney is a long; its boxed getter and setter here pair with the stack methods near
        /// the end of the class.
        /// </summary>
        static object get_AddMoney_5(ref object o)
        {
            return ((global::Server.Data.SCAdmireResult)o).AddMoney;
        }
        /// <summary>
        /// The cast requires a boxed long exactly.
        /// </summary>
        static void set_AddMoney_5(ref object o, object v)
        {
            ((global::Server.Data.SCAdmireResult)o).AddMoney = (System.Int64)v;
        }

        /// <summary>
        /// The getter boxes the long for the object-based path.
        /// </summary>
        static object get_AddMoneyBySameBH_6(ref object o)
        {
            return ((global::Server.Data.SCAdmireResult)o).AddMoneyBySameBH;
        }
        /// <summary>
        /// Only a boxed long passes this unboxing cast.
        /// </summary>
        static void set_AddMoneyBySameBH_6(ref object o, object v)
        {
            ((global::Server.Data.SCAdmireResult)o).AddMoneyBySameBH = (System.Int64)v;
        }

        static object get_MoneyType_7(ref object o)
        {
            return ((global::Server.Data.SCAdmireResult)o).MoneyType;
        }
        static StackObject* CopyToStack_MoneyType_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             // MoneyType is an int and is copied inline, like the other int fields.
             var result_of_this_method = ((global::Server.Data.SCAdmireResult)o).MoneyType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Unboxing requires v to be a boxed int.
        /// </summary>
        static void set_MoneyType_7(ref object o, object v)
        {
            ((global::Server.Data.SCAdmireResult)o).MoneyType = (System.Int32)v;
        }
        static StackObject* AssignFromStack_MoneyType_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The last int field in this class is also assigned straight from the slot's Value.
            System.Int32 @MoneyType = ptr_of_this_method->Value;
            ((global::Server.Data.SCAdmireResult)o).MoneyType = @MoneyType;
            return ptr_of_this_method;
        }



        /// <summary>
        /// A long does not fit the int-sized Value alone; for example, 3,000,000,000 exceeds
        /// 2,147,483,647. So the value goes to PushObject, and the returned pointer is passed back
        /// as the new stack position.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_MyRoleID_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCAdmireResult)o).MyRoleID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_MyRoleID_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject reads the slot back as an object, and CheckCLRTypes is asked to fit it to
            // long before the cast. The cast throws if the result is not a boxed long.
            long @MyRoleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCAdmireResult)o).MyRoleID = @MyRoleID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Same PushObject route as MyRoleID, because TargetRoleID is also a long.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_TargetRoleID_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCAdmireResult)o).TargetRoleID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_TargetRoleID_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Converts the slot through ToObject and CheckCLRTypes, as with every long field here,
            // before assigning.
            long @TargetRoleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCAdmireResult)o).TargetRoleID = @TargetRoleID;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_AddMoney_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            // AddMoney may exceed the int range, so it is pushed as a long through PushObject
            // rather than written into Value.
            var result_of_this_method = ((global::Server.Data.SCAdmireResult)o).AddMoney;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_AddMoney_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is turned into an object and fitted to long. The pointer is returned
            // unchanged after the field is written.
            long @AddMoney = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCAdmireResult)o).AddMoney = @AddMoney;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_AddMoneyBySameBH_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            // The last long field uses the same PushObject route as the other three.
            var result_of_this_method = ((global::Server.Data.SCAdmireResult)o).AddMoneyBySameBH;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_AddMoneyBySameBH_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads AddMoneyBySameBH back through ToObject and CheckCLRTypes before the long cast,
            // which throws on any non-long result.
            long @AddMoneyBySameBH = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCAdmireResult)o).AddMoneyBySameBH = @AddMoneyBySameBH;
            return ptr_of_this_method;
        }
    }
}
