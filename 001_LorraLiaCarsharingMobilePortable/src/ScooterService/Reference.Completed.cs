// What the generated client (Reference1.cs) refers to and was not generated with it: the event arguments of its
// <Operation>Completed events, the endpoint configuration type of its configuration constructors, and the sign-in fields of its IdentityToken.
namespace LorraLia.Carsharing.Mobile.Portable.ScooterService {
    using System;
    using System.ComponentModel;

    // The sign-in the service checks (as 004's IdentityToken carries it), beside the generated Token and UserID.
    public partial class IdentityToken {
        public string Email { get; set; }
        public string PassMd5 { get; set; }
        public string SecretHash { get; set; }
    }

    // No endpoint is configured in the generated code (GetBindingForEndpoint throws): use the (Binding, EndpointAddress) constructor.
    public enum EndpointConfiguration {
    }

    public class CompletedEventArgs<T> : AsyncCompletedEventArgs {
        private readonly object[] results;

        public CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public T Result {
            get {
                base.RaiseExceptionIfNecessary();
                return (T)this.results[0];
            }
        }
    }

    public class GetAllFreeDevicesNaviparkingCompletedEventArgs : CompletedEventArgs<GetAllFreeDevicesResponse> {
        public GetAllFreeDevicesNaviparkingCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
    }

    public class GetAllFreeDevicesCompletedEventArgs : CompletedEventArgs<GetAllFreeDevicesResponse> {
        public GetAllFreeDevicesCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
    }

    public class ReservationCompletedEventArgs : CompletedEventArgs<ReservationResponse> {
        public ReservationCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
    }

    public class UnReservationCompletedEventArgs : CompletedEventArgs<UnReservationResponse> {
        public UnReservationCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
    }

    public class GetAllReservationDevicesCompletedEventArgs : CompletedEventArgs<GetAllReservationDevicesResponse> {
        public GetAllReservationDevicesCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
    }

    public class TestLoginCompletedEventArgs : CompletedEventArgs<ErrorInfo> {
        public TestLoginCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
    }

    public class GetMyAccountCompletedEventArgs : CompletedEventArgs<MyAccount> {
        public GetMyAccountCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
    }

    public class StartUsingCompletedEventArgs : CompletedEventArgs<StartUsingResponse> {
        public StartUsingCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
    }

    public class StopUsingCompletedEventArgs : CompletedEventArgs<StopUsingResponse> {
        public StopUsingCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
    }

    public class ParkingCompletedEventArgs : CompletedEventArgs<ParkingResponse> {
        public ParkingCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
    }
}
