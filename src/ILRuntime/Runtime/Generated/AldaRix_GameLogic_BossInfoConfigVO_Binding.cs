/*
 * Connects the ILRuntime interpreter to AldaRix.GameLogic.BossInfoConfigVO. Register looks up
 * fifteen public methods and sixteen public fields on that type by reflection and gives the
 * interpreter a handler delegate for each one. When script code later uses one of those members,
 * the matching static handler reads its inputs straight from the interpreter's StackObject slots,
 * calls the real member, and writes the result back into a slot. Int and bool values travel inline
 * in a slot's Value field, while strings, arrays and config objects go through the __mStack object
 * list via ToObject and PushObject. Every handler here is private and referenced only from
 * Register, so Register has to be called on the AppDomain for any of them to be used.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Redirects script calls on AldaRix.GameLogic.BossInfoConfigVO to direct CLR calls and
    /// accessors, avoiding reflection on every call. The numeric suffixes (_0, _1 and so on) only
    /// keep the handler names unique. They must match between Register and the handler definitions,
    /// but they carry no meaning.
    /// </summary>
    unsafe class AldaRix_GameLogic_BossInfoConfigVO_Binding
    {
        /// <summary>
        /// Looks up each member by name and exact parameter list, then registers a handler for it.
        /// The method, field and args locals are overwritten for every entry, so each lookup must
        /// be followed by its own registration before the next lookup replaces them.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookups to members declared on BossInfoConfigVO itself, so
            // inherited members are not found. Instance and Static together let one flag value
            // serve both the static calls such as GetBossInfoByBossId and the instance property
            // getters. Public leaves out non-public members.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            // This type is the target of every GetMethod and GetField call below.
            Type type = typeof(global::AldaRix.GameLogic.BossInfoConfigVO);
            // GetMethod with a Type array matches on signature, so the array must list the exact
            // parameter types. A single int here selects the overload of GetBossInfoByBossId that
            // takes one int.
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetBossInfoByBossId", flag, null, args, null);
            // From this point, an interpreted call to GetBossInfoByBossId runs
            // GetBossInfoByBossId_0 instead of a reflective invoke.
            app.RegisterCLRMethodRedirection(method, GetBossInfoByBossId_0);
            // An empty Type array matches only a parameterless method. get_BOSSName is the
            // compiler name of the BOSSName property's read accessor, which is why the property is
            // looked up as a method.
            args = new Type[]{};
            method = type.GetMethod("get_BOSSName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_BOSSName_1);
            args = new Type[]{typeof(System.Int32)};
            // The misspelled name IsGlodenBoss is the name declared on the type, and reflection
            // lookups are case- and spelling-exact, so this string cannot be corrected here on its
            // own.
            method = type.GetMethod("IsGlodenBoss", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsGlodenBoss_2);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("IsInWorldBossMap", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsInWorldBossMap_3);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("IsInZhanQuBossMap", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsInZhanQuBossMap_4);
            args = new Type[]{};
            // Parameterless static methods such as this one are paired with handlers that pop
            // nothing from the stack.
            method = type.GetMethod("GetGoldenBossVO", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetGoldenBossVO_5);
            args = new Type[]{};
            method = type.GetMethod("GetWorldBossTeamNeedShowVo", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetWorldBossTeamNeedShowVo_6);
            args = new Type[]{};
            method = type.GetMethod("GetZhanQuBossVO", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetZhanQuBossVO_7);
            args = new Type[]{};
            method = type.GetMethod("GetGoldBossTeamNeedShowVo", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetGoldBossTeamNeedShowVo_8);
            args = new Type[]{};
            // MapName is also a property, bound through its get_MapName accessor in the same way
            // as BOSSName.
            method = type.GetMethod("get_MapName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_MapName_9);
            args = new Type[]{};
            method = type.GetMethod("GetFirstVo", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetFirstVo_10);
            args = new Type[]{};
            method = type.GetMethod("GetWorldBossVO", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetWorldBossVO_11);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetCurMapBossVO", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetCurMapBossVO_12);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("CurrentIsInWorldBossMap", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CurrentIsInWorldBossMap_13);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetIsInBossMapVO", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetIsInBossMapVO_14);

            // Fields use the same flag, so only public fields declared on the type itself match.
            field = type.GetField("IsGold", flag);
            // The getter and setter pair works on boxed object values, so int and bool fields are
            // boxed and unboxed on each access through this path.
            app.RegisterCLRFieldGetter(field, get_IsGold_0);
            app.RegisterCLRFieldSetter(field, set_IsGold_0);
            // The binding pair moves the value directly between the field and an interpreter stack
            // slot, which avoids boxing for the int and bool fields.
            app.RegisterCLRFieldBinding(field, CopyToStack_IsGold_0, AssignFromStack_IsGold_0);
            // GetField is case-sensitive without BindingFlags.IgnoreCase, so the lower-case
            // spelling mapid must match the declared field exactly.
            field = type.GetField("mapid", flag);
            app.RegisterCLRFieldGetter(field, get_mapid_1);
            app.RegisterCLRFieldSetter(field, set_mapid_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_mapid_1, AssignFromStack_mapid_1);
            field = type.GetField("IsGuideBoss", flag);
            app.RegisterCLRFieldGetter(field, get_IsGuideBoss_2);
            app.RegisterCLRFieldSetter(field, set_IsGuideBoss_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsGuideBoss_2, AssignFromStack_IsGuideBoss_2);
            field = type.GetField("BOSSLv", flag);
            app.RegisterCLRFieldGetter(field, get_BOSSLv_3);
            app.RegisterCLRFieldSetter(field, set_BOSSLv_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_BOSSLv_3, AssignFromStack_BOSSLv_3);
            field = type.GetField("MinLv", flag);
            app.RegisterCLRFieldGetter(field, get_MinLv_4);
            app.RegisterCLRFieldSetter(field, set_MinLv_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_MinLv_4, AssignFromStack_MinLv_4);
            field = type.GetField("UIBossID", flag);
            app.RegisterCLRFieldGetter(field, get_UIBossID_5);
            app.RegisterCLRFieldSetter(field, set_UIBossID_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_UIBossID_5, AssignFromStack_UIBossID_5);
            // BirthAct, BOSSPoint and BOSSIcon are string fields, so their stack handlers go
            // through __mStack rather than the slot's Value field.
            field = type.GetField("BirthAct", flag);
            app.RegisterCLRFieldGetter(field, get_BirthAct_6);
            app.RegisterCLRFieldSetter(field, set_BirthAct_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_BirthAct_6, AssignFromStack_BirthAct_6);
            field = type.GetField("BOSSPoint", flag);
            app.RegisterCLRFieldGetter(field, get_BOSSPoint_7);
            app.RegisterCLRFieldSetter(field, set_BOSSPoint_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_BOSSPoint_7, AssignFromStack_BOSSPoint_7);
            field = type.GetField("Stars", flag);
            app.RegisterCLRFieldGetter(field, get_Stars_8);
            app.RegisterCLRFieldSetter(field, set_Stars_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_Stars_8, AssignFromStack_Stars_8);
            field = type.GetField("BOSSIcon", flag);
            app.RegisterCLRFieldGetter(field, get_BOSSIcon_9);
            app.RegisterCLRFieldSetter(field, set_BOSSIcon_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_BOSSIcon_9, AssignFromStack_BOSSIcon_9);
            field = type.GetField("Score", flag);
            app.RegisterCLRFieldGetter(field, get_Score_10);
            app.RegisterCLRFieldSetter(field, set_Score_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_Score_10, AssignFromStack_Score_10);
            field = type.GetField("ShowLevel", flag);
            app.RegisterCLRFieldGetter(field, get_ShowLevel_11);
            app.RegisterCLRFieldSetter(field, set_ShowLevel_11);
            app.RegisterCLRFieldBinding(field, CopyToStack_ShowLevel_11, AssignFromStack_ShowLevel_11);
            field = type.GetField("MinSchool", flag);
            app.RegisterCLRFieldGetter(field, get_MinSchool_12);
            app.RegisterCLRFieldSetter(field, set_MinSchool_12);
            app.RegisterCLRFieldBinding(field, CopyToStack_MinSchool_12, AssignFromStack_MinSchool_12);
            field = type.GetField("ReLifePX", flag);
            app.RegisterCLRFieldGetter(field, get_ReLifePX_13);
            app.RegisterCLRFieldSetter(field, set_ReLifePX_13);
            app.RegisterCLRFieldBinding(field, CopyToStack_ReLifePX_13, AssignFromStack_ReLifePX_13);
            field = type.GetField("ReLifePY", flag);
            app.RegisterCLRFieldGetter(field, get_ReLifePY_14);
            app.RegisterCLRFieldSetter(field, set_ReLifePY_14);
            app.RegisterCLRFieldBinding(field, CopyToStack_ReLifePY_14, AssignFromStack_ReLifePY_14);
            // GSAwardGoods is an int array, so like the string fields it uses the object path
            // through __mStack.
            field = type.GetField("GSAwardGoods", flag);
            app.RegisterCLRFieldGetter(field, get_GSAwardGoods_15);
            app.RegisterCLRFieldSetter(field, set_GSAwardGoods_15);
            app.RegisterCLRFieldBinding(field, CopyToStack_GSAwardGoods_15, AssignFromStack_GSAwardGoods_15);


        }



        /// <summary>
        /// Static call with one int parameter. The interpreter has pushed bossId as the topmost
        /// slot, so esp minus one is both where the argument lives and where the result goes.
        /// Example: with bossId 12 in the slot just below esp, the returned object is written into
        /// that same slot and the pointer after it is returned. One argument goes in and one result
        /// comes out, so the stack height is unchanged.
        /// </summary>
        static StackObject* GetBossInfoByBossId_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // __ret points at the argument's slot because the result replaces the consumed
            // argument.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // An int argument is stored inline in the slot's Value field, so it needs no lookup in
            // __mStack and no Free call afterwards.
            System.Int32 @bossId = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.BossInfoConfigVO.GetBossInfoByBossId(@bossId);

            // PushObject stores the reference-typed result through __mStack, since an object does
            // not fit in the slot's Value field. The pointer it returns becomes the interpreter's
            // new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Instance property getter. The only stack input is the this reference, which sits in the
        /// slot just below esp.
        /// </summary>
        static StackObject* get_BOSSName_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The slot holds an object reference, so it is resolved through ToObject and __mStack
            // and checked by CheckCLRTypes before the cast. A value that is not a BossInfoConfigVO
            // makes the cast throw InvalidCastException.
            AldaRix.GameLogic.BossInfoConfigVO instance_of_this_method = (AldaRix.GameLogic.BossInfoConfigVO)typeof(AldaRix.GameLogic.BossInfoConfigVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The this slot is freed before the same slot is reused for the result at __ret, so
            // the old object reference does not stay attached to the slot that PushObject is about
            // to fill.
            __intp.Free(ptr_of_this_method);

            // If the this reference resolved to null, this property read throws
            // NullReferenceException before anything is pushed.
            var result_of_this_method = instance_of_this_method.BOSSName;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Bool-returning static call with one int argument. The result is not boxed but encoded as
        /// an integer in the slot that held bossId.
        /// </summary>
        static StackObject* IsGlodenBoss_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @bossId = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.BossInfoConfigVO.IsGlodenBoss(@bossId);

            // Booleans are written as Integer slots holding 1 for true and 0 for false. This
            // matches the Value == 1 test that the AssignFromStack handlers for bool fields use
            // when reading a bool back.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            // Returning __ret + 1 marks exactly one result slot. Because __ret is esp minus one,
            // the returned pointer equals the original esp, and the net stack height is unchanged.
            return __ret + 1;
        }

        /// <summary>
        /// Same slot layout as IsGlodenBoss_2, with the int read as mapId. A false result leaves
        /// Value 0 in the slot that held mapId, and a true result leaves 1.
        /// </summary>
        static StackObject* IsInWorldBossMap_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @mapId = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.BossInfoConfigVO.IsInWorldBossMap(@mapId);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Same shape as IsInWorldBossMap_3, calling IsInZhanQuBossMap with the mapId taken from
        /// the top slot.
        /// </summary>
        static StackObject* IsInZhanQuBossMap_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @mapId = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.BossInfoConfigVO.IsInZhanQuBossMap(@mapId);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Parameterless static call. Nothing is popped, so __ret equals esp and the result is
        /// pushed on top, growing the stack by one slot. Example: if esp points at slot 5, the
        /// result goes into slot 5 and the handler returns a pointer to slot 6.
        /// </summary>
        static StackObject* GetGoldenBossVO_5(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Minus(__esp, 0) keeps the same layout expression as the one-argument handlers. With
            // zero arguments it simply yields __esp.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = AldaRix.GameLogic.BossInfoConfigVO.GetGoldenBossVO();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same zero-argument shape as GetGoldenBossVO_5: the result is pushed above the current
        /// top and nothing is consumed.
        /// </summary>
        static StackObject* GetWorldBossTeamNeedShowVo_6(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = AldaRix.GameLogic.BossInfoConfigVO.GetWorldBossTeamNeedShowVo();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Zero-argument static call bound like GetGoldenBossVO_5, pushing the result of
        /// GetZhanQuBossVO.
        /// </summary>
        static StackObject* GetZhanQuBossVO_7(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = AldaRix.GameLogic.BossInfoConfigVO.GetZhanQuBossVO();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Zero-argument static call bound like GetGoldenBossVO_5, pushing the result of
        /// GetGoldBossTeamNeedShowVo.
        /// </summary>
        static StackObject* GetGoldBossTeamNeedShowVo_8(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = AldaRix.GameLogic.BossInfoConfigVO.GetGoldBossTeamNeedShowVo();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Read accessor of the MapName property, bound the same way as get_BOSSName_1. The this
        /// slot is resolved, freed and then overwritten with the property value.
        /// </summary>
        static StackObject* get_MapName_9(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.BossInfoConfigVO instance_of_this_method = (AldaRix.GameLogic.BossInfoConfigVO)typeof(AldaRix.GameLogic.BossInfoConfigVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.MapName;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Zero-argument static call. The result of GetFirstVo is pushed at esp and the stack grows
        /// by one slot.
        /// </summary>
        static StackObject* GetFirstVo_10(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = AldaRix.GameLogic.BossInfoConfigVO.GetFirstVo();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Zero-argument static call bound like GetFirstVo_10, pushing the result of
        /// GetWorldBossVO.
        /// </summary>
        static StackObject* GetWorldBossVO_11(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = AldaRix.GameLogic.BossInfoConfigVO.GetWorldBossVO();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// One int argument replaced by an object result, the same layout as GetBossInfoByBossId_0
        /// but with the value read as mapId.
        /// </summary>
        static StackObject* GetCurMapBossVO_12(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @mapId = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.BossInfoConfigVO.GetCurMapBossVO(@mapId);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// One int argument replaced by a bool encoded as Integer 1 or 0, the same layout as
        /// IsInWorldBossMap_3.
        /// </summary>
        static StackObject* CurrentIsInWorldBossMap_13(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @mapId = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.BossInfoConfigVO.CurrentIsInWorldBossMap(@mapId);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// One int argument replaced by an object result pushed through __mStack, as in
        /// GetCurMapBossVO_12.
        /// </summary>
        static StackObject* GetIsInBossMapVO_14(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @mapId = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.BossInfoConfigVO.GetIsInBossMapVO(@mapId);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Boxed getter. o must hold a BossInfoConfigVO or the cast throws InvalidCastException,
        /// and the bool is boxed into the returned object.
        /// </summary>
        static object get_IsGold_0(ref object o)
        {
            return ((AldaRix.GameLogic.BossInfoConfigVO)o).IsGold;
        }

        /// <summary>
        /// Writes IsGold straight into the slot at __ret as Integer 1 or 0 and returns the next
        /// slot, so the caller sees exactly one pushed value and no __mStack entry is made.
        /// </summary>
        static StackObject* CopyToStack_IsGold_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.BossInfoConfigVO)o).IsGold;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing cast: v must be a boxed bool. A boxed value of any other type throws
        /// InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        static void set_IsGold_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.BossInfoConfigVO)o).IsGold = (System.Boolean)v;
        }

        /// <summary>
        /// Reads the new value from the slot at ptr_of_this_method and returns that same pointer
        /// unchanged, so this handler does not move the stack top itself.
        /// </summary>
        static StackObject* AssignFromStack_IsGold_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a stored 1 counts as true. Value 0 gives false, and so does any other number;
            // for example, 2 or -1 would both store false.
            System.Boolean @IsGold = ptr_of_this_method->Value == 1;
            ((AldaRix.GameLogic.BossInfoConfigVO)o).IsGold = @IsGold;
            return ptr_of_this_method;
        }



        /// <summary>
        /// Boxed getter for the int field mapid. Each call allocates a boxed Int32.
        /// </summary>
        static object get_mapid_1(ref object o)
        {
            return ((AldaRix.GameLogic.BossInfoConfigVO)o).mapid;
        }

        /// <summary>
        /// Int fields fit in the slot's Value field directly, so the value is written inline and
        /// the pointer after the slot is returned.
        /// </summary>
        static StackObject* CopyToStack_mapid_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.BossInfoConfigVO)o).mapid;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing cast to int: a boxed long or short throws InvalidCastException even when the
        /// number would fit, and null throws NullReferenceException.
        /// </summary>
        static void set_mapid_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.BossInfoConfigVO)o).mapid = (System.Int32)v;
        }

        static StackObject* AssignFromStack_mapid_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The raw 32-bit Value is taken as is, with no range check, so any int found in the
            // slot is stored.
            System.Int32 @mapid = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.BossInfoConfigVO)o).mapid = @mapid;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for IsGuideBoss, the second bool field. Its handlers mirror the IsGold set.
        /// </summary>
        static object get_IsGuideBoss_2(ref object o)
        {
            return ((AldaRix.GameLogic.BossInfoConfigVO)o).IsGuideBoss;
        }

        /// <summary>
        /// Encodes IsGuideBoss as Integer 1 or 0, the same encoding the method handlers use for
        /// bool results.
        /// </summary>
        static StackObject* CopyToStack_IsGuideBoss_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.BossInfoConfigVO)o).IsGuideBoss;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// The same unboxing rule as set_IsGold_0 applies: v must be a boxed bool.
        /// </summary>
        static void set_IsGuideBoss_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.BossInfoConfigVO)o).IsGuideBoss = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_IsGuideBoss_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // As with IsGold, only Value 1 yields true; every other stored number yields false.
            System.Boolean @IsGuideBoss = ptr_of_this_method->Value == 1;
            ((AldaRix.GameLogic.BossInfoConfigVO)o).IsGuideBoss = @IsGuideBoss;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for the int field BOSSLv.
        /// </summary>
        static object get_BOSSLv_3(ref object o)
        {
            return ((AldaRix.GameLogic.BossInfoConfigVO)o).BOSSLv;
        }

        /// <summary>
        /// Inline int copy into the slot at __ret, returning the slot after it.
        /// </summary>
        static StackObject* CopyToStack_BOSSLv_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.BossInfoConfigVO)o).BOSSLv;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing cast that requires v to be a boxed Int32 exactly.
        /// </summary>
        static void set_BOSSLv_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.BossInfoConfigVO)o).BOSSLv = (System.Int32)v;
        }

        /// <summary>
        /// Stores the slot's Value into BOSSLv and leaves the stack pointer where it was.
        /// </summary>
        static StackObject* AssignFromStack_BOSSLv_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @BOSSLv = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.BossInfoConfigVO)o).BOSSLv = @BOSSLv;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for the int field MinLv.
        /// </summary>
        static object get_MinLv_4(ref object o)
        {
            return ((AldaRix.GameLogic.BossInfoConfigVO)o).MinLv;
        }

        /// <summary>
        /// Inline int copy of MinLv, one slot pushed.
        /// </summary>
        static StackObject* CopyToStack_MinLv_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.BossInfoConfigVO)o).MinLv;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing cast that requires a boxed Int32.
        /// </summary>
        static void set_MinLv_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.BossInfoConfigVO)o).MinLv = (System.Int32)v;
        }

        /// <summary>
        /// Takes MinLv from the slot's Value with no range check and returns the same pointer.
        /// </summary>
        static StackObject* AssignFromStack_MinLv_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @MinLv = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.BossInfoConfigVO)o).MinLv = @MinLv;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for the int field UIBossID.
        /// </summary>
        static object get_UIBossID_5(ref object o)
        {
            return ((AldaRix.GameLogic.BossInfoConfigVO)o).UIBossID;
        }

        /// <summary>
        /// Inline int copy of UIBossID into the slot at __ret.
        /// </summary>
        static StackObject* CopyToStack_UIBossID_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.BossInfoConfigVO)o).UIBossID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing cast that requires a boxed Int32.
        /// </summary>
        static void set_UIBossID_5(ref object o, object v)
        {
            ((AldaRix.GameLogic.BossInfoConfigVO)o).UIBossID = (System.Int32)v;
        }

        /// <summary>
        /// Takes UIBossID from the slot's Value and returns the same pointer.
        /// </summary>
        static StackObject* AssignFromStack_UIBossID_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @UIBossID = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.BossInfoConfigVO)o).UIBossID = @UIBossID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the string reference as it is, so a null field yields null.
        /// </summary>
        static object get_BirthAct_6(ref object o)
        {
            return ((AldaRix.GameLogic.BossInfoConfigVO)o).BirthAct;
        }

        /// <summary>
        /// Strings are references, so unlike the int fields the value goes through PushObject and
        /// __mStack instead of the slot's Value.
        /// </summary>
        static StackObject* CopyToStack_BirthAct_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.BossInfoConfigVO)o).BirthAct;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A cast to string accepts null and throws InvalidCastException for any object that is not
        /// a string.
        /// </summary>
        static void set_BirthAct_6(ref object o, object v)
        {
            ((AldaRix.GameLogic.BossInfoConfigVO)o).BirthAct = (System.String)v;
        }

        static StackObject* AssignFromStack_BirthAct_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is resolved through ToObject and CheckCLRTypes, like the this reference in
            // the method handlers, before the string cast.
            System.String @BirthAct = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.BossInfoConfigVO)o).BirthAct = @BirthAct;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for the string field BOSSPoint. It returns the reference without boxing.
        /// </summary>
        static object get_BOSSPoint_7(ref object o)
        {
            return ((AldaRix.GameLogic.BossInfoConfigVO)o).BOSSPoint;
        }

        /// <summary>
        /// Pushes BOSSPoint through __mStack, as done for BirthAct.
        /// </summary>
        static StackObject* CopyToStack_BOSSPoint_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.BossInfoConfigVO)o).BOSSPoint;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A cast to string accepts null and throws for any other type.
        /// </summary>
        static void set_BOSSPoint_7(ref object o, object v)
        {
            ((AldaRix.GameLogic.BossInfoConfigVO)o).BOSSPoint = (System.String)v;
        }

        /// <summary>
        /// Resolves the slot to an object, checks it against string, and stores it. The returned
        /// pointer is unchanged.
        /// </summary>
        static StackObject* AssignFromStack_BOSSPoint_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @BOSSPoint = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.BossInfoConfigVO)o).BOSSPoint = @BOSSPoint;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for the int field Stars.
        /// </summary>
        static object get_Stars_8(ref object o)
        {
            return ((AldaRix.GameLogic.BossInfoConfigVO)o).Stars;
        }

        /// <summary>
        /// Inline int copy of Stars, one slot pushed.
        /// </summary>
        static StackObject* CopyToStack_Stars_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.BossInfoConfigVO)o).Stars;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing cast that requires a boxed Int32.
        /// </summary>
        static void set_Stars_8(ref object o, object v)
        {
            ((AldaRix.GameLogic.BossInfoConfigVO)o).Stars = (System.Int32)v;
        }

        /// <summary>
        /// Takes Stars from the slot's Value with no range check.
        /// </summary>
        static StackObject* AssignFromStack_Stars_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Stars = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.BossInfoConfigVO)o).Stars = @Stars;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for the string field BOSSIcon.
        /// </summary>
        static object get_BOSSIcon_9(ref object o)
        {
            return ((AldaRix.GameLogic.BossInfoConfigVO)o).BOSSIcon;
        }

        /// <summary>
        /// Pushes BOSSIcon through __mStack like the other string fields.
        /// </summary>
        static StackObject* CopyToStack_BOSSIcon_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.BossInfoConfigVO)o).BOSSIcon;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A cast to string accepts null and throws for any other type.
        /// </summary>
        static void set_BOSSIcon_9(ref object o, object v)
        {
            ((AldaRix.GameLogic.BossInfoConfigVO)o).BOSSIcon = (System.String)v;
        }

        /// <summary>
        /// Same object resolution as AssignFromStack_BirthAct_6, storing into BOSSIcon.
        /// </summary>
        static StackObject* AssignFromStack_BOSSIcon_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @BOSSIcon = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.BossInfoConfigVO)o).BOSSIcon = @BOSSIcon;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for the int field Score.
        /// </summary>
        static object get_Score_10(ref object o)
        {
            return ((AldaRix.GameLogic.BossInfoConfigVO)o).Score;
        }

        /// <summary>
        /// Inline int copy of Score into the slot at __ret.
        /// </summary>
        static StackObject* CopyToStack_Score_10(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.BossInfoConfigVO)o).Score;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing cast that requires a boxed Int32.
        /// </summary>
        static void set_Score_10(ref object o, object v)
        {
            ((AldaRix.GameLogic.BossInfoConfigVO)o).Score = (System.Int32)v;
        }

        /// <summary>
        /// Takes Score from the slot's Value and returns the same pointer.
        /// </summary>
        static StackObject* AssignFromStack_Score_10(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Score = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.BossInfoConfigVO)o).Score = @Score;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for the int field ShowLevel.
        /// </summary>
        static object get_ShowLevel_11(ref object o)
        {
            return ((AldaRix.GameLogic.BossInfoConfigVO)o).ShowLevel;
        }

        /// <summary>
        /// Inline int copy of ShowLevel, one slot pushed.
        /// </summary>
        static StackObject* CopyToStack_ShowLevel_11(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.BossInfoConfigVO)o).ShowLevel;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing cast that requires a boxed Int32.
        /// </summary>
        static void set_ShowLevel_11(ref object o, object v)
        {
            ((AldaRix.GameLogic.BossInfoConfigVO)o).ShowLevel = (System.Int32)v;
        }

        /// <summary>
        /// Takes ShowLevel from the slot's Value with no range check.
        /// </summary>
        static StackObject* AssignFromStack_ShowLevel_11(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ShowLevel = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.BossInfoConfigVO)o).ShowLevel = @ShowLevel;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for the int field MinSchool.
        /// </summary>
        static object get_MinSchool_12(ref object o)
        {
            return ((AldaRix.GameLogic.BossInfoConfigVO)o).MinSchool;
        }

        /// <summary>
        /// Inline int copy of MinSchool into the slot at __ret.
        /// </summary>
        static StackObject* CopyToStack_MinSchool_12(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.BossInfoConfigVO)o).MinSchool;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing cast that requires a boxed Int32.
        /// </summary>
        static void set_MinSchool_12(ref object o, object v)
        {
            ((AldaRix.GameLogic.BossInfoConfigVO)o).MinSchool = (System.Int32)v;
        }

        /// <summary>
        /// Takes MinSchool from the slot's Value and returns the same pointer.
        /// </summary>
        static StackObject* AssignFromStack_MinSchool_12(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @MinSchool = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.BossInfoConfigVO)o).MinSchool = @MinSchool;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for the int field ReLifePX.
        /// </summary>
        static object get_ReLifePX_13(ref object o)
        {
            return ((AldaRix.GameLogic.BossInfoConfigVO)o).ReLifePX;
        }

        /// <summary>
        /// Inline int copy of ReLifePX, one slot pushed.
        /// </summary>
        static StackObject* CopyToStack_ReLifePX_13(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.BossInfoConfigVO)o).ReLifePX;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing cast that requires a boxed Int32.
        /// </summary>
        static void set_ReLifePX_13(ref object o, object v)
        {
            ((AldaRix.GameLogic.BossInfoConfigVO)o).ReLifePX = (System.Int32)v;
        }

        /// <summary>
        /// Takes ReLifePX from the slot's Value with no range check.
        /// </summary>
        static StackObject* AssignFromStack_ReLifePX_13(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ReLifePX = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.BossInfoConfigVO)o).ReLifePX = @ReLifePX;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for the int field ReLifePY, the companion to ReLifePX.
        /// </summary>
        static object get_ReLifePY_14(ref object o)
        {
            return ((AldaRix.GameLogic.BossInfoConfigVO)o).ReLifePY;
        }

        /// <summary>
        /// Inline int copy of ReLifePY into the slot at __ret.
        /// </summary>
        static StackObject* CopyToStack_ReLifePY_14(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.BossInfoConfigVO)o).ReLifePY;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing cast that requires a boxed Int32.
        /// </summary>
        static void set_ReLifePY_14(ref object o, object v)
        {
            ((AldaRix.GameLogic.BossInfoConfigVO)o).ReLifePY = (System.Int32)v;
        }

        /// <summary>
        /// Takes ReLifePY from the slot's Value and returns the same pointer.
        /// </summary>
        static StackObject* AssignFromStack_ReLifePY_14(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ReLifePY = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.BossInfoConfigVO)o).ReLifePY = @ReLifePY;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the array reference held by GSAwardGoods, which can be null.
        /// </summary>
        static object get_GSAwardGoods_15(ref object o)
        {
            return ((AldaRix.GameLogic.BossInfoConfigVO)o).GSAwardGoods;
        }

        /// <summary>
        /// Arrays travel through PushObject and __mStack, like the string fields, because they do
        /// not fit in the slot's Value.
        /// </summary>
        static StackObject* CopyToStack_GSAwardGoods_15(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.BossInfoConfigVO)o).GSAwardGoods;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast accepts null, and objects the runtime cannot treat as an int array throw
        /// InvalidCastException.
        /// </summary>
        static void set_GSAwardGoods_15(ref object o, object v)
        {
            ((AldaRix.GameLogic.BossInfoConfigVO)o).GSAwardGoods = (System.Int32[])v;
        }

        static StackObject* AssignFromStack_GSAwardGoods_15(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is resolved through ToObject and checked against the int array type before
            // the cast, mirroring the string fields.
            System.Int32[] @GSAwardGoods = (System.Int32[])typeof(System.Int32[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.BossInfoConfigVO)o).GSAwardGoods = @GSAwardGoods;
            // Returning the same pointer leaves popping the assigned value to the interpreter, as
            // in every other AssignFromStack handler here.
            return ptr_of_this_method;
        }



    }
}
