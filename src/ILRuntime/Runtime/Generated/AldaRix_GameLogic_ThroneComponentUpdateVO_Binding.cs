/*
 * Binds static and instance members of ThroneComponentUpdateVO so interpreted code can call them
 * natively: one static lookup taking two ints, an instance method taking one int, a name method
 * and five getters. Register looks up each member by exact name and parameter types and registers
 * a redirect for it on the AppDomain. Each redirect reads its arguments from the top of the
 * interpreter's evaluation stack, calls the real member and writes the result into the lowest
 * consumed slot. Integer results are written inline as Integer slots. All other results go through
 * PushObject, which may keep a reference in the managed stack list.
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
    unsafe class AldaRix_GameLogic_ThroneComponentUpdateVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Static is included because GetCompontIDByActiviyGoods is static while the rest are
            // instance members. DeclaredOnly excludes members inherited from base types.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.ThroneComponentUpdateVO);
            // The parameter types must match the declared signature exactly, or GetMethod returns
            // a different overload or none.
            args = new Type[]{typeof(System.Int32), typeof(System.Int32)};
            method = type.GetMethod("GetCompontIDByActiviyGoods", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetCompontIDByActiviyGoods_0);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetCostGoods", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetCostGoods_1);
            // Empty argument arrays pick the parameterless getters and methods registered below.
            args = new Type[]{};
            method = type.GetMethod("get_ComponentAttribute", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_ComponentAttribute_2);
            args = new Type[]{};
            method = type.GetMethod("get_Text", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Text_3);
            args = new Type[]{};
            method = type.GetMethod("get_ComponentImage", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_ComponentImage_4);
            args = new Type[]{};
            method = type.GetMethod("get_Colour", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Colour_5);
            args = new Type[]{};
            method = type.GetMethod("GetComponentName_Language", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetComponentName_Language_6);
            args = new Type[]{};
            method = type.GetMethod("get_Ability", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Ability_7);
        }
        static StackObject* GetCompontIDByActiviyGoods_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Arguments are pushed left to right, so the last parameter sits on top. With two int
            // slots, __ret is __esp - 2, the first argument's slot, and the result overwrites it.
            // For example, with squid 7 at __esp - 2 and goodsID 3 at __esp - 1, the slot that
            // held 7 receives the returned id and the new top is __esp - 1.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Int arguments are stored inline in the slot's Value field, so they are read directly
            // and need no Free call.
            System.Int32 @goodsID = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 @squid = ptr_of_this_method->Value;

            // The stack is read top down, so the arguments are reordered here to match the
            // declared order (squid, goodsID).
            var result_of_this_method = AldaRix.GameLogic.ThroneComponentUpdateVO.GetCompontIDByActiviyGoods(@squid, @goodsID);

            // Both the slot's type tag and its value are set so the interpreter reads the slot as
            // a plain int.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static StackObject* GetCostGoods_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // For an instance call the object is pushed before its arguments. Here the instance
            // sits at __esp - 2 and time at __esp - 1, and the result replaces the instance.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @time = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.ThroneComponentUpdateVO instance_of_this_method = (AldaRix.GameLogic.ThroneComponentUpdateVO)typeof(AldaRix.GameLogic.ThroneComponentUpdateVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance slot is released only after the object has been read out, because that
            // slot becomes the return slot.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetCostGoods(@time);

            // The return value is pushed with PushObject, so its storage follows its runtime type
            // rather than the fixed Integer form used by the getters below.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* get_ComponentAttribute_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // One consumed slot: the result overwrites the instance at __esp - 1.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ThroneComponentUpdateVO instance_of_this_method = (AldaRix.GameLogic.ThroneComponentUpdateVO)typeof(AldaRix.GameLogic.ThroneComponentUpdateVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.ComponentAttribute;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* get_Text_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ThroneComponentUpdateVO instance_of_this_method = (AldaRix.GameLogic.ThroneComponentUpdateVO)typeof(AldaRix.GameLogic.ThroneComponentUpdateVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Text;

            // Text is written as an inline Integer slot rather than an object, so no entry is
            // added to __mStack.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static StackObject* get_ComponentImage_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ThroneComponentUpdateVO instance_of_this_method = (AldaRix.GameLogic.ThroneComponentUpdateVO)typeof(AldaRix.GameLogic.ThroneComponentUpdateVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.ComponentImage;

            // ComponentImage is returned in the same inline Integer form as Text.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static StackObject* get_Colour_5(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ThroneComponentUpdateVO instance_of_this_method = (AldaRix.GameLogic.ThroneComponentUpdateVO)typeof(AldaRix.GameLogic.ThroneComponentUpdateVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Colour;

            // Colour is returned in the same inline Integer form.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static StackObject* GetComponentName_Language_6(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ThroneComponentUpdateVO instance_of_this_method = (AldaRix.GameLogic.ThroneComponentUpdateVO)typeof(AldaRix.GameLogic.ThroneComponentUpdateVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // A parameterless instance call, whose result is stored by PushObject according to its
            // runtime type.
            var result_of_this_method = instance_of_this_method.GetComponentName_Language();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* get_Ability_7(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ThroneComponentUpdateVO instance_of_this_method = (AldaRix.GameLogic.ThroneComponentUpdateVO)typeof(AldaRix.GameLogic.ThroneComponentUpdateVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Ability;

            // Ability is returned in the same inline Integer form, and the new stack top is one
            // past the reused instance slot.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
    }
}
