/*
 * Binds two public fields of Server.Data.RespondShopInfos for interpreted code: ShopInfoList, a
 * List<ShopInfoData>, and FirstShopData, which holds a RespondFreshShopItemsData. Register must
 * run against the AppDomain before scripts read or write these fields. Both fields hold
 * references, so each stack helper moves values through PushObject and StackObject.ToObject rather
 * than inline slot values. No methods or constructors of this type are redirected here.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_RespondShopInfos_Binding
    {
        /// <summary>
        /// Each field is found with public, declared-only flags. A field that does not match yields
        /// a null FieldInfo, which is then passed to the registration calls.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.RespondShopInfos);
            // ShopInfoList gets both a boxed getter/setter pair and a stack binding pair.
            field = type.GetField("ShopInfoList", flag);
            app.RegisterCLRFieldGetter(field, get_ShopInfoList_0);
            app.RegisterCLRFieldSetter(field, set_ShopInfoList_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ShopInfoList_0, AssignFromStack_ShopInfoList_0);
            // FirstShopData is registered in the same four ways. Its value type's own members are
            // bound separately by the RespondFreshShopItemsData binding.
            field = type.GetField("FirstShopData", flag);
            app.RegisterCLRFieldGetter(field, get_FirstShopData_1);
            app.RegisterCLRFieldSetter(field, set_FirstShopData_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_FirstShopData_1, AssignFromStack_FirstShopData_1);


        }



        static object get_ShopInfoList_0(ref object o)
        {
            return ((global::Server.Data.RespondShopInfos)o).ShopInfoList;
        }

        /// <summary>
        /// Pushes the list reference at __ret through __mStack and returns the next slot.
        /// </summary>
        static StackObject* CopyToStack_ShopInfoList_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.RespondShopInfos)o).ShopInfoList;
             return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v stores null. An object that is not a List&lt;ShopInfoData&gt; throws
        /// InvalidCastException.
        /// </summary>
        static void set_ShopInfoList_0(ref object o, object v)
        {
            ((global::Server.Data.RespondShopInfos)o).ShopInfoList = (System.Collections.Generic.List<global::Server.Data.ShopInfoData>)v;
        }

        static StackObject* AssignFromStack_ShopInfoList_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::Server.Data.RespondShopInfos instance_of_this_method = (global::Server.Data.RespondShopInfos)o;
            // The list is resolved from __mStack by ToObject and adapted by CheckCLRTypes before
            // the cast.
            System.Collections.Generic.List<global::Server.Data.ShopInfoData> @ShopInfoList = (System.Collections.Generic.List<global::Server.Data.ShopInfoData>)typeof(System.Collections.Generic.List<global::Server.Data.ShopInfoData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            instance_of_this_method.ShopInfoList = @ShopInfoList;
            return ptr_of_this_method;
        }

        static object get_FirstShopData_1(ref object o)
        {
            return ((global::Server.Data.RespondShopInfos)o).FirstShopData;
        }

        static StackObject* CopyToStack_FirstShopData_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.RespondShopInfos)o).FirstShopData;
             return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Casts v to RespondFreshShopItemsData. null passes through, and any other type throws.
        /// </summary>
        static void set_FirstShopData_1(ref object o, object v)
        {
            ((global::Server.Data.RespondShopInfos)o).FirstShopData = (global::Server.Data.RespondFreshShopItemsData)v;
        }

        static StackObject* AssignFromStack_FirstShopData_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::Server.Data.RespondShopInfos instance_of_this_method = (global::Server.Data.RespondShopInfos)o;
            // The nested object is taken from __mStack and adapted to RespondFreshShopItemsData
            // before it is assigned. The slot pointer is returned unchanged.
            global::Server.Data.RespondFreshShopItemsData @FirstShopData = (global::Server.Data.RespondFreshShopItemsData)typeof(global::Server.Data.RespondFreshShopItemsData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            instance_of_this_method.FirstShopData = @FirstShopData;
            return ptr_of_this_method;
        }



    }
}
