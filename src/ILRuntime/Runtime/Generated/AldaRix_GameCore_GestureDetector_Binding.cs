/*
 * Lets ILRuntime script code call members of GestureDetector without reflection at call time.
 * Register resolves three bool-taking setters, four parameterless property getters and two public
 * float fields by exact signature. It registers a redirection for each method and a getter, setter
 * and stack-copy pair for each field. Every redirection follows one pattern: read the arguments
 * from the slots just below __esp, convert the instance slot into a GestureDetector, free that
 * slot, call the real member, then write any result into the slot where the instance was. Register
 * must run on the app domain before script code uses these members.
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
    unsafe partial class AldaRix_GameCore_GestureDetector_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameCore.GestureDetector);
            args = new Type[]{typeof(System.Boolean)};
            // GetMethod with an argument-type array matches only an overload with exactly these
            // parameter types. It returns null if no public one is declared on GestureDetector
            // itself.
            method = type.GetMethod("SetIsBlockByJoystick", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetIsBlockByJoystick_0);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("SetActive", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetActive_1);
            args = new Type[]{typeof(System.Boolean)};
            // Properties are reached through their accessor method names, so the AvoidJoyMode
            // setter is looked up as set_AvoidJoyMode and the getters as get_ names.
            method = type.GetMethod("set_AvoidJoyMode", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_AvoidJoyMode_2);
            args = new Type[]{};
            method = type.GetMethod("get_DetectRotate", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_DetectRotate_3);
            args = new Type[]{};
            method = type.GetMethod("get_DeltaPos", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_DeltaPos_4);
            args = new Type[]{};
            method = type.GetMethod("get_DetectZoom", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_DetectZoom_5);
            args = new Type[]{};
            method = type.GetMethod("get_DeltaZoom", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_DeltaZoom_6);

            // Each field gets two kinds of access: the getter/setter pair works on boxed objects,
            // and the CopyToStack/AssignFromStack pair moves the value directly between the field
            // and an interpreter stack slot.
            field = type.GetField("mJoyRangeX", flag);
            app.RegisterCLRFieldGetter(field, get_mJoyRangeX_0);
            app.RegisterCLRFieldSetter(field, set_mJoyRangeX_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_mJoyRangeX_0, AssignFromStack_mJoyRangeX_0);
            field = type.GetField("mJoyRangeY", flag);
            app.RegisterCLRFieldGetter(field, get_mJoyRangeY_1);
            app.RegisterCLRFieldSetter(field, set_mJoyRangeY_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_mJoyRangeY_1, AssignFromStack_mJoyRangeY_1);


        }


        static StackObject* SetIsBlockByJoystick_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The stack holds the instance at __esp-2 and the bool at __esp-1. The result pointer
            // is set to the instance slot so the call consumes both, e.g. with __esp at S the
            // arguments sit at S-2 and S-1 and the method returns S-2.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Bools arrive as integer slots; only a value of exactly 1 reads as true, and any
            // other value reads as false.
            System.Boolean @isBlock = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameCore.GestureDetector instance_of_this_method = (AldaRix.GameCore.GestureDetector)typeof(AldaRix.GameCore.GestureDetector).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance slot is released once its object has been read; the local variable
            // keeps the reference for the call below.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetIsBlockByJoystick(@isBlock);

            // Returning the instance slot unchanged means nothing is pushed, which matches a void
            // method.
            return __ret;
        }

        static StackObject* SetActive_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Uses the same two-slot layout as SetIsBlockByJoystick: instance below, bool on top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @active = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameCore.GestureDetector instance_of_this_method = (AldaRix.GameCore.GestureDetector)typeof(AldaRix.GameCore.GestureDetector).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetActive(@active);

            return __ret;
        }

        static StackObject* set_AvoidJoyMode_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // A property setter uses the same layout as a one-argument void method, with the new
            // value in the top slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @value = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameCore.GestureDetector instance_of_this_method = (AldaRix.GameCore.GestureDetector)typeof(AldaRix.GameCore.GestureDetector).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.AvoidJoyMode = value;

            return __ret;
        }

        static StackObject* get_DetectRotate_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // A parameterless instance getter has only the instance on the stack, at __esp-1, and
            // its result overwrites that same slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameCore.GestureDetector instance_of_this_method = (AldaRix.GameCore.GestureDetector)typeof(AldaRix.GameCore.GestureDetector).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.DetectRotate;

            // The bool result is stored as an Integer 1 or 0, the same form the setters read.
            // Returning __ret + 1 marks one value as pushed, e.g. with __esp at S and DetectRotate
            // true, slot S-1 gets Integer 1 and S is returned.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;

        }

        static StackObject* get_DeltaPos_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameCore.GestureDetector instance_of_this_method = (AldaRix.GameCore.GestureDetector)typeof(AldaRix.GameCore.GestureDetector).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // PushObject picks the slot encoding from the runtime type of the value it is given.
            var result_of_this_method = instance_of_this_method.DeltaPos;

            // PushObject writes the value at __ret and returns the slot after it, so the instance
            // slot is replaced by the result.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* get_DetectZoom_5(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameCore.GestureDetector instance_of_this_method = (AldaRix.GameCore.GestureDetector)typeof(AldaRix.GameCore.GestureDetector).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.DetectZoom;

            // Uses the same bool-as-integer encoding as DetectRotate.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;

        }


        /// <summary>
        /// The boxed getter casts o to GestureDetector, so a null or foreign o throws. The float
        /// comes back boxed.
        /// </summary>
        static object get_mJoyRangeX_0(ref object o)
        {
            return ((AldaRix.GameCore.GestureDetector)o).mJoyRangeX;
        }


        /// <summary>
        /// Unboxing to Single needs a boxed float exactly; a boxed double or int throws
        /// InvalidCastException.
        /// </summary>
        static void set_mJoyRangeX_0(ref object o, object v)
        {
            ((AldaRix.GameCore.GestureDetector)o).mJoyRangeX = (System.Single)v;
        }

        /// <summary>
        /// Mirrors the mJoyRangeX getter for the Y field.
        /// </summary>
        static object get_mJoyRangeY_1(ref object o)
        {
            return ((AldaRix.GameCore.GestureDetector)o).mJoyRangeY;
        }


        /// <summary>
        /// Follows the same exact-float unboxing rule as the mJoyRangeX setter.
        /// </summary>
        static void set_mJoyRangeY_1(ref object o, object v)
        {
            ((AldaRix.GameCore.GestureDetector)o).mJoyRangeY = (System.Single)v;
        }




        /// <summary>
        /// Same pattern as the other getters, written with fully qualified names: the instance slot
        /// at __esp-1 is replaced by the pushed DeltaZoom value.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_DeltaZoom_6(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameCore.GestureDetector instance_of_this_method = (global::AldaRix.GameCore.GestureDetector)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameCore.GestureDetector), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.DeltaZoom;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Pushes the float field of the instance o into the slot at __ret and returns the next
        /// slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_mJoyRangeX_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameCore.GestureDetector)o).mJoyRangeX;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Reads the slot at ptr_of_this_method as an object, adapts it to float with CheckCLRTypes
        /// and unboxes it before assigning it to the field of o.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_mJoyRangeX_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @mJoyRangeX = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameCore.GestureDetector)o).mJoyRangeX = @mJoyRangeX;
            // Hands the pointer back unchanged; no slot is consumed here.
            return ptr_of_this_method;
        }

        /// <summary>
        /// Mirrors CopyToStack_mJoyRangeX_0 for the Y field.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_mJoyRangeY_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameCore.GestureDetector)o).mJoyRangeY;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Mirrors AssignFromStack_mJoyRangeX_0 for the Y field, with the same float adaptation
        /// before assignment.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_mJoyRangeY_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @mJoyRangeY = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameCore.GestureDetector)o).mJoyRangeY = @mJoyRangeY;
            return ptr_of_this_method;
        }
    }
}
