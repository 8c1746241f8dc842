/*
 * Lets scripts running in the ILRuntime interpreter use the host type AldaRix.GameLogic.EraVO
 * without going through reflection on every access. Register looks up EraVO's static methods,
 * instance property getters and public fields, and attaches a handler to each one on the given
 * AppDomain. Each method handler reads its arguments from the interpreter's evaluation stack,
 * calls the real CLR member, and writes the result back into the slot the first argument held.
 * Each field gets four handlers: boxed get and set for object-based access, and CopyToStack and
 * AssignFromStack for direct stack access. Register has to run on the AppDomain before these
 * handlers can be used.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds only static members and no state of its own; it is unsafe because every handler works
    /// with raw StackObject pointers into the interpreter stack.
    /// </summary>
    unsafe class AldaRix_GameLogic_EraVO_Binding
    {
        /// <summary>
        /// Lookups and registrations follow one pattern: set args to the exact parameter types,
        /// find the member by name, and pass it to the AppDomain together with its handler. Handler
        /// names end in a number that only keeps overloads and fields apart; methods and fields are
        /// numbered separately.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the search to public members written on EraVO itself, so
            // inherited members are not bound here. Instance and Static are both set because the
            // list mixes static methods such as GeFirstEraVO with instance getters such as
            // get_EraName.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            // Every lookup and every cast in the handlers below refers to this one type, so the
            // handlers are only valid for EraVO instances.
            Type type = typeof(AldaRix.GameLogic.EraVO);

            // GetMethod matches on the exact parameter list, so this array selects the overload
            // that takes a single Int32.
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GeEraVOById", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GeEraVOById_0);

            // An empty array matches only the parameterless overload of the name.
            args = new Type[]{};
            method = type.GetMethod("GeEndEraVO", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GeEndEraVO_1);

            args = new Type[]{};
            method = type.GetMethod("GeFirstEraVO", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GeFirstEraVO_2);

            args = new Type[]{};
            // Properties are bound through their compiler-named getter methods, so get_EraName is
            // the getter of the EraName property. No setters are bound for these properties.
            method = type.GetMethod("get_EraName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_EraName_3);

            args = new Type[]{};
            method = type.GetMethod("get_PlotDes", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_PlotDes_4);

            args = new Type[]{};
            method = type.GetMethod("GetShowLevel", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetShowLevel_5);

            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetShowEraVO", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetShowEraVO_6);

            args = new Type[]{};
            method = type.GetMethod("get_EraNameShow", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_EraNameShow_7);

            args = new Type[]{};
            method = type.GetMethod("get_EraStat", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_EraStat_8);

            args = new Type[]{};
            method = type.GetMethod("get_EraDes", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_EraDes_9);

            args = new Type[]{};
            method = type.GetMethod("get_Chapter", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Chapter_10);


            // Each field gets four registrations: a boxed getter and setter that take and return
            // object, and a stack pair that reads and writes interpreter stack slots directly.
            field = type.GetField("SeverGoalEraTarget", flag);
            app.RegisterCLRFieldGetter(field, get_SeverGoalEraTarget_0);
            app.RegisterCLRFieldSetter(field, set_SeverGoalEraTarget_0);
            // CopyToStack pushes the field value onto the stack, and AssignFromStack stores a
            // stack value into the field. Both are passed in one call so the two directions stay
            // paired for the same field.
            app.RegisterCLRFieldBinding(field, CopyToStack_SeverGoalEraTarget_0, AssignFromStack_SeverGoalEraTarget_0);

            field = type.GetField("PerGoalEraTargetID", flag);
            app.RegisterCLRFieldGetter(field, get_PerGoalEraTargetID_1);
            app.RegisterCLRFieldSetter(field, set_PerGoalEraTargetID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_PerGoalEraTargetID_1, AssignFromStack_PerGoalEraTargetID_1);

            field = type.GetField("EventShow", flag);
            app.RegisterCLRFieldGetter(field, get_EventShow_2);
            app.RegisterCLRFieldSetter(field, set_EventShow_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_EventShow_2, AssignFromStack_EventShow_2);

            field = type.GetField("PlotImagePath", flag);
            app.RegisterCLRFieldGetter(field, get_PlotImagePath_3);
            app.RegisterCLRFieldSetter(field, set_PlotImagePath_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_PlotImagePath_3, AssignFromStack_PlotImagePath_3);

            field = type.GetField("Reward", flag);
            app.RegisterCLRFieldGetter(field, get_Reward_4);
            app.RegisterCLRFieldSetter(field, set_Reward_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_Reward_4, AssignFromStack_Reward_4);

            field = type.GetField("GetLevel", flag);
            app.RegisterCLRFieldGetter(field, get_GetLevel_5);
            app.RegisterCLRFieldSetter(field, set_GetLevel_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_GetLevel_5, AssignFromStack_GetLevel_5);

            field = type.GetField("EraIcon", flag);
            app.RegisterCLRFieldGetter(field, get_EraIcon_6);
            app.RegisterCLRFieldSetter(field, set_EraIcon_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_EraIcon_6, AssignFromStack_EraIcon_6);

            field = type.GetField("ZhuanID", flag);
            app.RegisterCLRFieldGetter(field, get_ZhuanID_7);
            app.RegisterCLRFieldSetter(field, set_ZhuanID_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_ZhuanID_7, AssignFromStack_ZhuanID_7);

            field = type.GetField("Level", flag);
            app.RegisterCLRFieldGetter(field, get_Level_8);
            app.RegisterCLRFieldSetter(field, set_Level_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_Level_8, AssignFromStack_Level_8);

            field = type.GetField("EraFunctionID", flag);
            app.RegisterCLRFieldGetter(field, get_EraFunctionID_9);
            app.RegisterCLRFieldSetter(field, set_EraFunctionID_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_EraFunctionID_9, AssignFromStack_EraFunctionID_9);


        }


        /// <summary>
        /// Stack layout on entry: __esp points just past the top slot, so the single Int32 argument
        /// is at __esp - 1.
        /// </summary>
        static StackObject* GeEraVOById_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The result overwrites the argument's slot, so __ret is __esp minus the number of
            // arguments. With one argument, one slot is consumed and one is produced, and the
            // stack depth does not change.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // An Int32 lives inline in the slot's Value field, so it is read directly. It is not
            // freed because it holds no reference in __mStack.
            System.Int32 @targetIndex = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.EraVO.GeEraVOById(@targetIndex);

            // PushObject stores the returned object through __mStack and returns the slot after
            // __ret, which becomes the interpreter's new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Takes no arguments, so __ret equals __esp and the result is pushed into a fresh slot.
        /// The stack grows by one.
        /// </summary>
        static StackObject* GeEndEraVO_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = AldaRix.GameLogic.EraVO.GeEndEraVO();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same shape as GeEndEraVO_1: no arguments, and the result lands at the current top,
        /// raising the stack by one slot.
        /// </summary>
        static StackObject* GeFirstEraVO_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = AldaRix.GameLogic.EraVO.GeFirstEraVO();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Instance getter: the receiver is the only stack entry, at __esp - 1, and the returned
        /// value replaces it in the same slot.
        /// </summary>
        static StackObject* get_EraName_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // StackObject.ToObject turns the slot back into a managed object. CheckCLRTypes
            // converts it to the form the CLR type expects, and the cast then fails if the object
            // is not an EraVO.
            AldaRix.GameLogic.EraVO instance_of_this_method = (AldaRix.GameLogic.EraVO)typeof(AldaRix.GameLogic.EraVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is released once the receiver has been pulled out, because __ret points to
            // the same slot and is about to be overwritten by the result.
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = instance_of_this_method.EraName;

            // The property value replaces the receiver, so the call leaves exactly one slot where
            // it found one.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Works like get_EraName_3: read the receiver from __esp - 1, free its slot, and push the
        /// PlotDes value into that slot.
        /// </summary>
        static StackObject* get_PlotDes_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.EraVO instance_of_this_method = (AldaRix.GameLogic.EraVO)typeof(AldaRix.GameLogic.EraVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = instance_of_this_method.PlotDes;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// An instance method with no parameters uses the same layout as a property getter: only
        /// the receiver is on the stack.
        /// </summary>
        static StackObject* GetShowLevel_5(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.EraVO instance_of_this_method = (AldaRix.GameLogic.EraVO)typeof(AldaRix.GameLogic.EraVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            // Whatever GetShowLevel returns goes through PushObject, which boxes it as an object
            // rather than writing an inline integer.
            var result_of_this_method = instance_of_this_method.GetShowLevel();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Static method with one Int32 parameter, so it follows the stack pattern of GeEraVOById_0
        /// rather than that of the instance getters.
        /// </summary>
        static StackObject* GetShowEraVO_6(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // No Free call follows because the slot holds a plain integer and the result
            // overwrites it.
            System.Int32 @funcid = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.EraVO.GetShowEraVO(@funcid);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same receiver-in, value-out pattern as the other getters, applied to EraNameShow.
        /// </summary>
        static StackObject* get_EraNameShow_7(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.EraVO instance_of_this_method = (AldaRix.GameLogic.EraVO)typeof(AldaRix.GameLogic.EraVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = instance_of_this_method.EraNameShow;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same receiver-in, value-out pattern, reading EraStat.
        /// </summary>
        static StackObject* get_EraStat_8(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.EraVO instance_of_this_method = (AldaRix.GameLogic.EraVO)typeof(AldaRix.GameLogic.EraVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = instance_of_this_method.EraStat;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same receiver-in, value-out pattern, reading EraDes.
        /// </summary>
        static StackObject* get_EraDes_9(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.EraVO instance_of_this_method = (AldaRix.GameLogic.EraVO)typeof(AldaRix.GameLogic.EraVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = instance_of_this_method.EraDes;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same receiver-in, value-out pattern, reading Chapter.
        /// </summary>
        static StackObject* get_Chapter_10(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.EraVO instance_of_this_method = (AldaRix.GameLogic.EraVO)typeof(AldaRix.GameLogic.EraVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = instance_of_this_method.Chapter;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Used for object-based field access: o is cast to EraVO and the field's array reference
        /// is returned as object. A non-EraVO o throws InvalidCastException.
        /// </summary>
        static object get_SeverGoalEraTarget_0(ref object o)
        {
            return ((AldaRix.GameLogic.EraVO)o).SeverGoalEraTarget;
        }

        /// <summary>
        /// Pushes the field value at __ret and returns the next free slot. Arrays are reference
        /// values, so they go through PushObject and __mStack.
        /// </summary>
        static StackObject* CopyToStack_SeverGoalEraTarget_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.EraVO)o).SeverGoalEraTarget;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast throws if v is neither null nor an Int32[]; a null v sets the field to null.
        /// </summary>
        static void set_SeverGoalEraTarget_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.EraVO)o).SeverGoalEraTarget = (System.Int32[])v;
        }

        /// <summary>
        /// Reads the new value from the slot at ptr_of_this_method and stores it into the field of
        /// o. It returns the same pointer unchanged, because the handler itself pops nothing.
        /// </summary>
        static StackObject* AssignFromStack_SeverGoalEraTarget_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The value is passed through CheckCLRTypes before the cast, so a stack object that is
            // not an Int32[] fails here, before the field is touched.
            System.Int32[] @SeverGoalEraTarget = (System.Int32[])typeof(System.Int32[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.EraVO)o).SeverGoalEraTarget = @SeverGoalEraTarget;
            // The slot is not freed here, so releasing it is left to the caller that owns the
            // stack.
            return ptr_of_this_method;
        }

        /// <summary>
        /// Four handlers with the same shape as those for SeverGoalEraTarget, applied to the
        /// Int32[] field PerGoalEraTargetID.
        /// </summary>
        static object get_PerGoalEraTargetID_1(ref object o)
        {
            return ((AldaRix.GameLogic.EraVO)o).PerGoalEraTargetID;
        }

        static StackObject* CopyToStack_PerGoalEraTargetID_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.EraVO)o).PerGoalEraTargetID;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_PerGoalEraTargetID_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.EraVO)o).PerGoalEraTargetID = (System.Int32[])v;
        }

        static StackObject* AssignFromStack_PerGoalEraTargetID_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32[] @PerGoalEraTargetID = (System.Int32[])typeof(System.Int32[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.EraVO)o).PerGoalEraTargetID = @PerGoalEraTargetID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Another Int32[] field, handled exactly like SeverGoalEraTarget.
        /// </summary>
        static object get_EventShow_2(ref object o)
        {
            return ((AldaRix.GameLogic.EraVO)o).EventShow;
        }

        static StackObject* CopyToStack_EventShow_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.EraVO)o).EventShow;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_EventShow_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.EraVO)o).EventShow = (System.Int32[])v;
        }

        static StackObject* AssignFromStack_EventShow_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32[] @EventShow = (System.Int32[])typeof(System.Int32[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.EraVO)o).EventShow = @EventShow;
            return ptr_of_this_method;
        }

        /// <summary>
        /// String-array field: it follows the same reference-type path as the Int32[] fields, with
        /// only the element type changed.
        /// </summary>
        static object get_PlotImagePath_3(ref object o)
        {
            return ((AldaRix.GameLogic.EraVO)o).PlotImagePath;
        }

        static StackObject* CopyToStack_PlotImagePath_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.EraVO)o).PlotImagePath;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_PlotImagePath_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.EraVO)o).PlotImagePath = (System.String[])v;
        }

        static StackObject* AssignFromStack_PlotImagePath_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The target type for CheckCLRTypes and for the cast is String[], so a stack value of
            // a different array type is rejected here.
            System.String[] @PlotImagePath = (System.String[])typeof(System.String[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.EraVO)o).PlotImagePath = @PlotImagePath;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Single string field; it uses the reference-type path, PushObject and ToObject, just like
        /// the arrays.
        /// </summary>
        static object get_Reward_4(ref object o)
        {
            return ((AldaRix.GameLogic.EraVO)o).Reward;
        }

        static StackObject* CopyToStack_Reward_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.EraVO)o).Reward;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_Reward_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.EraVO)o).Reward = (System.String)v;
        }

        /// <summary>
        /// A null string on the stack passes the cast and clears Reward.
        /// </summary>
        static StackObject* AssignFromStack_Reward_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @Reward = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.EraVO)o).Reward = @Reward;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Int32 field: the object getter boxes the value, so every read through this path
        /// allocates a box.
        /// </summary>
        static object get_GetLevel_5(ref object o)
        {
            return ((AldaRix.GameLogic.EraVO)o).GetLevel;
        }

        /// <summary>
        /// Unlike the reference fields, the integer is written inline into the slot instead of
        /// going through __mStack.
        /// </summary>
        static StackObject* CopyToStack_GetLevel_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.EraVO)o).GetLevel;
            // The slot must be tagged Integer before Value is set, or the interpreter would not
            // read Value as a plain int.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Returning the next slot signals that exactly one slot was pushed, the same contract
            // PushObject follows.
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing requires v to be a boxed Int32 exactly; for example, a boxed long or short with
        /// the same numeric value throws InvalidCastException.
        /// </summary>
        static void set_GetLevel_5(ref object o, object v)
        {
            ((AldaRix.GameLogic.EraVO)o).GetLevel = (System.Int32)v;
        }

        /// <summary>
        /// Integer fields skip ToObject and CheckCLRTypes and copy Value straight from the slot, so
        /// the slot is assumed to hold an integer.
        /// </summary>
        static StackObject* AssignFromStack_GetLevel_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only the 32-bit Value field of the slot is read; any other data in the slot is
            // ignored.
            System.Int32 @GetLevel = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.EraVO)o).GetLevel = @GetLevel;
            // As with the reference fields, the pointer comes back unchanged and the slot stays on
            // the stack.
            return ptr_of_this_method;
        }

        /// <summary>
        /// String field EraIcon, bound exactly like Reward.
        /// </summary>
        static object get_EraIcon_6(ref object o)
        {
            return ((AldaRix.GameLogic.EraVO)o).EraIcon;
        }

        static StackObject* CopyToStack_EraIcon_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.EraVO)o).EraIcon;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_EraIcon_6(ref object o, object v)
        {
            ((AldaRix.GameLogic.EraVO)o).EraIcon = (System.String)v;
        }

        static StackObject* AssignFromStack_EraIcon_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @EraIcon = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.EraVO)o).EraIcon = @EraIcon;
            return ptr_of_this_method;
        }

        /// <summary>
        /// ZhuanID is an Int32 field and uses the same inline-integer handlers as GetLevel.
        /// </summary>
        static object get_ZhuanID_7(ref object o)
        {
            return ((AldaRix.GameLogic.EraVO)o).ZhuanID;
        }

        static StackObject* CopyToStack_ZhuanID_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Tags the slot Integer and stores the value inline, then advances one slot.
            var result_of_this_method = ((AldaRix.GameLogic.EraVO)o).ZhuanID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Throws InvalidCastException unless v is a boxed Int32.
        /// </summary>
        static void set_ZhuanID_7(ref object o, object v)
        {
            ((AldaRix.GameLogic.EraVO)o).ZhuanID = (System.Int32)v;
        }

        /// <summary>
        /// Copies the inline integer straight from the slot into ZhuanID, with no type conversion.
        /// </summary>
        static StackObject* AssignFromStack_ZhuanID_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ZhuanID = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.EraVO)o).ZhuanID = @ZhuanID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Int32 field Level, bound with the same inline-integer pattern as GetLevel and ZhuanID.
        /// </summary>
        static object get_Level_8(ref object o)
        {
            return ((AldaRix.GameLogic.EraVO)o).Level;
        }

        /// <summary>
        /// For example, a Level of 3 leaves the slot tagged Integer with Value 3 and returns __ret
        /// + 1.
        /// </summary>
        static StackObject* CopyToStack_Level_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.EraVO)o).Level;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes v into Level; a null v throws NullReferenceException.
        /// </summary>
        static void set_Level_8(ref object o, object v)
        {
            ((AldaRix.GameLogic.EraVO)o).Level = (System.Int32)v;
        }

        /// <summary>
        /// Reads Value from the slot and assigns it to Level; the slot is neither freed nor moved.
        /// </summary>
        static StackObject* AssignFromStack_Level_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Level = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.EraVO)o).Level = @Level;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Int32[] field EraFunctionID, bound the same way as SeverGoalEraTarget.
        /// </summary>
        static object get_EraFunctionID_9(ref object o)
        {
            return ((AldaRix.GameLogic.EraVO)o).EraFunctionID;
        }

        /// <summary>
        /// Array value, so it is pushed as a reference through __mStack rather than inline.
        /// </summary>
        static StackObject* CopyToStack_EraFunctionID_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.EraVO)o).EraFunctionID;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_EraFunctionID_9(ref object o, object v)
        {
            ((AldaRix.GameLogic.EraVO)o).EraFunctionID = (System.Int32[])v;
        }

        /// <summary>
        /// Same assignment path as the other Int32[] fields: convert, cast, store, then return the
        /// pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_EraFunctionID_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // A stack object that cannot be converted to Int32[] fails here, before EraFunctionID
            // changes.
            System.Int32[] @EraFunctionID = (System.Int32[])typeof(System.Int32[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.EraVO)o).EraFunctionID = @EraFunctionID;
            return ptr_of_this_method;
        }



    }
}
