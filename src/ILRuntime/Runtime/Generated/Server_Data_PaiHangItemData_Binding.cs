/*
 * Connects ILRuntime's interpreter to the host class Server.Data.PaiHangItemData, so script code
 * can read and write its fields, read RoleIDList and create instances through direct delegates
 * instead of reflection. Register looks up each member by name and gives the AppDomain a set of
 * static delegates. The RoleIDList getter and the parameterless constructor get method
 * redirections. Each field gets a boxed getter and setter, plus a pair of delegates that move the
 * value directly between the field and an interpreter stack slot. Int and bool fields are written
 * straight into a slot's Value, while strings, lists, arrays, longs and the fashion object go
 * through PushObject and StackObject.ToObject. Every field delegate casts its object argument to
 * PaiHangItemData.
 */
using System.Collections.Generic;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    internal unsafe partial class Server_Data_PaiHangItemData_Binding
    {
        /// <summary>
        /// Registers every binding in this class with the given AppDomain. Each member is found by
        /// its exact name string, so a renamed member in PaiHangItemData makes the matching
        /// GetField or GetMethod call return null instead of the member. The numeric suffix on each
        /// delegate name (RoleID_0 up to ShowParam2_15) only groups the four delegates of one
        /// field, and it follows the registration order below.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on PaiHangItemData itself, so
            // inherited fields would not be found. Instance|Static|Public admits public members of
            // either kind and excludes non-public ones.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            System.Reflection.MethodBase method;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            System.Type type = typeof(Server.Data.PaiHangItemData);
            // An empty argument-type array selects the overload that takes no parameters, which
            // for a property getter is the only one.
            args = new System.Type[] { };
            // get_RoleIDList is the C# accessor name of the RoleIDList property's getter, which is
            // why it is found with GetMethod rather than GetField. Only the getter is redirected,
            // so no setter for RoleIDList is registered here.
            method = type.GetMethod("get_RoleIDList", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_RoleIDList_0);
            // Each field gets the same four registrations. The getter and setter handle boxed
            // object access. The field binding pair copies the value to or from an interpreter
            // stack slot without going through a boxed object.
            field = type.GetField("RoleID", flag);
            app.RegisterCLRFieldGetter(field, get_RoleID_0);
            app.RegisterCLRFieldSetter(field, set_RoleID_0);
            // CopyToStack_RoleID_0 and AssignFromStack_RoleID_0 are defined near the end of the
            // class and are not next to the boxed getter and setter.
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleID_0, AssignFromStack_RoleID_0);
            field = type.GetField("FactionName", flag);
            app.RegisterCLRFieldGetter(field, get_FactionName_1);
            app.RegisterCLRFieldSetter(field, set_FactionName_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_FactionName_1, AssignFromStack_FactionName_1);
            field = type.GetField("RoleName", flag);
            app.RegisterCLRFieldGetter(field, get_RoleName_2);
            app.RegisterCLRFieldSetter(field, set_RoleName_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleName_2, AssignFromStack_RoleName_2);
            field = type.GetField("ShowParam1", flag);
            app.RegisterCLRFieldGetter(field, get_ShowParam1_3);
            app.RegisterCLRFieldSetter(field, set_ShowParam1_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_ShowParam1_3, AssignFromStack_ShowParam1_3);
            field = type.GetField("ExtParam", flag);
            app.RegisterCLRFieldGetter(field, get_ExtParam_4);
            app.RegisterCLRFieldSetter(field, set_ExtParam_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_ExtParam_4, AssignFromStack_ExtParam_4);
            // GetField matches names case-sensitively by default, so the lowercase "values" must
            // match the declared field exactly.
            field = type.GetField("values", flag);
            app.RegisterCLRFieldGetter(field, get_values_5);
            app.RegisterCLRFieldSetter(field, set_values_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_values_5, AssignFromStack_values_5);
            field = type.GetField("Sex", flag);
            app.RegisterCLRFieldGetter(field, get_Sex_6);
            app.RegisterCLRFieldSetter(field, set_Sex_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_Sex_6, AssignFromStack_Sex_6);
            field = type.GetField("IsStartUpVIP", flag);
            app.RegisterCLRFieldGetter(field, get_IsStartUpVIP_7);
            app.RegisterCLRFieldSetter(field, set_IsStartUpVIP_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsStartUpVIP_7, AssignFromStack_IsStartUpVIP_7);
            field = type.GetField("SchoolID", flag);
            app.RegisterCLRFieldGetter(field, get_SchoolID_8);
            app.RegisterCLRFieldSetter(field, set_SchoolID_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_SchoolID_8, AssignFromStack_SchoolID_8);
            field = type.GetField("Occupation", flag);
            app.RegisterCLRFieldGetter(field, get_Occupation_9);
            app.RegisterCLRFieldSetter(field, set_Occupation_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_Occupation_9, AssignFromStack_Occupation_9);
            // The string is used exactly as the field is declared; a corrected spelling here would
            // not find the field.
            field = type.GetField("SDKLoginPlatfrom", flag);
            app.RegisterCLRFieldGetter(field, get_SDKLoginPlatfrom_10);
            app.RegisterCLRFieldSetter(field, set_SDKLoginPlatfrom_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_SDKLoginPlatfrom_10, AssignFromStack_SDKLoginPlatfrom_10);
            field = type.GetField("fashion", flag);
            app.RegisterCLRFieldGetter(field, get_fashion_11);
            app.RegisterCLRFieldSetter(field, set_fashion_11);
            app.RegisterCLRFieldBinding(field, CopyToStack_fashion_11, AssignFromStack_fashion_11);
            field = type.GetField("Param", flag);
            app.RegisterCLRFieldGetter(field, get_Param_12);
            app.RegisterCLRFieldSetter(field, set_Param_12);
            app.RegisterCLRFieldBinding(field, CopyToStack_Param_12, AssignFromStack_Param_12);
            field = type.GetField("IsShowTouKui", flag);
            app.RegisterCLRFieldGetter(field, get_IsShowTouKui_13);
            app.RegisterCLRFieldSetter(field, set_IsShowTouKui_13);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsShowTouKui_13, AssignFromStack_IsShowTouKui_13);
            field = type.GetField("ShowParam3", flag);
            app.RegisterCLRFieldGetter(field, get_ShowParam3_14);
            app.RegisterCLRFieldSetter(field, set_ShowParam3_14);
            app.RegisterCLRFieldBinding(field, CopyToStack_ShowParam3_14, AssignFromStack_ShowParam3_14);
            field = type.GetField("ShowParam2", flag);
            app.RegisterCLRFieldGetter(field, get_ShowParam2_15);
            app.RegisterCLRFieldSetter(field, set_ShowParam2_15);
            app.RegisterCLRFieldBinding(field, CopyToStack_ShowParam2_15, AssignFromStack_ShowParam2_15);
            args = new System.Type[]{};
            // With the Instance flag and an empty type array, this picks the public parameterless
            // constructor, whose redirection is Ctor_0.
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        /// <summary>
        /// Redirection for the RoleIDList getter. The interpreter has already pushed the target
        /// instance as the only argument, so this reads it from the top slot and replaces it with
        /// the property's value.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_RoleIDList_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // __esp points one past the top slot, so Minus(__esp, 1) is the slot holding the
            // instance; the result is written back into that same slot, consuming one value and
            // producing one.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // ToObject reads the slot's value as an object using the managed stack __mStack, and
            // CheckCLRTypes converts it to the CLR form before the cast. A non-PaiHangItemData
            // value makes the cast throw InvalidCastException.
            Server.Data.PaiHangItemData instance_of_this_method = (Server.Data.PaiHangItemData)typeof(Server.Data.PaiHangItemData).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed before it is reused for the return value, so any managed-stack
            // entry it held is released first.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.RoleIDList;

            // PushObject stores the list reference (or null) into __ret and returns the pointer
            // just past it, which becomes the interpreter's new stack top.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Boxed read of RoleID; the long is returned as an object, so the caller must unbox it as
        /// Int64.
        /// </summary>
        static object get_RoleID_0(ref object o)
        {
            return ((Server.Data.PaiHangItemData)o).RoleID;
        }

        /// <summary>
        /// Unboxing requires the exact type. A boxed int such as (object)5 throws
        /// InvalidCastException here, and only a boxed long such as (object)5L is accepted.
        /// </summary>
        static void set_RoleID_0(ref object o, object v)
        {
            ((Server.Data.PaiHangItemData)o).RoleID = (System.Int64)v;
        }


        /// <summary>
        /// Returns the string reference itself, or null if the field is unset.
        /// </summary>
        static object get_FactionName_1(ref object o)
        {
            return ((Server.Data.PaiHangItemData)o).FactionName;
        }

        /// <summary>
        /// Strings are reference values, so they are pushed through PushObject onto the managed
        /// stack instead of being packed into the slot's Value.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_FactionName_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.PaiHangItemData)o).FactionName;

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_FactionName_1(ref object o, object v)
        {
            ((Server.Data.PaiHangItemData)o).FactionName = (System.String)v;
        }

        /// <summary>
        /// Reads the string from the slot at ptr_of_this_method and stores it into the field. A
        /// null reference in the slot leaves the field null.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_FactionName_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String v1_1 = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.PaiHangItemData)o).FactionName = v1_1;
            // The slot is neither freed nor moved here; the same pointer is handed back, and
            // popping the stack is left to the interpreter.
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of RoleName, returning the field's string reference unchanged.
        /// </summary>
        static object get_RoleName_2(ref object o)
        {
            return ((Server.Data.PaiHangItemData)o).RoleName;
        }

        /// <summary>
        /// Pushes RoleName onto the managed stack, following the same path as FactionName.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_RoleName_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.PaiHangItemData)o).RoleName;

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v sets the field to null, and a non-string v throws InvalidCastException.
        /// </summary>
        static void set_RoleName_2(ref object o, object v)
        {
            ((Server.Data.PaiHangItemData)o).RoleName = (System.String)v;
        }

        /// <summary>
        /// Mirrors AssignFromStack_FactionName_1: convert the slot's object with CheckCLRTypes,
        /// cast to string and assign.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_RoleName_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String v1_1 = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.PaiHangItemData)o).RoleName = v1_1;
            return ptr_of_this_method;
        }

        /// <summary>
        /// ShowParam1 is a long, so the boxed result must be unboxed as Int64 by the caller.
        /// </summary>
        static object get_ShowParam1_3(ref object o)
        {
            return ((Server.Data.PaiHangItemData)o).ShowParam1;
        }

        /// <summary>
        /// Same exact-type rule as set_RoleID_0: only a boxed long unboxes without throwing.
        /// </summary>
        static void set_ShowParam1_3(ref object o, object v)
        {
            ((Server.Data.PaiHangItemData)o).ShowParam1 = (System.Int64)v;
        }


        /// <summary>
        /// Returns the List&lt;int&gt; reference held by the field, not a copy, so the caller and
        /// the instance share the same list.
        /// </summary>
        static object get_ExtParam_4(ref object o)
        {
            return ((Server.Data.PaiHangItemData)o).ExtParam;
        }

        /// <summary>
        /// Pushes the list reference onto the managed stack; interpreted code that changes the list
        /// changes the instance's list too.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_ExtParam_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.PaiHangItemData)o).ExtParam;

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stores the given list reference as-is; later changes made through v are seen through
        /// ExtParam.
        /// </summary>
        static void set_ExtParam_4(ref object o, object v)
        {
            ((Server.Data.PaiHangItemData)o).ExtParam = (System.Collections.Generic.List<System.Int32>)v;
        }

        /// <summary>
        /// Converts the slot's object to List&lt;int&gt; through CheckCLRTypes and assigns the
        /// reference. A null slot value leaves ExtParam null.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_ExtParam_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<System.Int32> v1_1 = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.PaiHangItemData)o).ExtParam = v1_1;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the field's List&lt;long&gt; reference, or null if unset.
        /// </summary>
        static object get_values_5(ref object o)
        {
            return ((Server.Data.PaiHangItemData)o).values;
        }

        /// <summary>
        /// Same reference-pushing path as ExtParam, for a List&lt;long&gt;.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_values_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.PaiHangItemData)o).values;

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Any type other than List&lt;long&gt;, including List&lt;int&gt;, throws
        /// InvalidCastException on this cast.
        /// </summary>
        static void set_values_5(ref object o, object v)
        {
            ((Server.Data.PaiHangItemData)o).values = (System.Collections.Generic.List<System.Int64>)v;
        }

        /// <summary>
        /// Stores the converted List&lt;long&gt; reference into values without copying its
        /// elements.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_values_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<System.Int64> v1_1 = (System.Collections.Generic.List<System.Int64>)typeof(System.Collections.Generic.List<System.Int64>).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.PaiHangItemData)o).values = v1_1;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of Sex; the int comes back boxed as Int32.
        /// </summary>
        static object get_Sex_6(ref object o)
        {
            return ((Server.Data.PaiHangItemData)o).Sex;
        }

        /// <summary>
        /// Int fields skip the managed stack. The value is written straight into the slot, for
        /// example Sex = 2 gives ObjectType Integer and Value 2, and the returned __ret + 1 is the
        /// new top.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_Sex_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.PaiHangItemData)o).Sex;

            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Requires a boxed Int32; a boxed long or short throws InvalidCastException.
        /// </summary>
        static void set_Sex_6(ref object o, object v)
        {
            ((Server.Data.PaiHangItemData)o).Sex = (System.Int32)v;
        }

        /// <summary>
        /// Reads Value straight from the slot without checking its ObjectType, so the slot must
        /// hold an integer for the result to be meaningful.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_Sex_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v1_1 = ptr_of_this_method->Value;
            ((Server.Data.PaiHangItemData)o).Sex = v1_1;
            return ptr_of_this_method;
        }

        /// <summary>
        /// IsStartUpVIP is an int field and is handled like Sex, not like the bool field
        /// IsShowTouKui.
        /// </summary>
        static object get_IsStartUpVIP_7(ref object o)
        {
            return ((Server.Data.PaiHangItemData)o).IsStartUpVIP;
        }

        /// <summary>
        /// Writes the int straight into the slot as Integer, for example 1 gives Value 1, and
        /// advances the top by one slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_IsStartUpVIP_7(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.PaiHangItemData)o).IsStartUpVIP;

            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_IsStartUpVIP_7(ref object o, object v)
        {
            ((Server.Data.PaiHangItemData)o).IsStartUpVIP = (System.Int32)v;
        }

        /// <summary>
        /// Takes the slot's Value as the new int value; any int passes through unchanged.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_IsStartUpVIP_7(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v1_1 = ptr_of_this_method->Value;
            ((Server.Data.PaiHangItemData)o).IsStartUpVIP = v1_1;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of SchoolID as Int32.
        /// </summary>
        static object get_SchoolID_8(ref object o)
        {
            return ((Server.Data.PaiHangItemData)o).SchoolID;
        }

        /// <summary>
        /// Same direct Integer slot write as Sex; the managed stack is not touched.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_SchoolID_8(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.PaiHangItemData)o).SchoolID;

            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_SchoolID_8(ref object o, object v)
        {
            ((Server.Data.PaiHangItemData)o).SchoolID = (System.Int32)v;
        }

        /// <summary>
        /// Reads the slot's Value as SchoolID without any range check.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_SchoolID_8(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v1_1 = ptr_of_this_method->Value;
            ((Server.Data.PaiHangItemData)o).SchoolID = v1_1;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of Occupation as Int32.
        /// </summary>
        static object get_Occupation_9(ref object o)
        {
            return ((Server.Data.PaiHangItemData)o).Occupation;
        }

        /// <summary>
        /// Direct Integer slot write, for example Occupation = 3 gives Value 3, returning the next
        /// slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_Occupation_9(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.PaiHangItemData)o).Occupation;

            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Occupation_9(ref object o, object v)
        {
            ((Server.Data.PaiHangItemData)o).Occupation = (System.Int32)v;
        }

        /// <summary>
        /// Assigns the slot's Value directly to Occupation.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_Occupation_9(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v1_1 = ptr_of_this_method->Value;
            ((Server.Data.PaiHangItemData)o).Occupation = v1_1;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of SDKLoginPlatfrom as Int32.
        /// </summary>
        static object get_SDKLoginPlatfrom_10(ref object o)
        {
            return ((Server.Data.PaiHangItemData)o).SDKLoginPlatfrom;
        }

        /// <summary>
        /// Same direct Integer slot write as the other int fields.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_SDKLoginPlatfrom_10(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.PaiHangItemData)o).SDKLoginPlatfrom;

            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_SDKLoginPlatfrom_10(ref object o, object v)
        {
            ((Server.Data.PaiHangItemData)o).SDKLoginPlatfrom = (System.Int32)v;
        }

        /// <summary>
        /// Takes the slot's Value as the new SDKLoginPlatfrom.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_SDKLoginPlatfrom_10(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v1_1 = ptr_of_this_method->Value;
            ((Server.Data.PaiHangItemData)o).SDKLoginPlatfrom = v1_1;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the Fashion2DRoleData reference stored in the field.
        /// </summary>
        static object get_fashion_11(ref object o)
        {
            return ((Server.Data.PaiHangItemData)o).fashion;
        }

        /// <summary>
        /// Pushes fashion, unwrapping a cross-binding adaptor first so interpreted code receives
        /// its own script instance instead of the host-side adaptor.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_fashion_11(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.PaiHangItemData)o).fashion;

            object obj_result_of_this_method = result_of_this_method;
            // If the stored object is a CrossBindingAdaptorType, its ILInstance is pushed instead.
            // A null field fails the is check and falls through, so null is pushed.
            if(obj_result_of_this_method is ILRuntime.Runtime.Enviorment.CrossBindingAdaptorType)
            {    return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, ((ILRuntime.Runtime.Enviorment.CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);}
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stores v as a Fashion2DRoleData. A non-null v of any other type throws
        /// InvalidCastException.
        /// </summary>
        static void set_fashion_11(ref object o, object v)
        {
            ((Server.Data.PaiHangItemData)o).fashion = (Server.Data.Fashion2DRoleData)v;
        }

        /// <summary>
        /// Reads the slot as an object, converts it with CheckCLRTypes into the CLR form the field
        /// expects, then assigns it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_fashion_11(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            Server.Data.Fashion2DRoleData v1_1 = (Server.Data.Fashion2DRoleData)typeof(Server.Data.Fashion2DRoleData).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.PaiHangItemData)o).fashion = v1_1;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the byte array reference itself; writes through it change the instance's data.
        /// </summary>
        static object get_Param_12(ref object o)
        {
            return ((Server.Data.PaiHangItemData)o).Param;
        }

        /// <summary>
        /// Pushes the Param array reference onto the managed stack.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_Param_12(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.PaiHangItemData)o).Param;

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stores the array reference without copying its bytes.
        /// </summary>
        static void set_Param_12(ref object o, object v)
        {
            ((Server.Data.PaiHangItemData)o).Param = (System.Byte[])v;
        }

        /// <summary>
        /// Converts the slot's object to byte[] and assigns the reference; a null slot value leaves
        /// Param null.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_Param_12(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Byte[] v1_1 = (System.Byte[])typeof(System.Byte[]).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.PaiHangItemData)o).Param = v1_1;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of IsShowTouKui; the caller unboxes it as Boolean.
        /// </summary>
        static object get_IsShowTouKui_13(ref object o)
        {
            return ((Server.Data.PaiHangItemData)o).IsShowTouKui;
        }

        /// <summary>
        /// Bools are stored as Integer slots, and the ternary maps true to 1 and false to 0.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_IsShowTouKui_13(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.PaiHangItemData)o).IsShowTouKui;

            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Requires a boxed Boolean; a boxed int such as 1 throws InvalidCastException here.
        /// </summary>
        static void set_IsShowTouKui_13(ref object o, object v)
        {
            ((Server.Data.PaiHangItemData)o).IsShowTouKui = (System.Boolean)v;
        }

        /// <summary>
        /// Only a stored 1 reads as true. 0 and any other value give false, which pairs with
        /// CopyToStack_IsShowTouKui_13 writing only 1 or 0.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_IsShowTouKui_13(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean v1_1 = ptr_of_this_method->Value == 1;
            ((Server.Data.PaiHangItemData)o).IsShowTouKui = v1_1;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of ShowParam3 as Int32.
        /// </summary>
        static object get_ShowParam3_14(ref object o)
        {
            return ((Server.Data.PaiHangItemData)o).ShowParam3;
        }

        /// <summary>
        /// Direct Integer slot write, advancing the stack top by one.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_ShowParam3_14(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.PaiHangItemData)o).ShowParam3;

            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Requires a boxed Int32, like the other int setters.
        /// </summary>
        static void set_ShowParam3_14(ref object o, object v)
        {
            ((Server.Data.PaiHangItemData)o).ShowParam3 = (System.Int32)v;
        }

        /// <summary>
        /// Assigns the slot's Value directly to ShowParam3.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_ShowParam3_14(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v1_1 = ptr_of_this_method->Value;
            ((Server.Data.PaiHangItemData)o).ShowParam3 = v1_1;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of ShowParam2 as Int32.
        /// </summary>
        static object get_ShowParam2_15(ref object o)
        {
            return ((Server.Data.PaiHangItemData)o).ShowParam2;
        }

        /// <summary>
        /// Same direct Integer slot write as ShowParam3.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_ShowParam2_15(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.PaiHangItemData)o).ShowParam2;

            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Requires a boxed Int32; a boxed long throws InvalidCastException.
        /// </summary>
        static void set_ShowParam2_15(ref object o, object v)
        {
            ((Server.Data.PaiHangItemData)o).ShowParam2 = (System.Int32)v;
        }

        /// <summary>
        /// Assigns the slot's Value directly to ShowParam2.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_ShowParam2_15(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v1_1 = ptr_of_this_method->Value;
            ((Server.Data.PaiHangItemData)o).ShowParam2 = v1_1;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Redirection for the parameterless constructor. It builds the instance in host code and
        /// pushes it to the interpreter.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* Ctor_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // With no arguments, Minus(__esp, 0) is __esp itself, so the new object goes into the
            // first free slot and the stack grows by one.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            // The object is created with the public parameterless constructor, so any field
            // initializers in PaiHangItemData run as usual.
            var result_of_this_method = new Server.Data.PaiHangItemData();

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// RoleID is a long, so unlike the int fields it goes through PushObject with a boxed value
        /// rather than a direct write into Value.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_RoleID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.PaiHangItemData)o).RoleID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Reads the slot as an object, converts it to long with CheckCLRTypes, unboxes it and
        /// assigns RoleID.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_RoleID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The cast needs CheckCLRTypes to return a boxed long; any other boxed type would make
            // the unboxing throw InvalidCastException.
            long @RoleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.PaiHangItemData)o).RoleID = @RoleID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// ShowParam1 is also a long and follows the same PushObject path as RoleID.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_ShowParam1_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.PaiHangItemData)o).ShowParam1;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same conversion as AssignFromStack_RoleID_0: ToObject, then CheckCLRTypes to long, then
        /// assign ShowParam1.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_ShowParam1_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @ShowParam1 = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.PaiHangItemData)o).ShowParam1 = @ShowParam1;
            // Returns the unchanged slot pointer, like every other AssignFromStack delegate in
            // this class.
            return ptr_of_this_method;
        }
    }
}
