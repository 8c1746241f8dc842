/*
 * Lets interpreted script code read three collection properties and two int award-state fields of
 * a ZQ_NewCF reply through static stubs rather than reflection. Register resolves each property
 * getter and field on that reply type and registers one stub or hook set per member with the
 * AppDomain. The getter stubs take the reply instance off the interpreter stack and push the
 * property value into the slot it vacated. The field hooks either box the int for the object-based
 * path or copy it directly between the field and a stack slot.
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
    unsafe class Server_Data_ZQ_NewCF_QueryDailyDetail_Reply_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly restricts matches to members declared on
            // ZQ_NewCF_QueryDailyDetail_Reply itself; Instance, Static and Public admit any public
            // member of that type.
            BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;

            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.ZQ_NewCF_QueryDailyDetail_Reply);
            args = new Type[]{};
            // The empty argument array selects the parameterless get_DictShowAward, the compiled
            // getter of the DictShowAward property, and the redirection sends interpreted reads of
            // it to get_DictShowAward_0.
            method = type.GetMethod("get_DictShowAward", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_DictShowAward_0);
            args = new Type[]{};
            method = type.GetMethod("get_ListSeasonAward", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_ListSeasonAward_1);
            args = new Type[]{};
            method = type.GetMethod("get_ListAllCity", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_ListAllCity_2);

            // Each field receives a boxed getter and setter plus a CopyToStack and AssignFromStack
            // pair that moves the int between field and stack slot without boxing.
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
        /// The instance sits in the top slot S = __esp - 1, and __ret is that same slot. The stub
        /// reads the instance, frees S, and pushes DictShowAward into S. The call therefore
        /// replaces one argument with one result and keeps the stack depth as it was.
        /// </summary>
        static StackObject* get_DictShowAward_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            var ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The slot's object is run through CheckCLRTypes and cast; an object of any other type
            // throws InvalidCastException at the cast, and a null instance throws
            // NullReferenceException at the property read.
            Server.Data.ZQ_NewCF_QueryDailyDetail_Reply instance_of_this_method = (Server.Data.ZQ_NewCF_QueryDailyDetail_Reply)typeof(Server.Data.ZQ_NewCF_QueryDailyDetail_Reply).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Freeing must precede the push, since PushObject writes the result into the slot the
            // instance occupied.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.DictShowAward;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same pattern as the DictShowAward stub, yielding ListSeasonAward in place of the
        /// instance.
        /// </summary>
        static StackObject* get_ListSeasonAward_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            var ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            Server.Data.ZQ_NewCF_QueryDailyDetail_Reply instance_of_this_method = (Server.Data.ZQ_NewCF_QueryDailyDetail_Reply)typeof(Server.Data.ZQ_NewCF_QueryDailyDetail_Reply).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.ListSeasonAward;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same pattern again for ListAllCity; the stub returns whatever pointer PushObject gives
        /// back.
        /// </summary>
        static StackObject* get_ListAllCity_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            var ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            Server.Data.ZQ_NewCF_QueryDailyDetail_Reply instance_of_this_method = (Server.Data.ZQ_NewCF_QueryDailyDetail_Reply)typeof(Server.Data.ZQ_NewCF_QueryDailyDetail_Reply).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.ListAllCity;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Boxed read of SeasonEndAwardState for the object-based field path.
        /// </summary>
        static object get_SeasonEndAwardState_0(ref object o)
        {
            return ((Server.Data.ZQ_NewCF_QueryDailyDetail_Reply)o).SeasonEndAwardState;
        }
        /// <summary>
        /// Stores the int directly at __ret with ObjectType Integer. A state of 1 yields Value 1 in
        /// __ret, and __ret + 1 is returned as the slot after the one filled.
        /// </summary>
        static StackObject* CopyToStack_SeasonEndAwardState_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.ZQ_NewCF_QueryDailyDetail_Reply)o).SeasonEndAwardState;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// v has to be a boxed Int32: a boxed long or other type throws InvalidCastException on
        /// unboxing, and null throws NullReferenceException.
        /// </summary>
        static void set_SeasonEndAwardState_0(ref object o, object v)
        {
            ((Server.Data.ZQ_NewCF_QueryDailyDetail_Reply)o).SeasonEndAwardState = (System.Int32)v;
        }
        /// <summary>
        /// Takes the slot's Value as an int, writes it to SeasonEndAwardState, and returns
        /// ptr_of_this_method unchanged, moving no stack pointer.
        /// </summary>
        static StackObject* AssignFromStack_SeasonEndAwardState_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @SeasonEndAwardState = (Int32)ptr_of_this_method->Value;
            ((Server.Data.ZQ_NewCF_QueryDailyDetail_Reply)o).SeasonEndAwardState = @SeasonEndAwardState;
            return ptr_of_this_method;
        }
        static object get_CityAwardState_1(ref object o)
        {
            return ((Server.Data.ZQ_NewCF_QueryDailyDetail_Reply)o).CityAwardState;
        }
        /// <summary>
        /// One Integer slot is written at __ret and __ret + 1 returned, exactly as for
        /// SeasonEndAwardState.
        /// </summary>
        static StackObject* CopyToStack_CityAwardState_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.ZQ_NewCF_QueryDailyDetail_Reply)o).CityAwardState;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// The cast accepts only a boxed Int32.
        /// </summary>
        static void set_CityAwardState_1(ref object o, object v)
        {
            ((Server.Data.ZQ_NewCF_QueryDailyDetail_Reply)o).CityAwardState = (System.Int32)v;
        }
        /// <summary>
        /// Copies the slot's int into CityAwardState and returns the pointer it was given.
        /// </summary>
        static StackObject* AssignFromStack_CityAwardState_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @CityAwardState = (Int32)ptr_of_this_method->Value;
            ((Server.Data.ZQ_NewCF_QueryDailyDetail_Reply)o).CityAwardState = @CityAwardState;
            return ptr_of_this_method;
        }



    }
}
