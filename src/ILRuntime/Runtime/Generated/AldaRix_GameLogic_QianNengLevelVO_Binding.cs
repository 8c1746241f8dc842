/*
 * Lets interpreted code use QianNengLevelVO's members through direct delegates rather than by
 * reflection at call time. Register looks up two property getters, two static methods and four int
 * fields by name. It hands the AppDomain one redirection delegate per method and four delegates
 * per field. Method delegates read their inputs off the evaluation stack, call the host member and
 * leave any result where the inputs began. Field delegates come in two forms: boxed getters and
 * setters that work on object values, and stack routines that move the int through a StackObject
 * slot without boxing.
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
    unsafe class AldaRix_GameLogic_QianNengLevelVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on QianNengLevelVO itself, so
            // inherited members are not found. Instance and Static together let one flag set find
            // both the instance property getters and the static methods and field.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.QianNengLevelVO);
            args = new Type[]{};
            // A property is found through its compiled accessor name, get_PropertyIDList, and the
            // empty args array selects the parameterless overload.
            method = type.GetMethod("get_PropertyIDList", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_PropertyIDList_0);
            args = new Type[]{};
            method = type.GetMethod("get_PropertyDic", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_PropertyDic_1);
            args = new Type[]{};
            method = type.GetMethod("ReSet", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ReSet_2);
            args = new Type[]{};
            method = type.GetMethod("GetNextShuXing", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetNextShuXing_3);

            // Each field gets a boxed getter and setter pair plus a stack-based copy and assign
            // pair. The numeric suffix ties the delegates to this field and is counted separately
            // from the method suffixes.
            field = type.GetField("UseQianNeng", flag);
            app.RegisterCLRFieldGetter(field, get_UseQianNeng_0);
            app.RegisterCLRFieldSetter(field, set_UseQianNeng_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_UseQianNeng_0, AssignFromStack_UseQianNeng_0);
            field = type.GetField("SkillLevel", flag);
            app.RegisterCLRFieldGetter(field, get_SkillLevel_1);
            app.RegisterCLRFieldSetter(field, set_SkillLevel_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_SkillLevel_1, AssignFromStack_SkillLevel_1);
            // This field is static, but the Static flag lets the same lookup find it, and its
            // delegates simply ignore the instance argument.
            field = type.GetField("NextLevelCanGetZhuanJingPoint", flag);
            app.RegisterCLRFieldGetter(field, get_NextLevelCanGetZhuanJingPoint_2);
            app.RegisterCLRFieldSetter(field, set_NextLevelCanGetZhuanJingPoint_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_NextLevelCanGetZhuanJingPoint_2, AssignFromStack_NextLevelCanGetZhuanJingPoint_2);
            field = type.GetField("GroundID", flag);
            app.RegisterCLRFieldGetter(field, get_GroundID_3);
            app.RegisterCLRFieldSetter(field, set_GroundID_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_GroundID_3, AssignFromStack_GroundID_3);


        }


        /// <summary>
        /// Instance getter: only the target object was pushed, so it sits at esp-1. The object is
        /// read and that slot freed, then the result is pushed into the same slot. The returned
        /// pointer is esp, so one value in and one out leaves the stack depth unchanged.
        /// </summary>
        static StackObject* get_PropertyIDList_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            StackObject* ptr_of_this_method_4 = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.QianNengLevelVO instance_of_this_method = (global::AldaRix.GameLogic.QianNengLevelVO)typeof(global::AldaRix.GameLogic.QianNengLevelVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method_4, __domain, __mStack));
            // The slot is freed before PushObject overwrites it with the result.
            __intp.Free(ptr_of_this_method_4);

            var result_of_this_method = instance_of_this_method.PropertyIDList;

            return ILIntepreter.PushObject(ptr_of_this_method, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same shape as get_PropertyIDList_0: the object comes from esp-1 and PropertyDic is
        /// returned in that slot.
        /// </summary>
        static StackObject* get_PropertyDic_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            StackObject* ptr_of_this_method_4 = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.QianNengLevelVO instance_of_this_method = (global::AldaRix.GameLogic.QianNengLevelVO)typeof(global::AldaRix.GameLogic.QianNengLevelVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method_4, __domain, __mStack));
            __intp.Free(ptr_of_this_method_4);

            var result_of_this_method = instance_of_this_method.PropertyDic;

            return ILIntepreter.PushObject(ptr_of_this_method, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Static void call with no arguments: nothing was pushed for it and nothing is returned,
        /// so esp comes back unchanged.
        /// </summary>
        static StackObject* ReSet_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var ptr_of_this_method = ILIntepreter.Minus(__esp, 0);

            global::AldaRix.GameLogic.QianNengLevelVO.ReSet();

            return __esp;
        }

        /// <summary>
        /// Static call with no arguments: the result is pushed at esp itself, so the returned
        /// pointer is esp+1 and the stack grows by one slot, for example from depth 3 to 4.
        /// </summary>
        static StackObject* GetNextShuXing_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var ptr_of_this_method = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::AldaRix.GameLogic.QianNengLevelVO.GetNextShuXing();

            return ILIntepreter.PushObject(ptr_of_this_method, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Boxed getter for the object-based path: the int comes back as an object, so each call
        /// allocates a box.
        /// </summary>
        static object get_UseQianNeng_0(ref object o)
        {
            return ((global::AldaRix.GameLogic.QianNengLevelVO)o).UseQianNeng;
        }

        /// <summary>
        /// Writes the int straight into __ret, tagged as Integer, with no boxing. It returns the
        /// next slot, so the caller sees exactly one value pushed.
        /// </summary>
        static StackObject* CopyToStack_UseQianNeng_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.QianNengLevelVO)o).UseQianNeng;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The cast unboxes, so v must be a boxed Int32. A boxed long or short throws
        /// InvalidCastException, and null throws NullReferenceException, rather than converting.
        /// </summary>
        static void set_UseQianNeng_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.QianNengLevelVO)o).UseQianNeng = (System.Int32)v;
        }

        /// <summary>
        /// Reads the int from the slot's Value field and stores it on the instance. It returns the
        /// same pointer, so this routine does not move the stack.
        /// </summary>
        static StackObject* AssignFromStack_UseQianNeng_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.QianNengLevelVO)o).UseQianNeng = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Same boxed-getter pattern as UseQianNeng, applied to SkillLevel.
        /// </summary>
        static object get_SkillLevel_1(ref object o)
        {
            return ((global::AldaRix.GameLogic.QianNengLevelVO)o).SkillLevel;
        }

        /// <summary>
        /// Integer-tagged copy like CopyToStack_UseQianNeng_0; a SkillLevel of 4 leaves Value 4 in
        /// __ret and returns __ret+1.
        /// </summary>
        static StackObject* CopyToStack_SkillLevel_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.QianNengLevelVO)o).SkillLevel;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_SkillLevel_1(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.QianNengLevelVO)o).SkillLevel = (System.Int32)v;
        }

        static StackObject* AssignFromStack_SkillLevel_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.QianNengLevelVO)o).SkillLevel = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The field is static, so o is never cast or read, and any target, including null, returns
        /// the same value.
        /// </summary>
        static object get_NextLevelCanGetZhuanJingPoint_2(ref object o)
        {
            return global::AldaRix.GameLogic.QianNengLevelVO.NextLevelCanGetZhuanJingPoint;
        }

        static StackObject* CopyToStack_NextLevelCanGetZhuanJingPoint_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameLogic.QianNengLevelVO.NextLevelCanGetZhuanJingPoint;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_NextLevelCanGetZhuanJingPoint_2(ref object o, object v)
        {
            // Setting through any instance changes the single static value that every instance
            // shares.
            global::AldaRix.GameLogic.QianNengLevelVO.NextLevelCanGetZhuanJingPoint = (System.Int32)v;
        }

        /// <summary>
        /// A slot holding Integer 2 sets the shared static field to 2, whatever o refers to.
        /// </summary>
        static StackObject* AssignFromStack_NextLevelCanGetZhuanJingPoint_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v = ptr_of_this_method->Value;
            global::AldaRix.GameLogic.QianNengLevelVO.NextLevelCanGetZhuanJingPoint = v;
            return ptr_of_this_method;
        }

        static object get_GroundID_3(ref object o)
        {
            return ((global::AldaRix.GameLogic.QianNengLevelVO)o).GroundID;
        }

        static StackObject* CopyToStack_GroundID_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.QianNengLevelVO)o).GroundID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_GroundID_3(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.QianNengLevelVO)o).GroundID = (System.Int32)v;
        }

        /// <summary>
        /// Same stack-assign pattern as the other int fields: a slot holding 7 sets GroundID to 7,
        /// and the pointer is returned unmoved.
        /// </summary>
        static StackObject* AssignFromStack_GroundID_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.QianNengLevelVO)o).GroundID = v;
            return ptr_of_this_method;
        }



    }
}
