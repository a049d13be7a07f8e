namespace Excavator.Classes
{
    /// <summary>
    ///   The preferences that are saved between runs.
    /// </summary>
    public class StoredSettings
    {
        /// <summary>
        ///   Gets or sets a value indicating whether dug up files are renamed when their name is taken.
        /// </summary>
        public bool AutoRenameDugFiles { get; set; }

        /// <summary>
        ///   Gets or sets a value indicating whether buried files are renamed when their name is taken.
        /// </summary>
        public bool AutoRenameBuriedFiles { get; set; }
    }
}
