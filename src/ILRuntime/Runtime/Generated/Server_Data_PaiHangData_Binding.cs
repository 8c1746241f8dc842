/*
 * Exposes Server.Data.PaiHangData to ILRuntime-interpreted code. Its two reference fields and one
 * int field get boxed getters and setters plus stack copy and assign handlers. Its parameterless
 * constructor is redirected, so creating the object from a script builds it natively. PaiHangList
 * and myRankInfo move through the managed stack as objects, while PaiHangType uses a raw Integer
 * slot. Register has to run on the AppDomain for any of these handlers to be used.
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
    unsafe class Server_Data_PaiHangData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Lookups only see public members declared on PaiHangData, not inherited ones.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.PaiHangData);
            field = type.GetField("PaiHangList", flag);
            app.RegisterCLRFieldGetter(field, get_PaiHangList_0);
            app.RegisterCLRFieldSetter(field, set_PaiHangList_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_PaiHangList_0, AssignFromStack_PaiHangList_0);
            field = type.GetField("myRankInfo", flag);
            app.RegisterCLRFieldGetter(field, get_myRankInfo_1);
            app.RegisterCLRFieldSetter(field, set_myRankInfo_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_myRankInfo_1, AssignFromStack_myRankInfo_1);
            field = type.GetField("PaiHangType", flag);
            app.RegisterCLRFieldGetter(field, get_PaiHangType_2);
            app.RegisterCLRFieldSetter(field, set_PaiHangType_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_PaiHangType_2, AssignFromStack_PaiHangType_2);


            // The empty argument array picks the parameterless constructor. If there is no such
            // constructor, GetConstructor returns null.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }

        /// <summary>
        /// Runs when a script constructs a PaiHangData. With no arguments nothing is popped, so
        /// __ret is __esp itself and the new object is pushed into the first free slot. For
        /// example, with __esp at slot 6 the object lands in slot 6 and slot 7 is returned.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.PaiHangData();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        static object get_PaiHangList_0(ref object o)
        {
            return ((global::Server.Data.PaiHangData)o).PaiHangList;
        }

        /// <summary>
        /// The list reference goes onto __mStack through PushObject, because a slot's Value cannot
        /// hold an object.
        /// </summary>
        static StackObject* CopyToStack_PaiHangList_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.PaiHangData)o).PaiHangList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_PaiHangList_0(ref object o, object v)
        {
            ((global::Server.Data.PaiHangData)o).PaiHangList = (System.Collections.Generic.List<global::Server.Data.PaiHangItemData>)v;
        }

        static StackObject* AssignFromStack_PaiHangList_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Converts the slot back to an object with ToObject and fits it to the List type with
            // CheckCLRTypes before the cast and assignment.
            System.Collections.Generic.List<global::Server.Data.PaiHangItemData> @PaiHangList = (System.Collections.Generic.List<global::Server.Data.PaiHangItemData>)typeof(System.Collections.Generic.List<global::Server.Data.PaiHangItemData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.PaiHangData)o).PaiHangList = PaiHangList;
            return ptr_of_this_method;
        }

        static object get_myRankInfo_1(ref object o)
        {
            return ((global::Server.Data.PaiHangData)o).myRankInfo;
        }

        static StackObject* CopyToStack_myRankInfo_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.PaiHangData)o).myRankInfo;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A plain reference cast: v must be a MyRankInfo or null, otherwise InvalidCastException
        /// is thrown.
        /// </summary>
        static void set_myRankInfo_1(ref object o, object v)
        {
            ((global::Server.Data.PaiHangData)o).myRankInfo = (global::Server.Data.MyRankInfo)v;
        }

        static StackObject* AssignFromStack_myRankInfo_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::Server.Data.MyRankInfo @myRankInfo = (global::Server.Data.MyRankInfo)typeof(global::Server.Data.MyRankInfo).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.PaiHangData)o).myRankInfo = myRankInfo;
            return ptr_of_this_method;
        }

        static object get_PaiHangType_2(ref object o)
        {
            return ((global::Server.Data.PaiHangData)o).PaiHangType;
        }

        /// <summary>
        /// Writes PaiHangType into the slot as an Integer and returns the following slot. A type of
        /// 3 written at slot 1 leaves slot 1 holding Integer 3 and returns slot 2.
        /// </summary>
        static StackObject* CopyToStack_PaiHangType_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.PaiHangData)o).PaiHangType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing requires a boxed Int32, and null throws NullReferenceException.
        /// </summary>
        static void set_PaiHangType_2(ref object o, object v)
        {
            ((global::Server.Data.PaiHangData)o).PaiHangType = (System.Int32)v;
        }

        /// <summary>
        /// Reads the int from the slot and returns the same pointer, so the assignment does not
        /// shift the stack.
        /// </summary>
        static StackObject* AssignFromStack_PaiHangType_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @PaiHangType = ptr_of_this_method->Value;
            ((global::Server.Data.PaiHangData)o).PaiHangType = PaiHangType;
            return ptr_of_this_method;
        }



    }
}
