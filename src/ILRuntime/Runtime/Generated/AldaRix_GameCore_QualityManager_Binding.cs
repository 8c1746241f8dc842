/*
 * Connects interpreted script code to the static members of AldaRix.GameCore.QualityManager, so
 * that calls and field accesses run as direct native calls instead of going through reflection.
 * Register looks up each method and field by name and exact signature and gives the interpreter a
 * redirection or accessor delegate for it. Each method redirection reads its arguments off the
 * interpreter's evaluation stack, starting with the last parameter, and then calls the real
 * member. Afterwards it either leaves the stack top where the arguments began or writes one result
 * there and moves one slot past it. Each field has four functions: an object-based getter and
 * setter, plus a pair that copies the value to and from a stack slot directly. Register must run
 * on the AppDomain before any script reaches these members, or these functions are not used.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameCore_QualityManager_Binding
    {
        /// <summary>
        /// Every lookup below passes an exact parameter type array. If a declaration in
        /// QualityManager changes its parameter types, GetMethod finds no match for that entry and
        /// returns null, so this list must be kept in step with the class.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on QualityManager itself, so a
            // member inherited from a base type is not found. Instance and Static together let one
            // flag set serve both kinds of member.
            BindingFlags flag = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            Type type = typeof(AldaRix.GameCore.QualityManager);
            args = new Type[]{typeof(System.Boolean)};
            // GetMethod matches both the name and the parameter array, here a single bool, so an
            // overload with other parameters is never picked.
            method = type.GetMethod("ToBattleScene", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ToBattleScene_0);

            args = new Type[]{};
            // A property is bound through its compiler-generated getter name, get_IsInBattleScene,
            // with an empty type array because the getter takes no parameters.
            method = type.GetMethod("get_IsInBattleScene", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_IsInBattleScene_1);

            args = new Type[]{};
            method = type.GetMethod("get_DeviceRank", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_DeviceRank_2);

            args = new Type[]{};
            method = type.GetMethod("GetPresetIndex", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetPresetIndex_3);

            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("SetPresetIndex", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetPresetIndex_4);

            args = new Type[]{};
            method = type.GetMethod("ApplySettings", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ApplySettings_5);

            args = new Type[]{};
            method = type.GetMethod("SaveCustomSettings", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SaveCustomSettings_6);

            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("GetCurrentSetting", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetCurrentSetting_7);

            // The order int then string must match the declaration. The redirection reads these
            // two values from the stack in reverse order.
            args = new Type[]{typeof(System.Int32), typeof(System.String)};
            method = type.GetMethod("GetPresetSetting", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetPresetSetting_8);

            args = new Type[]{typeof(System.String), typeof(System.Single)};
            method = type.GetMethod("SetCustomSetting", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetCustomSetting_9);

            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("SetMaxVisiblePlayerCount", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetMaxVisiblePlayerCount_10);

            // Each public field gets four delegates. The getter and setter move the value as a
            // plain object, while the copy and assign pair moves it straight between the field and
            // an interpreter stack slot.
            field = type.GetField("RVarShadowMode", flag);
            app.RegisterCLRFieldGetter(field, get_RVarShadowMode_0);
            app.RegisterCLRFieldSetter(field, set_RVarShadowMode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_RVarShadowMode_0, AssignFromStack_RVarShadowMode_0);
            field = type.GetField("RVarDetailMode", flag);
            app.RegisterCLRFieldGetter(field, get_RVarDetailMode_1);
            app.RegisterCLRFieldSetter(field, set_RVarDetailMode_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_RVarDetailMode_1, AssignFromStack_RVarDetailMode_1);
            field = type.GetField("RVarSkeletalLODBias", flag);
            app.RegisterCLRFieldGetter(field, get_RVarSkeletalLODBias_2);
            app.RegisterCLRFieldSetter(field, set_RVarSkeletalLODBias_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_RVarSkeletalLODBias_2, AssignFromStack_RVarSkeletalLODBias_2);
            field = type.GetField("RVarDistortion", flag);
            app.RegisterCLRFieldGetter(field, get_RVarDistortion_3);
            app.RegisterCLRFieldSetter(field, set_RVarDistortion_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_RVarDistortion_3, AssignFromStack_RVarDistortion_3);
            field = type.GetField("RVarMaxFPS", flag);
            app.RegisterCLRFieldGetter(field, get_RVarMaxFPS_4);
            app.RegisterCLRFieldSetter(field, set_RVarMaxFPS_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_RVarMaxFPS_4, AssignFromStack_RVarMaxFPS_4);
            // InitializedAppRes and IgnoreApplySettings are primitive types, so their stack
            // functions write raw integers instead of pushing objects through PushObject.
            field = type.GetField("InitializedAppRes", flag);
            app.RegisterCLRFieldGetter(field, get_InitializedAppRes_5);
            app.RegisterCLRFieldSetter(field, set_InitializedAppRes_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_InitializedAppRes_5, AssignFromStack_InitializedAppRes_5);
            field = type.GetField("IgnoreApplySettings", flag);
            app.RegisterCLRFieldGetter(field, get_IgnoreApplySettings_6);
            app.RegisterCLRFieldSetter(field, set_IgnoreApplySettings_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_IgnoreApplySettings_6, AssignFromStack_IgnoreApplySettings_6);

        }


        /// <summary>
        /// Redirection for ToBattleScene(bool). The only argument sits in the slot just below
        /// __esp. Returning __ret, which is one slot lower than __esp, pops that argument and
        /// pushes nothing, because the method is void.
        /// </summary>
        static StackObject* ToBattleScene_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // A bool travels as an integer slot. Only a stored 1 reads as true; any other value
            // reads as false.
            System.Boolean @isInBattleScene = ptr_of_this_method->Value == 1;

            AldaRix.GameCore.QualityManager.ToBattleScene(@isInBattleScene);

            return __ret;
        }

        /// <summary>
        /// The getter takes no arguments, so __ret equals __esp and the result goes into the slot
        /// at the current stack top.
        /// </summary>
        static StackObject* get_IsInBattleScene_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = AldaRix.GameCore.QualityManager.IsInBattleScene;

            // The result is stored as integer 1 or 0, and the returned pointer moves one slot past
            // it, which pushes exactly one value.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Follows the same pattern as get_IsInBattleScene_1, but the value is assigned to Value
        /// directly. This compiles only because DeviceRank's type converts implicitly to int.
        /// </summary>
        static StackObject* get_DeviceRank_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = AldaRix.GameCore.QualityManager.DeviceRank;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Takes no arguments. The int index is written into the slot at __esp, and the stack grows
        /// by one.
        /// </summary>
        static StackObject* GetPresetIndex_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = AldaRix.GameCore.QualityManager.GetPresetIndex();

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The int argument is read straight from the slot's Value, with no conversion step.
        /// Nothing is pushed back, so the stack shrinks by one.
        /// </summary>
        static StackObject* SetPresetIndex_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @value = ptr_of_this_method->Value;

            AldaRix.GameCore.QualityManager.SetPresetIndex(@value);

            return __ret;
        }

        /// <summary>
        /// Takes no arguments and returns nothing, so __ret equals __esp and the stack is left
        /// exactly as it was.
        /// </summary>
        static StackObject* ApplySettings_5(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            AldaRix.GameCore.QualityManager.ApplySettings();

            return __ret;
        }

        /// <summary>
        /// Has the same stack effect as ApplySettings_5: nothing is read and nothing is pushed.
        /// </summary>
        static StackObject* SaveCustomSettings_6(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            AldaRix.GameCore.QualityManager.SaveCustomSettings();

            return __ret;
        }

        /// <summary>
        /// Mirrors SetPresetIndex_4: one int is popped from the slot below __esp and passed on
        /// unchanged.
        /// </summary>
        static StackObject* SetMaxVisiblePlayerCount_10(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @newPlayerCount = ptr_of_this_method->Value;

            AldaRix.GameCore.QualityManager.SetMaxVisiblePlayerCount(@newPlayerCount);

            return __ret;
        }



        /// <summary>
        /// Object getter for the field. The ref parameter o is never read, because the field is
        /// static and needs no instance.
        /// </summary>
        static object get_RVarShadowMode_0(ref object o)
        {
            return AldaRix.GameCore.QualityManager.RVarShadowMode;
        }
        /// <summary>
        /// Pushes the field's current value into the slot at __ret through PushObject, which stores
        /// it as an object, and returns the pointer that PushObject hands back.
        /// </summary>
        static StackObject* CopyToStack_RVarShadowMode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameCore.QualityManager.RVarShadowMode;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// v must hold a value that casts to TMRenderVariable. Any value that cannot be cast makes
        /// this line throw InvalidCastException, because no conversion is attempted here.
        /// </summary>
        static void set_RVarShadowMode_0(ref object o, object v)
        {
            AldaRix.GameCore.QualityManager.RVarShadowMode = (AldaRix.GameCore.TMRenderVariable)v;
        }
        /// <summary>
        /// Reads the slot as an object, lets CheckCLRTypes convert it to the CLR form of
        /// TMRenderVariable, casts it and stores it. The pointer is returned unchanged, and the
        /// slot is not freed here.
        /// </summary>
        static StackObject* AssignFromStack_RVarShadowMode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            AldaRix.GameCore.TMRenderVariable @RVarShadowMode = (AldaRix.GameCore.TMRenderVariable)typeof(AldaRix.GameCore.TMRenderVariable).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            AldaRix.GameCore.QualityManager.RVarShadowMode = @RVarShadowMode;
            return ptr_of_this_method;
        }

        /// <summary>
        /// RVarDetailMode, RVarSkeletalLODBias, RVarDistortion and RVarMaxFPS repeat the
        /// RVarShadowMode accessors. The only difference is the field they read and write.
        /// </summary>
        static object get_RVarDetailMode_1(ref object o)
        {
            return AldaRix.GameCore.QualityManager.RVarDetailMode;
        }
        static StackObject* CopyToStack_RVarDetailMode_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameCore.QualityManager.RVarDetailMode;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_RVarDetailMode_1(ref object o, object v)
        {
            AldaRix.GameCore.QualityManager.RVarDetailMode = (AldaRix.GameCore.TMRenderVariable)v;
        }
        static StackObject* AssignFromStack_RVarDetailMode_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            AldaRix.GameCore.TMRenderVariable @RVarDetailMode = (AldaRix.GameCore.TMRenderVariable)typeof(AldaRix.GameCore.TMRenderVariable).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            AldaRix.GameCore.QualityManager.RVarDetailMode = @RVarDetailMode;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The _2 suffix ties these four functions to the third field registered in Register. When
        /// adding or removing a field, keep the suffixes and the registration lines matched.
        /// </summary>
        static object get_RVarSkeletalLODBias_2(ref object o)
        {
            return AldaRix.GameCore.QualityManager.RVarSkeletalLODBias;
        }
        static StackObject* CopyToStack_RVarSkeletalLODBias_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameCore.QualityManager.RVarSkeletalLODBias;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_RVarSkeletalLODBias_2(ref object o, object v)
        {
            AldaRix.GameCore.QualityManager.RVarSkeletalLODBias = (AldaRix.GameCore.TMRenderVariable)v;
        }
        static StackObject* AssignFromStack_RVarSkeletalLODBias_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            AldaRix.GameCore.TMRenderVariable @RVarSkeletalLODBias = (AldaRix.GameCore.TMRenderVariable)typeof(AldaRix.GameCore.TMRenderVariable).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            AldaRix.GameCore.QualityManager.RVarSkeletalLODBias = @RVarSkeletalLODBias;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The setter here casts v with no conversion, whereas AssignFromStack_RVarDistortion_3
        /// passes the stack value through CheckCLRTypes first. The two paths therefore accept input
        /// in different forms.
        /// </summary>
        static object get_RVarDistortion_3(ref object o)
        {
            return AldaRix.GameCore.QualityManager.RVarDistortion;
        }
        static StackObject* CopyToStack_RVarDistortion_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameCore.QualityManager.RVarDistortion;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_RVarDistortion_3(ref object o, object v)
        {
            AldaRix.GameCore.QualityManager.RVarDistortion = (AldaRix.GameCore.TMRenderVariable)v;
        }
        static StackObject* AssignFromStack_RVarDistortion_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            AldaRix.GameCore.TMRenderVariable @RVarDistortion = (AldaRix.GameCore.TMRenderVariable)typeof(AldaRix.GameCore.TMRenderVariable).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            AldaRix.GameCore.QualityManager.RVarDistortion = @RVarDistortion;
            return ptr_of_this_method;
        }

        /// <summary>
        /// RVarMaxFPS is declared as TMRenderVariable like the other RVar fields, so these four
        /// functions have the same shape as theirs.
        /// </summary>
        static object get_RVarMaxFPS_4(ref object o)
        {
            return AldaRix.GameCore.QualityManager.RVarMaxFPS;
        }
        static StackObject* CopyToStack_RVarMaxFPS_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameCore.QualityManager.RVarMaxFPS;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_RVarMaxFPS_4(ref object o, object v)
        {
            AldaRix.GameCore.QualityManager.RVarMaxFPS = (AldaRix.GameCore.TMRenderVariable)v;
        }
        static StackObject* AssignFromStack_RVarMaxFPS_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            AldaRix.GameCore.TMRenderVariable @RVarMaxFPS = (AldaRix.GameCore.TMRenderVariable)typeof(AldaRix.GameCore.TMRenderVariable).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            AldaRix.GameCore.QualityManager.RVarMaxFPS = @RVarMaxFPS;
            return ptr_of_this_method;
        }

        static object get_InitializedAppRes_5(ref object o)
        {
            return AldaRix.GameCore.QualityManager.InitializedAppRes;
        }
        /// <summary>
        /// As an int, the value is written into the slot as an integer and the pointer moves one
        /// slot forward, with no boxing through PushObject.
        /// </summary>
        static StackObject* CopyToStack_InitializedAppRes_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameCore.QualityManager.InitializedAppRes;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Int32. Unboxing a boxed long, short or other numeric type throws
        /// InvalidCastException instead of converting the value.
        /// </summary>
        static void set_InitializedAppRes_5(ref object o, object v)
        {
            AldaRix.GameCore.QualityManager.InitializedAppRes = (System.Int32)v;
        }
        /// <summary>
        /// Takes the raw integer from the slot with no CheckCLRTypes step, unlike the
        /// TMRenderVariable fields.
        /// </summary>
        static StackObject* AssignFromStack_InitializedAppRes_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @InitializedAppRes = ptr_of_this_method->Value;

            AldaRix.GameCore.QualityManager.InitializedAppRes = @InitializedAppRes;
            return ptr_of_this_method;
        }

        static object get_IgnoreApplySettings_6(ref object o)
        {
            return AldaRix.GameCore.QualityManager.IgnoreApplySettings;
        }
        /// <summary>
        /// Stores true as 1 and false as 0, which is the same encoding
        /// AssignFromStack_IgnoreApplySettings_6 expects when it reads the value back.
        /// </summary>
        static StackObject* CopyToStack_IgnoreApplySettings_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameCore.QualityManager.IgnoreApplySettings;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed bool. Any other boxed type makes the unboxing cast throw.
        /// </summary>
        static void set_IgnoreApplySettings_6(ref object o, object v)
        {
            AldaRix.GameCore.QualityManager.IgnoreApplySettings = (System.Boolean)v;
        }
        static StackObject* AssignFromStack_IgnoreApplySettings_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a stored 1 counts as true, the same rule used for the bool arguments of the
            // method redirections.
            System.Boolean @IgnoreApplySettings = ptr_of_this_method->Value == 1;

            AldaRix.GameCore.QualityManager.IgnoreApplySettings = @IgnoreApplySettings;
            return ptr_of_this_method;
        }




        /// <summary>
        /// Redirection for GetCurrentSetting(string). The string is fetched as an object with
        /// ToObject, converted by CheckCLRTypes, and its slot is freed before the call. The result
        /// is then pushed at __ret, which is the position the argument occupied.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetCurrentSetting_7(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            string @name = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameCore.QualityManager.GetCurrentSetting(@name);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Arguments are read in reverse order. If __esp is slot S, name (the last parameter) is
        /// read from S-1 and presetIndex from S-2. The result is written at S-2, and the stack top
        /// ends at S-1.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetPresetSetting_8(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            string @name = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            // The int is read through ToObject and CheckCLRTypes as an object, rather than taken
            // from the slot's raw Value as SetPresetIndex_4 does.
            int @presetIndex = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameCore.QualityManager.GetPresetSetting(@presetIndex, @name);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// value is the last parameter, so it is read first from S-1, and then name is read from
        /// S-2. The method is void, so returning __ret (slot S-2) drops both arguments and pushes
        /// nothing.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SetCustomSetting_9(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The float is taken as an object and converted through CheckCLRTypes, not read from
            // the slot's integer Value field.
            float @value = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            string @name = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameCore.QualityManager.SetCustomSetting(@name, @value);
            return __ret;
        }
    }
}
