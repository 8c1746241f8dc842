/*
 * Registers hand-written bridges so that interpreted script code can reach the host type
 * AldaRix.GameLogic.ScreenTipsRankVO directly instead of going through reflection. Register looks
 * up one instance property getter, one static lookup method and five public fields, and hands each
 * to the AppDomain with a matching static callback. The method callbacks read their arguments from
 * the interpreter's evaluation stack and write their result back into it. The field callbacks come
 * in two forms: boxed get/set over object, and stack-based copy/assign that move values straight
 * between a field and a StackObject slot.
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
    unsafe class AldaRix_GameLogic_ScreenTipsRankVO_Binding
    {
        /// <summary>
        /// Must run on the AppDomain before script code touches these members; otherwise those
        /// calls are resolved another way.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly means only members declared on ScreenTipsRankVO itself are looked up,
            // so inherited members are not matched by these lookups.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.ScreenTipsRankVO);
            // An empty argument array selects the parameterless overload, which for get_name is
            // the property getter.
            args = new Type[] { };
            method = type.GetMethod("get_name", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_name_0);
            // Selects the overload taking exactly one int; the callback below reads that int from
            // the stack.
            args = new Type[] { typeof(System.Int32) };
            method = type.GetMethod("GeScreenTipsRankVOById", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GeScreenTipsRankVOById_1);

            // Each field gets three registrations: a boxed getter, a boxed setter, and a
            // stack-level copy/assign pair.
            field = type.GetField("ImagePath", flag);
            app.RegisterCLRFieldGetter(field, get_ImagePath_0);
            app.RegisterCLRFieldSetter(field, set_ImagePath_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ImagePath_0, AssignFromStack_ImagePath_0);
            field = type.GetField("EffectPath", flag);
            app.RegisterCLRFieldGetter(field, get_EffectPath_1);
            app.RegisterCLRFieldSetter(field, set_EffectPath_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_EffectPath_1, AssignFromStack_EffectPath_1);
            field = type.GetField("Group", flag);
            app.RegisterCLRFieldGetter(field, get_Group_2);
            app.RegisterCLRFieldSetter(field, set_Group_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_Group_2, AssignFromStack_Group_2);
            field = type.GetField("Rank", flag);
            app.RegisterCLRFieldGetter(field, get_Rank_3);
            app.RegisterCLRFieldSetter(field, set_Rank_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_Rank_3, AssignFromStack_Rank_3);
            field = type.GetField("ScreenTipsRan", flag);
            app.RegisterCLRFieldGetter(field, get_ScreenTipsRan_4);
            app.RegisterCLRFieldSetter(field, set_ScreenTipsRan_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_ScreenTipsRan_4, AssignFromStack_ScreenTipsRan_4);

        }


        /// <summary>
        /// Handles the instance getter, where the only stack entry is the receiver.
        /// </summary>
        static StackObject* get_name_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // With one entry on the stack, the result slot and the receiver slot are the same, so
            // the return value overwrites the receiver.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ScreenTipsRankVO instance_of_this_method = (AldaRix.GameLogic.ScreenTipsRankVO)typeof(AldaRix.GameLogic.ScreenTipsRankVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The receiver slot is released before the getter runs, because that slot is then
            // reused for the return value.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.name;

            // PushObject stores the reference in the managed object list and returns the slot
            // after __ret as the new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Static call with one int argument, so there is no receiver; the single argument slot
        /// doubles as the return slot.
        /// </summary>
        static StackObject* GeScreenTipsRankVOById_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Ints live inline in the slot's Value, so no Free call is needed here, unlike the
            // reference receiver in get_name_0.
            System.Int32 @ID = (System.Int32)ptr_of_this_method->Value;
            AldaRix.GameLogic.ScreenTipsRankVO result_of_this_method = AldaRix.GameLogic.ScreenTipsRankVO.GeScreenTipsRankVOById(@ID);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Boxed path: the cast throws if o is not a ScreenTipsRankVO.
        /// </summary>
        static object get_ImagePath_0(ref object o)
        {
            return ((AldaRix.GameLogic.ScreenTipsRankVO)o).ImagePath;
        }

        /// <summary>
        /// Pushes the string reference into the slot at __ret and returns the next free slot.
        /// </summary>
        static StackObject* CopyToStack_ImagePath_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ScreenTipsRankVO)o).ImagePath;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_ImagePath_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.ScreenTipsRankVO)o).ImagePath = (System.String)v;
        }

        /// <summary>
        /// Reads a string from the given slot and writes it into the field. It returns the same
        /// pointer, so the caller manages stack cleanup.
        /// </summary>
        static StackObject* AssignFromStack_ImagePath_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes converts the raw stack object to the CLR type before the cast, so a
            // null or string value passes through.
            System.String @ImagePath = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ScreenTipsRankVO)o).ImagePath = @ImagePath;
            return ptr_of_this_method;
        }

        static object get_EffectPath_1(ref object o)
        {
            return ((AldaRix.GameLogic.ScreenTipsRankVO)o).EffectPath;
        }

        static StackObject* CopyToStack_EffectPath_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ScreenTipsRankVO)o).EffectPath;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_EffectPath_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.ScreenTipsRankVO)o).EffectPath = (System.String)v;
        }

        static StackObject* AssignFromStack_EffectPath_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @EffectPath = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ScreenTipsRankVO)o).EffectPath = @EffectPath;
            return ptr_of_this_method;
        }

        static object get_Group_2(ref object o)
        {
            return ((AldaRix.GameLogic.ScreenTipsRankVO)o).Group;
        }

        /// <summary>
        /// Ints skip the object list: the slot is tagged Integer and the value is stored inline.
        /// </summary>
        static StackObject* CopyToStack_Group_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ScreenTipsRankVO)o).Group;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Advancing by one slot marks the pushed value as the new stack top, matching what
            // PushObject returns for references.
            return __ret + 1;
        }

        static void set_Group_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.ScreenTipsRankVO)o).Group = (System.Int32)v;
        }

        static StackObject* AssignFromStack_Group_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads Value without checking ObjectType, so the slot is assumed to already hold an
            // int.
            System.Int32 @Group = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ScreenTipsRankVO)o).Group = @Group;
            return ptr_of_this_method;
        }

        static object get_Rank_3(ref object o)
        {
            return ((AldaRix.GameLogic.ScreenTipsRankVO)o).Rank;
        }

        static StackObject* CopyToStack_Rank_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ScreenTipsRankVO)o).Rank;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast requires v to be a boxed int exactly; a boxed long, for example,
        /// throws.
        /// </summary>
        static void set_Rank_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.ScreenTipsRankVO)o).Rank = (System.Int32)v;
        }

        static StackObject* AssignFromStack_Rank_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Rank = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ScreenTipsRankVO)o).Rank = @Rank;
            return ptr_of_this_method;
        }

        static object get_ScreenTipsRan_4(ref object o)
        {
            return ((AldaRix.GameLogic.ScreenTipsRankVO)o).ScreenTipsRan;
        }

        /// <summary>
        /// Same inline Integer push as Group and Rank. For example, a field value of 3 leaves __ret
        /// with ObjectType Integer and Value 3, and the caller gets __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_ScreenTipsRan_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ScreenTipsRankVO)o).ScreenTipsRan;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_ScreenTipsRan_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.ScreenTipsRankVO)o).ScreenTipsRan = (System.Int32)v;
        }

        /// <summary>
        /// Mirrors AssignFromStack_Rank_3: the int comes straight from Value, and the pointer comes
        /// back unchanged.
        /// </summary>
        static StackObject* AssignFromStack_ScreenTipsRan_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ScreenTipsRan = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ScreenTipsRankVO)o).ScreenTipsRan = @ScreenTipsRan;
            return ptr_of_this_method;
        }
    }
}
