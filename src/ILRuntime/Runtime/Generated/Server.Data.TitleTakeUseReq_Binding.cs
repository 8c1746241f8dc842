/*
 * Makes Server.Data.TitleTakeUseReq usable from ILRuntime-interpreted code. Register binds its
 * three int fields (TitleID, OperateType and ChangedTitleID) and redirects its parameterless
 * constructor. Each field gets a boxed get and set for values passed as object, plus a
 * CopyToStack/AssignFromStack pair that moves the int directly between the field and a StackObject
 * slot. Ctor_0 creates the object and pushes it onto the interpreter stack, so script code can
 * construct the request and then fill its fields.
 */
using System;
using System.Collections.Generic;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Method;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_TitleTakeUseReq_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // With DeclaredOnly, only public members declared on TitleTakeUseReq itself are found;
            // Instance and Static let a field match either way.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            Type __type = typeof(Server.Data.TitleTakeUseReq);

            // Lookups use the exact field name. If no field of that name exists, GetField returns
            // null.
            field = __type.GetField("TitleID", flag);
            app.RegisterCLRFieldGetter(field, get_TitleID_0);
            app.RegisterCLRFieldSetter(field, set_TitleID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_TitleID_0, AssignFromStack_TitleID_0);

            field = __type.GetField("OperateType", flag);
            app.RegisterCLRFieldGetter(field, get_OperateType_1);
            app.RegisterCLRFieldSetter(field, set_OperateType_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_OperateType_1, AssignFromStack_OperateType_1);

            field = __type.GetField("ChangedTitleID", flag);
            app.RegisterCLRFieldGetter(field, get_ChangedTitleID_2);
            app.RegisterCLRFieldSetter(field, set_ChangedTitleID_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_ChangedTitleID_2, AssignFromStack_ChangedTitleID_2);


            // GetConstructor with an empty Type array matches only the parameterless constructor.
            args = new Type[]{};
            method = __type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static object get_TitleID_0(ref object o)
        {
            return ((Server.Data.TitleTakeUseReq)o).TitleID;
        }
        static StackObject* CopyToStack_TitleID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.TitleTakeUseReq)o).TitleID;
            // An int fits in the slot's Value. With TitleID 12 the slot becomes Integer/12, and
            // the pointer one past it is returned as the next free slot.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// The (int) unbox throws InvalidCastException unless v is a boxed int.
        /// </summary>
        static void set_TitleID_0(ref object o, object v)
        {
            ((Server.Data.TitleTakeUseReq)o).TitleID = (int)v;
        }
        static StackObject* AssignFromStack_TitleID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Takes the slot's Value as it is and returns ptr_of_this_method unchanged, so this
            // handler itself pops nothing.
            int @TitleID = ptr_of_this_method->Value;
            ((Server.Data.TitleTakeUseReq)o).TitleID = @TitleID;
            return ptr_of_this_method;
        }

        static object get_OperateType_1(ref object o)
        {
            return ((Server.Data.TitleTakeUseReq)o).OperateType;
        }
        static StackObject* CopyToStack_OperateType_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.TitleTakeUseReq)o).OperateType;
            // OperateType is copied the same way as TitleID: tag Integer, raw Value, pointer
            // advanced by one.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_OperateType_1(ref object o, object v)
        {
            ((Server.Data.TitleTakeUseReq)o).OperateType = (int)v;
        }
        static StackObject* AssignFromStack_OperateType_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The stored Value is taken as the new OperateType without any range check.
            int @OperateType = ptr_of_this_method->Value;
            ((Server.Data.TitleTakeUseReq)o).OperateType = @OperateType;
            return ptr_of_this_method;
        }

        static object get_ChangedTitleID_2(ref object o)
        {
            return ((Server.Data.TitleTakeUseReq)o).ChangedTitleID;
        }
        static StackObject* CopyToStack_ChangedTitleID_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.TitleTakeUseReq)o).ChangedTitleID;
            // ChangedTitleID, the third field under suffix _2, uses the same one-slot Integer
            // layout.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_ChangedTitleID_2(ref object o, object v)
        {
            ((Server.Data.TitleTakeUseReq)o).ChangedTitleID = (int)v;
        }
        static StackObject* AssignFromStack_ChangedTitleID_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Like the other two int fields, ChangedTitleID is assigned straight from the slot's
            // Value.
            int @ChangedTitleID = ptr_of_this_method->Value;
            ((Server.Data.TitleTakeUseReq)o).ChangedTitleID = @ChangedTitleID;
            return ptr_of_this_method;
        }

        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;

            // No arguments sit on the stack, so the offset is 0 and the new object goes at __esp.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 0);
            
            var result_of_this_method = new Server.Data.TitleTakeUseReq();
            // PushObject places the new instance at that slot, using __mStack for the object
            // reference, and returns the pointer past it.
            return ILIntepreter.PushObject(ptr_of_this_method, __mStack, result_of_this_method);
        }
    }
}
