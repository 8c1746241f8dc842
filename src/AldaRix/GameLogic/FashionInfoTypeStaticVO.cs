namespace AldaRix.GameLogic
{
    /// <summary>
    /// Preview types of a "type,id,..." content link; the DialogPreview view takes the type.
    /// </summary>
    public class FashionInfoTypeStaticVO
    {
        public const int Fashion = 1;
    }
}
