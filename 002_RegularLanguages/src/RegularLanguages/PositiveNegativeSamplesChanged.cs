namespace RegularLanguages
{
    /// <summary>
    /// An enumeration that contains all options available to the positive and negative samples.
    /// </summary>
    public enum PositiveNegativeSamplesOptions
    {
        /// <summary>
        /// AllSamplesEnabled uses both sets; the other two enable one set.
        /// </summary>
        AllSamplesEnabled,
        PositiveSamplesEnabled,
        NegativeSamplesEnabled
    }

    /// <summary>
    /// Kinds of change passed to PositiveNegativeSamplesChangedEventHandler.
    /// </summary>
    public enum PositiveNegativeSamplesChangeType
    {
        PositiveSampleAdded,
        NegativeSampleAdded,
        PositiveNegativeSamplesCleared
    }

    /// <summary>
    /// Defines a delegate used to throw an event when a modification to the positive or negative samples has been carried out.
    /// </summary>
    public delegate void PositiveNegativeSamplesChangedEventHandler(PositiveNegativeSamplesChangeType positiveNegativeSamplesChangeType);
}
