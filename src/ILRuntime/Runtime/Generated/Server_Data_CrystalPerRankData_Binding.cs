/*
 * Exposes Server.Data.CrystalPerRankData to ILRuntime-interpreted code: a redirected parameterless
 * constructor and, for each of its eight fields, an object-based getter/setter pair plus a
 * stack-based copy/assign pair. Register has to run on the AppDomain before interpreted code uses
 * the type; it looks up each field by name and hands these delegates to the domain. The int fields
 * Occ, Level, Score, Sex and SchoolId are moved as raw integers in a stack slot. The strings
 * RoleName and HeadUrl go through PushObject and CheckCLRTypes, and so does RoleID, a long. Each
 * delegate's numeric suffix matches its field's position in Register.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_CrystalPerRankData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Public, declared-only lookup: if any of these fields were inherited or non-public,
            // GetField below would not find it.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            System.Type[] args;
            Type type = typeof(global::Server.Data.CrystalPerRankData);
            args = new Type[]{};
            MethodBase method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
            FieldInfo field;
            // Field names are matched as exact strings, so renaming a field on CrystalPerRankData
            // means changing the literal here too.
            field = type.GetField("RoleName", flag);
            app.RegisterCLRFieldGetter(field, get_RoleName_0);
            app.RegisterCLRFieldSetter(field, set_RoleName_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleName_0, AssignFromStack_RoleName_0);
            // RoleID's stack delegates are declared at the end of the class and treat the value as
            // a long, not as a raw int slot.
            field = type.GetField("RoleID", flag);
            app.RegisterCLRFieldGetter(field, get_RoleID_1);
            app.RegisterCLRFieldSetter(field, set_RoleID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleID_1, AssignFromStack_RoleID_1);
            // Occ, Level, Score, Sex and SchoolId are int fields whose stack delegates write the
            // slot directly instead of calling PushObject.
            field = type.GetField("Occ", flag);
            app.RegisterCLRFieldGetter(field, get_Occ_2);
            app.RegisterCLRFieldSetter(field, set_Occ_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_Occ_2, AssignFromStack_Occ_2);
            field = type.GetField("Level", flag);
            app.RegisterCLRFieldGetter(field, get_Level_3);
            app.RegisterCLRFieldSetter(field, set_Level_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_Level_3, AssignFromStack_Level_3);
            field = type.GetField("Score", flag);
            app.RegisterCLRFieldGetter(field, get_Score_4);
            app.RegisterCLRFieldSetter(field, set_Score_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_Score_4, AssignFromStack_Score_4);
            field = type.GetField("HeadUrl", flag);
            app.RegisterCLRFieldGetter(field, get_HeadUrl_5);
            app.RegisterCLRFieldSetter(field, set_HeadUrl_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_HeadUrl_5, AssignFromStack_HeadUrl_5);
            field = type.GetField("Sex", flag);
            app.RegisterCLRFieldGetter(field, get_Sex_6);
            app.RegisterCLRFieldSetter(field, set_Sex_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_Sex_6, AssignFromStack_Sex_6);
            field = type.GetField("SchoolId", flag);
            app.RegisterCLRFieldGetter(field, get_SchoolId_7);
            app.RegisterCLRFieldSetter(field, set_SchoolId_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_SchoolId_7, AssignFromStack_SchoolId_7);


        }


        /// <summary>
        /// Returns the field as an object, for when the domain needs the value outside the
        /// interpreter stack.
        /// </summary>
        static object get_RoleName_0(ref object o)
        {
            return ((global::Server.Data.CrystalPerRankData)o).RoleName;
        }

        /// <summary>
        /// A string is a reference, so it is pushed through PushObject with __mStack rather than
        /// stored in the slot's Value; the next free slot is returned.
        /// </summary>
        static StackObject* CopyToStack_RoleName_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CrystalPerRankData)o).RoleName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A direct cast: a v that is not a string throws InvalidCastException, while a null v
        /// stores null.
        /// </summary>
        static void set_RoleName_0(ref object o, object v)
        {
            ((global::Server.Data.CrystalPerRankData)o).RoleName = (System.String)v;
        }

        static StackObject* AssignFromStack_RoleName_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject reads the slot back as an object using the domain and __mStack, and
            // CheckCLRTypes coerces it to System.String before the cast.
            System.String @RoleName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::Server.Data.CrystalPerRankData)o).RoleName = RoleName;
            // Returns the same pointer it received. Every AssignFromStack here leaves stack
            // adjustment to its caller.
            return ptr_of_this_method;
        }

        static object get_RoleID_1(ref object o)
        {
            // Returns RoleID boxed as a long.
            return ((global::Server.Data.CrystalPerRankData)o).RoleID;
        }

        /// <summary>
        /// An unboxing cast: v must be a boxed long, and a boxed int holding the same number still
        /// throws InvalidCastException.
        /// </summary>
        static void set_RoleID_1(ref object o, object v)
        {
            ((global::Server.Data.CrystalPerRankData)o).RoleID = (System.Int64)v;
        }

        static object get_Occ_2(ref object o)
        {
            return ((global::Server.Data.CrystalPerRankData)o).Occ;
        }

        /// <summary>
        /// Fast path for an int field. The value goes straight into the slot, with no boxing and no
        /// entry in __mStack.
        /// </summary>
        static StackObject* CopyToStack_Occ_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CrystalPerRankData)o).Occ;
            // The type tag has to be set so the interpreter reads Value as a 32-bit integer.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Exactly one slot was filled, so the pointer just past it is returned.
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed int; a boxed long or short fails the unboxing cast.
        /// </summary>
        static void set_Occ_2(ref object o, object v)
        {
            ((global::Server.Data.CrystalPerRankData)o).Occ = (System.Int32)v;
        }

        static StackObject* AssignFromStack_Occ_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads Value directly and assumes the slot already holds an integer. This path does
            // no CheckCLRTypes conversion.
            System.Int32 @Occ = ptr_of_this_method->Value;

            ((global::Server.Data.CrystalPerRankData)o).Occ = Occ;
            return ptr_of_this_method;
        }

        static object get_Level_3(ref object o)
        {
            return ((global::Server.Data.CrystalPerRankData)o).Level;
        }

        /// <summary>
        /// Same raw-slot pattern as Occ. For a Level of 42, the slot gets ObjectType Integer and
        /// Value 42, and __ret + 1 is returned.
        /// </summary>
        static StackObject* CopyToStack_Level_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CrystalPerRankData)o).Level;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Level_3(ref object o, object v)
        {
            ((global::Server.Data.CrystalPerRankData)o).Level = (System.Int32)v;
        }

        /// <summary>
        /// Level is taken from the slot's Value with no type check, so the caller must have pushed
        /// an integer.
        /// </summary>
        static StackObject* AssignFromStack_Level_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Level = ptr_of_this_method->Value;

            ((global::Server.Data.CrystalPerRankData)o).Level = Level;
            return ptr_of_this_method;
        }

        static object get_Score_4(ref object o)
        {
            return ((global::Server.Data.CrystalPerRankData)o).Score;
        }

        /// <summary>
        /// Score follows the Occ pattern. A field type wider than int would need the PushObject
        /// form that RoleID uses, because Value is written as an int here.
        /// </summary>
        static StackObject* CopyToStack_Score_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CrystalPerRankData)o).Score;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Score_4(ref object o, object v)
        {
            ((global::Server.Data.CrystalPerRankData)o).Score = (System.Int32)v;
        }

        static StackObject* AssignFromStack_Score_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads the raw integer from the slot without conversion, like the other int fields.
            System.Int32 @Score = ptr_of_this_method->Value;

            ((global::Server.Data.CrystalPerRankData)o).Score = Score;
            return ptr_of_this_method;
        }

        static object get_HeadUrl_5(ref object o)
        {
            return ((global::Server.Data.CrystalPerRankData)o).HeadUrl;
        }

        /// <summary>
        /// HeadUrl is a string, so it uses the RoleName pattern with PushObject rather than a raw
        /// slot.
        /// </summary>
        static StackObject* CopyToStack_HeadUrl_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CrystalPerRankData)o).HeadUrl;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_HeadUrl_5(ref object o, object v)
        {
            ((global::Server.Data.CrystalPerRankData)o).HeadUrl = (System.String)v;
        }

        static StackObject* AssignFromStack_HeadUrl_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Converted through ToObject and CheckCLRTypes in the same way as RoleName.
            System.String @HeadUrl = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::Server.Data.CrystalPerRankData)o).HeadUrl = HeadUrl;
            return ptr_of_this_method;
        }

        static object get_Sex_6(ref object o)
        {
            return ((global::Server.Data.CrystalPerRankData)o).Sex;
        }

        /// <summary>
        /// Sex is pushed as a raw integer slot, with the type tag set before the value.
        /// </summary>
        static StackObject* CopyToStack_Sex_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CrystalPerRankData)o).Sex;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Sex_6(ref object o, object v)
        {
            ((global::Server.Data.CrystalPerRankData)o).Sex = (System.Int32)v;
        }

        static StackObject* AssignFromStack_Sex_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Assumes an integer slot; a value of another type on the stack is not converted here.
            System.Int32 @Sex = ptr_of_this_method->Value;

            ((global::Server.Data.CrystalPerRankData)o).Sex = Sex;
            return ptr_of_this_method;
        }

        static object get_SchoolId_7(ref object o)
        {
            return ((global::Server.Data.CrystalPerRankData)o).SchoolId;
        }

        /// <summary>
        /// SchoolId is written as a raw integer slot, like the other int fields.
        /// </summary>
        static StackObject* CopyToStack_SchoolId_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CrystalPerRankData)o).SchoolId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_SchoolId_7(ref object o, object v)
        {
            ((global::Server.Data.CrystalPerRankData)o).SchoolId = (System.Int32)v;
        }

        static StackObject* AssignFromStack_SchoolId_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Takes the integer straight from the slot's Value.
            System.Int32 @SchoolId = ptr_of_this_method->Value;

            ((global::Server.Data.CrystalPerRankData)o).SchoolId = SchoolId;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Redirect target for the parameterless constructor. It builds the instance natively and
        /// pushes it as the call's result.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // There are no arguments, so the return slot is __esp itself and the object is pushed
            // there.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.CrystalPerRankData();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_RoleID_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CrystalPerRankData)o).RoleID;
            // RoleID is a long, so unlike the int fields it is handed to PushObject as an object.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_RoleID_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is coerced with CheckCLRTypes(typeof(long)) before the unboxing cast, so
            // the value has to come out as a boxed long.
            long @RoleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.CrystalPerRankData)o).RoleID = @RoleID;
            return ptr_of_this_method;
        }
    }
}
