/*
 * Lets interpreted ILRuntime code call three instance methods, the parameterless constructor and
 * seven public fields of the host type Server.Data.RespondFreshShopItemsData directly, without
 * reflection on each call. Register must run against the AppDomain before scripts touch these
 * members. It looks each member up once and hands the interpreter a static delegate for it. Method
 * redirections read the receiver and arguments from the slots below __esp, call the real member,
 * then write the result into the slot the receiver used. Each field gets a boxed getter/setter
 * pair and a CopyToStack/AssignFromStack pair for stack slots: int fields are stored inline, while
 * list and long fields go through PushObject and StackObject.ToObject.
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
    unsafe partial class Server_Data_RespondFreshShopItemsData_Binding
    {
        /// <summary>
        /// Runs once per AppDomain during setup. Every lookup below uses flag, so a member that is
        /// inherited or non-public is not found: GetMethod or GetField then returns null, and that
        /// null is what gets registered.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on RespondFreshShopItemsData itself.
            // Public with Instance and Static admits public members of either kind.
            BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.RespondFreshShopItemsData);
            // The Type[] selects the overload taking exactly one int. If that parameter list
            // changes in the host class, GetMethod returns null instead of matching another
            // overload.
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetSubTabDataByID", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetSubTabDataByID_0);

            // An empty array selects the overload of GetMainLabelID that takes no arguments.
            args = new Type[]{};
            method = type.GetMethod("GetMainLabelID", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetMainLabelID_1);

            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetGoodsListBySalesID", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetGoodsListBySalesID_2);

            // For each field, the getter/setter pair serves boxed object access and the binding
            // pair serves direct reads and writes on interpreter stack slots. A field needs all
            // four delegates registered.
            field = type.GetField("FenYeNames", flag);
            app.RegisterCLRFieldGetter(field, get_FenYeNames_0);
            app.RegisterCLRFieldSetter(field, set_FenYeNames_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_FenYeNames_0, AssignFromStack_FenYeNames_0);
            field = type.GetField("shopItemDatas", flag);
            app.RegisterCLRFieldGetter(field, get_shopItemDatas_1);
            app.RegisterCLRFieldSetter(field, set_shopItemDatas_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_shopItemDatas_1, AssignFromStack_shopItemDatas_1);
            field = type.GetField("nResult", flag);
            app.RegisterCLRFieldGetter(field, get_nResult_2);
            app.RegisterCLRFieldSetter(field, set_nResult_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_nResult_2, AssignFromStack_nResult_2);
            field = type.GetField("FairyFreeNum", flag);
            app.RegisterCLRFieldGetter(field, get_FairyFreeNum_3);
            app.RegisterCLRFieldSetter(field, set_FairyFreeNum_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_FairyFreeNum_3, AssignFromStack_FairyFreeNum_3);
            field = type.GetField("FairyRefreshCost", flag);
            app.RegisterCLRFieldGetter(field, get_FairyRefreshCost_4);
            app.RegisterCLRFieldSetter(field, set_FairyRefreshCost_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_FairyRefreshCost_4, AssignFromStack_FairyRefreshCost_4);
            // nFreshTime is the only long field here. Its stack helpers are defined at the bottom
            // of the class and go through PushObject and ToObject rather than the inline int path.
            field = type.GetField("nFreshTime", flag);
            app.RegisterCLRFieldGetter(field, get_nFreshTime_5);
            app.RegisterCLRFieldSetter(field, set_nFreshTime_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_nFreshTime_5, AssignFromStack_nFreshTime_5);
            field = type.GetField("CardRefreshTimes", flag);
            app.RegisterCLRFieldGetter(field, get_CardRefreshTimes_6);
            app.RegisterCLRFieldSetter(field, set_CardRefreshTimes_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_CardRefreshTimes_6, AssignFromStack_CardRefreshTimes_6);

            // GetConstructor with an empty argument list binds the public parameterless
            // constructor, so an interpreted `new RespondFreshShopItemsData()` runs Ctor_0.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }


        /// <summary>
        /// On entry the receiver sits two slots below __esp and the int argument one slot below.
        /// The result is written over the receiver's slot, so the two inputs are replaced by one
        /// returned value.
        /// </summary>
        static StackObject* GetSubTabDataByID_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // __ret is the receiver's slot, which is reused for the return value.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Ints are held inline in the slot's Value field, so the argument is read without any
            // lookup in __mStack.
            System.Int32 nViceID = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // ToObject fetches the receiver referenced by this slot from __mStack. CheckCLRTypes
            // adapts it to the declared CLR type before the explicit cast.
            global::Server.Data.RespondFreshShopItemsData instance_of_this_method = (global::Server.Data.RespondFreshShopItemsData)typeof(global::Server.Data.RespondFreshShopItemsData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The receiver slot is released before the call. The same slot, __ret, then takes the
            // result.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetSubTabDataByID(nViceID);
            // PushObject places the returned object at __ret through __mStack and returns the slot
            // after it as the new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Takes only the receiver, one slot below __esp, so __ret and the receiver share that
        /// slot.
        /// </summary>
        static StackObject* GetMainLabelID_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::Server.Data.RespondFreshShopItemsData instance_of_this_method = (global::Server.Data.RespondFreshShopItemsData)typeof(global::Server.Data.RespondFreshShopItemsData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetMainLabelID();
            // The int result is written inline as an Integer slot rather than through PushObject.
            // Returning __ret + 1 leaves exactly one value on the stack.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Uses the same layout as GetSubTabDataByID_0: the receiver is at __esp-2, the sales ID is
        /// at __esp-1, and the result is written over the receiver.
        /// </summary>
        static StackObject* GetGoodsListBySalesID_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 nSalesID = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::Server.Data.RespondFreshShopItemsData instance_of_this_method = (global::Server.Data.RespondFreshShopItemsData)typeof(global::Server.Data.RespondFreshShopItemsData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetGoodsListBySalesID(nSalesID);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Boxed getter. o holds the instance, and the list reference is returned as it is.
        /// </summary>
        static object get_FenYeNames_0(ref object o)
        {
            return ((global::Server.Data.RespondFreshShopItemsData)o).FenYeNames;
        }

        /// <summary>
        /// Pushes the list reference into the slot at __ret and returns the slot that follows it.
        /// </summary>
        static StackObject* CopyToStack_FenYeNames_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.RespondFreshShopItemsData)o).FenYeNames;
             return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast turns a null v into a null field. A non-null object that is not this list type
        /// throws InvalidCastException.
        /// </summary>
        static void set_FenYeNames_0(ref object o, object v)
        {
            ((global::Server.Data.RespondFreshShopItemsData)o).FenYeNames = (System.Collections.Generic.List<global::Server.Data.FenYeTableData>)v;
        }

        /// <summary>
        /// Takes the new value from the slot at ptr_of_this_method, stores it into the instance,
        /// and returns that same pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_FenYeNames_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::Server.Data.RespondFreshShopItemsData instance_of_this_method = (global::Server.Data.RespondFreshShopItemsData)o;
            // CheckCLRTypes adapts the stack value to List<FenYeTableData> before the explicit
            // cast.
            System.Collections.Generic.List<global::Server.Data.FenYeTableData> @FenYeNames = (System.Collections.Generic.List<global::Server.Data.FenYeTableData>)typeof(System.Collections.Generic.List<global::Server.Data.FenYeTableData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            instance_of_this_method.FenYeNames = @FenYeNames;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for the ShopItemData list. It returns the field's current reference.
        /// </summary>
        static object get_shopItemDatas_1(ref object o)
        {
            return ((global::Server.Data.RespondFreshShopItemsData)o).shopItemDatas;
        }

        /// <summary>
        /// Uses the same PushObject path as CopyToStack_FenYeNames_0, because the field is a list
        /// reference.
        /// </summary>
        static StackObject* CopyToStack_shopItemDatas_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.RespondFreshShopItemsData)o).shopItemDatas;
             return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_shopItemDatas_1(ref object o, object v)
        {
            ((global::Server.Data.RespondFreshShopItemsData)o).shopItemDatas = (System.Collections.Generic.List<global::Server.Data.ShopItemData>)v;
        }

        /// <summary>
        /// Mirrors AssignFromStack_FenYeNames_0 for the ShopItemData list: the value is resolved
        /// through __mStack, adapted, cast, then stored.
        /// </summary>
        static StackObject* AssignFromStack_shopItemDatas_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::Server.Data.RespondFreshShopItemsData instance_of_this_method = (global::Server.Data.RespondFreshShopItemsData)o;
            System.Collections.Generic.List<global::Server.Data.ShopItemData> @shopItemDatas = (System.Collections.Generic.List<global::Server.Data.ShopItemData>)typeof(System.Collections.Generic.List<global::Server.Data.ShopItemData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            instance_of_this_method.shopItemDatas = @shopItemDatas;
            return ptr_of_this_method;
        }

        /// <summary>
        /// nResult is an int. Its getter boxes it, while its stack helpers below bypass __mStack.
        /// </summary>
        static object get_nResult_2(ref object o)
        {
            return ((global::Server.Data.RespondFreshShopItemsData)o).nResult;
        }

        static StackObject* CopyToStack_nResult_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.RespondFreshShopItemsData)o).nResult;
             // Tags the slot as Integer and stores the value inline, then advances one slot, in
             // the same way as GetMainLabelID_1.
             __ret->ObjectType = ObjectTypes.Integer;
             __ret->Value = result_of_this_method;
             return __ret + 1;
        }

        /// <summary>
        /// Unboxing needs v to be exactly a boxed int. A boxed long or short throws
        /// InvalidCastException.
        /// </summary>
        static void set_nResult_2(ref object o, object v)
        {
            ((global::Server.Data.RespondFreshShopItemsData)o).nResult = (System.Int32)v;
        }

        static StackObject* AssignFromStack_nResult_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::Server.Data.RespondFreshShopItemsData instance_of_this_method = (global::Server.Data.RespondFreshShopItemsData)o;
            // The new value is read straight from the slot's Value field.
            System.Int32 @nResult = ptr_of_this_method->Value;
            instance_of_this_method.nResult = @nResult;
            return ptr_of_this_method;
        }

        /// <summary>
        /// FairyFreeNum follows the same int pattern as nResult across all four helpers.
        /// </summary>
        static object get_FairyFreeNum_3(ref object o)
        {
            return ((global::Server.Data.RespondFreshShopItemsData)o).FairyFreeNum;
        }

        static StackObject* CopyToStack_FairyFreeNum_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.RespondFreshShopItemsData)o).FairyFreeNum;
             // Inline int write: the slot gets the Integer tag and the value, and the returned
             // pointer is one slot higher.
             __ret->ObjectType = ObjectTypes.Integer;
             __ret->Value = result_of_this_method;
             return __ret + 1;
        }

        /// <summary>
        /// Requires a boxed int exactly, for example (object)3. Passing (object)3L throws on
        /// unboxing.
        /// </summary>
        static void set_FairyFreeNum_3(ref object o, object v)
        {
            ((global::Server.Data.RespondFreshShopItemsData)o).FairyFreeNum = (System.Int32)v;
        }

        static StackObject* AssignFromStack_FairyFreeNum_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::Server.Data.RespondFreshShopItemsData instance_of_this_method = (global::Server.Data.RespondFreshShopItemsData)o;
            // Takes the new count from the slot's inline Value.
            System.Int32 @FairyFreeNum = ptr_of_this_method->Value;
            instance_of_this_method.FairyFreeNum = @FairyFreeNum;
            return ptr_of_this_method;
        }

        /// <summary>
        /// FairyRefreshCost is another int field and uses the inline stack path.
        /// </summary>
        static object get_FairyRefreshCost_4(ref object o)
        {
            return ((global::Server.Data.RespondFreshShopItemsData)o).FairyRefreshCost;
        }

        static StackObject* CopyToStack_FairyRefreshCost_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.RespondFreshShopItemsData)o).FairyRefreshCost;
             __ret->ObjectType = ObjectTypes.Integer;
             __ret->Value = result_of_this_method;
             return __ret + 1;
        }

        /// <summary>
        /// Unboxes to Int32, so the value must already be a boxed int.
        /// </summary>
        static void set_FairyRefreshCost_4(ref object o, object v)
        {
            ((global::Server.Data.RespondFreshShopItemsData)o).FairyRefreshCost = (System.Int32)v;
        }

        static StackObject* AssignFromStack_FairyRefreshCost_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::Server.Data.RespondFreshShopItemsData instance_of_this_method = (global::Server.Data.RespondFreshShopItemsData)o;
            System.Int32 @FairyRefreshCost = ptr_of_this_method->Value;
            instance_of_this_method.FairyRefreshCost = @FairyRefreshCost;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the long nFreshTime boxed as object.
        /// </summary>
        static object get_nFreshTime_5(ref object o)
        {
            return ((global::Server.Data.RespondFreshShopItemsData)o).nFreshTime;
        }

        /// <summary>
        /// v must be a boxed long. A boxed int such as (object)5 throws InvalidCastException here
        /// even though the number would fit.
        /// </summary>
        static void set_nFreshTime_5(ref object o, object v)
        {
            ((global::Server.Data.RespondFreshShopItemsData)o).nFreshTime = (System.Int64)v;
        }

        /// <summary>
        /// CardRefreshTimes is an int field and is bound like nResult.
        /// </summary>
        static object get_CardRefreshTimes_6(ref object o)
        {
            return ((global::Server.Data.RespondFreshShopItemsData)o).CardRefreshTimes;
        }

        static StackObject* CopyToStack_CardRefreshTimes_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.RespondFreshShopItemsData)o).CardRefreshTimes;
             // Written inline as Integer, and the stack grows by one slot.
             __ret->ObjectType = ObjectTypes.Integer;
             __ret->Value = result_of_this_method;
             return __ret + 1;
        }

        static void set_CardRefreshTimes_6(ref object o, object v)
        {
            ((global::Server.Data.RespondFreshShopItemsData)o).CardRefreshTimes = (System.Int32)v;
        }

        static StackObject* AssignFromStack_CardRefreshTimes_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::Server.Data.RespondFreshShopItemsData instance_of_this_method = (global::Server.Data.RespondFreshShopItemsData)o;
            // The new value comes from the slot's inline Value.
            System.Int32 @CardRefreshTimes = ptr_of_this_method->Value;
            instance_of_this_method.CardRefreshTimes = @CardRefreshTimes;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Consumes no arguments, so __ret equals __esp and the new instance is pushed at the
        /// current top, which grows the stack by one slot.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.RespondFreshShopItemsData();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }




        /// <summary>
        /// Unlike the int fields, nFreshTime is passed to PushObject instead of being written into
        /// Value directly. The slot after __ret is returned.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_nFreshTime_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RespondFreshShopItemsData)o).nFreshTime;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Reads the slot back as an object and adapts it to long with CheckCLRTypes. The following
        /// cast needs that result to be a boxed long.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_nFreshTime_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @nFreshTime = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RespondFreshShopItemsData)o).nFreshTime = @nFreshTime;
            return ptr_of_this_method;
        }
    }
}
