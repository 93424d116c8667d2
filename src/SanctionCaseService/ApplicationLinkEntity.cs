/*
 * A data contract carrying one item Guid, which StandInCase returns both when it adds an
 * application link and when it looks one up.
 */
namespace ZalsaRen.Integration.Sanction.SanctionCaseService {
    using System.Runtime.Serialization;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ApplicationLinkEntity", Namespace="http://schemas.datacontract.org/2004/07/ZalsaRen.Sanction.Models.Entities")]
    public class ApplicationLinkEntity {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ItemId { get; set; }
    }
}
