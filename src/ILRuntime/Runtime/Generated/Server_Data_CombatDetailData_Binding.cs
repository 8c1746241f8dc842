/*
 * Lets ILRuntime-interpreted code read and write fourteen public fields of
 * Server.Data.CombatDetailData through delegates instead of reflection. Register looks up each
 * field by name and gives the AppDomain two pairs of delegates for it: a getter and setter that
 * exchange values as boxed objects, and a CopyToStack/AssignFromStack pair that moves the value
 * directly between the field and an interpreter stack slot. HotFixBytes is a byte array and
 * travels as an object reference through the managed object list __mStack. The thirteen other
 * fields are int and are copied through a slot's integer payload. Register is the only entry
 * point, because the accessors are private and reachable only through the delegates it hands over.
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

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// The class is marked unsafe because the binding methods take and return raw StackObject
    /// pointers into the interpreter's stack.
    /// </summary>
    unsafe class Server_Data_CombatDetailData_Binding
    {
        /// <summary>
        /// Each block below does the same three steps for one field: look it up, register the boxed
        /// getter and setter, then register the stack-level copy and assign pair. The numeric
        /// suffix keeps each field's delegate names distinct and follows registration order.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly leaves out inherited fields and Public leaves out non-public ones, so
            // GetField returns null for any name that is not a public field declared directly on
            // CombatDetailData. Instance and Static together let either kind match.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            // This variable is reused for every field; each block overwrites it before
            // registering.
            FieldInfo field;
            Type[] args;
            // Every accessor below casts its object argument to this type. An argument that is
            // neither this type nor derived from it raises InvalidCastException, and a null
            // argument raises NullReferenceException on the member access.
            Type type = typeof(global::Server.Data.CombatDetailData);

            // HotFixBytes is the only reference-typed field here, so its stack accessors differ
            // from the int pattern used by all the later fields.
            field = type.GetField("HotFixBytes", flag);
            app.RegisterCLRFieldGetter(field, get_HotFixBytes_0);
            app.RegisterCLRFieldSetter(field, set_HotFixBytes_0);
            // The field binding lets the interpreter write the field into a stack slot, or read it
            // from one, without the boxing that the object-based getter and setter need.
            app.RegisterCLRFieldBinding(field, CopyToStack_HotFixBytes_0, AssignFromStack_HotFixBytes_0);

            // From here on every field is an int, and each registration repeats the same three
            // calls with the next suffix.
            field = type.GetField("TotalCombat", flag);
            app.RegisterCLRFieldGetter(field, get_TotalCombat_1);
            app.RegisterCLRFieldSetter(field, set_TotalCombat_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_TotalCombat_1, AssignFromStack_TotalCombat_1);

            field = type.GetField("Equip", flag);
            app.RegisterCLRFieldGetter(field, get_Equip_2);
            app.RegisterCLRFieldSetter(field, set_Equip_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_Equip_2, AssignFromStack_Equip_2);

            field = type.GetField("Skill", flag);
            app.RegisterCLRFieldGetter(field, get_Skill_3);
            app.RegisterCLRFieldSetter(field, set_Skill_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_Skill_3, AssignFromStack_Skill_3);

            // Field names are passed to GetField exactly as they are spelled on the type; a
            // different spelling makes the lookup fail.
            field = type.GetField("WingZhuLing", flag);
            app.RegisterCLRFieldGetter(field, get_WingZhuLing_4);
            app.RegisterCLRFieldSetter(field, set_WingZhuLing_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_WingZhuLing_4, AssignFromStack_WingZhuLing_4);

            field = type.GetField("Pretige", flag);
            app.RegisterCLRFieldGetter(field, get_Pretige_5);
            app.RegisterCLRFieldSetter(field, set_Pretige_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_Pretige_5, AssignFromStack_Pretige_5);

            field = type.GetField("Fairy", flag);
            app.RegisterCLRFieldGetter(field, get_Fairy_6);
            app.RegisterCLRFieldSetter(field, set_Fairy_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_Fairy_6, AssignFromStack_Fairy_6);

            field = type.GetField("Ride", flag);
            app.RegisterCLRFieldGetter(field, get_Ride_7);
            app.RegisterCLRFieldSetter(field, set_Ride_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_Ride_7, AssignFromStack_Ride_7);

            field = type.GetField("BaseCombat", flag);
            app.RegisterCLRFieldGetter(field, get_BaseCombat_8);
            app.RegisterCLRFieldSetter(field, set_BaseCombat_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_BaseCombat_8, AssignFromStack_BaseCombat_8);

            field = type.GetField("KnowledgeCombat", flag);
            app.RegisterCLRFieldGetter(field, get_KnowledgeCombat_9);
            app.RegisterCLRFieldSetter(field, set_KnowledgeCombat_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_KnowledgeCombat_9, AssignFromStack_KnowledgeCombat_9);

            field = type.GetField("FashionCombat", flag);
            app.RegisterCLRFieldGetter(field, get_FashionCombat_10);
            app.RegisterCLRFieldSetter(field, set_FashionCombat_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_FashionCombat_10, AssignFromStack_FashionCombat_10);

            field = type.GetField("AngelCombat", flag);
            app.RegisterCLRFieldGetter(field, get_AngelCombat_11);
            app.RegisterCLRFieldSetter(field, set_AngelCombat_11);
            app.RegisterCLRFieldBinding(field, CopyToStack_AngelCombat_11, AssignFromStack_AngelCombat_11);

            field = type.GetField("WingJinHuaCombat", flag);
            app.RegisterCLRFieldGetter(field, get_WingJinHuaCombat_12);
            app.RegisterCLRFieldSetter(field, set_WingJinHuaCombat_12);
            app.RegisterCLRFieldBinding(field, CopyToStack_WingJinHuaCombat_12, AssignFromStack_WingJinHuaCombat_12);

            // This is the last registration; suffixes 0 through 13 cover fourteen fields.
            field = type.GetField("MingWen", flag);
            app.RegisterCLRFieldGetter(field, get_MingWen_13);
            app.RegisterCLRFieldSetter(field, set_MingWen_13);
            app.RegisterCLRFieldBinding(field, CopyToStack_MingWen_13, AssignFromStack_MingWen_13);


        }



        /// <summary>
        /// Returns the array reference itself rather than a copy, so changes made through the
        /// result also show up in the field.
        /// </summary>
        static object get_HotFixBytes_0(ref object o)
        {
            return ((global::Server.Data.CombatDetailData)o).HotFixBytes;
        }
        /// <summary>
        /// Places the field's current array into the slot at __ret so the interpreter can use it as
        /// a pushed value.
        /// </summary>
        static StackObject* CopyToStack_HotFixBytes_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CombatDetailData)o).HotFixBytes;
            // An array cannot be stored in the slot's integer Value. PushObject instead keeps the
            // reference in __mStack, ties it to the slot, and returns the slot after the one it
            // filled.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// v must be null or a byte[]. A null v clears the field, and any other type throws
        /// InvalidCastException.
        /// </summary>
        static void set_HotFixBytes_0(ref object o, object v)
        {
            ((global::Server.Data.CombatDetailData)o).HotFixBytes = (System.Byte[])v;
        }
        /// <summary>
        /// Copies the value in the slot at ptr_of_this_method into the field. It returns the same
        /// pointer, so it does not move the stack; that is left to the caller.
        /// </summary>
        static StackObject* AssignFromStack_HotFixBytes_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject turns the slot back into a managed object by way of __mStack, and
            // CheckCLRTypes adapts it to byte[] before the final cast.
            var @HotFixBytes = (System.Byte[])typeof(System.Byte[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.CombatDetailData)o).HotFixBytes = @HotFixBytes;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes the int, so the caller gets a separate object, and changing that object cannot
        /// change the field.
        /// </summary>
        static object get_TotalCombat_1(ref object o)
        {
            return ((global::Server.Data.CombatDetailData)o).TotalCombat;
        }
        /// <summary>
        /// Writes the int straight into the slot, with no boxing and no use of __mStack.
        /// </summary>
        static StackObject* CopyToStack_TotalCombat_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CombatDetailData)o).TotalCombat;
            // Tagging the slot as Integer tells the interpreter to read Value as an int. Without
            // the tag, the slot would keep whatever type it held before.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // An int takes exactly one slot, so the next free slot is __ret + 1. For example, a
            // TotalCombat of 1500 goes into __ret->Value and the interpreter continues at __ret +
            // 1.
            return __ret + 1;
        }
        /// <summary>
        /// Unboxing requires v to be a boxed int. A null v throws NullReferenceException, and a
        /// boxed long or short throws InvalidCastException even when its value would fit.
        /// </summary>
        static void set_TotalCombat_1(ref object o, object v)
        {
            ((global::Server.Data.CombatDetailData)o).TotalCombat = (System.Int32)v;
        }
        static StackObject* AssignFromStack_TotalCombat_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value is read as the slot's raw int, and the ObjectType tag is not checked. The
            // caller must have placed an Integer-compatible value in the slot.
            var @TotalCombat = ptr_of_this_method->Value;
            ((global::Server.Data.CombatDetailData)o).TotalCombat = @TotalCombat;
            // Returns the input pointer unchanged, because the slot is read but not consumed here.
            return ptr_of_this_method;
        }

        /// <summary>
        /// Equip follows the TotalCombat pattern exactly: a boxing getter, an Integer-tagged copy,
        /// an unboxing setter and a raw-Value assign.
        /// </summary>
        static object get_Equip_2(ref object o)
        {
            return ((global::Server.Data.CombatDetailData)o).Equip;
        }
        static StackObject* CopyToStack_Equip_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // The int is read before anything is written, so the slot at __ret can safely be
            // overwritten in the next two steps.
            var result_of_this_method = ((global::Server.Data.CombatDetailData)o).Equip;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// As with every int setter, only a boxed System.Int32 is accepted.
        /// </summary>
        static void set_Equip_2(ref object o, object v)
        {
            ((global::Server.Data.CombatDetailData)o).Equip = (System.Int32)v;
        }
        static StackObject* AssignFromStack_Equip_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The raw Value of the slot becomes the new Equip. For example, a slot holding 42 sets
            // Equip to 42.
            var @Equip = ptr_of_this_method->Value;
            ((global::Server.Data.CombatDetailData)o).Equip = @Equip;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Skill uses the same int field pattern.
        /// </summary>
        static object get_Skill_3(ref object o)
        {
            return ((global::Server.Data.CombatDetailData)o).Skill;
        }
        static StackObject* CopyToStack_Skill_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CombatDetailData)o).Skill;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Advances by exactly one slot, the same step every int copier in this class uses.
            return __ret + 1;
        }
        static void set_Skill_3(ref object o, object v)
        {
            ((global::Server.Data.CombatDetailData)o).Skill = (System.Int32)v;
        }
        static StackObject* AssignFromStack_Skill_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // There is no range check, so any int, including a negative one, is stored as given.
            var @Skill = ptr_of_this_method->Value;
            ((global::Server.Data.CombatDetailData)o).Skill = @Skill;
            return ptr_of_this_method;
        }

        /// <summary>
        /// WingZhuLing is another int field with the same accessor set.
        /// </summary>
        static object get_WingZhuLing_4(ref object o)
        {
            return ((global::Server.Data.CombatDetailData)o).WingZhuLing;
        }
        static StackObject* CopyToStack_WingZhuLing_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CombatDetailData)o).WingZhuLing;
            // The tag and the value are written together, so the slot is always left in a
            // consistent Integer state.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_WingZhuLing_4(ref object o, object v)
        {
            ((global::Server.Data.CombatDetailData)o).WingZhuLing = (System.Int32)v;
        }
        static StackObject* AssignFromStack_WingZhuLing_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The value is taken from ptr_of_this_method directly, not from the slot below it.
            var @WingZhuLing = ptr_of_this_method->Value;
            ((global::Server.Data.CombatDetailData)o).WingZhuLing = @WingZhuLing;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Pretige is an int field handled like the others; the name matches the field on the type.
        /// </summary>
        static object get_Pretige_5(ref object o)
        {
            return ((global::Server.Data.CombatDetailData)o).Pretige;
        }
        static StackObject* CopyToStack_Pretige_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CombatDetailData)o).Pretige;
            // Like every int copier, this leaves __mStack untouched, unlike the HotFixBytes
            // copier.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_Pretige_5(ref object o, object v)
        {
            ((global::Server.Data.CombatDetailData)o).Pretige = (System.Int32)v;
        }
        static StackObject* AssignFromStack_Pretige_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The assignment overwrites the previous Pretige with no comparison against the old
            // value.
            var @Pretige = ptr_of_this_method->Value;
            ((global::Server.Data.CombatDetailData)o).Pretige = @Pretige;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Fairy uses the same int field pattern.
        /// </summary>
        static object get_Fairy_6(ref object o)
        {
            return ((global::Server.Data.CombatDetailData)o).Fairy;
        }
        static StackObject* CopyToStack_Fairy_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CombatDetailData)o).Fairy;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // The returned pointer marks where the interpreter places its next value.
            return __ret + 1;
        }
        static void set_Fairy_6(ref object o, object v)
        {
            ((global::Server.Data.CombatDetailData)o).Fairy = (System.Int32)v;
        }
        static StackObject* AssignFromStack_Fairy_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is read but not cleared, so it still holds the value after assignment.
            var @Fairy = ptr_of_this_method->Value;
            ((global::Server.Data.CombatDetailData)o).Fairy = @Fairy;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Ride uses the same int field pattern.
        /// </summary>
        static object get_Ride_7(ref object o)
        {
            return ((global::Server.Data.CombatDetailData)o).Ride;
        }
        static StackObject* CopyToStack_Ride_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CombatDetailData)o).Ride;
            // The Integer tag is required even when the previous occupant of the slot was also an
            // int, because the slot's prior state is not assumed.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_Ride_7(ref object o, object v)
        {
            ((global::Server.Data.CombatDetailData)o).Ride = (System.Int32)v;
        }
        static StackObject* AssignFromStack_Ride_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The int payload is used as it is, with no conversion from other numeric slot types.
            var @Ride = ptr_of_this_method->Value;
            ((global::Server.Data.CombatDetailData)o).Ride = @Ride;
            return ptr_of_this_method;
        }

        /// <summary>
        /// BaseCombat uses the same int field pattern.
        /// </summary>
        static object get_BaseCombat_8(ref object o)
        {
            return ((global::Server.Data.CombatDetailData)o).BaseCombat;
        }
        static StackObject* CopyToStack_BaseCombat_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CombatDetailData)o).BaseCombat;
            __ret->ObjectType = ObjectTypes.Integer;
            // A BaseCombat of 0 is written the same way as any other value, so a zero field still
            // produces a valid Integer slot.
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_BaseCombat_8(ref object o, object v)
        {
            ((global::Server.Data.CombatDetailData)o).BaseCombat = (System.Int32)v;
        }
        static StackObject* AssignFromStack_BaseCombat_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Whatever int the slot holds replaces BaseCombat.
            var @BaseCombat = ptr_of_this_method->Value;
            ((global::Server.Data.CombatDetailData)o).BaseCombat = @BaseCombat;
            return ptr_of_this_method;
        }

        /// <summary>
        /// KnowledgeCombat uses the same int field pattern.
        /// </summary>
        static object get_KnowledgeCombat_9(ref object o)
        {
            return ((global::Server.Data.CombatDetailData)o).KnowledgeCombat;
        }
        static StackObject* CopyToStack_KnowledgeCombat_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CombatDetailData)o).KnowledgeCombat;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Returns one past the written slot, matching the one-slot size of an int.
            return __ret + 1;
        }
        static void set_KnowledgeCombat_9(ref object o, object v)
        {
            ((global::Server.Data.CombatDetailData)o).KnowledgeCombat = (System.Int32)v;
        }
        static StackObject* AssignFromStack_KnowledgeCombat_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The value comes from the slot's Value field only; any other part of the slot is
            // ignored.
            var @KnowledgeCombat = ptr_of_this_method->Value;
            ((global::Server.Data.CombatDetailData)o).KnowledgeCombat = @KnowledgeCombat;
            return ptr_of_this_method;
        }

        /// <summary>
        /// FashionCombat uses the same int field pattern.
        /// </summary>
        static object get_FashionCombat_10(ref object o)
        {
            return ((global::Server.Data.CombatDetailData)o).FashionCombat;
        }
        static StackObject* CopyToStack_FashionCombat_10(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CombatDetailData)o).FashionCombat;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // The caller receives the advanced pointer and continues from there.
            return __ret + 1;
        }
        static void set_FashionCombat_10(ref object o, object v)
        {
            ((global::Server.Data.CombatDetailData)o).FashionCombat = (System.Int32)v;
        }
        static StackObject* AssignFromStack_FashionCombat_10(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The stored value is whatever int the interpreter last wrote into this slot.
            var @FashionCombat = ptr_of_this_method->Value;
            ((global::Server.Data.CombatDetailData)o).FashionCombat = @FashionCombat;
            return ptr_of_this_method;
        }

        /// <summary>
        /// AngelCombat uses the same int field pattern.
        /// </summary>
        static object get_AngelCombat_11(ref object o)
        {
            return ((global::Server.Data.CombatDetailData)o).AngelCombat;
        }
        static StackObject* CopyToStack_AngelCombat_11(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CombatDetailData)o).AngelCombat;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Writes one Integer slot and moves past it.
            return __ret + 1;
        }
        static void set_AngelCombat_11(ref object o, object v)
        {
            ((global::Server.Data.CombatDetailData)o).AngelCombat = (System.Int32)v;
        }
        static StackObject* AssignFromStack_AngelCombat_11(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The value is stored unchanged, with no clamping.
            var @AngelCombat = ptr_of_this_method->Value;
            ((global::Server.Data.CombatDetailData)o).AngelCombat = @AngelCombat;
            return ptr_of_this_method;
        }

        /// <summary>
        /// WingJinHuaCombat uses the same int field pattern.
        /// </summary>
        static object get_WingJinHuaCombat_12(ref object o)
        {
            return ((global::Server.Data.CombatDetailData)o).WingJinHuaCombat;
        }
        static StackObject* CopyToStack_WingJinHuaCombat_12(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CombatDetailData)o).WingJinHuaCombat;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Returns __ret + 1 for the single int slot it wrote.
            return __ret + 1;
        }
        static void set_WingJinHuaCombat_12(ref object o, object v)
        {
            ((global::Server.Data.CombatDetailData)o).WingJinHuaCombat = (System.Int32)v;
        }
        static StackObject* AssignFromStack_WingJinHuaCombat_12(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's raw int becomes the new field value.
            var @WingJinHuaCombat = ptr_of_this_method->Value;
            ((global::Server.Data.CombatDetailData)o).WingJinHuaCombat = @WingJinHuaCombat;
            return ptr_of_this_method;
        }

        /// <summary>
        /// MingWen is the last bound field and uses the same int pattern.
        /// </summary>
        static object get_MingWen_13(ref object o)
        {
            return ((global::Server.Data.CombatDetailData)o).MingWen;
        }
        static StackObject* CopyToStack_MingWen_13(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CombatDetailData)o).MingWen;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Advances one slot after writing the Integer-tagged value.
            return __ret + 1;
        }
        static void set_MingWen_13(ref object o, object v)
        {
            ((global::Server.Data.CombatDetailData)o).MingWen = (System.Int32)v;
        }
        static StackObject* AssignFromStack_MingWen_13(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The value is taken from the slot as it stands and written straight into MingWen.
            var @MingWen = ptr_of_this_method->Value;
            ((global::Server.Data.CombatDetailData)o).MingWen = @MingWen;
            return ptr_of_this_method;
        }


    }
}
