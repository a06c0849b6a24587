/*
 * Reads probe options as JSON from the first argument, or uses defaults when there is none, then
 * tries each feature id in order against the licensing API and prints the result as one JSON line.
 * On the first successful login it records that feature with the API's secure time, dongle serial
 * and product identity, and stops.
 */
using System;
using System.Text.Json;

namespace DetectionCenterSentinelProbe
{
    internal static class Program
    {
        internal static void Main(string[] args)
        {
            ProbeResult result;
            try
            {
                ProbeOptions options = args.Length > 0 ? JsonSerializer.Deserialize<ProbeOptions>(args[0]) : new ProbeOptions();
                result = Probe(options, new SentinelLicensingApi());
            }
            catch (JsonException exception)
            {
                // A malformed argument still produces a printed JSON result, with Available left
                // false and the parse error text as Message.
                result = new ProbeResult();
                result.Message = exception.Message;
            }

            Console.WriteLine(JsonSerializer.Serialize(result));
        }

        private static ProbeResult Probe(ProbeOptions options, SentinelLicensingApi api)
        {
            ProbeResult result = new ProbeResult();
            result.VendorCodeName = options.VendorCodeName;
            result.FeatureIds.AddRange(Array.ConvertAll(options.FeatureIds, featureId => featureId.ToString()));
            foreach (int featureId in options.FeatureIds)
            {
                // Each attempt overwrites Available and Message, so when every login is refused
                // they hold the last feature's outcome; ids [4,5] end with feature 5's message.
                result.Available = api.Login(featureId, out string message);
                result.Message = message;
                if (result.Available)
                {
                    result.FeatureId = featureId.ToString();
                    result.SecureTime = api.SecureTime;
                    result.DongleSerial = api.DongleSerial;
                    result.ProductIdentity = api.ProductIdentity;
                    break;
                }
            }

            return result;
        }
    }
}
