namespace Module_Knowledge
{
    /// <summary>
    /// Kind of entry in the knowledge handbook.
    /// </summary>
    public enum KnowledgeType
    {
        Monster,
        Character,
        Discovery,
        Book,
        Produce,
    }
}
