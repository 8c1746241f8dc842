/*
 * Gives interpreted code direct calls into three instance methods of RealJoystickView and access
 * to its static Boolean field YuYinPanelOpen. Register binds each method by name and exact
 * parameter types and attaches the field callbacks. Each method callback reads the argument and
 * then the receiver from the interpreter stack, calls the method and returns the receiver's slot
 * with no result written. The Boolean field moves between the stack and the field as an integer 1
 * or 0 rather than as a boxed object.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameLogic_RealJoystickView_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;

            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.RealJoystickView);
            // GmRefreshBeginLength and SetViewRender both take a single Single, so only their
            // names tell them apart. GmRefreshBegin must take exactly ZalbeRia.Vector2.
            args = new Type[]{typeof(System.Single)};
            method = type.GetMethod("GmRefreshBeginLength", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GmRefreshBeginLength_0);
            args = new Type[]{typeof(global::ZalbeRia.Vector2)};
            method = type.GetMethod("GmRefreshBegin", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GmRefreshBegin_1);
            args = new Type[]{typeof(System.Single)};
            method = type.GetMethod("SetViewRender", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetViewRender_2);

            field = type.GetField("YuYinPanelOpen", flag);
            app.RegisterCLRFieldGetter(field, get_YuYinPanelOpen_0);
            app.RegisterCLRFieldSetter(field, set_YuYinPanelOpen_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_YuYinPanelOpen_0, AssignFromStack_YuYinPanelOpen_0);


        }


        static StackObject* GmRefreshBegin_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // One argument plus the receiver means the result pointer is two slots down, and
            // nothing is written to it.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The Vector2 is fetched as an object through ToObject, so its slot is freed after
            // conversion.
            global::ZalbeRia.Vector2 @v2 = (global::ZalbeRia.Vector2)typeof(global::ZalbeRia.Vector2).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::AldaRix.GameLogic.RealJoystickView instance_of_this_method = (global::AldaRix.GameLogic.RealJoystickView)typeof(global::AldaRix.GameLogic.RealJoystickView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.GmRefreshBegin(@v2);

            return __ret;
        }


        /// <summary>
        /// YuYinPanelOpen is static, so all four of its field callbacks ignore o.
        /// </summary>
        static object get_YuYinPanelOpen_0(ref object o)
        {
            return global::AldaRix.GameLogic.RealJoystickView.YuYinPanelOpen;
        }

        static StackObject* CopyToStack_YuYinPanelOpen_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameLogic.RealJoystickView.YuYinPanelOpen;
            // A Boolean is pushed as an Integer slot holding 1 or 0, not as an object. Returning
            // __ret + 1 marks one slot as used.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_YuYinPanelOpen_0(ref object o, object v)
        {
            // Unboxing needs v to be a boxed Boolean; a boxed Int32 1 would throw
            // InvalidCastException.
            global::AldaRix.GameLogic.RealJoystickView.YuYinPanelOpen = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_YuYinPanelOpen_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a stored 1 reads as true, which matches the 1 or 0 written by
            // CopyToStack_YuYinPanelOpen_0.
            System.Boolean @YuYinPanelOpen = ptr_of_this_method->Value == 1;
            global::AldaRix.GameLogic.RealJoystickView.YuYinPanelOpen = @YuYinPanelOpen;
            return ptr_of_this_method;
        }



        /// <summary>
        /// This callback uses the same stack layout as GmRefreshBegin_1: the argument at __esp - 1
        /// and the receiver at __esp - 2. The float is read through ToObject and CheckCLRTypes
        /// rather than from the slot's inline value, and its slot is then freed.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GmRefreshBeginLength_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // This is the same conversion as the typeof(...).CheckCLRTypes calls above, written as
            // a static call on Extensions.
            float @vector2 = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::AldaRix.GameLogic.RealJoystickView instance_of_this_method = (global::AldaRix.GameLogic.RealJoystickView)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameLogic.RealJoystickView), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.GmRefreshBeginLength(@vector2);
            return __ret;
        }

        /// <summary>
        /// Mirrors GmRefreshBeginLength_0 for SetViewRender: one float argument and the receiver,
        /// with the result pointer at the receiver's slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SetViewRender_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            float @Render = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::AldaRix.GameLogic.RealJoystickView instance_of_this_method = (global::AldaRix.GameLogic.RealJoystickView)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameLogic.RealJoystickView), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetViewRender(@Render);
            return __ret;
        }
    }
}
