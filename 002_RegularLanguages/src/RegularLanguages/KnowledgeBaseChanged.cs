namespace RegularLanguages
{
    /// <summary>
    /// Passed to KnowledgeBaseChangedEventHandler to say what kind of change happened.
    /// </summary>
    public enum KnowledgeBaseChangeType
    {
        KnowledgeAdded,
        KnowledgeModified,
        KnowledgeBaseCleared,
        KnowledgeBaseSorted
    }

    /// <summary>
    /// Defines a delegate used to throw an event when a modification to the knowledge base has been carried out.
    /// </summary>
    public delegate void KnowledgeBaseChangedEventHandler(KnowledgeBaseChangeType knowledgeBaseChangeType);
}
