/*
 * Uses the same deferred-action polling as SimpleYieldCommand, but keeps its own static list.
 * Commands created here are polled only by this class's InternalUpdate and emptied only by its
 * Clear, and the other class's methods never touch them. Each command waits on its condition
 * delegate and is removed when that returns true. It then runs its action, logs any exception, and
 * clears both delegates. WaitForNextFrame fires on the first poll, WaitForFrames(n) on poll n + 1,
 * and WaitForMilliSeconds once the delay has passed.
 */
using System;
using System.Collections.Generic;

namespace AldaRix.GameFramework
{
    public class SimpleYieldCommand_HaiWai
    {

    private static List<SimpleYieldCommand_HaiWai> InternalCommandList;

    public Func<bool> mYieldInstruction;

    public Action mYieldCommand;

    public static void Clear()
    {
        if (InternalCommandList == null) return;
        foreach (var item in InternalCommandList)
        {
            if (item == null)
                continue;
            item.Dispose();
        }
        InternalCommandList.Clear();
    }

        /// <summary>
        /// 轮询检测是否需要执行
        /// </summary>
        public static void InternalUpdate()
        {
            if (InternalCommandList == null) return;
            // Iterating from the end keeps RemoveAt from skipping entries. Commands added by an
            // action are not polled until the next call.
            for (int i = InternalCommandList.Count - 1; i >= 0; i--)
            {
                var cmd = InternalCommandList[i];
                bool isFinish = cmd.mYieldInstruction.Invoke();
                if (isFinish)
                {
                    // Removing the command before invoking its action ensures it runs at most
                    // once.
                    InternalCommandList.RemoveAt(i);
                    try
                    {
                        cmd.mYieldCommand?.Invoke();
                    }
                    catch (System.Exception e)
                    {
                        ZalbeRia.Debug.LogError("Exception on excute yield command " + e.Message);
                    }
                    finally
                    {
                        cmd.mYieldCommand = null;
                        cmd.mYieldInstruction = null;
                    }
                }
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public SimpleYieldCommand_HaiWai(Func<bool> instruction, Action command)
    {
        if (InternalCommandList == null) InternalCommandList = new List<SimpleYieldCommand_HaiWai>();
        this.mYieldCommand = command;
        this.mYieldInstruction = instruction;
        InternalCommandList.Add(this);
    }

    public void Dispose()
    {
        // Cancels by making the condition pass with no action, so the next InternalUpdate drops
        // the command without running anything.
        mYieldInstruction = PassThrough;
        mYieldCommand = null;
    }

    public static SimpleYieldCommand_HaiWai WaitForNextFrame(Action command)
    {
        return new SimpleYieldCommand_HaiWai(PassThrough, command);
    }

    public static SimpleYieldCommand_HaiWai WaitForFrames(int frameCount, Action command)
    {
        WaitForFrames waitCmd = new WaitForFrames(frameCount);
        return new SimpleYieldCommand_HaiWai(waitCmd.MoveNext, command);
    }

    public static SimpleYieldCommand_HaiWai WaitForMilliSeconds(int milliseconds, Action command)
    {
        WaitForMilliSeconds waitCmd = new WaitForMilliSeconds(milliseconds);
        return new SimpleYieldCommand_HaiWai(waitCmd.MoveNext, command);
    }

        /// <summary>
        /// 直通，没有任何效果，只是为了满足参数签名
        /// </summary>
        static bool PassThrough() { return true; }

    }
}
