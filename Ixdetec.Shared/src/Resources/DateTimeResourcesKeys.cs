namespace Ixdetec.Shared.Resources
{
    /// <summary>
    /// Class DateTimeResources.
    /// </summary>
    public struct DateTimeResourcesKeys
    {
        /// <summary>
        /// Constant NOW.
        /// </summary>
        public const string Now = "DateTimeResources.Now";
        
        /// <summary>
        /// Constant TODAY.
        /// </summary>
        public const string Today = "DateTimeResources.Today";
        
        /// <summary>
        /// Constant YESTERDAY.
        /// </summary>
        public const string Yesterday = "DateTimeResources.Yesterday";
        
        /// <summary>
        /// Constant ONEHOURAGO.
        /// </summary>
        public const string OnehOurAgo = "DateTimeResources.OnehOurAgo";
        
        /// <summary>
        /// Constant ONEMINUTEAGO.
        /// </summary>
        public const string OneMinuteAgo = "DateTimeResources.OneMinuteAgo";
        
        /// <summary>
        /// Constant MINUTESAGO.
        /// </summary>
        public const string MinutesAgo = "DateTimeResources.MinutesAgo";
        
        /// <summary>
        /// Constant HOURSSAGO.
        /// </summary>
        public const string HourssAgo = "DateTimeResources.HourssAgo";
        
        /// <summary>
        /// Constant DAYSAGO.
        /// </summary>
        public const string DaysAgo = "DateTimeResources.DaysAgo";
    }
}
