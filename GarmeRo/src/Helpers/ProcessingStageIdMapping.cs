namespace GarmeRo.Helpers
{
    /// <summary>
    /// Processing stage ids (ProcessingStageDTO.processingStageId) of the stages the app starts.
    /// </summary>
    public static class ProcessingStageIdMapping
    {
        public const int DRYING = 3;
        public const int HULLING = 4;
        public const int SORTING = 5;
        public const int BLENDING = 6;
        public const int PFW = 10;
    }
}
