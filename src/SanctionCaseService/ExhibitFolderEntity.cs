/*
 * A data contract for an exhibit folder. Folders form a tree through ParentFolderId, and a
 * sub-folder is found by its parent's Id plus a name compared without regard to case.
 */
namespace ZalsaRen.Integration.Sanction.SanctionCaseService {
    using System.Runtime.Serialization;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ExhibitFolderEntity", Namespace="http://schemas.datacontract.org/2004/07/ZalsaRen.Sanction.Models.Entities")]
    public class ExhibitFolderEntity {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Id { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name { get; set; }
        
        /// <summary>
        /// In StandInCase, Guid.Empty marks a top-level folder.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ParentFolderId { get; set; }
    }
}
