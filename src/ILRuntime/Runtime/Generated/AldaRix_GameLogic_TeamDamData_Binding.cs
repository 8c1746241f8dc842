/*
 * Lets interpreted scripts read and write the five public fields of TeamDamData directly on the
 * host object instead of going through reflection. Register is the only entry point: for each
 * field it looks up the FieldInfo once and hands the AppDomain two pairs of delegates. One pair
 * moves boxed objects (get_/set_). The other moves values between the object and the interpreter's
 * evaluation stack (CopyToStack_/AssignFromStack_). The numeric suffix on each delegate matches
 * the order in which Register binds the fields, so a new field needs all four methods plus a
 * Register block.
 */
using System;
using System.Collections.Generic;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameLogic_TeamDamData_Binding
    {
        /// <summary>
        /// Must run against the AppDomain before scripts touch these fields, so that field access
        /// resolves to the delegates below.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly means GetField finds only fields declared on TeamDamData itself, so a
            // field moved to a base class would no longer be found here.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            // The field variable is reused for each of the five blocks below, so each block must
            // register before the next lookup overwrites it.
            Type type = typeof(AldaRix.GameLogic.TeamDamData);
            field = type.GetField("AllroleID", flag);
            app.RegisterCLRFieldGetter(field, get_AllroleID_0);
            app.RegisterCLRFieldSetter(field, set_AllroleID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_AllroleID_0, AssignFromStack_AllroleID_0);

            field = type.GetField("DuiZhangId", flag);
            app.RegisterCLRFieldGetter(field, get_DuiZhangId_1);
            app.RegisterCLRFieldSetter(field, set_DuiZhangId_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_DuiZhangId_1, AssignFromStack_DuiZhangId_1);

            field = type.GetField("leaderRoleName", flag);
            app.RegisterCLRFieldGetter(field, get_leaderRoleName_2);
            app.RegisterCLRFieldSetter(field, set_leaderRoleName_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_leaderRoleName_2, AssignFromStack_leaderRoleName_2);

            field = type.GetField("damage", flag);
            app.RegisterCLRFieldGetter(field, get_damage_3);
            app.RegisterCLRFieldSetter(field, set_damage_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_damage_3, AssignFromStack_damage_3);

            field = type.GetField("roleAssistedCount", flag);
            app.RegisterCLRFieldGetter(field, get_roleAssistedCount_4);
            app.RegisterCLRFieldSetter(field, set_roleAssistedCount_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_roleAssistedCount_4, AssignFromStack_roleAssistedCount_4);


        }



        /// <summary>
        /// Returns the list reference itself, so a script that mutates the returned list changes
        /// the host object's list.
        /// </summary>
        static object get_AllroleID_0(ref object o)
        {
            return ((AldaRix.GameLogic.TeamDamData)o).AllroleID;
        }

        /// <summary>
        /// The list is a reference type, so it goes through PushObject, which returns the stack
        /// pointer to continue from.
        /// </summary>
        static StackObject* CopyToStack_AllroleID_0(ref object o, ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.TeamDamData)o).AllroleID;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The incoming object must already be a List&lt;long&gt; or null; any other type throws
        /// InvalidCastException at the cast.
        /// </summary>
        static void set_AllroleID_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.TeamDamData)o).AllroleID = (System.Collections.Generic.List<System.Int64>)v;
        }

        /// <summary>
        /// Reads the value at ptr_of_this_method and stores it into the field. It returns the same
        /// pointer, so popping the slot is left to the caller.
        /// </summary>
        static StackObject* AssignFromStack_AllroleID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The raw stack value is passed through CheckCLRTypes for List<long> before the cast,
            // so the interpreter's representation is adapted to the host type first.
            System.Collections.Generic.List<System.Int64> @AllroleID = (System.Collections.Generic.List<System.Int64>)typeof(System.Collections.Generic.List<System.Int64>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.TeamDamData)o).AllroleID = @AllroleID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The long value is boxed on return, so callers receive an object holding an Int64.
        /// </summary>
        static object get_DuiZhangId_1(ref object o)
        {
            return ((AldaRix.GameLogic.TeamDamData)o).DuiZhangId;
        }

        /// <summary>
        /// Unboxing requires exactly a boxed long: a boxed int such as (object)5 throws here rather
        /// than widening.
        /// </summary>
        static void set_DuiZhangId_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.TeamDamData)o).DuiZhangId = (System.Int64)v;
        }

        static object get_leaderRoleName_2(ref object o)
        {
            return ((AldaRix.GameLogic.TeamDamData)o).leaderRoleName;
        }

        /// <summary>
        /// Strings are references, so this pushes through PushObject like the list field does.
        /// </summary>
        static StackObject* CopyToStack_leaderRoleName_2(ref object o, ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.TeamDamData)o).leaderRoleName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_leaderRoleName_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.TeamDamData)o).leaderRoleName = (System.String)v;
        }

        static StackObject* AssignFromStack_leaderRoleName_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes is applied for String before the cast; a null on the stack ends up
            // stored as a null name.
            System.String @leaderRoleName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.TeamDamData)o).leaderRoleName = @leaderRoleName;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes the long damage value for the generic getter path.
        /// </summary>
        static object get_damage_3(ref object o)
        {
            return ((AldaRix.GameLogic.TeamDamData)o).damage;
        }

        /// <summary>
        /// Same exact-type rule as DuiZhangId: the boxed value must be an Int64.
        /// </summary>
        static void set_damage_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.TeamDamData)o).damage = (System.Int64)v;
        }

        /// <summary>
        /// Boxes the int count; the stack path below avoids this boxing.
        /// </summary>
        static object get_roleAssistedCount_4(ref object o)
        {
            return ((AldaRix.GameLogic.TeamDamData)o).roleAssistedCount;
        }

        /// <summary>
        /// Unlike the other fields, the int is written straight into the stack slot with no
        /// managed-stack entry.
        /// </summary>
        static StackObject* CopyToStack_roleAssistedCount_4(ref object o, ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.TeamDamData)o).roleAssistedCount;
            // Tagging the slot as Integer tells the interpreter how to read Value back.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Advances past the one slot just filled, which is the position where the next push
            // goes.
            return __ret + 1;
        }

        /// <summary>
        /// Requires a boxed Int32 exactly; a boxed long throws InvalidCastException.
        /// </summary>
        static void set_roleAssistedCount_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.TeamDamData)o).roleAssistedCount = (System.Int32)v;
        }

        static StackObject* AssignFromStack_roleAssistedCount_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads the slot's Value directly as an int, so it relies on the slot already holding
            // an integer, as CopyToStack_roleAssistedCount_4 produces.
            System.Int32 @roleAssistedCount = (Int32)ptr_of_this_method->Value;

            ((AldaRix.GameLogic.TeamDamData)o).roleAssistedCount = @roleAssistedCount;
            return ptr_of_this_method;
        }




        /// <summary>
        /// The long is handed to PushObject instead of being written into the slot by hand as the
        /// int field is.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_DuiZhangId_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.TeamDamData)o).DuiZhangId;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_DuiZhangId_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The stack value is converted with CheckCLRTypes for long and then unboxed. The cast
            // needs an exact long, so the conversion must yield Int64 and not a narrower integer.
            long @DuiZhangId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.TeamDamData)o).DuiZhangId = @DuiZhangId;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Pushes the long damage value through PushObject, matching DuiZhangId.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_damage_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.TeamDamData)o).damage;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_damage_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Same conversion as DuiZhangId: CheckCLRTypes for long, then unbox. The pointer is
            // returned unmoved, like every AssignFromStack_ method.
            long @damage = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.TeamDamData)o).damage = @damage;
            return ptr_of_this_method;
        }
    }
}
