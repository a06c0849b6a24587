/*
 * Plain data holders: a mutable options bag and a result record that start with preset defaults,
 * plus two specs that are read-only outside the class and whose constructors turn null text into
 * empty strings.
 */
using System;
using System.Collections.Generic;

namespace DetectionCenterSentinelProbe
{
    internal sealed class ProbeOptions
    {
        public ProbeOptions()
        {
            // Defaults to the ids 1, 2 and 3; the setter allows replacing the array or setting it
            // to null.
            FeatureIds = new[] { 1, 2, 3 };
            VendorCodeName = "UNKNOWN";
            BridgeRootHash = string.Empty;
            ProbeDirHash = string.Empty;
        }

        public int[] FeatureIds { get; set; }
        public string VendorCodeName { get; set; }
        public string BridgeRootHash { get; set; }
        public string ProbeDirHash { get; set; }
    }

    internal sealed class ProbeResult
    {
        public ProbeResult()
        {
            Source = "licensing_api";
            // SecureTime starts as null rather than empty, unlike the other string fields.
            SecureTime = null;
            DongleSerial = string.Empty;
            ProductIdentity = string.Empty;
            Provider = "sentinel-licensing-api";
            FeatureId = string.Empty;
            FeatureIds = new List<string>();
            // Stamped once at construction in UTC round-trip format, so it marks when the object
            // was created, not when its fields were filled.
            ReadAt = DateTime.UtcNow.ToString("O");
            Message = string.Empty;
            VendorCodeName = string.Empty;
        }

        public bool Available { get; set; }
        public string Source { get; set; }
        public string SecureTime { get; set; }
        public string DongleSerial { get; set; }
        public string ProductIdentity { get; set; }
        public string Provider { get; set; }
        public string FeatureId { get; set; }
        public List<string> FeatureIds { get; set; }
        public string ReadAt { get; set; }
        public string Message { get; set; }
        public string VendorCodeName { get; set; }
    }

    internal sealed class VendorSegmentSpec
    {
        public VendorSegmentSpec(int index, int shift, string encodedText)
        {
            Index = index;
            Shift = shift;
            // A null encodedText becomes empty, so EncodedText is never null; index and shift are
            // stored without range checks.
            EncodedText = encodedText ?? string.Empty;
        }

        public int Index { get; private set; }
        public int Shift { get; private set; }
        public string EncodedText { get; private set; }
    }

    internal sealed class FileBindingSpec
    {
        public FileBindingSpec(string relativePath, string sha256)
        {
            // Both values fall back to empty on null, and the hash is kept as given, with no
            // format or length check.
            RelativePath = relativePath ?? string.Empty;
            Sha256 = sha256 ?? string.Empty;
        }

        public string RelativePath { get; private set; }
        public string Sha256 { get; private set; }
    }
}
