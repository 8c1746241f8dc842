/*
 * Binds Server.Data.FenYeTableData for the interpreter: three int fields and two string fields
 * each get a boxed getter and setter plus stack accessors, and the parameterless constructor is
 * redirected to native construction. Register must run against the AppDomain before script code
 * uses the type. The int fields travel by value inside a stack slot. The string fields go through
 * __mStack, where reference objects are held, and are normalized with CheckCLRTypes when read
 * back. Setters unbox or cast the incoming object, so its runtime type must match the field.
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
    /// <summary>
    /// Holds only static members and is never instantiated by the code here.
    /// </summary>
    unsafe class Server_Data_FenYeTableData_Binding
    {
        /// <summary>
        /// Called with the AppDomain; for each of the five fields it registers a getter, a setter
        /// and a stack pair under that field's FieldInfo, then redirects the constructor.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Only public members declared directly on FenYeTableData match these flags; GetField
            // returns null for any other name.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.FenYeTableData);

            field = type.GetField("ShowType", flag);
            app.RegisterCLRFieldGetter(field, get_ShowType_0);
            app.RegisterCLRFieldSetter(field, set_ShowType_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ShowType_0, AssignFromStack_ShowType_0);
            // The lower-case names fenYeId and fenYeName must match exactly, since GetField
            // without IgnoreCase is case-sensitive.
            field = type.GetField("fenYeId", flag);
            app.RegisterCLRFieldGetter(field, get_fenYeId_1);
            app.RegisterCLRFieldSetter(field, set_fenYeId_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_fenYeId_1, AssignFromStack_fenYeId_1);
            field = type.GetField("Sort", flag);
            app.RegisterCLRFieldGetter(field, get_Sort_2);
            app.RegisterCLRFieldSetter(field, set_Sort_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_Sort_2, AssignFromStack_Sort_2);
            field = type.GetField("fenYeName", flag);
            app.RegisterCLRFieldGetter(field, get_fenYeName_3);
            app.RegisterCLRFieldSetter(field, set_fenYeName_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_fenYeName_3, AssignFromStack_fenYeName_3);
            field = type.GetField("ShowModel", flag);
            app.RegisterCLRFieldGetter(field, get_ShowModel_4);
            app.RegisterCLRFieldSetter(field, set_ShowModel_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_ShowModel_4, AssignFromStack_ShowModel_4);


            // The empty type array selects the parameterless constructor.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }



        static object get_ShowType_0(ref object o)
        {
            return ((Server.Data.FenYeTableData)o).ShowType;
        }

        /// <summary>
        /// Integer slot write: the int goes into the slot's Value, tagged Integer, and the pointer
        /// advances by one slot.
        /// </summary>
        static StackObject* CopyToStack_ShowType_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.FenYeTableData)o).ShowType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing cast: a null v throws NullReferenceException and a boxed non-int throws
        /// InvalidCastException, both before assignment.
        /// </summary>
        static void set_ShowType_0(ref object o, object v)
        {
            ((Server.Data.FenYeTableData)o).ShowType = (System.Int32)v;
        }

        static StackObject* AssignFromStack_ShowType_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The int is taken straight from the slot's Value with no check of the slot's type.
            System.Int32 @ShowType = ptr_of_this_method->Value;
            ((Server.Data.FenYeTableData)o).ShowType = @ShowType;
            return ptr_of_this_method;
        }

        /// <summary>
        /// fenYeId and Sort repeat the ShowType pattern on their own fields.
        /// </summary>
        static object get_fenYeId_1(ref object o)
        {
            return ((Server.Data.FenYeTableData)o).fenYeId;
        }

        static StackObject* CopyToStack_fenYeId_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.FenYeTableData)o).fenYeId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_fenYeId_1(ref object o, object v)
        {
            ((Server.Data.FenYeTableData)o).fenYeId = (System.Int32)v;
        }

        static StackObject* AssignFromStack_fenYeId_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @fenYeId = ptr_of_this_method->Value;
            ((Server.Data.FenYeTableData)o).fenYeId = @fenYeId;
            return ptr_of_this_method;
        }

        static object get_Sort_2(ref object o)
        {
            return ((Server.Data.FenYeTableData)o).Sort;
        }

        static StackObject* CopyToStack_Sort_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.FenYeTableData)o).Sort;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Sort_2(ref object o, object v)
        {
            ((Server.Data.FenYeTableData)o).Sort = (System.Int32)v;
        }

        static StackObject* AssignFromStack_Sort_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Sort = ptr_of_this_method->Value;
            ((Server.Data.FenYeTableData)o).Sort = @Sort;
            return ptr_of_this_method;
        }

        static object get_fenYeName_3(ref object o)
        {
            return ((Server.Data.FenYeTableData)o).fenYeName;
        }

        /// <summary>
        /// Strings are references, so the value is handed to PushObject, which keeps it in
        /// __mStack, instead of being written into the slot's Value.
        /// </summary>
        static StackObject* CopyToStack_fenYeName_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.FenYeTableData)o).fenYeName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A plain reference cast: a null v clears the field, and a non-string throws
        /// InvalidCastException.
        /// </summary>
        static void set_fenYeName_3(ref object o, object v)
        {
            ((Server.Data.FenYeTableData)o).fenYeName = (System.String)v;
        }

        static StackObject* AssignFromStack_fenYeName_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject fetches the object the slot refers to, CheckCLRTypes normalizes it for the
            // CLR string type, and the cast assigns the result, which may be null.
            System.String @fenYeName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.FenYeTableData)o).fenYeName = @fenYeName;
            return ptr_of_this_method;
        }

        /// <summary>
        /// ShowModel is the second string field and follows fenYeName's accessors exactly.
        /// </summary>
        static object get_ShowModel_4(ref object o)
        {
            return ((Server.Data.FenYeTableData)o).ShowModel;
        }

        static StackObject* CopyToStack_ShowModel_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.FenYeTableData)o).ShowModel;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_ShowModel_4(ref object o, object v)
        {
            ((Server.Data.FenYeTableData)o).ShowModel = (System.String)v;
        }

        static StackObject* AssignFromStack_ShowModel_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @ShowModel = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.FenYeTableData)o).ShowModel = @ShowModel;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Runs instead of the interpreted call to new FenYeTableData(): nothing is popped because
        /// the constructor takes no arguments, and the new instance is pushed as the result.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Minus by zero leaves __ret at __esp, the slot the result will occupy.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            var result_of_this_method = new Server.Data.FenYeTableData();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
