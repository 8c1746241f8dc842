/*
 * Exposes members 75 through 99 of Server.Data.RoleData to the ILRuntime interpreter through
 * static accessors. Each accessor casts the incoming object to RoleData and reads or writes one
 * member directly. Every member has a boxed getter and setter that work on plain object values,
 * and most also have a stack pair. CopyToStack writes the member into the interpreter slot at
 * __ret, and AssignFromStack reads the slot at ptr_of_this_method into the member. Int, byte and
 * bool members travel inside the slot itself, tagged ObjectTypes.Integer, while strings, lists,
 * dictionaries and data objects go through the managed list __mStack. Methods that share a numeric
 * suffix serve the same member, and no state is kept between calls.
 */
using System.Collections.Generic;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_RoleData_Binding
    {
        /// <summary>
        /// Takes the int straight from the slot's Value field without looking at its ObjectType
        /// tag, so the slot must already hold an integer. The pointer returned is the one passed
        /// in, so this method does not move the stack itself.
        /// </summary>
        static StackObject* AssignFromStack_EquipRuneTotalOpenNum_75(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @EquipRuneTotalOpenNum = ptr_of_this_method->Value;
            ((global::Server.Data.RoleData)o).EquipRuneTotalOpenNum = @EquipRuneTotalOpenNum;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxing the int gives the caller a separate copy of the number, so changing the returned
        /// object does not change the role.
        /// </summary>
        static object get_SkillBDCostNum_76(ref object o)
        {
            return ((global::Server.Data.RoleData)o).SkillBDCostNum;
        }

        /// <summary>
        /// Writes the int into the slot at __ret and returns __ret + 1, the slot just past it. For
        /// example, a SkillBDCostNum of 40 leaves ObjectType Integer and Value 40 at __ret.
        /// </summary>
        static StackObject* CopyToStack_SkillBDCostNum_76(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((global::Server.Data.RoleData)o).SkillBDCostNum;
            // The tag is set together with the value so that the slot reads back as an integer and
            // not as some other kind of entry.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes v as exactly Int32. A boxed long or short throws InvalidCastException and a null
        /// v throws NullReferenceException; in both cases the member keeps its old value.
        /// </summary>
        static void set_SkillBDCostNum_76(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).SkillBDCostNum = (System.Int32)v;
        }

        /// <summary>
        /// Mirror of CopyToStack_SkillBDCostNum_76. A slot written there with Value 40 assigns 40
        /// back to the member.
        /// </summary>
        static StackObject* AssignFromStack_SkillBDCostNum_76(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @SkillBDCostNum = ptr_of_this_method->Value;
            ((global::Server.Data.RoleData)o).SkillBDCostNum = @SkillBDCostNum;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Experience is a long, so the box holds an Int64, and a caller that unboxes it as int
        /// gets an InvalidCastException.
        /// </summary>
        static object get_Experience_77(ref object o)
        {
            return ((global::Server.Data.RoleData)o).Experience;
        }

        /// <summary>
        /// v must be a boxed Int64 exactly. A boxed int such as 5 fails the cast even though the
        /// number would fit in a long.
        /// </summary>
        static void set_Experience_77(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).Experience = (System.Int64)v;
        }

        /// <summary>
        /// Returns whatever the member holds as an object, null included.
        /// </summary>
        static object get_CurrentMateryNum_78(ref object o)
        {
            return ((global::Server.Data.RoleData)o).CurrentMateryNum;
        }

        /// <summary>
        /// A dictionary cannot be packed into the slot's integer field, so PushObject is handed
        /// __mStack to keep the object. The pointer PushObject returns is passed straight back as
        /// the next position.
        /// </summary>
        static StackObject* CopyToStack_CurrentMateryNum_78(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((global::Server.Data.RoleData)o).CurrentMateryNum;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A reference cast. A null v passes and sets the member to null, while an object of any
        /// other type throws InvalidCastException.
        /// </summary>
        static void set_CurrentMateryNum_78(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).CurrentMateryNum = (System.Collections.Generic.Dictionary<System.Int32, System.Int32>)v;
        }

        /// <summary>
        /// Reads the slot as an object through StackObject.ToObject, which needs both the domain
        /// and __mStack. CheckCLRTypes then gets the value for the Dictionary&lt;int, int&gt; type
        /// before the final cast, and the cast still throws if the result is not that dictionary
        /// type.
        /// </summary>
        static StackObject* AssignFromStack_CurrentMateryNum_78(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.Dictionary<System.Int32, System.Int32> @CurrentMateryNum = (System.Collections.Generic.Dictionary<System.Int32, System.Int32>)typeof(System.Collections.Generic.Dictionary<System.Int32, System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).CurrentMateryNum = @CurrentMateryNum;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the member as an object with no conversion.
        /// </summary>
        static object get_AoYiDataList_79(ref object o)
        {
            return ((global::Server.Data.RoleData)o).AoYiDataList;
        }

        /// <summary>
        /// The list goes onto __mStack through PushObject like the other reference members, and the
        /// caller continues from the pointer PushObject returns.
        /// </summary>
        static StackObject* CopyToStack_AoYiDataList_79(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((global::Server.Data.RoleData)o).AoYiDataList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Generic lists are not covariant, so a List of any element type other than AoYiSkillData
        /// throws here, even a list of a base type.
        /// </summary>
        static void set_AoYiDataList_79(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).AoYiDataList = (System.Collections.Generic.List<global::Server.Data.AoYiSkillData>)v;
        }

        /// <summary>
        /// List&lt;AoYiSkillData&gt; appears both as the CheckCLRTypes target and as the cast. If
        /// this member's type changes, both must change together or every assignment will throw.
        /// </summary>
        static StackObject* AssignFromStack_AoYiDataList_79(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<global::Server.Data.AoYiSkillData> @AoYiDataList = (System.Collections.Generic.List<global::Server.Data.AoYiSkillData>)typeof(System.Collections.Generic.List<global::Server.Data.AoYiSkillData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).AoYiDataList = @AoYiDataList;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the member as an object with no conversion.
        /// </summary>
        static object get_ProgrammaMasteryList_80(ref object o)
        {
            return ((global::Server.Data.RoleData)o).ProgrammaMasteryList;
        }

        /// <summary>
        /// Pushes the list object through __mStack and does not copy the list into slot fields.
        /// </summary>
        static StackObject* CopyToStack_ProgrammaMasteryList_80(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((global::Server.Data.RoleData)o).ProgrammaMasteryList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Only a List&lt;int&gt; is accepted. An int[] or any other IList&lt;int&gt;
        /// implementation throws InvalidCastException.
        /// </summary>
        static void set_ProgrammaMasteryList_80(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).ProgrammaMasteryList = (System.Collections.Generic.List<System.Int32>)v;
        }

        /// <summary>
        /// The slot is turned into an object and checked against List&lt;int&gt; before it is
        /// stored.
        /// </summary>
        static StackObject* AssignFromStack_ProgrammaMasteryList_80(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<System.Int32> @ProgrammaMasteryList = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).ProgrammaMasteryList = @ProgrammaMasteryList;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes the int, so a caller must unbox it as Int32.
        /// </summary>
        static object get_MaxSkillLevel_81(ref object o)
        {
            return ((global::Server.Data.RoleData)o).MaxSkillLevel;
        }

        /// <summary>
        /// Same encoding as the other int members. A MaxSkillLevel of 120 leaves ObjectType Integer
        /// and Value 120 at __ret, and the method returns __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_MaxSkillLevel_81(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((global::Server.Data.RoleData)o).MaxSkillLevel;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The boxed value must be an Int32. A boxed long of 120 throws.
        /// </summary>
        static void set_MaxSkillLevel_81(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).MaxSkillLevel = (System.Int32)v;
        }

        /// <summary>
        /// Reads Value as an int with no range check, so any 32-bit value, negatives included, is
        /// stored as it is.
        /// </summary>
        static StackObject* AssignFromStack_MaxSkillLevel_81(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @MaxSkillLevel = ptr_of_this_method->Value;
            ((global::Server.Data.RoleData)o).MaxSkillLevel = @MaxSkillLevel;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the member as an object with no conversion.
        /// </summary>
        static object get_knowledgeData_82(ref object o)
        {
            return ((global::Server.Data.RoleData)o).knowledgeData;
        }

        /// <summary>
        /// A class-typed member, so it travels as an object reference through __mStack.
        /// </summary>
        static StackObject* CopyToStack_knowledgeData_82(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((global::Server.Data.RoleData)o).knowledgeData;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v clears the member. An object of any other class throws InvalidCastException.
        /// </summary>
        static void set_knowledgeData_82(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).knowledgeData = (global::Server.Data.KnowledgeData)v;
        }

        /// <summary>
        /// KnowledgeData is named both in CheckCLRTypes and in the cast, so these two must agree
        /// with the member's declared type.
        /// </summary>
        static StackObject* AssignFromStack_knowledgeData_82(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::Server.Data.KnowledgeData @knowledgeData = (global::Server.Data.KnowledgeData)typeof(global::Server.Data.KnowledgeData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).knowledgeData = @knowledgeData;
            return ptr_of_this_method;
        }

        /// <summary>
        /// MaxLifeV is a long, so the box holds an Int64.
        /// </summary>
        static object get_MaxLifeV_83(ref object o)
        {
            return ((global::Server.Data.RoleData)o).MaxLifeV;
        }

        /// <summary>
        /// Unboxing requires a boxed Int64 exactly. A boxed int throws even for small numbers.
        /// </summary>
        static void set_MaxLifeV_83(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).MaxLifeV = (System.Int64)v;
        }

        /// <summary>
        /// Returns the string reference, which may be null.
        /// </summary>
        static object get_CurBossName_84(ref object o)
        {
            return ((global::Server.Data.RoleData)o).CurBossName;
        }

        /// <summary>
        /// Strings are references, so they are pushed onto __mStack like the collections and are
        /// not stored in Value.
        /// </summary>
        static StackObject* CopyToStack_CurBossName_84(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((global::Server.Data.RoleData)o).CurBossName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v is accepted and clears the name. A non-string object throws
        /// InvalidCastException.
        /// </summary>
        static void set_CurBossName_84(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).CurBossName = (System.String)v;
        }

        /// <summary>
        /// String goes through the same ToObject and CheckCLRTypes path as the other reference
        /// members before it is cast.
        /// </summary>
        static StackObject* AssignFromStack_CurBossName_84(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @CurBossName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).CurBossName = @CurBossName;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the member as an object with no conversion.
        /// </summary>
        static object get_assistWorldBoss_85(ref object o)
        {
            return ((global::Server.Data.RoleData)o).assistWorldBoss;
        }

        /// <summary>
        /// Pushed through __mStack because the member is a class instance.
        /// </summary>
        static StackObject* CopyToStack_assistWorldBoss_85(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((global::Server.Data.RoleData)o).assistWorldBoss;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v clears the member, and any other type throws InvalidCastException.
        /// </summary>
        static void set_assistWorldBoss_85(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).assistWorldBoss = (global::Server.Data.AssistWorldBoss)v;
        }

        /// <summary>
        /// Both the CheckCLRTypes target and the cast name AssistWorldBoss, which must match the
        /// member's type.
        /// </summary>
        static StackObject* AssignFromStack_assistWorldBoss_85(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::Server.Data.AssistWorldBoss @assistWorldBoss = (global::Server.Data.AssistWorldBoss)typeof(global::Server.Data.AssistWorldBoss).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).assistWorldBoss = @assistWorldBoss;
            return ptr_of_this_method;
        }

        /// <summary>
        /// LastMailID is a long, so the box holds an Int64.
        /// </summary>
        static object get_LastMailID_86(ref object o)
        {
            return ((global::Server.Data.RoleData)o).LastMailID;
        }

        /// <summary>
        /// Same strict unboxing as the other long members: a boxed Int32 fails.
        /// </summary>
        static void set_LastMailID_86(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).LastMailID = (System.Int64)v;
        }

        /// <summary>
        /// Boxes the int state value.
        /// </summary>
        static object get_LegionCarryState_87(ref object o)
        {
            return ((global::Server.Data.RoleData)o).LegionCarryState;
        }

        /// <summary>
        /// The int is written into the slot with the Integer tag, and the method returns the next
        /// slot.
        /// </summary>
        static StackObject* CopyToStack_LegionCarryState_87(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((global::Server.Data.RoleData)o).LegionCarryState;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes as Int32 exactly.
        /// </summary>
        static void set_LegionCarryState_87(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).LegionCarryState = (System.Int32)v;
        }

        /// <summary>
        /// The slot's Value is copied into the member unchanged.
        /// </summary>
        static StackObject* AssignFromStack_LegionCarryState_87(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @LegionCarryState = ptr_of_this_method->Value;
            ((global::Server.Data.RoleData)o).LegionCarryState = @LegionCarryState;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes the int quality value.
        /// </summary>
        static object get_LegionCarryQuality_88(ref object o)
        {
            return ((global::Server.Data.RoleData)o).LegionCarryQuality;
        }

        /// <summary>
        /// A LegionCarryQuality of 2 becomes ObjectType Integer and Value 2 at __ret, and the
        /// method returns __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_LegionCarryQuality_88(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((global::Server.Data.RoleData)o).LegionCarryQuality;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes as Int32 exactly. A boxed byte or long throws.
        /// </summary>
        static void set_LegionCarryQuality_88(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).LegionCarryQuality = (System.Int32)v;
        }

        /// <summary>
        /// The slot's Value is copied into the member with no bounds check.
        /// </summary>
        static StackObject* AssignFromStack_LegionCarryQuality_88(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @LegionCarryQuality = ptr_of_this_method->Value;
            ((global::Server.Data.RoleData)o).LegionCarryQuality = @LegionCarryQuality;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes the bool, so a caller must unbox it as Boolean and not as an int.
        /// </summary>
        static object get_LegionCarryTransitionFinish_89(ref object o)
        {
            return ((global::Server.Data.RoleData)o).LegionCarryTransitionFinish;
        }

        /// <summary>
        /// The bool is stored as an Integer slot, with true written as 1 and false as 0.
        /// </summary>
        static StackObject* CopyToStack_LegionCarryTransitionFinish_89(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((global::Server.Data.RoleData)o).LegionCarryTransitionFinish;
            __ret->ObjectType = ObjectTypes.Integer;
            // The ternary is what converts the bool, since the slot's Value field takes an
            // integer.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed bool. A boxed int 0 or 1 throws InvalidCastException.
        /// </summary>
        static void set_LegionCarryTransitionFinish_89(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).LegionCarryTransitionFinish = (System.Boolean)v;
        }

        /// <summary>
        /// Only a Value of exactly 1 reads as true; 0, 2 and -1 all give false. Code that writes
        /// this slot must use the 1 and 0 encoding that CopyToStack_LegionCarryTransitionFinish_89
        /// produces.
        /// </summary>
        static StackObject* AssignFromStack_LegionCarryTransitionFinish_89(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @LegionCarryTransitionFinish = ptr_of_this_method->Value == 1;
            ((global::Server.Data.RoleData)o).LegionCarryTransitionFinish = @LegionCarryTransitionFinish;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the member as an object with no conversion.
        /// </summary>
        static object get_goodsCoolDown_90(ref object o)
        {
            return ((global::Server.Data.RoleData)o).goodsCoolDown;
        }

        /// <summary>
        /// Pushed through __mStack like the other dictionaries.
        /// </summary>
        static StackObject* CopyToStack_goodsCoolDown_90(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((global::Server.Data.RoleData)o).goodsCoolDown;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Dictionary&lt;int, long&gt; does not convert from Dictionary&lt;int, int&gt;, so a map
        /// built with int values throws here.
        /// </summary>
        static void set_goodsCoolDown_90(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).goodsCoolDown = (System.Collections.Generic.Dictionary<System.Int32, System.Int64>)v;
        }

        /// <summary>
        /// The dictionary type named in CheckCLRTypes and in the cast must stay Dictionary&lt;int,
        /// long&gt; to match the member.
        /// </summary>
        static StackObject* AssignFromStack_goodsCoolDown_90(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.Dictionary<System.Int32, System.Int64> @goodsCoolDown = (System.Collections.Generic.Dictionary<System.Int32, System.Int64>)typeof(System.Collections.Generic.Dictionary<System.Int32, System.Int64>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).goodsCoolDown = @goodsCoolDown;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes a byte, so unboxing the result as int throws.
        /// </summary>
        static object get_FlyState_91(ref object o)
        {
            return ((global::Server.Data.RoleData)o).FlyState;
        }

        /// <summary>
        /// The byte is widened to int for Value, so any stored state lands between 0 and 255. For
        /// example, a FlyState of 3 gives Value 3.
        /// </summary>
        static StackObject* CopyToStack_FlyState_91(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((global::Server.Data.RoleData)o).FlyState;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed byte exactly. A boxed int 3 throws even though 3 fits in a byte.
        /// </summary>
        static void set_FlyState_91(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).FlyState = (System.Byte)v;
        }

        /// <summary>
        /// The cast keeps only the low eight bits in C#'s default unchecked context. A Value of 256
        /// stores 0, 300 stores 44 and -1 stores 255, while values written by
        /// CopyToStack_FlyState_91 always come back unchanged.
        /// </summary>
        static StackObject* AssignFromStack_FlyState_91(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Byte @FlyState = (byte)ptr_of_this_method->Value;
            ((global::Server.Data.RoleData)o).FlyState = @FlyState;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the member as an object with no conversion.
        /// </summary>
        static object get_playerPhotoData_92(ref object o)
        {
            return ((global::Server.Data.RoleData)o).playerPhotoData;
        }

        /// <summary>
        /// A class-typed member, so the reference is pushed onto __mStack.
        /// </summary>
        static StackObject* CopyToStack_playerPhotoData_92(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((global::Server.Data.RoleData)o).playerPhotoData;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v clears the member, and a different class throws InvalidCastException.
        /// </summary>
        static void set_playerPhotoData_92(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).playerPhotoData = (global::Server.Data.PlayerPhotoData)v;
        }

        /// <summary>
        /// PlayerPhotoData is named both for CheckCLRTypes and for the cast.
        /// </summary>
        static StackObject* AssignFromStack_playerPhotoData_92(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::Server.Data.PlayerPhotoData @playerPhotoData = (global::Server.Data.PlayerPhotoData)typeof(global::Server.Data.PlayerPhotoData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).playerPhotoData = @playerPhotoData;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes the int state.
        /// </summary>
        static object get_TakePhotoState_93(ref object o)
        {
            return ((global::Server.Data.RoleData)o).TakePhotoState;
        }

        /// <summary>
        /// Integer-tagged slot holding the state. The method returns the slot after __ret.
        /// </summary>
        static StackObject* CopyToStack_TakePhotoState_93(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((global::Server.Data.RoleData)o).TakePhotoState;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes as Int32 exactly.
        /// </summary>
        static void set_TakePhotoState_93(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).TakePhotoState = (System.Int32)v;
        }

        /// <summary>
        /// The slot's Value is stored with no validation of which states are allowed.
        /// </summary>
        static StackObject* AssignFromStack_TakePhotoState_93(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @TakePhotoState = ptr_of_this_method->Value;
            ((global::Server.Data.RoleData)o).TakePhotoState = @TakePhotoState;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes the int id.
        /// </summary>
        static object get_TitleID_94(ref object o)
        {
            return ((global::Server.Data.RoleData)o).TitleID;
        }

        /// <summary>
        /// A TitleID of 1005 leaves Value 1005 with the Integer tag at __ret, and the method
        /// returns __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_TitleID_94(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((global::Server.Data.RoleData)o).TitleID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// A boxed long id throws, because only Int32 unboxes here.
        /// </summary>
        static void set_TitleID_94(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).TitleID = (System.Int32)v;
        }

        /// <summary>
        /// Copies Value into TitleID unchanged, so zero and negative ids are stored as they are.
        /// </summary>
        static StackObject* AssignFromStack_TitleID_94(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @TitleID = ptr_of_this_method->Value;
            ((global::Server.Data.RoleData)o).TitleID = @TitleID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes the int value of GMAuth.
        /// </summary>
        static object get_GMAuth_95(ref object o)
        {
            return ((global::Server.Data.RoleData)o).GMAuth;
        }

        /// <summary>
        /// Encoded like every other int member: Integer tag, raw Value, next slot returned.
        /// </summary>
        static StackObject* CopyToStack_GMAuth_95(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((global::Server.Data.RoleData)o).GMAuth;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes as Int32 exactly.
        /// </summary>
        static void set_GMAuth_95(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).GMAuth = (System.Int32)v;
        }

        /// <summary>
        /// Writes the slot's Value into GMAuth with no range or permission check in this method.
        /// </summary>
        static StackObject* AssignFromStack_GMAuth_95(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @GMAuth = ptr_of_this_method->Value;
            ((global::Server.Data.RoleData)o).GMAuth = @GMAuth;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes the int mode.
        /// </summary>
        static object get_PKMode_96(ref object o)
        {
            return ((global::Server.Data.RoleData)o).PKMode;
        }

        /// <summary>
        /// The mode number is written as an Integer slot, and the method returns __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_PKMode_96(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((global::Server.Data.RoleData)o).PKMode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes as Int32 exactly. A boxed enum value of another underlying type would throw.
        /// </summary>
        static void set_PKMode_96(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).PKMode = (System.Int32)v;
        }

        /// <summary>
        /// Any int in the slot becomes the mode, because no check is made here.
        /// </summary>
        static StackObject* AssignFromStack_PKMode_96(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @PKMode = ptr_of_this_method->Value;
            ((global::Server.Data.RoleData)o).PKMode = @PKMode;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes the int value of ServerType.
        /// </summary>
        static object get_ServerType_97(ref object o)
        {
            return ((global::Server.Data.RoleData)o).ServerType;
        }

        /// <summary>
        /// Integer-tagged slot holding ServerType. The pointer past it is returned.
        /// </summary>
        static StackObject* CopyToStack_ServerType_97(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((global::Server.Data.RoleData)o).ServerType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes as Int32 exactly.
        /// </summary>
        static void set_ServerType_97(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).ServerType = (System.Int32)v;
        }

        /// <summary>
        /// Copies the slot's Value into ServerType unchanged.
        /// </summary>
        static StackObject* AssignFromStack_ServerType_97(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ServerType = ptr_of_this_method->Value;
            ((global::Server.Data.RoleData)o).ServerType = @ServerType;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the member as an object with no conversion.
        /// </summary>
        static object get_zhanQuTalent_Data_98(ref object o)
        {
            return ((global::Server.Data.RoleData)o).zhanQuTalent_Data;
        }

        /// <summary>
        /// Pushed onto __mStack as an object reference, like the other class-typed members.
        /// </summary>
        static StackObject* CopyToStack_zhanQuTalent_Data_98(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((global::Server.Data.RoleData)o).zhanQuTalent_Data;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v clears the member, and any other type throws InvalidCastException.
        /// </summary>
        static void set_zhanQuTalent_Data_98(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).zhanQuTalent_Data = (global::Server.Data.ZhanQuTalent_Data)v;
        }

        /// <summary>
        /// ZhanQuTalent_Data is the type named for both CheckCLRTypes and the cast.
        /// </summary>
        static StackObject* AssignFromStack_zhanQuTalent_Data_98(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::Server.Data.ZhanQuTalent_Data @zhanQuTalent_Data = (global::Server.Data.ZhanQuTalent_Data)typeof(global::Server.Data.ZhanQuTalent_Data).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).zhanQuTalent_Data = @zhanQuTalent_Data;
            return ptr_of_this_method;
        }

        /// <summary>
        /// ChuanDaoOppoRoleId is a long, so the box holds an Int64.
        /// </summary>
        static object get_ChuanDaoOppoRoleId_99(ref object o)
        {
            return ((global::Server.Data.RoleData)o).ChuanDaoOppoRoleId;
        }

        /// <summary>
        /// Requires a boxed Int64. A boxed int role id fails the unboxing cast.
        /// </summary>
        static void set_ChuanDaoOppoRoleId_99(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).ChuanDaoOppoRoleId = (System.Int64)v;
        }
    }
}
