namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum for the possible genders.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown gender representation.
        /// </summary>
        Unknown,
        /// <summary>
        /// Male gender representation.
        /// </summary>
        Male,
        /// <summary>
        /// Female gender representation.
        /// </summary>
        Female
    }
}
