/*
 * A data contract for a folder that is searched for media. StandInCase scans these folders for
 * matching video files whenever a transcript is added.
 */
namespace ZalsaRen.Integration.Sanction.SanctionCaseService {
    using System.Runtime.Serialization;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="MediaPathEntity", Namespace="http://schemas.datacontract.org/2004/07/ZalsaRen.Sanction.Models.Entities")]
    public class MediaPathEntity {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Id { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Path { get; set; }
        
        /// <summary>
        /// When this is true, StandInCase searches every sub-folder; otherwise it searches only the
        /// top folder.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IncludeSubFolder { get; set; }
    }
}
