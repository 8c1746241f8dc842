/*
 * Lets interpreted script code call static members of the host class Super directly instead of
 * through reflection. Register looks up each method by name and exact parameter list and maps it
 * to a stub here; it also maps each public static color field to a getter and a stack-copy
 * delegate. At call time each stub reads the arguments from the interpreter stack, starting with
 * the last argument, converts them to CLR values, and calls Super. It then writes any return value
 * into the slot of the first argument. GetTaskDestNPCID_19 also hands its ref int results back
 * through WriteBackInt32, which stores each value wherever the script's reference points.
 */
using System.Collections.Generic;
using System.Reflection;
using AldaRix.GameCore;
using AldaRix.GameLogic;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace ILRuntime.Runtime.Generated
{
    internal partial class AldaRix_GameLogic_Super_Binding
    {
        /// <summary>
        /// Must run on the AppDomain before the script code that calls these members is executed,
        /// so the lookups can find the redirections. Each GetMethod call picks one overload by its
        /// exact parameter types, so the args array must list the types in declaration order.
        /// </summary>
        public static unsafe void Register(AppDomain app)
        {
            // DeclaredOnly limits the lookup to members declared on Super itself, not inherited
            // ones. Public limits it to public members, and every member bound below is used as a
            // static one.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            System.Type type = typeof(Super);
            MethodBase method;
            FieldInfo field;
            System.Type[] args;

            // Parameter order here is the declaration order (int, bool, bool), which is the
            // reverse of the order ProccessAutoTaskFindRoad_0 reads the stack slots in.
            args = new System.Type[] { typeof(int), typeof(bool), typeof(bool) };
            method = type.GetMethod("ProccessAutoTaskFindRoad", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ProccessAutoTaskFindRoad_0);

            args = new System.Type[] { typeof(string), typeof(bool), typeof(bool) };
            method = type.GetMethod("HintMainText", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, HintMainText_1);

            args = new System.Type[] { typeof(string), typeof(bool) };
            method = type.GetMethod("ShowTextTipMessage", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ShowTextTipMessage_2);

            // The System.Action parameter is a callback, so the stub uses CheckCLRTypes to turn
            // the script value into a delegate that Super can invoke.
            args = new System.Type[] { typeof(long), typeof(System.Action) };
            method = type.GetMethod("CostBindGoldCheck", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CostBindGoldCheck_3);

            args = new System.Type[] { typeof(string), typeof(long), typeof(System.Action), typeof(long), typeof(string), typeof(string), typeof(System.Action) };
            method = type.GetMethod("CostGoldMoneyCheck", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CostGoldMoneyCheck_4);

            args = new System.Type[] { typeof(bool) };
            method = type.GetMethod("SetHUDActive", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetHUDActive_5);

            // IsLimitLoadMap is bound twice, once for the MapGameMode overload and again further
            // down for the int overload; each gets its own stub because the argument is read
            // differently.
            args = new System.Type[] { typeof(MapGameMode) };
            method = type.GetMethod("IsLimitLoadMap", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsLimitLoadMap_6);

            args = new System.Type[] { typeof(int), typeof(long), typeof(string), typeof(bool), typeof(bool) };
            method = type.GetMethod("ShowTextImageTipMessage0", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ShowTextImageTipMessage0_7);

            args = new System.Type[] { typeof(int) };
            method = type.GetMethod("GetDreamFuBenTaskMapCode", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetDreamFuBenTaskMapCode_8);

            // Same name as the MapGameMode lookup above, but the int parameter list selects the
            // other overload, which IsLimitLoadMap_9 handles.
            args = new System.Type[] { typeof(int) };
            method = type.GetMethod("IsLimitLoadMap", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsLimitLoadMap_9);

            args = new System.Type[] { typeof(GoodsQuality) };
            method = type.GetMethod("GetGoodsQualityRhombusIconPath", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetGoodsQualityRhombusIconPath_10);

            args = new System.Type[] { typeof(int), typeof(int), typeof(int), typeof(int) };
            method = type.GetMethod("AutoFindRoad", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, AutoFindRoad_11);

            args = new System.Type[] { typeof(int) };
            method = type.GetMethod("GetColorHead", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetColorHead_12);

            args = new System.Type[] { typeof(TaskVO), typeof(int), typeof(bool) };
            method = type.GetMethod("GetTaskTargetDesc", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetTaskTargetDesc_13);

            args = new System.Type[] { typeof(int) };
            method = type.GetMethod("StartShowAutoFindPathGuide", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, StartShowAutoFindPathGuide_14);

            args = new System.Type[] { typeof(GoodsQuality) };
            method = type.GetMethod("GetGoodsQualityIconPath", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetGoodsQualityIconPath_15);

            args = new System.Type[] { typeof(GoodsQuality) };
            method = type.GetMethod("GetGoodsQualityPolygonIconPath", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetGoodsQualityPolygonIconPath_16);

            args = new System.Type[] { typeof(string) };
            method = type.GetMethod("ReplaceLangSymbol", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ReplaceLangSymbol_17);

            args = new System.Type[] { typeof(int) };
            method = type.GetMethod("GetGoodsIconPathById", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetGoodsIconPathById_18);

            // MakeByRefType is needed because the three int parameters are declared ref; plain
            // typeof(int) would not match this signature, so the lookup would find nothing.
            args = new System.Type[] { typeof(TaskVO), typeof(int).MakeByRefType(), typeof(int).MakeByRefType(), typeof(int).MakeByRefType() };
            method = type.GetMethod("GetTaskDestNPCID", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetTaskDestNPCID_19);

            // Each static field gets two delegates: the getter returns the value as an object, and
            // the binding pushes it straight onto the interpreter stack. The third argument, the
            // setter, is null, so no setter is supplied through this binding.
            field = type.GetField("GREEN_COLOR", flag);
            app.RegisterCLRFieldGetter(field, get_GREEN_COLOR_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_GREEN_COLOR_0, null);

            field = type.GetField("RED_COLOR", flag);
            app.RegisterCLRFieldGetter(field, get_RED_COLOR_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_RED_COLOR_1, null);

            field = type.GetField("GREY_COLOR", flag);
            app.RegisterCLRFieldGetter(field, get_GREY_COLOR_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_GREY_COLOR_2, null);

            field = type.GetField("BLUE_COLOR", flag);
            app.RegisterCLRFieldGetter(field, get_BLUE_COLOR_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_BLUE_COLOR_3, null);

            field = type.GetField("LIKE_WHITE_COLOR", flag);
            app.RegisterCLRFieldGetter(field, get_LIKE_WHITE_COLOR_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_LIKE_WHITE_COLOR_4, null);

            field = type.GetField("LIKE_GREY_COLOR", flag);
            app.RegisterCLRFieldGetter(field, get_LIKE_GREY_COLOR_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_LIKE_GREY_COLOR_5, null);

            field = type.GetField("PURE_WHITE_COLOR", flag);
            app.RegisterCLRFieldGetter(field, get_PURE_WHITE_COLOR_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_PURE_WHITE_COLOR_6, null);

            field = type.GetField("GREY_BLUE_COLOR", flag);
            app.RegisterCLRFieldGetter(field, get_GREY_BLUE_COLOR_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_GREY_BLUE_COLOR_7, null);

            field = type.GetField("XiaoHui_Purple", flag);
            app.RegisterCLRFieldGetter(field, get_XiaoHui_Purple_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_XiaoHui_Purple_8, null);

            field = type.GetField("XiaoHui_Blue", flag);
            app.RegisterCLRFieldGetter(field, get_XiaoHui_Blue_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_XiaoHui_Blue_9, null);

            field = type.GetField("XiaoHui_Green", flag);
            app.RegisterCLRFieldGetter(field, get_XiaoHui_Green_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_XiaoHui_Green_10, null);

            field = type.GetField("YELLOW_COLOR", flag);
            app.RegisterCLRFieldGetter(field, get_YELLOW_COLOR_11);
            app.RegisterCLRFieldBinding(field, CopyToStack_YELLOW_COLOR_11, null);

            field = type.GetField("BLUE_COLOR_2", flag);
            app.RegisterCLRFieldGetter(field, get_BLUE_COLOR_2_12);
            app.RegisterCLRFieldBinding(field, CopyToStack_BLUE_COLOR_2_12, null);
        }

        /// <summary>
        /// Every stub follows one stack contract: __esp points one past the last argument, so for N
        /// arguments the last one sits at esp-1 and the first at esp-N. The first argument's slot,
        /// esp-N, is also where a return value goes. A void stub returns that slot unchanged, which
        /// pops all N arguments and pushes nothing.
        /// </summary>
        private static unsafe StackObject* ProccessAutoTaskFindRoad_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            StackObject* ret = ILIntepreter.Minus(__esp, 3);
            // The interpreter stores a bool as an integer in Value, 1 for true and 0 for false, so
            // comparing with 1 gives the bool back. Int and bool arguments are read straight from
            // Value and need no Free, because they hold no managed-stack entry.
            bool actAuto = ILIntepreter.Minus(__esp, 1)->Value == 1;
            bool showDrawLine = ILIntepreter.Minus(__esp, 2)->Value == 1;
            int targetMapId = ILIntepreter.Minus(__esp, 3)->Value;

            // Trace for a script call ProccessAutoTaskFindRoad(5, true, false): esp-3 holds 5,
            // esp-2 holds 1 and esp-1 holds 0, giving targetMapId 5, showDrawLine true and actAuto
            // false. Those values are passed on in declaration order.
            Super.ProccessAutoTaskFindRoad(targetMapId, showDrawLine, actAuto);
            return ret;
        }

        private static unsafe StackObject* HintMainText_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            // Three slots are consumed (string, bool, bool). The method is void, so the first slot
            // is only returned as the new stack top.
            StackObject* ret = ILIntepreter.Minus(__esp, 3);
            bool active = ILIntepreter.Minus(__esp, 1)->Value == 1;
            bool uniqueHint = ILIntepreter.Minus(__esp, 2)->Value == 1;

            // A string is a reference, so its slot only indexes __mStack. ToObject resolves that
            // index to the object, and Free then releases the slot's managed entry once the value
            // has been copied out.
            StackObject* ptr = ILIntepreter.Minus(__esp, 3);
            string msgText = (string)typeof(string).CheckCLRTypes(StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            // The values are read in reverse but passed in declaration order (message, uniqueHint,
            // active), matching the lookup at the top of Register.
            Super.HintMainText(msgText, uniqueHint, active);
            return ret;
        }

        private static unsafe StackObject* ShowTextTipMessage_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            // Two slots: the string message at esp-2 and the bool at esp-1.
            StackObject* ret = ILIntepreter.Minus(__esp, 2);
            bool active = ILIntepreter.Minus(__esp, 1)->Value == 1;

            StackObject* ptr = ILIntepreter.Minus(__esp, 2);
            string msg = (string)typeof(string).CheckCLRTypes(StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            Super.ShowTextTipMessage(msg, active);
            return ret;
        }

        private static unsafe StackObject* SetHUDActive_5(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            // With a single argument the return slot and the argument slot are the same. Returning
            // it unchanged just drops the bool.
            StackObject* ret = ILIntepreter.Minus(__esp, 1);
            bool visible = ILIntepreter.Minus(__esp, 1)->Value == 1;

            Super.SetHUDActive(visible);
            return ret;
        }

        /// <summary>
        /// Unlike the int overload, the MapGameMode argument is read through ToObject and
        /// CheckCLRTypes, so the enum comes back as a typed value and not as a raw integer from
        /// Value.
        /// </summary>
        private static unsafe StackObject* IsLimitLoadMap_6(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            StackObject* ret = ILIntepreter.Minus(__esp, 1);

            StackObject* ptr = ILIntepreter.Minus(__esp, 1);
            MapGameMode mapGameMode = (MapGameMode)typeof(MapGameMode).CheckCLRTypes(StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            bool result = Super.IsLimitLoadMap(mapGameMode);
            // The bool result is stored the way the interpreter expects bools, as an Integer slot
            // holding 1 or 0. Returning ret + 1 tells the interpreter that exactly one value was
            // left on the stack.
            ret->ObjectType = ObjectTypes.Integer;
            ret->Value = result ? 1 : 0;
            return ret + 1;
        }

        private static unsafe StackObject* GetDreamFuBenTaskMapCode_8(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            // The int argument and the int result share the same slot. The argument is read into
            // startId before the slot is overwritten with the result.
            StackObject* ret = ILIntepreter.Minus(__esp, 1);
            int startId = ILIntepreter.Minus(__esp, 1)->Value;

            int result = Super.GetDreamFuBenTaskMapCode(startId);
            ret->ObjectType = ObjectTypes.Integer;
            ret->Value = result;
            return ret + 1;
        }

        private static unsafe StackObject* IsLimitLoadMap_9(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            // This overload takes the map code as a plain int, read from Value, while
            // IsLimitLoadMap_6 converts an enum. Its result is encoded the same way, as Integer 1
            // or 0.
            StackObject* ret = ILIntepreter.Minus(__esp, 1);
            int mapCode = ILIntepreter.Minus(__esp, 1)->Value;

            bool result = Super.IsLimitLoadMap(mapCode);
            ret->ObjectType = ObjectTypes.Integer;
            ret->Value = result ? 1 : 0;
            return ret + 1;
        }

        private static unsafe StackObject* GetGoodsQualityRhombusIconPath_10(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            StackObject* ret = ILIntepreter.Minus(__esp, 1);

            // GoodsQuality is an enum and goes through ToObject and CheckCLRTypes, like the
            // MapGameMode argument of IsLimitLoadMap_6.
            StackObject* ptr = ILIntepreter.Minus(__esp, 1);
            GoodsQuality quality = (GoodsQuality)typeof(GoodsQuality).CheckCLRTypes(StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            string result = Super.GetGoodsQualityRhombusIconPath(quality);
            // PushObject writes the string into the return slot via __mStack and returns the next
            // free slot, so one value is left on the stack. A null result is passed to PushObject
            // unchanged.
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }

        private static unsafe StackObject* AutoFindRoad_11(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            // Trace for AutoFindRoad(10, 2, 30, 40): esp-4 holds 10 (map), esp-3 holds 2 (gate),
            // esp-2 holds 30 (x) and esp-1 holds 40 (y). ret is esp-4 and comes back unchanged
            // because the method is void.
            StackObject* ret = ILIntepreter.Minus(__esp, 4);
            int targetY = ILIntepreter.Minus(__esp, 1)->Value;
            int targetX = ILIntepreter.Minus(__esp, 2)->Value;
            int targetGateID = ILIntepreter.Minus(__esp, 3)->Value;
            int targetMapID = ILIntepreter.Minus(__esp, 4)->Value;

            Super.AutoFindRoad(targetMapID, targetGateID, targetX, targetY);
            return ret;
        }

        private static unsafe StackObject* GetColorHead_12(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            StackObject* ret = ILIntepreter.Minus(__esp, 1);
            // The int argument is copied out before PushObject reuses the same slot for the string
            // result.
            int quality = ILIntepreter.Minus(__esp, 1)->Value;

            string result = Super.GetColorHead(quality);
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }

        private static unsafe StackObject* GetTaskTargetDesc_13(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            // Three slots: the TaskVO object at esp-3, the int index at esp-2 and the bool at
            // esp-1. Only the TaskVO slot holds a managed entry and needs Free.
            StackObject* ret = ILIntepreter.Minus(__esp, 3);
            bool generator = ILIntepreter.Minus(__esp, 1)->Value == 1;
            int targetIndex = ILIntepreter.Minus(__esp, 2)->Value;

            StackObject* ptr = ILIntepreter.Minus(__esp, 3);
            TaskVO taskVo = (TaskVO)typeof(TaskVO).CheckCLRTypes(StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            string result = Super.GetTaskTargetDesc(taskVo, targetIndex, generator);
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }

        private static unsafe StackObject* StartShowAutoFindPathGuide_14(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            // A single int argument. The method is void, so the slot is popped and nothing is
            // pushed.
            StackObject* ret = ILIntepreter.Minus(__esp, 1);
            int desMapId = ILIntepreter.Minus(__esp, 1)->Value;

            Super.StartShowAutoFindPathGuide(desMapId);
            return ret;
        }

        /// <summary>
        /// Same shape as the rhombus and polygon stubs: one GoodsQuality argument in, one string
        /// pushed into the same slot.
        /// </summary>
        private static unsafe StackObject* GetGoodsQualityIconPath_15(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            StackObject* ret = ILIntepreter.Minus(__esp, 1);

            StackObject* ptr = ILIntepreter.Minus(__esp, 1);
            GoodsQuality quality = (GoodsQuality)typeof(GoodsQuality).CheckCLRTypes(StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            string result = Super.GetGoodsQualityIconPath(quality);
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }

        private static unsafe StackObject* GetGoodsQualityPolygonIconPath_16(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            StackObject* ret = ILIntepreter.Minus(__esp, 1);

            StackObject* ptr = ILIntepreter.Minus(__esp, 1);
            GoodsQuality quality = (GoodsQuality)typeof(GoodsQuality).CheckCLRTypes(StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            string result = Super.GetGoodsQualityPolygonIconPath(quality);
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }

        /// <summary>
        /// The string argument is read and freed before the string result is pushed into the same
        /// slot.
        /// </summary>
        private static unsafe StackObject* ReplaceLangSymbol_17(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            StackObject* ret = ILIntepreter.Minus(__esp, 1);

            StackObject* ptr = ILIntepreter.Minus(__esp, 1);
            string lang = (string)typeof(string).CheckCLRTypes(StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            string result = Super.ReplaceLangSymbol(lang);
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }

        private static unsafe StackObject* GetGoodsIconPathById_18(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            // The item id is read from Value as an int, so no Free is needed before the string
            // result takes the slot.
            StackObject* ret = ILIntepreter.Minus(__esp, 1);
            int itemId = ILIntepreter.Minus(__esp, 1)->Value;

            string result = Super.GetGoodsIconPathById(itemId);
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }

        /// <summary>
        /// Handles three ref int parameters. Each of those slots holds a reference to where the
        /// script keeps the variable, not the int itself, and RetriveInt32 reads the current value
        /// through that reference. The Free calls come only after the call and the write-backs,
        /// because WriteBackInt32 needs the reference data still in each slot to know where to
        /// store the new value.
        /// </summary>
        private static unsafe StackObject* GetTaskDestNPCID_19(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            StackObject* ret = ILIntepreter.Minus(__esp, 4);

            StackObject* npcIdPtr = ILIntepreter.Minus(__esp, 1);
            // The current values are passed in, so Super sees whatever the script variables held
            // before the call, and can read them as well as overwrite them.
            int npcId = __intp.RetriveInt32(npcIdPtr, __mStack);
            StackObject* yPtr = ILIntepreter.Minus(__esp, 2);
            int y = __intp.RetriveInt32(yPtr, __mStack);
            StackObject* xPtr = ILIntepreter.Minus(__esp, 3);
            int x = __intp.RetriveInt32(xPtr, __mStack);

            // The TaskVO slot is not freed here as in the other stubs; it is released only at the
            // end, after all the ref slots.
            StackObject* taskPtr = ILIntepreter.Minus(__esp, 4);
            TaskVO taskVo = (TaskVO)typeof(TaskVO).CheckCLRTypes(StackObject.ToObject(taskPtr, domain, __mStack));

            // x, y and npcId are locals here. Super changes only these copies, so the script sees
            // nothing until the write-backs below copy each value back through its reference.
            bool result = Super.GetTaskDestNPCID(taskVo, ref x, ref y, ref npcId);

            WriteBackInt32(npcIdPtr, domain, __mStack, npcId);
            __intp.Free(npcIdPtr);
            WriteBackInt32(yPtr, domain, __mStack, y);
            __intp.Free(yPtr);
            WriteBackInt32(xPtr, domain, __mStack, x);
            __intp.Free(xPtr);
            __intp.Free(taskPtr);

            // The bool result overwrites the TaskVO slot, which is esp-4, after that slot has been
            // freed. The three ref slots above it are popped by returning ret + 1.
            ret->ObjectType = ObjectTypes.Integer;
            ret->Value = result ? 1 : 0;
            return ret + 1;
        }

        /// <summary>
        /// Stores an int through a ref argument's slot, following the kind of reference in
        /// ObjectType. For any ObjectType not listed here the switch has no branch, so nothing is
        /// written and the script variable keeps its old value.
        /// </summary>
        private static unsafe void WriteBackInt32(StackObject* reference, AppDomain domain, IList<object> managedStack, int value)
        {
            switch (reference->ObjectType)
            {
                // The ref points at another interpreter stack slot, such as a script local.
                // ResolveReference returns that slot, and the value is written there as an
                // Integer.
                case ObjectTypes.StackObjectReference:
                    {
                        StackObject* target = ILIntepreter.ResolveReference(reference);
                        target->ObjectType = ObjectTypes.Integer;
                        target->Value = value;
                        break;
                    }
                // The ref points at an instance field. Value indexes managedStack to find the
                // owning object, and ValueLow is the field index within it.
                case ObjectTypes.FieldReference:
                    {
                        object instance = managedStack[reference->Value];
                        // A script object is updated through its field indexer. A host CLR object
                        // goes through its CLRType, which the AppDomain resolves from the object's
                        // runtime type.
                        if (instance is ILTypeInstance)
                        {
                            ((ILTypeInstance)instance)[reference->ValueLow] = value;
                        }
                        else
                        {
                            CLRType clrType = domain.GetType(instance.GetType()) as CLRType;
                            clrType.SetFieldValue(reference->ValueLow, ref instance, value, false);
                        }
                        break;
                    }
                // The ref points at a static field. Here Value is the interpreter's type id, not a
                // managedStack index, and ValueLow is again the field index.
                case ObjectTypes.StaticFieldReference:
                    {
                        IType staticType = domain.GetType(reference->Value);
                        // Static fields of a script type live in its StaticInstance. Those of a
                        // host type are set through CLRType.SetStaticFieldValue.
                        if (staticType is ILType)
                        {
                            ((ILType)staticType).StaticInstance[reference->ValueLow] = value;
                        }
                        else
                        {
                            ((CLRType)staticType).SetStaticFieldValue(reference->ValueLow, value);
                        }
                        break;
                    }
                // The ref points at an array element. Value indexes managedStack to get the array
                // and ValueLow is the element index, for example array 7 and element 3 store the
                // value into ((int[])managedStack[7])[3].
                case ObjectTypes.ArrayReference:
                    {
                        int[] array = managedStack[reference->Value] as int[];
                        array[reference->ValueLow] = value;
                        break;
                    }
            }
        }

        /// <summary>
        /// The parameter o would be the owning instance, but the field is static, so o is ignored
        /// and the value is read from Super directly.
        /// </summary>
        private static object get_GREEN_COLOR_0(ref object o)
        {
            return Super.GREEN_COLOR;
        }

        /// <summary>
        /// Used by the interpreter for direct field loads: the field value is pushed into __ret,
        /// and the pointer returned is the next free slot, one past __ret.
        /// </summary>
        private static unsafe StackObject* CopyToStack_GREEN_COLOR_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            return ILIntepreter.PushObject(__ret, __mStack, Super.GREEN_COLOR, false);
        }

        private static object get_RED_COLOR_1(ref object o)
        {
            return Super.RED_COLOR;
        }

        private static unsafe StackObject* CopyToStack_RED_COLOR_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            return ILIntepreter.PushObject(__ret, __mStack, Super.RED_COLOR, false);
        }

        private static object get_GREY_COLOR_2(ref object o)
        {
            return Super.GREY_COLOR;
        }

        private static unsafe StackObject* CopyToStack_GREY_COLOR_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            return ILIntepreter.PushObject(__ret, __mStack, Super.GREY_COLOR, false);
        }

        private static object get_BLUE_COLOR_3(ref object o)
        {
            return Super.BLUE_COLOR;
        }

        private static unsafe StackObject* CopyToStack_BLUE_COLOR_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            return ILIntepreter.PushObject(__ret, __mStack, Super.BLUE_COLOR, false);
        }

        private static object get_LIKE_WHITE_COLOR_4(ref object o)
        {
            return Super.LIKE_WHITE_COLOR;
        }

        private static unsafe StackObject* CopyToStack_LIKE_WHITE_COLOR_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            return ILIntepreter.PushObject(__ret, __mStack, Super.LIKE_WHITE_COLOR, false);
        }

        private static object get_LIKE_GREY_COLOR_5(ref object o)
        {
            return Super.LIKE_GREY_COLOR;
        }

        private static unsafe StackObject* CopyToStack_LIKE_GREY_COLOR_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            return ILIntepreter.PushObject(__ret, __mStack, Super.LIKE_GREY_COLOR, false);
        }

        private static object get_PURE_WHITE_COLOR_6(ref object o)
        {
            return Super.PURE_WHITE_COLOR;
        }

        private static unsafe StackObject* CopyToStack_PURE_WHITE_COLOR_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            return ILIntepreter.PushObject(__ret, __mStack, Super.PURE_WHITE_COLOR, false);
        }

        private static object get_GREY_BLUE_COLOR_7(ref object o)
        {
            return Super.GREY_BLUE_COLOR;
        }

        private static unsafe StackObject* CopyToStack_GREY_BLUE_COLOR_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            return ILIntepreter.PushObject(__ret, __mStack, Super.GREY_BLUE_COLOR, false);
        }

        private static object get_XiaoHui_Purple_8(ref object o)
        {
            return Super.XiaoHui_Purple;
        }

        private static unsafe StackObject* CopyToStack_XiaoHui_Purple_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            return ILIntepreter.PushObject(__ret, __mStack, Super.XiaoHui_Purple, false);
        }

        private static object get_XiaoHui_Blue_9(ref object o)
        {
            return Super.XiaoHui_Blue;
        }

        private static unsafe StackObject* CopyToStack_XiaoHui_Blue_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            return ILIntepreter.PushObject(__ret, __mStack, Super.XiaoHui_Blue, false);
        }

        private static object get_XiaoHui_Green_10(ref object o)
        {
            return Super.XiaoHui_Green;
        }

        private static unsafe StackObject* CopyToStack_XiaoHui_Green_10(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            return ILIntepreter.PushObject(__ret, __mStack, Super.XiaoHui_Green, false);
        }

        private static object get_YELLOW_COLOR_11(ref object o)
        {
            return Super.YELLOW_COLOR;
        }

        private static unsafe StackObject* CopyToStack_YELLOW_COLOR_11(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            return ILIntepreter.PushObject(__ret, __mStack, Super.YELLOW_COLOR, false);
        }

        private static object get_BLUE_COLOR_2_12(ref object o)
        {
            return Super.BLUE_COLOR_2;
        }

        private static unsafe StackObject* CopyToStack_BLUE_COLOR_2_12(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            return ILIntepreter.PushObject(__ret, __mStack, Super.BLUE_COLOR_2, false);
        }

        /// <summary>
        /// Two slots are consumed, long at esp-2 and Action at esp-1, so a long argument also takes
        /// a single stack slot. Both are read through ToObject and CheckCLRTypes, not raw Value.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CostBindGoldCheck_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes converts the script value into a System.Action, so Super can invoke
            // the callback without knowing it came from script code.
            global::System.Action @onConfirm = (global::System.Action)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.Action), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The long sits under the delegate because it is the first declared parameter. Its
            // slot is read second, after the last argument at esp-1.
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            long @moneyCost = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameLogic.Super.CostBindGoldCheck(@moneyCost, @onConfirm);
            return __ret;
        }

        /// <summary>
        /// Seven slots are consumed, so __ret is esp-7, the slot of the first parameter
        /// costFuncName. Arguments are read from the last, onCancle at esp-1, down to the first,
        /// and each slot is freed right after its value is copied out.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CostGoldMoneyCheck_4(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 7);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::System.Action @onCancle = (global::System.Action)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.Action), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The two icon path strings sit next to each other: the second at esp-2 and the first
            // at esp-3. Swapping these offsets would swap the two icons.
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            string @vSecondCurrencyIconPath = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            string @vFirstCurrencyIconPath = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // extraMoney is the fourth declared parameter, which is why it is at esp-4, between
            // the icon paths and onConfirm.
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            long @extraMoney = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 5);
            global::System.Action @onConfirm = (global::System.Action)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.Action), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 6);
            long @moneyCost = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The deepest slot holds the first declared parameter. It is read last, and its slot
            // doubles as the return position, which the void call leaves empty.
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 7);
            string @costFuncName = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The arguments are passed in declaration order, the reverse of the order they were
            // read, matching the seven-type list given to GetMethod in Register.
            global::AldaRix.GameLogic.Super.CostGoldMoneyCheck(@costFuncName, @moneyCost, @onConfirm, @extraMoney, @vFirstCurrencyIconPath, @vSecondCurrencyIconPath, @onCancle);
            return __ret;
        }

        /// <summary>
        /// Five slots: goodsId at esp-5 up to isMaskImage at esp-1. The bools are read through
        /// ToObject and CheckCLRTypes here, not through the Value comparison the other stubs use.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ShowTextImageTipMessage0_7(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // __ret is the goodsId slot, esp-5. The method is void, so returning it pops all five
            // arguments.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 5);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            bool @isMaskImage = (bool)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(bool), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            bool @showOnFullGame = (bool)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(bool), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            string @customLeftString = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // goodsCount is a long, so it is converted through CheckCLRTypes to long. It is the
            // second declared parameter, hence esp-4.
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            long @goodsCount = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 5);
            int @goodsId = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The call takes goodsId first and isMaskImage last, the reverse of the read order
            // above.
            global::AldaRix.GameLogic.Super.ShowTextImageTipMessage0(@goodsId, @goodsCount, @customLeftString, @showOnFullGame, @isMaskImage);
            return __ret;
        }
    }
}
