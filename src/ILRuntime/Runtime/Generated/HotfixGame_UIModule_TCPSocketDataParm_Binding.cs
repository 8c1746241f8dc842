/*
 * Binds the fields and parameterless constructor of HotfixGame.UIModule.TCPSocketDataParm to the
 * ILRuntime interpreter, so interpreted code can read, write and create the type through direct
 * delegates instead of reflection. Register must run against the AppDomain before interpreted code
 * touches the type. It looks up thirteen fields by name and gives the domain four delegates for
 * each one. The get_/set_ pair works on boxed objects, while the CopyToStack_/AssignFromStack_
 * pair moves values directly between a field and the interpreter's StackObject slots. Booleans and
 * Int32 values travel as Integer slots, and strings and the list travel as references held in the
 * managed list __mStack. Ctor_0 stands in for the constructor.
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
    /// Declared unsafe because every stack delegate reads or writes StackObject memory through raw
    /// pointers.
    /// </summary>
    unsafe class HotfixGame_UIModule_TCPSocketDataParm_Binding
    {
        /// <summary>
        /// Must be called once per AppDomain. It takes no action on instances; it only stores
        /// delegates that the interpreter later calls when interpreted code touches these members.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly means a field inherited from a base type is not found here. Public
            // excludes non-public fields. Including both Instance and Static lets a lookup by name
            // match either kind. When no field matches, GetField returns null.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            // Every cast in the delegates below assumes the object passed in as o has exactly this
            // type. Any other object makes the cast throw InvalidCastException.
            Type type = typeof(global::HotfixGame.UIModule.TCPSocketDataParm);

            // The numeric suffix on each delegate name is only its position in this registration
            // sequence. It keeps the names unique, so renumbering changes nothing at runtime.
            field = type.GetField("SendStructPararValue", flag);
            // The getter and setter registered here exchange boxed objects. The binding on the
            // next lines works on interpreter stack slots instead.
            app.RegisterCLRFieldGetter(field, get_SendStructPararValue_0);
            app.RegisterCLRFieldSetter(field, set_SendStructPararValue_0);
            // CopyToStack serves reads of the field from interpreted code, and AssignFromStack
            // serves writes. Both skip boxing for value-type fields.
            app.RegisterCLRFieldBinding(field, CopyToStack_SendStructPararValue_0, AssignFromStack_SendStructPararValue_0);
            // Boolean field; its stack delegates encode it as an Integer slot holding 1 or 0.
            field = type.GetField("IsSendPararAsStruct", flag);
            app.RegisterCLRFieldGetter(field, get_IsSendPararAsStruct_1);
            app.RegisterCLRFieldSetter(field, set_IsSendPararAsStruct_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsSendPararAsStruct_1, AssignFromStack_IsSendPararAsStruct_1);
            // Int32 field; the stack value is copied as-is, with no conversion.
            field = type.GetField("Cmd", flag);
            app.RegisterCLRFieldGetter(field, get_Cmd_2);
            app.RegisterCLRFieldSetter(field, set_Cmd_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_Cmd_2, AssignFromStack_Cmd_2);
            field = type.GetField("SendParam", flag);
            app.RegisterCLRFieldGetter(field, get_SendParam_3);
            app.RegisterCLRFieldSetter(field, set_SendParam_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_SendParam_3, AssignFromStack_SendParam_3);
            field = type.GetField("IsCmdInILRuntime", flag);
            app.RegisterCLRFieldGetter(field, get_IsCmdInILRuntime_4);
            app.RegisterCLRFieldSetter(field, set_IsCmdInILRuntime_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsCmdInILRuntime_4, AssignFromStack_IsCmdInILRuntime_4);
            field = type.GetField("SendStructPararType", flag);
            app.RegisterCLRFieldGetter(field, get_SendStructPararType_5);
            app.RegisterCLRFieldSetter(field, set_SendStructPararType_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_SendStructPararType_5, AssignFromStack_SendStructPararType_5);
            // The only field whose type is a generic list. Its stack delegates pass the list
            // reference through __mStack without copying it.
            field = type.GetField("lstInfo", flag);
            app.RegisterCLRFieldGetter(field, get_lstInfo_6);
            app.RegisterCLRFieldSetter(field, set_lstInfo_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_lstInfo_6, AssignFromStack_lstInfo_6);
            field = type.GetField("ReturnCmd", flag);
            app.RegisterCLRFieldGetter(field, get_ReturnCmd_7);
            app.RegisterCLRFieldSetter(field, set_ReturnCmd_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_ReturnCmd_7, AssignFromStack_ReturnCmd_7);
            field = type.GetField("CmdDesc", flag);
            app.RegisterCLRFieldGetter(field, get_CmdDesc_8);
            app.RegisterCLRFieldSetter(field, set_CmdDesc_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_CmdDesc_8, AssignFromStack_CmdDesc_8);
            field = type.GetField("ReturnValueType", flag);
            app.RegisterCLRFieldGetter(field, get_ReturnValueType_9);
            app.RegisterCLRFieldSetter(field, set_ReturnValueType_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_ReturnValueType_9, AssignFromStack_ReturnValueType_9);
            field = type.GetField("IsProtoOfReturnValue", flag);
            app.RegisterCLRFieldGetter(field, get_IsProtoOfReturnValue_10);
            app.RegisterCLRFieldSetter(field, set_IsProtoOfReturnValue_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsProtoOfReturnValue_10, AssignFromStack_IsProtoOfReturnValue_10);
            field = type.GetField("InnerILRuntimeStructInReturnValue", flag);
            app.RegisterCLRFieldGetter(field, get_InnerILRuntimeStructInReturnValue_11);
            app.RegisterCLRFieldSetter(field, set_InnerILRuntimeStructInReturnValue_11);
            app.RegisterCLRFieldBinding(field, CopyToStack_InnerILRuntimeStructInReturnValue_11, AssignFromStack_InnerILRuntimeStructInReturnValue_11);
            field = type.GetField("InnerILRuntimeStructInSendValue", flag);
            app.RegisterCLRFieldGetter(field, get_InnerILRuntimeStructInSendValue_12);
            app.RegisterCLRFieldSetter(field, set_InnerILRuntimeStructInSendValue_12);
            app.RegisterCLRFieldBinding(field, CopyToStack_InnerILRuntimeStructInSendValue_12, AssignFromStack_InnerILRuntimeStructInSendValue_12);

            // An empty Type array selects the parameterless constructor.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            // After redirection, interpreted code that constructs this type runs Ctor_0 instead of
            // a reflective constructor call.
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }


        /// <summary>
        /// Returns the string reference unchanged. A null field comes back as null.
        /// </summary>
        static object get_SendStructPararValue_0(ref object o)
        {
            return ((global::HotfixGame.UIModule.TCPSocketDataParm)o).SendStructPararValue;
        }

        /// <summary>
        /// Reference-type read: the string is not written into the slot itself. PushObject records
        /// it in __mStack and returns the slot that follows the one it filled.
        /// </summary>
        static StackObject* CopyToStack_SendStructPararValue_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::HotfixGame.UIModule.TCPSocketDataParm)o).SendStructPararValue;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast accepts null but throws InvalidCastException if v is any non-string object.
        /// </summary>
        static void set_SendStructPararValue_0(ref object o, object v)
        {
            ((global::HotfixGame.UIModule.TCPSocketDataParm)o).SendStructPararValue = (System.String)v;
        }

        /// <summary>
        /// Reads the value the interpreter placed at ptr_of_this_method and stores it into the
        /// field. It returns the same pointer, leaving stack cleanup to the interpreter.
        /// </summary>
        static StackObject* AssignFromStack_SendStructPararValue_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject turns the slot into a CLR object, looking up the reference in __mStack.
            // CheckCLRTypes adapts that object to System.String before the cast.
            System.String @SendStructPararValue = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::HotfixGame.UIModule.TCPSocketDataParm)o).SendStructPararValue = @SendStructPararValue;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes the bool, so each call returns a new object that set_IsSendPararAsStruct_1 can
        /// unbox.
        /// </summary>
        static object get_IsSendPararAsStruct_1(ref object o)
        {
            return ((global::HotfixGame.UIModule.TCPSocketDataParm)o).IsSendPararAsStruct;
        }

        /// <summary>
        /// Value-type read: the bool is written directly into the slot with no entry in __mStack.
        /// </summary>
        static StackObject* CopyToStack_IsSendPararAsStruct_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::HotfixGame.UIModule.TCPSocketDataParm)o).IsSendPararAsStruct;
            // The interpreter has no separate boolean slot kind, so bools are stored as Integer.
            __ret->ObjectType = ObjectTypes.Integer;
            // true becomes 1 and false becomes 0, the two values that
            // AssignFromStack_IsSendPararAsStruct_1 tests for.
            __ret->Value = result_of_this_method ? 1 : 0;
            // Returns the slot after the one just filled, the new top of the stack.
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing requires a boxed bool; a null v throws NullReferenceException, and a boxed int
        /// throws InvalidCastException.
        /// </summary>
        static void set_IsSendPararAsStruct_1(ref object o, object v)
        {
            ((global::HotfixGame.UIModule.TCPSocketDataParm)o).IsSendPararAsStruct = (System.Boolean)v;
        }

        /// <summary>
        /// Reads the slot's raw integer value without checking its ObjectType.
        /// </summary>
        static StackObject* AssignFromStack_IsSendPararAsStruct_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only exactly 1 counts as true. For example, a slot holding 2 stores false, while 1
            // stores true.
            System.Boolean @IsSendPararAsStruct = ptr_of_this_method->Value == 1;
            ((global::HotfixGame.UIModule.TCPSocketDataParm)o).IsSendPararAsStruct = @IsSendPararAsStruct;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes the Int32 field value.
        /// </summary>
        static object get_Cmd_2(ref object o)
        {
            return ((global::HotfixGame.UIModule.TCPSocketDataParm)o).Cmd;
        }

        /// <summary>
        /// Writes the int into the slot with no range change. For example, a Cmd of -5 is stored as
        /// -5 with type Integer.
        /// </summary>
        static StackObject* CopyToStack_Cmd_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::HotfixGame.UIModule.TCPSocketDataParm)o).Cmd;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Int32. A boxed long or short throws InvalidCastException even when its
        /// value would fit.
        /// </summary>
        static void set_Cmd_2(ref object o, object v)
        {
            ((global::HotfixGame.UIModule.TCPSocketDataParm)o).Cmd = (System.Int32)v;
        }

        /// <summary>
        /// Takes the slot's 32-bit Value as the command number. It trusts the interpreter to have
        /// placed an integer there.
        /// </summary>
        static StackObject* AssignFromStack_Cmd_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Cmd = ptr_of_this_method->Value;
            ((global::HotfixGame.UIModule.TCPSocketDataParm)o).Cmd = @Cmd;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the SendParam string reference, or null.
        /// </summary>
        static object get_SendParam_3(ref object o)
        {
            return ((global::HotfixGame.UIModule.TCPSocketDataParm)o).SendParam;
        }

        /// <summary>
        /// Pushes the string through __mStack the same way as the other string fields.
        /// </summary>
        static StackObject* CopyToStack_SendParam_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::HotfixGame.UIModule.TCPSocketDataParm)o).SendParam;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same cast rule as the other string setters: null is accepted, other object types throw.
        /// </summary>
        static void set_SendParam_3(ref object o, object v)
        {
            ((global::HotfixGame.UIModule.TCPSocketDataParm)o).SendParam = (System.String)v;
        }

        /// <summary>
        /// Converts the stack slot to a string through ToObject and CheckCLRTypes, then stores it.
        /// </summary>
        static StackObject* AssignFromStack_SendParam_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @SendParam = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::HotfixGame.UIModule.TCPSocketDataParm)o).SendParam = @SendParam;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes the IsCmdInILRuntime flag.
        /// </summary>
        static object get_IsCmdInILRuntime_4(ref object o)
        {
            return ((global::HotfixGame.UIModule.TCPSocketDataParm)o).IsCmdInILRuntime;
        }

        /// <summary>
        /// Encodes the flag as 1 or 0 in an Integer slot, like the other bools.
        /// </summary>
        static StackObject* CopyToStack_IsCmdInILRuntime_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::HotfixGame.UIModule.TCPSocketDataParm)o).IsCmdInILRuntime;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Requires a boxed bool; null or another boxed type throws.
        /// </summary>
        static void set_IsCmdInILRuntime_4(ref object o, object v)
        {
            ((global::HotfixGame.UIModule.TCPSocketDataParm)o).IsCmdInILRuntime = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_IsCmdInILRuntime_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // As with the other bools, a slot value of 1 yields true and any other value yields
            // false.
            System.Boolean @IsCmdInILRuntime = ptr_of_this_method->Value == 1;
            ((global::HotfixGame.UIModule.TCPSocketDataParm)o).IsCmdInILRuntime = @IsCmdInILRuntime;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the SendStructPararType string.
        /// </summary>
        static object get_SendStructPararType_5(ref object o)
        {
            return ((global::HotfixGame.UIModule.TCPSocketDataParm)o).SendStructPararType;
        }

        /// <summary>
        /// Pushes the string reference through __mStack.
        /// </summary>
        static StackObject* CopyToStack_SendStructPararType_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::HotfixGame.UIModule.TCPSocketDataParm)o).SendStructPararType;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stores v after a string cast.
        /// </summary>
        static void set_SendStructPararType_5(ref object o, object v)
        {
            ((global::HotfixGame.UIModule.TCPSocketDataParm)o).SendStructPararType = (System.String)v;
        }

        /// <summary>
        /// Reads the stack slot and stores the converted string into SendStructPararType.
        /// </summary>
        static StackObject* AssignFromStack_SendStructPararType_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @SendStructPararType = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::HotfixGame.UIModule.TCPSocketDataParm)o).SendStructPararType = @SendStructPararType;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the list reference itself, so changes the caller makes to the list are seen by
        /// the object.
        /// </summary>
        static object get_lstInfo_6(ref object o)
        {
            return ((global::HotfixGame.UIModule.TCPSocketDataParm)o).lstInfo;
        }

        /// <summary>
        /// PushObject stores the list reference, not a copy, so interpreted code and CLR code share
        /// one list.
        /// </summary>
        static StackObject* CopyToStack_lstInfo_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::HotfixGame.UIModule.TCPSocketDataParm)o).lstInfo;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast requires exactly List&lt;Game.AldaRix.NetTestTool.TCPSocketDataParmInfo&gt;.
        /// Null is accepted, and a list with another element type throws.
        /// </summary>
        static void set_lstInfo_6(ref object o, object v)
        {
            ((global::HotfixGame.UIModule.TCPSocketDataParm)o).lstInfo = (System.Collections.Generic.List<Game.AldaRix.NetTestTool.TCPSocketDataParmInfo>)v;
        }

        /// <summary>
        /// Converts the slot to an object and then to the concrete list type. The list is stored by
        /// reference.
        /// </summary>
        static StackObject* AssignFromStack_lstInfo_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes runs against the exact generic list type, so the object in the slot
            // must resolve to that type for the cast to succeed.
            System.Collections.Generic.List<Game.AldaRix.NetTestTool.TCPSocketDataParmInfo> @lstInfo = (System.Collections.Generic.List<Game.AldaRix.NetTestTool.TCPSocketDataParmInfo>)typeof(System.Collections.Generic.List<Game.AldaRix.NetTestTool.TCPSocketDataParmInfo>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::HotfixGame.UIModule.TCPSocketDataParm)o).lstInfo = @lstInfo;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes the ReturnCmd int.
        /// </summary>
        static object get_ReturnCmd_7(ref object o)
        {
            return ((global::HotfixGame.UIModule.TCPSocketDataParm)o).ReturnCmd;
        }

        /// <summary>
        /// Writes ReturnCmd into an Integer slot unchanged, like Cmd.
        /// </summary>
        static StackObject* CopyToStack_ReturnCmd_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::HotfixGame.UIModule.TCPSocketDataParm)o).ReturnCmd;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Requires a boxed Int32, the same as set_Cmd_2.
        /// </summary>
        static void set_ReturnCmd_7(ref object o, object v)
        {
            ((global::HotfixGame.UIModule.TCPSocketDataParm)o).ReturnCmd = (System.Int32)v;
        }

        /// <summary>
        /// Copies the slot's Value into ReturnCmd without checking its ObjectType.
        /// </summary>
        static StackObject* AssignFromStack_ReturnCmd_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ReturnCmd = ptr_of_this_method->Value;
            ((global::HotfixGame.UIModule.TCPSocketDataParm)o).ReturnCmd = @ReturnCmd;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the CmdDesc string.
        /// </summary>
        static object get_CmdDesc_8(ref object o)
        {
            return ((global::HotfixGame.UIModule.TCPSocketDataParm)o).CmdDesc;
        }

        /// <summary>
        /// String read through __mStack.
        /// </summary>
        static StackObject* CopyToStack_CmdDesc_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::HotfixGame.UIModule.TCPSocketDataParm)o).CmdDesc;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// String cast; null is accepted.
        /// </summary>
        static void set_CmdDesc_8(ref object o, object v)
        {
            ((global::HotfixGame.UIModule.TCPSocketDataParm)o).CmdDesc = (System.String)v;
        }

        /// <summary>
        /// Converts the slot to a string and assigns it to CmdDesc.
        /// </summary>
        static StackObject* AssignFromStack_CmdDesc_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @CmdDesc = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::HotfixGame.UIModule.TCPSocketDataParm)o).CmdDesc = @CmdDesc;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the ReturnValueType string as stored; this getter neither resolves nor checks
        /// it.
        /// </summary>
        static object get_ReturnValueType_9(ref object o)
        {
            return ((global::HotfixGame.UIModule.TCPSocketDataParm)o).ReturnValueType;
        }

        /// <summary>
        /// Pushes the string reference.
        /// </summary>
        static StackObject* CopyToStack_ReturnValueType_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::HotfixGame.UIModule.TCPSocketDataParm)o).ReturnValueType;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stores the string with no validation of its contents.
        /// </summary>
        static void set_ReturnValueType_9(ref object o, object v)
        {
            ((global::HotfixGame.UIModule.TCPSocketDataParm)o).ReturnValueType = (System.String)v;
        }

        /// <summary>
        /// Converts the slot to a string and assigns it to ReturnValueType.
        /// </summary>
        static StackObject* AssignFromStack_ReturnValueType_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @ReturnValueType = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::HotfixGame.UIModule.TCPSocketDataParm)o).ReturnValueType = @ReturnValueType;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes the IsProtoOfReturnValue flag.
        /// </summary>
        static object get_IsProtoOfReturnValue_10(ref object o)
        {
            return ((global::HotfixGame.UIModule.TCPSocketDataParm)o).IsProtoOfReturnValue;
        }

        /// <summary>
        /// Stores the flag as 1 or 0 in an Integer slot.
        /// </summary>
        static StackObject* CopyToStack_IsProtoOfReturnValue_10(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::HotfixGame.UIModule.TCPSocketDataParm)o).IsProtoOfReturnValue;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes v, which must be a bool.
        /// </summary>
        static void set_IsProtoOfReturnValue_10(ref object o, object v)
        {
            ((global::HotfixGame.UIModule.TCPSocketDataParm)o).IsProtoOfReturnValue = (System.Boolean)v;
        }

        /// <summary>
        /// Reads the slot's integer and treats only 1 as true.
        /// </summary>
        static StackObject* AssignFromStack_IsProtoOfReturnValue_10(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @IsProtoOfReturnValue = ptr_of_this_method->Value == 1;
            ((global::HotfixGame.UIModule.TCPSocketDataParm)o).IsProtoOfReturnValue = @IsProtoOfReturnValue;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the InnerILRuntimeStructInReturnValue string.
        /// </summary>
        static object get_InnerILRuntimeStructInReturnValue_11(ref object o)
        {
            return ((global::HotfixGame.UIModule.TCPSocketDataParm)o).InnerILRuntimeStructInReturnValue;
        }

        /// <summary>
        /// Pushes the string through __mStack.
        /// </summary>
        static StackObject* CopyToStack_InnerILRuntimeStructInReturnValue_11(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::HotfixGame.UIModule.TCPSocketDataParm)o).InnerILRuntimeStructInReturnValue;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// String cast; any object that is not a string throws.
        /// </summary>
        static void set_InnerILRuntimeStructInReturnValue_11(ref object o, object v)
        {
            ((global::HotfixGame.UIModule.TCPSocketDataParm)o).InnerILRuntimeStructInReturnValue = (System.String)v;
        }

        /// <summary>
        /// Converts the slot to a string and assigns it to InnerILRuntimeStructInReturnValue.
        /// </summary>
        static StackObject* AssignFromStack_InnerILRuntimeStructInReturnValue_11(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @InnerILRuntimeStructInReturnValue = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::HotfixGame.UIModule.TCPSocketDataParm)o).InnerILRuntimeStructInReturnValue = @InnerILRuntimeStructInReturnValue;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the InnerILRuntimeStructInSendValue string.
        /// </summary>
        static object get_InnerILRuntimeStructInSendValue_12(ref object o)
        {
            return ((global::HotfixGame.UIModule.TCPSocketDataParm)o).InnerILRuntimeStructInSendValue;
        }

        /// <summary>
        /// Pushes the string reference into the managed stack.
        /// </summary>
        static StackObject* CopyToStack_InnerILRuntimeStructInSendValue_12(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::HotfixGame.UIModule.TCPSocketDataParm)o).InnerILRuntimeStructInSendValue;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stores v after a string cast.
        /// </summary>
        static void set_InnerILRuntimeStructInSendValue_12(ref object o, object v)
        {
            ((global::HotfixGame.UIModule.TCPSocketDataParm)o).InnerILRuntimeStructInSendValue = (System.String)v;
        }

        /// <summary>
        /// Last field delegate; it follows the same ToObject, CheckCLRTypes and assign steps as the
        /// other string fields.
        /// </summary>
        static StackObject* AssignFromStack_InnerILRuntimeStructInSendValue_12(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @InnerILRuntimeStructInSendValue = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::HotfixGame.UIModule.TCPSocketDataParm)o).InnerILRuntimeStructInSendValue = @InnerILRuntimeStructInSendValue;
            return ptr_of_this_method;
        }

        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Subtracting 0 leaves __ret equal to __esp, because the constructor has no parameters
            // to pop. The new object goes into the slot where arguments would have started.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            // Calls the real parameterless constructor, so any field initializers defined on the
            // type still run.
            var result_of_this_method = new global::HotfixGame.UIModule.TCPSocketDataParm();

            // Hands the new instance back to the interpreter as the constructor's result, stored
            // by reference in __mStack.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
