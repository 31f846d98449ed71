/*
 * Signature reference transform methods: document MDP, usage rights and field MDP.
 */
namespace Telerik.Windows.Documents.Fixed.Model.DigitalSignatures
{
    enum TransformParametersType
    {
        DocMDP,
        
        UR,
        
        FieldMDP
    }
}
