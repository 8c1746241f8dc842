/*
 * Connects the ILRuntime interpreter to the host class CQQiangHuaVO, so that interpreted code can
 * call its parameterless GetSuccessType method and read and write its twenty-three public fields
 * through fixed static helpers. Register looks up each member by name once with reflection. It
 * then gives the AppDomain one method redirection, and for every field a boxed getter and setter
 * plus a pair that copies the field onto an interpreter stack slot or assigns it from one. The
 * field helpers come in two encodings. Int and bool fields are written directly into an Integer
 * slot's Value. String, List<int>, long and float fields go through the object path of PushObject,
 * ToObject and CheckCLRTypes. The helpers keep no state of their own: every read or write goes to
 * the CQQiangHuaVO instance handed in, and Register holds nothing beyond the AppDomain it
 * registers into.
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
    unsafe partial class AldaRix_GameLogic_CQQiangHuaVO_Binding
    {
        /// <summary>
        /// Builds every binding for CQQiangHuaVO on the given AppDomain and links the static
        /// helpers below to the interpreter. After one method redirection, each field follows the
        /// same three-step pattern: a boxed getter, a boxed setter, then the
        /// CopyToStack/AssignFromStack pair. The numeric suffix on each helper follows registration
        /// order, 0 through 23, so a newly bound field would take the next number.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on CQQiangHuaVO itself, so a member
            // inherited from a base class is not found by name here. Instance and Static together
            // let either kind match, and Public leaves out non-public members. When nothing
            // matches, GetMethod and GetField return null.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            // All lookups below run against this one Type object, and the local `field` is
            // reassigned for each field in turn.
            Type type = typeof(AldaRix.GameLogic.CQQiangHuaVO);
            // An empty argument array makes GetMethod match only a GetSuccessType overload that
            // takes no parameters, which is the one GetSuccessType_0 calls.
            args = new Type[]{};
            // Binder and modifiers are null, so the default binder picks the overload by the
            // argument types alone.
            method = type.GetMethod("GetSuccessType", flag, null, args, null);
            // From here, interpreted calls to GetSuccessType are redirected to GetSuccessType_0,
            // whose stack handling expects exactly one slot: the instance.
            app.RegisterCLRMethodRedirection(method, GetSuccessType_0);


            // Field names must match CQQiangHuaVO exactly, case included, because GetField
            // compares names case-sensitively with these flags; renaming a field on the host class
            // means changing its string here too.
            field = type.GetField("Prop_0_Id", flag);
            // The getter and setter work with values boxed as object, while the binding registered
            // two lines down works directly on interpreter stack slots.
            app.RegisterCLRFieldGetter(field, get_Prop_0_Id_0);
            app.RegisterCLRFieldSetter(field, set_Prop_0_Id_0);
            // CopyToStack (field to slot) and AssignFromStack (slot to field) must agree on the
            // slot encoding; for this int field that is an Integer slot holding the number in
            // Value.
            app.RegisterCLRFieldBinding(field, CopyToStack_Prop_0_Id_0, AssignFromStack_Prop_0_Id_0);
            // The Prop_N_Id and Prop_N_Count fields for N = 0, 1 and 2 are all int, so their six
            // helper sets differ only in the field name.
            field = type.GetField("Prop_0_Count", flag);
            app.RegisterCLRFieldGetter(field, get_Prop_0_Count_1);
            app.RegisterCLRFieldSetter(field, set_Prop_0_Count_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_Prop_0_Count_1, AssignFromStack_Prop_0_Count_1);
            field = type.GetField("Prop_1_Id", flag);
            app.RegisterCLRFieldGetter(field, get_Prop_1_Id_2);
            app.RegisterCLRFieldSetter(field, set_Prop_1_Id_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_Prop_1_Id_2, AssignFromStack_Prop_1_Id_2);
            field = type.GetField("Prop_1_Count", flag);
            app.RegisterCLRFieldGetter(field, get_Prop_1_Count_3);
            app.RegisterCLRFieldSetter(field, set_Prop_1_Count_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_Prop_1_Count_3, AssignFromStack_Prop_1_Count_3);
            field = type.GetField("Prop_2_Id", flag);
            app.RegisterCLRFieldGetter(field, get_Prop_2_Id_4);
            app.RegisterCLRFieldSetter(field, set_Prop_2_Id_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_Prop_2_Id_4, AssignFromStack_Prop_2_Id_4);
            field = type.GetField("Prop_2_Count", flag);
            app.RegisterCLRFieldGetter(field, get_Prop_2_Count_5);
            app.RegisterCLRFieldSetter(field, set_Prop_2_Count_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_Prop_2_Count_5, AssignFromStack_Prop_2_Count_5);
            // Money is a long, so its copy and assign helpers use PushObject and CheckCLRTypes
            // rather than the direct Integer-slot encoding of the int fields.
            field = type.GetField("Money", flag);
            app.RegisterCLRFieldGetter(field, get_Money_6);
            app.RegisterCLRFieldSetter(field, set_Money_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_Money_6, AssignFromStack_Money_6);
            // Protect_stone is a string, so its helpers pass it as an object through __mStack
            // rather than through the slot's Value.
            field = type.GetField("Protect_stone", flag);
            app.RegisterCLRFieldGetter(field, get_Protect_stone_7);
            app.RegisterCLRFieldSetter(field, set_Protect_stone_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_Protect_stone_7, AssignFromStack_Protect_stone_7);
            // Protect_stone_ID and Protect_stone_Count are int, unlike the string Protect_stone
            // above, so they return to the direct slot encoding.
            field = type.GetField("Protect_stone_ID", flag);
            app.RegisterCLRFieldGetter(field, get_Protect_stone_ID_8);
            app.RegisterCLRFieldSetter(field, set_Protect_stone_ID_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_Protect_stone_ID_8, AssignFromStack_Protect_stone_ID_8);
            field = type.GetField("Protect_stone_Count", flag);
            app.RegisterCLRFieldGetter(field, get_Protect_stone_Count_9);
            app.RegisterCLRFieldSetter(field, set_Protect_stone_Count_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_Protect_stone_Count_9, AssignFromStack_Protect_stone_Count_9);
            // MinAttack, MinDefense and MaxLifeV are int; MinAttackV, MinDefenseV and Life are
            // float and use the object path instead.
            field = type.GetField("MinAttack", flag);
            app.RegisterCLRFieldGetter(field, get_MinAttack_10);
            app.RegisterCLRFieldSetter(field, set_MinAttack_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_MinAttack_10, AssignFromStack_MinAttack_10);
            // The stack helpers for MinAttackV are declared near the end of the class; referring
            // to them here works because member order within a C# class does not matter.
            field = type.GetField("MinAttackV", flag);
            app.RegisterCLRFieldGetter(field, get_MinAttackV_11);
            app.RegisterCLRFieldSetter(field, set_MinAttackV_11);
            app.RegisterCLRFieldBinding(field, CopyToStack_MinAttackV_11, AssignFromStack_MinAttackV_11);
            field = type.GetField("MinDefense", flag);
            app.RegisterCLRFieldGetter(field, get_MinDefense_12);
            app.RegisterCLRFieldSetter(field, set_MinDefense_12);
            app.RegisterCLRFieldBinding(field, CopyToStack_MinDefense_12, AssignFromStack_MinDefense_12);
            field = type.GetField("MaxLifeV", flag);
            app.RegisterCLRFieldGetter(field, get_MaxLifeV_13);
            app.RegisterCLRFieldSetter(field, set_MaxLifeV_13);
            app.RegisterCLRFieldBinding(field, CopyToStack_MaxLifeV_13, AssignFromStack_MaxLifeV_13);
            field = type.GetField("MinDefenseV", flag);
            app.RegisterCLRFieldGetter(field, get_MinDefenseV_14);
            app.RegisterCLRFieldSetter(field, set_MinDefenseV_14);
            app.RegisterCLRFieldBinding(field, CopyToStack_MinDefenseV_14, AssignFromStack_MinDefenseV_14);
            field = type.GetField("Life", flag);
            app.RegisterCLRFieldGetter(field, get_Life_15);
            app.RegisterCLRFieldSetter(field, set_Life_15);
            app.RegisterCLRFieldBinding(field, CopyToStack_Life_15, AssignFromStack_Life_15);
            // The two List<int> fields are bound as whole references: assigning through either
            // path replaces the list object on the instance.
            field = type.GetField("QiangHuaBiChengXiaoHaoIdList", flag);
            app.RegisterCLRFieldGetter(field, get_QiangHuaBiChengXiaoHaoIdList_16);
            app.RegisterCLRFieldSetter(field, set_QiangHuaBiChengXiaoHaoIdList_16);
            app.RegisterCLRFieldBinding(field, CopyToStack_QiangHuaBiChengXiaoHaoIdList_16, AssignFromStack_QiangHuaBiChengXiaoHaoIdList_16);
            field = type.GetField("QiangHuaBiChengXiaoHaoCountList", flag);
            app.RegisterCLRFieldGetter(field, get_QiangHuaBiChengXiaoHaoCountList_17);
            app.RegisterCLRFieldSetter(field, set_QiangHuaBiChengXiaoHaoCountList_17);
            app.RegisterCLRFieldBinding(field, CopyToStack_QiangHuaBiChengXiaoHaoCountList_17, AssignFromStack_QiangHuaBiChengXiaoHaoCountList_17);
            // Chance_0 is a float and uses the object path, like the other float fields.
            field = type.GetField("Chance_0", flag);
            app.RegisterCLRFieldGetter(field, get_Chance_0_18);
            app.RegisterCLRFieldSetter(field, set_Chance_0_18);
            app.RegisterCLRFieldBinding(field, CopyToStack_Chance_0_18, AssignFromStack_Chance_0_18);
            // IsNeedRemind is a bool, carried on the stack as an Integer slot holding 1 or 0.
            field = type.GetField("IsNeedRemind", flag);
            app.RegisterCLRFieldGetter(field, get_IsNeedRemind_19);
            app.RegisterCLRFieldSetter(field, set_IsNeedRemind_19);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsNeedRemind_19, AssignFromStack_IsNeedRemind_19);
            // Drop_Star is a string and follows the same object path as Protect_stone.
            field = type.GetField("Drop_Star", flag);
            app.RegisterCLRFieldGetter(field, get_Drop_Star_20);
            app.RegisterCLRFieldSetter(field, set_Drop_Star_20);
            app.RegisterCLRFieldBinding(field, CopyToStack_Drop_Star_20, AssignFromStack_Drop_Star_20);
            // AddChancesItem is int while AddChances on the next registration is float, so these
            // neighbouring fields use different slot encodings.
            field = type.GetField("AddChancesItem", flag);
            app.RegisterCLRFieldGetter(field, get_AddChancesItem_21);
            app.RegisterCLRFieldSetter(field, set_AddChancesItem_21);
            app.RegisterCLRFieldBinding(field, CopyToStack_AddChancesItem_21, AssignFromStack_AddChancesItem_21);
            field = type.GetField("AddChances", flag);
            app.RegisterCLRFieldGetter(field, get_AddChances_22);
            app.RegisterCLRFieldSetter(field, set_AddChances_22);
            app.RegisterCLRFieldBinding(field, CopyToStack_AddChances_22, AssignFromStack_AddChances_22);
            // ZhuiJiaIncrease is the last field bound, index 23, and is a float.
            field = type.GetField("ZhuiJiaIncrease", flag);
            app.RegisterCLRFieldGetter(field, get_ZhuiJiaIncrease_23);
            app.RegisterCLRFieldSetter(field, set_ZhuiJiaIncrease_23);
            app.RegisterCLRFieldBinding(field, CopyToStack_ZhuiJiaIncrease_23, AssignFromStack_ZhuiJiaIncrease_23);


        }


        /// <summary>
        /// Replaces CQQiangHuaVO.GetSuccessType for interpreted callers. The instance is the only
        /// argument and sits one slot below __esp. The method reads it, frees that slot, calls the
        /// real method and pushes the result into the same slot, so the call consumes one slot and
        /// produces one. Example: with the instance at slot S and __esp at S+1, both __ret and
        /// ptr_of_this_method are S, and the returned pointer is whatever PushObject gives back
        /// after writing at S.
        /// </summary>
        static StackObject* GetSuccessType_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            // ToObject needs the AppDomain to turn the slot into a managed object.
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // __ret is the same slot as the instance because the result overwrites the argument it
            // consumes.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject turns the slot into an object and CheckCLRTypes converts it to its CLR form
            // before the cast. A value that is not a CQQiangHuaVO makes the cast throw
            // InvalidCastException, and a null instance makes the call on the next line throw
            // NullReferenceException.
            AldaRix.GameLogic.CQQiangHuaVO instance_of_this_method = (AldaRix.GameLogic.CQQiangHuaVO)typeof(AldaRix.GameLogic.CQQiangHuaVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed after its object is already held in a local and before PushObject
            // writes the result into that same position.
            __intp.Free(ptr_of_this_method);

            // var takes whatever type GetSuccessType returns, and PushObject picks the slot
            // encoding for that type.
            var result_of_this_method = instance_of_this_method.GetSuccessType();

            // PushObject writes the result at __ret and returns the pointer past what it wrote,
            // which becomes the top of the stack after the call.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Boxed getter: casts the receiver and returns the int boxed as object. A receiver of
        /// another type throws InvalidCastException; a null receiver throws NullReferenceException
        /// on the field read.
        /// </summary>
        static object get_Prop_0_Id_0(ref object o)
        {
            return ((AldaRix.GameLogic.CQQiangHuaVO)o).Prop_0_Id;
        }

        /// <summary>
        /// Writes the int straight into the slot at __ret as an Integer, so 42 gives ObjectType
        /// Integer and Value 42. It returns __ret + 1 as the next free slot and puts nothing into
        /// __mStack.
        /// </summary>
        static StackObject* CopyToStack_Prop_0_Id_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.CQQiangHuaVO)o).Prop_0_Id;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// The unboxing cast needs v to be a boxed int exactly; a boxed long or short throws
        /// InvalidCastException instead of converting.
        /// </summary>
        static void set_Prop_0_Id_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.CQQiangHuaVO)o).Prop_0_Id = (System.Int32)v;
        }
        /// <summary>
        /// Reads the int from the slot's Value and stores it on the instance. ptr_of_this_method is
        /// returned as given, neither advanced nor freed here.
        /// </summary>
        static StackObject* AssignFromStack_Prop_0_Id_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Prop_0_Id = (int)ptr_of_this_method->Value;
            ((AldaRix.GameLogic.CQQiangHuaVO)o).Prop_0_Id = Prop_0_Id;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Returns Prop_0_Count boxed; same receiver rules as the Prop_0_Id getter.
        /// </summary>
        static object get_Prop_0_Count_1(ref object o)
        {
            return ((AldaRix.GameLogic.CQQiangHuaVO)o).Prop_0_Count;
        }

        /// <summary>
        /// Same direct Integer-slot write as for Prop_0_Id, advancing one slot.
        /// </summary>
        static StackObject* CopyToStack_Prop_0_Count_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.CQQiangHuaVO)o).Prop_0_Count;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Requires a boxed int; any other boxed numeric type throws.
        /// </summary>
        static void set_Prop_0_Count_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.CQQiangHuaVO)o).Prop_0_Count = (System.Int32)v;
        }
        /// <summary>
        /// Takes Value as the int to store; the slot is left untouched.
        /// </summary>
        static StackObject* AssignFromStack_Prop_0_Count_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Prop_0_Count = (int)ptr_of_this_method->Value;
            ((AldaRix.GameLogic.CQQiangHuaVO)o).Prop_0_Count = Prop_0_Count;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxed read of Prop_1_Id.
        /// </summary>
        static object get_Prop_1_Id_2(ref object o)
        {
            return ((AldaRix.GameLogic.CQQiangHuaVO)o).Prop_1_Id;
        }

        /// <summary>
        /// Integer-slot copy of Prop_1_Id; the result pointer is one past __ret.
        /// </summary>
        static StackObject* CopyToStack_Prop_1_Id_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.CQQiangHuaVO)o).Prop_1_Id;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Unboxes v as int exactly and stores it on Prop_1_Id.
        /// </summary>
        static void set_Prop_1_Id_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.CQQiangHuaVO)o).Prop_1_Id = (System.Int32)v;
        }
        /// <summary>
        /// Stores the slot's Value into Prop_1_Id without moving the stack pointer.
        /// </summary>
        static StackObject* AssignFromStack_Prop_1_Id_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Prop_1_Id = (int)ptr_of_this_method->Value;
            ((AldaRix.GameLogic.CQQiangHuaVO)o).Prop_1_Id = Prop_1_Id;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxed read of Prop_1_Count.
        /// </summary>
        static object get_Prop_1_Count_3(ref object o)
        {
            return ((AldaRix.GameLogic.CQQiangHuaVO)o).Prop_1_Count;
        }

        /// <summary>
        /// Integer-slot copy of Prop_1_Count, one slot consumed.
        /// </summary>
        static StackObject* CopyToStack_Prop_1_Count_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.CQQiangHuaVO)o).Prop_1_Count;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Exact int unboxing into Prop_1_Count.
        /// </summary>
        static void set_Prop_1_Count_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.CQQiangHuaVO)o).Prop_1_Count = (System.Int32)v;
        }
        /// <summary>
        /// Slot Value to Prop_1_Count; pointer returned unchanged.
        /// </summary>
        static StackObject* AssignFromStack_Prop_1_Count_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Prop_1_Count = (int)ptr_of_this_method->Value;
            ((AldaRix.GameLogic.CQQiangHuaVO)o).Prop_1_Count = Prop_1_Count;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxed read of Prop_2_Id.
        /// </summary>
        static object get_Prop_2_Id_4(ref object o)
        {
            return ((AldaRix.GameLogic.CQQiangHuaVO)o).Prop_2_Id;
        }

        /// <summary>
        /// Integer-slot copy of Prop_2_Id.
        /// </summary>
        static StackObject* CopyToStack_Prop_2_Id_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.CQQiangHuaVO)o).Prop_2_Id;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Exact int unboxing into Prop_2_Id.
        /// </summary>
        static void set_Prop_2_Id_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.CQQiangHuaVO)o).Prop_2_Id = (System.Int32)v;
        }
        /// <summary>
        /// Slot Value to Prop_2_Id.
        /// </summary>
        static StackObject* AssignFromStack_Prop_2_Id_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Prop_2_Id = (int)ptr_of_this_method->Value;
            ((AldaRix.GameLogic.CQQiangHuaVO)o).Prop_2_Id = Prop_2_Id;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxed read of Prop_2_Count, the last of the three Id/Count pairs.
        /// </summary>
        static object get_Prop_2_Count_5(ref object o)
        {
            return ((AldaRix.GameLogic.CQQiangHuaVO)o).Prop_2_Count;
        }

        /// <summary>
        /// Integer-slot copy of Prop_2_Count.
        /// </summary>
        static StackObject* CopyToStack_Prop_2_Count_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.CQQiangHuaVO)o).Prop_2_Count;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Exact int unboxing into Prop_2_Count.
        /// </summary>
        static void set_Prop_2_Count_5(ref object o, object v)
        {
            ((AldaRix.GameLogic.CQQiangHuaVO)o).Prop_2_Count = (System.Int32)v;
        }
        /// <summary>
        /// Slot Value to Prop_2_Count.
        /// </summary>
        static StackObject* AssignFromStack_Prop_2_Count_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Prop_2_Count = (int)ptr_of_this_method->Value;
            ((AldaRix.GameLogic.CQQiangHuaVO)o).Prop_2_Count = Prop_2_Count;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Returns the long boxed; its stack helpers are CopyToStack_Money_6 and
        /// AssignFromStack_Money_6 near the end of the class.
        /// </summary>
        static object get_Money_6(ref object o)
        {
            return ((AldaRix.GameLogic.CQQiangHuaVO)o).Money;
        }


        /// <summary>
        /// Unboxing needs a boxed long: 5 boxed as an int throws InvalidCastException instead of
        /// widening to 5L.
        /// </summary>
        static void set_Money_6(ref object o, object v)
        {
            ((AldaRix.GameLogic.CQQiangHuaVO)o).Money = (System.Int64)v;
        }

        /// <summary>
        /// Returns the string reference as stored, which may be null.
        /// </summary>
        static object get_Protect_stone_7(ref object o)
        {
            return ((AldaRix.GameLogic.CQQiangHuaVO)o).Protect_stone;
        }

        /// <summary>
        /// The string goes through PushObject with __mStack, so the reference is handed to the
        /// managed side of the stack rather than written into Value.
        /// </summary>
        static StackObject* CopyToStack_Protect_stone_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.CQQiangHuaVO)o).Protect_stone;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// A reference cast: null stores null, and a non-string v throws InvalidCastException.
        /// </summary>
        static void set_Protect_stone_7(ref object o, object v)
        {
            ((AldaRix.GameLogic.CQQiangHuaVO)o).Protect_stone = (System.String)v;
        }
        /// <summary>
        /// ToObject resolves the slot against __domain and __mStack, CheckCLRTypes adapts the
        /// result to string, and the cast stores it on Protect_stone.
        /// </summary>
        static StackObject* AssignFromStack_Protect_stone_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @Protect_stone = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.CQQiangHuaVO)o).Protect_stone = Protect_stone;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxed read of the int Protect_stone_ID.
        /// </summary>
        static object get_Protect_stone_ID_8(ref object o)
        {
            return ((AldaRix.GameLogic.CQQiangHuaVO)o).Protect_stone_ID;
        }

        /// <summary>
        /// Integer-slot copy of Protect_stone_ID.
        /// </summary>
        static StackObject* CopyToStack_Protect_stone_ID_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.CQQiangHuaVO)o).Protect_stone_ID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Exact int unboxing into Protect_stone_ID.
        /// </summary>
        static void set_Protect_stone_ID_8(ref object o, object v)
        {
            ((AldaRix.GameLogic.CQQiangHuaVO)o).Protect_stone_ID = (System.Int32)v;
        }
        /// <summary>
        /// Slot Value to Protect_stone_ID.
        /// </summary>
        static StackObject* AssignFromStack_Protect_stone_ID_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Protect_stone_ID = (int)ptr_of_this_method->Value;
            ((AldaRix.GameLogic.CQQiangHuaVO)o).Protect_stone_ID = Protect_stone_ID;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxed read of Protect_stone_Count.
        /// </summary>
        static object get_Protect_stone_Count_9(ref object o)
        {
            return ((AldaRix.GameLogic.CQQiangHuaVO)o).Protect_stone_Count;
        }

        /// <summary>
        /// Integer-slot copy of Protect_stone_Count.
        /// </summary>
        static StackObject* CopyToStack_Protect_stone_Count_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.CQQiangHuaVO)o).Protect_stone_Count;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Exact int unboxing into Protect_stone_Count.
        /// </summary>
        static void set_Protect_stone_Count_9(ref object o, object v)
        {
            ((AldaRix.GameLogic.CQQiangHuaVO)o).Protect_stone_Count = (System.Int32)v;
        }
        /// <summary>
        /// Slot Value to Protect_stone_Count.
        /// </summary>
        static StackObject* AssignFromStack_Protect_stone_Count_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Protect_stone_Count = (int)ptr_of_this_method->Value;
            ((AldaRix.GameLogic.CQQiangHuaVO)o).Protect_stone_Count = Protect_stone_Count;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxed read of the int MinAttack.
        /// </summary>
        static object get_MinAttack_10(ref object o)
        {
            return ((AldaRix.GameLogic.CQQiangHuaVO)o).MinAttack;
        }

        /// <summary>
        /// Integer-slot copy of MinAttack.
        /// </summary>
        static StackObject* CopyToStack_MinAttack_10(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.CQQiangHuaVO)o).MinAttack;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Exact int unboxing into MinAttack.
        /// </summary>
        static void set_MinAttack_10(ref object o, object v)
        {
            ((AldaRix.GameLogic.CQQiangHuaVO)o).MinAttack = (System.Int32)v;
        }
        /// <summary>
        /// Slot Value to MinAttack.
        /// </summary>
        static StackObject* AssignFromStack_MinAttack_10(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @MinAttack = (int)ptr_of_this_method->Value;
            ((AldaRix.GameLogic.CQQiangHuaVO)o).MinAttack = MinAttack;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Returns the float MinAttackV boxed; its stack pair is defined further down.
        /// </summary>
        static object get_MinAttackV_11(ref object o)
        {
            return ((AldaRix.GameLogic.CQQiangHuaVO)o).MinAttackV;
        }


        /// <summary>
        /// Unboxing needs a boxed float exactly; a boxed double such as 1.5 throws
        /// InvalidCastException rather than narrowing.
        /// </summary>
        static void set_MinAttackV_11(ref object o, object v)
        {
            ((AldaRix.GameLogic.CQQiangHuaVO)o).MinAttackV = (System.Single)v;
        }

        /// <summary>
        /// Boxed read of the int MinDefense.
        /// </summary>
        static object get_MinDefense_12(ref object o)
        {
            return ((AldaRix.GameLogic.CQQiangHuaVO)o).MinDefense;
        }

        /// <summary>
        /// Integer-slot copy of MinDefense.
        /// </summary>
        static StackObject* CopyToStack_MinDefense_12(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.CQQiangHuaVO)o).MinDefense;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Exact int unboxing into MinDefense.
        /// </summary>
        static void set_MinDefense_12(ref object o, object v)
        {
            ((AldaRix.GameLogic.CQQiangHuaVO)o).MinDefense = (System.Int32)v;
        }
        /// <summary>
        /// Slot Value to MinDefense.
        /// </summary>
        static StackObject* AssignFromStack_MinDefense_12(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @MinDefense = (int)ptr_of_this_method->Value;
            ((AldaRix.GameLogic.CQQiangHuaVO)o).MinDefense = MinDefense;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxed read of MaxLifeV, an int despite sharing the V suffix with the float fields.
        /// </summary>
        static object get_MaxLifeV_13(ref object o)
        {
            return ((AldaRix.GameLogic.CQQiangHuaVO)o).MaxLifeV;
        }

        /// <summary>
        /// Integer-slot copy of MaxLifeV.
        /// </summary>
        static StackObject* CopyToStack_MaxLifeV_13(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.CQQiangHuaVO)o).MaxLifeV;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Exact int unboxing into MaxLifeV.
        /// </summary>
        static void set_MaxLifeV_13(ref object o, object v)
        {
            ((AldaRix.GameLogic.CQQiangHuaVO)o).MaxLifeV = (System.Int32)v;
        }
        /// <summary>
        /// Slot Value to MaxLifeV.
        /// </summary>
        static StackObject* AssignFromStack_MaxLifeV_13(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @MaxLifeV = (int)ptr_of_this_method->Value;
            ((AldaRix.GameLogic.CQQiangHuaVO)o).MaxLifeV = MaxLifeV;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxed read of the float MinDefenseV.
        /// </summary>
        static object get_MinDefenseV_14(ref object o)
        {
            return ((AldaRix.GameLogic.CQQiangHuaVO)o).MinDefenseV;
        }


        /// <summary>
        /// Needs a boxed float; other boxed numeric types throw.
        /// </summary>
        static void set_MinDefenseV_14(ref object o, object v)
        {
            ((AldaRix.GameLogic.CQQiangHuaVO)o).MinDefenseV = (System.Single)v;
        }

        /// <summary>
        /// Boxed read of the float Life.
        /// </summary>
        static object get_Life_15(ref object o)
        {
            return ((AldaRix.GameLogic.CQQiangHuaVO)o).Life;
        }


        /// <summary>
        /// Exact float unboxing into Life.
        /// </summary>
        static void set_Life_15(ref object o, object v)
        {
            ((AldaRix.GameLogic.CQQiangHuaVO)o).Life = (System.Single)v;
        }

        /// <summary>
        /// Returns the list reference itself, so a caller that changes the list changes the
        /// instance's list too.
        /// </summary>
        static object get_QiangHuaBiChengXiaoHaoIdList_16(ref object o)
        {
            return ((AldaRix.GameLogic.CQQiangHuaVO)o).QiangHuaBiChengXiaoHaoIdList;
        }

        /// <summary>
        /// The list is pushed as an object through PushObject and __mStack.
        /// </summary>
        static StackObject* CopyToStack_QiangHuaBiChengXiaoHaoIdList_16(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.CQQiangHuaVO)o).QiangHuaBiChengXiaoHaoIdList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Stores the list passed in without copying it; a null v stores null.
        /// </summary>
        static void set_QiangHuaBiChengXiaoHaoIdList_16(ref object o, object v)
        {
            ((AldaRix.GameLogic.CQQiangHuaVO)o).QiangHuaBiChengXiaoHaoIdList = (System.Collections.Generic.List<System.Int32>)v;
        }
        /// <summary>
        /// Converts the slot to an object, adapts it with CheckCLRTypes to List&lt;int&gt;, and
        /// stores that reference.
        /// </summary>
        static StackObject* AssignFromStack_QiangHuaBiChengXiaoHaoIdList_16(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<System.Int32> @QiangHuaBiChengXiaoHaoIdList = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.CQQiangHuaVO)o).QiangHuaBiChengXiaoHaoIdList = QiangHuaBiChengXiaoHaoIdList;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxed read of the count list, a separate field from the id list.
        /// </summary>
        static object get_QiangHuaBiChengXiaoHaoCountList_17(ref object o)
        {
            return ((AldaRix.GameLogic.CQQiangHuaVO)o).QiangHuaBiChengXiaoHaoCountList;
        }

        /// <summary>
        /// Pushed as an object, like the id list.
        /// </summary>
        static StackObject* CopyToStack_QiangHuaBiChengXiaoHaoCountList_17(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.CQQiangHuaVO)o).QiangHuaBiChengXiaoHaoCountList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Stores the given list as is; nothing here keeps it the same length as
        /// QiangHuaBiChengXiaoHaoIdList.
        /// </summary>
        static void set_QiangHuaBiChengXiaoHaoCountList_17(ref object o, object v)
        {
            ((AldaRix.GameLogic.CQQiangHuaVO)o).QiangHuaBiChengXiaoHaoCountList = (System.Collections.Generic.List<System.Int32>)v;
        }
        /// <summary>
        /// Same object conversion as the id list, applied to the count list.
        /// </summary>
        static StackObject* AssignFromStack_QiangHuaBiChengXiaoHaoCountList_17(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<System.Int32> @QiangHuaBiChengXiaoHaoCountList = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.CQQiangHuaVO)o).QiangHuaBiChengXiaoHaoCountList = QiangHuaBiChengXiaoHaoCountList;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxed read of the float Chance_0.
        /// </summary>
        static object get_Chance_0_18(ref object o)
        {
            return ((AldaRix.GameLogic.CQQiangHuaVO)o).Chance_0;
        }


        /// <summary>
        /// Exact float unboxing into Chance_0.
        /// </summary>
        static void set_Chance_0_18(ref object o, object v)
        {
            ((AldaRix.GameLogic.CQQiangHuaVO)o).Chance_0 = (System.Single)v;
        }

        /// <summary>
        /// Returns the bool boxed.
        /// </summary>
        static object get_IsNeedRemind_19(ref object o)
        {
            return ((AldaRix.GameLogic.CQQiangHuaVO)o).IsNeedRemind;
        }

        /// <summary>
        /// true is written as Value 1 and false as Value 0 in an Integer slot, then the pointer
        /// moves one slot.
        /// </summary>
        static StackObject* CopyToStack_IsNeedRemind_19(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.CQQiangHuaVO)o).IsNeedRemind;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        /// <summary>
        /// Needs a boxed bool; an int 1 boxed as int throws InvalidCastException.
        /// </summary>
        static void set_IsNeedRemind_19(ref object o, object v)
        {
            ((AldaRix.GameLogic.CQQiangHuaVO)o).IsNeedRemind = (System.Boolean)v;
        }
        /// <summary>
        /// Only a Value of exactly 1 reads as true. 0 reads false, and so does any other number
        /// such as 2 or -1, so the slot must carry the 1/0 form that CopyToStack_IsNeedRemind_19
        /// writes.
        /// </summary>
        static StackObject* AssignFromStack_IsNeedRemind_19(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @IsNeedRemind = ptr_of_this_method->Value == 1;
            ((AldaRix.GameLogic.CQQiangHuaVO)o).IsNeedRemind = IsNeedRemind;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Returns the Drop_Star string, possibly null.
        /// </summary>
        static object get_Drop_Star_20(ref object o)
        {
            return ((AldaRix.GameLogic.CQQiangHuaVO)o).Drop_Star;
        }

        /// <summary>
        /// Pushed as an object reference, like Protect_stone.
        /// </summary>
        static StackObject* CopyToStack_Drop_Star_20(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.CQQiangHuaVO)o).Drop_Star;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Reference cast; a non-string v throws.
        /// </summary>
        static void set_Drop_Star_20(ref object o, object v)
        {
            ((AldaRix.GameLogic.CQQiangHuaVO)o).Drop_Star = (System.String)v;
        }
        /// <summary>
        /// Slot to object, adapted to string, stored on Drop_Star.
        /// </summary>
        static StackObject* AssignFromStack_Drop_Star_20(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @Drop_Star = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.CQQiangHuaVO)o).Drop_Star = Drop_Star;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxed read of the int AddChancesItem.
        /// </summary>
        static object get_AddChancesItem_21(ref object o)
        {
            return ((AldaRix.GameLogic.CQQiangHuaVO)o).AddChancesItem;
        }

        /// <summary>
        /// Integer-slot copy of AddChancesItem.
        /// </summary>
        static StackObject* CopyToStack_AddChancesItem_21(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.CQQiangHuaVO)o).AddChancesItem;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Exact int unboxing into AddChancesItem.
        /// </summary>
        static void set_AddChancesItem_21(ref object o, object v)
        {
            ((AldaRix.GameLogic.CQQiangHuaVO)o).AddChancesItem = (System.Int32)v;
        }
        /// <summary>
        /// Slot Value to AddChancesItem.
        /// </summary>
        static StackObject* AssignFromStack_AddChancesItem_21(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @AddChancesItem = (int)ptr_of_this_method->Value;
            ((AldaRix.GameLogic.CQQiangHuaVO)o).AddChancesItem = AddChancesItem;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxed read of the float AddChances.
        /// </summary>
        static object get_AddChances_22(ref object o)
        {
            return ((AldaRix.GameLogic.CQQiangHuaVO)o).AddChances;
        }


        /// <summary>
        /// Exact float unboxing into AddChances.
        /// </summary>
        static void set_AddChances_22(ref object o, object v)
        {
            ((AldaRix.GameLogic.CQQiangHuaVO)o).AddChances = (System.Single)v;
        }

        /// <summary>
        /// Boxed read of the float ZhuiJiaIncrease.
        /// </summary>
        static object get_ZhuiJiaIncrease_23(ref object o)
        {
            return ((AldaRix.GameLogic.CQQiangHuaVO)o).ZhuiJiaIncrease;
        }


        /// <summary>
        /// Exact float unboxing into ZhuiJiaIncrease.
        /// </summary>
        static void set_ZhuiJiaIncrease_23(ref object o, object v)
        {
            ((AldaRix.GameLogic.CQQiangHuaVO)o).ZhuiJiaIncrease = (System.Single)v;
        }

        /// <summary>
        /// Hands the long to PushObject instead of writing an Integer slot directly, leaving the
        /// encoding of the 64-bit value to PushObject.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_Money_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.CQQiangHuaVO)o).Money;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Reads the slot back as an object and converts it with CheckCLRTypes before unboxing. The
        /// (long) cast needs the converted object to be a boxed long, otherwise it throws
        /// InvalidCastException. This is the same extension method called elsewhere as
        /// typeof(...).CheckCLRTypes, written in static form.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_Money_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @Money = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.CQQiangHuaVO)o).Money = @Money;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The float MinAttackV is pushed through PushObject rather than written into an Integer
        /// slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_MinAttackV_11(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.CQQiangHuaVO)o).MinAttackV;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Converts the slot to a float through CheckCLRTypes, then stores it on MinAttackV; the
        /// pointer comes back unchanged.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_MinAttackV_11(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @MinAttackV = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.CQQiangHuaVO)o).MinAttackV = @MinAttackV;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Object-path copy of the float MinDefenseV.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_MinDefenseV_14(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.CQQiangHuaVO)o).MinDefenseV;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Slot to float via CheckCLRTypes, stored on MinDefenseV.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_MinDefenseV_14(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @MinDefenseV = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.CQQiangHuaVO)o).MinDefenseV = @MinDefenseV;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Object-path copy of the float Life.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_Life_15(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.CQQiangHuaVO)o).Life;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Slot to float via CheckCLRTypes, stored on Life.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_Life_15(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @Life = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.CQQiangHuaVO)o).Life = @Life;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Object-path copy of the float Chance_0.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_Chance_0_18(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.CQQiangHuaVO)o).Chance_0;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Slot to float via CheckCLRTypes, stored on Chance_0.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_Chance_0_18(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @Chance_0 = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.CQQiangHuaVO)o).Chance_0 = @Chance_0;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Object-path copy of the float AddChances.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_AddChances_22(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.CQQiangHuaVO)o).AddChances;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Slot to float via CheckCLRTypes, stored on AddChances.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_AddChances_22(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @AddChances = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.CQQiangHuaVO)o).AddChances = @AddChances;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Object-path copy of ZhuiJiaIncrease, the last bound field.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_ZhuiJiaIncrease_23(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.CQQiangHuaVO)o).ZhuiJiaIncrease;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Slot to float via CheckCLRTypes, stored on ZhuiJiaIncrease; the unboxing throws if the
        /// conversion yields anything but a float.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_ZhuiJiaIncrease_23(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @ZhuiJiaIncrease = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.CQQiangHuaVO)o).ZhuiJiaIncrease = @ZhuiJiaIncrease;
            return ptr_of_this_method;
        }
    }
}
