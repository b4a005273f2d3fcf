namespace BELDALIO.ServicePaypal {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ManagePendingTransactionStatusRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public ManagePendingTransactionStatusReq ManagePendingTransactionStatusReq;
        
        public ManagePendingTransactionStatusRequest() {
        }
        
        public ManagePendingTransactionStatusRequest(CustomSecurityHeaderType RequesterCredentials, ManagePendingTransactionStatusReq ManagePendingTransactionStatusReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.ManagePendingTransactionStatusReq = ManagePendingTransactionStatusReq;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DoCancelRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoCancelReq DoCancelReq;
        
        public DoCancelRequest() {
        }
        
        public DoCancelRequest(CustomSecurityHeaderType RequesterCredentials, DoCancelReq DoCancelReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoCancelReq = DoCancelReq;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DoCaptureResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DoCaptureResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoCaptureResponseType DoCaptureResponse1;
        
        public DoCaptureResponse() {
        }
        
        public DoCaptureResponse(CustomSecurityHeaderType RequesterCredentials, DoCaptureResponseType DoCaptureResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoCaptureResponse1 = DoCaptureResponse1;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DoCaptureRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoCaptureReq DoCaptureReq;
        
        public DoCaptureRequest() {
        }
        
        public DoCaptureRequest(CustomSecurityHeaderType RequesterCredentials, DoCaptureReq DoCaptureReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoCaptureReq = DoCaptureReq;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DoReauthorizationResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DoReauthorizationResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoReauthorizationResponseType DoReauthorizationResponse1;
        
        public DoReauthorizationResponse() {
        }
        
        public DoReauthorizationResponse(CustomSecurityHeaderType RequesterCredentials, DoReauthorizationResponseType DoReauthorizationResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoReauthorizationResponse1 = DoReauthorizationResponse1;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DoVoidRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoVoidReq DoVoidReq;
        
        public DoVoidRequest() {
        }
        
        public DoVoidRequest(CustomSecurityHeaderType RequesterCredentials, DoVoidReq DoVoidReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoVoidReq = DoVoidReq;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DoAuthorizationResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DoAuthorizationResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoAuthorizationResponseType DoAuthorizationResponse1;
        
        public DoAuthorizationResponse() {
        }
        
        public DoAuthorizationResponse(CustomSecurityHeaderType RequesterCredentials, DoAuthorizationResponseType DoAuthorizationResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoAuthorizationResponse1 = DoAuthorizationResponse1;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateAuthorizationResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateAuthorizationResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public UpdateAuthorizationResponseType UpdateAuthorizationResponse1;
        
        public UpdateAuthorizationResponse() {
        }
        
        public UpdateAuthorizationResponse(CustomSecurityHeaderType RequesterCredentials, UpdateAuthorizationResponseType UpdateAuthorizationResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.UpdateAuthorizationResponse1 = UpdateAuthorizationResponse1;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateAuthorizationRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public UpdateAuthorizationReq UpdateAuthorizationReq;
        
        public UpdateAuthorizationRequest() {
        }
        
        public UpdateAuthorizationRequest(CustomSecurityHeaderType RequesterCredentials, UpdateAuthorizationReq UpdateAuthorizationReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.UpdateAuthorizationReq = UpdateAuthorizationReq;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetCustomerBillingAgreementResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetCustomerBillingAgreementResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public SetCustomerBillingAgreementResponseType SetCustomerBillingAgreementResponse1;
        
        public SetCustomerBillingAgreementResponse() {
        }
        
        public SetCustomerBillingAgreementResponse(CustomSecurityHeaderType RequesterCredentials, SetCustomerBillingAgreementResponseType SetCustomerBillingAgreementResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.SetCustomerBillingAgreementResponse1 = SetCustomerBillingAgreementResponse1;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetCustomerBillingAgreementRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public SetCustomerBillingAgreementReq SetCustomerBillingAgreementReq;
        
        public SetCustomerBillingAgreementRequest() {
        }
        
        public SetCustomerBillingAgreementRequest(CustomSecurityHeaderType RequesterCredentials, SetCustomerBillingAgreementReq SetCustomerBillingAgreementReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.SetCustomerBillingAgreementReq = SetCustomerBillingAgreementReq;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetBillingAgreementCustomerDetailsResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetBillingAgreementCustomerDetailsResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetBillingAgreementCustomerDetailsResponseType GetBillingAgreementCustomerDetailsResponse1;
        
        public GetBillingAgreementCustomerDetailsResponse() {
        }
        
        public GetBillingAgreementCustomerDetailsResponse(CustomSecurityHeaderType RequesterCredentials, GetBillingAgreementCustomerDetailsResponseType GetBillingAgreementCustomerDetailsResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetBillingAgreementCustomerDetailsResponse1 = GetBillingAgreementCustomerDetailsResponse1;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreateBillingAgreementResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateBillingAgreementResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public CreateBillingAgreementResponseType CreateBillingAgreementResponse1;
        
        public CreateBillingAgreementResponse() {
        }
        
        public CreateBillingAgreementResponse(CustomSecurityHeaderType RequesterCredentials, CreateBillingAgreementResponseType CreateBillingAgreementResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.CreateBillingAgreementResponse1 = CreateBillingAgreementResponse1;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreateBillingAgreementRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public CreateBillingAgreementReq CreateBillingAgreementReq;
        
        public CreateBillingAgreementRequest() {
        }
        
        public CreateBillingAgreementRequest(CustomSecurityHeaderType RequesterCredentials, CreateBillingAgreementReq CreateBillingAgreementReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.CreateBillingAgreementReq = CreateBillingAgreementReq;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DoReferenceTransactionResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DoReferenceTransactionResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoReferenceTransactionResponseType DoReferenceTransactionResponse1;
        
        public DoReferenceTransactionResponse() {
        }
        
        public DoReferenceTransactionResponse(CustomSecurityHeaderType RequesterCredentials, DoReferenceTransactionResponseType DoReferenceTransactionResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoReferenceTransactionResponse1 = DoReferenceTransactionResponse1;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DoReferenceTransactionRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoReferenceTransactionReq DoReferenceTransactionReq;
        
        public DoReferenceTransactionRequest() {
        }
        
        public DoReferenceTransactionRequest(CustomSecurityHeaderType RequesterCredentials, DoReferenceTransactionReq DoReferenceTransactionReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoReferenceTransactionReq = DoReferenceTransactionReq;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DoNonReferencedCreditResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DoNonReferencedCreditResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoNonReferencedCreditResponseType DoNonReferencedCreditResponse1;
        
        public DoNonReferencedCreditResponse() {
        }
        
        public DoNonReferencedCreditResponse(CustomSecurityHeaderType RequesterCredentials, DoNonReferencedCreditResponseType DoNonReferencedCreditResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoNonReferencedCreditResponse1 = DoNonReferencedCreditResponse1;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DoNonReferencedCreditRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoNonReferencedCreditReq DoNonReferencedCreditReq;
        
        public DoNonReferencedCreditRequest() {
        }
        
        public DoNonReferencedCreditRequest(CustomSecurityHeaderType RequesterCredentials, DoNonReferencedCreditReq DoNonReferencedCreditReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoNonReferencedCreditReq = DoNonReferencedCreditReq;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DoUATPAuthorizationRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoUATPAuthorizationReq DoUATPAuthorizationReq;
        
        public DoUATPAuthorizationRequest() {
        }
        
        public DoUATPAuthorizationRequest(CustomSecurityHeaderType RequesterCredentials, DoUATPAuthorizationReq DoUATPAuthorizationReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoUATPAuthorizationReq = DoUATPAuthorizationReq;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreateRecurringPaymentsProfileResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateRecurringPaymentsProfileResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public CreateRecurringPaymentsProfileResponseType CreateRecurringPaymentsProfileResponse1;
        
        public CreateRecurringPaymentsProfileResponse() {
        }
        
        public CreateRecurringPaymentsProfileResponse(CustomSecurityHeaderType RequesterCredentials, CreateRecurringPaymentsProfileResponseType CreateRecurringPaymentsProfileResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.CreateRecurringPaymentsProfileResponse1 = CreateRecurringPaymentsProfileResponse1;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreateRecurringPaymentsProfileRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public CreateRecurringPaymentsProfileReq CreateRecurringPaymentsProfileReq;
        
        public CreateRecurringPaymentsProfileRequest() {
        }
        
        public CreateRecurringPaymentsProfileRequest(CustomSecurityHeaderType RequesterCredentials, CreateRecurringPaymentsProfileReq CreateRecurringPaymentsProfileReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.CreateRecurringPaymentsProfileReq = CreateRecurringPaymentsProfileReq;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetRecurringPaymentsProfileDetailsResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetRecurringPaymentsProfileDetailsResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetRecurringPaymentsProfileDetailsResponseType GetRecurringPaymentsProfileDetailsResponse1;
        
        public GetRecurringPaymentsProfileDetailsResponse() {
        }
        
        public GetRecurringPaymentsProfileDetailsResponse(CustomSecurityHeaderType RequesterCredentials, GetRecurringPaymentsProfileDetailsResponseType GetRecurringPaymentsProfileDetailsResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetRecurringPaymentsProfileDetailsResponse1 = GetRecurringPaymentsProfileDetailsResponse1;
        }
    }
}
