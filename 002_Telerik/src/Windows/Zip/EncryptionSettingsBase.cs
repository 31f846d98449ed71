using System.ComponentModel;

namespace Telerik.Windows.Zip
{
    /// <summary>
    /// Base class that serves as input data for the crypto provider.
    /// </summary>
    public abstract class EncryptionSettingsBase : INotifyPropertyChanged
    {
        /// <summary>
        /// This string copy is set only by the two-argument constructor. No member of this class
        /// reads it.
        /// </summary>
        private string algorithm;
        private EncryptionAlgorithm encryptionAlgorithm;

        /// <summary>
        /// Leaves the algorithm at its enum default value and the strength null.
        /// </summary>
        internal EncryptionSettingsBase()
        {
        }

        /// <summary>
        /// Assigns the fields directly, so no PropertyChanged event is raised during construction.
        /// PKZIP settings made by the factories carry a null strength.
        /// </summary>
        internal EncryptionSettingsBase(EncryptionAlgorithm algorithm, EncryptionStrength? encryptionStrength)
        {
            this.algorithm = algorithm.ToString();
            this.encryptionAlgorithm = algorithm;
            this.EncryptionStrength = encryptionStrength;
        }

        /// <summary>
        /// Event raised when a property is changed on a component.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gets or sets dos the file time.
        /// </summary>
        /// <value>Dos the file time.</value>
        internal uint FileTime { get; set; }

        /// <summary>
        /// Gets the encryption algorithm (AES or PKZIP).
        /// </summary>
        /// <value>The name of the algorithm.</value>
        internal EncryptionAlgorithm EncryptionAlgorithm
        {
            get
            {
                return this.encryptionAlgorithm;
            }

            set
            {
                this.encryptionAlgorithm = value;

                // the setter of the Algorithm property also raises the PropertyChanged event.
                this.OnPropertyChanged("Algorithm");
            }
        }

        /// <summary>
        /// Gets the strength of the encryption.
        /// </summary>
        /// <value>The encryption strength.</value>
        internal EncryptionStrength? EncryptionStrength { get; private set; }

        /// <summary>
        /// Creates an instance of the <see cref="PasswordEncryptionSettings"/> class with defaut algorithm PKZIP.
        /// </summary>
        public static PasswordEncryptionSettings CreatePkzipPasswordEncryptionSettings()
        {
            return new PasswordEncryptionSettings(EncryptionAlgorithm.PKZIP);
        }

        /// <summary>
        /// Creates an instance of the <see cref="PasswordEncryptionSettings"/> class with defaut algorithm AES with strength Aes256.
        /// </summary>
        public static PasswordEncryptionSettings CreateAesPasswordEncryptionSettings()
        {
            return CreateAesPasswordEncryptionSettings(Zip.EncryptionStrength.Aes256);
        }

        /// <summary>
        /// Creates an instance of the class with algorithm AES with the specified strength.
        /// </summary>
        /// <param name="encryptionStrength">The encryption strength.</param>
        /// <returns></returns>
        public static PasswordEncryptionSettings CreateAesPasswordEncryptionSettings(EncryptionStrength encryptionStrength)
        {
            return new PasswordEncryptionSettings(EncryptionAlgorithm.AES, encryptionStrength);
        }

        /// <summary>
        /// Creates an instance of the <see cref="DecryptionSettings"/> class.
        /// </summary>
        public static DecryptionSettings CreateDecryptionSettings()
        {
            return new DecryptionSettings();
        }

        /// <summary>
        /// Invokes the PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the call does nothing.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The Algorithm notification fires before the strength is updated, so a handler still sees
        /// the previous EncryptionStrength. Omitting the strength clears it to null.
        /// </summary>
        internal void SetAlgorithm(EncryptionAlgorithm algorithm, EncryptionStrength? aesEncryptionStrength = null)
        {
            this.EncryptionAlgorithm = algorithm;
            this.EncryptionStrength = aesEncryptionStrength;
        }
   }
}
