/*
 * Holds the settings shared by barcode symbologies and the default steps for handling a value.
 * ISymbology members are implemented explicitly, and each forwards to an internal member, so
 * subclasses change behaviour by overriding the internal virtuals. The setters of the settings and
 * of Value raise a change notification only when the new value differs. ProcessValue stores the
 * value before calling ValidateValue. By default, measuring returns its input, arranging does
 * nothing and decoding returns an empty result.
 */
using QUARIZA.Telerik.Barcode.Decode;
using QUARIZA.Telerik.Barcode.Primitives;
using QUARIZA.Telerik.Barcode.Symbology;
using System.Windows;

namespace QUARIZA.Telerik.Barcode.Symbology {
    internal abstract class SymbologyBase : NotifyPropertyChangedBase, ISymbology {
        private int module;
        private bool autoChecksum;
        private SizingMode sizingMode;
        private string symbologyValue;

        SizingMode ISymbology.SizingMode {
            get { return SizingMode; }
            set { SizingMode = value; }
        }

        int ISymbology.Module {
            get { return Module; }
            set { Module = value; }
        }

        /// <summary>
        /// This is a double copy of Module, and the Module setter overwrites it. It can also be set
        /// on its own, so it may differ from Module until Module changes again.
        /// </summary>
        internal double InternalModule { get; set; }

        internal SizingMode SizingMode {
            get { return sizingMode; }
            set {
                if(sizingMode != value) {
                    sizingMode = value;
                    this.OnPropertyChanged("SizingMode");
                }
            }
        }

        internal bool AutoChecksum {
            get { return autoChecksum; }
            set {
                if(autoChecksum != value) {
                    autoChecksum = value;
                    this.OnPropertyChanged("AutoChecksum");
                }
            }
        }

        /// <summary>
        /// Module is set through its setter, so the change from the default 0 raises a notification
        /// and sets InternalModule to 1. autoChecksum is written straight to the field, so no
        /// notification is raised for it.
        /// </summary>
        public SymbologyBase() {
            this.Module = 1;
            this.autoChecksum = true;
        }

        internal int Module {
            get { return module; }
            set {
                if(module != value) {
                    module = value;
                    this.InternalModule = value;
                    this.OnPropertyChanged("Module");
                }
            }
        }


        internal string Value {
            get { return symbologyValue; }
            set {
                // Strings are compared by value, so assigning equal text again raises nothing.
                if(symbologyValue != value) {
                    symbologyValue = value;
                    this.OnPropertyChanged("Value");
                }
            }
        }

        void ISymbology.ProcessValue(string value) {
            this.ProcessValue(value);
        }

        RadSize ISymbology.MeasureContent(IMeasureContext context, RadSize size) {
            return this.MeasureContent(context, size);
        }

        void ISymbology.ArrangeContent(IMeasureContext context, RadRect bounds) {
            this.ArrangeContent(context, bounds);
        }

        DecodeResult ISymbology.DecodeValue(string encodedString) {
            return this.DecodeValue(encodedString);
        }

        public abstract void CreateElements(IElementFactory factory, QUARIZA.Telerik.Barcode.Primitives.RadRect bounds);

        /// <summary>
        /// Value is stored and announced before validation runs, so an override of ValidateValue
        /// that throws leaves the new Value in place.
        /// </summary>
        internal  virtual void ProcessValue(string value) {
            this.Value = value;
            this.ValidateValue(value);
        }

        /// <summary>
        /// Without an override, decoding returns DecodeResult.Empty for any input.
        /// </summary>
        internal virtual DecodeResult DecodeValue(string encodedString) {
            return DecodeResult.Empty;
        }

        /// <summary>
        /// The default measure asks for exactly the size it was offered.
        /// </summary>
        internal virtual RadSize MeasureContent(IMeasureContext context, RadSize size) {
            return size;
        }

        internal virtual void ArrangeContent(IMeasureContext context, RadRect bounds) {
        }

        /// <summary>
        /// By default every value is accepted.
        /// </summary>
        protected virtual void ValidateValue(string value) {
        }
    }
}
