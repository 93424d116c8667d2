/*
 * A data contract tying one media item to a transcript through TranscriptId. StandInCase adds one
 * for each video file whose base name equals the transcript name.
 */
namespace ZalsaRen.Integration.Sanction.SanctionCaseService {
    using System.Runtime.Serialization;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="TranscriptMediaEntity", Namespace="http://schemas.datacontract.org/2004/07/ZalsaRen.Sanction.Models.Entities")]
    public class TranscriptMediaEntity {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Id { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid TranscriptId { get; set; }
    }
}
