/*
 * Exposes the seven public fields of AldaRix.GameLogic.ZongLanItemData to ILRuntime-interpreted
 * code through direct accessors instead of reflection. Register looks each field up and gives the
 * AppDomain four hooks for it. The getter and setter move boxed objects. CopyToStack writes the
 * field onto the interpreter stack, and AssignFromStack reads a stack slot into the field.
 * Reference-typed fields (the two VO objects, the list, the two strings and campData) go through
 * PushObject and StackObject.ToObject, while the bool isSelected is packed inline into an Integer
 * slot. No methods are redirected, and nothing is stored between calls.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds only static hooks; each takes the target instance as a ref object and casts it to
    /// ZongLanItemData, so a wrong target type throws InvalidCastException.
    /// </summary>
    unsafe class AldaRix_GameLogic_ZongLanItemData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly together with Public means only public fields declared on
            // ZongLanItemData itself are found.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            // Args is declared but never assigned, because this type registers fields only and no
            // method redirections.
            Type type = typeof(AldaRix.GameLogic.ZongLanItemData);

            // Suffixes 0 to 6 follow this registration order, so each hook name's number ties it
            // to one field: prestigeVO 0, propertyDataList 1, prestigeCampVO 2, infoUpText 3,
            // infoDownText 4, campData 5, isSelected 6.
            field = type.GetField("prestigeVO", flag);
            app.RegisterCLRFieldGetter(field, get_prestigeVO_0);
            app.RegisterCLRFieldSetter(field, set_prestigeVO_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_prestigeVO_0, AssignFromStack_prestigeVO_0);

            field = type.GetField("propertyDataList", flag);
            app.RegisterCLRFieldGetter(field, get_propertyDataList_1);
            app.RegisterCLRFieldSetter(field, set_propertyDataList_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_propertyDataList_1, AssignFromStack_propertyDataList_1);

            field = type.GetField("prestigeCampVO", flag);
            app.RegisterCLRFieldGetter(field, get_prestigeCampVO_2);
            app.RegisterCLRFieldSetter(field, set_prestigeCampVO_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_prestigeCampVO_2, AssignFromStack_prestigeCampVO_2);

            field = type.GetField("infoUpText", flag);
            app.RegisterCLRFieldGetter(field, get_infoUpText_3);
            app.RegisterCLRFieldSetter(field, set_infoUpText_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_infoUpText_3, AssignFromStack_infoUpText_3);

            field = type.GetField("infoDownText", flag);
            app.RegisterCLRFieldGetter(field, get_infoDownText_4);
            app.RegisterCLRFieldSetter(field, set_infoDownText_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_infoDownText_4, AssignFromStack_infoDownText_4);

            field = type.GetField("campData", flag);
            app.RegisterCLRFieldGetter(field, get_campData_5);
            app.RegisterCLRFieldSetter(field, set_campData_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_campData_5, AssignFromStack_campData_5);

            field = type.GetField("isSelected", flag);
            app.RegisterCLRFieldGetter(field, get_isSelected_6);
            app.RegisterCLRFieldSetter(field, set_isSelected_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_isSelected_6, AssignFromStack_isSelected_6);


        }



        static object get_prestigeVO_0(ref object o)
        {
            return ((AldaRix.GameLogic.ZongLanItemData)o).prestigeVO;
        }

        /// <summary>
        /// Object references are not stored inline in a slot; PushObject places the reference at
        /// __ret and returns the pointer one past it.
        /// </summary>
        static StackObject* CopyToStack_prestigeVO_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ZongLanItemData)o).prestigeVO;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v passes the reference cast and clears the field; an object of another type
        /// throws InvalidCastException.
        /// </summary>
        static void set_prestigeVO_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.ZongLanItemData)o).prestigeVO = (AldaRix.GameLogic.PrestigeVO)v;
        }

        /// <summary>
        /// Converts the slot's object with StackObject.ToObject, passes it through CheckCLRTypes
        /// for PrestigeVO and then casts it. The slot pointer is returned as given, neither freed
        /// nor advanced.
        /// </summary>
        static StackObject* AssignFromStack_prestigeVO_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            AldaRix.GameLogic.PrestigeVO @prestigeVO = (AldaRix.GameLogic.PrestigeVO)typeof(AldaRix.GameLogic.PrestigeVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.ZongLanItemData)o).prestigeVO = prestigeVO;
            return ptr_of_this_method;
        }

        static object get_propertyDataList_1(ref object o)
        {
            return ((AldaRix.GameLogic.ZongLanItemData)o).propertyDataList;
        }

        static StackObject* CopyToStack_propertyDataList_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ZongLanItemData)o).propertyDataList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Takes the whole list reference, so the field then shares the list object it was given.
        /// </summary>
        static void set_propertyDataList_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.ZongLanItemData)o).propertyDataList = (System.Collections.Generic.List<AldaRix.GameLogic.PrestigePropertyData>)v;
        }

        static StackObject* AssignFromStack_propertyDataList_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The type argument given to CheckCLRTypes matches the cast target, so both expect the
            // same List<PrestigePropertyData>.
            System.Collections.Generic.List<AldaRix.GameLogic.PrestigePropertyData> @propertyDataList = (System.Collections.Generic.List<AldaRix.GameLogic.PrestigePropertyData>)typeof(System.Collections.Generic.List<AldaRix.GameLogic.PrestigePropertyData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.ZongLanItemData)o).propertyDataList = propertyDataList;
            return ptr_of_this_method;
        }

        static object get_prestigeCampVO_2(ref object o)
        {
            return ((AldaRix.GameLogic.ZongLanItemData)o).prestigeCampVO;
        }

        static StackObject* CopyToStack_prestigeCampVO_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ZongLanItemData)o).prestigeCampVO;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_prestigeCampVO_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.ZongLanItemData)o).prestigeCampVO = (AldaRix.GameLogic.PrestigeCampVO)v;
        }

        static StackObject* AssignFromStack_prestigeCampVO_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            AldaRix.GameLogic.PrestigeCampVO @prestigeCampVO = (AldaRix.GameLogic.PrestigeCampVO)typeof(AldaRix.GameLogic.PrestigeCampVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.ZongLanItemData)o).prestigeCampVO = prestigeCampVO;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Strings are reference types here, so they use the same PushObject and ToObject path as
        /// the VO fields.
        /// </summary>
        static object get_infoUpText_3(ref object o)
        {
            return ((AldaRix.GameLogic.ZongLanItemData)o).infoUpText;
        }

        static StackObject* CopyToStack_infoUpText_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ZongLanItemData)o).infoUpText;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_infoUpText_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.ZongLanItemData)o).infoUpText = (System.String)v;
        }

        static StackObject* AssignFromStack_infoUpText_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // A null string on the stack comes through the cast as null and is stored as null.
            System.String @infoUpText = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.ZongLanItemData)o).infoUpText = infoUpText;
            return ptr_of_this_method;
        }

        static object get_infoDownText_4(ref object o)
        {
            return ((AldaRix.GameLogic.ZongLanItemData)o).infoDownText;
        }

        static StackObject* CopyToStack_infoDownText_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ZongLanItemData)o).infoDownText;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_infoDownText_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.ZongLanItemData)o).infoDownText = (System.String)v;
        }

        static StackObject* AssignFromStack_infoDownText_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @infoDownText = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.ZongLanItemData)o).infoDownText = infoDownText;
            return ptr_of_this_method;
        }

        /// <summary>
        /// CampData follows the same reference path as the other object fields.
        /// </summary>
        static object get_campData_5(ref object o)
        {
            return ((AldaRix.GameLogic.ZongLanItemData)o).campData;
        }

        static StackObject* CopyToStack_campData_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ZongLanItemData)o).campData;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_campData_5(ref object o, object v)
        {
            ((AldaRix.GameLogic.ZongLanItemData)o).campData = (AldaRix.GameLogic.CampData)v;
        }

        static StackObject* AssignFromStack_campData_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            AldaRix.GameLogic.CampData @campData = (AldaRix.GameLogic.CampData)typeof(AldaRix.GameLogic.CampData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.ZongLanItemData)o).campData = campData;
            return ptr_of_this_method;
        }

        static object get_isSelected_6(ref object o)
        {
            return ((AldaRix.GameLogic.ZongLanItemData)o).isSelected;
        }

        /// <summary>
        /// Booleans are stored inline as Integer slots rather than as objects.
        /// </summary>
        static StackObject* CopyToStack_isSelected_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ZongLanItemData)o).isSelected;
            __ret->ObjectType = ObjectTypes.Integer;
            // Maps true to 1 and false to 0. For example, isSelected true leaves the slot as
            // Integer with Value 1, and __ret+1 is returned as the next free slot.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing needs a boxed Boolean: a null v throws NullReferenceException and a boxed value
        /// of another type throws InvalidCastException.
        /// </summary>
        static void set_isSelected_6(ref object o, object v)
        {
            ((AldaRix.GameLogic.ZongLanItemData)o).isSelected = (System.Boolean)v;
        }

        /// <summary>
        /// Reads the flag straight from the slot's inline Value without converting it to an object
        /// first.
        /// </summary>
        static StackObject* AssignFromStack_isSelected_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a Value of exactly 1 reads as true; 0 and every other number read as false,
            // matching the 1/0 encoding that CopyToStack_isSelected_6 writes.
            System.Boolean @isSelected = ptr_of_this_method->Value == 1;

            ((AldaRix.GameLogic.ZongLanItemData)o).isSelected = isSelected;
            // Like the other AssignFromStack hooks, the pointer is handed back as it came, without
            // advancing or freeing the slot.
            return ptr_of_this_method;
        }



    }
}
