// The barcode enums live in WinForms/UI/Barcode; inside namespace QUARIZA.Telerik a plain
// Telerik.… name would bind to QUARIZA.Telerik, so they are aliased from the global namespace.
global using SizingMode = global::Telerik.WinForms.UI.Barcode.SizingMode;
global using RadAlignment = global::Telerik.WinForms.UI.Barcode.Primitives.RadAlignment;
