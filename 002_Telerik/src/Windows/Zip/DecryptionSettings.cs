using System;

namespace Telerik.Windows.Zip
{
    /// <summary>
    /// Represents the input for the decryption of the zip entries.
    /// </summary>
    public class DecryptionSettings : EncryptionSettingsBase
    {
        /// <summary>
        /// Occurs when password required for decryption.
        /// </summary>
        public event EventHandler<PasswordRequiredEventArgs> PasswordRequired;

        /// <summary>
        /// Raises PasswordRequired on every call. The result is whatever a handler set, or the
        /// args' initial value when there is no handler.
        /// </summary>
        internal string GetPassword()
        {
            PasswordRequiredEventArgs args = new PasswordRequiredEventArgs();
            bool handled = this.GetPassword(args);
            return args.Password;
        }

        private bool GetPassword(PasswordRequiredEventArgs args)
        {
            bool handled = false;
            if (this.PasswordRequired != null)
            {
                this.PasswordRequired(this, args);
                handled = true;
            }

            return handled;
        }
    }
}
