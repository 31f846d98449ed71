/*
 * The PDF blend modes. The separable modes come first, followed by the non-separable Hue,
 * Saturation, Color and Luminosity.
 */
namespace Telerik.Windows.Documents.Fixed.Model
{
    enum BlendMode
    {
        Normal,
    
        Multiply, 
       
        Darken, 
      
        ColorBurn, 

        HardLight, 

        SoftLight, 

        Screen, 
 
        Difference, 
   
        Overlay, 
  
        Lighten, 
        
        ColorDodge, 
  
        Exclusion, 
  
        Hue, 
  
        Saturation, 
  
        Color, 
  
        Luminosity
    }
}
