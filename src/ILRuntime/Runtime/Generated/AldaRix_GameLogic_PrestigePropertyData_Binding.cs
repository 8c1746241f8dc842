/*
 * Lets ILRuntime-interpreted code read and write the two string fields of PrestigePropertyData,
 * propertyName and propertyValue. Register gives each field a boxed getter and setter, plus
 * CopyToStack and AssignFromStack functions that move the value directly between the field and an
 * interpreter stack slot. Both fields go through the same steps and differ only in which field
 * they touch. No constructor is redirected here, so Register sets up field access only.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    class AldaRix_GameLogic_PrestigePropertyData_Binding
    {
        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits GetField to fields declared on PrestigePropertyData itself, so
            // inherited fields are not found here.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.PrestigePropertyData);

            field = type.GetField("propertyName", flag);
            app.RegisterCLRFieldGetter(field, get_propertyName_0);
            app.RegisterCLRFieldSetter(field, set_propertyName_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_propertyName_0, AssignFromStack_propertyName_0);

            field = type.GetField("propertyValue", flag);
            app.RegisterCLRFieldGetter(field, get_propertyValue_1);
            app.RegisterCLRFieldSetter(field, set_propertyValue_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_propertyValue_1, AssignFromStack_propertyValue_1);

        }


        static object get_propertyName_0(ref object o)
        {
            return ((AldaRix.GameLogic.PrestigePropertyData)o).propertyName;
        }

        /// <summary>
        /// The string reference is pushed without an adaptor check, because String is sealed and so
        /// can never be a CrossBindingAdaptorType.
        /// </summary>
        static unsafe StackObject* CopyToStack_propertyName_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.PrestigePropertyData)o).propertyName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        static void set_propertyName_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.PrestigePropertyData)o).propertyName = (System.String)v;
        }

        static unsafe StackObject* AssignFromStack_propertyName_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            
                        // The slot is turned into an object and checked against String with
                        // CheckCLRTypes before the cast and the store into propertyName.
                        var result_of_this_method = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __intp.AppDomain, __mStack));

            ((AldaRix.GameLogic.PrestigePropertyData)o).propertyName = result_of_this_method;
            // The same pointer is returned, so the stack position is left where it was.
            return ptr_of_this_method;
        }

        static object get_propertyValue_1(ref object o)
        {
            return ((AldaRix.GameLogic.PrestigePropertyData)o).propertyValue;
        }

        /// <summary>
        /// This follows the propertyName read: the string is pushed as a reference with no
        /// conversion.
        /// </summary>
        static unsafe StackObject* CopyToStack_propertyValue_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.PrestigePropertyData)o).propertyValue;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        static void set_propertyValue_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.PrestigePropertyData)o).propertyValue = (System.String)v;
        }

        static unsafe StackObject* AssignFromStack_propertyValue_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            
                        // This mirrors the propertyName write: the slot is converted, checked
                        // against String, and then stored in propertyValue.
                        var result_of_this_method = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __intp.AppDomain, __mStack));

            ((AldaRix.GameLogic.PrestigePropertyData)o).propertyValue = result_of_this_method;
            return ptr_of_this_method;
        }


    }
}
