/*
 * Gives ILRuntime's interpreter access to the three public fields of
 * Server.Data.RespondFreshShopItemsByFenYeData: the Int32 fields nResult and nShopType, and the
 * list shopItemDatas. Register adds a boxed getter and setter and a stack copy pair for each
 * field. The Int32 pair works on the slot's int Value in place. The list is an object reference,
 * so it moves through PushObject and ToObject instead. Only field access is registered here, with
 * no constructor redirection.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_RespondFreshShopItemsByFenYeData_Binding
    {
        /// <summary>
        /// DeclaredOnly restricts each GetField lookup to members declared on
        /// RespondFreshShopItemsByFenYeData itself.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.RespondFreshShopItemsByFenYeData);
            field = type.GetField("nResult", flag);
            app.RegisterCLRFieldGetter(field, get_nResult_0);
            app.RegisterCLRFieldSetter(field, set_nResult_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_nResult_0, AssignFromStack_nResult_0);
            field = type.GetField("nShopType", flag);
            app.RegisterCLRFieldGetter(field, get_nShopType_1);
            app.RegisterCLRFieldSetter(field, set_nShopType_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_nShopType_1, AssignFromStack_nShopType_1);
            field = type.GetField("shopItemDatas", flag);
            app.RegisterCLRFieldGetter(field, get_shopItemDatas_2);
            app.RegisterCLRFieldSetter(field, set_shopItemDatas_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_shopItemDatas_2, AssignFromStack_shopItemDatas_2);


        }


        static object get_nResult_0(ref object o)
        {
            return ((global::Server.Data.RespondFreshShopItemsByFenYeData)o).nResult;
        }

        /// <summary>
        /// Writes nResult into the slot as an Integer. For nResult = 0 the slot becomes {Integer,
        /// 0} and __ret + 1 is returned.
        /// </summary>
        static StackObject* CopyToStack_nResult_0(ref object o, ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RespondFreshShopItemsByFenYeData)o).nResult;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_nResult_0(ref object o, object v)
        {
            ((global::Server.Data.RespondFreshShopItemsByFenYeData)o).nResult = (System.Int32)v;
        }

        /// <summary>
        /// Stores the slot's Value without checking ObjectType, then returns the pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_nResult_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @nResult = ptr_of_this_method->Value;
            ((global::Server.Data.RespondFreshShopItemsByFenYeData)o).nResult = @nResult;
            return ptr_of_this_method;
        }
        static object get_nShopType_1(ref object o)
        {
            return ((global::Server.Data.RespondFreshShopItemsByFenYeData)o).nShopType;
        }

        /// <summary>
        /// nShopType uses the same one-slot Integer write as nResult.
        /// </summary>
        static StackObject* CopyToStack_nShopType_1(ref object o, ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RespondFreshShopItemsByFenYeData)o).nShopType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_nShopType_1(ref object o, object v)
        {
            ((global::Server.Data.RespondFreshShopItemsByFenYeData)o).nShopType = (System.Int32)v;
        }

        /// <summary>
        /// Any int in the slot becomes nShopType; no range is enforced here.
        /// </summary>
        static StackObject* AssignFromStack_nShopType_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @nShopType = ptr_of_this_method->Value;
            ((global::Server.Data.RespondFreshShopItemsByFenYeData)o).nShopType = @nShopType;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Returns the list object held by the field, so changes made through it show up in the
        /// field's list.
        /// </summary>
        static object get_shopItemDatas_2(ref object o)
        {
            return ((global::Server.Data.RespondFreshShopItemsByFenYeData)o).shopItemDatas;
        }

        /// <summary>
        /// A reference type has no inline slot form, so the list is handed to PushObject to write
        /// the slot.
        /// </summary>
        static StackObject* CopyToStack_shopItemDatas_2(ref object o, ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RespondFreshShopItemsByFenYeData)o).shopItemDatas;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast accepts null, leaving the field null. Any object other than a
        /// List&lt;ShopItemData&gt; throws InvalidCastException.
        /// </summary>
        static void set_shopItemDatas_2(ref object o, object v)
        {
            ((global::Server.Data.RespondFreshShopItemsByFenYeData)o).shopItemDatas = (System.Collections.Generic.List<global::Server.Data.ShopItemData>)v;
        }

        /// <summary>
        /// The slot is converted back to an object with ToObject and adjusted by CheckCLRTypes for
        /// List&lt;ShopItemData&gt; before the cast. The reference is stored as is and the slot
        /// pointer is returned unchanged.
        /// </summary>
        static StackObject* AssignFromStack_shopItemDatas_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<global::Server.Data.ShopItemData> @shopItemDatas = (System.Collections.Generic.List<global::Server.Data.ShopItemData>)typeof(System.Collections.Generic.List<global::Server.Data.ShopItemData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RespondFreshShopItemsByFenYeData)o).shopItemDatas = @shopItemDatas;
            return ptr_of_this_method;
        }
    }
}
