// Stands in for the maker's licence service (Telerik.Licensing): it always refuses, so every caller gets a runtime message.
using Telerik.Licensing.Status;

namespace Telerik.Licensing
{
    public static class TelerikLicensing
    {
        public static ILicenseStatus License()
        {
            return new RefusedStatus();
        }

        private sealed class RefusedStatus : ILicenseStatus
        {
            public IRuntimeMessage RuntimeMessage()
            {
                return new RefusedMessage();
            }
        }

        private sealed class RefusedMessage : IRuntimeMessage
        {
            public string Title { get { return "License"; } }
            public string Message { get { return "No license was found."; } }
            public string ActionMessage { get { return "Get a license"; } }
            public string ActionLink { get { return string.Empty; } }
            public string ActionKeyword { get { return "license"; } }
            public MessageIcon MessageIcon { get { return MessageIcon.Error; } }
            public Obtrusiveness Obtrusiveness { get { return Obtrusiveness.Flyout; } }
        }
    }
}

namespace Telerik.Licensing.Status
{
    public interface ILicenseStatus
    {
        IRuntimeMessage RuntimeMessage();
    }

    public interface IRuntimeMessage
    {
        string Title { get; }
        string Message { get; }
        string ActionMessage { get; }
        string ActionLink { get; }
        string ActionKeyword { get; }
        MessageIcon MessageIcon { get; }
        Obtrusiveness Obtrusiveness { get; }
    }

    public enum MessageIcon { Info, Question, Exclamation, Error }

    public enum Obtrusiveness { Notice, Flyout }
}
