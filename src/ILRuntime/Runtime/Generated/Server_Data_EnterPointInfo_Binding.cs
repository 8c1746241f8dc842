/*
 * Binds all six public fields of Server.Data.EnterPointInfo for the ILRuntime interpreter: a
 * CopyTeamData reference and five ints. Register fetches each FieldInfo and registers a boxed
 * getter and setter plus a stack copy/assign pair. The numeric suffix on each delegate name
 * follows the order of registration. The ints move as raw Integer slots. The teamData field is
 * pushed and read back through the managed object list, with an extra step that unwraps
 * cross-binding adaptors so that interpreted subclasses of CopyTeamData are seen as their
 * interpreted instances.
 */
#region using

using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

#endregion

namespace ILRuntime.Runtime.Generated
{
    internal class Server_Data_EnterPointInfo_Binding
    {
        public static unsafe void Register(AppDomain app)
        {
            // The flags match public fields declared on EnterPointInfo itself, whether instance or
            // static. Inherited fields are not included.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type type = typeof(Server.Data.EnterPointInfo);

            // Field names are matched case-sensitively. teamData and the birth and boss fields
            // start lower-case, while TeamOrder starts upper-case, and each string has to match as
            // declared.
            field = type.GetField("teamData", flag);
            app.RegisterCLRFieldGetter(field, new CLRFieldGetterDelegate(get_teamData_0));
            app.RegisterCLRFieldSetter(field, new CLRFieldSetterDelegate(set_teamData_0));
            app.RegisterCLRFieldBinding(field, new CLRFieldBindingDelegate(CopyToStack_teamData_0), new CLRFieldBindingDelegate(AssignFromStack_teamData_0));

            field = type.GetField("birthPointX", flag);
            app.RegisterCLRFieldGetter(field, new CLRFieldGetterDelegate(get_birthPointX_1));
            app.RegisterCLRFieldSetter(field, new CLRFieldSetterDelegate(set_birthPointX_1));
            app.RegisterCLRFieldBinding(field, new CLRFieldBindingDelegate(CopyToStack_birthPointX_1), new CLRFieldBindingDelegate(AssignFromStack_birthPointX_1));

            field = type.GetField("birthPointY", flag);
            app.RegisterCLRFieldGetter(field, new CLRFieldGetterDelegate(get_birthPointY_2));
            app.RegisterCLRFieldSetter(field, new CLRFieldSetterDelegate(set_birthPointY_2));
            app.RegisterCLRFieldBinding(field, new CLRFieldBindingDelegate(CopyToStack_birthPointY_2), new CLRFieldBindingDelegate(AssignFromStack_birthPointY_2));

            field = type.GetField("bossPosX", flag);
            app.RegisterCLRFieldGetter(field, new CLRFieldGetterDelegate(get_bossPosX_3));
            app.RegisterCLRFieldSetter(field, new CLRFieldSetterDelegate(set_bossPosX_3));
            app.RegisterCLRFieldBinding(field, new CLRFieldBindingDelegate(CopyToStack_bossPosX_3), new CLRFieldBindingDelegate(AssignFromStack_bossPosX_3));

            field = type.GetField("bossPosY", flag);
            app.RegisterCLRFieldGetter(field, new CLRFieldGetterDelegate(get_bossPosY_4));
            app.RegisterCLRFieldSetter(field, new CLRFieldSetterDelegate(set_bossPosY_4));
            app.RegisterCLRFieldBinding(field, new CLRFieldBindingDelegate(CopyToStack_bossPosY_4), new CLRFieldBindingDelegate(AssignFromStack_bossPosY_4));

            field = type.GetField("TeamOrder", flag);
            app.RegisterCLRFieldGetter(field, new CLRFieldGetterDelegate(get_TeamOrder_5));
            app.RegisterCLRFieldSetter(field, new CLRFieldSetterDelegate(set_TeamOrder_5));
            app.RegisterCLRFieldBinding(field, new CLRFieldBindingDelegate(CopyToStack_TeamOrder_5), new CLRFieldBindingDelegate(AssignFromStack_TeamOrder_5));
        }

        private static object get_teamData_0(ref object o)
        {
            return ((Server.Data.EnterPointInfo)o).teamData;
        }

        /// <summary>
        /// teamData is a reference, so unlike the int fields it cannot be written into the slot's
        /// Value and is pushed via __mStack instead.
        /// </summary>
        private static unsafe StackObject* CopyToStack_teamData_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            Server.Data.CopyTeamData result = ((Server.Data.EnterPointInfo)o).teamData;
            object resultObject = result;
            // An adaptor stands in CLR code for an object created by interpreted code. A null
            // teamData fails this test and goes to the plain push below.
            if (resultObject is CrossBindingAdaptorType)
            {
                // The adaptor's wrapped ILInstance is pushed rather than the adaptor itself, so
                // the interpreter receives its own instance back.
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)resultObject).ILInstance, false);
            }
            // A plain CLR CopyTeamData, or null, is pushed as it is.
            return ILIntepreter.PushObject(__ret, __mStack, result, false);
        }

        /// <summary>
        /// A reference cast: null is stored as null, and an object that is not a CopyTeamData
        /// throws.
        /// </summary>
        private static void set_teamData_0(ref object o, object v)
        {
            ((Server.Data.EnterPointInfo)o).teamData = (Server.Data.CopyTeamData)v;
        }

        private static unsafe StackObject* AssignFromStack_teamData_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            AppDomain domain = __intp.AppDomain;
            // The slot is first turned back into an object using the domain and __mStack, then
            // passed through CheckCLRTypes for CopyTeamData before the cast.
            Server.Data.CopyTeamData value = (Server.Data.CopyTeamData)Extensions.CheckCLRTypes(typeof(Server.Data.CopyTeamData), StackObject.ToObject(ptr_of_this_method, domain, __mStack));
            ((Server.Data.EnterPointInfo)o).teamData = value;
            return ptr_of_this_method;
        }

        private static object get_birthPointX_1(ref object o)
        {
            return ((Server.Data.EnterPointInfo)o).birthPointX;
        }

        /// <summary>
        /// For example, birthPointX = 12 writes Integer/12 into the slot at __ret and returns __ret
        /// + 1.
        /// </summary>
        private static unsafe StackObject* CopyToStack_birthPointX_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            int result = ((Server.Data.EnterPointInfo)o).birthPointX;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result;
            return __ret + 1;
        }

        private static void set_birthPointX_1(ref object o, object v)
        {
            ((Server.Data.EnterPointInfo)o).birthPointX = (int)v;
        }

        /// <summary>
        /// The slot's Value is used as the new birthPointX without checking its ObjectType. The
        /// pointer returns unchanged because assigning uses up no slot.
        /// </summary>
        private static unsafe StackObject* AssignFromStack_birthPointX_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            int value = ptr_of_this_method->Value;
            ((Server.Data.EnterPointInfo)o).birthPointX = value;
            return ptr_of_this_method;
        }

        private static object get_birthPointY_2(ref object o)
        {
            return ((Server.Data.EnterPointInfo)o).birthPointY;
        }

        /// <summary>
        /// Works the same way as birthPointX: the value goes into one Integer slot and the next
        /// slot is returned.
        /// </summary>
        private static unsafe StackObject* CopyToStack_birthPointY_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            int result = ((Server.Data.EnterPointInfo)o).birthPointY;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result;
            return __ret + 1;
        }

        private static void set_birthPointY_2(ref object o, object v)
        {
            ((Server.Data.EnterPointInfo)o).birthPointY = (int)v;
        }

        private static unsafe StackObject* AssignFromStack_birthPointY_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            int value = ptr_of_this_method->Value;
            ((Server.Data.EnterPointInfo)o).birthPointY = value;
            return ptr_of_this_method;
        }

        private static object get_bossPosX_3(ref object o)
        {
            return ((Server.Data.EnterPointInfo)o).bossPosX;
        }

        /// <summary>
        /// bossPosX follows the same Integer slot layout as the birth point fields.
        /// </summary>
        private static unsafe StackObject* CopyToStack_bossPosX_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            int result = ((Server.Data.EnterPointInfo)o).bossPosX;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result;
            return __ret + 1;
        }

        private static void set_bossPosX_3(ref object o, object v)
        {
            ((Server.Data.EnterPointInfo)o).bossPosX = (int)v;
        }

        /// <summary>
        /// Copies the raw slot value into bossPosX and keeps the pointer where it was.
        /// </summary>
        private static unsafe StackObject* AssignFromStack_bossPosX_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            int value = ptr_of_this_method->Value;
            ((Server.Data.EnterPointInfo)o).bossPosX = value;
            return ptr_of_this_method;
        }

        private static object get_bossPosY_4(ref object o)
        {
            return ((Server.Data.EnterPointInfo)o).bossPosY;
        }

        private static unsafe StackObject* CopyToStack_bossPosY_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            int result = ((Server.Data.EnterPointInfo)o).bossPosY;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result;
            return __ret + 1;
        }

        private static void set_bossPosY_4(ref object o, object v)
        {
            ((Server.Data.EnterPointInfo)o).bossPosY = (int)v;
        }

        /// <summary>
        /// Takes the slot's Value as bossPosY, with no type check, and consumes no slot.
        /// </summary>
        private static unsafe StackObject* AssignFromStack_bossPosY_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            int value = ptr_of_this_method->Value;
            ((Server.Data.EnterPointInfo)o).bossPosY = value;
            return ptr_of_this_method;
        }

        private static object get_TeamOrder_5(ref object o)
        {
            return ((Server.Data.EnterPointInfo)o).TeamOrder;
        }

        /// <summary>
        /// TeamOrder is copied into one Integer slot in the same way. For example, a value of 0
        /// yields Integer/0 and the pointer advances by one.
        /// </summary>
        private static unsafe StackObject* CopyToStack_TeamOrder_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            int result = ((Server.Data.EnterPointInfo)o).TeamOrder;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result;
            return __ret + 1;
        }

        private static void set_TeamOrder_5(ref object o, object v)
        {
            ((Server.Data.EnterPointInfo)o).TeamOrder = (int)v;
        }

        /// <summary>
        /// Last of the six assign delegates. The raw slot Value becomes TeamOrder and the pointer
        /// is returned unmoved.
        /// </summary>
        private static unsafe StackObject* AssignFromStack_TeamOrder_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            int value = ptr_of_this_method->Value;
            ((Server.Data.EnterPointInfo)o).TeamOrder = value;
            return ptr_of_this_method;
        }
    }
}
