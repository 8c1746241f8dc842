namespace AldaRix.GameLogic
{
    /// <summary>
    /// Task target types of special tasks: PaiZhao is the photo task (TaskTypes.TakePhoto, the
    /// type PaiZhaoTaskSprite is built for).
    /// </summary>
    public enum TaskParam1
    {
        PaiZhao = TaskTypes.TakePhoto
    }
}
