/*
 * Carries event data for a prompt request: the input text and whether it is a retry, which
 * defaults to false; Handled starts false.
 */
using System.ComponentModel;

namespace Telerik.WinControls.UI.AIPrompt
{
    public class PromptRequestEventArgs : HandledEventArgs
    {
        public PromptRequestEventArgs(string inputText, bool isRetry = false)
            : base(false)
        {
            this.InputText = inputText;
            this.IsRetry = isRetry;
        }

        public string InputText { get; internal set; }

        public bool IsRetry { get; internal set; }
    }
}
