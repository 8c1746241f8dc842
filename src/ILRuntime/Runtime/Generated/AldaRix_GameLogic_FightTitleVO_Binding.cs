/*
 * Lets interpreted script code call FightTitleVO.GetFightTitle_Language and read or write its
 * TitleName and TitleIcon string fields as direct CLR members. Register pairs each of these with a
 * handler. The method handler takes its receiver from the slot below __esp and writes the returned
 * object back into that slot. Each field gets boxed getter and setter delegates plus a pair that
 * moves the value to or from an interpreter stack slot.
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
    unsafe class AldaRix_GameLogic_FightTitleVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.FightTitleVO);
            args = new Type[]{};
            // The empty argument array selects the parameterless overload, and because of
            // DeclaredOnly a version inherited from a base type would not be found.
            method = type.GetMethod("GetFightTitle_Language", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetFightTitle_Language_0);

            // The _0 and _1 suffixes keep each field's four handlers distinct; both fields follow
            // the same four-handler pattern.
            field = type.GetField("TitleName", flag);
            app.RegisterCLRFieldGetter(field, get_TitleName_0);
            app.RegisterCLRFieldSetter(field, set_TitleName_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_TitleName_0, AssignFromStack_TitleName_0);
            field = type.GetField("TitleIcon", flag);
            app.RegisterCLRFieldGetter(field, get_TitleIcon_1);
            app.RegisterCLRFieldSetter(field, set_TitleIcon_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_TitleIcon_1, AssignFromStack_TitleIcon_1);


        }


        /// <summary>
        /// The receiver sits at __esp - 1 and is freed before its slot is reused as __ret for the
        /// returned object.
        /// </summary>
        static StackObject* GetFightTitle_Language_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.FightTitleVO instance_of_this_method = (global::AldaRix.GameLogic.FightTitleVO)typeof(global::AldaRix.GameLogic.FightTitleVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetFightTitle_Language();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        static object get_TitleName_0(ref object o)
        {
            return ((global::AldaRix.GameLogic.FightTitleVO)o).TitleName;
        }
        /// <summary>
        /// Pushes the string reference into the __ret slot through __mStack and returns the slot
        /// above it.
        /// </summary>
        static StackObject* CopyToStack_TitleName_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.FightTitleVO)o).TitleName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A v that is not a string makes the cast throw, while null is stored as null.
        /// </summary>
        static void set_TitleName_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.FightTitleVO)o).TitleName = (string)v;
        }

        /// <summary>
        /// The pointer is returned unchanged, so the caller, not this handler, moves the stack.
        /// </summary>
        static StackObject* AssignFromStack_TitleName_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @TitleName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.FightTitleVO)o).TitleName = @TitleName;
            return ptr_of_this_method;
        }

        static object get_TitleIcon_1(ref object o)
        {
            return ((global::AldaRix.GameLogic.FightTitleVO)o).TitleIcon;
        }
        static StackObject* CopyToStack_TitleIcon_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.FightTitleVO)o).TitleIcon;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_TitleIcon_1(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.FightTitleVO)o).TitleIcon = (string)v;
        }

        /// <summary>
        /// TitleIcon uses the same conversion as TitleName: CheckCLRTypes runs on the slot's object
        /// before the string cast, and a value of another type throws.
        /// </summary>
        static StackObject* AssignFromStack_TitleIcon_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @TitleIcon = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.FightTitleVO)o).TitleIcon = @TitleIcon;
            return ptr_of_this_method;
        }


    }
}
