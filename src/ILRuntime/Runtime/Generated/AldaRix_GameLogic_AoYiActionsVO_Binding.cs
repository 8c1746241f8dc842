/*
 * Lets ILRuntime-interpreted code read the property getters of AldaRix.GameLogic.AoYiActionsVO and
 * read and write its public fields through direct delegates instead of reflection. Register looks
 * up each getter method and field once by reflection and hands the AppDomain one redirection for
 * each getter. For each field it also registers a boxed getter and setter, plus a pair of helpers
 * that copy the value straight to or from an interpreter stack slot. Int32 fields are written into
 * a slot's Value tagged ObjectTypes.Integer. Strings, int arrays and the getter results go through
 * PushObject and the managed object list __mStack. No state is held here; every delegate works
 * only on the object and stack slots passed to it.
 */
namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds only static members; Register is the sole public entry point, and every other method
    /// is reached only through the delegates it registers with the AppDomain.
    /// </summary>
    internal class AldaRix_GameLogic_AoYiActionsVO_Binding
    {
        /// <summary>
        /// Each registration is keyed by the MethodBase or FieldInfo found here. If a member is
        /// renamed, made non-public or moved to a base class, the lookup stops matching it.
        /// </summary>
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly keeps inherited members out of the lookups. Instance and Static are
            // both set, so a member is found either way, but only Public members match.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            System.Reflection.MethodBase method;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            // The same type object serves every lookup below, so each registration applies only to
            // members declared directly on AoYiActionsVO.
            System.Type type = typeof(AldaRix.GameLogic.AoYiActionsVO);
            // A property getter takes no parameters. The empty type array selects the
            // parameterless method named get_ plus the property name, which is how C# exposes a
            // property's getter.
            args = new System.Type[]{};
            method = type.GetMethod("get_Name", flag, null, args, null);
            // After this call, interpreted code that calls the Name getter runs get_Name_0 against
            // the interpreter stack rather than a reflection invoke.
            app.RegisterCLRMethodRedirection(method, get_Name_0);
            args = new System.Type[]{};
            method = type.GetMethod("get_Des", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Des_1);
            args = new System.Type[]{};
            method = type.GetMethod("get_attr1", flag, null, args, null);
            // attr1, value1, attr2 and value2 are registered the same way. Their result types are
            // never named here, because each redirection lets var and PushObject carry whatever
            // the property returns.
            app.RegisterCLRMethodRedirection(method, get_attr1_2);
            args = new System.Type[]{};
            method = type.GetMethod("get_value1", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_value1_3);
            args = new System.Type[]{};
            method = type.GetMethod("get_attr2", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_attr2_4);
            args = new System.Type[]{};
            method = type.GetMethod("get_value2", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_value2_5);
            // GetField uses the same flags. The three calls that follow register boxed access
            // (getter and setter) and direct stack access (CopyToStack and AssignFromStack) for
            // the one FieldInfo.
            field = type.GetField("Icon", flag);
            app.RegisterCLRFieldGetter(field, get_Icon_0);
            app.RegisterCLRFieldSetter(field, set_Icon_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Icon_0, AssignFromStack_Icon_0);
            field = type.GetField("LevelStr", flag);
            app.RegisterCLRFieldGetter(field, get_LevelStr_1);
            app.RegisterCLRFieldSetter(field, set_LevelStr_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_LevelStr_1, AssignFromStack_LevelStr_1);
            field = type.GetField("NeedGoods", flag);
            app.RegisterCLRFieldGetter(field, get_NeedGoods_2);
            app.RegisterCLRFieldSetter(field, set_NeedGoods_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_NeedGoods_2, AssignFromStack_NeedGoods_2);
            // Int32 fields get the same four delegates. Only their stack helpers differ: they move
            // a raw int in and out of the slot instead of an object reference.
            field = type.GetField("NeedGoodsNum", flag);
            app.RegisterCLRFieldGetter(field, get_NeedGoodsNum_3);
            app.RegisterCLRFieldSetter(field, set_NeedGoodsNum_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_NeedGoodsNum_3, AssignFromStack_NeedGoodsNum_3);
            field = type.GetField("NeedMainSkillLevel", flag);
            app.RegisterCLRFieldGetter(field, get_NeedMainSkillLevel_4);
            app.RegisterCLRFieldSetter(field, set_NeedMainSkillLevel_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_NeedMainSkillLevel_4, AssignFromStack_NeedMainSkillLevel_4);
            field = type.GetField("JinJieNeedGoods", flag);
            app.RegisterCLRFieldGetter(field, get_JinJieNeedGoods_5);
            app.RegisterCLRFieldSetter(field, set_JinJieNeedGoods_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_JinJieNeedGoods_5, AssignFromStack_JinJieNeedGoods_5);
            field = type.GetField("JinJieNeedGoodsNum", flag);
            app.RegisterCLRFieldGetter(field, get_JinJieNeedGoodsNum_6);
            app.RegisterCLRFieldSetter(field, set_JinJieNeedGoodsNum_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_JinJieNeedGoodsNum_6, AssignFromStack_JinJieNeedGoodsNum_6);
            field = type.GetField("AoYiID", flag);
            app.RegisterCLRFieldGetter(field, get_AoYiID_7);
            app.RegisterCLRFieldSetter(field, set_AoYiID_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_AoYiID_7, AssignFromStack_AoYiID_7);
            field = type.GetField("Rank", flag);
            app.RegisterCLRFieldGetter(field, get_Rank_8);
            app.RegisterCLRFieldSetter(field, set_Rank_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_Rank_8, AssignFromStack_Rank_8);
            // Type and Params are Int32 arrays. Their stack helpers go through PushObject and
            // ToObject, like the string fields, rather than the raw-integer path.
            field = type.GetField("Type", flag);
            app.RegisterCLRFieldGetter(field, get_Type_9);
            app.RegisterCLRFieldSetter(field, set_Type_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_Type_9, AssignFromStack_Type_9);
            field = type.GetField("Params", flag);
            app.RegisterCLRFieldGetter(field, get_Params_10);
            app.RegisterCLRFieldSetter(field, set_Params_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_Params_10, AssignFromStack_Params_10);
        }

        
        /// <summary>
        /// Redirection for the Name getter. The instance is the only argument on the stack, so the
        /// method pops it and pushes the property value into the same slot. isNewObj and __method
        /// are not read.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_Name_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // The result slot is esp minus one, which is also where the instance sits. For
            // example, with esp at slot 5 the instance is in slot 4, the result is written to slot
            // 4, and slot 5 is returned, so the stack depth is unchanged.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // ToObject reads the slot, using __mStack when the slot refers to a managed object.
            // CheckCLRTypes brings the value to the expected CLR type before the cast, and a value
            // of another type makes the cast throw.
            AldaRix.GameLogic.AoYiActionsVO instance_of_this_method = (AldaRix.GameLogic.AoYiActionsVO)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(AldaRix.GameLogic.AoYiActionsVO), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance is already held in a local, so its slot is released here before the
            // result is written over it at __ret.
            __intp.Free(ptr_of_this_method);

            // The getter runs on the real CLR object, so any logic inside the property executes
            // exactly as it would in ordinary code.
            var result_of_this_method = instance_of_this_method.Name;

            // PushObject stores the value in the slot at __ret and returns the pointer just past
            // it, which the interpreter takes as its new stack top.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same pop-instance, push-result sequence as get_Name_0, reading Des instead of Name.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_Des_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.AoYiActionsVO instance_of_this_method = (AldaRix.GameLogic.AoYiActionsVO)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(AldaRix.GameLogic.AoYiActionsVO), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Freeing before the push matters because __ret and ptr_of_this_method are the same
            // address; the slot's old reference is dropped before the result replaces it.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Des;

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Redirection for the attr1 getter. It follows the one-in, one-out stack pattern of
        /// get_Name_0, so the interpreter's stack depth is the same before and after the call.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_attr1_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.AoYiActionsVO instance_of_this_method = (AldaRix.GameLogic.AoYiActionsVO)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(AldaRix.GameLogic.AoYiActionsVO), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.attr1;

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Redirection for value1. As in the others, the instance is read and freed first, and only
        /// then is the property read and pushed.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_value1_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.AoYiActionsVO instance_of_this_method = (AldaRix.GameLogic.AoYiActionsVO)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(AldaRix.GameLogic.AoYiActionsVO), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.value1;

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Redirection for attr2, built the same way as attr1's.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_attr2_4(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.AoYiActionsVO instance_of_this_method = (AldaRix.GameLogic.AoYiActionsVO)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(AldaRix.GameLogic.AoYiActionsVO), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.attr2;

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Redirection for value2, the last getter Register wires up. The net effect on the stack
        /// is again one slot in, one slot out.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_value2_5(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.AoYiActionsVO instance_of_this_method = (AldaRix.GameLogic.AoYiActionsVO)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(AldaRix.GameLogic.AoYiActionsVO), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.value2;

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Boxed getter: o holds the target object, and the field's current value is returned as
        /// object. Nothing on the interpreter stack is touched.
        /// </summary>
        static object get_Icon_0(ref object o)
        {
            return ((AldaRix.GameLogic.AoYiActionsVO)o).Icon;
        }

        /// <summary>
        /// Stack read of Icon. Because it is a string, the value goes through PushObject with
        /// __mStack rather than into the slot's Value, and the slot after __ret is returned.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_Icon_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.AoYiActionsVO)o).Icon;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The plain cast accepts null and stores it. A v that is not a string throws
        /// InvalidCastException instead of being converted.
        /// </summary>
        static void set_Icon_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.AoYiActionsVO)o).Icon = (System.String)v;
        }

        /// <summary>
        /// Stack write of Icon. It reads the new value from the slot at ptr_of_this_method and
        /// returns that same pointer, without freeing the slot or moving the stack.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_Icon_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject and CheckCLRTypes turn the slot into a CLR string. The cast then succeeds
            // for a string or null and throws for anything else.
            System.String @Icon = (System.String)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.String), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.AoYiActionsVO)o).Icon = @Icon;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for LevelStr, the same shape as get_Icon_0.
        /// </summary>
        static object get_LevelStr_1(ref object o)
        {
            return ((AldaRix.GameLogic.AoYiActionsVO)o).LevelStr;
        }

        /// <summary>
        /// Stack read of LevelStr. Like Icon, it is pushed as an object reference and fills exactly
        /// one slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_LevelStr_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.AoYiActionsVO)o).LevelStr;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same cast rules as set_Icon_0: null is stored, and a non-string throws.
        /// </summary>
        static void set_LevelStr_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.AoYiActionsVO)o).LevelStr = (System.String)v;
        }

        /// <summary>
        /// Stack write of LevelStr. It reads the slot as a CLR string and returns
        /// ptr_of_this_method unchanged.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_LevelStr_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @LevelStr = (System.String)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.String), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.AoYiActionsVO)o).LevelStr = @LevelStr;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returning an Int32 as object boxes it, so every call allocates a new box.
        /// </summary>
        static object get_NeedGoods_2(ref object o)
        {
            return ((AldaRix.GameLogic.AoYiActionsVO)o).NeedGoods;
        }

        /// <summary>
        /// Stack read of an Int32 field. It bypasses PushObject and __mStack and fills the slot in
        /// place.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_NeedGoods_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.AoYiActionsVO)o).NeedGoods;
            // Tagging the slot Integer makes its Value read as a plain int. For example, if
            // NeedGoods is 3, the slot becomes Integer with Value 3, and __ret + 1 is returned.
            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Advancing by one slot reports that exactly one value was pushed.
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing needs v to be a boxed Int32 exactly. A boxed long or short throws
        /// InvalidCastException, and a null v throws NullReferenceException; neither is converted.
        /// </summary>
        static void set_NeedGoods_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.AoYiActionsVO)o).NeedGoods = (System.Int32)v;
        }

        /// <summary>
        /// Stack write of NeedGoods. __domain is fetched but the value comes straight from the
        /// slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_NeedGoods_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's Value is taken as the int with no check of its ObjectType, so whatever
            // integer the slot holds is what gets stored.
            System.Int32 @NeedGoods = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.AoYiActionsVO)o).NeedGoods = @NeedGoods;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for NeedGoodsNum; the result is a fresh boxed Int32.
        /// </summary>
        static object get_NeedGoodsNum_3(ref object o)
        {
            return ((AldaRix.GameLogic.AoYiActionsVO)o).NeedGoodsNum;
        }

        /// <summary>
        /// The same raw-integer push as NeedGoods: tag the slot Integer, write Value, and return
        /// the next slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_NeedGoodsNum_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.AoYiActionsVO)o).NeedGoodsNum;
            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing rules as in set_NeedGoods_2: only a boxed Int32 is accepted.
        /// </summary>
        static void set_NeedGoodsNum_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.AoYiActionsVO)o).NeedGoodsNum = (System.Int32)v;
        }

        /// <summary>
        /// Reads Value directly from the slot and returns the pointer it was given.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_NeedGoodsNum_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @NeedGoodsNum = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.AoYiActionsVO)o).NeedGoodsNum = @NeedGoodsNum;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for NeedMainSkillLevel.
        /// </summary>
        static object get_NeedMainSkillLevel_4(ref object o)
        {
            return ((AldaRix.GameLogic.AoYiActionsVO)o).NeedMainSkillLevel;
        }

        /// <summary>
        /// Raw-integer push. For example, a level of 10 leaves the slot tagged Integer with Value
        /// 10, and the next slot becomes the stack top.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_NeedMainSkillLevel_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.AoYiActionsVO)o).NeedMainSkillLevel;
            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Needs a boxed Int32; any other boxed numeric type throws rather than widening or
        /// narrowing.
        /// </summary>
        static void set_NeedMainSkillLevel_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.AoYiActionsVO)o).NeedMainSkillLevel = (System.Int32)v;
        }

        /// <summary>
        /// Stack write of NeedMainSkillLevel, taking the slot's int without a type check.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_NeedMainSkillLevel_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @NeedMainSkillLevel = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.AoYiActionsVO)o).NeedMainSkillLevel = @NeedMainSkillLevel;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for JinJieNeedGoods.
        /// </summary>
        static object get_JinJieNeedGoods_5(ref object o)
        {
            return ((AldaRix.GameLogic.AoYiActionsVO)o).JinJieNeedGoods;
        }

        /// <summary>
        /// Pushes JinJieNeedGoods as a raw integer into the slot at __ret.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_JinJieNeedGoods_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.AoYiActionsVO)o).JinJieNeedGoods;
            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Same unboxing requirement as the other Int32 setters.
        /// </summary>
        static void set_JinJieNeedGoods_5(ref object o, object v)
        {
            ((AldaRix.GameLogic.AoYiActionsVO)o).JinJieNeedGoods = (System.Int32)v;
        }

        /// <summary>
        /// Copies the slot's Value into JinJieNeedGoods and leaves the stack pointer where it was.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_JinJieNeedGoods_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @JinJieNeedGoods = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.AoYiActionsVO)o).JinJieNeedGoods = @JinJieNeedGoods;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for JinJieNeedGoodsNum.
        /// </summary>
        static object get_JinJieNeedGoodsNum_6(ref object o)
        {
            return ((AldaRix.GameLogic.AoYiActionsVO)o).JinJieNeedGoodsNum;
        }

        /// <summary>
        /// Raw-integer push of JinJieNeedGoodsNum, filling one slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_JinJieNeedGoodsNum_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.AoYiActionsVO)o).JinJieNeedGoodsNum;
            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Only a boxed Int32 v is accepted here.
        /// </summary>
        static void set_JinJieNeedGoodsNum_6(ref object o, object v)
        {
            ((AldaRix.GameLogic.AoYiActionsVO)o).JinJieNeedGoodsNum = (System.Int32)v;
        }

        /// <summary>
        /// Takes JinJieNeedGoodsNum from the slot's Value and returns the same pointer.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_JinJieNeedGoodsNum_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @JinJieNeedGoodsNum = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.AoYiActionsVO)o).JinJieNeedGoodsNum = @JinJieNeedGoodsNum;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for AoYiID.
        /// </summary>
        static object get_AoYiID_7(ref object o)
        {
            return ((AldaRix.GameLogic.AoYiActionsVO)o).AoYiID;
        }

        /// <summary>
        /// Pushes AoYiID as a raw integer, with no entry made in __mStack.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_AoYiID_7(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.AoYiActionsVO)o).AoYiID;
            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Needs a boxed Int32; null or another boxed type throws.
        /// </summary>
        static void set_AoYiID_7(ref object o, object v)
        {
            ((AldaRix.GameLogic.AoYiActionsVO)o).AoYiID = (System.Int32)v;
        }

        /// <summary>
        /// Stack write of AoYiID, straight from the slot's Value.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_AoYiID_7(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @AoYiID = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.AoYiActionsVO)o).AoYiID = @AoYiID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for Rank, the last Int32 field.
        /// </summary>
        static object get_Rank_8(ref object o)
        {
            return ((AldaRix.GameLogic.AoYiActionsVO)o).Rank;
        }

        /// <summary>
        /// Raw-integer push of Rank, returning __ret + 1.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_Rank_8(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.AoYiActionsVO)o).Rank;
            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes v as Int32, following the same rules as the other integer setters.
        /// </summary>
        static void set_Rank_8(ref object o, object v)
        {
            ((AldaRix.GameLogic.AoYiActionsVO)o).Rank = (System.Int32)v;
        }

        /// <summary>
        /// Stores the slot's Value into Rank and returns ptr_of_this_method unchanged.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_Rank_8(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Rank = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.AoYiActionsVO)o).Rank = @Rank;
            return ptr_of_this_method;
        }




        /// <summary>
        /// Returns the array reference as object; no boxing is needed because an array is already a
        /// reference.
        /// </summary>
        static object get_Type_9(ref object o)
        {
            return ((AldaRix.GameLogic.AoYiActionsVO)o).Type;
        }

        /// <summary>
        /// Stack read of an Int32 array. Unlike the Int32 fields, it goes through PushObject with
        /// __mStack, since the slot can't hold the array inline.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_Type_9(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.AoYiActionsVO)o).Type;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// v must be an Int32 array or null. Null is stored as is, and any other type throws
        /// InvalidCastException.
        /// </summary>
        static void set_Type_9(ref object o, object v)
        {
            ((AldaRix.GameLogic.AoYiActionsVO)o).Type = (System.Int32[])v;
        }

        /// <summary>
        /// Stack write of Type. It reads the slot as an object and returns the pointer it received.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_Type_9(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes is asked for typeof(Int32[]) so that the value from the slot matches
            // the field's type before the cast.
            System.Int32[] @Type = (System.Int32[])ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Int32[]), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.AoYiActionsVO)o).Type = @Type;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for Params, returning the array reference itself.
        /// </summary>
        static object get_Params_10(ref object o)
        {
            return ((AldaRix.GameLogic.AoYiActionsVO)o).Params;
        }

        /// <summary>
        /// Same reference push as Type; one slot is filled and the slot after __ret is returned.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_Params_10(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.AoYiActionsVO)o).Params;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The same cast rules as set_Type_9: an Int32 array or null.
        /// </summary>
        static void set_Params_10(ref object o, object v)
        {
            ((AldaRix.GameLogic.AoYiActionsVO)o).Params = (System.Int32[])v;
        }

        /// <summary>
        /// Stack write of Params, the last field Register binds. It converts the slot to Int32[]
        /// and leaves the stack pointer where it was.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_Params_10(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32[] @Params = (System.Int32[])ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Int32[]), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.AoYiActionsVO)o).Params = @Params;
            return ptr_of_this_method;
        }
    }
}
