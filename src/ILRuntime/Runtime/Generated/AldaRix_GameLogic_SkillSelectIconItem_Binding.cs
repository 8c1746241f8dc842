/*
 * Lets interpreted script code use the compiled SkillSelectIconItem class through direct
 * stack-level calls rather than reflection. Register looks up Init(int, int), six public fields
 * and the three-argument constructor. It gives the AppDomain one redirect delegate for each
 * method, and four delegates for each field. Each redirect reads its arguments from the
 * interpreter's evaluation stack, starting at the top. It then releases the slots that hold
 * managed references, calls the real member, and leaves any result in the lowest slot the call
 * used. The field delegates move values either as boxed objects or directly between the field and
 * a stack slot.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// The class has only static members and keeps no state between calls, so each delegate works
    /// only from the object and stack pointers it is passed.
    /// </summary>
    unsafe class AldaRix_GameLogic_SkillSelectIconItem_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly restricts lookups to members declared on SkillSelectIconItem itself, so
            // an inherited member with the same name is not found; combining Static and Instance
            // lets one flag value serve the method, field and constructor lookups.
            BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | BindingFlags.Instance;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.SkillSelectIconItem);

            // Giving the exact parameter list selects the Init overload that takes two ints;
            // Init_0 reads both values as raw 32-bit integers.
            args = new Type[]{typeof(System.Int32), typeof(System.Int32)};
            method = type.GetMethod("Init", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Init_0);

            // Every field gets the same four delegates: a getter and setter that work on boxed
            // object values, and a stack pair that copies the value straight between the field and
            // an interpreter slot without boxing.
            field = type.GetField("TMImage_Add", flag);
            app.RegisterCLRFieldGetter(field, get_TMImage_Add_0);
            app.RegisterCLRFieldSetter(field, set_TMImage_Add_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_TMImage_Add_0, AssignFromStack_TMImage_Add_0);
            field = type.GetField("TMImage_Select", flag);
            app.RegisterCLRFieldGetter(field, get_TMImage_Select_1);
            app.RegisterCLRFieldSetter(field, set_TMImage_Select_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_TMImage_Select_1, AssignFromStack_TMImage_Select_1);
            field = type.GetField("SkillId", flag);
            app.RegisterCLRFieldGetter(field, get_SkillId_2);
            app.RegisterCLRFieldSetter(field, set_SkillId_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_SkillId_2, AssignFromStack_SkillId_2);
            field = type.GetField("IsLock", flag);
            app.RegisterCLRFieldGetter(field, get_IsLock_3);
            app.RegisterCLRFieldSetter(field, set_IsLock_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsLock_3, AssignFromStack_IsLock_3);
            field = type.GetField("MainPrefab", flag);
            app.RegisterCLRFieldGetter(field, get_MainPrefab_4);
            app.RegisterCLRFieldSetter(field, set_MainPrefab_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_MainPrefab_4, AssignFromStack_MainPrefab_4);
            field = type.GetField("AoyiId", flag);
            app.RegisterCLRFieldGetter(field, get_AoyiId_5);
            app.RegisterCLRFieldSetter(field, set_AoyiId_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_AoyiId_5, AssignFromStack_AoyiId_5);

            // The constructor is found by its exact signature (widget, int, Action<int>); Ctor_0
            // reads these three arguments in reverse order.
            args = new Type[]{typeof(PELLAREX.PrefabWidget), typeof(System.Int32), typeof(System.Action<System.Int32>)};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);


        }

        /// <summary>
        /// Redirect for the instance method Init. From bottom to top the stack holds this, stageId
        /// and inUseCount, so esp-1 is the last argument. __ret is esp-3, the slot of this; Init
        /// returns nothing, so returning __ret marks all three slots as consumed.
        /// </summary>
        static StackObject* Init_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // An int argument sits inline in Value and refers to no managed storage, so its slot
            // is not freed.
            System.Int32 @inUseCount = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 @stageId = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            AldaRix.GameLogic.SkillSelectIconItem instance_of_this_method = (AldaRix.GameLogic.SkillSelectIconItem)typeof(AldaRix.GameLogic.SkillSelectIconItem).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance is read out of its slot before the slot is released back to the
            // interpreter.
            __intp.Free(ptr_of_this_method);

            // The arguments were read from the top down, so they are passed back in declared
            // order: stageId first, then inUseCount.
            instance_of_this_method.Init(stageId, inUseCount);

            return __ret;
        }


        static object get_TMImage_Add_0(ref object o)
        {
            return ((AldaRix.GameLogic.SkillSelectIconItem)o).TMImage_Add;
        }

        /// <summary>
        /// TMImage_Add is a reference, so PushObject stores it in the managed object list and
        /// returns the slot after __ret, which becomes the new stack top.
        /// </summary>
        static StackObject* CopyToStack_TMImage_Add_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SkillSelectIconItem)o).TMImage_Add;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_TMImage_Add_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.SkillSelectIconItem)o).TMImage_Add = (PELLAREX.TMImage)v;
        }

        /// <summary>
        /// Converts the object held in the given slot to TMImage and assigns it; the pointer is
        /// returned unchanged because this method only reads the slot.
        /// </summary>
        static StackObject* AssignFromStack_TMImage_Add_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            PELLAREX.TMImage @v = (PELLAREX.TMImage)typeof(PELLAREX.TMImage).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.SkillSelectIconItem)o).TMImage_Add = @v;
            return ptr_of_this_method;
        }

        static object get_TMImage_Select_1(ref object o)
        {
            return ((AldaRix.GameLogic.SkillSelectIconItem)o).TMImage_Select;
        }

        static StackObject* CopyToStack_TMImage_Select_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SkillSelectIconItem)o).TMImage_Select;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_TMImage_Select_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.SkillSelectIconItem)o).TMImage_Select = (PELLAREX.TMImage)v;
        }

        static StackObject* AssignFromStack_TMImage_Select_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            PELLAREX.TMImage @v = (PELLAREX.TMImage)typeof(PELLAREX.TMImage).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.SkillSelectIconItem)o).TMImage_Select = @v;
            return ptr_of_this_method;
        }

        static object get_SkillId_2(ref object o)
        {
            return ((AldaRix.GameLogic.SkillSelectIconItem)o).SkillId;
        }

        /// <summary>
        /// An int field is written inline: the type tag is set to Integer and Value holds the
        /// number, and __ret + 1 marks one slot as used. For example, SkillId 42 leaves a single
        /// Integer slot whose Value is 42.
        /// </summary>
        static StackObject* CopyToStack_SkillId_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SkillSelectIconItem)o).SkillId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_SkillId_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.SkillSelectIconItem)o).SkillId = (System.Int32)v;
        }

        static StackObject* AssignFromStack_SkillId_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @v = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.SkillSelectIconItem)o).SkillId = @v;
            return ptr_of_this_method;
        }

        static object get_IsLock_3(ref object o)
        {
            return ((AldaRix.GameLogic.SkillSelectIconItem)o).IsLock;
        }

        /// <summary>
        /// A bool has no slot type of its own, so it is written as an Integer slot holding 1 for
        /// true or 0 for false.
        /// </summary>
        static StackObject* CopyToStack_IsLock_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SkillSelectIconItem)o).IsLock;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_IsLock_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.SkillSelectIconItem)o).IsLock = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_IsLock_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a Value of exactly 1 counts as true, and 0 or any other number gives false;
            // this matches the 1/0 that CopyToStack_IsLock_3 writes.
            System.Boolean @v = ptr_of_this_method->Value == 1;
            ((AldaRix.GameLogic.SkillSelectIconItem)o).IsLock = @v;
            return ptr_of_this_method;
        }

        static object get_MainPrefab_4(ref object o)
        {
            return ((AldaRix.GameLogic.SkillSelectIconItem)o).MainPrefab;
        }

        static StackObject* CopyToStack_MainPrefab_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SkillSelectIconItem)o).MainPrefab;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast needs v to be a PrefabWidget or null; any other object throws
        /// InvalidCastException.
        /// </summary>
        static void set_MainPrefab_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.SkillSelectIconItem)o).MainPrefab = (PELLAREX.PrefabWidget)v;
        }

        static StackObject* AssignFromStack_MainPrefab_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // MainPrefab is handled like the image fields: the slot is turned back into a managed
            // object and checked against PrefabWidget before it is stored.
            PELLAREX.PrefabWidget @v = (PELLAREX.PrefabWidget)typeof(PELLAREX.PrefabWidget).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.SkillSelectIconItem)o).MainPrefab = @v;
            return ptr_of_this_method;
        }

        static object get_AoyiId_5(ref object o)
        {
            return ((AldaRix.GameLogic.SkillSelectIconItem)o).AoyiId;
        }

        /// <summary>
        /// AoyiId is written inline like SkillId, taking one Integer slot.
        /// </summary>
        static StackObject* CopyToStack_AoyiId_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SkillSelectIconItem)o).AoyiId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// This is an unboxing cast, so v must be a boxed Int32 exactly; a boxed long or short
        /// throws InvalidCastException.
        /// </summary>
        static void set_AoyiId_5(ref object o, object v)
        {
            ((AldaRix.GameLogic.SkillSelectIconItem)o).AoyiId = (System.Int32)v;
        }

        static StackObject* AssignFromStack_AoyiId_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @v = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.SkillSelectIconItem)o).AoyiId = @v;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Constructor redirect: there is no this slot, so the three arguments fill esp-3 to esp-1
        /// and __ret is esp-3. The new object is pushed into that first slot, so after the call the
        /// stack holds only the instance.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Action<System.Int32> @OnTouchEnd = (System.Action<System.Int32>)typeof(System.Action<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The delegate slot is freed after it is read, while aoyiId below is inline and needs
            // no release.
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 @aoyiId = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            PELLAREX.PrefabWidget @mainPrefab_ = (PELLAREX.PrefabWidget)typeof(PELLAREX.PrefabWidget).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The arguments were read from the top down and are passed back in declared order:
            // widget, id, callback.
            var result_of_this_method = new AldaRix.GameLogic.SkillSelectIconItem(@mainPrefab_, @aoyiId, @OnTouchEnd);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
