/*
 * Binds the static methods and public fields of AldaRix.GameLogic.EquipZhuiJiaVO to the ILRuntime
 * interpreter, so interpreted code can call them through these fast wrappers. Register must run
 * against the AppDomain before such calls are made. It looks up each member by reflection and
 * hands the matching wrapper to the domain. Each method wrapper reads its int arguments from the
 * interpreter's stack slots, calls the real static method and writes the result back over the
 * first argument slot. Each field gets four accessors: a getter and setter that work on boxed
 * objects, and a CopyToStack/AssignFromStack pair that move the value between the field and a
 * stack slot.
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
    unsafe partial class AldaRix_GameLogic_EquipZhuiJiaVO_Binding
    {
        /// <summary>
        /// Registers four static methods and ten fields. A member is found only if its parameter
        /// types and binding flags match exactly, so changing a signature on EquipZhuiJiaVO means
        /// changing the args array used to look it up here.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly excludes inherited members, so a member moved to a base class would no
            // longer be found by these lookups.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.EquipZhuiJiaVO);
            // The args array is rebuilt before each lookup because GetMethod picks an overload by
            // this exact parameter-type list and order.
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetEquipZhuiJiaVO", flag, null, args, null);
            // From now on, interpreted calls to this method are routed to GetEquipZhuiJiaVO_0
            // instead of a reflective invoke.
            app.RegisterCLRMethodRedirection(method, GetEquipZhuiJiaVO_0);
            args = new Type[]{typeof(System.Int32), typeof(System.Int32)};
            method = type.GetMethod("GetAttributeByCategoryAndSuperadditionLevel", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetAttributeByCategoryAndSuperadditionLevel_1);
            args = new Type[]{typeof(System.Int32), typeof(System.Int32)};
            method = type.GetMethod("GetAttributeByEquipIndexAndLevel", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetAttributeByEquipIndexAndLevel_2);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetMaxZhuiJiaLevelByRoleLevel", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetMaxZhuiJiaLevelByRoleLevel_3);

            // Each field registers two access paths: the getter/setter pair on boxed objects, and
            // the stack-copy pair used by the binding.
            field = type.GetField("Collar", flag);
            app.RegisterCLRFieldGetter(field, get_Collar_0);
            app.RegisterCLRFieldSetter(field, set_Collar_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Collar_0, AssignFromStack_Collar_0);
            field = type.GetField("Saddle", flag);
            app.RegisterCLRFieldGetter(field, get_Saddle_1);
            app.RegisterCLRFieldSetter(field, set_Saddle_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_Saddle_1, AssignFromStack_Saddle_1);
            field = type.GetField("HorseShoe", flag);
            app.RegisterCLRFieldGetter(field, get_HorseShoe_2);
            app.RegisterCLRFieldSetter(field, set_HorseShoe_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_HorseShoe_2, AssignFromStack_HorseShoe_2);
            field = type.GetField("HorsePedal", flag);
            app.RegisterCLRFieldGetter(field, get_HorsePedal_3);
            app.RegisterCLRFieldSetter(field, set_HorsePedal_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_HorsePedal_3, AssignFromStack_HorsePedal_3);
            field = type.GetField("HorseWhip", flag);
            app.RegisterCLRFieldGetter(field, get_HorseWhip_4);
            app.RegisterCLRFieldSetter(field, set_HorseWhip_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_HorseWhip_4, AssignFromStack_HorseWhip_4);
            field = type.GetField("Checkrein", flag);
            app.RegisterCLRFieldGetter(field, get_Checkrein_5);
            app.RegisterCLRFieldSetter(field, set_Checkrein_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_Checkrein_5, AssignFromStack_Checkrein_5);
            field = type.GetField("MaterialCost", flag);
            app.RegisterCLRFieldGetter(field, get_MaterialCost_6);
            app.RegisterCLRFieldSetter(field, set_MaterialCost_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_MaterialCost_6, AssignFromStack_MaterialCost_6);
            field = type.GetField("CurrencyCost", flag);
            app.RegisterCLRFieldGetter(field, get_CurrencyCost_7);
            app.RegisterCLRFieldSetter(field, set_CurrencyCost_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_CurrencyCost_7, AssignFromStack_CurrencyCost_7);
            field = type.GetField("RoleLvLimit", flag);
            app.RegisterCLRFieldGetter(field, get_RoleLvLimit_8);
            app.RegisterCLRFieldSetter(field, set_RoleLvLimit_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleLvLimit_8, AssignFromStack_RoleLvLimit_8);
            field = type.GetField("SuccessRate", flag);
            app.RegisterCLRFieldGetter(field, get_SuccessRate_9);
            app.RegisterCLRFieldSetter(field, set_SuccessRate_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_SuccessRate_9, AssignFromStack_SuccessRate_9);

        }


        /// <summary>
        /// Wrapper for the one-argument lookup. The single int argument sits in the top slot at
        /// __esp - 1.
        /// </summary>
        static StackObject* GetEquipZhuiJiaVO_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // With one argument, the result slot is the same slot as the argument, so the returned
            // object overwrites it.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @nIndex = ptr_of_this_method->Value;

            global::AldaRix.GameLogic.EquipZhuiJiaVO result_of_this_method = global::AldaRix.GameLogic.EquipZhuiJiaVO.GetEquipZhuiJiaVO(@nIndex);
            // PushObject stores the returned reference, which may be null, into the result slot
            // and gives back the new stack top just past it.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The two arguments are pushed in call order, so the last parameter is at __esp - 1 and
        /// the first at __esp - 2. For example, if the interpreted call passes (3, 7), nCategory =
        /// 3 comes from __esp - 2 and nIndex = 7 from __esp - 1.
        /// </summary>
        static StackObject* GetAttributeByCategoryAndSuperadditionLevel_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two slots are consumed and one result is produced. If the arguments occupy slots 8
            // and 9, the dictionary is written to slot 8 and the top becomes 9.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @nIndex = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 @nCategory = ptr_of_this_method->Value;

            // Parameters are passed back in declaration order (category first), which reverses the
            // order they were read from the stack.
            System.Collections.Generic.Dictionary<System.Int32, global::AldaRix.GameLogic.AttributeDataForUIShow> result_of_this_method = global::AldaRix.GameLogic.EquipZhuiJiaVO.GetAttributeByCategoryAndSuperadditionLevel(nCategory, @nIndex);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Uses the same two-argument layout: nZhuiJiaLevel, the last parameter, is read from the
        /// top slot and nEquipIndex from the one below it.
        /// </summary>
        static StackObject* GetAttributeByEquipIndexAndLevel_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @nZhuiJiaLevel = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 @nEquipIndex = ptr_of_this_method->Value;

            // The list is pushed as an object reference. A null return leaves a null in the result
            // slot.
            System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.Int32, System.Single>> result_of_this_method = global::AldaRix.GameLogic.EquipZhuiJiaVO.GetAttributeByEquipIndexAndLevel(nEquipIndex, @nZhuiJiaLevel);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Unlike the other three wrappers, this one returns an int. The int is written straight
        /// into the slot instead of being boxed through PushObject.
        /// </summary>
        static StackObject* GetMaxZhuiJiaLevelByRoleLevel_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @nRoleLevel = ptr_of_this_method->Value;

            System.Int32 result_of_this_method = global::AldaRix.GameLogic.EquipZhuiJiaVO.GetMaxZhuiJiaLevelByRoleLevel(nRoleLevel);

            // Both the type tag and the value must be set. Otherwise the interpreter would read
            // the slot using whatever tag the argument left there.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Returns the slot after the result, which becomes the new stack top. With one
            // argument consumed and one result produced, the depth is unchanged.
            return __ret + 1;
        }



        /// <summary>
        /// Getter used for boxed access. The cast throws InvalidCastException if o is not an
        /// EquipZhuiJiaVO.
        /// </summary>
        static object get_Collar_0(ref object o)
        {
            return ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).Collar;
        }

        /// <summary>
        /// Copies the string field into the __ret slot and returns the slot after it as the new
        /// top. A null field pushes a null reference.
        /// </summary>
        static StackObject* CopyToStack_Collar_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).Collar;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v stores null. A non-string v throws InvalidCastException before the field is
        /// touched.
        /// </summary>
        static void set_Collar_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).Collar = (System.String)v;
        }


        /// <summary>
        /// Writes the value held in the slot at ptr_of_this_method into Collar. The returned
        /// pointer is that same slot, not one past it.
        /// </summary>
        static StackObject* AssignFromStack_Collar_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // A reference value is not held inside the slot itself, so it is resolved through
            // ToObject using the domain and managed stack. It is then normalised by CheckCLRTypes
            // before the cast to string.
            System.String @Collar = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).Collar = @Collar;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Saddle uses the same string accessor pattern as Collar: a boxed getter, a push onto the
        /// stack, a casting setter and an assign that resolves the slot through ToObject.
        /// </summary>
        static object get_Saddle_1(ref object o)
        {
            return ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).Saddle;
        }

        static StackObject* CopyToStack_Saddle_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).Saddle;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_Saddle_1(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).Saddle = (System.String)v;
        }


        static StackObject* AssignFromStack_Saddle_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @Saddle = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).Saddle = @Saddle;
            return ptr_of_this_method;
        }

        /// <summary>
        /// HorseShoe accessors repeat the string pattern. Only the field name and the registration
        /// index suffix differ.
        /// </summary>
        static object get_HorseShoe_2(ref object o)
        {
            return ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).HorseShoe;
        }

        static StackObject* CopyToStack_HorseShoe_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).HorseShoe;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_HorseShoe_2(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).HorseShoe = (System.String)v;
        }


        static StackObject* AssignFromStack_HorseShoe_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @HorseShoe = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).HorseShoe = @HorseShoe;
            return ptr_of_this_method;
        }

        /// <summary>
        /// HorsePedal accessors repeat the string pattern. A slot holding anything that doesn't
        /// convert to string makes the cast in the assign throw.
        /// </summary>
        static object get_HorsePedal_3(ref object o)
        {
            return ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).HorsePedal;
        }

        static StackObject* CopyToStack_HorsePedal_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).HorsePedal;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_HorsePedal_3(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).HorsePedal = (System.String)v;
        }


        static StackObject* AssignFromStack_HorsePedal_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @HorsePedal = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).HorsePedal = @HorsePedal;
            return ptr_of_this_method;
        }

        /// <summary>
        /// HorseWhip accessors repeat the string pattern. The suffix 4 matches the registration
        /// order in Register.
        /// </summary>
        static object get_HorseWhip_4(ref object o)
        {
            return ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).HorseWhip;
        }

        static StackObject* CopyToStack_HorseWhip_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).HorseWhip;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_HorseWhip_4(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).HorseWhip = (System.String)v;
        }


        static StackObject* AssignFromStack_HorseWhip_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @HorseWhip = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).HorseWhip = @HorseWhip;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Checkrein accessors repeat the string pattern used by the five fields above.
        /// </summary>
        static object get_Checkrein_5(ref object o)
        {
            return ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).Checkrein;
        }

        static StackObject* CopyToStack_Checkrein_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).Checkrein;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_Checkrein_5(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).Checkrein = (System.String)v;
        }


        static StackObject* AssignFromStack_Checkrein_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @Checkrein = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).Checkrein = @Checkrein;
            return ptr_of_this_method;
        }

        /// <summary>
        /// MaterialCost is stored as a string like the equipment fields, so the same
        /// reference-based stack handling applies.
        /// </summary>
        static object get_MaterialCost_6(ref object o)
        {
            return ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).MaterialCost;
        }

        static StackObject* CopyToStack_MaterialCost_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).MaterialCost;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_MaterialCost_6(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).MaterialCost = (System.String)v;
        }


        static StackObject* AssignFromStack_MaterialCost_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @MaterialCost = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).MaterialCost = @MaterialCost;
            return ptr_of_this_method;
        }

        /// <summary>
        /// CurrencyCost is also a string field and uses the same ToObject-based assign as
        /// MaterialCost.
        /// </summary>
        static object get_CurrencyCost_7(ref object o)
        {
            return ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).CurrencyCost;
        }

        static StackObject* CopyToStack_CurrencyCost_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).CurrencyCost;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_CurrencyCost_7(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).CurrencyCost = (System.String)v;
        }


        static StackObject* AssignFromStack_CurrencyCost_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @CurrencyCost = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).CurrencyCost = @CurrencyCost;
            return ptr_of_this_method;
        }

        /// <summary>
        /// RoleLvLimit is the only int field. Its boxed getter returns a boxed Int32.
        /// </summary>
        static object get_RoleLvLimit_8(ref object o)
        {
            return ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).RoleLvLimit;
        }

        /// <summary>
        /// Like the int method wrapper, this writes the int inline with an Integer tag and returns
        /// the next slot, so no object is placed on the managed stack.
        /// </summary>
        static StackObject* CopyToStack_RoleLvLimit_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).RoleLvLimit;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// This is an unboxing cast: v must be a boxed Int32. A null v throws
        /// NullReferenceException, and a boxed long or short throws InvalidCastException.
        /// </summary>
        static void set_RoleLvLimit_8(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).RoleLvLimit = (System.Int32)v;
        }


        static StackObject* AssignFromStack_RoleLvLimit_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // An int is stored directly in the slot's Value, so it is read without ToObject or a
            // type check. The slot's type tag is not inspected here.
            System.Int32 @RoleLvLimit = ptr_of_this_method->Value;

            ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).RoleLvLimit = @RoleLvLimit;
            return ptr_of_this_method;
        }

        /// <summary>
        /// SuccessRate is a float field. Its getter returns a boxed Single.
        /// </summary>
        static object get_SuccessRate_9(ref object o)
        {
            return ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).SuccessRate;
        }

        /// <summary>
        /// This unboxing cast needs exactly a boxed Single. A boxed double or int throws
        /// InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        static void set_SuccessRate_9(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).SuccessRate = (System.Single)v;
        }

        /// <summary>
        /// Unlike the int field, the float is passed to PushObject rather than written into the
        /// slot with a type tag.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_SuccessRate_9(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).SuccessRate;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Reads the float through ToObject and CheckCLRTypes for float before assigning it. Like
        /// the other assigns, it returns the slot it read from.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_SuccessRate_9(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Converting through CheckCLRTypes with typeof(float) before the cast lets the slot's
            // contents be normalised to a float first. A value that does not end up as a boxed
            // float makes the cast throw.
            float @SuccessRate = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.EquipZhuiJiaVO)o).SuccessRate = @SuccessRate;
            return ptr_of_this_method;
        }
    }
}
