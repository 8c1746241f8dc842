/*
 * Lets interpreted script code call three parameterless methods of WingUnlockVO, and read or write
 * its Previewicon string field, through direct static handlers instead of reflection. Register
 * looks up each member once on the CLR type and gives the AppDomain a handler for it. At run time
 * a handler takes the receiver, and for setters the value, from the interpreter stack or a boxed
 * object, acts on the real instance and writes any result back. Register must run on the AppDomain
 * before script code touches these members for the redirections to take effect.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_WingUnlockVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Only public members declared on WingUnlockVO itself are found with these flags;
            // inherited members are not.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.WingUnlockVO);
            // An empty type array selects the overload that takes no parameters.
            args = new Type[]{};
            method = type.GetMethod("GetLevel_Language", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetLevel_Language_0);

            args = new Type[]{};
            method = type.GetMethod("GetTitle_Language", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetTitle_Language_1);

            args = new Type[]{};
            method = type.GetMethod("GetText_Language", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetText_Language_2);

            // The getter and setter work on a boxed object, while the binding pair moves the value
            // straight between the field and an interpreter stack slot.
            field = type.GetField("Previewicon", flag);
            app.RegisterCLRFieldGetter(field, get_Previewicon_0);
            app.RegisterCLRFieldSetter(field, set_Previewicon_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Previewicon_0, AssignFromStack_Previewicon_0);


        }


        /// <summary>
        /// Takes one stack slot, the receiver at __esp - 1, and writes the result into that same
        /// slot, so the call leaves one value where its argument was.
        /// </summary>
        static StackObject* GetLevel_Language_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.WingUnlockVO instance_of_this_method = (AldaRix.GameLogic.WingUnlockVO)typeof(AldaRix.GameLogic.WingUnlockVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The receiver's slot is released before the call so that PushObject can overwrite it
            // with the result.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetLevel_Language();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* GetTitle_Language_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.WingUnlockVO instance_of_this_method = (AldaRix.GameLogic.WingUnlockVO)typeof(AldaRix.GameLogic.WingUnlockVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetTitle_Language();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* GetText_Language_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.WingUnlockVO instance_of_this_method = (AldaRix.GameLogic.WingUnlockVO)typeof(AldaRix.GameLogic.WingUnlockVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetText_Language();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        static object get_Previewicon_0(ref object o)
        {
            return ((AldaRix.GameLogic.WingUnlockVO)o).Previewicon;
        }

        /// <summary>
        /// Pushes the string into __ret and returns the pointer that PushObject gives back, which
        /// is the slot after the one written.
        /// </summary>
        static StackObject* CopyToStack_Previewicon_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.WingUnlockVO)o).Previewicon;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v stores null, and a v that is not a string throws InvalidCastException.
        /// </summary>
        static void set_Previewicon_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.WingUnlockVO)o).Previewicon = (System.String)v;
        }

        static StackObject* AssignFromStack_Previewicon_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The value is read from the slot and cast to string; the pointer is returned
            // unchanged, so this handler does not move the stack top.
            System.String @Previewicon = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.WingUnlockVO)o).Previewicon = @Previewicon;
            return ptr_of_this_method;
        }



    }
}
