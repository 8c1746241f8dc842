/*
 * Lets code run by the ILRuntime interpreter call static methods of BagCangKuManager through
 * direct calls instead of reflection. Register looks up each method by name and exact parameter
 * types and gives the AppDomain a matching static handler. A handler runs only after Register has
 * handed it to the AppDomain. Each handler reads its arguments off the interpreter stack, where
 * the last argument sits just below __esp and earlier ones lie further down. It then calls the
 * real method and leaves the stack with the arguments popped and any return value written into the
 * slot the first argument occupied.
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
    unsafe partial class AldaRix_GameLogic_BagCangKuManager_Binding
    {
        /// <summary>
        /// Each args/GetMethod/RegisterCLRMethodRedirection triple binds one method, and the
        /// numeric suffix of each handler name is its position in this sequence (0 to 16). An
        /// overload whose parameter list is not one of those listed here is not redirected by this
        /// code.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the search to members declared on BagCangKuManager itself.
            // Static and Instance are both set, so one flag set serves every lookup.
            BindingFlags flag = System.Reflection.BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.BagCangKuManager);
            // args is replaced before every lookup, and GetMethod matches its element types in
            // order, so it must mirror the target's declared parameter list (here a single Int32).
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetGoodsDataListByBagType", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetGoodsDataListByBagType_0);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetBagSystemVoByType", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetBagSystemVoByType_1);
            // An empty type array selects the overload that takes no parameters.
            args = new Type[]{};
            method = type.GetMethod("RecordAllGridOnlineTime", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, RecordAllGridOnlineTime_2);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetBagDetail", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetBagDetail_3);
            // The three types must appear in declared parameter order, goods data first, so that
            // the handler's stack offsets line up with the parameters.
            args = new Type[]{typeof(global::Server.Data.GoodsData), typeof(System.Int32), typeof(System.Boolean)};
            method = type.GetMethod("RemoveGoodsData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, RemoveGoodsData_4);
            args = new Type[]{typeof(global::Server.Data.GoodsData), typeof(System.Int32), typeof(System.Boolean)};
            method = type.GetMethod("AddGoodsData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, AddGoodsData_5);
            // This lookup uses System.Int64, unlike the Int32 lookups around it. Its handler
            // therefore reads the argument through the object path rather than the raw Value
            // field.
            args = new Type[]{typeof(System.Int64)};
            method = type.GetMethod("GetGoodsDataInCangKuByDBID", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetGoodsDataInCangKuByDBID_6);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("NeedGetGoodsDataList", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, NeedGetGoodsDataList_7);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("SendRequestCangKuData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SendRequestCangKuData_8);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("LastBagCount", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, LastBagCount_9);
            args = new Type[]{typeof(global::Server.Data.GoodsData), typeof(System.Int32)};
            method = type.GetMethod("CanAddGoods", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CanAddGoods_10);
            // The constructed generic type List<GoodsData> is given in full, so the lookup matches
            // the overload taking that list.
            args = new Type[]{typeof(System.Collections.Generic.List<global::Server.Data.GoodsData>)};
            method = type.GetMethod("SortGoodsData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SortGoodsData_11);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetSplitGoodsDataList", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetSplitGoodsDataList_12);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetOpenedNumByType", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetOpenedNumByType_13);
            args = new Type[]{typeof(System.Collections.Generic.List<global::Server.Data.GoodsData>)};
            method = type.GetMethod("SplitGoodsData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SplitGoodsData_14);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetGridOpenedTimeByType", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetGridOpenedTimeByType_15);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetGridOnlineTimeByType", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetGridOnlineTimeByType_16);
        }


        /// <summary>
        /// With one argument, __ret and the argument slot are the same address (__esp - 1), so the
        /// returned list object replaces bagType on the stack.
        /// </summary>
        static StackObject* GetGoodsDataListByBagType_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // __ret is __esp minus the argument count. It is where the caller's stack resumes once
            // the arguments are consumed, and where a result, if any, is written.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Int32 arguments are stored inline in the slot's Value field. No conversion or Free
            // is needed for them, unlike object arguments.
            System.Int32 @bagType = ptr_of_this_method->Value;

            var result_of_this_method = global::AldaRix.GameLogic.BagCangKuManager.GetGoodsDataListByBagType(@bagType);

            // PushObject stores the result in __mStack, points __ret at it and returns the slot
            // just above. That slot becomes the interpreter's new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same layout as GetGoodsDataListByBagType_0: one Int32 in, one object result pushed over
        /// the argument slot.
        /// </summary>
        static StackObject* GetBagSystemVoByType_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @bagType = ptr_of_this_method->Value;

            var result_of_this_method = global::AldaRix.GameLogic.BagCangKuManager.GetBagSystemVoByType(@bagType);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// With no parameters and no result, __esp minus 0 hands the stack back exactly as the
        /// caller left it.
        /// </summary>
        static StackObject* RecordAllGridOnlineTime_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            global::AldaRix.GameLogic.BagCangKuManager.RecordAllGridOnlineTime();

            return __ret;
        }

        /// <summary>
        /// One Int32 in and one object out. The bag detail object returned is pushed onto __mStack
        /// in place of bagType.
        /// </summary>
        static StackObject* GetBagDetail_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @bagType = ptr_of_this_method->Value;

            var result_of_this_method = global::AldaRix.GameLogic.BagCangKuManager.GetBagDetail(@bagType);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Three arguments: goodsData at __esp - 3, bagType at __esp - 2 and the flag at __esp - 1.
        /// They are read from the top down.
        /// </summary>
        static StackObject* RemoveGoodsData_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The method returns nothing, so returning __esp - 3 pops all three argument slots.
            // For example, with __esp at slot 10, the stack top becomes slot 7.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The flag is taken as true only when the slot's Value is exactly 1; any other value
            // gives false.
            System.Boolean @isSendMsgIfBagIsNotChange = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 @bagType = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            // Object arguments live in __mStack, not in the slot itself. ToObject fetches the
            // entry and CheckCLRTypes converts it to the CLR type the parameter expects.
            global::Server.Data.GoodsData @goodsData = (global::Server.Data.GoodsData)typeof(global::Server.Data.GoodsData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Free releases the slot's managed-stack entry once the object is held in a local. The
            // two inline value slots above it need no freeing.
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameLogic.BagCangKuManager.RemoveGoodsData(@goodsData, @bagType, @isSendMsgIfBagIsNotChange);

            return __ret;
        }

        /// <summary>
        /// Same three-slot layout as RemoveGoodsData_4: goods data lowest, then bagType, then the
        /// flag at the top.
        /// </summary>
        static StackObject* AddGoodsData_5(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The method returns nothing, so all three slots are popped by handing back __esp - 3.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @isSendMsgIfBagIsNotChange = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 @bagType = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            global::Server.Data.GoodsData @goodsData = (global::Server.Data.GoodsData)typeof(global::Server.Data.GoodsData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameLogic.BagCangKuManager.AddGoodsData(@goodsData, @bagType, @isSendMsgIfBagIsNotChange);

            return __ret;
        }

        /// <summary>
        /// A one-argument handler with a bool result, which is written back into the slot bagType
        /// occupied.
        /// </summary>
        static StackObject* NeedGetGoodsDataList_7(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @bagType = ptr_of_this_method->Value;

            var result_of_this_method = global::AldaRix.GameLogic.BagCangKuManager.NeedGetGoodsDataList(@bagType);

            // The bool travels as an Integer slot, 1 for true and 0 for false. Returning __ret + 1
            // leaves exactly that one value above the popped argument.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Void with one Int32 argument. Returning __ret (__esp - 1) just pops bagType, and nothing
        /// is pushed.
        /// </summary>
        static StackObject* SendRequestCangKuData_8(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @bagType = ptr_of_this_method->Value;

            global::AldaRix.GameLogic.BagCangKuManager.SendRequestCangKuData(@bagType);

            return __ret;
        }

        /// <summary>
        /// Int results are written inline. For example, a result of 5 turns the slot at __esp - 1
        /// into Integer 5, and __esp is returned as the new top.
        /// </summary>
        static StackObject* LastBagCount_9(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @bagType = ptr_of_this_method->Value;

            var result_of_this_method = global::AldaRix.GameLogic.BagCangKuManager.LastBagCount(@bagType);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Two arguments: goodsData at __esp - 2 and bagType at __esp - 1. __ret is the goodsData
        /// slot, which receives the bool result.
        /// </summary>
        static StackObject* CanAddGoods_10(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @bagType = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::Server.Data.GoodsData @goodsData = (global::Server.Data.GoodsData)typeof(global::Server.Data.GoodsData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The goodsData slot is freed before __ret, the same address, is overwritten with the
            // Integer result below.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameLogic.BagCangKuManager.CanAddGoods(@goodsData, @bagType);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Takes a list argument and returns nothing. After the list's entry is freed, the returned
        /// pointer simply drops its slot.
        /// </summary>
        static StackObject* SortGoodsData_11(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The list argument is read from __mStack and converted to List<GoodsData> the same
            // way as the GoodsData arguments above.
            System.Collections.Generic.List<global::Server.Data.GoodsData> @goodsDataList = (System.Collections.Generic.List<global::Server.Data.GoodsData>)typeof(System.Collections.Generic.List<global::Server.Data.GoodsData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameLogic.BagCangKuManager.SortGoodsData(@goodsDataList);

            return __ret;
        }

        /// <summary>
        /// One Int32 in and one object out, following the same pattern as
        /// GetGoodsDataListByBagType_0.
        /// </summary>
        static StackObject* GetSplitGoodsDataList_12(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @bagType = ptr_of_this_method->Value;

            var result_of_this_method = global::AldaRix.GameLogic.BagCangKuManager.GetSplitGoodsDataList(@bagType);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// An Int32 result is written inline as an Integer slot over bagType, then the slot above
        /// it is returned as the new top.
        /// </summary>
        static StackObject* GetOpenedNumByType_13(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @bagType = ptr_of_this_method->Value;

            var result_of_this_method = global::AldaRix.GameLogic.BagCangKuManager.GetOpenedNumByType(@bagType);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Takes a list and returns an object. The list's entry is freed first, then PushObject
        /// reuses that same slot for the result.
        /// </summary>
        static StackObject* SplitGoodsData_14(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Collections.Generic.List<global::Server.Data.GoodsData> @goodsList = (System.Collections.Generic.List<global::Server.Data.GoodsData>)typeof(System.Collections.Generic.List<global::Server.Data.GoodsData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameLogic.BagCangKuManager.SplitGoodsData(@goodsList);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }




        /// <summary>
        /// The Int64 argument is read through ToObject and CheckCLRTypes rather than from Value,
        /// the 32-bit field the Int32 handlers above read directly. The slot is then freed like an
        /// object slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetGoodsDataInCangKuByDBID_6(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            long @id = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The lookup result, whatever object it is, is pushed with PushObject over the id
            // slot.
            var result_of_this_method = global::AldaRix.GameLogic.BagCangKuManager.GetGoodsDataInCangKuByDBID(@id);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This handler reads its Int32 through the general ToObject path instead of reading Value
        /// inline, then frees the slot before pushing the result.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetGridOpenedTimeByType_15(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @type = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The result is pushed as an object via PushObject, so it goes into __mStack rather
            // than being written inline.
            var result_of_this_method = global::AldaRix.GameLogic.BagCangKuManager.GetGridOpenedTimeByType(@type);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same shape as GetGridOpenedTimeByType_15: one Int32 read through ToObject, slot freed,
        /// result pushed as an object.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetGridOnlineTimeByType_16(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @type = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameLogic.BagCangKuManager.GetGridOnlineTimeByType(@type);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
