/*
 * Exposes the public fields of LoginContext to ILRuntime-interpreted code by registering a boxed
 * getter, a boxed setter and a pair of stack-level copy and assign delegates for each field with
 * the AppDomain. Register has to be called on an AppDomain for these bindings to exist, because it
 * is what links each FieldInfo to the static methods below. The three int fields (ServerID,
 * ServerPort, region) write their raw value straight into a StackObject slot. The seven string
 * fields go through PushObject and StackObject.ToObject with the managed object list instead.
 * Every accessor casts its target object to LoginContext and reads or writes the field directly.
 */
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds only static members; the unsafe modifier is needed because the stack delegates take
    /// and return StackObject pointers.
    /// </summary>
    unsafe class AldaRix_GameFramework_LoginContext_Binding
    {
        /// <summary>
        /// Registers ten fields in one fixed pattern: it looks up the FieldInfo by name, then
        /// passes it to the getter, setter and binding registrations, so each field is served by
        /// four static methods that share one numeric suffix.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to fields declared on LoginContext itself, so a field
            // inherited from a base class would not be found by these names; Static is included
            // alongside Instance even though every field here is reached through an instance.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            System.Type type = typeof(AldaRix.GameFramework.LoginContext);
            // GetField matches names case-sensitively here, so each string must match the field
            // name exactly as the accessors below spell it, for example lower-case region.
            field = type.GetField("ServerID", flag);
            // The getter and setter work on values typed as object, for callers that want the
            // field value rather than a stack slot.
            app.RegisterCLRFieldGetter(field, get_ServerID_0);
            app.RegisterCLRFieldSetter(field, set_ServerID_0);
            // The binding pair moves the value directly between the field and a StackObject slot,
            // which for the int fields avoids the box that get_ServerID_0 creates.
            app.RegisterCLRFieldBinding(field, CopyToStack_ServerID_0, AssignFromStack_ServerID_0);
            field = type.GetField("SDKToken", flag);
            app.RegisterCLRFieldGetter(field, get_SDKToken_1);
            app.RegisterCLRFieldSetter(field, set_SDKToken_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_SDKToken_1, AssignFromStack_SDKToken_1);
            field = type.GetField("UserID", flag);
            app.RegisterCLRFieldGetter(field, get_UserID_2);
            app.RegisterCLRFieldSetter(field, set_UserID_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_UserID_2, AssignFromStack_UserID_2);
            field = type.GetField("PlatformUID", flag);
            app.RegisterCLRFieldGetter(field, get_PlatformUID_3);
            app.RegisterCLRFieldSetter(field, set_PlatformUID_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_PlatformUID_3, AssignFromStack_PlatformUID_3);
            field = type.GetField("RoleId", flag);
            app.RegisterCLRFieldGetter(field, get_RoleId_4);
            app.RegisterCLRFieldSetter(field, set_RoleId_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleId_4, AssignFromStack_RoleId_4);
            field = type.GetField("ServerIP", flag);
            app.RegisterCLRFieldGetter(field, get_ServerIP_5);
            app.RegisterCLRFieldSetter(field, set_ServerIP_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_ServerIP_5, AssignFromStack_ServerIP_5);
            field = type.GetField("ServerPort", flag);
            app.RegisterCLRFieldGetter(field, get_ServerPort_6);
            app.RegisterCLRFieldSetter(field, set_ServerPort_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_ServerPort_6, AssignFromStack_ServerPort_6);
            field = type.GetField("Password", flag);
            app.RegisterCLRFieldGetter(field, get_Password_7);
            app.RegisterCLRFieldSetter(field, set_Password_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_Password_7, AssignFromStack_Password_7);
            field = type.GetField("PlatformUName", flag);
            app.RegisterCLRFieldGetter(field, get_PlatformUName_8);
            app.RegisterCLRFieldSetter(field, set_PlatformUName_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_PlatformUName_8, AssignFromStack_PlatformUName_8);
            // region is the only lower-case name in the list; the string has to stay lower-case to
            // match the field.
            field = type.GetField("region", flag);
            app.RegisterCLRFieldGetter(field, get_region_9);
            app.RegisterCLRFieldSetter(field, set_region_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_region_9, AssignFromStack_region_9);
        }

        /// <summary>
        /// Returns the int boxed as object; the cast throws InvalidCastException if o is not a
        /// LoginContext, and a null o fails on the field read.
        /// </summary>
        private static object get_ServerID_0(ref object o)
        {
            return ((AldaRix.GameFramework.LoginContext)o).ServerID;
        }

        /// <summary>
        /// An int fits in the slot's Value, so it is written inline at __ret rather than pushed as
        /// a managed object.
        /// </summary>
        private static StackObject* CopyToStack_ServerID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameFramework.LoginContext)o).ServerID;
            // Marking the slot Integer tells the interpreter to read Value as a number rather than
            // as an index into __mStack.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Returning __ret + 1 hands back the next free slot, so exactly one slot is used for
            // the value.
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast needs v to be a boxed Int32 exactly; a boxed long or short, for
        /// example, throws InvalidCastException instead of being converted.
        /// </summary>
        private static void set_ServerID_0(ref object o, object v)
        {
            ((AldaRix.GameFramework.LoginContext)o).ServerID = (System.Int32)v;
        }

        /// <summary>
        /// Stores the number already placed in the slot at ptr_of_this_method into the field of the
        /// cast target.
        /// </summary>
        private static StackObject* AssignFromStack_ServerID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value is taken as the int without looking at the slot's ObjectType, so the slot is
            // expected to hold an Integer like the one CopyToStack_ServerID_0 writes.
            System.Int32 @ServerID = (int)ptr_of_this_method->Value;
            ((AldaRix.GameFramework.LoginContext)o).ServerID = ServerID;
            // The pointer comes back unchanged: this method neither moves past nor frees the slot
            // it read.
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the string reference as stored; a null field comes back as null.
        /// </summary>
        private static object get_SDKToken_1(ref object o)
        {
            return ((AldaRix.GameFramework.LoginContext)o).SDKToken;
        }

        /// <summary>
        /// A string reference cannot live in Value, so it goes through PushObject, which is given
        /// __mStack, the list that holds managed references for the stack, and returns the next
        /// free slot.
        /// </summary>
        private static StackObject* CopyToStack_SDKToken_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameFramework.LoginContext)o).SDKToken;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A cast to String accepts null or any string, but throws InvalidCastException for a value
        /// of any other type.
        /// </summary>
        private static void set_SDKToken_1(ref object o, object v)
        {
            ((AldaRix.GameFramework.LoginContext)o).SDKToken = (System.String)v;
        }

        /// <summary>
        /// Reads a managed value out of the slot, the reverse of CopyToStack_SDKToken_1.
        /// </summary>
        private static StackObject* AssignFromStack_SDKToken_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject resolves the slot through the AppDomain and __mStack, and CheckCLRTypes
            // adapts the result to System.String before the cast.
            System.String @SDKToken = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameFramework.LoginContext)o).SDKToken = SDKToken;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The _2 suffix ties these four methods to the UserID entry in Register, so renaming any
        /// one of them means changing its delegate reference there as well.
        /// </summary>
        private static object get_UserID_2(ref object o)
        {
            return ((AldaRix.GameFramework.LoginContext)o).UserID;
        }

        /// <summary>
        /// Same PushObject path as SDKToken: one slot is used and the returned pointer is the next
        /// free slot.
        /// </summary>
        private static StackObject* CopyToStack_UserID_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameFramework.LoginContext)o).UserID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        private static void set_UserID_2(ref object o, object v)
        {
            ((AldaRix.GameFramework.LoginContext)o).UserID = (System.String)v;
        }

        /// <summary>
        /// Returns ptr_of_this_method unchanged, as the other AssignFromStack methods do.
        /// </summary>
        private static StackObject* AssignFromStack_UserID_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @UserID = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameFramework.LoginContext)o).UserID = UserID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// PlatformUID is handled exactly like the other string fields, with suffix 3 linking it to
        /// Register.
        /// </summary>
        private static object get_PlatformUID_3(ref object o)
        {
            return ((AldaRix.GameFramework.LoginContext)o).PlatformUID;
        }

        private static StackObject* CopyToStack_PlatformUID_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameFramework.LoginContext)o).PlatformUID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        private static void set_PlatformUID_3(ref object o, object v)
        {
            ((AldaRix.GameFramework.LoginContext)o).PlatformUID = (System.String)v;
        }

        /// <summary>
        /// A slot that does not convert to a string makes the final cast throw, so no partial write
        /// reaches PlatformUID.
        /// </summary>
        private static StackObject* AssignFromStack_PlatformUID_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @PlatformUID = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameFramework.LoginContext)o).PlatformUID = PlatformUID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// RoleId is a string field despite the Id in its name, so its four methods use the object
        /// path and not the inline Integer form.
        /// </summary>
        private static object get_RoleId_4(ref object o)
        {
            return ((AldaRix.GameFramework.LoginContext)o).RoleId;
        }

        private static StackObject* CopyToStack_RoleId_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameFramework.LoginContext)o).RoleId;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        private static void set_RoleId_4(ref object o, object v)
        {
            ((AldaRix.GameFramework.LoginContext)o).RoleId = (System.String)v;
        }

        /// <summary>
        /// The slot is converted through the AppDomain before the field is touched, so the field
        /// changes only once the value has been read successfully.
        /// </summary>
        private static StackObject* AssignFromStack_RoleId_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @RoleId = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameFramework.LoginContext)o).RoleId = RoleId;
            return ptr_of_this_method;
        }

        /// <summary>
        /// ServerIP is kept as a string, and the value is copied into and out of the slot as a
        /// reference without any parsing.
        /// </summary>
        private static object get_ServerIP_5(ref object o)
        {
            return ((AldaRix.GameFramework.LoginContext)o).ServerIP;
        }

        private static StackObject* CopyToStack_ServerIP_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameFramework.LoginContext)o).ServerIP;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        private static void set_ServerIP_5(ref object o, object v)
        {
            ((AldaRix.GameFramework.LoginContext)o).ServerIP = (System.String)v;
        }

        /// <summary>
        /// Any string the slot holds, including an empty one, is assigned to ServerIP as it is.
        /// </summary>
        private static StackObject* AssignFromStack_ServerIP_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @ServerIP = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameFramework.LoginContext)o).ServerIP = ServerIP;
            return ptr_of_this_method;
        }

        /// <summary>
        /// ServerPort is an int like ServerID, so its four methods use the inline Integer slot form
        /// rather than PushObject.
        /// </summary>
        private static object get_ServerPort_6(ref object o)
        {
            return ((AldaRix.GameFramework.LoginContext)o).ServerPort;
        }

        /// <summary>
        /// A port of 8080, for example, ends up as ObjectType Integer with Value 8080 in the slot
        /// at __ret.
        /// </summary>
        private static StackObject* CopyToStack_ServerPort_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameFramework.LoginContext)o).ServerPort;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        private static void set_ServerPort_6(ref object o, object v)
        {
            ((AldaRix.GameFramework.LoginContext)o).ServerPort = (System.Int32)v;
        }

        /// <summary>
        /// Reads the int from the slot and writes it back with no range check, so a value outside
        /// the usual port range is stored as it is.
        /// </summary>
        private static StackObject* AssignFromStack_ServerPort_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ServerPort = (int)ptr_of_this_method->Value;
            ((AldaRix.GameFramework.LoginContext)o).ServerPort = ServerPort;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Password is returned as the same string reference the field holds; null comes back as
        /// null.
        /// </summary>
        private static object get_Password_7(ref object o)
        {
            return ((AldaRix.GameFramework.LoginContext)o).Password;
        }

        private static StackObject* CopyToStack_Password_7(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameFramework.LoginContext)o).Password;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        private static void set_Password_7(ref object o, object v)
        {
            ((AldaRix.GameFramework.LoginContext)o).Password = (System.String)v;
        }

        /// <summary>
        /// Follows the string conversion used by the other text fields, with suffix 7 linking it to
        /// Register.
        /// </summary>
        private static StackObject* AssignFromStack_Password_7(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @Password = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameFramework.LoginContext)o).Password = Password;
            return ptr_of_this_method;
        }

        /// <summary>
        /// PlatformUName is another string field and follows the same PushObject and ToObject pair.
        /// </summary>
        private static object get_PlatformUName_8(ref object o)
        {
            return ((AldaRix.GameFramework.LoginContext)o).PlatformUName;
        }

        private static StackObject* CopyToStack_PlatformUName_8(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameFramework.LoginContext)o).PlatformUName;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        private static void set_PlatformUName_8(ref object o, object v)
        {
            ((AldaRix.GameFramework.LoginContext)o).PlatformUName = (System.String)v;
        }

        private static StackObject* AssignFromStack_PlatformUName_8(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @PlatformUName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameFramework.LoginContext)o).PlatformUName = PlatformUName;
            return ptr_of_this_method;
        }

        /// <summary>
        /// region is an int field, so it is boxed here and uses the inline Integer form on the
        /// stack.
        /// </summary>
        private static object get_region_9(ref object o)
        {
            return ((AldaRix.GameFramework.LoginContext)o).region;
        }

        /// <summary>
        /// Writes region inline the way ServerID and ServerPort are written, using one slot.
        /// </summary>
        private static StackObject* CopyToStack_region_9(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameFramework.LoginContext)o).region;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        private static void set_region_9(ref object o, object v)
        {
            ((AldaRix.GameFramework.LoginContext)o).region = (System.Int32)v;
        }

        /// <summary>
        /// A negative or zero region is assigned like any other int, since the slot value is not
        /// checked.
        /// </summary>
        private static StackObject* AssignFromStack_region_9(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @region = (int)ptr_of_this_method->Value;
            ((AldaRix.GameFramework.LoginContext)o).region = region;
            return ptr_of_this_method;
        }
    }
}
