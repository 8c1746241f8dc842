/*
 * Lets the ILRuntime interpreter read and write the public fields of
 * Server.Data.PlayerSysSettingData through precompiled delegates instead of reflection. Register
 * looks up 22 fields once and gives the AppDomain four static delegates for each: a getter and a
 * setter that pass values boxed as object, and a CopyToStack/AssignFromStack pair that works
 * directly on the interpreter's evaluation stack. On that stack, bool fields travel as Integer
 * slots holding 1 or 0 and int fields as their raw value. The byte array, the MedicineData field,
 * the skill list and the three float fields go through ILIntepreter.PushObject and
 * StackObject.ToObject instead. Register has to run against an AppDomain before these delegates
 * can be used there.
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
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_PlayerSysSettingData_Binding
    {
        /// <summary>
        /// Registers every binding below against the given AppDomain. Each block of four lines
        /// looks up one field and passes that same FieldInfo to three registrations. A new field
        /// therefore needs its own lookup plus matching getter, setter, CopyToStack and
        /// AssignFromStack methods. The numeric suffixes 0 to 21 only keep the delegate names
        /// distinct.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly restricts the lookup to public fields declared on PlayerSysSettingData
            // itself, so a public field inherited from a base class is not found. Instance and
            // Static together let either kind of field match by name.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            // Every delegate in this class casts its ref object argument to this type. They only
            // work when the interpreter hands them an instance of it.
            Type type = typeof(Server.Data.PlayerSysSettingData);

            // The field variable is reused for every setting. Each block registers before the next
            // GetField call replaces it, so the three registrations always refer to the field
            // looked up just above them.
            field = type.GetField("AutoBuyTicket", flag);
            // The getter and setter form the boxed route: values cross as object. This is why bool
            // and int results come back boxed from the get_ methods.
            app.RegisterCLRFieldGetter(field, get_AutoBuyTicket_0);
            app.RegisterCLRFieldSetter(field, set_AutoBuyTicket_0);
            // The binding pair is the stack route. CopyToStack serves reads of the field by
            // interpreted code, and AssignFromStack serves writes taken from a stack slot.
            app.RegisterCLRFieldBinding(field, CopyToStack_AutoBuyTicket_0, AssignFromStack_AutoBuyTicket_0);
            field = type.GetField("SkillJoyStickOpen", flag);
            app.RegisterCLRFieldGetter(field, get_SkillJoyStickOpen_1);
            app.RegisterCLRFieldSetter(field, set_SkillJoyStickOpen_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_SkillJoyStickOpen_1, AssignFromStack_SkillJoyStickOpen_1);
            // HotFixBytes is a byte array, so its stack pair moves an object reference rather than
            // a number packed into the slot.
            field = type.GetField("HotFixBytes", flag);
            app.RegisterCLRFieldGetter(field, get_HotFixBytes_2);
            app.RegisterCLRFieldSetter(field, set_HotFixBytes_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_HotFixBytes_2, AssignFromStack_HotFixBytes_2);
            // medicineData holds a Server.Data.MedicineData, so its stack pair goes through
            // PushObject and ToObject like the byte array.
            field = type.GetField("medicineData", flag);
            app.RegisterCLRFieldGetter(field, get_medicineData_3);
            app.RegisterCLRFieldSetter(field, set_medicineData_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_medicineData_3, AssignFromStack_medicineData_3);
            // ViewType is an int. Its stack pair copies the number straight into and out of the
            // slot's Value.
            field = type.GetField("ViewType", flag);
            app.RegisterCLRFieldGetter(field, get_ViewType_4);
            app.RegisterCLRFieldSetter(field, set_ViewType_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_ViewType_4, AssignFromStack_ViewType_4);
            field = type.GetField("ShowElementFloatWord", flag);
            app.RegisterCLRFieldGetter(field, get_ShowElementFloatWord_5);
            app.RegisterCLRFieldSetter(field, set_ShowElementFloatWord_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_ShowElementFloatWord_5, AssignFromStack_ShowElementFloatWord_5);
            // DragScreenSpeed is a float. Its stack pair is defined near the end of the class and
            // uses PushObject and CheckCLRTypes rather than a raw Value copy.
            field = type.GetField("DragScreenSpeed", flag);
            app.RegisterCLRFieldGetter(field, get_DragScreenSpeed_6);
            app.RegisterCLRFieldSetter(field, set_DragScreenSpeed_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_DragScreenSpeed_6, AssignFromStack_DragScreenSpeed_6);
            field = type.GetField("IsBossLockView", flag);
            app.RegisterCLRFieldGetter(field, get_IsBossLockView_7);
            app.RegisterCLRFieldSetter(field, set_IsBossLockView_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsBossLockView_7, AssignFromStack_IsBossLockView_7);
            field = type.GetField("FightViewChangeOpen", flag);
            app.RegisterCLRFieldGetter(field, get_FightViewChangeOpen_8);
            app.RegisterCLRFieldSetter(field, set_FightViewChangeOpen_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_FightViewChangeOpen_8, AssignFromStack_FightViewChangeOpen_8);
            // BGMusicVoice and ActionMusicVoice below are floats handled exactly like
            // DragScreenSpeed.
            field = type.GetField("BGMusicVoice", flag);
            app.RegisterCLRFieldGetter(field, get_BGMusicVoice_9);
            app.RegisterCLRFieldSetter(field, set_BGMusicVoice_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_BGMusicVoice_9, AssignFromStack_BGMusicVoice_9);
            field = type.GetField("ActionMusicVoice", flag);
            app.RegisterCLRFieldGetter(field, get_ActionMusicVoice_10);
            app.RegisterCLRFieldSetter(field, set_ActionMusicVoice_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_ActionMusicVoice_10, AssignFromStack_ActionMusicVoice_10);
            field = type.GetField("FightHelpOpen", flag);
            app.RegisterCLRFieldGetter(field, get_FightHelpOpen_11);
            app.RegisterCLRFieldSetter(field, set_FightHelpOpen_11);
            app.RegisterCLRFieldBinding(field, CopyToStack_FightHelpOpen_11, AssignFromStack_FightHelpOpen_11);
            field = type.GetField("StrangerTeamOpen", flag);
            app.RegisterCLRFieldGetter(field, get_StrangerTeamOpen_12);
            app.RegisterCLRFieldSetter(field, set_StrangerTeamOpen_12);
            app.RegisterCLRFieldBinding(field, CopyToStack_StrangerTeamOpen_12, AssignFromStack_StrangerTeamOpen_12);
            field = type.GetField("TaskHelpOpen", flag);
            app.RegisterCLRFieldGetter(field, get_TaskHelpOpen_13);
            app.RegisterCLRFieldSetter(field, set_TaskHelpOpen_13);
            app.RegisterCLRFieldBinding(field, CopyToStack_TaskHelpOpen_13, AssignFromStack_TaskHelpOpen_13);
            field = type.GetField("IsShowHPBar", flag);
            app.RegisterCLRFieldGetter(field, get_IsShowHPBar_14);
            app.RegisterCLRFieldSetter(field, set_IsShowHPBar_14);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsShowHPBar_14, AssignFromStack_IsShowHPBar_14);
            field = type.GetField("AutoTaskBox", flag);
            app.RegisterCLRFieldGetter(field, get_AutoTaskBox_15);
            app.RegisterCLRFieldSetter(field, set_AutoTaskBox_15);
            app.RegisterCLRFieldBinding(field, CopyToStack_AutoTaskBox_15, AssignFromStack_AutoTaskBox_15);
            // FightHideWings is declared as an int, so it uses the raw-Value stack pair, not the
            // 1/0 bool encoding.
            field = type.GetField("FightHideWings", flag);
            app.RegisterCLRFieldGetter(field, get_FightHideWings_16);
            app.RegisterCLRFieldSetter(field, set_FightHideWings_16);
            app.RegisterCLRFieldBinding(field, CopyToStack_FightHideWings_16, AssignFromStack_FightHideWings_16);
            // AutoUseSkills is a List of Server.Data.SysSkillSetItem. Its stack pair moves the
            // list reference.
            field = type.GetField("AutoUseSkills", flag);
            app.RegisterCLRFieldGetter(field, get_AutoUseSkills_17);
            app.RegisterCLRFieldSetter(field, set_AutoUseSkills_17);
            app.RegisterCLRFieldBinding(field, CopyToStack_AutoUseSkills_17, AssignFromStack_AutoUseSkills_17);
            // AutoFightRange and the three fields after it are ints and share the raw-Value stack
            // pair shape.
            field = type.GetField("AutoFightRange", flag);
            app.RegisterCLRFieldGetter(field, get_AutoFightRange_18);
            app.RegisterCLRFieldSetter(field, set_AutoFightRange_18);
            app.RegisterCLRFieldBinding(field, CopyToStack_AutoFightRange_18, AssignFromStack_AutoFightRange_18);
            field = type.GetField("FirstSearchOther", flag);
            app.RegisterCLRFieldGetter(field, get_FirstSearchOther_19);
            app.RegisterCLRFieldSetter(field, set_FirstSearchOther_19);
            app.RegisterCLRFieldBinding(field, CopyToStack_FirstSearchOther_19, AssignFromStack_FirstSearchOther_19);
            field = type.GetField("AutoStrikeBack", flag);
            app.RegisterCLRFieldGetter(field, get_AutoStrikeBack_20);
            app.RegisterCLRFieldSetter(field, set_AutoStrikeBack_20);
            app.RegisterCLRFieldBinding(field, CopyToStack_AutoStrikeBack_20, AssignFromStack_AutoStrikeBack_20);
            field = type.GetField("FirstAttackOther", flag);
            app.RegisterCLRFieldGetter(field, get_FirstAttackOther_21);
            app.RegisterCLRFieldSetter(field, set_FirstAttackOther_21);
            app.RegisterCLRFieldBinding(field, CopyToStack_FirstAttackOther_21, AssignFromStack_FirstAttackOther_21);


        }



        /// <summary>
        /// Boxed getter: the bool comes back as an object. Callers on the boxed route must unbox it
        /// as bool.
        /// </summary>
        static object get_AutoBuyTicket_0(ref object o)
        {
            return ((Server.Data.PlayerSysSettingData)o).AutoBuyTicket;
        }

        /// <summary>
        /// Stack read: writes the field into the slot at __ret and returns __ret + 1, the next free
        /// slot. The interpreter continues from that returned pointer, so returning __ret would
        /// leave the value unclaimed.
        /// </summary>
        static StackObject* CopyToStack_AutoBuyTicket_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.PlayerSysSettingData)o).AutoBuyTicket;
            // A bool has no slot type of its own here. It is stored as an Integer slot, so the
            // slot reads like any other int to the interpreter.
            __ret->ObjectType = ObjectTypes.Integer;
            // true becomes 1 and false becomes 0. For example, AutoBuyTicket = true leaves the
            // slot as Integer with Value 1.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Boxed setter: v must be a boxed bool. A boxed int such as 1 makes the unboxing cast
        /// throw InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        static void set_AutoBuyTicket_0(ref object o, object v)
        {
            ((Server.Data.PlayerSysSettingData)o).AutoBuyTicket = (System.Boolean)v;
        }

        /// <summary>
        /// Stack write: reads the new value from the slot at ptr_of_this_method and stores it into
        /// the instance.
        /// </summary>
        static StackObject* AssignFromStack_AutoBuyTicket_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            AppDomain __domain = __intp.AppDomain;
            // Only a slot Value of exactly 1 counts as true. Value 0 gives false, and so does any
            // other number, for example 2 or -1, so code writing here should push the 1/0 form
            // produced by CopyToStack.
            System.Boolean @AutoBuyTicket = ptr_of_this_method->Value == 1;
            ((Server.Data.PlayerSysSettingData)o).AutoBuyTicket = AutoBuyTicket;
            // Returns the pointer it was given. This method does not move the stack, so releasing
            // the slot is left to its caller.
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns SkillJoyStickOpen boxed as a bool.
        /// </summary>
        static object get_SkillJoyStickOpen_1(ref object o)
        {
            return ((Server.Data.PlayerSysSettingData)o).SkillJoyStickOpen;
        }

        /// <summary>
        /// Same 1/0 Integer encoding as AutoBuyTicket. False, for example, leaves Value 0, and the
        /// returned pointer is one slot past __ret.
        /// </summary>
        static StackObject* CopyToStack_SkillJoyStickOpen_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.PlayerSysSettingData)o).SkillJoyStickOpen;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Requires a boxed bool, as the other bool setters do.
        /// </summary>
        static void set_SkillJoyStickOpen_1(ref object o, object v)
        {
            ((Server.Data.PlayerSysSettingData)o).SkillJoyStickOpen = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_SkillJoyStickOpen_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            AppDomain __domain = __intp.AppDomain;
            // A slot holding 1 sets the flag. Anything else, 0 included, clears it.
            System.Boolean @SkillJoyStickOpen = ptr_of_this_method->Value == 1;
            ((Server.Data.PlayerSysSettingData)o).SkillJoyStickOpen = SkillJoyStickOpen;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the array reference itself, so changes made to its elements through the result
        /// show up in the settings object. A null field comes back as null.
        /// </summary>
        static object get_HotFixBytes_2(ref object o)
        {
            return ((Server.Data.PlayerSysSettingData)o).HotFixBytes;
        }

        /// <summary>
        /// The array reference cannot fit into Value, so the slot is filled by PushObject instead
        /// of by hand.
        /// </summary>
        static StackObject* CopyToStack_HotFixBytes_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.PlayerSysSettingData)o).HotFixBytes;
            // PushObject fills the slot at __ret, keeping object references in the managed list
            // __mStack, and returns the next free slot pointer. That pointer becomes this method's
            // result.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v is stored as null. An object that is not a byte array makes the cast throw.
        /// </summary>
        static void set_HotFixBytes_2(ref object o, object v)
        {
            ((Server.Data.PlayerSysSettingData)o).HotFixBytes = (System.Byte[])v;
        }

        static StackObject* AssignFromStack_HotFixBytes_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            AppDomain __domain = __intp.AppDomain;
            // ToObject turns the slot back into an object using the domain and __mStack.
            // CheckCLRTypes adapts it to byte[] before the cast, and the resulting reference is
            // stored without copying the array.
            System.Byte[] @HotFixBytes = (System.Byte[])typeof(System.Byte[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.PlayerSysSettingData)o).HotFixBytes = HotFixBytes;
            return ptr_of_this_method;
        }

        static object get_medicineData_3(ref object o)
        {
            // Returns the field value boxed as object. The boxed route needs no encoding for it.
            return ((Server.Data.PlayerSysSettingData)o).medicineData;
        }

        static StackObject* CopyToStack_medicineData_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Like HotFixBytes, the value is pushed as an object through PushObject, and its
            // returned pointer is passed on.
            var result_of_this_method = ((Server.Data.PlayerSysSettingData)o).medicineData;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast requires v to be a Server.Data.MedicineData.
        /// </summary>
        static void set_medicineData_3(ref object o, object v)
        {
            ((Server.Data.PlayerSysSettingData)o).medicineData = (Server.Data.MedicineData)v;
        }

        static StackObject* AssignFromStack_medicineData_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            AppDomain __domain = __intp.AppDomain;
            // The slot is read with ToObject and passed through CheckCLRTypes for
            // Server.Data.MedicineData before the cast, the same two steps used for HotFixBytes.
            Server.Data.MedicineData @medicineData = (Server.Data.MedicineData)typeof(Server.Data.MedicineData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.PlayerSysSettingData)o).medicineData = medicineData;
            return ptr_of_this_method;
        }

        static object get_ViewType_4(ref object o)
        {
            // The int comes back boxed. Callers unbox it as int.
            return ((Server.Data.PlayerSysSettingData)o).ViewType;
        }

        static StackObject* CopyToStack_ViewType_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // An int fits the slot directly, so no conversion is needed.
            var result_of_this_method = ((Server.Data.PlayerSysSettingData)o).ViewType;
            __ret->ObjectType = ObjectTypes.Integer;
            // The number is copied as is. ViewType 3, for instance, gives an Integer slot with
            // Value 3, and negative values pass through unchanged.
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Int32. A boxed long or short makes the cast throw even when the number
        /// would fit.
        /// </summary>
        static void set_ViewType_4(ref object o, object v)
        {
            ((Server.Data.PlayerSysSettingData)o).ViewType = (System.Int32)v;
        }

        static StackObject* AssignFromStack_ViewType_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            AppDomain __domain = __intp.AppDomain;
            // Takes Value as the int with no check of the slot's ObjectType, so the stack must
            // hold an integer value here.
            System.Int32 @ViewType = ptr_of_this_method->Value;
            ((Server.Data.PlayerSysSettingData)o).ViewType = ViewType;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns ShowElementFloatWord boxed as a bool.
        /// </summary>
        static object get_ShowElementFloatWord_5(ref object o)
        {
            return ((Server.Data.PlayerSysSettingData)o).ShowElementFloatWord;
        }

        static StackObject* CopyToStack_ShowElementFloatWord_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Encoded 1/0 into an Integer slot, like the other bool reads.
            var result_of_this_method = ((Server.Data.PlayerSysSettingData)o).ShowElementFloatWord;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast needs exactly a bool.
        /// </summary>
        static void set_ShowElementFloatWord_5(ref object o, object v)
        {
            ((Server.Data.PlayerSysSettingData)o).ShowElementFloatWord = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_ShowElementFloatWord_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            AppDomain __domain = __intp.AppDomain;
            // Value 1 means true. Every other value leaves the flag false.
            System.Boolean @ShowElementFloatWord = ptr_of_this_method->Value == 1;
            ((Server.Data.PlayerSysSettingData)o).ShowElementFloatWord = ShowElementFloatWord;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the float boxed. Its stack read at CopyToStack_DragScreenSpeed_6 takes a
        /// different path from the int fields.
        /// </summary>
        static object get_DragScreenSpeed_6(ref object o)
        {
            return ((Server.Data.PlayerSysSettingData)o).DragScreenSpeed;
        }

        /// <summary>
        /// v must be a boxed float. A boxed double, such as 1.5 typed as double, makes the cast
        /// throw.
        /// </summary>
        static void set_DragScreenSpeed_6(ref object o, object v)
        {
            ((Server.Data.PlayerSysSettingData)o).DragScreenSpeed = (System.Single)v;
        }

        /// <summary>
        /// Returns IsBossLockView boxed as a bool.
        /// </summary>
        static object get_IsBossLockView_7(ref object o)
        {
            return ((Server.Data.PlayerSysSettingData)o).IsBossLockView;
        }

        static StackObject* CopyToStack_IsBossLockView_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Stored as Integer 1 for true and 0 for false. The next slot pointer is returned.
            var result_of_this_method = ((Server.Data.PlayerSysSettingData)o).IsBossLockView;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes v as bool. A null or non-bool v throws.
        /// </summary>
        static void set_IsBossLockView_7(ref object o, object v)
        {
            ((Server.Data.PlayerSysSettingData)o).IsBossLockView = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_IsBossLockView_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            AppDomain __domain = __intp.AppDomain;
            // Stack Value 1 sets the flag. For example, Value 0 or Value 5 leaves it false.
            System.Boolean @IsBossLockView = ptr_of_this_method->Value == 1;
            ((Server.Data.PlayerSysSettingData)o).IsBossLockView = IsBossLockView;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns FightViewChangeOpen boxed as a bool.
        /// </summary>
        static object get_FightViewChangeOpen_8(ref object o)
        {
            return ((Server.Data.PlayerSysSettingData)o).FightViewChangeOpen;
        }

        static StackObject* CopyToStack_FightViewChangeOpen_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Reads the flag, then writes it as an Integer slot of 1 or 0.
            var result_of_this_method = ((Server.Data.PlayerSysSettingData)o).FightViewChangeOpen;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Accepts only a boxed bool.
        /// </summary>
        static void set_FightViewChangeOpen_8(ref object o, object v)
        {
            ((Server.Data.PlayerSysSettingData)o).FightViewChangeOpen = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_FightViewChangeOpen_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            AppDomain __domain = __intp.AppDomain;
            // Only Value == 1 gives true.
            System.Boolean @FightViewChangeOpen = ptr_of_this_method->Value == 1;
            ((Server.Data.PlayerSysSettingData)o).FightViewChangeOpen = FightViewChangeOpen;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns BGMusicVoice boxed as a float. Its stack pair is defined near the end of the
        /// class.
        /// </summary>
        static object get_BGMusicVoice_9(ref object o)
        {
            return ((Server.Data.PlayerSysSettingData)o).BGMusicVoice;
        }

        /// <summary>
        /// The cast needs a boxed float. Other numeric boxes throw.
        /// </summary>
        static void set_BGMusicVoice_9(ref object o, object v)
        {
            ((Server.Data.PlayerSysSettingData)o).BGMusicVoice = (System.Single)v;
        }

        /// <summary>
        /// Returns ActionMusicVoice boxed as a float. Its stack pair sits with the other float
        /// pairs at the end.
        /// </summary>
        static object get_ActionMusicVoice_10(ref object o)
        {
            return ((Server.Data.PlayerSysSettingData)o).ActionMusicVoice;
        }

        /// <summary>
        /// As with BGMusicVoice, only a boxed float is accepted.
        /// </summary>
        static void set_ActionMusicVoice_10(ref object o, object v)
        {
            ((Server.Data.PlayerSysSettingData)o).ActionMusicVoice = (System.Single)v;
        }

        static object get_FightHelpOpen_11(ref object o)
        {
            // Returns FightHelpOpen boxed as a bool.
            return ((Server.Data.PlayerSysSettingData)o).FightHelpOpen;
        }

        static StackObject* CopyToStack_FightHelpOpen_11(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Pushed as Integer 1 or 0, taking one slot.
            var result_of_this_method = ((Server.Data.PlayerSysSettingData)o).FightHelpOpen;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes the incoming value as bool.
        /// </summary>
        static void set_FightHelpOpen_11(ref object o, object v)
        {
            ((Server.Data.PlayerSysSettingData)o).FightHelpOpen = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_FightHelpOpen_11(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            AppDomain __domain = __intp.AppDomain;
            // Value 1 gives true, anything else false.
            System.Boolean @FightHelpOpen = ptr_of_this_method->Value == 1;
            ((Server.Data.PlayerSysSettingData)o).FightHelpOpen = FightHelpOpen;
            return ptr_of_this_method;
        }

        static object get_StrangerTeamOpen_12(ref object o)
        {
            // Returns StrangerTeamOpen boxed as a bool.
            return ((Server.Data.PlayerSysSettingData)o).StrangerTeamOpen;
        }

        static StackObject* CopyToStack_StrangerTeamOpen_12(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Same Integer 1/0 slot encoding as the other flags.
            var result_of_this_method = ((Server.Data.PlayerSysSettingData)o).StrangerTeamOpen;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// v has to be a boxed bool.
        /// </summary>
        static void set_StrangerTeamOpen_12(ref object o, object v)
        {
            ((Server.Data.PlayerSysSettingData)o).StrangerTeamOpen = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_StrangerTeamOpen_12(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            AppDomain __domain = __intp.AppDomain;
            // Exact comparison with 1, so only the value CopyToStack writes for true sets the
            // flag.
            System.Boolean @StrangerTeamOpen = ptr_of_this_method->Value == 1;
            ((Server.Data.PlayerSysSettingData)o).StrangerTeamOpen = StrangerTeamOpen;
            return ptr_of_this_method;
        }

        static object get_TaskHelpOpen_13(ref object o)
        {
            // Returns TaskHelpOpen boxed as a bool.
            return ((Server.Data.PlayerSysSettingData)o).TaskHelpOpen;
        }

        static StackObject* CopyToStack_TaskHelpOpen_13(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // true becomes 1 and false becomes 0 in an Integer slot.
            var result_of_this_method = ((Server.Data.PlayerSysSettingData)o).TaskHelpOpen;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Casting anything other than a boxed bool throws here.
        /// </summary>
        static void set_TaskHelpOpen_13(ref object o, object v)
        {
            ((Server.Data.PlayerSysSettingData)o).TaskHelpOpen = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_TaskHelpOpen_13(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            AppDomain __domain = __intp.AppDomain;
            // A slot Value of 1 turns the flag on. Other values turn it off.
            System.Boolean @TaskHelpOpen = ptr_of_this_method->Value == 1;
            ((Server.Data.PlayerSysSettingData)o).TaskHelpOpen = TaskHelpOpen;
            return ptr_of_this_method;
        }

        static object get_IsShowHPBar_14(ref object o)
        {
            // Returns IsShowHPBar boxed as a bool.
            return ((Server.Data.PlayerSysSettingData)o).IsShowHPBar;
        }

        static StackObject* CopyToStack_IsShowHPBar_14(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Encoded into one Integer slot as 1 or 0.
            var result_of_this_method = ((Server.Data.PlayerSysSettingData)o).IsShowHPBar;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Expects a boxed bool.
        /// </summary>
        static void set_IsShowHPBar_14(ref object o, object v)
        {
            ((Server.Data.PlayerSysSettingData)o).IsShowHPBar = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_IsShowHPBar_14(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            AppDomain __domain = __intp.AppDomain;
            // Exactly 1 gives true.
            System.Boolean @IsShowHPBar = ptr_of_this_method->Value == 1;
            ((Server.Data.PlayerSysSettingData)o).IsShowHPBar = IsShowHPBar;
            return ptr_of_this_method;
        }

        static object get_AutoTaskBox_15(ref object o)
        {
            // Returns AutoTaskBox boxed as a bool.
            return ((Server.Data.PlayerSysSettingData)o).AutoTaskBox;
        }

        static StackObject* CopyToStack_AutoTaskBox_15(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Written as an Integer slot holding 1 for true and 0 for false.
            var result_of_this_method = ((Server.Data.PlayerSysSettingData)o).AutoTaskBox;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes v as bool.
        /// </summary>
        static void set_AutoTaskBox_15(ref object o, object v)
        {
            ((Server.Data.PlayerSysSettingData)o).AutoTaskBox = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_AutoTaskBox_15(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            AppDomain __domain = __intp.AppDomain;
            // Only Value 1 sets the flag.
            System.Boolean @AutoTaskBox = ptr_of_this_method->Value == 1;
            ((Server.Data.PlayerSysSettingData)o).AutoTaskBox = AutoTaskBox;
            return ptr_of_this_method;
        }

        static object get_FightHideWings_16(ref object o)
        {
            // Returns the int boxed, not a bool, even though this field sits among the flags.
            return ((Server.Data.PlayerSysSettingData)o).FightHideWings;
        }

        static StackObject* CopyToStack_FightHideWings_16(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Copied as a raw int, so a value such as 2 is kept as 2 rather than squeezed into
            // 1/0.
            var result_of_this_method = ((Server.Data.PlayerSysSettingData)o).FightHideWings;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Requires a boxed Int32. A boxed bool makes the cast throw.
        /// </summary>
        static void set_FightHideWings_16(ref object o, object v)
        {
            ((Server.Data.PlayerSysSettingData)o).FightHideWings = (System.Int32)v;
        }

        static StackObject* AssignFromStack_FightHideWings_16(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            AppDomain __domain = __intp.AppDomain;
            // Value is stored unchanged. Every int is accepted.
            System.Int32 @FightHideWings = ptr_of_this_method->Value;
            ((Server.Data.PlayerSysSettingData)o).FightHideWings = FightHideWings;
            return ptr_of_this_method;
        }

        static object get_AutoUseSkills_17(ref object o)
        {
            // Returns the list reference itself, so interpreted code that adds or removes items
            // changes the list held by the settings object.
            return ((Server.Data.PlayerSysSettingData)o).AutoUseSkills;
        }

        static StackObject* CopyToStack_AutoUseSkills_17(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // The list reference goes through PushObject, as the byte array does.
            var result_of_this_method = ((Server.Data.PlayerSysSettingData)o).AutoUseSkills;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stores the given list reference. null is accepted and leaves the field null.
        /// </summary>
        static void set_AutoUseSkills_17(ref object o, object v)
        {
            ((Server.Data.PlayerSysSettingData)o).AutoUseSkills = (System.Collections.Generic.List<Server.Data.SysSkillSetItem>)v;
        }

        static StackObject* AssignFromStack_AutoUseSkills_17(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            AppDomain __domain = __intp.AppDomain;
            // ToObject reads the slot and CheckCLRTypes adapts it to the List type before the
            // cast. The list itself is not copied.
            System.Collections.Generic.List<Server.Data.SysSkillSetItem> @AutoUseSkills = (System.Collections.Generic.List<Server.Data.SysSkillSetItem>)typeof(System.Collections.Generic.List<Server.Data.SysSkillSetItem>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.PlayerSysSettingData)o).AutoUseSkills = AutoUseSkills;
            return ptr_of_this_method;
        }

        static object get_AutoFightRange_18(ref object o)
        {
            // Returns AutoFightRange boxed as an int.
            return ((Server.Data.PlayerSysSettingData)o).AutoFightRange;
        }

        static StackObject* CopyToStack_AutoFightRange_18(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // The int is copied straight into the slot.
            var result_of_this_method = ((Server.Data.PlayerSysSettingData)o).AutoFightRange;
            __ret->ObjectType = ObjectTypes.Integer;
            // For example, a range of 10 gives Value 10 in an Integer slot.
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Only a boxed Int32 casts without throwing.
        /// </summary>
        static void set_AutoFightRange_18(ref object o, object v)
        {
            ((Server.Data.PlayerSysSettingData)o).AutoFightRange = (System.Int32)v;
        }

        static StackObject* AssignFromStack_AutoFightRange_18(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            AppDomain __domain = __intp.AppDomain;
            // Reads Value directly, keeping negative values too.
            System.Int32 @AutoFightRange = ptr_of_this_method->Value;
            ((Server.Data.PlayerSysSettingData)o).AutoFightRange = AutoFightRange;
            return ptr_of_this_method;
        }

        static object get_FirstSearchOther_19(ref object o)
        {
            // Returns FirstSearchOther boxed as an int.
            return ((Server.Data.PlayerSysSettingData)o).FirstSearchOther;
        }

        static StackObject* CopyToStack_FirstSearchOther_19(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Raw int copy into the slot. The next slot pointer is returned.
            var result_of_this_method = ((Server.Data.PlayerSysSettingData)o).FirstSearchOther;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast requires exactly Int32.
        /// </summary>
        static void set_FirstSearchOther_19(ref object o, object v)
        {
            ((Server.Data.PlayerSysSettingData)o).FirstSearchOther = (System.Int32)v;
        }

        static StackObject* AssignFromStack_FirstSearchOther_19(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            AppDomain __domain = __intp.AppDomain;
            // Stores whatever int the slot holds.
            System.Int32 @FirstSearchOther = ptr_of_this_method->Value;
            ((Server.Data.PlayerSysSettingData)o).FirstSearchOther = FirstSearchOther;
            return ptr_of_this_method;
        }

        static object get_AutoStrikeBack_20(ref object o)
        {
            // Returns AutoStrikeBack boxed as an int.
            return ((Server.Data.PlayerSysSettingData)o).AutoStrikeBack;
        }

        static StackObject* CopyToStack_AutoStrikeBack_20(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Same raw int path as AutoFightRange.
            var result_of_this_method = ((Server.Data.PlayerSysSettingData)o).AutoStrikeBack;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Int32.
        /// </summary>
        static void set_AutoStrikeBack_20(ref object o, object v)
        {
            ((Server.Data.PlayerSysSettingData)o).AutoStrikeBack = (System.Int32)v;
        }

        static StackObject* AssignFromStack_AutoStrikeBack_20(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            AppDomain __domain = __intp.AppDomain;
            // Value is assigned as is, with no range check.
            System.Int32 @AutoStrikeBack = ptr_of_this_method->Value;
            ((Server.Data.PlayerSysSettingData)o).AutoStrikeBack = AutoStrikeBack;
            return ptr_of_this_method;
        }

        static object get_FirstAttackOther_21(ref object o)
        {
            // Returns FirstAttackOther boxed as an int.
            return ((Server.Data.PlayerSysSettingData)o).FirstAttackOther;
        }

        static StackObject* CopyToStack_FirstAttackOther_21(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Copied unchanged into an Integer slot.
            var result_of_this_method = ((Server.Data.PlayerSysSettingData)o).FirstAttackOther;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Throws InvalidCastException for any box that is not Int32.
        /// </summary>
        static void set_FirstAttackOther_21(ref object o, object v)
        {
            ((Server.Data.PlayerSysSettingData)o).FirstAttackOther = (System.Int32)v;
        }

        static StackObject* AssignFromStack_FirstAttackOther_21(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            AppDomain __domain = __intp.AppDomain;
            // The slot's Value becomes the field value directly.
            System.Int32 @FirstAttackOther = ptr_of_this_method->Value;
            ((Server.Data.PlayerSysSettingData)o).FirstAttackOther = FirstAttackOther;
            return ptr_of_this_method;
        }



        /// <summary>
        /// Float stack read for DragScreenSpeed. The global:: prefix makes Server resolve from the
        /// root namespace rather than from a namespace nested under ILRuntime.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_DragScreenSpeed_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.PlayerSysSettingData)o).DragScreenSpeed;
            // The float is not written into Value by hand. It is handed to PushObject, which
            // decides how the slot at __ret is filled and returns the next slot pointer.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Float stack write for DragScreenSpeed. Like the other AssignFromStack methods, it leaves
        /// the stack pointer where it was.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_DragScreenSpeed_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject reads the slot as an object, and CheckCLRTypes adapts it to float so that
            // the unboxing cast to float can succeed.
            float @DragScreenSpeed = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.PlayerSysSettingData)o).DragScreenSpeed = @DragScreenSpeed;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Float stack read for BGMusicVoice, built the same way as the DragScreenSpeed read.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_BGMusicVoice_9(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.PlayerSysSettingData)o).BGMusicVoice;
            // PushObject encodes the float and returns the pointer one past the filled slot.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Float stack write for BGMusicVoice.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_BGMusicVoice_9(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot value is converted to an object, adapted to float, then unboxed before it
            // is stored.
            float @BGMusicVoice = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.PlayerSysSettingData)o).BGMusicVoice = @BGMusicVoice;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Float stack read for ActionMusicVoice.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_ActionMusicVoice_10(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.PlayerSysSettingData)o).ActionMusicVoice;
            // As with the other floats, the slot encoding is left to PushObject.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Float stack write for ActionMusicVoice.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_ActionMusicVoice_10(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads, adapts and unboxes the slot value as float, the same sequence used for the
            // other two float fields.
            float @ActionMusicVoice = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.PlayerSysSettingData)o).ActionMusicVoice = @ActionMusicVoice;
            return ptr_of_this_method;
        }
    }
}
