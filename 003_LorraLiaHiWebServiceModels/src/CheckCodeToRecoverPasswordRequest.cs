/*
 * Carries an SMS code with a secret hash and device data for the password recovery check. Unlike
 * the other requests here, it has no login token property. The first constructor builds the device
 * object through that type's six-argument constructor rather than an object initializer.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;

    public class CheckCodeToRecoverPasswordRequest
    {
        public CheckCodeToRecoverPasswordRequest(string smsCode, string secretHash, DeviceStruct deviceStruct)
        {
            SmsCode = smsCode;
            SecretHash = secretHash;
            // The arguments are positional in the order name, IP, OS, info, app version, location,
            // so each lands in the right field only if that constructor declares its parameters in
            // this order. A null deviceStruct throws NullReferenceException.
            this.DeviceStruct = new CheckCodeToRecoverPasswordRequestDeviceStruct(deviceStruct.DeviceName, deviceStruct.DeviceIp, deviceStruct.DeviceOs, deviceStruct.DeviceInfo, deviceStruct.AppVersion, deviceStruct.Location);
        }

        /// <summary>
        /// Initializes a new instance of the CheckCodeToRecoverPasswordRequest class.
        /// </summary>
        public CheckCodeToRecoverPasswordRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the CheckCodeToRecoverPasswordRequest class.
        /// </summary>
        public CheckCodeToRecoverPasswordRequest(string smsCode = default(string), string secretHash = default(string), CheckCodeToRecoverPasswordRequestDeviceStruct deviceStruct = default(CheckCodeToRecoverPasswordRequestDeviceStruct))
        {
            SmsCode = smsCode;
            SecretHash = secretHash;
            this.DeviceStruct = deviceStruct;
        }

        /// <summary>
        /// Sent as a string, so leading zeros in a code survive serialization.
        /// </summary>
        [JsonProperty(PropertyName = "smsCode")]
        public string SmsCode { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public CheckCodeToRecoverPasswordRequestDeviceStruct DeviceStruct { get; set; }
    }
}
