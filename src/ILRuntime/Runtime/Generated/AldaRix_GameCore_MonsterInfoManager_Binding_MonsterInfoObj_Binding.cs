/*
 * Lets interpreted scripts call the static MonsterInfoObj.GetNew and read or write six of its
 * public fields on a real CLR object without going through reflection. Register looks up each
 * member by exact name and gives the AppDomain two accessor pairs per field. The getter and setter
 * pair works on boxed objects. The CopyToStack and AssignFromStack pair moves values straight
 * between an interpreter stack slot and the field. Reference-typed values travel through the
 * managed object list __mStack, while the bool field is kept inline in the slot as an integer.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using static AldaRix.GameCore.MonsterInfoManager;
using ILRuntime.Runtime.Generated;
namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameCore_MonsterInfoManager_Binding_MonsterInfoObj_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on MonsterInfoObj itself, so a field
            // or method inherited from a base class is not found here.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            // MonsterInfoObj is a type nested inside MonsterInfoManager, which is why the static
            // using above brings it into scope.
            Type type = typeof(AldaRix.GameCore.MonsterInfoManager.MonsterInfoObj);
            // An empty argument array selects the parameterless overload of GetNew.
            args = new Type[]{};
            method = type.GetMethod("GetNew", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetNew_0);

            // The name lookups are case-sensitive and must match the declared field names exactly.
            // The numeric suffix on each handler follows this registration order.
            field = type.GetField("obj", flag);
            app.RegisterCLRFieldGetter(field, get_obj_0);
            app.RegisterCLRFieldSetter(field, set_obj_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_obj_0, AssignFromStack_obj_0);
            field = type.GetField("widgetComponent", flag);
            app.RegisterCLRFieldGetter(field, get_widgetComponent_1);
            app.RegisterCLRFieldSetter(field, set_widgetComponent_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_widgetComponent_1, AssignFromStack_widgetComponent_1);
            field = type.GetField("lifeBar", flag);
            app.RegisterCLRFieldGetter(field, get_lifeBar_2);
            app.RegisterCLRFieldSetter(field, set_lifeBar_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_lifeBar_2, AssignFromStack_lifeBar_2);
            field = type.GetField("lifeBarJinLing", flag);
            app.RegisterCLRFieldGetter(field, get_lifeBarJinLing_3);
            app.RegisterCLRFieldSetter(field, set_lifeBarJinLing_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_lifeBarJinLing_3, AssignFromStack_lifeBarJinLing_3);
            field = type.GetField("mIsPetRedHPBar", flag);
            app.RegisterCLRFieldGetter(field, get_mIsPetRedHPBar_4);
            app.RegisterCLRFieldSetter(field, set_mIsPetRedHPBar_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_mIsPetRedHPBar_4, AssignFromStack_mIsPetRedHPBar_4);
            field = type.GetField("TMText_Desc", flag);
            app.RegisterCLRFieldGetter(field, get_TMText_Desc_5);
            app.RegisterCLRFieldSetter(field, set_TMText_Desc_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_TMText_Desc_5, AssignFromStack_TMText_Desc_5);

        }

        /// <summary>
        /// Redirected body of GetNew, which takes no arguments and has no instance.
        /// </summary>
        static StackObject* GetNew_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Subtracting zero consumes nothing, so the return value is written into the slot
            // __esp already points at.
            StackObject* ptr_of_this_method = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = AldaRix.GameCore.MonsterInfoManager.MonsterInfoObj.GetNew();
            // PushObject stores the reference in __mStack, records its index in the slot, and
            // returns the next free slot as the new stack top.
            return ILIntepreter.PushObject(ptr_of_this_method, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Boxed read used outside the fast stack path. The cast throws InvalidCastException if o
        /// is not a MonsterInfoObj.
        /// </summary>
        static object get_obj_0(ref object o)
        {
            return ((AldaRix.GameCore.MonsterInfoManager.MonsterInfoObj)o).obj;
        }

        /// <summary>
        /// Pushes the field's current reference into __ret and returns the slot after it, so the
        /// caller's stack top advances by one.
        /// </summary>
        static StackObject* CopyToStack_obj_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameCore.MonsterInfoManager.MonsterInfoObj)o).obj;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A direct cast with no conversion, so v has to be a ZalbeRia.GameObject or null already.
        /// </summary>
        static void set_obj_0(ref object o, object v)
        {
            ((AldaRix.GameCore.MonsterInfoManager.MonsterInfoObj)o).obj = (ZalbeRia.GameObject)v;
        }

        /// <summary>
        /// Writes the value held in the slot at ptr_of_this_method into the field. It returns that
        /// same pointer rather than advancing, because the value is consumed rather than pushed.
        /// </summary>
        static StackObject* AssignFromStack_obj_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject resolves the slot through __mStack to a managed object. CheckCLRTypes then
            // converts the interpreter-side value to the declared CLR type before the cast.
            ZalbeRia.GameObject @obj = (ZalbeRia.GameObject)typeof(ZalbeRia.GameObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameCore.MonsterInfoManager.MonsterInfoObj)o).obj = @obj;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Same boxed-read pattern as obj, here for the TMWidgetComponent field.
        /// </summary>
        static object get_widgetComponent_1(ref object o)
        {
            return ((AldaRix.GameCore.MonsterInfoManager.MonsterInfoObj)o).widgetComponent;
        }

        /// <summary>
        /// Same push-and-advance pattern as CopyToStack_obj_0.
        /// </summary>
        static StackObject* CopyToStack_widgetComponent_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameCore.MonsterInfoManager.MonsterInfoObj)o).widgetComponent;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Plain cast with no CheckCLRTypes step, unlike the stack path, so v must already be a
        /// TMWidgetComponent or null.
        /// </summary>
        static void set_widgetComponent_1(ref object o, object v)
        {
            ((AldaRix.GameCore.MonsterInfoManager.MonsterInfoObj)o).widgetComponent = (ZalbeRia.TMWidgetComponent)v;
        }

        /// <summary>
        /// Same resolve-convert-assign sequence as AssignFromStack_obj_0, for TMWidgetComponent.
        /// </summary>
        static StackObject* AssignFromStack_widgetComponent_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ZalbeRia.TMWidgetComponent @widgetComponent = (ZalbeRia.TMWidgetComponent)typeof(ZalbeRia.TMWidgetComponent).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameCore.MonsterInfoManager.MonsterInfoObj)o).widgetComponent = @widgetComponent;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of the ProgressBar field lifeBar.
        /// </summary>
        static object get_lifeBar_2(ref object o)
        {
            return ((AldaRix.GameCore.MonsterInfoManager.MonsterInfoObj)o).lifeBar;
        }

        static StackObject* CopyToStack_lifeBar_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameCore.MonsterInfoManager.MonsterInfoObj)o).lifeBar;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// lifeBar and lifeBarJinLing share the ProgressBar type, so their handlers differ only in
        /// which field they touch.
        /// </summary>
        static void set_lifeBar_2(ref object o, object v)
        {
            ((AldaRix.GameCore.MonsterInfoManager.MonsterInfoObj)o).lifeBar = (PELLAREX.ProgressBar)v;
        }

        /// <summary>
        /// Same resolve-convert-assign pattern, targeting lifeBar.
        /// </summary>
        static StackObject* AssignFromStack_lifeBar_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            PELLAREX.ProgressBar @lifeBar = (PELLAREX.ProgressBar)typeof(PELLAREX.ProgressBar).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameCore.MonsterInfoManager.MonsterInfoObj)o).lifeBar = @lifeBar;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of the second ProgressBar field.
        /// </summary>
        static object get_lifeBarJinLing_3(ref object o)
        {
            return ((AldaRix.GameCore.MonsterInfoManager.MonsterInfoObj)o).lifeBarJinLing;
        }

        static StackObject* CopyToStack_lifeBarJinLing_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameCore.MonsterInfoManager.MonsterInfoObj)o).lifeBarJinLing;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_lifeBarJinLing_3(ref object o, object v)
        {
            ((AldaRix.GameCore.MonsterInfoManager.MonsterInfoObj)o).lifeBarJinLing = (PELLAREX.ProgressBar)v;
        }

        /// <summary>
        /// Same as AssignFromStack_lifeBar_2, but assigns lifeBarJinLing.
        /// </summary>
        static StackObject* AssignFromStack_lifeBarJinLing_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            PELLAREX.ProgressBar @lifeBarJinLing = (PELLAREX.ProgressBar)typeof(PELLAREX.ProgressBar).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameCore.MonsterInfoManager.MonsterInfoObj)o).lifeBarJinLing = @lifeBarJinLing;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the bool boxed as an object.
        /// </summary>
        static object get_mIsPetRedHPBar_4(ref object o)
        {
            return ((AldaRix.GameCore.MonsterInfoManager.MonsterInfoObj)o).mIsPetRedHPBar;
        }

        static StackObject* CopyToStack_mIsPetRedHPBar_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameCore.MonsterInfoManager.MonsterInfoObj)o).mIsPetRedHPBar;
            // A bool is not stored in __mStack. It is written inline as an Integer slot: true
            // becomes 1 and false becomes 0.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            // Advances by one slot as PushObject would, with no __mStack entry consumed.
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing cast, so v must be a boxed bool. A null or any other boxed type throws.
        /// </summary>
        static void set_mIsPetRedHPBar_4(ref object o, object v)
        {
            ((AldaRix.GameCore.MonsterInfoManager.MonsterInfoObj)o).mIsPetRedHPBar = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_mIsPetRedHPBar_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a slot value of exactly 1 reads as true. Any other value, for example 2, reads
            // as false.
            Boolean @mIsPetRedHPBar = ptr_of_this_method->Value == 1;
            ((AldaRix.GameCore.MonsterInfoManager.MonsterInfoObj)o).mIsPetRedHPBar = @mIsPetRedHPBar;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of the TMTextBlock description field.
        /// </summary>
        static object get_TMText_Desc_5(ref object o)
        {
            return ((AldaRix.GameCore.MonsterInfoManager.MonsterInfoObj)o).TMText_Desc;
        }

        /// <summary>
        /// Same push-and-advance pattern for the TMTextBlock field.
        /// </summary>
        static StackObject* CopyToStack_TMText_Desc_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameCore.MonsterInfoManager.MonsterInfoObj)o).TMText_Desc;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Direct cast like set_obj_0, so v must already be a TMTextBlock or null.
        /// </summary>
        static void set_TMText_Desc_5(ref object o, object v)
        {
            ((AldaRix.GameCore.MonsterInfoManager.MonsterInfoObj)o).TMText_Desc = (PELLAREX.TMTextBlock)v;
        }

        /// <summary>
        /// Same resolve-convert-assign pattern, targeting TMText_Desc, and it likewise leaves the
        /// stack pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_TMText_Desc_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            PELLAREX.TMTextBlock @TMText_Desc = (PELLAREX.TMTextBlock)typeof(PELLAREX.TMTextBlock).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameCore.MonsterInfoManager.MonsterInfoObj)o).TMText_Desc = @TMText_Desc;
            return ptr_of_this_method;
        }

    }
}
