/*
 * Lets interpreted script code call FeaItemVO members as native CLR code instead of resolving them
 * by reflection on each call. Register looks up the static GetVO, several instance methods and
 * property getters, and the public field __p, and gives the AppDomain a static handler for each
 * one. Every method handler uses the same stack protocol. It finds its argument slots just below
 * __esp, reads the receiver or argument, frees slots that hold managed references, calls the real
 * member, writes the result into the lowest consumed slot, and returns the slot just above it. The
 * field handlers give the interpreter both boxed and stack-based read and write access to __p.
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
    /// Marked unsafe because every handler works on raw StackObject pointers into the interpreter's
    /// value stack.
    /// </summary>
    unsafe class AldaRix_GameLogic_FeaItemVO_Binding
    {
        /// <summary>
        /// Run this once on the AppDomain before interpreted code invokes these members; each
        /// handler is keyed by the reflected MethodBase or FieldInfo it is registered with.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on FeaItemVO itself, so a member
            // inherited from a base type is not found here; Static and Instance together let the
            // static GetVO and the instance members resolve with one flag set.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.FeaItemVO);
            // GetMethod matches the exact parameter list, so GetVO is found only as the overload
            // taking a single Int32; the empty Type arrays below select parameterless overloads.
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetVO", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetVO_0);
            args = new Type[]{};
            method = type.GetMethod("GetSkillname_Language", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetSkillname_Language_1);
            args = new Type[]{};
            // C# exposes a property's read accessor as a method named get_ plus the property name,
            // so only reads of MainAttrLibrary and the later properties are redirected; no setters
            // are bound.
            method = type.GetMethod("get_MainAttrLibrary", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_MainAttrLibrary_2);
            args = new Type[]{};
            method = type.GetMethod("get_BrilliantAttrLibrary", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_BrilliantAttrLibrary_3);
            args = new Type[]{};
            method = type.GetMethod("get_Exchangeitem", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Exchangeitem_4);
            args = new Type[]{};
            method = type.GetMethod("get_Exchangenum", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Exchangenum_5);
            args = new Type[]{};
            method = type.GetMethod("get_IsShow", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_IsShow_6);
            args = new Type[]{};
            method = type.GetMethod("GetID", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetID_7);
            args = new Type[]{};
            method = type.GetMethod("get_MaxLevel", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_MaxLevel_8);
            args = new Type[]{};
            method = type.GetMethod("get_Featype", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Featype_9);
            args = new Type[]{};
            method = type.GetMethod("get_SuitId", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_SuitId_10);
            args = new Type[]{};
            method = type.GetMethod("get_TypeRank", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_TypeRank_11);
            args = new Type[]{};
            method = type.GetMethod("get_Rank", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Rank_12);

            // __p has two access paths: the getter and setter exchange boxed objects, while the
            // binding pair moves the value directly between the field and an interpreter stack
            // slot.
            field = type.GetField("__p", flag);
            app.RegisterCLRFieldGetter(field, get___p_0);
            app.RegisterCLRFieldSetter(field, set___p_0);
            app.RegisterCLRFieldBinding(field, CopyToStack___p_0, AssignFromStack___p_0);

        }


        /// <summary>
        /// This is a static call with one int argument, so its only slot at __esp - 1 is also
        /// __ret, and the result overwrites the argument. For example, with __esp at slot 10, the
        /// id is read from slot 9 and the returned object is pushed into slot 9.
        /// </summary>
        static StackObject* GetVO_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // An Int32 argument lives inline in the slot's Value, so it is read directly and the
            // slot is not freed, because it holds no reference in __mStack.
            System.Int32 @id = ptr_of_this_method->Value;

            var result_of_this_method = global::AldaRix.GameLogic.FeaItemVO.GetVO(@id);

            // PushObject stores the returned reference through __mStack into the __ret slot and
            // returns the new stack top, one above __ret.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is an instance call with no arguments, so the only consumed slot is the receiver at
        /// __esp - 1, which is also __ret.
        /// </summary>
        static StackObject* GetSkillname_Language_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject fetches the receiver from the slot and CheckCLRTypes converts it to its CLR
            // form before the cast. A receiver of another type makes the cast throw
            // InvalidCastException; a null receiver fails at the call below.
            global::AldaRix.GameLogic.FeaItemVO instance_of_this_method = (global::AldaRix.GameLogic.FeaItemVO)typeof(global::AldaRix.GameLogic.FeaItemVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Freeing here clears the receiver's reference before the same slot is reused for the
            // result; freeing after the push would clear the result instead.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetSkillname_Language();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Reads MainAttrLibrary using the same receiver handling as above, but returns the value
        /// inline rather than as an object.
        /// </summary>
        static StackObject* get_MainAttrLibrary_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.FeaItemVO instance_of_this_method = (global::AldaRix.GameLogic.FeaItemVO)typeof(global::AldaRix.GameLogic.FeaItemVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.MainAttrLibrary;

            // Marking the slot Integer and storing the value in Value keeps the result inline,
            // with nothing added to __mStack. For example, with the receiver at slot 5 and __esp
            // at 6, the value lands in slot 5 and the new top is 6.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// This has the same shape as get_MainAttrLibrary_2 and differs only in the property it
        /// reads, so any change to the stack protocol must be repeated in every getter handler.
        /// </summary>
        static StackObject* get_BrilliantAttrLibrary_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.FeaItemVO instance_of_this_method = (global::AldaRix.GameLogic.FeaItemVO)typeof(global::AldaRix.GameLogic.FeaItemVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.BrilliantAttrLibrary;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Exchangeitem is passed back the same inline way; its receiver slot is freed before the
        /// result overwrites it.
        /// </summary>
        static StackObject* get_Exchangeitem_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.FeaItemVO instance_of_this_method = (global::AldaRix.GameLogic.FeaItemVO)typeof(global::AldaRix.GameLogic.FeaItemVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Exchangeitem;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Exchangenum follows the identical receiver-then-Integer path, so interpreted code sees
        /// an int-typed stack value.
        /// </summary>
        static StackObject* get_Exchangenum_5(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.FeaItemVO instance_of_this_method = (global::AldaRix.GameLogic.FeaItemVO)typeof(global::AldaRix.GameLogic.FeaItemVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Exchangenum;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// IsShow is returned through the Integer slot like the other getters, so its value is
        /// stored straight into the int Value field.
        /// </summary>
        static StackObject* get_IsShow_6(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.FeaItemVO instance_of_this_method = (global::AldaRix.GameLogic.FeaItemVO)typeof(global::AldaRix.GameLogic.FeaItemVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsShow;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unlike the property handlers, this redirects an ordinary instance method, GetID, but its
        /// result takes the same inline Integer path.
        /// </summary>
        static StackObject* GetID_7(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.FeaItemVO instance_of_this_method = (global::AldaRix.GameLogic.FeaItemVO)typeof(global::AldaRix.GameLogic.FeaItemVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetID();

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Only the property read differs from the handlers above; the consumed receiver slot
        /// becomes the single result slot.
        /// </summary>
        static StackObject* get_MaxLevel_8(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.FeaItemVO instance_of_this_method = (global::AldaRix.GameLogic.FeaItemVO)typeof(global::AldaRix.GameLogic.FeaItemVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.MaxLevel;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Featype is read from the freed receiver's instance and written inline into __ret.
        /// </summary>
        static StackObject* get_Featype_9(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.FeaItemVO instance_of_this_method = (global::AldaRix.GameLogic.FeaItemVO)typeof(global::AldaRix.GameLogic.FeaItemVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Featype;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// SuitId follows the same one-slot-in, one-slot-out pattern, leaving __esp unchanged
        /// overall.
        /// </summary>
        static StackObject* get_SuitId_10(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.FeaItemVO instance_of_this_method = (global::AldaRix.GameLogic.FeaItemVO)typeof(global::AldaRix.GameLogic.FeaItemVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.SuitId;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// TypeRank uses the shared getter protocol; returning __ret + 1 is what tells the
        /// interpreter where the new top of the stack is.
        /// </summary>
        static StackObject* get_TypeRank_11(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.FeaItemVO instance_of_this_method = (global::AldaRix.GameLogic.FeaItemVO)typeof(global::AldaRix.GameLogic.FeaItemVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.TypeRank;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Rank is the last redirected getter and matches the others; a null receiver throws when
        /// the property is read.
        /// </summary>
        static StackObject* get_Rank_12(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.FeaItemVO instance_of_this_method = (global::AldaRix.GameLogic.FeaItemVO)typeof(global::AldaRix.GameLogic.FeaItemVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Rank;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }


        /// <summary>
        /// The boxed getter receives the target instance as object and returns the field value as
        /// object.
        /// </summary>
        static object get___p_0(ref object o)
        {
            // The cast throws if o is not a FeaItemVO.
            return ((global::AldaRix.GameLogic.FeaItemVO)o).__p;
        }
        /// <summary>
        /// Used when interpreted code loads __p directly: the Table reference is pushed into the
        /// __ret slot through __mStack, and the returned pointer is the slot just above it.
        /// </summary>
        static StackObject* CopyToStack___p_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.FeaItemVO)o).__p;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast to FlatBuffers.Table throws for a value of any other type, while a null v is
        /// stored as null.
        /// </summary>
        static void set___p_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.FeaItemVO)o).__p = (FlatBuffers.Table)v;
        }

        /// <summary>
        /// Reads the new value from the slot at ptr_of_this_method, converts it with CheckCLRTypes,
        /// and stores it. The pointer is returned unchanged, so the caller handles any popping of
        /// that slot.
        /// </summary>
        static StackObject* AssignFromStack___p_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            FlatBuffers.Table @__p = (FlatBuffers.Table)typeof(FlatBuffers.Table).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.FeaItemVO)o).__p = @__p;
            return ptr_of_this_method;
        }


    }
}
