using System.Collections.Generic;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.AIPrompt;
using Xunit;

namespace WinControls.Tests
{
    public class AIPromptTests
    {
        [Fact]
        public void PromptRequestsBecomeOutputItemsAndTheirActionsComeBack()
        {
            using (RadAIPrompt prompt = new RadAIPrompt())
            {
                RadAIPromptInputItem input = new RadAIPromptInputItem();
                RadAIPromptOutputItem output = new RadAIPromptOutputItem();
                prompt.Items.Add(input);
                prompt.Items.Add(output);
                Assert.Same(input, prompt.ActiveItem);
                Assert.True(input.IsActive);

                List<PromptRequestEventArgs> requests = new List<PromptRequestEventArgs>();
                prompt.PromptRequest += (s, e) =>
                {
                    requests.Add(e);
                    prompt.OutputItems.Add(new AIPromptOutputItem { InputText = e.InputText, ResponseText = "answer to " + e.InputText });
                };
                List<AIPromptOutputVisualItem> created = new List<AIPromptOutputVisualItem>();
                prompt.OutputVisualItemCreated += (s, e) => created.Add(e.VisualItem);
                List<OutputAction> actions = new List<OutputAction>();
                prompt.OutputItemAction += (s, e) => { actions.Add(e.Action); e.Handled = e.Action == OutputAction.Copy; };

                AIPromptInputView inputView = (AIPromptInputView)input.GetView();
                inputView.InputText = "hello";
                Assert.Equal("hello", prompt.InputText);
                inputView.GenerateButton.PerformClick();
                Assert.Equal("hello", requests[0].InputText);

                input.GetToolbarVisualItem().CallOnMouseDown(new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, 0, 0, 0));
                output.GetToolbarVisualItem().CallOnMouseDown(new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, 0, 0, 0));
                Assert.Same(output, prompt.ActiveItem);
                Assert.False(input.IsActive);
                AIPromptOutputVisualItem visual = Assert.Single(created);

                visual.CopyButtonElement.PerformClick();
                visual.RetryButtonElement.PerformClick();
                Assert.Equal(new List<OutputAction> { OutputAction.Copy, OutputAction.Retry }, actions);
                Assert.True(requests[1].IsRetry);
                Assert.Equal("hello", requests[1].InputText);
            }
        }
    }
}
