/*
 * Lets script code running in the ILRuntime interpreter call members of the CLR type
 * AldaRix.GameFramework.UIView directly instead of through reflection. Register looks up each
 * public method, property accessor and field declared on UIView by name and exact parameter types,
 * then hands the AppDomain a static wrapper for each. Every method wrapper follows one stack
 * protocol: it reads arguments from the top slot downward, turns them into CLR values, releases
 * object slots, calls UIView, and writes any result where the lowest consumed slot sat. Each field
 * gets four wrappers: a boxed getter and setter, plus a copy-to-stack and assign-from-stack pair.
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
    /// <summary>
    /// Holds the registration entry point and one stack wrapper per bound member. The class keeps
    /// no state of its own, so each wrapper works only from the interpreter, stack pointer and
    /// object list it is handed. It is unsafe because the wrappers read and write StackObject
    /// pointers.
    /// </summary>
    unsafe class AldaRix_GameFramework_UIView_Binding
    {
        /// <summary>
        /// Must run on the AppDomain before script code calls these UIView members, because only
        /// calls made after registration are routed to the wrappers below. Each lookup pairs a
        /// member with one wrapper, and the overloads are told apart only by the exact Type array
        /// passed to GetMethod.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits every lookup to members written on UIView itself, so inherited
            // members are not bound here. Instance and Static together let one flag set find both
            // the static PreloadMainUI and the instance methods. Public excludes non-public
            // members.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            // method, field and args are reused for every lookup in turn. Each one is overwritten
            // before its next use, so the only registration result that persists is what the
            // AppDomain keeps.
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameFramework.UIView);
            // GetMethod with a Type array selects by exact signature, so this array must list
            // LoadUI's parameter types in declared order: string, bool, bool. A different order or
            // type would select another overload, or none.
            args = new Type[]{typeof(System.String), typeof(System.Boolean), typeof(System.Boolean)};
            method = type.GetMethod("LoadUI", flag, null, args, null);
            // From here on, a script call to this exact MethodBase runs LoadUI_0, which works on
            // the interpreter stack directly instead of invoking through reflection.
            app.RegisterCLRMethodRedirection(method, LoadUI_0);

            // An empty Type array selects the overload that takes no parameters. This matters for
            // CloseWindow, which also has a three-bool overload registered further down.
            args = new Type[]{};
            method = type.GetMethod("AddToViewport", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, AddToViewport_1);
            // First of two RegisterUIEvent overloads. This one takes an int event id and maps to
            // RegisterUIEvent_2. The EventType overload below maps to RegisterUIEvent_4, so the
            // wrapper suffix numbers keep the two apart.
            args = new Type[]{typeof(System.Int32), typeof(System.Action<AldaRix.GameLogic.EventObject>)};
            method = type.GetMethod("RegisterUIEvent", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, RegisterUIEvent_2);
            args = new Type[]{};
            // Parameterless CloseWindow. Its three-bool sibling is bound separately to
            // CloseWindow_23.
            method = type.GetMethod("CloseWindow", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CloseWindow_3);
            args = new Type[]{typeof(AldaRix.GameLogic.EventType), typeof(System.Action<AldaRix.GameLogic.EventObject>)};
            method = type.GetMethod("RegisterUIEvent", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, RegisterUIEvent_4);
            // LoadModel differs from LoadUI in its third parameter, which is an int rather than a
            // bool. Its wrapper therefore reads that slot as a number instead of comparing it with
            // 1.
            args = new Type[]{typeof(System.String), typeof(System.Boolean), typeof(System.Int32)};
            method = type.GetMethod("LoadModel", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, LoadModel_5);
            // ModelZoomInit takes a ZalbeRia.Vector3 and a bool. The Vector3 is fetched as an
            // object from the managed list, not as an inline number.
            args = new Type[]{typeof(ZalbeRia.Vector3), typeof(System.Boolean)};
            method = type.GetMethod("ModelZoomInit", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ModelZoomInit_6);
            // The third type is written as Action<System.Single> through the using System
            // directive. It names the same type as System.Action<System.Single>, so the lookup
            // matches a parameter declared either way.
            args = new Type[]{typeof(ZalbeRia.Transform), typeof(PELLAREX.TMImage), typeof(Action<System.Single>)};
            method = type.GetMethod("ModelDragInit", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ModelDragInit_7);
            args = new Type[]{};
            // Properties are bound through their accessor methods. C# names these get_X and set_X
            // in metadata, so GetMethod finds get_MainWindow by that name with no parameters.
            method = type.GetMethod("get_MainWindow", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_MainWindow_8);
            // int overload of RegRedDotEvent. The RedDotId overload further down is bound to
            // RegRedDotEvent_17. Both take the same callback and bool after the id.
            args = new Type[]{typeof(System.Int32), typeof(System.Action<System.Int32, AldaRix.GameLogic.RedDotItem>), typeof(System.Boolean)};
            method = type.GetMethod("RegRedDotEvent", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, RegRedDotEvent_9);
            args = new Type[]{typeof(AldaRix.GameLogic.QuadGoodsIcon)};
            method = type.GetMethod("ReleaseGoodsIcon", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ReleaseGoodsIcon_10);
            // GetUIPath is an ordinary parameterless method, not a property accessor, so it is
            // looked up by its plain name.
            args = new Type[]{};
            method = type.GetMethod("GetUIPath", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetUIPath_11);
            args = new Type[]{};
            method = type.GetMethod("get_ViewID", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_ViewID_12);
            args = new Type[]{};
            method = type.GetMethod("get_LayerType", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_LayerType_13);
            args = new Type[]{};
            method = type.GetMethod("get_Image3DInstance", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Image3DInstance_14);
            // ModelResetZoom takes a single bool. The wrapper frees only the instance slot,
            // because the bool is held inline.
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("ModelResetZoom", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ModelResetZoom_15);
            args = new Type[]{};
            method = type.GetMethod("get_IsOpend", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_IsOpend_16);
            // RedDotId overload of RegRedDotEvent. Its first argument arrives as an object and is
            // converted, unlike the int overload, which reads the id inline.
            args = new Type[]{typeof(AldaRix.GameLogic.RedDotId), typeof(System.Action<System.Int32, AldaRix.GameLogic.RedDotItem>), typeof(System.Boolean)};
            method = type.GetMethod("RegRedDotEvent", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, RegRedDotEvent_17);
            // The setter pairs with get_MainWindow above. Its single argument type, PrefabWidget,
            // must match the property type for the lookup to succeed.
            args = new Type[]{typeof(PELLAREX.PrefabWidget)};
            method = type.GetMethod("set_MainWindow", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_MainWindow_18);
            args = new Type[]{};
            method = type.GetMethod("get_IsVisible", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_IsVisible_19);
            // SetVisibility takes three bools. Its wrapper reads all three inline and frees only
            // the instance slot.
            args = new Type[]{typeof(System.Boolean), typeof(System.Boolean), typeof(System.Boolean)};
            method = type.GetMethod("SetVisibility", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetVisibility_20);
            args = new Type[]{};
            method = type.GetMethod("get_SwitchSceneIsCloseUI", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_SwitchSceneIsCloseUI_21);
            // set_IsOpend writes the property. The mIsOpend field registered below is a separate
            // member, bound through its own field accessors.
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("set_IsOpend", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_IsOpend_22);
            // Three-bool CloseWindow overload, distinct from the parameterless one by its Type
            // array alone.
            args = new Type[]{typeof(System.Boolean), typeof(System.Boolean), typeof(System.Boolean)};
            method = type.GetMethod("CloseWindow", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CloseWindow_23);
            // PreloadMainUI is static, and the Static flag lets GetMethod find it. Its wrapper
            // consumes no instance slot.
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("PreloadMainUI", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, PreloadMainUI_24);
            args = new Type[]{};
            method = type.GetMethod("OnHandleAndroidBackBtnClicked", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, OnHandleAndroidBackBtnClicked_25);
            // GetGoodsIcon is overloaded on its single parameter. This GoodsData version maps to
            // GetGoodsIcon_26 and the PrefabWidget version to GetGoodsIcon_27.
            args = new Type[]{typeof(Server.Data.GoodsData)};
            method = type.GetMethod("GetGoodsIcon", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetGoodsIcon_26);
            args = new Type[]{typeof(PELLAREX.PrefabWidget)};
            method = type.GetMethod("GetGoodsIcon", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetGoodsIcon_27);
            args = new Type[]{};
            method = type.GetMethod("get_Visibility", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Visibility_28);
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("GetGuideWidget", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetGuideWidget_29);
            args = new Type[]{};
            method = type.GetMethod("ClearGlobalPreUIViewData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ClearGlobalPreUIViewData_30);
            args = new Type[]{};
            method = type.GetMethod("UnregisterUIEvent", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, UnregisterUIEvent_31);
            // The Visibility setter takes PELLAREX.UIVisibility, the same type get_Visibility
            // returns to script code through PushObject.
            args = new Type[]{typeof(PELLAREX.UIVisibility)};
            method = type.GetMethod("set_Visibility", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_Visibility_32);
            // Frame-delay helper taking an int count and a parameterless Action. The count is read
            // inline and the callback is converted from the interpreter object.
            args = new Type[]{typeof(System.Int32), typeof(System.Action)};
            method = type.GetMethod("RegisterSimpleYieldCommandByFrames", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, RegisterSimpleYieldCommandByFrames_33);
            args = new Type[]{typeof(AldaRix.GameLogic.CloseSystemUIBtnType)};
            method = type.GetMethod("OnCloseUINotify", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, OnCloseUINotify_34);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("SetActive", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetActive_35);
            args = new Type[]{};
            method = type.GetMethod("OnUpdateTween", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, OnUpdateTween_36);

            // GetField with the same flags finds public fields declared on UIView, static or
            // instance. Each field gets a boxed getter and setter, and RegisterCLRFieldBinding
            // adds a pair that reads and writes the interpreter stack directly for field loads and
            // stores.
            field = type.GetField("mMainWindow", flag);
            app.RegisterCLRFieldGetter(field, get_mMainWindow_0);
            app.RegisterCLRFieldSetter(field, set_mMainWindow_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_mMainWindow_0, AssignFromStack_mMainWindow_0);



            // m3DModelMap is typed ZalbeRia.GameObject, as the casts in its accessors show.
            field = type.GetField("m3DModelMap", flag);
            app.RegisterCLRFieldGetter(field, get_m3DModelMap_1);
            app.RegisterCLRFieldSetter(field, set_m3DModelMap_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_m3DModelMap_1, AssignFromStack_m3DModelMap_1);



            // The PrevUIViewData field is bound like the other reference-typed fields: each of its
            // accessors casts the UIView instance first.
            field = type.GetField("mPrevUIViewData", flag);
            app.RegisterCLRFieldGetter(field, get_mPrevUIViewData_2);
            app.RegisterCLRFieldSetter(field, set_mPrevUIViewData_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_mPrevUIViewData_2, AssignFromStack_mPrevUIViewData_2);



            field = type.GetField("mUIModelPath", flag);
            app.RegisterCLRFieldGetter(field, get_mUIModelPath_3);
            app.RegisterCLRFieldSetter(field, set_mUIModelPath_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_mUIModelPath_3, AssignFromStack_mUIModelPath_3);



            // OnVisibleAction is a static field. Its four accessors read and write
            // UIView.OnVisibleAction and never use the object they are given.
            field = type.GetField("OnVisibleAction", flag);
            app.RegisterCLRFieldGetter(field, get_OnVisibleAction_4);
            app.RegisterCLRFieldSetter(field, set_OnVisibleAction_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_OnVisibleAction_4, AssignFromStack_OnVisibleAction_4);



            // Static bool field. Its stack accessors use the integer 1/0 form instead of
            // PushObject.
            field = type.GetField("IsEnableCheckUnseUIWidget", flag);
            app.RegisterCLRFieldGetter(field, get_IsEnableCheckUnseUIWidget_5);
            app.RegisterCLRFieldSetter(field, set_IsEnableCheckUnseUIWidget_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsEnableCheckUnseUIWidget_5, AssignFromStack_IsEnableCheckUnseUIWidget_5);



            field = type.GetField("m3DModelCamera", flag);
            app.RegisterCLRFieldGetter(field, get_m3DModelCamera_6);
            app.RegisterCLRFieldSetter(field, set_m3DModelCamera_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_m3DModelCamera_6, AssignFromStack_m3DModelCamera_6);



            field = type.GetField("mMirrorCamController", flag);
            app.RegisterCLRFieldGetter(field, get_mMirrorCamController_7);
            app.RegisterCLRFieldSetter(field, set_mMirrorCamController_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_mMirrorCamController_7, AssignFromStack_mMirrorCamController_7);



            // m3DModelPosition is a ZalbeRia.Vector3. Its stack accessors go through PushObject
            // and ToObject like the reference-typed fields.
            field = type.GetField("m3DModelPosition", flag);
            app.RegisterCLRFieldGetter(field, get_m3DModelPosition_8);
            app.RegisterCLRFieldSetter(field, set_m3DModelPosition_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_m3DModelPosition_8, AssignFromStack_m3DModelPosition_8);



            // mIsOpend is the bool field. Like the static bool above, its stack accessors write
            // and read 1/0 inline.
            field = type.GetField("mIsOpend", flag);
            app.RegisterCLRFieldGetter(field, get_mIsOpend_9);
            app.RegisterCLRFieldSetter(field, set_mIsOpend_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_mIsOpend_9, AssignFromStack_mIsOpend_9);


        }


        /// <summary>
        /// Wrapper for LoadUI(path, async, loadImmediatly). Four slots are in use: esp-4 holds the
        /// instance, esp-3 path, esp-2 async and esp-1 loadImmediatly. The wrapper reads them from
        /// the top down, the reverse of the C# parameter list, and restores the declared order in
        /// the call.
        /// </summary>
        static StackObject* LoadUI_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            // The domain is needed by StackObject.ToObject to turn object-typed slots back into
            // CLR objects.
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // __ret is the lowest slot this call used, the instance. The result overwrites it, so
            // after the call one value sits where four did.
            StackObject* __ret = ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Booleans travel as integers in Value, and only exactly 1 reads as true. For a script
            // call LoadUI(p, false, true), esp-1 holds 1 and esp-2 holds 0.
            System.Boolean @loadImmediatly = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Boolean @async = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            // Strings live in the managed list __mStack. ToObject fetches the entry the slot
            // refers to, and CheckCLRTypes adapts it to string before the cast.
            System.String @path = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Free releases the slot's managed entry. It is called only for object slots; the two
            // bool slots above carry their value inline and are left as they are.
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            // The instance is always read last because it sits beneath every argument. A value
            // that is not a UIView makes the cast throw before any call is made.
            AldaRix.GameFramework.UIView instance_of_this_method = (AldaRix.GameFramework.UIView)typeof(AldaRix.GameFramework.UIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Arguments are passed in declared order, even though they were read in reverse.
            var result_of_this_method = instance_of_this_method.LoadUI(@path, @async, @loadImmediatly);

            // PushObject stores the return value at __ret and returns the slot just above it,
            // which the interpreter takes as the new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Parameterless void call. Only the instance is on the stack, so __ret is esp-1, and
        /// returning it without writing anything leaves no result behind.
        /// </summary>
        static StackObject* AddToViewport_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // One slot for the instance and none for arguments, hence Minus(__esp, 1).
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameFramework.UIView instance_of_this_method = (AldaRix.GameFramework.UIView)typeof(AldaRix.GameFramework.UIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.AddToViewport();

            return __ret;
        }

        /// <summary>
        /// int overload of RegisterUIEvent. The delegate on top is converted from the interpreter's
        /// object, and the id below it is read inline.
        /// </summary>
        static StackObject* RegisterUIEvent_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes adapts the interpreter's delegate object to Action<EventObject> so
            // UIView receives a real CLR delegate. The slot is freed afterwards.
            System.Action<AldaRix.GameLogic.EventObject> @event = (System.Action<AldaRix.GameLogic.EventObject>)typeof(System.Action<AldaRix.GameLogic.EventObject>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The int is taken straight from Value. Integer slots hold the number inline, so there
            // is no ToObject and no Free for this argument.
            System.Int32 @eventType = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            AldaRix.GameFramework.UIView instance_of_this_method = (AldaRix.GameFramework.UIView)typeof(AldaRix.GameFramework.UIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Calls the int overload, chosen at compile time by the static type of @eventType.
            instance_of_this_method.RegisterUIEvent(@eventType, @event);

            return __ret;
        }

        /// <summary>
        /// Parameterless CloseWindow. It has the same one-slot layout as AddToViewport: the
        /// instance is consumed and nothing is pushed.
        /// </summary>
        static StackObject* CloseWindow_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameFramework.UIView instance_of_this_method = (AldaRix.GameFramework.UIView)typeof(AldaRix.GameFramework.UIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.CloseWindow();

            return __ret;
        }

        /// <summary>
        /// EventType overload. The layout matches RegisterUIEvent_2, but the event type is read as
        /// an object through ToObject and CheckCLRTypes rather than from Value.
        /// </summary>
        static StackObject* RegisterUIEvent_4(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Action<AldaRix.GameLogic.EventObject> @event = (System.Action<AldaRix.GameLogic.EventObject>)typeof(System.Action<AldaRix.GameLogic.EventObject>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // Because this argument is resolved as an object slot, its slot is released too,
            // unlike the inline int in the other overload.
            AldaRix.GameLogic.EventType @eventType = (AldaRix.GameLogic.EventType)typeof(AldaRix.GameLogic.EventType).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            AldaRix.GameFramework.UIView instance_of_this_method = (AldaRix.GameFramework.UIView)typeof(AldaRix.GameFramework.UIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Overload resolution picks the EventType version here because @eventType is
            // statically typed EventType.
            instance_of_this_method.RegisterUIEvent(@eventType, @event);

            return __ret;
        }

        /// <summary>
        /// Wrapper for LoadModel(path, async, int). The layout is the same as LoadUI, with four
        /// slots and the instance at esp-4.
        /// </summary>
        static StackObject* LoadModel_5(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // This parameter is an int, so the slot is passed through unchanged. A script value of
            // 2 reaches LoadModel as 2, rather than being collapsed to true or false as in LoadUI.
            System.Int32 @loadImmediatly = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // async still uses the bool rule: only 1 is true.
            System.Boolean @async = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.String @path = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            AldaRix.GameFramework.UIView instance_of_this_method = (AldaRix.GameFramework.UIView)typeof(AldaRix.GameFramework.UIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The returned value is pushed with PushObject at __ret, replacing the instance slot.
            var result_of_this_method = instance_of_this_method.LoadModel(@path, @async, @loadImmediatly);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Wrapper for ModelZoomInit(rotation, useZoom). Three slots are used, with the bool on top
        /// and the Vector3 beneath it.
        /// </summary>
        static StackObject* ModelZoomInit_6(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @useZoom = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The Vector3 comes back through ToObject and the managed list and is then cast, the
            // same route the wrappers use for reference types. Its slot is freed afterwards.
            ZalbeRia.Vector3 @rotation = (ZalbeRia.Vector3)typeof(ZalbeRia.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            AldaRix.GameFramework.UIView instance_of_this_method = (AldaRix.GameFramework.UIView)typeof(AldaRix.GameFramework.UIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ModelZoomInit(@rotation, @useZoom);

            return __ret;
        }

        /// <summary>
        /// Wrapper for ModelDragInit(objTran, dragImage, OnDrag). All three arguments are object
        /// slots, read from esp-1 down to esp-3, and each slot is freed after conversion.
        /// </summary>
        static StackObject* ModelDragInit_7(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The float callback is adapted from the interpreter's delegate object to
            // Action<Single> before UIView stores or invokes it.
            System.Action<System.Single> @OnDrag = (System.Action<System.Single>)typeof(System.Action<System.Single>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            PELLAREX.TMImage @dragImage = (PELLAREX.TMImage)typeof(PELLAREX.TMImage).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            ZalbeRia.Transform @objTran = (ZalbeRia.Transform)typeof(ZalbeRia.Transform).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            AldaRix.GameFramework.UIView instance_of_this_method = (AldaRix.GameFramework.UIView)typeof(AldaRix.GameFramework.UIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Arguments are restored to declared order: transform, image, callback.
            instance_of_this_method.ModelDragInit(@objTran, @dragImage, @OnDrag);

            return __ret;
        }

        /// <summary>
        /// Getter for MainWindow. It consumes the instance slot and pushes the PrefabWidget in its
        /// place.
        /// </summary>
        static StackObject* get_MainWindow_8(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameFramework.UIView instance_of_this_method = (AldaRix.GameFramework.UIView)typeof(AldaRix.GameFramework.UIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.MainWindow;

            // Net stack effect is zero: one slot in, one slot out.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// int overload of RegRedDotEvent. The slots are, from the top: isTriggerAtStart at esp-1,
        /// onUpdateEvent at esp-2, id at esp-3 and the instance at esp-4.
        /// </summary>
        static StackObject* RegRedDotEvent_9(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // A trigger flag of 1 becomes true. Any other stored integer becomes false.
            System.Boolean @isTriggerAtStart = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Action<System.Int32, AldaRix.GameLogic.RedDotItem> @onUpdateEvent = (System.Action<System.Int32, AldaRix.GameLogic.RedDotItem>)typeof(System.Action<System.Int32, AldaRix.GameLogic.RedDotItem>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            // Inline int id, so this slot needs no Free.
            System.Int32 @id = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            AldaRix.GameFramework.UIView instance_of_this_method = (AldaRix.GameFramework.UIView)typeof(AldaRix.GameFramework.UIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.RegRedDotEvent(@id, @onUpdateEvent, @isTriggerAtStart);

            return __ret;
        }

        /// <summary>
        /// Wrapper for ReleaseGoodsIcon(icon). Two slots are used, the icon on top and the instance
        /// below, and nothing is pushed because the call is void.
        /// </summary>
        static StackObject* ReleaseGoodsIcon_10(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.QuadGoodsIcon @icon = (AldaRix.GameLogic.QuadGoodsIcon)typeof(AldaRix.GameLogic.QuadGoodsIcon).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameFramework.UIView instance_of_this_method = (AldaRix.GameFramework.UIView)typeof(AldaRix.GameFramework.UIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ReleaseGoodsIcon(@icon);

            return __ret;
        }

        /// <summary>
        /// Wrapper for GetUIPath(). It has the same one-slot shape as the property getters, and its
        /// return value goes through PushObject.
        /// </summary>
        static StackObject* GetUIPath_11(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameFramework.UIView instance_of_this_method = (AldaRix.GameFramework.UIView)typeof(AldaRix.GameFramework.UIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetUIPath();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// ViewID getter. The result is written inline as an Integer slot instead of through
        /// PushObject.
        /// </summary>
        static StackObject* get_ViewID_12(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameFramework.UIView instance_of_this_method = (AldaRix.GameFramework.UIView)typeof(AldaRix.GameFramework.UIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.ViewID;

            // Setting ObjectType is required because this slot last held the instance as an object
            // reference. Left unchanged, Value would be read as an index into __mStack rather than
            // as the number.
            __ret->ObjectType = ObjectTypes.Integer;
            // The int result is stored directly in Value.
            __ret->Value = result_of_this_method;
            // Returning __ret + 1 makes the written slot the top of the stack, so a ViewID of 7
            // leaves one Integer slot holding 7.
            return __ret + 1;
        }

        /// <summary>
        /// LayerType getter. The result goes through PushObject, which writes the slot in whatever
        /// form the value's type needs.
        /// </summary>
        static StackObject* get_LayerType_13(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameFramework.UIView instance_of_this_method = (AldaRix.GameFramework.UIView)typeof(AldaRix.GameFramework.UIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.LayerType;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Image3DInstance getter. It has the same one-in, one-out shape as get_MainWindow.
        /// </summary>
        static StackObject* get_Image3DInstance_14(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameFramework.UIView instance_of_this_method = (AldaRix.GameFramework.UIView)typeof(AldaRix.GameFramework.UIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Image3DInstance;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Wrapper for ModelResetZoom(useZoom). Two slots are used: the bool on top, read inline,
        /// and the instance below, which is freed.
        /// </summary>
        static StackObject* ModelResetZoom_15(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @useZoom = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameFramework.UIView instance_of_this_method = (AldaRix.GameFramework.UIView)typeof(AldaRix.GameFramework.UIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ModelResetZoom(@useZoom);

            return __ret;
        }

        /// <summary>
        /// IsOpend getter. It converts the bool to an Integer slot holding 1 or 0.
        /// </summary>
        static StackObject* get_IsOpend_16(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameFramework.UIView instance_of_this_method = (AldaRix.GameFramework.UIView)typeof(AldaRix.GameFramework.UIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsOpend;

            __ret->ObjectType = ObjectTypes.Integer;
            // The bool is mapped to exactly 1 or 0, matching the rule the wrappers use when
            // reading: only 1 reads back as true.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// RedDotId overload. The layout matches RegRedDotEvent_9 except for the id, which is an
        /// object slot.
        /// </summary>
        static StackObject* RegRedDotEvent_17(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @isTriggerAtStart = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Action<System.Int32, AldaRix.GameLogic.RedDotItem> @onUpdateEvent = (System.Action<System.Int32, AldaRix.GameLogic.RedDotItem>)typeof(System.Action<System.Int32, AldaRix.GameLogic.RedDotItem>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            // The RedDotId is resolved through ToObject and CheckCLRTypes, then freed. The int
            // overload instead reads its id inline.
            AldaRix.GameLogic.RedDotId @id = (AldaRix.GameLogic.RedDotId)typeof(AldaRix.GameLogic.RedDotId).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            AldaRix.GameFramework.UIView instance_of_this_method = (AldaRix.GameFramework.UIView)typeof(AldaRix.GameFramework.UIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.RegRedDotEvent(@id, @onUpdateEvent, @isTriggerAtStart);

            return __ret;
        }

        /// <summary>
        /// MainWindow setter. The new value sits on top and the instance below it; two slots are
        /// consumed and none are pushed.
        /// </summary>
        static StackObject* set_MainWindow_18(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            PELLAREX.PrefabWidget @value = (PELLAREX.PrefabWidget)typeof(PELLAREX.PrefabWidget).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameFramework.UIView instance_of_this_method = (AldaRix.GameFramework.UIView)typeof(AldaRix.GameFramework.UIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Assigns through the property, so any logic in UIView's setter runs. The mMainWindow
            // field accessors below write the field directly instead.
            instance_of_this_method.MainWindow = value;

            return __ret;
        }

        /// <summary>
        /// IsVisible getter. The bool is written as 1 or 0 in an Integer slot.
        /// </summary>
        static StackObject* get_IsVisible_19(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameFramework.UIView instance_of_this_method = (AldaRix.GameFramework.UIView)typeof(AldaRix.GameFramework.UIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsVisible;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Wrapper for SetVisibility(visible, arg2, arg3). For a script call SetVisibility(true,
        /// false, true), the slots read 1, 0, 1 from esp-3 up to esp-1, and the instance sits at
        /// esp-4.
        /// </summary>
        static StackObject* SetVisibility_20(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @arg3 = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Boolean @arg2 = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            // @visible is the first declared parameter, so it sits deepest of the three bools.
            System.Boolean @visible = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            AldaRix.GameFramework.UIView instance_of_this_method = (AldaRix.GameFramework.UIView)typeof(AldaRix.GameFramework.UIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Only the instance slot is freed, because all three bools are held inline.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetVisibility(@visible, @arg2, @arg3);

            return __ret;
        }

        /// <summary>
        /// SwitchSceneIsCloseUI getter. It uses the same inline 1/0 result form as IsOpend and
        /// IsVisible.
        /// </summary>
        static StackObject* get_SwitchSceneIsCloseUI_21(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameFramework.UIView instance_of_this_method = (AldaRix.GameFramework.UIView)typeof(AldaRix.GameFramework.UIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.SwitchSceneIsCloseUI;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// IsOpend setter. It reads the bool inline and assigns through the property; the mIsOpend
        /// field accessors write the field without going through it.
        /// </summary>
        static StackObject* set_IsOpend_22(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @value = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameFramework.UIView instance_of_this_method = (AldaRix.GameFramework.UIView)typeof(AldaRix.GameFramework.UIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.IsOpend = value;

            return __ret;
        }

        /// <summary>
        /// Wrapper for the three-bool CloseWindow overload. It follows the same four-slot layout as
        /// SetVisibility, and the arguments are passed back in declared order as arg1, arg2, arg3.
        /// </summary>
        static StackObject* CloseWindow_23(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @arg3 = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Boolean @arg2 = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.Boolean @arg1 = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            AldaRix.GameFramework.UIView instance_of_this_method = (AldaRix.GameFramework.UIView)typeof(AldaRix.GameFramework.UIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.CloseWindow(@arg1, @arg2, @arg3);

            return __ret;
        }

        /// <summary>
        /// Static method, so there is no instance slot. The single path argument is also the lowest
        /// slot, which makes __ret equal to esp-1.
        /// </summary>
        static StackObject* PreloadMainUI_24(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String @path = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Called on the type rather than an instance. Nothing is pushed because the method
            // returns void.
            AldaRix.GameFramework.UIView.PreloadMainUI(@path);

            return __ret;
        }

        /// <summary>
        /// OnHandleAndroidBackBtnClicked returns a bool. The wrapper writes it as 1 or 0 into the
        /// instance's slot and exposes it as the new top.
        /// </summary>
        static StackObject* OnHandleAndroidBackBtnClicked_25(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameFramework.UIView instance_of_this_method = (AldaRix.GameFramework.UIView)typeof(AldaRix.GameFramework.UIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.OnHandleAndroidBackBtnClicked();

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// GetGoodsIcon(GoodsData) overload. The data object is converted and freed, then the
        /// returned icon is pushed over the instance slot.
        /// </summary>
        static StackObject* GetGoodsIcon_26(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            Server.Data.GoodsData @vo = (Server.Data.GoodsData)typeof(Server.Data.GoodsData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameFramework.UIView instance_of_this_method = (AldaRix.GameFramework.UIView)typeof(AldaRix.GameFramework.UIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetGoodsIcon(@vo);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* GetGoodsIcon_27(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            PELLAREX.PrefabWidget @iconWnd = (PELLAREX.PrefabWidget)typeof(PELLAREX.PrefabWidget).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameFramework.UIView instance_of_this_method = (AldaRix.GameFramework.UIView)typeof(AldaRix.GameFramework.UIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetGoodsIcon(@iconWnd);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Visibility getter. It returns the UIVisibility value through PushObject, the same type
        /// the setter further down accepts.
        /// </summary>
        static StackObject* get_Visibility_28(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameFramework.UIView instance_of_this_method = (AldaRix.GameFramework.UIView)typeof(AldaRix.GameFramework.UIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Visibility;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Wrapper for GetGuideWidget(guideStepId). The string on top is fetched from __mStack and
        /// freed, and the result is pushed where the instance was.
        /// </summary>
        static StackObject* GetGuideWidget_29(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String @guideStepId = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameFramework.UIView instance_of_this_method = (AldaRix.GameFramework.UIView)typeof(AldaRix.GameFramework.UIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetGuideWidget(@guideStepId);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// ClearGlobalPreUIViewData is an instance method, so the wrapper needs and consumes the
        /// instance slot even though no arguments are passed.
        /// </summary>
        static StackObject* ClearGlobalPreUIViewData_30(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameFramework.UIView instance_of_this_method = (AldaRix.GameFramework.UIView)typeof(AldaRix.GameFramework.UIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ClearGlobalPreUIViewData();

            return __ret;
        }

        /// <summary>
        /// Parameterless UnregisterUIEvent. It consumes only the instance slot and pushes nothing.
        /// </summary>
        static StackObject* UnregisterUIEvent_31(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameFramework.UIView instance_of_this_method = (AldaRix.GameFramework.UIView)typeof(AldaRix.GameFramework.UIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.UnregisterUIEvent();

            return __ret;
        }

        /// <summary>
        /// Visibility setter. The UIVisibility value is resolved as an object slot, then assigned
        /// through the property.
        /// </summary>
        static StackObject* set_Visibility_32(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            PELLAREX.UIVisibility @value = (PELLAREX.UIVisibility)typeof(PELLAREX.UIVisibility).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameFramework.UIView instance_of_this_method = (AldaRix.GameFramework.UIView)typeof(AldaRix.GameFramework.UIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Visibility = value;

            return __ret;
        }

        /// <summary>
        /// Wrapper for RegisterSimpleYieldCommandByFrames(delayFrameCount, onCallbackComplete). The
        /// callback is on top and the frame count beneath it.
        /// </summary>
        static StackObject* RegisterSimpleYieldCommandByFrames_33(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // A parameterless Action, adapted from the interpreter's delegate object so UIView can
            // call it later as a CLR delegate.
            System.Action @onCallbackComplete = (System.Action)typeof(System.Action).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The frame count is an inline int passed through unchanged, so a script value of 3
            // arrives as 3.
            System.Int32 @delayFrameCount = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            AldaRix.GameFramework.UIView instance_of_this_method = (AldaRix.GameFramework.UIView)typeof(AldaRix.GameFramework.UIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.RegisterSimpleYieldCommandByFrames(@delayFrameCount, @onCallbackComplete);

            return __ret;
        }

        /// <summary>
        /// Wrapper for OnCloseUINotify(type). The CloseSystemUIBtnType value is an object slot,
        /// converted and freed before the call.
        /// </summary>
        static StackObject* OnCloseUINotify_34(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.CloseSystemUIBtnType @type = (AldaRix.GameLogic.CloseSystemUIBtnType)typeof(AldaRix.GameLogic.CloseSystemUIBtnType).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameFramework.UIView instance_of_this_method = (AldaRix.GameFramework.UIView)typeof(AldaRix.GameFramework.UIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.OnCloseUINotify(@type);

            return __ret;
        }

        /// <summary>
        /// Wrapper for SetActive(active). The bool is read inline and only the instance slot is
        /// freed.
        /// </summary>
        static StackObject* SetActive_35(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @active = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameFramework.UIView instance_of_this_method = (AldaRix.GameFramework.UIView)typeof(AldaRix.GameFramework.UIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetActive(@active);

            return __ret;
        }

        /// <summary>
        /// Parameterless OnUpdateTween. It consumes only the instance slot and returns nothing to
        /// the stack.
        /// </summary>
        static StackObject* OnUpdateTween_36(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameFramework.UIView instance_of_this_method = (AldaRix.GameFramework.UIView)typeof(AldaRix.GameFramework.UIView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.OnUpdateTween();

            return __ret;
        }



        /// <summary>
        /// Boxed getter registered with RegisterCLRFieldGetter. o is the UIView as an object, and a
        /// value that is not a UIView makes the cast throw.
        /// </summary>
        static object get_mMainWindow_0(ref object o)
        {
            return ((AldaRix.GameFramework.UIView)o).mMainWindow;
        }

        /// <summary>
        /// Stack-level read used by the field binding. It pushes mMainWindow at __ret and returns
        /// the slot above it, with no boxing step in between.
        /// </summary>
        static StackObject* CopyToStack_mMainWindow_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameFramework.UIView)o).mMainWindow;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Boxed setter. v must be a PrefabWidget or null, otherwise the cast throws.
        /// </summary>
        static void set_mMainWindow_0(ref object o, object v)
        {
            ((AldaRix.GameFramework.UIView)o).mMainWindow = (PELLAREX.PrefabWidget)v;
        }

        /// <summary>
        /// Stack-level write. It resolves the object referenced by the slot, converts it to
        /// PrefabWidget and stores it in the field, bypassing the MainWindow property setter.
        /// </summary>
        static StackObject* AssignFromStack_mMainWindow_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            PELLAREX.PrefabWidget @mMainWindow = (PELLAREX.PrefabWidget)typeof(PELLAREX.PrefabWidget).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameFramework.UIView)o).mMainWindow = @mMainWindow;
            // Returns the same slot pointer it was given instead of moving the stack.
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of m3DModelMap from the UIView held in o.
        /// </summary>
        static object get_m3DModelMap_1(ref object o)
        {
            return ((AldaRix.GameFramework.UIView)o).m3DModelMap;
        }

        /// <summary>
        /// Pushes m3DModelMap onto the interpreter stack through PushObject.
        /// </summary>
        static StackObject* CopyToStack_m3DModelMap_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameFramework.UIView)o).m3DModelMap;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// v is cast to ZalbeRia.GameObject before the assignment.
        /// </summary>
        static void set_m3DModelMap_1(ref object o, object v)
        {
            ((AldaRix.GameFramework.UIView)o).m3DModelMap = (ZalbeRia.GameObject)v;
        }

        /// <summary>
        /// Converts the slot's object to ZalbeRia.GameObject and stores it in the field.
        /// </summary>
        static StackObject* AssignFromStack_m3DModelMap_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ZalbeRia.GameObject @m3DModelMap = (ZalbeRia.GameObject)typeof(ZalbeRia.GameObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameFramework.UIView)o).m3DModelMap = @m3DModelMap;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of mPrevUIViewData.
        /// </summary>
        static object get_mPrevUIViewData_2(ref object o)
        {
            return ((AldaRix.GameFramework.UIView)o).mPrevUIViewData;
        }

        /// <summary>
        /// Pushes the mPrevUIViewData reference through PushObject. The returned pointer is the new
        /// stack top.
        /// </summary>
        static StackObject* CopyToStack_mPrevUIViewData_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameFramework.UIView)o).mPrevUIViewData;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Boxed write. v must be an AldaRix.GameFramework.PrevUIViewData or null for the cast to
        /// succeed.
        /// </summary>
        static void set_mPrevUIViewData_2(ref object o, object v)
        {
            ((AldaRix.GameFramework.UIView)o).mPrevUIViewData = (AldaRix.GameFramework.PrevUIViewData)v;
        }

        /// <summary>
        /// Stack-level write of mPrevUIViewData. The slot's object is adapted and cast before it is
        /// stored.
        /// </summary>
        static StackObject* AssignFromStack_mPrevUIViewData_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            AldaRix.GameFramework.PrevUIViewData @mPrevUIViewData = (AldaRix.GameFramework.PrevUIViewData)typeof(AldaRix.GameFramework.PrevUIViewData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameFramework.UIView)o).mPrevUIViewData = @mPrevUIViewData;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of the mUIModelPath string.
        /// </summary>
        static object get_mUIModelPath_3(ref object o)
        {
            return ((AldaRix.GameFramework.UIView)o).mUIModelPath;
        }

        /// <summary>
        /// The string is placed in __mStack by PushObject, and the slot at __ret refers to it.
        /// </summary>
        static StackObject* CopyToStack_mUIModelPath_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameFramework.UIView)o).mUIModelPath;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// v is cast to string, so any other object type throws here.
        /// </summary>
        static void set_mUIModelPath_3(ref object o, object v)
        {
            ((AldaRix.GameFramework.UIView)o).mUIModelPath = (System.String)v;
        }

        /// <summary>
        /// Reads the string referenced by the slot and assigns it to mUIModelPath.
        /// </summary>
        static StackObject* AssignFromStack_mUIModelPath_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @mUIModelPath = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameFramework.UIView)o).mUIModelPath = @mUIModelPath;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Static field: the value comes from UIView.OnVisibleAction, and o plays no part.
        /// </summary>
        static object get_OnVisibleAction_4(ref object o)
        {
            return AldaRix.GameFramework.UIView.OnVisibleAction;
        }

        /// <summary>
        /// Pushes the static callback through PushObject, regardless of which instance the
        /// interpreter passes in o.
        /// </summary>
        static StackObject* CopyToStack_OnVisibleAction_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameFramework.UIView.OnVisibleAction;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The assignment replaces the whole static callback. It is shared by every UIView, not
        /// tied to one instance.
        /// </summary>
        static void set_OnVisibleAction_4(ref object o, object v)
        {
            AldaRix.GameFramework.UIView.OnVisibleAction = (System.Action<System.Int32, System.Boolean>)v;
        }

        /// <summary>
        /// Stack-level write of the static callback. The pointer is returned unchanged after the
        /// store.
        /// </summary>
        static StackObject* AssignFromStack_OnVisibleAction_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The interpreter's delegate object is adapted to Action<int, bool> before it is
            // stored, so UIView can call it as an ordinary CLR delegate.
            System.Action<System.Int32, System.Boolean> @OnVisibleAction = (System.Action<System.Int32, System.Boolean>)typeof(System.Action<System.Int32, System.Boolean>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            AldaRix.GameFramework.UIView.OnVisibleAction = @OnVisibleAction;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of the static IsEnableCheckUnseUIWidget bool; o is ignored.
        /// </summary>
        static object get_IsEnableCheckUnseUIWidget_5(ref object o)
        {
            return AldaRix.GameFramework.UIView.IsEnableCheckUnseUIWidget;
        }

        static StackObject* CopyToStack_IsEnableCheckUnseUIWidget_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Bools are not pushed as objects. The value is written into the slot as an Integer, 1
            // or 0.
            var result_of_this_method = AldaRix.GameFramework.UIView.IsEnableCheckUnseUIWidget;
            // ObjectType is set explicitly so the slot is read as an inline number rather than a
            // reference into __mStack.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            // Returns the slot above __ret, so one Integer slot has been pushed.
            return __ret + 1;
        }

        static void set_IsEnableCheckUnseUIWidget_5(ref object o, object v)
        {
            // Unboxes v as a bool. Any value that is not a boxed bool makes the cast throw.
            AldaRix.GameFramework.UIView.IsEnableCheckUnseUIWidget = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_IsEnableCheckUnseUIWidget_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a slot value of exactly 1 sets the flag; 0 or any other integer clears it.
            System.Boolean @IsEnableCheckUnseUIWidget = ptr_of_this_method->Value == 1;
            AldaRix.GameFramework.UIView.IsEnableCheckUnseUIWidget = @IsEnableCheckUnseUIWidget;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of m3DModelCamera from the UIView in o.
        /// </summary>
        static object get_m3DModelCamera_6(ref object o)
        {
            return ((AldaRix.GameFramework.UIView)o).m3DModelCamera;
        }

        /// <summary>
        /// Pushes the ZalbeRia.Camera reference onto the stack through PushObject.
        /// </summary>
        static StackObject* CopyToStack_m3DModelCamera_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameFramework.UIView)o).m3DModelCamera;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// v is cast to ZalbeRia.Camera before the assignment.
        /// </summary>
        static void set_m3DModelCamera_6(ref object o, object v)
        {
            ((AldaRix.GameFramework.UIView)o).m3DModelCamera = (ZalbeRia.Camera)v;
        }

        /// <summary>
        /// Converts the slot's object to ZalbeRia.Camera and writes it into the field.
        /// </summary>
        static StackObject* AssignFromStack_m3DModelCamera_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ZalbeRia.Camera @m3DModelCamera = (ZalbeRia.Camera)typeof(ZalbeRia.Camera).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameFramework.UIView)o).m3DModelCamera = @m3DModelCamera;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of mMirrorCamController.
        /// </summary>
        static object get_mMirrorCamController_7(ref object o)
        {
            return ((AldaRix.GameFramework.UIView)o).mMirrorCamController;
        }

        /// <summary>
        /// Pushes the ZalbeRia.TMMirrorCamera reference through PushObject.
        /// </summary>
        static StackObject* CopyToStack_mMirrorCamController_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameFramework.UIView)o).mMirrorCamController;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Boxed write. v must be a ZalbeRia.TMMirrorCamera or null.
        /// </summary>
        static void set_mMirrorCamController_7(ref object o, object v)
        {
            ((AldaRix.GameFramework.UIView)o).mMirrorCamController = (ZalbeRia.TMMirrorCamera)v;
        }

        /// <summary>
        /// Stack-level write. The slot's object is resolved, adapted and cast to
        /// ZalbeRia.TMMirrorCamera, then stored.
        /// </summary>
        static StackObject* AssignFromStack_mMirrorCamController_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ZalbeRia.TMMirrorCamera @mMirrorCamController = (ZalbeRia.TMMirrorCamera)typeof(ZalbeRia.TMMirrorCamera).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameFramework.UIView)o).mMirrorCamController = @mMirrorCamController;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of the m3DModelPosition Vector3.
        /// </summary>
        static object get_m3DModelPosition_8(ref object o)
        {
            return ((AldaRix.GameFramework.UIView)o).m3DModelPosition;
        }

        /// <summary>
        /// The Vector3 is pushed through PushObject rather than written inline like the bool
        /// fields.
        /// </summary>
        static StackObject* CopyToStack_m3DModelPosition_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameFramework.UIView)o).m3DModelPosition;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// v is cast to ZalbeRia.Vector3, so it must hold that exact type.
        /// </summary>
        static void set_m3DModelPosition_8(ref object o, object v)
        {
            ((AldaRix.GameFramework.UIView)o).m3DModelPosition = (ZalbeRia.Vector3)v;
        }

        /// <summary>
        /// Reads the Vector3 through ToObject and CheckCLRTypes, then assigns it to the field.
        /// </summary>
        static StackObject* AssignFromStack_m3DModelPosition_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ZalbeRia.Vector3 @m3DModelPosition = (ZalbeRia.Vector3)typeof(ZalbeRia.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameFramework.UIView)o).m3DModelPosition = @m3DModelPosition;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of the mIsOpend field. This bypasses the IsOpend property.
        /// </summary>
        static object get_mIsOpend_9(ref object o)
        {
            return ((AldaRix.GameFramework.UIView)o).mIsOpend;
        }

        /// <summary>
        /// Writes mIsOpend inline as an Integer slot, 1 for true and 0 for false, instead of
        /// pushing a boxed bool.
        /// </summary>
        static StackObject* CopyToStack_mIsOpend_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameFramework.UIView)o).mIsOpend;
            // The ObjectType change tells the interpreter that Value is now a plain number.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes v as a bool. A value of any other type throws.
        /// </summary>
        static void set_mIsOpend_9(ref object o, object v)
        {
            ((AldaRix.GameFramework.UIView)o).mIsOpend = (System.Boolean)v;
        }

        /// <summary>
        /// Stack-level write of mIsOpend. It uses the inline integer form and returns the unchanged
        /// pointer.
        /// </summary>
        static StackObject* AssignFromStack_mIsOpend_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value is cast to Int32 and compared with 1, so a stored 1 sets true and anything
            // else, 0 included, sets false.
            System.Boolean @mIsOpend = (Int32)ptr_of_this_method->Value == 1;
            ((AldaRix.GameFramework.UIView)o).mIsOpend = @mIsOpend;
            return ptr_of_this_method;
        }
    }
}
