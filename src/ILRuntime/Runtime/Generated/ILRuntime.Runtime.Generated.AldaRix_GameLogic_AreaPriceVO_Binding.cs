/*
 * Exposes the public string field Unit of AreaPriceVO to interpreted code. Register installs four
 * accessors for the field. A getter and a setter work on boxed objects. A stack-level pair lets
 * the interpreter read the field onto its evaluation stack or write it from there.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_AreaPriceVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.AreaPriceVO);

            field = type.GetField("Unit", flag);
            app.RegisterCLRFieldGetter(field, get_Unit_0);
            app.RegisterCLRFieldSetter(field, set_Unit_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Unit_0, AssignFromStack_Unit_0);


        }



        static object get_Unit_0(ref object o)
        {
            return ((AldaRix.GameLogic.AreaPriceVO)o).Unit;
        }

        /// <summary>
        /// Pushes the field's current string into __ret through the managed object list and returns
        /// the next free slot.
        /// </summary>
        static StackObject* CopyToStack_Unit_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((AldaRix.GameLogic.AreaPriceVO)o).Unit;
             return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The direct cast accepts null but throws InvalidCastException for any value that is not a
        /// string.
        /// </summary>
        static void set_Unit_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.AreaPriceVO)o).Unit = (System.String)v;
        }

        static StackObject* AssignFromStack_Unit_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes converts the stack value to string before the cast. ptr_of_this_method
            // is returned unchanged because nothing is pushed.
            System.String @Unit = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.AreaPriceVO)o).Unit = @Unit;
            return ptr_of_this_method;
        }



    }
}
