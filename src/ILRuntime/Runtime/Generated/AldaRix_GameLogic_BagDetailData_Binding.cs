/*
 * Gives ILRuntime-interpreted code access to the BagInfoData and GoodsDataList fields of
 * BagDetailData through registered delegates instead of reflective field access. Register fetches
 * each FieldInfo and attaches four functions to it. A getter and a setter work on boxed objects,
 * and a CopyToStack/AssignFromStack pair moves the value directly between the field and the
 * interpreter stack.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_BagDetailData_Binding
    {
        /// <summary>
        /// Each field gets the same four registrations. The _0 and _1 suffixes mark BagInfoData and
        /// GoodsDataList.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = System.Reflection.BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.BagDetailData);

            // GetField uses the same flag set as method lookups, so only fields declared on
            // BagDetailData itself are found.
            field = type.GetField("BagInfoData", flag);
            app.RegisterCLRFieldGetter(field, get_BagInfoData_0);
            app.RegisterCLRFieldSetter(field, set_BagInfoData_0);
            // The stack pair lets the interpreter read or write the field without boxing through
            // the getter and setter registered just above.
            app.RegisterCLRFieldBinding(field, CopyToStack_BagInfoData_0, AssignFromStack_BagInfoData_0);
            field = type.GetField("GoodsDataList", flag);
            app.RegisterCLRFieldGetter(field, get_GoodsDataList_1);
            app.RegisterCLRFieldSetter(field, set_GoodsDataList_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_GoodsDataList_1, AssignFromStack_GoodsDataList_1);

        }

        static object get_BagInfoData_0(ref object o)
        {
            return ((global::AldaRix.GameLogic.BagDetailData)o).BagInfoData;
        }
        /// <summary>
        /// Reads the field and pushes it into __mStack at __ret. The pointer returned is the slot
        /// just above, the new stack top.
        /// </summary>
        static unsafe StackObject* CopyToStack_BagInfoData_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.BagDetailData)o).BagInfoData;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Casts the incoming object to BagGridData before storing it. A value of some other type
        /// makes the cast throw.
        /// </summary>
        static void set_BagInfoData_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.BagDetailData)o).BagInfoData = (global::Server.Data.BagGridData)v;
        }
        /// <summary>
        /// Converts the stack slot to BagGridData, stores it in the field and hands back the same
        /// pointer unchanged.
        /// </summary>
        static unsafe StackObject* AssignFromStack_BagInfoData_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::Server.Data.BagGridData @BagInfoData = (global::Server.Data.BagGridData)typeof(global::Server.Data.BagGridData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.BagDetailData)o).BagInfoData = BagInfoData;
            return ptr_of_this_method;
        }

        static object get_GoodsDataList_1(ref object o)
        {
            return ((global::AldaRix.GameLogic.BagDetailData)o).GoodsDataList;
        }
        /// <summary>
        /// Pushes the list reference onto the interpreter stack the same way
        /// CopyToStack_BagInfoData_0 does.
        /// </summary>
        static unsafe StackObject* CopyToStack_GoodsDataList_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.BagDetailData)o).GoodsDataList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_GoodsDataList_1(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.BagDetailData)o).GoodsDataList = (System.Collections.Generic.List<global::Server.Data.GoodsData>)v;
        }
        /// <summary>
        /// Converts the slot's object to List&lt;GoodsData&gt; and assigns it to the field, then
        /// returns the pointer unchanged.
        /// </summary>
        static unsafe StackObject* AssignFromStack_GoodsDataList_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<global::Server.Data.GoodsData> @GoodsDataList = (System.Collections.Generic.List<global::Server.Data.GoodsData>)typeof(System.Collections.Generic.List<global::Server.Data.GoodsData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.BagDetailData)o).GoodsDataList = GoodsDataList;
            return ptr_of_this_method;
        }


    }
}
