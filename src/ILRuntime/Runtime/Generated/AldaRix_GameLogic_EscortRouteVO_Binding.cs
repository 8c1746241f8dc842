/*
 * Exposes EscortRouteVO to ILRuntime scripts. Register resolves the two-int GetNpcID method and
 * four public fields, NPCs, FubenSpeakID, Maps and order, and hooks handlers for each into the
 * AppDomain. GetNpcID's handler takes both int arguments and the instance off the interpreter
 * stack, calls the native method and leaves its int result where the instance was. The List<int>
 * fields travel as object references through __mStack, while the int field FubenSpeakID is copied
 * directly into or out of a slot's Value.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_EscortRouteVO_Binding
    {
        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.EscortRouteVO);
            // GetMethod with this array only finds an overload whose parameters are exactly two
            // Int32 values.
            args = new Type[]{typeof(System.Int32), typeof(System.Int32)};
            method = type.GetMethod("GetNpcID", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetNpcID_0);

            field = type.GetField("NPCs", flag);
            app.RegisterCLRFieldGetter(field, get_NPCs_0);
            app.RegisterCLRFieldSetter(field, set_NPCs_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_NPCs_0, AssignFromStack_NPCs_0);
            field = type.GetField("FubenSpeakID", flag);
            app.RegisterCLRFieldGetter(field, get_FubenSpeakID_1);
            app.RegisterCLRFieldSetter(field, set_FubenSpeakID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_FubenSpeakID_1, AssignFromStack_FubenSpeakID_1);
            field = type.GetField("Maps", flag);
            app.RegisterCLRFieldGetter(field, get_Maps_2);
            app.RegisterCLRFieldSetter(field, set_Maps_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_Maps_2, AssignFromStack_Maps_2);
            // GetField matches names case-sensitively here, so the lower-case order must be given
            // exactly as declared.
            field = type.GetField("order", flag);
            app.RegisterCLRFieldGetter(field, get_order_3);
            app.RegisterCLRFieldSetter(field, set_order_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_order_3, AssignFromStack_order_3);


        }


        /// <summary>
        /// The instance is pushed first and the arguments after it in call order, so the last
        /// argument, index, is on top. For example, with __esp at slot 10, index is at 9, map_id at
        /// 8 and the instance at 7. __ret is 7, the int result is written there and 8 is returned,
        /// so three inputs are replaced by one value.
        /// </summary>
        unsafe static StackObject* GetNpcID_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Int arguments are held directly in the slot's Value, so they need no object lookup
            // or Free.
            System.Int32 @index = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 @map_id = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            AldaRix.GameLogic.EscortRouteVO instance_of_this_method = (AldaRix.GameLogic.EscortRouteVO)typeof(AldaRix.GameLogic.EscortRouteVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Only the instance slot refers to a managed object, so it alone is freed before __ret
            // reuses that slot.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetNpcID(@map_id, @index);

            // A value-type result is written in place with its type tag rather than through
            // __mStack.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }


        static object get_NPCs_0(ref object o)
        {
            return ((AldaRix.GameLogic.EscortRouteVO)o).NPCs;
        }

        static StackObject* CopyToStack_NPCs_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.EscortRouteVO)o).NPCs;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_NPCs_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.EscortRouteVO)o).NPCs = (System.Collections.Generic.List<System.Int32>)v;
        }

        /// <summary>
        /// The slot is converted to an object and checked against List&lt;int&gt; before
        /// assignment. The pointer is returned unchanged because assignment neither pops nor
        /// pushes.
        /// </summary>
        static StackObject* AssignFromStack_NPCs_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<System.Int32> @NPCs = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.EscortRouteVO)o).NPCs = NPCs;
            return ptr_of_this_method;
        }


        static object get_FubenSpeakID_1(ref object o)
        {
            return ((AldaRix.GameLogic.EscortRouteVO)o).FubenSpeakID;
        }

        /// <summary>
        /// Unlike the list fields, this int is written directly into the slot's Value with an
        /// Integer tag. The pointer past it is returned to mark one pushed value.
        /// </summary>
        static StackObject* CopyToStack_FubenSpeakID_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.EscortRouteVO)o).FubenSpeakID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing to Int32 requires v to be a boxed int. A null, or a boxed value of another
        /// type, throws.
        /// </summary>
        static void set_FubenSpeakID_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.EscortRouteVO)o).FubenSpeakID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_FubenSpeakID_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's Value already holds the int, so it is read without a type check.
            System.Int32 @FubenSpeakID = (int)ptr_of_this_method->Value;

            ((AldaRix.GameLogic.EscortRouteVO)o).FubenSpeakID = FubenSpeakID;
            return ptr_of_this_method;
        }


        static object get_Maps_2(ref object o)
        {
            return ((AldaRix.GameLogic.EscortRouteVO)o).Maps;
        }

        static StackObject* CopyToStack_Maps_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.EscortRouteVO)o).Maps;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_Maps_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.EscortRouteVO)o).Maps = (System.Collections.Generic.List<System.Int32>)v;
        }

        static StackObject* AssignFromStack_Maps_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<System.Int32> @Maps = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.EscortRouteVO)o).Maps = Maps;
            return ptr_of_this_method;
        }


        static object get_order_3(ref object o)
        {
            return ((AldaRix.GameLogic.EscortRouteVO)o).order;
        }

        static StackObject* CopyToStack_order_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.EscortRouteVO)o).order;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_order_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.EscortRouteVO)o).order = (System.Collections.Generic.List<System.Int32>)v;
        }

        static StackObject* AssignFromStack_order_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<System.Int32> @order = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.EscortRouteVO)o).order = order;
            return ptr_of_this_method;
        }



    }
}
