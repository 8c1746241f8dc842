/*
 * Lets interpreted script code read CrystalLevelVO's Showlevel property, and read and write its
 * LowLevel, Maxlevel and MapId int fields, through direct stubs instead of reflection. Register
 * must run against the AppDomain before scripts use these members. It looks each member up by
 * reflection once and hands the runtime one stub per access path. The property stub takes the
 * instance off the interpreter stack and pushes the result into the same slot. Each field gets a
 * boxed getter and setter pair, plus a stack pair that moves the int straight through a
 * StackObject's Value without boxing.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    internal class AldaRix_GameLogic_CrystalLevelVO_Binding
    {
        /// <summary>
        /// GetMethod and GetField return null when a member is missing or not public, and that null
        /// is what would be registered, so these lookups must match the members of CrystalLevelVO
        /// exactly.
        /// </summary>
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly keeps inherited members out of the lookups, so only members declared on
            // CrystalLevelVO itself can match.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.CrystalLevelVO);

            // An empty argument array selects the parameterless overload, which is the property
            // getter under its compiled name get_Showlevel.
            args = new Type[]{};
            method = type.GetMethod("get_Showlevel", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Showlevel_0);

            field = type.GetField("LowLevel", flag);
            app.RegisterCLRFieldGetter(field, get_LowLevel_0);
            app.RegisterCLRFieldSetter(field, set_LowLevel_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_LowLevel_0, AssignFromStack_LowLevel_0);
            field = type.GetField("Maxlevel", flag);
            app.RegisterCLRFieldGetter(field, get_Maxlevel_1);
            app.RegisterCLRFieldSetter(field, set_Maxlevel_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_Maxlevel_1, AssignFromStack_Maxlevel_1);
            field = type.GetField("MapId", flag);
            app.RegisterCLRFieldGetter(field, get_MapId_2);
            app.RegisterCLRFieldSetter(field, set_MapId_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_MapId_2, AssignFromStack_MapId_2);


        }


        /// <summary>
        /// The instance is the only argument, at esp-1, and __ret is that same slot, so the call
        /// takes one slot and leaves one result in its place.
        /// </summary>
        static unsafe StackObject* get_Showlevel_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.CrystalLevelVO instance_of_this_method = (global::AldaRix.GameLogic.CrystalLevelVO)typeof(global::AldaRix.GameLogic.CrystalLevelVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance slot is freed before the push because the result is written over it.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Showlevel;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Boxed path, used when the runtime reads the field through an object reference; the int
        /// is boxed on return.
        /// </summary>
        static object get_LowLevel_0(ref object o)
        {
            return ((global::AldaRix.GameLogic.CrystalLevelVO)o).LowLevel;
        }

        /// <summary>
        /// Writes the int straight into the slot tagged Integer and returns __ret + 1, so exactly
        /// one value ends up pushed.
        /// </summary>
        static unsafe StackObject* CopyToStack_LowLevel_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.CrystalLevelVO)o).LowLevel;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The cast only unboxes an int; a boxed value of any other type throws
        /// InvalidCastException.
        /// </summary>
        static void set_LowLevel_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.CrystalLevelVO)o).LowLevel = (int)v;
        }

        /// <summary>
        /// Takes the raw Value of an Integer slot and returns the pointer unchanged, so this stub
        /// pushes nothing.
        /// </summary>
        static unsafe StackObject* AssignFromStack_LowLevel_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @LowLevel = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.CrystalLevelVO)o).LowLevel = LowLevel;

            return ptr_of_this_method;
        }

        /// <summary>
        /// Maxlevel uses the same four stubs as LowLevel, with the same int handling.
        /// </summary>
        static object get_Maxlevel_1(ref object o)
        {
            return ((global::AldaRix.GameLogic.CrystalLevelVO)o).Maxlevel;
        }

        static unsafe StackObject* CopyToStack_Maxlevel_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.CrystalLevelVO)o).Maxlevel;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Maxlevel_1(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.CrystalLevelVO)o).Maxlevel = (int)v;
        }

        static unsafe StackObject* AssignFromStack_Maxlevel_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @Maxlevel = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.CrystalLevelVO)o).Maxlevel = Maxlevel;

            return ptr_of_this_method;
        }

        /// <summary>
        /// MapId repeats the LowLevel pattern: a boxed getter and setter, plus stack copy and
        /// assign through the slot's Value.
        /// </summary>
        static object get_MapId_2(ref object o)
        {
            return ((global::AldaRix.GameLogic.CrystalLevelVO)o).MapId;
        }

        static unsafe StackObject* CopyToStack_MapId_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.CrystalLevelVO)o).MapId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_MapId_2(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.CrystalLevelVO)o).MapId = (int)v;
        }

        static unsafe StackObject* AssignFromStack_MapId_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @MapId = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.CrystalLevelVO)o).MapId = MapId;

            return ptr_of_this_method;
        }



    }
}
