namespace ZalsaRen.Integration.Sanction.SanctionCaseService {
    using System.Runtime.Serialization;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DateSearchStyle", Namespace="http://schemas.datacontract.org/2004/07/ZalsaRen.Sanction.Common.Search")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum DateSearchStyle : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        On = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OnOrBefore = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OnOrAfter = 2,
    }
}
