/*
 * Registers field accessors for S2CTargetAttrShowDataRsp, whose eight public double fields are
 * named as Min and Max pairs. Register looks each field up by name and gives the AppDomain a boxed
 * getter and setter plus a CopyToStack and AssignFromStack pair. The numeric suffixes 0 to 7
 * follow registration order. Every double crosses the interpreter stack as an object: CopyToStack
 * boxes it into PushObject, and AssignFromStack recovers it with ToObject and CheckCLRTypes before
 * unboxing. Each field is read and written on its own, so nothing here keeps a Min at or below its
 * Max.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_S2CTargetAttrShowDataRsp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Only public members declared on S2CTargetAttrShowDataRsp itself match; a field
            // inherited from a base class would make GetField return null.
            BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.S2CTargetAttrShowDataRsp);
            // Each block below follows one pattern per field: look it up, register getter and
            // setter, then register the pair that works directly on interpreter stack slots.
            field = type.GetField("phyAttackMin", flag);
            app.RegisterCLRFieldGetter(field, get_phyAttackMin_0);
            app.RegisterCLRFieldSetter(field, set_phyAttackMin_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_phyAttackMin_0, AssignFromStack_phyAttackMin_0);
            field = type.GetField("phyAttackMax", flag);
            app.RegisterCLRFieldGetter(field, get_phyAttackMax_1);
            app.RegisterCLRFieldSetter(field, set_phyAttackMax_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_phyAttackMax_1, AssignFromStack_phyAttackMax_1);
            field = type.GetField("magicAttackMin", flag);
            app.RegisterCLRFieldGetter(field, get_magicAttackMin_2);
            app.RegisterCLRFieldSetter(field, set_magicAttackMin_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_magicAttackMin_2, AssignFromStack_magicAttackMin_2);
            field = type.GetField("magicAttackMax", flag);
            app.RegisterCLRFieldGetter(field, get_magicAttackMax_3);
            app.RegisterCLRFieldSetter(field, set_magicAttackMax_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_magicAttackMax_3, AssignFromStack_magicAttackMax_3);
            field = type.GetField("phyDefendMin", flag);
            app.RegisterCLRFieldGetter(field, get_phyDefendMin_4);
            app.RegisterCLRFieldSetter(field, set_phyDefendMin_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_phyDefendMin_4, AssignFromStack_phyDefendMin_4);
            field = type.GetField("phyDefendMax", flag);
            app.RegisterCLRFieldGetter(field, get_phyDefendMax_5);
            app.RegisterCLRFieldSetter(field, set_phyDefendMax_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_phyDefendMax_5, AssignFromStack_phyDefendMax_5);
            field = type.GetField("magicDefendMin", flag);
            app.RegisterCLRFieldGetter(field, get_magicDefendMin_6);
            app.RegisterCLRFieldSetter(field, set_magicDefendMin_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_magicDefendMin_6, AssignFromStack_magicDefendMin_6);
            field = type.GetField("magicDefendMax", flag);
            app.RegisterCLRFieldGetter(field, get_magicDefendMax_7);
            app.RegisterCLRFieldSetter(field, set_magicDefendMax_7);
            // magicDefendMax is the last field registered. A new field needs its own block here
            // with the next suffix and its four methods below.
            app.RegisterCLRFieldBinding(field, CopyToStack_magicDefendMax_7, AssignFromStack_magicDefendMax_7);


        }


        /// <summary>
        /// Returns the double boxed as object, so every read through this getter allocates a box.
        /// </summary>
        static object get_phyAttackMin_0(ref object o)
        {
            return ((global::Server.Data.S2CTargetAttrShowDataRsp)o).phyAttackMin;
        }

        /// <summary>
        /// The unbox cast needs a boxed double: a boxed int 5 or float 5f throws
        /// InvalidCastException instead of converting.
        /// </summary>
        static void set_phyAttackMin_0(ref object o, object v)
        {
            ((global::Server.Data.S2CTargetAttrShowDataRsp)o).phyAttackMin = (System.Double)v;
        }

        /// <summary>
        /// o must refer to a S2CTargetAttrShowDataRsp; any other type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        static object get_phyAttackMax_1(ref object o)
        {
            return ((global::Server.Data.S2CTargetAttrShowDataRsp)o).phyAttackMax;
        }

        /// <summary>
        /// Overwrites phyAttackMax only; phyAttackMin keeps its value even if it is now larger.
        /// </summary>
        static void set_phyAttackMax_1(ref object o, object v)
        {
            ((global::Server.Data.S2CTargetAttrShowDataRsp)o).phyAttackMax = (System.Double)v;
        }

        static object get_magicAttackMin_2(ref object o)
        {
            return ((global::Server.Data.S2CTargetAttrShowDataRsp)o).magicAttackMin;
        }

        /// <summary>
        /// A boxed double such as 3.25 is unboxed and stored as 3.25; a null v throws
        /// NullReferenceException when unboxed.
        /// </summary>
        static void set_magicAttackMin_2(ref object o, object v)
        {
            ((global::Server.Data.S2CTargetAttrShowDataRsp)o).magicAttackMin = (System.Double)v;
        }

        static object get_magicAttackMax_3(ref object o)
        {
            return ((global::Server.Data.S2CTargetAttrShowDataRsp)o).magicAttackMax;
        }

        /// <summary>
        /// Writes magicAttackMax independently of magicAttackMin, with the same exact-double
        /// requirement on v.
        /// </summary>
        static void set_magicAttackMax_3(ref object o, object v)
        {
            ((global::Server.Data.S2CTargetAttrShowDataRsp)o).magicAttackMax = (System.Double)v;
        }

        static object get_phyDefendMin_4(ref object o)
        {
            return ((global::Server.Data.S2CTargetAttrShowDataRsp)o).phyDefendMin;
        }

        /// <summary>
        /// Assigning a field through a cast expression compiles only for a reference type, so the
        /// change lands on the object o refers to and is seen by every holder of that reference.
        /// </summary>
        static void set_phyDefendMin_4(ref object o, object v)
        {
            ((global::Server.Data.S2CTargetAttrShowDataRsp)o).phyDefendMin = (System.Double)v;
        }

        static object get_phyDefendMax_5(ref object o)
        {
            return ((global::Server.Data.S2CTargetAttrShowDataRsp)o).phyDefendMax;
        }

        /// <summary>
        /// For example, v boxed from 12.5 leaves phyDefendMax at 12.5; o itself is never reassigned
        /// despite being passed by ref.
        /// </summary>
        static void set_phyDefendMax_5(ref object o, object v)
        {
            ((global::Server.Data.S2CTargetAttrShowDataRsp)o).phyDefendMax = (System.Double)v;
        }

        static object get_magicDefendMin_6(ref object o)
        {
            return ((global::Server.Data.S2CTargetAttrShowDataRsp)o).magicDefendMin;
        }

        /// <summary>
        /// magicDefendMin is set alone; magicDefendMax is not read or adjusted here.
        /// </summary>
        static void set_magicDefendMin_6(ref object o, object v)
        {
            ((global::Server.Data.S2CTargetAttrShowDataRsp)o).magicDefendMin = (System.Double)v;
        }

        static object get_magicDefendMax_7(ref object o)
        {
            return ((global::Server.Data.S2CTargetAttrShowDataRsp)o).magicDefendMax;
        }

        /// <summary>
        /// The last setter follows the same unbox rule: only a boxed double is accepted for
        /// magicDefendMax.
        /// </summary>
        static void set_magicDefendMax_7(ref object o, object v)
        {
            ((global::Server.Data.S2CTargetAttrShowDataRsp)o).magicDefendMax = (System.Double)v;
        }




        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_phyAttackMin_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.S2CTargetAttrShowDataRsp)o).phyAttackMin;
            // Passing the double to PushObject boxes it; PushObject fills the slot at __ret and
            // returns the slot after it, and the field itself is not changed.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_phyAttackMin_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject rebuilds an object from the slot using __domain and __mStack, and
            // CheckCLRTypes adjusts it for double before the unbox cast; ptr_of_this_method is
            // returned unmoved, so popping is the caller's job.
            double @phyAttackMin = (double)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(double), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.S2CTargetAttrShowDataRsp)o).phyAttackMin = @phyAttackMin;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_phyAttackMax_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.S2CTargetAttrShowDataRsp)o).phyAttackMax;
            // Pushes the Max half of the pair the same boxed way as phyAttackMin.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_phyAttackMax_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The new phyAttackMax is stored without comparing it to phyAttackMin, so a Max of
            // 10.0 can sit beside a Min of 20.0.
            double @phyAttackMax = (double)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(double), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.S2CTargetAttrShowDataRsp)o).phyAttackMax = @phyAttackMax;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_magicAttackMin_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.S2CTargetAttrShowDataRsp)o).magicAttackMin;
            // Same boxed push; the caller continues from the slot PushObject returns.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_magicAttackMin_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads magicAttackMin from the slot at ptr_of_this_method by the same ToObject and
            // CheckCLRTypes route, then unboxes it.
            double @magicAttackMin = (double)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(double), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.S2CTargetAttrShowDataRsp)o).magicAttackMin = @magicAttackMin;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_magicAttackMax_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.S2CTargetAttrShowDataRsp)o).magicAttackMax;
            // Boxes magicAttackMax for PushObject; reading it does not touch magicAttackMin.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_magicAttackMax_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The unbox cast fails with InvalidCastException if CheckCLRTypes yields anything but
            // a boxed double.
            double @magicAttackMax = (double)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(double), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.S2CTargetAttrShowDataRsp)o).magicAttackMax = @magicAttackMax;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_phyDefendMin_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.S2CTargetAttrShowDataRsp)o).phyDefendMin;
            // phyDefendMin reaches the stack as a boxed double through PushObject.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_phyDefendMin_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Stores the recovered double in phyDefendMin and leaves the stack pointer where it
            // was.
            double @phyDefendMin = (double)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(double), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.S2CTargetAttrShowDataRsp)o).phyDefendMin = @phyDefendMin;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_phyDefendMax_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.S2CTargetAttrShowDataRsp)o).phyDefendMax;
            // Copies phyDefendMax out by the same boxed path as every field in this class.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_phyDefendMax_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // phyDefendMax is set from the slot independently of phyDefendMin.
            double @phyDefendMax = (double)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(double), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.S2CTargetAttrShowDataRsp)o).phyDefendMax = @phyDefendMax;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_magicDefendMin_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.S2CTargetAttrShowDataRsp)o).magicDefendMin;
            // magicDefendMin is boxed and handed to PushObject at __ret.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_magicDefendMin_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Recovers a double for magicDefendMin from the slot; no range or ordering check is
            // made.
            double @magicDefendMin = (double)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(double), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.S2CTargetAttrShowDataRsp)o).magicDefendMin = @magicDefendMin;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_magicDefendMax_7(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.S2CTargetAttrShowDataRsp)o).magicDefendMax;
            // The last field's copy follows the shared pattern: box, push at __ret, return the
            // next slot.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_magicDefendMax_7(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // magicDefendMax is written without reference to magicDefendMin, and
            // ptr_of_this_method is returned as given.
            double @magicDefendMax = (double)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(double), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.S2CTargetAttrShowDataRsp)o).magicDefendMax = @magicDefendMax;
            return ptr_of_this_method;
        }
    }
}
