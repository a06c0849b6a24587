/*
 * Runs Program.Main with a JSON argument, captures what it writes to the console and parses that
 * back into a ProbeResult, covering both a refused probe and a malformed argument.
 */
using System;
using System.IO;
using System.Text.Json;
using Xunit;

namespace DetectionCenterSentinelProbe
{
    public sealed class ProgramTests
    {
        private static ProbeResult Run(string argument)
        {
            StringWriter output = new StringWriter();
            // Redirecting Console output lets the test read back the JSON line that Main prints.
            Console.SetOut(output);
            Program.Main(new[] { argument });
            return JsonSerializer.Deserialize<ProbeResult>(output.ToString());
        }

        [Fact]
        public void ProbePrintsRefusalForLastFeature()
        {
            ProbeResult result = Run("{\"FeatureIds\":[4,5],\"VendorCodeName\":\"ACME\"}");
            Assert.False(result.Available);
            Assert.Equal(new[] { "4", "5" }, result.FeatureIds);
            Assert.Equal("ACME", result.VendorCodeName);
            // Login refuses feature 4 and then feature 5, so the message left in the result names
            // 5.
            Assert.Equal("Sentinel key not found for feature 5", result.Message);
        }

        [Fact]
        public void MalformedArgumentPrintsJsonExceptionMessage()
        {
            string argument = "{\"FeatureIds\":\"x\"}";
            // A string where an int array is expected makes deserialization throw, and this
            // captures the exact text that Main should echo.
            JsonException expected = Assert.Throws<JsonException>(() => JsonSerializer.Deserialize<ProbeOptions>(argument));
            ProbeResult result = Run(argument);
            Assert.False(result.Available);
            Assert.Equal(expected.Message, result.Message);
        }
    }
}
