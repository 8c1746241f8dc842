/*
 * Binds the native StoryAnimationVO type into the interpreter: Register redirects the instance
 * method GetSequenceRes(int) and gives each of five public fields a getter, a setter and a
 * stack-copy pair. Int fields travel through the slot's Value as Integer entries. Bool fields are
 * flattened to 1 or 0 on the way out and rebuilt on the way in by comparing with 1. The float
 * CullingDis is moved as an object through PushObject and ToObject. Its stack pair sits at the end
 * of this partial class with fully qualified names but is registered alongside the other fields.
 */
using System;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameLogic_StoryAnimationVO_Binding
    {
        /// <summary>
        /// Each field gets three registrations (a boxed getter, a boxed setter and a stack binding
        /// pair), and the Int32 parameter list picks the GetSequenceRes overload that takes one
        /// int.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.StoryAnimationVO);

            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetSequenceRes", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetSequenceRes_0);

            // CullingDis is the only float field, so its stack pair is the only one that handles a
            // float.
            field = type.GetField("CullingDis", flag);
            app.RegisterCLRFieldGetter(field, get_CullingDis_0);
            app.RegisterCLRFieldSetter(field, set_CullingDis_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_CullingDis_0, AssignFromStack_CullingDis_0);
            field = type.GetField("ShowNpc", flag);
            app.RegisterCLRFieldGetter(field, get_ShowNpc_1);
            app.RegisterCLRFieldSetter(field, set_ShowNpc_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_ShowNpc_1, AssignFromStack_ShowNpc_1);
            field = type.GetField("IsPlayer", flag);
            app.RegisterCLRFieldGetter(field, get_IsPlayer_2);
            app.RegisterCLRFieldSetter(field, set_IsPlayer_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsPlayer_2, AssignFromStack_IsPlayer_2);
            field = type.GetField("ShowWing", flag);
            app.RegisterCLRFieldGetter(field, get_ShowWing_3);
            app.RegisterCLRFieldSetter(field, set_ShowWing_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_ShowWing_3, AssignFromStack_ShowWing_3);
            field = type.GetField("Transition", flag);
            app.RegisterCLRFieldGetter(field, get_Transition_4);
            app.RegisterCLRFieldSetter(field, set_Transition_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_Transition_4, AssignFromStack_Transition_4);
        }


        /// <summary>
        /// The stack holds the instance at __esp - 2 and the int argument at __esp - 1, and __ret
        /// points at the instance slot, so after the call the two input slots collapse into one
        /// result slot.
        /// </summary>
        static StackObject* GetSequenceRes_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The int argument is read directly from the slot's Value, with no conversion through
            // __mStack.
            System.Int32 @actionState = (System.Int32)ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.StoryAnimationVO instance_of_this_method = (AldaRix.GameLogic.StoryAnimationVO)typeof(AldaRix.GameLogic.StoryAnimationVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Only the instance slot is freed, just before the result is pushed into it.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetSequenceRes(@actionState);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Returns the float boxed as object, which a caller has to unbox as Single.
        /// </summary>
        static object get_CullingDis_0(ref object o)
        {
            return ((AldaRix.GameLogic.StoryAnimationVO)o).CullingDis;
        }

        /// <summary>
        /// Unboxing requires a boxed float, so a boxed double or int here throws
        /// InvalidCastException.
        /// </summary>
        static void set_CullingDis_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.StoryAnimationVO)o).CullingDis = (System.Single)v;
        }
        static object get_ShowNpc_1(ref object o)
        {
            return ((AldaRix.GameLogic.StoryAnimationVO)o).ShowNpc;
        }
        /// <summary>
        /// A bool is stored as an Integer slot, with true as 1 and false as 0.
        /// </summary>
        static StackObject* CopyToStack_ShowNpc_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.StoryAnimationVO)o).ShowNpc;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_ShowNpc_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.StoryAnimationVO)o).ShowNpc = (System.Boolean)v;
        }
        static StackObject* AssignFromStack_ShowNpc_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // Only an exact 1 reads as true, so a slot value of 2 gives false; anything writing
            // this slot must use 1 and 0 as CopyToStack does.
            var @ShowNpc = ptr_of_this_method->Value == 1;

            ((AldaRix.GameLogic.StoryAnimationVO)o).ShowNpc = ShowNpc;

            return ptr_of_this_method;
        }
        static object get_IsPlayer_2(ref object o)
        {
            return ((AldaRix.GameLogic.StoryAnimationVO)o).IsPlayer;
        }
        /// <summary>
        /// IsPlayer is an Int32, so it is copied as its plain integer value with no 0/1 mapping.
        /// </summary>
        static StackObject* CopyToStack_IsPlayer_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.StoryAnimationVO)o).IsPlayer;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes as Int32, so a boxed bool passed here throws InvalidCastException.
        /// </summary>
        static void set_IsPlayer_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.StoryAnimationVO)o).IsPlayer = (System.Int32)v;
        }
        static StackObject* AssignFromStack_IsPlayer_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            var @IsPlayer = (System.Int32)ptr_of_this_method->Value;

            ((AldaRix.GameLogic.StoryAnimationVO)o).IsPlayer = IsPlayer;

            return ptr_of_this_method;
        }
        static object get_ShowWing_3(ref object o)
        {
            return ((AldaRix.GameLogic.StoryAnimationVO)o).ShowWing;
        }
        /// <summary>
        /// Uses the same 1/0 encoding as ShowNpc.
        /// </summary>
        static StackObject* CopyToStack_ShowWing_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.StoryAnimationVO)o).ShowWing;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_ShowWing_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.StoryAnimationVO)o).ShowWing = (System.Boolean)v;
        }
        static StackObject* AssignFromStack_ShowWing_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // As with ShowNpc, any stored value other than 1, for example -1, yields false.
            var @ShowWing = ptr_of_this_method->Value == 1;

            ((AldaRix.GameLogic.StoryAnimationVO)o).ShowWing = ShowWing;

            return ptr_of_this_method;
        }
        static object get_Transition_4(ref object o)
        {
            return ((AldaRix.GameLogic.StoryAnimationVO)o).Transition;
        }
        /// <summary>
        /// Copies the int unchanged as an Integer entry and advances to the next slot.
        /// </summary>
        static StackObject* CopyToStack_Transition_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.StoryAnimationVO)o).Transition;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Transition_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.StoryAnimationVO)o).Transition = (System.Int32)v;
        }
        static StackObject* AssignFromStack_Transition_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            var @Transition = (System.Int32)ptr_of_this_method->Value;

            ((AldaRix.GameLogic.StoryAnimationVO)o).Transition = Transition;

            return ptr_of_this_method;
        }




        /// <summary>
        /// Hands the float to PushObject instead of writing the slot's Value directly as the int
        /// and bool fields do.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_CullingDis_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.StoryAnimationVO)o).CullingDis;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_CullingDis_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Turns the slot back into an object with ToObject, checks it against float with
            // CheckCLRTypes, and then casts it to float before storing it.
            float @CullingDis = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.StoryAnimationVO)o).CullingDis = @CullingDis;
            return ptr_of_this_method;
        }
    }
}
