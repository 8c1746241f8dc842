/*
 * Connects interpreted scripts to two native game data classes so the ILRuntime interpreter can
 * reach their members without slow generic reflection calls. Each binding class has a Register
 * method that finds members by reflection once and registers static callbacks with the AppDomain:
 * a redirection for a method, and for each field a boxed getter, a boxed setter, and a pair that
 * copy the value directly to and from interpreter stack slots. Int fields are written straight
 * into a StackObject's Value with ObjectTypes.Integer. Strings, arrays and lists are instead
 * stored through the managed object list __mStack with ILIntepreter.PushObject and read back with
 * StackObject.ToObject. Register must run on an AppDomain before scripts touch these members, or
 * the callbacks are not in place.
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
    /// Binds the instance members of DemonFubenRegisterVO: the Name getter and eight fields,
    /// numbered _0 to _7 in registration order so every callback name is unique.
    /// </summary>
    unsafe class AldaRix_GameLogic_DemonFubenRegisterVO_Binding
    {
        /// <summary>
        /// Registers each member in turn and holds no state, so all links live in the AppDomain
        /// passed in.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on this type itself, and Public
            // excludes non-public ones, so an inherited or private member of the same name is not
            // found here.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.DemonFubenRegisterVO);
            // An empty argument array makes GetMethod pick the parameterless overload, which is
            // the property getter compiled as get_Name.
            args = new Type[]{};
            method = type.GetMethod("get_Name", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Name_0);

            // Reflection's GetField returns null when no field with this name matches the flags,
            // and that null is passed on as is.
            field = type.GetField("BloodScore", flag);
            app.RegisterCLRFieldGetter(field, get_BloodScore_0);
            app.RegisterCLRFieldSetter(field, set_BloodScore_0);
            // The boxed getter and setter above serve general reflective access. This pair lets
            // the interpreter move the value between a stack slot and the field without boxing it
            // into an object first.
            app.RegisterCLRFieldBinding(field, CopyToStack_BloodScore_0, AssignFromStack_BloodScore_0);
            field = type.GetField("Awardshow", flag);
            app.RegisterCLRFieldGetter(field, get_Awardshow_1);
            app.RegisterCLRFieldSetter(field, set_Awardshow_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_Awardshow_1, AssignFromStack_Awardshow_1);
            field = type.GetField("Combat", flag);
            app.RegisterCLRFieldGetter(field, get_Combat_2);
            app.RegisterCLRFieldSetter(field, set_Combat_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_Combat_2, AssignFromStack_Combat_2);
            field = type.GetField("CostMoney", flag);
            app.RegisterCLRFieldGetter(field, get_CostMoney_3);
            app.RegisterCLRFieldSetter(field, set_CostMoney_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_CostMoney_3, AssignFromStack_CostMoney_3);
            field = type.GetField("Lvmax", flag);
            app.RegisterCLRFieldGetter(field, get_Lvmax_4);
            app.RegisterCLRFieldSetter(field, set_Lvmax_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_Lvmax_4, AssignFromStack_Lvmax_4);
            field = type.GetField("Lvmin", flag);
            app.RegisterCLRFieldGetter(field, get_Lvmin_5);
            app.RegisterCLRFieldSetter(field, set_Lvmin_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_Lvmin_5, AssignFromStack_Lvmin_5);
            field = type.GetField("Diffculty", flag);
            app.RegisterCLRFieldGetter(field, get_Diffculty_6);
            app.RegisterCLRFieldSetter(field, set_Diffculty_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_Diffculty_6, AssignFromStack_Diffculty_6);
            field = type.GetField("FastAwardid", flag);
            app.RegisterCLRFieldGetter(field, get_FastAwardid_7);
            app.RegisterCLRFieldSetter(field, set_FastAwardid_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_FastAwardid_7, AssignFromStack_FastAwardid_7);


        }


        /// <summary>
        /// Runs in place of a call to the Name getter. The instance is the only thing on the stack,
        /// at __esp - 1, and the result is written back into that same slot.
        /// </summary>
        static StackObject* get_Name_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr_of_this_method;
            // The return slot is the slot that held the instance. With one value consumed and one
            // produced, the stack depth is the same after the call as before it.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Turns the slot back into a CLR object through the managed object list, and
            // CheckCLRTypes adapts it to the native type before the cast.
            global::AldaRix.GameLogic.DemonFubenRegisterVO instance_of_this_method = (global::AldaRix.GameLogic.DemonFubenRegisterVO)typeof(global::AldaRix.GameLogic.DemonFubenRegisterVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed before the property is read because the instance has already been
            // copied into a local. The freed slot can then be reused for the result.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Name;

            // Name is pushed as an object reference, so its value goes into __mStack and the slot
            // only refers to it.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// The boxed getter casts o to the instance type, so o must be a DemonFubenRegisterVO or
        /// the cast throws.
        /// </summary>
        static object get_BloodScore_0(ref object o)
        {
            return ((global::AldaRix.GameLogic.DemonFubenRegisterVO)o).BloodScore;
        }

        /// <summary>
        /// Writes BloodScore into the slot at __ret and returns __ret + 1, the next free slot. For
        /// example, a BloodScore of 250 leaves the slot with ObjectTypes.Integer and Value 250, and
        /// the stack top moves up by one.
        /// </summary>
        static StackObject* CopyToStack_BloodScore_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.DemonFubenRegisterVO)o).BloodScore;
            // An int fits in the slot itself, so the type tag is set here and nothing is added to
            // __mStack.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// (System.Int32)v is an unboxing cast, so v must be a boxed Int32. A boxed long or short
        /// throws InvalidCastException instead of being converted.
        /// </summary>
        static void set_BloodScore_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.DemonFubenRegisterVO)o).BloodScore = (System.Int32)v;
        }

        /// <summary>
        /// Reads the int straight from the slot's Value and stores it in the field. It returns the
        /// same pointer, so this method does not move the stack.
        /// </summary>
        static StackObject* AssignFromStack_BloodScore_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @BloodScore = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.DemonFubenRegisterVO)o).BloodScore = @BloodScore;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the string reference held in the field, or null if the field is unset.
        /// </summary>
        static object get_Awardshow_1(ref object o)
        {
            return ((global::AldaRix.GameLogic.DemonFubenRegisterVO)o).Awardshow;
        }

        /// <summary>
        /// Strings are reference values, so this goes through PushObject rather than writing Value
        /// directly the way the int fields do.
        /// </summary>
        static StackObject* CopyToStack_Awardshow_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.DemonFubenRegisterVO)o).Awardshow;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A direct reference cast, so null passes through and a non-string object throws.
        /// </summary>
        static void set_Awardshow_1(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.DemonFubenRegisterVO)o).Awardshow = (System.String)v;
        }

        /// <summary>
        /// Unlike the int fields, the string is rebuilt from the slot with ToObject and checked
        /// with CheckCLRTypes before it is assigned.
        /// </summary>
        static StackObject* AssignFromStack_Awardshow_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @Awardshow = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.DemonFubenRegisterVO)o).Awardshow = @Awardshow;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Combat is handled the same way as BloodScore: an int field unboxed in the setter and
        /// copied to the slot's Value on reads.
        /// </summary>
        static object get_Combat_2(ref object o)
        {
            return ((global::AldaRix.GameLogic.DemonFubenRegisterVO)o).Combat;
        }

        static StackObject* CopyToStack_Combat_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.DemonFubenRegisterVO)o).Combat;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Combat_2(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.DemonFubenRegisterVO)o).Combat = (System.Int32)v;
        }

        static StackObject* AssignFromStack_Combat_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Combat = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.DemonFubenRegisterVO)o).Combat = @Combat;
            return ptr_of_this_method;
        }

        static object get_CostMoney_3(ref object o)
        {
            return ((global::AldaRix.GameLogic.DemonFubenRegisterVO)o).CostMoney;
        }

        /// <summary>
        /// CostMoney is an int array, so the slot holds a reference to it. Changes made through
        /// that reference affect the same array the field holds.
        /// </summary>
        static StackObject* CopyToStack_CostMoney_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.DemonFubenRegisterVO)o).CostMoney;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast needs an int[] or null, and any other array type throws.
        /// </summary>
        static void set_CostMoney_3(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.DemonFubenRegisterVO)o).CostMoney = (System.Int32[])v;
        }

        static StackObject* AssignFromStack_CostMoney_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject followed by CheckCLRTypes gives back the array object stored for this slot,
            // which is then assigned to the field by reference.
            System.Int32[] @CostMoney = (System.Int32[])typeof(System.Int32[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.DemonFubenRegisterVO)o).CostMoney = @CostMoney;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Lvmax and Lvmin below follow the same int pattern, each with its own numbered callbacks
        /// so the registrations cannot collide.
        /// </summary>
        static object get_Lvmax_4(ref object o)
        {
            return ((global::AldaRix.GameLogic.DemonFubenRegisterVO)o).Lvmax;
        }

        static StackObject* CopyToStack_Lvmax_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.DemonFubenRegisterVO)o).Lvmax;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Lvmax_4(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.DemonFubenRegisterVO)o).Lvmax = (System.Int32)v;
        }

        static StackObject* AssignFromStack_Lvmax_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Lvmax = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.DemonFubenRegisterVO)o).Lvmax = @Lvmax;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the current Lvmin as a boxed int.
        /// </summary>
        static object get_Lvmin_5(ref object o)
        {
            return ((global::AldaRix.GameLogic.DemonFubenRegisterVO)o).Lvmin;
        }

        static StackObject* CopyToStack_Lvmin_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.DemonFubenRegisterVO)o).Lvmin;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Lvmin_5(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.DemonFubenRegisterVO)o).Lvmin = (System.Int32)v;
        }

        static StackObject* AssignFromStack_Lvmin_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Lvmin = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.DemonFubenRegisterVO)o).Lvmin = @Lvmin;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Diffculty is bound under that exact spelling, because GetField matches the name string
        /// as written.
        /// </summary>
        static object get_Diffculty_6(ref object o)
        {
            return ((global::AldaRix.GameLogic.DemonFubenRegisterVO)o).Diffculty;
        }

        /// <summary>
        /// Writes Diffculty as ObjectTypes.Integer into the slot at __ret and advances the stack
        /// top by one.
        /// </summary>
        static StackObject* CopyToStack_Diffculty_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.DemonFubenRegisterVO)o).Diffculty;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Diffculty_6(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.DemonFubenRegisterVO)o).Diffculty = (System.Int32)v;
        }

        static StackObject* AssignFromStack_Diffculty_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Diffculty = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.DemonFubenRegisterVO)o).Diffculty = @Diffculty;
            return ptr_of_this_method;
        }

        /// <summary>
        /// FastAwardid is a string field and takes the reference path, like Awardshow.
        /// </summary>
        static object get_FastAwardid_7(ref object o)
        {
            return ((global::AldaRix.GameLogic.DemonFubenRegisterVO)o).FastAwardid;
        }

        static StackObject* CopyToStack_FastAwardid_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.DemonFubenRegisterVO)o).FastAwardid;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_FastAwardid_7(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.DemonFubenRegisterVO)o).FastAwardid = (System.String)v;
        }

        /// <summary>
        /// Converts the slot back to a string through the managed object list and assigns it. The
        /// pointer is returned unchanged.
        /// </summary>
        static StackObject* AssignFromStack_FastAwardid_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @FastAwardid = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.DemonFubenRegisterVO)o).FastAwardid = @FastAwardid;
            return ptr_of_this_method;
        }



    }
    /// <summary>
    /// Binds DemonFubenScoreVO: the static GetRankName method, the static ShowRankList field and
    /// three instance fields.
    /// </summary>
    unsafe class AldaRix_GameLogic_DemonFubenScoreVO_Binding
    {
        /// <summary>
        /// Registers the method first and then each field, giving the method and the fields
        /// separate numbering.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.DemonFubenScoreVO);
            // The argument array selects the GetRankName overload that takes exactly one Int32.
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetRankName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetRankName_0);

            // ShowRankList is a static field, so its callbacks below ignore the object argument o.
            field = type.GetField("ShowRankList", flag);
            app.RegisterCLRFieldGetter(field, get_ShowRankList_0);
            app.RegisterCLRFieldSetter(field, set_ShowRankList_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ShowRankList_0, AssignFromStack_ShowRankList_0);
            field = type.GetField("MaxNum", flag);
            app.RegisterCLRFieldGetter(field, get_MaxNum_1);
            app.RegisterCLRFieldSetter(field, set_MaxNum_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_MaxNum_1, AssignFromStack_MaxNum_1);
            field = type.GetField("ShowSeat", flag);
            app.RegisterCLRFieldGetter(field, get_ShowSeat_2);
            app.RegisterCLRFieldSetter(field, set_ShowSeat_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_ShowSeat_2, AssignFromStack_ShowSeat_2);
            field = type.GetField("AwardIcon", flag);
            app.RegisterCLRFieldGetter(field, get_AwardIcon_3);
            app.RegisterCLRFieldSetter(field, set_AwardIcon_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_AwardIcon_3, AssignFromStack_AwardIcon_3);


        }


        /// <summary>
        /// Runs in place of the static GetRankName call. Its single int argument sits at __esp - 1,
        /// and the result overwrites that slot, so one argument in gives one value out.
        /// </summary>
        static StackObject* GetRankName_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr_of_this_method;
            // No instance is passed for a static method, so the argument slot also serves as the
            // return slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The rank is read directly from Value without going through __mStack. For example, a
            // call with rank 3 reads 3 here, and the name returned for it is pushed into this same
            // slot.
            System.Int32 @rank = ptr_of_this_method->Value;


            // GetRankName's result is pushed as an object, the same way as the Name getter.
            var result_of_this_method = global::AldaRix.GameLogic.DemonFubenScoreVO.GetRankName(@rank);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Reads the static list. o is not used and may be anything, including null.
        /// </summary>
        static object get_ShowRankList_0(ref object o)
        {
            return global::AldaRix.GameLogic.DemonFubenScoreVO.ShowRankList;
        }

        /// <summary>
        /// Pushes a reference to the shared static list, so changes made through it are seen by
        /// every user of ShowRankList.
        /// </summary>
        static StackObject* CopyToStack_ShowRankList_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameLogic.DemonFubenScoreVO.ShowRankList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Replaces the static list for all callers. The cast accepts only a List of
        /// DemonFubenScoreVO or null.
        /// </summary>
        static void set_ShowRankList_0(ref object o, object v)
        {
            global::AldaRix.GameLogic.DemonFubenScoreVO.ShowRankList = (System.Collections.Generic.List<global::AldaRix.GameLogic.DemonFubenScoreVO>)v;
        }

        static StackObject* AssignFromStack_ShowRankList_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is converted back with CheckCLRTypes to the exact generic list type before
            // it replaces the static field.
            System.Collections.Generic.List<global::AldaRix.GameLogic.DemonFubenScoreVO> @ShowRankList = (System.Collections.Generic.List<global::AldaRix.GameLogic.DemonFubenScoreVO>)typeof(System.Collections.Generic.List<global::AldaRix.GameLogic.DemonFubenScoreVO>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::AldaRix.GameLogic.DemonFubenScoreVO.ShowRankList = @ShowRankList;
            return ptr_of_this_method;
        }

        /// <summary>
        /// MaxNum is an instance int field, so o must be a DemonFubenScoreVO here even though
        /// ShowRankList ignores it.
        /// </summary>
        static object get_MaxNum_1(ref object o)
        {
            return ((global::AldaRix.GameLogic.DemonFubenScoreVO)o).MaxNum;
        }

        /// <summary>
        /// Writes MaxNum as ObjectTypes.Integer into the slot at __ret and returns the next free
        /// slot.
        /// </summary>
        static StackObject* CopyToStack_MaxNum_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.DemonFubenScoreVO)o).MaxNum;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_MaxNum_1(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.DemonFubenScoreVO)o).MaxNum = (System.Int32)v;
        }

        /// <summary>
        /// Reads MaxNum from the slot's Value and assigns it without moving the stack.
        /// </summary>
        static StackObject* AssignFromStack_MaxNum_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @MaxNum = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.DemonFubenScoreVO)o).MaxNum = @MaxNum;
            return ptr_of_this_method;
        }

        /// <summary>
        /// ShowSeat follows the same int pattern as MaxNum.
        /// </summary>
        static object get_ShowSeat_2(ref object o)
        {
            return ((global::AldaRix.GameLogic.DemonFubenScoreVO)o).ShowSeat;
        }

        static StackObject* CopyToStack_ShowSeat_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.DemonFubenScoreVO)o).ShowSeat;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_ShowSeat_2(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.DemonFubenScoreVO)o).ShowSeat = (System.Int32)v;
        }

        /// <summary>
        /// Copies the slot's int into ShowSeat and leaves the stack pointer as it was.
        /// </summary>
        static StackObject* AssignFromStack_ShowSeat_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ShowSeat = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.DemonFubenScoreVO)o).ShowSeat = @ShowSeat;
            return ptr_of_this_method;
        }

        /// <summary>
        /// AwardIcon is a string field, so its reads go through PushObject and its writes through
        /// ToObject.
        /// </summary>
        static object get_AwardIcon_3(ref object o)
        {
            return ((global::AldaRix.GameLogic.DemonFubenScoreVO)o).AwardIcon;
        }

        static StackObject* CopyToStack_AwardIcon_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.DemonFubenScoreVO)o).AwardIcon;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_AwardIcon_3(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.DemonFubenScoreVO)o).AwardIcon = (System.String)v;
        }

        /// <summary>
        /// Rebuilds the string from the slot and assigns it to AwardIcon, returning the pointer
        /// unchanged.
        /// </summary>
        static StackObject* AssignFromStack_AwardIcon_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @AwardIcon = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.DemonFubenScoreVO)o).AwardIcon = @AwardIcon;
            return ptr_of_this_method;
        }



    }
}
