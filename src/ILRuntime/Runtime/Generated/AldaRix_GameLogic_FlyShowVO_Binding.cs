/*
 * Exposes the static Int32 field FlyShowVO.FlyTaskGuideID to interpreted code through two pairs of
 * accessors. The first pair is a boxed getter and setter for object-based access. The second pair
 * reads and writes the interpreter stack directly when the field is loaded or stored. The ref
 * object o parameter is never read, because the field is static.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_FlyShowVO_Binding
    {
        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.FlyShowVO);

            // With DeclaredOnly, the field must be declared on FlyShowVO itself. Static in the
            // flags lets a static field match.
            field = type.GetField("FlyTaskGuideID", flag);
            app.RegisterCLRFieldGetter(field, get_FlyTaskGuideID_0);
            app.RegisterCLRFieldSetter(field, set_FlyTaskGuideID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_FlyTaskGuideID_0, AssignFromStack_FlyTaskGuideID_0);


        }



        static object get_FlyTaskGuideID_0(ref object o)
        {
            return AldaRix.GameLogic.FlyShowVO.FlyTaskGuideID;
        }
        static unsafe StackObject* CopyToStack_FlyTaskGuideID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameLogic.FlyShowVO.FlyTaskGuideID;
            // The slot is tagged Integer and filled inline. Returning __ret + 1 marks exactly one
            // pushed value.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_FlyTaskGuideID_0(ref object o, object v)
        {
            // Unboxing needs an exact boxed Int32. A boxed long or short, for example, throws
            // InvalidCastException.
            AldaRix.GameLogic.FlyShowVO.FlyTaskGuideID = (System.Int32)v;
        }
        static unsafe StackObject* AssignFromStack_FlyTaskGuideID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads the inline int from the given slot and returns the same pointer, so the stack
            // position is left for the interpreter to adjust.
            System.Int32 @FlyTaskGuideID = ptr_of_this_method->Value;
            AldaRix.GameLogic.FlyShowVO.FlyTaskGuideID = @FlyTaskGuideID;
            return ptr_of_this_method;
        }


    }
}
