/*
 * A data contract for one page of an exhibit. StandInCase makes one page per file and, when the
 * exhibit is renamed, names every page after the exhibit.
 */
namespace ZalsaRen.Integration.Sanction.SanctionCaseService {
    using System.Runtime.Serialization;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ExhibitPageEntity", Namespace="http://schemas.datacontract.org/2004/07/ZalsaRen.Sanction.Models.Entities")]
    public class ExhibitPageEntity {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Id { get; set; }
        
        /// <summary>
        /// After RenameExhibitAndExhibitPages this becomes the exhibit name plus a three-digit
        /// index counted from one, so the second page of an exhibit named Doc becomes Doc-002.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BatesNumber { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExhibitNumber { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrialExhibitNumber { get; set; }
    }
}
