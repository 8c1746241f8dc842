/*
 * An empty data holder that MenuBoxModule creates and returns as it is.
 */
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.GameCore;

namespace AldaRix.GameLogic
{
    public class MenuBoxData
    {

    }
}
