// Stands in for the engine's managed API: the material keywords one material kind supports.
namespace ZalbeRia
{
    public class MaterialKeywordConfig
    {
        public readonly string[] keywords;
        /// <summary>
        /// The EMaterialKeyword value of keywords[0].
        /// </summary>
        public readonly int keywordOffset;

        public MaterialKeywordConfig(string[] keywords, int keywordOffset)
        {
            this.keywords = keywords;
            this.keywordOffset = keywordOffset;
        }
    }
}
