/*
 * Lets the ILRuntime interpreter read and write the public fields of five Server.Data message
 * types through precompiled delegates. Each binding class has a Register method that looks up each
 * field by name and hands the AppDomain two pairs of delegates. One pair is an object-based getter
 * and setter that box and unbox values. The other copies a field straight onto, or assigns it
 * from, the interpreter's StackObject slots. Integer fields travel as raw Integer slots, while
 * list, nested-object and long fields go through the managed object stack and are converted with
 * CheckCLRTypes; the static accessors are private, so Register is their only way out of each
 * class.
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
using Server.Data;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Binds the five fields of SCAllSignUpInfo: two generic lists (SignInfo and SignSumInfo
    /// elements) and three Int32 counters.
    /// </summary>
    unsafe class Server_Data_SCAllSignUpInfo_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Public limits the lookup to public fields, and DeclaredOnly limits it to fields
            // declared on the type itself, so a field inherited from a base type would not be
            // found; GetField returns null when nothing matches the name.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCAllSignUpInfo);

            // Each field is registered three ways on the same FieldInfo: getter, setter, then the
            // stack binding pair; the numeric suffix on each delegate name follows this
            // registration order, here 0 through 4.
            field = type.GetField("SignUpInfoList", flag);
            app.RegisterCLRFieldGetter(field, get_SignUpInfoList_0);
            app.RegisterCLRFieldSetter(field, set_SignUpInfoList_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_SignUpInfoList_0, AssignFromStack_SignUpInfoList_0);
            field = type.GetField("SumInfoList", flag);
            app.RegisterCLRFieldGetter(field, get_SumInfoList_1);
            app.RegisterCLRFieldSetter(field, set_SumInfoList_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_SumInfoList_1, AssignFromStack_SumInfoList_1);
            field = type.GetField("freenum", flag);
            app.RegisterCLRFieldGetter(field, get_freenum_2);
            app.RegisterCLRFieldSetter(field, set_freenum_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_freenum_2, AssignFromStack_freenum_2);
            field = type.GetField("cost", flag);
            app.RegisterCLRFieldGetter(field, get_cost_3);
            app.RegisterCLRFieldSetter(field, set_cost_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_cost_3, AssignFromStack_cost_3);
            field = type.GetField("totalnum", flag);
            app.RegisterCLRFieldGetter(field, get_totalnum_4);
            app.RegisterCLRFieldSetter(field, set_totalnum_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_totalnum_4, AssignFromStack_totalnum_4);


        }



        /// <summary>
        /// Casts the boxed instance to its concrete type and returns the list reference itself, so
        /// changes made through the returned list show up in the message object.
        /// </summary>
        static object get_SignUpInfoList_0(ref object o)
        {
            return ((global::Server.Data.SCAllSignUpInfo)o).SignUpInfoList;
        }

        /// <summary>
        /// Fields that are not Int32 go through PushObject, which fills the __ret slot with a
        /// reference into __mStack rather than the value, and returns the pointer where the next
        /// push should land.
        /// </summary>
        static StackObject* CopyToStack_SignUpInfoList_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCAllSignUpInfo)o).SignUpInfoList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The direct cast means v must be a List&lt;SignInfo&gt; or null; any other object makes
        /// the cast throw InvalidCastException.
        /// </summary>
        static void set_SignUpInfoList_0(ref object o, object v)
        {
            ((global::Server.Data.SCAllSignUpInfo)o).SignUpInfoList = (System.Collections.Generic.List<global::Server.Data.SignInfo>)v;
        }

        /// <summary>
        /// Assigns the field from the interpreter slot at ptr_of_this_method and returns that same
        /// pointer unchanged, so moving the stack pointer is left to the caller.
        /// </summary>
        static StackObject* AssignFromStack_SignUpInfoList_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject resolves the slot, which for object values points into __mStack, to a CLR
            // object, and CheckCLRTypes adapts it to the List<SignInfo> type before the cast.
            global::System.Collections.Generic.List<global::Server.Data.SignInfo> @SignUpInfoList = (System.Collections.Generic.List<global::Server.Data.SignInfo>)typeof(global::System.Collections.Generic.List<global::Server.Data.SignInfo>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCAllSignUpInfo)o).SignUpInfoList = @SignUpInfoList;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Same pattern as the SignUpInfoList getter, returning the SignSumInfo list by reference.
        /// </summary>
        static object get_SumInfoList_1(ref object o)
        {
            return ((global::Server.Data.SCAllSignUpInfo)o).SumInfoList;
        }

        /// <summary>
        /// Pushes the list reference through the managed stack exactly as
        /// CopyToStack_SignUpInfoList_0 does.
        /// </summary>
        static StackObject* CopyToStack_SumInfoList_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCAllSignUpInfo)o).SumInfoList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_SumInfoList_1(ref object o, object v)
        {
            ((global::Server.Data.SCAllSignUpInfo)o).SumInfoList = (System.Collections.Generic.List<global::Server.Data.SignSumInfo>)v;
        }

        static StackObject* AssignFromStack_SumInfoList_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The target type here is List<SignSumInfo>; a list with another element type fails at
            // this cast.
            global::System.Collections.Generic.List<global::Server.Data.SignSumInfo> @SumInfoList = (System.Collections.Generic.List<global::Server.Data.SignSumInfo>)typeof(global::System.Collections.Generic.List<global::Server.Data.SignSumInfo>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCAllSignUpInfo)o).SumInfoList = @SumInfoList;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the Int32 boxed as object, so each call allocates a new box.
        /// </summary>
        static object get_freenum_2(ref object o)
        {
            return ((global::Server.Data.SCAllSignUpInfo)o).freenum;
        }

        /// <summary>
        /// Int32 fields skip the managed stack: the value is written straight into the slot tagged
        /// as Integer. For example, freenum 3 leaves the slot as {Integer, 3}, and __ret + 1 is
        /// returned so the next value goes into the following slot.
        /// </summary>
        static StackObject* CopyToStack_freenum_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCAllSignUpInfo)o).freenum;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing needs a boxed Int32 exactly; a boxed long or short throws InvalidCastException
        /// even when its value would fit.
        /// </summary>
        static void set_freenum_2(ref object o, object v)
        {
            ((global::Server.Data.SCAllSignUpInfo)o).freenum = (System.Int32)v;
        }

        static StackObject* AssignFromStack_freenum_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads the slot's Value directly with no check of ObjectType, so this relies on the
            // slot already holding an integer.
            System.Int32 @freenum = ptr_of_this_method->Value;
            ((global::Server.Data.SCAllSignUpInfo)o).freenum = @freenum;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes cost for the object-based access path, like the freenum getter.
        /// </summary>
        static object get_cost_3(ref object o)
        {
            return ((global::Server.Data.SCAllSignUpInfo)o).cost;
        }

        /// <summary>
        /// Writes cost into the slot as an Integer and advances one slot past it.
        /// </summary>
        static StackObject* CopyToStack_cost_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCAllSignUpInfo)o).cost;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Int32, as in set_freenum_2.
        /// </summary>
        static void set_cost_3(ref object o, object v)
        {
            ((global::Server.Data.SCAllSignUpInfo)o).cost = (System.Int32)v;
        }

        static StackObject* AssignFromStack_cost_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The raw slot value becomes cost; the returned pointer is unchanged.
            System.Int32 @cost = ptr_of_this_method->Value;
            ((global::Server.Data.SCAllSignUpInfo)o).cost = @cost;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes totalnum for the object-based access path.
        /// </summary>
        static object get_totalnum_4(ref object o)
        {
            return ((global::Server.Data.SCAllSignUpInfo)o).totalnum;
        }

        /// <summary>
        /// Same single-slot Integer write as the other Int32 fields: one slot filled, pointer moved
        /// by one.
        /// </summary>
        static StackObject* CopyToStack_totalnum_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCAllSignUpInfo)o).totalnum;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Int32.
        /// </summary>
        static void set_totalnum_4(ref object o, object v)
        {
            ((global::Server.Data.SCAllSignUpInfo)o).totalnum = (System.Int32)v;
        }

        static StackObject* AssignFromStack_totalnum_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Takes totalnum from the slot's Value without a type check.
            System.Int32 @totalnum = ptr_of_this_method->Value;
            ((global::Server.Data.SCAllSignUpInfo)o).totalnum = @totalnum;
            return ptr_of_this_method;
        }


    }
    /// <summary>
    /// Binds the three Int32 fields of SCAllSkillLevelItem; this type is the element type of
    /// SCAllSkillLevelUp1.skillDataList and the type of SCAllSkillLevelUp.LevelUpInfo below.
    /// </summary>
    unsafe class Server_Data_SCAllSkillLevelItem_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Same lookup rules as the other Register methods: public fields declared on this type
            // only.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCAllSkillLevelItem);

            // SkillID, OldLevel and NewLevel get suffixes 0, 1 and 2 in this order.
            field = type.GetField("SkillID", flag);
            app.RegisterCLRFieldGetter(field, get_SkillID_0);
            app.RegisterCLRFieldSetter(field, set_SkillID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_SkillID_0, AssignFromStack_SkillID_0);
            field = type.GetField("OldLevel", flag);
            app.RegisterCLRFieldGetter(field, get_OldLevel_1);
            app.RegisterCLRFieldSetter(field, set_OldLevel_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_OldLevel_1, AssignFromStack_OldLevel_1);
            field = type.GetField("NewLevel", flag);
            app.RegisterCLRFieldGetter(field, get_NewLevel_2);
            app.RegisterCLRFieldSetter(field, set_NewLevel_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_NewLevel_2, AssignFromStack_NewLevel_2);


        }



        /// <summary>
        /// Boxes SkillID for the object-based access path.
        /// </summary>
        static object get_SkillID_0(ref object o)
        {
            return ((global::Server.Data.SCAllSkillLevelItem)o).SkillID;
        }

        /// <summary>
        /// SkillID goes into the slot as a raw Integer, with no entry in __mStack.
        /// </summary>
        static StackObject* CopyToStack_SkillID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCAllSkillLevelItem)o).SkillID;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Int32.
        /// </summary>
        static void set_SkillID_0(ref object o, object v)
        {
            ((global::Server.Data.SCAllSkillLevelItem)o).SkillID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_SkillID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's Value is taken as the Int32 directly.
            System.Int32 @SkillID = ptr_of_this_method->Value;
            ((global::Server.Data.SCAllSkillLevelItem)o).SkillID = @SkillID;
            return ptr_of_this_method;
        }

        static object get_OldLevel_1(ref object o)
        {
            // Boxes OldLevel.
            return ((global::Server.Data.SCAllSkillLevelItem)o).OldLevel;
        }

        static StackObject* CopyToStack_OldLevel_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // OldLevel is written as an Integer slot, and the pointer advances by one.
            var result_of_this_method = ((global::Server.Data.SCAllSkillLevelItem)o).OldLevel;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Int32.
        /// </summary>
        static void set_OldLevel_1(ref object o, object v)
        {
            ((global::Server.Data.SCAllSkillLevelItem)o).OldLevel = (System.Int32)v;
        }

        static StackObject* AssignFromStack_OldLevel_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads OldLevel from the raw slot value.
            System.Int32 @OldLevel = ptr_of_this_method->Value;
            ((global::Server.Data.SCAllSkillLevelItem)o).OldLevel = @OldLevel;
            return ptr_of_this_method;
        }

        static object get_NewLevel_2(ref object o)
        {
            // Boxes NewLevel.
            return ((global::Server.Data.SCAllSkillLevelItem)o).NewLevel;
        }

        static StackObject* CopyToStack_NewLevel_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // NewLevel is copied the same way as OldLevel, one Integer slot.
            var result_of_this_method = ((global::Server.Data.SCAllSkillLevelItem)o).NewLevel;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Int32.
        /// </summary>
        static void set_NewLevel_2(ref object o, object v)
        {
            ((global::Server.Data.SCAllSkillLevelItem)o).NewLevel = (System.Int32)v;
        }

        static StackObject* AssignFromStack_NewLevel_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads NewLevel from the raw slot value.
            System.Int32 @NewLevel = ptr_of_this_method->Value;
            ((global::Server.Data.SCAllSkillLevelItem)o).NewLevel = @NewLevel;
            return ptr_of_this_method;
        }


    }
    /// <summary>
    /// Binds SCAllSkillLevelUp1: a list of SCAllSkillLevelItem entries plus an Int32 code.
    /// </summary>
    unsafe class Server_Data_SCAllSkillLevelUp1_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCAllSkillLevelUp1);

            // skillDataList is suffix 0 and code is suffix 1.
            field = type.GetField("skillDataList", flag);
            app.RegisterCLRFieldGetter(field, get_skillDataList_0);
            app.RegisterCLRFieldSetter(field, set_skillDataList_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_skillDataList_0, AssignFromStack_skillDataList_0);
            field = type.GetField("code", flag);
            app.RegisterCLRFieldGetter(field, get_code_1);
            app.RegisterCLRFieldSetter(field, set_code_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_code_1, AssignFromStack_code_1);


        }



        static object get_skillDataList_0(ref object o)
        {
            // Returns the list reference itself, not a copy.
            return ((global::Server.Data.SCAllSkillLevelUp1)o).skillDataList;
        }

        static StackObject* CopyToStack_skillDataList_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // The list is a reference value, so it is pushed through __mStack.
            var result_of_this_method = ((global::Server.Data.SCAllSkillLevelUp1)o).skillDataList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// v must be a List&lt;SCAllSkillLevelItem&gt; or null.
        /// </summary>
        static void set_skillDataList_0(ref object o, object v)
        {
            ((global::Server.Data.SCAllSkillLevelUp1)o).skillDataList = (System.Collections.Generic.List<global::Server.Data.SCAllSkillLevelItem>)v;
        }

        static StackObject* AssignFromStack_skillDataList_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes adapts the slot's object to List<SCAllSkillLevelItem> before the cast;
            // another element type fails here.
            global::System.Collections.Generic.List<global::Server.Data.SCAllSkillLevelItem> @skillDataList = (System.Collections.Generic.List<global::Server.Data.SCAllSkillLevelItem>)typeof(global::System.Collections.Generic.List<global::Server.Data.SCAllSkillLevelItem>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCAllSkillLevelUp1)o).skillDataList = @skillDataList;
            return ptr_of_this_method;
        }

        static object get_code_1(ref object o)
        {
            // Boxes code.
            return ((global::Server.Data.SCAllSkillLevelUp1)o).code;
        }

        static StackObject* CopyToStack_code_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // code is an Int32 and takes the direct Integer slot path.
            var result_of_this_method = ((global::Server.Data.SCAllSkillLevelUp1)o).code;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Int32.
        /// </summary>
        static void set_code_1(ref object o, object v)
        {
            ((global::Server.Data.SCAllSkillLevelUp1)o).code = (System.Int32)v;
        }

        static StackObject* AssignFromStack_code_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads code straight from the slot's Value.
            System.Int32 @code = ptr_of_this_method->Value;
            ((global::Server.Data.SCAllSkillLevelUp1)o).code = @code;
            return ptr_of_this_method;
        }


    }
    /// <summary>
    /// Binds SCAllSkillLevelUp: an Int32 ErrCode and a single SCAllSkillLevelItem in LevelUpInfo.
    /// </summary>
    unsafe class Server_Data_SCAllSkillLevelUp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCAllSkillLevelUp);

            // ErrCode is suffix 0 and LevelUpInfo is suffix 1.
            field = type.GetField("ErrCode", flag);
            app.RegisterCLRFieldGetter(field, get_ErrCode_0);
            app.RegisterCLRFieldSetter(field, set_ErrCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ErrCode_0, AssignFromStack_ErrCode_0);
            field = type.GetField("LevelUpInfo", flag);
            app.RegisterCLRFieldGetter(field, get_LevelUpInfo_1);
            app.RegisterCLRFieldSetter(field, set_LevelUpInfo_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_LevelUpInfo_1, AssignFromStack_LevelUpInfo_1);


        }



        static object get_ErrCode_0(ref object o)
        {
            // Boxes ErrCode.
            return ((global::Server.Data.SCAllSkillLevelUp)o).ErrCode;
        }

        static StackObject* CopyToStack_ErrCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // ErrCode is written as one Integer slot.
            var result_of_this_method = ((global::Server.Data.SCAllSkillLevelUp)o).ErrCode;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Int32.
        /// </summary>
        static void set_ErrCode_0(ref object o, object v)
        {
            ((global::Server.Data.SCAllSkillLevelUp)o).ErrCode = (System.Int32)v;
        }

        static StackObject* AssignFromStack_ErrCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads ErrCode from the raw slot value.
            System.Int32 @ErrCode = ptr_of_this_method->Value;
            ((global::Server.Data.SCAllSkillLevelUp)o).ErrCode = @ErrCode;
            return ptr_of_this_method;
        }

        static object get_LevelUpInfo_1(ref object o)
        {
            // Returns LevelUpInfo as object for the object-based path.
            return ((global::Server.Data.SCAllSkillLevelUp)o).LevelUpInfo;
        }

        static StackObject* CopyToStack_LevelUpInfo_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCAllSkillLevelUp)o).LevelUpInfo;
            // LevelUpInfo is not Int32, so it goes through PushObject and __mStack like the list
            // fields.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// v must be an SCAllSkillLevelItem, or null if that type allows it, or the cast throws.
        /// </summary>
        static void set_LevelUpInfo_1(ref object o, object v)
        {
            ((global::Server.Data.SCAllSkillLevelUp)o).LevelUpInfo = (global::Server.Data.SCAllSkillLevelItem)v;
        }

        static StackObject* AssignFromStack_LevelUpInfo_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes with typeof(SCAllSkillLevelItem) converts the slot's object before it
            // is stored in LevelUpInfo.
            global::Server.Data.SCAllSkillLevelItem @LevelUpInfo = (global::Server.Data.SCAllSkillLevelItem)typeof(global::Server.Data.SCAllSkillLevelItem).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCAllSkillLevelUp)o).LevelUpInfo = @LevelUpInfo;
            return ptr_of_this_method;
        }


    }
    unsafe partial class Server_Data_SCAppearExpFragments_Binding
    {
        /// <summary>
        /// Registers the single FragmentId field of SCAppearExpFragments with the same three calls
        /// used above.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            // The field lookup uses the same public, declared-only flags as the other classes.
            Type type = typeof(global::Server.Data.SCAppearExpFragments);

            field = type.GetField("FragmentId", flag);
            app.RegisterCLRFieldGetter(field, get_FragmentId_0);
            app.RegisterCLRFieldSetter(field, set_FragmentId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_FragmentId_0, AssignFromStack_FragmentId_0);


        }



        static object get_FragmentId_0(ref object o)
        {
            // Returns the Int64 FragmentId boxed as object.
            return ((global::Server.Data.SCAppearExpFragments)o).FragmentId;
        }

        /// <summary>
        /// The unbox needs a boxed Int64; a boxed Int32 throws InvalidCastException here even for
        /// small values.
        /// </summary>
        static void set_FragmentId_0(ref object o, object v)
        {
            ((global::Server.Data.SCAppearExpFragments)o).FragmentId = (System.Int64)v;
        }



        /// <summary>
        /// Unlike the Int32 fields, this Int64 is not written as an Integer slot; it is handed to
        /// PushObject along with __mStack.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_FragmentId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCAppearExpFragments)o).FragmentId;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_FragmentId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Uses the static form of CheckCLRTypes with typeof(long) to convert the slot's object
            // before the unboxing cast to long.
            long @FragmentId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCAppearExpFragments)o).FragmentId = @FragmentId;
            // Returns the input pointer unchanged, like every AssignFromStack here.
            return ptr_of_this_method;
        }
    }
}
