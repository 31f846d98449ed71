namespace Telerik.Windows.Zip
{
    using System;

    /// <summary>
    /// Passed in the <see cref="ZipArchive.ResolvingPassword"/> event whenever a password is required by the underlying crypto providers to decrypt an entry.
    /// </summary>
    public class PasswordRequiredEventArgs : EventArgs
    {
        /// <summary>
        /// Shared by every instance. The array is only read and replaced, never written into, so
        /// one instance's password never shows up in another.
        /// </summary>
        private static readonly char[] DefaultPassword = "".ToCharArray();
        private char[] password;

        /// <summary>
        /// Initializes a new instance of the <see cref="PasswordRequiredEventArgs"/> class.
        /// </summary>
        public PasswordRequiredEventArgs()
        {
            this.password = DefaultPassword;
        }

        /// <summary>
        /// Gets or sets the password that might be set from the <see cref="ZipArchive.ResolvingPassword"/> event handler.
        /// The Password is empty string by default.
        /// </summary>
        /// <value>The password.</value>
        public string Password
        {
            get
            {
                return new string(this.password);
            }

            set
            {
                // A null value throws NullReferenceException. Assign an empty string for no
                // password.
                this.password = value.ToCharArray();
            }
        }
    }
}
