/*
 * Exposes the four fields of the host type Server.Data.ForwardPointBossInfo to interpreted script
 * code. Register looks up BossId, BossRemainingLife, LegionIDA and LegionIDB by name. For each one
 * it registers an object-based getter and setter plus a stack-based CopyToStack/AssignFromStack
 * pair. The two Int32 legion IDs move through the raw Value of a slot tagged as Integer. The Int64
 * BossId and the Single BossRemainingLife are pushed with PushObject and read back through
 * StackObject.ToObject and CheckCLRTypes. No constructor is registered, so this class handles only
 * field access on existing instances.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_ForwardPointBossInfo_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly means only fields declared on ForwardPointBossInfo itself are found.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.ForwardPointBossInfo);
            field = type.GetField("BossId", flag);
            app.RegisterCLRFieldGetter(field, get_BossId_0);
            app.RegisterCLRFieldSetter(field, set_BossId_0);
            // Each field gets both access paths; the stack pair for BossId and BossRemainingLife
            // is defined at the end of the class.
            app.RegisterCLRFieldBinding(field, CopyToStack_BossId_0, AssignFromStack_BossId_0);
            field = type.GetField("BossRemainingLife", flag);
            app.RegisterCLRFieldGetter(field, get_BossRemainingLife_1);
            app.RegisterCLRFieldSetter(field, set_BossRemainingLife_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_BossRemainingLife_1, AssignFromStack_BossRemainingLife_1);
            field = type.GetField("LegionIDA", flag);
            app.RegisterCLRFieldGetter(field, get_LegionIDA_2);
            app.RegisterCLRFieldSetter(field, set_LegionIDA_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_LegionIDA_2, AssignFromStack_LegionIDA_2);
            field = type.GetField("LegionIDB", flag);
            app.RegisterCLRFieldGetter(field, get_LegionIDB_3);
            app.RegisterCLRFieldSetter(field, set_LegionIDB_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_LegionIDB_3, AssignFromStack_LegionIDB_3);


        }



        /// <summary>
        /// Boxes the Int64 field; o must be a ForwardPointBossInfo or the cast throws.
        /// </summary>
        static object get_BossId_0(ref object o)
        {
            return ((Server.Data.ForwardPointBossInfo)o).BossId;
        }

        /// <summary>
        /// Unboxing with (System.Int64) needs a boxed long exactly, so a boxed int such as 5 rather
        /// than 5L throws InvalidCastException.
        /// </summary>
        static void set_BossId_0(ref object o, object v)
        {
            ((Server.Data.ForwardPointBossInfo)o).BossId = (System.Int64)v;
        }

        static object get_BossRemainingLife_1(ref object o)
        {
            return ((Server.Data.ForwardPointBossInfo)o).BossRemainingLife;
        }

        /// <summary>
        /// Likewise requires a boxed float, so a boxed double such as 0.5 instead of 0.5f throws.
        /// </summary>
        static void set_BossRemainingLife_1(ref object o, object v)
        {
            ((Server.Data.ForwardPointBossInfo)o).BossRemainingLife = (System.Single)v;
        }

        static object get_LegionIDA_2(ref object o)
        {
            return ((Server.Data.ForwardPointBossInfo)o).LegionIDA;
        }

        /// <summary>
        /// The Int32 is written straight into the slot's Value with an Integer tag, so no managed
        /// object is involved; a LegionIDA of 42 leaves Value 42.
        /// </summary>
        static StackObject* CopyToStack_LegionIDA_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.ForwardPointBossInfo)o).LegionIDA;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // One slot was filled, so the next free slot is __ret + 1.
            return __ret + 1;
        }

        static void set_LegionIDA_2(ref object o, object v)
        {
            ((Server.Data.ForwardPointBossInfo)o).LegionIDA = (System.Int32)v;
        }

        static StackObject* AssignFromStack_LegionIDA_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Takes the slot's Value directly as the Int32, the reverse of the Integer encoding in
            // CopyToStack_LegionIDA_2.
            System.Int32 @LegionIDA = ptr_of_this_method->Value;

            ((Server.Data.ForwardPointBossInfo)o).LegionIDA = @LegionIDA;
            // Nothing is pushed, so the slot pointer is returned unchanged.
            return ptr_of_this_method;
        }

        static object get_LegionIDB_3(ref object o)
        {
            return ((Server.Data.ForwardPointBossInfo)o).LegionIDB;
        }

        /// <summary>
        /// Uses the same Integer-slot encoding as LegionIDA.
        /// </summary>
        static StackObject* CopyToStack_LegionIDB_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.ForwardPointBossInfo)o).LegionIDB;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_LegionIDB_3(ref object o, object v)
        {
            ((Server.Data.ForwardPointBossInfo)o).LegionIDB = (System.Int32)v;
        }

        /// <summary>
        /// Mirrors AssignFromStack_LegionIDA_2 for the second legion ID.
        /// </summary>
        static StackObject* AssignFromStack_LegionIDB_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @LegionIDB = ptr_of_this_method->Value;

            ((Server.Data.ForwardPointBossInfo)o).LegionIDB = @LegionIDB;
            return ptr_of_this_method;
        }



        /// <summary>
        /// Unlike the legion IDs, the long is handed to PushObject rather than written into Value
        /// here.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_BossId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ForwardPointBossInfo)o).BossId;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Reads the slot as an object through StackObject.ToObject; CheckCLRTypes then converts it
        /// to long before the cast unboxes it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_BossId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @BossId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.ForwardPointBossInfo)o).BossId = @BossId;
            return ptr_of_this_method;
        }

        /// <summary>
        /// BossRemainingLife follows the BossId pattern and pushes the float through PushObject.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_BossRemainingLife_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ForwardPointBossInfo)o).BossRemainingLife;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_BossRemainingLife_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The float cast after CheckCLRTypes expects a boxed Single, and the converted value
            // is stored directly in the field.
            float @BossRemainingLife = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.ForwardPointBossInfo)o).BossRemainingLife = @BossRemainingLife;
            return ptr_of_this_method;
        }
    }
}
