/*
 * Renders an HTML style block whose body lists CSS rules, each rule being a selector key in
 * StyleValues mapped to a StyleValuesCollection of declarations. RenderChildElements writes the
 * rules and AppendAttributes adds type="text/css" before the base class writes the attributes.
 */
using System.Collections.Generic;
using System.Text;
namespace Telerik.WinControls.UI.Export.HTML
{
    public class StyleElement : ElementBase
    {
        #region Fields

        private Dictionary<string, StyleValuesCollection> _styleValues;

        #endregion

        #region Properties

        public Dictionary<string, StyleValuesCollection> StyleValues
        {
            get
            {
                if (this._styleValues == null)
                {
                    this._styleValues = new Dictionary<string, StyleValuesCollection>();
                }
                return this._styleValues;
            }
        }

        protected override string StartTag
        {
            get { return "<style{0}>"; }
        }

        protected override string EndTag
        {
            get { return "</style>"; }
        }

        /// <summary>
        /// Returns null, so this element has no inline style collection of its own; its styling
        /// lives only in StyleValues.
        /// </summary>
        public override IStyleValuesCollection Styles
        {
            get
            {
                return null;
            }
        }

        #endregion

        public StyleElement() : this(new Dictionary<string, StyleValuesCollection>())
        { }

        private StyleElement(Dictionary<string, StyleValuesCollection> styleValues)
        {
            this._styleValues = styleValues;
        }

        #region Methods

        protected override void RenderChildElements(StringBuilder sb)
        {
            foreach (var styleKeyPair in this._styleValues)
            {
                StringBuilder innerSB = new StringBuilder();
                styleKeyPair.Value.Render(innerSB);
                sb.AppendLine();
                // Each rule goes on its own line as the key followed by its declarations in
                // braces; the doubled braces in the format string emit literal braces, e.g. key
                // ".c1" holding color red gives ".c1 {color: red;}".
                sb.AppendFormat("{0} {{{1}}}", styleKeyPair.Key, innerSB.ToString());
            }
            base.RenderChildElements(sb);
        }

        protected override void AppendAttributes(StringBuilder sb)
        {
            this.Attributes.Add("type", "text/css");
            base.AppendAttributes(sb);
        }

        #endregion
    }
}
