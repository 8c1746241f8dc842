/*
 * Exposes ZhuiJiaBuffVO to the ILRuntime interpreter, so script code can call six of its methods
 * and read or write twelve of its fields through direct delegates rather than reflection on each
 * access. Register resolves each member once by name and registers the delegates with the
 * AppDomain. Each method wrapper reads its instance or argument off the interpreter stack, calls
 * the real member, and pushes the result where the inputs began. Each field gets a boxed getter
 * and setter plus a pair that copies the value to or from a stack slot. The two int fields use raw
 * integer slots, while the string and float fields go through PushObject and CheckCLRTypes.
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
    unsafe partial class AldaRix_GameLogic_ZhuiJiaBuffVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits every lookup to members declared on ZhuiJiaBuffVO itself, while
            // Instance and Static together let one flag set match the static GetLockBuffVo and
            // GetCurrentBuffVO as well as the four instance _Language methods.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.ZhuiJiaBuffVO);
            // An empty type array selects the overload with no parameters; a fresh empty array is
            // built before each of the next four lookups in the same way.
            args = new Type[]{};
            method = type.GetMethod("GetLockBuffVo", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetLockBuffVo_0);
            args = new Type[]{};
            method = type.GetMethod("GetText_Language", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetText_Language_1);
            args = new Type[]{};
            method = type.GetMethod("GetZhuiJiaSkillTitle_Language", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetZhuiJiaSkillTitle_Language_2);
            args = new Type[]{};
            method = type.GetMethod("GetZhuiJiaSkillDescibe_Language", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetZhuiJiaSkillDescibe_Language_3);
            args = new Type[]{};
            method = type.GetMethod("GetAttrIncreaseText_Language", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetAttrIncreaseText_Language_4);
            // GetCurrentBuffVO is matched by its single RoleData parameter, so only the overload
            // with exactly that parameter list is bound here.
            args = new Type[]{typeof(global::Server.Data.RoleData)};
            method = type.GetMethod("GetCurrentBuffVO", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetCurrentBuffVO_5);


            // Each field gets four delegates: the getter and setter work on boxed object values,
            // while the CopyToStack and AssignFromStack pair moves the value straight between the
            // field and an interpreter stack slot.
            field = type.GetField("Text", flag);
            app.RegisterCLRFieldGetter(field, get_Text_0);
            app.RegisterCLRFieldSetter(field, set_Text_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Text_0, AssignFromStack_Text_0);
            // EquipNum and ZhuiJiaLv are the only fields whose stack pair writes and reads the
            // slot's Value directly, because both are ints.
            field = type.GetField("EquipNum", flag);
            app.RegisterCLRFieldGetter(field, get_EquipNum_1);
            app.RegisterCLRFieldSetter(field, set_EquipNum_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_EquipNum_1, AssignFromStack_EquipNum_1);
            field = type.GetField("ZhuiJiaLv", flag);
            app.RegisterCLRFieldGetter(field, get_ZhuiJiaLv_2);
            app.RegisterCLRFieldSetter(field, set_ZhuiJiaLv_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_ZhuiJiaLv_2, AssignFromStack_ZhuiJiaLv_2);
            field = type.GetField("ZhuiJiaSkillIcon", flag);
            app.RegisterCLRFieldGetter(field, get_ZhuiJiaSkillIcon_3);
            app.RegisterCLRFieldSetter(field, set_ZhuiJiaSkillIcon_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_ZhuiJiaSkillIcon_3, AssignFromStack_ZhuiJiaSkillIcon_3);
            field = type.GetField("PassiveSkillName", flag);
            app.RegisterCLRFieldGetter(field, get_PassiveSkillName_4);
            app.RegisterCLRFieldSetter(field, set_PassiveSkillName_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_PassiveSkillName_4, AssignFromStack_PassiveSkillName_4);
            field = type.GetField("PassiveSkillIcon", flag);
            app.RegisterCLRFieldGetter(field, get_PassiveSkillIcon_5);
            app.RegisterCLRFieldSetter(field, set_PassiveSkillIcon_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_PassiveSkillIcon_5, AssignFromStack_PassiveSkillIcon_5);
            // The six float fields from here on bind to stack pair methods declared at the end of
            // the class, which push the value through PushObject and convert it back with
            // CheckCLRTypes.
            field = type.GetField("ZhuiJiaLife", flag);
            app.RegisterCLRFieldGetter(field, get_ZhuiJiaLife_6);
            app.RegisterCLRFieldSetter(field, set_ZhuiJiaLife_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_ZhuiJiaLife_6, AssignFromStack_ZhuiJiaLife_6);
            field = type.GetField("ZhuiJiaDefense", flag);
            app.RegisterCLRFieldGetter(field, get_ZhuiJiaDefense_7);
            app.RegisterCLRFieldSetter(field, set_ZhuiJiaDefense_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_ZhuiJiaDefense_7, AssignFromStack_ZhuiJiaDefense_7);
            field = type.GetField("ZhuiJiaAttack", flag);
            app.RegisterCLRFieldGetter(field, get_ZhuiJiaAttack_8);
            app.RegisterCLRFieldSetter(field, set_ZhuiJiaAttack_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_ZhuiJiaAttack_8, AssignFromStack_ZhuiJiaAttack_8);
            field = type.GetField("EquipBaseAttack", flag);
            app.RegisterCLRFieldGetter(field, get_EquipBaseAttack_9);
            app.RegisterCLRFieldSetter(field, set_EquipBaseAttack_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_EquipBaseAttack_9, AssignFromStack_EquipBaseAttack_9);
            field = type.GetField("EquipBaseDefense", flag);
            app.RegisterCLRFieldGetter(field, get_EquipBaseDefense_10);
            app.RegisterCLRFieldSetter(field, set_EquipBaseDefense_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_EquipBaseDefense_10, AssignFromStack_EquipBaseDefense_10);
            field = type.GetField("EquipBaseLife", flag);
            app.RegisterCLRFieldGetter(field, get_EquipBaseLife_11);
            app.RegisterCLRFieldSetter(field, set_EquipBaseLife_11);
            app.RegisterCLRFieldBinding(field, CopyToStack_EquipBaseLife_11, AssignFromStack_EquipBaseLife_11);
        }


        static StackObject* GetLockBuffVo_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // GetLockBuffVo takes no arguments and has no instance, so Minus by zero leaves __ret
            // at the current top and the returned object is pushed above whatever the caller
            // already had.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::AldaRix.GameLogic.ZhuiJiaBuffVO.GetLockBuffVo();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// An instance call takes the object itself as its only stack argument at esp-1; the result
        /// overwrites that slot, so one slot goes in and one comes out and the stack depth is
        /// unchanged.
        /// </summary>
        static StackObject* GetText_Language_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.ZhuiJiaBuffVO instance_of_this_method = (global::AldaRix.GameLogic.ZhuiJiaBuffVO)typeof(global::AldaRix.GameLogic.ZhuiJiaBuffVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance slot is freed before the call because its value is already held in a
            // local, and __ret reuses that same slot for the result.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetText_Language();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Follows GetText_Language_1 step for step: it pops the instance, calls
        /// GetZhuiJiaSkillTitle_Language, and pushes the result into the slot the instance held.
        /// </summary>
        static StackObject* GetZhuiJiaSkillTitle_Language_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.ZhuiJiaBuffVO instance_of_this_method = (global::AldaRix.GameLogic.ZhuiJiaBuffVO)typeof(global::AldaRix.GameLogic.ZhuiJiaBuffVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetZhuiJiaSkillTitle_Language();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same shape again for GetZhuiJiaSkillDescibe_Language; Register finds the method by this
        /// exact string, so the spelling must match the declared name.
        /// </summary>
        static StackObject* GetZhuiJiaSkillDescibe_Language_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.ZhuiJiaBuffVO instance_of_this_method = (global::AldaRix.GameLogic.ZhuiJiaBuffVO)typeof(global::AldaRix.GameLogic.ZhuiJiaBuffVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetZhuiJiaSkillDescibe_Language();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Last of the four instance wrappers; PushObject stores whatever
        /// GetAttrIncreaseText_Language returns in the slot at __ret and returns the new top of the
        /// stack.
        /// </summary>
        static StackObject* GetAttrIncreaseText_Language_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.ZhuiJiaBuffVO instance_of_this_method = (global::AldaRix.GameLogic.ZhuiJiaBuffVO)typeof(global::AldaRix.GameLogic.ZhuiJiaBuffVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetAttrIncreaseText_Language();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Static, but with one argument, the RoleData at esp-1; as in the instance wrappers, one
        /// slot is consumed and the returned object takes its place.
        /// </summary>
        static StackObject* GetCurrentBuffVO_5(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::Server.Data.RoleData playerRoleData = (global::Server.Data.RoleData)typeof(global::Server.Data.RoleData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameLogic.ZhuiJiaBuffVO.GetCurrentBuffVO(playerRoleData);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// The owning object arrives boxed as object; the cast throws InvalidCastException for any
        /// other type, and reading the field throws NullReferenceException when o is null.
        /// </summary>
        static object get_Text_0(ref object o)
        {
            return ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).Text;
        }

        /// <summary>
        /// Reads the string field and pushes it at __ret, returning the pointer just past the
        /// pushed value for the interpreter to carry on from.
        /// </summary>
        static StackObject* CopyToStack_Text_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).Text;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The value arrives boxed; the cast to String accepts null and throws InvalidCastException
        /// for any object that is not a string.
        /// </summary>
        static void set_Text_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).Text = (System.String)v;
        }

        /// <summary>
        /// The inverse of CopyToStack_Text_0: it converts the stack slot to a string with
        /// CheckCLRTypes, stores it in the field, and returns the pointer it was given without
        /// moving it.
        /// </summary>
        static StackObject* AssignFromStack_Text_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @Text = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).Text = Text;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returning the int through an object return type boxes it on every read.
        /// </summary>
        static object get_EquipNum_1(ref object o)
        {
            return ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).EquipNum;
        }

        static StackObject* CopyToStack_EquipNum_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).EquipNum;
            // An int fits inside the slot itself, so it is stored as ObjectTypes.Integer in Value
            // with nothing placed in __mStack; __ret + 1 is the next free slot.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing to Int32 needs an object that boxes exactly an int; a boxed long or short
        /// throws InvalidCastException even when its value would fit.
        /// </summary>
        static void set_EquipNum_1(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).EquipNum = (System.Int32)v;
        }

        static StackObject* AssignFromStack_EquipNum_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads Value straight from the slot and assumes it holds an integer; unlike the
            // string and float assigners, this path applies no CheckCLRTypes conversion.
            System.Int32 @EquipNum = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).EquipNum = EquipNum;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Same boxed read as get_EquipNum_1, for the other int field.
        /// </summary>
        static object get_ZhuiJiaLv_2(ref object o)
        {
            return ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).ZhuiJiaLv;
        }

        /// <summary>
        /// For example, a ZhuiJiaLv of 3 is written as Integer with Value 3 into the slot at __ret,
        /// and the caller continues at __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_ZhuiJiaLv_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).ZhuiJiaLv;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The same exact-int unboxing rule as set_EquipNum_1 applies: only a boxed Int32 is
        /// accepted.
        /// </summary>
        static void set_ZhuiJiaLv_2(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).ZhuiJiaLv = (System.Int32)v;
        }

        /// <summary>
        /// A slot with Value 7 sets ZhuiJiaLv to 7, and the pointer comes back unchanged.
        /// </summary>
        static StackObject* AssignFromStack_ZhuiJiaLv_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ZhuiJiaLv = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).ZhuiJiaLv = ZhuiJiaLv;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Strings are reference types, so this getter returns the field's own reference without
        /// boxing.
        /// </summary>
        static object get_ZhuiJiaSkillIcon_3(ref object o)
        {
            return ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).ZhuiJiaSkillIcon;
        }

        /// <summary>
        /// PushObject is used here instead of writing Value directly as the int fields do, because
        /// a string cannot be held in the slot itself.
        /// </summary>
        static StackObject* CopyToStack_ZhuiJiaSkillIcon_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).ZhuiJiaSkillIcon;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Any non-string object passed in throws InvalidCastException at the cast; null is stored
        /// as is.
        /// </summary>
        static void set_ZhuiJiaSkillIcon_3(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).ZhuiJiaSkillIcon = (System.String)v;
        }

        /// <summary>
        /// The slot contents pass through ToObject and CheckCLRTypes before the string cast, as in
        /// AssignFromStack_Text_0.
        /// </summary>
        static StackObject* AssignFromStack_ZhuiJiaSkillIcon_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @ZhuiJiaSkillIcon = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).ZhuiJiaSkillIcon = ZhuiJiaSkillIcon;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the PassiveSkillName reference from the cast owner; a null or wrongly typed
        /// owner fails as in get_Text_0.
        /// </summary>
        static object get_PassiveSkillName_4(ref object o)
        {
            return ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).PassiveSkillName;
        }

        /// <summary>
        /// Pushes PassiveSkillName at __ret and hands back the pointer past it.
        /// </summary>
        static StackObject* CopyToStack_PassiveSkillName_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).PassiveSkillName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stores the boxed value as PassiveSkillName after a String cast, which lets null through.
        /// </summary>
        static void set_PassiveSkillName_4(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).PassiveSkillName = (System.String)v;
        }

        /// <summary>
        /// Converts the slot to a string and assigns PassiveSkillName, consuming nothing beyond the
        /// slot it was pointed at.
        /// </summary>
        static StackObject* AssignFromStack_PassiveSkillName_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @PassiveSkillName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).PassiveSkillName = PassiveSkillName;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Reads PassiveSkillIcon with the same cast-then-read rules as the other string getters.
        /// </summary>
        static object get_PassiveSkillIcon_5(ref object o)
        {
            return ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).PassiveSkillIcon;
        }

        /// <summary>
        /// Pushes the PassiveSkillIcon reference through PushObject, so the string is placed via
        /// __mStack rather than inside the slot.
        /// </summary>
        static StackObject* CopyToStack_PassiveSkillIcon_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).PassiveSkillIcon;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Casts the boxed value to String and assigns PassiveSkillIcon.
        /// </summary>
        static void set_PassiveSkillIcon_5(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).PassiveSkillIcon = (System.String)v;
        }

        /// <summary>
        /// The last string assigner: it converts the slot with CheckCLRTypes, writes
        /// PassiveSkillIcon, and returns the pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_PassiveSkillIcon_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @PassiveSkillIcon = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).PassiveSkillIcon = PassiveSkillIcon;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returning the float as object boxes it, so the caller receives a boxed Single.
        /// </summary>
        static object get_ZhuiJiaLife_6(ref object o)
        {
            return ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).ZhuiJiaLife;
        }

        /// <summary>
        /// Unboxing requires a boxed Single exactly: a boxed 1.5f stores 1.5, while a boxed double
        /// 1.5 throws InvalidCastException.
        /// </summary>
        static void set_ZhuiJiaLife_6(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).ZhuiJiaLife = (System.Single)v;
        }

        /// <summary>
        /// Boxed read of ZhuiJiaDefense, with the same owner cast as every getter in this class.
        /// </summary>
        static object get_ZhuiJiaDefense_7(ref object o)
        {
            return ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).ZhuiJiaDefense;
        }

        /// <summary>
        /// Takes only a boxed float; any other boxed numeric type fails at the unboxing cast.
        /// </summary>
        static void set_ZhuiJiaDefense_7(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).ZhuiJiaDefense = (System.Single)v;
        }

        /// <summary>
        /// Boxed read of ZhuiJiaAttack.
        /// </summary>
        static object get_ZhuiJiaAttack_8(ref object o)
        {
            return ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).ZhuiJiaAttack;
        }

        /// <summary>
        /// Same exact-Single unboxing rule as set_ZhuiJiaLife_6.
        /// </summary>
        static void set_ZhuiJiaAttack_8(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).ZhuiJiaAttack = (System.Single)v;
        }

        /// <summary>
        /// Boxed read of EquipBaseAttack.
        /// </summary>
        static object get_EquipBaseAttack_9(ref object o)
        {
            return ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).EquipBaseAttack;
        }

        /// <summary>
        /// Stores EquipBaseAttack from a value that must box exactly a float.
        /// </summary>
        static void set_EquipBaseAttack_9(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).EquipBaseAttack = (System.Single)v;
        }

        /// <summary>
        /// Boxed read of EquipBaseDefense.
        /// </summary>
        static object get_EquipBaseDefense_10(ref object o)
        {
            return ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).EquipBaseDefense;
        }

        /// <summary>
        /// Stores EquipBaseDefense under the same unboxing rule.
        /// </summary>
        static void set_EquipBaseDefense_10(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).EquipBaseDefense = (System.Single)v;
        }

        /// <summary>
        /// Boxed read of EquipBaseLife, the last of the boxed getters.
        /// </summary>
        static object get_EquipBaseLife_11(ref object o)
        {
            return ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).EquipBaseLife;
        }

        /// <summary>
        /// Stores EquipBaseLife; a boxed int such as 5 throws InvalidCastException here rather than
        /// converting to 5f.
        /// </summary>
        static void set_EquipBaseLife_11(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).EquipBaseLife = (System.Single)v;
        }



        /// <summary>
        /// Unlike the int fields, the float is handed to PushObject rather than written into Value
        /// directly; the pointer PushObject returns is the new top.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_ZhuiJiaLife_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).ZhuiJiaLife;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Reads the slot back as a float through ToObject and CheckCLRTypes, so the stored value
        /// is converted before the cast rather than taken raw from Value.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_ZhuiJiaLife_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @ZhuiJiaLife = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).ZhuiJiaLife = @ZhuiJiaLife;
            // Returns the same pointer it received; assigning a field moves nothing on the stack.
            return ptr_of_this_method;
        }

        /// <summary>
        /// Pushes ZhuiJiaDefense through PushObject, in the same way as the other float fields.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_ZhuiJiaDefense_7(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).ZhuiJiaDefense;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Converts the slot with CheckCLRTypes and writes ZhuiJiaDefense, leaving the pointer
        /// unchanged.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_ZhuiJiaDefense_7(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @ZhuiJiaDefense = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).ZhuiJiaDefense = @ZhuiJiaDefense;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Pushes ZhuiJiaAttack through PushObject.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_ZhuiJiaAttack_8(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).ZhuiJiaAttack;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Assigns ZhuiJiaAttack from the converted slot value.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_ZhuiJiaAttack_8(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @ZhuiJiaAttack = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).ZhuiJiaAttack = @ZhuiJiaAttack;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Pushes EquipBaseAttack through PushObject.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_EquipBaseAttack_9(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).EquipBaseAttack;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Assigns EquipBaseAttack after the float conversion.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_EquipBaseAttack_9(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @EquipBaseAttack = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).EquipBaseAttack = @EquipBaseAttack;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Pushes EquipBaseDefense through PushObject.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_EquipBaseDefense_10(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).EquipBaseDefense;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Assigns EquipBaseDefense after the float conversion.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_EquipBaseDefense_10(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @EquipBaseDefense = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).EquipBaseDefense = @EquipBaseDefense;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Pushes EquipBaseLife, the last bound field, through PushObject.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_EquipBaseLife_11(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).EquipBaseLife;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Completes the EquipBaseLife binding that Register registered alongside its getter and
        /// setter: the slot is converted to float, stored, and the pointer is returned as given.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_EquipBaseLife_11(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @EquipBaseLife = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.ZhuiJiaBuffVO)o).EquipBaseLife = @EquipBaseLife;
            return ptr_of_this_method;
        }
    }
}
