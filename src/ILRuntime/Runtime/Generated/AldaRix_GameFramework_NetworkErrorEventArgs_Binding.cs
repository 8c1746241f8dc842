/*
 * Exposes the four public fields of NetworkErrorEventArgs and its parameterless constructor to
 * interpreted code without reflection. For each field, Register installs a getter and setter that
 * work on boxed values, plus a pair of accessors that read and write interpreter stack slots
 * directly. ErrorCode, DelayEnterTime and ErrorCmdID are written inline as Integer slots. The
 * ErrorType enum goes through PushObject and the managed object list instead. Every accessor casts
 * the incoming object to NetworkErrorEventArgs, so the target must be of that type.
 */
namespace ILRuntime.Runtime.Generated {
    using System.Collections.Generic;
    using System.Reflection;
    using ILRuntime.CLR.TypeSystem;
    using ILRuntime.CLR.Method;
    using ILRuntime.Runtime.Enviorment;
    using ILRuntime.Runtime.Intepreter;
    using ILRuntime.Runtime.Stack;
    using ILRuntime.Reflection;
    using ILRuntime.CLR.Utils;
    
    internal class AldaRix_GameFramework_NetworkErrorEventArgs_Binding {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app) {
            // DeclaredOnly restricts lookups to members declared on NetworkErrorEventArgs itself,
            // so inherited public fields are not bound here.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            System.Reflection.MethodBase method;
            System.Reflection.FieldInfo field;
            System.Type type = typeof(AldaRix.GameFramework.NetworkErrorEventArgs);
            // Each field gets three registrations: a getter and a setter over boxed values, and a
            // binding whose two delegates move the value between the field and a stack slot.
            field = type.GetField("ErrorCode", flag);
            app.RegisterCLRFieldGetter(field, get_ErrorCode_0);
            app.RegisterCLRFieldSetter(field, set_ErrorCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ErrorCode_0, AssignFromStack_ErrorCode_0);
            field = type.GetField("DelayEnterTime", flag);
            app.RegisterCLRFieldGetter(field, get_DelayEnterTime_1);
            app.RegisterCLRFieldSetter(field, set_DelayEnterTime_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_DelayEnterTime_1, AssignFromStack_DelayEnterTime_1);
            field = type.GetField("ErrorType", flag);
            app.RegisterCLRFieldGetter(field, get_ErrorType_2);
            app.RegisterCLRFieldSetter(field, set_ErrorType_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_ErrorType_2, AssignFromStack_ErrorType_2);
            field = type.GetField("ErrorCmdID", flag);
            app.RegisterCLRFieldGetter(field, get_ErrorCmdID_3);
            app.RegisterCLRFieldSetter(field, set_ErrorCmdID_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_ErrorCmdID_3, AssignFromStack_ErrorCmdID_3);
            
            
            System.Type[] args;
            // An empty array selects the public parameterless constructor.
            args = new System.Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }
        
        
        /// <summary>
        /// Returns the int boxed as object, for reads that go through the object-based getter path.
        /// </summary>
        private static object get_ErrorCode_0(ref object o) {
            return ((AldaRix.GameFramework.NetworkErrorEventArgs)o).ErrorCode;
        }
        private static unsafe StackObject* CopyToStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) {
            var result_of_this_method = ((AldaRix.GameFramework.NetworkErrorEventArgs)o).ErrorCode;
            // The int is stored inline in the slot and tagged as Integer. The returned pointer is
            // one slot higher, so the field value becomes the new stack top.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// The (int) unboxing requires v to hold an int; for example, a boxed long fails the cast.
        /// </summary>
        private static void set_ErrorCode_0(ref object o, object v) {
            ((AldaRix.GameFramework.NetworkErrorEventArgs)o).ErrorCode = (int)v;
        }
        private static unsafe StackObject* AssignFromStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack) {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads the slot's Value directly, relying on the slot holding an Integer. The slot
            // pointer is returned unchanged.
            int @ErrorCode = (int)ptr_of_this_method->Value;
            ((AldaRix.GameFramework.NetworkErrorEventArgs)o).ErrorCode = @ErrorCode;
            return ptr_of_this_method;
        }
        private static object get_DelayEnterTime_1(ref object o) {
            return ((AldaRix.GameFramework.NetworkErrorEventArgs)o).DelayEnterTime;
        }
        /// <summary>
        /// Same inline Integer encoding as ErrorCode: for example, a DelayEnterTime of 3 becomes a
        /// slot with Value 3, and the pointer after it is returned.
        /// </summary>
        private static unsafe StackObject* CopyToStack_DelayEnterTime_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) {
            var result_of_this_method = ((AldaRix.GameFramework.NetworkErrorEventArgs)o).DelayEnterTime;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        private static void set_DelayEnterTime_1(ref object o, object v) {
            ((AldaRix.GameFramework.NetworkErrorEventArgs)o).DelayEnterTime = (int)v;
        }
        private static unsafe StackObject* AssignFromStack_DelayEnterTime_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack) {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Like ErrorCode, the value is read straight from Value with no conversion through the
            // managed object list.
            int @DelayEnterTime = (int)ptr_of_this_method->Value;
            ((AldaRix.GameFramework.NetworkErrorEventArgs)o).DelayEnterTime = @DelayEnterTime;
            return ptr_of_this_method;
        }
        private static object get_ErrorType_2(ref object o) {
            return ((AldaRix.GameFramework.NetworkErrorEventArgs)o).ErrorType;
        }
        private static unsafe StackObject* CopyToStack_ErrorType_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) {
            // The enum is handed to PushObject as an object rather than written as an Integer, so
            // the slot encoding is left to that helper.
            var result_of_this_method = ((AldaRix.GameFramework.NetworkErrorEventArgs)o).ErrorType;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        private static void set_ErrorType_2(ref object o, object v) {
            ((AldaRix.GameFramework.NetworkErrorEventArgs)o).ErrorType = (AldaRix.GameFramework.NetErrorType)v;
        }
        private static unsafe StackObject* AssignFromStack_ErrorType_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack) {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Unlike the int fields, the slot is converted to an object through the managed object
            // list and CheckCLRTypes before the cast to NetErrorType.
            var @ErrorType = (AldaRix.GameFramework.NetErrorType)typeof(AldaRix.GameFramework.NetErrorType).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            
            ((AldaRix.GameFramework.NetworkErrorEventArgs)o).ErrorType = @ErrorType;
            return ptr_of_this_method;
        }
        
        private static object get_ErrorCmdID_3(ref object o) {
            return ((AldaRix.GameFramework.NetworkErrorEventArgs)o).ErrorCmdID;
        }
        private static unsafe StackObject* CopyToStack_ErrorCmdID_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) {
            // ErrorCmdID uses the same inline Integer slot as the other int fields, and the stack
            // grows by one slot.
            var result_of_this_method = ((AldaRix.GameFramework.NetworkErrorEventArgs)o).ErrorCmdID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        private static void set_ErrorCmdID_3(ref object o, object v) {
            ((AldaRix.GameFramework.NetworkErrorEventArgs)o).ErrorCmdID = (int)v;
        }
        private static unsafe StackObject* AssignFromStack_ErrorCmdID_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack) {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The value is read directly from Value. The slot is neither freed nor advanced,
            // matching the other AssignFromStack accessors.
            int @ErrorCmdID = (int)ptr_of_this_method->Value;
            ((AldaRix.GameFramework.NetworkErrorEventArgs)o).ErrorCmdID = @ErrorCmdID;
            return ptr_of_this_method;
        }
        
        
        private static unsafe StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The constructor takes no arguments, so the new object is written at the current top.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            
            
            // isNewObj is not consulted. The stub always creates the object and pushes it as the
            // result.
            var result_of_this_method = new AldaRix.GameFramework.NetworkErrorEventArgs();
            
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
