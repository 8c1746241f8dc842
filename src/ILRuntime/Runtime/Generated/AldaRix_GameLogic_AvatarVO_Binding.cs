/*
 * Lets interpreted code call AvatarVO's static GetAvatarsByID and instance GetPath, and read or
 * write its path field directly. Register looks up each member by name and exact parameters, then
 * installs a handler. The field gets boxed get/set helpers plus stack copy/assign helpers. Every
 * method handler reads its arguments from just below __esp and writes its result over the lowest
 * of them.
 */
using System;
using System.Collections.Generic;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_AvatarVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;

            System.Reflection.MethodBase method;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            System.Type type = typeof(global::AldaRix.GameLogic.AvatarVO);
            args = new Type[]{typeof(System.String), typeof(System.Int32)};
            // The parameters must be exactly (String, Int32), in that order, for this lookup to
            // find the overload.
            method = type.GetMethod("GetAvatarsByID", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetAvatarsByID_0);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetPath", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetPath_1);

            // path gets the same four accessors as the string fields in the other bindings: a
            // boxed getter and setter, plus the stack copy and assign pair.
            field = type.GetField("path", flag);
            app.RegisterCLRFieldGetter(field, get_path_0);
            app.RegisterCLRFieldSetter(field, set_path_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_path_0, AssignFromStack_path_0);


        }
        static object get_path_0(ref object o)
        {
            return ((AldaRix.GameLogic.AvatarVO)o).path;
        }
        /// <summary>
        /// PushObject stores the string through __mStack, because a reference cannot be held in the
        /// slot's Value.
        /// </summary>
        static unsafe StackObject* CopyToStack_path_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.AvatarVO)o).path;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_path_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.AvatarVO)o).path = (System.String)v;
        }
        /// <summary>
        /// It returns the same slot pointer, so assigning the field leaves the stack position
        /// unchanged.
        /// </summary>
        static unsafe StackObject* AssignFromStack_path_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @path = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.AvatarVO)o).path = @path;
            return ptr_of_this_method;
        }


        /// <summary>
        /// With two arguments, sex (the last) is at __esp-1 and hairid (the first) is at __esp-2.
        /// The hairid slot also becomes the result slot.
        /// </summary>
        static unsafe StackObject* GetAvatarsByID_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @sex = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.String @hairid = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Only hairid's slot is freed, since the string is an object held through __mStack;
            // the int needs no release.
            __intp.Free(ptr_of_this_method);


            // The arguments go back in declared order, hairid then sex, even though sex was read
            // first.
            var result_of_this_method = AldaRix.GameLogic.AvatarVO.GetAvatarsByID(@hairid, @sex);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is an instance call: the AvatarVO itself is at __esp-2 and sex is at __esp-1.
        /// </summary>
        static unsafe StackObject* GetPath_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @sex = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.AvatarVO instance_of_this_method = (AldaRix.GameLogic.AvatarVO)typeof(AldaRix.GameLogic.AvatarVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Free clears the instance slot before the result is pushed into it.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetPath(@sex);

            // The result overwrites the instance's slot, so the call takes two stack entries and
            // leaves one.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
