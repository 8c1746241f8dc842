/*
 * Lets ILRuntime-interpreted code call two members of RoleSkillIDsVO and read or write seven of
 * its fields through direct delegates instead of reflection. Register looks each member up once by
 * reflection and hands the AppDomain a static function for it. At run time the interpreter calls
 * these functions with a pointer into its evaluation stack. Int values live inline in a slot's
 * Value, while objects sit in the managed list __mStack and are reached through
 * StackObject.ToObject or ILIntepreter.PushObject. Until Register has run on an AppDomain, the
 * interpreter has none of these entry points for the type.
 */
using System;
using System.Collections.Generic;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds the registration entry point plus one redirection per method and four accessors per
    /// field, all static and stateless, so one set serves every AppDomain that registers it.
    /// </summary>
    unsafe class AldaRix_GameLogic_RoleSkillIDsVO_Binding
    {
        /// <summary>
        /// Members are bound in a fixed order, and each delegate's numeric suffix matches that
        /// order within its kind: methods 0 and 1, fields 0 through 6.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Static and Instance are both included so one flag set finds the static
            // GetSkillIdByAttributeId as well as the instance members. DeclaredOnly restricts
            // matches to members declared on RoleSkillIDsVO itself, not on base types.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            Type type = typeof(AldaRix.GameLogic.RoleSkillIDsVO);

            // The argument-type array picks the overload that takes exactly one Int32.
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetBranchSpecialList", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetBranchSpecialList_0);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetSkillIdByAttributeId", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetSkillIdByAttributeId_1);

            // Each field gets boxed get/set delegates for reflection-style access plus stack-level
            // delegates that skip boxing. All four must target the same field.
            field = type.GetField("AllSkillList", flag);
            app.RegisterCLRFieldGetter(field, get_AllSkillList_0);
            app.RegisterCLRFieldSetter(field, set_AllSkillList_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_AllSkillList_0, AssignFromStack_AllSkillList_0);
            field = type.GetField("SkillList", flag);
            app.RegisterCLRFieldGetter(field, get_SkillList_1);
            app.RegisterCLRFieldSetter(field, set_SkillList_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_SkillList_1, AssignFromStack_SkillList_1);
            field = type.GetField("BaseSkill", flag);
            app.RegisterCLRFieldGetter(field, get_BaseSkill_2);
            app.RegisterCLRFieldSetter(field, set_BaseSkill_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_BaseSkill_2, AssignFromStack_BaseSkill_2);
            field = type.GetField("SkillAttrLvDic", flag);
            app.RegisterCLRFieldGetter(field, get_SkillAttrLvDic_3);
            app.RegisterCLRFieldSetter(field, set_SkillAttrLvDic_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_SkillAttrLvDic_3, AssignFromStack_SkillAttrLvDic_3);
            field = type.GetField("LeftBranchSpecialList", flag);
            app.RegisterCLRFieldGetter(field, get_LeftBranchSpecialList_4);
            app.RegisterCLRFieldSetter(field, set_LeftBranchSpecialList_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_LeftBranchSpecialList_4, AssignFromStack_LeftBranchSpecialList_4);
            field = type.GetField("RightBranchSpecialList", flag);
            app.RegisterCLRFieldGetter(field, get_RightBranchSpecialList_5);
            app.RegisterCLRFieldSetter(field, set_RightBranchSpecialList_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_RightBranchSpecialList_5, AssignFromStack_RightBranchSpecialList_5);
            field = type.GetField("ThirdBranchSpecialList", flag);
            app.RegisterCLRFieldGetter(field, get_ThirdBranchSpecialList_6);
            app.RegisterCLRFieldSetter(field, set_ThirdBranchSpecialList_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_ThirdBranchSpecialList_6, AssignFromStack_ThirdBranchSpecialList_6);

        }


        /// <summary>
        /// Redirects the instance call GetBranchSpecialList(int). The caller pushes the instance,
        /// then indexLv, so they sit one and two slots below __esp. The result replaces the
        /// instance slot. Example: with __esp at slot 10, the instance is at 8 and indexLv at 9,
        /// the result goes to 8, and the pointer returned is 9.
        /// </summary>
        static StackObject* GetBranchSpecialList_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // An Int32 argument is read straight from the slot's Value with no lookup in __mStack,
            // so its slot needs no freeing.
            System.Int32 @indexLv = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // ToObject resolves the slot through __mStack, and CheckCLRTypes turns the
            // interpreter's form into a value that can be cast to the CLR type.
            AldaRix.GameLogic.RoleSkillIDsVO instance_of_this_method = (AldaRix.GameLogic.RoleSkillIDsVO)typeof(AldaRix.GameLogic.RoleSkillIDsVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance slot is released before it is reused as the return slot below.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetBranchSpecialList(@indexLv);
            // PushObject writes the returned reference into __ret, storing the object itself in
            // __mStack, and gives back the slot after it as the new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Redirects the static GetSkillIdByAttributeId(int). With no instance on the stack, the
        /// only slot used is the argument's, one below __esp, and the result overwrites it.
        /// </summary>
        static StackObject* GetSkillIdByAttributeId_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @attributeId = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.RoleSkillIDsVO.GetSkillIdByAttributeId(@attributeId);

            // The int result is stored inline with its type tag, so the new top is simply one past
            // __ret.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }


        /// <summary>
        /// Boxed getter used when the interpreter reads the field as an object. The cast assumes o
        /// holds a RoleSkillIDsVO.
        /// </summary>
        static object get_AllSkillList_0(ref object o)
        {
            return ((AldaRix.GameLogic.RoleSkillIDsVO)o).AllSkillList;
        }

        /// <summary>
        /// Pushes the field's current List reference onto the interpreter stack at __ret and
        /// returns the next free slot.
        /// </summary>
        static StackObject* CopyToStack_AllSkillList_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.RoleSkillIDsVO)o).AllSkillList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Setter for boxed values. A null v stores null, and an object of any other type throws
        /// InvalidCastException.
        /// </summary>
        static void set_AllSkillList_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.RoleSkillIDsVO)o).AllSkillList = (System.Collections.Generic.List<System.Int32>)v;
        }

        /// <summary>
        /// Reads the list from the given slot, converts it with CheckCLRTypes, and stores it. The
        /// slot pointer is returned unchanged because nothing is pushed.
        /// </summary>
        static StackObject* AssignFromStack_AllSkillList_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<System.Int32> @AllSkillList = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.RoleSkillIDsVO)o).AllSkillList = AllSkillList;
            return ptr_of_this_method;
        }

        static object get_SkillList_1(ref object o)
        {
            return ((AldaRix.GameLogic.RoleSkillIDsVO)o).SkillList;
        }

        /// <summary>
        /// Same push pattern as AllSkillList, here for an Int32 array reference.
        /// </summary>
        static StackObject* CopyToStack_SkillList_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.RoleSkillIDsVO)o).SkillList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_SkillList_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.RoleSkillIDsVO)o).SkillList = (System.Int32[])v;
        }

        /// <summary>
        /// Takes an Int32 array from the stack slot and assigns it. A null reference in the slot is
        /// stored as null.
        /// </summary>
        static StackObject* AssignFromStack_SkillList_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32[] @SkillList = (System.Int32[])typeof(System.Int32[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.RoleSkillIDsVO)o).SkillList = SkillList;
            return ptr_of_this_method;
        }

        static object get_BaseSkill_2(ref object o)
        {
            return ((AldaRix.GameLogic.RoleSkillIDsVO)o).BaseSkill;
        }

        /// <summary>
        /// BaseSkill is an Int32, so it is written inline into __ret with the Integer tag instead
        /// of through __mStack.
        /// </summary>
        static StackObject* CopyToStack_BaseSkill_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.RoleSkillIDsVO)o).BaseSkill;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes to Int32. A null v throws NullReferenceException, and a boxed value of another
        /// type, such as a long, throws InvalidCastException.
        /// </summary>
        static void set_BaseSkill_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.RoleSkillIDsVO)o).BaseSkill = (System.Int32)v;
        }

        /// <summary>
        /// The value comes directly from the slot's Value, so ToObject and __mStack are not
        /// consulted. The __domain local is unused here.
        /// </summary>
        static StackObject* AssignFromStack_BaseSkill_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @BaseSkill = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.RoleSkillIDsVO)o).BaseSkill = BaseSkill;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the Int32-to-Int32 dictionary by reference, so callers share the same instance
        /// the object holds.
        /// </summary>
        static object get_SkillAttrLvDic_3(ref object o)
        {
            return ((AldaRix.GameLogic.RoleSkillIDsVO)o).SkillAttrLvDic;
        }

        /// <summary>
        /// Pushes the dictionary reference onto the stack through __mStack.
        /// </summary>
        static StackObject* CopyToStack_SkillAttrLvDic_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.RoleSkillIDsVO)o).SkillAttrLvDic;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_SkillAttrLvDic_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.RoleSkillIDsVO)o).SkillAttrLvDic = (System.Collections.Generic.Dictionary<System.Int32, System.Int32>)v;
        }

        /// <summary>
        /// Converts the slot's object to Dictionary&lt;int, int&gt; and replaces the field
        /// wholesale. No entries are merged.
        /// </summary>
        static StackObject* AssignFromStack_SkillAttrLvDic_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.Dictionary<System.Int32, System.Int32> @SkillAttrLvDic = (System.Collections.Generic.Dictionary<System.Int32, System.Int32>)typeof(System.Collections.Generic.Dictionary<System.Int32, System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.RoleSkillIDsVO)o).SkillAttrLvDic = SkillAttrLvDic;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The three branch arrays below share the same four-accessor pattern, each with its own
        /// field index, 4 to 6.
        /// </summary>
        static object get_LeftBranchSpecialList_4(ref object o)
        {
            return ((AldaRix.GameLogic.RoleSkillIDsVO)o).LeftBranchSpecialList;
        }

        static StackObject* CopyToStack_LeftBranchSpecialList_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Pushes the LeftBranchSpecialList array reference at __ret.
            var result_of_this_method = ((AldaRix.GameLogic.RoleSkillIDsVO)o).LeftBranchSpecialList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_LeftBranchSpecialList_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.RoleSkillIDsVO)o).LeftBranchSpecialList = (System.Int32[])v;
        }

        /// <summary>
        /// Assigns an Int32 array read from the slot to LeftBranchSpecialList and leaves the stack
        /// pointer where it was.
        /// </summary>
        static StackObject* AssignFromStack_LeftBranchSpecialList_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32[] @LeftBranchSpecialList = (System.Int32[])typeof(System.Int32[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.RoleSkillIDsVO)o).LeftBranchSpecialList = LeftBranchSpecialList;
            return ptr_of_this_method;
        }

        static object get_RightBranchSpecialList_5(ref object o)
        {
            return ((AldaRix.GameLogic.RoleSkillIDsVO)o).RightBranchSpecialList;
        }

        static StackObject* CopyToStack_RightBranchSpecialList_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Pushes the RightBranchSpecialList array reference at __ret.
            var result_of_this_method = ((AldaRix.GameLogic.RoleSkillIDsVO)o).RightBranchSpecialList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_RightBranchSpecialList_5(ref object o, object v)
        {
            ((AldaRix.GameLogic.RoleSkillIDsVO)o).RightBranchSpecialList = (System.Int32[])v;
        }

        /// <summary>
        /// Stores the slot's Int32 array into RightBranchSpecialList, returning the slot pointer
        /// untouched.
        /// </summary>
        static StackObject* AssignFromStack_RightBranchSpecialList_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32[] @RightBranchSpecialList = (System.Int32[])typeof(System.Int32[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.RoleSkillIDsVO)o).RightBranchSpecialList = RightBranchSpecialList;
            return ptr_of_this_method;
        }

        static object get_ThirdBranchSpecialList_6(ref object o)
        {
            return ((AldaRix.GameLogic.RoleSkillIDsVO)o).ThirdBranchSpecialList;
        }

        /// <summary>
        /// Pushes the ThirdBranchSpecialList array reference at __ret.
        /// </summary>
        static StackObject* CopyToStack_ThirdBranchSpecialList_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.RoleSkillIDsVO)o).ThirdBranchSpecialList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_ThirdBranchSpecialList_6(ref object o, object v)
        {
            ((AldaRix.GameLogic.RoleSkillIDsVO)o).ThirdBranchSpecialList = (System.Int32[])v;
        }

        /// <summary>
        /// Last field binding. Reads the array from the slot, converts it with CheckCLRTypes,
        /// assigns it, and returns the same pointer.
        /// </summary>
        static StackObject* AssignFromStack_ThirdBranchSpecialList_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32[] @ThirdBranchSpecialList = (System.Int32[])typeof(System.Int32[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.RoleSkillIDsVO)o).ThirdBranchSpecialList = ThirdBranchSpecialList;
            return ptr_of_this_method;
        }


    }
}
