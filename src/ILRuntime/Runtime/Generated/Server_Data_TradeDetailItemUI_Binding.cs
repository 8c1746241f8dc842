/*
 * Registers fast access paths so that scripts run by the ILRuntime interpreter can use
 * Server.Data.TradeDetailItemUI directly. Register finds the PubliRemainSec accessor pair, nine
 * public fields and the parameterless constructor by reflection, then hands each to the AppDomain
 * together with a static handler from this class. Method redirections work on the interpreter's
 * evaluation stack: they read their arguments from slots below __esp and write any result into the
 * lowest consumed slot. Each field gets a boxed getter and setter plus a
 * CopyToStack/AssignFromStack pair that moves the value between the field and one stack slot.
 * Register must run on the AppDomain before scripts touch this type, or none of these handlers are
 * used.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds only static handlers; it is unsafe because the handlers read and write StackObject
    /// slots through raw pointers.
    /// </summary>
    unsafe class Server_Data_TradeDetailItemUI_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly with Public limits every lookup below to public members declared on
            // TradeDetailItemUI itself, so a member inherited from a base type would not be found
            // by these calls.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.TradeDetailItemUI);
            // An empty argument list selects the parameterless getter of PubliRemainSec.
            args = new Type[]{};
            method = type.GetMethod("get_PubliRemainSec", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_PubliRemainSec_0);

            // The setter is looked up by its single Int32 parameter, matching the integer that
            // get_PubliRemainSec_0 writes back.
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("set_PubliRemainSec", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_PubliRemainSec_1);


            // Each field gets four handlers: a boxed getter and setter working on object values,
            // and a CopyToStack/AssignFromStack pair working on stack slots; the numeric suffix
            // ties the handlers to the field's position in this list.
            field = type.GetField("MoneyType", flag);
            app.RegisterCLRFieldGetter(field, get_MoneyType_0);
            app.RegisterCLRFieldSetter(field, set_MoneyType_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_MoneyType_0, AssignFromStack_MoneyType_0);
            // GoodsID, Count, Price and PreBuyNum below are Int32 fields and use the same integer
            // slot handling as MoneyType.
            field = type.GetField("GoodsID", flag);
            app.RegisterCLRFieldGetter(field, get_GoodsID_1);
            app.RegisterCLRFieldSetter(field, set_GoodsID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_GoodsID_1, AssignFromStack_GoodsID_1);
            field = type.GetField("Count", flag);
            app.RegisterCLRFieldGetter(field, get_Count_2);
            app.RegisterCLRFieldSetter(field, set_Count_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_Count_2, AssignFromStack_Count_2);
            // IsYeQian is Boolean and is stored on the stack as the integer 1 or 0.
            field = type.GetField("IsYeQian", flag);
            app.RegisterCLRFieldGetter(field, get_IsYeQian_3);
            app.RegisterCLRFieldSetter(field, set_IsYeQian_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsYeQian_3, AssignFromStack_IsYeQian_3);
            field = type.GetField("Price", flag);
            app.RegisterCLRFieldGetter(field, get_Price_4);
            app.RegisterCLRFieldSetter(field, set_Price_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_Price_4, AssignFromStack_Price_4);
            // Goods is the only reference-typed field registered here, so its stack handlers go
            // through the managed object list instead of the slot's Value.
            field = type.GetField("Goods", flag);
            app.RegisterCLRFieldGetter(field, get_Goods_5);
            app.RegisterCLRFieldSetter(field, set_Goods_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_Goods_5, AssignFromStack_Goods_5);
            field = type.GetField("IsPreBuy", flag);
            app.RegisterCLRFieldGetter(field, get_IsPreBuy_6);
            app.RegisterCLRFieldSetter(field, set_IsPreBuy_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsPreBuy_6, AssignFromStack_IsPreBuy_6);
            field = type.GetField("PreBuyNum", flag);
            app.RegisterCLRFieldGetter(field, get_PreBuyNum_7);
            app.RegisterCLRFieldSetter(field, set_PreBuyNum_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_PreBuyNum_7, AssignFromStack_PreBuyNum_7);
            field = type.GetField("IsCollect", flag);
            app.RegisterCLRFieldGetter(field, get_IsCollect_8);
            app.RegisterCLRFieldSetter(field, set_IsCollect_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsCollect_8, AssignFromStack_IsCollect_8);

            args = new Type[]{};
            // Finds the public parameterless constructor so that new TradeDetailItemUI() in script
            // code is served by Ctor_0.
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        /// <summary>
        /// The stack holds one argument, the instance, at __esp - 1, and the result overwrites that
        /// same slot. For example, with __esp at slot 5 the instance sits in slot 4, the int goes
        /// into slot 4 and slot 5 is returned, so one argument is consumed and one result pushed.
        /// </summary>
        static unsafe StackObject* get_PubliRemainSec_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject turns the slot into an object, reading from __mStack for reference entries;
            // CheckCLRTypes converts it to its CLR form before the cast, which throws if the value
            // is not a TradeDetailItemUI.
            Server.Data.TradeDetailItemUI instance_of_this_method = (Server.Data.TradeDetailItemUI)typeof(Server.Data.TradeDetailItemUI).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance slot is freed before the result is written, because __ret points at the
            // same slot and would otherwise overwrite an entry still holding an object.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.PubliRemainSec;

            // An int result is returned as an Integer tag with the raw number in Value; no managed
            // object is involved.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The stack holds the instance at __esp - 2 and the new value at __esp - 1. The value is
        /// read first, then the instance, and __esp - 2 is returned, so both arguments are consumed
        /// and nothing is pushed; with __esp at 7 the call returns slot 5.
        /// </summary>
        static unsafe StackObject* set_PubliRemainSec_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The number is read straight from Value with no check of the slot's type tag.
            System.Int32 @value = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            Server.Data.TradeDetailItemUI instance_of_this_method = (Server.Data.TradeDetailItemUI)typeof(Server.Data.TradeDetailItemUI).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.PubliRemainSec = value;

            return __ret;
        }


        /// <summary>
        /// Boxed getter used when the field is read as an object; o must hold a TradeDetailItemUI
        /// or the cast throws.
        /// </summary>
        static object get_MoneyType_0(ref object o)
        {
            return ((Server.Data.TradeDetailItemUI)o).MoneyType;
        }
        /// <summary>
        /// Writes the field into the slot at __ret and returns the next free slot, growing the
        /// stack by one.
        /// </summary>
        static unsafe StackObject* CopyToStack_MoneyType_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.TradeDetailItemUI)o).MoneyType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// The unboxing cast accepts only a boxed Int32; a boxed value of any other numeric type
        /// throws InvalidCastException.
        /// </summary>
        static void set_MoneyType_0(ref object o, object v)
        {
            ((Server.Data.TradeDetailItemUI)o).MoneyType = (System.Int32)v;
        }
        /// <summary>
        /// Reads the slot's Value into the field; the pointer is returned unchanged and the slot is
        /// not freed here.
        /// </summary>
        static unsafe StackObject* AssignFromStack_MoneyType_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @MoneyType = ptr_of_this_method->Value;
            ((Server.Data.TradeDetailItemUI)o).MoneyType = MoneyType;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Same int handling as MoneyType, applied to GoodsID.
        /// </summary>
        static object get_GoodsID_1(ref object o)
        {
            return ((Server.Data.TradeDetailItemUI)o).GoodsID;
        }
        static unsafe StackObject* CopyToStack_GoodsID_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.TradeDetailItemUI)o).GoodsID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_GoodsID_1(ref object o, object v)
        {
            ((Server.Data.TradeDetailItemUI)o).GoodsID = (System.Int32)v;
        }
        static unsafe StackObject* AssignFromStack_GoodsID_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @GoodsID = ptr_of_this_method->Value;
            ((Server.Data.TradeDetailItemUI)o).GoodsID = GoodsID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Same int handling as MoneyType, applied to Count.
        /// </summary>
        static object get_Count_2(ref object o)
        {
            return ((Server.Data.TradeDetailItemUI)o).Count;
        }
        static unsafe StackObject* CopyToStack_Count_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.TradeDetailItemUI)o).Count;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_Count_2(ref object o, object v)
        {
            ((Server.Data.TradeDetailItemUI)o).Count = (System.Int32)v;
        }
        static unsafe StackObject* AssignFromStack_Count_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Count = ptr_of_this_method->Value;
            ((Server.Data.TradeDetailItemUI)o).Count = Count;
            return ptr_of_this_method;
        }

        static object get_IsYeQian_3(ref object o)
        {
            return ((Server.Data.TradeDetailItemUI)o).IsYeQian;
        }
        static unsafe StackObject* CopyToStack_IsYeQian_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.TradeDetailItemUI)o).IsYeQian;
            __ret->ObjectType = ObjectTypes.Integer;
            // True is written as 1 and false as 0, the encoding the AssignFromStack handler reads
            // back.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        /// <summary>
        /// The unboxing cast requires a boxed Boolean; passing a boxed 0 or 1 throws.
        /// </summary>
        static void set_IsYeQian_3(ref object o, object v)
        {
            ((Server.Data.TradeDetailItemUI)o).IsYeQian = (System.Boolean)v;
        }
        static unsafe StackObject* AssignFromStack_IsYeQian_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a Value of exactly 1 reads as true; any other number, such as 2, reads as
            // false.
            System.Boolean @IsYeQian = ptr_of_this_method->Value == 1;
            ((Server.Data.TradeDetailItemUI)o).IsYeQian = IsYeQian;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Same int handling as MoneyType, applied to Price.
        /// </summary>
        static object get_Price_4(ref object o)
        {
            return ((Server.Data.TradeDetailItemUI)o).Price;
        }
        static unsafe StackObject* CopyToStack_Price_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.TradeDetailItemUI)o).Price;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_Price_4(ref object o, object v)
        {
            ((Server.Data.TradeDetailItemUI)o).Price = (System.Int32)v;
        }
        static unsafe StackObject* AssignFromStack_Price_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Price = ptr_of_this_method->Value;
            ((Server.Data.TradeDetailItemUI)o).Price = Price;
            return ptr_of_this_method;
        }

        static object get_Goods_5(ref object o)
        {
            return ((Server.Data.TradeDetailItemUI)o).Goods;
        }
        static unsafe StackObject* CopyToStack_Goods_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // A value wrapped in a CrossBindingAdaptorType is unwrapped to its ILInstance before
            // being pushed, so script code gets back its own object instead of the adaptor.
            var result_of_this_method = ((Server.Data.TradeDetailItemUI)o).Goods;
            object obj_result_of_this_method = result_of_this_method;
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            // Any other value is pushed as an object reference through the managed object list.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_Goods_5(ref object o, object v)
        {
            ((Server.Data.TradeDetailItemUI)o).Goods = (Server.Data.GoodsData)v;
        }
        static unsafe StackObject* AssignFromStack_Goods_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The reverse of CopyToStack_Goods_5: the slot is resolved to an object and converted
            // by CheckCLRTypes to its CLR form before the cast to GoodsData.
            Server.Data.GoodsData @Goods = (Server.Data.GoodsData)typeof(Server.Data.GoodsData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.TradeDetailItemUI)o).Goods = Goods;
            return ptr_of_this_method;
        }

        static object get_IsPreBuy_6(ref object o)
        {
            return ((Server.Data.TradeDetailItemUI)o).IsPreBuy;
        }
        /// <summary>
        /// Boolean handling as for IsYeQian: the flag is pushed as 1 or 0.
        /// </summary>
        static unsafe StackObject* CopyToStack_IsPreBuy_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.TradeDetailItemUI)o).IsPreBuy;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        static void set_IsPreBuy_6(ref object o, object v)
        {
            ((Server.Data.TradeDetailItemUI)o).IsPreBuy = (System.Boolean)v;
        }
        static unsafe StackObject* AssignFromStack_IsPreBuy_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // As with IsYeQian, only a slot value of exactly 1 sets IsPreBuy to true.
            System.Boolean @IsPreBuy = ptr_of_this_method->Value == 1;
            ((Server.Data.TradeDetailItemUI)o).IsPreBuy = IsPreBuy;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Same int handling as MoneyType, applied to PreBuyNum.
        /// </summary>
        static object get_PreBuyNum_7(ref object o)
        {
            return ((Server.Data.TradeDetailItemUI)o).PreBuyNum;
        }
        static unsafe StackObject* CopyToStack_PreBuyNum_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.TradeDetailItemUI)o).PreBuyNum;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_PreBuyNum_7(ref object o, object v)
        {
            ((Server.Data.TradeDetailItemUI)o).PreBuyNum = (System.Int32)v;
        }
        static unsafe StackObject* AssignFromStack_PreBuyNum_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @PreBuyNum = ptr_of_this_method->Value;
            ((Server.Data.TradeDetailItemUI)o).PreBuyNum = PreBuyNum;
            return ptr_of_this_method;
        }

        static object get_IsCollect_8(ref object o)
        {
            return ((Server.Data.TradeDetailItemUI)o).IsCollect;
        }
        /// <summary>
        /// Boolean handling as for IsYeQian, applied to IsCollect.
        /// </summary>
        static unsafe StackObject* CopyToStack_IsCollect_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.TradeDetailItemUI)o).IsCollect;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        static void set_IsCollect_8(ref object o, object v)
        {
            ((Server.Data.TradeDetailItemUI)o).IsCollect = (System.Boolean)v;
        }
        static unsafe StackObject* AssignFromStack_IsCollect_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a slot value of exactly 1 sets IsCollect to true.
            System.Boolean @IsCollect = ptr_of_this_method->Value == 1;
            ((Server.Data.TradeDetailItemUI)o).IsCollect = IsCollect;
            return ptr_of_this_method;
        }


        /// <summary>
        /// The constructor takes no arguments, so __ret is __esp itself; the new object is pushed
        /// there and the stack grows by one slot.
        /// </summary>
        static unsafe StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            var result_of_this_method = new Server.Data.TradeDetailItemUI();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
