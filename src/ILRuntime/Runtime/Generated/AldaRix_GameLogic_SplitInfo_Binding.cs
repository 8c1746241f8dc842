/*
 * Gives the ILRuntime interpreter bound read and write paths for the three public instance fields
 * of AldaRix.GameLogic.SplitInfo, and a bound path for its parameterless constructor. For each
 * field, Register installs a getter and a setter that work with boxed objects, plus a
 * copy-to-stack and assign-from-stack pair that work on interpreter stack slots. The two int
 * fields use the slot's inline Value directly, while the string field goes through the managed
 * object list. Every field delegate casts the object it is given to SplitInfo, so it must be
 * called with a SplitInfo instance.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using ILRuntime.Runtime;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Stack;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_SplitInfo_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.SplitInfo);

            field = type.GetField("SplitName", flag);
            app.RegisterCLRFieldGetter(field, get_SplitName_0);
            app.RegisterCLRFieldSetter(field, set_SplitName_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_SplitName_0, AssignFromStack_SplitName_0);

            field = type.GetField("MinID", flag);
            app.RegisterCLRFieldGetter(field, get_MinID_1);
            app.RegisterCLRFieldSetter(field, set_MinID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_MinID_1, AssignFromStack_MinID_1);

            field = type.GetField("MaxID", flag);
            app.RegisterCLRFieldGetter(field, get_MaxID_2);
            app.RegisterCLRFieldSetter(field, set_MaxID_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_MaxID_2, AssignFromStack_MaxID_2);


            args = new Type[]{};
            // GetConstructor with an empty argument list finds only the public parameterless
            // constructor; the redirection makes new SplitInfo() in script code run Ctor_0
            // instead.
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static object get_SplitName_0(ref object o)
        {
            return ((AldaRix.GameLogic.SplitInfo)o).SplitName;
        }

        static StackObject* CopyToStack_SplitName_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SplitInfo)o).SplitName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A v that is not a string makes the cast throw InvalidCastException, and a null v is
        /// stored as null.
        /// </summary>
        static void set_SplitName_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.SplitInfo)o).SplitName = (System.String)v;
        }

        static StackObject* AssignFromStack_SplitName_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject turns the slot into a managed object, and CheckCLRTypes adjusts it to the
            // string type the field expects before the cast.
            System.String @SplitName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.SplitInfo)o).SplitName = SplitName;
            // Returning the same pointer means this routine consumes no slot; popping the value is
            // left to the caller.
            return ptr_of_this_method;
        }

        static object get_MinID_1(ref object o)
        {
            return ((AldaRix.GameLogic.SplitInfo)o).MinID;
        }

        static StackObject* CopyToStack_MinID_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SplitInfo)o).MinID;
            // The int is written into the slot inline, tagged as Integer, instead of being boxed,
            // and the routine returns __ret + 1 because exactly one slot was filled.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed int exactly; unboxing a boxed long or short to Int32 throws
        /// InvalidCastException.
        /// </summary>
        static void set_MinID_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.SplitInfo)o).MinID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_MinID_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is read as its inline integer Value, which is the form CopyToStack_MinID_1
            // writes, so the pair round-trips without boxing.
            System.Int32 @MinID = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.SplitInfo)o).MinID = MinID;
            return ptr_of_this_method;
        }

        static object get_MaxID_2(ref object o)
        {
            return ((AldaRix.GameLogic.SplitInfo)o).MaxID;
        }

        static StackObject* CopyToStack_MaxID_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SplitInfo)o).MaxID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_MaxID_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.SplitInfo)o).MaxID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_MaxID_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @MaxID = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.SplitInfo)o).MaxID = MaxID;
            return ptr_of_this_method;
        }


        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // With zero constructor arguments there is nothing to pop, so Minus(__esp, 0) is __esp
            // itself and the new object goes into the current top slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::AldaRix.GameLogic.SplitInfo();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
