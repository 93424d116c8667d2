/*
 * A data contract that declares no members, so instances serialize as an empty element and any
 * content received is dropped.
 */
namespace ZalsaRen.Integration.Sanction.SanctionCaseService {
    using System.Runtime.Serialization;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="AnnotationEntity", Namespace="http://schemas.datacontract.org/2004/07/ZalsaRen.Sanction.Models.Entities")]
    public class AnnotationEntity {
    }
}
