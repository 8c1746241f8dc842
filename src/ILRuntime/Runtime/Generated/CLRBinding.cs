/*
 * Registers fast field accessors for two server data types with an ILRuntime AppDomain, so that
 * interpreted scripts can read and write their public fields without going through general
 * reflection. Each class's Register method looks up each field by name and hands the AppDomain
 * four delegates per field. Two are object-based: a getter that returns the boxed value and a
 * setter that unboxes and assigns. The other two work directly on interpreter stack slots:
 * CopyToStack pushes the field value, and AssignFromStack writes a slot's value into the field.
 * Integer fields live inline in the StackObject's Value, while strings and collections are kept in
 * the managed object list __mStack.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds the accessor set for Server.Data.SCLevelLimitDetail. Each field gets get_, set_,
    /// CopyToStack_ and AssignFromStack_ methods that share a numeric suffix, numbered 0 to 10 in
    /// the order Register binds them.
    /// </summary>
    unsafe class Server_Data_SCLevelLimitDetail_Binding
    {
        /// <summary>
        /// Must run against the AppDomain before interpreted code touches these fields, or the
        /// registered fast paths are not used. Each block looks up one field and registers its
        /// getter, setter and stack pair, reusing the single field variable.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly leaves out fields inherited from a base type, and Public leaves out
            // non-public ones, so only public fields declared on the type itself can be found
            // here.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            // Every name string below is resolved against this type, so a renamed or removed field
            // on SCLevelLimitDetail makes the matching GetField call return null.
            Type type = typeof(global::Server.Data.SCLevelLimitDetail);
            
            // GetField matches the name case-sensitively because the flags do not include
            // IgnoreCase, so "nType" has to match the declaration exactly.
            field = type.GetField("nType", flag);
            // The getter takes the target as ref object and returns the field value boxed, which
            // fits callers that work with plain object values.
            app.RegisterCLRFieldGetter(field, get_nType_0);
            // The setter gets the new value as a boxed object and unboxes it to the field's type
            // inside set_nType_0.
            app.RegisterCLRFieldSetter(field, set_nType_0);
            // This pair lets the interpreter move the value straight between its evaluation stack
            // and the field, without boxing ints through object.
            app.RegisterCLRFieldBinding(field, CopyToStack_nType_0, AssignFromStack_nType_0);
            field = type.GetField("IsLimitRewardCanGet", flag);
            app.RegisterCLRFieldGetter(field, get_IsLimitRewardCanGet_1);
            app.RegisterCLRFieldSetter(field, set_IsLimitRewardCanGet_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsLimitRewardCanGet_1, AssignFromStack_IsLimitRewardCanGet_1);
            field = type.GetField("CurSchoolID", flag);
            app.RegisterCLRFieldGetter(field, get_CurSchoolID_2);
            app.RegisterCLRFieldSetter(field, set_CurSchoolID_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_CurSchoolID_2, AssignFromStack_CurSchoolID_2);
            field = type.GetField("NextSchoolID", flag);
            app.RegisterCLRFieldGetter(field, get_NextSchoolID_3);
            app.RegisterCLRFieldSetter(field, set_NextSchoolID_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_NextSchoolID_3, AssignFromStack_NextSchoolID_3);
            field = type.GetField("NextLimitLevel", flag);
            app.RegisterCLRFieldGetter(field, get_NextLimitLevel_4);
            app.RegisterCLRFieldSetter(field, set_NextLimitLevel_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_NextLimitLevel_4, AssignFromStack_NextLimitLevel_4);
            field = type.GetField("CurLimitLevel", flag);
            app.RegisterCLRFieldGetter(field, get_CurLimitLevel_5);
            app.RegisterCLRFieldSetter(field, set_CurLimitLevel_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_CurLimitLevel_5, AssignFromStack_CurLimitLevel_5);
            field = type.GetField("NeedDay", flag);
            app.RegisterCLRFieldGetter(field, get_NeedDay_6);
            app.RegisterCLRFieldSetter(field, set_NeedDay_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_NeedDay_6, AssignFromStack_NeedDay_6);
            field = type.GetField("UnlockDay", flag);
            app.RegisterCLRFieldGetter(field, get_UnlockDay_7);
            app.RegisterCLRFieldSetter(field, set_UnlockDay_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_UnlockDay_7, AssignFromStack_UnlockDay_7);
            field = type.GetField("ExtraShowTextKey", flag);
            app.RegisterCLRFieldGetter(field, get_ExtraShowTextKey_8);
            app.RegisterCLRFieldSetter(field, set_ExtraShowTextKey_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_ExtraShowTextKey_8, AssignFromStack_ExtraShowTextKey_8);
            // The list and dictionary fields below are bound the same way as the string fields,
            // through __mStack, because they are reference types.
            field = type.GetField("mGoodsDatas", flag);
            app.RegisterCLRFieldGetter(field, get_mGoodsDatas_9);
            app.RegisterCLRFieldSetter(field, set_mGoodsDatas_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_mGoodsDatas_9, AssignFromStack_mGoodsDatas_9);
            field = type.GetField("mMoneyItems", flag);
            app.RegisterCLRFieldGetter(field, get_mMoneyItems_10);
            app.RegisterCLRFieldSetter(field, set_mMoneyItems_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_mMoneyItems_10, AssignFromStack_mMoneyItems_10);


        }

        /// <summary>
        /// Boxes the int field, so each call allocates a new boxed Int32.
        /// </summary>
        static object get_nType_0(ref object o)
        {
            return ((global::Server.Data.SCLevelLimitDetail)o).nType;
        }

        /// <summary>
        /// Writes the int field into the free slot __ret and returns the slot after it as the new
        /// stack top.
        /// </summary>
        static StackObject* CopyToStack_nType_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCLevelLimitDetail)o).nType;
            // The slot has to be tagged Integer so that the interpreter reads Value as a 32-bit
            // int and not as an index into __mStack.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // The result moves one slot past __ret because exactly one value was pushed. For
            // example, if __ret is slot 5, the next push goes to slot 6.
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing with (System.Int32) needs v to be a boxed int exactly. A boxed long or short
        /// throws InvalidCastException even when the number would fit.
        /// </summary>
        static void set_nType_0(ref object o, object v)
        {
            ((global::Server.Data.SCLevelLimitDetail)o).nType = (System.Int32)v;
        }

        /// <summary>
        /// Reads the value already sitting in ptr_of_this_method and stores it in the field of o.
        /// </summary>
        static StackObject* AssignFromStack_nType_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // For an Integer slot the int is held directly in Value, so nothing has to be looked
            // up in __mStack.
            var @nType = ptr_of_this_method->Value;
            ((global::Server.Data.SCLevelLimitDetail)o).nType = nType;
            // Returns the same pointer it was given. Popping the consumed slot is left to the
            // caller.
            return ptr_of_this_method;
        }

        static object get_IsLimitRewardCanGet_1(ref object o)
        {
            return ((global::Server.Data.SCLevelLimitDetail)o).IsLimitRewardCanGet;
        }

        /// <summary>
        /// Pushes the field the same way as nType. The field is an int, as the Int32 cast in its
        /// setter shows, so it is tagged Integer.
        /// </summary>
        static StackObject* CopyToStack_IsLimitRewardCanGet_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCLevelLimitDetail)o).IsLimitRewardCanGet;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Only a boxed Int32 unboxes here. A boxed bool or any other numeric type throws
        /// InvalidCastException.
        /// </summary>
        static void set_IsLimitRewardCanGet_1(ref object o, object v)
        {
            ((global::Server.Data.SCLevelLimitDetail)o).IsLimitRewardCanGet = (System.Int32)v;
        }

        /// <summary>
        /// Takes the int straight from the slot's Value field, matching the Integer tag that
        /// CopyToStack writes.
        /// </summary>
        static StackObject* AssignFromStack_IsLimitRewardCanGet_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @IsLimitRewardCanGet = ptr_of_this_method->Value;
            ((global::Server.Data.SCLevelLimitDetail)o).IsLimitRewardCanGet = IsLimitRewardCanGet;
            return ptr_of_this_method;
        }

        static object get_CurSchoolID_2(ref object o)
        {
            return ((global::Server.Data.SCLevelLimitDetail)o).CurSchoolID;
        }

        /// <summary>
        /// Follows the same int push as nType: tag the slot Integer, store the value, and return
        /// the next slot.
        /// </summary>
        static StackObject* CopyToStack_CurSchoolID_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCLevelLimitDetail)o).CurSchoolID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_CurSchoolID_2(ref object o, object v)
        {
            ((global::Server.Data.SCLevelLimitDetail)o).CurSchoolID = (System.Int32)v;
        }

        /// <summary>
        /// Assigns the int held in the slot's Value. The slot itself stays where it is for the
        /// caller to release.
        /// </summary>
        static StackObject* AssignFromStack_CurSchoolID_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @CurSchoolID = ptr_of_this_method->Value;
            ((global::Server.Data.SCLevelLimitDetail)o).CurSchoolID = CurSchoolID;
            return ptr_of_this_method;
        }

        static object get_NextSchoolID_3(ref object o)
        {
            return ((global::Server.Data.SCLevelLimitDetail)o).NextSchoolID;
        }

        static StackObject* CopyToStack_NextSchoolID_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCLevelLimitDetail)o).NextSchoolID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_NextSchoolID_3(ref object o, object v)
        {
            ((global::Server.Data.SCLevelLimitDetail)o).NextSchoolID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_NextSchoolID_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @NextSchoolID = ptr_of_this_method->Value;
            ((global::Server.Data.SCLevelLimitDetail)o).NextSchoolID = NextSchoolID;
            return ptr_of_this_method;
        }

        static object get_NextLimitLevel_4(ref object o)
        {
            return ((global::Server.Data.SCLevelLimitDetail)o).NextLimitLevel;
        }

        /// <summary>
        /// Writes NextLimitLevel into __ret as an Integer and advances the stack top by one.
        /// </summary>
        static StackObject* CopyToStack_NextLimitLevel_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCLevelLimitDetail)o).NextLimitLevel;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_NextLimitLevel_4(ref object o, object v)
        {
            ((global::Server.Data.SCLevelLimitDetail)o).NextLimitLevel = (System.Int32)v;
        }

        static StackObject* AssignFromStack_NextLimitLevel_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @NextLimitLevel = ptr_of_this_method->Value;
            ((global::Server.Data.SCLevelLimitDetail)o).NextLimitLevel = NextLimitLevel;
            return ptr_of_this_method;
        }

        static object get_CurLimitLevel_5(ref object o)
        {
            return ((global::Server.Data.SCLevelLimitDetail)o).CurLimitLevel;
        }

        /// <summary>
        /// Writes CurLimitLevel into __ret as an Integer and advances the stack top by one.
        /// </summary>
        static StackObject* CopyToStack_CurLimitLevel_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCLevelLimitDetail)o).CurLimitLevel;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_CurLimitLevel_5(ref object o, object v)
        {
            ((global::Server.Data.SCLevelLimitDetail)o).CurLimitLevel = (System.Int32)v;
        }

        static StackObject* AssignFromStack_CurLimitLevel_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @CurLimitLevel = ptr_of_this_method->Value;
            ((global::Server.Data.SCLevelLimitDetail)o).CurLimitLevel = CurLimitLevel;
            return ptr_of_this_method;
        }

        static object get_NeedDay_6(ref object o)
        {
            return ((global::Server.Data.SCLevelLimitDetail)o).NeedDay;
        }

        /// <summary>
        /// Writes NeedDay into __ret as an Integer and advances the stack top by one. This is the
        /// last int field in the class, and the fields after it are reference types.
        /// </summary>
        static StackObject* CopyToStack_NeedDay_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCLevelLimitDetail)o).NeedDay;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_NeedDay_6(ref object o, object v)
        {
            ((global::Server.Data.SCLevelLimitDetail)o).NeedDay = (System.Int32)v;
        }

        static StackObject* AssignFromStack_NeedDay_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @NeedDay = ptr_of_this_method->Value;
            ((global::Server.Data.SCLevelLimitDetail)o).NeedDay = NeedDay;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the string reference unchanged, and it may be null.
        /// </summary>
        static object get_UnlockDay_7(ref object o)
        {
            return ((global::Server.Data.SCLevelLimitDetail)o).UnlockDay;
        }

        /// <summary>
        /// A string cannot fit in the slot's Value, so it goes through PushObject instead of being
        /// written directly.
        /// </summary>
        static StackObject* CopyToStack_UnlockDay_7(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCLevelLimitDetail)o).UnlockDay;
            // PushObject keeps the reference in __mStack, makes the slot point at it, and returns
            // the new stack top.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast to string accepts null. Any non-string object throws InvalidCastException.
        /// </summary>
        static void set_UnlockDay_7(ref object o, object v)
        {
            ((global::Server.Data.SCLevelLimitDetail)o).UnlockDay = (System.String)v;
        }

        /// <summary>
        /// Turns the slot back into a managed object before assigning it, because a reference-type
        /// value lives in __mStack and not in the slot itself.
        /// </summary>
        static StackObject* AssignFromStack_UnlockDay_7(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // StackObject.ToObject resolves the slot through the domain and __mStack, and
            // CheckCLRTypes adjusts the result to System.String before the final cast.
            var @UnlockDay = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCLevelLimitDetail)o).UnlockDay = UnlockDay;
            // As with the int fields, the pointer comes back unchanged and the caller releases the
            // slot.
            return ptr_of_this_method;
        }

        static object get_ExtraShowTextKey_8(ref object o)
        {
            return ((global::Server.Data.SCLevelLimitDetail)o).ExtraShowTextKey;
        }

        /// <summary>
        /// Pushes the string reference through __mStack by way of PushObject, the same way as
        /// UnlockDay.
        /// </summary>
        static StackObject* CopyToStack_ExtraShowTextKey_8(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCLevelLimitDetail)o).ExtraShowTextKey;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_ExtraShowTextKey_8(ref object o, object v)
        {
            ((global::Server.Data.SCLevelLimitDetail)o).ExtraShowTextKey = (System.String)v;
        }

        /// <summary>
        /// Uses the same resolve, check and cast sequence as UnlockDay to read a string from the
        /// slot.
        /// </summary>
        static StackObject* AssignFromStack_ExtraShowTextKey_8(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @ExtraShowTextKey = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCLevelLimitDetail)o).ExtraShowTextKey = ExtraShowTextKey;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the list reference itself, not a copy, so a caller that changes it changes the
        /// list held by the object.
        /// </summary>
        static object get_mGoodsDatas_9(ref object o)
        {
            return ((global::Server.Data.SCLevelLimitDetail)o).mGoodsDatas;
        }

        /// <summary>
        /// The list is pushed as a reference through PushObject and is not copied.
        /// </summary>
        static StackObject* CopyToStack_mGoodsDatas_9(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCLevelLimitDetail)o).mGoodsDatas;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Replaces the whole list reference. The cast only accepts List&lt;GoodsData&gt;, so any
        /// other collection type throws InvalidCastException.
        /// </summary>
        static void set_mGoodsDatas_9(ref object o, object v)
        {
            ((global::Server.Data.SCLevelLimitDetail)o).mGoodsDatas = (System.Collections.Generic.List<global::Server.Data.GoodsData>)v;
        }

        /// <summary>
        /// Rebuilds the list reference from the slot and assigns it to the field.
        /// </summary>
        static StackObject* AssignFromStack_mGoodsDatas_9(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes is called with the exact generic list type, so the value from the slot
            // is adjusted to List<GoodsData> before the cast.
            var @mGoodsDatas = (System.Collections.Generic.List<global::Server.Data.GoodsData>)typeof(System.Collections.Generic.List<global::Server.Data.GoodsData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCLevelLimitDetail)o).mGoodsDatas = mGoodsDatas;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the dictionary reference that the object holds, which may be null.
        /// </summary>
        static object get_mMoneyItems_10(ref object o)
        {
            return ((global::Server.Data.SCLevelLimitDetail)o).mMoneyItems;
        }

        /// <summary>
        /// Pushes the dictionary reference through __mStack by way of PushObject.
        /// </summary>
        static StackObject* CopyToStack_mMoneyItems_10(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCLevelLimitDetail)o).mMoneyItems;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Only a Dictionary&lt;int, long&gt; passes this cast. A dictionary with other key or
        /// value types throws InvalidCastException.
        /// </summary>
        static void set_mMoneyItems_10(ref object o, object v)
        {
            ((global::Server.Data.SCLevelLimitDetail)o).mMoneyItems = (System.Collections.Generic.Dictionary<System.Int32, System.Int64>)v;
        }

        /// <summary>
        /// Resolves the slot to an object, adjusts it to Dictionary&lt;int, long&gt; with
        /// CheckCLRTypes, and assigns it. This is the last accessor of SCLevelLimitDetail.
        /// </summary>
        static StackObject* AssignFromStack_mMoneyItems_10(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // If the resolved object cannot be cast to the dictionary type, the cast throws
            // InvalidCastException and the field keeps its old value.
            var @mMoneyItems = (System.Collections.Generic.Dictionary<System.Int32, System.Int64>)typeof(System.Collections.Generic.Dictionary<System.Int32, System.Int64>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCLevelLimitDetail)o).mMoneyItems = mMoneyItems;
            return ptr_of_this_method;
        }


    }

    /// <summary>
    /// Holds the accessor set for Server.Data.SCLoginLimitAwardDetail, which binds just one field,
    /// so its suffix numbering starts again at 0.
    /// </summary>
    unsafe class Server_Data_SCLoginLimitAwardDetail_Binding
    {
        /// <summary>
        /// Works like the Register above, but only IsLimitRewardCanGet is bound. Fields of this
        /// type that are not registered here do not get these fast accessors.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // These are the same public, declared-only flags, so an IsLimitRewardCanGet inherited
            // from a base type would not be found.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCLoginLimitAwardDetail);
            
            // The name resolves on SCLoginLimitAwardDetail and not on SCLevelLimitDetail, even
            // though both types have a field with this name.
            field = type.GetField("IsLimitRewardCanGet", flag);
            app.RegisterCLRFieldGetter(field, get_IsLimitRewardCanGet_0);
            app.RegisterCLRFieldSetter(field, set_IsLimitRewardCanGet_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsLimitRewardCanGet_0, AssignFromStack_IsLimitRewardCanGet_0);


        }

        /// <summary>
        /// Boxes the int field for the object-based getter path.
        /// </summary>
        static object get_IsLimitRewardCanGet_0(ref object o)
        {
            return ((global::Server.Data.SCLoginLimitAwardDetail)o).IsLimitRewardCanGet;
        }

        /// <summary>
        /// Tags the slot Integer, stores the int in Value, and returns the slot after __ret.
        /// </summary>
        static StackObject* CopyToStack_IsLimitRewardCanGet_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCLoginLimitAwardDetail)o).IsLimitRewardCanGet;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The incoming value must be a boxed Int32 exactly, or the unboxing cast throws.
        /// </summary>
        static void set_IsLimitRewardCanGet_0(ref object o, object v)
        {
            ((global::Server.Data.SCLoginLimitAwardDetail)o).IsLimitRewardCanGet = (System.Int32)v;
        }

        /// <summary>
        /// Copies the int from the slot's Value into the field without touching __mStack.
        /// </summary>
        static StackObject* AssignFromStack_IsLimitRewardCanGet_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @IsLimitRewardCanGet = ptr_of_this_method->Value;
            ((global::Server.Data.SCLoginLimitAwardDetail)o).IsLimitRewardCanGet = IsLimitRewardCanGet;
            // Leaves the stack pointer where it is, like every AssignFromStack method in this
            // file.
            return ptr_of_this_method;
        }


    }
}
