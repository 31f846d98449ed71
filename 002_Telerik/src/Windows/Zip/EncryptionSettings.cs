namespace Telerik.Windows.Zip
{
    /// <summary>
    /// Represents the base information needed for the encryption of the zip entries.
    /// </summary>
    public abstract class EncryptionSettings : EncryptionSettingsBase
    {
        /// <summary>
        /// The constructor is internal, so only types in this assembly can derive.
        /// </summary>
        internal EncryptionSettings(EncryptionAlgorithm algorithm, EncryptionStrength? encryptionStrength)
            : base(algorithm, encryptionStrength)
        {
        }
    }
}
