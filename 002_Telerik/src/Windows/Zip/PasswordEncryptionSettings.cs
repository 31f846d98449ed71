namespace Telerik.Windows.Zip
{
    /// <summary>
    /// Encapsulates the password to be used for encryption
    /// </summary>
    public class PasswordEncryptionSettings : EncryptionSettings
    {
        private char[] password;

        internal PasswordEncryptionSettings(EncryptionAlgorithm algorithm, EncryptionStrength? encryptionStrength = null)
        : 
            base(algorithm, encryptionStrength)
        {
        }

        /// <summary>
        /// Gets the password.
        /// </summary>
        /// <value>The password.</value>       
        public string Password
        {
            get
            {
                // An unset password yields an empty string, because new string(null) returns
                // String.Empty.
                return new string(this.password);
            }

            set
            {
                // A null value throws NullReferenceException before any event is raised.
                this.password = value.ToCharArray();
                this.OnPropertyChanged("Password");
            }
        }
    }
}
