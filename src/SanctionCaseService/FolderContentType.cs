namespace ZalsaRen.Integration.Sanction.SanctionCaseService {
    using System.Runtime.Serialization;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="FolderContentType", Namespace="http://schemas.datacontract.org/2004/07/ZalsaRen.Sanction.Models.Common")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum FolderContentType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Generic = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Captures = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Documents = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Exhibits = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Images = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Media = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TextClips = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Timelines = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VideoStills = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Videos = 9,
    }
}
