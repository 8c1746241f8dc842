/*
 * Lets interpreted script code read three collection properties and two int fields of a server
 * reply without going through reflection. Register looks up each getter and field on the reply
 * type and gives the AppDomain one static stub per member. Interpreted calls made after Register
 * has run on that AppDomain reach these stubs. The getter stubs pop the reply instance from the
 * interpreter stack and push the property value into the same slot. The field hooks either box the
 * int or copy it straight between the field and a stack slot.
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
    unsafe class Server_Data_ZQCF_QueryDailyDetail_Reply_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on the reply type itself, so
            // inherited members never match; Instance, Static and Public let any public member of
            // the type be found.
            BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;

            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.ZQCF_QueryDailyDetail_Reply);
            args = new Type[]{};
            // An empty argument array picks the parameterless overload; get_DictShowAward is the
            // compiled accessor of the DictShowAward property, so interpreted reads of that
            // property are routed to the stub below.
            method = type.GetMethod("get_DictShowAward", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_DictShowAward_0);
            args = new Type[]{};
            method = type.GetMethod("get_ListSeasonAward", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_ListSeasonAward_1);
            args = new Type[]{};
            method = type.GetMethod("get_ListAllCity", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_ListAllCity_2);

            // Each field gets four hooks: a boxed getter and setter working on object, plus a
            // CopyToStack and AssignFromStack pair that moves the int between the field and a
            // stack slot without boxing.
            field = type.GetField("SeasonEndAwardState", flag);
            app.RegisterCLRFieldGetter(field, get_SeasonEndAwardState_0);
            app.RegisterCLRFieldSetter(field, set_SeasonEndAwardState_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_SeasonEndAwardState_0, AssignFromStack_SeasonEndAwardState_0);
            field = type.GetField("CityAwardState", flag);
            app.RegisterCLRFieldGetter(field, get_CityAwardState_1);
            app.RegisterCLRFieldSetter(field, set_CityAwardState_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_CityAwardState_1, AssignFromStack_CityAwardState_1);
        }

        /// <summary>
        /// __esp points one past the stack top, and the top slot holds the reply instance. With the
        /// instance at slot S = __esp - 1, the instance is read from S and S is freed. The
        /// DictShowAward value is then pushed back into S, so one argument in and one result out
        /// leaves the stack depth unchanged.
        /// </summary>
        static StackObject* get_DictShowAward_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            var ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The slot's object passes through CheckCLRTypes and is then cast; any object other
            // than this reply type makes the cast throw InvalidCastException, and a null instance
            // makes the property read throw NullReferenceException.
            Server.Data.ZQCF_QueryDailyDetail_Reply instance_of_this_method = (Server.Data.ZQCF_QueryDailyDetail_Reply)typeof(Server.Data.ZQCF_QueryDailyDetail_Reply).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed before the push because the result reuses the very slot that held
            // the instance.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.DictShowAward;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same pop-then-push pattern as the DictShowAward stub, leaving ListSeasonAward in the
        /// slot the instance held.
        /// </summary>
        static StackObject* get_ListSeasonAward_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            var ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            Server.Data.ZQCF_QueryDailyDetail_Reply instance_of_this_method = (Server.Data.ZQCF_QueryDailyDetail_Reply)typeof(Server.Data.ZQCF_QueryDailyDetail_Reply).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.ListSeasonAward;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* get_ListAllCity_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            var ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            Server.Data.ZQCF_QueryDailyDetail_Reply instance_of_this_method = (Server.Data.ZQCF_QueryDailyDetail_Reply)typeof(Server.Data.ZQCF_QueryDailyDetail_Reply).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.ListAllCity;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        static object get_SeasonEndAwardState_0(ref object o)
        {
            return ((Server.Data.ZQCF_QueryDailyDetail_Reply)o).SeasonEndAwardState;
        }
        /// <summary>
        /// Writes the int straight into __ret, tagged Integer, with no boxing. A state of 2 leaves
        /// ObjectType Integer and Value 2 in __ret, and __ret + 1, the slot after it, is returned.
        /// </summary>
        static StackObject* CopyToStack_SeasonEndAwardState_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.ZQCF_QueryDailyDetail_Reply)o).SeasonEndAwardState;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// v must be a boxed Int32: a boxed long or any other type makes the unboxing cast throw
        /// InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        static void set_SeasonEndAwardState_0(ref object o, object v)
        {
            ((Server.Data.ZQCF_QueryDailyDetail_Reply)o).SeasonEndAwardState = (System.Int32)v;
        }
        /// <summary>
        /// Reads the slot's Value as an int, stores it in SeasonEndAwardState, and returns
        /// ptr_of_this_method unchanged, so this hook moves no stack pointer itself.
        /// </summary>
        static StackObject* AssignFromStack_SeasonEndAwardState_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @SeasonEndAwardState = (Int32)ptr_of_this_method->Value;
            ((Server.Data.ZQCF_QueryDailyDetail_Reply)o).SeasonEndAwardState = @SeasonEndAwardState;
            return ptr_of_this_method;
        }
        static object get_CityAwardState_1(ref object o)
        {
            return ((Server.Data.ZQCF_QueryDailyDetail_Reply)o).CityAwardState;
        }
        /// <summary>
        /// Same direct write as the SeasonEndAwardState hook: one Integer slot is filled at __ret,
        /// and __ret + 1 is returned.
        /// </summary>
        static StackObject* CopyToStack_CityAwardState_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.ZQCF_QueryDailyDetail_Reply)o).CityAwardState;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Only a boxed Int32 passes this cast.
        /// </summary>
        static void set_CityAwardState_1(ref object o, object v)
        {
            ((Server.Data.ZQCF_QueryDailyDetail_Reply)o).CityAwardState = (System.Int32)v;
        }
        /// <summary>
        /// Copies the slot's int into CityAwardState and returns the pointer it was given.
        /// </summary>
        static StackObject* AssignFromStack_CityAwardState_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @CityAwardState = (Int32)ptr_of_this_method->Value;
            ((Server.Data.ZQCF_QueryDailyDetail_Reply)o).CityAwardState = @CityAwardState;
            return ptr_of_this_method;
        }



    }
}
