/*
 * Lets the ILRuntime interpreter call six instance methods of AldaRix.GameLogic.YueLiEntryData and
 * read or write twelve of its public fields on the real CLR object, without going through
 * reflection. Register looks up each member by name and exact signature on the AppDomain. It hands
 * over one stack-level delegate per method and four delegates per field: a boxed getter, a boxed
 * setter, and a copy/assign pair that works directly on the interpreter stack. The method
 * delegates take the argument and the instance off the interpreter stack, call the real method,
 * and write the result into the slot the instance occupied. Booleans cross the stack as integers 1
 * and 0, while enums and lists travel as object references.
 */
using System;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;
using System.Collections.Generic;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Marked unsafe because every handler reads and writes raw StackObject pointers into the
    /// interpreter's evaluation stack; all members are static and hold no state of their own.
    /// </summary>
    unsafe class AldaRix_GameLogic_YueLiEntryData_Binding
    {
        /// <summary>
        /// Each lookup is paired with the handler that has the same suffix, so adding a member
        /// means adding both a lookup here and a handler below with a matching signature.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookups to members declared on YueLiEntryData itself, so a
            // public member inherited from a base type would not be found with these flags;
            // non-public members are excluded as well.
            BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            // The method, field and args locals are reused for every registration below, and each
            // is overwritten just before the call that uses it.
            MethodBase method;
            FieldInfo field;
            System.Type[] args;
            Type type = typeof(AldaRix.GameLogic.YueLiEntryData);
            // GetMethod matches this parameter list exactly, so only the GetMonsterLevel overload
            // taking a single Int32 is redirected.
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetMonsterLevel", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetMonsterLevel_0);
            // The unlock checks take knowledge objects rather than IDs, so their handlers below
            // must convert and free an object slot for the argument as well as for the instance.
            args = new Type[]{typeof(AldaRix.GameLogic.MonsterKnowledgeVO)};
            method = type.GetMethod("IsMonsterUnlocked", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsMonsterUnlocked_1);
            args = new Type[]{typeof(AldaRix.GameLogic.CharacterKnowledgeVO)};
            method = type.GetMethod("IsCharacterUnlocked", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsCharacterUnlocked_2);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetCharacterLevel", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetCharacterLevel_3);
            args = new Type[]{typeof(System.Int32)};
            // The two submit-item lookups take an Int32 item ID and return an object, which their
            // handlers push by reference instead of writing an integer.
            method = type.GetMethod("GetMonsterKnowledgeBySubmitItem", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetMonsterKnowledgeBySubmitItem_4);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetCharacterKnowledgeBySubmitItem", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetCharacterKnowledgeBySubmitItem_5);

            // Every field gets four registrations: the getter and setter work on boxed objects,
            // and the binding pair moves the value straight between the interpreter stack and the
            // field.
            field = type.GetField("handBookKnowledgeType", flag);
            app.RegisterCLRFieldGetter(field, get_handBookKnowledgeType_0);
            app.RegisterCLRFieldSetter(field, set_handBookKnowledgeType_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_handBookKnowledgeType_0, AssignFromStack_handBookKnowledgeType_0);
            // The hasNew…Entry fields are booleans, and their stack handlers encode them as the
            // integers 1 and 0.
            field = type.GetField("hasNewMonsterEntry", flag);
            app.RegisterCLRFieldGetter(field, get_hasNewMonsterEntry_1);
            app.RegisterCLRFieldSetter(field, set_hasNewMonsterEntry_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_hasNewMonsterEntry_1, AssignFromStack_hasNewMonsterEntry_1);
            // The label…KnowledgeList, monsterKnowledgeList and characterKnowledgeList fields hold
            // List references and are pushed and assigned as managed objects, not as stack values.
            field = type.GetField("labelMonsterKnowledgeList", flag);
            app.RegisterCLRFieldGetter(field, get_labelMonsterKnowledgeList_2);
            app.RegisterCLRFieldSetter(field, set_labelMonsterKnowledgeList_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_labelMonsterKnowledgeList_2, AssignFromStack_labelMonsterKnowledgeList_2);
            // The selected…ItemIndex fields are plain Int32 values that live inside the
            // StackObject itself.
            field = type.GetField("selectedMonsterItemIndex", flag);
            app.RegisterCLRFieldGetter(field, get_selectedMonsterItemIndex_3);
            app.RegisterCLRFieldSetter(field, set_selectedMonsterItemIndex_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_selectedMonsterItemIndex_3, AssignFromStack_selectedMonsterItemIndex_3);
            field = type.GetField("hasNewCharacterEntry", flag);
            app.RegisterCLRFieldGetter(field, get_hasNewCharacterEntry_4);
            app.RegisterCLRFieldSetter(field, set_hasNewCharacterEntry_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_hasNewCharacterEntry_4, AssignFromStack_hasNewCharacterEntry_4);
            field = type.GetField("labelCharacterKnowledgeList", flag);
            app.RegisterCLRFieldGetter(field, get_labelCharacterKnowledgeList_5);
            app.RegisterCLRFieldSetter(field, set_labelCharacterKnowledgeList_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_labelCharacterKnowledgeList_5, AssignFromStack_labelCharacterKnowledgeList_5);
            field = type.GetField("selectedCharacterItemIndex", flag);
            app.RegisterCLRFieldGetter(field, get_selectedCharacterItemIndex_6);
            app.RegisterCLRFieldSetter(field, set_selectedCharacterItemIndex_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_selectedCharacterItemIndex_6, AssignFromStack_selectedCharacterItemIndex_6);
            field = type.GetField("hasNewDiscoveryEntry", flag);
            app.RegisterCLRFieldGetter(field, get_hasNewDiscoveryEntry_7);
            app.RegisterCLRFieldSetter(field, set_hasNewDiscoveryEntry_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_hasNewDiscoveryEntry_7, AssignFromStack_hasNewDiscoveryEntry_7);
            field = type.GetField("labelDiscoveryKnowledgeList", flag);
            app.RegisterCLRFieldGetter(field, get_labelDiscoveryKnowledgeList_8);
            app.RegisterCLRFieldSetter(field, set_labelDiscoveryKnowledgeList_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_labelDiscoveryKnowledgeList_8, AssignFromStack_labelDiscoveryKnowledgeList_8);
            field = type.GetField("selectedDiscoveryItemIndex", flag);
            app.RegisterCLRFieldGetter(field, get_selectedDiscoveryItemIndex_9);
            app.RegisterCLRFieldSetter(field, set_selectedDiscoveryItemIndex_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_selectedDiscoveryItemIndex_9, AssignFromStack_selectedDiscoveryItemIndex_9);
            field = type.GetField("monsterKnowledgeList", flag);
            app.RegisterCLRFieldGetter(field, get_monsterKnowledgeList_10);
            app.RegisterCLRFieldSetter(field, set_monsterKnowledgeList_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_monsterKnowledgeList_10, AssignFromStack_monsterKnowledgeList_10);
            field = type.GetField("characterKnowledgeList", flag);
            app.RegisterCLRFieldGetter(field, get_characterKnowledgeList_11);
            app.RegisterCLRFieldSetter(field, set_characterKnowledgeList_11);
            app.RegisterCLRFieldBinding(field, CopyToStack_characterKnowledgeList_11, AssignFromStack_characterKnowledgeList_11);
        }
        /// <summary>
        /// Stack on entry, with esp pointing past the arguments: esp-2 holds the instance and esp-1
        /// holds monsterID. The result replaces the instance slot and esp-1 is returned, so two
        /// slots go in and one comes out.
        /// </summary>
        static StackObject* GetMonsterLevel_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The return slot is the lowest of the consumed slots, so it can be computed before
            // anything is read and written only after the call.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // An Int32 argument sits in StackObject.Value, so it is read without conversion and
            // its slot is not freed, because no managed-stack object is attached to it.
            System.Int32 @monsterID = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The instance is taken from the managed object stack and checked against the CLR
            // type; the cast throws if the slot holds some other object.
            AldaRix.GameLogic.YueLiEntryData instance_of_this_method = (AldaRix.GameLogic.YueLiEntryData)typeof(AldaRix.GameLogic.YueLiEntryData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Freeing releases the managed-stack entry that the instance slot referred to, before
            // that slot is reused for the return value.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetMonsterLevel(@monsterID);

            // The int result is stored inline as an Integer, and the pointer just past the return
            // slot becomes the new stack top.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unlike the level lookups, both inputs are managed objects, so both slots are converted
        /// and freed. The argument at esp-1 is handled before the instance at esp-2, from the top
        /// of the stack downwards.
        /// </summary>
        static StackObject* IsMonsterUnlocked_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.MonsterKnowledgeVO @knowledgeVO = (AldaRix.GameLogic.MonsterKnowledgeVO)typeof(AldaRix.GameLogic.MonsterKnowledgeVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.YueLiEntryData instance_of_this_method = (AldaRix.GameLogic.YueLiEntryData)typeof(AldaRix.GameLogic.YueLiEntryData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsMonsterUnlocked(@knowledgeVO);

            __ret->ObjectType = ObjectTypes.Integer;
            // The bool result is stored as 1 for true and 0 for false, the same encoding the
            // boolean field handlers below use.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Same shape as IsMonsterUnlocked_1, with a CharacterKnowledgeVO argument and a call to
        /// IsCharacterUnlocked.
        /// </summary>
        static StackObject* IsCharacterUnlocked_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.CharacterKnowledgeVO @knowledgeVO = (AldaRix.GameLogic.CharacterKnowledgeVO)typeof(AldaRix.GameLogic.CharacterKnowledgeVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.YueLiEntryData instance_of_this_method = (AldaRix.GameLogic.YueLiEntryData)typeof(AldaRix.GameLogic.YueLiEntryData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsCharacterUnlocked(@knowledgeVO);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Same shape as GetMonsterLevel_0: characterID is read inline from esp-1, and the int
        /// result overwrites the instance slot at esp-2.
        /// </summary>
        static StackObject* GetCharacterLevel_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @characterID = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.YueLiEntryData instance_of_this_method = (AldaRix.GameLogic.YueLiEntryData)typeof(AldaRix.GameLogic.YueLiEntryData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetCharacterLevel(@characterID);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The item ID is read inline like the level lookups, but the result is an object, so it
        /// goes through PushObject instead of being written into Value.
        /// </summary>
        static StackObject* GetMonsterKnowledgeBySubmitItem_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @itemID = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.YueLiEntryData instance_of_this_method = (AldaRix.GameLogic.YueLiEntryData)typeof(AldaRix.GameLogic.YueLiEntryData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetMonsterKnowledgeBySubmitItem(@itemID);

            // PushObject stores the returned reference in the return slot through __mStack and
            // returns the pointer after that slot as the new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Mirror of GetMonsterKnowledgeBySubmitItem_4 that calls GetCharacterKnowledgeBySubmitItem
        /// with the same item ID handling.
        /// </summary>
        static StackObject* GetCharacterKnowledgeBySubmitItem_5(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @itemID = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.YueLiEntryData instance_of_this_method = (AldaRix.GameLogic.YueLiEntryData)typeof(AldaRix.GameLogic.YueLiEntryData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetCharacterKnowledgeBySubmitItem(@itemID);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// The boxed getter casts o to YueLiEntryData and returns the field as an object; a wrong
        /// type in o throws InvalidCastException.
        /// </summary>
        static object get_handBookKnowledgeType_0(ref object o)
        {
            return ((AldaRix.GameLogic.YueLiEntryData)o).handBookKnowledgeType;
        }

        /// <summary>
        /// The enum value is pushed as an object reference through PushObject, not written inline
        /// as an Integer.
        /// </summary>
        static StackObject* CopyToStack_handBookKnowledgeType_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.YueLiEntryData)o).handBookKnowledgeType;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The setter unboxes v to KnowledgeType; a null v throws NullReferenceException, and a
        /// boxed value of an incompatible type throws InvalidCastException.
        /// </summary>
        static void set_handBookKnowledgeType_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.YueLiEntryData)o).handBookKnowledgeType = (Module_Knowledge.KnowledgeType)v;
        }

        /// <summary>
        /// CheckCLRTypes turns the stack value into the enum type before assignment. The returned
        /// pointer is the same slot that was read, so this handler does not move the stack top.
        /// </summary>
        static StackObject* AssignFromStack_handBookKnowledgeType_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            Module_Knowledge.KnowledgeType @handBookKnowledgeType = (Module_Knowledge.KnowledgeType)typeof(Module_Knowledge.KnowledgeType).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.YueLiEntryData)o).handBookKnowledgeType = @handBookKnowledgeType;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The boolean field is returned boxed here, while the stack handlers below use the 1/0
        /// integer form.
        /// </summary>
        static object get_hasNewMonsterEntry_1(ref object o)
        {
            return ((AldaRix.GameLogic.YueLiEntryData)o).hasNewMonsterEntry;
        }

        /// <summary>
        /// true is written as 1 and false as 0 in an Integer slot, and the pointer past that slot
        /// is returned.
        /// </summary>
        static StackObject* CopyToStack_hasNewMonsterEntry_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.YueLiEntryData)o).hasNewMonsterEntry;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing to Boolean means v must be a boxed bool; a boxed int such as 1 throws
        /// InvalidCastException here.
        /// </summary>
        static void set_hasNewMonsterEntry_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.YueLiEntryData)o).hasNewMonsterEntry = (System.Boolean)v;
        }

        /// <summary>
        /// The flag is decoded from the slot's integer value rather than from a managed object, so
        /// __mStack is not touched.
        /// </summary>
        static StackObject* AssignFromStack_hasNewMonsterEntry_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only an exact 1 counts as true: a slot holding 2 or -1 assigns false.
            System.Boolean @hasNewMonsterEntry = ptr_of_this_method->Value == 1;
            ((AldaRix.GameLogic.YueLiEntryData)o).hasNewMonsterEntry = @hasNewMonsterEntry;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The getter hands back the field's List reference itself, so changes made through it
        /// change the list the object holds.
        /// </summary>
        static object get_labelMonsterKnowledgeList_2(ref object o)
        {
            return ((AldaRix.GameLogic.YueLiEntryData)o).labelMonsterKnowledgeList;
        }

        /// <summary>
        /// The list is pushed by reference, so interpreted code and the CLR object then share the
        /// same List instance.
        /// </summary>
        static StackObject* CopyToStack_labelMonsterKnowledgeList_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.YueLiEntryData)o).labelMonsterKnowledgeList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast only checks the reference type; a null v is accepted and clears the field.
        /// </summary>
        static void set_labelMonsterKnowledgeList_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.YueLiEntryData)o).labelMonsterKnowledgeList = (System.Collections.Generic.List<AldaRix.GameLogic.MonsterKnowledgeVO>)v;
        }

        /// <summary>
        /// The slot's managed object is checked as a List of MonsterKnowledgeVO and stored as the
        /// new field value; the slot is left in place.
        /// </summary>
        static StackObject* AssignFromStack_labelMonsterKnowledgeList_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<AldaRix.GameLogic.MonsterKnowledgeVO> @labelMonsterKnowledgeList = (System.Collections.Generic.List<AldaRix.GameLogic.MonsterKnowledgeVO>)typeof(System.Collections.Generic.List<AldaRix.GameLogic.MonsterKnowledgeVO>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.YueLiEntryData)o).labelMonsterKnowledgeList = @labelMonsterKnowledgeList;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The int field is returned boxed; callers through this path receive an object, not the
        /// raw int.
        /// </summary>
        static object get_selectedMonsterItemIndex_3(ref object o)
        {
            return ((AldaRix.GameLogic.YueLiEntryData)o).selectedMonsterItemIndex;
        }

        /// <summary>
        /// The index is written inline into Value as an Integer, with no managed-stack entry
        /// involved.
        /// </summary>
        static StackObject* CopyToStack_selectedMonsterItemIndex_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.YueLiEntryData)o).selectedMonsterItemIndex;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Int32; a boxed long or another numeric type throws
        /// InvalidCastException even when the value would fit.
        /// </summary>
        static void set_selectedMonsterItemIndex_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.YueLiEntryData)o).selectedMonsterItemIndex = (System.Int32)v;
        }

        /// <summary>
        /// The index comes straight from StackObject.Value, so any int, including negative values,
        /// is assigned unchanged with no range check.
        /// </summary>
        static StackObject* AssignFromStack_selectedMonsterItemIndex_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @selectedMonsterItemIndex = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.YueLiEntryData)o).selectedMonsterItemIndex = @selectedMonsterItemIndex;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Same boxed-getter pattern as hasNewMonsterEntry, applied to the character flag.
        /// </summary>
        static object get_hasNewCharacterEntry_4(ref object o)
        {
            return ((AldaRix.GameLogic.YueLiEntryData)o).hasNewCharacterEntry;
        }

        /// <summary>
        /// Encodes hasNewCharacterEntry as 1 or 0 in an Integer slot.
        /// </summary>
        static StackObject* CopyToStack_hasNewCharacterEntry_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.YueLiEntryData)o).hasNewCharacterEntry;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes to Boolean with the same type requirement as the other flag setters.
        /// </summary>
        static void set_hasNewCharacterEntry_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.YueLiEntryData)o).hasNewCharacterEntry = (System.Boolean)v;
        }

        /// <summary>
        /// As with the monster flag, only a stored value of exactly 1 sets hasNewCharacterEntry to
        /// true.
        /// </summary>
        static StackObject* AssignFromStack_hasNewCharacterEntry_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @hasNewCharacterEntry = ptr_of_this_method->Value == 1;
            ((AldaRix.GameLogic.YueLiEntryData)o).hasNewCharacterEntry = @hasNewCharacterEntry;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the character label list reference that the object holds.
        /// </summary>
        static object get_labelCharacterKnowledgeList_5(ref object o)
        {
            return ((AldaRix.GameLogic.YueLiEntryData)o).labelCharacterKnowledgeList;
        }

        /// <summary>
        /// Pushes the character label list by reference, so both sides share one instance.
        /// </summary>
        static StackObject* CopyToStack_labelCharacterKnowledgeList_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.YueLiEntryData)o).labelCharacterKnowledgeList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Accepts a List of CharacterKnowledgeVO or null; any other type throws
        /// InvalidCastException.
        /// </summary>
        static void set_labelCharacterKnowledgeList_5(ref object o, object v)
        {
            ((AldaRix.GameLogic.YueLiEntryData)o).labelCharacterKnowledgeList = (System.Collections.Generic.List<AldaRix.GameLogic.CharacterKnowledgeVO>)v;
        }

        /// <summary>
        /// Converts the slot's object to a List of CharacterKnowledgeVO and assigns it without
        /// moving the stack pointer.
        /// </summary>
        static StackObject* AssignFromStack_labelCharacterKnowledgeList_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<AldaRix.GameLogic.CharacterKnowledgeVO> @labelCharacterKnowledgeList = (System.Collections.Generic.List<AldaRix.GameLogic.CharacterKnowledgeVO>)typeof(System.Collections.Generic.List<AldaRix.GameLogic.CharacterKnowledgeVO>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.YueLiEntryData)o).labelCharacterKnowledgeList = @labelCharacterKnowledgeList;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of the character selection index.
        /// </summary>
        static object get_selectedCharacterItemIndex_6(ref object o)
        {
            return ((AldaRix.GameLogic.YueLiEntryData)o).selectedCharacterItemIndex;
        }

        /// <summary>
        /// Writes the character selection index inline as an Integer and advances past the slot.
        /// </summary>
        static StackObject* CopyToStack_selectedCharacterItemIndex_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.YueLiEntryData)o).selectedCharacterItemIndex;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Requires a boxed Int32, like the monster index setter.
        /// </summary>
        static void set_selectedCharacterItemIndex_6(ref object o, object v)
        {
            ((AldaRix.GameLogic.YueLiEntryData)o).selectedCharacterItemIndex = (System.Int32)v;
        }

        /// <summary>
        /// Assigns the raw int from the slot, with no bounds check against the character lists.
        /// </summary>
        static StackObject* AssignFromStack_selectedCharacterItemIndex_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @selectedCharacterItemIndex = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.YueLiEntryData)o).selectedCharacterItemIndex = @selectedCharacterItemIndex;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of the discovery flag.
        /// </summary>
        static object get_hasNewDiscoveryEntry_7(ref object o)
        {
            return ((AldaRix.GameLogic.YueLiEntryData)o).hasNewDiscoveryEntry;
        }

        /// <summary>
        /// Encodes hasNewDiscoveryEntry as 1 or 0.
        /// </summary>
        static StackObject* CopyToStack_hasNewDiscoveryEntry_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.YueLiEntryData)o).hasNewDiscoveryEntry;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes to Boolean; null or a non-bool v throws.
        /// </summary>
        static void set_hasNewDiscoveryEntry_7(ref object o, object v)
        {
            ((AldaRix.GameLogic.YueLiEntryData)o).hasNewDiscoveryEntry = (System.Boolean)v;
        }

        /// <summary>
        /// Uses the same exact-1 rule for true as the other two flags.
        /// </summary>
        static StackObject* AssignFromStack_hasNewDiscoveryEntry_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @hasNewDiscoveryEntry = ptr_of_this_method->Value == 1;
            ((AldaRix.GameLogic.YueLiEntryData)o).hasNewDiscoveryEntry = @hasNewDiscoveryEntry;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the discovery label list reference, whose element type is DiscoveryKnowledgeVO
        /// rather than the monster or character types.
        /// </summary>
        static object get_labelDiscoveryKnowledgeList_8(ref object o)
        {
            return ((AldaRix.GameLogic.YueLiEntryData)o).labelDiscoveryKnowledgeList;
        }

        /// <summary>
        /// Pushes the discovery label list by reference.
        /// </summary>
        static StackObject* CopyToStack_labelDiscoveryKnowledgeList_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.YueLiEntryData)o).labelDiscoveryKnowledgeList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Accepts a List of DiscoveryKnowledgeVO or null.
        /// </summary>
        static void set_labelDiscoveryKnowledgeList_8(ref object o, object v)
        {
            ((AldaRix.GameLogic.YueLiEntryData)o).labelDiscoveryKnowledgeList = (System.Collections.Generic.List<AldaRix.GameLogic.DiscoveryKnowledgeVO>)v;
        }

        /// <summary>
        /// Converts the slot's object to a List of DiscoveryKnowledgeVO and stores it, returning
        /// the same slot pointer.
        /// </summary>
        static StackObject* AssignFromStack_labelDiscoveryKnowledgeList_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<AldaRix.GameLogic.DiscoveryKnowledgeVO> @labelDiscoveryKnowledgeList = (System.Collections.Generic.List<AldaRix.GameLogic.DiscoveryKnowledgeVO>)typeof(System.Collections.Generic.List<AldaRix.GameLogic.DiscoveryKnowledgeVO>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.YueLiEntryData)o).labelDiscoveryKnowledgeList = @labelDiscoveryKnowledgeList;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of the discovery selection index.
        /// </summary>
        static object get_selectedDiscoveryItemIndex_9(ref object o)
        {
            return ((AldaRix.GameLogic.YueLiEntryData)o).selectedDiscoveryItemIndex;
        }

        /// <summary>
        /// Writes the discovery index inline as an Integer.
        /// </summary>
        static StackObject* CopyToStack_selectedDiscoveryItemIndex_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.YueLiEntryData)o).selectedDiscoveryItemIndex;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Requires a boxed Int32.
        /// </summary>
        static void set_selectedDiscoveryItemIndex_9(ref object o, object v)
        {
            ((AldaRix.GameLogic.YueLiEntryData)o).selectedDiscoveryItemIndex = (System.Int32)v;
        }

        /// <summary>
        /// Assigns the raw int from the slot unchanged.
        /// </summary>
        static StackObject* AssignFromStack_selectedDiscoveryItemIndex_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @selectedDiscoveryItemIndex = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.YueLiEntryData)o).selectedDiscoveryItemIndex = @selectedDiscoveryItemIndex;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns monsterKnowledgeList, which has the same element type as
        /// labelMonsterKnowledgeList but is a separate field.
        /// </summary>
        static object get_monsterKnowledgeList_10(ref object o)
        {
            return ((AldaRix.GameLogic.YueLiEntryData)o).monsterKnowledgeList;
        }

        /// <summary>
        /// Pushes monsterKnowledgeList by reference through the managed stack.
        /// </summary>
        static StackObject* CopyToStack_monsterKnowledgeList_10(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.YueLiEntryData)o).monsterKnowledgeList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Accepts a List of MonsterKnowledgeVO or null for monsterKnowledgeList.
        /// </summary>
        static void set_monsterKnowledgeList_10(ref object o, object v)
        {
            ((AldaRix.GameLogic.YueLiEntryData)o).monsterKnowledgeList = (System.Collections.Generic.List<AldaRix.GameLogic.MonsterKnowledgeVO>)v;
        }

        /// <summary>
        /// Converts and assigns monsterKnowledgeList; the stack pointer is returned unchanged.
        /// </summary>
        static StackObject* AssignFromStack_monsterKnowledgeList_10(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<AldaRix.GameLogic.MonsterKnowledgeVO> @monsterKnowledgeList = (System.Collections.Generic.List<AldaRix.GameLogic.MonsterKnowledgeVO>)typeof(System.Collections.Generic.List<AldaRix.GameLogic.MonsterKnowledgeVO>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.YueLiEntryData)o).monsterKnowledgeList = @monsterKnowledgeList;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns characterKnowledgeList, which is separate from labelCharacterKnowledgeList even
        /// though both hold CharacterKnowledgeVO items.
        /// </summary>
        static object get_characterKnowledgeList_11(ref object o)
        {
            return ((AldaRix.GameLogic.YueLiEntryData)o).characterKnowledgeList;
        }

        /// <summary>
        /// Pushes characterKnowledgeList by reference.
        /// </summary>
        static StackObject* CopyToStack_characterKnowledgeList_11(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.YueLiEntryData)o).characterKnowledgeList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Accepts a List of CharacterKnowledgeVO or null for characterKnowledgeList.
        /// </summary>
        static void set_characterKnowledgeList_11(ref object o, object v)
        {
            ((AldaRix.GameLogic.YueLiEntryData)o).characterKnowledgeList = (System.Collections.Generic.List<AldaRix.GameLogic.CharacterKnowledgeVO>)v;
        }

        /// <summary>
        /// Converts and assigns characterKnowledgeList, returning the pointer it was given, like
        /// every other AssignFromStack handler here.
        /// </summary>
        static StackObject* AssignFromStack_characterKnowledgeList_11(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<AldaRix.GameLogic.CharacterKnowledgeVO> @characterKnowledgeList = (System.Collections.Generic.List<AldaRix.GameLogic.CharacterKnowledgeVO>)typeof(System.Collections.Generic.List<AldaRix.GameLogic.CharacterKnowledgeVO>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.YueLiEntryData)o).characterKnowledgeList = @characterKnowledgeList;
            return ptr_of_this_method;
        }


    }

}
