/*
 * Lets interpreted script code use the native SkillUIIconItem type through direct delegates
 * instead of reflection. Register looks up one method, two fields and one constructor by exact
 * signature and hands each to the AppDomain together with a static handler from this class. The
 * interpreter later calls these handlers with a pointer to the top of its evaluation stack. The
 * method and constructor handlers read their arguments downward from that pointer and write any
 * result into the lowest operand slot. Each field has two access shapes: boxed get/set on an
 * object, and stack-based copy/assign that work on interpreter slots.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_SkillUIIconItem_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits every lookup below to members declared on SkillUIIconItem
            // itself, so members it only inherits are not matched.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.SkillUIIconItem);
            // The type array must match the parameter list in order, here (int, int, bool), so
            // that the lookup picks exactly this overload.
            args = new Type[]{typeof(System.Int32), typeof(System.Int32), typeof(System.Boolean)};
            method = type.GetMethod("InitBaseInfo", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, InitBaseInfo_0);

            field = type.GetField("Canvas_Locked", flag);
            app.RegisterCLRFieldGetter(field, get_Canvas_Locked_0);
            app.RegisterCLRFieldSetter(field, set_Canvas_Locked_0);
            // Registers the stack-based pair for the same field, alongside the boxed getter and
            // setter above.
            app.RegisterCLRFieldBinding(field, CopyToStack_Canvas_Locked_0, AssignFromStack_Canvas_Locked_0);
            field = type.GetField("TMText_Level", flag);
            app.RegisterCLRFieldGetter(field, get_TMText_Level_1);
            app.RegisterCLRFieldSetter(field, set_TMText_Level_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_TMText_Level_1, AssignFromStack_TMText_Level_1);

            args = new Type[]{typeof(PELLAREX.PrefabWidget), typeof(PELLAREX.PrefabWidget)};
            // The constructor is matched by its two PrefabWidget parameters and redirected like an
            // ordinary method.
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);


        }


        static StackObject* InitBaseInfo_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The result slot is four below the top: three arguments plus the instance. Because
            // InitBaseInfo returns nothing, returning this slot pops all four operands.
            StackObject* __ret = ILIntepreter.Minus(__esp, 4);

            // Arguments sit in push order, so the last parameter, isMax, is nearest the top. A
            // bool is stored as an int, and only a stored 1 reads as true.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @isMax = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 @Level = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.Int32 @SkillID = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            // The instance sits below all the arguments. ToObject resolves the slot against
            // __mStack, and CheckCLRTypes converts the result to the target type.
            AldaRix.GameLogic.SkillUIIconItem instance_of_this_method = (AldaRix.GameLogic.SkillUIIconItem)typeof(AldaRix.GameLogic.SkillUIIconItem).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Only the object slot is passed to Free; the three integer slots were read straight
            // from Value.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.InitBaseInfo(@SkillID, @Level, @isMax);

            return __ret;
        }


        static object get_Canvas_Locked_0(ref object o)
        {
            return ((AldaRix.GameLogic.SkillUIIconItem)o).Canvas_Locked;
        }

        /// <summary>
        /// Writes the field's current value into the __ret slot and returns the pointer that
        /// PushObject gives back.
        /// </summary>
        static StackObject* CopyToStack_Canvas_Locked_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            PELLAREX.CanvasPanel result_of_this_method = ((AldaRix.GameLogic.SkillUIIconItem)o).Canvas_Locked;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_Canvas_Locked_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.SkillUIIconItem)o).Canvas_Locked = (PELLAREX.CanvasPanel)v;
        }

        /// <summary>
        /// Reads the new value from the given slot, stores it in the field, and returns the same
        /// pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_Canvas_Locked_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            PELLAREX.CanvasPanel @Canvas_Locked = (PELLAREX.CanvasPanel)typeof(PELLAREX.CanvasPanel).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.SkillUIIconItem)o).Canvas_Locked = @Canvas_Locked;
            return ptr_of_this_method;
        }

        static object get_TMText_Level_1(ref object o)
        {
            return ((AldaRix.GameLogic.SkillUIIconItem)o).TMText_Level;
        }

        static StackObject* CopyToStack_TMText_Level_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            PELLAREX.TMTextBlock result_of_this_method = ((AldaRix.GameLogic.SkillUIIconItem)o).TMText_Level;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_TMText_Level_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.SkillUIIconItem)o).TMText_Level = (PELLAREX.TMTextBlock)v;
        }

        static StackObject* AssignFromStack_TMText_Level_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            PELLAREX.TMTextBlock @TMText_Level = (PELLAREX.TMTextBlock)typeof(PELLAREX.TMTextBlock).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.SkillUIIconItem)o).TMText_Level = @TMText_Level;
            return ptr_of_this_method;
        }



        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // There is no instance operand for a new object, so the result goes two slots down,
            // over the first argument.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            // The top slot holds the second constructor argument. For a call new
            // SkillUIIconItem(a, b), b at esp-1 becomes prefab and a at esp-2 becomes
            // gridItem_GO_Child0.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            PELLAREX.PrefabWidget prefab = (PELLAREX.PrefabWidget)typeof(PELLAREX.PrefabWidget).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            PELLAREX.PrefabWidget gridItem_GO_Child0 = (PELLAREX.PrefabWidget)typeof(PELLAREX.PrefabWidget).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Passing the arguments in this order restores the script's original order of (a, b).
            var result_of_this_method = new AldaRix.GameLogic.SkillUIIconItem(gridItem_GO_Child0, prefab);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
