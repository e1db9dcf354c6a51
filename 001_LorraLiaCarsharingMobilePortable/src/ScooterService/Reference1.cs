namespace LorraLia.Carsharing.Mobile.Portable.ScooterService {
    using System.Diagnostics;
    using System.ComponentModel;
    using System;
    using System.Xml.Serialization;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName="LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService")]
    public interface IScooterService {
        
        // CODEGEN: Zamawianie kontraktu jest niemożliwe, ponieważ właściwość wiadomości Przedstawiciel jest ustawiona na wartość inną niż „nieopakowany”.
        [OperationContractAttribute(AsyncPattern=true, Action="CarSharing/GetAllFreeDevicesNaviparking", ReplyAction="CarSharing/GetAllFreeDevicesResponse")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginGetAllFreeDevicesNaviparking(LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllFreeDevicesRequest parameters, System.AsyncCallback callback, object asyncState);
        
        LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllFreeDevicesResponse EndGetAllFreeDevicesNaviparking(System.IAsyncResult result);
        
        // CODEGEN: Zamawianie kontraktu jest niemożliwe, ponieważ właściwość wiadomości Przedstawiciel jest ustawiona na wartość inną niż „nieopakowany”.
        [OperationContractAttribute(AsyncPattern=true, Action="CarSharing/GetAllFreeDevices", ReplyAction="CarSharing/GetAllFreeDevicesResponse")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginGetAllFreeDevices(LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllFreeDevicesRequest parameters, System.AsyncCallback callback, object asyncState);
        
        LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllFreeDevicesResponse EndGetAllFreeDevices(System.IAsyncResult result);
        
        // CODEGEN: Zamawianie kontraktu jest niemożliwe, ponieważ właściwość wiadomości Przedstawiciel jest ustawiona na wartość inną niż „nieopakowany”.
        [OperationContractAttribute(AsyncPattern=true, Action="CarSharing/Reservation", ReplyAction="CarSharing/ReservationResponse")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginReservation(LorraLia.Carsharing.Mobile.Portable.ScooterService.ReservationRequest parameters, System.AsyncCallback callback, object asyncState);
        
        LorraLia.Carsharing.Mobile.Portable.ScooterService.ReservationResponse EndReservation(System.IAsyncResult result);
        
        // CODEGEN: Zamawianie kontraktu jest niemożliwe, ponieważ właściwość wiadomości Przedstawiciel jest ustawiona na wartość inną niż „nieopakowany”.
        [OperationContractAttribute(AsyncPattern=true, Action="CarSharing/UnReservation", ReplyAction="CarSharing/UnReservationResponse")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginUnReservation(LorraLia.Carsharing.Mobile.Portable.ScooterService.UnReservationRequest parameters, System.AsyncCallback callback, object asyncState);
        
        LorraLia.Carsharing.Mobile.Portable.ScooterService.UnReservationResponse EndUnReservation(System.IAsyncResult result);
        
        // CODEGEN: Zamawianie kontraktu jest niemożliwe, ponieważ właściwość wiadomości Przedstawiciel jest ustawiona na wartość inną niż „nieopakowany”.
        [OperationContractAttribute(AsyncPattern=true, Action="CarSharing/GetAllReservationDevices", ReplyAction="CarSharing/GetAllReservationDevicesResponse")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginGetAllReservationDevices(LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllReservationDevicesRequest parameters, System.AsyncCallback callback, object asyncState);
        
        LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllReservationDevicesResponse EndGetAllReservationDevices(System.IAsyncResult result);
        
        // CODEGEN: Zamawianie kontraktu jest niemożliwe, ponieważ właściwość wiadomości Przedstawiciel jest ustawiona na wartość inną niż „nieopakowany”.
        [OperationContractAttribute(AsyncPattern=true, Action="CarSharing/TestLogin", ReplyAction="CarSharing/TestLoginResponse")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginTestLogin(LorraLia.Carsharing.Mobile.Portable.ScooterService.IdentityToken parameters, System.AsyncCallback callback, object asyncState);
        
        LorraLia.Carsharing.Mobile.Portable.ScooterService.ErrorInfo EndTestLogin(System.IAsyncResult result);
        
        // CODEGEN: Zamawianie kontraktu jest niemożliwe, ponieważ właściwość wiadomości Przedstawiciel jest ustawiona na wartość inną niż „nieopakowany”.
        [OperationContractAttribute(AsyncPattern=true, Action="CarSharing/GetMyAccount", ReplyAction="CarSharing/MyAccount")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginGetMyAccount(LorraLia.Carsharing.Mobile.Portable.ScooterService.IdentityTokenMessage request, System.AsyncCallback callback, object asyncState);
        
        LorraLia.Carsharing.Mobile.Portable.ScooterService.MyAccount EndGetMyAccount(System.IAsyncResult result);
        
        // CODEGEN: Zamawianie kontraktu jest niemożliwe, ponieważ właściwość wiadomości Przedstawiciel jest ustawiona na wartość inną niż „nieopakowany”.
        [OperationContractAttribute(AsyncPattern=true, Action="CarSharing/StartUsing", ReplyAction="CarSharing/StartUsingResponse")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginStartUsing(LorraLia.Carsharing.Mobile.Portable.ScooterService.StartUsingRequest request, System.AsyncCallback callback, object asyncState);
        
        LorraLia.Carsharing.Mobile.Portable.ScooterService.StartUsingResponse EndStartUsing(System.IAsyncResult result);
        
        // CODEGEN: Zamawianie kontraktu jest niemożliwe, ponieważ właściwość wiadomości Przedstawiciel jest ustawiona na wartość inną niż „nieopakowany”.
        [OperationContractAttribute(AsyncPattern=true, Action="CarSharing/StopUsing", ReplyAction="CarSharing/StopUsingResponse")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginStopUsing(LorraLia.Carsharing.Mobile.Portable.ScooterService.StopUsingRequest request, System.AsyncCallback callback, object asyncState);
        
        LorraLia.Carsharing.Mobile.Portable.ScooterService.StopUsingResponse EndStopUsing(System.IAsyncResult result);
        
        // CODEGEN: Zamawianie kontraktu jest niemożliwe, ponieważ właściwość wiadomości Przedstawiciel jest ustawiona na wartość inną niż „nieopakowany”.
        [OperationContractAttribute(AsyncPattern=true, Action="CarSharing/Parking", ReplyAction="CarSharing/ParkingResponse")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginParking(LorraLia.Carsharing.Mobile.Portable.ScooterService.ParkingRequest request, System.AsyncCallback callback, object asyncState);
        
        LorraLia.Carsharing.Mobile.Portable.ScooterService.ParkingResponse EndParking(System.IAsyncResult result);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IScooterServiceChannel : LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService, System.ServiceModel.IClientChannel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ScooterServiceClient : System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>, LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService {
        
        private System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.BeginOperationDelegate onBeginGetAllFreeDevicesNaviparkingDelegate;
        
        private System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.EndOperationDelegate onEndGetAllFreeDevicesNaviparkingDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllFreeDevicesNaviparkingCompletedDelegate;
        
        private System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.BeginOperationDelegate onBeginGetAllFreeDevicesDelegate;
        
        private System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.EndOperationDelegate onEndGetAllFreeDevicesDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllFreeDevicesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.BeginOperationDelegate onBeginReservationDelegate;
        
        private System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.EndOperationDelegate onEndReservationDelegate;
        
        private System.Threading.SendOrPostCallback onReservationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.BeginOperationDelegate onBeginUnReservationDelegate;
        
        private System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.EndOperationDelegate onEndUnReservationDelegate;
        
        private System.Threading.SendOrPostCallback onUnReservationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.BeginOperationDelegate onBeginGetAllReservationDevicesDelegate;
        
        private System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.EndOperationDelegate onEndGetAllReservationDevicesDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllReservationDevicesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.BeginOperationDelegate onBeginTestLoginDelegate;
        
        private System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.EndOperationDelegate onEndTestLoginDelegate;
        
        private System.Threading.SendOrPostCallback onTestLoginCompletedDelegate;
        
        private System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.BeginOperationDelegate onBeginGetMyAccountDelegate;
        
        private System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.EndOperationDelegate onEndGetMyAccountDelegate;
        
        private System.Threading.SendOrPostCallback onGetMyAccountCompletedDelegate;
        
        private System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.BeginOperationDelegate onBeginStartUsingDelegate;
        
        private System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.EndOperationDelegate onEndStartUsingDelegate;
        
        private System.Threading.SendOrPostCallback onStartUsingCompletedDelegate;
        
        private System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.BeginOperationDelegate onBeginStopUsingDelegate;
        
        private System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.EndOperationDelegate onEndStopUsingDelegate;
        
        private System.Threading.SendOrPostCallback onStopUsingCompletedDelegate;
        
        private System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.BeginOperationDelegate onBeginParkingDelegate;
        
        private System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.EndOperationDelegate onEndParkingDelegate;
        
        private System.Threading.SendOrPostCallback onParkingCompletedDelegate;
        
        private System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public ScooterServiceClient(EndpointConfiguration endpointConfiguration) : 
                base(ScooterServiceClient.GetBindingForEndpoint(endpointConfiguration), ScooterServiceClient.GetEndpointAddress(endpointConfiguration)) {
        }
        
        public ScooterServiceClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(ScooterServiceClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
        }
        
        public ScooterServiceClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(ScooterServiceClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
        }
        
        public ScooterServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpCoo" +
                            "kieContainerBindingElement.");
                }
            }
        }
        
        public event System.EventHandler<GetAllFreeDevicesNaviparkingCompletedEventArgs> GetAllFreeDevicesNaviparkingCompleted;
        
        public event System.EventHandler<GetAllFreeDevicesCompletedEventArgs> GetAllFreeDevicesCompleted;
        
        public event System.EventHandler<ReservationCompletedEventArgs> ReservationCompleted;
        
        public event System.EventHandler<UnReservationCompletedEventArgs> UnReservationCompleted;
        
        public event System.EventHandler<GetAllReservationDevicesCompletedEventArgs> GetAllReservationDevicesCompleted;
        
        public event System.EventHandler<TestLoginCompletedEventArgs> TestLoginCompleted;
        
        public event System.EventHandler<GetMyAccountCompletedEventArgs> GetMyAccountCompleted;
        
        public event System.EventHandler<StartUsingCompletedEventArgs> StartUsingCompleted;
        
        public event System.EventHandler<StopUsingCompletedEventArgs> StopUsingCompleted;
        
        public event System.EventHandler<ParkingCompletedEventArgs> ParkingCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService.BeginGetAllFreeDevicesNaviparking(LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllFreeDevicesRequest parameters, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllFreeDevicesNaviparking(parameters, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllFreeDevicesResponse LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService.EndGetAllFreeDevicesNaviparking(System.IAsyncResult result) {
            return base.Channel.EndGetAllFreeDevicesNaviparking(result);
        }
        
        private System.IAsyncResult OnBeginGetAllFreeDevicesNaviparking(object[] inValues, System.AsyncCallback callback, object asyncState) {
            LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllFreeDevicesRequest parameters = ((LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllFreeDevicesRequest)(inValues[0]));
            return ((LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService)(this)).BeginGetAllFreeDevicesNaviparking(parameters, callback, asyncState);
        }
        
        private object[] OnEndGetAllFreeDevicesNaviparking(System.IAsyncResult result) {
            LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllFreeDevicesResponse retVal = ((LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService)(this)).EndGetAllFreeDevicesNaviparking(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAllFreeDevicesNaviparkingCompleted(object state) {
            if ((this.GetAllFreeDevicesNaviparkingCompleted != null)) {
                System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllFreeDevicesNaviparkingCompleted(this, new GetAllFreeDevicesNaviparkingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllFreeDevicesNaviparkingAsync(LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllFreeDevicesRequest parameters) {
            this.GetAllFreeDevicesNaviparkingAsync(parameters, null);
        }
        
        public void GetAllFreeDevicesNaviparkingAsync(LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllFreeDevicesRequest parameters, object userState) {
            if ((this.onBeginGetAllFreeDevicesNaviparkingDelegate == null)) {
                this.onBeginGetAllFreeDevicesNaviparkingDelegate = new System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.BeginOperationDelegate(this.OnBeginGetAllFreeDevicesNaviparking);
            }
            if ((this.onEndGetAllFreeDevicesNaviparkingDelegate == null)) {
                this.onEndGetAllFreeDevicesNaviparkingDelegate = new System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.EndOperationDelegate(this.OnEndGetAllFreeDevicesNaviparking);
            }
            if ((this.onGetAllFreeDevicesNaviparkingCompletedDelegate == null)) {
                this.onGetAllFreeDevicesNaviparkingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllFreeDevicesNaviparkingCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllFreeDevicesNaviparkingDelegate, new object[] {
                        parameters}, this.onEndGetAllFreeDevicesNaviparkingDelegate, this.onGetAllFreeDevicesNaviparkingCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService.BeginGetAllFreeDevices(LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllFreeDevicesRequest parameters, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllFreeDevices(parameters, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllFreeDevicesResponse LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService.EndGetAllFreeDevices(System.IAsyncResult result) {
            return base.Channel.EndGetAllFreeDevices(result);
        }
        
        private System.IAsyncResult OnBeginGetAllFreeDevices(object[] inValues, System.AsyncCallback callback, object asyncState) {
            LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllFreeDevicesRequest parameters = ((LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllFreeDevicesRequest)(inValues[0]));
            return ((LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService)(this)).BeginGetAllFreeDevices(parameters, callback, asyncState);
        }
        
        private object[] OnEndGetAllFreeDevices(System.IAsyncResult result) {
            LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllFreeDevicesResponse retVal = ((LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService)(this)).EndGetAllFreeDevices(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAllFreeDevicesCompleted(object state) {
            if ((this.GetAllFreeDevicesCompleted != null)) {
                System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllFreeDevicesCompleted(this, new GetAllFreeDevicesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllFreeDevicesAsync(LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllFreeDevicesRequest parameters) {
            this.GetAllFreeDevicesAsync(parameters, null);
        }
        
        public void GetAllFreeDevicesAsync(LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllFreeDevicesRequest parameters, object userState) {
            if ((this.onBeginGetAllFreeDevicesDelegate == null)) {
                this.onBeginGetAllFreeDevicesDelegate = new System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.BeginOperationDelegate(this.OnBeginGetAllFreeDevices);
            }
            if ((this.onEndGetAllFreeDevicesDelegate == null)) {
                this.onEndGetAllFreeDevicesDelegate = new System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.EndOperationDelegate(this.OnEndGetAllFreeDevices);
            }
            if ((this.onGetAllFreeDevicesCompletedDelegate == null)) {
                this.onGetAllFreeDevicesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllFreeDevicesCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllFreeDevicesDelegate, new object[] {
                        parameters}, this.onEndGetAllFreeDevicesDelegate, this.onGetAllFreeDevicesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService.BeginReservation(LorraLia.Carsharing.Mobile.Portable.ScooterService.ReservationRequest parameters, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReservation(parameters, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LorraLia.Carsharing.Mobile.Portable.ScooterService.ReservationResponse LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService.EndReservation(System.IAsyncResult result) {
            return base.Channel.EndReservation(result);
        }
        
        private System.IAsyncResult OnBeginReservation(object[] inValues, System.AsyncCallback callback, object asyncState) {
            LorraLia.Carsharing.Mobile.Portable.ScooterService.ReservationRequest parameters = ((LorraLia.Carsharing.Mobile.Portable.ScooterService.ReservationRequest)(inValues[0]));
            return ((LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService)(this)).BeginReservation(parameters, callback, asyncState);
        }
        
        private object[] OnEndReservation(System.IAsyncResult result) {
            LorraLia.Carsharing.Mobile.Portable.ScooterService.ReservationResponse retVal = ((LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService)(this)).EndReservation(result);
            return new object[] {
                    retVal};
        }
        
        private void OnReservationCompleted(object state) {
            if ((this.ReservationCompleted != null)) {
                System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.InvokeAsyncCompletedEventArgs)(state));
                this.ReservationCompleted(this, new ReservationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ReservationAsync(LorraLia.Carsharing.Mobile.Portable.ScooterService.ReservationRequest parameters) {
            this.ReservationAsync(parameters, null);
        }
        
        public void ReservationAsync(LorraLia.Carsharing.Mobile.Portable.ScooterService.ReservationRequest parameters, object userState) {
            if ((this.onBeginReservationDelegate == null)) {
                this.onBeginReservationDelegate = new System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.BeginOperationDelegate(this.OnBeginReservation);
            }
            if ((this.onEndReservationDelegate == null)) {
                this.onEndReservationDelegate = new System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.EndOperationDelegate(this.OnEndReservation);
            }
            if ((this.onReservationCompletedDelegate == null)) {
                this.onReservationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReservationCompleted);
            }
            base.InvokeAsync(this.onBeginReservationDelegate, new object[] {
                        parameters}, this.onEndReservationDelegate, this.onReservationCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService.BeginUnReservation(LorraLia.Carsharing.Mobile.Portable.ScooterService.UnReservationRequest parameters, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUnReservation(parameters, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LorraLia.Carsharing.Mobile.Portable.ScooterService.UnReservationResponse LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService.EndUnReservation(System.IAsyncResult result) {
            return base.Channel.EndUnReservation(result);
        }
        
        private System.IAsyncResult OnBeginUnReservation(object[] inValues, System.AsyncCallback callback, object asyncState) {
            LorraLia.Carsharing.Mobile.Portable.ScooterService.UnReservationRequest parameters = ((LorraLia.Carsharing.Mobile.Portable.ScooterService.UnReservationRequest)(inValues[0]));
            return ((LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService)(this)).BeginUnReservation(parameters, callback, asyncState);
        }
        
        private object[] OnEndUnReservation(System.IAsyncResult result) {
            LorraLia.Carsharing.Mobile.Portable.ScooterService.UnReservationResponse retVal = ((LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService)(this)).EndUnReservation(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUnReservationCompleted(object state) {
            if ((this.UnReservationCompleted != null)) {
                System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.InvokeAsyncCompletedEventArgs)(state));
                this.UnReservationCompleted(this, new UnReservationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UnReservationAsync(LorraLia.Carsharing.Mobile.Portable.ScooterService.UnReservationRequest parameters) {
            this.UnReservationAsync(parameters, null);
        }
        
        public void UnReservationAsync(LorraLia.Carsharing.Mobile.Portable.ScooterService.UnReservationRequest parameters, object userState) {
            if ((this.onBeginUnReservationDelegate == null)) {
                this.onBeginUnReservationDelegate = new System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.BeginOperationDelegate(this.OnBeginUnReservation);
            }
            if ((this.onEndUnReservationDelegate == null)) {
                this.onEndUnReservationDelegate = new System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.EndOperationDelegate(this.OnEndUnReservation);
            }
            if ((this.onUnReservationCompletedDelegate == null)) {
                this.onUnReservationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUnReservationCompleted);
            }
            base.InvokeAsync(this.onBeginUnReservationDelegate, new object[] {
                        parameters}, this.onEndUnReservationDelegate, this.onUnReservationCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService.BeginGetAllReservationDevices(LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllReservationDevicesRequest parameters, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllReservationDevices(parameters, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllReservationDevicesResponse LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService.EndGetAllReservationDevices(System.IAsyncResult result) {
            return base.Channel.EndGetAllReservationDevices(result);
        }
        
        private System.IAsyncResult OnBeginGetAllReservationDevices(object[] inValues, System.AsyncCallback callback, object asyncState) {
            LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllReservationDevicesRequest parameters = ((LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllReservationDevicesRequest)(inValues[0]));
            return ((LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService)(this)).BeginGetAllReservationDevices(parameters, callback, asyncState);
        }
        
        private object[] OnEndGetAllReservationDevices(System.IAsyncResult result) {
            LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllReservationDevicesResponse retVal = ((LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService)(this)).EndGetAllReservationDevices(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAllReservationDevicesCompleted(object state) {
            if ((this.GetAllReservationDevicesCompleted != null)) {
                System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllReservationDevicesCompleted(this, new GetAllReservationDevicesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllReservationDevicesAsync(LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllReservationDevicesRequest parameters) {
            this.GetAllReservationDevicesAsync(parameters, null);
        }
        
        public void GetAllReservationDevicesAsync(LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllReservationDevicesRequest parameters, object userState) {
            if ((this.onBeginGetAllReservationDevicesDelegate == null)) {
                this.onBeginGetAllReservationDevicesDelegate = new System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.BeginOperationDelegate(this.OnBeginGetAllReservationDevices);
            }
            if ((this.onEndGetAllReservationDevicesDelegate == null)) {
                this.onEndGetAllReservationDevicesDelegate = new System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.EndOperationDelegate(this.OnEndGetAllReservationDevices);
            }
            if ((this.onGetAllReservationDevicesCompletedDelegate == null)) {
                this.onGetAllReservationDevicesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllReservationDevicesCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllReservationDevicesDelegate, new object[] {
                        parameters}, this.onEndGetAllReservationDevicesDelegate, this.onGetAllReservationDevicesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService.BeginTestLogin(LorraLia.Carsharing.Mobile.Portable.ScooterService.IdentityToken parameters, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTestLogin(parameters, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LorraLia.Carsharing.Mobile.Portable.ScooterService.ErrorInfo LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService.EndTestLogin(System.IAsyncResult result) {
            return base.Channel.EndTestLogin(result);
        }
        
        private System.IAsyncResult OnBeginTestLogin(object[] inValues, System.AsyncCallback callback, object asyncState) {
            LorraLia.Carsharing.Mobile.Portable.ScooterService.IdentityToken parameters = ((LorraLia.Carsharing.Mobile.Portable.ScooterService.IdentityToken)(inValues[0]));
            return ((LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService)(this)).BeginTestLogin(parameters, callback, asyncState);
        }
        
        private object[] OnEndTestLogin(System.IAsyncResult result) {
            LorraLia.Carsharing.Mobile.Portable.ScooterService.ErrorInfo retVal = ((LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService)(this)).EndTestLogin(result);
            return new object[] {
                    retVal};
        }
        
        private void OnTestLoginCompleted(object state) {
            if ((this.TestLoginCompleted != null)) {
                System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.InvokeAsyncCompletedEventArgs)(state));
                this.TestLoginCompleted(this, new TestLoginCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void TestLoginAsync(LorraLia.Carsharing.Mobile.Portable.ScooterService.IdentityToken parameters) {
            this.TestLoginAsync(parameters, null);
        }
        
        public void TestLoginAsync(LorraLia.Carsharing.Mobile.Portable.ScooterService.IdentityToken parameters, object userState) {
            if ((this.onBeginTestLoginDelegate == null)) {
                this.onBeginTestLoginDelegate = new System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.BeginOperationDelegate(this.OnBeginTestLogin);
            }
            if ((this.onEndTestLoginDelegate == null)) {
                this.onEndTestLoginDelegate = new System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.EndOperationDelegate(this.OnEndTestLogin);
            }
            if ((this.onTestLoginCompletedDelegate == null)) {
                this.onTestLoginCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnTestLoginCompleted);
            }
            base.InvokeAsync(this.onBeginTestLoginDelegate, new object[] {
                        parameters}, this.onEndTestLoginDelegate, this.onTestLoginCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService.BeginGetMyAccount(LorraLia.Carsharing.Mobile.Portable.ScooterService.IdentityTokenMessage request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMyAccount(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LorraLia.Carsharing.Mobile.Portable.ScooterService.MyAccount LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService.EndGetMyAccount(System.IAsyncResult result) {
            return base.Channel.EndGetMyAccount(result);
        }
        
        private System.IAsyncResult OnBeginGetMyAccount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            LorraLia.Carsharing.Mobile.Portable.ScooterService.IdentityTokenMessage request = ((LorraLia.Carsharing.Mobile.Portable.ScooterService.IdentityTokenMessage)(inValues[0]));
            return ((LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService)(this)).BeginGetMyAccount(request, callback, asyncState);
        }
        
        private object[] OnEndGetMyAccount(System.IAsyncResult result) {
            LorraLia.Carsharing.Mobile.Portable.ScooterService.MyAccount retVal = ((LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService)(this)).EndGetMyAccount(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetMyAccountCompleted(object state) {
            if ((this.GetMyAccountCompleted != null)) {
                System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMyAccountCompleted(this, new GetMyAccountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetMyAccountAsync(LorraLia.Carsharing.Mobile.Portable.ScooterService.IdentityTokenMessage request) {
            this.GetMyAccountAsync(request, null);
        }
        
        public void GetMyAccountAsync(LorraLia.Carsharing.Mobile.Portable.ScooterService.IdentityTokenMessage request, object userState) {
            if ((this.onBeginGetMyAccountDelegate == null)) {
                this.onBeginGetMyAccountDelegate = new System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.BeginOperationDelegate(this.OnBeginGetMyAccount);
            }
            if ((this.onEndGetMyAccountDelegate == null)) {
                this.onEndGetMyAccountDelegate = new System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.EndOperationDelegate(this.OnEndGetMyAccount);
            }
            if ((this.onGetMyAccountCompletedDelegate == null)) {
                this.onGetMyAccountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMyAccountCompleted);
            }
            base.InvokeAsync(this.onBeginGetMyAccountDelegate, new object[] {
                        request}, this.onEndGetMyAccountDelegate, this.onGetMyAccountCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService.BeginStartUsing(LorraLia.Carsharing.Mobile.Portable.ScooterService.StartUsingRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStartUsing(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LorraLia.Carsharing.Mobile.Portable.ScooterService.StartUsingResponse LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService.EndStartUsing(System.IAsyncResult result) {
            return base.Channel.EndStartUsing(result);
        }
        
        private System.IAsyncResult OnBeginStartUsing(object[] inValues, System.AsyncCallback callback, object asyncState) {
            LorraLia.Carsharing.Mobile.Portable.ScooterService.StartUsingRequest request = ((LorraLia.Carsharing.Mobile.Portable.ScooterService.StartUsingRequest)(inValues[0]));
            return ((LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService)(this)).BeginStartUsing(request, callback, asyncState);
        }
        
        private object[] OnEndStartUsing(System.IAsyncResult result) {
            LorraLia.Carsharing.Mobile.Portable.ScooterService.StartUsingResponse retVal = ((LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService)(this)).EndStartUsing(result);
            return new object[] {
                    retVal};
        }
        
        private void OnStartUsingCompleted(object state) {
            if ((this.StartUsingCompleted != null)) {
                System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.InvokeAsyncCompletedEventArgs)(state));
                this.StartUsingCompleted(this, new StartUsingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void StartUsingAsync(LorraLia.Carsharing.Mobile.Portable.ScooterService.StartUsingRequest request) {
            this.StartUsingAsync(request, null);
        }
        
        public void StartUsingAsync(LorraLia.Carsharing.Mobile.Portable.ScooterService.StartUsingRequest request, object userState) {
            if ((this.onBeginStartUsingDelegate == null)) {
                this.onBeginStartUsingDelegate = new System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.BeginOperationDelegate(this.OnBeginStartUsing);
            }
            if ((this.onEndStartUsingDelegate == null)) {
                this.onEndStartUsingDelegate = new System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.EndOperationDelegate(this.OnEndStartUsing);
            }
            if ((this.onStartUsingCompletedDelegate == null)) {
                this.onStartUsingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStartUsingCompleted);
            }
            base.InvokeAsync(this.onBeginStartUsingDelegate, new object[] {
                        request}, this.onEndStartUsingDelegate, this.onStartUsingCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService.BeginStopUsing(LorraLia.Carsharing.Mobile.Portable.ScooterService.StopUsingRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStopUsing(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LorraLia.Carsharing.Mobile.Portable.ScooterService.StopUsingResponse LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService.EndStopUsing(System.IAsyncResult result) {
            return base.Channel.EndStopUsing(result);
        }
        
        private System.IAsyncResult OnBeginStopUsing(object[] inValues, System.AsyncCallback callback, object asyncState) {
            LorraLia.Carsharing.Mobile.Portable.ScooterService.StopUsingRequest request = ((LorraLia.Carsharing.Mobile.Portable.ScooterService.StopUsingRequest)(inValues[0]));
            return ((LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService)(this)).BeginStopUsing(request, callback, asyncState);
        }
        
        private object[] OnEndStopUsing(System.IAsyncResult result) {
            LorraLia.Carsharing.Mobile.Portable.ScooterService.StopUsingResponse retVal = ((LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService)(this)).EndStopUsing(result);
            return new object[] {
                    retVal};
        }
        
        private void OnStopUsingCompleted(object state) {
            if ((this.StopUsingCompleted != null)) {
                System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.InvokeAsyncCompletedEventArgs)(state));
                this.StopUsingCompleted(this, new StopUsingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void StopUsingAsync(LorraLia.Carsharing.Mobile.Portable.ScooterService.StopUsingRequest request) {
            this.StopUsingAsync(request, null);
        }
        
        public void StopUsingAsync(LorraLia.Carsharing.Mobile.Portable.ScooterService.StopUsingRequest request, object userState) {
            if ((this.onBeginStopUsingDelegate == null)) {
                this.onBeginStopUsingDelegate = new System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.BeginOperationDelegate(this.OnBeginStopUsing);
            }
            if ((this.onEndStopUsingDelegate == null)) {
                this.onEndStopUsingDelegate = new System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.EndOperationDelegate(this.OnEndStopUsing);
            }
            if ((this.onStopUsingCompletedDelegate == null)) {
                this.onStopUsingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStopUsingCompleted);
            }
            base.InvokeAsync(this.onBeginStopUsingDelegate, new object[] {
                        request}, this.onEndStopUsingDelegate, this.onStopUsingCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService.BeginParking(LorraLia.Carsharing.Mobile.Portable.ScooterService.ParkingRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginParking(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LorraLia.Carsharing.Mobile.Portable.ScooterService.ParkingResponse LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService.EndParking(System.IAsyncResult result) {
            return base.Channel.EndParking(result);
        }
        
        private System.IAsyncResult OnBeginParking(object[] inValues, System.AsyncCallback callback, object asyncState) {
            LorraLia.Carsharing.Mobile.Portable.ScooterService.ParkingRequest request = ((LorraLia.Carsharing.Mobile.Portable.ScooterService.ParkingRequest)(inValues[0]));
            return ((LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService)(this)).BeginParking(request, callback, asyncState);
        }
        
        private object[] OnEndParking(System.IAsyncResult result) {
            LorraLia.Carsharing.Mobile.Portable.ScooterService.ParkingResponse retVal = ((LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService)(this)).EndParking(result);
            return new object[] {
                    retVal};
        }
        
        private void OnParkingCompleted(object state) {
            if ((this.ParkingCompleted != null)) {
                System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.InvokeAsyncCompletedEventArgs)(state));
                this.ParkingCompleted(this, new ParkingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ParkingAsync(LorraLia.Carsharing.Mobile.Portable.ScooterService.ParkingRequest request) {
            this.ParkingAsync(request, null);
        }
        
        public void ParkingAsync(LorraLia.Carsharing.Mobile.Portable.ScooterService.ParkingRequest request, object userState) {
            if ((this.onBeginParkingDelegate == null)) {
                this.onBeginParkingDelegate = new System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.BeginOperationDelegate(this.OnBeginParking);
            }
            if ((this.onEndParkingDelegate == null)) {
                this.onEndParkingDelegate = new System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.EndOperationDelegate(this.OnEndParking);
            }
            if ((this.onParkingCompletedDelegate == null)) {
                this.onParkingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnParkingCompleted);
            }
            base.InvokeAsync(this.onBeginParkingDelegate, new object[] {
                        request}, this.onEndParkingDelegate, this.onParkingCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService CreateChannel() {
            return new ScooterServiceClientChannel(this);
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private class ScooterServiceClientChannel : System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>.ChannelBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService>, LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService {
            
            public ScooterServiceClientChannel(System.ServiceModel.ClientBase<LorraLia.Carsharing.Mobile.Portable.ScooterService.IScooterService> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginGetAllFreeDevicesNaviparking(LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllFreeDevicesRequest parameters, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = parameters;
                System.IAsyncResult _result = base.BeginInvoke("GetAllFreeDevicesNaviparking", _args, callback, asyncState);
                return _result;
            }
            
            public LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllFreeDevicesResponse EndGetAllFreeDevicesNaviparking(System.IAsyncResult result) {
                object[] _args = new object[0];
                LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllFreeDevicesResponse _result = ((LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllFreeDevicesResponse)(base.EndInvoke("GetAllFreeDevicesNaviparking", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetAllFreeDevices(LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllFreeDevicesRequest parameters, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = parameters;
                System.IAsyncResult _result = base.BeginInvoke("GetAllFreeDevices", _args, callback, asyncState);
                return _result;
            }
            
            public LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllFreeDevicesResponse EndGetAllFreeDevices(System.IAsyncResult result) {
                object[] _args = new object[0];
                LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllFreeDevicesResponse _result = ((LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllFreeDevicesResponse)(base.EndInvoke("GetAllFreeDevices", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginReservation(LorraLia.Carsharing.Mobile.Portable.ScooterService.ReservationRequest parameters, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = parameters;
                System.IAsyncResult _result = base.BeginInvoke("Reservation", _args, callback, asyncState);
                return _result;
            }
            
            public LorraLia.Carsharing.Mobile.Portable.ScooterService.ReservationResponse EndReservation(System.IAsyncResult result) {
                object[] _args = new object[0];
                LorraLia.Carsharing.Mobile.Portable.ScooterService.ReservationResponse _result = ((LorraLia.Carsharing.Mobile.Portable.ScooterService.ReservationResponse)(base.EndInvoke("Reservation", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginUnReservation(LorraLia.Carsharing.Mobile.Portable.ScooterService.UnReservationRequest parameters, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = parameters;
                System.IAsyncResult _result = base.BeginInvoke("UnReservation", _args, callback, asyncState);
                return _result;
            }
            
            public LorraLia.Carsharing.Mobile.Portable.ScooterService.UnReservationResponse EndUnReservation(System.IAsyncResult result) {
                object[] _args = new object[0];
                LorraLia.Carsharing.Mobile.Portable.ScooterService.UnReservationResponse _result = ((LorraLia.Carsharing.Mobile.Portable.ScooterService.UnReservationResponse)(base.EndInvoke("UnReservation", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetAllReservationDevices(LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllReservationDevicesRequest parameters, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = parameters;
                System.IAsyncResult _result = base.BeginInvoke("GetAllReservationDevices", _args, callback, asyncState);
                return _result;
            }
            
            public LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllReservationDevicesResponse EndGetAllReservationDevices(System.IAsyncResult result) {
                object[] _args = new object[0];
                LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllReservationDevicesResponse _result = ((LorraLia.Carsharing.Mobile.Portable.ScooterService.GetAllReservationDevicesResponse)(base.EndInvoke("GetAllReservationDevices", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginTestLogin(LorraLia.Carsharing.Mobile.Portable.ScooterService.IdentityToken parameters, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = parameters;
                System.IAsyncResult _result = base.BeginInvoke("TestLogin", _args, callback, asyncState);
                return _result;
            }
            
            public LorraLia.Carsharing.Mobile.Portable.ScooterService.ErrorInfo EndTestLogin(System.IAsyncResult result) {
                object[] _args = new object[0];
                LorraLia.Carsharing.Mobile.Portable.ScooterService.ErrorInfo _result = ((LorraLia.Carsharing.Mobile.Portable.ScooterService.ErrorInfo)(base.EndInvoke("TestLogin", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetMyAccount(LorraLia.Carsharing.Mobile.Portable.ScooterService.IdentityTokenMessage request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetMyAccount", _args, callback, asyncState);
                return _result;
            }
            
            public LorraLia.Carsharing.Mobile.Portable.ScooterService.MyAccount EndGetMyAccount(System.IAsyncResult result) {
                object[] _args = new object[0];
                LorraLia.Carsharing.Mobile.Portable.ScooterService.MyAccount _result = ((LorraLia.Carsharing.Mobile.Portable.ScooterService.MyAccount)(base.EndInvoke("GetMyAccount", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginStartUsing(LorraLia.Carsharing.Mobile.Portable.ScooterService.StartUsingRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("StartUsing", _args, callback, asyncState);
                return _result;
            }
            
            public LorraLia.Carsharing.Mobile.Portable.ScooterService.StartUsingResponse EndStartUsing(System.IAsyncResult result) {
                object[] _args = new object[0];
                LorraLia.Carsharing.Mobile.Portable.ScooterService.StartUsingResponse _result = ((LorraLia.Carsharing.Mobile.Portable.ScooterService.StartUsingResponse)(base.EndInvoke("StartUsing", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginStopUsing(LorraLia.Carsharing.Mobile.Portable.ScooterService.StopUsingRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("StopUsing", _args, callback, asyncState);
                return _result;
            }
            
            public LorraLia.Carsharing.Mobile.Portable.ScooterService.StopUsingResponse EndStopUsing(System.IAsyncResult result) {
                object[] _args = new object[0];
                LorraLia.Carsharing.Mobile.Portable.ScooterService.StopUsingResponse _result = ((LorraLia.Carsharing.Mobile.Portable.ScooterService.StopUsingResponse)(base.EndInvoke("StopUsing", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginParking(LorraLia.Carsharing.Mobile.Portable.ScooterService.ParkingRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("Parking", _args, callback, asyncState);
                return _result;
            }
            
            public LorraLia.Carsharing.Mobile.Portable.ScooterService.ParkingResponse EndParking(System.IAsyncResult result) {
                object[] _args = new object[0];
                LorraLia.Carsharing.Mobile.Portable.ScooterService.ParkingResponse _result = ((LorraLia.Carsharing.Mobile.Portable.ScooterService.ParkingResponse)(base.EndInvoke("Parking", _args, result)));
                return _result;
            }
        }
    }
}
