namespace LorraLia.Carsharing.Mobile.Portable.ScooterService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IdentityToken", Namespace="CarSharing.Responses")]
    [System.SerializableAttribute()]
    public partial class IdentityToken : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TokenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int UserIDField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Token {
            get {
                return this.TokenField;
            }
            set {
                if ((object.ReferenceEquals(this.TokenField, value) != true)) {
                    this.TokenField = value;
                    this.RaisePropertyChanged("Token");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int UserID {
            get {
                return this.UserIDField;
            }
            set {
                if ((this.UserIDField.Equals(value) != true)) {
                    this.UserIDField = value;
                    this.RaisePropertyChanged("UserID");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorInfo", Namespace="CarSharing.Responses")]
    [System.SerializableAttribute()]
    public partial class ErrorInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ErrorCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ErrorDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSuccessField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ErrorCode {
            get {
                return this.ErrorCodeField;
            }
            set {
                if ((this.ErrorCodeField.Equals(value) != true)) {
                    this.ErrorCodeField = value;
                    this.RaisePropertyChanged("ErrorCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ErrorDescription {
            get {
                return this.ErrorDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorDescriptionField, value) != true)) {
                    this.ErrorDescriptionField = value;
                    this.RaisePropertyChanged("ErrorDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSuccess {
            get {
                return this.IsSuccessField;
            }
            set {
                if ((this.IsSuccessField.Equals(value) != true)) {
                    this.IsSuccessField = value;
                    this.RaisePropertyChanged("IsSuccess");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAllFreeDevicesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAllFreeDevicesResponse", Namespace="CarSharing/Responses", Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public Scooter.Repo.ScooterServices.GetAllFreeDevicesResponse data;
        
        public GetAllFreeDevicesResponse() {
        }
        
        public GetAllFreeDevicesResponse(Scooter.Repo.ScooterServices.GetAllFreeDevicesResponse data) {
            this.data = data;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAllFreeDevicesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAllFreeDevicesRequest", Namespace="CarSharing/Requests", Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public Scooter.Repo.ScooterServices.GetAllFreeDevicesRequest data;
        
        public GetAllFreeDevicesRequest() {
        }
        
        public GetAllFreeDevicesRequest(Scooter.Repo.ScooterServices.GetAllFreeDevicesRequest data) {
            this.data = data;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ReservationResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ReservationResponse", Namespace="CarSharing/Responses", Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public Scooter.Repo.ScooterServices.Reservation.ReservationResponse data;
        
        public ReservationResponse() {
        }
        
        public ReservationResponse(Scooter.Repo.ScooterServices.Reservation.ReservationResponse data) {
            this.data = data;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ReservationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ReservationRequest", Namespace="CarSharing/Requests", Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public Scooter.Repo.ScooterServices.Reservation.ReservationRequest data;
        
        public ReservationRequest() {
        }
        
        public ReservationRequest(Scooter.Repo.ScooterServices.Reservation.ReservationRequest data) {
            this.data = data;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UnReservationResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UnReservationResponse", Namespace="CarSharing/Responses", Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public Scooter.Repo.ScooterServices.Common.ErrorInfo data;
        
        public UnReservationResponse() {
        }
        
        public UnReservationResponse(Scooter.Repo.ScooterServices.Common.ErrorInfo data) {
            this.data = data;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UnReservationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UnReservationRequest", Namespace="CarSharing/Requests", Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public Scooter.Repo.ScooterServices.UnReservation.UnReservationRequest data;
        
        public UnReservationRequest() {
        }
        
        public UnReservationRequest(Scooter.Repo.ScooterServices.UnReservation.UnReservationRequest data) {
            this.data = data;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAllReservationDevicesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAllReservationDevicesResponse", Namespace="CarSharing/Responses", Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public Scooter.Repo.ScooterServices.GetAllFreeDevicesResponse data;
        
        public GetAllReservationDevicesResponse() {
        }
        
        public GetAllReservationDevicesResponse(Scooter.Repo.ScooterServices.GetAllFreeDevicesResponse data) {
            this.data = data;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAllReservationDevicesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAllReservationDevicesRequest", Namespace="CarSharing/Requests", Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public Scooter.Repo.ScooterServices.GetAllReservationDevices.GetAllReservationDevicesRequest data;
        
        public GetAllReservationDevicesRequest() {
        }
        
        public GetAllReservationDevicesRequest(Scooter.Repo.ScooterServices.GetAllReservationDevices.GetAllReservationDevicesRequest data) {
            this.data = data;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class TestLoginResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="TestLoginResponse", Namespace="CarSharing/Responses", Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public Scooter.Repo.ScooterServices.Common.ErrorInfo data;
        
        public TestLoginResponse() {
        }
        
        public TestLoginResponse(Scooter.Repo.ScooterServices.Common.ErrorInfo data) {
            this.data = data;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class IdentityTokenMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="IdentityToken ", Namespace="CarSharing/IdentityTokens", Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public LorraLia.Carsharing.Mobile.Portable.ScooterService.IdentityToken data;
        
        public IdentityTokenMessage() {
        }
        
        public IdentityTokenMessage(LorraLia.Carsharing.Mobile.Portable.ScooterService.IdentityToken data) {
            this.data = data;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class MyAccount {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="MyAccount", Namespace="CarSharing/MyAccount", Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public Scooter.Repo.ScooterServices.Common.MyAccount data;
        
        public MyAccount() {
        }
        
        public MyAccount(Scooter.Repo.ScooterServices.Common.MyAccount data) {
            this.data = data;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class StartUsingResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="StartUsingResponse", Namespace="CarSharing/Responses", Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public Scooter.Repo.ScooterServices.StartUsing.StartUsingResponse data;
        
        public StartUsingResponse() {
        }
        
        public StartUsingResponse(Scooter.Repo.ScooterServices.StartUsing.StartUsingResponse data) {
            this.data = data;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class StartUsingRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="StartUsingRequest", Namespace="CarSharing/Requests", Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public Scooter.Repo.ScooterServices.StartUsing.StartUsingRequest data;
        
        public StartUsingRequest() {
        }
        
        public StartUsingRequest(Scooter.Repo.ScooterServices.StartUsing.StartUsingRequest data) {
            this.data = data;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class StopUsingResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="StopUsingResponse", Namespace="CarSharing/Responses", Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public Scooter.Repo.ScooterServices.StopUsing.StopUsingResponse data;
        
        public StopUsingResponse() {
        }
        
        public StopUsingResponse(Scooter.Repo.ScooterServices.StopUsing.StopUsingResponse data) {
            this.data = data;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class StopUsingRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="StopUsingRequest", Namespace="CarSharing/Requests", Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public Scooter.Repo.ScooterServices.StopUsing.StopUsingRequest data;
        
        public StopUsingRequest() {
        }
        
        public StopUsingRequest(Scooter.Repo.ScooterServices.StopUsing.StopUsingRequest data) {
            this.data = data;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ParkingResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ParkingResponseData", Namespace="CarSharing/Responses", Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public Scooter.Repo.ScooterServices.Parking.ParkingResponse data;
        
        public ParkingResponse() {
        }
        
        public ParkingResponse(Scooter.Repo.ScooterServices.Parking.ParkingResponse data) {
            this.data = data;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ParkingRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ParkingRequest", Namespace="CarSharing/Requests", Order=0)]
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public Scooter.Repo.ScooterServices.Parking.ParkingRequest data;
        
        public ParkingRequest() {
        }
        
        public ParkingRequest(Scooter.Repo.ScooterServices.Parking.ParkingRequest data) {
            this.data = data;
        }
    }
}
