/*
 * Binds the string property getters Name and RankShowName of ArenaLeagueVO so interpreted code can
 * read them without reflection. Both handlers take the same path. They take the instance from the
 * only stack slot used, release that slot's managed entry, read the property, and push the string
 * back into the same slot.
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
    unsafe class AldaRix_GameLogic_ArenaLeagueVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.ArenaLeagueVO);
            args = new Type[]{};
            // Properties are looked up by their accessor method names with an empty parameter
            // list, so only these two getters are redirected.
            method = type.GetMethod("get_Name", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Name_0);

            args = new Type[]{};
            method = type.GetMethod("get_RankShowName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_RankShowName_1);

        }


        /// <summary>
        /// For an instance getter the receiver is the single stack argument. __ret and
        /// ptr_of_this_method both point to it, and the result overwrites the instance slot.
        /// </summary>
        static StackObject* get_Name_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            //System.String Name { get;set; }
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ArenaLeagueVO instance_of_this_method = (AldaRix.GameLogic.ArenaLeagueVO)typeof(AldaRix.GameLogic.ArenaLeagueVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance's managed-stack entry is freed before the property is read; the local
            // keeps the object reachable.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Name;
            // The stack height does not change: the instance slot is consumed and the string takes
            // its place.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* get_RankShowName_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            //System.String RankShowName { get; }
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Same receiver handling as get_Name_0: cast through CheckCLRTypes, then free the slot
            // before the read.
            AldaRix.GameLogic.ArenaLeagueVO instance_of_this_method = (AldaRix.GameLogic.ArenaLeagueVO)typeof(AldaRix.GameLogic.ArenaLeagueVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.RankShowName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
