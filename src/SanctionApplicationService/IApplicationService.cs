namespace ZalsaRen.Integration.Sanction.SanctionApplicationService {
    using System.ServiceModel;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SanctionApplicationService.IApplicationService")]
    public interface IApplicationService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IApplicationService/GetFullName", ReplyAction="http://tempuri.org/IApplicationService/GetFullNameResponse")]
        string GetFullName();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IApplicationService/GetHandle", ReplyAction="http://tempuri.org/IApplicationService/GetHandleResponse")]
        int GetHandle();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IApplicationService/GetName", ReplyAction="http://tempuri.org/IApplicationService/GetNameResponse")]
        string GetName();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IApplicationService/GetVersion", ReplyAction="http://tempuri.org/IApplicationService/GetVersionResponse")]
        string GetVersion();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IApplicationService/IsCaseOpen", ReplyAction="http://tempuri.org/IApplicationService/IsCaseOpenResponse")]
        bool IsCaseOpen();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IApplicationService/NewCase", ReplyAction="http://tempuri.org/IApplicationService/NewCaseResponse")]
        void NewCase(string fileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IApplicationService/OpenCase", ReplyAction="http://tempuri.org/IApplicationService/OpenCaseResponse")]
        void OpenCase(string fileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IApplicationService/Quit", ReplyAction="http://tempuri.org/IApplicationService/QuitResponse")]
        void Quit();
    }
}
