/*
 * Connects the interpreter to a host-side data type so that interpreted code can create it and
 * read or write its fields without general reflection. Register looks up fifteen public fields and
 * the parameterless constructor once, then hands the domain a set of static delegates for each.
 * Each field gets four delegates: a boxed getter and setter working on plain objects, and a
 * CopyToStack/AssignFromStack pair working directly on interpreter stack slots. The helper bodies
 * differ by field type: string fields go through the managed object list, int fields are written
 * straight into a slot, and long fields are boxed and converted. The numeric suffix on each helper
 * matches the order its field is registered in Register.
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
    unsafe partial class AldaRix_SDKManagement_PlatFriendData_Binding
    {
        /// <summary>
        /// Registers every binding on the given domain; the delegates are static and hold no
        /// per-domain state, so the same helpers can serve any domain this is called on.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly restricts lookups to members declared on the type itself, so inherited
            // public fields or constructors are not bound here; Instance and Static together let
            // GetField find a public field of either kind.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            // All of the lookups below resolve against this one type, so each helper's cast of o
            // to this type matches the instance the interpreter passes in.
            Type type = typeof(global::AldaRix.SDKManagement.PlatFriendData);

            // GetField returns null when no public field of this exact name is declared, so the
            // name string must match the field exactly, including case.
            field = type.GetField("userID", flag);
            app.RegisterCLRFieldGetter(field, get_userID_0);
            app.RegisterCLRFieldSetter(field, set_userID_0);
            // The getter and setter handle boxed values, while this pair moves the value between
            // the field and an interpreter stack slot without going through a plain object
            // argument.
            app.RegisterCLRFieldBinding(field, CopyToStack_userID_0, AssignFromStack_userID_0);

            field = type.GetField("userName", flag);
            app.RegisterCLRFieldGetter(field, get_userName_1);
            app.RegisterCLRFieldSetter(field, set_userName_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_userName_1, AssignFromStack_userName_1);

            // gender is an int field, so its stack helpers write and read the slot's Value
            // directly instead of going through the managed object list the string fields use.
            field = type.GetField("gender", flag);
            app.RegisterCLRFieldGetter(field, get_gender_2);
            app.RegisterCLRFieldSetter(field, set_gender_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_gender_2, AssignFromStack_gender_2);

            field = type.GetField("picture_url", flag);
            app.RegisterCLRFieldGetter(field, get_picture_url_3);
            app.RegisterCLRFieldSetter(field, set_picture_url_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_picture_url_3, AssignFromStack_picture_url_3);

            field = type.GetField("provice", flag);
            app.RegisterCLRFieldGetter(field, get_provice_4);
            app.RegisterCLRFieldSetter(field, set_provice_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_provice_4, AssignFromStack_provice_4);

            field = type.GetField("city", flag);
            app.RegisterCLRFieldGetter(field, get_city_5);
            app.RegisterCLRFieldSetter(field, set_city_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_city_5, AssignFromStack_city_5);

            field = type.GetField("language", flag);
            app.RegisterCLRFieldGetter(field, get_language_6);
            app.RegisterCLRFieldSetter(field, set_language_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_language_6, AssignFromStack_language_6);

            // zoneID, roleID and combatForce are long fields; their stack helpers sit at the end
            // of the class and box the value rather than writing the slot directly.
            field = type.GetField("zoneID", flag);
            app.RegisterCLRFieldGetter(field, get_zoneID_7);
            app.RegisterCLRFieldSetter(field, set_zoneID_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_zoneID_7, AssignFromStack_zoneID_7);

            field = type.GetField("roleID", flag);
            app.RegisterCLRFieldGetter(field, get_roleID_8);
            app.RegisterCLRFieldSetter(field, set_roleID_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_roleID_8, AssignFromStack_roleID_8);

            field = type.GetField("roleName", flag);
            app.RegisterCLRFieldGetter(field, get_roleName_9);
            app.RegisterCLRFieldSetter(field, set_roleName_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_roleName_9, AssignFromStack_roleName_9);

            field = type.GetField("level", flag);
            app.RegisterCLRFieldGetter(field, get_level_10);
            app.RegisterCLRFieldSetter(field, set_level_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_level_10, AssignFromStack_level_10);

            field = type.GetField("SchoolID", flag);
            app.RegisterCLRFieldGetter(field, get_SchoolID_11);
            app.RegisterCLRFieldSetter(field, set_SchoolID_11);
            app.RegisterCLRFieldBinding(field, CopyToStack_SchoolID_11, AssignFromStack_SchoolID_11);

            field = type.GetField("Sex", flag);
            app.RegisterCLRFieldGetter(field, get_Sex_12);
            app.RegisterCLRFieldSetter(field, set_Sex_12);
            app.RegisterCLRFieldBinding(field, CopyToStack_Sex_12, AssignFromStack_Sex_12);

            field = type.GetField("FightTitleID", flag);
            app.RegisterCLRFieldGetter(field, get_FightTitleID_13);
            app.RegisterCLRFieldSetter(field, set_FightTitleID_13);
            app.RegisterCLRFieldBinding(field, CopyToStack_FightTitleID_13, AssignFromStack_FightTitleID_13);

            // combatForce is the last field registered, so it carries the highest suffix, 14; new
            // fields would continue from 15 to keep the helper names unique.
            field = type.GetField("combatForce", flag);
            app.RegisterCLRFieldGetter(field, get_combatForce_14);
            app.RegisterCLRFieldSetter(field, set_combatForce_14);
            app.RegisterCLRFieldBinding(field, CopyToStack_combatForce_14, AssignFromStack_combatForce_14);


            // An empty type array selects the constructor that takes no parameters; if the type
            // has no such public constructor, GetConstructor returns null.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            // Redirection makes the interpreter call Ctor_0 instead of invoking the constructor
            // through reflection when interpreted code creates this type.
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }



        /// <summary>
        /// The boxed getter: casting o to the bound type throws InvalidCastException if the
        /// interpreter passes an instance of any other type.
        /// </summary>
        static object get_userID_0(ref object o)
        {
            return ((global::AldaRix.SDKManagement.PlatFriendData)o).userID;
        }

        /// <summary>
        /// Pushes the string field onto the interpreter stack at __ret and returns the position
        /// just past the written value, which the interpreter uses as its new top.
        /// </summary>
        static StackObject* CopyToStack_userID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.SDKManagement.PlatFriendData)o).userID;
            // Strings are reference values, so PushObject records them in the managed object list
            // __mStack and refers to them from the slot rather than storing them inline.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Casting v to string accepts null, which clears the field, but throws
        /// InvalidCastException for a non-string value.
        /// </summary>
        static void set_userID_0(ref object o, object v)
        {
            ((global::AldaRix.SDKManagement.PlatFriendData)o).userID = (System.String)v;
        }

        /// <summary>
        /// Reads the value in the slot at ptr_of_this_method and stores it into the field; the
        /// returned pointer is the same slot, so this helper does not move the stack.
        /// </summary>
        static StackObject* AssignFromStack_userID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject turns the slot (and, for reference values, its entry in __mStack) back into
            // an object, and CheckCLRTypes converts it to the CLR string type before the cast.
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.SDKManagement.PlatFriendData)o).userID = value;
            // Returning the unchanged pointer leaves any stack cleanup to the caller.
            return ptr_of_this_method;
        }

        static object get_userName_1(ref object o)
        {
            return ((global::AldaRix.SDKManagement.PlatFriendData)o).userName;
        }

        static StackObject* CopyToStack_userName_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.SDKManagement.PlatFriendData)o).userName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_userName_1(ref object o, object v)
        {
            ((global::AldaRix.SDKManagement.PlatFriendData)o).userName = (System.String)v;
        }

        static StackObject* AssignFromStack_userName_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.SDKManagement.PlatFriendData)o).userName = value;
            return ptr_of_this_method;
        }

        static object get_gender_2(ref object o)
        {
            return ((global::AldaRix.SDKManagement.PlatFriendData)o).gender;
        }

        /// <summary>
        /// Writes the int field straight into the slot at __ret without touching __mStack, because
        /// an int fits in the slot's Value.
        /// </summary>
        static StackObject* CopyToStack_gender_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.SDKManagement.PlatFriendData)o).gender;

            // Marking the slot as Integer tells the interpreter how to read Value; without it the
            // slot would keep whatever type tag it had before.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // One slot was used, so the new top is one past __ret; for example, __ret at slot 10
            // returns slot 11.
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing with (System.Int32) requires v to be a boxed int exactly; a boxed long or short
        /// throws InvalidCastException even when the number would fit.
        /// </summary>
        static void set_gender_2(ref object o, object v)
        {
            ((global::AldaRix.SDKManagement.PlatFriendData)o).gender = (System.Int32)v;
        }

        /// <summary>
        /// Reads an int field value straight from the slot; no type check is made, so the slot's
        /// Value is taken as the int whatever type tag it carries.
        /// </summary>
        static StackObject* AssignFromStack_gender_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value is read as-is, so the stored int is the slot's raw Value with no conversion
            // step, unlike the string path above.
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::AldaRix.SDKManagement.PlatFriendData)o).gender = value;
            // The stack pointer is returned unchanged, as in the string version.
            return ptr_of_this_method;
        }

        static object get_picture_url_3(ref object o)
        {
            return ((global::AldaRix.SDKManagement.PlatFriendData)o).picture_url;
        }

        static StackObject* CopyToStack_picture_url_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.SDKManagement.PlatFriendData)o).picture_url;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_picture_url_3(ref object o, object v)
        {
            ((global::AldaRix.SDKManagement.PlatFriendData)o).picture_url = (System.String)v;
        }

        static StackObject* AssignFromStack_picture_url_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.SDKManagement.PlatFriendData)o).picture_url = value;
            return ptr_of_this_method;
        }

        static object get_provice_4(ref object o)
        {
            return ((global::AldaRix.SDKManagement.PlatFriendData)o).provice;
        }

        static StackObject* CopyToStack_provice_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.SDKManagement.PlatFriendData)o).provice;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_provice_4(ref object o, object v)
        {
            ((global::AldaRix.SDKManagement.PlatFriendData)o).provice = (System.String)v;
        }

        static StackObject* AssignFromStack_provice_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.SDKManagement.PlatFriendData)o).provice = value;
            return ptr_of_this_method;
        }

        static object get_city_5(ref object o)
        {
            return ((global::AldaRix.SDKManagement.PlatFriendData)o).city;
        }

        static StackObject* CopyToStack_city_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.SDKManagement.PlatFriendData)o).city;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_city_5(ref object o, object v)
        {
            ((global::AldaRix.SDKManagement.PlatFriendData)o).city = (System.String)v;
        }

        static StackObject* AssignFromStack_city_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.SDKManagement.PlatFriendData)o).city = value;
            return ptr_of_this_method;
        }

        static object get_language_6(ref object o)
        {
            return ((global::AldaRix.SDKManagement.PlatFriendData)o).language;
        }

        static StackObject* CopyToStack_language_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.SDKManagement.PlatFriendData)o).language;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_language_6(ref object o, object v)
        {
            ((global::AldaRix.SDKManagement.PlatFriendData)o).language = (System.String)v;
        }

        static StackObject* AssignFromStack_language_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.SDKManagement.PlatFriendData)o).language = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The boxed getter returns the long field boxed as object; its stack helpers are defined
        /// near the end of the class.
        /// </summary>
        static object get_zoneID_7(ref object o)
        {
            return ((global::AldaRix.SDKManagement.PlatFriendData)o).zoneID;
        }

        /// <summary>
        /// The value must be a boxed long exactly; a boxed int holding 5 throws
        /// InvalidCastException here rather than widening to 5L.
        /// </summary>
        static void set_zoneID_7(ref object o, object v)
        {
            ((global::AldaRix.SDKManagement.PlatFriendData)o).zoneID = (System.Int64)v;
        }

        static object get_roleID_8(ref object o)
        {
            return ((global::AldaRix.SDKManagement.PlatFriendData)o).roleID;
        }

        static void set_roleID_8(ref object o, object v)
        {
            ((global::AldaRix.SDKManagement.PlatFriendData)o).roleID = (System.Int64)v;
        }

        static object get_roleName_9(ref object o)
        {
            return ((global::AldaRix.SDKManagement.PlatFriendData)o).roleName;
        }

        /// <summary>
        /// Same pattern as the other string fields: the value is pushed through the managed object
        /// list.
        /// </summary>
        static StackObject* CopyToStack_roleName_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.SDKManagement.PlatFriendData)o).roleName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_roleName_9(ref object o, object v)
        {
            ((global::AldaRix.SDKManagement.PlatFriendData)o).roleName = (System.String)v;
        }

        static StackObject* AssignFromStack_roleName_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.SDKManagement.PlatFriendData)o).roleName = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// level follows the int pattern; its stack helpers tag the slot as Integer and store the
        /// raw value.
        /// </summary>
        static object get_level_10(ref object o)
        {
            return ((global::AldaRix.SDKManagement.PlatFriendData)o).level;
        }

        /// <summary>
        /// The int is written directly into the slot and the pointer advances by exactly one slot.
        /// </summary>
        static StackObject* CopyToStack_level_10(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.SDKManagement.PlatFriendData)o).level;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_level_10(ref object o, object v)
        {
            ((global::AldaRix.SDKManagement.PlatFriendData)o).level = (System.Int32)v;
        }

        /// <summary>
        /// Reads the raw slot Value as the new level, with no type conversion and no stack
        /// movement.
        /// </summary>
        static StackObject* AssignFromStack_level_10(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::AldaRix.SDKManagement.PlatFriendData)o).level = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// SchoolID uses the same int helpers as gender and level, differing only in which field is
        /// read or written.
        /// </summary>
        static object get_SchoolID_11(ref object o)
        {
            return ((global::AldaRix.SDKManagement.PlatFriendData)o).SchoolID;
        }

        static StackObject* CopyToStack_SchoolID_11(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.SDKManagement.PlatFriendData)o).SchoolID;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_SchoolID_11(ref object o, object v)
        {
            ((global::AldaRix.SDKManagement.PlatFriendData)o).SchoolID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_SchoolID_11(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::AldaRix.SDKManagement.PlatFriendData)o).SchoolID = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Sex is a separate int field from gender; each has its own registration and helpers, so
        /// writing one does not change the other.
        /// </summary>
        static object get_Sex_12(ref object o)
        {
            return ((global::AldaRix.SDKManagement.PlatFriendData)o).Sex;
        }

        static StackObject* CopyToStack_Sex_12(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.SDKManagement.PlatFriendData)o).Sex;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Sex_12(ref object o, object v)
        {
            ((global::AldaRix.SDKManagement.PlatFriendData)o).Sex = (System.Int32)v;
        }

        static StackObject* AssignFromStack_Sex_12(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::AldaRix.SDKManagement.PlatFriendData)o).Sex = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// FightTitleID is another int field handled by the direct-slot pattern.
        /// </summary>
        static object get_FightTitleID_13(ref object o)
        {
            return ((global::AldaRix.SDKManagement.PlatFriendData)o).FightTitleID;
        }

        static StackObject* CopyToStack_FightTitleID_13(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.SDKManagement.PlatFriendData)o).FightTitleID;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_FightTitleID_13(ref object o, object v)
        {
            ((global::AldaRix.SDKManagement.PlatFriendData)o).FightTitleID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_FightTitleID_13(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::AldaRix.SDKManagement.PlatFriendData)o).FightTitleID = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// combatForce is returned boxed as a long, like zoneID and roleID.
        /// </summary>
        static object get_combatForce_14(ref object o)
        {
            return ((global::AldaRix.SDKManagement.PlatFriendData)o).combatForce;
        }

        /// <summary>
        /// As with the other long setters, v must be a boxed long; any other boxed numeric type
        /// fails the unboxing cast.
        /// </summary>
        static void set_combatForce_14(ref object o, object v)
        {
            ((global::AldaRix.SDKManagement.PlatFriendData)o).combatForce = (System.Int64)v;
        }


        /// <summary>
        /// Replaces the parameterless constructor when interpreted code creates this type: it
        /// builds the instance on the host side and pushes the result.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The constructor takes no arguments, so nothing is popped; subtracting 0 leaves __ret
            // at __esp and the new object lands where the arguments would have started.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            // A fresh instance is created on each call; its fields hold whatever the type's own
            // constructor and initialisers give them.
            var result_of_this_method = new global::AldaRix.SDKManagement.PlatFriendData();

            // The new object is pushed as a reference value, and the returned pointer, one past
            // it, becomes the interpreter's new top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }




        /// <summary>
        /// Pushes zoneID as a boxed long through PushObject, unlike the int fields, whose helpers
        /// write the slot directly.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_zoneID_7(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.SDKManagement.PlatFriendData)o).zoneID;
            // Passing the long as object boxes it; PushObject then decides how the value is placed
            // in the slot and the managed list.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stores the long from the slot into zoneID, converting through CheckCLRTypes so a slot
        /// that does not hold a long is converted or rejected before the cast.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_zoneID_7(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The result of CheckCLRTypes is unboxed with (long), so it must come back as a boxed
            // long; anything else throws InvalidCastException.
            long @zoneID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.SDKManagement.PlatFriendData)o).zoneID = @zoneID;
            // As in the other assign helpers, the slot pointer is returned unchanged.
            return ptr_of_this_method;
        }

        /// <summary>
        /// roleID uses the same boxed-long push as zoneID.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_roleID_8(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.SDKManagement.PlatFriendData)o).roleID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Converts the slot back to a long through ToObject and CheckCLRTypes, then writes it to
        /// roleID; the stack pointer does not move.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_roleID_8(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @roleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.SDKManagement.PlatFriendData)o).roleID = @roleID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// combatForce is pushed as a boxed long through PushObject, like the other long fields.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_combatForce_14(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.SDKManagement.PlatFriendData)o).combatForce;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Final long assign helper, matching the zoneID and roleID versions; only the target field
        /// differs.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_combatForce_14(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The conversion chain is ToObject, then CheckCLRTypes against long, then an unboxing
            // cast, so the value written is always a long taken from the slot.
            long @combatForce = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.SDKManagement.PlatFriendData)o).combatForce = @combatForce;
            return ptr_of_this_method;
        }
    }
}
