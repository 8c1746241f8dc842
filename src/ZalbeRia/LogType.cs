/*
 * Log severities run from 0 to 4, with Error as zero and Exception last.
 */
using System;
namespace ZalbeRia
{
    public enum LogType
    {
        Error,
        Assert,
        Warning,
        Log,
        Exception
    }
}
