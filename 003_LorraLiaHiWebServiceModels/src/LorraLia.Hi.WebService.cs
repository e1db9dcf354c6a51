namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class CheckTransferRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the CheckTransferRequestUserLoginToken
        /// class.
        /// </summary>
        public CheckTransferRequestUserLoginToken()
        {
            // The call runs the optional partial hook. When no other part of this partial class
            // implements CustomInit, the compiler removes the call entirely, so an empty hook
            // costs nothing at run time.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the CheckTransferRequestUserLoginToken
        /// class.
        /// </summary>
        /// <param name="userId">UserId</param>
        /// <param name="userToken">User token</param>
        /// <param name="languageKey">Language key</param>
        public CheckTransferRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
            : base(userId, userToken, languageKey)
        {
            // The base constructor finishes first, including its own CustomInit, before this
            // class's CustomInit runs. Custom code here therefore already sees UserId, UserToken
            // and LanguageKey set. userId has no default value, so every caller must pass it
            // explicitly. The parameterless constructor leaves it at 0.
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public override void Validate()
        {
            // This override adds no checks of its own. All validation for this request token comes
            // from the base class, so removing the base call would make Validate do nothing.
            base.Validate();
        }
    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class CheckTransferResponse
    {
        /// <summary>
        /// Initializes a new instance of the CheckTransferResponse class.
        /// </summary>
        public CheckTransferResponse()
        {
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the CheckTransferResponse class.
        /// </summary>
        /// <param name="responseCode">Response code</param>
        public CheckTransferResponse(bool? result = default(bool?), CheckTransferResponseErrorInfo errorInfo = default(CheckTransferResponseErrorInfo), string responseCode = default(string))
        {
            // Result is nullable, so a reply without a "result" member deserializes to null rather
            // than false. Treat null as "no answer", not as a failed check.
            Result = result;
            // ErrorInfo is null whenever the reply carries no "errorInfo" member. Test it for null
            // before reading ErrorMessage or ErrorCode.
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
            // CustomInit runs last, after every property has been assigned. A hook that reads or
            // adjusts these values sees the caller's arguments rather than defaults.
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// The wire name is fixed by PropertyName. Renaming the C# property leaves the JSON
        /// unchanged, but editing the string breaks the mapping for both reading and writing.
        /// </summary>
        [JsonProperty(PropertyName = "result")]
        public bool? Result { get; set; }

        /// <summary>
        /// Newtonsoft.Json picks the concrete type from this declared type, so the payload is
        /// always read as CheckTransferResponseErrorInfo.
        /// </summary>
        [JsonProperty(PropertyName = "errorInfo")]
        public CheckTransferResponseErrorInfo ErrorInfo { get; set; }

        /// <summary>
        /// ResponseCode is a free-form string. Nothing in these models restricts its values or
        /// parses it.
        /// </summary>
        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class CheckTransferResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the CheckTransferResponseErrorInfo
        /// class.
        /// </summary>
        public CheckTransferResponseErrorInfo()
        {
            // Adds no members to ErrorInfo. It serializes exactly like the base type, with
            // errorMessage, stamp and errorCode.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the CheckTransferResponseErrorInfo
        /// class.
        /// </summary>
        /// <param name="errorMessage">Message to be displayed to the
        /// user</param>
        /// <param name="stamp">Date and time stamp</param>
        /// <param name="errorCode">Code of error</param>
        public CheckTransferResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
            // Arguments are passed to ErrorInfo in the same positional order. Reordering either
            // parameter list silently swaps values between the two string parameters errorMessage
            // and errorCode, because both are strings and the compiler cannot catch the mistake.
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class CityDto
    {
        /// <summary>
        /// Initializes a new instance of the CityDto class.
        /// </summary>
        public CityDto()
        {
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the CityDto class.
        /// </summary>
        /// <param name="id">City Id</param>
        /// <param name="name">City name</param>
        public CityDto(int? id = default(int?), string name = default(string))
        {
            // Id is nullable, so a city sent without "id" deserializes to null rather than 0. Code
            // that uses Id as a key must handle null.
            Id = id;
            Name = name;
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Maps to the JSON member "id". Changing the name string breaks matching with the service
        /// payload.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public int? Id { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class ConfirmPhoneNumberRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// ConfirmPhoneNumberRequestDeviceStruct class.
        /// </summary>
        public ConfirmPhoneNumberRequestDeviceStruct()
        {
            // Adds no members to DeviceStruct. This request's device section has the same JSON
            // shape as every other *RequestDeviceStruct.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// ConfirmPhoneNumberRequestDeviceStruct class.
        /// </summary>
        /// <param name="deviceName">Device name</param>
        /// <param name="deviceIp">Device IP address</param>
        /// <param name="deviceOs">Operating system name</param>
        /// <param name="deviceInfo">Device identifide</param>
        /// <param name="appVersion">Application Version</param>
        /// <param name="location">Location</param>
        public ConfirmPhoneNumberRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
            // The six arguments are forwarded positionally. Five of them are strings, so swapping
            // two in either list compiles cleanly but sends the wrong values.
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class ConfirmPhoneNumberRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the
        /// ConfirmPhoneNumberRequestUserLoginToken class.
        /// </summary>
        public ConfirmPhoneNumberRequestUserLoginToken()
        {
            // The parameterless constructor leaves UserId at 0 and both strings at null. It exists
            // for deserialization and object initializers, and the values must be set before the
            // object is used.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// ConfirmPhoneNumberRequestUserLoginToken class.
        /// </summary>
        /// <param name="userId">UserId</param>
        /// <param name="userToken">User token</param>
        /// <param name="languageKey">Language key</param>
        public ConfirmPhoneNumberRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
            : base(userId, userToken, languageKey)
        {
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public override void Validate()
        {
            // Relies entirely on the base Validate. This type adds nothing to check.
            base.Validate();
        }
    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class ConfirmPhoneNumberResponse
    {
        /// <summary>
        /// Initializes a new instance of the ConfirmPhoneNumberResponse class.
        /// </summary>
        public ConfirmPhoneNumberResponse()
        {
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the ConfirmPhoneNumberResponse class.
        /// </summary>
        /// <param name="responseCode">Response code</param>
        public ConfirmPhoneNumberResponse(ConfirmPhoneNumberResponseErrorInfo errorInfo = default(ConfirmPhoneNumberResponseErrorInfo), string responseCode = default(string))
        {
            // Like the other responses here, this one carries only error data and a code. An
            // absent "errorInfo" leaves ErrorInfo null.
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "errorInfo")]
        public ConfirmPhoneNumberResponseErrorInfo ErrorInfo { get; set; }

        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class ConfirmPhoneNumberResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the
        /// ConfirmPhoneNumberResponseErrorInfo class.
        /// </summary>
        public ConfirmPhoneNumberResponseErrorInfo()
        {
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// ConfirmPhoneNumberResponseErrorInfo class.
        /// </summary>
        /// <param name="errorMessage">Message to be displayed to the
        /// user</param>
        /// <param name="stamp">Date and time stamp</param>
        /// <param name="errorCode">Code of error</param>
        public ConfirmPhoneNumberResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class DefaultResponse
    {
        /// <summary>
        /// Initializes a new instance of the DefaultResponse class.
        /// </summary>
        public DefaultResponse()
        {
            // The parameterless constructor lets Newtonsoft.Json create the object before filling
            // members by name. Removing it would force the serializer onto the parameterized
            // constructor.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DefaultResponse class.
        /// </summary>
        /// <param name="responseCode">Response code</param>
        public DefaultResponse(DefaultResponseErrorInfo errorInfo = default(DefaultResponseErrorInfo), string responseCode = default(string))
        {
            // Members missing from the JSON keep their constructor defaults, which is null for
            // both.
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "errorInfo")]
        public DefaultResponseErrorInfo ErrorInfo { get; set; }

        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class DefaultResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the DefaultResponseErrorInfo class.
        /// </summary>
        public DefaultResponseErrorInfo()
        {
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DefaultResponseErrorInfo class.
        /// </summary>
        /// <param name="errorMessage">Message to be displayed to the
        /// user</param>
        /// <param name="stamp">Date and time stamp</param>
        /// <param name="errorCode">Code of error</param>
        public DefaultResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class DeleteCardRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the DeleteCardRequestDeviceStruct
        /// class.
        /// </summary>
        public DeleteCardRequestDeviceStruct()
        {
            // Same JSON shape as the base DeviceStruct. The class exists only to give this request
            // its own type.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DeleteCardRequestDeviceStruct
        /// class.
        /// </summary>
        /// <param name="deviceName">Device name</param>
        /// <param name="deviceIp">Device IP address</param>
        /// <param name="deviceOs">Operating system name</param>
        /// <param name="deviceInfo">Device identifide</param>
        /// <param name="appVersion">Application Version</param>
        /// <param name="location">Location</param>
        public DeleteCardRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class DeleteCardRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the DeleteCardRequestUserLoginToken
        /// class.
        /// </summary>
        public DeleteCardRequestUserLoginToken()
        {
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DeleteCardRequestUserLoginToken
        /// class.
        /// </summary>
        /// <param name="userId">UserId</param>
        /// <param name="userToken">User token</param>
        /// <param name="languageKey">Language key</param>
        public DeleteCardRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
            : base(userId, userToken, languageKey)
        {
            // userId is a 64-bit long, so identifiers up to 9,223,372,036,854,775,807 fit without
            // loss.
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public override void Validate()
        {
            // Validation is inherited unchanged.
            base.Validate();
        }
    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class DeleteCardResponse
    {
        /// <summary>
        /// Initializes a new instance of the DeleteCardResponse class.
        /// </summary>
        public DeleteCardResponse()
        {
            // Only the hook runs here. ErrorInfo and ResponseCode stay null until set or
            // deserialized.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DeleteCardResponse class.
        /// </summary>
        /// <param name="responseCode">Response code</param>
        public DeleteCardResponse(DeleteCardResponseErrorInfo errorInfo = default(DeleteCardResponseErrorInfo), string responseCode = default(string))
        {
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "errorInfo")]
        public DeleteCardResponseErrorInfo ErrorInfo { get; set; }

        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class DeleteCardResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the DeleteCardResponseErrorInfo class.
        /// </summary>
        public DeleteCardResponseErrorInfo()
        {
            // Adds no members. Its serialized form is identical to ErrorInfo.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DeleteCardResponseErrorInfo class.
        /// </summary>
        /// <param name="errorMessage">Message to be displayed to the
        /// user</param>
        /// <param name="stamp">Date and time stamp</param>
        /// <param name="errorCode">Code of error</param>
        public DeleteCardResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class DeleteMyOfferRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the DeleteMyOfferRequestDeviceStruct
        /// class.
        /// </summary>
        public DeleteMyOfferRequestDeviceStruct()
        {
            // Adds no members to DeviceStruct.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DeleteMyOfferRequestDeviceStruct
        /// class.
        /// </summary>
        /// <param name="deviceName">Device name</param>
        /// <param name="deviceIp">Device IP address</param>
        /// <param name="deviceOs">Operating system name</param>
        /// <param name="deviceInfo">Device identifide</param>
        /// <param name="appVersion">Application Version</param>
        /// <param name="location">Location</param>
        public DeleteMyOfferRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class DeleteMyOfferRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the DeleteMyOfferRequestUserLoginToken
        /// class.
        /// </summary>
        public DeleteMyOfferRequestUserLoginToken()
        {
            // Adds no members to UserLoginToken.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DeleteMyOfferRequestUserLoginToken
        /// class.
        /// </summary>
        /// <param name="userId">UserId</param>
        /// <param name="userToken">User token</param>
        /// <param name="languageKey">Language key</param>
        public DeleteMyOfferRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
            : base(userId, userToken, languageKey)
        {
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public override void Validate()
        {
            // Validation is inherited unchanged.
            base.Validate();
        }
    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the DeviceStruct class.
        /// </summary>
        public DeviceStruct()
        {
            // Every property starts as null. A device description built this way sends nulls
            // unless the values are filled in afterwards.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DeviceStruct class.
        /// </summary>
        /// <param name="deviceName">Device name</param>
        /// <param name="deviceIp">Device IP address</param>
        /// <param name="deviceOs">Operating system name</param>
        /// <param name="deviceInfo">Device identifide</param>
        /// <param name="appVersion">Application Version</param>
        /// <param name="location">Location</param>
        public DeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
        {
            // Properties are assigned in parameter order and CustomInit runs after all of them, so
            // the hook sees a fully populated device.
            DeviceName = deviceName;
            DeviceIp = deviceIp;
            DeviceOs = deviceOs;
            DeviceInfo = deviceInfo;
            AppVersion = appVersion;
            // Location may be null. Code reading Lat or Lon must check it first.
            Location = location;
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// The JSON names here are shared by every *RequestDeviceStruct subclass, because those
        /// classes declare no members of their own. Changing a name here changes them all.
        /// </summary>
        [JsonProperty(PropertyName = "deviceName")]
        public string DeviceName { get; set; }

        /// <summary>
        /// DeviceIp is a plain string. No address format is checked in these models.
        /// </summary>
        [JsonProperty(PropertyName = "deviceIp")]
        public string DeviceIp { get; set; }

        [JsonProperty(PropertyName = "deviceOs")]
        public string DeviceOs { get; set; }

        [JsonProperty(PropertyName = "deviceInfo")]
        public string DeviceInfo { get; set; }

        [JsonProperty(PropertyName = "appVersion")]
        public string AppVersion { get; set; }

        /// <summary>
        /// Declared as DeviceStructLocation, so deserialization always creates that subclass for
        /// "location".
        /// </summary>
        [JsonProperty(PropertyName = "location")]
        public DeviceStructLocation Location { get; set; }

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class DeviceStructLocation : LocationDto
    {
        /// <summary>
        /// Initializes a new instance of the DeviceStructLocation class.
        /// </summary>
        public DeviceStructLocation()
        {
            // Adds no members to LocationDto.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DeviceStructLocation class.
        /// </summary>
        /// <param name="lat">Lat</param>
        /// <param name="lon">Lon</param>
        public DeviceStructLocation(double? lat = default(double?), double? lon = default(double?))
            : base(lat, lon)
        {
            // lat and lon are nullable doubles passed through to LocationDto, so a missing
            // coordinate stays null rather than becoming 0. A 0 would be a real position on the
            // equator or the prime meridian.
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class DresscodeDto
    {
        /// <summary>
        /// Initializes a new instance of the DresscodeDto class.
        /// </summary>
        public DresscodeDto()
        {
            // Only the hook runs here. Id and Name remain null.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DresscodeDto class.
        /// </summary>
        /// <param name="id">Dress code Id</param>
        /// <param name="name">Dress code name</param>
        public DresscodeDto(int? id = default(int?), string name = default(string))
        {
            // Id is nullable. A dress code without "id" deserializes to null.
            Id = id;
            Name = name;
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "id")]
        public int? Id { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the ErrorInfo class.
        /// </summary>
        public ErrorInfo()
        {
            // The base type for every *ResponseErrorInfo class here. Members added to it appear in
            // all of them.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the ErrorInfo class.
        /// </summary>
        /// <param name="errorMessage">Message to be displayed to the
        /// user</param>
        /// <param name="stamp">Date and time stamp</param>
        /// <param name="errorCode">Code of error</param>
        public ErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
        {
            // All three fields are optional. Any combination of them can be null in a reply.
            ErrorMessage = errorMessage;
            Stamp = stamp;
            ErrorCode = errorCode;
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// ErrorMessage is text meant for display to the user, according to the parameter
        /// documentation.
        /// </summary>
        [JsonProperty(PropertyName = "errorMessage")]
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Stamp is nullable. Newtonsoft.Json reads an ISO 8601 string such as
        /// "2000-01-02T03:04:05Z" into a DateTime, and a missing or null member leaves it null.
        /// </summary>
        [JsonProperty(PropertyName = "stamp")]
        public System.DateTime? Stamp { get; set; }

        /// <summary>
        /// ErrorCode is a string, so a code like "007" keeps its leading zeros, which a number
        /// would drop.
        /// </summary>
        [JsonProperty(PropertyName = "errorCode")]
        public string ErrorCode { get; set; }

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class FinishTransferRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the FinishTransferRequestDeviceStruct
        /// class.
        /// </summary>
        public FinishTransferRequestDeviceStruct()
        {
            // Adds no members to DeviceStruct.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the FinishTransferRequestDeviceStruct
        /// class.
        /// </summary>
        /// <param name="deviceName">Device name</param>
        /// <param name="deviceIp">Device IP address</param>
        /// <param name="deviceOs">Operating system name</param>
        /// <param name="deviceInfo">Device identifide</param>
        /// <param name="appVersion">Application Version</param>
        /// <param name="location">Location</param>
        public FinishTransferRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class FinishTransferRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the
        /// FinishTransferRequestUserLoginToken class.
        /// </summary>
        public FinishTransferRequestUserLoginToken()
        {
            // Adds no members to UserLoginToken.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// FinishTransferRequestUserLoginToken class.
        /// </summary>
        /// <param name="userId">UserId</param>
        /// <param name="userToken">User token</param>
        /// <param name="languageKey">Language key</param>
        public FinishTransferRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
            : base(userId, userToken, languageKey)
        {
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public override void Validate()
        {
            // Validation is inherited unchanged.
            base.Validate();
        }
    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class GetChatMessageFileRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetChatMessageFileRequestDeviceStruct class.
        /// </summary>
        public GetChatMessageFileRequestDeviceStruct()
        {
            // Adds no members to DeviceStruct.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GetChatMessageFileRequestDeviceStruct class.
        /// </summary>
        /// <param name="deviceName">Device name</param>
        /// <param name="deviceIp">Device IP address</param>
        /// <param name="deviceOs">Operating system name</param>
        /// <param name="deviceInfo">Device identifide</param>
        /// <param name="appVersion">Application Version</param>
        /// <param name="location">Location</param>
        public GetChatMessageFileRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class GetChatMessageFileRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetChatMessageFileRequestUserLoginToken class.
        /// </summary>
        public GetChatMessageFileRequestUserLoginToken()
        {
            // Adds no members to UserLoginToken.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GetChatMessageFileRequestUserLoginToken class.
        /// </summary>
        /// <param name="userId">UserId</param>
        /// <param name="userToken">User token</param>
        /// <param name="languageKey">Language key</param>
        public GetChatMessageFileRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
            : base(userId, userToken, languageKey)
        {
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public override void Validate()
        {
            // Validation is inherited unchanged.
            base.Validate();
        }
    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class GetChatMessageFileResponse
    {
        /// <summary>
        /// Initializes a new instance of the GetChatMessageFileResponse class.
        /// </summary>
        public GetChatMessageFileResponse()
        {
            // Only the hook runs here. The file fields stay null until they are deserialized.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the GetChatMessageFileResponse class.
        /// </summary>
        /// <param name="responseCode">Response code</param>
        public GetChatMessageFileResponse(string fileBase64 = default(string), string fileExtension = default(string), GetChatMessageFileResponseErrorInfo errorInfo = default(GetChatMessageFileResponseErrorInfo), string responseCode = default(string))
        {
            // FileBase64 holds the file as Base64 text. Every 4 characters decode to 3 bytes, so a
            // 4,000-character string is about 3,000 bytes, less 1 or 2 for trailing "=" padding.
            // Convert.FromBase64String throws FormatException on malformed input and
            // ArgumentNullException on null.
            FileBase64 = fileBase64;
            // The extension comes from the service as a plain string. Whether it includes a
            // leading dot is not fixed by these models.
            FileExtension = fileExtension;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// The whole file arrives inside the JSON string. The full Base64 text and the decoded
        /// bytes are held in memory together during decoding.
        /// </summary>
        [JsonProperty(PropertyName = "fileBase64")]
        public string FileBase64 { get; set; }

        /// <summary>
        /// Maps to the JSON member "fileExtension".
        /// </summary>
        [JsonProperty(PropertyName = "fileExtension")]
        public string FileExtension { get; set; }

        /// <summary>
        /// Null when the reply has no "errorInfo". In that case FileBase64 may also be null.
        /// </summary>
        [JsonProperty(PropertyName = "errorInfo")]
        public GetChatMessageFileResponseErrorInfo ErrorInfo { get; set; }

        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class GetChatMessageFileResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetChatMessageFileResponseErrorInfo class.
        /// </summary>
        public GetChatMessageFileResponseErrorInfo()
        {
            // Adds no members to ErrorInfo.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GetChatMessageFileResponseErrorInfo class.
        /// </summary>
        /// <param name="errorMessage">Message to be displayed to the
        /// user</param>
        /// <param name="stamp">Date and time stamp</param>
        /// <param name="errorCode">Code of error</param>
        public GetChatMessageFileResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
            // Arguments are forwarded in the same order as ErrorInfo expects.
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class GetChatSettingsRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetChatSettingsRequestDeviceStruct class.
        /// </summary>
        public GetChatSettingsRequestDeviceStruct()
        {
            // Adds no members to DeviceStruct.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GetChatSettingsRequestDeviceStruct class.
        /// </summary>
        /// <param name="deviceName">Device name</param>
        /// <param name="deviceIp">Device IP address</param>
        /// <param name="deviceOs">Operating system name</param>
        /// <param name="deviceInfo">Device identifide</param>
        /// <param name="appVersion">Application Version</param>
        /// <param name="location">Location</param>
        public GetChatSettingsRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class GetChatSettingsRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetChatSettingsRequestUserLoginToken class.
        /// </summary>
        public GetChatSettingsRequestUserLoginToken()
        {
            // Adds no members to UserLoginToken.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GetChatSettingsRequestUserLoginToken class.
        /// </summary>
        /// <param name="userId">UserId</param>
        /// <param name="userToken">User token</param>
        /// <param name="languageKey">Language key</param>
        public GetChatSettingsRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
            : base(userId, userToken, languageKey)
        {
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public override void Validate()
        {
            // Validation is inherited unchanged.
            base.Validate();
        }
    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class GetChatSettingsResponse
    {
        /// <summary>
        /// Initializes a new instance of the GetChatSettingsResponse class.
        /// </summary>
        public GetChatSettingsResponse()
        {
            // Only the hook runs here. All settings stay null, meaning "not reported", not false
            // or 0.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the GetChatSettingsResponse class.
        /// </summary>
        /// <param name="responseCode">Response code</param>
        public GetChatSettingsResponse(bool? notificationPushIsEnabled = default(bool?), bool? soundOnNotificationPushIsEnabled = default(bool?), bool? showNotificationInAppIsEnabled = default(bool?), int? deleteMessagesAfterDays = default(int?), GetChatSettingsResponseErrorInfo errorInfo = default(GetChatSettingsResponseErrorInfo), string responseCode = default(string))
        {
            // The three switches are nullable bools. A missing member leaves null, which is
            // distinct from an explicit false.
            NotificationPushIsEnabled = notificationPushIsEnabled;
            SoundOnNotificationPushIsEnabled = soundOnNotificationPushIsEnabled;
            ShowNotificationInAppIsEnabled = showNotificationInAppIsEnabled;
            // DeleteMessagesAfterDays is nullable. Null means the reply gave no value, while 0 is
            // a real value sent by the service. No range is enforced here, so negative numbers
            // deserialize as-is.
            DeleteMessagesAfterDays = deleteMessagesAfterDays;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Maps to "notificationPushIsEnabled". The wire name must match the service exactly.
        /// </summary>
        [JsonProperty(PropertyName = "notificationPushIsEnabled")]
        public bool? NotificationPushIsEnabled { get; set; }

        [JsonProperty(PropertyName = "soundOnNotificationPushIsEnabled")]
        public bool? SoundOnNotificationPushIsEnabled { get; set; }

        [JsonProperty(PropertyName = "showNotificationInAppIsEnabled")]
        public bool? ShowNotificationInAppIsEnabled { get; set; }

        /// <summary>
        /// Stored as a 32-bit int. A JSON number above 2,147,483,647 makes Newtonsoft.Json throw
        /// during deserialization rather than wrap around.
        /// </summary>
        [JsonProperty(PropertyName = "deleteMessagesAfterDays")]
        public int? DeleteMessagesAfterDays { get; set; }

        [JsonProperty(PropertyName = "errorInfo")]
        public GetChatSettingsResponseErrorInfo ErrorInfo { get; set; }

        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class GetChatSettingsResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the GetChatSettingsResponseErrorInfo
        /// class.
        /// </summary>
        public GetChatSettingsResponseErrorInfo()
        {
            // Adds no members to ErrorInfo.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the GetChatSettingsResponseErrorInfo
        /// class.
        /// </summary>
        /// <param name="errorMessage">Message to be displayed to the
        /// user</param>
        /// <param name="stamp">Date and time stamp</param>
        /// <param name="errorCode">Code of error</param>
        public GetChatSettingsResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
            // Arguments are forwarded positionally to ErrorInfo.
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class GetCitesRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the GetCitesRequestDeviceStruct class.
        /// </summary>
        public GetCitesRequestDeviceStruct()
        {
            // Adds no members to DeviceStruct. The spelling "Cites" in this and related names is
            // part of the type names and must be kept as written.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the GetCitesRequestDeviceStruct class.
        /// </summary>
        /// <param name="deviceName">Device name</param>
        /// <param name="deviceIp">Device IP address</param>
        /// <param name="deviceOs">Operating system name</param>
        /// <param name="deviceInfo">Device identifide</param>
        /// <param name="appVersion">Application Version</param>
        /// <param name="location">Location</param>
        public GetCitesRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class GetCitesRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the GetCitesRequestUserLoginToken
        /// class.
        /// </summary>
        public GetCitesRequestUserLoginToken()
        {
            // Adds no members to UserLoginToken.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the GetCitesRequestUserLoginToken
        /// class.
        /// </summary>
        /// <param name="userId">UserId</param>
        /// <param name="userToken">User token</param>
        /// <param name="languageKey">Language key</param>
        public GetCitesRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
            : base(userId, userToken, languageKey)
        {
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public override void Validate()
        {
            // Validation is inherited unchanged.
            base.Validate();
        }
    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class GetCitesResponse
    {
        /// <summary>
        /// Initializes a new instance of the GetCitesResponse class.
        /// </summary>
        public GetCitesResponse()
        {
            // Only the hook runs here. Cites stays null.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the GetCitesResponse class.
        /// </summary>
        /// <param name="responseCode">Response code</param>
        public GetCitesResponse(IList<CityDto> cites = default(IList<CityDto>), GetCitesResponseErrorInfo errorInfo = default(GetCitesResponseErrorInfo), string responseCode = default(string))
        {
            // Cites is null when the reply has no "cites" member, and an empty list when the reply
            // sends []. Callers that iterate it must handle both cases.
            Cites = cites;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// The JSON name is "cites", spelled as written. Correcting the spelling here would stop
        /// the list from being read.
        /// </summary>
        [JsonProperty(PropertyName = "cites")]
        public IList<CityDto> Cites { get; set; }

        [JsonProperty(PropertyName = "errorInfo")]
        public GetCitesResponseErrorInfo ErrorInfo { get; set; }

        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class GetCitesResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the GetCitesResponseErrorInfo class.
        /// </summary>
        public GetCitesResponseErrorInfo()
        {
            // Adds no members to ErrorInfo.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the GetCitesResponseErrorInfo class.
        /// </summary>
        /// <param name="errorMessage">Message to be displayed to the
        /// user</param>
        /// <param name="stamp">Date and time stamp</param>
        /// <param name="errorCode">Code of error</param>
        public GetCitesResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class GetDresscodesRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetDresscodesRequestDeviceStruct class.
        /// </summary>
        public GetDresscodesRequestDeviceStruct()
        {
            // Adds no members to DeviceStruct.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GetDresscodesRequestDeviceStruct class.
        /// </summary>
        /// <param name="deviceName">Device name</param>
        /// <param name="deviceIp">Device IP address</param>
        /// <param name="deviceOs">Operating system name</param>
        /// <param name="deviceInfo">Device identifide</param>
        /// <param name="appVersion">Application Version</param>
        /// <param name="location">Location</param>
        public GetDresscodesRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class GetDresscodesRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetDresscodesRequestUserLoginToken class.
        /// </summary>
        public GetDresscodesRequestUserLoginToken()
        {
            // Adds no members to UserLoginToken.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GetDresscodesRequestUserLoginToken class.
        /// </summary>
        /// <param name="userId">UserId</param>
        /// <param name="userToken">User token</param>
        /// <param name="languageKey">Language key</param>
        public GetDresscodesRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
            : base(userId, userToken, languageKey)
        {
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public override void Validate()
        {
            // Validation is inherited unchanged.
            base.Validate();
        }
    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class GetDresscodesResponse
    {
        /// <summary>
        /// Initializes a new instance of the GetDresscodesResponse class.
        /// </summary>
        public GetDresscodesResponse()
        {
            // Only the hook runs here. Dresscodes stays null.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the GetDresscodesResponse class.
        /// </summary>
        /// <param name="responseCode">Response code</param>
        public GetDresscodesResponse(IList<DresscodeDto> dresscodes = default(IList<DresscodeDto>), GetDresscodesResponseErrorInfo errorInfo = default(GetDresscodesResponseErrorInfo), string responseCode = default(string))
        {
            // Dresscodes is null when the member is absent and empty when the reply sends [].
            // Items keep the order they have in the JSON array.
            Dresscodes = dresscodes;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Maps to "dresscodes", all in lower case.
        /// </summary>
        [JsonProperty(PropertyName = "dresscodes")]
        public IList<DresscodeDto> Dresscodes { get; set; }

        [JsonProperty(PropertyName = "errorInfo")]
        public GetDresscodesResponseErrorInfo ErrorInfo { get; set; }

        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class GetDresscodesResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the GetDresscodesResponseErrorInfo
        /// class.
        /// </summary>
        public GetDresscodesResponseErrorInfo()
        {
            // Adds no members to ErrorInfo.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the GetDresscodesResponseErrorInfo
        /// class.
        /// </summary>
        /// <param name="errorMessage">Message to be displayed to the
        /// user</param>
        /// <param name="stamp">Date and time stamp</param>
        /// <param name="errorCode">Code of error</param>
        public GetDresscodesResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class GetFavoriteUsersRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetFavoriteUsersRequestDeviceStruct class.
        /// </summary>
        public GetFavoriteUsersRequestDeviceStruct()
        {
            // Adds no members to DeviceStruct.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GetFavoriteUsersRequestDeviceStruct class.
        /// </summary>
        /// <param name="deviceName">Device name</param>
        /// <param name="deviceIp">Device IP address</param>
        /// <param name="deviceOs">Operating system name</param>
        /// <param name="deviceInfo">Device identifide</param>
        /// <param name="appVersion">Application Version</param>
        /// <param name="location">Location</param>
        public GetFavoriteUsersRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class GetFavoriteUsersRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetFavoriteUsersRequestUserLoginToken class.
        /// </summary>
        public GetFavoriteUsersRequestUserLoginToken()
        {
            // Adds no members to UserLoginToken.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GetFavoriteUsersRequestUserLoginToken class.
        /// </summary>
        /// <param name="userId">UserId</param>
        /// <param name="userToken">User token</param>
        /// <param name="languageKey">Language key</param>
        public GetFavoriteUsersRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
            : base(userId, userToken, languageKey)
        {
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public override void Validate()
        {
            // Validation is inherited unchanged.
            base.Validate();
        }
    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class GetFavoriteUsersResponse
    {
        /// <summary>
        /// Initializes a new instance of the GetFavoriteUsersResponse class.
        /// </summary>
        public GetFavoriteUsersResponse()
        {
            // Only the hook runs here. Users stays null.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the GetFavoriteUsersResponse class.
        /// </summary>
        /// <param name="responseCode">Response code</param>
        public GetFavoriteUsersResponse(IList<UserBasicDto> users = default(IList<UserBasicDto>), GetFavoriteUsersResponseErrorInfo errorInfo = default(GetFavoriteUsersResponseErrorInfo), string responseCode = default(string))
        {
            // Users is null when the reply has no "users" member. Duplicate entries in the array
            // are kept as they arrive, since IList does no de-duplication.
            Users = users;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Maps to "users". Each element deserializes as UserBasicDto.
        /// </summary>
        [JsonProperty(PropertyName = "users")]
        public IList<UserBasicDto> Users { get; set; }

        [JsonProperty(PropertyName = "errorInfo")]
        public GetFavoriteUsersResponseErrorInfo ErrorInfo { get; set; }

        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class GetFavoriteUsersResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetFavoriteUsersResponseErrorInfo class.
        /// </summary>
        public GetFavoriteUsersResponseErrorInfo()
        {
            // Adds no members to ErrorInfo.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GetFavoriteUsersResponseErrorInfo class.
        /// </summary>
        /// <param name="errorMessage">Message to be displayed to the
        /// user</param>
        /// <param name="stamp">Date and time stamp</param>
        /// <param name="errorCode">Code of error</param>
        public GetFavoriteUsersResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class GetFullUserProfileRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetFullUserProfileRequestDeviceStruct class.
        /// </summary>
        public GetFullUserProfileRequestDeviceStruct()
        {
            // Adds no members to DeviceStruct.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GetFullUserProfileRequestDeviceStruct class.
        /// </summary>
        /// <param name="deviceName">Device name</param>
        /// <param name="deviceIp">Device IP address</param>
        /// <param name="deviceOs">Operating system name</param>
        /// <param name="deviceInfo">Device identifide</param>
        /// <param name="appVersion">Application Version</param>
        /// <param name="location">Location</param>
        public GetFullUserProfileRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class GetFullUserProfileRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetFullUserProfileRequestUserLoginToken class.
        /// </summary>
        public GetFullUserProfileRequestUserLoginToken()
        {
            // Adds no members to UserLoginToken.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GetFullUserProfileRequestUserLoginToken class.
        /// </summary>
        /// <param name="userId">UserId</param>
        /// <param name="userToken">User token</param>
        /// <param name="languageKey">Language key</param>
        public GetFullUserProfileRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
            : base(userId, userToken, languageKey)
        {
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public override void Validate()
        {
            // Validation is inherited unchanged.
            base.Validate();
        }
    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class GetFullUserProfileResponse
    {
        /// <summary>
        /// Initializes a new instance of the GetFullUserProfileResponse class.
        /// </summary>
        public GetFullUserProfileResponse()
        {
            // Only the hook runs here. Every profile field stays null.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the GetFullUserProfileResponse class.
        /// </summary>
        /// <param name="responseCode">Response code</param>
        public GetFullUserProfileResponse(string nick = default(string), System.DateTime? birthDate = default(System.DateTime?), string firstName = default(string), string lastName = default(string), int? positiveRate = default(int?), int? negativeRate = default(int?), int? asGuest = default(int?), int? asHost = default(int?), string city = default(string), string street = default(string), string urlToTikTok = default(string), string urlToInstagram = default(string), string urlToFacebook = default(string), string description = default(string), bool? isLooking = default(bool?), GetFullUserProfileResponseErrorInfo errorInfo = default(GetFullUserProfileResponseErrorInfo), string responseCode = default(string))
        {
            // Every profile field is optional. A reply may fill any subset of them, and the rest
            // stay null.
            Nick = nick;
            // BirthDate is nullable. An absent date stays null rather than becoming
            // DateTime.MinValue.
            BirthDate = birthDate;
            FirstName = firstName;
            LastName = lastName;
            // PositiveRate and NegativeRate are separate nullable counts. A total must treat null
            // as "not sent"; for example, 7 positive and a null negative is not the same as 7 and
            // 0.
            PositiveRate = positiveRate;
            NegativeRate = negativeRate;
            // AsGuest and AsHost are nullable ints and carry no range check here.
            AsGuest = asGuest;
            AsHost = asHost;
            City = city;
            Street = street;
            // The three URL fields are plain strings. No URL format is checked in these models.
            UrlToTikTok = urlToTikTok;
            UrlToInstagram = urlToInstagram;
            UrlToFacebook = urlToFacebook;
            Description = description;
            // IsLooking is nullable. Null means the reply gave no value, not false.
            IsLooking = isLooking;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
            // CustomInit runs after all seventeen assignments.
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Wire names in this class are camelCase. Each one must match the service member exactly.
        /// </summary>
        [JsonProperty(PropertyName = "nick")]
        public string Nick { get; set; }

        /// <summary>
        /// Parsed from a JSON date string by Newtonsoft.Json. A missing or null value leaves
        /// BirthDate null.
        /// </summary>
        [JsonProperty(PropertyName = "birthDate")]
        public System.DateTime? BirthDate { get; set; }

        [JsonProperty(PropertyName = "firstName")]
        public string FirstName { get; set; }

        [JsonProperty(PropertyName = "lastName")]
        public string LastName { get; set; }

        /// <summary>
        /// A 32-bit int. JSON values beyond its range cause a deserialization exception.
        /// </summary>
        [JsonProperty(PropertyName = "positiveRate")]
        public int? PositiveRate { get; set; }

        [JsonProperty(PropertyName = "negativeRate")]
        public int? NegativeRate { get; set; }

        [JsonProperty(PropertyName = "asGuest")]
        public int? AsGuest { get; set; }

        [JsonProperty(PropertyName = "asHost")]
        public int? AsHost { get; set; }

        [JsonProperty(PropertyName = "city")]
        public string City { get; set; }

        [JsonProperty(PropertyName = "street")]
        public string Street { get; set; }

        /// <summary>
        /// The name "urlToTikTok" includes its internal capitals. JSON member names are matched by
        /// these exact strings.
        /// </summary>
        [JsonProperty(PropertyName = "urlToTikTok")]
        public string UrlToTikTok { get; set; }

        [JsonProperty(PropertyName = "urlToInstagram")]
        public string UrlToInstagram { get; set; }

        [JsonProperty(PropertyName = "urlToFacebook")]
        public string UrlToFacebook { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Maps to "isLooking".
        /// </summary>
        [JsonProperty(PropertyName = "isLooking")]
        public bool? IsLooking { get; set; }

        /// <summary>
        /// Declared as GetFullUserProfileResponseErrorInfo, so deserialization creates that
        /// subtype.
        /// </summary>
        [JsonProperty(PropertyName = "errorInfo")]
        public GetFullUserProfileResponseErrorInfo ErrorInfo { get; set; }

        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class GetFullUserProfileResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetFullUserProfileResponseErrorInfo class.
        /// </summary>
        public GetFullUserProfileResponseErrorInfo()
        {
            // Adds no members to ErrorInfo.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GetFullUserProfileResponseErrorInfo class.
        /// </summary>
        /// <param name="errorMessage">Message to be displayed to the
        /// user</param>
        /// <param name="stamp">Date and time stamp</param>
        /// <param name="errorCode">Code of error</param>
        public GetFullUserProfileResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class GetMyAccountRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the GetMyAccountRequestDeviceStruct
        /// class.
        /// </summary>
        public GetMyAccountRequestDeviceStruct()
        {
            // Adds no members to DeviceStruct.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the GetMyAccountRequestDeviceStruct
        /// class.
        /// </summary>
        /// <param name="deviceName">Device name</param>
        /// <param name="deviceIp">Device IP address</param>
        /// <param name="deviceOs">Operating system name</param>
        /// <param name="deviceInfo">Device identifide</param>
        /// <param name="appVersion">Application Version</param>
        /// <param name="location">Location</param>
        public GetMyAccountRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class GetMyAccountRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the GetMyAccountRequestUserLoginToken
        /// class.
        /// </summary>
        public GetMyAccountRequestUserLoginToken()
        {
            // Adds no members to UserLoginToken.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the GetMyAccountRequestUserLoginToken
        /// class.
        /// </summary>
        /// <param name="userId">UserId</param>
        /// <param name="userToken">User token</param>
        /// <param name="languageKey">Language key</param>
        public GetMyAccountRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
            : base(userId, userToken, languageKey)
        {
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public override void Validate()
        {
            // Validation is inherited unchanged.
            base.Validate();
        }
    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class GetMyAccountResponse
    {
        /// <summary>
        /// Initializes a new instance of the GetMyAccountResponse class.
        /// </summary>
        public GetMyAccountResponse()
        {
            // Only the hook runs here. MyAccountData stays null.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the GetMyAccountResponse class.
        /// </summary>
        /// <param name="responseCode">Response code</param>
        public GetMyAccountResponse(GetMyAccountResponseMyAccountData myAccountData = default(GetMyAccountResponseMyAccountData), GetMyAccountResponseErrorInfo errorInfo = default(GetMyAccountResponseErrorInfo), string responseCode = default(string))
        {
            // MyAccountData is null when the reply has no "myAccountData" member. Check it before
            // reading any account field.
            MyAccountData = myAccountData;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Declared as GetMyAccountResponseMyAccountData, so deserialization creates that subclass
        /// of MyAccountData.
        /// </summary>
        [JsonProperty(PropertyName = "myAccountData")]
        public GetMyAccountResponseMyAccountData MyAccountData { get; set; }

        [JsonProperty(PropertyName = "errorInfo")]
        public GetMyAccountResponseErrorInfo ErrorInfo { get; set; }

        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class GetMyAccountResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the GetMyAccountResponseErrorInfo
        /// class.
        /// </summary>
        public GetMyAccountResponseErrorInfo()
        {
            // Adds no members to ErrorInfo.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the GetMyAccountResponseErrorInfo
        /// class.
        /// </summary>
        /// <param name="errorMessage">Message to be displayed to the
        /// user</param>
        /// <param name="stamp">Date and time stamp</param>
        /// <param name="errorCode">Code of error</param>
        public GetMyAccountResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class GetMyAccountResponseMyAccountData : MyAccountData
    {
        /// <summary>
        /// Initializes a new instance of the GetMyAccountResponseMyAccountData
        /// class.
        /// </summary>
        public GetMyAccountResponseMyAccountData()
        {
            // Adds no members to MyAccountData.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the GetMyAccountResponseMyAccountData
        /// class.
        /// </summary>
        /// <param name="phoneNumber">Phone number</param>
        /// <param name="lastName">User's LastName</param>
        /// <param name="nick">Nickname</param>
        /// <param name="languageKey">Language key (For translating emails and
        /// application language)</param>
        /// <param name="pictureBase64">Picture of user encoded as a
        /// Base64</param>
        /// <param name="facebookUserId">Facebook User Id for social media
        /// login</param>
        /// <param name="googleUserId">Google User Id for social media
        /// login</param>
        public GetMyAccountResponseMyAccountData(string phoneNumber = default(string), string email = default(string), string firstName = default(string), string lastName = default(string), string nick = default(string), string languageKey = default(string), string pictureBase64 = default(string), string facebookUserId = default(string), string googleUserId = default(string))
            : base(phoneNumber, email, firstName, lastName, nick, languageKey, pictureBase64, facebookUserId, googleUserId)
        {
            // Nine arguments are forwarded positionally, and all of them are strings. Swapping any
            // two, such as firstName and lastName or the two social user ids, compiles cleanly but
            // stores the values in the wrong fields.
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class GetMyBalanceDetailsRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetMyBalanceDetailsRequestDeviceStruct class.
        /// </summary>
        public GetMyBalanceDetailsRequestDeviceStruct()
        {
            // Adds no members to DeviceStruct.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GetMyBalanceDetailsRequestDeviceStruct class.
        /// </summary>
        /// <param name="deviceName">Device name</param>
        /// <param name="deviceIp">Device IP address</param>
        /// <param name="deviceOs">Operating system name</param>
        /// <param name="deviceInfo">Device identifide</param>
        /// <param name="appVersion">Application Version</param>
        /// <param name="location">Location</param>
        public GetMyBalanceDetailsRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class GetMyBalanceDetailsRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetMyBalanceDetailsRequestUserLoginToken class.
        /// </summary>
        public GetMyBalanceDetailsRequestUserLoginToken()
        {
            // Adds no members to UserLoginToken.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GetMyBalanceDetailsRequestUserLoginToken class.
        /// </summary>
        /// <param name="userId">UserId</param>
        /// <param name="userToken">User token</param>
        /// <param name="languageKey">Language key</param>
        public GetMyBalanceDetailsRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
            : base(userId, userToken, languageKey)
        {
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public override void Validate()
        {
            // Validation is inherited unchanged.
            base.Validate();
        }
    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class GetMyBalanceDetailsResponse
    {
        /// <summary>
        /// Initializes a new instance of the GetMyBalanceDetailsResponse class.
        /// </summary>
        public GetMyBalanceDetailsResponse()
        {
            // Only the hook runs here. The list and both balances stay null.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the GetMyBalanceDetailsResponse class.
        /// </summary>
        /// <param name="responseCode">Response code</param>
        public GetMyBalanceDetailsResponse(IList<BalanceDetailDto> balanceDetailList = default(IList<BalanceDetailDto>), double? balance = default(double?), double? balanceToReturnMoney = default(double?), GetMyBalanceDetailsResponseErrorInfo errorInfo = default(GetMyBalanceDetailsResponseErrorInfo), string responseCode = default(string))
        {
            // BalanceDetailList is null when the member is absent and empty when the reply sends
            // []. Items keep their JSON order.
            BalanceDetailList = balanceDetailList;
            // Balance is a nullable double. A null balance is not the same as 0.
            Balance = balance;
            // BalanceToReturnMoney is a separate nullable double. Nothing in these models ties its
            // value to Balance.
            BalanceToReturnMoney = balanceToReturnMoney;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "balanceDetailList")]
        public IList<BalanceDetailDto> BalanceDetailList { get; set; }

        /// <summary>
        /// A double is binary floating point, so decimal amounts are approximate. For example, 0.1
        /// + 0.2 evaluates to 0.30000000000000004.
        /// </summary>
        [JsonProperty(PropertyName = "balance")]
        public double? Balance { get; set; }

        /// <summary>
        /// Maps to "balanceToReturnMoney".
        /// </summary>
        [JsonProperty(PropertyName = "balanceToReturnMoney")]
        public double? BalanceToReturnMoney { get; set; }

        [JsonProperty(PropertyName = "errorInfo")]
        public GetMyBalanceDetailsResponseErrorInfo ErrorInfo { get; set; }

        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }

    }
}
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public partial class GetMyBalanceDetailsResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetMyBalanceDetailsResponseErrorInfo class.
        /// </summary>
        public GetMyBalanceDetailsResponseErrorInfo()
        {
            // Adds no members to ErrorInfo.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// GetMyBalanceDetailsResponseErrorInfo class.
        /// </summary>
        /// <param name="errorMessage">Message to be displayed to the
        /// user</param>
        /// <param name="stamp">Date and time stamp</param>
        /// <param name="errorCode">Code of error</param>
        public GetMyBalanceDetailsResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
            // Arguments are forwarded in the same order as ErrorInfo expects.
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization.
        /// </summary>
        partial void CustomInit();

    }
}
