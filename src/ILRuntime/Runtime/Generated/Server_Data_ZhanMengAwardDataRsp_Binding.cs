/*
 * Exposes the five public fields and the parameterless constructor of the host type
 * ZhanMengAwardDataRsp to interpreted script code through the ILRuntime AppDomain. For each field,
 * Register looks it up by name and registers an object-based getter and setter, plus a pair that
 * copies the value onto, or assigns it from, an interpreter stack slot. Register then redirects
 * the constructor to Ctor_0, so a script that creates the object runs direct code instead. The
 * three int fields move as raw Integer slot values, while the AwardDataSet and list fields are
 * passed by reference through the managed object list __mStack.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_ZhanMengAwardDataRsp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly means only fields and constructors declared on ZhanMengAwardDataRsp
            // itself are found, not inherited ones.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.ZhanMengAwardDataRsp);

            field = type.GetField("ErrorCode", flag);
            app.RegisterCLRFieldGetter(field, get_ErrorCode_0);
            app.RegisterCLRFieldSetter(field, set_ErrorCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ErrorCode_0, AssignFromStack_ErrorCode_0);
            field = type.GetField("BasicMoney", flag);
            app.RegisterCLRFieldGetter(field, get_BasicMoney_1);
            app.RegisterCLRFieldSetter(field, set_BasicMoney_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_BasicMoney_1, AssignFromStack_BasicMoney_1);
            field = type.GetField("HiredCount", flag);
            app.RegisterCLRFieldGetter(field, get_HiredCount_2);
            app.RegisterCLRFieldSetter(field, set_HiredCount_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_HiredCount_2, AssignFromStack_HiredCount_2);
            field = type.GetField("AwardData", flag);
            app.RegisterCLRFieldGetter(field, get_AwardData_3);
            app.RegisterCLRFieldSetter(field, set_AwardData_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_AwardData_3, AssignFromStack_AwardData_3);
            field = type.GetField("ShiJianList", flag);
            app.RegisterCLRFieldGetter(field, get_ShiJianList_4);
            app.RegisterCLRFieldSetter(field, set_ShiJianList_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_ShiJianList_4, AssignFromStack_ShiJianList_4);


            // The empty type array makes GetConstructor match the constructor that takes no
            // arguments, which is the one handed to Ctor_0.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }



        static object get_ErrorCode_0(ref object o)
        {
            return ((Server.Data.ZhanMengAwardDataRsp)o).ErrorCode;
        }
        /// <summary>
        /// The int goes straight into the slot as an Integer, and the return value is the next free
        /// slot; for example, ErrorCode = -1 leaves Value -1 at __ret and returns __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.ZhanMengAwardDataRsp)o).ErrorCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// v must be a boxed int: null throws NullReferenceException and a boxed long or other type
        /// throws InvalidCastException.
        /// </summary>
        static void set_ErrorCode_0(ref object o, object v)
        {
            ((Server.Data.ZhanMengAwardDataRsp)o).ErrorCode = (System.Int32)v;
        }
        /// <summary>
        /// Reads the int from the slot's Value without touching __mStack; like every
        /// AssignFromStack here, it returns ptr_of_this_method unchanged rather than an advanced
        /// pointer.
        /// </summary>
        static StackObject* AssignFromStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @ErrorCode = ptr_of_this_method->Value;
            ((Server.Data.ZhanMengAwardDataRsp)o).ErrorCode = @ErrorCode;
            return ptr_of_this_method;
        }
        static object get_BasicMoney_1(ref object o)
        {
            return ((Server.Data.ZhanMengAwardDataRsp)o).BasicMoney;
        }
        /// <summary>
        /// Same Integer slot layout as ErrorCode, so BasicMoney and HiredCount need no object
        /// conversion in either direction.
        /// </summary>
        static StackObject* CopyToStack_BasicMoney_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.ZhanMengAwardDataRsp)o).BasicMoney;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_BasicMoney_1(ref object o, object v)
        {
            ((Server.Data.ZhanMengAwardDataRsp)o).BasicMoney = (System.Int32)v;
        }
        static StackObject* AssignFromStack_BasicMoney_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @BasicMoney = ptr_of_this_method->Value;
            ((Server.Data.ZhanMengAwardDataRsp)o).BasicMoney = @BasicMoney;
            return ptr_of_this_method;
        }
        static object get_HiredCount_2(ref object o)
        {
            return ((Server.Data.ZhanMengAwardDataRsp)o).HiredCount;
        }
        static StackObject* CopyToStack_HiredCount_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.ZhanMengAwardDataRsp)o).HiredCount;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_HiredCount_2(ref object o, object v)
        {
            ((Server.Data.ZhanMengAwardDataRsp)o).HiredCount = (System.Int32)v;
        }
        static StackObject* AssignFromStack_HiredCount_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @HiredCount = ptr_of_this_method->Value;
            ((Server.Data.ZhanMengAwardDataRsp)o).HiredCount = @HiredCount;
            return ptr_of_this_method;
        }
        static object get_AwardData_3(ref object o)
        {
            return ((Server.Data.ZhanMengAwardDataRsp)o).AwardData;
        }
        /// <summary>
        /// When the stored value is a CrossBindingAdaptorType, the object pushed is its ILInstance,
        /// so script code gets the interpreted instance behind the adaptor rather than the adaptor
        /// object itself.
        /// </summary>
        static StackObject* CopyToStack_AwardData_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.ZhanMengAwardDataRsp)o).AwardData;
            object obj_result_of_this_method = result_of_this_method;
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// This is a reference cast: null is stored as null, and an object that is not an
        /// AwardDataSet throws InvalidCastException.
        /// </summary>
        static void set_AwardData_3(ref object o, object v)
        {
            ((Server.Data.ZhanMengAwardDataRsp)o).AwardData = (Server.Data.AwardDataSet)v;
        }
        /// <summary>
        /// ToObject rebuilds the object from the slot and __mStack, and CheckCLRTypes converts it
        /// to the AwardDataSet type before the cast.
        /// </summary>
        static StackObject* AssignFromStack_AwardData_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @AwardData = (Server.Data.AwardDataSet)typeof(Server.Data.AwardDataSet).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.ZhanMengAwardDataRsp)o).AwardData = @AwardData;
            return ptr_of_this_method;
        }
        static object get_ShiJianList_4(ref object o)
        {
            return ((Server.Data.ZhanMengAwardDataRsp)o).ShiJianList;
        }
        /// <summary>
        /// The list is pushed without the adaptor check used for AwardData, since the field's
        /// declared type is a List.
        /// </summary>
        static StackObject* CopyToStack_ShiJianList_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.ZhanMengAwardDataRsp)o).ShiJianList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_ShiJianList_4(ref object o, object v)
        {
            ((Server.Data.ZhanMengAwardDataRsp)o).ShiJianList = (System.Collections.Generic.List<Server.Data.MercenaryShiJianData>)v;
        }
        /// <summary>
        /// The slot value goes through the same ToObject and CheckCLRTypes path as AwardData,
        /// converted to List of MercenaryShiJianData; a null slot value ends up as a null field.
        /// </summary>
        static StackObject* AssignFromStack_ShiJianList_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @ShiJianList = (System.Collections.Generic.List<Server.Data.MercenaryShiJianData>)typeof(System.Collections.Generic.List<Server.Data.MercenaryShiJianData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.ZhanMengAwardDataRsp)o).ShiJianList = @ShiJianList;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Replaces the constructor call: Minus(__esp, 0) finds the return slot, which is __esp
        /// itself because there are no arguments to pop, and PushObject places the new object there
        /// and returns the slot after it.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new Server.Data.ZhanMengAwardDataRsp();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
