/*
 * Lets interpreted code construct CurrencyUIInfo, the type nested in
 * ArenaBattleResultSuccessfulUIView, and access its three public widget fields. For each field
 * Register installs a boxed getter and setter plus a stack pair. CopyToStack pushes the field's
 * current object at __ret. AssignFromStack reads an object from a stack slot and stores it into
 * the instance. The parameterless constructor is redirected as well, so a script's new expression
 * builds the CLR object directly. Every field handler casts the receiver o to CurrencyUIInfo, so a
 * receiver of another type throws InvalidCastException.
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
    unsafe class AldaRix_GameLogic_ArenaBattleResultSuccessfulUIView_Binding_CurrencyUIInfo_Binding
    {
        /// <summary>
        /// Each field is found by its exact public name on this type. The constructor lookup uses
        /// an empty argument list, so only the parameterless constructor is bound.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.ArenaBattleResultSuccessfulUIView.CurrencyUIInfo);

            // One field's getter, setter and stack pair share the same numeric suffix, which keeps
            // the handler names distinct per field.
            field = type.GetField("CurrencyPanel", flag);
            app.RegisterCLRFieldGetter(field, get_CurrencyPanel_0);
            app.RegisterCLRFieldSetter(field, set_CurrencyPanel_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_CurrencyPanel_0, AssignFromStack_CurrencyPanel_0);
            field = type.GetField("CurrencyIcon", flag);
            app.RegisterCLRFieldGetter(field, get_CurrencyIcon_1);
            app.RegisterCLRFieldSetter(field, set_CurrencyIcon_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_CurrencyIcon_1, AssignFromStack_CurrencyIcon_1);
            field = type.GetField("CurrencyCount", flag);
            app.RegisterCLRFieldGetter(field, get_CurrencyCount_2);
            app.RegisterCLRFieldSetter(field, set_CurrencyCount_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_CurrencyCount_2, AssignFromStack_CurrencyCount_2);

            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }



        static object get_CurrencyPanel_0(ref object o)
        {
            return ((AldaRix.GameLogic.ArenaBattleResultSuccessfulUIView.CurrencyUIInfo)o).CurrencyPanel;
        }

        static StackObject* CopyToStack_CurrencyPanel_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((AldaRix.GameLogic.ArenaBattleResultSuccessfulUIView.CurrencyUIInfo)o).CurrencyPanel;
             return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Unlike AssignFromStack, the setter casts the boxed value directly without CheckCLRTypes,
        /// so the value must already be a HorizontalBox or null.
        /// </summary>
        static void set_CurrencyPanel_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.ArenaBattleResultSuccessfulUIView.CurrencyUIInfo)o).CurrencyPanel = (PELLAREX.HorizontalBox)v;
        }

        static StackObject* AssignFromStack_CurrencyPanel_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes turns the stack object into the declared CLR type before the cast. The
            // icon and count handlers below repeat these steps with their own field types.
            PELLAREX.HorizontalBox @CurrencyPanel = (PELLAREX.HorizontalBox)typeof(PELLAREX.HorizontalBox).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ArenaBattleResultSuccessfulUIView.CurrencyUIInfo)o).CurrencyPanel = @CurrencyPanel;
            return ptr_of_this_method;
        }

        static object get_CurrencyIcon_1(ref object o)
        {
            return ((AldaRix.GameLogic.ArenaBattleResultSuccessfulUIView.CurrencyUIInfo)o).CurrencyIcon;
        }

        static StackObject* CopyToStack_CurrencyIcon_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((AldaRix.GameLogic.ArenaBattleResultSuccessfulUIView.CurrencyUIInfo)o).CurrencyIcon;
             return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The value must already be a TMImage or null, or the cast throws InvalidCastException.
        /// </summary>
        static void set_CurrencyIcon_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.ArenaBattleResultSuccessfulUIView.CurrencyUIInfo)o).CurrencyIcon = (PELLAREX.TMImage)v;
        }

        static StackObject* AssignFromStack_CurrencyIcon_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            PELLAREX.TMImage @CurrencyIcon = (PELLAREX.TMImage)typeof(PELLAREX.TMImage).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ArenaBattleResultSuccessfulUIView.CurrencyUIInfo)o).CurrencyIcon = @CurrencyIcon;
            return ptr_of_this_method;
        }

        static object get_CurrencyCount_2(ref object o)
        {
            return ((AldaRix.GameLogic.ArenaBattleResultSuccessfulUIView.CurrencyUIInfo)o).CurrencyCount;
        }

        static StackObject* CopyToStack_CurrencyCount_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((AldaRix.GameLogic.ArenaBattleResultSuccessfulUIView.CurrencyUIInfo)o).CurrencyCount;
             return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The value must already be a TextBlock or null, or the cast throws InvalidCastException.
        /// </summary>
        static void set_CurrencyCount_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.ArenaBattleResultSuccessfulUIView.CurrencyUIInfo)o).CurrencyCount = (PELLAREX.TextBlock)v;
        }

        static StackObject* AssignFromStack_CurrencyCount_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            PELLAREX.TextBlock @CurrencyCount = (PELLAREX.TextBlock)typeof(PELLAREX.TextBlock).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ArenaBattleResultSuccessfulUIView.CurrencyUIInfo)o).CurrencyCount = @CurrencyCount;
            return ptr_of_this_method;
        }


        /// <summary>
        /// The constructor takes no arguments, so nothing is popped and the new object is written
        /// at __esp itself.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            
            var result_of_this_method = new AldaRix.GameLogic.ArenaBattleResultSuccessfulUIView.CurrencyUIInfo();

            // With the top at slot N, the new CurrencyUIInfo lands in slot N and N+1 is returned
            // as the new top.
            return ILIntepreter.PushObject(__esp, __mStack, result_of_this_method);
        }


    }
}
