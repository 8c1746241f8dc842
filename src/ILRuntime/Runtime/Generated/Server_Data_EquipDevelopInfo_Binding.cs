/*
 * Lets ILRuntime-interpreted code read and write eight public fields of
 * Server.Data.EquipDevelopInfo through direct delegates instead of reflection. Register looks up
 * each field and gives the app domain four delegates for it. Two of them are a boxed getter and
 * setter that take and return object. The other two are a CopyToStack/AssignFromStack pair that
 * moves the value straight between the field and an interpreter stack slot. The three int fields
 * are written into the slot itself as ObjectTypes.Integer, while the list, dictionary and string
 * fields go through PushObject and the managed object list __mStack. The delegates apply only
 * after Register has run on that app domain.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Collections;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Stack;
using Server.Data;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds no state: every member is static and works only on the object passed in, so one set of
    /// delegates serves every EquipDevelopInfo instance.
    /// </summary>
    unsafe class Server_Data_EquipDevelopInfo_Binding
    {
        /// <summary>
        /// The flags combine DeclaredOnly with Public, Instance and Static, so GetField finds only
        /// public fields declared on EquipDevelopInfo itself. An inherited or non-public field of
        /// the same name would not match.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.EquipDevelopInfo);
            // The single field variable is reused for every lookup, so each group of three
            // registration calls must come directly after its own GetField and before the next one
            // overwrites it.
            field = type.GetField("notEffectProps", flag);
            app.RegisterCLRFieldGetter(field, get_notEffectProps_0);
            app.RegisterCLRFieldSetter(field, set_notEffectProps_0);
            // RegisterCLRFieldBinding pairs the two stack delegates for this field; the getter and
            // setter registered just above are the object-based path for the same field.
            app.RegisterCLRFieldBinding(field, CopyToStack_notEffectProps_0, AssignFromStack_notEffectProps_0);
            field = type.GetField("lockStates", flag);
            app.RegisterCLRFieldGetter(field, get_lockStates_1);
            app.RegisterCLRFieldSetter(field, set_lockStates_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_lockStates_1, AssignFromStack_lockStates_1);
            field = type.GetField("effectProps", flag);
            app.RegisterCLRFieldGetter(field, get_effectProps_2);
            app.RegisterCLRFieldSetter(field, set_effectProps_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_effectProps_2, AssignFromStack_effectProps_2);
            field = type.GetField("forgeLevel", flag);
            app.RegisterCLRFieldGetter(field, get_forgeLevel_3);
            app.RegisterCLRFieldSetter(field, set_forgeLevel_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_forgeLevel_3, AssignFromStack_forgeLevel_3);
            field = type.GetField("equipGridIdx", flag);
            app.RegisterCLRFieldGetter(field, get_equipGridIdx_4);
            app.RegisterCLRFieldSetter(field, set_equipGridIdx_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_equipGridIdx_4, AssignFromStack_equipGridIdx_4);
            field = type.GetField("jewelList", flag);
            app.RegisterCLRFieldGetter(field, get_jewelList_5);
            app.RegisterCLRFieldSetter(field, set_jewelList_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_jewelList_5, AssignFromStack_jewelList_5);
            field = type.GetField("zhuiJiaProps", flag);
            app.RegisterCLRFieldGetter(field, get_zhuiJiaProps_6);
            app.RegisterCLRFieldSetter(field, set_zhuiJiaProps_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_zhuiJiaProps_6, AssignFromStack_zhuiJiaProps_6);
            field = type.GetField("zhuijiaLevel", flag);
            app.RegisterCLRFieldGetter(field, get_zhuijiaLevel_7);
            app.RegisterCLRFieldSetter(field, set_zhuijiaLevel_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_zhuijiaLevel_7, AssignFromStack_zhuijiaLevel_7);


        }



        /// <summary>
        /// Boxed read of the field as object; o must hold an EquipDevelopInfo or the cast throws
        /// InvalidCastException.
        /// </summary>
        static object get_notEffectProps_0(ref object o)
        {
            return ((Server.Data.EquipDevelopInfo)o).notEffectProps;
        }

        /// <summary>
        /// The list is a reference, so it cannot live in the slot itself. PushObject records it
        /// through __mStack and returns the pointer just past the slot it filled, which becomes the
        /// caller's new stack top.
        /// </summary>
        static StackObject* CopyToStack_notEffectProps_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.EquipDevelopInfo)o).notEffectProps;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v stores null in the field; a non-null v of any type other than
        /// List&lt;ExtPropData&gt; makes the cast throw before the field is changed.
        /// </summary>
        static void set_notEffectProps_0(ref object o, object v)
        {
            ((Server.Data.EquipDevelopInfo)o).notEffectProps = (System.Collections.Generic.List<Server.Data.ExtPropData>)v;
        }

        /// <summary>
        /// StackObject.ToObject needs the domain and __mStack to turn the slot at
        /// ptr_of_this_method back into an object. CheckCLRTypes then fits it to the field's CLR
        /// type before the cast and store. The same pointer is returned, so this method does not
        /// move the stack position itself.
        /// </summary>
        static StackObject* AssignFromStack_notEffectProps_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<Server.Data.ExtPropData> @notEffectProps = (System.Collections.Generic.List<Server.Data.ExtPropData>)typeof(System.Collections.Generic.List<Server.Data.ExtPropData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.EquipDevelopInfo)o).notEffectProps = notEffectProps;
            return ptr_of_this_method;
        }

        static object get_lockStates_1(ref object o)
        {
            return ((Server.Data.EquipDevelopInfo)o).lockStates;
        }

        static StackObject* CopyToStack_lockStates_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.EquipDevelopInfo)o).lockStates;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_lockStates_1(ref object o, object v)
        {
            ((Server.Data.EquipDevelopInfo)o).lockStates = (System.Collections.Generic.List<System.Int32>)v;
        }

        static StackObject* AssignFromStack_lockStates_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Same path as notEffectProps with List<int> as the target type. The list travels as
            // one reference, so its int elements need no slot handling here.
            System.Collections.Generic.List<System.Int32> @lockStates = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.EquipDevelopInfo)o).lockStates = @lockStates;
            return ptr_of_this_method;
        }

        static object get_effectProps_2(ref object o)
        {
            return ((Server.Data.EquipDevelopInfo)o).effectProps;
        }

        static StackObject* CopyToStack_effectProps_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.EquipDevelopInfo)o).effectProps;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_effectProps_2(ref object o, object v)
        {
            ((Server.Data.EquipDevelopInfo)o).effectProps = (System.Collections.Generic.List<Server.Data.ExtPropData>)v;
        }

        static StackObject* AssignFromStack_effectProps_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<Server.Data.ExtPropData> @effectProps = (System.Collections.Generic.List<Server.Data.ExtPropData>)typeof(System.Collections.Generic.List<Server.Data.ExtPropData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.EquipDevelopInfo)o).effectProps = @effectProps;
            return ptr_of_this_method;
        }

        static object get_forgeLevel_3(ref object o)
        {
            return ((Server.Data.EquipDevelopInfo)o).forgeLevel;
        }

        /// <summary>
        /// Integer fields skip __mStack: the slot is tagged ObjectTypes.Integer and the number is
        /// written into its Value, then __ret + 1 is returned as the next free slot. For example, a
        /// forgeLevel of 12 leaves the slot as (Integer, 12), and the caller continues one slot
        /// higher.
        /// </summary>
        static StackObject* CopyToStack_forgeLevel_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.EquipDevelopInfo)o).forgeLevel;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast needs v to be a boxed int exactly; a boxed long or short throws
        /// InvalidCastException, even when it holds a small number such as 3.
        /// </summary>
        static void set_forgeLevel_3(ref object o, object v)
        {
            ((Server.Data.EquipDevelopInfo)o).forgeLevel = (System.Int32)v;
        }

        static StackObject* AssignFromStack_forgeLevel_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The int is taken straight from the slot's Value, and nothing here checks that the
            // slot's ObjectType is Integer, so the caller must leave an int-sized value there.
            System.Int32 @forgeLevel = (Int32)ptr_of_this_method->Value;
            ((Server.Data.EquipDevelopInfo)o).forgeLevel = @forgeLevel;
            return ptr_of_this_method;
        }

        static object get_equipGridIdx_4(ref object o)
        {
            return ((Server.Data.EquipDevelopInfo)o).equipGridIdx;
        }

        static StackObject* CopyToStack_equipGridIdx_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.EquipDevelopInfo)o).equipGridIdx;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_equipGridIdx_4(ref object o, object v)
        {
            ((Server.Data.EquipDevelopInfo)o).equipGridIdx = (System.Int32)v;
        }

        /// <summary>
        /// Same integer path as forgeLevel; a negative or out-of-range index in the slot is stored
        /// as it stands, since nothing here checks the range.
        /// </summary>
        static StackObject* AssignFromStack_equipGridIdx_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @equipGridIdx = (Int32)ptr_of_this_method->Value;
            ((Server.Data.EquipDevelopInfo)o).equipGridIdx = @equipGridIdx;
            return ptr_of_this_method;
        }

        static object get_jewelList_5(ref object o)
        {
            return ((Server.Data.EquipDevelopInfo)o).jewelList;
        }

        /// <summary>
        /// jewelList is a string and so a reference type, which is why it is pushed through
        /// PushObject like the list fields rather than written into the slot.
        /// </summary>
        static StackObject* CopyToStack_jewelList_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.EquipDevelopInfo)o).jewelList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v keeps the field null; any non-string object makes the cast throw.
        /// </summary>
        static void set_jewelList_5(ref object o, object v)
        {
            ((Server.Data.EquipDevelopInfo)o).jewelList = (System.String)v;
        }

        static StackObject* AssignFromStack_jewelList_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The string goes through ToObject and CheckCLRTypes like the other reference fields;
            // a null slot value ends up as a null string.
            System.String @jewelList = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.EquipDevelopInfo)o).jewelList = @jewelList;
            return ptr_of_this_method;
        }

        static object get_zhuiJiaProps_6(ref object o)
        {
            return ((Server.Data.EquipDevelopInfo)o).zhuiJiaProps;
        }

        static StackObject* CopyToStack_zhuiJiaProps_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.EquipDevelopInfo)o).zhuiJiaProps;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_zhuiJiaProps_6(ref object o, object v)
        {
            ((Server.Data.EquipDevelopInfo)o).zhuiJiaProps = (System.Collections.Generic.Dictionary<System.Int32, System.Double>)v;
        }

        /// <summary>
        /// The dictionary arrives as one reference through ToObject and CheckCLRTypes, and the cast
        /// to Dictionary&lt;int, double&gt; throws if the resolved object has another type.
        /// </summary>
        static StackObject* AssignFromStack_zhuiJiaProps_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.Dictionary<System.Int32, System.Double> @zhuiJiaProps = (System.Collections.Generic.Dictionary<System.Int32, System.Double>)typeof(System.Collections.Generic.Dictionary<System.Int32, System.Double>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.EquipDevelopInfo)o).zhuiJiaProps = @zhuiJiaProps;
            return ptr_of_this_method;
        }

        static object get_zhuijiaLevel_7(ref object o)
        {
            return ((Server.Data.EquipDevelopInfo)o).zhuijiaLevel;
        }

        static StackObject* CopyToStack_zhuijiaLevel_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Same integer slot write as forgeLevel: tag Integer, store in Value, return the next
            // slot.
            var result_of_this_method = ((Server.Data.EquipDevelopInfo)o).zhuijiaLevel;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_zhuijiaLevel_7(ref object o, object v)
        {
            ((Server.Data.EquipDevelopInfo)o).zhuijiaLevel = (System.Int32)v;
        }

        /// <summary>
        /// Reads the int from Value without a type check, like the other int fields, and returns
        /// the pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_zhuijiaLevel_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @zhuijiaLevel = (Int32)ptr_of_this_method->Value;
            ((Server.Data.EquipDevelopInfo)o).zhuijiaLevel = @zhuijiaLevel;
            return ptr_of_this_method;
        }


    }
}
