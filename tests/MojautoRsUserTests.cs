/*
 * Deserializes a sample user response with Json.NET and checks that each value reaches the models:
 * the nested data object, its list of images and its showroom address.
 */
using Newtonsoft.Json;
using Xunit;

namespace Obsalin.Tests
{
    public class MojautoRsUserTests
    {
        [Fact]
        public void UserResponseFillsTheModels()
        {
            MojautoRsUser user = JsonConvert.DeserializeObject<MojautoRsUser>(@"{ ""data"": {
                ""id"": 42, ""name"": ""Auto Plac"", ""has_phone"": true, ""is_business"": true, ""phone"": ""+381 11 123"",
                ""images"": [ { ""id"": 7, ""url"": ""https://img/7"" }, { ""id"": 9876543210123, ""height"": 480 } ],
                ""showroom_address"": { ""pincode"": ""11000"", ""city"": ""Beograd"" } } }");

            MojautoRsUserData data = user.data;
            Assert.Equal(42, data.id);
            Assert.Equal("Auto Plac", data.name);
            Assert.True(data.has_phone);
            Assert.True(data.is_business);
            Assert.Equal("+381 11 123", data.phone);
            Assert.Equal(7, data.images[0].id);
            Assert.Equal("https://img/7", data.images[0].url);
            // 9876543210123 is above Int32.MaxValue, so this passes only if image ids hold values
            // wider than 32 bits.
            Assert.Equal(9876543210123, data.images[1].id);
            Assert.Equal(480, data.images[1].height);
            // Checks that the lowercase "pincode" key reaches the member named Pincode.
            Assert.Equal("11000", data.showroom_address.Pincode);
            Assert.Equal("Beograd", data.showroom_address.city);
        }
    }
}
