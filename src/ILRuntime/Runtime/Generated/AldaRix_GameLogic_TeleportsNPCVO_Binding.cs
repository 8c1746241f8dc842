/*
 * Exposes TeleportsNPCVO to interpreted scripts. Its three static lookup methods are redirected,
 * so a script call runs the real method directly against the interpreter stack, and its three
 * public fields get the same boxed and stack-level accessor pairs. Each redirect wrapper reads its
 * arguments from the slots below __esp, calls the static method and pushes the result into the
 * slot where the arguments began. The int fields move through the slot's Value directly. NpcPoint,
 * a Grid.Point, instead travels as an object through PushObject and StackObject.ToObject.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_TeleportsNPCVO_Binding
    {
        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            var type = typeof(AldaRix.GameLogic.TeleportsNPCVO);
            Type[] args;
            // This parameter-type array picks the overload of GetTeleportNPCVO that takes one int;
            // the empty arrays below select the parameterless GetTeleportNPCVOList and GetNpcList.
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetTeleportNPCVO", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetTeleportNPCVO_0);
            args = new Type[]{};
            method = type.GetMethod("GetTeleportNPCVOList", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetTeleportNPCVOList_1);
            args = new Type[]{};
            method = type.GetMethod("GetNpcList", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetNpcList_2);

            // Fields are registered after the methods; each gets a boxed getter and setter plus a
            // stack copy/assign pair.
            field = type.GetField("JunTuanId", flag);
            app.RegisterCLRFieldGetter(field, get_JunTuanId_0);
            app.RegisterCLRFieldSetter(field, set_JunTuanId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_JunTuanId_0, AssignFromStack_JunTuanId_0);
            field = type.GetField("NPCID", flag);
            app.RegisterCLRFieldGetter(field, get_NPCID_1);
            app.RegisterCLRFieldSetter(field, set_NPCID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_NPCID_1, AssignFromStack_NPCID_1);
            field = type.GetField("NpcPoint", flag);
            app.RegisterCLRFieldGetter(field, get_NpcPoint_2);
            app.RegisterCLRFieldSetter(field, set_NpcPoint_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_NpcPoint_2, AssignFromStack_NpcPoint_2);


        }

        /// <summary>
        /// The single int argument sits at __esp - 1, and __ret points at that same slot, so the
        /// returned object replaces the argument: one slot is consumed and one is produced.
        /// </summary>
        static StackObject* GetTeleportNPCVO_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The argument is taken as the slot's raw int Value, with no type check.
            System.Int32 @MapID = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.TeleportsNPCVO.GetTeleportNPCVO(@MapID);

            // PushObject writes the result at __ret and returns the slot above it, which becomes
            // the caller's new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* GetTeleportNPCVOList_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // With no arguments, Minus(__esp, 0) is __esp itself, so the result goes into a fresh
            // slot and the stack grows by one.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = AldaRix.GameLogic.TeleportsNPCVO.GetTeleportNPCVOList();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same shape as GetTeleportNPCVOList_1: no arguments are read, and the result is pushed at
        /// __esp.
        /// </summary>
        static StackObject* GetNpcList_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = AldaRix.GameLogic.TeleportsNPCVO.GetNpcList();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        static object get_JunTuanId_0(ref object o)
        {
            return ((AldaRix.GameLogic.TeleportsNPCVO)o).JunTuanId;
        }

        /// <summary>
        /// Writes JunTuanId as an Integer-tagged Value and returns __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_JunTuanId_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.TeleportsNPCVO)o).JunTuanId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_JunTuanId_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.TeleportsNPCVO)o).JunTuanId = (System.Int32)v;
        }
        static StackObject* AssignFromStack_JunTuanId_0(ref object o, ILIntepreter __intp,StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // JunTuanId, like NPCID, is assigned straight from the slot's int Value.
            System.Int32 @value = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.TeleportsNPCVO)o).JunTuanId = value;
            return ptr_of_this_method;
        }

        static object get_NPCID_1(ref object o)
        {
            return ((AldaRix.GameLogic.TeleportsNPCVO)o).NPCID;
        }

        /// <summary>
        /// Same int copy as JunTuanId, applied to NPCID.
        /// </summary>
        static StackObject* CopyToStack_NPCID_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.TeleportsNPCVO)o).NPCID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_NPCID_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.TeleportsNPCVO)o).NPCID = (System.Int32)v;
        }
        static StackObject* AssignFromStack_NPCID_1(ref object o, ILIntepreter __intp,StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @value = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.TeleportsNPCVO)o).NPCID = value;
            return ptr_of_this_method;
        }

        static object get_NpcPoint_2(ref object o)
        {
            return ((AldaRix.GameLogic.TeleportsNPCVO)o).NpcPoint;
        }

        /// <summary>
        /// NpcPoint is not an integer, so it goes through PushObject and __mStack instead of being
        /// written into Value with an Integer tag.
        /// </summary>
        static StackObject* CopyToStack_NpcPoint_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.TeleportsNPCVO)o).NpcPoint;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// v must already hold a Grid.Point; the cast throws for any other runtime type.
        /// </summary>
        static void set_NpcPoint_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.TeleportsNPCVO)o).NpcPoint = (AldaRix.Grid.Point)v;
        }
        /// <summary>
        /// Converts the slot back to an object, passes it through CheckCLRTypes for Grid.Point,
        /// then casts and stores it; the pointer is returned unchanged, like the int assigners.
        /// </summary>
        static StackObject* AssignFromStack_NpcPoint_2(ref object o, ILIntepreter __intp,StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @value = (AldaRix.Grid.Point)typeof(AldaRix.Grid.Point).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.TeleportsNPCVO)o).NpcPoint = value;
            return ptr_of_this_method;
        }



    }
}
