using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Request body to start password recovery for an email address or phone number. It carries no
    /// login token, because the user cannot sign in.
    /// </summary>
    public class RecoverPasswordRequest
    {
        /// <summary>
        /// Initializes a new instance of the RecoverPasswordRequest class.
        /// </summary>
        public RecoverPasswordRequest(string emailOrPhone, string secretHash, DeviceStruct deviceStruct)
        {
            // One string holds either an email address or a phone number. It is not checked or
            // normalized here.
            this.EmailOrPhone = emailOrPhone;
            this.SecretHash = secretHash;
            // Copies all six device fields, including Location, through the positional
            // constructor. The argument order must match the parameter order deviceName, deviceIp,
            // deviceOs, deviceInfo, appVersion, location. deviceStruct must not be null.
            this.DeviceStruct = new RecoverPasswordRequestDeviceStruct(deviceStruct.DeviceName, deviceStruct.DeviceIp, deviceStruct.DeviceOs, deviceStruct.DeviceInfo, deviceStruct.AppVersion, deviceStruct.Location);
        }

        /// <summary>
        /// Initializes a new instance of the RecoverPasswordRequest class.
        /// </summary>
        public RecoverPasswordRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the RecoverPasswordRequest class.
        /// </summary>
        public RecoverPasswordRequest(string emailOrPhone = default(string), string secretHash = default(string), RecoverPasswordRequestDeviceStruct deviceStruct = default(RecoverPasswordRequestDeviceStruct))
        {
            EmailOrPhone = emailOrPhone;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "emailOrPhone")]
        public string EmailOrPhone { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public RecoverPasswordRequestDeviceStruct DeviceStruct { get; set; }
    }
}
