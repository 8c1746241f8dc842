/*
 * Lets interpreted scripts read and write five public fields of ExclusiveEquipVO: a list of
 * ExclusiveEquipAtt and four strings. Register looks each field up by name and gives the runtime
 * two pairs of accessors per field. One pair is an object-based getter and setter. The other pair
 * copies the value onto, or takes it off, the interpreter's evaluation stack. Every accessor casts
 * its target object to ExclusiveEquipVO, so a target of any other type throws
 * InvalidCastException. The bindings exist only after Register has run against the AppDomain.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds no state. Every member is static, and only Register is reachable from outside; it
    /// hands the other, private methods to the runtime as delegates.
    /// </summary>
    unsafe class AldaRix_GameLogic_ExclusiveEquipVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly together with Public limits each lookup to public fields declared on
            // ExclusiveEquipVO itself, so a field inherited from a base class would not be found
            // under these names.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.ExclusiveEquipVO);

            // Each field gets three registrations in a fixed order: getter, then setter, then the
            // copy/assign stack pair. The numeric suffix on the accessor names only keeps the five
            // sets apart.
            field = type.GetField("exclusiveEquipAtts", flag);
            app.RegisterCLRFieldGetter(field, get_exclusiveEquipAtts_0);
            app.RegisterCLRFieldSetter(field, set_exclusiveEquipAtts_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_exclusiveEquipAtts_0, AssignFromStack_exclusiveEquipAtts_0);
            field = type.GetField("ExclusiveName", flag);
            app.RegisterCLRFieldGetter(field, get_ExclusiveName_1);
            app.RegisterCLRFieldSetter(field, set_ExclusiveName_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_ExclusiveName_1, AssignFromStack_ExclusiveName_1);
            field = type.GetField("ExclusiveTipsTitleImage", flag);
            app.RegisterCLRFieldGetter(field, get_ExclusiveTipsTitleImage_2);
            app.RegisterCLRFieldSetter(field, set_ExclusiveTipsTitleImage_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_ExclusiveTipsTitleImage_2, AssignFromStack_ExclusiveTipsTitleImage_2);
            field = type.GetField("ExclusiveTipsNameColor", flag);
            app.RegisterCLRFieldGetter(field, get_ExclusiveTipsNameColor_3);
            app.RegisterCLRFieldSetter(field, set_ExclusiveTipsNameColor_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_ExclusiveTipsNameColor_3, AssignFromStack_ExclusiveTipsNameColor_3);
            field = type.GetField("ExclusiveTipsNumColor", flag);
            app.RegisterCLRFieldGetter(field, get_ExclusiveTipsNumColor_4);
            app.RegisterCLRFieldSetter(field, set_ExclusiveTipsNumColor_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_ExclusiveTipsNumColor_4, AssignFromStack_ExclusiveTipsNumColor_4);


        }



        static object get_exclusiveEquipAtts_0(ref object o)
        {
            return ((AldaRix.GameLogic.ExclusiveEquipVO)o).exclusiveEquipAtts;
        }

        /// <summary>
        /// Reads the field and pushes it as an object reference at __ret. The returned pointer is
        /// the slot just after the pushed value, and the interpreter continues from there.
        /// </summary>
        static StackObject* CopyToStack_exclusiveEquipAtts_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ExclusiveEquipVO)o).exclusiveEquipAtts;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast accepts null or a List&lt;ExclusiveEquipAtt&gt;. Any other value, including a
        /// list of another element type, throws InvalidCastException.
        /// </summary>
        static void set_exclusiveEquipAtts_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.ExclusiveEquipVO)o).exclusiveEquipAtts = (System.Collections.Generic.List<AldaRix.GameLogic.ExclusiveEquipAtt>)v;
        }

        static StackObject* AssignFromStack_exclusiveEquipAtts_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // The stack slot is first turned back into an object using the interpreter's
            // managed-object list. CheckCLRTypes then adapts that object to the declared list type
            // before the cast.
            System.Collections.Generic.List<AldaRix.GameLogic.ExclusiveEquipAtt> @exclusiveEquipAtts = (System.Collections.Generic.List<AldaRix.GameLogic.ExclusiveEquipAtt>)typeof(System.Collections.Generic.List<AldaRix.GameLogic.ExclusiveEquipAtt>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.ExclusiveEquipVO)o).exclusiveEquipAtts = @exclusiveEquipAtts;

            // Returns the slot pointer unchanged, because this method only consumes a value and
            // pushes nothing.
            return ptr_of_this_method;
        }

        static object get_ExclusiveName_1(ref object o)
        {
            return ((AldaRix.GameLogic.ExclusiveEquipVO)o).ExclusiveName;
        }

        /// <summary>
        /// Strings are reference values, so they go through PushObject the same way the list does.
        /// </summary>
        static StackObject* CopyToStack_ExclusiveName_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ExclusiveEquipVO)o).ExclusiveName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null value is stored as null. A value that is not a string throws
        /// InvalidCastException; it is not converted with ToString.
        /// </summary>
        static void set_ExclusiveName_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.ExclusiveEquipVO)o).ExclusiveName = (System.String)v;
        }

        static StackObject* AssignFromStack_ExclusiveName_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // Follows the same path as the list field: convert the stack slot to an object, adapt
            // it to System.String with CheckCLRTypes, then cast.
            System.String @exclusiveName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.ExclusiveEquipVO)o).ExclusiveName = exclusiveName;

            return ptr_of_this_method;
        }

        /// <summary>
        /// The remaining three string fields repeat the ExclusiveName pattern exactly and differ
        /// only in which field each accessor touches.
        /// </summary>
        static object get_ExclusiveTipsTitleImage_2(ref object o)
        {
            return ((AldaRix.GameLogic.ExclusiveEquipVO)o).ExclusiveTipsTitleImage;
        }

        static StackObject* CopyToStack_ExclusiveTipsTitleImage_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ExclusiveEquipVO)o).ExclusiveTipsTitleImage;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_ExclusiveTipsTitleImage_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.ExclusiveEquipVO)o).ExclusiveTipsTitleImage = (System.String)v;
        }

        static StackObject* AssignFromStack_ExclusiveTipsTitleImage_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.String @exclusiveTipsTitleImage = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.ExclusiveEquipVO)o).ExclusiveTipsTitleImage = exclusiveTipsTitleImage;

            return ptr_of_this_method;
        }

        static object get_ExclusiveTipsNameColor_3(ref object o)
        {
            return ((AldaRix.GameLogic.ExclusiveEquipVO)o).ExclusiveTipsNameColor;
        }

        static StackObject* CopyToStack_ExclusiveTipsNameColor_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ExclusiveEquipVO)o).ExclusiveTipsNameColor;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_ExclusiveTipsNameColor_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.ExclusiveEquipVO)o).ExclusiveTipsNameColor = (System.String)v;
        }

        static StackObject* AssignFromStack_ExclusiveTipsNameColor_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.String @exclusiveTipsNameColor = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.ExclusiveEquipVO)o).ExclusiveTipsNameColor = exclusiveTipsNameColor;

            return ptr_of_this_method;
        }

        static object get_ExclusiveTipsNumColor_4(ref object o)
        {
            return ((AldaRix.GameLogic.ExclusiveEquipVO)o).ExclusiveTipsNumColor;
        }

        /// <summary>
        /// Like the other CopyToStack methods, this reads the field at the moment of the call. A
        /// script therefore sees the current value, not one captured when Register ran.
        /// </summary>
        static StackObject* CopyToStack_ExclusiveTipsNumColor_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ExclusiveEquipVO)o).ExclusiveTipsNumColor;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_ExclusiveTipsNumColor_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.ExclusiveEquipVO)o).ExclusiveTipsNumColor = (System.String)v;
        }

        /// <summary>
        /// __intp supplies the AppDomain that StackObject.ToObject needs in order to resolve the
        /// slot into an object.
        /// </summary>
        static StackObject* AssignFromStack_ExclusiveTipsNumColor_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.String @exclusiveTipsNumColor = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.ExclusiveEquipVO)o).ExclusiveTipsNumColor = exclusiveTipsNumColor;

            return ptr_of_this_method;
        }



    }
}
