/*
 * Lets ILRuntime script code call thirteen methods of Server.Data.ShopItemData and read or write
 * eight of its fields through static handlers instead of reflection at call time. Register looks
 * each member up once by name and exact signature and hands the interpreter the matching handler.
 * Each method handler takes the receiver and any int argument off the interpreter stack, calls the
 * real method, and writes any return value into the slot the receiver held. Each field gets four
 * handlers: a boxed getter and setter working through object, plus a copy and an assign that move
 * the value to or from a StackObject slot directly.
 */
using System.Collections.Generic;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Static holder for the registration routine and every handler it installs; it keeps no state
    /// of its own, so all data passes through the interpreter stack or through the object argument
    /// each field handler receives.
    /// </summary>
    unsafe internal class Server_Data_ShopItemData_Binding
    {
        /// <summary>
        /// Looks up each method by exact name and parameter types, then each field by name, and
        /// pairs every member with the handler defined below. The registrations are made on app, so
        /// they take effect for script code run by that AppDomain.
        /// </summary>
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookup to members declared on ShopItemData itself, so a method
            // or field inherited from a base class would not be found; Instance and Static
            // together with Public cover public members of either kind, and non-public members are
            // excluded.
            System.Reflection.BindingFlags BindingFlagsAll = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            System.Reflection.MethodBase method;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            // Every lookup below uses this one Type, and every handler casts its receiver to the
            // same type.
            System.Type type = typeof(Server.Data.ShopItemData);
            // An empty argument-type array selects the parameterless overload of the named method;
            // args is rebuilt before each lookup so every GetMethod call matches exactly the
            // signature its handler's stack arithmetic expects.
            args = new System.Type[] { };
            method = type.GetMethod("GetLimitBuyNum", BindingFlagsAll, null, args, null);
            // GetLimitBuyNum_0 assumes this exact shape: one stack slot for the receiver and none
            // for arguments.
            app.RegisterCLRMethodRedirection(method, GetLimitBuyNum_0);
            args = new System.Type[] { };
            method = type.GetMethod("GetAvailableCount", BindingFlagsAll, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetAvailableCount_1);
            args = new System.Type[] { };
            method = type.GetMethod("GetLimitBuyType", BindingFlagsAll, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetLimitBuyType_2);
            args = new System.Type[] { };
            method = type.GetMethod("SetNoLimit", BindingFlagsAll, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetNoLimit_3);
            // typeof(Int32) selects the overload taking a single int; AddBuyTimes_4 reads two
            // stack slots, so changing the parameter list here without changing that handler would
            // make it misread the stack.
            args = new System.Type[] { typeof(System.Int32) };
            method = type.GetMethod("AddBuyTimes", BindingFlagsAll, null, args, null);
            app.RegisterCLRMethodRedirection(method, AddBuyTimes_4);
            args = new System.Type[] { typeof(System.Int32) };
            method = type.GetMethod("SetLifeBuyTimes", BindingFlagsAll, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetLifeBuyTimes_5);
            args = new System.Type[] { };
            method = type.GetMethod("GetLimitText", BindingFlagsAll, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetLimitText_6);
            args = new System.Type[] { };
            method = type.GetMethod("IsDiscount", BindingFlagsAll, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsDiscount_7);
            args = new System.Type[] { };
            method = type.GetMethod("GetSpecialLabelPath", BindingFlagsAll, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetSpecialLabelPath_8);
            args = new System.Type[] { };
            method = type.GetMethod("ShowSpecialText", BindingFlagsAll, null, args, null);
            app.RegisterCLRMethodRedirection(method, ShowSpecialText_9);
            args = new System.Type[] { };
            method = type.GetMethod("GetSpecialLabBG", BindingFlagsAll, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetSpecialLabBG_10);
            args = new System.Type[] { };
            method = type.GetMethod("GetSpecialText", BindingFlagsAll, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetSpecialText_11);
            args = new System.Type[] { typeof(System.Int32) };
            method = type.GetMethod("SetFashion3dAwake", BindingFlagsAll, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetFashion3dAwake_12);


            // Fields use the same flags, so only public fields declared on ShopItemData match; the
            // numeric suffix on each handler name ties together the four handlers of one field, _0
            // for goodsInfo here.
            field = type.GetField("goodsInfo", BindingFlagsAll);
            app.RegisterCLRFieldGetter(field, get_goodsInfo_0);
            app.RegisterCLRFieldSetter(field, set_goodsInfo_0);
            // This pair works on interpreter stack slots directly, while the getter and setter
            // registered just above pass the value boxed as object.
            app.RegisterCLRFieldBinding(field, CopyToStack_goodsInfo_0, AssignFromStack_goodsInfo_0);
            field = type.GetField("LifeBuyTimes", BindingFlagsAll);
            app.RegisterCLRFieldGetter(field, get_LifeBuyTimes_1);
            app.RegisterCLRFieldSetter(field, set_LifeBuyTimes_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_LifeBuyTimes_1, AssignFromStack_LifeBuyTimes_1);
            field = type.GetField("SalesID", BindingFlagsAll);
            app.RegisterCLRFieldGetter(field, get_SalesID_2);
            app.RegisterCLRFieldSetter(field, set_SalesID_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_SalesID_2, AssignFromStack_SalesID_2);
            field = type.GetField("Fashion3dAwake", BindingFlagsAll);
            app.RegisterCLRFieldGetter(field, get_Fashion3dAwake_3);
            app.RegisterCLRFieldSetter(field, set_Fashion3dAwake_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_Fashion3dAwake_3, AssignFromStack_Fashion3dAwake_3);
            field = type.GetField("PlacesID", BindingFlagsAll);
            app.RegisterCLRFieldGetter(field, get_PlacesID_4);
            app.RegisterCLRFieldSetter(field, set_PlacesID_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_PlacesID_4, AssignFromStack_PlacesID_4);
            field = type.GetField("FenYeID", BindingFlagsAll);
            app.RegisterCLRFieldGetter(field, get_FenYeID_5);
            app.RegisterCLRFieldSetter(field, set_FenYeID_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_FenYeID_5, AssignFromStack_FenYeID_5);
            field = type.GetField("mChildList", BindingFlagsAll);
            app.RegisterCLRFieldGetter(field, get_mChildList_6);
            app.RegisterCLRFieldSetter(field, set_mChildList_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_mChildList_6, AssignFromStack_mChildList_6);
            field = type.GetField("TabID", BindingFlagsAll);
            app.RegisterCLRFieldGetter(field, get_TabID_7);
            app.RegisterCLRFieldSetter(field, set_TabID_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_TabID_7, AssignFromStack_TabID_7);
        }


        /// <summary>
        /// Redirection for a parameterless method returning int. __esp points one past the topmost
        /// pushed value, so with only the receiver pushed it sits at __esp - 1.
        /// </summary>
        internal static unsafe ILRuntime.Runtime.Stack.StackObject* GetLimitBuyNum_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // The result overwrites the receiver's slot: one slot consumed, one produced, so the
            // stack depth seen by the caller is unchanged.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // ToObject reads the object the slot refers to through __mStack and CheckCLRTypes
            // adapts it to ShopItemData before the cast; a value of another type makes the cast
            // throw, and a null receiver passes the cast but throws NullReferenceException at the
            // call below.
            Server.Data.ShopItemData instance_of_this_method = (Server.Data.ShopItemData)typeof(Server.Data.ShopItemData).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is released before the call because it is about to be reused for the
            // result; the local variable still holds the receiver.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetLimitBuyNum();

            // An int result is stored inline in the slot as an Integer rather than kept in
            // __mStack.
            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Returning __ret + 1 reports one pushed value; returning __ret alone would drop the
            // result.
            return __ret + 1;
        }

        /// <summary>
        /// Same layout as GetLimitBuyNum_0: receiver at __esp - 1, int result written inline into
        /// that slot and the pointer advanced past it.
        /// </summary>
        internal static unsafe ILRuntime.Runtime.Stack.StackObject* GetAvailableCount_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            Server.Data.ShopItemData instance_of_this_method = (Server.Data.ShopItemData)typeof(Server.Data.ShopItemData).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetAvailableCount();

            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }



        /// <summary>
        /// Parameterless call whose result goes through PushObject instead of being written inline,
        /// unlike the int-returning handlers above.
        /// </summary>
        internal static unsafe ILRuntime.Runtime.Stack.StackObject* GetLimitBuyType_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            Server.Data.ShopItemData instance_of_this_method = (Server.Data.ShopItemData)typeof(Server.Data.ShopItemData).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetLimitBuyType();

            // PushObject stores the result at __ret, using __mStack for the object, and returns
            // the pointer just past it, so the net effect is again one slot in and one out.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Void method with no arguments: it consumes the receiver slot and pushes nothing.
        /// </summary>
        internal static unsafe ILRuntime.Runtime.Stack.StackObject* SetNoLimit_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            Server.Data.ShopItemData instance_of_this_method = (Server.Data.ShopItemData)typeof(Server.Data.ShopItemData).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetNoLimit();

            // __ret equals __esp - 1, so the stack ends one slot lower than on entry, which is how
            // a void call that consumed its receiver is reported.
            return __ret;
        }

        /// <summary>
        /// Redirection for a void method taking one int. The receiver is pushed first and the
        /// argument last, so num sits at __esp - 1 and the receiver at __esp - 2.
        /// </summary>
        internal static unsafe ILRuntime.Runtime.Stack.StackObject* AddBuyTimes_4(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Two slots are consumed, receiver plus argument; __ret marks the lower of them, where
            // the stack top ends after the call.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The int is read straight from the slot's Value; it has no entry in __mStack, so only
            // the receiver slot is freed below.
            System.Int32 @num = ptr_of_this_method->Value;

            // Slots are read from the top downward, so the receiver comes second.
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            Server.Data.ShopItemData instance_of_this_method = (Server.Data.ShopItemData)typeof(Server.Data.ShopItemData).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // num is passed on as is, with no range check in this handler; a script call
            // item.AddBuyTimes(3) arrives with 3 at __esp - 1.
            instance_of_this_method.AddBuyTimes(@num);

            // Nothing is pushed: the stack ends two slots lower, at the receiver's former
            // position.
            return __ret;
        }

        /// <summary>
        /// Same two-slot layout as AddBuyTimes_4: the int at __esp - 1 goes to SetLifeBuyTimes and
        /// the receiver at __esp - 2 is the only slot freed.
        /// </summary>
        internal static unsafe ILRuntime.Runtime.Stack.StackObject* SetLifeBuyTimes_5(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.Int32 @num = ptr_of_this_method->Value;

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            Server.Data.ShopItemData instance_of_this_method = (Server.Data.ShopItemData)typeof(Server.Data.ShopItemData).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetLifeBuyTimes(@num);

            return __ret;
        }

        /// <summary>
        /// Parameterless call whose result is handed to PushObject in the receiver's slot, the same
        /// shape as GetLimitBuyType_2.
        /// </summary>
        internal static unsafe ILRuntime.Runtime.Stack.StackObject* GetLimitText_6(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            Server.Data.ShopItemData instance_of_this_method = (Server.Data.ShopItemData)typeof(Server.Data.ShopItemData).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetLimitText();

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Parameterless method with a bool result, stored in the receiver's slot.
        /// </summary>
        internal static unsafe ILRuntime.Runtime.Stack.StackObject* IsDiscount_7(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        { 
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            Server.Data.ShopItemData instance_of_this_method = (Server.Data.ShopItemData)typeof(Server.Data.ShopItemData).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsDiscount();

            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            // The bool is stored in an Integer slot: true becomes 1 and false becomes 0.
            __ret->Value = result_of_this_method == true ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Returns the result of GetSpecialLabelPath through PushObject in the receiver's slot; the
        /// stack layout matches GetLimitText_6.
        /// </summary>
        internal static unsafe ILRuntime.Runtime.Stack.StackObject* GetSpecialLabelPath_8(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            Server.Data.ShopItemData instance_of_this_method = (Server.Data.ShopItemData)typeof(Server.Data.ShopItemData).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetSpecialLabelPath();

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Bool-returning counterpart of IsDiscount_7: the result replaces the receiver as Integer
        /// 1 or 0.
        /// </summary>
        internal static unsafe ILRuntime.Runtime.Stack.StackObject* ShowSpecialText_9(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            Server.Data.ShopItemData instance_of_this_method = (Server.Data.ShopItemData)typeof(Server.Data.ShopItemData).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.ShowSpecialText();

            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method == true ? 1 : 0;
            // Advancing past the written slot reports one pushed value, as in the other
            // value-returning handlers.
            return __ret + 1;
        }

        /// <summary>
        /// Same object-returning shape as GetSpecialLabelPath_8, calling GetSpecialLabBG.
        /// </summary>
        internal static unsafe ILRuntime.Runtime.Stack.StackObject* GetSpecialLabBG_10(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            Server.Data.ShopItemData instance_of_this_method = (Server.Data.ShopItemData)typeof(Server.Data.ShopItemData).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetSpecialLabBG();

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same object-returning shape, calling GetSpecialText.
        /// </summary>
        internal static unsafe ILRuntime.Runtime.Stack.StackObject* GetSpecialText_11(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            Server.Data.ShopItemData instance_of_this_method = (Server.Data.ShopItemData)typeof(Server.Data.ShopItemData).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetSpecialText();

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Void method taking one int, laid out like AddBuyTimes_4: awake at __esp - 1, receiver at
        /// __esp - 2.
        /// </summary>
        internal static unsafe ILRuntime.Runtime.Stack.StackObject* SetFashion3dAwake_12(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Both slots are consumed and nothing is pushed, so __ret is also the final stack top.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.Int32 awake = ptr_of_this_method->Value;

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            Server.Data.ShopItemData instance_of_this_method = (Server.Data.ShopItemData)typeof(Server.Data.ShopItemData).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The value reaches SetFashion3dAwake unchanged; the Fashion3dAwake field registered
            // in Register can also be written directly through its setter and assign handlers
            // without going through this method.
            instance_of_this_method.SetFashion3dAwake(awake);

            return __ret;
        }

        /// <summary>
        /// Boxed getter for goodsInfo: o is the receiver as object, and the cast throws if it is
        /// not a ShopItemData.
        /// </summary>
        static object get_goodsInfo_0(ref object o)
        {
            return ((Server.Data.ShopItemData)o).goodsInfo;
        }

        /// <summary>
        /// Stack-level read of goodsInfo: the value is pushed at __ret through PushObject and the
        /// pointer past it is returned, so one slot is produced.
        /// </summary>
        static StackObject* CopyToStack_goodsInfo_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.ShopItemData)o).goodsInfo;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// v is cast straight to ShopGoodsInfo with no CheckCLRTypes step, so it must already be of
        /// that type.
        /// </summary>
        static void set_goodsInfo_0(ref object o, object v)
        {
            ((Server.Data.ShopItemData)o).goodsInfo = (Server.Data.ShopGoodsInfo)v;
        }

        /// <summary>
        /// Stack-level write of goodsInfo: reads the value from the slot at ptr_of_this_method,
        /// adapts it through CheckCLRTypes and stores it on o.
        /// </summary>
        static StackObject* AssignFromStack_goodsInfo_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            Server.Data.ShopGoodsInfo v = (Server.Data.ShopGoodsInfo)typeof(Server.Data.ShopGoodsInfo).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.ShopItemData)o).goodsInfo = v;
            // The same pointer is returned; this handler frees nothing and moves no slots.
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for LifeBuyTimes; the int is boxed when returned as object.
        /// </summary>
        static object get_LifeBuyTimes_1(ref object o)
        {
            return ((Server.Data.ShopItemData)o).LifeBuyTimes;
        }

        /// <summary>
        /// Pushes LifeBuyTimes inline as an Integer slot rather than through __mStack.
        /// </summary>
        static StackObject* CopyToStack_LifeBuyTimes_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.ShopItemData)o).LifeBuyTimes;
            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // One slot written, so the returned pointer is one past __ret.
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing with (System.Int32) needs v to be a boxed int exactly; a boxed long or short
        /// throws InvalidCastException.
        /// </summary>
        static void set_LifeBuyTimes_1(ref object o, object v)
        {
            ((Server.Data.ShopItemData)o).LifeBuyTimes = (System.Int32)v;
        }

        /// <summary>
        /// Reads the int straight from the slot's Value and writes it to LifeBuyTimes; an inline
        /// int needs no object lookup or CheckCLRTypes.
        /// </summary>
        static StackObject* AssignFromStack_LifeBuyTimes_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v = ptr_of_this_method->Value;
            ((Server.Data.ShopItemData)o).LifeBuyTimes = v;
            // Returned unchanged, as in the goodsInfo assign handler.
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for SalesID, same shape as get_LifeBuyTimes_1.
        /// </summary>
        static object get_SalesID_2(ref object o)
        {
            return ((Server.Data.ShopItemData)o).SalesID;
        }

        /// <summary>
        /// Writes SalesID inline as an Integer and reports one slot produced.
        /// </summary>
        static StackObject* CopyToStack_SalesID_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.ShopItemData)o).SalesID;
            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes v as int; any other boxed type throws InvalidCastException.
        /// </summary>
        static void set_SalesID_2(ref object o, object v)
        {
            ((Server.Data.ShopItemData)o).SalesID = (System.Int32)v;
        }

        /// <summary>
        /// Copies the slot's int into SalesID and returns the slot pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_SalesID_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v = ptr_of_this_method->Value;
            ((Server.Data.ShopItemData)o).SalesID = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for Fashion3dAwake, returning the int boxed as object.
        /// </summary>
        static object get_Fashion3dAwake_3(ref object o)
        {
            return ((Server.Data.ShopItemData)o).Fashion3dAwake;
        }

        /// <summary>
        /// Writes Fashion3dAwake inline as an Integer and reports one slot produced.
        /// </summary>
        static StackObject* CopyToStack_Fashion3dAwake_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.ShopItemData)o).Fashion3dAwake;
            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Writes the field directly, so SetFashion3dAwake is not called on this path.
        /// </summary>
        static void set_Fashion3dAwake_3(ref object o, object v)
        {
            ((Server.Data.ShopItemData)o).Fashion3dAwake = (System.Int32)v;
        }

        /// <summary>
        /// Copies the slot's int into Fashion3dAwake and returns the slot pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_Fashion3dAwake_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v = ptr_of_this_method->Value;
            ((Server.Data.ShopItemData)o).Fashion3dAwake = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for PlacesID, returning the int boxed as object.
        /// </summary>
        static object get_PlacesID_4(ref object o)
        {
            return ((Server.Data.ShopItemData)o).PlacesID;
        }

        /// <summary>
        /// Writes PlacesID inline as an Integer and reports one slot produced.
        /// </summary>
        static StackObject* CopyToStack_PlacesID_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.ShopItemData)o).PlacesID;
            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes v as int; any other boxed type throws InvalidCastException.
        /// </summary>
        static void set_PlacesID_4(ref object o, object v)
        {
            ((Server.Data.ShopItemData)o).PlacesID = (System.Int32)v;
        }

        /// <summary>
        /// Copies the slot's int into PlacesID and returns the slot pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_PlacesID_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v = ptr_of_this_method->Value;
            ((Server.Data.ShopItemData)o).PlacesID = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for FenYeID, returning the int boxed as object.
        /// </summary>
        static object get_FenYeID_5(ref object o)
        {
            return ((Server.Data.ShopItemData)o).FenYeID;
        }

        /// <summary>
        /// Writes FenYeID inline as an Integer and reports one slot produced.
        /// </summary>
        static StackObject* CopyToStack_FenYeID_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.ShopItemData)o).FenYeID;
            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes v as int; any other boxed type throws InvalidCastException.
        /// </summary>
        static void set_FenYeID_5(ref object o, object v)
        {
            ((Server.Data.ShopItemData)o).FenYeID = (System.Int32)v;
        }

        /// <summary>
        /// Copies the slot's int into FenYeID and returns the slot pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_FenYeID_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v = ptr_of_this_method->Value;
            ((Server.Data.ShopItemData)o).FenYeID = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for mChildList; the list itself is returned, so changes made through it
        /// reach the same list the ShopItemData holds.
        /// </summary>
        static object get_mChildList_6(ref object o)
        {
            return ((Server.Data.ShopItemData)o).mChildList;
        }

        /// <summary>
        /// Pushes mChildList through PushObject, since a List&lt;ShopItemData&gt; cannot sit inline
        /// in a slot the way an int does.
        /// </summary>
        static StackObject* CopyToStack_mChildList_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.ShopItemData)o).mChildList;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Plain cast to List&lt;ShopItemData&gt;; a list of another element type, such as
        /// List&lt;object&gt;, throws because generic lists are not interchangeable by element
        /// type.
        /// </summary>
        static void set_mChildList_6(ref object o, object v)
        {
            ((Server.Data.ShopItemData)o).mChildList = (System.Collections.Generic.List<Server.Data.ShopItemData>)v;
        }

        /// <summary>
        /// Stack-level write of mChildList: the object read from the slot is adapted through
        /// CheckCLRTypes for List&lt;ShopItemData&gt; before the cast, and the slot pointer is
        /// returned unchanged.
        /// </summary>
        static StackObject* AssignFromStack_mChildList_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<Server.Data.ShopItemData> v = (System.Collections.Generic.List<Server.Data.ShopItemData>)typeof(System.Collections.Generic.List<Server.Data.ShopItemData>).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.ShopItemData)o).mChildList = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for TabID, returning the int boxed as object.
        /// </summary>
        static object get_TabID_7(ref object o)
        {
            return ((Server.Data.ShopItemData)o).TabID;
        }

        /// <summary>
        /// Writes TabID inline as an Integer and reports one slot produced.
        /// </summary>
        static StackObject* CopyToStack_TabID_7(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.ShopItemData)o).TabID;
            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes v as int; any other boxed type throws InvalidCastException.
        /// </summary>
        static void set_TabID_7(ref object o, object v)
        {
            ((Server.Data.ShopItemData)o).TabID = (System.Int32)v;
        }

        /// <summary>
        /// Copies the slot's int into TabID and returns the slot pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_TabID_7(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v = ptr_of_this_method->Value;
            ((Server.Data.ShopItemData)o).TabID = v;
            return ptr_of_this_method;
        }
    }
}
