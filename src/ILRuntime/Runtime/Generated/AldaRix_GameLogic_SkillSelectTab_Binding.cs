/*
 * Lets interpreted script code call the compiled SkillSelectTab class through stack-level
 * redirects rather than reflection. Register binds three single-argument instance methods, the
 * OnClickTab callback field and the four-argument constructor. Each redirect reads its arguments
 * from the evaluation stack, starting at the top, and frees the slots that hold managed
 * references. It then calls the real member and, for the constructor only, pushes the result into
 * the lowest slot the call used.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_SkillSelectTab_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The same flag combination as the icon binding: only members declared on
            // SkillSelectTab itself, whether public static or public instance.
            BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | BindingFlags.Instance;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.SkillSelectTab);

            // SetSelect and UpdateUnLock each take one bool, which their redirects read as Value
            // == 1.
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("SetSelect", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetSelect_0);

            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("UpdateName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, UpdateName_1);

            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("UpdateUnLock", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, UpdateUnLock_2);

            // OnClickTab is a parameterless Action and is the only field bound here; it gets the
            // usual boxed getter and setter plus the stack copy and assign pair.
            field = type.GetField("OnClickTab", flag);
            app.RegisterCLRFieldGetter(field, get_OnClickTab_0);
            app.RegisterCLRFieldSetter(field, set_OnClickTab_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_OnClickTab_0, AssignFromStack_OnClickTab_0);

            args = new Type[]{typeof(PELLAREX.PrefabWidget), typeof(System.String), typeof(System.Boolean), typeof(System.Int32)};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);


        }

        /// <summary>
        /// The stack holds this and then select_. __ret is esp-2, the slot of this, and is returned
        /// as is because SetSelect is void, so both slots are popped. A Value of 1 gives true and
        /// any other number gives false.
        /// </summary>
        static StackObject* SetSelect_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @select_ = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.SkillSelectTab instance_of_this_method = (AldaRix.GameLogic.SkillSelectTab)typeof(AldaRix.GameLogic.SkillSelectTab).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetSelect(@select_);

            return __ret;
        }

        /// <summary>
        /// Both slots hold managed references (the string and the instance), so each is freed once
        /// its value has been read. Otherwise this redirect has the same two-slot layout as
        /// SetSelect_0.
        /// </summary>
        static StackObject* UpdateName_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String @text = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.SkillSelectTab instance_of_this_method = (AldaRix.GameLogic.SkillSelectTab)typeof(AldaRix.GameLogic.SkillSelectTab).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.UpdateName(@text);

            return __ret;
        }

        /// <summary>
        /// Same layout as SetSelect_0: the bool is inline at esp-1, the instance is at esp-2, and
        /// only the instance slot is freed.
        /// </summary>
        static StackObject* UpdateUnLock_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @isUnLock = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.SkillSelectTab instance_of_this_method = (AldaRix.GameLogic.SkillSelectTab)typeof(AldaRix.GameLogic.SkillSelectTab).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.UpdateUnLock(@isUnLock);

            return __ret;
        }


        static object get_OnClickTab_0(ref object o)
        {
            return ((AldaRix.GameLogic.SkillSelectTab)o).OnClickTab;
        }

        /// <summary>
        /// The Action delegate is a reference, so it is pushed into the managed object list rather
        /// than written inline.
        /// </summary>
        static StackObject* CopyToStack_OnClickTab_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SkillSelectTab)o).OnClickTab;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_OnClickTab_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.SkillSelectTab)o).OnClickTab = (System.Action)v;
        }

        /// <summary>
        /// The slot's object is checked against Action and assigned; a null slot leaves OnClickTab
        /// unset for later calls.
        /// </summary>
        static StackObject* AssignFromStack_OnClickTab_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Action @v = (System.Action)typeof(System.Action).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.SkillSelectTab)o).OnClickTab = @v;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Four arguments and no this: mainPrefab_ is at esp-4 and unLockLv at esp-1, and __ret is
        /// esp-4, which receives the new object. Only the tabName and mainPrefab_ slots are freed,
        /// because isLock and unLockLv are stored inline.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @unLockLv = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Boolean @isLock = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.String @tabName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            PELLAREX.PrefabWidget @mainPrefab_ = (PELLAREX.PrefabWidget)typeof(PELLAREX.PrefabWidget).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // For example, arguments (widget, "Fire", true, 3) lie bottom to top as widget,
            // "Fire", 1, 3. Reading from the top gives 3, true, "Fire", widget, and these are
            // passed back here in declared order.
            var result_of_this_method = new AldaRix.GameLogic.SkillSelectTab(@mainPrefab_, @tabName, @isLock, @unLockLv);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
