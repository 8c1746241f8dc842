/*
 * Lets interpreted code call the static CreateAttributeItemUIAndSpecialColor through a stub,
 * matched by its exact ten parameter types. The stub reads all ten arguments off the interpreter
 * stack and calls the real method. Since there is no result, it returns the stack pointer with the
 * arguments removed.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using AldaRix.GameLogic;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    internal class AldaRix_GameLogic_JewelAttributesInfo_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(JewelAttributesInfo);

            // These types must match the method's parameters in order; if any one differs,
            // GetMethod returns null.
            args = new Type[]
            {
                typeof(PELLAREX.BasePanel),
                typeof(Dictionary<int, AttributeDataForUIShow>),
                typeof(Dictionary<int, AttributeDataForUIShow>),
                typeof(string),
                typeof(bool),
                typeof(string),
                typeof(Dictionary<int, AttributeDataForUIShow>),
                typeof(List<string>),
                typeof(bool),
                typeof(Dictionary<int, float>)
            };
            method = type.GetMethod("CreateAttributeItemUIAndSpecialColor", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CreateAttributeItemUIAndSpecialColor_0);
        }

        /// <summary>
        /// Shared by every reference-typed argument: it converts the slot to a CLR object, casts it
        /// to T and frees the slot.
        /// </summary>
        private static unsafe T ReadObject<T>(ILIntepreter intp, ILRuntime.Runtime.Enviorment.AppDomain domain, StackObject* ptr, IList<object> mStack)
        {
            T value = (T)typeof(T).CheckCLRTypes(StackObject.ToObject(ptr, domain, mStack));
            intp.Free(ptr);
            return value;
        }

        private static unsafe StackObject* CreateAttributeItemUIAndSpecialColor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain domain = __intp.AppDomain;
            // With ten arguments and no receiver, returning esp-10 pops them all and leaves the
            // stack as it was before the call.
            StackObject* returnPtr = ILIntepreter.Minus(__esp, 10);

            // Arguments are read last to first: the final parameter, dicBFValue, is at esp-1 and
            // the first, panel, is at esp-10.
            Dictionary<int, float> dicBFValue = ReadObject<Dictionary<int, float>>(__intp, domain, ILIntepreter.Minus(__esp, 1), __mStack);
            // A bool is held inline as an integer; only 1 reads as true, and the slot is not
            // passed to Free.
            bool showNoShowData = ILIntepreter.Minus(__esp, 2)->Value == 1;
            List<string> attGridNameList = ReadObject<List<string>>(__intp, domain, ILIntepreter.Minus(__esp, 3), __mStack);
            Dictionary<int, AttributeDataForUIShow> dicDifferenceColorData = ReadObject<Dictionary<int, AttributeDataForUIShow>>(__intp, domain, ILIntepreter.Minus(__esp, 4), __mStack);
            string spriteName = ReadObject<string>(__intp, domain, ILIntepreter.Minus(__esp, 5), __mStack);
            bool showTopBorder = ILIntepreter.Minus(__esp, 6)->Value == 1;
            string grid = ReadObject<string>(__intp, domain, ILIntepreter.Minus(__esp, 7), __mStack);
            Dictionary<int, AttributeDataForUIShow> dicData = ReadObject<Dictionary<int, AttributeDataForUIShow>>(__intp, domain, ILIntepreter.Minus(__esp, 8), __mStack);
            Dictionary<int, AttributeDataForUIShow> dicNoShowData = ReadObject<Dictionary<int, AttributeDataForUIShow>>(__intp, domain, ILIntepreter.Minus(__esp, 9), __mStack);
            PELLAREX.BasePanel panel = ReadObject<PELLAREX.BasePanel>(__intp, domain, ILIntepreter.Minus(__esp, 10), __mStack);

            // The arguments here follow the method's signature, not the reading order above.
            JewelAttributesInfo.CreateAttributeItemUIAndSpecialColor(panel, dicNoShowData, dicData, grid, showTopBorder, spriteName, dicDifferenceColorData, attGridNameList, showNoShowData, dicBFValue);
            // Nothing is written into returnPtr, because the method returns void.
            return returnPtr;
        }
    }
}
