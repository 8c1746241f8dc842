/*
 * Exposes EscortRobRewardsVO to ILRuntime script code. Register looks up the text property getter,
 * the static GetBest method and three public string fields by reflection, then attaches handlers
 * to the AppDomain. Method handlers read their inputs from the interpreter stack relative to __esp
 * and write results back at __ret. Each field gets two access paths: boxed getter/setter pairs
 * that work on a ref object, and CopyToStack/AssignFromStack pairs that move the value straight
 * between the field and a stack slot.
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
    unsafe class AldaRix_GameLogic_EscortRobRewardsVO_Binding
    {
        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly means members inherited from a base class are not found by these
            // lookups. Both instance and static members are included, so one flag set resolves the
            // instance property getter as well as the static GetBest.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.EscortRobRewardsVO);
            args = new Type[]{};
            // A property is reached through its accessor method, so the getter for text is looked
            // up under the name get_text with no parameters.
            method = type.GetMethod("get_text", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_text_0);
            args = new Type[]{};
            method = type.GetMethod("GetBest", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetBest_1);

            field = type.GetField("MonstersID", flag);
            app.RegisterCLRFieldGetter(field, get_MonstersID_0);
            app.RegisterCLRFieldSetter(field, set_MonstersID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_MonstersID_0, AssignFromStack_MonstersID_0);
            field = type.GetField("AwardShow", flag);
            app.RegisterCLRFieldGetter(field, get_AwardShow_1);
            app.RegisterCLRFieldSetter(field, set_AwardShow_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_AwardShow_1, AssignFromStack_AwardShow_1);
            field = type.GetField("Image", flag);
            app.RegisterCLRFieldGetter(field, get_Image_2);
            app.RegisterCLRFieldSetter(field, set_Image_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_Image_2, AssignFromStack_Image_2);


        }


        /// <summary>
        /// The instance is the only stack entry, at __esp - 1, so __ret points to that same slot.
        /// The instance is read and freed first, then the result overwrites that slot, and the
        /// pointer after it is returned.
        /// </summary>
        unsafe static StackObject* get_text_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.EscortRobRewardsVO instance_of_this_method = (AldaRix.GameLogic.EscortRobRewardsVO)typeof(AldaRix.GameLogic.EscortRobRewardsVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Free releases the slot's hold on the instance before the slot is reused for the
            // result.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.text;

            // PushObject stores the reference-typed result through __mStack rather than in the
            // slot's Value, and returns the position past it.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        unsafe static StackObject* GetBest_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = AldaRix.GameLogic.EscortRobRewardsVO.GetBest();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// This boxed getter serves the general object-based field read. o must be an
        /// EscortRobRewardsVO or the cast throws.
        /// </summary>
        static object get_MonstersID_0(ref object o)
        {
            return ((AldaRix.GameLogic.EscortRobRewardsVO)o).MonstersID;
        }

        static StackObject* CopyToStack_MonstersID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.EscortRobRewardsVO)o).MonstersID;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast to string accepts null, but any v that is not a string throws
        /// InvalidCastException.
        /// </summary>
        static void set_MonstersID_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.EscortRobRewardsVO)o).MonstersID = (System.String)v;
        }

        /// <summary>
        /// Reads the new value from the slot at ptr_of_this_method, checks it against string and
        /// stores it. The same pointer is returned because assignment neither consumes nor pushes a
        /// slot.
        /// </summary>
        static StackObject* AssignFromStack_MonstersID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @MonstersID = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.EscortRobRewardsVO)o).MonstersID = MonstersID;
            return ptr_of_this_method;
        }


        static object get_AwardShow_1(ref object o)
        {
            return ((AldaRix.GameLogic.EscortRobRewardsVO)o).AwardShow;
        }

        static StackObject* CopyToStack_AwardShow_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.EscortRobRewardsVO)o).AwardShow;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_AwardShow_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.EscortRobRewardsVO)o).AwardShow = (System.String)v;
        }

        static StackObject* AssignFromStack_AwardShow_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @AwardShow = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.EscortRobRewardsVO)o).AwardShow = AwardShow;
            return ptr_of_this_method;
        }


        static object get_Image_2(ref object o)
        {
            return ((AldaRix.GameLogic.EscortRobRewardsVO)o).Image;
        }

        static StackObject* CopyToStack_Image_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.EscortRobRewardsVO)o).Image;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_Image_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.EscortRobRewardsVO)o).Image = (System.String)v;
        }

        static StackObject* AssignFromStack_Image_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @Image = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.EscortRobRewardsVO)o).Image = Image;
            return ptr_of_this_method;
        }



    }
}
