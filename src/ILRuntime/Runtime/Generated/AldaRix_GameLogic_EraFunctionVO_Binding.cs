/*
 * Lets interpreted code call EraFunctionVO members through direct stack handlers rather than
 * through reflection at call time. Register looks up four methods and four public fields by name
 * and signature, and gives each one to the AppDomain with a matching handler. Each method handler
 * reads its arguments from the interpreter stack below __esp and frees the instance slot. It then
 * calls the real member and writes the result into the lowest argument slot. Each field gets a
 * boxed getter and setter pair, plus a pair that copies between the field and a stack slot.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds Register plus one static handler per redirected method and four per bound field; these
    /// handlers are reached only through the delegates that Register passes to the AppDomain.
    /// </summary>
    class AldaRix_GameLogic_EraFunctionVO_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookups to members declared on EraFunctionVO itself, so
            // inherited members are never matched. Instance and Static together let one set of
            // flags find both the static lookup method and the instance members.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;

            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.EraFunctionVO);
            args = new Type[]{};
            // A property getter is looked up by its accessor name get_X with an empty parameter
            // list. GetMethod matches the exact parameter types, so a signature change on the
            // target stops the lookup from matching.
            method = type.GetMethod("get_FunctionName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_FunctionName_0);
            args = new Type[]{};
            method = type.GetMethod("IsCanOpenEraTips", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsCanOpenEraTips_1);
            args = new Type[]{typeof(System.Int32)};
            // The single Int32 in this array must match GeEraFunctionVOById's declared parameter
            // list for the lookup to succeed.
            method = type.GetMethod("GeEraFunctionVOById", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GeEraFunctionVOById_2);
            args = new Type[]{};
            method = type.GetMethod("get_Description", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Description_3);

            // Each field gets two pairs of handlers. One pair is a boxed getter and setter that
            // work on object values. The other is a CopyToStack/AssignFromStack pair that moves
            // the value straight between the field and an interpreter stack slot.
            field = type.GetField("Level", flag);
            app.RegisterCLRFieldGetter(field, get_Level_0);
            app.RegisterCLRFieldSetter(field, set_Level_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Level_0, AssignFromStack_Level_0);
            field = type.GetField("Image1", flag);
            app.RegisterCLRFieldGetter(field, get_Image1_1);
            app.RegisterCLRFieldSetter(field, set_Image1_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_Image1_1, AssignFromStack_Image1_1);
            field = type.GetField("ActivityID", flag);
            app.RegisterCLRFieldGetter(field, get_ActivityID_2);
            app.RegisterCLRFieldSetter(field, set_ActivityID_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_ActivityID_2, AssignFromStack_ActivityID_2);
            field = type.GetField("Award", flag);
            app.RegisterCLRFieldGetter(field, get_Award_3);
            app.RegisterCLRFieldSetter(field, set_Award_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_Award_3, AssignFromStack_Award_3);


        }


        /// <summary>
        /// The only argument is the instance at __esp-1, and that same slot becomes the return
        /// slot, so the call consumes one slot and produces one.
        /// </summary>
        static unsafe StackObject* get_FunctionName_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // With one argument, __ret and the instance pointer are the same slot, so the instance
            // must be read out before the result overwrites it.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject resolves the slot to an object through __mStack; CheckCLRTypes is applied
            // for the host type before the cast to EraFunctionVO.
            global::AldaRix.GameLogic.EraFunctionVO instance_of_this_method = (global::AldaRix.GameLogic.EraFunctionVO)typeof(global::AldaRix.GameLogic.EraFunctionVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance slot is freed before its reuse as the return slot, so its managed-stack
            // entry is released first.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.FunctionName;

            // PushObject stores the reference result through __mStack at __ret and returns the
            // slot just above it.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe StackObject* IsCanOpenEraTips_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.EraFunctionVO instance_of_this_method = (global::AldaRix.GameLogic.EraFunctionVO)typeof(global::AldaRix.GameLogic.EraFunctionVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsCanOpenEraTips();

            // A bool is pushed as an Integer slot holding 1 for true or 0 for false; returning
            // __ret + 1 marks exactly one value pushed.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Static lookup, so there is no instance slot: only the Int32 id sits at __esp-1, and that
        /// slot is also the return slot.
        /// </summary>
        static unsafe StackObject* GeEraFunctionVOById_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // An Int32 argument lives directly in the slot's Value, so it needs no object
            // conversion and no Free. For example, a call with id 5 reads 5 here, and the returned
            // object then replaces it in the same slot.
            System.Int32 @id = ptr_of_this_method->Value;


            var result_of_this_method = global::AldaRix.GameLogic.EraFunctionVO.GeEraFunctionVOById(@id);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Description getter; like get_FunctionName_0, it takes one instance slot and leaves one
        /// object result in it.
        /// </summary>
        static unsafe StackObject* get_Description_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.EraFunctionVO instance_of_this_method = (global::AldaRix.GameLogic.EraFunctionVO)typeof(global::AldaRix.GameLogic.EraFunctionVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Description;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Boxed getter: o must be an EraFunctionVO or the cast throws, and the Int32 Level is
        /// returned boxed.
        /// </summary>
        static object get_Level_0(ref object o)
        {
            return ((global::AldaRix.GameLogic.EraFunctionVO)o).Level;
        }

        /// <summary>
        /// Writes Level into the slot at __ret as an Integer and returns __ret + 1. __mStack is not
        /// touched because the value is a primitive.
        /// </summary>
        static unsafe StackObject* CopyToStack_Level_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((global::AldaRix.GameLogic.EraFunctionVO)o).Level;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Int32. Unboxing any other type throws InvalidCastException, and a null
        /// v throws NullReferenceException.
        /// </summary>
        static void set_Level_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.EraFunctionVO)o).Level = (System.Int32)v;
        }

        /// <summary>
        /// Reads the new Level straight from the slot's Value and returns the same pointer rather
        /// than advancing it.
        /// </summary>
        static unsafe StackObject* AssignFromStack_Level_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Level = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.EraFunctionVO)o).Level = @Level;
            return ptr_of_this_method;
        }

        static object get_Image1_1(ref object o)
        {
            return ((global::AldaRix.GameLogic.EraFunctionVO)o).Image1;
        }

        /// <summary>
        /// String fields are pushed by reference through PushObject into __mStack, not written into
        /// the slot's Value as the Int32 fields are.
        /// </summary>
        static unsafe StackObject* CopyToStack_Image1_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((global::AldaRix.GameLogic.EraFunctionVO)o).Image1;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Casting null to System.String succeeds, so a null v sets Image1 to null; any non-string
        /// v throws InvalidCastException.
        /// </summary>
        static void set_Image1_1(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.EraFunctionVO)o).Image1 = (System.String)v;
        }

        static unsafe StackObject* AssignFromStack_Image1_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // A string slot refers into __mStack; ToObject resolves it and CheckCLRTypes is
            // applied for System.String before the assignment.
            System.String @Image1 = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.EraFunctionVO)o).Image1 = @Image1;
            return ptr_of_this_method;
        }

        static object get_ActivityID_2(ref object o)
        {
            return ((global::AldaRix.GameLogic.EraFunctionVO)o).ActivityID;
        }

        /// <summary>
        /// ActivityID is an Int32, so it is copied as an Integer slot the same way as Level.
        /// </summary>
        static unsafe StackObject* CopyToStack_ActivityID_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((global::AldaRix.GameLogic.EraFunctionVO)o).ActivityID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Same unboxing rule as set_Level_0: v must be a boxed Int32.
        /// </summary>
        static void set_ActivityID_2(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.EraFunctionVO)o).ActivityID = (System.Int32)v;
        }

        /// <summary>
        /// Takes the Int32 from the slot's Value and leaves the stack pointer where it was.
        /// </summary>
        static unsafe StackObject* AssignFromStack_ActivityID_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ActivityID = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.EraFunctionVO)o).ActivityID = @ActivityID;
            return ptr_of_this_method;
        }

        static object get_Award_3(ref object o)
        {
            return ((global::AldaRix.GameLogic.EraFunctionVO)o).Award;
        }

        /// <summary>
        /// Award is a string, so it is pushed by reference through __mStack like Image1.
        /// </summary>
        static unsafe StackObject* CopyToStack_Award_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((global::AldaRix.GameLogic.EraFunctionVO)o).Award;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v is accepted and stored; any non-string v makes the cast throw.
        /// </summary>
        static void set_Award_3(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.EraFunctionVO)o).Award = (System.String)v;
        }

        static unsafe StackObject* AssignFromStack_Award_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Resolves the string through __mStack before assigning it, then returns the pointer
            // unchanged.
            System.String @Award = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.EraFunctionVO)o).Award = @Award;
            return ptr_of_this_method;
        }



    }
}
