/*
 * Exposes the public fields errorCode (an int) and exteriorRideActiveData (a list of
 * Server.Data.RideItemData) on Server.Data.SCExteriorRideActiveDataRsp to ILRuntime-interpreted
 * code. Register gives the AppDomain two kinds of access for each field: a boxed getter and
 * setter, and a stack pair that moves the value straight between the field and an interpreter
 * StackObject slot. The int travels as a raw Integer slot, while the list travels as a reference
 * held in the managed stack list.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_SCExteriorRideActiveDataRsp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits GetField to public fields declared on the response type itself,
            // so a field inherited from a base class would not be found by these lookups.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCExteriorRideActiveDataRsp);

            // Each field is registered three times against the same FieldInfo: once for a boxed
            // getter, once for a boxed setter, and once for the copy and assign stack pair.
            field = type.GetField("errorCode", flag);
            app.RegisterCLRFieldGetter(field, get_errorCode_0);
            app.RegisterCLRFieldSetter(field, set_errorCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_errorCode_0, AssignFromStack_errorCode_0);
            field = type.GetField("exteriorRideActiveData", flag);
            app.RegisterCLRFieldGetter(field, get_exteriorRideActiveData_1);
            app.RegisterCLRFieldSetter(field, set_exteriorRideActiveData_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_exteriorRideActiveData_1, AssignFromStack_exteriorRideActiveData_1);


        }



        static object get_errorCode_0(ref object o)
        {
            return ((global::Server.Data.SCExteriorRideActiveDataRsp)o).errorCode;
        }
        static StackObject* CopyToStack_errorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // The int is written into the slot together with its Integer tag, and the pointer one
            // slot further on is returned as the next free position.
            int result_of_this_method = ((global::Server.Data.SCExteriorRideActiveDataRsp)o).errorCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_errorCode_0(ref object o, object v)
        {
            ((global::Server.Data.SCExteriorRideActiveDataRsp)o).errorCode = (int)v;
        }
        static StackObject* AssignFromStack_errorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value already holds the int, so no boxing and no managed-stack lookup is needed, and
            // the pointer is handed back unmoved.
            int @value = ptr_of_this_method->Value;

            ((global::Server.Data.SCExteriorRideActiveDataRsp)o).errorCode = value;
            return ptr_of_this_method;
        }

        static object get_exteriorRideActiveData_1(ref object o)
        {
            return ((global::Server.Data.SCExteriorRideActiveDataRsp)o).exteriorRideActiveData;
        }
        static StackObject* CopyToStack_exteriorRideActiveData_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            global::System.Collections.Generic.List<global::Server.Data.RideItemData> result_of_this_method = ((global::Server.Data.SCExteriorRideActiveDataRsp)o).exteriorRideActiveData;
            // A list reference cannot be stored in an unmanaged StackObject, so PushObject keeps
            // it in __mStack and returns the pointer to the next free slot.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_exteriorRideActiveData_1(ref object o, object v)
        {
            ((global::Server.Data.SCExteriorRideActiveDataRsp)o).exteriorRideActiveData = (global::System.Collections.Generic.List<global::Server.Data.RideItemData>)v;
        }
        static StackObject* AssignFromStack_exteriorRideActiveData_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject rebuilds the object from the slot, and CheckCLRTypes then adjusts it toward
            // the list type before the cast; a null stays null, while an object of any other type
            // makes the cast throw InvalidCastException.
            global::System.Collections.Generic.List<global::Server.Data.RideItemData> @value = (global::System.Collections.Generic.List<global::Server.Data.RideItemData>)typeof(global::System.Collections.Generic.List<global::Server.Data.RideItemData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::Server.Data.SCExteriorRideActiveDataRsp)o).exteriorRideActiveData = @value;
            return ptr_of_this_method;
        }


    }
}
