/*
 * Lets scripts running in the ILRuntime interpreter call members of AldaRix.GameLogic.GoodTipView
 * through fixed stubs instead of reflection. Register looks up nine methods and four fields by
 * name and exact signature, and hands the AppDomain a static handler for each. Each method stub
 * reads the target instance and its arguments from the interpreter's evaluation stack, calls the
 * real method, and returns the stack pointer where the interpreter resumes. Each field gets four
 * handlers: a plain object getter and setter, and a pair that copies the value to the stack or
 * assigns it from the stack. Register has to run on the AppDomain before these handlers can take
 * effect.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Marked unsafe because every stub works with raw StackObject pointers into the interpreter's
    /// stack. The class keeps no state of its own.
    /// </summary>
    unsafe class AldaRix_GameLogic_GoodTipView_Binding
    {
        /// <summary>
        /// Each method lookup passes its exact parameter types, so an overload with a different
        /// signature is not bound. The zero-parameter methods pass an empty Type array, not null,
        /// so GetMethod matches only the overload that takes no arguments.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly means members that GoodTipView only inherits are not found. Instance
            // and Static together with Public cover both the instance methods and the static field
            // OverrideGoodsTipsButtonAction.
            BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            // One args array is reassigned before each lookup, so each GetMethod call sees only
            // the types set just above it.
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.GoodTipView);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("SetTMButton_CloseVisible", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetTMButton_CloseVisible_0);
            args = new Type[]{};
            method = type.GetMethod("ClearPreviewData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ClearPreviewData_1);
            args = new Type[]{};
            method = type.GetMethod("HideMenuBtn", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, HideMenuBtn_2);
            args = new Type[]{};
            method = type.GetMethod("WhetherHasSideBtns", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, WhetherHasSideBtns_3);
            args = new Type[]{typeof(System.Int32[])};
            method = type.GetMethod("SetCustomButtonArray", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetCustomButtonArray_4);
            // The types must follow Init's declared parameter order. Init_5 reads these same four
            // values back off the stack in reverse.
            args = new Type[]{typeof(Server.Data.GoodsData), typeof(GoodsOwnerTypes), typeof(AldaRix.GameFramework.UIViewID), typeof(System.Collections.Generic.List<System.Int32>)};
            method = type.GetMethod("Init", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Init_5);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("SetGoodsGetWayActive", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetGoodsGetWayActive_6);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("SetGoodsGetWayBtnVisible", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetGoodsGetWayBtnVisible_7);
            args = new Type[]{};
            method = type.GetMethod("ManualCloseUI", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ManualCloseUI_8);

            // The getter and setter take and return plain objects. The binding pair registered
            // after them works directly on stack slots.
            field = type.GetField("OverrideGoodsTipsButtonAction", flag);
            app.RegisterCLRFieldGetter(field, get_OverrideGoodsTipsButtonAction_0);
            app.RegisterCLRFieldSetter(field, set_OverrideGoodsTipsButtonAction_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_OverrideGoodsTipsButtonAction_0, AssignFromStack_OverrideGoodsTipsButtonAction_0);
            field = type.GetField("OnClickCloseAction", flag);
            app.RegisterCLRFieldGetter(field, get_OnClickCloseAction_1);
            app.RegisterCLRFieldSetter(field, set_OnClickCloseAction_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_OnClickCloseAction_1, AssignFromStack_OnClickCloseAction_1);
            // mHorizontalBoxRoott and mHorizontalBoxRoot are two separate fields, each bound on
            // its own. Both hold a PELLAREX.HorizontalBox.
            field = type.GetField("mHorizontalBoxRoott", flag);
            app.RegisterCLRFieldGetter(field, get_mHorizontalBoxRoott_2);
            app.RegisterCLRFieldSetter(field, set_mHorizontalBoxRoott_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_mHorizontalBoxRoott_2, AssignFromStack_mHorizontalBoxRoott_2);
            field = type.GetField("mHorizontalBoxRoot", flag);
            app.RegisterCLRFieldGetter(field, get_mHorizontalBoxRoot_3);
            app.RegisterCLRFieldSetter(field, set_mHorizontalBoxRoot_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_mHorizontalBoxRoot_3, AssignFromStack_mHorizontalBoxRoot_3);


        }


        /// <summary>
        /// The caller pushes the instance first and then the Boolean, so esp-1 is isshow and esp-2
        /// is the instance. __ret points at the instance slot. Returning it drops both slots and
        /// pushes nothing, which matches a void method.
        /// </summary>
        static StackObject* SetTMButton_CloseVisible_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Only a stored value of exactly 1 reads as true. A slot holding 2 would give false.
            // The Boolean slot is read in place and is not passed to Free, unlike the object slot
            // below it.
            System.Boolean @isshow = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.GoodTipView instance_of_this_method = (AldaRix.GameLogic.GoodTipView)typeof(AldaRix.GameLogic.GoodTipView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance slot is released before the call, so the stub holds the only live
            // reference while the method runs.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetTMButton_CloseVisible(@isshow);

            return __ret;
        }

        /// <summary>
        /// There is one slot, the instance, so __ret = esp-1. Returning it leaves the stack one
        /// slot lower with no value added.
        /// </summary>
        static StackObject* ClearPreviewData_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.GoodTipView instance_of_this_method = (AldaRix.GameLogic.GoodTipView)typeof(AldaRix.GameLogic.GoodTipView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ClearPreviewData();

            return __ret;
        }

        /// <summary>
        /// Same one-slot layout as ClearPreviewData_1, but it calls HideMenuBtn.
        /// </summary>
        static StackObject* HideMenuBtn_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.GoodTipView instance_of_this_method = (AldaRix.GameLogic.GoodTipView)typeof(AldaRix.GameLogic.GoodTipView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.HideMenuBtn();

            return __ret;
        }

        /// <summary>
        /// The instance slot at esp-1 is reused for the result. After the call it holds the
        /// Boolean, so the stack ends the same height it started.
        /// </summary>
        static StackObject* WhetherHasSideBtns_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.GoodTipView instance_of_this_method = (AldaRix.GameLogic.GoodTipView)typeof(AldaRix.GameLogic.GoodTipView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.WhetherHasSideBtns();

            // A Boolean goes back to the interpreter as an Integer slot. For example, a true
            // result becomes Value 1, and false becomes 0.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            // Returning __ret + 1 tells the interpreter one value now sits on the stack. Returning
            // __ret alone would make the result disappear.
            return __ret + 1;
        }

        /// <summary>
        /// The int array is an object reference, not an inline value, so its slot at esp-1 is
        /// converted and freed just like the instance slot at esp-2.
        /// </summary>
        static StackObject* SetCustomButtonArray_4(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32[] @customArray = (System.Int32[])typeof(System.Int32[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.GoodTipView instance_of_this_method = (AldaRix.GameLogic.GoodTipView)typeof(AldaRix.GameLogic.GoodTipView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetCustomButtonArray(@customArray);

            return __ret;
        }

        /// <summary>
        /// Five slots are used: the instance at esp-5, then itemData, ownerType, orgSubUIID and
        /// buttonsEvents up to esp-1. Arguments are read from the top down. __ret = esp-5 means
        /// that after this void call the stack drops back to where the instance was pushed.
        /// </summary>
        static StackObject* Init_5(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 5);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Collections.Generic.List<System.Int32> @buttonsEvents = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // Even the enum arguments here are read with StackObject.ToObject and CheckCLRTypes,
            // then freed, the same way as the reference-type arguments.
            AldaRix.GameFramework.UIViewID @orgSubUIID = (AldaRix.GameFramework.UIViewID)typeof(AldaRix.GameFramework.UIViewID).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            GoodsOwnerTypes @ownerType = (GoodsOwnerTypes)typeof(GoodsOwnerTypes).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            Server.Data.GoodsData @itemData = (Server.Data.GoodsData)typeof(Server.Data.GoodsData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The instance is read last because it sits deepest, below all four arguments.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 5);
            AldaRix.GameLogic.GoodTipView instance_of_this_method = (AldaRix.GameLogic.GoodTipView)typeof(AldaRix.GameLogic.GoodTipView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Arguments are passed back in declared order, which undoes the reverse order in which
            // they were read.
            instance_of_this_method.Init(@itemData, @ownerType, @orgSubUIID, @buttonsEvents);

            return __ret;
        }

        /// <summary>
        /// Same two-slot layout as SetTMButton_CloseVisible_0. The Boolean comes from esp-1 and the
        /// instance from esp-2.
        /// </summary>
        static StackObject* SetGoodsGetWayActive_6(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @isActive = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.GoodTipView instance_of_this_method = (AldaRix.GameLogic.GoodTipView)typeof(AldaRix.GameLogic.GoodTipView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetGoodsGetWayActive(@isActive);

            return __ret;
        }

        /// <summary>
        /// Matches SetGoodsGetWayActive_6 slot for slot but calls SetGoodsGetWayBtnVisible.
        /// </summary>
        static StackObject* SetGoodsGetWayBtnVisible_7(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @isActive = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.GoodTipView instance_of_this_method = (AldaRix.GameLogic.GoodTipView)typeof(AldaRix.GameLogic.GoodTipView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetGoodsGetWayBtnVisible(@isActive);

            return __ret;
        }

        /// <summary>
        /// One instance slot and no return value, as in ClearPreviewData_1.
        /// </summary>
        static StackObject* ManualCloseUI_8(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.GoodTipView instance_of_this_method = (AldaRix.GameLogic.GoodTipView)typeof(AldaRix.GameLogic.GoodTipView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ManualCloseUI();

            return __ret;
        }

        /// <summary>
        /// OverrideGoodsTipsButtonAction is static, so o is never read. The value comes from the
        /// type itself.
        /// </summary>
        static object get_OverrideGoodsTipsButtonAction_0(ref object o)
        {
            return AldaRix.GameLogic.GoodTipView.OverrideGoodsTipsButtonAction;
        }

        /// <summary>
        /// The delegate is pushed at __ret. The pointer PushObject hands back is where the
        /// interpreter continues.
        /// </summary>
        static StackObject* CopyToStack_OverrideGoodsTipsButtonAction_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameLogic.GoodTipView.OverrideGoodsTipsButtonAction;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        static void set_OverrideGoodsTipsButtonAction_0(ref object o, object v)
        {
            // A null value casts through and clears the static delegate. A delegate of a different
            // Func signature throws InvalidCastException here.
            AldaRix.GameLogic.GoodTipView.OverrideGoodsTipsButtonAction = (System.Func<AldaRix.GameLogic.GoodsTipsButtonVO, Server.Data.GoodsData, AldaRix.GameLogic.GoodTipView, System.Boolean>)v;
        }

        /// <summary>
        /// The static field is set from the stack slot at ptr_of_this_method. The pointer is
        /// returned unchanged, so this handler adds no slots and removes none.
        /// </summary>
        static StackObject* AssignFromStack_OverrideGoodsTipsButtonAction_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Func<AldaRix.GameLogic.GoodsTipsButtonVO, Server.Data.GoodsData, AldaRix.GameLogic.GoodTipView, System.Boolean> @OverrideGoodsTipsButtonAction = (System.Func<AldaRix.GameLogic.GoodsTipsButtonVO, Server.Data.GoodsData, AldaRix.GameLogic.GoodTipView, System.Boolean>)typeof(System.Func<AldaRix.GameLogic.GoodsTipsButtonVO, Server.Data.GoodsData, AldaRix.GameLogic.GoodTipView, System.Boolean>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            AldaRix.GameLogic.GoodTipView.OverrideGoodsTipsButtonAction = @OverrideGoodsTipsButtonAction;
            return ptr_of_this_method;
        }

        /// <summary>
        /// This is an instance field, so o must be a GoodTipView. Any other object makes the cast
        /// throw before the field is read.
        /// </summary>
        static object get_OnClickCloseAction_1(ref object o)
        {
            return ((AldaRix.GameLogic.GoodTipView)o).OnClickCloseAction;
        }

        /// <summary>
        /// Pushes the instance's OnClickCloseAction at __ret the same way the static delegate is
        /// pushed above.
        /// </summary>
        static StackObject* CopyToStack_OnClickCloseAction_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.GoodTipView)o).OnClickCloseAction;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        /// <summary>
        /// Assigning null through this setter clears OnClickCloseAction. A non-Action delegate
        /// fails at the cast.
        /// </summary>
        static void set_OnClickCloseAction_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.GoodTipView)o).OnClickCloseAction = (System.Action)v;
        }

        /// <summary>
        /// Converts the stack value to System.Action and writes it into the GoodTipView held in o.
        /// The pointer comes back unchanged.
        /// </summary>
        static StackObject* AssignFromStack_OnClickCloseAction_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Action @OnClickCloseAction = (System.Action)typeof(System.Action).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.GoodTipView)o).OnClickCloseAction = @OnClickCloseAction;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Reads mHorizontalBoxRoott from the instance passed in o. o must be a GoodTipView.
        /// </summary>
        static object get_mHorizontalBoxRoott_2(ref object o)
        {
            return ((AldaRix.GameLogic.GoodTipView)o).mHorizontalBoxRoott;
        }

        /// <summary>
        /// Pushes mHorizontalBoxRoott at __ret, the same way as the delegate fields.
        /// </summary>
        static StackObject* CopyToStack_mHorizontalBoxRoott_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.GoodTipView)o).mHorizontalBoxRoott;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        /// <summary>
        /// A value that is not a PELLAREX.HorizontalBox throws at the cast. Null is stored as is.
        /// </summary>
        static void set_mHorizontalBoxRoott_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.GoodTipView)o).mHorizontalBoxRoott = (PELLAREX.HorizontalBox)v;
        }

        /// <summary>
        /// Same conversion and unchanged return pointer as the other AssignFromStack handlers, here
        /// for mHorizontalBoxRoott.
        /// </summary>
        static StackObject* AssignFromStack_mHorizontalBoxRoott_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            PELLAREX.HorizontalBox @mHorizontalBoxRoott = (PELLAREX.HorizontalBox)typeof(PELLAREX.HorizontalBox).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.GoodTipView)o).mHorizontalBoxRoott = @mHorizontalBoxRoott;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Reads mHorizontalBoxRoot, the field without the extra t, from the GoodTipView in o.
        /// </summary>
        static object get_mHorizontalBoxRoot_3(ref object o)
        {
            return ((AldaRix.GameLogic.GoodTipView)o).mHorizontalBoxRoot;
        }

        /// <summary>
        /// Pushes mHorizontalBoxRoot at __ret and returns the pointer PushObject hands back.
        /// </summary>
        static StackObject* CopyToStack_mHorizontalBoxRoot_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.GoodTipView)o).mHorizontalBoxRoot;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        /// <summary>
        /// Casts v to PELLAREX.HorizontalBox and stores it in mHorizontalBoxRoot on the instance in
        /// o.
        /// </summary>
        static void set_mHorizontalBoxRoot_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.GoodTipView)o).mHorizontalBoxRoot = (PELLAREX.HorizontalBox)v;
        }

        static StackObject* AssignFromStack_mHorizontalBoxRoot_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The stack value is converted to PELLAREX.HorizontalBox before the assignment. A value
            // of another type fails here, not later in the view.
            PELLAREX.HorizontalBox @mHorizontalBoxRoot = (PELLAREX.HorizontalBox)typeof(PELLAREX.HorizontalBox).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.GoodTipView)o).mHorizontalBoxRoot = @mHorizontalBoxRoot;
            // Returning the pointer as given keeps the stack height unchanged for the interpreter.
            return ptr_of_this_method;
        }


    }
}
