/*
 * Lets interpreted script code reach the compiled LoginRewardVO type directly, covering five of
 * its methods and property getters and eight of its fields, instead of going through general
 * reflection. Register looks up each member by name and exact parameter list and gives the
 * interpreter a static function to run in its place. At run time the interpreter calls that
 * function with a pointer just past the values it has pushed. The function pops the instance and
 * arguments, calls the real member, and writes any result into the slot where the instance sat.
 * Each field gets two accessor pairs: boxed ones that pass values as object, and stack ones that
 * move values between the field and an interpreter slot.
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
    /// <summary>
    /// Marked unsafe because every function below reads and writes raw StackObject pointers into
    /// the interpreter's evaluation stack.
    /// </summary>
    unsafe class AldaRix_GameLogic_LoginRewardVO_Binding
    {
        /// <summary>
        /// Every redirection and field hook for the type is registered here on the given app
        /// domain, so interpreted calls to these members only reach the functions below after this
        /// has run.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Lookups match only public members declared on LoginRewardVO itself, static or
            // instance, so a same-named inherited member is never picked up.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            System.Type[] args;
            Type type = typeof(AldaRix.GameLogic.LoginRewardVO);
            // An empty array selects the parameterless overload; GetMethod matches the listed
            // parameter types exactly and in order.
            args = new Type[]{};
            // Property reads are bound through the accessor method name, so reading TianShu from
            // script is redirected exactly like an ordinary method call.
            method = type.GetMethod("get_TianShu", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_TianShu_0);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetNeedGood", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetNeedGood_1);
            args = new Type[]{};
            method = type.GetMethod("get_ShuoMing", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_ShuoMing_2);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetSpecAward", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetSpecAward_3);
            // Both Int32 types must appear in the member's declared parameter order for this
            // overload to resolve.
            args = new Type[]{typeof(System.Int32), typeof(System.Int32)};
            method = type.GetMethod("GetInterfaceId", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetInterfaceId_4);

            // Each field registers three hooks: a boxed getter, a boxed setter, and a stack-level
            // copy/assign pair that skips boxing.
            field = type.GetField("ModelPlays", flag);
            app.RegisterCLRFieldGetter(field, get_ModelPlays_0);
            app.RegisterCLRFieldSetter(field, set_ModelPlays_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ModelPlays_0, AssignFromStack_ModelPlays_0);
            field = type.GetField("ModelPlayTime", flag);
            app.RegisterCLRFieldGetter(field, get_ModelPlayTime_1);
            app.RegisterCLRFieldSetter(field, set_ModelPlayTime_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_ModelPlayTime_1, AssignFromStack_ModelPlayTime_1);
            field = type.GetField("SpecTitle", flag);
            app.RegisterCLRFieldGetter(field, get_SpecTitle_2);
            app.RegisterCLRFieldSetter(field, set_SpecTitle_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_SpecTitle_2, AssignFromStack_SpecTitle_2);
            field = type.GetField("ModelType", flag);
            app.RegisterCLRFieldGetter(field, get_ModelType_3);
            app.RegisterCLRFieldSetter(field, set_ModelType_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_ModelType_3, AssignFromStack_ModelType_3);
            field = type.GetField("Models", flag);
            app.RegisterCLRFieldGetter(field, get_Models_4);
            app.RegisterCLRFieldSetter(field, set_Models_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_Models_4, AssignFromStack_Models_4);
            field = type.GetField("GoodsShaderID", flag);
            app.RegisterCLRFieldGetter(field, get_GoodsShaderID_5);
            app.RegisterCLRFieldSetter(field, set_GoodsShaderID_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_GoodsShaderID_5, AssignFromStack_GoodsShaderID_5);
            field = type.GetField("ShowEquips", flag);
            app.RegisterCLRFieldGetter(field, get_ShowEquips_6);
            app.RegisterCLRFieldSetter(field, set_ShowEquips_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_ShowEquips_6, AssignFromStack_ShowEquips_6);
            field = type.GetField("NeedGoodList", flag);
            app.RegisterCLRFieldGetter(field, get_NeedGoodList_7);
            app.RegisterCLRFieldSetter(field, set_NeedGoodList_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_NeedGoodList_7, AssignFromStack_NeedGoodList_7);
        }


        /// <summary>
        /// With only the instance pushed, esp-1 is both the instance slot and the result slot, so
        /// __ret and ptr_of_this_method point at the same place and the stack depth stays the same.
        /// </summary>
        static StackObject* get_TianShu_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject resolves the slot to the object it refers to; CheckCLRTypes then converts
            // it to the CLR form before the cast to LoginRewardVO.
            AldaRix.GameLogic.LoginRewardVO instance_of_this_method = (AldaRix.GameLogic.LoginRewardVO)typeof(AldaRix.GameLogic.LoginRewardVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is released before the result overwrites it. The instance is already held
            // in a local, so the call below still has its target.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.TianShu;
            // PushObject writes the result into __ret and returns the slot after it, which becomes
            // the interpreter's new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Two slots are pushed: the instance at esp-2 and the int argument at esp-1, because the
        /// last argument sits nearest the top. The result replaces the instance slot, so the stack
        /// shrinks by one.
        /// </summary>
        static StackObject* GetNeedGood_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // An Int32 argument is stored inline in the slot's Value, so it needs no object lookup
            // and no Free.
            System.Int32 @gold = ptr_of_this_method->Value;


            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.LoginRewardVO instance_of_this_method = (AldaRix.GameLogic.LoginRewardVO)typeof(AldaRix.GameLogic.LoginRewardVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetNeedGood(@gold);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same single-slot shape as get_TianShu_0: the instance slot is reused for the returned
        /// value.
        /// </summary>
        static StackObject* get_ShuoMing_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.LoginRewardVO instance_of_this_method = (AldaRix.GameLogic.LoginRewardVO)typeof(AldaRix.GameLogic.LoginRewardVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.ShuoMing;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same shape as GetNeedGood_1, with the single int argument passed as vipLev.
        /// </summary>
        static StackObject* GetSpecAward_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @vipLev = ptr_of_this_method->Value;


            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.LoginRewardVO instance_of_this_method = (AldaRix.GameLogic.LoginRewardVO)typeof(AldaRix.GameLogic.LoginRewardVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetSpecAward(@vipLev);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Three slots: instance at esp-3, actId at esp-2, id at esp-1. They are read from the top
        /// down, so id is taken first even though actId comes first in the call; swapping the Minus
        /// offsets would swap the arguments.
        /// </summary>
        static StackObject* GetInterfaceId_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @id = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 @actId = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            AldaRix.GameLogic.LoginRewardVO instance_of_this_method = (AldaRix.GameLogic.LoginRewardVO)typeof(AldaRix.GameLogic.LoginRewardVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Arguments go back into declaration order here, whatever order they were read in
            // above.
            var result_of_this_method = instance_of_this_method.GetInterfaceId(@actId, @id);
            // The int result is written inline as an Integer slot instead of through PushObject.
            // Returning __ret + 1 leaves one value where three were consumed.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }


        /// <summary>
        /// Boxed getter used when the interpreter holds the target as object; the int fields come
        /// back boxed through this path.
        /// </summary>
        static object get_ModelPlays_0(ref object o)
        {
            return ((AldaRix.GameLogic.LoginRewardVO)o).ModelPlays;
        }

        /// <summary>
        /// Stack getter for a reference-typed field: the array goes through PushObject rather than
        /// into the slot's Value.
        /// </summary>
        static StackObject* CopyToStack_ModelPlays_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.LoginRewardVO)o).ModelPlays;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast accepts null but throws InvalidCastException if v is any other type than a
        /// string array.
        /// </summary>
        static void set_ModelPlays_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.LoginRewardVO)o).ModelPlays = (System.String[])v;
        }

        /// <summary>
        /// Reads the new value from the given slot and stores it in the field. Returning the same
        /// pointer means this function does not move the stack itself.
        /// </summary>
        static StackObject* AssignFromStack_ModelPlays_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String[] @ModelPlays = (System.String[])typeof(System.String[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.LoginRewardVO)o).ModelPlays = @ModelPlays;
            return ptr_of_this_method;
        }

        static object get_ModelPlayTime_1(ref object o)
        {
            return ((AldaRix.GameLogic.LoginRewardVO)o).ModelPlayTime;
        }

        /// <summary>
        /// ModelPlayTime is an int, so it is written inline as Integer and the following slot is
        /// returned, unlike the array and string fields, which use PushObject.
        /// </summary>
        static StackObject* CopyToStack_ModelPlayTime_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.LoginRewardVO)o).ModelPlayTime;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing cast: v must be a boxed Int32, and a null or a boxed value of another numeric
        /// type would throw.
        /// </summary>
        static void set_ModelPlayTime_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.LoginRewardVO)o).ModelPlayTime = (System.Int32)v;
        }

        static StackObject* AssignFromStack_ModelPlayTime_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The int is taken straight from the slot's Value with no type check or conversion.
            System.Int32 @ModelPlayTime = ptr_of_this_method->Value;

            ((AldaRix.GameLogic.LoginRewardVO)o).ModelPlayTime = @ModelPlayTime;
            return ptr_of_this_method;
        }

        /// <summary>
        /// SpecTitle is a string and follows the same reference path as ModelPlays.
        /// </summary>
        static object get_SpecTitle_2(ref object o)
        {
            return ((AldaRix.GameLogic.LoginRewardVO)o).SpecTitle;
        }

        static StackObject* CopyToStack_SpecTitle_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.LoginRewardVO)o).SpecTitle;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_SpecTitle_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.LoginRewardVO)o).SpecTitle = (System.String)v;
        }

        static StackObject* AssignFromStack_SpecTitle_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @SpecTitle = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.LoginRewardVO)o).SpecTitle = @SpecTitle;
            return ptr_of_this_method;
        }

        /// <summary>
        /// ModelType is an int and follows ModelPlayTime's inline Integer path.
        /// </summary>
        static object get_ModelType_3(ref object o)
        {
            return ((AldaRix.GameLogic.LoginRewardVO)o).ModelType;
        }

        static StackObject* CopyToStack_ModelType_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.LoginRewardVO)o).ModelType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_ModelType_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.LoginRewardVO)o).ModelType = (System.Int32)v;
        }

        static StackObject* AssignFromStack_ModelType_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ModelType = ptr_of_this_method->Value;

            ((AldaRix.GameLogic.LoginRewardVO)o).ModelType = @ModelType;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Models is an Int32 array, so despite its element type it travels as an object reference
        /// through PushObject, not inline.
        /// </summary>
        static object get_Models_4(ref object o)
        {
            return ((AldaRix.GameLogic.LoginRewardVO)o).Models;
        }

        static StackObject* CopyToStack_Models_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.LoginRewardVO)o).Models;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_Models_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.LoginRewardVO)o).Models = (System.Int32[])v;
        }

        static StackObject* AssignFromStack_Models_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32[] @Models = (System.Int32[])typeof(System.Int32[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.LoginRewardVO)o).Models = @Models;
            return ptr_of_this_method;
        }

        /// <summary>
        /// GoodsShaderID is also an Int32 array and uses the same reference path as Models.
        /// </summary>
        static object get_GoodsShaderID_5(ref object o)
        {
            return ((AldaRix.GameLogic.LoginRewardVO)o).GoodsShaderID;
        }

        static StackObject* CopyToStack_GoodsShaderID_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.LoginRewardVO)o).GoodsShaderID;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_GoodsShaderID_5(ref object o, object v)
        {
            ((AldaRix.GameLogic.LoginRewardVO)o).GoodsShaderID = (System.Int32[])v;
        }

        static StackObject* AssignFromStack_GoodsShaderID_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32[] @GoodsShaderID = (System.Int32[])typeof(System.Int32[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.LoginRewardVO)o).GoodsShaderID = @GoodsShaderID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// ShowEquips is a string array and mirrors the ModelPlays accessors.
        /// </summary>
        static object get_ShowEquips_6(ref object o)
        {
            return ((AldaRix.GameLogic.LoginRewardVO)o).ShowEquips;
        }

        static StackObject* CopyToStack_ShowEquips_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.LoginRewardVO)o).ShowEquips;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_ShowEquips_6(ref object o, object v)
        {
            ((AldaRix.GameLogic.LoginRewardVO)o).ShowEquips = (System.String[])v;
        }

        static StackObject* AssignFromStack_ShowEquips_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String[] @ShowEquips = (System.String[])typeof(System.String[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.LoginRewardVO)o).ShowEquips = @ShowEquips;
            return ptr_of_this_method;
        }

        /// <summary>
        /// NeedGoodList is a generic list. Both setters cast to List&lt;NeedGood&gt;, so a list of
        /// any other element type fails the cast instead of being converted.
        /// </summary>
        static object get_NeedGoodList_7(ref object o)
        {
            return ((AldaRix.GameLogic.LoginRewardVO)o).NeedGoodList;
        }

        static StackObject* CopyToStack_NeedGoodList_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.LoginRewardVO)o).NeedGoodList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_NeedGoodList_7(ref object o, object v)
        {
            ((AldaRix.GameLogic.LoginRewardVO)o).NeedGoodList = (System.Collections.Generic.List<AldaRix.GameLogic.NeedGood>)v;
        }

        static StackObject* AssignFromStack_NeedGoodList_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<AldaRix.GameLogic.NeedGood> @NeedGoodList = (System.Collections.Generic.List<AldaRix.GameLogic.NeedGood>)typeof(System.Collections.Generic.List<AldaRix.GameLogic.NeedGood>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.LoginRewardVO)o).NeedGoodList = @NeedGoodList;
            return ptr_of_this_method;
        }
    }
}
