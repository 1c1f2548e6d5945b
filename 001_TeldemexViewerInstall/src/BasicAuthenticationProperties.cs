/*
 * Holds four credential strings for a property grid, where ComponentModel attributes give each a
 * display name and masked text, plus hidden per-field encryption flags and original values.
 * ToString reports whether all four are filled in, and IsModified compares each current value with
 * its original.
 */
using System;
using System.ComponentModel;

namespace Teldemex.Viewer.Install
{
    public class BasicAuthenticationProperties
    {
        /// <summary>
        /// PasswordPropertyText masks the value in the editor, and it is applied to the user names
        /// as well as the passwords.
        /// </summary>
        [Description("User Name")]
        [DisplayName("User Name")]
        [PasswordPropertyText(true)]
        public string UserName
        {
            get;
            set;
        }

        [Description("Password")]
        [DisplayName("Password")]
        [PasswordPropertyText(true)]
        public string Password
        {
            get;
            set;
        }

        [Description("Token User Name")]
        [DisplayName("Token User Name")]
        [PasswordPropertyText(true)]
        public string TokenUserName
        {
            get;
            set;
        }

        [Description("Token Password")]
        [DisplayName("Token Password")]
        [PasswordPropertyText(true)]
        public string TokenPassword
        {
            get;
            set;
        }

        /// <summary>
        /// Browsable(false) hides these internal flags from the editor, and nothing in this class
        /// reads them.
        /// </summary>
        [Browsable(false)]
        internal bool IsUserNameEncrypted
        {
            get;
            set;
        }

        [Browsable(false)]
        internal bool IsPasswordEncrypted
        {
            get;
            set;
        }

        [Browsable(false)]
        internal bool IsTokenUserNameEncrypted
        {
            get;
            set;
        }

        [Browsable(false)]
        internal bool IsTokenPasswordEncrypted
        {
            get;
            set;
        }

        /// <summary>
        /// These are baselines for IsModified. They start null, so any non-null current value
        /// counts as a change until they are set.
        /// </summary>
        [Browsable(false)]
        internal string OriginalUserName
        {
            get;
            set;
        }

        [Browsable(false)]
        internal string OriginalPassword
        {
            get;
            set;
        }

        [Browsable(false)]
        internal string OriginalTokenUserName
        {
            get;
            set;
        }

        [Browsable(false)]
        internal string OriginalTokenPassword
        {
            get;
            set;
        }

        /// <summary>
        /// Returns "Configured" only when none of the four values is null or empty; a single empty
        /// one gives "Not Configured".
        /// </summary>
        public override string ToString()
        {
            if (string.IsNullOrEmpty(UserName) || string.IsNullOrEmpty(Password) || string.IsNullOrEmpty(TokenUserName) || string.IsNullOrEmpty(TokenPassword))
            {
                return "Not Configured";
            }
            return "Configured";
        }

        [Browsable(false)]
        internal bool IsModified
        {
            get
            {
                // string.Equals compares ordinally and handles null, so null against null is
                // unchanged, but null against "" counts as modified.
                return !string.Equals(UserName, OriginalUserName) || !string.Equals(TokenUserName, OriginalTokenUserName) || !string.Equals(Password, OriginalPassword) || !string.Equals(TokenPassword, OriginalTokenPassword);
            }
        }
    }
}
