namespace ZalsaRen.Integration.Sanction.SanctionCaseService {
    using System.Runtime.Serialization;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="CaseItemType", Namespace="http://schemas.datacontract.org/2004/07/ZalsaRen.Sanction.Models.Case")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum CaseItemType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Exhibit = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExhibitPage = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Media = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MediaClip = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Playlist = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Transcript = 5,
    }
}
