/*
 * Lets interpreted script code read and write the three public fields of DemonScoreInfo without
 * going through reflection. Register looks up each field by name and attaches four accessors to
 * it. A boxed getter and setter work on plain objects. A CopyToStack and AssignFromStack pair move
 * the value directly between the field and an interpreter stack slot. The two int fields travel as
 * Integer slots holding the raw value, while awardData travels as an object reference kept in
 * __mStack; Register must run on the AppDomain before script code touches these fields for the
 * bindings to take effect.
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
    unsafe class AldaRix_GameLogic_DemonScoreInfo_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to members declared on DemonScoreInfo itself, so a
            // field inherited from a base class would not be found and GetField would return null.
            BindingFlags flag = System.Reflection.BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.DemonScoreInfo);

            // Each field gets the same four callbacks; the numeric suffix only keeps the callback
            // names apart when several fields are bound in one class.
            field = type.GetField("jiFen", flag);
            app.RegisterCLRFieldGetter(field, get_jiFen_0);
            app.RegisterCLRFieldSetter(field, set_jiFen_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_jiFen_0, AssignFromStack_jiFen_0);
            field = type.GetField("jiFenChange", flag);
            app.RegisterCLRFieldGetter(field, get_jiFenChange_1);
            app.RegisterCLRFieldSetter(field, set_jiFenChange_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_jiFenChange_1, AssignFromStack_jiFenChange_1);
            field = type.GetField("awardData", flag);
            app.RegisterCLRFieldGetter(field, get_awardData_2);
            app.RegisterCLRFieldSetter(field, set_awardData_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_awardData_2, AssignFromStack_awardData_2);


        }



        static object get_jiFen_0(ref object o)
        {
            return ((AldaRix.GameLogic.DemonScoreInfo)o).jiFen;
        }

        /// <summary>
        /// Writes the field into the slot at __ret and returns the next free slot, so the value
        /// takes exactly one slot; for example jiFen = 250 leaves one Integer slot whose Value is
        /// 250.
        /// </summary>
        static StackObject* CopyToStack_jiFen_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.DemonScoreInfo)o).jiFen;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The cast is an unbox, so v must be a boxed Int32 exactly; a boxed long throws
        /// InvalidCastException and null throws NullReferenceException.
        /// </summary>
        static void set_jiFen_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.DemonScoreInfo)o).jiFen = (System.Int32)v;
        }

        /// <summary>
        /// Reads the int straight from the slot's Value and hands back the same pointer, so this
        /// callback itself moves no stack position.
        /// </summary>
        static StackObject* AssignFromStack_jiFen_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @jiFen = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.DemonScoreInfo)o).jiFen = @jiFen;
            return ptr_of_this_method;
        }

        static object get_jiFenChange_1(ref object o)
        {
            return ((AldaRix.GameLogic.DemonScoreInfo)o).jiFenChange;
        }

        static StackObject* CopyToStack_jiFenChange_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.DemonScoreInfo)o).jiFenChange;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_jiFenChange_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.DemonScoreInfo)o).jiFenChange = (System.Int32)v;
        }

        static StackObject* AssignFromStack_jiFenChange_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @jiFenChange = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.DemonScoreInfo)o).jiFenChange = @jiFenChange;
            return ptr_of_this_method;
        }

        static object get_awardData_2(ref object o)
        {
            return ((AldaRix.GameLogic.DemonScoreInfo)o).awardData;
        }

        /// <summary>
        /// If the field holds a cross-binding adaptor, the script object it wraps (ILInstance) is
        /// pushed instead, so script code gets back its own instance rather than the host-side
        /// adaptor.
        /// </summary>
        static StackObject* CopyToStack_awardData_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.DemonScoreInfo)o).awardData;
            object obj_result_of_this_method = result_of_this_method;
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance, false);
            }
            // Any other value is pushed as it is and kept by reference in __mStack, with the
            // returned pointer one slot past __ret.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        static void set_awardData_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.DemonScoreInfo)o).awardData = (Server.Data.AwardDataSet)v;
        }

        static StackObject* AssignFromStack_awardData_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject turns the slot back into an object and CheckCLRTypes converts a script-side
            // value to its host form before the cast; an object that is not an AwardDataSet makes
            // the cast throw.
            Server.Data.AwardDataSet @awardData = (Server.Data.AwardDataSet)typeof(Server.Data.AwardDataSet).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.DemonScoreInfo)o).awardData = @awardData;
            return ptr_of_this_method;
        }




    }
}
