// Stand-in for the Sentinel licensing runtime and its dongle: no key is attached, so every login is refused.
namespace DetectionCenterSentinelProbe
{
    internal sealed class SentinelLicensingApi
    {
        public string SecureTime { get; }
        public string DongleSerial { get; }
        public string ProductIdentity { get; }

        public bool Login(int featureId, out string message)
        {
            message = "Sentinel key not found for feature " + featureId;
            return false;
        }
    }
}
