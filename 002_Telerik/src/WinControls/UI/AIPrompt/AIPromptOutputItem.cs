/*
 * Holds the data for one prompt result: a title, the input text, the response text and a numeric
 * rating, plus an untracked Tag. Each tracked setter stores the value and raises PropertyChanged
 * with the property's name only when the value differs, so assigning the same value again raises
 * nothing. Strings compare by value and Rating by exact double equality; Tag changes raise no
 * notification.
 */
using System.ComponentModel;

namespace Telerik.WinControls.UI.AIPrompt
{
    public class AIPromptOutputItem : INotifyPropertyChanged
    {
        private string title;
        public string Title
        {
            get
            {
                return this.title;
            }
            set
            {
                if (this.title != value)
                {
                    this.title = value;
                    this.OnNotifyPropertyChanged(nameof(Title));
                }
            }
        }

        private string inputText;
        public string InputText
        {
            get
            {
                return this.inputText;
            }
            set
            {
                if (this.inputText != value)
                {
                    this.inputText = value;
                    this.OnNotifyPropertyChanged(nameof(InputText));
                }
            }
        }

        private string responseText;
        public string ResponseText
        {
            get
            {
                return this.responseText;
            }
            set
            {
                if (this.responseText != value)
                {
                    this.responseText = value;
                    this.OnNotifyPropertyChanged(nameof(ResponseText));
                }
            }
        }

        private double rating;
        public double Rating
        {
            get
            {
                return this.rating;
            }
            set
            {
                if (this.rating != value)
                {
                    this.rating = value;
                    this.OnNotifyPropertyChanged(nameof(Rating));
                }
            }
        }

        public object Tag { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so a subclass can add work per change; it runs after the field already holds the
        /// new value.
        /// </summary>
        protected virtual void OnNotifyPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
