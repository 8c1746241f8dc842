/*
 * Routes calls from interpreted code to ten static methods of EquipForgeHotfixGameInterface. Four
 * take no parameters, four take one Int32, one takes a ForgeTipsData, and one takes a GoodsData
 * and an Int32. Register resolves each method by name and exact parameter list and registers its
 * handler with the AppDomain, which must happen before interpreted code calls them. Every handler
 * sets __ret to esp minus its argument count, reads the arguments from the top down and calls the
 * method. It then returns __ret for void methods or pushes the result there. Only
 * GetSuperadditionAttribute returns a value.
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
    unsafe class AldaRix_GameLogic_EquipForgeHotfixGameInterface_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.EquipForgeHotfixGameInterface);
            // GetMethod matches only a method whose single parameter is declared exactly as
            // Server.Data.ForgeTipsData.
            args = new Type[]{typeof(Server.Data.ForgeTipsData)};
            method = type.GetMethod("OpenForgeLevelUpTips", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, OpenForgeLevelUpTips_0);

            // An empty Type array selects the parameterless overload; the next three red-dot
            // lookups use the same pattern.
            args = new Type[]{};
            method = type.GetMethod("DetectRedDot_EquipForge", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, DetectRedDot_EquipForge_1);

            args = new Type[]{};
            method = type.GetMethod("DetectRedDot_EquipSuperaddition", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, DetectRedDot_EquipSuperaddition_2);

            args = new Type[]{};
            method = type.GetMethod("DetectRedDot_EquipGemSet", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, DetectRedDot_EquipGemSet_3);

            args = new Type[]{};
            method = type.GetMethod("DetectRedDot_EquipElementGemSet", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, DetectRedDot_EquipElementGemSet_4);

            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("OpenQiangHua", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, OpenQiangHua_5);

            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("OpenZhuiJiaUiView", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, OpenZhuiJiaUiView_6);

            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("OpenGemUiView", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, OpenGemUiView_7);

            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("OpenElementGemUiView", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, OpenElementGemUiView_8);

            // This parameter order, GoodsData then Int32, fixes the stack layout read in
            // GetSuperadditionAttribute_9, where the Int32 is on top.
            args = new Type[]{typeof(Server.Data.GoodsData), typeof(System.Int32)};
            method = type.GetMethod("GetSuperadditionAttribute", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetSuperadditionAttribute_9);

        }


        static StackObject* OpenForgeLevelUpTips_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // For a void method with one argument, __ret is the argument slot itself, so returning
            // it pops the argument and pushes nothing.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The ForgeTipsData reference lives in the managed object list, so it is converted
            // with CheckCLRTypes and its slot freed before the call.
            Server.Data.ForgeTipsData forgeTipsData = (Server.Data.ForgeTipsData)typeof(Server.Data.ForgeTipsData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            AldaRix.GameLogic.EquipForgeHotfixGameInterface.OpenForgeLevelUpTips(forgeTipsData);
            return __ret;
        }

        static StackObject* DetectRedDot_EquipForge_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // With no arguments, Minus(__esp, 0) is esp itself, so returning it leaves the stack
            // height unchanged.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            AldaRix.GameLogic.EquipForgeHotfixGameInterface.DetectRedDot_EquipForge();
            return __ret;
        }

        static StackObject* DetectRedDot_EquipSuperaddition_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            AldaRix.GameLogic.EquipForgeHotfixGameInterface.DetectRedDot_EquipSuperaddition();
            return __ret;
        }

        static StackObject* DetectRedDot_EquipGemSet_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            AldaRix.GameLogic.EquipForgeHotfixGameInterface.DetectRedDot_EquipGemSet();
            return __ret;
        }

        static StackObject* DetectRedDot_EquipElementGemSet_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            AldaRix.GameLogic.EquipForgeHotfixGameInterface.DetectRedDot_EquipElementGemSet();
            return __ret;
        }

        static StackObject* OpenQiangHua_5(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The id is read inline from Value, and the slot is not freed because it holds no
            // entry in the managed object list.
            System.Int32 equipId = ptr_of_this_method->Value;


            AldaRix.GameLogic.EquipForgeHotfixGameInterface.OpenQiangHua(equipId);
            return __ret;
        }

        static StackObject* OpenZhuiJiaUiView_6(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // This uses the same layout as OpenQiangHua_5: the id comes from esp-1, and returning
            // esp-1 drops it.
            System.Int32 equipId = ptr_of_this_method->Value;


            AldaRix.GameLogic.EquipForgeHotfixGameInterface.OpenZhuiJiaUiView(equipId);
            return __ret;
        }

        static StackObject* OpenGemUiView_7(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The id is read and dropped the same way as in the other single-Int32 view handlers.
            System.Int32 equipId = ptr_of_this_method->Value;


            AldaRix.GameLogic.EquipForgeHotfixGameInterface.OpenGemUiView(equipId);
            return __ret;
        }

        static StackObject* OpenElementGemUiView_8(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The id is read from Value at esp-1, and returning __ret removes it from the stack.
            System.Int32 equipId = ptr_of_this_method->Value;


            AldaRix.GameLogic.EquipForgeHotfixGameInterface.OpenElementGemUiView(equipId);
            return __ret;
        }

        static StackObject* GetSuperadditionAttribute_9(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two arguments are consumed, so the result lands at esp-2. For
            // GetSuperadditionAttribute(equip, 4), the int 4 is read from esp-1 and equip from
            // esp-2, and the returned value overwrites the equip slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 type = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            Server.Data.GoodsData equip = (Server.Data.GoodsData)typeof(Server.Data.GoodsData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Only the GoodsData slot is freed; the int at esp-1 has no managed reference to
            // release.
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = AldaRix.GameLogic.EquipForgeHotfixGameInterface.GetSuperadditionAttribute(equip, type);
            // PushObject writes the result at __ret and returns __ret + 1, leaving one value where
            // two arguments were.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

    }
}
