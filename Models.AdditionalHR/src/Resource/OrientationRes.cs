/*
 * Exposes the orientation messages as static string properties, each looked up by key in the
 * embedded resources for Culture. The ResourceManager is created on first use and reused
 * afterwards.
 */
using System.Globalization;
using System.Resources;

namespace Models.AdditionalHR.Resource
{
    /// <summary>
    /// Messages of the orientation validators and services, read from OrientationRes.resx for the
    /// current UI culture (cultures without their own file fall back to the neutral English texts).
    /// </summary>
    public static class OrientationRes
    {
        /// <summary>
        /// Holds the cached manager, which stays null until ResourceManager is first read.
        /// </summary>
        private static ResourceManager resourceManager;

        /// <summary>
        /// The ??= creates the manager once. The base name has to match the embedded resource's
        /// full name, or lookups throw MissingManifestResourceException.
        /// </summary>
        public static ResourceManager ResourceManager =>
            resourceManager ??= new ResourceManager("Models.AdditionalHR.Resource.OrientationRes", typeof(OrientationRes).Assembly);

        /// <summary>
        /// When this is null, GetString uses the current thread's UI culture. Setting it forces
        /// that culture on every later lookup.
        /// </summary>
        public static CultureInfo Culture { get; set; }

        /// <summary>
        /// Each property does a fresh lookup on every read, so a change to Culture takes effect at
        /// once. A key found in neither the culture's resources nor the neutral resources gives
        /// null.
        /// </summary>
        public static string NotExistdata => ResourceManager.GetString("NotExistdata", Culture);
        public static string NameRequired => ResourceManager.GetString("NameRequired", Culture);
        public static string NameExceededMaxLength => ResourceManager.GetString("NameExceededMaxLength", Culture);
        public static string Arabic_NameRequired => ResourceManager.GetString("Arabic_NameRequired", Culture);
        public static string Arabic_NameExceededMaxLength => ResourceManager.GetString("Arabic_NameExceededMaxLength", Culture);
        public static string DurationDisplayOrientationRequired => ResourceManager.GetString("DurationDisplayOrientationRequired", Culture);
        public static string QuestionRequired => ResourceManager.GetString("QuestionRequired", Culture);
        public static string QuestionExceededMaxLength => ResourceManager.GetString("QuestionExceededMaxLength", Culture);
        public static string Arabic_QuestionRequired => ResourceManager.GetString("Arabic_QuestionRequired", Culture);
        public static string Arabic_QuestionExceededMaxLength => ResourceManager.GetString("Arabic_QuestionExceededMaxLength", Culture);
        public static string FileNotExist => ResourceManager.GetString("FileNotExist", Culture);
        public static string OrientationHasEmployees => ResourceManager.GetString("OrientationHasEmployees", Culture);
        public static string QuestionHasAnswers => ResourceManager.GetString("QuestionHasAnswers", Culture);
        public static string FileNameAlreadyExist => ResourceManager.GetString("FileNameAlreadyExist", Culture);
    }
}
